// CastlevaniaChronicles_stage5 - 2 functions
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106B04(CpuContext c, IMemory m)
    {
        // The PSMemory cast provides the typed ReadU8/U16/U32 and Write calls used throughout,
        // while m itself is still passed on to each callee.
        var e = (PSMemory)m;
        // Opens a 24-byte stack frame. S0 and RA are saved at SP+16 and SP+20 and restored from
        // the same slots before return, so callers see both unchanged. pA0 holds the old SP only
        // for the Pgxp tracker.
        uint pA0 = c.SP;
        c.SP -= 24u;
        // Each Pgxp block runs only when CpuTracking is set and reports the update just made,
        // using MIPS register numbers (29 SP, 16 S0, 31 RA, 4 A0, 2 V0, 3 V1) and the previous
        // value where needed.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, pA0); }
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        // S0 keeps the object pointer from A0 across the call to func_80106A34, because the callee
        // may overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // RA is set to the return address a hardware call would leave, so callees that save or use
        // RA see the expected value.
        c.RA = 0x80106B18u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80106A34(c, m);
        // Countdown at object offset 86: the halfword is read zero-extended, decremented, stored
        // back, then masked to 16 bits for the test. Example: 1 becomes 0 and takes the else path;
        // 0 becomes 0xFFFFFFFF, is stored as 0xFFFF and masks to 65535, so it wraps instead of
        // triggering.
        c.V0 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
        { uint pR2 = c.V0; c.V0 = c.V0 - 1u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, pR2); } }
        e.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
        { uint pR2 = c.V0; c.V0 = c.V0 & 65535u;
          if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, pR2); } }
        if (c.V0 != 0u)
        {
            // For a nonzero count only V1 is set here and the epilogue follows; the else arm does
            // all the work.
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        }
        else
        {
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            { uint pV1 = c.V1; c.V0 = c.V1 - 6772u;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -6772, c.V0, pV1); } }
            // A1 and A2 hold 0x80120000 as the base for the globals used through the rest of this
            // branch. A0 = 25 is the value written to 0x8011B3C4 on both sides of the flag test.
            c.A2 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.A1 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A0 = 25u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            e.WriteU32(c.A2 - 19524u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 - 19524u, c.V0); }
            c.V0 = e.ReadU8(c.V1 - 6772u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Clears the signed halfword index at 0x80120000 - 19466 = 0x8011B3F6, which
            // func_80106BC4 compares with 18, 22 and 24.
            e.WriteU16(c.A1 - 19466u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 - 19466u, 0u); }
            { uint pV0 = c.V0; c.V0 = c.V0 & 128u;
              if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 128, c.V0, pV0); } }
            if (c.V0 == 0u)
            {
                e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19516u, c.A0); }
            }
            else
            {
                e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19516u, c.A0); }
                c.V0 = e.ReadU8(c.S0 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                { uint pV0 = c.V0; c.V0 = (uint)(c.V0 < 0x1u ? 1 : 0);
                  if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 1, c.V0, pV0); } }
                e.WriteU8(c.S0 + 6u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0); }
            }
            // Entry address is the table pointer plus index*2, with the index read sign-extended.
            // With the index as cleared above it is 0, so the entry bytes come from 0x8010E58C and
            // 0x8010E58D. The first goes to halfword 0x8011B3B4, the second to 0x8011B3C2, which
            // func_80106BC4 tests against 28 and 1.
            c.V0 = (uint)(short)e.ReadU16(c.A1 - 19466u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 - 19466u, c.V0); }
            c.V1 = e.ReadU32(c.A2 - 19524u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 - 19524u, c.V1); }
            { uint pV0 = c.V0; c.V0 = c.V0 << 1;
              if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, pV0); } }
            { uint pA = c.V0, pB = c.V1; c.V0 = pA + pB;
              if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, pA, pB); } }
            c.A0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            e.WriteU16(c.V1 - 19532u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19532u, c.A0); }
            c.V1 = e.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            e.WriteU16(c.V0 - 19518u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19518u, c.V1); }
            // The byte counter at object offset 5 is incremented and stored as a byte, so 255
            // wraps to 0. A0 = 8 is loaded alongside as the argument for func_80015C88.
            c.V0 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            { uint pR2 = c.V0; c.V0 = c.V0 + 1u;
              if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, pR2); } }
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
            c.RA = 0x80106BACu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // func_8001584C is then called with A0 = 12. Nothing it returns is read afterwards.
            c.A0 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x80106BB4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001584C(c, m);
        }
        // The epilogue restores RA and S0 from the slots written at entry and pops 24 bytes. Both
        // outcomes of the countdown test reach it.
        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        { uint pB = c.SP; c.SP += 24u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, pB); } }
        return;
    }

    /// <summary>
    /// Takes an object pointer in A0. After func_80106A34, it checks the shared index at 0x8011B3F6
    /// against 18, 22 and 24 in turn, each paired with a test on the halfword at 0x8011B3C2, and
    /// runs a different action for each match. Since the index is reread before each check, more
    /// than one action can run only if an earlier action changes these globals.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106BC4(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        // Uses the same 24-byte frame as func_80106B04, with S0 and RA saved at SP+16 and SP+20.
        uint pA0 = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, pA0); }
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.RA = 0x80106BD8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80106A34(c, m);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The index is read sign-extended and compared with 18; the else arm runs on a match.
        c.V1 = (uint)(short)e.ReadU16(c.V0 - 19466u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19466u, c.V1); }
        c.V0 = 18u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            // On a mismatch V0 is only reloaded with 0x80120000. Every path through this block
            // ends with V0 holding that base, which the index read after it needs.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The halfword at 0x8011B3C2 is read zero-extended, so it matches only when it holds
            // exactly 28.
            c.V1 = e.ReadU16(c.V0 - 19518u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19518u, c.V1); }
            c.V0 = 28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Calls func_80029658 with A0 = 122, A1 and A2 set to the words at object offsets
                // 88 and 92, and A3 = 4. Then it calls func_80015C88 with A0 = 4 and func_80014C2C
                // with the registers as they are left.
                c.A0 = 122u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.A1 = e.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 88u, c.A1); }
                c.A2 = e.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 92u, c.A2); }
                c.A3 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.RA = 0x80106C14u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80029658(c, m);
                c.A0 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x80106C1Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.RA = 0x80106C24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014C2C(c, m);
                // V0 is reloaded after the calls because they may overwrite it, and the index read
                // that follows depends on it.
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
        }
        // The index is read again rather than reused, so it reflects any change the calls above
        // made. The second check is for 22 with 0x8011B3C2 equal to 1.
        c.V1 = (uint)(short)e.ReadU16(c.V0 - 19466u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19466u, c.V1); }
        c.V0 = 22u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.A1 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        }
        else
        {
            c.A1 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = e.ReadU16(c.V0 - 19518u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19518u, c.V1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0)
            {
                // A match on 22 with 1 runs only func_80015C88 with A0 = 9. A1 is then set to the
                // 0x80120000 base for the next check, as on the other two paths.
                c.A0 = 9u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x80106C54u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            }
        }
        // Third check: index 24 with 0x8011B3C2 equal to 1. A3 carries the base, and A0 keeps the
        // tested value, which is 1 whenever the inner else runs and is later stored to 0x8011B3C4.
        c.V1 = (uint)(short)e.ReadU16(c.A1 - 19466u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 - 19466u, c.V1); }
        c.V0 = 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.A3 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        }
        else
        {
            c.A3 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            c.A0 = e.ReadU16(c.A3 - 19518u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A3 - 19518u, c.A0); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.A0 != c.V0)
            {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            else
            {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The byte counter at object offset 5 is incremented first, with 255 wrapping to
                // 0. Then the table base 0x80110000 - 6848 = 0x8010E540 becomes the current table
                // pointer at 0x8011B3BC, and its first byte is read for the flag test.
                c.V0 = e.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A2 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                { uint pR2 = c.V0; c.V0 = c.V0 + 1u;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, pR2); } }
                e.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                { uint pV1 = c.V1; c.V0 = c.V1 - 6848u;
                  if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -6848, c.V0, pV1); } }
                e.WriteU32(c.A2 - 19524u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 - 19524u, c.V0); }
                c.V0 = e.ReadU8(c.V1 - 6848u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The index is cleared to 0 as in func_80106B04. 0x8011B3C4 gets A0, which is 1
                // here, on both sides of the bit-7 test that may flip the object's byte at offset
                // 6.
                e.WriteU16(c.A1 - 19466u, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 - 19466u, 0u); }
                { uint pV0 = c.V0; c.V0 = c.V0 & 128u;
                  if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 128, c.V0, pV0); } }
                if (c.V0 == 0u)
                {
                    e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19516u, c.A0); }
                }
                else
                {
                    e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19516u, c.A0); }
                    c.V0 = e.ReadU8(c.S0 + 6u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint pV0 = c.V0; c.V0 = (uint)(c.V0 < 0x1u ? 1 : 0);
                      if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 1, c.V0, pV0); } }
                    e.WriteU8(c.S0 + 6u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0); }
                }
                // Same entry lookup as in func_80106B04: with index 0, the bytes at 0x8010E540 and
                // 0x8010E541 go to 0x8011B3B4 and 0x8011B3C2.
                c.V0 = (uint)(short)e.ReadU16(c.A1 - 19466u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 - 19466u, c.V0); }
                c.V1 = e.ReadU32(c.A2 - 19524u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 - 19524u, c.V1); }
                { uint pV0 = c.V0; c.V0 = c.V0 << 1;
                  if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, pV0); } }
                { uint pA = c.V0, pB = c.V1; c.V0 = pA + pB;
                  if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, pA, pB); } }
                c.A0 = e.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                e.WriteU16(c.V1 - 19532u, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19532u, c.A0); }
                c.V0 = e.ReadU8(c.V0 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // The object's countdown at offset 86 is set to 0, so if func_80106B04 next runs
                // on this object its decrement yields 65535 rather than 0. The byte at offset 3 is
                // then set to 3.
                e.WriteU16(c.S0 + 86u, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 86u, 0u); }
                e.WriteU16(c.A3 - 19518u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A3 - 19518u, c.V0); }
                c.V0 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0); }
            }
        }
        // The epilogue, shared by all paths, restores RA and S0 and pops the 24-byte frame.
        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        { uint pB = c.SP; c.SP += 24u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, pB); } }
        return;
    }
}
