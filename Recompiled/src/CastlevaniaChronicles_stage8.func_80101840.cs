/*
 * Builds one textured four-corner quad record on the emulated stack and submits it through
 * GsSortPoly. It then steps a set of nested loop counters and either continues the loop at another
 * address or restores the saved registers and releases the 0x68-byte frame. Each corner's x comes
 * from S6 plus an offset derived from rsin and divided by 1024. Each corner's y comes from S3 plus
 * 16 per S5 step. The texture bytes are derived from the halfword at S1, split into a 32-pixel
 * column and row. All state lives in the CpuContext registers and the emulated stack, so the loop
 * targets rely on S1, S5, S7 and FP as this code leaves them. When Pgxp.CpuTracking is set, every
 * register or memory step is mirrored to PgxpCpu with register numbers and pre-update values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Expects A0 to hold the top-edge angle input and S1–S7, FP and SP to be set up by the
    /// surrounding loop. NoInlining keeps the JIT from folding this body into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101840_stage8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory; the
        // typed reference is used for every load and store below.
        PSMemory memory = (PSMemory)m;
        // Each *_pN local snapshots a register before it is overwritten, so the PgxpCpu call can
        // still receive the source value when the destination and source are the same register.
        uint a0_p1 = c.A0;
        // The angle is scaled by 16 in 32-bit unsigned arithmetic, so very large inputs wrap
        // instead of failing.
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, a0_p1);
        // RA is loaded with the address after the emulated call site, as a real call would, so any
        // emulated code that saves or inspects RA sees the same value.
        c.RA = 0x80101848;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // rsin reads its argument from A0 and leaves its result in V0, which is copied to V1 next.
        CastlevaniaChronicles_main.rsin(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // Adding 0x3FF before the arithmetic shift by 10 makes the division by 1024 round toward
        // zero for negative results. For example, -1500 becomes -477 and shifts to -1, whereas
        // -1500 >> 10 alone would give -2; +1500 gives 1 either way.
        if ((int)c.V1 < 0)
        {
            uint v1_p1 = c.V1;
            c.V1 = c.V1 + 0x3FF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x3FF, c.V1, v1_p1);
        }
        // The second angle starts from S5 + 1, so the bottom edge of each strip uses the angle
        // step one past the current S5.
        uint s5_p1 = c.S5;
        c.A0 = c.S5 + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 0x1, c.A0, s5_p1);
        // The word at SP+0x3C is a local in this frame, set before this code runs, and is added to
        // S5 + 1.
        c.A3 = memory.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x3C, c.A3);
        uint v1_p2 = c.V1;
        c.S0 = (uint)((int)c.V1 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 10, c.S0, v1_p2);
        uint a3_p1 = c.A3;
        uint a0_p2 = c.A0;
        c.A0 = a3_p1 + a0_p2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, a3_p1, a0_p2);
        // The global word at 0x80060000 - 0x6D08 (0x800592F8) is added after the first scaling, so
        // it shifts the bottom-edge angle for every quad.
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V0 = memory.ReadU32(c.A3 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x6D08, c.V0);
        uint a0_p3 = c.A0;
        // The argument becomes ((word + S5 + 1) * 32 + global) * 16. For example, word 2, S5 0 and
        // global 0 give 3 * 32 * 16 = 1536.
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, a0_p3);
        uint a0_p4 = c.A0;
        uint v0_p1 = c.V0;
        c.A0 = a0_p4 + v0_p1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0_p4, v0_p1);
        uint a0_p5 = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, a0_p5);
        c.RA = 0x80101880;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // Both branches set V0 = S6 + S0, the top-left x; only the negative branch adds 0x3FF to
        // A0, for the same round-toward-zero division as above, performed at the shift further
        // down.
        if ((int)c.A0 >= 0)
        {
            uint s6_p1 = c.S6;
            uint s0_p1 = c.S0;
            c.V0 = s6_p1 + s0_p1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, s6_p1, s0_p1);
        }
        else
        {
            uint s6_p2 = c.S6;
            uint s0_p2 = c.S0;
            c.V0 = s6_p2 + s0_p2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, s6_p2, s0_p2);
            uint a0_p6 = c.A0;
            c.A0 = c.A0 + 0x3FF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x3FF, c.A0, a0_p6);
        }
        uint s5_p2 = c.S5;
        // A2 = S5 * 16 is the per-strip row offset. It is used here for y and again as the v
        // offset in each texture block, until it is replaced with 0x1E just before the GsSortPoly
        // call.
        c.A2 = c.S5 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 4, c.A2, s5_p2);
        uint s3_p1 = c.S3;
        uint a2_p1 = c.A2;
        c.V1 = s3_p1 + a2_p1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 6, c.V1, s3_p1, a2_p1);
        // The corners are 8-byte records starting at SP+0x18: x halfword, y halfword, then u and v
        // bytes at +4 and +5. WriteU16 keeps only the low 16 bits of each coordinate.
        memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
        uint v0_p2 = c.V0;
        // The top-right corner is 32 units to the right of the top-left one.
        c.V0 = c.V0 + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x20, c.V0, v0_p2);
        memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
        uint a0_p7 = c.A0;
        // Arithmetic shift of the second rsin result, after the optional 0x3FF adjustment, gives
        // the bottom edge's own x offset. This lets the bottom edge shift independently of the
        // top.
        c.V0 = (uint)((int)c.A0 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 10, c.V0, a0_p7);
        uint s6_p3 = c.S6;
        uint v0_p3 = c.V0;
        c.V0 = s6_p3 + v0_p3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, s6_p3, v0_p3);
        // The same y goes into both top corners.
        memory.WriteU16(c.SP + 0x1A, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1A, c.V1);
        memory.WriteU16(c.SP + 0x22, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x22, c.V1);
        uint a2_p2 = c.A2;
        // The bottom edge lies 16 units below the top edge, so each quad is 32 wide by 16 tall.
        c.V1 = c.A2 + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 0x10, c.V1, a2_p2);
        uint s3_p2 = c.S3;
        uint v1_p3 = c.V1;
        c.V1 = s3_p2 + v1_p3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, s3_p2, v1_p3);
        memory.WriteU16(c.SP + 0x28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x28, c.V0);
        uint v0_p4 = c.V0;
        c.V0 = c.V0 + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x20, c.V0, v0_p4);
        memory.WriteU16(c.SP + 0x2A, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x2A, c.V1);
        memory.WriteU16(c.SP + 0x30, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x30, c.V0);
        memory.WriteU16(c.SP + 0x32, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x32, c.V1);

        // The halfword at S1 is read with ReadU16 (zero-extended). This block reduces it to a
        // column and stores the top-left u. The same halfword is re-read for each of the eight
        // texture bytes.
        c.A0 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
        uint mult_rs1 = c.A0;
        uint mult_rt1 = c.S2;
        // The full unsigned 64-bit product is split into LO and HI as an unsigned multiply would;
        // only HI is used, as a multiply-high quotient estimate.
        ulong mult_r1 = (ulong)mult_rs1 * mult_rt1;
        c.LO = (uint)mult_r1;
        c.HI = (uint)(mult_r1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, mult_rs1, mult_rt1, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint v1_p4 = c.V1;
        // The quotient is q = HI >> 4. The next steps build 49q as ((q << 1) + q) << 4, plus q,
        // and subtract it. For example, x = 100 with q = 2 gives 100 - 98 = 2, a remainder by 49
        // whenever q equals x / 49.
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, v1_p4);
        uint v1_p5 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_p5);
        uint v0_p5 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p5, c.V1);
        uint v0_p6 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p6);
        uint v0_p7 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p7, c.V1);
        uint a0_p8 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p8, c.V0);
        uint a0_p9 = c.A0;
        // Masking to 16 bits keeps the operand of the next multiply within 0..65535.
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p9);
        uint mult_rs2 = c.A0;
        uint mult_rt2 = c.S4;
        ulong mult_r2 = (ulong)mult_rs2 * mult_rt2;
        c.LO = (uint)mult_r2;
        c.HI = (uint)(mult_r2 >> 32);
        // The second multiply-high uses the fix-up form q7 = (t + ((r - t) >> 1)) >> 2, where t is
        // HI. This is the pattern for a reciprocal that needs one bit more than 32.
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, mult_rs2, mult_rt2, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint a0_p10 = c.A0;
        c.V0 = c.A0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, a0_p10, c.V1);
        uint v0_p8 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, v0_p8);
        uint v1_p6 = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_p6, c.V0);
        uint v1_p7 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, v1_p7);
        uint v1_p8 = c.V1;
        // The code computes 7 * q7 as (q7 << 3) - q7, so A0 becomes r - 7 * q7, the column within
        // a row of 7. With r = 2 this gives column 2.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, v1_p8);
        uint v0_p9 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_p9, c.V1);
        uint a0_p11 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p11, c.V0);
        uint a0_p12 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p12);
        uint a0_p13 = c.A0;
        // The column times 32 is the left texel edge. Column 2 gives u = 64, and the largest
        // column, 6, gives 192, which still fits the byte store.
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, a0_p13);
        // WriteU8 keeps the low 8 bits. For tracking, the byte store only invalidates the tracked
        // memory instead of recording a precise value.
        memory.WriteU8(c.SP + 0x1C, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1C, c.A0);

        // The same reduction by 49 is repeated, but this block keeps the row r / 7 instead of the
        // column.
        c.V1 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        uint mult_rs3 = c.V1;
        uint mult_rt3 = c.S2;
        ulong mult_r3 = (ulong)mult_rs3 * mult_rt3;
        c.LO = (uint)mult_r3;
        c.HI = (uint)(mult_r3 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, mult_rs3, mult_rt3, false);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint t0_p1 = c.T0;
        c.A0 = c.T0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, t0_p1);
        uint a0_p14 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a0_p14);
        uint v0_p10 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p10, c.A0);
        uint v0_p11 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p11);
        uint v0_p12 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p12, c.A0);
        uint v1_p9 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p9, c.V0);
        uint v1_p10 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, v1_p10);
        uint mult_rs4 = c.V1;
        uint mult_rt4 = c.S4;
        ulong mult_r4 = (ulong)mult_rs4 * mult_rt4;
        c.LO = (uint)mult_r4;
        c.HI = (uint)(mult_r4 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, mult_rs4, mult_rt4, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint v1_p11 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p11, c.V0);
        uint v1_p12 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, v1_p12);
        uint v0_p13 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p13, c.V1);
        uint v0_p14 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, v0_p14);
        uint v0_p15 = c.V0;
        // The row times 32 plus S5 * 16 selects the upper or lower 16-texel half of a 32-texel
        // cell. For example, r = 10 gives row 1, so v = 32 + 16 = 48 when S5 = 1.
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, v0_p15);
        uint v0_p16 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_p16);
        uint v0_p17 = c.V0;
        c.V0 = c.V0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_p17, c.A2);
        memory.WriteU8(c.SP + 0x1D, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1D, c.V0);

        // Top-right u is the same column derivation as the top-left u.
        c.A0 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
        uint mult_rs5 = c.A0;
        uint mult_rt5 = c.S2;
        ulong mult_r5 = (ulong)mult_rs5 * mult_rt5;
        c.LO = (uint)mult_r5;
        c.HI = (uint)(mult_r5 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, mult_rs5, mult_rt5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint v1_p13 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, v1_p13);
        uint v1_p14 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_p14);
        uint v0_p18 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p18, c.V1);
        uint v0_p19 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p19);
        uint v0_p20 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p20, c.V1);
        uint a0_p15 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p15, c.V0);
        uint a0_p16 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p16);
        uint mult_rs6 = c.A0;
        uint mult_rt6 = c.S4;
        ulong mult_r6 = (ulong)mult_rs6 * mult_rt6;
        c.LO = (uint)mult_r6;
        c.HI = (uint)(mult_r6 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, mult_rs6, mult_rt6, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint a0_p17 = c.A0;
        c.V0 = c.A0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, a0_p17, c.V1);
        uint v0_p21 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, v0_p21);
        uint v1_p15 = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_p15, c.V0);
        uint v1_p16 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, v1_p16);
        uint v1_p17 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, v1_p17);
        uint v0_p22 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_p22, c.V1);
        uint a0_p18 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p18, c.V0);
        uint a0_p19 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p19);
        uint a0_p20 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, a0_p20);
        uint a0_p21 = c.A0;
        // Adding 0x1F puts the right edge 31 texels past the left one, spanning 32 texel columns
        // inclusive; column 2 gives 64 and 95.
        c.A0 = c.A0 + 0x1F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1F, c.A0, a0_p21);
        memory.WriteU8(c.SP + 0x24, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.A0);

        // Top-right v equals top-left v, because both corners lie on the same texture row.
        c.V1 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        uint mult_rs7 = c.V1;
        uint mult_rt7 = c.S2;
        ulong mult_r7 = (ulong)mult_rs7 * mult_rt7;
        c.LO = (uint)mult_r7;
        c.HI = (uint)(mult_r7 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, mult_rs7, mult_rt7, false);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint t0_p2 = c.T0;
        c.A0 = c.T0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, t0_p2);
        uint a0_p22 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a0_p22);
        uint v0_p23 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p23, c.A0);
        uint v0_p24 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p24);
        uint v0_p25 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p25, c.A0);
        uint v1_p18 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p18, c.V0);
        uint v1_p19 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, v1_p19);
        uint mult_rs8 = c.V1;
        uint mult_rt8 = c.S4;
        ulong mult_r8 = (ulong)mult_rs8 * mult_rt8;
        c.LO = (uint)mult_r8;
        c.HI = (uint)(mult_r8 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, mult_rs8, mult_rt8, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint v1_p20 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p20, c.V0);
        uint v1_p21 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, v1_p21);
        uint v0_p26 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p26, c.V1);
        uint v0_p27 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, v0_p27);
        uint v0_p28 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, v0_p28);
        uint v0_p29 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_p29);
        uint v0_p30 = c.V0;
        c.V0 = c.V0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_p30, c.A2);
        memory.WriteU8(c.SP + 0x25, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);

        // Bottom-left u matches top-left u, with no offset.
        c.A0 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
        uint mult_rs9 = c.A0;
        uint mult_rt9 = c.S2;
        ulong mult_r9 = (ulong)mult_rs9 * mult_rt9;
        c.LO = (uint)mult_r9;
        c.HI = (uint)(mult_r9 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, mult_rs9, mult_rt9, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint v1_p22 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, v1_p22);
        uint v1_p23 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_p23);
        uint v0_p31 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p31, c.V1);
        uint v0_p32 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p32);
        uint v0_p33 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p33, c.V1);
        uint a0_p23 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p23, c.V0);
        uint a0_p24 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p24);
        uint mult_rs10 = c.A0;
        uint mult_rt10 = c.S4;
        ulong mult_r10 = (ulong)mult_rs10 * mult_rt10;
        c.LO = (uint)mult_r10;
        c.HI = (uint)(mult_r10 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, mult_rs10, mult_rt10, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint a0_p25 = c.A0;
        c.V0 = c.A0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, a0_p25, c.V1);
        uint v0_p34 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, v0_p34);
        uint v1_p24 = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_p24, c.V0);
        uint v1_p25 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, v1_p25);
        uint v1_p26 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, v1_p26);
        uint v0_p35 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_p35, c.V1);
        uint a0_p26 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p26, c.V0);
        uint a0_p27 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p27);
        uint a0_p28 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, a0_p28);
        memory.WriteU8(c.SP + 0x2C, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2C, c.A0);

        // Bottom-left v is the strip's top v plus 0xF, covering 16 texel rows inclusive.
        c.V1 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        uint mult_rs11 = c.V1;
        uint mult_rt11 = c.S2;
        ulong mult_r11 = (ulong)mult_rs11 * mult_rt11;
        c.LO = (uint)mult_r11;
        c.HI = (uint)(mult_r11 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, mult_rs11, mult_rt11, false);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint t0_p3 = c.T0;
        c.A0 = c.T0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, t0_p3);
        uint a0_p29 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a0_p29);
        uint v0_p36 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p36, c.A0);
        uint v0_p37 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p37);
        uint v0_p38 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p38, c.A0);
        uint v1_p27 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p27, c.V0);
        uint v1_p28 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, v1_p28);
        uint mult_rs12 = c.V1;
        uint mult_rt12 = c.S4;
        ulong mult_r12 = (ulong)mult_rs12 * mult_rt12;
        c.LO = (uint)mult_r12;
        c.HI = (uint)(mult_r12 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, mult_rs12, mult_rt12, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint v1_p29 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p29, c.V0);
        uint v1_p30 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, v1_p30);
        uint v0_p39 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p39, c.V1);
        uint v0_p40 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, v0_p40);
        uint v0_p41 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, v0_p41);
        uint v0_p42 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_p42);
        uint v0_p43 = c.V0;
        c.V0 = c.V0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_p43, c.A2);
        uint v0_p44 = c.V0;
        c.V0 = c.V0 + 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xF, c.V0, v0_p44);
        memory.WriteU8(c.SP + 0x2D, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2D, c.V0);

        // Bottom-right u is again the left column edge plus 0x1F.
        c.A0 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
        uint mult_rs13 = c.A0;
        uint mult_rt13 = c.S2;
        ulong mult_r13 = (ulong)mult_rs13 * mult_rt13;
        c.LO = (uint)mult_r13;
        c.HI = (uint)(mult_r13 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, mult_rs13, mult_rt13, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint v1_p31 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, v1_p31);
        uint v1_p32 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_p32);
        uint v0_p45 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p45, c.V1);
        uint v0_p46 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p46);
        uint v0_p47 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p47, c.V1);
        uint a0_p30 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p30, c.V0);
        uint a0_p31 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p31);
        uint mult_rs14 = c.A0;
        uint mult_rt14 = c.S4;
        ulong mult_r14 = (ulong)mult_rs14 * mult_rt14;
        c.LO = (uint)mult_r14;
        c.HI = (uint)(mult_r14 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, mult_rs14, mult_rt14, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint a0_p32 = c.A0;
        c.V0 = c.A0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, a0_p32, c.V1);
        uint v0_p48 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, v0_p48);
        uint v1_p33 = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_p33, c.V0);
        uint v1_p34 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, v1_p34);
        uint v1_p35 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, v1_p35);
        uint v0_p49 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_p49, c.V1);
        uint a0_p33 = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_p33, c.V0);
        uint a0_p34 = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, a0_p34);
        uint a0_p35 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, a0_p35);
        uint a0_p36 = c.A0;
        c.A0 = c.A0 + 0x1F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1F, c.A0, a0_p36);
        memory.WriteU8(c.SP + 0x34, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.A0);

        // Bottom-right v is the strip's top v plus 0xF, completing the fourth corner.
        c.V1 = memory.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
        uint mult_rs15 = c.V1;
        uint mult_rt15 = c.S2;
        ulong mult_r15 = (ulong)mult_rs15 * mult_rt15;
        c.LO = (uint)mult_r15;
        c.HI = (uint)(mult_r15 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, mult_rs15, mult_rt15, false);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint t0_p4 = c.T0;
        c.A0 = c.T0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, t0_p4);
        uint a0_p37 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a0_p37);
        uint v0_p50 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p50, c.A0);
        uint v0_p51 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_p51);
        uint v0_p52 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_p52, c.A0);
        uint v1_p36 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p36, c.V0);
        uint v1_p37 = c.V1;
        c.V1 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, v1_p37);
        uint mult_rs16 = c.V1;
        uint mult_rt16 = c.S4;
        ulong mult_r16 = (ulong)mult_rs16 * mult_rt16;
        c.LO = (uint)mult_r16;
        c.HI = (uint)(mult_r16 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, mult_rs16, mult_rt16, false);
        // A1 is loaded from SP+0x68, the first word past this 0x68-byte frame. This load and the
        // A0 setup sit between the multiply and its HI read without touching HI.
        c.A1 = memory.ReadU32(c.SP + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x68, c.A1);
        uint sp_p1 = c.SP;
        // A0 points at the record at SP+0x10; the corner data written above begins 8 bytes into
        // it.
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, sp_p1);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint v1_p38 = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_p38, c.V0);
        uint v1_p39 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, v1_p39);
        uint v0_p53 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_p53, c.V1);
        uint v0_p54 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, v0_p54);
        uint v0_p55 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, v0_p55);
        uint v0_p56 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_p56);
        uint v0_p57 = c.V0;
        c.V0 = c.V0 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_p57, c.A2);
        uint v0_p58 = c.V0;
        c.V0 = c.V0 + 0xF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xF, c.V0, v0_p58);
        // A2 is set only after its last use as the row offset; from here it carries the constant
        // 0x1E as the third argument.
        c.A2 = 0x1E;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        memory.WriteU8(c.SP + 0x35, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x35, c.V0);
        c.RA = 0x80101BB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Every coordinate and texture byte must already be on the stack at this point, because
        // GsSortPoly reads the record through A0.
        CastlevaniaChronicles_main.GsSortPoly(c, m);

        uint s5_p3 = c.S5;
        // S5 is the innermost counter. While it is still below 2 after the increment, control
        // returns to the loop body at 0x801017C4 for the next 16-row strip.
        c.S5 = c.S5 + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x1, c.S5, s5_p3);
        // Every counter test is signed, matching the slti comparisons that PgxpCpu is told about.
        c.V0 = (uint)((int)c.S5 < 0x2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 0x2, c.V0, c.S5);
        if (c.V0 != 0)
        {
            uint fp_p1 = c.FP;
            // V0 = FP * 32 is prepared before the jump in both outcomes, so the code at the target
            // sees the same V0 either way.
            c.V0 = c.FP << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, fp_p1);
            // The target is resolved by address at runtime rather than as a named method. The
            // return stops this method so the outer loop steps below do not also run.
            Dispatcher.Call(c, m, 0x801017C4);
            return;
        }
        uint fp_p2 = c.FP;
        c.V0 = c.FP << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, fp_p2);
        uint s7_p1 = c.S7;
        // S7 is the middle counter and continues while below 0x30 (48) after the increment. S1
        // advances by 4 each time, so each entry's halfword lies 4 bytes after the previous one.
        c.S7 = c.S7 + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x1, c.S7, s7_p1);
        c.V0 = (uint)((int)c.S7 < 0x30 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 0x30, c.V0, c.S7);
        if (c.V0 != 0)
        {
            uint s1_p1 = c.S1;
            c.S1 = c.S1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0x4, c.S1, s1_p1);
            // Control continues in func_801017B0 with the advanced S1 and S7; nothing after the
            // call runs here.
            func_801017B0(c, m);
            return;
        }
        uint s1_p2 = c.S1;
        // S1 is advanced on this path as well, before the outer counter is checked.
        c.S1 = c.S1 + 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0x4, c.S1, s1_p2);
        uint fp_p3 = c.FP;
        // FP is the outer counter and continues while below 3. S7 is cleared so the middle loop
        // restarts from 0 in func_801017A8.
        c.FP = c.FP + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 0x1, c.FP, fp_p3);
        c.V0 = (uint)((int)c.FP < 0x3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 0x3, c.V0, c.FP);
        if (c.V0 != 0)
        {
            c.S7 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
            func_801017A8(c, m);
            return;
        }
        c.S7 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        // Once all three loops are done, RA, FP and S7 down to S0 are reloaded from their frame
        // slots: S0 at 0x40 up to RA at 0x64.
        c.RA = memory.ReadU32(c.SP + 0x64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
        c.FP = memory.ReadU32(c.SP + 0x60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x60, c.FP);
        c.S7 = memory.ReadU32(c.SP + 0x5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x5C, c.S7);
        c.S6 = memory.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x58, c.S6);
        c.S5 = memory.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x54, c.S5);
        c.S4 = memory.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x50, c.S4);
        c.S3 = memory.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x4C, c.S3);
        c.S2 = memory.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
        uint sp_p2 = c.SP;
        // Releasing the 0x68-byte frame restores SP to its value on entry to the routine;
        // returning from this C# method hands control back to the caller.
        c.SP = c.SP + 0x68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x68, c.SP, sp_p2);
    }
}
