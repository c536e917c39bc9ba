/*
 * Draws one object's sprites, and in its main path a grid of small squares, using the object
 * record passed in A1 and passing the A0 value through, via FP, as the second argument of every
 * draw call. It first copies several constant tables from fixed addresses into its stack frame,
 * then calls func_80027134 on the object and returns without drawing when that yields -1.
 * Otherwise func_80028638 turns a pair of words from the object into an anchor pair at
 * SP+0x170/0x174 that most placements start from. The byte at object+5 chooses one of three
 * drawing paths; the main path can also draw a companion sprite, always draws a 14 by 32 grid
 * through GsSortPoly, and adds overlay sprites when bit 0x1000 is set in the object's word at
 * +0x90. Each draw builds a record at SP+0x10, or SP+0x38 for the grid, and each register and
 * memory step is mirrored to the Pgxp tracker while CpuTracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Uses the MIPS o32 convention: A0 and A1 are the inputs, and S0-S7, FP and RA are saved on
    /// entry and restored before return. The 0x1A0-byte frame holds the saved registers at
    /// SP+0x178..0x19F, a sprite record at SP+0x10, a grid record at SP+0x38, copied tables from
    /// SP+0x50 to SP+0x16B and the anchor pair at SP+0x170 and SP+0x174.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BEAC(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory implementation makes it throw an
        // InvalidCastException before any state changes.
        var memory = (PSMemory)m;
        // Throughout the method, temp_ variables hold a register's value from before an
        // assignment, and each guarded Pgxp call receives that old value together with the result.
        // Register numbers in those calls follow MIPS numbering: 2-3 V0-V1, 4-7 A0-A3, 8-13 T0-T5,
        // 16-23 S0-S7, 29 SP, 30 FP, 31 RA.
        uint temp_v0_1 = c.SP;
        // Reserves 0x1A0 (416) bytes. Every SP-relative offset used below lies inside this frame,
        // and the epilogue releases exactly the same amount.
        c.SP = c.SP - 0x1A0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-416), c.SP, temp_v0_1);
        // FP and S6 are stored before anything else because the next two steps overwrite them with
        // the two arguments.
        memory.WriteU32(c.SP + 0x198, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 408u, c.FP);
        // FP keeps the A0 argument across all the calls; its value is never changed here and is
        // handed on as A1 to each GsSortFlipSprite, GsSortFastSprite and GsSortPoly call.
        c.FP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
        memory.WriteU32(c.SP + 0x190, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 400u, c.S6);
        // S6 keeps the object pointer for the whole method. The fields read through it are the
        // bytes at +5, +6, +8 and +9 and the words at +0x58, +0x5C, +0x74, +0x90, +0x94 and +0xB0.
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        // Constant addresses are built as an upper half in a register plus a signed 16-bit add;
        // here 0x80100000 + 0xD44 gives 0x80100D44.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_2 = c.V0;
        // V1 now holds 0x80100D44, the source of the 228-byte table copied to SP+0x88 further
        // down; nothing changes V1 before that copy.
        c.V1 = c.V0 + 0xD44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3396, c.V1, temp_v0_2);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The saved-register slots run from SP+0x178 (S0) up to SP+0x19C (RA). The epilogue reads
        // the same offsets, so moving a slot means changing both ends.
        memory.WriteU32(c.SP + 0x19C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 412u, c.RA);
        memory.WriteU32(c.SP + 0x194, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 404u, c.S7);
        memory.WriteU32(c.SP + 0x18C, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 396u, c.S5);
        memory.WriteU32(c.SP + 0x188, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 392u, c.S4);
        memory.WriteU32(c.SP + 0x184, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 388u, c.S3);
        memory.WriteU32(c.SP + 0x180, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 384u, c.S2);
        memory.WriteU32(c.SP + 0x17C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 380u, c.S1);
        memory.WriteU32(c.SP + 0x178, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 376u, c.S0);
        uint temp_v0_3 = c.V0;
        // Copies 4 bytes from 0x80100D18 to SP+0x50..0x53. Each ReadWordLeft/ReadWordRight pair,
        // with the Left call at base+3 and the Right call at base, moves one full 4-byte word from
        // an address that need not be word-aligned, and the matching Write pair stores it the same
        // way. The companion sprite later reads SP+0x50 plus the object's word at +0x74 as a
        // signed byte.
        c.T5 = c.V0 + 0xD18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3352, c.T5, temp_v0_3);
        // T2 enters with whatever it held before; the left and right reads together replace all
        // four bytes, so that earlier value does not reach the copy.
        c.T2 = memory.ReadWordLeft(c.T2, c.T5 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        memory.WriteWordLeft(c.SP + 0x53, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
        memory.WriteWordRight(c.SP + 0x50, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_4 = c.V0;
        // Copies the next 4 bytes, from 0x80100D1C, to SP+0x58..0x5B. The companion sprite reads
        // SP+0x58 plus the object's word at +0x74 as a signed byte when the object's word at +0x94
        // is non-zero.
        c.T5 = c.V0 + 0xD1C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3356, c.T5, temp_v0_4);
        c.T2 = memory.ReadWordLeft(c.T2, c.T5 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        memory.WriteWordLeft(c.SP + 0x5B, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 91u, c.T2);
        memory.WriteWordRight(c.SP + 0x58, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88u, c.T2);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_5 = c.V0;
        // Copies three single bytes from 0x80100D20 to SP+0x60..0x62. The 0xFE path reaches them
        // through SP+0x5C plus the object's word at +0x74, so word values 4, 5 and 6 land on these
        // three bytes.
        c.T5 = c.V0 + 0xD20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3360, c.T5, temp_v0_5);
        // The bytes are loaded sign-extended into T2-T4, but only the low byte of each is written
        // back, so the extension does not change the copy.
        c.T2 = (uint)(sbyte)memory.ReadU8(c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = (uint)(sbyte)memory.ReadU8(c.T5 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = (uint)(sbyte)memory.ReadU8(c.T5 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        memory.WriteU8(c.SP + 0x60, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 96u, c.T2);
        memory.WriteU8(c.SP + 0x61, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 97u, c.T3);
        memory.WriteU8(c.SP + 0x62, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 98u, c.T4);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_6 = c.V0;
        // Copies 32 bytes from 0x80100D24 to SP+0x68..0x87, loading three words and then storing
        // them, then three more, then the last two. The grid loop reads SP+0x68+S0, with S0
        // normally 0..31, as the value for each cell.
        c.T5 = c.V0 + 0xD24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)3364, c.T5, temp_v0_6);
        c.T2 = memory.ReadWordLeft(c.T2, c.T5 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // T3 and T4 carry the second and third word of each batch; all loads of a batch happen
        // before its stores, which is harmless here because source and destination do not overlap.
        c.T3 = memory.ReadWordLeft(c.T3, c.T5 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = memory.ReadWordRight(c.T3, c.T5 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = memory.ReadWordLeft(c.T4, c.T5 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = memory.ReadWordRight(c.T4, c.T5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        memory.WriteWordLeft(c.SP + 0x6B, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 107u, c.T2);
        memory.WriteWordRight(c.SP + 0x68, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 104u, c.T2);
        memory.WriteWordLeft(c.SP + 0x6F, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 111u, c.T3);
        memory.WriteWordRight(c.SP + 0x6C, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 108u, c.T3);
        memory.WriteWordLeft(c.SP + 0x73, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 115u, c.T4);
        memory.WriteWordRight(c.SP + 0x70, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 112u, c.T4);
        c.T2 = memory.ReadWordLeft(c.T2, c.T5 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T5 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = memory.ReadWordLeft(c.T3, c.T5 + 19);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = memory.ReadWordRight(c.T3, c.T5 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = memory.ReadWordLeft(c.T4, c.T5 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = memory.ReadWordRight(c.T4, c.T5 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        memory.WriteWordLeft(c.SP + 0x77, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 119u, c.T2);
        memory.WriteWordRight(c.SP + 0x74, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 116u, c.T2);
        memory.WriteWordLeft(c.SP + 0x7B, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 123u, c.T3);
        memory.WriteWordRight(c.SP + 0x78, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 120u, c.T3);
        memory.WriteWordLeft(c.SP + 0x7F, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 127u, c.T4);
        memory.WriteWordRight(c.SP + 0x7C, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 124u, c.T4);
        c.T2 = memory.ReadWordLeft(c.T2, c.T5 + 27);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T5 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = memory.ReadWordLeft(c.T3, c.T5 + 31);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = memory.ReadWordRight(c.T3, c.T5 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        memory.WriteWordLeft(c.SP + 0x83, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 131u, c.T2);
        memory.WriteWordRight(c.SP + 0x80, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128u, c.T2);
        memory.WriteWordLeft(c.SP + 0x87, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 135u, c.T3);
        memory.WriteWordRight(c.SP + 0x84, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 132u, c.T3);
        // Copies 0xE4 (228) bytes from 0x80100D44 to SP+0x88..0x16B: 57 four-byte entries, each
        // giving bytes [0], [1], [2], [3]. The sprite draws copy [0] and [1] to record offsets
        // 0x0E and 0x0F, and the main sprites also take their size from [2] and [3]. The branch
        // depends on whether V1 is a multiple of 4: plain word loads and stores, or the unaligned
        // left/right pairs; both move the same bytes.
        uint temp_v0_7 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, temp_v0_7);
        if (c.V0 == 0) {
            uint temp_v0_8 = c.SP;
            // A0 walks the destination from SP+0x88, and V0 = V1 + 0xE0 marks where the 16-byte
            // blocks end in the source.
            c.A0 = c.SP + 0x88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)136, c.A0, temp_v0_8);
            uint temp_v0_9 = c.V1;
            c.V0 = c.V1 + 0xE0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)224, c.V0, temp_v0_9);
            // Copies 16 bytes per pass. The exit test follows the source step but comes before the
            // destination step, so after 14 passes (0xE0 bytes) V1 equals the end mark while A0 is
            // still one block behind; the add after the loop makes up that block.
            while (true) {
                // Interrupts.Poll is called with the same context and memory at the start of every
                // pass of each loop in this method, before any of the pass's loads.
                Interrupts.Poll(c, m);
                c.T2 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1, c.T2);
                c.T3 = memory.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 4u, c.T3);
                c.T4 = memory.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 8u, c.T4);
                c.T5 = memory.ReadU32(c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 12u, c.T5);
                memory.WriteU32(c.A0, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0, c.T2);
                memory.WriteU32(c.A0 + 4, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 4u, c.T3);
                memory.WriteU32(c.A0 + 8, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 8u, c.T4);
                memory.WriteU32(c.A0 + 0xC, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A0 + 12u, c.T5);
                uint temp_v0_10 = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, temp_v0_10);
                if (c.V1 == c.V0) {
                    break;
                }
                uint temp_v0_11 = c.A0;
                c.A0 = c.A0 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, temp_v0_11);
            }
            // Brings A0 to SP+0x168 so the final word lands directly after the 224 bytes already
            // copied.
            uint temp_v0_12 = c.A0;
            c.A0 = c.A0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, temp_v0_12);
        } else {
            uint temp_v0_13 = c.SP;
            c.A0 = c.SP + 0x88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)136, c.A0, temp_v0_13);
            uint temp_v0_14 = c.V1;
            c.V0 = c.V1 + 0xE0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)224, c.V0, temp_v0_14);
            while (true) {
                Interrupts.Poll(c, m);
                c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = memory.ReadWordRight(c.T2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = memory.ReadWordLeft(c.T3, c.V1 + 7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = memory.ReadWordRight(c.T3, c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = memory.ReadWordLeft(c.T4, c.V1 + 11);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = memory.ReadWordRight(c.T4, c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T5 = memory.ReadWordLeft(c.T5, c.V1 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                c.T5 = memory.ReadWordRight(c.T5, c.V1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                memory.WriteWordLeft(c.A0 + 3, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T2);
                memory.WriteWordRight(c.A0, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T2);
                memory.WriteWordLeft(c.A0 + 7, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T3);
                memory.WriteWordRight(c.A0 + 4, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T3);
                memory.WriteWordLeft(c.A0 + 0xB, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T4);
                memory.WriteWordRight(c.A0 + 8, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T4);
                memory.WriteWordLeft(c.A0 + 0xF, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T5);
                memory.WriteWordRight(c.A0 + 0xC, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T5);
                uint temp_v0_15 = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, temp_v0_15);
                if (c.V1 == c.V0) {
                    break;
                }
                uint temp_v0_16 = c.A0;
                c.A0 = c.A0 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, temp_v0_16);
            }
            uint temp_v0_17 = c.A0;
            c.A0 = c.A0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, temp_v0_17);
        }
        // Copies the 57th and last entry, 4 bytes from 0x80100E24, to SP+0x168, completing the
        // table at SP+0x88..0x16B.
        c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        memory.WriteWordLeft(c.A0 + 3, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T2);
        memory.WriteWordRight(c.A0, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T2);
        // func_80027134 receives the object pointer in A0. A returned V0 of 0xFFFFFFFF (-1) skips
        // all drawing and goes straight to the epilogue; any other value is used only for this
        // test.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        // RA is set to a fixed address before each call, the return address a jump-and-link would
        // leave, so the callee sees the same RA it would on the console.
        c.RA = 0x8010C078u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // On the -1 result only S5 is set before the epilogue, and the epilogue restores S5
        // anyway, so this path leaves the caller's registers unchanged.
        if (c.V0 == c.V1) {
            uint temp_v0_18 = c.SP;
            c.S5 = c.SP + 0x170;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, (short)368, c.S5, temp_v0_18);
        } else {
            // func_80028638 gets the object's words at +0x58 and +0x5C in A0/A1 and the addresses
            // SP+0x170 and SP+0x174 in A2/A3. The code after the call reads those two frame words
            // as the anchor pair, and S5 and S7 keep the two addresses across the call.
            uint temp_v0_19 = c.SP;
            c.S5 = c.SP + 0x170;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, (short)368, c.S5, temp_v0_19);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            uint temp_v0_20 = c.SP;
            c.S7 = c.SP + 0x174;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, (short)372, c.S7, temp_v0_20);
            c.A0 = memory.ReadU32(c.S6 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 88u, c.A0);
            c.A1 = memory.ReadU32(c.S6 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 92u, c.A1);
            c.A3 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
            c.RA = 0x8010C09Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Clears the halfwords at SP+0x28 and SP+0x2A, offsets 0x18 and 0x1A of the record at
            // SP+0x10. The main path clears them again, and no later step in this method writes
            // them.
            memory.WriteU16(c.SP + 0x2A, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            memory.WriteU16(c.SP + 0x28, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            // The byte at object+5 selects the path: 0xFF goes to the last branch, 0xFE to the
            // middle one, and every other value to the main path below, which also draws the grid
            // and the overlays.
            c.V1 = memory.ReadU8(c.S6 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0xFEu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.A2 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                    // S1 = byte at object+8 selects a second record in an array of 180-byte (0xB4)
                    // records starting at 0x8005A848; the shifts and adds below compute S1*180
                    // without a multiply.
                    c.S1 = memory.ReadU8(c.S6 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                    c.V0 = memory.ReadU8(c.S6 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    memory.WriteU16(c.SP + 0x2A, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                    memory.WriteU16(c.SP + 0x28, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                    // Attribute word at SP+0x10 = (byte at object+6) << 23 | 0x40. The byte's bits
                    // 0-7 land in bits 23-30, so a byte of 1 gives 0x00800040 and a byte of 3
                    // gives 0x01800040.
                    uint temp_v0_21 = c.V0;
                    c.V0 = c.V0 << 0x17;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_21);
                    uint temp_v0_22 = c.V0;
                    c.V0 = c.V0 | 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_22);
                    memory.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    // S1*2 + S1 = S1*3; that times 16 = S1*48; minus S1*3 = S1*45; times 4 =
                    // S1*180. Example: S1 = 2 gives 360 (0x168), so S0 = 0x8005A848 + 0x168 =
                    // 0x8005A9B0.
                    uint temp_v0_23 = c.S1;
                    c.V0 = c.S1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, temp_v0_23);
                    uint temp_v0_24 = c.V0;
                    uint temp_v1_24 = c.S1;
                    c.V0 = temp_v0_24 + temp_v1_24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, temp_v0_24, temp_v1_24);
                    uint temp_v0_25 = c.V0;
                    c.S0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, temp_v0_25);
                    uint temp_v0_26 = c.S0;
                    uint temp_v1_26 = c.V0;
                    c.S0 = temp_v0_26 - temp_v1_26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_v0_26, temp_v1_26);
                    uint temp_v0_27 = c.S0;
                    c.S0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, temp_v0_27);
                    // 0x80060000 - 0x57B8 = 0x8005A848, the start of that record array.
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint temp_v0_28 = c.V0;
                    c.V0 = c.V0 - 0x57B8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-22456), c.V0, temp_v0_28);
                    uint temp_v0_29 = c.S0;
                    uint temp_v1_29 = c.V0;
                    c.S0 = temp_v0_29 + temp_v1_29;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_v0_29, temp_v1_29);
                    // func_80028638 is called again with the words at +0x58 and +0x5C of the
                    // record S0 points to, overwriting the anchor pair. This first sprite is
                    // therefore placed relative to that record and not to the object.
                    c.A0 = memory.ReadU32(c.S0 + 0x58);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                    c.A1 = memory.ReadU32(c.S0 + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                    c.A3 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                    c.RA = 0x8010C3DCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // Record offsets 0x0C, 0x10 and 0x12 (SP+0x1C, SP+0x20, SP+0x22) get 0x1D,
                    // 0x20 and 0x1EA for this sprite; the other draws write their own values to
                    // these halfwords.
                    c.V0 = 0x1Du;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                    c.V0 = 0x20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 0x1EAu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    c.V0 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The record's word at +0x94 selects the frame table: 2 uses 0x80117A3C, any
                    // other value 0x80117A0C. The record's word at +0x74 (S1) indexes it in 4-byte
                    // entries.
                    c.V1 = memory.ReadU32(c.S0 + 0x94);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148u, c.V1);
                    c.S1 = memory.ReadU32(c.S0 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 116u, c.S1);
                    if (c.V1 != c.V0) {
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint temp_v0_30 = c.V1;
                        c.V1 = c.V1 + 0x7A0C;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)31244, c.V1, temp_v0_30);
                        uint temp_v0_31 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, temp_v0_31);
                    } else {
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint temp_v0_32 = c.V1;
                        c.V1 = c.V1 + 0x7A3C;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)31292, c.V1, temp_v0_32);
                        // V0 still holds 2 from the comparison, so this variable shift is S1 << 2,
                        // the same 4-byte stride as the other branch.
                        uint temp_v0_33 = c.V0;
                        uint temp_v1_33 = c.S1;
                        c.V0 = temp_v1_33 << ((int)temp_v0_33 & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, (int)temp_v0_33 & 31, c.V0, temp_v1_33);
                    }
                    uint temp_v0_34 = c.V0;
                    uint temp_v1_34 = c.V1;
                    c.V0 = temp_v0_34 + temp_v1_34;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_34, temp_v1_34);
                    // Each frame entry holds a signed first offset [0] and signed second offset
                    // [1], added to the anchor halves that go to record offsets 0x04 and 0x06, an
                    // index [2] into the 57-entry table at SP+0x88, and a flag byte [3].
                    c.S0 = (uint)(sbyte)memory.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    c.S4 = (uint)(sbyte)memory.ReadU8(c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                    c.S2 = memory.ReadU8(c.V0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    c.S3 = memory.ReadU8(c.V0 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                    // When the byte at object+6 is non-zero the first offset is negated, placing
                    // the sprite on the other side of the anchor along that axis; the same byte
                    // already set bit 23 and up of the attribute.
                    c.V0 = memory.ReadU8(c.S6 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        uint temp_v0_35 = c.S2;
                        c.V1 = c.S2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_35);
                    } else {
                        uint temp_v0_36 = c.S2;
                        c.V1 = c.S2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_36);
                        uint temp_v0_37 = 0;
                        uint temp_v1_37 = c.S0;
                        c.S0 = temp_v0_37 - temp_v1_37;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, temp_v0_37, temp_v1_37);
                    }
                    // A2 points at the table entry S2*4 bytes into SP+0x88. Half of its bytes [2]
                    // and [3] is taken off the two offsets, which centres the sprite's size on the
                    // offset point. Example: size 16 by 24 with offsets (3, -5) gives 3 - 8 = -5
                    // and -5 - 12 = -17.
                    uint temp_v0_38 = c.SP;
                    c.V0 = c.SP + 0x88;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_38);
                    uint temp_v0_39 = c.V0;
                    uint temp_v1_39 = c.V1;
                    c.A2 = temp_v0_39 + temp_v1_39;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, temp_v0_39, temp_v1_39);
                    c.V0 = memory.ReadU8(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = memory.ReadU8(c.A2 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint temp_v0_40 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_40);
                    uint temp_v0_41 = c.S0;
                    uint temp_v1_41 = c.V0;
                    c.S0 = temp_v0_41 - temp_v1_41;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_v0_41, temp_v1_41);
                    uint temp_v0_42 = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, temp_v0_42);
                    // Flag bit 0 toggles attribute bit 23 with an XOR of 0x800000, so with
                    // object+6 = 1 the base 0x00800040 becomes 0x00000040; bit 1 ORs in 0x400000.
                    // Both branches make the same second-offset subtraction.
                    uint temp_v0_43 = c.S3;
                    c.V0 = c.S3 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)1, c.V0, temp_v0_43);
                    if (c.V0 == 0) {
                        uint temp_v0_44 = c.S4;
                        uint temp_v1_44 = c.V1;
                        c.S4 = temp_v0_44 - temp_v1_44;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 20, 3, c.S4, temp_v0_44, temp_v1_44);
                    } else {
                        uint temp_v0_45 = c.S4;
                        uint temp_v1_45 = c.V1;
                        c.S4 = temp_v0_45 - temp_v1_45;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 20, 3, c.S4, temp_v0_45, temp_v1_45);
                        c.V0 = memory.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                        c.V1 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint temp_v0_46 = c.V0;
                        uint temp_v1_46 = c.V1;
                        c.V0 = temp_v0_46 ^ temp_v1_46;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_46, temp_v1_46);
                        memory.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    uint temp_v0_47 = c.S3;
                    c.V0 = c.S3 & 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)2, c.V0, temp_v0_47);
                    if (c.V0 == 0) {
                        c.V1 = 0x400000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = 0x400000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = memory.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                        uint temp_v0_48 = c.V0;
                        uint temp_v1_48 = c.V1;
                        c.V0 = temp_v0_48 | temp_v1_48;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_48, temp_v1_48);
                        memory.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    // Fills the record: entry bytes [0] and [1] go to offsets 0x0E and 0x0F,
                    // anchor half plus offset to 0x04 and 0x06, and size bytes [2] and [3] to 0x08
                    // and 0x0A. The anchor halves are read zero-extended, but only the low 16 bits
                    // of each sum are stored, so sign extension would give the same bytes.
                    c.V0 = memory.ReadU8(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = memory.ReadU16(c.SP + 0x174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372u, c.V1);
                    uint temp_v0_49 = c.SP;
                    c.A0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_49);
                    memory.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.A1 = memory.ReadU8(c.A2 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.V0 = memory.ReadU16(c.SP + 0x170);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                    uint temp_v0_50 = c.V1;
                    uint temp_v1_50 = c.S4;
                    c.V1 = temp_v0_50 + temp_v1_50;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, temp_v0_50, temp_v1_50);
                    memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    uint temp_v0_51 = c.V0;
                    uint temp_v1_51 = c.S0;
                    c.V0 = temp_v0_51 + temp_v1_51;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_51, temp_v1_51);
                    memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    memory.WriteU8(c.SP + 0x1F, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A1);
                    c.V0 = memory.ReadU8(c.A2 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = memory.ReadU8(c.A2 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Draw call arguments: A0 = the record at SP+0x10, A1 = the A0 value kept in
                    // FP, A2 = 0xE.
                    c.A2 = 0xEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 0x8010C4E4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // Bit 0x200 in the object's word at +0x90 skips the companion sprite. Every
                    // route out of this block leaves S1 = 0, S4 = 0 and S7 = 0x20, the row
                    // counter, row offset and column wrap value the grid loop starts from.
                    c.V0 = memory.ReadU32(c.S6 + 0x90);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 144u, c.V0);
                    uint temp_v0_52 = c.V0;
                    c.V0 = c.V0 & 0x200;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, temp_v0_52);
                    if (c.V0 != 0) {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.S7 = 0x20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                        c.S4 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, c.S4);
                    } else {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        // The companion sprite is drawn when the byte at object+9 is 0, or when it
                        // is 1 and bit 0 of the object's word at +0xB0 is clear; any other byte
                        // value skips it.
                        c.V1 = memory.ReadU8(c.S6 + 9);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == 0 || c.V1 == c.V0) {
                            bool skipDraw = false;
                            // skipDraw can only become true when the byte is 1; the byte-0 route
                            // always draws.
                            if (c.V1 != 0) {
                                c.S7 = 0x20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                c.V0 = memory.ReadU32(c.S6 + 0xB0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 176u, c.V0);
                                uint temp_v0_53 = c.V0;
                                c.V0 = c.V0 & 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_53);
                                c.S4 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, c.S4);
                                skipDraw = c.V0 != 0;
                            }
                            if (!skipDraw) {
                                // The companion is placed around the object's own anchor: the
                                // attribute is rebuilt from object+6 with no flag bits, and
                                // func_80028638 runs again on the object's +0x58/+0x5C words,
                                // replacing the anchor values the first sprite used.
                                c.V0 = memory.ReadU8(c.S6 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint temp_v0_54 = c.SP;
                                c.A2 = c.SP + 0x170;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)368, c.A2, temp_v0_54);
                                uint temp_v0_55 = c.V0;
                                c.V0 = c.V0 << 0x17;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_55);
                                uint temp_v0_56 = c.V0;
                                c.V0 = c.V0 | 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_56);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                c.A0 = memory.ReadU32(c.S6 + 0x58);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 88u, c.A0);
                                c.A1 = memory.ReadU32(c.S6 + 0x5C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 92u, c.A1);
                                uint temp_v0_57 = c.SP;
                                c.A3 = c.SP + 0x174;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)372, c.A3, temp_v0_57);
                                c.RA = 0x8010C548u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                c.V0 = 0x1Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                                c.V0 = 0x20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                                c.V0 = 0x1E5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                // Adds the signed halfwords at 0x80120CEA and 0x80120CEC to the
                                // two anchor words; the first sum is written back here and the
                                // second in either branch below.
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0xCEA);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 3306u, c.V1);
                                c.V0 = memory.ReadU32(c.SP + 0x170);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 368u, c.V0);
                                c.S1 = memory.ReadU32(c.S6 + 0x74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S6 + 116u, c.S1);
                                uint temp_v0_58 = c.V0;
                                uint temp_v1_58 = c.V1;
                                c.V0 = temp_v0_58 + temp_v1_58;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_58, temp_v1_58);
                                memory.WriteU32(c.SP + 0x170, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 368u, c.V0);
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0xCEC);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 3308u, c.V1);
                                c.V0 = memory.ReadU32(c.SP + 0x174);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 372u, c.V0);
                                // The object's word at +0x94 picks the companion tables: non-zero
                                // uses 0x80117A60 with extra offsets from SP+0x58, zero uses
                                // 0x80117A50 with extra offsets from SP+0x50. Both are indexed by
                                // the object's word at +0x74 (S1), in 4-byte entries for the frame
                                // table and single bytes for the extra offsets.
                                c.A0 = memory.ReadU32(c.S6 + 0x94);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 148u, c.A0);
                                uint temp_v0_59 = c.V0;
                                uint temp_v1_59 = c.V1;
                                c.V0 = temp_v0_59 + temp_v1_59;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_59, temp_v1_59);
                                if (c.A0 != 0) {
                                    memory.WriteU32(c.SP + 0x174, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 372u, c.V0);
                                    c.V0 = 0x80110000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    uint temp_v0_60 = c.V0;
                                    c.V0 = c.V0 + 0x7A60;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31328, c.V0, temp_v0_60);
                                    uint temp_v0_61 = c.S1;
                                    c.V1 = c.S1 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, temp_v0_61);
                                    uint temp_v0_62 = c.V1;
                                    uint temp_v1_62 = c.V0;
                                    c.V1 = temp_v0_62 + temp_v1_62;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v0_62, temp_v1_62);
                                    c.S0 = (uint)(sbyte)memory.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                                    c.S4 = (uint)(sbyte)memory.ReadU8(c.V1 + 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                                    c.V0 = memory.ReadU8(c.S6 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.S2 = memory.ReadU8(c.V1 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                                    // A signed extra byte is added to the first offset when
                                    // object+6 is 0 and subtracted otherwise; the table's own
                                    // offset is not negated here. S1 values 0 to 3 stay within the
                                    // four bytes copied for this table.
                                    if (c.V0 == 0) {
                                        uint temp_v0_63 = c.SP;
                                        uint temp_v1_63 = c.S1;
                                        c.V0 = temp_v0_63 + temp_v1_63;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, temp_v0_63, temp_v1_63);
                                        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x58);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint temp_v0_64 = c.S0;
                                        uint temp_v1_64 = c.V0;
                                        c.S0 = temp_v0_64 + temp_v1_64;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_v0_64, temp_v1_64);
                                    } else {
                                        uint temp_v0_65 = c.SP;
                                        uint temp_v1_65 = c.S1;
                                        c.V0 = temp_v0_65 + temp_v1_65;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, temp_v0_65, temp_v1_65);
                                        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x58);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint temp_v0_66 = c.S0;
                                        uint temp_v1_66 = c.V0;
                                        c.S0 = temp_v0_66 - temp_v1_66;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_v0_66, temp_v1_66);
                                    }
                                } else {
                                    memory.WriteU32(c.SP + 0x174, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 372u, c.V0);
                                    c.V0 = 0x80110000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    uint temp_v0_67 = c.V0;
                                    c.V0 = c.V0 + 0x7A50;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31312, c.V0, temp_v0_67);
                                    uint temp_v0_68 = c.S1;
                                    c.V1 = c.S1 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, temp_v0_68);
                                    uint temp_v0_69 = c.V1;
                                    uint temp_v1_69 = c.V0;
                                    c.V1 = temp_v0_69 + temp_v1_69;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v0_69, temp_v1_69);
                                    c.S0 = (uint)(sbyte)memory.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                                    c.S4 = (uint)(sbyte)memory.ReadU8(c.V1 + 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                                    c.V0 = memory.ReadU8(c.S6 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.S2 = memory.ReadU8(c.V1 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                                    if (c.V0 == 0) {
                                        uint temp_v0_70 = c.SP;
                                        uint temp_v1_70 = c.S1;
                                        c.V0 = temp_v0_70 + temp_v1_70;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, temp_v0_70, temp_v1_70);
                                        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x50);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint temp_v0_71 = c.S0;
                                        uint temp_v1_71 = c.V0;
                                        c.S0 = temp_v0_71 + temp_v1_71;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_v0_71, temp_v1_71);
                                    } else {
                                        uint temp_v0_72 = c.SP;
                                        uint temp_v1_72 = c.S1;
                                        c.V0 = temp_v0_72 + temp_v1_72;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, temp_v0_72, temp_v1_72);
                                        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x50);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint temp_v0_73 = c.S0;
                                        uint temp_v1_73 = c.V0;
                                        c.S0 = temp_v0_73 - temp_v1_73;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, temp_v0_73, temp_v1_73);
                                    }
                                }
                                // No half-size centring and no flag bits are applied to this
                                // sprite; the entry's size bytes go straight to offsets 0x08 and
                                // 0x0A, and the draw again uses A2 = 0xE.
                                uint temp_v0_74 = c.S2;
                                c.V0 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, temp_v0_74);
                                uint temp_v0_75 = c.SP;
                                c.A2 = c.SP + 0x88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)136, c.A2, temp_v0_75);
                                uint temp_v0_76 = c.A2;
                                uint temp_v1_76 = c.V0;
                                c.A2 = temp_v0_76 + temp_v1_76;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, temp_v0_76, temp_v1_76);
                                c.V0 = memory.ReadU8(c.A2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = memory.ReadU16(c.SP + 0x174);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372u, c.V1);
                                uint temp_v0_77 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_77);
                                memory.WriteU8(c.SP + 0x1E, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                c.A1 = memory.ReadU8(c.A2 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                c.V0 = memory.ReadU16(c.SP + 0x170);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                                uint temp_v0_78 = c.V1;
                                uint temp_v1_78 = c.S4;
                                c.V1 = temp_v0_78 + temp_v1_78;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, temp_v0_78, temp_v1_78);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                uint temp_v0_79 = c.V0;
                                uint temp_v1_79 = c.S0;
                                c.V0 = temp_v0_79 + temp_v1_79;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_79, temp_v1_79);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                memory.WriteU8(c.SP + 0x1F, (byte)c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A1);
                                c.V0 = memory.ReadU8(c.A2 + 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                c.V0 = memory.ReadU8(c.A2 + 3);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A2 = 0xEu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                c.RA = 0x8010C668u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Sets the grid loop's starting state, the same values the routes
                                // that skip the companion set.
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                c.S7 = 0x20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                                c.S4 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, c.S4);
                            }
                        } else {
                            c.S7 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                            c.S4 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, c.S4);
                        }
                    }
                    // The 24-byte grid record at SP+0x38 gets its constant bytes once: 5 at
                    // SP+0x3B and 0x28 at SP+0x3F. The loop rewrites the other fields for every
                    // cell.
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU8(c.SP + 0x3B, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.V0);
                    c.V0 = 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU8(c.SP + 0x3F, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.V0);
                    // Outer loop over 14 rows, S1 = 0..13. S4 advances 0x110 (272) bytes per row,
                    // so a row spans 34 eight-byte cells, of which 32 are read.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The signed halfword at 0x8011FDF0 sets the starting value index S0 for
                        // each row: 0 keeps S0 = 0, any other value v gives 32 - v. Example: v = 5
                        // starts at 27, so column 5 is the first to use index 0 after the wrap.
                        uint address1 = c.V0 - 0x210u;
                        c.V0 = (uint)(short)memory.ReadU16(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                        if (c.V0 == 0) {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        } else {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            uint temp_v0_80 = c.S7;
                            uint temp_v1_80 = c.V0;
                            c.S0 = temp_v0_80 - temp_v1_80;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 23, 2, c.S0, temp_v0_80, temp_v1_80);
                        }
                        // Inner loop over 32 columns, S2 = 0..31; S5 holds the row's byte offset
                        // and V0 = S2*8 the column's.
                        c.S2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        c.S5 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 20, c.S5);
                        uint temp_v0_81 = c.S2;
                        c.V0 = c.S2 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, temp_v0_81);
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Cell address = 0x8011FE00 + row offset + column*8; its words at
                            // +0x10 and +0x14 are stored to SP+0x170 and SP+0x174 and read back as
                            // halfwords. Example: row 1, column 2 reads the words at 0x8011FF30
                            // and 0x8011FF34.
                            uint temp_v0_82 = c.V0;
                            uint temp_v1_82 = c.S5;
                            c.V0 = temp_v0_82 + temp_v1_82;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, temp_v0_82, temp_v1_82);
                            c.T2 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                            uint temp_v0_83 = c.T2;
                            c.T2 = c.T2 - 0x200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)-512), c.T2, temp_v0_83);
                            uint temp_v0_84 = c.V0;
                            uint temp_v1_84 = c.T2;
                            c.V0 = temp_v0_84 + temp_v1_84;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, temp_v0_84, temp_v1_84);
                            c.V1 = memory.ReadU32(c.V0 + 0x10);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16u, c.V1);
                            uint address2 = c.V0 + 0x14;
                            c.V0 = memory.ReadU32(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                            memory.WriteU32(c.SP + 0x174, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 372u, c.V0);
                            uint temp_v0_85 = c.SP;
                            uint temp_v1_85 = c.S0;
                            c.V0 = temp_v0_85 + temp_v1_85;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, temp_v0_85, temp_v1_85);
                            memory.WriteU32(c.SP + 0x170, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 368u, c.V1);
                            // The byte at SP+0x68+S0 minus the row number goes to SP+0x3C. Only
                            // the low byte is stored, so a result below zero wraps: 3 - 5 stores
                            // 0xFE.
                            c.A0 = memory.ReadU8(c.V0 + 0x68);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.V0 = memory.ReadU16(c.SP + 0x170);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                            c.V1 = memory.ReadU16(c.SP + 0x174);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372u, c.V1);
                            uint temp_v0_86 = c.A0;
                            uint temp_v1_86 = c.S1;
                            c.S3 = temp_v0_86 - temp_v1_86;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 4, 17, c.S3, temp_v0_86, temp_v1_86);
                            uint temp_v0_87 = c.V0;
                            // The halfword pairs at SP+0x40..0x4E receive the corners (x, y),
                            // (x+2, y), (x, y+2) and (x+2, y+2), where x and y are the cell's two
                            // halfwords, so every cell is a 2 by 2 square.
                            c.A0 = c.V0 + 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)2, c.A0, temp_v0_87);
                            memory.WriteU16(c.SP + 0x40, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 64u, c.V0);
                            memory.WriteU16(c.SP + 0x48, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 72u, c.V0);
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint address3 = c.V0 + 0xCE0;
                            c.V0 = (uint)(short)memory.ReadU16(address3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                            // The bytes at SP+0x3D and SP+0x3E are cleared for every cell.
                            memory.WriteU8(c.SP + 0x3D, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61u, 0u);
                            memory.WriteU8(c.SP + 0x3E, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62u, 0u);
                            memory.WriteU16(c.SP + 0x42, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 66u, c.V1);
                            memory.WriteU16(c.SP + 0x46, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 70u, c.V1);
                            uint temp_v0_88 = c.V1;
                            c.V1 = c.V1 + 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, temp_v0_88);
                            memory.WriteU8(c.SP + 0x3C, (byte)c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.S3);
                            memory.WriteU16(c.SP + 0x44, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 68u, c.A0);
                            memory.WriteU16(c.SP + 0x4A, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 74u, c.V1);
                            memory.WriteU16(c.SP + 0x4C, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 76u, c.A0);
                            // The third argument depends on the signed halfword at 0x80120CE0:
                            // below 2 gives 0x11, otherwise 0xE. The record passed is the same
                            // either way.
                            uint temp_v0_89 = c.V0;
                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, temp_v0_89);
                            if (c.V0 != 0) {
                                memory.WriteU16(c.SP + 0x4E, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 78u, c.V1);
                                uint temp_v0_90 = c.SP;
                                c.A0 = c.SP + 0x38;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, temp_v0_90);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                c.A2 = 0x11u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            } else {
                                memory.WriteU16(c.SP + 0x4E, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 78u, c.V1);
                                uint temp_v0_91 = c.SP;
                                c.A0 = c.SP + 0x38;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, temp_v0_91);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                c.A2 = 0xEu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            }
                            // S0 is advanced before the call; as a saved register it keeps its
                            // value across GsSortPoly.
                            uint temp_v0_92 = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_v0_92);
                            c.RA = 0x8010C748u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GsSortPoly(c, m);
                            // S0 wraps to 0 only when it equals S7 (32) exactly, so it stays
                            // within 0..31 only when its start was in that range, which holds for
                            // a starting halfword of 0 or of 1 to 32.
                            if (c.S0 == c.S7) {
                                c.S0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            }
                            uint temp_v0_93 = c.S2;
                            c.S2 = c.S2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, temp_v0_93);
                            uint temp_v0_94 = c.S2;
                            // The row ends after column 31.
                            c.V0 = (uint)((int)c.S2 < 32 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)32, c.V0, temp_v0_94);
                            if (c.V0 == 0) {
                                break;
                            }
                            uint temp_v0_95 = c.S2;
                            c.V0 = c.S2 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, temp_v0_95);
                        }
                        uint temp_v0_96 = c.S2;
                        c.V0 = c.S2 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 3, c.V0, temp_v0_96);
                        uint temp_v0_97 = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_v0_97);
                        uint temp_v0_98 = c.S1;
                        // The grid ends after row 13; otherwise the next row starts 0x110 bytes
                        // further on.
                        c.V0 = (uint)((int)c.S1 < 14 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)14, c.V0, temp_v0_98);
                        if (c.V0 == 0) {
                            break;
                        }
                        uint temp_v0_99 = c.S4;
                        c.S4 = c.S4 + 0x110;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)272, c.S4, temp_v0_99);
                    }
                    uint temp_v0_100 = c.S4;
                    c.S4 = c.S4 + 0x110;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)272, c.S4, temp_v0_100);
                    // Bit 0x1000 in the object's word at +0x90 adds an overlay around the point
                    // given by the halfwords at 0x80120CF0 and 0x80120CF2, starting from attribute
                    // 0x40 and offset 0x0C = 0x1C. The signed halfword at 0x8011FDF6 chooses the
                    // form: 8 gives one sprite from a frame table; otherwise the halfword at
                    // 0x8011FDEA chooses between one 32 by 32 GsSortFastSprite (value 4) and four
                    // 16 by 16 sprites.
                    c.V0 = memory.ReadU32(c.S6 + 0x90);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 144u, c.V0);
                    uint temp_v0_101 = c.V0;
                    c.V0 = c.V0 & 0x1000;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4096, c.V0, temp_v0_101);
                    if (c.V0 != 0) {
                        c.V0 = 0x1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 0x40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = (uint)(short)memory.ReadU16(c.V0 - 0x20Au);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 522u, c.V1);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.T1 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The signed halfword at 0x8011FDEA indexes the table at 0x801179EC in
                            // 4-byte entries; byte [2] picks the image entry at SP+0x88 and byte
                            // [3] supplies the flag bits.
                            c.S1 = (uint)(short)memory.ReadU16(c.V0 - 0x216u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.V0 - 534u, c.S1);
                            c.V0 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                            c.V0 = 0x1E9u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            uint temp_v0_102 = c.V1;
                            c.V1 = c.V1 + 0x79EC;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)31212, c.V1, temp_v0_102);
                            memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                            uint temp_v0_103 = c.S1;
                            c.V0 = c.S1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, temp_v0_103);
                            uint temp_v0_104 = c.V0;
                            uint temp_v1_104 = c.V1;
                            c.V0 = temp_v0_104 + temp_v1_104;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_104, temp_v1_104);
                            c.S0 = (uint)(sbyte)memory.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                            c.S4 = (uint)(sbyte)memory.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                            c.S3 = memory.ReadU8(c.V0 + 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                            c.S2 = memory.ReadU8(c.V0 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                            uint temp_v0_105 = c.S3;
                            c.V0 = c.S3 & 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)1, c.V0, temp_v0_105);
                            // Flag bit 0 replaces the attribute with 0x00800040 (bit 23 plus the
                            // 0x40 base), and bit 1 ORs in 0x400000; with neither bit the
                            // attribute stays 0x40.
                            if (c.V0 == 0) {
                                c.V0 = 0x800000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 0x800000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint temp_v0_106 = c.V0;
                                c.V0 = c.V0 | 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_106);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            }
                            uint temp_v0_107 = c.S3;
                            c.V0 = c.S3 & 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)2, c.V0, temp_v0_107);
                            if (c.V0 == 0) {
                                c.V1 = 0x400000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            } else {
                                c.V1 = 0x400000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V0 = memory.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                uint temp_v0_108 = c.V0;
                                uint temp_v1_108 = c.V1;
                                c.V0 = temp_v0_108 | temp_v1_108;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_108, temp_v1_108);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            }
                            // Arguments: the record, the kept A0 value and A2 = 0xF. The image
                            // entry supplies only bytes [0] and [1]; the size is fixed at 16 by 16
                            // below.
                            uint temp_v0_109 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_109);
                            c.A1 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                            uint temp_v0_110 = c.S2;
                            c.V1 = c.S2 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_110);
                            uint temp_v0_111 = c.SP;
                            c.V0 = c.SP + 0x88;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_111);
                            uint temp_v0_112 = c.V0;
                            uint temp_v1_112 = c.V1;
                            c.V0 = temp_v0_112 + temp_v1_112;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_112, temp_v1_112);
                            c.A2 = 0xFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V1 = memory.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A3 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                            memory.WriteU8(c.SP + 0x1E, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                            c.V1 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // Position = overlay point + the entry's signed offsets; both halves
                            // are read zero-extended, and only the low 16 bits of each sum are
                            // stored.
                            c.T0 = memory.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                            c.V0 = memory.ReadU16(c.V1 + 0xCF0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3312u, c.V0);
                            c.V1 = memory.ReadU16(c.A3 + 0xCF2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 3314u, c.V1);
                            uint temp_v0_113 = c.V0;
                            uint temp_v1_113 = c.S0;
                            c.V0 = temp_v0_113 + temp_v1_113;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_113, temp_v1_113);
                            uint temp_v0_114 = c.V1;
                            uint temp_v1_114 = c.S4;
                            c.V1 = temp_v0_114 + temp_v1_114;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, temp_v0_114, temp_v1_114);
                            memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                            c.V0 = 0x10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                            memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            memory.WriteU8(c.SP + 0x1F, (byte)c.T0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
                            c.RA = 0x8010C86Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        } else {
                            // Not 8: offset 0x10 gets T1 = 32 in both remaining forms, and offset
                            // 0x12 gets 0x1E7 here, which the four-sprite form replaces with
                            // 0x1E8.
                            c.T1 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            c.V0 = 0x1E7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = (uint)(short)memory.ReadU16(c.V0 - 0x216u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 534u, c.V1);
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // A value of 4 at 0x8011FDEA selects the single 32 by 32 sprite; T1 =
                            // 32 also serves as its width and height.
                            if (c.V1 == c.V0) {
                                memory.WriteU16(c.SP + 0x20, (ushort)c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 32u, c.T1);
                                uint temp_v0_115 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_115);
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // The signed halfword at 0x8011FDEE plus 45 selects the image
                                // entry; with 57 entries, values 0 to 11 stay inside the table.
                                uint address4 = c.V0 - 0x212u;
                                c.V0 = (uint)(short)memory.ReadU16(address4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                uint temp_v0_116 = c.V0;
                                c.S2 = c.V0 + 0x2D;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)45, c.S2, temp_v0_116);
                                uint temp_v0_117 = c.S2;
                                c.V1 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_117);
                                uint temp_v0_118 = c.SP;
                                c.V0 = c.SP + 0x88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_118);
                                uint temp_v0_119 = c.V0;
                                uint temp_v1_119 = c.V1;
                                c.V0 = temp_v0_119 + temp_v1_119;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_119, temp_v1_119);
                                c.V1 = memory.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A3 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                memory.WriteU8(c.SP + 0x1E, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                                c.V1 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.T0 = memory.ReadU8(c.V0 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.V0 = memory.ReadU16(c.V1 + 0xCF0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3312u, c.V0);
                                c.V1 = memory.ReadU16(c.A3 + 0xCF2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 3314u, c.V1);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 24u, c.T1);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 26u, c.T1);
                                uint temp_v0_120 = c.V0;
                                // Subtracting 16 from both coordinates centres the 32 by 32 size
                                // on the overlay point: a point of (160, 120) gives a top-left of
                                // (144, 104).
                                c.V0 = c.V0 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, temp_v0_120);
                                uint temp_v0_121 = c.V1;
                                c.V1 = c.V1 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, temp_v0_121);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                memory.WriteU8(c.SP + 0x1F, (byte)c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
                                c.RA = 0x8010CA08u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Unlike the other draws, this one goes through GsSortFastSprite,
                                // with the same record and A2 = 0xF.
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            } else {
                                // Four-sprite form: the halfword at 0x8011FDEA plus 41 picks one
                                // image entry, drawn four times at 16 by 16 around the overlay
                                // point.
                                memory.WriteU16(c.SP + 0x20, (ushort)c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 32u, c.T1);
                                uint temp_v0_122 = c.V1;
                                // With 57 entries, halfword values 0 to 15 keep the index 41 + v
                                // inside the table.
                                c.S2 = c.V1 + 0x29;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, (short)41, c.S2, temp_v0_122);
                                uint temp_v0_123 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_123);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                c.V0 = 0x1E8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint temp_v0_124 = c.S2;
                                c.V1 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_124);
                                memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                uint temp_v0_125 = c.SP;
                                c.V0 = c.SP + 0x88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_125);
                                uint temp_v0_126 = c.V0;
                                uint temp_v1_126 = c.V1;
                                c.V0 = temp_v0_126 + temp_v1_126;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_126, temp_v1_126);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                // S1 and S2 hold the base 0x80120000, and S0 holds 16, in saved
                                // registers so the values survive the GsSortFlipSprite calls
                                // between the four copies.
                                c.S1 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                                c.V1 = memory.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.S2 = 0x80120000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                                memory.WriteU8(c.SP + 0x1E, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                                c.A3 = memory.ReadU8(c.V0 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                c.V0 = memory.ReadU16(c.S1 + 0xCF0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 3312u, c.V0);
                                c.V1 = memory.ReadU16(c.S2 + 0xCF2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 3314u, c.V1);
                                c.S0 = 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                uint temp_v0_127 = c.V0;
                                c.V0 = c.V0 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, temp_v0_127);
                                uint temp_v0_128 = c.V1;
                                c.V1 = c.V1 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, temp_v0_128);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                memory.WriteU8(c.SP + 0x1F, (byte)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
                                // First copy: attribute 0x40, placed 16 before the point on both
                                // axes.
                                c.RA = 0x8010C8F4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                uint temp_v0_129 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_129);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                // Second copy: the attribute read back from SP+0x10 gets bit 23
                                // (0x800000, kept in S3), and the copy sits at the point's first
                                // coordinate and 16 before its second.
                                c.V0 = memory.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                c.A3 = memory.ReadU16(c.S1 + 0xCF0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 3312u, c.A3);
                                c.V1 = memory.ReadU16(c.S2 + 0xCF2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 3314u, c.V1);
                                c.S3 = 0x800000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                uint temp_v0_130 = c.V0;
                                uint temp_v1_130 = c.S3;
                                c.V0 = temp_v0_130 | temp_v1_130;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, temp_v0_130, temp_v1_130);
                                uint temp_v0_131 = c.V1;
                                c.V1 = c.V1 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, temp_v0_131);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                c.RA = 0x8010C930u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                uint temp_v0_132 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_132);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                // Third copy: bit 22 (0x400000) is added as well, giving
                                // 0x00C00040, placed at the point itself.
                                c.V0 = memory.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                c.A3 = memory.ReadU16(c.S1 + 0xCF0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 3312u, c.A3);
                                c.T0 = memory.ReadU16(c.S2 + 0xCF2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S2 + 3314u, c.T0);
                                c.V1 = 0x400000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                uint temp_v0_133 = c.V0;
                                uint temp_v1_133 = c.V1;
                                c.V0 = temp_v0_133 | temp_v1_133;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_133, temp_v1_133);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 22u, c.T0);
                                c.RA = 0x8010C968u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                uint temp_v0_134 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_134);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                // Fourth copy: XOR with S3 clears bit 23 again, leaving
                                // 0x00400040, placed 16 before the point's first coordinate and at
                                // its second. Together the four copies tile a 32 by 32 square
                                // whose inner corners meet at the point.
                                c.V0 = memory.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                c.V1 = memory.ReadU16(c.S2 + 0xCF2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 3314u, c.V1);
                                uint temp_v0_135 = c.V0;
                                uint temp_v1_135 = c.S3;
                                c.V0 = temp_v0_135 ^ temp_v1_135;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, temp_v0_135, temp_v1_135);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                c.V0 = memory.ReadU16(c.S1 + 0xCF0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 3312u, c.V0);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                uint temp_v0_136 = c.V0;
                                c.V0 = c.V0 - 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, temp_v0_136);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                c.RA = 0x8010C9A0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            }
                        }
                    }
                } else {
                    // Path for object+5 = 0xFE: draws one 16 by 16 sprite centred on the object's
                    // own anchor from the first func_80028638 call, with offset 0x0C set to 0x1C.
                    // When the object's word at +0x94 is 6 and its word at +0x74 is 4 or more, an
                    // extra sprite is drawn first.
                    c.A2 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                    c.V1 = memory.ReadU8(c.S6 + 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool skipDraw = false;
                    // The drawing is skipped only when the byte at object+9 is 1 and bit 0 of the
                    // object's word at +0xB0 is set.
                    if (c.V1 != c.V0) {
                        c.V0 = 0x1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = memory.ReadU32(c.S6 + 0xB0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 176u, c.V0);
                        uint temp_v0_137 = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_137);
                        skipDraw = c.V0 != 0;
                        if (!skipDraw) {
                            c.V0 = 0x1Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                    if (!skipDraw) {
                        // S1 = the object's word at +0x74 picks the image; S0 = 0x20 keeps the
                        // value for offset 0x10, and the attribute base is rebuilt from object+6
                        // as in the main path.
                        c.S1 = memory.ReadU32(c.S6 + 0x74);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S6 + 116u, c.S1);
                        c.S0 = 0x20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V1 = memory.ReadU8(c.S6 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x1E6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU16(c.SP + 0x20, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32u, c.S0);
                        memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        uint temp_v0_138 = c.V1;
                        c.V1 = c.V1 << 0x17;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, temp_v0_138);
                        uint temp_v0_139 = c.V1;
                        c.V1 = c.V1 | 0x40;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, temp_v0_139);
                        memory.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                        c.V1 = memory.ReadU32(c.S6 + 0x94);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 148u, c.V1);
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // If the object's word at +0x94 is not 6, the image entry is S1 + 32 in
                        // the SP+0x88 table; S1 = 3 uses entry 35, 140 bytes in.
                        if (c.V1 != c.V0) {
                            uint temp_v0_140 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_140);
                            uint temp_v0_141 = c.S1;
                            c.S1 = c.S1 + 0x20;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)32, c.S1, temp_v0_141);
                            c.A1 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                            uint temp_v0_142 = c.S1;
                            c.V1 = c.S1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, temp_v0_142);
                        } else {
                            uint temp_v0_143 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_143);
                            uint temp_v0_144 = c.S1;
                            // The comparison is signed. For S1 of 4 or more an extra sprite is
                            // drawn first; it still carries 0x1E6 at offset 0x12, since 0x1E7 is
                            // stored only after this draw.
                            c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, temp_v0_144);
                            if (c.V0 != 0) {
                                c.V0 = 0x1E7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 0x1E7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint temp_v0_145 = c.SP;
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_145);
                                uint temp_v0_146 = c.S1;
                                uint temp_v1_146 = c.SP;
                                c.V0 = temp_v0_146 + temp_v1_146;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 29, c.V0, temp_v0_146, temp_v1_146);
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                                // The extra sprite's image index is the byte at SP+0x5C+S1; S1 =
                                // 4, 5 and 6 read the three bytes copied to SP+0x60..0x62.
                                c.S2 = memory.ReadU8(c.V0 + 0x5C);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                                uint temp_v0_147 = c.SP;
                                c.V0 = c.SP + 0x88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_147);
                                uint temp_v0_148 = c.S2;
                                c.V1 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_148);
                                uint temp_v0_149 = c.V0;
                                uint temp_v1_149 = c.V1;
                                c.V0 = temp_v0_149 + temp_v1_149;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_149, temp_v1_149);
                                c.V1 = memory.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A2 = 0xDu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                memory.WriteU8(c.SP + 0x1E, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                                c.A3 = memory.ReadU8(c.V0 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                c.V0 = memory.ReadU16(c.SP + 0x170);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                                c.V1 = memory.ReadU16(c.SP + 0x174);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372u, c.V1);
                                uint temp_v0_150 = c.V0;
                                // Subtracting 8 from both anchor halves centres the 16 by 16
                                // sprite on the anchor.
                                c.V0 = c.V0 - 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, temp_v0_150);
                                uint temp_v0_151 = c.V1;
                                c.V1 = c.V1 - 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, temp_v0_151);
                                memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                c.V0 = 0x10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                memory.WriteU8(c.SP + 0x1F, (byte)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
                                c.RA = 0x8010C2E8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                c.V0 = 0x1E7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // Table at 0x80117A70 with 2-byte entries indexed by S1: byte [0] is
                            // the image index and byte [1] the flags. S1 = 3 reads 0x80117A76 and
                            // 0x80117A77.
                            c.V1 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            uint temp_v0_152 = c.V1;
                            c.V1 = c.V1 + 0x7A70;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)31344, c.V1, temp_v0_152);
                            memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                            uint temp_v0_153 = c.S1;
                            c.V0 = c.S1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, temp_v0_153);
                            uint temp_v0_154 = c.V0;
                            uint temp_v1_154 = c.V1;
                            c.V0 = temp_v0_154 + temp_v1_154;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_154, temp_v1_154);
                            memory.WriteU16(c.SP + 0x20, (ushort)c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32u, c.S0);
                            c.S3 = memory.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                            c.S2 = memory.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                            uint temp_v0_155 = c.S3;
                            c.V0 = c.S3 & 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)2, c.V0, temp_v0_155);
                            // Only flag bit 1 is applied on this route, ORing 0x400000 into the
                            // attribute; bit 0 is not checked.
                            if (c.V0 == 0) {
                                c.V1 = 0x400000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            } else {
                                c.V1 = 0x400000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V0 = memory.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                uint temp_v0_156 = c.V0;
                                uint temp_v1_156 = c.V1;
                                c.V0 = temp_v0_156 | temp_v1_156;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_156, temp_v1_156);
                                memory.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            }
                            uint temp_v0_157 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_157);
                            c.A1 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                            uint temp_v0_158 = c.S2;
                            c.V1 = c.S2 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, temp_v0_158);
                        }
                        // Shared draw for the 0xFE path: image bytes [0] and [1] to offsets 0x0E
                        // and 0x0F, anchor halves minus 8 to 0x04 and 0x06, size fixed at 16 by
                        // 16, third argument 0xD.
                        uint temp_v0_159 = c.SP;
                        c.V0 = c.SP + 0x88;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)136, c.V0, temp_v0_159);
                        uint temp_v0_160 = c.V0;
                        uint temp_v1_160 = c.V1;
                        c.V0 = temp_v0_160 + temp_v1_160;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_160, temp_v1_160);
                        c.V1 = memory.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A2 = 0xDu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        memory.WriteU8(c.SP + 0x1E, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                        c.A3 = memory.ReadU8(c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        c.V0 = memory.ReadU16(c.SP + 0x170);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                        c.V1 = memory.ReadU16(c.SP + 0x174);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 372u, c.V1);
                        uint temp_v0_161 = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, temp_v0_161);
                        uint temp_v0_162 = c.V1;
                        c.V1 = c.V1 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, temp_v0_162);
                        memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = 0x10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU16(c.SP + 0x16, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        memory.WriteU8(c.SP + 0x1F, (byte)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
                        c.RA = 0x8010C388u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            } else {
                // Path for object+5 = 0xFF: one 16 by 16 sprite placed from a frame table chosen
                // by the object's word at +0x94 (4 uses 0x801179DC, 3 uses 0x8011799C), skipped
                // under the same object+9 and +0xB0 rule as the 0xFE path.
                c.V0 = 0xFEu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = memory.ReadU8(c.S6 + 9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool skipDraw = false;
                if (c.V1 != c.V0) {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = memory.ReadU32(c.S6 + 0xB0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 176u, c.V0);
                    uint temp_v0_163 = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_163);
                    skipDraw = c.V0 != 0;
                    if (!skipDraw) {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                if (!skipDraw) {
                    c.V1 = memory.ReadU32(c.S6 + 0x94);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 148u, c.V1);
                    c.S1 = memory.ReadU32(c.S6 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S6 + 116u, c.S1);
                    // V0 is 4 on every route reaching this test, so it compares the object's word
                    // at +0x94 with 4.
                    if (c.V1 == c.V0) {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 0x20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 0x1E8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 0x1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint temp_v0_164 = c.V1;
                        c.V1 = c.V1 + 0x79DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)31196, c.V1, temp_v0_164);
                        memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        uint temp_v0_165 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, temp_v0_165);
                        uint temp_v0_166 = c.V0;
                        uint temp_v1_166 = c.V1;
                        c.V0 = temp_v0_166 + temp_v1_166;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_166, temp_v1_166);
                        // Entry layout as in the main path: signed offsets [0] and [1], image
                        // index [2] and flags [3]. On this route the first offset is not negated
                        // for object+6.
                        c.S0 = (uint)(sbyte)memory.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        c.S4 = (uint)(sbyte)memory.ReadU8(c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                        c.S2 = memory.ReadU8(c.V0 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                        c.S3 = memory.ReadU8(c.V0 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                        c.V0 = memory.ReadU8(c.S6 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint temp_v0_167 = c.V0;
                        c.V0 = c.V0 << 0x17;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_167);
                    } else {
                        // V0 = 3 for the next comparison; the value 3 selects the table at
                        // 0x8011799C.
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Any other value of the word at +0x94 only recomputes the attribute base
                        // from object+6 before the shared draw below.
                        if (c.V1 != c.V0) {
                            c.V0 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = memory.ReadU8(c.S6 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint temp_v0_168 = c.V0;
                            c.V0 = c.V0 << 0x17;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_168);
                        } else {
                            c.V0 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                            c.V0 = 0x1EBu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                            c.V0 = 0x1Du;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint temp_v0_169 = c.V0;
                            c.V0 = c.V0 + 0x799C;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31132, c.V0, temp_v0_169);
                            uint temp_v0_170 = c.S1;
                            c.V1 = c.S1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, temp_v0_170);
                            uint temp_v0_171 = c.V1;
                            uint temp_v1_171 = c.V0;
                            c.V1 = temp_v0_171 + temp_v1_171;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v0_171, temp_v1_171);
                            c.S0 = (uint)(sbyte)memory.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                            c.S4 = (uint)(sbyte)memory.ReadU8(c.V1 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                            c.S2 = memory.ReadU8(c.V1 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                            c.V0 = memory.ReadU8(c.S6 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.S3 = memory.ReadU8(c.V1 + 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                            // With table 3, a non-zero object+6 negates the first offset, as in
                            // the main path; the byte is then read again to rebuild the attribute
                            // base.
                            if (c.V0 == 0) {
                                uint temp_v0_172 = c.V0;
                                c.V0 = c.V0 << 0x17;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_172);
                            } else {
                                uint temp_v0_173 = c.V0;
                                c.V0 = c.V0 << 0x17;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_173);
                                uint temp_v0_174 = 0;
                                uint temp_v1_174 = c.S0;
                                c.S0 = temp_v0_174 - temp_v1_174;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, temp_v0_174, temp_v1_174);
                                c.V0 = memory.ReadU8(c.S6 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint temp_v0_175 = c.V0;
                                c.V0 = c.V0 << 0x17;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_175);
                            }
                        }
                    }
                    // Shared draw: attribute = base | 0x40, with flag bit 0 toggling bit 23 and
                    // bit 1 setting bit 22 as in the main path; position = anchor + offset - 8 on
                    // each axis, size 16 by 16, third argument 0xD.
                    uint temp_v0_176 = c.V0;
                    c.V1 = c.V0 | 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 2, (ushort)64, c.V1, temp_v0_176);
                    uint temp_v0_177 = c.S3;
                    c.V0 = c.S3 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)1, c.V0, temp_v0_177);
                    // With object+6 = 1 and flag bit 0 set, 0x00800040 XOR 0x800000 leaves
                    // 0x00000040.
                    if (c.V0 == 0) {
                        memory.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                    } else {
                        memory.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                        c.V0 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint temp_v0_178 = c.V1;
                        uint temp_v1_178 = c.V0;
                        c.V0 = temp_v0_178 ^ temp_v1_178;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, temp_v0_178, temp_v1_178);
                        memory.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    uint temp_v0_179 = c.S3;
                    c.V0 = c.S3 & 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)2, c.V0, temp_v0_179);
                    if (c.V0 == 0) {
                        c.V1 = 0x400000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = 0x400000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = memory.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                        uint temp_v0_180 = c.V0;
                        uint temp_v1_180 = c.V1;
                        c.V0 = temp_v0_180 | temp_v1_180;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_180, temp_v1_180);
                        memory.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    uint temp_v0_181 = c.SP;
                    c.A0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_v0_181);
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    uint temp_v0_182 = c.S2;
                    c.V0 = c.S2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, temp_v0_182);
                    uint temp_v0_183 = c.SP;
                    c.V1 = c.SP + 0x88;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)136, c.V1, temp_v0_183);
                    uint temp_v0_184 = c.V1;
                    uint temp_v1_184 = c.V0;
                    c.V1 = temp_v0_184 + temp_v1_184;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v0_184, temp_v1_184);
                    c.A2 = 0xDu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = memory.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint temp_v0_185 = c.S0;
                    // Example: anchor (100, 50) with offsets (4, -2) gives 100 + 4 - 8 = 96 and 50
                    // - 2 - 8 = 40.
                    c.A3 = c.S0 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, unchecked((short)-8), c.A3, temp_v0_185);
                    memory.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = memory.ReadU16(c.SP + 0x170);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 368u, c.V0);
                    c.T0 = memory.ReadU8(c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    uint temp_v0_186 = c.V0;
                    uint temp_v1_186 = c.A3;
                    c.V0 = temp_v0_186 + temp_v1_186;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, temp_v0_186, temp_v1_186);
                    memory.WriteU16(c.SP + 0x14, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = memory.ReadU16(c.SP + 0x174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 372u, c.V0);
                    uint temp_v0_187 = c.S4;
                    c.V1 = c.S4 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 20, unchecked((short)-8), c.V1, temp_v0_187);
                    memory.WriteU8(c.SP + 0x1F, (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
                    uint temp_v0_188 = c.V0;
                    uint temp_v1_188 = c.V1;
                    c.V0 = temp_v0_188 + temp_v1_188;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_188, temp_v1_188);
                    memory.WriteU16(c.SP + 0x16, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 0x8010C214u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
        }
        // Epilogue: restores RA, FP and S0-S7 from the slots the prologue filled, so every path,
        // including the early return on -1, hands these registers back as the caller left them.
        c.RA = memory.ReadU32(c.SP + 0x19C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 412u, c.RA);
        c.FP = memory.ReadU32(c.SP + 0x198);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 408u, c.FP);
        c.S7 = memory.ReadU32(c.SP + 0x194);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 404u, c.S7);
        c.S6 = memory.ReadU32(c.SP + 0x190);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 400u, c.S6);
        c.S5 = memory.ReadU32(c.SP + 0x18C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 396u, c.S5);
        c.S4 = memory.ReadU32(c.SP + 0x188);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 392u, c.S4);
        c.S3 = memory.ReadU32(c.SP + 0x184);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 388u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 0x180);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 384u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0x17C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 380u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x178);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 376u, c.S0);
        uint temp_v0_189 = c.SP;
        // Releases the same 0x1A0 bytes the prologue reserved, which restores SP to its value on
        // entry.
        c.SP = c.SP + 0x1A0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)416, c.SP, temp_v0_189);
    }
}
