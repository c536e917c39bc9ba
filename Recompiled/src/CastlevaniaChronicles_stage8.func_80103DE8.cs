/*
 * Draws up to three kinds of 16x16 sprites for one game object through GsSortFastSprite, working
 * on MIPS-style register state in the CPU context and guest memory. The object pointer (second
 * argument, kept in S1) supplies two words at +104 and +108, which func_80028638 turns into a
 * screen point written into two stack slots. A sprite record is built on the stack at SP+16, and
 * each draw only patches its position, size and texture u/v before passing it to GsSortFastSprite
 * with the first argument (kept in S3) as the ordering table. The object's bytes at +5 and +8 and
 * its halfword at +86 choose which sprites are drawn, how many, and where; the halfword at +86 can
 * also clear the byte at +5. When PGXP tracking is on, every register and memory step is mirrored
 * into PgxpCpu so its shadow values stay in step with the real ones.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>func_80103DE8(a0, a1) at PSX_PROG 0x80103DE8</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103DE8(CpuContext c, IMemory m)
    {
        // All guest memory access goes through the concrete PSMemory; the cast assumes the caller
        // passes that type.
        PSMemory r = (PSMemory)m;
        {
            // Opens an 88-byte stack frame; the epilogue adds exactly 88 back, so the two must
            // stay equal.
            uint _dz0 = c.SP;
            c.SP = c.SP - 88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -88, c.SP, _dz0);
        }
        // S3 and S1 are saved before they are overwritten with the two arguments, because callers
        // expect saved registers to survive this call.
        r.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        r.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        {
            uint _dz1 = c.SP;
            // A2 and A3 point at the two stack slots (SP+56 and SP+60) where func_80028638 writes
            // the screen point.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, 56, c.A2, _dz1);
        }
        // Fills the fixed fields of the sprite record at SP+16: the word at +16 is 64, the
        // halfword at +28 is 29, and the halfwords at +32 and +34 are 992 and 12; these stay
        // unchanged for every draw.
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        r.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 29u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        r.WriteU16(c.SP + 28u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        r.WriteU16(c.SP + 32u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA, S2 and S0 are saved here, after A0 is set up, and are restored in the epilogue in
        // the same slots.
        r.WriteU32(c.SP + 80u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80u, c.RA);
        r.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        r.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        r.WriteU16(c.SP + 34u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // The object's words at +104 and +108 become the first two arguments of func_80028638.
        c.A0 = r.ReadU32(c.S1 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
        c.A1 = r.ReadU32(c.S1 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 108u, c.A1);
        {
            uint _dz2 = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, 60, c.A3, _dz2);
        }
        // RA is set to the guest return address the callee would see, keeping the register state
        // the same as on the guest CPU.
        c.RA = 2148548156u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, (IMemory)r);
        // The object's halfword at +86 selects the texture column of the first sprite.
        c.V0 = r.ReadU16(c.S1 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
        // S0 holds 128 so it can be written as the v byte both here and after the first draw.
        c.S0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        r.WriteU8(c.SP + 31u, (byte)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S0);
        {
            // u = ((h << 2) & 48) + 16 takes the low two bits of h and gives 16, 32, 48 or 64; for
            // example h = 5 gives 20 & 48 = 16, so u = 32.
            uint _dz3 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, _dz3);
        }
        {
            uint _dz4 = c.V0;
            c.V1 = c.V0 & 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(3, 2, 48, c.V1, _dz4);
        }
        {
            uint _dz5 = c.V1;
            c.V0 = c.V1 + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, 16, c.V0, _dz5);
        }
        r.WriteU8(c.SP + 30u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // A zero byte at object +8 moves the first sprite's u up by 64 (V1 + 80 instead of V1 +
        // 16), so h = 5 then gives u = 96.
        c.V0 = r.ReadU8(c.S1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            {
                uint _dz6 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 16, c.A0, _dz6);
            }
        }
        else
        {
            {
                // A0 is set in both branches because the sprite pointer is needed whichever u was
                // chosen.
                uint _dz7 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 16, c.A0, _dz7);
            }
            {
                uint _dz8 = c.V1;
                c.V0 = c.V1 + 80u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 80, c.V0, _dz8);
            }
            r.WriteU8(c.SP + 30u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        }
        // First draw: ordering table from S3, priority 14, size 16x16.
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        r.WriteU16(c.SP + 24u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        r.WriteU16(c.SP + 26u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        // The screen point minus 8 on each axis centres the 16x16 sprite on that point.
        c.V0 = r.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = r.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        {
            uint _dz9 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -8, c.V0, _dz9);
        }
        {
            uint _dz10 = c.V1;
            c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, -8, c.V1, _dz10);
        }
        r.WriteU16(c.SP + 20u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        r.WriteU16(c.SP + 22u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148548256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Calls GsSortFastSprite to queue the sprite record at A0 into the ordering table in A1.
        CastlevaniaChronicles_main.GsSortFastSprite(c, (IMemory)r);
        // The second set of sprites takes u from the byte at object +8: u = (b << 4) - 112, kept
        // to its low 8 bits, so b = 8 gives 16 and b = 0 gives 144.
        c.V0 = r.ReadU8(c.S1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // v is written again as 128 before the record is reused.
        r.WriteU8(c.SP + 31u, (byte)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S0);
        {
            uint _dz11 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 4, c.V0, _dz11);
        }
        {
            uint _dz12 = c.V0;
            c.V0 = c.V0 - 112u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -112, c.V0, _dz12);
        }
        r.WriteU8(c.SP + 30u, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // Everything from here to the epilogue runs only when the byte at object +5 is exactly 1.
        c.V1 = r.ReadU8(c.S1 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            // n = h >> 4 on the zero-extended halfword at +86 is how many 16-pixel segments the
            // loop draws; h below 16 gives n = 0 and skips the loop.
            c.V0 = r.ReadU16(c.S1 + 86u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
            {
                uint _dz13 = c.V0;
                c.V0 = (c.V0 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 2, 4, c.V0, _dz13);
            }
            if (c.V0 == 0u)
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S2 keeps 16 for the width and height of each sprite in the loop.
                c.S2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                {
                    uint _dz14 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 16, c.A0, _dz14);
                }
                // Draws a column of n sprites at priority 15 that run down from the screen point:
                // segment i sits at y = Y - (h - 8) + 16*i. For h = 40 (n = 2) that is Y - 32 and
                // Y - 16.
                while (true)
                {
                    // Interrupts are polled once per pass so pending guest interrupts are handled
                    // during the loop.
                    Interrupts.Poll(c, (IMemory)r);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.V0 = r.ReadU16(c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                    c.V1 = r.ReadU16(c.SP + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                    {
                        uint _dz15 = c.V0;
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, -8, c.V0, _dz15);
                    }
                    r.WriteU16(c.SP + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    // h is read from the object again on each pass rather than kept in a register.
                    c.V0 = r.ReadU16(c.S1 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                    c.A2 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    r.WriteU16(c.SP + 24u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                    r.WriteU16(c.SP + 26u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                    {
                        uint _dz16 = c.V0;
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, -8, c.V0, _dz16);
                    }
                    {
                        uint _dz17 = c.V1;
                        uint _dz18 = c.V0;
                        c.V1 = _dz17 - _dz18;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, _dz17, _dz18);
                    }
                    {
                        uint _dz19 = c.S0;
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 16, 4, c.V0, _dz19);
                    }
                    {
                        uint _dz20 = c.V1;
                        uint _dz21 = c.V0;
                        c.V1 = _dz20 + _dz21;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, c.V1, _dz20, _dz21);
                    }
                    r.WriteU16(c.SP + 22u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    c.RA = 2148548380u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, (IMemory)r);
                    c.V0 = r.ReadU16(c.S1 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                    {
                        uint _dz22 = c.S0;
                        // The counter goes up after the draw, and the signed compare s0 < (h >> 4)
                        // decides whether to loop again.
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 16, 1, c.S0, _dz22);
                    }
                    {
                        uint _dz23 = c.V0;
                        c.V0 = (c.V0 >> 4);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Srl(2, 2, 4, c.V0, _dz23);
                    }
                    {
                        uint _dz24 = c.S0;
                        uint _dz25 = c.V0;
                        c.V0 = ((int)_dz24 < (int)_dz25) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 16, 2, c.V0, _dz24, _dz25);
                    }
                    // The loop runs while the counter is below n; the next A0 is set only when
                    // another pass follows.
                    if (c.V0 == 0u) break;
                    {
                        uint _dz26 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, 16, c.A0, _dz26);
                    }
                }
                {
                    // A0 is set again after the loop and after the skipped loop, so the closing
                    // draw always gets the record pointer.
                    uint _dz27 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 16, c.A0, _dz27);
                }
            }
            {
                uint _dz28 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 16, c.A0, _dz28);
            }
            // Closing draw at priority 15, centred on the screen point (X - 8, Y - 8); it happens
            // whether or not the loop ran, so with h = 40 the column ends at Y - 16 and this one
            // sits at Y - 8.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r.WriteU16(c.SP + 24u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            r.WriteU16(c.SP + 26u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = r.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = r.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            {
                uint _dz29 = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -8, c.V0, _dz29);
            }
            {
                uint _dz30 = c.V1;
                c.V1 = c.V1 - 8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, -8, c.V1, _dz30);
            }
            r.WriteU16(c.SP + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            r.WriteU16(c.SP + 22u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 2148548456u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, (IMemory)r);
            c.V0 = r.ReadU16(c.S1 + 86u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
            {
                uint _dz31 = c.V0;
                // The compare is unsigned against 97, so any h of 97 or more clears the byte at
                // object +5, and the column is not drawn on later calls until that byte is set to
                // 1 again.
                c.V0 = (c.V0 < 97u) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 2, 97, c.V0, _dz31);
            }
            if (c.V0 == 0u)
            {
                r.WriteU8(c.S1 + 5u, (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0u);
            }
        }
        // Saved registers are restored from the same slots used in the prologue, and then the
        // frame is released.
        c.RA = r.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80u, c.RA);
        c.S3 = r.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = r.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = r.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = r.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            uint _dz32 = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 88, c.SP, _dz32);
        }
    }

}
