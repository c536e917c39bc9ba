/*
 * Builds one four-corner drawing packet on the stack at SP+16 and passes it to GsSortPoly, then
 * moves on through a three-level loop over the counters S7, FP and S6. The corner X values start
 * from a base that depends on the column and band. The top and bottom edges are then shifted
 * sideways by two rsin results. Those results come from the global word at 0x80060000 - 27912 and
 * the row counter S6, taken one phase step apart so that neighbouring rows meet. Eight packet
 * bytes come from one 16-bit entry at S3: two multiply-high steps split it into a column and a
 * row, each scaled by 32. After drawing, the code tail-calls func_80103488 or func_8010343C to
 * repeat, or it restores the saved registers and releases the 152-byte frame once every counter
 * has run out.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Runs as one leg of a guest loop. It expects S3 to S7, FP and the stack slots at SP+104,
    /// SP+108, SP+152 and SP+156 to be set up on entry. All state lives in CpuContext registers and
    /// guest memory, not in C# locals, so the order of register writes matters to the callees.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034B8_stage8(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        // src, lhs and rhs save each operand before the destination register is overwritten, so
        // the PGXP tracking calls can receive both the old and the new values.
        uint src, lhs, rhs;
        // Holds the full unsigned 64-bit product; its low and high halves are copied into LO and
        // HI, and only HI is used in this method.
        ulong product;

        // GetClut's second argument is kept within 0..511, for example 700 & 511 = 188; its first
        // argument is whatever A0 held on entry.
        src = c.A1;
        c.A1 = c.A1 & 511u;
        // Each tracking call names MIPS register numbers (5 is A1 here) and passes the new and
        // previous values, so PGXP replays the same operation sequence. When CpuTracking is off,
        // every such call is skipped.
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)511, c.A1, src); }
        // RA receives the guest return address before each call, so the callee sees the same
        // register state as in guest code, even though control comes back through the ordinary C#
        // call.
        c.RA = 0x801034C0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GetClut(c, m);
        // T1 holds the upper half 0x80060000; subtracting 27912 addresses the global word g that
        // drives the sine phase.
        c.T1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        c.A0 = mem.ReadU32(c.T1 - 27912u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1 - 27912u, c.A0); }
        // SP+104 and SP+108 hold base X and Y values, and SP+156 holds a pointer to a structure
        // whose halfword at offset 86 feeds the horizontal scroll term.
        c.A1 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
        c.T2 = mem.ReadU32(c.SP + 156u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 156u, c.T2); }
        // Only the low 16 bits of GetClut's result are kept, in the packet halfword at SP+30.
        mem.WriteU16(c.SP + 30u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30u, c.V0); }
        // Adding the sign bit before the arithmetic shift halves g with rounding toward zero: g =
        // 7 gives 3, and g = -5 gives (-5 + 1) >> 1 = -2, where a plain shift would give -3.
        src = c.A0;
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 31, c.V0, src); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = (uint)((int)c.A0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 1, c.A0, src); }
        // The top-edge phase is (S6 + g/2) << 8, so each row or each two units of g advance it by
        // 256; with g = 10 and S6 = 1 it is 6 << 8 = 1536.
        lhs = c.S6;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 8, c.A0, src); }
        // A1 becomes the base X from SP+104 plus FP * 512, so each FP step shifts a whole 512-wide
        // band.
        src = c.FP;
        c.V0 = c.FP << 9;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 30, 9, c.V0, src); }
        lhs = c.A1;
        rhs = c.V0;
        c.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs); }
        // The halfword is read zero-extended and divided by 8, then added to S7 * 32, so each S7
        // step moves one 32-wide column to the right.
        c.V1 = mem.ReadU16(c.T2 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 + 86u, c.V1); }
        src = c.S7;
        c.V0 = c.S7 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 5, c.V0, src); }
        src = c.V1;
        c.V1 = c.V1 >> 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        // Masking with 511 wraps the column position inside a 512-wide window, and subtracting 256
        // recentres it to -256..255. For S7 = 3 and a halfword of 80: 96 + 10 = 106, and 106 - 256
        // = -150.
        src = c.V0;
        c.V0 = c.V0 & 511u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)511, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 - 256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-256), c.V0, src); }
        // S2 is the unshifted left X of this quad and is kept in S2 across both rsin calls.
        lhs = c.A1;
        rhs = c.V0;
        c.S2 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs); }
        // S1 = [SP+108] + S6 * 32 + 40 is the top Y, so each S6 row sits 32 below the previous
        // one; S6 = 2 adds 104 to the base.
        src = c.S6;
        c.V0 = c.S6 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, 5, c.V0, src); }
        c.V1 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 108u, c.V1); }
        src = c.V0;
        c.V0 = c.V0 + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)40, c.V0, src); }
        lhs = c.V1;
        rhs = c.V0;
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, lhs, rhs); }
        c.RA = 0x80103520u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // rsin receives the top-edge phase in A0 and returns its result in V0.
        CastlevaniaChronicles_main.rsin(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        // Adding 2047 to a negative value before the arithmetic shift by 11 makes the division by
        // 2048 round toward zero. For example, -3000 becomes -953 and shifts to -1, while 3000
        // shifts straight to 1.
        if ((int)c.V1 >= 0)
        {
            c.T3 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        }
        else
        {
            c.T3 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
            src = c.V1;
            c.V1 = c.V1 + 2047u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)2047, c.V1, src); }
        }
        // g is read again because the rsin call may have changed A0; both branches above set T3
        // the same way, and only the sign fix-up differs.
        c.A0 = mem.ReadU32(c.T3 - 27912u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T3 - 27912u, c.A0); }
        src = c.V1;
        // S0 holds the top-edge X shift and stays available across the second rsin call.
        c.S0 = (uint)((int)c.V1 >> 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 11, c.S0, src); }
        src = c.A0;
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 4, 31, c.V0, src); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = (uint)((int)c.A0 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 1, c.A0, src); }
        src = c.A0;
        // The extra 1 makes the bottom-edge phase (S6 + g/2 + 1) << 8. That is the phase the next
        // row uses for its top edge, so the bottom of row S6 lines up with the top of row S6 + 1
        // in the same column.
        c.A0 = c.A0 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, src); }
        lhs = c.S6;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 8, c.A0, src); }
        c.RA = 0x80103554u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.rsin(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        // Both branches compute the top-left X as S2 + S0; only the negative branch biases V1 for
        // the same toward-zero division by 2048 used for S0.
        if ((int)c.V1 >= 0)
        {
            lhs = c.S2;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs); }
        }
        else
        {
            lhs = c.S2;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs); }
            src = c.V1;
            c.V1 = c.V1 + 2047u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)2047, c.V1, src); }
        }
        // The top-left X goes to SP+24, and the top-right X, 32 further right, goes to SP+32.
        mem.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
        src = c.V0;
        c.V0 = c.V0 + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)32, c.V0, src); }
        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        // V1 >> 11 is the bottom-edge shift, so the bottom-left X at SP+40 is S2 plus that shift,
        // and the bottom-right X at SP+48 is 32 more.
        src = c.V1;
        c.V0 = (uint)((int)c.V1 >> 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 11, c.V0, src); }
        lhs = c.S2;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs); }
        src = c.S1;
        c.V1 = c.S1 + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 17, (short)32, c.V1, src); }
        mem.WriteU16(c.SP + 40u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40u, c.V0); }
        src = c.V0;
        c.V0 = c.V0 + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)32, c.V0, src); }
        // Both top corners get Y = S1 and both bottom corners get Y = S1 + 32, so the shape is 32
        // high while its top and bottom edges can be offset by different amounts.
        mem.WriteU16(c.SP + 26u, (ushort)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        mem.WriteU16(c.SP + 34u, (ushort)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 34u, c.S1); }
        mem.WriteU16(c.SP + 42u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 42u, c.V1); }
        mem.WriteU16(c.SP + 48u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 48u, c.V0); }
        mem.WriteU16(c.SP + 50u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 50u, c.V1); }

        // Colour byte at SP+28
        c.A0 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3, c.A0); }
        // All eight byte blocks reread the same halfword h at S3, because S3 is not advanced until
        // just before GsSortPoly. The first estimate is q = HI(h * S4) >> 4, taken from the high
        // word of the unsigned 64-bit product.
        lhs = c.A0;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        src = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, src); }
        src = c.V1;
        // (q * 2 + q) * 16 + q computes q * 49 using only shifts and adds.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        // r = (h - 49 * q) & 0xFFFF. When q equals h divided by 49 rounded down, r is the
        // remainder from 0 to 48; for example, h = 100 and q = 2 give r = 2.
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        // The second estimate starts from t = HI(r * S5). It is refined as (t + ((r - t) >> 1)) >>
        // 2, which gives q2, the value used as the row.
        lhs = c.A0;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        lhs = c.A0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, src); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, src); }
        // q2 * 8 - q2 is q2 * 7, so A0 becomes r - 7 * q2. This is a column from 0 to 6 when q2 is
        // r divided by 7 rounded down; r = 17 and q2 = 2 give column 3.
        src = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        // The column is scaled by 32 and only its low byte is stored: column 3 gives 96, and any
        // value of 8 or more would wrap, since 8 * 32 = 256 stores as 0.
        src = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, src); }
        // Byte stores are reported to PGXP as a memory invalidation of that address rather than as
        // a tracked store.
        mem.WriteU8(c.SP + 28u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28u, c.A0); }

        // Colour byte at SP+29
        c.V1 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3, c.V1); }
        // Repeats the steps used for SP+28, but keeps the row q2 instead of the remainder.
        lhs = c.V1;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false); }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
        src = c.T4;
        c.A0 = c.T4 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, src); }
        src = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, src); }
        lhs = c.V1;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, src); }
        // The row is masked, scaled by 32 and truncated to a byte; row 2 gives 64.
        src = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src); }
        mem.WriteU8(c.SP + 29u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29u, c.V0); }

        // Colour byte at SP+36
        c.A0 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3, c.A0); }
        lhs = c.A0;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        src = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        lhs = c.A0;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        lhs = c.A0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, src); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        src = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, src); }
        // Across the eight blocks, the column bytes are at SP+28, 36, 44 and 52, and the row bytes
        // are at SP+29, 37, 45 and 53, each following one corner's X and Y. Adding 31 gives the
        // right-hand corners the cell's last column: column 3 and row 2 yield corners (96,64),
        // (127,64), (96,95) and (127,95).
        src = c.A0;
        c.A0 = c.A0 + 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)31, c.A0, src); }
        mem.WriteU8(c.SP + 36u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36u, c.A0); }

        // Colour byte at SP+37
        c.V1 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3, c.V1); }
        lhs = c.V1;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false); }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
        src = c.T4;
        c.A0 = c.T4 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, src); }
        src = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, src); }
        lhs = c.V1;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src); }
        // The top-right corner's row byte has no +31, so it matches the top-left row byte at
        // SP+29.
        mem.WriteU8(c.SP + 37u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37u, c.V0); }

        // Colour byte at SP+44
        c.A0 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3, c.A0); }
        lhs = c.A0;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        src = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        lhs = c.A0;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        lhs = c.A0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, src); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        src = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, src); }
        // The bottom-left corner takes the plain column * 32, the same as the top-left one.
        mem.WriteU8(c.SP + 44u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44u, c.A0); }

        // Colour byte at SP+45
        c.V1 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3, c.V1); }
        lhs = c.V1;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false); }
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
        src = c.T4;
        c.A0 = c.T4 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, src); }
        src = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, src); }
        lhs = c.V1;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src); }
        // The +31 here moves the bottom-left corner to the last row of its 32-row cell.
        src = c.V0;
        c.V0 = c.V0 + 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, src); }
        mem.WriteU8(c.SP + 45u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45u, c.V0); }

        // Colour byte at SP+52
        c.A0 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3, c.A0); }
        // The bottom-right corner gets column * 32 + 31, as the top-right corner does.
        lhs = c.A0;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        src = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        lhs = c.A0;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        lhs = c.A0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, src); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        src = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
        src = c.A0;
        c.A0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, src); }
        src = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, src); }
        src = c.A0;
        c.A0 = c.A0 + 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)31, c.A0, src); }
        mem.WriteU8(c.SP + 52u, (byte)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 52u, c.A0); }

        // Colour byte at SP+53, interleaved with the GsSortPoly arguments
        c.A3 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S3, c.A3); }
        // This block uses A3 for h because A0, A1 and A2 are loaded with GsSortPoly arguments
        // between its steps; HI keeps the product of r and S5 across those loads.
        lhs = c.A3;
        rhs = c.S4;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 20, c.HI, c.LO, lhs, rhs, false); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        src = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, src); }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
        lhs = c.A3;
        rhs = c.V0;
        c.A3 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs); }
        src = c.A3;
        c.A3 = c.A3 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, src); }
        lhs = c.A3;
        rhs = c.S5;
        product = (ulong)lhs * (ulong)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 21, c.HI, c.LO, lhs, rhs, false); }
        // A2 = 9 is the third GsSortPoly argument.
        c.A2 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        src = c.S7;
        // S7 advances to the next column now, and the loop test after GsSortPoly reads this new
        // value.
        c.S7 = c.S7 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, (short)1, c.S7, src); }
        // The second argument is the word at SP+152, and the first argument, A0, points to the
        // packet that starts at SP+16.
        c.A1 = mem.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 152u, c.A1); }
        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, src); }
        // S3 moves to the next 4-byte entry so the next quad reads the following halfword; this
        // quad's h is already in A3.
        src = c.S3;
        c.S3 = c.S3 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, src); }
        // Reads the high word of the product of r and S5 computed above; none of the intervening
        // steps touch HI.
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
        lhs = c.A3;
        rhs = c.V0;
        c.A3 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs); }
        src = c.A3;
        c.A3 = c.A3 >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 1, c.A3, src); }
        lhs = c.V0;
        rhs = c.A3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs); }
        src = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src); }
        src = c.V0;
        c.V0 = c.V0 + 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, src); }
        mem.WriteU8(c.SP + 53u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 53u, c.V0); }
        // Every corner X and Y, the GetClut halfword and all eight bytes are written before the
        // packet is handed over here.
        c.RA = 0x80103870u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortPoly(c, m);

        // The signed test continues the inner loop through func_80103488 while S7 is below 16, and
        // this method returns as soon as that call ends.
        src = c.S7;
        c.V0 = (uint)((int)c.S7 < 16 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, (short)16, c.V0, src); }
        if (c.V0 != 0u)
        {
            func_80103488(c, m);
            return;
        }
        // Once S7 reaches 16, FP advances; while FP is below 3, func_8010343C starts the next
        // 512-wide band with T1 set to 0x80060000.
        src = c.FP;
        c.FP = c.FP + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, (short)1, c.FP, src); }
        src = c.FP;
        c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 30, (short)3, c.V0, src); }
        if (c.V0 != 0u)
        {
            c.T1 = 0x80060000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            func_8010343C(c, m);
            return;
        }
        c.T1 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        // After FP reaches 3, S6 moves to the next row and FP is reset to 0 before func_8010343C
        // is entered again, as long as S6 stays below 3.
        src = c.S6;
        c.S6 = c.S6 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)1, c.S6, src); }
        src = c.S6;
        c.V0 = (uint)((int)c.S6 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 22, (short)3, c.V0, src); }
        if (c.V0 != 0u)
        {
            c.FP = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 0, c.FP); }
            func_8010343C(c, m);
            return;
        }
        c.FP = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 0, c.FP); }

        // With all three counters exhausted, RA, FP and S0 to S7 are reloaded from SP+112 through
        // SP+148 in that frame. RA is only restored into the context; control returns to the C#
        // caller when this method ends.
        c.RA = mem.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 148u, c.RA); }
        c.FP = mem.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 144u, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 140u, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 136u, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 132u, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 128u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 124u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 120u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112u, c.S0); }
        // Adding 152 releases this function's stack frame, so the caller's SP is back in place for
        // the code that runs after the return.
        src = c.SP;
        c.SP = c.SP + 152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)152, c.SP, src); }
    }
}
