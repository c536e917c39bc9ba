/*
 * Draws one or two sprites through GsSortFastSprite from a parameter block built on the stack at
 * SP+16, then restores the saved registers and releases an 80-byte stack frame. A nonzero V0 takes
 * a short path: it fills the block's byte at SP+30 from T0 and draws once. A zero V0 draws with A3
 * in that byte, derives a new byte from a global word, rewrites the halfwords at SP+20 to SP+26
 * and draws again. func_801034D0_stage4 enters the zero-V0 path after its register setup, and
 * func_80103578_stage4 performs only part of the epilogue. Each guarded PgxpCpu call mirrors the
 * preceding register or memory change into PGXP tracking, using MIPS register numbers (29 is SP,
 * 18 is S2, 31 is RA).
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Expects the 80-byte frame to be reserved already, with RA, S2, S1 and S0 saved at SP+76 down
    /// to SP+64, because the exit reloads them from there. V0 selects the path; S1, S2, T0, A3 and
    /// the halfwords at SP+56 and SP+60 supply the data.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801034B8_stage4(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // Both paths pass the block address in A0, S2 in A1 and 15 in A2 as call arguments, and
        // only the source of the byte at SP+30 differs. This path skips straight to the single
        // shared draw at the end.
        if (c.V0 != 0) {
            var tmp_9 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_9);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The byte store keeps only the low 8 bits of T0; the same holds for A3 on the other
            // path.
            e.WriteU8(c.SP + 30, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.T0);
            e.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        } else {
            var tmp_10 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_10);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A3);
            e.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            // RA is loaded with the address after the call, the return address a MIPS jal would
            // leave, so code reading c.RA sees the same value.
            c.RA = 0x801034DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // 0x80060000 - 0x6D08 addresses the global word at 0x800592F8 from which the second
            // draw's byte is derived.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var address1 = c.V0 - 0x6D08;
            c.V0 = e.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
            // Divides the word by 4, rounding toward zero. An arithmetic shift alone rounds
            // negatives down, so negatives get 3 added first: for -5, (-5+3)>>2 = -1, whereas
            // -5>>2 would give -2.
            if ((int)c.V0 >= 0) {
                var tmp_11 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_11);
            } else {
                var tmp_12 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_12);
                var tmp_13 = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, tmp_13);
                var tmp_14 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_14);
            }
            // With the shifts below, this computes V1 mod 8 as a truncating remainder: V1, rounded
            // toward zero to a multiple of 8, is subtracted from V1. Negatives get 7 added before
            // the shift so it rounds toward zero; for V1 = -3, (-3+7)>>3<<3 = 0 and the remainder
            // stays -3.
            if ((int)c.V1 >= 0) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            } else {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                var tmp_15 = c.V1;
                c.V0 = c.V1 + 7;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, tmp_15);
            }
            // A0 and A1 are reloaded because the MIPS calling convention does not preserve
            // argument registers across the first GsSortFastSprite call. A2 is reloaded further
            // down for the same reason.
            var tmp_16 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_16);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            var tmp_17 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tmp_17);
            var tmp_18 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp_18);
            var tmp_19 = c.V1;
            var tmp_20 = c.V0;
            c.V0 = tmp_19 - tmp_20;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, tmp_19, tmp_20);
            var tmp_21 = c.V0;
            // Shifting the remainder left by 4 gives multiples of 16. For a global word of 37:
            // 37/4 = 9, 9 mod 8 = 1, and the stored byte is 16, so the byte cycles 0, 16, ..., 112
            // as the word grows by 4. Negative remainders -1 to -7 become bytes 0xF0 down to 0x90
            // after truncation.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp_21);
            e.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            // The halfwords at SP+56 and SP+60 are lowered by 8 and 32 and stored at SP+20 and
            // SP+22. The ushort casts keep only the low 16 bits, so a value below its offset
            // wraps: 4 - 8 is stored as 0xFFFC.
            c.V0 = e.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = e.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.A2 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Only the low 16 bits of S1 are written.
            e.WriteU16(c.SP + 24, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            var tmp_22 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -8, c.V0, tmp_22);
            var tmp_23 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) -32, c.V1, tmp_23);
            e.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            e.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        }
        // Shared final draw for both paths; on the zero-V0 path it is the second draw and uses the
        // block as rewritten above.
        c.RA = 0x80103570;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Epilogue: restores RA, S2, S1 and S0 from SP+76 down to SP+64, then pops the 80-byte
        // frame. The loads must come before SP moves because they are addressed from the current
        // SP.
        c.RA = e.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = e.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var tmp_24 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, tmp_24);
    }
    /// <summary>
    /// Repeats the zero-V0 path of func_801034B8_stage4 from its first store to SP+30 onward, for
    /// entry at that point. A0, A1, A2 and V0 must already hold the block address, S2, 15 and the
    /// byte for SP+31, since this method writes V0 there without setting it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801034D0_stage4(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        e.WriteU8(c.SP + 30, (byte)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A3);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.RA = 0x801034DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This first draw uses the arguments supplied on entry. The recomputation, second draw and
        // epilogue below match those in func_801034B8_stage4, so a change to one needs the same
        // change in the other.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address2 = c.V0 - 0x6D08;
        c.V0 = e.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        if ((int)c.V0 >= 0) {
            var tmp_25 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_25);
        } else {
            var tmp_26 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_26);
            var tmp_27 = c.V0;
            c.V0 = c.V0 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, tmp_27);
            var tmp_28 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, c.V1, tmp_28);
        }
        if ((int)c.V1 >= 0) {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        } else {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            var tmp_29 = c.V1;
            c.V0 = c.V1 + 7;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, tmp_29);
        }
        var tmp_30 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp_30);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        var tmp_31 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tmp_31);
        var tmp_32 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp_32);
        var tmp_33 = c.V1;
        var tmp_34 = c.V0;
        c.V0 = tmp_33 - tmp_34;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, tmp_33, tmp_34);
        var tmp_35 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp_35);
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 96;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.V0 = e.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        c.V1 = e.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A2 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 24, (ushort)(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        var tmp_36 = c.V0;
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -8, c.V0, tmp_36);
        var tmp_37 = c.V1;
        c.V1 = c.V1 - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) -32, c.V1, tmp_37);
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        e.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 0x80103570;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.RA = e.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = e.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var tmp_38 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, tmp_38);
    }
    /// <summary>
    /// Restores only S1 and S0 and releases the 80-byte frame; unlike the other two exits, it does
    /// not reload RA and S2 from SP+76 and SP+72.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103578_stage4(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.S1 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var tmp_39 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, tmp_39);
    }
}
