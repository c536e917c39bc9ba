/*
 * Updates several 32-bit fields of the record addressed by S0, and the CpuContext is the only
 * state the steps share. Inputs are two halfwords in the stack frame at SP+16 and SP+18, the
 * registers T1, A3, A0 and T2, and fields already in the record. It writes offsets 120, 124, 132
 * and 116, then calls func_8001468C with A0 and A2 prepared. After the call it writes offsets 88
 * and 92, restores RA and S0–S2 and pops the 40-byte frame. func_801028F0_stage7 only pops that
 * frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801027EC_stage7(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        var mem = (PSMemory)m;
        // Read unsigned, but only its high byte is used: the shifts below sign-extend it.
        c.V1 = (uint)mem.ReadU16(c.SP + 16);
        // Most steps are followed by a matching PgxpCpu call that gets MIPS register numbers (3 is
        // V1, 8 is T0, 29 is SP) and the values. It runs only while tracking is on, and it never
        // changes the emulated registers or memory.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
        c.T0 = mem.ReadU32(c.S0 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 132, c.T0);
        c.V0 = mem.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);

        // Operands are copied before the write, so the tracker still gets the old values when a
        // register is both source and destination, as A3 is here.
        uint tmp_t1 = c.T1;
        uint tmp_a3 = c.A3;
        c.A3 = tmp_t1 - tmp_a3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 9, 7, c.A3, tmp_t1, tmp_a3);

        uint tmp_v1 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, tmp_v1);

        uint tmp_t0 = c.T0;
        uint tmp_a0 = c.A0;
        c.T0 = tmp_t0 + tmp_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 4, c.T0, tmp_t0, tmp_a0);

        uint tmp_t0_2 = c.T0;
        uint tmp_v0 = c.V0;
        c.T0 = tmp_t0_2 - tmp_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, tmp_t0_2, tmp_v0);
        uint tmp_t0_3 = c.T0;
        // Arithmetic shift, so a negative T0 stays negative: 0x3000 gives 3 and -0x3000 gives -3.
        c.V0 = (uint)((int)c.T0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, tmp_t0_3);

        uint tmp_v0_2 = c.V0;
        c.A0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, tmp_v0_2);

        uint tmp_a0_2 = c.A0;
        uint tmp_v0_3 = c.V0;
        c.A0 = tmp_a0_2 - tmp_v0_3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, tmp_a0_2, tmp_v0_3);
        uint tmp_a0_3 = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, tmp_a0_3);

        uint tmp_a0_4 = c.A0;
        uint tmp_v0_4 = c.V0;
        c.A0 = tmp_a0_4 + tmp_v0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp_a0_4, tmp_v0_4);

        uint tmp_v1_2 = c.V1;
        // Sign-extended high byte of the SP+16 halfword: 0x1234 gives 0x12, and 0xFF34 gives −1.
        c.V1 = (uint)((int)c.V1 >> 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, tmp_v1_2);
        uint tmp_a3_2 = c.A3;
        uint tmp_v1_3 = c.V1;
        c.A3 = tmp_a3_2 - tmp_v1_3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, tmp_a3_2, tmp_v1_3);

        long _mult_9330 = (long)(int)c.A0 * (int)c.T2;
        c.LO = (uint)_mult_9330;
        c.HI = (uint)(_mult_9330 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 10, c.HI, c.LO, c.A0, c.T2, true);

        c.V1 = mem.ReadU32(c.S0 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100, c.V1);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        // The record field at 120 gets T1 − A3 − (signed high byte at SP+16).
        mem.WriteU32(c.S0 + 120, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 120, c.A3);
        c.V0 = mem.ReadU16(c.SP + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
        uint tmp_t1_2 = c.T1;
        uint tmp_v1_5 = c.V1;
        c.T1 = tmp_t1_2 - tmp_v1_5;
        // The record field at 124 receives T1 − [S0+100] − (signed high byte at SP+18).
        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 3, c.T1, tmp_t1_2, tmp_v1_5);
        uint tmp_v0_5 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_v0_5);
        uint tmp_v0_6 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tmp_v0_6);
        uint tmp_t1_3 = c.T1;
        uint tmp_v0_7 = c.V0;
        c.T1 = tmp_t1_3 - tmp_v0_7;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 2, c.T1, tmp_t1_3, tmp_v0_7);
        c.V0 = mem.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
        uint tmp_a0_6 = c.A0;
        // Mask is 0 for non-negative A0 and −1 (all ones) for negative A0.
        c.A0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, tmp_a0_6);
        mem.WriteU32(c.S0 + 132, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 132, c.T0);
        mem.WriteU32(c.S0 + 124, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 124, c.T1);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint tmp_t2 = c.T2;
        c.V1 = (uint)((int)c.T2 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 5, c.V1, tmp_t2);

        uint tmp_v1_7 = c.V1;
        uint tmp_a0_8 = c.A0;
        // Subtracting the mask adds 1 when A0 was negative. Both the HI>>5 result and this
        // correction are added to field 116.
        c.V1 = tmp_v1_7 - tmp_a0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tmp_v1_7, tmp_a0_8);
        uint tmp_v0_8 = c.V0;
        uint tmp_v1_8 = c.V1;
        c.V0 = tmp_v0_8 + tmp_v1_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0_8, tmp_v1_8);
        uint tmp_v0_9 = c.V0;
        c.A0 = (uint)((int)c.V0 >> 7);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 7, c.A0, tmp_v0_9);
        mem.WriteU32(c.S0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        // RA is loaded with an address inside this routine's range before the call, so the callee
        // sees the return address it expects.
        c.RA = 0x80102874u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // A0 = 0x66666667. Taking HI of a product with this value, shifting right 2 and
        // subtracting the sign gives a signed division by 10, truncated toward zero.
        c.A0 = 0x66660000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = (uint)(short)mem.ReadU16(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
        uint tmp_a0_10 = c.A0;
        c.A0 = c.A0 | 0x6667u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x6667, c.A0, tmp_a0_10);
        uint tmp_v1_9 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_v1_9);
        uint tmp_v0_11 = c.V0;
        uint tmp_v1_10 = c.V1;
        c.V0 = tmp_v0_11 + tmp_v1_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0_11, tmp_v1_10);
        uint tmp_v0_12 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_v0_12);
        uint tmp_v0_13 = c.V0;
        uint tmp_v1_11 = c.V1;
        c.V0 = tmp_v0_13 + tmp_v1_11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0_13, tmp_v1_11);
        long _mult_9368 = (long)(int)c.V0 * (int)c.A0;
        c.LO = (uint)_mult_9368;
        c.HI = (uint)(_mult_9368 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
        c.A1 = (uint)(short)mem.ReadU16(c.SP + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 18, c.A1);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);

        uint tmp_a1 = c.A1;
        c.A1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, tmp_a1);
        long _mult_93b4 = (long)(int)c.A1 * (int)c.A0;
        c.LO = (uint)_mult_93b4;
        c.HI = (uint)(_mult_93b4 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, c.A1, c.A0, true);
        uint tmp_v0_14 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, tmp_v0_14);
        uint tmp_v1_12 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, tmp_v1_12);
        uint tmp_a0_12 = c.A0;
        uint tmp_v0_15 = c.V0;
        // A0 = 13h/10 truncated. For h = 100: HI = 520, 520>>2 = 130, and the mask is 0, so A0 =
        // 130. For h = −100: HI = −521, >>2 = −131, minus −1 gives −130.
        c.A0 = tmp_a0_12 - tmp_v0_15;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, tmp_a0_12, tmp_v0_15);
        uint tmp_a1_2 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, tmp_a1_2);
        c.V1 = mem.ReadU32(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108, c.V0);
        uint tmp_v1_13 = c.V1;
        uint tmp_a0_13 = c.A0;
        c.V1 = tmp_v1_13 - tmp_a0_13;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tmp_v1_13, tmp_a0_13);
        // The field at 88 gets [S0+104] − 13·h16/10.
        mem.WriteU32(c.S0 + 88, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);


        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        uint tmp_a2 = c.A2;
        c.V1 = (uint)((int)c.A2 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 2, c.V1, tmp_a2);
        uint tmp_v1_15 = c.V1;
        uint tmp_a1_4 = c.A1;
        // V1 = 8·h18/10 truncated by the same divide-by-10 steps: h = 50 gives 400/10 = 40.
        c.V1 = tmp_v1_15 - tmp_a1_4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, tmp_v1_15, tmp_a1_4);
        uint tmp_v0_16 = c.V0;
        uint tmp_v1_16 = c.V1;
        c.V0 = tmp_v0_16 - tmp_v1_16;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_v0_16, tmp_v1_16);
        uint tmp_v0_17 = c.V0;
        // Field 92 = [S0+108] − 8·h18/10 + 0x4000. No overflow check is made, so the addition
        // wraps as a uint.
        c.V0 = c.V0 + 0x4000u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, tmp_v0_17);
        mem.WriteU32(c.S0 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
        // The epilogue restores the saved registers from the frame. S0 is reloaded last because
        // every record access above uses it as the base.
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint tmp_sp_7 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, tmp_sp_7);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801028F0_stage7(CpuContext c, IMemory m) {
        // Releases the 40-byte frame without restoring RA or S0–S2 from it.
        uint tmp_sp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, tmp_sp);
    }
}
