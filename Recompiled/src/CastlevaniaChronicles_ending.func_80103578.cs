/*
 * Draws one or two sprites per pass of a loop through GsSortFastSprite, sharing a sprite record
 * built on the stack at SP+16. Each pass reads a byte descriptor through the pointer at FP+15120
 * and an entry byte at (word at SP+56) + S2. That entry byte shifts both the sprite's offset-22
 * halfword and its offset-31 byte by the same amount. S2 counts passes and is compared with the
 * signed byte that A1 pointed to on entry. The exit reloads RA, FP and S0–S7 from the frame and
 * releases it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103578_ending(CpuContext c, IMemory m) {
        // All memory access goes through the PSMemory cast, so the IMemory passed in must be a
        // PSMemory or the cast throws.
        var mp = (PSMemory)m;
        // A1 is kept at SP+60 because later loads and calls reuse A1. The loop end reloads this
        // pointer to read the pass count.
        mp.WriteU32(c.SP + 60u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 60u, c.A1); }
        // A0 points at the stack sprite record at SP+16. It is the first argument to each
        // GsSortFastSprite call.
        c.A0 = c.SP + 16u; // addiu
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
        while (true) { // block_3
            // Pending interrupts are polled once per pass, before any drawing.
            Interrupts.Poll(c, m);
            // The descriptor pointer is read fresh from FP+15120 on every pass. Bytes 0 to 5 of
            // the descriptor feed the sprite fields and the branch test.
            c.V0 = mp.ReadU32(c.FP + 15120u); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 15120u, c.V0); }
            c.T0 = mp.ReadU32(c.SP + 56u); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
            c.A1 = mp.ReadU32(c.SP + 104u); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
            { uint _t = c.T0; c.S0 = _t + (c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 8, 18, c.S0, _t, c.S2); } } // addu
            c.A2 = mp.ReadU8(c.V0 + 3u); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.V1 = mp.ReadU8(c.S0); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.S6 = mp.ReadU8(c.V0 + 2u); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
            { uint _t = c.A2; c.S5 = _t + (c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 6, 3, c.S5, _t, c.V1); } } // addu
            mp.WriteU8(c.SP + 30u, (byte)(c.S6)); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.S6); }
            mp.WriteU8(c.SP + 31u, (byte)(c.S5)); // sb
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.S5); }
            c.S3 = mp.ReadU8(c.V0); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
            c.A3 = mp.ReadU8(c.V0 + 1u); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.V1 = mp.ReadU8(c.S0); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.S4 = mp.ReadU8(c.V0 + 4u); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(20); }
            // 11 goes in A2 as GsSortFastSprite's third argument. A1, loaded above from SP+104, is
            // the second.
            c.A2 = 11u; // li
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // S7 itself is never changed in the loop, so offset 26 gets the same halfword on every
            // pass.
            mp.WriteU16(c.SP + 26u, (ushort)(c.S7)); // sh
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 26u, c.S7); }
            { uint _t = c.A3; c.S1 = _t + (c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 7, 3, c.S1, _t, c.V1); } } // addu
            mp.WriteU16(c.SP + 20u, (ushort)(c.S3)); // sh
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 20u, c.S3); }
            mp.WriteU16(c.SP + 22u, (ushort)(c.S1)); // sh
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 22u, c.S1); }
            mp.WriteU16(c.SP + 24u, (ushort)(c.S4)); // sh
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 24u, c.S4); }
            // RA is set to the address after the call, matching what a jal would leave for the
            // callee.
            c.RA = 2148546004u; // li
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = mp.ReadU32(c.FP + 15120u); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 15120u, c.V0); }
            c.V0 = mp.ReadU8(c.V0 + 5u); // lbu
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            { uint _t = c.V0; c.V0 = (uint)(c.V0 < 17u ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(17u), c.V0, _t); } } // sltiu
            if (c.V0 == 0) { // bnez
                c.V0 = mp.ReadU8(c.S0); // lbu
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                { uint _t = c.V0; c.V0 = (uint)(c.V0 < 8u ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(8u), c.V0, _t); } } // sltiu
                if (c.V0 == 0) { // bnez
                    c.A0 = c.SP + 16u; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                } else {
                    c.A0 = c.SP + 16u; // addiu
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                    c.A2 = 11u; // li
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.A1 = mp.ReadU32(c.SP + 104u); // lw
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
                    // The second sprite sits 16 below the first on both adjusted fields.
                    // Continuing the example, offset 22 becomes 119 and offset 31 becomes 59. All
                    // other fields are rewritten with the same values as the first draw.
                    c.V0 = c.S1 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 16, c.V0, c.S1); } // addiu
                    mp.WriteU16(c.SP + 22u, (ushort)(c.V0)); // sh
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
                    c.V0 = c.S5 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, 16, c.V0, c.S5); } // addiu
                    mp.WriteU16(c.SP + 20u, (ushort)(c.S3)); // sh
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 20u, c.S3); }
                    mp.WriteU16(c.SP + 24u, (ushort)(c.S4)); // sh
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 24u, c.S4); }
                    mp.WriteU16(c.SP + 26u, (ushort)(c.S7)); // sh
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 26u, c.S7); }
                    mp.WriteU8(c.SP + 30u, (byte)(c.S6)); // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.S6); }
                    mp.WriteU8(c.SP + 31u, (byte)(c.V0)); // sb
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
                    c.RA = 2148546096u; // li
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }
            c.T0 = mp.ReadU32(c.SP + 60u); // lw
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 60u, c.T0); }
            // The count byte is sign-extended and compared signed. Because the test comes after
            // the first pass, at least one pass always runs, even if the count is zero or
            // negative.
            c.V0 = (uint)(sbyte)mp.ReadU8(c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } // lb
            { uint _t = c.S2; c.S2 = c.S2 + (1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, _t); } } // addiu
            { uint _t = c.V0; c.V0 = (uint)((int)c.S2 < (int)_t ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, c.S2, _t); } } // slt
            if (c.V0 == 0) { // beqz
                break; // beqz -> break
            }
            c.A0 = c.SP + 16u; // addiu
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
        }
        c.A0 = c.SP + 16u; // addiu
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
        // The return address, FP and S0–S7 are reloaded from frame slots 64 to 100, in the order
        // 100 down to 64.
        c.RA = mp.ReadU32(c.SP + 100u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100u, c.RA); }
        c.FP = mp.ReadU32(c.SP + 96u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 96u, c.FP); }
        c.S7 = mp.ReadU32(c.SP + 92u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 92u, c.S7); }
        c.S6 = mp.ReadU32(c.SP + 88u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 88u, c.S6); }
        c.S5 = mp.ReadU32(c.SP + 84u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84u, c.S5); }
        c.S4 = mp.ReadU32(c.SP + 80u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80u, c.S4); }
        c.S3 = mp.ReadU32(c.SP + 76u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
        c.S2 = mp.ReadU32(c.SP + 72u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
        c.S1 = mp.ReadU32(c.SP + 68u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = mp.ReadU32(c.SP + 64u); // lw
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        { uint _t = c.SP; c.SP = c.SP + (104u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 104, c.SP, _t); } } // addiu
    }
}
