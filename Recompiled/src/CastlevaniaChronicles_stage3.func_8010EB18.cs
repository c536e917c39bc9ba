/*
 * Builds a sprite parameter block on the stack at SP+16 and submits it through GsSortFlipSprite,
 * then restores the saved registers and releases a 104-byte frame. Fixed centre and attribute
 * fields are written first, and the u byte comes from a two-byte-per-entry table at S1 indexed by
 * A0. One of two paths then fills position and size from stack halfwords and bytes. Every register
 * or memory change is mirrored into the PGXP tracker when tracking is on, using MIPS register
 * numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA).
 */
#pragma warning disable CS0105
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010EB18_stage3(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint at;
        uint t7;
        uint t5;
        uint t8;
        uint t6;
        uint a1;
        uint a2;
        uint a3;
        uint t0;
        uint t1;
        uint ra;
        uint oldSp;
        // Cleared only when A0 is 3 and the byte at S0+6 is 1; in every other case the default
        // block below fills x, y, w and h.
        bool useDefaultBox = true;
        c.V0 = 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Offsets 16 and 18 of the block (SP+32, SP+34) get the fixed pair 48 and 482 on both
        // paths.
        mem.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 32, c.V0);
        }
        c.V0 = 482;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 34, c.V0);
        }
        at = c.V1;
        // Builds the attribute word stored at block offset 0: V1 shifted into bit 23 and up, with
        // bit 6 set; V1 = 1 gives 0x00800040.
        c.V1 = c.V1 << 23;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 23, c.V1, at);
        }
        t7 = c.V1;
        c.V1 = c.V1 | 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, (ushort)64, c.V1, t7);
        }
        t5 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 1, c.V0, t5);
        }
        t8 = c.S1;
        t6 = c.V0;
        // A0 * 2 + S1 addresses entry A0 of the byte-pair table; A0 = 3 reads S1+6.
        c.V0 = t8 + t6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 17, 2, c.V0, t8, t6);
        }
        mem.WriteU32(c.SP + 16, (uint)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.SP + 16, c.V1);
        }

        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 96;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Block offsets 14 and 15 (SP+30, SP+31) take the table byte and the constant 96; both
        // branches of the next test store the same u byte.
        mem.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.A0 != c.V0)
        {
            mem.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
        }
        else
        {
            mem.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            // Only for A0 = 3, a flag byte at S0+6 decides whether the alternate layout is used.
            c.V1 = mem.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                // Setting V1 here has no lasting effect, because the default block below reloads
                // V1 before using it.
                c.V1 = 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else
            {
                c.V1 = 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // Alternate layout: x and y are the halfwords at SP+72 and SP+76, each minus 16,
                // and the height is 32.
                c.V0 = mem.ReadU16(c.SP + 72);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + 72, c.V0);
                }
                mem.WriteU16(c.SP + 26, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.SP + 26, c.V1);
                }
                // SP+63 is SP+56 + 3*2 + 1, the same width byte the default path would read for A0
                // = 3.
                c.V1 = mem.ReadU8(c.SP + 63);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                at = c.V0;
                c.V0 = c.V0 - 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-16), c.V0, at);
                }
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                c.V0 = mem.ReadU16(c.SP + 76);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + 76, c.V0);
                }
                mem.WriteU16(c.SP + 24, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.SP + 24, c.V1);
                }
                a1 = c.V0;
                c.V0 = c.V0 - 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-16), c.V0, a1);
                }
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 22, c.V0);
                }
                useDefaultBox = false;
            }
        }
        if (useDefaultBox)
        {
            // Default layout: x is SP+72 minus 8 and y is SP+76 minus 16; a value of 100 at SP+72
            // stores 92 for x.
            c.V0 = mem.ReadU16(c.SP + 72);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 72, c.V0);
            }
            c.V1 = mem.ReadU16(c.SP + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 76, c.V1);
            }
            t7 = c.V0;
            // The subtraction is done on a 32-bit value but stored as a halfword, so only the low
            // 16 bits reach the block.
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t7);
            }
            t6 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(-16), c.V1, t6);
            }
            mem.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            t0 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 4, 1, c.V1, t0);
            }
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            t1 = c.SP;
            // The width comes from the second byte of entry A0 in the table at SP+56, so A0 = 2
            // reads SP+61; the height is fixed at 32.
            c.V0 = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, (short)56, c.V0, t1);
            }
            a2 = c.V0;
            a3 = c.V1;
            c.V0 = a2 + a3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, a2, a3);
            }
            c.V1 = mem.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            mem.WriteU16(c.SP + 24, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 24, c.V1);
            }
        }
        ra = c.SP;
        // Arguments for the call: A0 points at the block, A1 is S3 unchanged and A2 is the
        // constant 13.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, ra);
        }
        c.A1 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 19, c.A1);
        }

        c.A2 = 13;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // Block offsets 24 and 26 (SP+40, SP+42) are zeroed just before the call so neither path
        // leaves stale values there.
        mem.WriteU16(c.SP + 42, (ushort)(0));
        if (Pgxp.CpuTracking)
        { 
            PgxpCpu.Sh(0, c.SP + 42, 0); 
        }
        mem.WriteU16(c.SP + 40, (ushort)(0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 40, 0);
        }
        // RA is set to the address that follows the call site, so the callee sees the return
        // address a real jump-and-link would give it.
        c.RA = 0x8010ebd8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
        // The epilogue reloads RA and S3 to S0 from SP+96 down to SP+80, so SP must still hold the
        // frame value it had on entry.
        c.RA = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 96, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 92, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 88, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 84, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 80, c.S0);
        }
        oldSp = c.SP;
        // Releasing 104 bytes leaves SP where it was before that frame was allocated; the block at
        // SP+16 is then outside the live stack.
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)104, c.SP, oldSp);
        }
    }
}
