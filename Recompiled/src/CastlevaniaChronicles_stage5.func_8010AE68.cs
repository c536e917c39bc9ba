/*
 * Fills fields of the record at S0 from four successive calls to func_80014754: each result is
 * masked and offset into a signed range, then stored at S0+0x5C, 0x60, 0x64 and 0x74, after V1+V0
 * is saved at S0+0x58. It then reloads the saved RA and S0–S3 from the stack and releases the
 * 0x28-byte frame. When CpuTracking is on, each register operation is mirrored to PgxpCpu with the
 * same register numbers and values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AE68_stage5(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        var temp_v1 = c.V1;
        var temp_v0 = c.V0;
        c.V1 = c.V1 + c.V0;
        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
        memory.WriteU32((c.S0 + 0x58), c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 0x58), c.V1);
        // RA is set to the address after the call site before each call, as a real jump-and-link
        // would leave it.
        c.RA = 0x8010AE74u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        var temp_v0_2 = c.V0;
        // The low 4 bits (0..15) minus 7 give -7..8; after the shift by 8 this becomes
        // -1792..2048, which is added to the word at S0+0x6C.
        c.V0 = c.V0 & 0xF;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 0xF, c.V0, temp_v0_2);
        var temp_v0_3 = c.V0;
        c.V0 = c.V0 - 7;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -7, c.V0, temp_v0_3);
        c.V1 = memory.ReadU32((uint)(c.S0 + 0x6C));
        if (CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 0x6C), c.V1);
        var temp_v0_4 = c.V0;
        c.V0 = c.V0 << 8;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, temp_v0_4);
        var temp_v1_2 = c.V1;
        var temp_v0_5 = c.V0;
        c.V1 = c.V1 + c.V0;
        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_2, temp_v0_5);
        memory.WriteU32((c.S0 + 0x5C), c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 0x5C), c.V1);
        c.RA = 0x8010AE90u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        var temp_v0_6 = c.V0;
        // The low byte (0..255) minus 0x80 gives -128..127.
        c.V0 = c.V0 & 0xFF;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 0xFF, c.V0, temp_v0_6);
        var temp_v0_7 = c.V0;
        c.V0 = c.V0 - 0x80;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, temp_v0_7);
        memory.WriteU32((c.S0 + 0x60), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 0x60), c.V0);
        c.RA = 0x8010AEA0u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        var temp_v0_8 = c.V0;
        // The low 6 bits (0..63) minus 0x180 give -384..-321.
        c.V0 = c.V0 & 0x3F;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 0x3F, c.V0, temp_v0_8);
        var temp_v0_9 = c.V0;
        c.V0 = c.V0 - 0x180;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -384, c.V0, temp_v0_9);
        memory.WriteU32((c.S0 + 0x64), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 0x64), c.V0);
        c.RA = 0x8010AEB0u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        var temp_v0_10 = c.V0;
        // Computes the signed remainder of the fourth result by 2, truncating toward zero, so the
        // result is -1, 0 or 1. For 5: 5>>1=2, 2<<1=4, 5-4=1. For -5: the sign bit adds 1 to give
        // -4, then -2, then -4, and -5-(-4)=-1.
        c.V1 = temp_v0_10 >> 31;
        if (CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, temp_v0_10);
        var temp_v0_11 = c.V0;
        var temp_v1_3 = c.V1;
        c.V1 = c.V0 + c.V1;
        if (CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, temp_v0_11, temp_v1_3);
        var temp_v0_12 = c.V1;
        c.V1 = unchecked((uint)((int)c.V1 >> 1));
        if (CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, temp_v0_12);
        var temp_v0_13 = c.V1;
        c.V1 = c.V1 << 1;
        if (CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, temp_v0_13);
        var temp_v0_14 = c.V0;
        var temp_v1_4 = c.V1;
        c.V0 = c.V0 - c.V1;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_14, temp_v1_4);
        memory.WriteU32((c.S0 + 0x74), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 0x74), c.V0);
        // S0 is reloaded last among these registers, because every store above uses it as the base
        // address.
        c.RA = memory.ReadU32((uint)(c.SP + 0x20));
        if (CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x20), c.RA);
        c.S3 = memory.ReadU32((uint)(c.SP + 0x1C));
        if (CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 0x1C), c.S3);
        c.S2 = memory.ReadU32((uint)(c.SP + 0x18));
        if (CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 0x18), c.S2);
        c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
        if (CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x14), c.S1);
        c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
        if (CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
        var temp_sp_2 = c.SP;
        // Releasing 0x28 bytes matches the saved-register slots read from SP+0x10 to SP+0x20.
        c.SP = c.SP + 0x28;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, temp_sp_2);
        return;
    }
}
