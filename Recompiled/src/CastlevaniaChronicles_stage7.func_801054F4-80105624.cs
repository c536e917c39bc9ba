/*
 * Draws three sprites for each 16-byte entry at S0, decides whether to loop to the next entry, and
 * on leaving the loop may start work on a fixed table. func_801054F4_stage7 fills a parameter
 * record on the stack at SP+16 and calls the sort routines with A0 pointing at it, A1 = S6 and A2
 * = 13. S0 and S3 step by 16 per entry and S2 counts entries. Control then passes on to
 * func_801053FC, func_80105720 or func_80105624, which all share the same CpuContext, so results
 * travel in registers and memory rather than return values. func_80105624 reduces an entry's two
 * words to whole units, calls func_80028638, and picks a mode word from a kind field. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with the same
 * register numbers and values, while byte moves only invalidate tracking.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Draws one entry's three sprites, the first flipped and the other two fast, all using the
    /// fields at S0+4 and S0+6 but at different positions, then continues or ends the entry loop.
    /// The first call uses A0 and the record fields +16, +20, +22, +30 and +31 as they stand on
    /// entry. For each later call those fields are refilled after the previous call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054F4_stage7(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // Halfwords are zero-extended into V0 and stored back as 16 bits, so only their low 16
        // bits reach the record.
        c.V0 = (ushort)e.ReadU16(c.S0 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
        c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 6U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
        c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
        // The callee sees RA holding this fixed return address; each call below gets its own
        // constant the same way.
        c.RA = 2148554000U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // Fields for the next sprite: word +16 takes S4, and bytes +30 and +31 take the bytes at
        // S0 and S0+2.
        e.WriteU32(c.SP + 16U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
        c.V0 = e.ReadU8(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 30U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2U); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        e.WriteU8(c.SP + 31U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 8U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
        c.V1 = (ushort)e.ReadU16(c.SP + 1848U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
        // x = origin halfword at SP+1848 plus (S0+8 minus 59), kept to 16 bits; origin 20 and
        // entry x 100 store 61.
        uint xRaw1 = c.V0; c.V0 = c.V0 - 59U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -59, c.V0, xRaw1);
        uint xOrigin1 = c.V1; uint xOffset1 = c.V0; c.V1 = xOrigin1 + xOffset1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, xOrigin1, xOffset1);
        e.WriteU16(c.SP + 20U, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
        c.V0 = (ushort)e.ReadU16(c.S0 + 10U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
        c.V1 = (ushort)e.ReadU16(c.SP + 1852U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
        uint spBase1 = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBase1);
        // y = entry halfword at S0+10 plus origin at SP+1852, minus 49; entry y 80 and origin 10
        // store 41.
        uint yRaw1 = c.V0; uint yOrigin1 = c.V1; c.V0 = yRaw1 + yOrigin1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yRaw1, yOrigin1);
        uint ySum1 = c.V0; c.V0 = c.V0 - 49U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -49, c.V0, ySum1);
        e.WriteU16(c.SP + 22U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);

        c.V0 = (ushort)e.ReadU16(c.S0 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
        c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 6U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
        c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
        c.RA = 2148554100U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        e.WriteU32(c.SP + 16U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
        c.V0 = e.ReadU8(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S3 is not read again in this method; the incremented S2 feeds the loop test below.
        uint prevS3 = c.S3; c.S3 = c.S3 + 16U; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, prevS3);
        e.WriteU8(c.SP + 30U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
        c.V0 = e.ReadU8(c.S0 + 2U); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint prevS2 = c.S2; c.S2 = c.S2 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prevS2);
        e.WriteU8(c.SP + 31U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 8U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
        c.V1 = (ushort)e.ReadU16(c.SP + 1848U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
        // The third sprite is 32 further along in both x and y than the second, using offsets 27
        // and 17 instead of 59 and 49; entry x 100 with origin 20 gives 93.
        uint xRaw2 = c.V0; c.V0 = c.V0 - 27U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27, c.V0, xRaw2);
        uint xOrigin2 = c.V1; uint xOffset2 = c.V0; c.V1 = xOrigin2 + xOffset2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, xOrigin2, xOffset2);
        e.WriteU16(c.SP + 20U, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
        c.V0 = (ushort)e.ReadU16(c.S0 + 10U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
        c.V1 = (ushort)e.ReadU16(c.SP + 1852U); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
        uint spBase2 = c.SP; c.A0 = c.SP + 16U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBase2);
        uint yRaw2 = c.V0; uint yOrigin2 = c.V1; c.V0 = yRaw2 + yOrigin2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yRaw2, yOrigin2);
        uint ySum2 = c.V0; c.V0 = c.V0 - 17U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -17, c.V0, ySum2);
        e.WriteU16(c.SP + 22U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);

        c.V0 = (ushort)e.ReadU16(c.S0 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
        c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        e.WriteU16(c.SP + 24U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 6U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
        c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        e.WriteU16(c.SP + 26U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
        c.RA = 2148554200U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        // Loop limit: the byte at SP + S1 + 1792 indexes 16-byte records at S5, and that record's
        // signed halfword at +14 is added to the index.
        uint spForIndex = c.SP; uint indexOffset = c.S1; c.V0 = spForIndex + indexOffset; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, spForIndex, indexOffset);
        c.V1 = e.ReadU8(c.V0 + 1792U); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // S0 moves to the next entry before the test, so a continued loop starts on it.
        uint prevS0 = c.S0; c.S0 = (uint)unchecked((int)c.S0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, prevS0);
        uint entryIndex = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, entryIndex);
        uint tableBase = c.S5; uint entryOffset = c.V0; c.V0 = tableBase + entryOffset; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, tableBase, entryOffset);
        uint countAddress = c.V0 + 14U;
        c.V0 = (uint)(short)e.ReadU16(countAddress); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, countAddress, c.V0);
        uint indexBefore = c.V1; uint entryCount = c.V0; c.V1 = indexBefore + entryCount; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, indexBefore, entryCount);
        // Signed compare: index 3 with count 4 gives limit 7, so an S2 of 6 continues and an S2 of
        // 7 ends the loop; a negative count lowers the limit.
        uint counter = c.S2; uint limit = c.V1; c.V1 = (uint)((int)counter < (int)limit ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 18, 3, c.V1, counter, limit);
        // Continuing hands control to func_801053FC with A0 = S5, and this method returns right
        // after it.
        if (c.V1 != 0) {
            c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            func_801053FC(c, m);
            return;
        }
        c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        // On exit, bit 8192 of the word at S7+116 chooses the path; both paths reset S2 to 0 and
        // leave A0 = S5.
        c.V0 = e.ReadU32(c.S7 + 116U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 116U, c.V0);
        uint flags = c.V0; c.V0 = c.V0 & 8192; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8192, c.V0, flags);
        if (c.V0 == 0) {
            c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            func_80105720(c, m);
            return;
        }
        c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // Bit set: S0 is pointed at this constant minus 1120. A2 here and A3 in func_80105624
        // point at the origin halfwords at SP+1848 and SP+1852.
        c.V0 = 2148663296U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint upperBase = c.V0; c.S0 = c.V0 - 1120U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1120, c.S0, upperBase);
        uint spForOrigin = c.SP; c.A2 = c.SP + 1848U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 1848, c.A2, spForOrigin);
        func_80105624(c, m);
    }

    /// <summary>
    /// Handles the table entry at S0. Its two words are shifted right by 8 with the sign kept, so
    /// 4736 becomes 18 and -512 becomes -2, and are passed as A0 and A1 to func_80028638. The
    /// method then fills the record at SP+16 and uses the kind halfword at S0+16 to choose the mode
    /// word and the next routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105624(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint spForOrigin = c.SP; c.A3 = c.SP + 1852; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 1852, c.A3, spForOrigin);
        c.A0 = e.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.A1 = e.ReadU32(c.S0 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4U, c.A1);
        uint rawX = c.A0; c.A0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, rawX);
        uint rawY = c.A1; c.A1 = (uint)((int)c.A1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, rawY);
        c.RA = 2148554300U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Fixed record fields: word +16 = 64, halfwords +28 = 29, +32 = 48, +34 = 500, and +40 and
        // +42 = 7.
        c.V0 = 64; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 16U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        c.V0 = 29; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
        c.V0 = 48; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
        c.V0 = 500; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 34U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
        c.V0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 42U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42U, c.V0);
        e.WriteU16(c.SP + 40U, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40U, c.V0);
        c.V0 = (ushort)e.ReadU16(c.S0 + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16U, c.V0);
        // Range test by unsigned subtraction: kinds 9 to 23 give 0 to 14, which is below 15. Kinds
        // below 9 wrap to large values and fail, and so do halfwords of 0x8000 and up, since the
        // load was zero-extended.
        uint kind = c.V0; c.V0 = (uint)unchecked((int)c.V0 + -9); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9, c.V0, kind);
        uint kindOffset = c.V0; c.V0 = (uint)(c.V0 < 15 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 15, c.V0, kindOffset);
        // Out of range, word +16 keeps 64.
        if (c.V0 == 0) {
            c.V0 = 4194304U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 4194304U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // In range, word +16 becomes 4194304 | 64 = 4194368.
            uint upperMode = c.V0; c.V0 = c.V0 | 64; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, upperMode);
            e.WriteU32(c.SP + 16U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        }
        // Reloaded sign-extended, so a halfword of 0x8000 or more counts as negative and takes the
        // branch below.
        c.V0 = (uint)(short)e.ReadU16(c.S0 + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16U, c.V0);
        uint signedKind = c.V0; c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 17, c.V0, signedKind);
        // Kinds below 17 go to func_801056AC with A0 = SP+16: kinds 9 to 16 carry 4194368, and
        // lower kinds carry 64.
        if (c.V0 != 0) {
            uint spForArgs = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArgs);
            func_801056AC(c, m);
            return;
        }
        uint spForParams = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForParams);
        // Kinds 17 and up reach func_801056A8 with V0 = word +16 | 8388608, which is not written
        // back. That gives 12582976 for kinds 17 to 23 and 8388672 for kinds 24 and above.
        c.V0 = e.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16U, c.V0);
        c.V1 = 8388608U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint mode = c.V0; uint extraBit = c.V1; c.V0 = mode | extraBit; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, mode, extraBit);
        func_801056A8(c, m);
    }
}
