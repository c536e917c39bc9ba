/*
 * Builds a 256 by 256 texture area at 448,256 in 32 by 32 tiles and then queues one 255 by 240
 * sprite over it. The build only runs while the word at 0x80120000 minus 30792 is zero, and it
 * sets that word to 1 at the end. For each of 7 rows of 8 tile records, it passes the tile's
 * rectangle and a stack buffer to func_800429F8 and reads back 4-bit pixels and a 16-entry
 * palette. It expands them into 16-bit pixels in a shared buffer and uploads each tile with
 * LoadImage. Every call then checks a mode word, which can pass control to a jump table, and ends
 * by filling a sprite record on the stack for GsSortFastSprite.
 */
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
/// <summary>
/// On entry, V0 points at a structure whose word at offset 8 is the tile record base. A0 holds the
/// value later passed as GsSortFastSprite's second argument. FP and the word at SP plus 608 bound
/// the record loop further down. SP is never lowered here, yet the exit reloads RA, FP and S3 to S7
/// from slots this method does not write and then adds 656. The 656-byte frame and those slots
/// therefore have to be set up before entry.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101268_stage8(CpuContext c, IMemory m) {
    // The runtime memory must be a PSMemory; any other IMemory makes this cast throw
    // InvalidCastException.
    PSMemory mem = (PSMemory)m;
    // S0 to S2 are stored here because every path reuses them and the exit reloads them from these
    // slots.
    mem.WriteU32(c.SP + 624, c.S2);
    // Each guarded PgxpCpu line repeats the step just done for the precision tracker, naming
    // registers by MIPS number: 2 is V0, 4 to 7 are A0 to A3, 16 to 23 are S0 to S7, 29 is SP, 30
    // is FP and 31 is RA.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 624, c.S2);
    mem.WriteU32(c.SP + 620, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 620, c.S1);
    mem.WriteU32(c.SP + 616, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 616, c.S0);
    // A0 is reused as a call argument throughout, so the caller's value is parked at SP plus 656
    // and reloaded for GsSortFastSprite at the end.
    mem.WriteU32(c.SP + 656, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 656, c.A0);
    // S3 is the tile record base. Each record is 8 bytes: byte 0 is a horizontal offset, byte 1 a
    // vertical offset, halfword 2 a palette position, halfword 4 flags and halfword 6 a page
    // number.
    c.S3 = mem.ReadU32(c.V0 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 + 8, c.S3);
    c.V0 = 2148663296 /*0x80120000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // This word is the built flag. It is zero until the build block below stores 1 into it.
    uint address1 = c.V0 - 30792;
    c.V0 = mem.ReadU32(address1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
    uint operand;
    uint lhs;
    uint rhs;
    // Both arms leave 0x80060000 in V0 because the mode word read after the block is addressed
    // from it.
    if (c.V0 != 0) {
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S4 holds the pointer, stored at 0x80060000 minus 28068, to the buffer that each expanded
        // tile is written into before upload.
        c.S4 = mem.ReadU32(c.V0 - 28068);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0 - 28068, c.S4);
        operand = c.S3;
        // The first record row sits 1024 bytes past the base. Rows are 1024 bytes apart, as the
        // steps at the loop ends show.
        c.S3 = unchecked(c.S3 + 1024);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1024, c.S3, operand);
        // S7 counts tile rows from 0 to 6. S6 and S1 keep the addresses of the 512-byte pixel
        // buffer and the 32-byte palette buffer for the expansion loop.
        c.S7 = 0 /*0x0*/;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        operand = c.SP;
        c.S6 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, (short)24, c.S6, operand);
        operand = c.SP;
        c.S1 = c.SP + 536;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)536, c.S1, operand);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // S5 counts tiles across a row from 0 to 7. Setting S0 to S3 plus 4 lets the reads
            // below reach byte 1 at S0 minus 3, halfword 2 at S0 minus 2, the flags at S0 and the
            // page at S0 plus 2.
            c.S5 = 0 /*0x0*/;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            operand = c.S3;
            c.S0 = c.S3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, (short)4, c.S0, operand);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The rectangle at SP plus 16 is four halfwords: x, y, width and height. A width
                // of 8 halfwords by 32 rows is 8 times 32 times 2, or 512 bytes. Starting at SP
                // plus 24, that ends exactly at SP plus 536, where the palette buffer begins.
                operand = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
                operand = c.SP;
                c.A1 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, operand);
                c.V0 = 8 /*0x8*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU16(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2, c.V1);
                c.A2 = mem.ReadU8(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = mem.ReadU8(c.S0 - 3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.T2 = 32 /*0x20*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 22, c.T2);
                // x is the page halfword's low 4 bits times 64, plus byte 0 divided by 4, since
                // four 4-bit pixels share one 16-bit unit. y is the remaining page bits times 256,
                // plus byte 1. For example, page 0x0013 with bytes 40 and 16 gives x = 3*64 + 10 =
                // 202 and y = 1*256 + 16 = 272.
                operand = c.V1;
                c.V0 = c.V1 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)15, c.V0, operand);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, operand);
                operand = c.A2;
                c.A2 = unchecked(c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 2, c.A2, operand);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                operand = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, operand);
                operand = c.V1;
                c.V1 = unchecked(c.V1 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, operand);
                lhs = c.V1;
                rhs = c.A3;
                c.V1 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                mem.WriteU16(c.SP + 18, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18, c.V1);
                c.RA = 2148537084 /*0x801012FC*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The returned RA values set before each call mirror the original call sites.
                // After this call, the loop below reads the 4-bit pixels from the buffer at SP
                // plus 24.
                CastlevaniaChronicles_main.func_800429F8(c, m);
                operand = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
                // The palette rectangle takes x from the low 6 bits of halfword 2 times 16 and y
                // from its remaining bits. For example, 0x4041 gives x 16 and y 257. It is 16 wide
                // and 1 high, so 32 bytes land at SP plus 536 up to SP plus 567, just below the
                // sprite record at SP plus 568.
                c.V0 = mem.ReadU16(c.S0 - 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 2, c.V0);
                operand = c.SP;
                c.A1 = c.SP + 536;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)536, c.A1, operand);
                operand = c.V0;
                c.V0 = c.V0 & 63;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, operand);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, operand);
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                c.V1 = mem.ReadU16(c.S0 - 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 2, c.V1);
                c.V0 = 16 /*0x10*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                c.V0 = 1 /*0x1*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                operand = c.V1;
                c.V1 = c.V1 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 6, c.V1, operand);
                mem.WriteU16(c.SP + 18, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18, c.V1);
                c.RA = 2148537140 /*0x80101334*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800429F8(c, m);
                // DrawSync with 0 waits until the queued transfers finish, so both stack buffers
                // are complete before the expansion loop reads them.
                c.A0 = 0 /*0x0*/;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2148537148 /*0x8010133C*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.DrawSync(c, m);
                // A2 counts source rows from 0 to 31. A3 starts at 15 and gains 16 per row, so it
                // always holds the index of the row's last byte, which the mirrored path counts
                // back from.
                c.A2 = 0 /*0x0*/;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A3 = 15 /*0xF*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // S2 counts the 16 bytes of a row. T1 is the row's first byte index, 16 per
                    // row. A1 is the output halfword index, 32 per row, stepped by 2 per byte
                    // because each byte yields two pixels.
                    c.S2 = 0 /*0x0*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    operand = c.A2;
                    c.T1 = unchecked(c.A2 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 6, 4, c.T1, operand);
                    c.T0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
                    operand = c.A2;
                    c.A1 = unchecked(c.A2 << 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 5, c.A1, operand);
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Bit 1 of the record's flag halfword selects mirrored order. It is
                        // re-read for every byte but does not change during a tile.
                        c.V0 = mem.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                        operand = c.V0;
                        c.V0 = c.V0 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, operand);
                        if (c.V0 == 0) {
                            // The normal order reads byte 16*row + col. Its low nibble becomes the
                            // pixel at the lower address and its high nibble the one after it.
                            lhs = c.T0;
                            rhs = c.S2;
                            c.V1 = unchecked(lhs - rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 18, c.V1, lhs, rhs);
                            lhs = c.S2;
                            rhs = c.T1;
                            c.V1 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 9, c.V1, lhs, rhs);
                            lhs = c.S6;
                            rhs = c.V1;
                            c.V1 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 22, 3, c.V1, lhs, rhs);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // A0 is twice A1, giving 64 bytes per output row: 32 pixels of 2
                            // bytes. For example, row 2, byte 3 has A1 = 64 + 6 = 70 and A0 = 140.
                            operand = c.A1;
                            c.A0 = unchecked(c.A1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 1, c.A0, operand);
                            // A nibble of 0 to 15 times 2 indexes one of the 16 palette halfwords,
                            // so the lookup stays within the 32 bytes at SP plus 536.
                            operand = c.V0;
                            c.V0 = c.V0 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, operand);
                            operand = c.V0;
                            c.V0 = unchecked(c.V0 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                            lhs = c.S1;
                            rhs = c.V0;
                            c.V0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                            uint address2 = c.V0;
                            c.V0 = mem.ReadU16(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                            lhs = c.A0;
                            rhs = c.S4;
                            c.A0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs);
                            // Each output pixel is the palette's 16-bit value, written into the S4
                            // buffer at A0.
                            mem.WriteU16(c.A0, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            operand = c.V0;
                            c.V0 = c.V0 >> 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, operand);
                        } else {
                            // The mirrored order reads byte 15 + 16*row minus col and writes its
                            // high nibble first, so pixels also reverse inside each byte. For
                            // example, row 0, byte 0 reads source byte 15 and puts its high nibble
                            // at output offset 0.
                            lhs = c.T0;
                            rhs = c.S2;
                            c.V1 = unchecked(lhs - rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 18, c.V1, lhs, rhs);
                            lhs = c.S6;
                            rhs = c.V1;
                            c.V1 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 22, 3, c.V1, lhs, rhs);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            operand = c.A1;
                            c.A0 = unchecked(c.A1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 1, c.A0, operand);
                            operand = c.V0;
                            c.V0 = c.V0 >> 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, operand);
                            operand = c.V0;
                            c.V0 = unchecked(c.V0 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                            lhs = c.S1;
                            rhs = c.V0;
                            c.V0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                            uint address3 = c.V0;
                            c.V0 = mem.ReadU16(address3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                            lhs = c.A0;
                            rhs = c.S4;
                            c.A0 = unchecked(lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, c.A0, lhs, rhs);
                            mem.WriteU16(c.A0, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            operand = c.V0;
                            c.V0 = c.V0 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, operand);
                        }

                        // The shared tail looks up the second nibble chosen by either branch and
                        // writes it 2 bytes after the first pixel.
                        operand = c.V0;
                        c.V0 = unchecked(c.V0 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                        lhs = c.S1;
                        rhs = c.V0;
                        c.V0 = unchecked(lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                        uint address4 = c.V0;
                        c.V0 = mem.ReadU16(address4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                        mem.WriteU16(c.A0 + 2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2, c.V0);
                        // The row ends after 16 bytes. A1's step is skipped on the last pass and
                        // applied after the break, so A1 is stepped every time either way.
                        operand = c.S2;
                        c.S2 = unchecked(c.S2 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, operand);
                        operand = c.S2;
                        c.V0 = (int)c.S2 < 16 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)16, c.V0, operand);
                        if (c.V0 == 0) break;
                        operand = c.A1;
                        c.A1 = unchecked(c.A1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, operand);
                    }

                    operand = c.A1;
                    c.A1 = unchecked(c.A1 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, operand);
                    // After 32 rows the tile is fully expanded. A3 gets the same skipped-step
                    // treatment as A1.
                    operand = c.A2;
                    c.A2 = unchecked(c.A2 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, operand);
                    operand = c.A2;
                    c.V0 = (int)c.A2 < 32 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)32, c.V0, operand);
                    if (c.V0 == 0) break;
                    operand = c.A3;
                    c.A3 = unchecked(c.A3 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, operand);
                }

                operand = c.A3;
                c.A3 = unchecked(c.A3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, operand);
                // The upload rectangle is x = 448 + 32*column and y = 256 + 32*row, 32 by 32
                // halfwords taken from S4. That is 2048 bytes, matching 32 rows of 64 bytes. For
                // example, column 2, row 1 goes to 512,288. The 8 by 7 grid spans x 448 to 703 and
                // y 256 to 479.
                operand = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                operand = c.S5;
                c.V0 = unchecked(c.S5 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 5, c.V0, operand);
                operand = c.V0;
                c.V0 = unchecked(c.V0 + 448);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)448, c.V0, operand);
                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                operand = c.S7;
                c.V0 = unchecked(c.S7 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, operand);
                operand = c.V0;
                c.V0 = unchecked(c.V0 + 256);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)256, c.V0, operand);
                c.T2 = 32 /*0x20*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
                mem.WriteU16(c.SP + 20, (ushort)c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 20, c.T2);
                mem.WriteU16(c.SP + 22, (ushort)c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 22, c.T2);
                c.RA = 2148537392 /*0x80101430*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.LoadImage(c, m);
                c.A0 = 0 /*0x0*/;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2148537400 /*0x80101438*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Waiting here lets the next tile overwrite the S4 buffer without disturbing the
                // upload in progress.
                CastlevaniaChronicles_main.DrawSync(c, m);
                // S0 and S3 both advance one 8-byte record per tile. S3's step on the last tile is
                // applied after the break.
                operand = c.S0;
                c.S0 = unchecked(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, operand);
                operand = c.S5;
                c.S5 = unchecked(c.S5 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, operand);
                operand = c.S5;
                c.V0 = (int)c.S5 < 8 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)8, c.V0, operand);
                if (c.V0 == 0) break;
                operand = c.S3;
                c.S3 = unchecked(c.S3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)8, c.S3, operand);
            }

            operand = c.S3;
            c.S3 = unchecked(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)8, c.S3, operand);
            operand = c.S7;
            c.S7 = unchecked(c.S7 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, operand);
            operand = c.S7;
            c.V0 = (int)c.S7 < 7 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)7, c.V0, operand);
            if (c.V0 == 0) break;
            // Eight records use 64 bytes of a row. Adding 960 completes the 1024-byte row stride.
            operand = c.S3;
            c.S3 = unchecked(c.S3 + 960);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)960, c.S3, operand);
        }

        // From here, S3 addresses 8192 records of 3 bytes each at 0x80150000, with S2 counting
        // down from 8191.
        operand = c.S3;
        c.S3 = unchecked(c.S3 + 960);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)960, c.S3, operand);
        operand = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
        c.S3 = 2148859904 /*0x80150000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.S2 = 8191 /*0x1FFF*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The buffer pointer is read again rather than taken from S4. The rectangle 448,256 with
        // size 256 by 256 covers every uploaded tile: 256 times 256 times 2 is 0x20000 bytes.
        c.A1 = mem.ReadU32(c.V0 - 28068);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28068, c.A1);
        c.V0 = 448 /*0x1C0*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
        c.V0 = 256 /*0x100*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.RA = 2148537484 /*0x8010148C*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800429F8(c, m);
        operand = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
        // The same rectangle is passed again with 0x80130000. 0x80130000 plus 0x20000 is
        // 0x80150000, so this area ends exactly where the record table starts.
        c.A1 = 2148728832 /*0x80130000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.RA = 2148537496 /*0x80101498*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800429F8(c, m);
        c.A0 = 1 /*0x1*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // The flag is set to 1, so later calls skip this whole build.
        c.V1 = 2148663296 /*0x80120000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 1 /*0x1*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.V1 - 30792, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 30792, c.V0);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Only byte 0 of each record, its countdown, is set to 1. Bytes 1 and 2, a 16-bit
            // index, are left as they are. The loop writes for S2 from 8191 down to 0, which is
            // 8192 records or 24576 bytes.
            mem.WriteU8(c.S3, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.A0);
            operand = c.S2;
            c.S2 = unchecked(c.S2 - 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)-1, c.S2, operand);
            if ((int)c.S2 < 0) break;
            operand = c.S3;
            c.S3 = unchecked(c.S3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)3, c.S3, operand);
        }

        // The record pointer's step skipped on the last pass is applied here. S3 is not read again
        // before being reassigned.
        operand = c.S3;
        c.S3 = unchecked(c.S3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)3, c.S3, operand);
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }

    // The mode word at 0x80060000 minus 27912 decides the path. If its low two bits are set, no
    // update runs, and V0 already holds 0x2000000 for the sprite attribute.
    c.V1 = mem.ReadU32(c.V0 - 27912);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
    operand = c.V1;
    c.V0 = c.V1 & 3;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, operand);
    if (c.V0 != 0) {
        c.V0 = 33554432 /*0x2000000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = 33554432 /*0x2000000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        operand = c.V1;
        // With the low two bits clear, the low five bits index a table of words at 0x80100004. For
        // example, 0x48 gives 8, so the entry at 0x80100024 is used.
        c.V1 = c.V1 & 31;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)31, c.V1, operand);
        operand = c.V1;
        c.V0 = (c.V1 < 29) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)29, c.V0, operand);
        if (c.V0 == 0) {
            c.V0 = 2148532224 /*0x80100000*/;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148532224 /*0x80100000*/;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            operand = c.V0;
            c.V0 = unchecked(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, operand);
            operand = c.V1;
            c.V1 = unchecked(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, operand);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // Dispatcher.Call runs the address taken from the table. The return that follows ends
            // this method without the sprite setup or register reload below.
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        // S3 becomes record FP, at 0x80150000 plus 3 times FP. For example, FP 10 gives
        // 0x8015001E. S2 counts from FP up to the signed bound held at SP plus 608.
        operand = c.FP;
        c.V0 = unchecked(c.FP << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 1, c.V0, operand);
        lhs = c.V0;
        rhs = c.FP;
        c.V0 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
        c.T2 = 2148859904 /*0x80150000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        lhs = c.T2;
        rhs = c.V0;
        c.S3 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 10, 2, c.S3, lhs, rhs);
        c.V0 = 2147876864 /*0x80060000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.S2 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 30, c.S2);
        c.T2 = mem.ReadU32(c.SP + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 608, c.T2);
        c.S4 = mem.ReadU32(c.V0 - 28068);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0 - 28068, c.S4);
        lhs = c.S2;
        rhs = c.T2;
        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 10, c.V0, lhs, rhs);
        if (c.V0 == 0) {
            operand = c.S3;
            // S1 points at byte 2 of the current record, the high byte of its little-endian index.
            // Byte 1, the low byte, is at S1 minus 1.
            c.S1 = unchecked(c.S3 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, (short)2, c.S1, operand);
        } else {
            operand = c.S3;
            c.S1 = unchecked(c.S3 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, (short)2, c.S1, operand);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.T2 = 2148728832 /*0x80130000*/;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                operand = c.V0;
                // Decrementing the countdown wraps in the byte store, so 0 becomes 255.
                c.V0 = unchecked(c.V0 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, operand);
                mem.WriteU8(c.S3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.V0);
                // The index is high byte times 256 plus low byte, then doubled into a byte offset
                // from 0 to 0x1FFFE within the 0x20000-byte area at 0x80130000. For example, index
                // 0x0310 gives offset 0x620.
                c.V0 = mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.S1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, operand);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                lhs = c.V0;
                rhs = c.T2;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                // The halfword at the offset is first copied 1024 bytes further on. Only then is
                // the offset refilled from the same place in the S4 buffer, so the value moved on
                // is the current one, not the refilled one.
                c.V1 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                mem.WriteU16(c.V0 + 1024, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 1024, c.V1);
                c.V0 = mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.S1 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, operand);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                operand = c.V0;
                c.V0 = unchecked(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                lhs = c.V0;
                rhs = c.S4;
                c.V1 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 20, c.V1, lhs, rhs);
                uint address5 = c.V1;
                c.V1 = mem.ReadU16(address5);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address5, c.V1);
                lhs = c.V0;
                rhs = c.T2;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                mem.WriteU16(c.V0, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
                c.V0 = mem.ReadU8(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // When the countdown reaches zero, the halfword 1024 bytes on is also refilled
                // from the S4 buffer. The record then gets a new index and countdown.
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = mem.ReadU8(c.S1 - 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    operand = c.V0;
                    c.V0 = unchecked(c.V0 << 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, operand);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    operand = c.V0;
                    c.V0 = unchecked(c.V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, operand);
                    lhs = c.V0;
                    rhs = c.S4;
                    c.V1 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 20, c.V1, lhs, rhs);
                    uint address6 = c.V1 + 1024;
                    c.V1 = mem.ReadU16(address6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address6, c.V1);
                    lhs = c.V0;
                    rhs = c.T2;
                    c.V0 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
                    mem.WriteU16(c.V0 + 1024, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 1024, c.V1);
                    c.RA = 2148537880 /*0x80101618*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The first return value's low 16 bits become the new index, split into the
                    // two index bytes below. The second return value's low 4 bits plus 16 become
                    // the countdown, from 16 to 31. For example, 0x2B gives 27.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148537888 /*0x80101620*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    operand = c.V0;
                    c.V0 = c.V0 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, operand);
                    operand = c.V0;
                    c.V0 = unchecked(c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, operand);
                    mem.WriteU8(c.S3, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.V0);
                    operand = c.S0;
                    c.V0 = c.S0 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 8, c.V0, operand);
                    mem.WriteU8(c.S1 - 1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 - 1, c.V0);
                    mem.WriteU8(c.S1, (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.S0);
                }

                // After any reseed, S3 steps to the next record, and the index's high byte gains
                // 2. That adds 512 to the index and 1024 to its offset, so the next pass moves
                // from where this one wrote. The byte wraps, so 0xFF plus 2 is 0x01, keeping the
                // offset inside the area.
                operand = c.S3;
                c.S3 = unchecked(c.S3 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)3, c.S3, operand);
                c.V0 = mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                operand = c.S2;
                c.S2 = unchecked(c.S2 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, operand);
                operand = c.V0;
                c.V0 = unchecked(c.V0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, operand);
                mem.WriteU8(c.S1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                // The bound at SP plus 608 is re-read on every pass rather than kept in a
                // register.
                c.T2 = mem.ReadU32(c.SP + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 608, c.T2);
                lhs = c.S2;
                rhs = c.T2;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 10, c.V0, lhs, rhs);
                if (c.V0 == 0) break;
                operand = c.S1;
                c.S1 = unchecked(c.S1 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)3, c.S1, operand);
            }

            // S1's step skipped on the last pass is applied after the break. S1 is not read again
            // afterward.
            operand = c.S1;
            c.S1 = unchecked(c.S1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)3, c.S1, operand);
        }

        // The updated 256 by 256 area at 0x80130000 is uploaded back to 448,256.
        operand = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, operand);
        c.A1 = 2148728832 /*0x80130000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V0 = 448 /*0x1C0*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
        c.V0 = 256 /*0x100*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.RA = 2148537988 /*0x80101524*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.LoadImage(c, m);
        c.V0 = 33554432 /*0x2000000*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }

    // The sprite record at SP plus 568 gets word 0x2000040 at offset 0. Halfwords follow at 4 and
    // 6 for position, at 8 and 10 for 255 by 240, and at 12 for page 23. Bytes at 14 and 15 are
    // set to 0.
    operand = c.V0;
    c.V0 = c.V0 | 64;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, operand);
    c.A2 = 8 /*0x8*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    mem.WriteU32(c.SP + 568, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 568, c.V0);
    c.V0 = 2147876864 /*0x80060000*/;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V1 = mem.ReadU8(c.V0 - 28080);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 23 /*0x17*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Page 23 splits like the tile pages above: 7 times 64 is 448 and 1 times 256 is 256. The
    // sprite therefore samples the area built and uploaded here.
    mem.WriteU16(c.SP + 580, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 580, c.V0);
    mem.WriteU8(c.SP + 582, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 582, 0);
    mem.WriteU8(c.SP + 583, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 583, 0);
    // Offset 4 is 0 on both paths. Offset 6 is 8 when the byte at 0x80060000 minus 28080 is
    // nonzero and 16 when it is zero.
    if (c.V1 != 0) {
        mem.WriteU16(c.SP + 572, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572, 0);
    } else {
        mem.WriteU16(c.SP + 572, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 572, 0);
        c.A2 = 16 /*0x10*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    }

    operand = c.SP;
    c.A0 = c.SP + 568;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)568, c.A0, operand);
    // GsSortFastSprite receives the record in A0, the caller's saved first argument in A1 and 31
    // in A2.
    c.A1 = mem.ReadU32(c.SP + 656);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 656, c.A1);
    c.V0 = 255 /*0xFF*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.SP + 576, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 576, c.V0);
    c.V0 = 240 /*0xF0*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.SP + 574, (ushort)c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 574, c.A2);
    c.A2 = 31 /*0x1F*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    mem.WriteU16(c.SP + 578, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 578, c.V0);
    c.RA = 2148538076 /*0x8010157C*/;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // RA, FP and S0 to S7 are reloaded from the frame, and SP rises by 656.
    c.RA = mem.ReadU32(c.SP + 652);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 652, c.RA);
    c.FP = mem.ReadU32(c.SP + 648);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 648, c.FP);
    c.S7 = mem.ReadU32(c.SP + 644);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 644, c.S7);
    c.S6 = mem.ReadU32(c.SP + 640);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 640, c.S6);
    c.S5 = mem.ReadU32(c.SP + 636);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 636, c.S5);
    c.S4 = mem.ReadU32(c.SP + 632);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 632, c.S4);
    c.S3 = mem.ReadU32(c.SP + 628);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 628, c.S3);
    c.S2 = mem.ReadU32(c.SP + 624);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 624, c.S2);
    c.S1 = mem.ReadU32(c.SP + 620);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 620, c.S1);
    c.S0 = mem.ReadU32(c.SP + 616);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 616, c.S0);
    operand = c.SP;
    c.SP = unchecked(c.SP + 656);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)656, c.SP, operand);
}
}
