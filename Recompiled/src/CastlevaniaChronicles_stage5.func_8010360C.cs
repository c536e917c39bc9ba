/*
 * Builds one GsSPRITE record in its own stack frame and submits it several times to the ordering
 * table passed in A0, rewriting fields between submissions, for the object whose record pointer
 * arrives in A1. It first copies a five-byte table and a five-word table from fixed RAM into the
 * frame, then calls func_80027134 on the object and draws nothing when that call returns -1.
 * Otherwise func_80028638 receives pointers to two halfword slots whose contents then act as the
 * base X and Y of every sprite, and a global halfword picks the colour tint. The byte at offset 8
 * of the object record chooses between a two-sprite path and a path of three loops (nine tiles,
 * two flipped tiles, five rotated sprites). Every sprite offset depends on sine and cosine of the
 * object's halfword at offset 0x72, and S0-S7 and RA are saved in the frame and restored before
 * returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Arguments follow the MIPS convention: A0 is the ordering table handed unchanged to every
        /// sort call, and A1 is the object record. Both are moved into S7 and S5 because A0-A3 are
        /// rewritten for each call, while S registers survive the library routines called here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010360C(CpuContext c, IMemory m)
        {
            // Every load and store in this method goes through ps, while callees still receive the
            // original m.
            PSMemory ps = (PSMemory)m;
            // prev keeps a register's old value so the PGXP tracker can be given both the old and
            // new values of each step.
            uint prev;
            // lhs, rhs and product are scratch values for the signed 32x32 to 64-bit multiply that
            // fills HI:LO.
            uint lhs;
            uint rhs;
            long product;

            // The 0x88-byte frame holds the 36-byte GsSPRITE at SP+0x10..0x33, the five-byte copy
            // at 0x38..0x3C, the five-word copy at 0x40..0x53, the two out slots at 0x58 and 0x5C,
            // and saved registers at 0x60..0x80. Each PGXP call right after a step mirrors it
            // using MIPS register numbers (2/3 = V0/V1, 4-7 = A0-A3, 9-12 = T1-T4, 16-23 = S0-S7,
            // 29 = SP, 31 = RA), so edits to a step must keep its tracking call in step.
            prev = c.SP;
            c.SP = prev - 0x88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x88)), c.SP, prev);
            // Each callee-saved register is stored before its first overwrite: S7 is saved here
            // before it takes A0, and S5 below before it takes A1.
            ps.WriteU32(c.SP + 0x7C, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x7C, c.S7);
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            ps.WriteU32(c.SP + 0x74, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x74, c.S5);
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            // V0 gets the upper half of the table base 0x80080000 here, but the value is only
            // consumed after the remaining saves.
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.SP + 0x80, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x80, c.RA);
            ps.WriteU32(c.SP + 0x78, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x78, c.S6);
            ps.WriteU32(c.SP + 0x70, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x70, c.S4);
            ps.WriteU32(c.SP + 0x6C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x6C, c.S3);
            ps.WriteU32(c.SP + 0x68, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x68, c.S2);
            ps.WriteU32(c.SP + 0x64, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x64, c.S1);
            ps.WriteU32(c.SP + 0x60, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x60, c.S0);
            prev = c.V0;
            // T4 points at the five-byte source at 0x8008014C.
            c.T4 = prev + 0x14C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)0x14C), c.T4, prev);
            // The left/right load pair assembles the full word at T4..T4+3 whatever its alignment;
            // together with the byte at T4+4 this gives five bytes.
            c.T1 = ps.ReadWordLeft(c.T1, c.T4 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The byte is sign-extended on load, but only its low 8 bits are stored back, so the
            // sign has no effect on the copy.
            c.T2 = (uint)(sbyte)ps.ReadU8(c.T4 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // The matching unaligned store pair writes the word to SP+0x38..0x3B, and the byte
            // lands at SP+0x3C, so the five bytes sit contiguously for the third loop to index as
            // SP+0x38+i.
            ps.WriteWordLeft(c.SP + 0x3B, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3B, c.T1);
            ps.WriteWordRight(c.SP + 0x38, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x38, c.T1);
            ps.WriteU8(c.SP + 0x3C, (byte)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3C, c.T2);
            c.V0 = 0x80080000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            // T4 now points at 0x80080154, whose five words are copied to SP+0x40..0x50 in a group
            // of three and then a group of two; the third loop reads word i as the attribute of
            // sprite i.
            c.T4 = prev + 0x154;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)0x154), c.T4, prev);
            c.T1 = ps.ReadU32(c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T4, c.T1);
            c.T2 = ps.ReadU32(c.T4 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T4 + 0x4, c.T2);
            c.T3 = ps.ReadU32(c.T4 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T4 + 0x8, c.T3);
            ps.WriteU32(c.SP + 0x40, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x40, c.T1);
            ps.WriteU32(c.SP + 0x44, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x44, c.T2);
            ps.WriteU32(c.SP + 0x48, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 0x48, c.T3);
            c.T1 = ps.ReadU32(c.T4 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T4 + 0xC, c.T1);
            c.T2 = ps.ReadU32(c.T4 + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T4 + 0x10, c.T2);
            ps.WriteU32(c.SP + 0x4C, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x4C, c.T1);
            ps.WriteU32(c.SP + 0x50, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x50, c.T2);
            // The object record is the only argument to func_80027134; its V0 result decides
            // whether anything is drawn.
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            // Before each call RA is loaded with a fixed value; the epilogue reloads the caller's
            // RA from SP+0x80, so these loads do not affect the return.
            c.RA = 2148546196u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Only a result of exactly 0xFFFFFFFF (-1) skips drawing and falls straight to the
            // epilogue; any other value, including other negative values, takes the drawing path.
            if (c.V0 == c.V1)
            {
                prev = c.SP;
                c.A2 = prev + 0x58;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x58), c.A2, prev);
            }
            else
            {
                prev = c.SP;
                // func_80028638 gets the words at object+0x68 and object+0x6C in A0/A1 and
                // pointers to the stack slots SP+0x58 and SP+0x5C in A2/A3. The halfwords in those
                // slots are then read as base X (0x58) and base Y (0x5C) before every sort call.
                c.A2 = prev + 0x58;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x58), c.A2, prev);
                c.A0 = ps.ReadU32(c.S5 + 0x68);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x68, c.A0);
                c.A1 = ps.ReadU32(c.S5 + 0x6C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 0x6C, c.A1);
                prev = c.SP;
                c.A3 = prev + 0x5C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0x5C), c.A3, prev);
                c.RA = 2148546224u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The global halfword at 0x8005931C (0x80060000 - 0x6CE4) selects the tint: zero
                // gives 128,128,128 and nonzero gives 151,103,64. It is read without sign
                // extension while tracked as Lh; since it is only compared with zero, both
                // readings take the same branch.
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0 - 0x6CE4u;
                c.V0 = ps.ReadU16(prev);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, prev, c.V0);
                if (c.V0 == 0u)
                {
                    // The attribute word at SP+0x10 starts at zero on both branches; only the
                    // second loop later writes other attribute values.
                    ps.WriteU32(c.SP + 0x10, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
                    // In this branch V0 must still hold 128 when it reaches the shared blue store
                    // after the if/else, so no other use of V0 may be inserted between here and
                    // that store.
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x24, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.V0);
                    ps.WriteU8(c.SP + 0x25, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);
                }
                else
                {
                    ps.WriteU32(c.SP + 0x10, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
                    c.V0 = 151u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x24, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.V0);
                    c.V0 = 103u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x25, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);
                    // V0 = 64 is the blue value for the shared store that follows the if/else.
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // The GsSPRITE offsets used are attribute 0x10, x 0x14, y 0x16, w 0x18, h 0x1A,
                // tpage 0x1C, u 0x1E, v 0x1F, cx 0x20, cy 0x22, r/g/b 0x24-0x26, mx 0x28, my 0x2A,
                // scalex 0x2C, scaley 0x2E and rotate 0x30. Blue, tpage 25 and mx = my = 0 are
                // shared by every sprite that follows.
                ps.WriteU8(c.SP + 0x26, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x26, c.V0);
                c.V0 = 25u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                ps.WriteU16(c.SP + 0x2A, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0u);
                ps.WriteU16(c.SP + 0x28, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0u);
                // A nonzero byte at object+8 takes the two-sprite path; zero takes the three-loop
                // path.
                c.V0 = ps.ReadU8(c.S5 + 0x8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    // S0 = 0x92492493 is a reciprocal used with a signed multiply: take HI, add
                    // the dividend, shift right arithmetically by 5, then subtract the dividend's
                    // sign. This divides by 56 and truncates toward zero. For 4096: HI = -1756,
                    // plus 4096 gives 2340, and >>5 gives 73. For -4096 the same steps give -73.
                    c.S0 = 0x92490000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    // The angle halfword at object+0x72 is sign-extended, and 0x300 is added to
                    // it. It is read a second time after rsin because A0 does not survive the
                    // call, and rcos needs the same argument.
                    c.A0 = (uint)(short)ps.ReadU16(c.S5 + 0x72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S5 + 0x72u, c.A0);
                    prev = c.S0;
                    c.S0 = prev | 0x2493u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)0x2493), c.S0, prev);
                    prev = c.A0;
                    c.A0 = prev + 0x300;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x300), c.A0, prev);
                    c.RA = 2148546900u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // rsin and rcos return libgte fixed-point values where 4096 means 1.0.
                    // Dividing by 56 therefore limits S4 (from sine) and S2 (from cosine) to about
                    // -73..73.
                    CastlevaniaChronicles_main.rsin(c, m);
                    lhs = c.V0;
                    rhs = c.S0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                    c.A0 = (uint)(short)ps.ReadU16(c.S5 + 0x72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S5 + 0x72u, c.A0);
                    prev = c.A0;
                    c.A0 = prev + 0x300;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x300), c.A0, prev);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    lhs = c.T1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    // The arithmetic shift rounds down. Subtracting the sign word (-1 for a
                    // negative dividend, 0 otherwise) turns that into truncation toward zero.
                    c.V1 = (uint)((int)prev >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)prev >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    // S4 is kept in a saved register because both sprites of this path use it
                    // after GsSortFastSprite returns.
                    c.S4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, lhs, rhs);
                    c.RA = 2148546940u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After rcos, its result is multiplied by the same reciprocal, and the HI word
                    // is consumed further down to form S2.
                    CastlevaniaChronicles_main.rcos(c, m);
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    // The first sprite goes to the ordering table with priority 10 and the second
                    // with priority 9.
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // S1 = 48 serves as cx now and as the second sprite's width after the call, so
                    // it lives in a saved register.
                    c.S1 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    // cy = 481, u = 96, v = 80, and w = h = 16 define the first sprite's texture
                    // and size.
                    c.V1 = 481u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU16(c.SP + 0x22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x22, c.V1);
                    c.V1 = 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    lhs = c.V0;
                    rhs = c.S0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                    ps.WriteU8(c.SP + 0x1E, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V1);
                    c.V1 = 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU8(c.SP + 0x1F, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU16(c.SP + 0x18, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                    ps.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1A, c.V1);
                    c.V1 = ps.ReadU16(c.SP + 0x58);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x58, c.V1);
                    prev = c.S4;
                    // 0xFFB9 is the 16-bit immediate -71, so x = baseX + S4 - 71. For example,
                    // baseX = 100 and S4 = 73 give x = 102. Only the low 16 bits are stored, so
                    // the unsigned read of the base slot makes no difference.
                    c.A3 = prev + 0xFFFFFFB9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 20, unchecked((short)0xFFB9), c.A3, prev);
                    ps.WriteU16(c.SP + 0x20, (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x20, c.S1);
                    lhs = c.V1;
                    rhs = c.A3;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                    ps.WriteU16(c.SP + 0x14, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    lhs = c.T1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = (uint)((int)prev >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)prev >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S2 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, lhs, rhs);
                    c.V0 = ps.ReadU16(c.SP + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x5C, c.V0);
                    prev = c.S2;
                    // 0xFFF5 is -11, so y = baseY + S2 - 11. S2 is built from the HI of the
                    // multiply that was issued before the constant stores above.
                    c.V1 = prev + 0xFFFFFFF5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, unchecked((short)0xFFF5), c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    ps.WriteU16(c.SP + 0x16, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                    c.RA = 2148547056u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // GsSortFastSprite receives the record at SP+0x10, the ordering table and
                    // priority 10. After it returns, the record is reused: only u, v, w, h, x and
                    // y are rewritten, so the attribute, tint, tpage, cx and cy carry over to the
                    // flipped sprite.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    c.A2 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // The second sprite has u = 32, v = 128, h = 80 and w = 48, taken from S1.
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x1F, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                    c.V0 = 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
                    c.V0 = ps.ReadU16(c.SP + 0x58);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x58, c.V0);
                    prev = c.S4;
                    // 0xFFA5 is -91 and 0xFFED (below) is -19, so x = baseX + S4 - 91 and y =
                    // baseY + S2 - 19. With baseX = 100, baseY = 100, S4 = 0 and S2 = 73, this
                    // gives x = 9 and y = 154.
                    c.V1 = prev + 0xFFFFFFA5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 20, unchecked((short)0xFFA5), c.V1, prev);
                    ps.WriteU16(c.SP + 0x18, (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18, c.S1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    ps.WriteU16(c.SP + 0x14, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                    c.V0 = ps.ReadU16(c.SP + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x5C, c.V0);
                    prev = c.S2;
                    c.V1 = prev + 0xFFFFFFEDu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, unchecked((short)0xFFED), c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    ps.WriteU16(c.SP + 0x16, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                    c.RA = 2148547132u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // GsSortFlipSprite draws with priority 9, using the mx = my = 0 set before the
                    // branch.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
                else
                {
                    // This path adds 0xB00 to the angle instead of 0x300. The difference is 0x800,
                    // half of the 4096-unit circle, so S4 and S2 have the opposite sign to what
                    // the other path would get for the same angle.
                    c.S0 = 0x92490000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    c.A0 = (uint)(short)ps.ReadU16(c.S5 + 0x72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S5 + 0x72u, c.A0);
                    prev = c.S0;
                    c.S0 = prev | 0x2493u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)0x2493), c.S0, prev);
                    prev = c.A0;
                    c.A0 = prev + 0xB00;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xB00), c.A0, prev);
                    c.RA = 2148546332u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    lhs = c.V0;
                    rhs = c.S0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                    c.A0 = (uint)(short)ps.ReadU16(c.S5 + 0x72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S5 + 0x72u, c.A0);
                    prev = c.A0;
                    c.A0 = prev + 0xB00;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xB00), c.A0, prev);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    lhs = c.T1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = (uint)((int)prev >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)prev >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, lhs, rhs);
                    c.RA = 2148546372u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    lhs = c.V0;
                    rhs = c.S0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                    // S0 becomes the loop counter only after its last use as the reciprocal, which
                    // is the multiply just above.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // S3 = 16 is the tile width and height, and S6 = S4 + 52 is the fixed X offset
                    // of the tile column. Both sit in saved registers so they survive each sort
                    // call.
                    c.S3 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    prev = c.S4;
                    c.S6 = prev + 0x34;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 20, unchecked((short)0x34), c.S6, prev);
                    c.V1 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU16(c.SP + 0x20, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x20, c.V1);
                    c.V1 = 481u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU16(c.SP + 0x22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x22, c.V1);
                    c.V1 = 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU8(c.SP + 0x1E, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V1);
                    c.V1 = 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU8(c.SP + 0x1F, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                    // S2 = rcos/56 comes from the HI of the multiply issued before the constant
                    // stores, and S1 = S2 - 14 (0xFFF2) is the Y offset of the first tile.
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    lhs = c.T1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = (uint)((int)prev >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
                    prev = c.V0;
                    c.V0 = (uint)((int)prev >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S2 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, lhs, rhs);
                    prev = c.S2;
                    c.S1 = prev + 0xFFFFFFF2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)0xFFF2), c.S1, prev);
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    // The first loop runs for i = 0..8, giving nine 16x16 tiles at x = baseX + S4
                    // + 52 and y = baseY + S2 - 14 + 16*i. With baseY = 100 and S2 = 0, y runs 86,
                    // 102, ..., 214. Each pass calls Interrupts.Poll first.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                        c.A2 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        prev = c.S0;
                        // The row offset uses i before the increment below. Moving the increment
                        // earlier would shift every tile down by 16.
                        c.A3 = prev << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, prev);
                        // Base X and Y are reread from the stack on every pass because V0 and V1
                        // do not survive GsSortFastSprite.
                        c.V0 = ps.ReadU16(c.SP + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x58, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x5C, c.V1);
                        prev = c.S0;
                        c.S0 = prev + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, prev);
                        // Width and height are rewritten on every pass, although they never change
                        // inside this loop.
                        ps.WriteU16(c.SP + 0x18, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x18, c.S3);
                        ps.WriteU16(c.SP + 0x1A, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x1A, c.S3);
                        lhs = c.V0;
                        rhs = c.S6;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.S1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                        ps.WriteU16(c.SP + 0x14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                        ps.WriteU16(c.SP + 0x16, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                        c.RA = 2148546504u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        prev = c.S0;
                        // The test uses the already incremented counter, so the loop stops after
                        // the pass where i = 8. A0 is reloaded at the bottom because the callee
                        // may change it.
                        c.V0 = (uint)((int)prev < 9 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)0x9), c.V0, prev);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        prev = c.SP;
                        c.A0 = prev + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    }
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    // For the second loop, S3 = S4 + 28 and S1 = S2 + 123 (0x7B) are fixed X and Y
                    // offsets, and u = 144, v = 96 define the texture. The attribute is cleared
                    // before the loop, though each pass overwrites it anyway.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    prev = c.S4;
                    c.S3 = prev + 0x1C;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, unchecked((short)0x1C), c.S3, prev);
                    prev = c.S2;
                    c.S1 = prev + 0x7B;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)0x7B), c.S1, prev);
                    c.V0 = 144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                    c.V0 = 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 0x1F, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                    ps.WriteU32(c.SP + 0x10, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0u);
                    // The second loop runs for i = 0 and 1, giving two 32x16 flipped tiles side by
                    // side at x = baseX + S4 + 28 + 32*i and y = baseY + S2 + 123, each with
                    // priority 9.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                        c.A2 = 9u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        prev = c.S0;
                        // The attribute is (i << 23) | 0x40: 0x40 for i = 0 and 0x00800040 for i =
                        // 1. Both the attribute and the X step (i << 5) are taken from i before
                        // the increment.
                        c.V0 = prev << 23;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 23, c.V0, prev);
                        prev = c.S0;
                        c.A3 = prev << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 5, c.A3, prev);
                        prev = c.S0;
                        c.S0 = prev + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, prev);
                        c.V1 = ps.ReadU16(c.SP + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x58, c.V1);
                        prev = c.V0;
                        c.V0 = prev | 0x40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x40), c.V0, prev);
                        ps.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Width 32 and height 16 must be written inside the loop because the
                        // preceding sprite setup left w = h = 16.
                        ps.WriteU16(c.SP + 0x18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x5C, c.V0);
                        lhs = c.V1;
                        rhs = c.S3;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                        ps.WriteU16(c.SP + 0x14, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
                        ps.WriteU16(c.SP + 0x16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                        c.RA = 2148546624u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        prev = c.S0;
                        // The loop ends once the incremented counter reaches 2.
                        c.V0 = (uint)((int)prev < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)0x2), c.V0, prev);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        prev = c.SP;
                        c.A0 = prev + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    }
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    // A0 = 0x66666667 is a reciprocal: the signed multiply, HI shifted right
                    // arithmetically by 3, and subtraction of the dividend's sign give division by
                    // 20 toward zero. Here the dividend is 256 minus the angle at object+0x72, and
                    // the quotient shifted left by 13 becomes rotate.
                    c.A0 = 0x66660000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = prev | 0x6667u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)0x6667), c.A0, prev);
                    // cx = 960 and cy = 0 select the CLUT position for the rotated sprites.
                    c.V0 = 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                    // Both scalex and scaley get 4096, which is 1.0 in GsSPRITE scaling.
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 0x22, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x22, 0u);
                    ps.WriteU16(c.SP + 0x2E, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2E, c.V0);
                    ps.WriteU16(c.SP + 0x2C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2C, c.V0);
                    c.V0 = (uint)(short)ps.ReadU16(c.S5 + 0x72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5 + 0x72u, c.V0);
                    c.V1 = 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    lhs = c.V1;
                    rhs = c.V0;
                    // The dividend is V1 = 256 - angle. It is shifted right by 31 in place only
                    // after the multiply has consumed it, so that it yields the sign correction.
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // S1 = 32 is the width and height of each rotated sprite and survives the sort
                    // calls in a saved register.
                    c.S1 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    prev = c.V1;
                    c.V1 = (uint)((int)prev >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    prev = c.T1;
                    c.V0 = (uint)((int)prev >> 3);
                    // Example: an angle of 56 gives 200; HI = 80, >>3 gives 10, the sign is 0, and
                    // 10 << 13 gives a rotate of 81920. An angle of 300 gives -44; HI = -18, >>3
                    // gives -3, subtracting the sign -1 gives -2, and the rotate is -16384.
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = prev << 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 13, c.V0, prev);
                    // The rotate value is written once and shared by all five sprites of the last
                    // loop.
                    ps.WriteU32(c.SP + 0x30, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x30, c.V0);
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    // The third loop runs for i = 0..4. Each pass takes the attribute from the
                    // copied word at SP+0x40+4*i and decodes the copied byte b at SP+0x38+i into
                    // tpage, u and v. All five sprites sit at the same x = baseX + 48 and y =
                    // baseY - 16 (0xFFF0), rotate by the shared angle about the pivot mx = 80 -
                    // 32*i and my = 16, and use priority 9.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        prev = c.S0;
                        c.V0 = prev << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, prev);
                        lhs = c.SP;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                        prev = c.SP;
                        c.V1 = prev + 0x38;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)0x38), c.V1, prev);
                        prev = c.V0 + 0x40;
                        c.V0 = ps.ReadU32(prev);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, prev, c.V0);
                        lhs = c.V1;
                        rhs = c.S0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                        ps.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        // tpage = (b >> 6) + 4, which always falls in 4..7.
                        c.V0 = ps.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = 9u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        prev = c.V0;
                        c.V0 = prev >> 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, prev);
                        prev = c.V0;
                        c.V0 = prev + 0x4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x4), c.V0, prev);
                        ps.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                        // The byte is read again because V0 was overwritten. u = (b & 7) << 5, so
                        // u is a multiple of 32 from 0 to 224.
                        c.V0 = ps.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.S0;
                        // T0 = i << 5 is taken from i before the increment. It gives mx values of
                        // 80, 48, 16, -16 and -48 for the five passes.
                        c.T0 = prev << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 16, 5, c.T0, prev);
                        prev = c.V0;
                        c.V0 = prev & 0x7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x7), c.V0, prev);
                        prev = c.V0;
                        c.V0 = prev << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                        ps.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The third read of b feeds v = (b << 2) & 0xE0, which moves bits 3-5 of b
                        // to bits 5-7. For b = 0x5A this gives tpage 5, u 64 and v 96.
                        c.A3 = ps.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
                        ps.WriteU16(c.SP + 0x28, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x28, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 0x2A, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2A, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x58, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x5C, c.V1);
                        prev = c.S0;
                        // The increment must stay after the table address (V1) and T0 are formed;
                        // doing it earlier would read the next byte and move the pivot.
                        c.S0 = prev + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, prev);
                        ps.WriteU16(c.SP + 0x18, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18, c.S1);
                        ps.WriteU16(c.SP + 0x1A, (ushort)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1A, c.S1);
                        prev = c.V0;
                        c.V0 = prev + 0x30;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x30), c.V0, prev);
                        prev = c.V1;
                        c.V1 = prev + 0xFFFFFFF0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xFFF0), c.V1, prev);
                        prev = c.A3;
                        c.A3 = prev << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, prev);
                        prev = c.A3;
                        c.A3 = prev & 0xE0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, unchecked((ushort)0xE0), c.A3, prev);
                        ps.WriteU16(c.SP + 0x14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                        ps.WriteU16(c.SP + 0x16, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                        ps.WriteU8(c.SP + 0x1F, (byte)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.A3);
                        c.RA = 2148546864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // GsSortSprite receives the record at SP+0x10, the ordering table and
                        // priority 9, using the rotate and scale set before the loop.
                        CastlevaniaChronicles_main.GsSortSprite(c, m);
                        prev = c.S0;
                        // The loop ends when the incremented counter reaches 5, so exactly five
                        // entries of each copied table are used.
                        c.V0 = (uint)((int)prev < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)0x5), c.V0, prev);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        prev = c.SP;
                        c.A0 = prev + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                    }
                    prev = c.SP;
                    c.A0 = prev + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, prev);
                }
            }
            // This epilogue is reached on every path. It reloads RA and S0-S7 from the slots
            // written in the prologue, then releases the 0x88-byte frame.
            c.RA = ps.ReadU32(c.SP + 0x80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x80, c.RA);
            c.S7 = ps.ReadU32(c.SP + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x7C, c.S7);
            c.S6 = ps.ReadU32(c.SP + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x78, c.S6);
            c.S5 = ps.ReadU32(c.SP + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x74, c.S5);
            c.S4 = ps.ReadU32(c.SP + 0x70);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x70, c.S4);
            c.S3 = ps.ReadU32(c.SP + 0x6C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x6C, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x68, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x64, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x60, c.S0);
            prev = c.SP;
            c.SP = prev + 0x88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x88), c.SP, prev);
        }
    }
}
