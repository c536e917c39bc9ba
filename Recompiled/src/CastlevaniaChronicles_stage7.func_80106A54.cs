/*
 * Works on a shared CPU register context and PSMemory to update a record addressed by S2, calls
 * func_8001468C midway, then passes control on to func_80106DA0. The record is filled in steps: a
 * position pair at +0/+4 and two accumulators at +8/+12 before the call, then +16, +24 and +28
 * from results the call leaves in two stack halfwords. Whenever Pgxp.CpuTracking is on, every
 * register step is mirrored to PgxpCpu with the register numbers involved, so the two must stay in
 * step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106A54_stage7(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint ocpu0 = c.V1;
        uint ocpu1 = c.S7;
        c.V1 = c.V1 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(0x03, 0x03, 0x17, c.V1, ocpu0, ocpu1);
        // The two steps build the table base 0x80110000 + 0x7554 = 0x80117554, which is then
        // indexed by A0 as a byte offset.
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint ocpu2 = c.V0;
        c.V0 = c.V0 + 0x7554u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x7554), c.V0, ocpu2);
        uint ocpu3 = c.A0;
        uint ocpu4 = c.V0;
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, ocpu3, ocpu4);
        uint lhAddr = c.V1;
        // The halfword is sign-extended, so 0xFFFF becomes -1 before it is negated into T0.
        c.V1 = (uint)(short)mem.ReadU16(lhAddr);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, lhAddr, c.V1);
        c.V0 = mem.ReadU8(c.V0);
        // A byte loaded from the table has no tracked geometry value, so its PGXP entry is
        // invalidated rather than recorded as a load.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint ocpu5 = 0u;
        uint ocpu6 = c.V1;
        c.T0 = 0u - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 3, c.T0, ocpu5, ocpu6);
        uint ocpu7 = 0u;
        uint ocpu8 = c.V0;
        c.S1 = 0u - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 2, c.S1, ocpu7, ocpu8);
        c.V0 = mem.ReadU32(c.FP + 0x58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 0x58u, c.V0);
        // Adding 255 to negative values makes the later arithmetic shift divide by 256 toward
        // zero: -300 gives -45 >> 8 = -1, where -300 >> 8 alone would give -2.
        if ((int)c.V0 < 0)
        {
            uint ocpu9 = c.V0;
            c.V0 = c.V0 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFF), c.V0, ocpu9);
        }
        uint ocpu10 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ocpu10);
        uint ocpu11 = c.T0;
        uint ocpu12 = c.V0;
        c.T0 = c.T0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, ocpu11, ocpu12);
        uint ocpu13 = c.S1;
        // Only the low byte of the negated table byte is passed to the call in A0.
        c.A0 = c.S1 & 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, 0xFF, c.A0, ocpu13);
        uint ocpu14 = c.SP;
        // A1 and A2 point at two halfword stack slots at SP+0x10 and SP+0x12, which are read back
        // after the call.
        c.A1 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x10), c.A1, ocpu14);
        uint ocpu15 = c.SP;
        c.A2 = c.SP + 0x12u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x12), c.A2, ocpu15);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 2u, c.V1);
        c.A3 = mem.ReadU32(c.S2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 12u, c.A3);
        uint ocpu16 = c.T0;
        // The values stored at +0 and +4 are T0 and T1 shifted into the upper 16 bits; T1 comes in
        // unchanged from the caller.
        c.V0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, ocpu16);
        mem.WriteU32(c.S2 + 0u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0u, c.V0);
        uint ocpu17 = c.T1;
        c.V0 = c.T1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, ocpu17);
        mem.WriteU32(c.S2 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4u, c.V0);
        uint dzi = c.T0;
        uint dzj = c.V1;
        c.T0 = c.T0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, dzi, dzj);
        uint dzk = c.T1;
        uint dzl = c.V1;
        c.T1 = c.T1 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 3, c.T1, dzk, dzl);
        uint dzm = c.T1;
        c.V0 = c.T1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, dzm);
        uint dzn = c.A3;
        uint dzo = c.V0;
        c.A3 = c.A3 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, dzn, dzo);
        uint dzp = c.A3;
        // Subtracting A3 >> 2 from A3 keeps about three quarters of it: 0x40000 - 0x10000 =
        // 0x30000. The same step is applied to the value at +8 below.
        c.T1 = (uint)((int)c.A3 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 7, 2, c.T1, dzp);
        uint dzq = c.T0;
        c.V1 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 16, c.V1, dzq);
        c.V0 = mem.ReadU32(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
        uint dzr = c.A3;
        uint dzs = c.T1;
        c.S3 = c.A3 - c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 7, 9, c.S3, dzr, dzs);
        mem.WriteU32(c.S2 + 12u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S2 + 12u, c.A3);
        // The value left at +12 is S3, the reduced accumulator, not the A3 written just before it.
        mem.WriteU32(c.S2 + 12u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 12u, c.S3);
        uint dzt = c.V0;
        uint dzu = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzt, dzu);
        mem.WriteU32(c.S2 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        uint dzv = c.S0;
        c.T0 = (uint)((int)c.S0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 16, 2, c.T0, dzv);
        uint dzw = c.S0;
        uint dzx = c.T0;
        c.S0 = c.S0 - c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 8, c.S0, dzw, dzx);
        mem.WriteU32(c.S2 + 8u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 8u, c.S0);
        // RA is set before the call so the context holds the return address the called code
        // expects.
        c.RA = 0x80106AF8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001468C(c, m);
        uint dzy = c.S1;
        // Masking to 7 bits and shifting right by 3 limits the value stored at +16 to 0..15, for
        // example 0x7F gives 15.
        c.V0 = c.S1 & 0x7Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 0x7F, c.V0, dzy);
        // These two halfwords are the stack slots whose addresses were passed in A1 and A2,
        // sign-extended.
        c.A3 = (uint)(short)mem.ReadU16(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 16u, c.A3);
        c.T0 = (uint)(short)mem.ReadU16(c.SP + 18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 18u, c.T0);
        uint dzz = c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, dzz);
        mem.WriteU16(c.S2 + 16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 16u, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0u, c.V0);
        uint eaa = c.A3;
        // Each halfword is scaled by 16 and added to the position stored at +0 or +4, giving the
        // pair written to +24 and +28.
        c.V1 = c.A3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 4, c.V1, eaa);
        uint eab = c.V0;
        uint eac = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eab, eac);
        mem.WriteU32(c.S2 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 24u, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
        uint ead = c.T0;
        c.V1 = c.T0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, ead);
        uint eae = c.V0;
        uint eaf = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eae, eaf);
        mem.WriteU32(c.S2 + 28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 28u, c.V0);
        // Control passes on to func_80106DA0 with the registers as they stand, including A3, T0
        // and S0 from the steps above.
        func_80106DA0(c, m);
        return;
    }
}
