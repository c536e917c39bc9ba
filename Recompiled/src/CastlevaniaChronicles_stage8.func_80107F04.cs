/*
 * Builds a record on the stack at SP+16 and hands it to GsSortFlipSprite up to three times per
 * call. Table entries, offsets and fixed values are chosen from a state block whose address
 * arrives in A1, and A0 is passed through unchanged as the second argument of every call. First,
 * eleven consecutive constant blocks are copied from offsets of one base address into the 368-byte
 * frame. Then func_80028638 is called with two words from the state block and pointers to SP+344
 * and SP+348, whose halfwords become the base positions of every record. A timed path runs while
 * S1+172 is set and S1+116 and S1+124 are clear; otherwise S1+116 selects a word from a five-entry
 * jump table, four values of which lead to cases here and the rest to Dispatcher.Call. Counters at
 * S1+144, S1+168 and S1+176 advance and wrap on the paths that use them, and when Pgxp.CpuTracking
 * is on each register and memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Inputs and outputs go through the register context rather than C# parameters. A0 is kept in
    /// S2 and passed as the second argument of every GsSortFlipSprite call. A1 is kept in S1 as the
    /// base of a state block: the offsets read are 6, 88, 92, 116, 124, 136, 144, 168, 172 and 176,
    /// and the offsets written are 16, 26 to 32, 144, 168, 172 and 176. The 368 bytes below the
    /// caller's SP are scratch for the whole call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107F04(CpuContext c, IMemory m) {
        // memory is the same object as m, cast to PSMemory so that the partial-word helpers such
        // as ReadWordLeft and WriteWordRight can be called. If m is some other IMemory the cast
        // throws InvalidCastException before anything is changed. The untyped m is what gets
        // forwarded to Interrupts.Poll, the callees and Dispatcher.Call.
        PSMemory memory = (PSMemory)m;
        uint temp_sp = c.SP;
        // Reserves the frame. SP+16..43 holds the record passed to GsSortFlipSprite. SP+56..343
        // holds copies of constant blocks, with a few unused gap bytes. SP+344 and SP+348 hold the
        // two values obtained through func_80028638. SP+352..367 holds the saved S0, S1, S2 and
        // RA.
        c.SP = c.SP - 368;
        // Each Pgxp.CpuTracking block reports the step just done to PgxpCpu, passing register
        // numbers and the values after and before. The numbering follows the usual MIPS order: 2
        // and 3 are V0 and V1, 4 to 7 are A0 to A3, 8 to 12 are T0 to T4, 16 to 18 are S0 to S2,
        // 29 is SP and 31 is RA. With tracking off these blocks are skipped and the computed
        // values do not change.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -368, c.SP, temp_sp);
        }
        // S2, S1, S0 and RA are written to the top 16 bytes of the frame before any of them is
        // overwritten. label_17 reloads them from these same slots, which is how the caller gets
        // them back as they were on entry.
        memory.WriteU32(c.SP + 360, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 360, c.S2);
        }
        // S2 holds the first argument for the whole method. A0 is needed again for copy
        // destinations and record pointers, so the argument has to live in another register. Each
        // GsSortFlipSprite call gets it back through A1.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 4, c.S2);
        }
        memory.WriteU32(c.SP + 356, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 356, c.S1);
        }
        // S1 keeps the state-block pointer because A1 is reused later as a scratch register and as
        // a call argument. Every field access and update below goes through S1.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        // V0 is loaded with the same upper-half base many times because V0 is reused in between.
        // Each table address is this base plus an offset, and the offsets run back to back: 2444,
        // 2448, 2456, 2480, 2492, 2520, 2532, 2544, 2640, 2652 and 2700, then the jump table at
        // 2708.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0 = c.V0;
        // V1 keeps the source address of the 96-byte block (base plus 2544) until the alignment
        // test that follows the small copies. Nothing between here and that test writes V1, so the
        // value stays valid across all the small copies.
        c.V1 = c.V0 + 2544;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, 2544, c.V1, temp_v0);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        memory.WriteU32(c.SP + 364, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 364, c.RA);
        }
        memory.WriteU32(c.SP + 352, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 352, c.S0);
        }
        uint temp_v0_2 = c.V0;
        // First block: 3 bytes at base+2444 go to SP+56..58. Each byte is loaded sign-extended,
        // but WriteU8 keeps only the low 8 bits, so every destination byte equals its source byte
        // whatever its top bit is.
        c.T4 = c.V0 + 2444;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2444, c.T4, temp_v0_2);
        }
        c.T1 = (uint)(sbyte)memory.ReadU8(c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = (uint)(sbyte)memory.ReadU8(c.T4 + 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = (uint)(sbyte)memory.ReadU8(c.T4 + 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        // All three loads finish before the first store, so T1, T2 and T3 act as a 3-byte buffer.
        // Later code reads these bytes back with ReadU8: SP+58 directly, and SP+56 plus an index
        // chosen by the counter lookup.
        memory.WriteU8(c.SP + 56, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 56, c.T1);
        }
        memory.WriteU8(c.SP + 57, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 57, c.T2);
        }
        memory.WriteU8(c.SP + 58, (byte)c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 58, c.T3);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_3 = c.V0;
        // Second block: 7 bytes from base+2448 go to SP+64..70. Cases label_4, label_5 and label_9
        // index this block with the counter at S1+176, which stays within 0 to 6, and use the byte
        // found there as an index into the 3-byte block at SP+56.
        c.T4 = c.V0 + 2448;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2448, c.T4, temp_v0_3);
        }
        // ReadWordLeft at address+3 followed by ReadWordRight at address+0 assembles a whole word
        // from an address that need not be a multiple of 4. The old register value is passed in
        // because each half replaces only part of it. After both halves, none of the old T1 bits
        // remain.
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // Source bytes 4 and 5 are moved one at a time because the block is 7 bytes long and only
        // its first 4 bytes fit a word move.
        c.T2 = (uint)(sbyte)memory.ReadU8(c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = (uint)(sbyte)memory.ReadU8(c.T4 + 5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        // The stores mirror the loads: WriteWordLeft at the highest byte address and
        // WriteWordRight at the lowest. Together they write exactly the four bytes SP+64..67.
        memory.WriteWordLeft(c.SP + 67, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 67, c.T1);
        }
        memory.WriteWordRight(c.SP + 64, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 64, c.T1);
        }
        memory.WriteU8(c.SP + 68, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 68, c.T2);
        }
        memory.WriteU8(c.SP + 69, (byte)c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 69, c.T3);
        }
        // T1 is reused for byte 6 only after its word has already been stored at SP+64..67.
        // Loading byte 6 any earlier would overwrite the word before it was saved. SP+71, between
        // this block and the next, is never written.
        c.T1 = (uint)(sbyte)memory.ReadU8(c.T4 + 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        memory.WriteU8(c.SP + 70, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 70, c.T1);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_4 = c.V0;
        // Third block: 24 bytes from base+2456 go to SP+72..95 in two rounds of three words.
        // label_5 reads it as 12 two-byte pairs at SP+72 plus twice the S1+136 value. The first
        // byte of a pair shifts SP+20 when the flag byte S1+6 is zero; the second byte always
        // shifts SP+22.
        c.T4 = c.V0 + 2456;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2456, c.T4, temp_v0_4);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // T1, T2 and T3 each gather one word, so one round moves 12 bytes. The left half of each
        // load uses the word's highest byte address (+3, +7, +11) and the right half its lowest
        // (+0, +4, +8).
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 75, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 75, c.T1);
        }
        memory.WriteWordRight(c.SP + 72, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 72, c.T1);
        }
        memory.WriteWordLeft(c.SP + 79, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 79, c.T2);
        }
        memory.WriteWordRight(c.SP + 76, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 76, c.T2);
        }
        memory.WriteWordLeft(c.SP + 83, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 83, c.T3);
        }
        memory.WriteWordRight(c.SP + 80, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 80, c.T3);
        }
        // Second round of the same block: source offsets 12 to 23 land at SP+84..95. This reload
        // is safe because the first round's three words were already stored at SP+72..83.
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 15);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 19);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 23);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 87, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 87, c.T1);
        }
        memory.WriteWordRight(c.SP + 84, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 84, c.T1);
        }
        memory.WriteWordLeft(c.SP + 91, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 91, c.T2);
        }
        memory.WriteWordRight(c.SP + 88, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 88, c.T2);
        }
        memory.WriteWordLeft(c.SP + 95, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 95, c.T3);
        }
        memory.WriteWordRight(c.SP + 92, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 92, c.T3);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_5 = c.V0;
        // Fourth block: 12 bytes from base+2480 go to SP+96..107. label_9 reads it as six two-byte
        // pairs at SP+96 plus twice an index taken from the block at SP+336. SP+108..111 stays
        // unwritten.
        c.T4 = c.V0 + 2480;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2480, c.T4, temp_v0_5);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 99, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 99, c.T1);
        }
        memory.WriteWordRight(c.SP + 96, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 96, c.T1);
        }
        memory.WriteWordLeft(c.SP + 103, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 103, c.T2);
        }
        memory.WriteWordRight(c.SP + 100, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 100, c.T2);
        }
        memory.WriteWordLeft(c.SP + 107, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 107, c.T3);
        }
        memory.WriteWordRight(c.SP + 104, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 104, c.T3);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_6 = c.V0;
        // Fifth block: 25 bytes from base+2492 go to SP+112..136, moved as six words and then one
        // byte. The timed path reads it as five 5-byte entries at SP+112 plus 5n, with n from 0 to
        // 4.
        c.T4 = c.V0 + 2492;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2492, c.T4, temp_v0_6);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 115, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 115, c.T1);
        }
        memory.WriteWordRight(c.SP + 112, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 112, c.T1);
        }
        memory.WriteWordLeft(c.SP + 119, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 119, c.T2);
        }
        memory.WriteWordRight(c.SP + 116, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 116, c.T2);
        }
        memory.WriteWordLeft(c.SP + 123, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 123, c.T3);
        }
        memory.WriteWordRight(c.SP + 120, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 120, c.T3);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 15);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 19);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 23);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 127, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 127, c.T1);
        }
        memory.WriteWordRight(c.SP + 124, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 124, c.T1);
        }
        memory.WriteWordLeft(c.SP + 131, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 131, c.T2);
        }
        memory.WriteWordRight(c.SP + 128, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 128, c.T2);
        }
        memory.WriteWordLeft(c.SP + 135, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 135, c.T3);
        }
        memory.WriteWordRight(c.SP + 132, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 132, c.T3);
        }
        // The 25th byte (source offset 24) is moved on its own to SP+136, closing the last 5-byte
        // entry, SP+132..136. SP+137..143 are left untouched.
        c.T1 = (uint)(sbyte)memory.ReadU8(c.T4 + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        memory.WriteU8(c.SP + 136, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 136, c.T1);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_7 = c.V0;
        // Sixth block: 10 bytes from base+2520 go to SP+144..153, as two words plus bytes 8 and 9.
        // label_11 reads it as five byte pairs at SP+144 plus 2s, where s is the S1+144 counter
        // divided by 4.
        c.T4 = c.V0 + 2520;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2520, c.T4, temp_v0_7);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = (uint)(sbyte)memory.ReadU8(c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 147, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 147, c.T1);
        }
        memory.WriteWordRight(c.SP + 144, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 144, c.T1);
        }
        memory.WriteWordLeft(c.SP + 151, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 151, c.T2);
        }
        memory.WriteWordRight(c.SP + 148, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 148, c.T2);
        }
        memory.WriteU8(c.SP + 152, (byte)c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 152, c.T3);
        }
        // T3 still carries byte 8, which has not been stored yet, so T1 is the register reused for
        // byte 9 once its word has been written. The 10-byte block therefore needs no fourth
        // register.
        c.T1 = (uint)(sbyte)memory.ReadU8(c.T4 + 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        memory.WriteU8(c.SP + 153, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 153, c.T1);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_8 = c.V0;
        // Seventh block: 10 bytes from base+2532 go to SP+160..169, with the same shape as the
        // sixth block. label_11 reads these bytes sign-extended, so stored values above 127 act as
        // negative offsets. SP+154..159 and SP+170..175 are never written.
        c.T4 = c.V0 + 2532;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2532, c.T4, temp_v0_8);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = (uint)(sbyte)memory.ReadU8(c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        memory.WriteWordLeft(c.SP + 163, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 163, c.T1);
        }
        memory.WriteWordRight(c.SP + 160, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 160, c.T1);
        }
        memory.WriteWordLeft(c.SP + 167, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 167, c.T2);
        }
        memory.WriteWordRight(c.SP + 164, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 164, c.T2);
        }
        memory.WriteU8(c.SP + 168, (byte)c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 168, c.T3);
        }
        c.T1 = (uint)(sbyte)memory.ReadU8(c.T4 + 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        memory.WriteU8(c.SP + 169, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 169, c.T1);
        }
        uint temp_v1 = c.V1;
        // V1 & 3 tests whether the source of the 96-byte block is word aligned. If it is, the
        // plain word loop after this if/else is used; otherwise the loop inside the else branch
        // reads with left/right pairs. Both loops copy the same bytes to SP+176..271 and both
        // leave A0 at SP+272.
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, 3, c.V0, temp_v1);
        }
        if (c.V0 == 0) {
            uint temp_sp_1 = c.SP;
            // On the aligned path only the destination is set here. The end pointer and the word
            // loop follow after the if/else.
            c.A0 = c.SP + 176;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 176, c.A0, temp_sp_1);
            }
        } else {
            uint temp_sp_2 = c.SP;
            // Unaligned path: same destination and same 16-byte passes, but every word is read and
            // written with a left/right pair. After its loop it joins the aligned path's
            // continuation at label_0.
            c.A0 = c.SP + 176;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 176, c.A0, temp_sp_2);
            }
            uint temp_v1_2 = c.V1;
            // V0 is the end address, source plus 96. The loop stops only when V1 equals it
            // exactly, so the length must be a whole number of 16-byte steps: 96 gives six passes.
            c.V0 = c.V1 + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, 96, c.V0, temp_v1_2);
            }
            while (true) {
                // Interrupts.Poll runs at the top of every pass, so this copy polls six times and
                // the 48-byte copy below polls three times.
                Interrupts.Poll(c, m);
                // Each pass loads four words into T1 to T4 from source +0..15 before writing any
                // of them to A0+0..15. T4 is free to use here because the table pointer it held
                // earlier is no longer needed.
                c.T1 = memory.ReadWordLeft(c.T1, c.V1 + 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, c.V1 + 11);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4, c.V1 + 15);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4, c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                memory.WriteWordLeft(c.A0 + 3, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 3, c.T1);
                }
                memory.WriteWordRight(c.A0 + 0, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0, c.T1);
                }
                memory.WriteWordLeft(c.A0 + 7, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7, c.T2);
                }
                memory.WriteWordRight(c.A0 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4, c.T2);
                }
                memory.WriteWordLeft(c.A0 + 11, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 11, c.T3);
                }
                memory.WriteWordRight(c.A0 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8, c.T3);
                }
                memory.WriteWordLeft(c.A0 + 15, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 15, c.T4);
                }
                memory.WriteWordRight(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 12, c.T4);
                }
                uint temp_v1_3 = c.V1;
                // V1 steps 16 bytes and is compared with the end address. A0 steps only when the
                // loop continues, which is why one more A0 step follows the loop.
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_3);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                uint temp_a0 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0);
                }
            }
            uint temp_a0_2 = c.A0;
            // The extra step makes A0 = SP+176 + 5*16 + 16 = SP+272, which is the first byte after
            // the copied block.
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_2);
            }
            // V0 held the end address during the loop, so the base is loaded again here. label_0
            // adds 2640 to it.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto label_0;
        }
        uint temp_v1_4 = c.V1;
        // Aligned path: the same end address, source plus 96, for six passes of 16 bytes.
        c.V0 = c.V1 + 96;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 3, 96, c.V0, temp_v1_4);
        }
        while (true) {
            Interrupts.Poll(c, m);
            // Plain ReadU32 and WriteU32 are used on this path, one read and one write per word,
            // because the source address passed the alignment test.
            c.T1 = memory.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.V1, c.T1);
            }
            c.T2 = memory.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, c.V1 + 4, c.T2);
            }
            c.T3 = memory.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(11, c.V1 + 8, c.T3);
            }
            c.T4 = memory.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(12, c.V1 + 12, c.T4);
            }
            memory.WriteU32(c.A0 + 0, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.A0, c.T1);
            }
            memory.WriteU32(c.A0 + 4, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, c.A0 + 4, c.T2);
            }
            memory.WriteU32(c.A0 + 8, c.T3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(11, c.A0 + 8, c.T3);
            }
            memory.WriteU32(c.A0 + 12, c.T4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(12, c.A0 + 12, c.T4);
            }
            uint temp_v1_5 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_5);
            }
            // Same exit rule as the other loop: break when V1 reaches V0, without stepping A0 in
            // that pass.
            if (c.V1 == c.V0) {
                break;
            }
            uint temp_a0_4 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_4);
            }
        }
        uint temp_a0_5 = c.A0;
        // After this step A0 = SP+272 and V0 holds the base again. That is the same state the
        // unaligned path brings to label_0.
        c.A0 = c.A0 + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_5);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Eighth block: 12 bytes from base+2640 go to SP+272..283. label_5 reads one byte at
        // SP+272 plus the S1+136 value and subtracts it from the SP+348 value.
        label_0:
        uint temp_v0_9 = c.V0;
        c.T4 = c.V0 + 2640;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2640, c.T4, temp_v0_9);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = memory.ReadWordLeft(c.T3, c.T4 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = memory.ReadWordRight(c.T3, c.T4 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        // The stores start at SP+272, the address A0 reached after the loop, but they use fixed SP
        // offsets; A0 itself is not read here.
        memory.WriteWordLeft(c.SP + 275, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 275, c.T1);
        }
        memory.WriteWordRight(c.SP + 272, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 272, c.T1);
        }
        memory.WriteWordLeft(c.SP + 279, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 279, c.T2);
        }
        memory.WriteWordRight(c.SP + 276, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 276, c.T2);
        }
        memory.WriteWordLeft(c.SP + 283, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 283, c.T3);
        }
        memory.WriteWordRight(c.SP + 280, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 280, c.T3);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_10 = c.V0;
        // Ninth block: 48 bytes from base+2652 go to SP+288..335. The same alignment choice is
        // made as for the 96-byte block. label_9 reads this block as six 8-byte entries.
        c.V1 = c.V0 + 2652;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, 2652, c.V1, temp_v0_10);
        }
        uint temp_v1_6 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, 3, c.V0, temp_v1_6);
        }
        if (c.V0 == 0) {
            uint temp_sp_3 = c.SP;
            c.A0 = c.SP + 288;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 288, c.A0, temp_sp_3);
            }
        } else {
            uint temp_sp_4 = c.SP;
            c.A0 = c.SP + 288;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 288, c.A0, temp_sp_4);
            }
            uint temp_v1_7 = c.V1;
            // The end address is source plus 48, giving three passes. On exit A0 = SP+288 + 32 +
            // 16 = SP+336.
            c.V0 = c.V1 + 48;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, 48, c.V0, temp_v1_7);
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadWordLeft(c.T1, c.V1 + 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, c.V1 + 11);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4, c.V1 + 15);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4, c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                memory.WriteWordLeft(c.A0 + 3, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 3, c.T1);
                }
                memory.WriteWordRight(c.A0 + 0, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0, c.T1);
                }
                memory.WriteWordLeft(c.A0 + 7, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7, c.T2);
                }
                memory.WriteWordRight(c.A0 + 4, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4, c.T2);
                }
                memory.WriteWordLeft(c.A0 + 11, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 11, c.T3);
                }
                memory.WriteWordRight(c.A0 + 8, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8, c.T3);
                }
                memory.WriteWordLeft(c.A0 + 15, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 15, c.T4);
                }
                memory.WriteWordRight(c.A0 + 12, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 12, c.T4);
                }
                uint temp_v1_8 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_8);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                uint temp_a0_6 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_6);
                }
            }
            uint temp_a0_7 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_7);
            }
            uint temp_sp_5 = c.SP;
            // A2 = SP+344 is set on both paths so it is ready as the third argument of
            // func_80028638. Nothing between here and the call changes A2.
            c.A2 = c.SP + 344;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 344, c.A2, temp_sp_5);
            }
            goto label_1;
        }
        uint temp_v1_9 = c.V1;
        // Aligned version of the 48-byte copy, with the same end address and the same three
        // passes.
        c.V0 = c.V1 + 48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 3, 48, c.V0, temp_v1_9);
        }
        while (true) {
            Interrupts.Poll(c, m);
            c.T1 = memory.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.V1, c.T1);
            }
            c.T2 = memory.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, c.V1 + 4, c.T2);
            }
            c.T3 = memory.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(11, c.V1 + 8, c.T3);
            }
            c.T4 = memory.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(12, c.V1 + 12, c.T4);
            }
            memory.WriteU32(c.A0 + 0, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.A0, c.T1);
            }
            memory.WriteU32(c.A0 + 4, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, c.A0 + 4, c.T2);
            }
            memory.WriteU32(c.A0 + 8, c.T3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(11, c.A0 + 8, c.T3);
            }
            memory.WriteU32(c.A0 + 12, c.T4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(12, c.A0 + 12, c.T4);
            }
            uint temp_v1_10 = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_10);
            }
            if (c.V1 == c.V0) {
                break;
            }
            uint temp_a0_9 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_9);
            }
        }
        uint temp_a0_10 = c.A0;
        c.A0 = c.A0 + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_10);
        }
        uint temp_sp_6 = c.SP;
        c.A2 = c.SP + 344;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 344, c.A2, temp_sp_6);
        }
        // Both copy paths meet here with A2 already pointing at SP+344.
        label_1:
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_11 = c.V0;
        // Tenth block: 8 bytes from base+2700 go to SP+336..343. label_9 reads one byte at SP+336
        // plus the S1+136 value and uses it as the entry number j for both SP+96 and SP+288. The
        // block ends just below SP+344, the first result slot.
        c.T4 = c.V0 + 2700;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12, 2, 2700, c.T4, temp_v0_11);
        }
        c.T1 = memory.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1, c.T4 + 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(c.SP + 339, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 339, c.T1);
        }
        memory.WriteWordRight(c.SP + 336, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 336, c.T1);
        }
        memory.WriteWordLeft(c.SP + 343, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 343, c.T2);
        }
        memory.WriteWordRight(c.SP + 340, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 340, c.T2);
        }
        // func_80028638 receives the words at S1+88 and S1+92 in A0 and A1, and the addresses
        // SP+344 and SP+348 in A2 and A3. No code in this method writes those two slots, so the
        // halfwords later read from them arrive through these pointers. Every record position
        // below is one of them plus or minus a constant or a table byte.
        c.A0 = memory.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 88, c.A0);
        }
        c.A1 = memory.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 92, c.A1);
        }
        uint temp_sp_7 = c.SP;
        c.A3 = c.SP + 348;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, 348, c.A3, temp_sp_7);
        }
        // RA is loaded with a fixed value before each call, so the callee sees a return-address
        // register just as it would after a linked call. The caller's RA was saved at SP+364 and
        // comes back at label_17, so these loads do not reach the caller.
        c.RA = 2148565676;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // This is the only call to func_80028638. V0 and V1 are overwritten right after it, before
        // any use, so no value returned in them is consumed here.
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V1 = memory.ReadU8(c.S1 + 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        // 27 is the default for the halfword at SP+28. Only label_5, for S1+136 values 3, 4, 5, 8
        // and 9, and label_9 write a different value there.
        c.V0 = 27;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // The halfwords at SP+40 and SP+42 are cleared once. No path below writes them again, so
        // every record goes out with both set to zero.
        memory.WriteU16(c.SP + 42, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 42, 0);
        }
        memory.WriteU16(c.SP + 40, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 40, 0);
        }
        memory.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 28, c.V0);
        }
        uint temp_v1_11 = c.V1;
        // The word at SP+16 is the flag byte S1+6 shifted left by 23 and ORed with 64. A flag of 1
        // gives 8388608 | 64 = 8388672 and a flag of 0 gives 64. Every record sent below uses this
        // word unchanged.
        c.V1 = c.V1 << 23;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 23, c.V1, temp_v1_11);
        }
        uint temp_v1_12 = c.V1;
        c.V1 = c.V1 | 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(3, 3, 64, c.V1, temp_v1_12);
        }
        memory.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.SP + 16, c.V1);
        }
        c.V0 = memory.ReadU32(c.S1 + 172);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 172, c.V0);
        }
        // Mode selection. The timed path below runs only when S1+172 is nonzero and S1+116 and
        // S1+124 are both zero. In every other case control reaches label_3 with V0 holding
        // S1+124, either by the jump just below or through the read after this if block.
        if (c.V0 != 0) {
            c.V0 = memory.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            }
            if (c.V0 == 0) {
                c.V0 = memory.ReadU32(c.S1 + 124);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 124, c.V0);
                }
                // S1+124 is nonzero here, so control jumps into label_3 with V0 still nonzero.
                // That clears only S1+172 and leaves S1+176 counting.
                if (c.V0 != 0) {
                    uint temp_sp_8 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_8);
                    }
                    goto label_3;
                } else {
                    uint temp_sp_9 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_9);
                    }
                    // Timed path. S0 keeps 992 because that value is stored to SP+32 twice, once
                    // for each of the first two records. SP+34 gets 9 for the first record and 10
                    // for the second.
                    c.S0 = 992;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(16, c.S0);
                    }
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = memory.ReadU32(c.S1 + 168);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 168, c.V1);
                    }
                    uint temp_sp_10 = c.SP;
                    c.A2 = c.SP + 112;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 112, c.A2, temp_sp_10);
                    }
                    memory.WriteU16(c.SP + 32, (ushort)c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(16, c.SP + 32, c.S0);
                    }
                    memory.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    }
                    uint temp_v1_13 = c.V1;
                    // The counter at S1+168 is halved with rounding toward zero: its sign bit is
                    // added before the arithmetic shift. So 7 gives 3, and -3 gives (-3+1)>>1 =
                    // -1. The result n, kept in A3, picks the byte stored at SP+30 and the 5-byte
                    // entry at SP+112 plus 5n.
                    c.V0 = c.V1 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 3, 31, c.V0, temp_v1_13);
                    }
                    uint temp_v1_14 = c.V1;
                    uint temp_v0_80 = c.V0;
                    c.V1 = temp_v1_14 + temp_v0_80;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_14, temp_v0_80);
                    }
                    uint temp_v1_15 = c.V1;
                    c.A3 = (uint)(int)((int)c.V1 >> 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(7, 3, 1, c.A3, temp_v1_15);
                    }
                    uint temp_a3 = c.A3;
                    // SP+30 gets n*16 - 112, truncated to a byte. For example, n = 0 gives 144, n
                    // = 3 gives 192 (from -64), and n = 4 gives 208.
                    c.V0 = c.A3 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 7, 4, c.V0, temp_a3);
                    }
                    uint temp_v0_81 = c.V0;
                    c.V0 = c.V0 - 112;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -112, c.V0, temp_v0_81);
                    }
                    uint temp_a3_2 = c.A3;
                    c.V1 = c.A3 ^ 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(3, 7, 3, c.V1, temp_a3_2);
                    }
                    uint temp_v1_16 = c.V1;
                    // V1 becomes 1 only when n is 3, because then A3 ^ 3 is 0 and the unsigned
                    // test against 1 is true. The shift turns this into T0 = 8 or 0, which is
                    // subtracted from the SP+344 value.
                    c.V1 = (uint)(c.V1 < 1 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(3, 3, 1, c.V1, temp_v1_16);
                    }
                    memory.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    uint temp_a3_3 = c.A3;
                    c.V0 = c.A3 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 7, 2, c.V0, temp_a3_3);
                    }
                    uint temp_v0_82 = c.V0;
                    uint temp_a3_4 = c.A3;
                    // A2 moves to entry n of the 5-byte table: n*4 + n = 5n. For n = 3 the entry
                    // is SP+127..131, with bytes 0 to 2 read below.
                    c.V0 = temp_v0_82 + temp_a3_4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 7, c.V0, temp_v0_82, temp_a3_4);
                    }
                    uint temp_a2 = c.A2;
                    uint temp_v0_83 = c.V0;
                    c.A2 = temp_a2 + temp_v0_83;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 6, 2, c.A2, temp_a2, temp_v0_83);
                    }
                    uint temp_t0 = c.V1;
                    c.T0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(8, 3, 3, c.T0, temp_t0);
                    }
                    // SP+344 and SP+348 are read with ReadU16, and the results are used only in
                    // additions and subtractions that are stored back as halfwords. Only the low
                    // 16 bits therefore matter: 0xFFF0 minus 8 stores 0xFFE8, the same as -16 - 8
                    // = -24.
                    c.V1 = memory.ReadU16(c.SP + 344);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 344, c.V1);
                    }
                    c.V0 = memory.ReadU8(c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint temp_v1_17 = c.V1;
                    uint temp_t0_2 = c.T0;
                    c.V1 = temp_v1_17 - temp_t0_2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 8, c.V1, temp_v1_17, temp_t0_2);
                    }
                    // Byte 0 of entry n goes to SP+31, next to the computed byte at SP+30.
                    memory.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = memory.ReadU16(c.SP + 348);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 348, c.V0);
                    }
                    c.A1 = memory.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(5);
                    }
                    uint temp_v0_84 = c.V0;
                    c.V0 = c.V0 - 32;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -32, c.V0, temp_v0_84);
                    }
                    // SP+22 gets the SP+348 value minus 32.
                    memory.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    uint temp_a1 = c.A1;
                    // The flag byte is multiplied by 12 as (flag*2 + flag)*4. SP+20 then becomes
                    // the SP+344 value minus T0 plus 12*flag. With flag 1, n = 3 and a base of
                    // 100, that is 100 - 8 + 12 = 104.
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1);
                    }
                    uint temp_v0_85 = c.V0;
                    uint temp_a1_2 = c.A1;
                    c.V0 = temp_v0_85 + temp_a1_2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_85, temp_a1_2);
                    }
                    uint temp_v0_86 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_86);
                    }
                    uint temp_v1_18 = c.V1;
                    uint temp_v0_87 = c.V0;
                    c.V1 = temp_v1_18 + temp_v0_87;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_18, temp_v0_87);
                    }
                    memory.WriteU16(c.SP + 20, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    c.V0 = memory.ReadU8(c.A2 + 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    // Bytes 1 and 2 of the entry go to SP+24 and SP+26.
                    memory.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = memory.ReadU8(c.A2 + 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // A2 is overwritten with the constant 13 only after byte 2 of the entry has
                    // been read through it. Loading the constant any earlier would change the
                    // address of that read.
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    memory.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 2148565908;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // First record of the timed path. The arguments are the record at SP+16, the
                    // first argument kept in S2, and 13. Every GsSortFlipSprite call in this
                    // method uses these same three.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    c.V0 = memory.ReadU32(c.S1 + 168);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 168, c.V0);
                    }
                    uint temp_v0_88 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_88);
                    }
                    // S1+168 counts up once per call; the test is a signed compare with 10. On
                    // reaching 10 it is reset to 0 and S1+172 is cleared too, so the timed path
                    // stops and the next call goes through mode selection. Values 0 to 9 give n
                    // from 0 to 4, and each n lasts for two calls.
                    memory.WriteU32(c.S1 + 168, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 168, c.V0);
                    }
                    uint temp_v0_89 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 10, c.V0, temp_v0_89);
                    }
                    if (c.V0 == 0) {
                        memory.WriteU32(c.S1 + 168, 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S1 + 168, 0);
                        }
                        memory.WriteU32(c.S1 + 172, 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S1 + 172, 0);
                        }
                    }
                    // Second record: the byte at SP+58, the last byte of the 3-byte block, goes to
                    // SP+30; 192 goes to SP+31; 992 and 10 go to SP+32 and SP+34; 32 and 56 go to
                    // SP+24 and SP+26.
                    c.V1 = memory.ReadU8(c.SP + 58);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    }
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 32, (ushort)c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(16, c.SP + 32, c.S0);
                    }
                    memory.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    memory.WriteU8(c.SP + 30, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                    }
                    c.V0 = memory.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // The flag byte S1+6 sets the horizontal position: nonzero gives the SP+344
                    // value plus 4, zero gives it minus 8. Both branches meet at label_2. label_4
                    // and label_11 make the same choice with the same numbers through label_13 and
                    // label_14.
                    if (c.V0 != 0) {
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        memory.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = 56;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        memory.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        c.V0 = memory.ReadU16(c.SP + 344);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.SP + 344, c.V0);
                        }
                        c.V1 = memory.ReadU16(c.SP + 348);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 348, c.V1);
                        }
                        uint temp_v0_12 = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_12);
                        }
                        goto label_2;
                    }
                    memory.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = 56;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = memory.ReadU16(c.SP + 344);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 344, c.V0);
                    }
                    c.V1 = memory.ReadU16(c.SP + 348);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 348, c.V1);
                    }
                    uint temp_v0_13 = c.V0;
                    c.V0 = c.V0 + 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 4, c.V0, temp_v0_13);
                    }
                    // Shared tail: SP+22 gets the SP+348 value minus 64. With bases 100 and 200
                    // and a nonzero flag, the record gets 104 at SP+20 and 136 at SP+22.
                    label_2:
                    uint temp_v1_19 = c.V1;
                    c.V1 = c.V1 - 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -64, c.V1, temp_v1_19);
                    }
                    memory.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    memory.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    uint temp_sp_11 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_11);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2148566068;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    uint temp_sp_12 = c.SP;
                    // A0, A1 and A2 are loaded again because they are argument registers that the
                    // callee is free to change. The record fields not rewritten below, such as
                    // SP+16 and SP+28, carry over from the previous record.
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_12);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // Third record, fixed except for its position: SP+32 = 992, SP+34 = 7, SP+30 =
                    // 16, SP+31 = 8, SP+24 = 64 and SP+26 = 88. The position is the two base
                    // values minus 16 and minus 40.
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    }
                    c.V0 = 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = 88;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = memory.ReadU16(c.SP + 344);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 344, c.V0);
                    }
                    c.V1 = memory.ReadU16(c.SP + 348);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 348, c.V1);
                    }
                    uint temp_v0_14 = c.V0;
                    c.V0 = c.V0 - 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -16, c.V0, temp_v0_14);
                    }
                    uint temp_v1_20 = c.V1;
                    c.V1 = c.V1 - 40;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -40, c.V1, temp_v1_20);
                    }
                    memory.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    memory.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148566156;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The timed path leaves directly through label_17. This skips the S1+176
                    // update at label_16, so that counter does not move on these calls.
                    goto label_17;
                }
            }
        }
        // S1+124 is loaded here for every case that did not jump to label_3, so V0 means the same
        // thing at label_3 on every route.
        c.V0 = memory.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        }
        // S1+172 is cleared on both branches. When S1+124 is zero, S1+176 is cleared as well, so
        // the counter read into S0 just below is 0 for this call.
        label_3:
        if (c.V0 != 0) {
            memory.WriteU32(c.S1 + 172, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 172, 0);
            }
        } else {
            memory.WriteU32(c.S1 + 172, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 172, 0);
            }
            memory.WriteU32(c.S1 + 176, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 176, 0);
            }
        }
        c.V1 = memory.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 116, c.V1);
        }
        // S0 = S1+176, the 0 to 6 counter used for the double lookup in label_4, label_5 and
        // label_9. label_5 and label_9 replace S0 later.
        c.S0 = memory.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.S1 + 176, c.S0);
        }
        uint temp_v1_21 = c.V1;
        // S1+116 is the case number, compared as unsigned: 0 to 4 use the jump table. Everything
        // else, including negative values, which become large when read as unsigned, skips drawing
        // and goes straight to label_16.
        c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 3, 5, c.V0, temp_v1_21);
        }
        if (c.V0 == 0) {
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint temp_v0_15 = c.V0;
            c.V0 = c.V0 + 2708;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 2708, c.V0, temp_v0_15);
            }
            uint temp_v1_22 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_22);
            }
            uint temp_v1_23 = c.V1;
            uint temp_v0_16 = c.V0;
            // The table word at base+2708 + 4*case is loaded; for example, case 3 reads base+2720.
            // The four words matched below send control to label_4, label_5, label_9 or label_11.
            // The shown code does not say which case number holds which word.
            c.V1 = temp_v1_23 + temp_v0_16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_23, temp_v0_16);
            }
            c.V0 = memory.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1, c.V0);
            }
            uint temp_v0_17 = c.V0;
            // The comparison first splits at the label_5 word, then checks for exact matches. Any
            // word that is not one of the four falls out of both branches to Dispatcher.Call.
            if (temp_v0_17 <= 0x80108534) {
                if (temp_v0_17 == 0x801084D8) {
                    goto label_4;
                }
                if (temp_v0_17 == 0x80108534) {
                    goto label_5;
                }
            } else {
                if (temp_v0_17 == 0x801087B4) {
                    goto label_9;
                }
                if (temp_v0_17 == 0x80108928) {
                    goto label_11;
                }
            }
            // An unmatched word is passed to Dispatcher.Call together with the context and memory,
            // and the method returns as soon as that call comes back.
            Dispatcher.Call(c, m, c.V0);
            return;
            // label_4 sends two records: one whose SP+30 byte comes from the counter lookup, then
            // the fixed third record. It shares label_13, label_14 and label_15 with label_11.
            label_4:
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            uint temp_sp_13 = c.SP;
            uint temp_s0 = c.S0;
            // Double lookup: S0 (the S1+176 counter, 0 to 6) indexes the 7 bytes at SP+64, and the
            // byte found there indexes the 3 bytes at SP+56. With S0 = 2 the first read is SP+66;
            // if that byte is 1, the value stored at SP+30 comes from SP+57.
            c.V0 = temp_sp_13 + temp_s0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 16, c.V0, temp_sp_13, temp_s0);
            }
            c.V0 = memory.ReadU8(c.V0 + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint temp_sp_14 = c.SP;
            uint temp_v0_18 = c.V0;
            c.V0 = temp_sp_14 + temp_v0_18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_14, temp_v0_18);
            }
            c.V1 = memory.ReadU8(c.V0 + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // 192 goes to SP+31 on every path that uses the counter lookup. SP+32 = 992 and SP+34
            // = 10 were set just above.
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            c.V0 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A nonzero flag jumps to label_13, which adds 4 to the SP+344 value. A zero flag
            // writes the same 32 and 56 to SP+24 and SP+26 here, subtracts 8 instead, and joins at
            // label_14.
            if (c.V0 != 0) {
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                goto label_13;
            } else {
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                c.V0 = 56;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                c.V0 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 344, c.V0);
                }
                c.V1 = memory.ReadU16(c.SP + 348);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 348, c.V1);
                }
                uint temp_v0_19 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_19);
                }
                goto label_14;
            }
            // label_5 sends the counter-lookup record, an optional extra record and a final record
            // from the 8-byte entries at SP+176. It then sets S1+16 and S1+26..32.
            label_5:
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            uint temp_sp_15 = c.SP;
            uint temp_s0_2 = c.S0;
            c.V0 = temp_sp_15 + temp_s0_2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 16, c.V0, temp_sp_15, temp_s0_2);
            }
            c.V0 = memory.ReadU8(c.V0 + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint temp_sp_16 = c.SP;
            uint temp_v0_21 = c.V0;
            c.V0 = temp_sp_16 + temp_v0_21;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_16, temp_v0_21);
            }
            c.V1 = memory.ReadU8(c.V0 + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            c.V0 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // S0 changes from the S1+176 counter to the word at S1+136, called k here. k indexes
            // the pair table (SP+72 + 2k), the 8-byte entries (SP+176 + 8k) and the byte block at
            // SP+272 for the rest of this case.
            c.S0 = memory.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.S1 + 136, c.S0);
            }
            // Flag nonzero: SP+20 is the SP+344 value plus 4, and only the second byte of pair k
            // is used. Flag zero: SP+20 is the SP+344 value minus (first byte + 8). Either way,
            // label_6 sets SP+22 to the SP+348 value minus (second byte + 32). Example: flag 0, k
            // = 2, pair bytes 5 and 7, bases 100 and 200 give 87 and 161.
            if (c.V0 != 0) {
                uint temp_s0_3 = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 16, 1, c.V1, temp_s0_3);
                }
            } else {
                uint temp_s0_4 = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 16, 1, c.V1, temp_s0_4);
                }
                uint temp_s0_5 = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 1, c.V0, temp_s0_5);
                }
                uint temp_sp_17 = c.SP;
                c.A0 = c.SP + 72;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 72, c.A0, temp_sp_17);
                }
                uint temp_a0_11 = c.A0;
                uint temp_v0_22 = c.V0;
                c.A0 = temp_a0_11 + temp_v0_22;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_11, temp_v0_22);
                }
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 344, c.V1);
                }
                uint temp_v0_23 = c.V0;
                c.V0 = c.V0 + 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 8, c.V0, temp_v0_23);
                }
                uint temp_v1_24 = c.V1;
                uint temp_v0_24 = c.V0;
                c.V1 = temp_v1_24 - temp_v0_24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_24, temp_v0_24);
                }
                memory.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20, c.V1);
                }
                c.V1 = memory.ReadU8(c.A0 + 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                goto label_6;
            }
            // On the flag-set path V1 still holds 2k from the shift above, which is why the second
            // byte is read at SP+72 + V1 + 1.
            c.V0 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 344, c.V0);
            }
            uint temp_v0_25 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 4, c.V0, temp_v0_25);
            }
            memory.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            uint temp_sp_18 = c.SP;
            c.V0 = c.SP + 72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 29, 72, c.V0, temp_sp_18);
            }
            uint temp_v0_26 = c.V0;
            uint temp_v1_25 = c.V1;
            c.V0 = temp_v0_26 + temp_v1_25;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_26, temp_v1_25);
            }
            c.V1 = memory.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Both flag branches arrive with V1 holding the second pair byte and V0 holding 32.
            label_6:
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = 56;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.V0 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 348, c.V0);
            }
            uint temp_v1_26 = c.V1;
            c.V1 = c.V1 + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 32, c.V1, temp_v1_26);
            }
            uint temp_v0_27 = c.V0;
            uint temp_v1_27 = c.V1;
            c.V0 = temp_v0_27 - temp_v1_27;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_27, temp_v1_27);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            uint temp_sp_19 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_19);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148566508;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // This is label_5's first record. SP+28 still holds 27 here, and the SP+30 and SP+31
            // bytes come from the counter lookup.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            uint temp_s0_6 = c.S0;
            c.V0 = c.S0 - 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 16, -3, c.V0, temp_s0_6);
            }
            // The extra record is sent only for k from 3 to 9. k - 3 is compared unsigned with 7,
            // so any k below 3 wraps to a large value and fails the test.
            uint temp_v0_28 = c.V0;
            c.V0 = (uint)(c.V0 < 7 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 7, c.V0, temp_v0_28);
            }
            if (c.V0 == 0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // A3 ends up as 32 when k is 3 or 9 and 72 when k is 4 to 8. k = 3 falls through
                // to the 32. k = 9 sets 72 and then has it replaced by 32. k from 4 to 8 jump to
                // label_7 keeping 72.
                if (c.S0 == c.V0) {
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.S0 != c.V0) {
                        c.A3 = 72;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, c.A3);
                        }
                        goto label_7;
                    }
                    c.A3 = 72;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(7, c.A3);
                    }
                }
                c.A3 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, c.A3);
                }
                label_7:
                c.V0 = memory.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // T0 is 32 when the flag is set and 24 when it is clear. On the clear branch the
                // 24 replaces the 32 written just before it.
                if (c.V0 != 0) {
                    c.T0 = 32;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(8, c.T0);
                    }
                } else {
                    c.T0 = 32;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(8, c.T0);
                    }
                    c.T0 = 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(8, c.T0);
                    }
                }
                c.V0 = 992;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                uint temp_s0_7 = c.S0;
                // Entry k at SP+176 + 8k gives bytes 0 and 1 for SP+30 and SP+31, and bytes 2 and
                // 3 for SP+24 and SP+26. SP+20 is the SP+344 value minus (T0 + 16). SP+22 is the
                // SP+348 value minus A3 minus byte k of SP+272. Example: k = 5, flag 0, bases 100
                // and 200, that byte 4 gives SP+20 = 60 and SP+22 = 124.
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 3, c.V0, temp_s0_7);
                }
                uint temp_sp_20 = c.SP;
                c.A2 = c.SP + 176;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, 176, c.A2, temp_sp_20);
                }
                uint temp_a2_2 = c.A2;
                uint temp_v0_29 = c.V0;
                c.A2 = temp_a2_2 + temp_v0_29;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 6, 2, c.A2, temp_a2_2, temp_v0_29);
                }
                uint temp_sp_21 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_21);
                }
                c.V0 = memory.ReadU8(c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint temp_t0_3 = c.T0;
                c.V1 = c.T0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 8, 16, c.V1, temp_t0_3);
                }
                memory.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                }
                c.V0 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 344, c.V0);
                }
                c.A1 = memory.ReadU8(c.A2 + 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(5);
                }
                uint temp_v0_30 = c.V0;
                uint temp_v1_28 = c.V1;
                c.V0 = temp_v0_30 - temp_v1_28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_30, temp_v1_28);
                }
                memory.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                c.V0 = memory.ReadU16(c.SP + 348);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 348, c.V0);
                }
                uint temp_sp_22 = c.SP;
                uint temp_s0_8 = c.S0;
                c.V1 = temp_sp_22 + temp_s0_8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 29, 16, c.V1, temp_sp_22, temp_s0_8);
                }
                memory.WriteU8(c.SP + 31, (byte)c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31, c.A1);
                }
                c.V1 = memory.ReadU8(c.V1 + 272);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                uint temp_v0_31 = c.V0;
                uint temp_a3_5 = c.A3;
                c.V0 = temp_v0_31 - temp_a3_5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_31, temp_a3_5);
                }
                uint temp_v0_32 = c.V0;
                uint temp_v1_29 = c.V1;
                c.V0 = temp_v0_32 - temp_v1_29;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_32, temp_v1_29);
                }
                memory.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22, c.V0);
                }
                c.V0 = memory.ReadU8(c.A2 + 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                c.V0 = memory.ReadU8(c.A2 + 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A2 is replaced by 13 only after byte 3 of the entry has been read through it.
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                c.RA = 2148566680;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // S1+136 is read again into V1 to choose SP+28: it becomes 28 for values 3, 4 and 5
            // (unsigned value - 3 < 3) and for 8 and 9. Any other value jumps to label_8 and keeps
            // the 27 from the common setup, because this case does not write SP+28 before this
            // point.
            c.V1 = memory.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 136, c.V1);
            }
            uint temp_v1_30 = c.V1;
            c.V0 = c.V1 - 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, -3, c.V0, temp_v1_30);
            }
            uint temp_v0_33 = c.V0;
            c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 3, c.V0, temp_v0_33);
            }
            if (c.V0 != 0) {
                c.V0 = 28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // 8 and 9 both reach the store of 28: 8 directly, and 9 after its 992 is replaced
                // by 28. All other values take label_8 with V0 already 992.
                if (c.V1 == c.V0) {
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 9;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0) {
                        c.V0 = 992;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        goto label_8;
                    }
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                c.V0 = 28;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            memory.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28, c.V0);
            }
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The last record uses the second half of entry k: bytes 4 and 5 go to SP+30 and
            // SP+31, bytes 6 and 7 to SP+24 and SP+26. SP+20 is the SP+344 value minus 16, with no
            // flag adjustment. SP+22 is the SP+348 value minus byte k of SP+272. S0 still holds k
            // here.
            label_8:
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            uint temp_s0_9 = c.S0;
            c.V0 = c.S0 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 3, c.V0, temp_s0_9);
            }
            uint temp_sp_23 = c.SP;
            c.V1 = c.SP + 176;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 29, 176, c.V1, temp_sp_23);
            }
            uint temp_v1_31 = c.V1;
            uint temp_v0_34 = c.V0;
            c.V1 = temp_v1_31 + temp_v0_34;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_31, temp_v0_34);
            }
            c.V0 = memory.ReadU8(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            c.V0 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 344, c.V0);
            }
            c.A0 = memory.ReadU8(c.V1 + 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            uint temp_v0_35 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -16, c.V0, temp_v0_35);
            }
            memory.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            uint temp_sp_24 = c.SP;
            uint temp_s0_10 = c.S0;
            c.V0 = temp_sp_24 + temp_s0_10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 16, c.V0, temp_sp_24, temp_s0_10);
            }
            memory.WriteU8(c.SP + 31, (byte)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
            }
            // SP+272 + k is reached as SP + S0 + 272, so k must stay within 0 to 11 to read inside
            // the 12-byte block.
            c.A1 = memory.ReadU8(c.V0 + 272);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            c.V0 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 348, c.V0);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            uint temp_v0_36 = c.V0;
            uint temp_a1_6 = c.A1;
            c.V0 = temp_v0_36 - temp_a1_6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 5, c.V0, temp_v0_36, temp_a1_6);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            c.V0 = memory.ReadU8(c.V1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint temp_sp_25 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_25);
            }
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = memory.ReadU8(c.V1 + 7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.RA = 2148566844;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // After drawing, S1+16 becomes 1 and the halfwords S1+26, 28, 30 and 32 are cleared.
            // Only k = 3 or 4 (unsigned k - 3 < 2) replaces these values. Every branch continues
            // at label_16.
            memory.WriteU8(c.S1 + 16, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
            }
            uint temp_s0_11 = c.S0;
            c.V0 = c.S0 - 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 16, -3, c.V0, temp_s0_11);
            }
            uint temp_v0_37 = c.V0;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, 2, c.V0, temp_v0_37);
            }
            memory.WriteU16(c.S1 + 26, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 26, 0);
            }
            memory.WriteU16(c.S1 + 28, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 28, 0);
            }
            memory.WriteU16(c.S1 + 30, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 30, 0);
            }
            if (c.V0 == 0) {
                memory.WriteU16(c.S1 + 32, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.S1 + 32, 0);
                }
                goto label_16;
            } else {
                memory.WriteU16(c.S1 + 32, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.S1 + 32, 0);
                }
                c.V1 = memory.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // For k = 3 or 4, S1+16 becomes 2, S1+28 = 48, S1+30 = 16 and S1+32 = 40. S1+26 is
                // 16 when the flag is clear and -8 when it is set.
                if (c.V1 != 0) {
                    memory.WriteU8(c.S1 + 16, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
                    }
                } else {
                    memory.WriteU8(c.S1 + 16, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
                    }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 48;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    memory.WriteU16(c.S1 + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 26, c.V0);
                    }
                    memory.WriteU16(c.S1 + 30, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 30, c.V0);
                    }
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU16(c.S1 + 28, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.S1 + 28, c.V1);
                    }
                    memory.WriteU16(c.S1 + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 32, c.V0);
                    }
                    goto label_16;
                }
            }
            // 4294967288 is -8 as a 32-bit value. Its low 16 bits, 0xFFF8, read back as -8 when
            // the halfword is taken as signed.
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.S1 + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 26, c.V0);
            }
            c.V0 = 48;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.S1 + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 28, c.V0);
            }
            c.V0 = 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.S1 + 30, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 30, c.V0);
            }
            c.V0 = 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.S1 + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 32, c.V0);
            }
            goto label_16;
            // label_9 sends the counter-lookup record and then a record from the 48-byte block.
            // Both use an index j, the byte at SP+336 plus the S1+136 value, which selects pair j
            // of SP+96 and entry j of SP+288.
            label_9:
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            uint temp_sp_26 = c.SP;
            uint temp_s0_12 = c.S0;
            c.V0 = temp_sp_26 + temp_s0_12;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 16, c.V0, temp_sp_26, temp_s0_12);
            }
            c.V0 = memory.ReadU8(c.V0 + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint temp_sp_27 = c.SP;
            uint temp_v0_38 = c.V0;
            c.V0 = temp_sp_27 + temp_v0_38;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_27, temp_v0_38);
            }
            c.V1 = memory.ReadU8(c.V0 + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            c.V0 = memory.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 136, c.V0);
            }
            c.V1 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            uint temp_sp_28 = c.SP;
            uint temp_v0_39 = c.V0;
            c.V0 = temp_sp_28 + temp_v0_39;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_28, temp_v0_39);
            }
            c.S0 = memory.ReadU8(c.V0 + 336);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(16);
            }
            // Flag set: SP+20 is the SP+344 value plus (first pair byte + 4). Flag clear: it is
            // the SP+344 value minus (first byte + 12). label_10 then sets SP+22 to the SP+348
            // value minus (second byte + 32). Example: first byte 6 and base 100 give 110 with the
            // flag and 82 without.
            if (c.V1 != 0) {
                uint temp_s0_13 = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 1, c.V0, temp_s0_13);
                }
            } else {
                uint temp_s0_14 = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 1, c.V0, temp_s0_14);
                }
                uint temp_sp_29 = c.SP;
                c.A0 = c.SP + 96;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 96, c.A0, temp_sp_29);
                }
                uint temp_a0_12 = c.A0;
                uint temp_v0_40 = c.V0;
                c.A0 = temp_a0_12 + temp_v0_40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_12, temp_v0_40);
                }
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 344, c.V1);
                }
                uint temp_v0_41 = c.V0;
                c.V0 = c.V0 + 12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 12, c.V0, temp_v0_41);
                }
                uint temp_v1_32 = c.V1;
                uint temp_v0_42 = c.V0;
                c.V1 = temp_v1_32 - temp_v0_42;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_32, temp_v0_42);
                }
                goto label_10;
            }
            uint temp_sp_30 = c.SP;
            c.A0 = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 96, c.A0, temp_sp_30);
            }
            uint temp_a0_13 = c.A0;
            uint temp_v0_43 = c.V0;
            c.A0 = temp_a0_13 + temp_v0_43;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_13, temp_v0_43);
            }
            c.V0 = memory.ReadU8(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 344, c.V1);
            }
            uint temp_v0_44 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 4, c.V0, temp_v0_44);
            }
            uint temp_v1_33 = c.V1;
            uint temp_v0_45 = c.V0;
            c.V1 = temp_v1_33 + temp_v0_45;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_33, temp_v0_45);
            }
            label_10:
            memory.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 20, c.V1);
            }
            // On both flag paths A0 points at pair j, so its second byte is read at A0+1.
            c.V1 = memory.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = 56;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.V0 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 348, c.V0);
            }
            uint temp_v1_34 = c.V1;
            c.V1 = c.V1 + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 32, c.V1, temp_v1_34);
            }
            uint temp_v0_46 = c.V0;
            uint temp_v1_35 = c.V1;
            c.V0 = temp_v0_46 - temp_v1_35;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_46, temp_v1_35);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            uint temp_sp_31 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_31);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148567144;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // j is recomputed from S1+136 and SP+336 after the call and used to find entry j at
            // SP+288 + 8j.
            c.V0 = memory.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 136, c.V0);
            }
            uint temp_sp_32 = c.SP;
            uint temp_v0_47 = c.V0;
            c.V0 = temp_sp_32 + temp_v0_47;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_32, temp_v0_47);
            }
            c.S0 = memory.ReadU8(c.V0 + 336);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(16);
            }
            uint temp_sp_33 = c.SP;
            c.V0 = c.SP + 288;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 29, 288, c.V0, temp_sp_33);
            }
            uint temp_s0_15 = c.S0;
            c.V1 = c.S0 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 16, 3, c.V1, temp_s0_15);
            }
            uint temp_v0_48 = c.V0;
            uint temp_v1_36 = c.V1;
            c.A0 = temp_v0_48 + temp_v1_36;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_48, temp_v1_36);
            }
            c.V1 = memory.ReadU8(c.A0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            // Byte 4 of entry j goes to SP+28 as a halfword, replacing the default 27. Bytes 0 and
            // 1 go to SP+30 and SP+31.
            memory.WriteU16(c.SP + 28, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 28, c.V1);
            }
            c.V0 = memory.ReadU8(c.A0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            c.V0 = memory.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            c.V0 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // Flag clear: SP+20 is the SP+344 value minus (byte 5 + 16). Flag set: it is the
            // SP+344 value plus (byte 7 - 16). Example with base 100 and bytes 20 and 20: 64 when
            // clear, 104 when set.
            if (c.V0 == 0) {
                c.V0 = memory.ReadU8(c.A0 + 5);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 344, c.V1);
                }
                uint temp_v0_49 = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 16, c.V0, temp_v0_49);
                }
                uint temp_v1_37 = c.V1;
                uint temp_v0_50 = c.V0;
                c.V1 = temp_v1_37 - temp_v0_50;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_37, temp_v0_50);
                }
            } else {
                c.V0 = memory.ReadU8(c.A0 + 7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 344, c.V1);
                }
                uint temp_v0_51 = c.V0;
                c.V0 = c.V0 - 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -16, c.V0, temp_v0_51);
                }
                uint temp_v1_38 = c.V1;
                uint temp_v0_52 = c.V0;
                c.V1 = temp_v1_38 + temp_v0_52;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_38, temp_v0_52);
                }
            }
            memory.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 20, c.V1);
            }
            // SP+22 is the SP+348 value minus (byte 6 + 40). Bytes 2 and 3 go to SP+24 and SP+26.
            c.V0 = memory.ReadU8(c.A0 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 348, c.V1);
            }
            uint temp_v0_53 = c.V0;
            c.V0 = c.V0 + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 40, c.V0, temp_v0_53);
            }
            uint temp_v1_39 = c.V1;
            uint temp_v0_54 = c.V0;
            c.V1 = temp_v1_39 - temp_v0_54;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_39, temp_v0_54);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            c.V0 = memory.ReadU8(c.A0 + 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = memory.ReadU8(c.A0 + 3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            uint temp_sp_34 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_34);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            // All three arguments are ready, so control jumps to the shared call at label_15 and
            // then continues at label_16.
            goto label_15;
            // label_11 sends an animated record driven by S1+144, then the SP+58 record, then the
            // fixed record through label_13 or label_14 and label_15.
            label_11:
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 9;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            c.V0 = memory.ReadU32(c.S1 + 144);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 144, c.V0);
            }
            // S1+144 is divided by 4 with rounding toward zero. For a negative value, 3 is added
            // before the arithmetic shift, so -5 gives -1 rather than -2; on that branch the first
            // shift result is replaced. The nonnegative branch shifts directly, so 13 gives 3. The
            // quotient s picks pair s in both 10-byte blocks.
            if ((int)c.V0 >= 0) {
                uint temp_v0_55 = c.V0;
                c.S0 = (uint)(int)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(16, 2, 2, c.S0, temp_v0_55);
                }
            } else {
                uint temp_v0_56 = c.V0;
                c.S0 = (uint)(int)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(16, 2, 2, c.S0, temp_v0_56);
                }
                uint temp_v0_57 = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 3, c.V0, temp_v0_57);
                }
                uint temp_v0_58 = c.V0;
                c.S0 = (uint)(int)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(16, 2, 2, c.S0, temp_v0_58);
                }
            }
            uint temp_s0_16 = c.S0;
            c.A1 = c.S0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(5, 16, 1, c.A1, temp_s0_16);
            }
            uint temp_sp_35 = c.SP;
            c.V0 = c.SP + 144;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 29, 144, c.V0, temp_sp_35);
            }
            uint temp_v0_59 = c.V0;
            uint temp_a1_3 = c.A1;
            c.V0 = temp_v0_59 + temp_a1_3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_59, temp_a1_3);
            }
            // Pair s at SP+144 + 2s gives the bytes for SP+30 and SP+31.
            c.V1 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            c.V0 = memory.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            c.V0 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // Bytes from SP+160 + 2s are sign-extended by shifting left 24 and then arithmetically
            // right 24, so 254 becomes -2. Flag set: SP+20 is the SP+344 value minus (b0 - 20).
            // Flag clear: it is the SP+344 value plus (b0 - 8). Example: b0 = 254 and base 100
            // give 122 when set and 90 when clear.
            if (c.V0 != 0) {
                uint temp_sp_36 = c.SP;
                c.A0 = c.SP + 160;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 160, c.A0, temp_sp_36);
                }
            } else {
                uint temp_sp_37 = c.SP;
                c.A0 = c.SP + 160;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 160, c.A0, temp_sp_37);
                }
                uint temp_a0_14 = c.A0;
                uint temp_a1_4 = c.A1;
                c.A0 = temp_a0_14 + temp_a1_4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 5, c.A0, temp_a0_14, temp_a1_4);
                }
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 344, c.V1);
                }
                uint temp_v0_60 = c.V0;
                c.V0 = temp_v0_60 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_60);
                }
                uint temp_v0_61 = c.V0;
                c.V0 = (uint)(int)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_61);
                }
                uint temp_v0_62 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_62);
                }
                uint temp_v1_40 = c.V1;
                uint temp_v0_63 = c.V0;
                c.V1 = temp_v1_40 + temp_v0_63;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_40, temp_v0_63);
                }
                goto label_12;
            }
            uint temp_a0_15 = c.A0;
            uint temp_a1_5 = c.A1;
            c.A0 = temp_a0_15 + temp_a1_5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 5, c.A0, temp_a0_15, temp_a1_5);
            }
            c.V0 = memory.ReadU8(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 344, c.V1);
            }
            uint temp_v0_64 = c.V0;
            c.V0 = temp_v0_64 << 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_64);
            }
            uint temp_v0_65 = c.V0;
            c.V0 = (uint)(int)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_65);
            }
            uint temp_v0_66 = c.V0;
            c.V0 = c.V0 - 20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -20, c.V0, temp_v0_66);
            }
            uint temp_v1_41 = c.V1;
            uint temp_v0_67 = c.V0;
            c.V1 = temp_v1_41 - temp_v0_67;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_41, temp_v0_67);
            }
            label_12:
            memory.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 20, c.V1);
            }
            c.V0 = memory.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // SP+24 and SP+26 both get 16. SP+22 is the SP+348 value plus (signed b1 - 64); for
            // example, b1 = 3 and base 200 give 139.
            memory.WriteU16(c.SP + 24, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 24, c.V1);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 26, c.V1);
            }
            c.V1 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 348, c.V1);
            }
            uint temp_v0_68 = c.V0;
            c.V0 = temp_v0_68 << 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_68);
            }
            uint temp_v0_69 = c.V0;
            c.V0 = (uint)(int)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_69);
            }
            uint temp_v0_70 = c.V0;
            c.V0 = c.V0 - 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -64, c.V0, temp_v0_70);
            }
            uint temp_v1_42 = c.V1;
            uint temp_v0_71 = c.V0;
            c.V1 = temp_v1_42 + temp_v0_71;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_42, temp_v0_71);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            uint temp_sp_38 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_38);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148567548;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // S1+144 counts 0 to 19: after the increment, a value of 20 or more (signed compare)
            // is reset to 0. Dividing by 4 maps 0..3 to pair 0 and 16..19 to pair 4, which matches
            // the five pairs in each 10-byte block.
            c.V0 = memory.ReadU32(c.S1 + 144);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 144, c.V0);
            }
            uint temp_v0_72 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_72);
            }
            memory.WriteU32(c.S1 + 144, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 144, c.V0);
            }
            uint temp_v0_73 = c.V0;
            c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 20, c.V0, temp_v0_73);
            }
            if (c.V0 == 0) {
                memory.WriteU32(c.S1 + 144, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 144, 0);
                }
            }
            // This second record is built the same way as the timed path's second record: byte
            // SP+58, then 192, 992 and 10. The flag picks plus 4 at label_13 or minus 8 on the
            // else branch.
            c.V1 = memory.ReadU8(c.SP + 58);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            c.V0 = 192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            }
            c.V0 = memory.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0) {
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                }
                c.V0 = 56;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                }
                c.V0 = memory.ReadU16(c.SP + 344);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 344, c.V0);
                }
                c.V1 = memory.ReadU16(c.SP + 348);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 348, c.V1);
                }
                uint temp_v0_74 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_74);
                }
                goto label_14;
            }
            // label_13 is also the target of label_4's flag-set branch. It writes 32 and 56 to
            // SP+24 and SP+26 and takes the SP+344 value plus 4.
            label_13:
            c.V0 = 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = 56;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.V0 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 344, c.V0);
            }
            c.V1 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 348, c.V1);
            }
            uint temp_v0_75 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 4, c.V0, temp_v0_75);
            }
            // Shared by label_4 and label_11: SP+22 is the SP+348 value minus 64, the record is
            // sent, and then the fixed third record is built with the same constants the timed
            // path uses.
            label_14:
            uint temp_v1_43 = c.V1;
            c.V1 = c.V1 - 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, -64, c.V1, temp_v1_43);
            }
            memory.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            uint temp_sp_39 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_39);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148567712;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // A0, A1 and A2 are set again before the fixed record because the previous call may
            // have changed these argument registers.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            uint temp_sp_40 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_40);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 992;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            c.V0 = 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            c.V0 = 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            c.V0 = 88;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.V0 = memory.ReadU16(c.SP + 344);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 344, c.V0);
            }
            c.V1 = memory.ReadU16(c.SP + 348);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 348, c.V1);
            }
            uint temp_v0_76 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -16, c.V0, temp_v0_76);
            }
            uint temp_v1_44 = c.V1;
            c.V1 = c.V1 - 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, -40, c.V1, temp_v1_44);
            }
            memory.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            memory.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            // Single call site for the last record of label_4, label_9 and label_11. label_5 does
            // not come here; it reaches label_16 from its own branches.
            label_15:
            c.RA = 2148567804;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Every path that reaches label_16 passed through label_3. While S1+124 is nonzero, S1+176
        // advances by one per call; when S1+124 is zero the counter stays at the 0 it was cleared
        // to at label_3.
        label_16:
        c.V0 = memory.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        }
        if (c.V0 != 0) {
            c.V0 = memory.ReadU32(c.S1 + 176);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            }
            uint temp_v0_77 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_77);
            }
            memory.WriteU32(c.S1 + 176, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            }
        }
        c.V0 = memory.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        }
        uint temp_v0_78 = c.V0;
        // A value of 7 or more (signed compare) is reset to 0, so the counter runs 0 to 6,
        // matching the 7-byte block at SP+64; for example, 6 becomes 7 and is stored as 0.
        c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 7, c.V0, temp_v0_78);
        }
        if (c.V0 == 0) {
            memory.WriteU32(c.S1 + 176, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 176, 0);
            }
        }
        // RA, S2, S1 and S0 are reloaded from the top of the frame and SP is raised by 368. The
        // timed path and label_16 both end here.
        label_17:
        c.RA = memory.ReadU32(c.SP + 364);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 364, c.RA);
        }
        c.S2 = memory.ReadU32(c.SP + 360);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 360, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 356);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 356, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 352);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 352, c.S0);
        }
        uint temp_sp_41 = c.SP;
        c.SP = c.SP + 368;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 368, c.SP, temp_sp_41);
        }
        return;
    }
}
