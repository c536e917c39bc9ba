/*
 * Finishes a copy loop over 16-byte records and then queues seven 16x16 sprites through
 * GsSortFastSprite. Advancing V1 by 16 either hands control to func_8010AC7C with A0 also
 * advanced, or, once V1 equals V0, copies the 14-byte record at V1 to A0+16 and goes on to draw.
 * func_80028638 gets the words at S0+88 and S0+92 plus the stack addresses SP+224 and SP+228, and
 * the halfwords at those two addresses are then read as the X and Y origins. The byte at S0+9
 * picks a row of 3-byte triples at SP+96, and each triple picks a 3-byte entry at SP+56 and gives
 * X and Y offsets. Afterwards the saved registers are reloaded from the 264-byte frame and the
 * frame is released.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// NoInlining keeps each emulated routine a separate method, so the tail calls and returns
    /// between routines stay separate calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010ACBC_stage8(CpuContext c, IMemory m) {
        // The cast means m must be a PSMemory, because the unaligned ReadWordLeft/ReadWordRight
        // and WriteWordLeft/WriteWordRight helpers used below are called on that type.
        PSMemory ram = (PSMemory) m;
        uint prevV1;
        uint prevA0Branch;
        uint prevA0;
        uint spForA2;
        uint spForA3;
        uint rowIndex;
        uint spForS3;
        uint timesFour;
        uint sumLeft;
        uint sumRight;
        uint timesFive;
        uint timesTwenty;
        uint rowA1;
        uint rowStart;
        uint spForA0;
        uint tableBase;
        uint columnS1;
        uint tableBaseT0;
        uint columnS2;
        uint prevS2;
        uint prevS1;
        uint entryIndex;
        uint entryDouble;
        uint entrySingle;
        uint spForV1;
        uint entryBase;
        uint entryOffset;
        uint prevS4;
        uint prevS5;
        uint columnS0;
        uint nextColumn;
        uint tableBaseV0;
        uint cellOffset;
        uint prevS0;
        uint originX;
        uint cellX;
        uint prevV1Adjust;
        uint originY;
        uint offsetY;
        uint loopCount;
        uint spForA0Loop;
        uint spForA0End;
        uint prevSP;
        prevV1 = c.V1;
        // V1 is the source record pointer and V0 is the end address it is compared against. Each
        // Pgxp call runs only when Pgxp.CpuTracking is on, and it mirrors the register or memory
        // change made just before it.
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short) (16), c.V1, prevV1); }
        // While records remain, A0 moves by the same 16-byte stride and control passes to
        // func_8010AC7C, so the copy and drawing below are skipped.
        if (c.V1 != c.V0) {
            prevA0Branch = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) (16), c.A0, prevA0Branch); }
            func_8010AC7C(c, m);
            return;
        }
        prevA0 = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) (16), c.A0, prevA0); }
        spForA2 = c.SP;
        // A2 points at SP+224, the slot whose halfword later becomes the sprite X origin.
        c.A2 = c.SP + 224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short) (224), c.A2, spForA2); }
        // Each ReadWordLeft/ReadWordRight pair (offsets +3 then +0) loads one 32-bit word from an
        // address that need not be aligned. Three pairs fetch bytes 0 to 11 of the record.
        c.T1 = ram.ReadWordLeft(c.T1, c.V1 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = ram.ReadWordRight(c.T1, c.V1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = ram.ReadWordLeft(c.T2, c.V1 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = ram.ReadWordRight(c.T2, c.V1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T3 = ram.ReadWordLeft(c.T3, c.V1 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        c.T3 = ram.ReadWordRight(c.T3, c.V1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        // Byte 12 is loaded sign-extended but stored back as a single byte, so the sign has no
        // effect on the copy.
        c.T4 = (uint) (sbyte) ram.ReadU8(c.V1 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
        // The matching WriteWordLeft/WriteWordRight pairs store the three words to A0 at any
        // alignment, giving bytes 0 to 11 of the copy.
        ram.WriteWordLeft(c.A0 + 3, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T1); }
        ram.WriteWordRight(c.A0 + 0, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0, c.T1); }
        ram.WriteWordLeft(c.A0 + 7, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T2); }
        ram.WriteWordRight(c.A0 + 4, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T2); }
        ram.WriteWordLeft(c.A0 + 11, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T3); }
        ram.WriteWordRight(c.A0 + 8, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T3); }
        ram.WriteU8(c.A0 + 12, (byte) c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T4); }
        // Byte 13 is copied on its own, which brings the copy to 14 bytes. Bytes 14 and 15 of the
        // 16-byte stride are not touched.
        c.T1 = (uint) (sbyte) ram.ReadU8(c.V1 + 13);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        ram.WriteU8(c.A0 + 13, (byte) c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 13, c.T1); }
        // The arguments for func_80028638 are the two words at S0+88 and S0+92 and the pointers
        // SP+224 (A2) and SP+228 (A3).
        c.A0 = ram.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
        c.A1 = ram.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
        spForA3 = c.SP;
        c.A3 = c.SP + 228u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short) (228), c.A3, spForA3); }
        c.RA = 0x8010AD58u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.A1 = ram.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        rowIndex = c.A1;
        // The byte is unsigned, so the test keeps rows 0 to 5 only. Any other value falls back to
        // row 0. V0 becomes 64 on both paths.
        c.V0 = (int) c.A1 < 6 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short) (6), c.V0, rowIndex); }
        if (c.V0 != 0u) {
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        }
        // SP+16 is the start of the sprite block handed to GsSortFastSprite, and 64 goes in its
        // first word.
        ram.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        // S4 counts the sprites queued so far, and S3 is the base of the triple table at SP+96.
        c.S4 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
        spForS3 = c.SP;
        c.S3 = c.SP + 96u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, (short) (96), c.S3, spForS3); }
        timesFour = c.A1;
        // This computes A1*21 with shifts and adds: (A1*4 + A1)*4 + A1. A row is 7 triples of 3
        // bytes. For example, row 2 gives S5 = 42, so its triples run from SP+138 to SP+158.
        c.V0 = timesFour << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, timesFour); }
        sumLeft = c.V0;
        sumRight = c.A1;
        c.V0 = sumLeft + sumRight;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, sumLeft, sumRight); }
        timesFive = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, timesFive); }
        timesTwenty = c.V0;
        rowA1 = c.A1;
        c.S5 = timesTwenty + rowA1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 2, 5, c.S5, timesTwenty, rowA1); }
        rowStart = c.S5;
        // S1 steps through byte 0 of each triple and S2 through byte 2. S0 starts at 0 and steps
        // through the byte-1 offset.
        c.S2 = c.S5 + 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 21, (short) (2), c.S2, rowStart); }
        c.S1 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 21, c.S1); }
        c.S0 = c.S4;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 20, c.S0); }
        spForA0 = c.SP;
        // A0 is set to the sprite block before the first call. It is set again after each call,
        // because the callee may change A0.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short) (16), c.A0, spForA0); }
        while (true) {
            Interrupts.Poll(c, m);
            // The GsSortFastSprite arguments are the sprite at A0, S6 passed unchanged as A1, and
            // the constant 13 as A2.
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
            c.A2 = 13u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            tableBase = c.S3;
            columnS1 = c.S1;
            // V0 addresses byte 0 of the current triple and T0 addresses byte 2. Both cursors then
            // advance by 3, ready for the next pass.
            c.V0 = tableBase + columnS1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 17, c.V0, tableBase, columnS1); }
            tableBaseT0 = c.S3;
            columnS2 = c.S2;
            c.T0 = tableBaseT0 + columnS2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 19, 18, c.T0, tableBaseT0, columnS2); }
            prevS2 = c.S2;
            c.S2 = c.S2 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short) (3), c.S2, prevS2); }
            c.V1 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            prevS1 = c.S1;
            c.S1 = c.S1 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short) (3), c.S1, prevS1); }
            entryIndex = c.V1;
            // Byte 0 of the triple is an index into the table at SP+56. It is scaled by 3 (idx*2 +
            // idx), so index 4 reaches SP+68.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, entryIndex); }
            entryDouble = c.V0;
            entrySingle = c.V1;
            c.V0 = entryDouble + entrySingle;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, entryDouble, entrySingle); }
            spForV1 = c.SP;
            c.V1 = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short) (56), c.V1, spForV1); }
            entryBase = c.V1;
            entryOffset = c.V0;
            c.V1 = entryBase + entryOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, entryBase, entryOffset); }
            // Entry byte 2 becomes the halfword at SP+28. The constants 992 and 8 go to SP+32 and
            // SP+34. With the block at SP+16, these offsets match the GsSPRITE layout that
            // GsSortFastSprite reads: tpage, cx and cy.
            c.A3 = ram.ReadU8(c.V1 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.V0 = 992u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 32u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 34u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            ram.WriteU16(c.SP + 28u, (ushort) c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 28, c.A3); }
            // Entry bytes 0 and 1 go to SP+30 and SP+31, which are the u and v bytes of the
            // sprite.
            c.V0 = ram.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            prevS4 = c.S4;
            c.S4 = c.S4 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short) (1), c.S4, prevS4); }
            ram.WriteU8(c.SP + 30u, (byte) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
            prevS5 = c.S5;
            // The address is S3 + S5 + 1 + S0, which is byte 1 of the current triple. In row 2 on
            // the second pass it is SP+96+42+1+3.
            c.V0 = c.S5 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, (short) (1), c.V0, prevS5); }
            columnS0 = c.S0;
            nextColumn = c.V0;
            c.V0 = columnS0 + nextColumn;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, columnS0, nextColumn); }
            c.V1 = ram.ReadU8(c.V1 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            tableBaseV0 = c.S3;
            cellOffset = c.V0;
            c.V0 = tableBaseV0 + cellOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, tableBaseV0, cellOffset); }
            ram.WriteU8(c.SP + 31u, (byte) c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
            c.V1 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = ram.ReadU16(c.SP + 224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 224, c.V0); }
            prevS0 = c.S0;
            c.S0 = c.S0 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) (3), c.S0, prevS0); }
            originX = c.V0;
            cellX = c.V1;
            // X = origin X - byte 1 of the triple. For example, an origin of 160 and a byte of 24
            // give 136, which is stored at SP+20.
            c.V0 = originX - cellX;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, originX, cellX); }
            ram.WriteU16(c.SP + 20u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            c.V1 = ram.ReadU8(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Both width and height are set to 16 on every sprite.
            ram.WriteU16(c.SP + 24u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            ram.WriteU16(c.SP + 26u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            c.V0 = ram.ReadU16(c.SP + 228u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 228, c.V0); }
            prevV1Adjust = c.V1;
            // Y = origin Y + (byte 2 of the triple - 64). For example, an origin of 100 and a byte
            // of 80 give 116, which is stored at SP+22.
            c.V1 = c.V1 - 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short) (-64), c.V1, prevV1Adjust); }
            originY = c.V0;
            offsetY = c.V1;
            c.V0 = originY + offsetY;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originY, offsetY); }
            ram.WriteU16(c.SP + 22u, (ushort) c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            c.RA = 0x8010AE38u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Each call queues the sprite block as it is filled at that moment. The next pass then
            // rewrites the same block for the following sprite.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            loopCount = c.S4;
            // The loop stops after the seventh call, when S4 reaches 7, which covers one whole
            // 21-byte row.
            c.V0 = (int) c.S4 < 7 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, (short) (7), c.V0, loopCount); }
            if (c.V0 == 0u) {
                break;
            }
            spForA0Loop = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short) (16), c.A0, spForA0Loop); }
        }
        spForA0End = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short) (16), c.A0, spForA0End); }
        // RA and S0 to S6 are reloaded from SP+232 to SP+260, and the 264-byte frame is released.
        // This hands the caller back its registers after this routine used S0 to S5 as cursors.
        c.RA = ram.ReadU32(c.SP + 260);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 260, c.RA); }
        c.S6 = ram.ReadU32(c.SP + 256);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 256, c.S6); }
        c.S5 = ram.ReadU32(c.SP + 252);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 252, c.S5); }
        c.S4 = ram.ReadU32(c.SP + 248);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 248, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 244);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 244, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 240);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 240, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 236);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 236, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 232, c.S0); }
        prevSP = c.SP;
        c.SP = c.SP + 264u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) (264), c.SP, prevSP); }
    }
}
}
