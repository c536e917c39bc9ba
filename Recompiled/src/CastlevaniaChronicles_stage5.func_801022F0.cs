/*
 * Draws a block of 32-by-32 textured sprites with GsSortSprite, working directly on CpuContext
 * registers and PSMemory as MIPS code; each register or memory step is mirrored into Pgxp when
 * Pgxp.CpuTracking is on, using MIPS register numbers as the first arguments. A V0 of -1 on entry
 * skips all drawing. Otherwise a global halfword picks the colour, and the byte at S6+8 picks the
 * layout: 129 gives a 4x4 grid with a different attribute word per tile, and 128 gives a 3x3 grid
 * with attribute 0. Each layout first calls func_80028638 with the words at S6+88 and S6+92 and
 * the stack slot addresses SP+152 and SP+156. It then builds one sprite record at SP+16, rewrites
 * only its per-tile fields, and sorts it once per tile into the ordering table in S7. SP must
 * point at a 200-byte frame whose slots 160 to 196 hold the saved S0–S7, FP and RA, which the
 * epilogue restores before releasing the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static Recompiled.CastlevaniaChronicles_main;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801022F0_stage5(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // V1 becomes 0xFFFFFFFF, which is -1 as a signed value, and is compared with the V0
            // the caller passed in.
            c.V1 = 4294967295U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // When the caller's V0 is -1, the only work is to load V0 with the upper address half,
            // and control goes straight to the register restore, so nothing is drawn.
            if (c.V0 == c.V1)
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This halfword, at 2147876864 - 27876, picks the colour. Zero gives r = g = b =
                // 128, and any other value gives r = 151, g = 103, b = 64. Under libgs sprite
                // brightness, 128 leaves the texture colour unchanged.
                uint address1 = c.V0 - 27876U;
                c.V0 = ram.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                if (c.V0 == 0U)
                {
                    // In the zero case V0 ends as 128, which is stored as r and g here. The same
                    // V0 is then stored as b at SP+38 after the branch.
                    c.V0 = 151U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU8(c.SP + 36U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                    ram.WriteU8(c.SP + 37U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                }
                else
                {
                    // In the non-zero case r and g are stored here, and V0 is left at 64 so the
                    // shared store at SP+38 writes b = 64.
                    c.V0 = 151U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU8(c.SP + 36U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                    c.V0 = 103U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU8(c.SP + 37U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                    c.V0 = 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Both colour branches join here. V0 still holds the blue value chosen above (128
                // or 64), so this store depends on each branch leaving V0 set.
                ram.WriteU8(c.SP + 38U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38U, c.V0);
                // scalex (SP+44) and scaley (SP+46) are both set to 4096, which is 1.0 in the
                // libgs fixed-point scale, so the tiles are drawn at native size.
                c.V0 = 4096U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 46U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46U, c.V0);
                ram.WriteU16(c.SP + 44U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44U, c.V0);
                // This mode byte at S6+8 selects the layout. 129 draws the 4x4 grid, and 128 draws
                // the 3x3 grid through the test further down. Any other value draws neither.
                c.V1 = ram.ReadU8(c.S6 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 129U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // For any mode other than 129, V0 is preset to 128 so that the test after this
                // block decides whether the 3x3 grid runs.
                if (c.V1 != c.V0)
                {
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // cx = 960 and cy = 0 set the CLUT position shared by every tile in this grid.
                    c.V0 = 960U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 32U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 2147876864 - 27912 is multiplied as a signed value by the word
                    // at S6+100. Only the low 32 bits (LO) are kept in V1, as the value x used for
                    // the rotation below.
                    c.V1 = ram.ReadU32(c.V0 - 27912U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912U, c.V1);
                    ram.WriteU16(c.SP + 34U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34U, 0U);
                    c.V0 = ram.ReadU32(c.S6 + 100U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 100U, c.V0);
                    uint num = c.V1;
                    uint den = c.V0;
                    long result = (long)(int)num * (int)den;
                    c.LO = (uint)result;
                    c.HI = (uint)(result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, num, den, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // 715784192 | 43691 = 715827883, which is the rounded-up value of 2^32/6. The
                    // signed multiply places about x/6 in HI.
                    c.V0 = 715784192U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint tmpA = c.V0;
                    c.V0 = c.V0 | 43691U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, tmpA);
                    uint num2 = c.V1;
                    uint den2 = c.V0;
                    long result2 = (long)(int)num2 * (int)den2;
                    c.LO = (uint)result2;
                    c.HI = (uint)(result2 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, num2, den2, true);
                    uint tmpB = c.SP;
                    // A2 and A3 carry the addresses of the stack slots SP+152 and SP+156 into
                    // func_80028638. After the call, the loops read the sprite x and y base values
                    // from those same slots.
                    c.A2 = c.SP + 152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)152, c.A2, tmpB);
                    uint tmpC = c.SP;
                    c.A3 = c.SP + 156U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)156, c.A3, tmpC);
                    // S2 is the running tile index. It is not reset between rows, so it runs 0 to
                    // 15 across the whole grid. S4 counts rows, and FP = 64 is the starting value
                    // for both mx and my.
                    c.S2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.S4 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 18, c.S4);
                    c.FP = 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
                    uint tmpD = c.V1;
                    // This shift gives V1 = -1 when x is negative and 0 otherwise. Subtracting it
                    // below turns the flooring division into truncation toward zero.
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, tmpD);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint tmpE = c.T4;
                    // (HI >> 3) - sign gives x/48 truncated toward zero. For x = 480, HI = 80, so
                    // the result is 10. For x = -480, HI = -81, the shift gives -11, and the sign
                    // correction gives -10.
                    c.V0 = (uint)((int)c.T4 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 3, c.V0, tmpE);
                    uint tmpF = c.V0;
                    uint tmpG = c.V1;
                    c.V0 = tmpF - tmpG;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmpF, tmpG);
                    uint tmpH = c.V0;
                    // The quotient is shifted left by 14 (multiplied by 16384) and stored as the
                    // 32-bit rotate field at SP+48. With x = 480 the stored value is 163840, and
                    // every tile in the grid shares it.
                    c.V0 = c.V0 << 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 14, c.V0, tmpH);
                    ram.WriteU32(c.SP + 48U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48U, c.V0);
                    c.A0 = ram.ReadU32(c.S6 + 88U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 88U, c.A0);
                    c.A1 = ram.ReadU32(c.S6 + 92U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 92U, c.A1);
                    c.S3 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 30, c.S3);
                    // RA is loaded with the return address the callee would see on the MIPS CPU,
                    // so the register state matches a real call.
                    c.RA = 2148541368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80028638(c, m);
                    // Outer loop, one pass per row of four tiles.
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.S0 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        // S5 holds this row's my (64, 32, 0, -32 down the rows). S1 restarts mx at
                        // FP = 64 for each row.
                        c.S5 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
                        c.S1 = c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 30, c.S1);
                        uint tmpI = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpI);
                        // Inner loop, one pass per tile in the row.
                        do
                        {
                            Interrupts.Poll(c, m);
                            uint tmpJ = c.S2;
                            // The attribute word for tile S2 is read from SP + 4*S2 + 72. This
                            // covers 16 words from SP+72 to SP+132 and is copied into the record's
                            // attribute field at SP+16.
                            c.V0 = c.S2 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, tmpJ);
                            uint tmpK = c.SP;
                            uint tmpL = c.V0;
                            c.V0 = tmpK + tmpL;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, tmpK, tmpL);
                            c.A1 = c.S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                            uint tmpM = c.SP;
                            // The tile byte for S2 is at SP+56+S2 (SP+56 to SP+71). It is read
                            // three times below to supply tpage, u and v.
                            c.V1 = c.SP + 56U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)56, c.V1, tmpM);
                            uint tmpN = c.V1;
                            uint tmpO = c.S2;
                            c.V1 = tmpN + tmpO;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, tmpN, tmpO);
                            uint address2 = c.V0 + 72U;
                            c.V0 = ram.ReadU32(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                            // A2 = 16 is the priority argument to GsSortSprite. The same value is
                            // also added to the y base below.
                            c.A2 = 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            ram.WriteU32(c.SP + 16U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                            c.V0 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint tmpP = c.S2;
                            c.S2 = c.S2 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, tmpP);
                            uint tmpQ = c.V0;
                            // tpage = (byte >> 6) + 4. For example, a byte of 91 gives tpage 5.
                            c.V0 = c.V0 >> 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, tmpQ);
                            uint tmpR = c.V0;
                            c.V0 = c.V0 + 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, tmpR);
                            ram.WriteU16(c.SP + 28U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                            c.V0 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A3 = ram.ReadU16(c.SP + 152U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 152U, c.A3);
                            uint tmpS = c.V0;
                            // u = (byte & 7) * 32. For a byte of 91 this gives u = 96.
                            c.V0 = c.V0 & 7U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, tmpS);
                            uint tmpT = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmpT);
                            ram.WriteU8(c.SP + 30U, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                            c.V1 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = ram.ReadU16(c.SP + 156U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 156U, c.V0);
                            uint tmpU = c.S0;
                            c.S0 = c.S0 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, tmpU);
                            // mx takes S1 before S1 steps down by 32, so the four tiles in a row
                            // get mx = 64, 32, 0, -32.
                            ram.WriteU16(c.SP + 40U, (ushort)c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 40U, c.S1);
                            uint tmpV = c.S1;
                            c.S1 = c.S1 - 32U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-32), c.S1, tmpV);
                            ram.WriteU16(c.SP + 42U, (ushort)c.S5);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 42U, c.S5);
                            // x is copied unchanged from the halfword at SP+152 for every tile, so
                            // tiles differ in placement only through mx and my.
                            ram.WriteU16(c.SP + 20U, (ushort)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20U, c.A3);
                            uint tmpW = c.V0;
                            uint tmpX = c.A2;
                            // y = halfword at SP+156 + A2, which is 16 on this path.
                            c.V0 = tmpW + tmpX;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, tmpW, tmpX);
                            ram.WriteU16(c.SP + 22U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                            // w and h are both 32, matching the 32-unit steps in mx, my, u and v.
                            c.V0 = 32U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint tmpY = c.V1;
                            // v = (byte << 2) & 224, which is bits 3 to 5 of the byte times 32. A
                            // byte of 91 gives v = 96.
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmpY);
                            uint tmpZ = c.V1;
                            c.V1 = c.V1 & 224U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)224, c.V1, tmpZ);
                            ram.WriteU16(c.SP + 24U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                            ram.WriteU16(c.SP + 26U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                            ram.WriteU8(c.SP + 31U, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
                            c.RA = 2148541520U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The sprite record at SP+16 (A0) is sorted into the ordering table in
                            // S7 (A1) at priority 16 (A2).
                            GsSortSprite(c, m);
                            uint tmpAA = c.S0;
                            // The inner loop ends once four tiles have been sorted, when S0
                            // reaches 4.
                            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)4, c.V0, tmpAA);
                            if (c.V0 == 0U) break;
                            uint tmpAB = c.SP;
                            // A0 is rebuilt before the next sort because it is an argument
                            // register that a MIPS callee need not preserve.
                            c.A0 = c.SP + 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpAB);
                        }
                        while (true);
                        uint tmpAC = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpAC);
                        uint tmpAD = c.S4;
                        // The outer loop ends after four rows. Otherwise my steps down by 32 for
                        // the next row.
                        c.S4 = c.S4 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, tmpAD);
                        uint tmpAE = c.S4;
                        c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)4, c.V0, tmpAE);
                        if (c.V0 == 0U) break;
                        uint tmpAF = c.S3;
                        c.S3 = c.S3 - 32U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-32), c.S3, tmpAF);
                    }
                    while (true);
                    uint tmpAG = c.S3;
                    c.S3 = c.S3 - 32U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-32), c.S3, tmpAG);
                    // The mode byte is read again rather than reused, so the 3x3 test below sees
                    // its value as it stands after the sprite calls.
                    c.V1 = ram.ReadU8(c.S6 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // The 3x3 grid is drawn only when the mode byte equals 128.
                if (c.V1 != c.V0)
                {
                    c.V0 = 960U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 960U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 32U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = ram.ReadU32(c.V0 - 27912U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912U, c.V1);
                    // The attribute word at SP+16 is set to 0 once, and this loop never rewrites
                    // it, so all nine tiles share the same attribute.
                    ram.WriteU32(c.SP + 16U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                    ram.WriteU16(c.SP + 34U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34U, 0U);
                    c.V0 = ram.ReadU32(c.S6 + 100U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 100U, c.V0);
                    uint tmpBA = c.V1;
                    uint tmpBB = c.V0;
                    long tmpBC = (long)(int)tmpBA * (int)tmpBB;
                    c.LO = (uint)tmpBC;
                    c.HI = (uint)(tmpBC >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tmpBA, tmpBB, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = 715784192U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint tmpBD = c.V0;
                    c.V0 = c.V0 | 43691U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, tmpBD);
                    uint tmpBE = c.V1;
                    uint tmpBF = c.V0;
                    long tmpBG = (long)(int)tmpBE * (int)tmpBF;
                    c.LO = (uint)tmpBG;
                    c.HI = (uint)(tmpBG >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tmpBE, tmpBF, true);
                    uint tmpBH = c.SP;
                    c.A2 = c.SP + 152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)152, c.A2, tmpBH);
                    uint tmpBI = c.SP;
                    c.A3 = c.SP + 156U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)156, c.A3, tmpBI);
                    c.S2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.S4 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 18, c.S4);
                    // S5 = 44 is the starting value for both mx and my in this grid. Stepping by
                    // 32 gives 44, 12, -20.
                    c.S5 = 44U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                    uint tmpBJ = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, tmpBJ);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint tmpBK = c.T4;
                    c.V0 = (uint)((int)c.T4 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 3, c.V0, tmpBK);
                    uint tmpBL = c.V0;
                    uint tmpBM = c.V1;
                    c.V0 = tmpBL - tmpBM;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmpBL, tmpBM);
                    uint tmpBN = c.V0;
                    c.V0 = c.V0 << 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 14, c.V0, tmpBN);
                    ram.WriteU32(c.SP + 48U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48U, c.V0);
                    c.A0 = ram.ReadU32(c.S6 + 88U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 88U, c.A0);
                    c.A1 = ram.ReadU32(c.S6 + 92U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 92U, c.A1);
                    c.S3 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                    c.RA = 2148541672U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80028638(c, m);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.S0 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.S1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
                        uint tmpBO = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpBO);
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                            uint tmpBP = c.SP;
                            // Tile bytes for this grid come from SP+136+S2, nine bytes from SP+136
                            // to SP+144, and are decoded the same way as in the 4x4 grid.
                            c.V1 = c.SP + 136U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)136, c.V1, tmpBP);
                            uint tmpBQ = c.V1;
                            uint tmpBR = c.S2;
                            c.V1 = tmpBQ + tmpBR;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, tmpBQ, tmpBR);
                            c.A2 = 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint tmpBS = c.S2;
                            c.S2 = c.S2 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, tmpBS);
                            uint tmpBT = c.V0;
                            c.V0 = c.V0 >> 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, tmpBT);
                            uint tmpBU = c.V0;
                            c.V0 = c.V0 + 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, tmpBU);
                            ram.WriteU16(c.SP + 28U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                            c.V0 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A3 = ram.ReadU16(c.SP + 152U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 152U, c.A3);
                            uint tmpBV = c.V0;
                            c.V0 = c.V0 & 7U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, tmpBV);
                            uint tmpBW = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmpBW);
                            ram.WriteU8(c.SP + 30U, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                            c.V1 = ram.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = ram.ReadU16(c.SP + 156U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 156U, c.V0);
                            uint tmpBX = c.S0;
                            c.S0 = c.S0 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, tmpBX);
                            ram.WriteU16(c.SP + 40U, (ushort)c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 40U, c.S1);
                            uint tmpBY = c.S1;
                            c.S1 = c.S1 - 32U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-32), c.S1, tmpBY);
                            // my comes from S3, the row value: 44, then 12, then -20.
                            ram.WriteU16(c.SP + 42U, (ushort)c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 42U, c.S3);
                            ram.WriteU16(c.SP + 20U, (ushort)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20U, c.A3);
                            uint tmpBZ = c.V0;
                            // On this path y is the halfword at SP+156 plus 24, instead of plus
                            // 16.
                            c.V0 = c.V0 + 24U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, tmpBZ);
                            ram.WriteU16(c.SP + 22U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                            c.V0 = 32U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint tmpCA = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmpCA);
                            uint tmpCB = c.V1;
                            c.V1 = c.V1 & 224U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)224, c.V1, tmpCB);
                            ram.WriteU16(c.SP + 24U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                            ram.WriteU16(c.SP + 26U, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                            ram.WriteU8(c.SP + 31U, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
                            c.RA = 2148541804U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            GsSortSprite(c, m);
                            uint tmpCC = c.S0;
                            // The inner loop ends after three tiles per row.
                            c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)3, c.V0, tmpCC);
                            if (c.V0 == 0U) break;
                            uint tmpCD = c.SP;
                            c.A0 = c.SP + 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpCD);
                        }
                        while (true);
                        uint tmpCE = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmpCE);
                        uint tmpCF = c.S4;
                        c.S4 = c.S4 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, tmpCF);
                        uint tmpCG = c.S4;
                        // The outer loop ends after three rows, nine sprites in all.
                        c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)3, c.V0, tmpCG);
                        if (c.V0 == 0U) break;
                        uint tmpCH = c.S3;
                        c.S3 = c.S3 - 32U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-32), c.S3, tmpCH);
                    }
                    while (true);
                    uint tmpCI = c.S3;
                    c.S3 = c.S3 - 32U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-32), c.S3, tmpCI);
                }
            }
            // The epilogue reloads RA, FP and S7 through S0 from their frame slots at SP+196 down
            // to SP+160. This discards the loop counters held in those registers and returns the
            // callee-saved state to the caller.
            c.RA = ram.ReadU32(c.SP + 196U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 196U, c.RA);
            c.FP = ram.ReadU32(c.SP + 192U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 192U, c.FP);
            c.S7 = ram.ReadU32(c.SP + 188U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 188U, c.S7);
            c.S6 = ram.ReadU32(c.SP + 184U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 184U, c.S6);
            c.S5 = ram.ReadU32(c.SP + 180U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 180U, c.S5);
            c.S4 = ram.ReadU32(c.SP + 176U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 176U, c.S4);
            c.S3 = ram.ReadU32(c.SP + 172U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 172U, c.S3);
            c.S2 = ram.ReadU32(c.SP + 168U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 168U, c.S2);
            c.S1 = ram.ReadU32(c.SP + 164U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 164U, c.S1);
            c.S0 = ram.ReadU32(c.SP + 160U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 160U, c.S0);
            uint tmpDA = c.SP;
            // Adding 200 releases the stack frame, so SP matches its value before the frame was
            // set up.
            c.SP = c.SP + 200U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)200, c.SP, tmpDA);
        }
    }
}
