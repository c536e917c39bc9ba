/*
 * Each call draws a 384×160 pixel region at (320,256) as two sprites into the ordering table
 * passed in A0, and it builds that region when the flag word at 0x801072FC is zero. To build it,
 * the method reads 60 tile records and fetches each 4-bit 32×32 source tile and its 16-entry
 * colour table through func_800429F8. It expands each tile to 16-bit pixels, mirrored when a
 * record bit is set, and uploads it with LoadImage into a 12×5 grid. It then copies the finished
 * region into two RAM buffers, resets 2048 six-byte pixel records and sets the flag. When the
 * counter word at 0x800592F8 has its low two bits clear, one 256-record slice counts down. Each
 * expired record copies its pixel back from the first buffer, moves to a random spot and copies a
 * nearby pixel into the second buffer, which is then uploaded.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class CastlevaniaChronicles_ending {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100228(CpuContext c, IMemory m) {
        // The runtime passes an IMemory; the cast needs the concrete PSMemory for its typed
        // ReadU/WriteU helpers and throws for any other implementation.
        PSMemory PSMemory = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before an update so the tracking calls can be
        // given both the old and the new values.
        uint prev, lhs, rhs;
        c.V0 = 0x80110000u;
        // Every CpuTracking call mirrors the operation just before it into the PGXP tracker
        // (register numbers, address, values) and leaves the emulated state alone; an edited
        // operation needs its tracking call kept in step.
        if(CpuTracking){Lui(2, c.V0);}
        // 0x80110000 - 0x1480 gives 0x8010EB80; the word stored there is a pointer, and offset 8
        // of the block it points to gives the tile record base loaded into S3 below.
        uint address1 = c.V0 - 0x1480u;
        c.V0 = PSMemory.ReadU32(address1);
        if(CpuTracking){Lw(2, address1, c.V0);}
        // 648-byte frame: SP+16 holds an 8-byte rectangle of x, y, w, h halfwords, SP+24..535 a
        // 512-byte tile buffer, SP+536..567 a 16-entry colour table, SP+568 a sprite description
        // and SP+608..647 the saved registers.
        prev = c.SP;
        c.SP = c.SP - 648;
            if(CpuTracking){Addi(29, 29, (short)-648, c.SP, prev);}
        // RA, FP and S7..S0 are spilled because the method overwrites all of them; the epilogue
        // reloads each from the same slot.
        PSMemory.WriteU32(c.SP + 644, c.RA);
            if(CpuTracking){Sw(31, c.SP + 644, c.RA);}
        PSMemory.WriteU32(c.SP + 640, c.FP);
            if(CpuTracking){Sw(30, c.SP + 640, c.FP);}
        PSMemory.WriteU32(c.SP + 636, c.S7);
            if(CpuTracking){Sw(23, c.SP + 636, c.S7);}
        PSMemory.WriteU32(c.SP + 632, c.S6);
            if(CpuTracking){Sw(22, c.SP + 632, c.S6);}
        PSMemory.WriteU32(c.SP + 628, c.S5);
            if(CpuTracking){Sw(21, c.SP + 628, c.S5);}
        PSMemory.WriteU32(c.SP + 624, c.S4);
            if(CpuTracking){Sw(20, c.SP + 624, c.S4);}
        PSMemory.WriteU32(c.SP + 620, c.S3);
            if(CpuTracking){Sw(19, c.SP + 620, c.S3);}
        PSMemory.WriteU32(c.SP + 616, c.S2);
            if(CpuTracking){Sw(18, c.SP + 616, c.S2);}
        PSMemory.WriteU32(c.SP + 612, c.S1);
            if(CpuTracking){Sw(17, c.SP + 612, c.S1);}
        PSMemory.WriteU32(c.SP + 608, c.S0);
            if(CpuTracking){Sw(16, c.SP + 608, c.S0);}
        // A0 is the ordering table later handed to GsSortFastSprite; it is parked in the caller's
        // argument slot at SP+648 because A0 is reused as a scratch and call argument throughout.
        PSMemory.WriteU32(c.SP + 648, c.A0);
            if(CpuTracking){Sw(4, c.SP + 648, c.A0);}
        // S3 is only used by the build path, which starts reading records 512 bytes into this
        // block.
        c.S3 = PSMemory.ReadU32(c.V0 + 8);
            if(CpuTracking){Lw(19, c.V0 + 8, c.S3);}
        c.V0 = 0x80100000u;
            if(CpuTracking){Lui(2, c.V0);}
        // 0x801072FC is the built-once flag: zero means tiles and pixel records still have to be
        // built; the build path writes 1 there, so later calls skip straight to the update.
        uint address2 = c.V0 + 0x72fc;
        c.V0 = PSMemory.ReadU32(address2);
            if(CpuTracking){Lw(2, address2, c.V0);}
        // Both arms load 0x80060000 into V0 because the counter read after the branch uses it as a
        // base; the build arm clobbers V0 and reloads it before leaving.
        if (c.V0 != 0) {
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
        }
        else {
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
            // S4 is the pointer stored at 0x8005925C: first the 2048-byte expansion area for one
            // tile, later the reference copy of the whole region.
            c.S4 = PSMemory.ReadU32(c.V0 - 0x6da4);
                if(CpuTracking){Lw(20, c.V0 - 0x6da4, c.S4);}
            prev = c.S3;
            // Each tile record is 8 bytes: byte 0 and byte 1 refine the source x and y, halfword 2
            // locates the colour table, halfword 4 carries the mirror bit (value 2) and halfword 6
            // gives the coarse source position.
            c.S3 = c.S3 + 512;
                if(CpuTracking){Addi(19, 19, (short)512, c.S3, prev);}
            // S7 counts grid rows 0..4; FP holds the constant 32 used as tile height and as upload
            // width and height.
            c.S7 = 0;
                if(CpuTracking){Move(23, 0, c.S7);}
            c.FP = 32;
                if(CpuTracking){Const(30, c.FP);}
            prev = c.SP;
            // S6 and S2 are fixed pointers to the tile buffer and the colour table inside the
            // frame.
            c.S6 = c.SP + 24;
                if(CpuTracking){Addi(22, 29, (short)24, c.S6, prev);}
            prev = c.SP;
            c.S2 = c.SP + 536;
                if(CpuTracking){Addi(18, 29, (short)536, c.S2, prev);}
            while (true) {
                // Poll for interrupts.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // S5 counts grid columns 0..11; S0 stays at S3+4, so record fields are reached as
                // S0-4..S0+2 while S3 advances.
                c.S5 = 0;
                    if(CpuTracking){Move(21, 0, c.S5);}
                prev = c.S3;
                c.S0 = c.S3 + 4;
                    if(CpuTracking){Addi(16, 19, (short)4, c.S0, prev);}
                while (true) {
                    // Poll for interrupts.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    prev = c.SP;
                    // Rectangle at SP+16 is the source of the tile and A1 = SP+24 is where it
                    // lands.
                    c.A0 = c.SP + 16;
                        if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
                    prev = c.SP;
                    c.A1 = c.SP + 24;
                        if(CpuTracking){Addi(5, 29, (short)24, c.A1, prev);}
                    // Source x = (h6 & 15)*64 + byte0/4 and y = (h6 >> 4)*256 + byte1, size 8×32.
                    // For h6 = 0x23, byte0 = 40, byte1 = 16: x = 192 + 10 = 202, y = 512 + 16 =
                    // 528.
                    c.V1 = PSMemory.ReadU16(c.S0 + 2);
                        if(CpuTracking){Lh(3, c.S0 + 2, c.V1);}
                    c.A2 = PSMemory.ReadU8(c.S3);
                        if(CpuTracking){Invalidate(6);}
                    c.A3 = PSMemory.ReadU8(c.S0 - 3);
                        if(CpuTracking){Invalidate(7);}
                    // Width 8 and height 32 give 8×32 halfwords, exactly the 512 bytes at SP+24;
                    // each 16-byte row carries 32 four-bit pixels.
                    c.V0 = 8;
                        if(CpuTracking){Const(2, c.V0);}
                    PSMemory.WriteU16(c.SP + 20, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 20, c.V0);}
                    PSMemory.WriteU16(c.SP + 22, (ushort)c.FP);
                        if(CpuTracking){Sh(30, c.SP + 22, c.FP);}
                    prev = c.V1;
                    c.V0 = c.V1 & 15;
                        if(CpuTracking){Andi(2, 3, (ushort)15, c.V0, prev);}
                    prev = c.V0;
                    c.V0 = c.V0 << 6;
                        if(CpuTracking){Sll(2, 2, 6, c.V0, prev);}
                    prev = c.A2;
                    c.A2 = c.A2 >> 2;
                        if(CpuTracking){Srl(6, 6, 2, c.A2, prev);}
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs + rhs;
                        if(CpuTracking){Add(2, 2, 6, c.V0, lhs, rhs);}
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                        if(CpuTracking){Srl(3, 3, 4, c.V1, prev);}
                    prev = c.V1;
                    c.V1 = c.V1 << 8;
                        if(CpuTracking){Sll(3, 3, 8, c.V1, prev);}
                    lhs = c.V1;
                    rhs = c.A3;
                    c.V1 = lhs + rhs;
                        if(CpuTracking){Add(3, 3, 7, c.V1, lhs, rhs);}
                    PSMemory.WriteU16(c.SP + 16, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 16, c.V0);}
                    PSMemory.WriteU16(c.SP + 18, (ushort)c.V1);
                        if(CpuTracking){Sh(3, c.SP + 18, c.V1);}
                    // RA receives the return address of this call site, as the MIPS jal would
                    // leave it.
                    c.RA = 0x801002e4u;
                            if(CpuTracking){Const(31, c.RA);}
                    // The tile buffer is read below but never written in this method, so this call
                    // is what fills it.
                    CastlevaniaChronicles_main.func_800429F8(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 16;
                        if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
                    // The rectangle is rewritten in place, so it must come after the first call
                    // returns.
                    c.V0 = PSMemory.ReadU16(c.S0 - 2);
                        if(CpuTracking){Lh(2, c.S0 - 2, c.V0);}
                    prev = c.SP;
                    c.A1 = c.SP + 536;
                        if(CpuTracking){Addi(5, 29, (short)536, c.A1, prev);}
                    prev = c.V0;
                    // Colour table rectangle from halfword 2: x = (h2 & 63)*16, y = h2 >> 6, size
                    // 16×1. For h2 = 0x1F85: x = 5*16 = 80, y = 126. The 16 entries fill
                    // SP+536..567.
                    c.V0 = c.V0 & 63;
                        if(CpuTracking){Andi(2, 2, (ushort)63, c.V0, prev);}
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                        if(CpuTracking){Sll(2, 2, 4, c.V0, prev);}
                    PSMemory.WriteU16(c.SP + 16, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 16, c.V0);}
                    c.V1 = PSMemory.ReadU16(c.S0 - 2);
                        if(CpuTracking){Lh(3, c.S0 - 2, c.V1);}
                    c.V0 = 16;
                        if(CpuTracking){Const(2, c.V0);}
                    PSMemory.WriteU16(c.SP + 20, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 20, c.V0);}
                    c.V0 = 1;
                        if(CpuTracking){Const(2, c.V0);}
                    PSMemory.WriteU16(c.SP + 22, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 22, c.V0);}
                    prev = c.V1;
                    c.V1 = c.V1 >> 6;
                        if(CpuTracking){Srl(3, 3, 6, c.V1, prev);}
                    PSMemory.WriteU16(c.SP + 18, (ushort)c.V1);
                        if(CpuTracking){Sh(3, c.SP + 18, c.V1);}
                    c.RA = 0x8010031cu;
                            if(CpuTracking){Const(31, c.RA);}
                    CastlevaniaChronicles_main.func_800429F8(c, m);
                    c.A0 = 0;
                        if(CpuTracking){Move(4, 0, c.A0);}
                    c.RA = 0x80100324u;
                            if(CpuTracking){Const(31, c.RA);}
                    // DrawSync(0) waits until both transfers are done before the CPU reads the
                    // tile buffer and the table.
                    CastlevaniaChronicles_main.DrawSync(c, m);
                    c.A2 = 0;
                        if(CpuTracking){Move(6, 0, c.A2);}
                    // A2 is the pixel row 0..31; A3 starts at 15 and rises by 16 per row, so T0 =
                    // A3 is always row*16 + 15, the last byte of that row.
                    c.A3 = 15;
                        if(CpuTracking){Const(7, c.A3);}
                    while (true) {
                        // Poll for interrupts.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.S1 = 0;
                            if(CpuTracking){Move(17, 0, c.S1);}
                        prev = c.A2;
                        // T1 = row*16 is the row's first byte in the 16-byte-per-row tile buffer.
                        c.T1 = c.A2 << 4;
                            if(CpuTracking){Sll(9, 6, 4, c.T1, prev);}
                        c.T0 = c.A3;
                            if(CpuTracking){Move(8, 7, c.T0);}
                        prev = c.A2;
                        // A1 = row*32 counts output halfwords and advances by 2 per source byte,
                        // so it is reset from A2 on each row.
                        c.A1 = c.A2 << 5;
                            if(CpuTracking){Sll(5, 6, 5, c.A1, prev);}
                        while (true) {
                            // Poll for interrupts.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // The bit with value 2 in halfword 4 selects mirroring. Clear: byte
                            // row*16+S1 is read and its low nibble becomes the left pixel. Set:
                            // byte row*16+15-S1 is read from the other end and its high nibble
                            // goes first, so the 32-pixel row comes out reversed.
                            c.V0 = PSMemory.ReadU16(c.S0);
                                if(CpuTracking){Lh(2, c.S0, c.V0);}
                            prev = c.V0;
                            c.V0 = c.V0 & 2;
                                if(CpuTracking){Andi(2, 2, (ushort)2, c.V0, prev);}
                            if (c.V0 == 0) {
                                lhs = c.T0;
                                rhs = c.S1;
                                c.V1 = lhs - rhs;
                                    if(CpuTracking){Sub(3, 8, 17, c.V1, lhs, rhs);}
                                lhs = c.S1;
                                rhs = c.T1;
                                // Unmirrored source byte: S6 + row*16 + S1.
                                c.V1 = lhs + rhs;
                                    if(CpuTracking){Add(3, 17, 9, c.V1, lhs, rhs);}
                                lhs = c.S6;
                                rhs = c.V1;
                                c.V1 = lhs + rhs;
                                    if(CpuTracking){Add(3, 22, 3, c.V1, lhs, rhs);}
                                // Each source byte holds two 4-bit colour indices; an index
                                // doubled picks a halfword from the table at S2.
                                c.V0 = PSMemory.ReadU8(c.V1);
                                    if(CpuTracking){Invalidate(2);}
                                prev = c.A1;
                                // Output offset A0 = A1*2 = row*64 + S1*4: each byte yields two
                                // 16-bit pixels, so rows are 64 bytes and a tile is 32×32 = 2048
                                // bytes at S4. Row 3, byte 5: 192 + 20 = 212.
                                c.A0 = c.A1 << 1;
                                    if(CpuTracking){Sll(4, 5, 1, c.A0, prev);}
                                prev = c.V0;
                                c.V0 = c.V0 & 15;
                                    if(CpuTracking){Andi(2, 2, (ushort)15, c.V0, prev);}
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                    if(CpuTracking){Sll(2, 2, 1, c.V0, prev);}
                                lhs = c.S2;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                    if(CpuTracking){Add(2, 18, 2, c.V0, lhs, rhs);}
                                uint address3 = c.V0;
                                c.V0 = PSMemory.ReadU16(address3);
                                    if(CpuTracking){Lh(2, address3, c.V0);}
                                lhs = c.A0;
                                rhs = c.S4;
                                c.A0 = lhs + rhs;
                                    if(CpuTracking){Add(4, 4, 20, c.A0, lhs, rhs);}
                                // Left pixel of the pair; the right one goes to A0+2 in the shared
                                // tail.
                                PSMemory.WriteU16(c.A0, (ushort)c.V0);
                                    if(CpuTracking){Sh(2, c.A0, c.V0);}
                                c.V0 = PSMemory.ReadU8(c.V1);
                                    if(CpuTracking){Invalidate(2);}
                                prev = c.V0;
                                // High nibble is carried to the shared tail below as the right
                                // pixel.
                                c.V0 = c.V0 >> 4;
                                    if(CpuTracking){Srl(2, 2, 4, c.V0, prev);}
                            }
                            else {
                                lhs = c.T0;
                                rhs = c.S1;
                                // Mirrored source byte: S6 + row*16 + 15 - S1; for S1 = 0 this is
                                // the row's last byte.
                                c.V1 = lhs - rhs;
                                    if(CpuTracking){Sub(3, 8, 17, c.V1, lhs, rhs);}
                                lhs = c.S6;
                                rhs = c.V1;
                                c.V1 = lhs + rhs;
                                    if(CpuTracking){Add(3, 22, 3, c.V1, lhs, rhs);}
                                c.V0 = PSMemory.ReadU8(c.V1);
                                    if(CpuTracking){Invalidate(2);}
                                prev = c.A1;
                                c.A0 = c.A1 << 1;
                                    if(CpuTracking){Sll(4, 5, 1, c.A0, prev);}
                                prev = c.V0;
                                // High nibble first gives the left pixel, keeping the pixel order
                                // reversed within the byte as well.
                                c.V0 = c.V0 >> 4;
                                    if(CpuTracking){Srl(2, 2, 4, c.V0, prev);}
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                    if(CpuTracking){Sll(2, 2, 1, c.V0, prev);}
                                lhs = c.S2;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                    if(CpuTracking){Add(2, 18, 2, c.V0, lhs, rhs);}
                                uint address4 = c.V0;
                                c.V0 = PSMemory.ReadU16(address4);
                                    if(CpuTracking){Lh(2, address4, c.V0);}
                                lhs = c.A0;
                                rhs = c.S4;
                                c.A0 = lhs + rhs;
                                    if(CpuTracking){Add(4, 4, 20, c.A0, lhs, rhs);}
                                PSMemory.WriteU16(c.A0, (ushort)c.V0);
                                    if(CpuTracking){Sh(2, c.A0, c.V0);}
                                // Low nibble is carried to the shared tail as the right pixel.
                                c.V0 = PSMemory.ReadU8(c.V1);
                                    if(CpuTracking){Invalidate(2);}
                                prev = c.V0;
                                c.V0 = c.V0 & 15;
                                    if(CpuTracking){Andi(2, 2, (ushort)15, c.V0, prev);}
                            }
                            // Shared tail: V0 holds the second nibble from whichever arm ran; it
                            // is looked up in the same table.
                            prev = c.V0;
                            c.V0 = c.V0 << 1;
                                if(CpuTracking){Sll(2, 2, 1, c.V0, prev);}
                            lhs = c.S2;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                                if(CpuTracking){Add(2, 18, 2, c.V0, lhs, rhs);}
                            uint address5 = c.V0;
                            c.V0 = PSMemory.ReadU16(address5);
                                if(CpuTracking){Lh(2, address5, c.V0);}
                            PSMemory.WriteU16(c.A0 + 2, (ushort)c.V0);
                                if(CpuTracking){Sh(2, c.A0 + 2, c.V0);}
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                                if(CpuTracking){Addi(17, 17, (short)1, c.S1, prev);}
                            prev = c.S1;
                            // 16 bytes per row give 32 pixels.
                            c.V0 = (int)c.S1 < 16 ? 1u : 0;
                                if(CpuTracking){Slti(2, 17, (short)16, c.V0, prev);}
                            if (c.V0 == 0) {
                                break;
                            }
                            prev = c.A1;
                            c.A1 = c.A1 + 2;
                                if(CpuTracking){Addi(5, 5, (short)2, c.A1, prev);}
                        }
                        prev = c.A1;
                        // The extra step after the break has no lasting effect because A1 is reset
                        // from A2 at the next row.
                        c.A1 = c.A1 + 2;
                            if(CpuTracking){Addi(5, 5, (short)2, c.A1, prev);}
                        prev = c.A2;
                        c.A2 = c.A2 + 1;
                            if(CpuTracking){Addi(6, 6, (short)1, c.A2, prev);}
                        prev = c.A2;
                        // 32 rows complete the tile.
                        c.V0 = (int)c.A2 < 32 ? 1u : 0;
                            if(CpuTracking){Slti(2, 6, (short)32, c.V0, prev);}
                        if (c.V0 == 0) {
                            break;
                        }
                        prev = c.A3;
                        c.A3 = c.A3 + 16;
                            if(CpuTracking){Addi(7, 7, (short)16, c.A3, prev);}
                    }
                    prev = c.A3;
                    // The extra step is not read again after the row loop ends.
                    c.A3 = c.A3 + 16;
                        if(CpuTracking){Addi(7, 7, (short)16, c.A3, prev);}
                    prev = c.SP;
                    c.A0 = c.SP + 16;
                        if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
                    c.A1 = c.S4;
                        if(CpuTracking){Move(5, 20, c.A1);}
                    prev = c.S5;
                    // Destination x = column*32 + 320, y = row*32 + 256, size 32×32. Column 11,
                    // row 4 gives x = 672, y = 384; the 12×5 grid spans 384×160 pixels from
                    // (320,256).
                    c.V0 = c.S5 << 5;
                        if(CpuTracking){Sll(2, 21, 5, c.V0, prev);}
                    prev = c.V0;
                    c.V0 = c.V0 + 320;
                        if(CpuTracking){Addi(2, 2, (short)320, c.V0, prev);}
                    PSMemory.WriteU16(c.SP + 16, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 16, c.V0);}
                    prev = c.S7;
                    c.V0 = c.S7 << 5;
                        if(CpuTracking){Sll(2, 23, 5, c.V0, prev);}
                    prev = c.V0;
                    c.V0 = c.V0 + 256;
                        if(CpuTracking){Addi(2, 2, (short)256, c.V0, prev);}
                    PSMemory.WriteU16(c.SP + 18, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.SP + 18, c.V0);}
                    // FP supplies 32 for both width and height.
                    PSMemory.WriteU16(c.SP + 20, (ushort)c.FP);
                        if(CpuTracking){Sh(30, c.SP + 20, c.FP);}
                    PSMemory.WriteU16(c.SP + 22, (ushort)c.FP);
                        if(CpuTracking){Sh(30, c.SP + 22, c.FP);}
                    c.RA = 0x80100414u;
                            if(CpuTracking){Const(31, c.RA);}
                    // LoadImage sends the 2048-byte tile at S4; DrawSync follows because the next
                    // tile is expanded into the same S4 buffer.
                    CastlevaniaChronicles_main.LoadImage(c, m);
                    c.A0 = 0;
                        if(CpuTracking){Move(4, 0, c.A0);}
                    c.RA = 0x8010041cu;
                            if(CpuTracking){Const(31, c.RA);}
                    CastlevaniaChronicles_main.DrawSync(c, m);
                    prev = c.S0;
                    // Next record; the last column's 8-byte step for S3 happens after the break.
                    c.S0 = c.S0 + 8;
                        if(CpuTracking){Addi(16, 16, (short)8, c.S0, prev);}
                    prev = c.S5;
                    c.S5 = c.S5 + 1;
                        if(CpuTracking){Addi(21, 21, (short)1, c.S5, prev);}
                    prev = c.S5;
                    // Twelve columns per grid row.
                    c.V0 = (int)c.S5 < 12 ? 1u : 0;
                        if(CpuTracking){Slti(2, 21, (short)12, c.V0, prev);}
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.S3;
                    c.S3 = c.S3 + 8;
                        if(CpuTracking){Addi(19, 19, (short)8, c.S3, prev);}
                }
                prev = c.S3;
                // 12 records of 8 bytes (96) plus the 32 added below make consecutive grid rows'
                // records 128 bytes apart.
                c.S3 = c.S3 + 8;
                    if(CpuTracking){Addi(19, 19, (short)8, c.S3, prev);}
                prev = c.S7;
                c.S7 = c.S7 + 1;
                    if(CpuTracking){Addi(23, 23, (short)1, c.S7, prev);}
                prev = c.S7;
                // Five grid rows, 60 tiles in all.
                c.V0 = (int)c.S7 < 5 ? 1u : 0;
                    if(CpuTracking){Slti(2, 23, (short)5, c.V0, prev);}
                if (c.V0 == 0) {
                    break;
                }
                prev = c.S3;
                c.S3 = c.S3 + 32;
                    if(CpuTracking){Addi(19, 19, (short)32, c.S3, prev);}
            }
            prev = c.S3;
            c.S3 = c.S3 + 32;
                if(CpuTracking){Addi(19, 19, (short)32, c.S3, prev);}
            prev = c.SP;
            c.A0 = c.SP + 16;
                if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
            // S1 = 2047 is the countdown for the record reset loop below.
            c.S1 = 2047;
                if(CpuTracking){Const(17, c.S1);}
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
            // The pointer is reloaded because S4 is no longer needed as the tile area.
            c.A1 = PSMemory.ReadU32(c.V0 - 0x6da4);
                if(CpuTracking){Lw(5, c.V0 - 0x6da4, c.A1);}
            // Whole-region rectangle (320,256,384,160) is read twice: into the S4 buffer as the
            // reference copy, then into 0x80130000 as the working copy that the update edits and
            // uploads. Each holds 384*160*2 = 122880 bytes.
            c.V0 = 320;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 16, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 16, c.V0);}
            c.V0 = 256;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 18, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 18, c.V0);}
            c.V0 = 384;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 20, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 20, c.V0);}
            c.V0 = 160;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 22, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 22, c.V0);}
            c.RA = 0x80100474u;
                    if(CpuTracking){Const(31, c.RA);}
            CastlevaniaChronicles_main.func_800429F8(c, m);
            prev = c.SP;
            // The rectangle at SP+16 is reused unchanged; only A1 changes.
            c.A0 = c.SP + 16;
                if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
            c.A1 = 0x80130000u;
                if(CpuTracking){Lui(5, c.A1);}
            c.RA = 0x80100480u;
                    if(CpuTracking){Const(31, c.RA);}
            CastlevaniaChronicles_main.func_800429F8(c, m);
            c.V0 = 0x80100000u;
                if(CpuTracking){Lui(2, c.V0);}
            prev = c.V0;
            // S3 = 0x80107B38, the start of 2048 pixel records of 6 bytes: countdown, x and y
            // halfwords.
            c.S3 = c.V0 + 0x7b38;
                if(CpuTracking){Addi(19, 2, (short)31544, c.S3, prev);}
            c.A0 = 1;
                if(CpuTracking){Const(4, c.A0);}
            c.V1 = 0x80100000u;
                if(CpuTracking){Lui(3, c.V1);}
            c.V0 = 1;
                if(CpuTracking){Const(2, c.V0);}
            // The flag is set here; nothing later in this call reads it.
            PSMemory.WriteU32(c.V1 + 0x72fc, c.V0);
                if(CpuTracking){Sw(2, c.V1 + 0x72fc, c.V0);}
            do {
                // Poll for interrupts.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Every countdown starts at 1, so each record expires on its first update and gets
                // a fresh position; x and y keep whatever they held.
                PSMemory.WriteU16(c.S3, (ushort)c.A0);
                    if(CpuTracking){Sh(4, c.S3, c.A0);}
                prev = c.S1;
                c.S1 = c.S1 - 1;
                    if(CpuTracking){Addi(17, 17, (short)-1, c.S1, prev);}
                // S1 runs down from 2047 and the break fires after the write for S1 = 0, giving
                // 2048 writes 6 bytes apart.
                if ((int)c.S1 < 0) {
                    break;
                }
                prev = c.S3;
                c.S3 = c.S3 + 6;
                    if(CpuTracking){Addi(19, 19, (short)6, c.S3, prev);}
            } while (true);
            prev = c.S3;
            c.S3 = c.S3 + 6;
                if(CpuTracking){Addi(19, 19, (short)6, c.S3, prev);}
            // V0 is reloaded as the base for the counter read that follows.
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
        }
        // The counter word at 0x800592F8 gates the update: it runs only when the low two bits are
        // zero, on one value in four.
        c.A0 = PSMemory.ReadU32(c.V0 - 0x6d08);
            if(CpuTracking){Lw(4, c.V0 - 0x6d08, c.A0);}
        prev = c.A0;
        c.V0 = c.A0 & 3;
            if(CpuTracking){Andi(2, 4, (ushort)3, c.V0, prev);}
        if (c.V0 != 0) {
            c.V0 = 0x02000000u;
                if(CpuTracking){Lui(2, c.V0);}
        }
        else {
            c.V0 = 0x02000000u;
                if(CpuTracking){Lui(2, c.V0);}
            prev = c.A0;
            // Slice index = (counter & 31) >> 2, 0..7; each slice covers 256 records, so eight
            // qualifying values cover all 2048. Counter 20: 20 & 31 = 20, >> 2 = 5, records
            // 1280..1535.
            c.A0 = c.A0 & 31;
                if(CpuTracking){Andi(4, 4, (ushort)31, c.A0, prev);}
            prev = c.A0;
            c.A0 = (uint)((int)c.A0 >> 2);
                if(CpuTracking){Sra(4, 4, 2, c.A0, prev);}
            prev = c.A0;
            c.A1 = c.A0 << 8;
                if(CpuTracking){Sll(5, 4, 8, c.A1, prev);}
            prev = c.A0;
            // Slice byte offset = index*(512+256)*2 = index*1536 = index*256*6. Index 5 gives
            // 7680.
            c.V1 = c.A0 << 9;
                if(CpuTracking){Sll(3, 4, 9, c.V1, prev);}
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = lhs + rhs;
                if(CpuTracking){Add(3, 3, 5, c.V1, lhs, rhs);}
            prev = c.V1;
            c.V1 = c.V1 << 1;
                if(CpuTracking){Sll(3, 3, 1, c.V1, prev);}
            c.V0 = 0x80100000u;
                if(CpuTracking){Lui(2, c.V0);}
            prev = c.V0;
            c.V0 = c.V0 + 0x7b38;
                if(CpuTracking){Addi(2, 2, (short)31544, c.V0, prev);}
            lhs = c.V1;
            rhs = c.V0;
            c.S3 = lhs + rhs;
                if(CpuTracking){Add(19, 3, 2, c.S3, lhs, rhs);}
            c.V0 = 0x80060000u;
                if(CpuTracking){Lui(2, c.V0);}
            // S4 again points to the reference copy.
            c.S4 = PSMemory.ReadU32(c.V0 - 0x6da4);
                if(CpuTracking){Lw(20, c.V0 - 0x6da4, c.S4);}
            // S1 is the current record number and S5 = (index+1)*256 is the exclusive end.
            c.S1 = c.A1;
                if(CpuTracking){Move(17, 5, c.S1);}
            prev = c.A0;
            c.A0 = c.A0 + 1;
                if(CpuTracking){Addi(4, 4, (short)1, c.A0, prev);}
            prev = c.A0;
            c.S5 = c.A0 << 8;
                if(CpuTracking){Sll(21, 4, 8, c.S5, prev);}
            lhs = c.S1;
            rhs = c.S5;
            // index*256 < (index+1)*256 holds for every index 0..7, so the record loop runs 256
            // times.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                if(CpuTracking){Slt(2, 17, 21, c.V0, lhs, rhs);}
            if (c.V0 == 0) {
                prev = c.SP;
                c.A0 = c.SP + 16;
                    if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
            }
            else {
                prev = c.SP;
                c.A0 = c.SP + 16;
                    if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
                prev = c.S3;
                // S2 = S3 + 4 addresses the y field; x sits at S2-2.
                c.S2 = c.S3 + 4;
                    if(CpuTracking){Addi(18, 19, (short)4, c.S2, prev);}
                do {
                    // Poll for interrupts.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The countdown is decremented and stored; only when its low 16 bits reach
                    // zero does the record move.
                    c.V0 = PSMemory.ReadU16(c.S3);
                        if(CpuTracking){Lh(2, c.S3, c.V0);}
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                        if(CpuTracking){Addi(2, 2, (short)-1, c.V0, prev);}
                    PSMemory.WriteU16(c.S3, (ushort)c.V0);
                        if(CpuTracking){Sh(2, c.S3, c.V0);}
                    prev = c.V0;
                    c.V0 = c.V0 & 65535;
                        if(CpuTracking){Andi(2, 2, (ushort)65535, c.V0, prev);}
                    if (c.V0 != 0) {
                        c.T2 = 0x80130000u;
                            if(CpuTracking){Lui(10, c.T2);}
                    }
                    else {
                        c.T2 = 0x80130000u;
                            if(CpuTracking){Lui(10, c.T2);}
                        c.V1 = PSMemory.ReadU16(c.S2);
                            if(CpuTracking){Lh(3, c.S2, c.V1);}
                        prev = c.V1;
                        // Offset = (y*3*128 + x)*2 = (y*384 + x)*2, the byte position of pixel
                        // (x,y) in a 384-wide 16-bit image. y = 10, x = 5: (3840 + 5)*2 = 7690.
                        c.V0 = c.V1 << 1;
                            if(CpuTracking){Sll(2, 3, 1, c.V0, prev);}
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 3, c.V0, lhs, rhs);}
                        c.V1 = PSMemory.ReadU16(c.S2 - 2);
                            if(CpuTracking){Lh(3, c.S2 - 2, c.V1);}
                        prev = c.V0;
                        c.V0 = c.V0 << 7;
                            if(CpuTracking){Sll(2, 2, 7, c.V0, prev);}
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 3, c.V0, lhs, rhs);}
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                            if(CpuTracking){Sll(2, 2, 1, c.V0, prev);}
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V1 = lhs + rhs;
                            if(CpuTracking){Add(3, 2, 20, c.V1, lhs, rhs);}
                        uint address6 = c.V1;
                        // The pixel at the record's old spot is copied from the reference copy at
                        // S4 to the same offset in the working copy at 0x80130000, undoing the
                        // record's earlier change.
                        c.V1 = PSMemory.ReadU16(address6);
                            if(CpuTracking){Lh(3, address6, c.V1);}
                        lhs = c.V0;
                        rhs = c.T2;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 10, c.V0, lhs, rhs);}
                        PSMemory.WriteU16(c.V0, (ushort)c.V1);
                            if(CpuTracking){Sh(3, c.V0, c.V1);}
                        c.RA = 0x80100558u;
                            if(CpuTracking){Const(31, c.RA);}
                        // func_80014754 is called for its V0 result; S0 keeps the first one.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.S0 = c.V0;
                            if(CpuTracking){Move(16, 2, c.S0);}
                        c.RA = 0x80100560u;
                            if(CpuTracking){Const(31, c.RA);}
                        // Second result sets the new countdown to (r & 15) + 16, which is 16..31
                        // updates.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        prev = c.V0;
                        c.V0 = c.V0 & 15;
                            if(CpuTracking){Andi(2, 2, (ushort)15, c.V0, prev);}
                        prev = c.V0;
                        c.V0 = c.V0 + 16;
                            if(CpuTracking){Addi(2, 2, (short)16, c.V0, prev);}
                        PSMemory.WriteU16(c.S3, (ushort)c.V0);
                            if(CpuTracking){Sh(2, c.S3, c.V0);}
                        c.V0 = 0x80110000u;
                            if(CpuTracking){Lui(2, c.V0);}
                        // New x = ((r1 & 0xFFFF) >> 8) + word/16, where the word is at 0x80112BA8.
                        // The division truncates toward zero because negative values get 15 added
                        // before the arithmetic shift: -20 gives (-5) >> 4 = -1, not -2; 40 gives
                        // 2.
                        c.V1 = PSMemory.ReadU32(c.V0 + 0x2ba8);
                            if(CpuTracking){Lw(3, c.V0 + 0x2ba8, c.V1);}
                        c.V0 = c.S0;
                            if(CpuTracking){Move(2, 16, c.V0);}
                        prev = c.V0;
                        c.V0 = c.V0 & 65535;
                            if(CpuTracking){Andi(2, 2, (ushort)65535, c.V0, prev);}
                        if ((int)c.V1 >= 0) {
                            prev = c.V0;
                            c.A0 = c.V0 >> 8;
                                if(CpuTracking){Srl(4, 2, 8, c.A0, prev);}
                        }
                        else {
                            prev = c.V0;
                            c.A0 = c.V0 >> 8;
                                if(CpuTracking){Srl(4, 2, 8, c.A0, prev);}
                            prev = c.V1;
                            c.V1 = c.V1 + 15;
                                if(CpuTracking){Addi(3, 3, (short)15, c.V1, prev);}
                        }
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 4);
                            if(CpuTracking){Sra(2, 3, 4, c.V0, prev);}
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 4, 2, c.V0, lhs, rhs);}
                        PSMemory.WriteU16(c.S2 - 2, (ushort)c.V0);
                            if(CpuTracking){Sh(2, c.S2 - 2, c.V0);}
                        prev = c.S0;
                        // New y = (r1 & 127) + 24, which is 24..151.
                        c.V0 = c.S0 & 127;
                            if(CpuTracking){Andi(2, 16, (ushort)127, c.V0, prev);}
                        prev = c.V0;
                        c.V0 = c.V0 + 24;
                            if(CpuTracking){Addi(2, 2, (short)24, c.V0, prev);}
                        PSMemory.WriteU16(c.S2, (ushort)c.V0);
                            if(CpuTracking){Sh(2, c.S2, c.V0);}
                        c.RA = 0x801005a4u;
                            if(CpuTracking){Const(31, c.RA);}
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.S0 = c.V0;
                            if(CpuTracking){Move(16, 2, c.S0);}
                        c.RA = 0x801005acu;
                            if(CpuTracking){Const(31, c.RA);}
                        // Two more results give dx = S0 & 15 and dy = V0 & 15.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        prev = c.S0;
                        c.S0 = c.S0 & 15;
                            if(CpuTracking){Andi(16, 16, (ushort)15, c.S0, prev);}
                        prev = c.V0;
                        c.V0 = c.V0 & 15;
                            if(CpuTracking){Andi(2, 2, (ushort)15, c.V0, prev);}
                        c.T2 = 0x80130000u;
                            if(CpuTracking){Lui(10, c.T2);}
                        c.A0 = PSMemory.ReadU16(c.S2);
                            if(CpuTracking){Lh(4, c.S2, c.A0);}
                        c.A1 = PSMemory.ReadU16(c.S2 - 2);
                            if(CpuTracking){Lh(5, c.S2 - 2, c.A1);}
                        prev = c.A0;
                        // V1 = (y*384 + x)*2, the destination offset of the new spot, using the x
                        // and y just stored.
                        c.V1 = c.A0 << 1;
                            if(CpuTracking){Sll(3, 4, 1, c.V1, prev);}
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                            if(CpuTracking){Add(3, 3, 4, c.V1, lhs, rhs);}
                        prev = c.V1;
                        c.V1 = c.V1 << 7;
                            if(CpuTracking){Sll(3, 3, 7, c.V1, prev);}
                        lhs = c.V1;
                        rhs = c.A1;
                        c.V1 = lhs + rhs;
                            if(CpuTracking){Add(3, 3, 5, c.V1, lhs, rhs);}
                        prev = c.V1;
                        c.V1 = c.V1 << 1;
                            if(CpuTracking){Sll(3, 3, 1, c.V1, prev);}
                        lhs = c.A0;
                        rhs = c.V0;
                        // Source offset = ((y+dy)*384 + x + dx)*2 - 0x150E. Since 0x150E = 5390 =
                        // (7*384 + 7)*2, the source pixel is (x+dx-7, y+dy-7), each offset in
                        // -7..8.
                        c.A0 = lhs + rhs;
                            if(CpuTracking){Add(4, 4, 2, c.A0, lhs, rhs);}
                        prev = c.A0;
                        c.V0 = c.A0 << 1;
                            if(CpuTracking){Sll(2, 4, 1, c.V0, prev);}
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 4, c.V0, lhs, rhs);}
                        prev = c.V0;
                        c.V0 = c.V0 << 7;
                            if(CpuTracking){Sll(2, 2, 7, c.V0, prev);}
                        lhs = c.A1;
                        rhs = c.S0;
                        c.A1 = lhs + rhs;
                            if(CpuTracking){Add(5, 5, 16, c.A1, lhs, rhs);}
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 5, c.V0, lhs, rhs);}
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                            if(CpuTracking){Sll(2, 2, 1, c.V0, prev);}
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs + rhs;
                            if(CpuTracking){Add(2, 2, 20, c.V0, lhs, rhs);}
                        uint address7 = c.V0 - 0x150e;
                        c.V0 = PSMemory.ReadU16(address7);
                            if(CpuTracking){Lh(2, address7, c.V0);}
                        lhs = c.V1;
                        rhs = c.T2;
                        c.V1 = lhs + rhs;
                            if(CpuTracking){Add(3, 3, 10, c.V1, lhs, rhs);}
                        // The working copy at the new spot takes a nearby pixel from the reference
                        // copy, and this is reverted when the record next expires.
                        PSMemory.WriteU16(c.V1, (ushort)c.V0);
                            if(CpuTracking){Sh(2, c.V1, c.V0);}
                    }
                    prev = c.S2;
                    // S2 and S3 both step 6 bytes to the next record.
                    c.S2 = c.S2 + 6;
                        if(CpuTracking){Addi(18, 18, (short)6, c.S2, prev);}
                    prev = c.S1;
                    c.S1 = c.S1 + 1;
                        if(CpuTracking){Addi(17, 17, (short)1, c.S1, prev);}
                    lhs = c.S1;
                    rhs = c.S5;
                    // Loop ends after record S5-1, the last of the slice.
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                        if(CpuTracking){Slt(2, 17, 21, c.V0, lhs, rhs);}
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.S3;
                    c.S3 = c.S3 + 6;
                        if(CpuTracking){Addi(19, 19, (short)6, c.S3, prev);}
                } while (true);
                prev = c.S3;
                c.S3 = c.S3 + 6;
                    if(CpuTracking){Addi(19, 19, (short)6, c.S3, prev);}
                prev = c.SP;
                c.A0 = c.SP + 16;
                    if(CpuTracking){Addi(4, 29, (short)16, c.A0, prev);}
            }
            // The working copy is uploaded to the same 384×160 rectangle it was read from.
            c.A1 = 0x80130000u;
                if(CpuTracking){Lui(5, c.A1);}
            c.V0 = 320;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 16, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 16, c.V0);}
            c.V0 = 256;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 18, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 18, c.V0);}
            c.V0 = 384;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 20, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 20, c.V0);}
            c.V0 = 160;
                if(CpuTracking){Const(2, c.V0);}
            PSMemory.WriteU16(c.SP + 22, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 22, c.V0);}
            c.RA = 0x80100640u;
                    if(CpuTracking){Const(31, c.RA);}
            CastlevaniaChronicles_main.LoadImage(c, m);
            // Both branches leave 0x02000000 in V0 as the base of the sprite attribute.
            c.V0 = 0x02000000u;
                if(CpuTracking){Lui(2, c.V0);}
        }
        // S4 and S3 now hold 0x80110000 as the base for the two offset words at 0x80112BA8 and
        // 0x80112BAC.
        c.S4 = 0x80110000u;
            if(CpuTracking){Lui(20, c.S4);}
        c.V1 = PSMemory.ReadU32(c.S4 + 0x2ba8);
            if(CpuTracking){Lw(3, c.S4 + 0x2ba8, c.V1);}
        prev = c.V0;
        // The description at SP+568 follows the libgs GsSPRITE layout: attribute word (V0 | 64), x
        // at +4, y at +6, w at +8, h at +10, tpage at +12, u and v bytes at +14 and +15.
        c.V0 = c.V0 | 64;
            if(CpuTracking){Ori(2, 2, (ushort)64, c.V0, prev);}
        PSMemory.WriteU32(c.SP + 568, c.V0);
            if(CpuTracking){Sw(2, c.SP + 568, c.V0);}
        c.V0 = 21;
            if(CpuTracking){Const(2, c.V0);}
        // First sprite: tpage 21, u = v = 0.
        PSMemory.WriteU16(c.SP + 580, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 580, c.V0);}
        PSMemory.WriteU8(c.SP + 582, (byte)0);
            if(CpuTracking){InvalidateMem(c.SP + 582, 0u);}
        lhs = 0;
        rhs = c.V1;
        // x = -(word at 0x80112BA8)/16, truncated toward zero by the same +15 step for negatives.
        // Word 40: -40 becomes -25 >> 4 = -2.
        c.V0 = lhs - rhs;
            if(CpuTracking){Sub(2, 0, 3, c.V0, lhs, rhs);}
        if ((int)c.V0 >= 0) {
            PSMemory.WriteU8(c.SP + 583, (byte)0);
                if(CpuTracking){InvalidateMem(c.SP + 583, 0u);}
        }
        else {
            PSMemory.WriteU8(c.SP + 583, (byte)0);
                if(CpuTracking){InvalidateMem(c.SP + 583, 0u);}
            prev = c.V0;
            c.V0 = c.V0 + 15;
                if(CpuTracking){Addi(2, 2, (short)15, c.V0, prev);}
        }
        c.S3 = 0x80110000u;
            if(CpuTracking){Lui(19, c.S3);}
        c.V1 = PSMemory.ReadU32(c.S3 + 0x2bac);
            if(CpuTracking){Lw(3, c.S3 + 0x2bac, c.V1);}
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
            if(CpuTracking){Sra(2, 2, 4, c.V0, prev);}
        // For a negative second word the +15 is added after the store of x and affects only the y
        // computed next.
        if ((int)c.V1 >= 0) {
            PSMemory.WriteU16(c.SP + 572, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 572, c.V0);}
        }
        else {
            PSMemory.WriteU16(c.SP + 572, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 572, c.V0);}
            prev = c.V1;
            c.V1 = c.V1 + 15;
                if(CpuTracking){Addi(3, 3, (short)15, c.V1, prev);}
        }
        prev = c.SP;
        c.S0 = c.SP + 568;
            if(CpuTracking){Addi(16, 29, (short)568, c.S0, prev);}
        c.A0 = c.S0;
            if(CpuTracking){Move(4, 16, c.A0);}
        c.A2 = 30;
            if(CpuTracking){Const(6, c.A2);}
        prev = c.V1;
        c.V0 = (uint)((int)c.V1 >> 4);
            if(CpuTracking){Sra(2, 3, 4, c.V0, prev);}
        // y = 64 - (word at 0x80112BAC)/16; S2 keeps 64 for the second sprite.
        c.S2 = 64;
            if(CpuTracking){Const(18, c.S2);}
        lhs = c.S2;
        rhs = c.V0;
        c.V0 = lhs - rhs;
            if(CpuTracking){Sub(2, 18, 2, c.V0, lhs, rhs);}
        PSMemory.WriteU16(c.SP + 574, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 574, c.V0);}
        c.V0 = 255;
            if(CpuTracking){Const(2, c.V0);}
        // A1 reloads the ordering table saved on entry; A2 = 30 is the priority passed to
        // GsSortFastSprite.
        c.A1 = PSMemory.ReadU32(c.SP + 648);
            if(CpuTracking){Lw(5, c.SP + 648, c.A1);}
        c.S1 = 160;
            if(CpuTracking){Const(17, c.S1);}
        // Width 255 and height 160; S1 keeps 160 for the second sprite.
        PSMemory.WriteU16(c.SP + 576, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 576, c.V0);}
        PSMemory.WriteU16(c.SP + 578, (ushort)c.S1);
            if(CpuTracking){Sh(17, c.SP + 578, c.S1);}
        c.RA = 0x801006bcu;
                if(CpuTracking){Const(31, c.RA);}
        // The stack description is edited in place after this call for the second sprite; only
        // tpage, x, y, w and h are rewritten.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V1 = PSMemory.ReadU32(c.S4 + 0x2ba8);
            if(CpuTracking){Lw(3, c.S4 + 0x2ba8, c.V1);}
        // Second sprite: tpage 25, u and v still 0.
        c.V0 = 25;
            if(CpuTracking){Const(2, c.V0);}
        PSMemory.WriteU16(c.SP + 580, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 580, c.V0);}
        lhs = 0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
            if(CpuTracking){Sub(2, 0, 3, c.V0, lhs, rhs);}
        // Same truncating division as before, then x = 256 + that value, so this sprite sits 256
        // pixels right of the first.
        if ((int)c.V0 < 0) {
            prev = c.V0;
            c.V0 = c.V0 + 15;
                if(CpuTracking){Addi(2, 2, (short)15, c.V0, prev);}
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
            if(CpuTracking){Sra(2, 2, 4, c.V0, prev);}
        c.V1 = PSMemory.ReadU32(c.S3 + 0x2bac);
            if(CpuTracking){Lw(3, c.S3 + 0x2bac, c.V1);}
        prev = c.V0;
        c.V0 = c.V0 + 256;
            if(CpuTracking){Addi(2, 2, (short)256, c.V0, prev);}
        if ((int)c.V1 >= 0) {
            PSMemory.WriteU16(c.SP + 572, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 572, c.V0);}
        }
        else {
            PSMemory.WriteU16(c.SP + 572, (ushort)c.V0);
                if(CpuTracking){Sh(2, c.SP + 572, c.V0);}
            prev = c.V1;
            c.V1 = c.V1 + 15;
                if(CpuTracking){Addi(3, 3, (short)15, c.V1, prev);}
        }
        c.A0 = c.S0;
            if(CpuTracking){Move(4, 16, c.A0);}
        c.A2 = 30;
            if(CpuTracking){Const(6, c.A2);}
        // y is recomputed from 0x80112BAC with the same formula, so both sprites share it.
        prev = c.V1;
        c.V0 = (uint)((int)c.V1 >> 4);
            if(CpuTracking){Sra(2, 3, 4, c.V0, prev);}
        c.A1 = PSMemory.ReadU32(c.SP + 648);
            if(CpuTracking){Lw(5, c.SP + 648, c.A1);}
        lhs = c.S2;
        rhs = c.V0;
        c.V0 = lhs - rhs;
            if(CpuTracking){Sub(2, 18, 2, c.V0, lhs, rhs);}
        PSMemory.WriteU16(c.SP + 574, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 574, c.V0);}
        // Width 96, with height 160 reused from S1.
        c.V0 = 96;
            if(CpuTracking){Const(2, c.V0);}
        PSMemory.WriteU16(c.SP + 576, (ushort)c.V0);
            if(CpuTracking){Sh(2, c.SP + 576, c.V0);}
        PSMemory.WriteU16(c.SP + 578, (ushort)c.S1);
            if(CpuTracking){Sh(17, c.SP + 578, c.S1);}
        c.RA = 0x80100718u;
                if(CpuTracking){Const(31, c.RA);}
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The epilogue reloads RA, FP and S7..S0 from their slots before the frame is released.
        c.RA = PSMemory.ReadU32(c.SP + 644);
            if(CpuTracking){Lw(31, c.SP + 644, c.RA);}
        c.FP = PSMemory.ReadU32(c.SP + 640);
            if(CpuTracking){Lw(30, c.SP + 640, c.FP);}
        c.S7 = PSMemory.ReadU32(c.SP + 636);
            if(CpuTracking){Lw(23, c.SP + 636, c.S7);}
        c.S6 = PSMemory.ReadU32(c.SP + 632);
            if(CpuTracking){Lw(22, c.SP + 632, c.S6);}
        c.S5 = PSMemory.ReadU32(c.SP + 628);
            if(CpuTracking){Lw(21, c.SP + 628, c.S5);}
        c.S4 = PSMemory.ReadU32(c.SP + 624);
            if(CpuTracking){Lw(20, c.SP + 624, c.S4);}
        c.S3 = PSMemory.ReadU32(c.SP + 620);
            if(CpuTracking){Lw(19, c.SP + 620, c.S3);}
        c.S2 = PSMemory.ReadU32(c.SP + 616);
            if(CpuTracking){Lw(18, c.SP + 616, c.S2);}
        c.S1 = PSMemory.ReadU32(c.SP + 612);
            if(CpuTracking){Lw(17, c.SP + 612, c.S1);}
        c.S0 = PSMemory.ReadU32(c.SP + 608);
            if(CpuTracking){Lw(16, c.SP + 608, c.S0);}
        prev = c.SP;
        // Releasing 648 bytes matches the prologue; SP must end where it started for the caller.
        c.SP = c.SP + 648;
            if(CpuTracking){Addi(29, 29, (short)648, c.SP, prev);}
    }
}
