/*
 * Builds one textured primitive in a stack buffer at SP+16, hands it to GsSortPoly, then either
 * passes control on or ends the loop and releases the frame. When Pgxp.CpuTracking is set, each
 * register step is mirrored into PgxpCpu. V1 on entry and the halfword at S0 are reduced through
 * high-word multiplies by S2 and S3 into small values. These are shifted left by 5, and by 31 more
 * for some fields, then stored as bytes at SP+37, 44, 45, 52 and 53. A second reduction picks the
 * halfword at SP+38, and GetClut's result fills SP+30. S0, S5, S6 and S7 then advance, and control
 * goes to func_801039EC while S7 is below 16, to func_8010394C while the counter at SP+64 stays
 * below 8, and otherwise the saved registers are restored and the 120-byte frame released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;


public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103B9C_stage8( CpuContext c, IMemory m ) {
        PSMemory e = (PSMemory)m;
        // temp_v1 and var_1 hold a register's value before it is overwritten, because each PgxpCpu
        // call takes both the new result and the old source; product holds the full 64-bit result
        // that is split into HI and LO.
        uint temp_v1;
        uint var_1;
        ulong product;

        // V1 arrives from the caller and only its low 16 bits are used here; the PgxpCpu register
        // numbers follow MIPS numbering, so 3 is V1, 2 is V0, 4 is A0 and 19 is S3.
        temp_v1 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(ushort)65535), c.V1, temp_v1); }
        var_1 = c.V1;
        // Only the high word of the unsigned 64-bit product is used afterwards, copied into V0; LO
        // is still written so the context holds both halves of the multiply.
        product = (ulong)var_1 * (ulong)c.S3;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, var_1, c.S3, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        var_1 = c.V1;
        // The high word t is combined as (((v1 - t) >> 1) + t) >> 2 to give d; for example v1 = 30
        // and t = 10 gives (10 + 10) >> 2 = 5.
        c.V1 = var_1 - c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, var_1, c.V0); }
        temp_v1 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, temp_v1); }
        temp_v1 = c.V0;
        // d is masked to 16 bits and shifted left 5, so d = 5 becomes 160, and only the low byte
        // of that is stored.
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(ushort)65535), c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v1); }
        // Byte stores are reported through InvalidateMem instead of a tracked store, so PGXP drops
        // any shadow value for the address; SP+37 is offset 21 of the buffer later passed to
        // GsSortPoly.
        e.WriteU8(c.SP + 37, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
        // The halfword x at S0 is multiplied by S2, and the high word shifted right 4 gives q; the
        // shift-and-add chain that follows forms 49q as (((q << 1) + q) << 4) + q, so q = 2 gives
        // 6, 96 and then 98.
        c.A0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
        var_1 = c.A0;
        product = (ulong)var_1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, var_1, c.S2, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        var_1 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, var_1); }
        temp_v1 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        var_1 = c.A0;
        temp_v1 = c.V0;
        // r = x - 49q, masked to 16 bits, goes through the same S3 multiply and ((r - t) >> 1 + t)
        // >> 2 steps used for SP+37, giving d.
        c.A0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, var_1, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(ushort)65535), c.A0, temp_v1); }
        var_1 = c.A0;
        product = (ulong)var_1 * (ulong)c.S3;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, var_1, c.S3, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        var_1 = c.A0;
        temp_v1 = c.V1;
        c.V0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v1); }
        var_1 = c.V1;
        temp_v1 = c.V0;
        c.V1 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, var_1, temp_v1); }
        temp_v1 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1); }
        temp_v1 = c.V1;
        // 7d is built as (d << 3) - d, and r - 7d is taken; with r = 20 and d = 2 this is 20 - 14
        // = 6, which after the shift by 5 stores 192 at SP+44, offset 28 of the buffer.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, var_1, temp_v1); }
        var_1 = c.A0;
        temp_v1 = c.V0;
        c.A0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, var_1, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(ushort)65535), c.A0, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, temp_v1); }
        e.WriteU8(c.SP + 44, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44, c.A0); }
        // The halfword at S0 is read again and q and r are recomputed, now through T1 and A0,
        // because every earlier register holding them has been overwritten.
        c.V1 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
        var_1 = c.V1;
        product = (ulong)var_1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, var_1, c.S2, false); }
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
        var_1 = c.T1;
        c.A0 = c.T1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, var_1); }
        temp_v1 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.A0;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.A0;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, var_1, temp_v1); }
        var_1 = c.V1;
        temp_v1 = c.V0;
        c.V1 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, var_1, temp_v1); }
        temp_v1 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(ushort)65535), c.V1, temp_v1); }
        var_1 = c.V1;
        product = (ulong)var_1 * (ulong)c.S3;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, var_1, c.S3, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        var_1 = c.V1;
        c.V1 = var_1 - c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, var_1, c.V0); }
        temp_v1 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        // This time d itself, not r - 7d, is kept.
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(ushort)65535), c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v1); }
        temp_v1 = c.V0;
        // Unlike SP+37, this field adds 31 after the shift, so d = 2 stores 64 + 31 = 95 at SP+45,
        // offset 29 of the buffer.
        c.V0 = c.V0 + 0x1F;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(short)31), c.V0, temp_v1); }
        e.WriteU8(c.SP + 45, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45, c.V0); }
        // Repeats the r - 7d path that fed SP+44 and adds 31 before storing at SP+52, offset 36;
        // with the same inputs the byte is the SP+44 value plus 31, wrapping within the byte.
        c.A0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
        var_1 = c.A0;
        product = (ulong)var_1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, var_1, c.S2, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        var_1 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, var_1); }
        temp_v1 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        var_1 = c.A0;
        temp_v1 = c.V0;
        c.A0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, var_1, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(ushort)65535), c.A0, temp_v1); }
        var_1 = c.A0;
        product = (ulong)var_1 * (ulong)c.S3;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 19, c.HI, c.LO, var_1, c.S3, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        var_1 = c.A0;
        temp_v1 = c.V1;
        c.V0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, temp_v1); }
        var_1 = c.V1;
        temp_v1 = c.V0;
        c.V1 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, var_1, temp_v1); }
        temp_v1 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1); }
        temp_v1 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, var_1, temp_v1); }
        var_1 = c.A0;
        temp_v1 = c.V0;
        c.A0 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, var_1, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, unchecked((ushort)(ushort)65535), c.A0, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, temp_v1); }
        temp_v1 = c.A0;
        c.A0 = c.A0 + 0x1F;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(short)31), c.A0, temp_v1); }
        e.WriteU8(c.SP + 52, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 52, c.A0); }
        // Repeats the SP+45 computation, d shifted left 5 plus 31, and stores it at SP+53, offset
        // 37 of the buffer.
        c.V1 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
        var_1 = c.V1;
        product = (ulong)var_1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, var_1, c.S2, false); }
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
        var_1 = c.T1;
        c.A0 = c.T1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 9, 4, c.A0, var_1); }
        temp_v1 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.A0;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.A0;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, var_1, temp_v1); }
        var_1 = c.V1;
        temp_v1 = c.V0;
        c.V1 = var_1 - temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, var_1, temp_v1); }
        temp_v1 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)(ushort)65535), c.V1, temp_v1); }
        var_1 = c.V1;
        product = (ulong)var_1 * (ulong)c.S3;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 19, c.HI, c.LO, var_1, c.S3, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        var_1 = c.V1;
        c.V1 = var_1 - c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, var_1, c.V0); }
        temp_v1 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1); }
        var_1 = c.V0;
        temp_v1 = c.V1;
        c.V0 = var_1 + temp_v1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_1, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(ushort)65535), c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v1); }
        temp_v1 = c.V0;
        c.V0 = c.V0 + 0x1F;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(short)31), c.V0, temp_v1); }
        e.WriteU8(c.SP + 53, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 53, c.V0); }
        // The halfword is used a fourth time: q = hi(x * S2) >> 4, masked to 16 bits, decides the
        // halfword written to SP+38, offset 22 of the buffer.
        c.V0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
        var_1 = c.V0;
        product = (ulong)var_1 * (ulong)c.S2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 18, c.HI, c.LO, var_1, c.S2, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        var_1 = c.V1;
        c.V0 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, var_1); }
        var_1 = c.V0;
        c.V1 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, unchecked((ushort)(ushort)65535), c.V1, var_1); }
        temp_v1 = c.V1;
        // Unsigned compare: q below 11 gives q + 4, otherwise q + 9, so q = 10 stores 14 while q =
        // 11 stores 20, and values 15 to 19 never result.
        c.V0 = c.V1 < 0xB ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)(ushort)11), c.V0, temp_v1); }
        if (c.V0 != 0) {
            {
                var_1 = c.V1;
                c.A0 = c.V1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(short)4), c.A0, var_1); }
            }
        } else {
            var_1 = c.V1;
            // The q + 4 written here is replaced at once by q + 9, so only the second sum reaches
            // SP+38 on this path.
            c.A0 = c.V1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(short)4), c.A0, var_1); }
            var_1 = c.V1;
            c.A0 = c.V1 + 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, unchecked((short)(short)9), c.A0, var_1); }
        }
        e.WriteU16(c.SP + 38, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 38, c.A0); }
        // The halfword is read once more before S0 moves on, and is split below into its bits from
        // 9 up and its low 9 bits.
        c.A1 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
        var_1 = c.S0;
        // S0 steps 4 bytes to the next entry, S6 grows by FP, S5 by the word at SP+68, and S7 is
        // incremented before the compare against 16 after the draw call.
        c.S0 = c.S0 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(short)4), c.S0, var_1); }
        var_1 = c.S6;
        c.S6 = var_1 + c.FP;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 22, 30, c.S6, var_1, c.FP); }
        c.T0 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 68, c.T0); }
        var_1 = c.S7;
        c.S7 = c.S7 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, unchecked((short)(short)1), c.S7, var_1); }
        var_1 = c.S5;
        c.S5 = var_1 + c.T0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 8, c.S5, var_1, c.T0); }
        var_1 = c.A1;
        // A0 = ((x >> 9) << 4) + 0x3C0 and A1 = x & 0x1FF are GetClut's first two arguments; for x
        // = 0x0605 this gives A0 = 48 + 960 = 1008 and A1 = 5.
        c.A0 = c.A1 >> 9;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 9, c.A0, var_1); }
        var_1 = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, var_1); }
        var_1 = c.A0;
        c.A0 = c.A0 + 0x3C0;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(short)960), c.A0, var_1); }
        var_1 = c.A1;
        c.A1 = c.A1 & 0x1FF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, unchecked((ushort)(ushort)511), c.A1, var_1); }
        // RA is set to the address the call returns to, and GetClut leaves its result in V0, which
        // is kept untouched until the store at SP+30.
        c.RA = 0x80103D80;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GetClut( c, m );
        var_1 = c.SP;
        // GsSortPoly receives A0 pointing at the buffer at SP+16 filled above, A1 loaded from
        // SP+120, the first word past this method's 120-byte frame, and A2 = 0x11.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(short)16), c.A0, var_1); }
        c.A1 = e.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 120, c.A1); }
        c.A2 = 0x11;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // GetClut's result is stored at SP+30, offset 14 of the buffer, before the GsSortPoly call
        // reads it.
        e.WriteU16(c.SP + 30, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30, c.V0); }
        c.RA = 0x80103D94;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortPoly( c, m );
        var_1 = c.S7;
        // Signed compare on the S7 count incremented above: while it is below 16, control passes
        // to func_801039EC and this method returns straight away without touching the frame.
        c.V0 = (int)c.S7 < 0x10 ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, unchecked((short)(short)16), c.V0, var_1); }
        if (c.V0 != 0) {
            func_801039EC(c,m);
            return;
        }
        // A second count lives in the stack slot SP+64; it is incremented and written back on both
        // paths, and while it stays below 8, control passes to func_8010394C.
        c.T0 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 64, c.T0); }
        var_1 = c.T0;
        c.T0 = c.T0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(short)1), c.T0, var_1); }
        var_1 = c.T0;
        c.V0 = (int)c.T0 < 8 ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, unchecked((short)(short)8), c.V0, var_1); }
        if (c.V0 != 0) {
            e.WriteU32(c.SP + 64, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 64, c.T0); }
            func_8010394C(c,m);
            return;
        }
        e.WriteU32(c.SP + 64, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 64, c.T0); }
        // Only reached once S7 is at least 16 and the SP+64 count is at least 8: RA, FP and S7
        // down to S0 are reloaded from SP+116 down to SP+80, including S4, which this method never
        // changes.
        c.RA = e.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 116, c.RA); }
        c.FP = e.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 112, c.FP); }
        c.S7 = e.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 108, c.S7); }
        c.S6 = e.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 104, c.S6); }
        c.S5 = e.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 100, c.S5); }
        c.S4 = e.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 96, c.S4); }
        c.S3 = e.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 92, c.S3); }
        c.S2 = e.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 88, c.S2); }
        c.S1 = e.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 84, c.S1); }
        c.S0 = e.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 80, c.S0); }
        var_1 = c.SP;
        // Raising SP by 120 releases the frame, so the stack slots used above are no longer owned
        // after this line.
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(short)120), c.SP, var_1); }
    }
}
