/*
 * Copies a 128-byte block from a fixed address into a stack buffer, then acts on a 16-bit
 * countdown at offset 86 of the object whose address arrives in A0. While the countdown is nonzero
 * at entry, it is only decremented and written back. When it is zero at entry, several of the
 * object's fields are set to constants, a word at offset 88 is seeded from the result of
 * func_80014754, and a flag byte at offset 6 is set by comparing that word with one read from a
 * fixed address. The code then walks 84 table entries of 180 bytes; for each entry whose bytes at
 * offsets 1 and 5 hold 168 and 7, it derives four words from signed bytes of the stack buffer and
 * the object's words at 88 and 92. The registers in c and the memory in m are shared with every
 * called function, and callee-saved registers are spilled at entry and reloaded before return.
 */
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Runs one call of the routine on the shared register file c and memory m. The only input
        /// read from c is A0, the object pointer. The routine changes memory, and it also leaves
        /// scratch registers such as V0, V1, A0 to A3 and T0 changed. The S registers, FP, RA and
        /// SP come back holding the values they had at entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105C94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The byte, halfword and unaligned word operations used below are reached through
            // PSMemory, so m must be that concrete type. A different IMemory would make this cast
            // throw InvalidCastException before any register or memory is touched.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            uint oldSp_1 = c.SP;
            // Frame layout for the 184 bytes. SP+16 to SP+143 is the 128-byte copy buffer. SP+144
            // to SP+156 hold S0 to S3, SP+160 to SP+172 hold S4 to S7, SP+176 holds FP and SP+180
            // holds RA. The stack is addressed relative to the new SP throughout, so SP must not
            // move again before the matching add at the end.
            c.SP = c.SP - 184u;
            // When Pgxp.CpuTracking is set, each step is also reported to PgxpCpu with the
            // register numbers involved (29 is SP here) and with the value before and after. This
            // is why the old register value is copied into a local before each overwrite. The same
            // pattern repeats after every data step below.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -184, c.SP, oldSp_1);
            // S3 is spilled before it is replaced, because it serves below as the object pointer
            // and the caller's value must come back unchanged.
            e.WriteU32(c.SP + 156u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 156u, c.S3);
            // From here on S3 holds the incoming A0. Every "S3 + n" access below is a field of
            // that object, so A0 itself is free to be reused as the copy destination.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
            uint oldSp_2 = c.SP;
            // A0 becomes the write cursor into the stack buffer at SP+16. The source cursor V1 is
            // built next.
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, oldSp_2);
            c.V0 = 2148532224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint oldV0_1 = c.V0;
            // V1 is the source address of the block: the upper constant in V0 plus 1916.
            c.V1 = c.V0 + 1916u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 1916, c.V1, oldV0_1);
            uint oldV1_1 = c.V1;
            // Only the low two bits of the source address are kept. Zero selects the plain
            // word-copy loop. Any other value selects the loop that assembles each word from left
            // and right partial accesses.
            c.V0 = c.V1 & 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 3, c.V0, oldV1_1);
            // RA, FP and S1 to S7 are all overwritten later in the reset path, so they are spilled
            // to their frame slots here. The epilogue reads them back from the same offsets.
            e.WriteU32(c.SP + 180u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 180u, c.RA);
            e.WriteU32(c.SP + 176u, c.FP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + 176u, c.FP);
            e.WriteU32(c.SP + 172u, c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 172u, c.S7);
            e.WriteU32(c.SP + 168u, c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 168u, c.S6);
            e.WriteU32(c.SP + 164u, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 164u, c.S5);
            e.WriteU32(c.SP + 160u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 160u, c.S4);
            e.WriteU32(c.SP + 152u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 152u, c.S2);
            e.WriteU32(c.SP + 148u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            if (c.V0 == 0u) {
                // S0 goes to SP+144, which is the first byte past the 128-byte buffer. The copy
                // loop therefore cannot overwrite the saved value.
                e.WriteU32(c.SP + 144u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 144u, c.S0);
                uint oldV1_44 = c.V1;
                // V0 becomes the end address, source plus 128. The loop stops only when V1 equals
                // it exactly, which works because 128 is a multiple of the 16-byte stride, giving
                // exactly 8 passes.
                c.V0 = c.V1 + 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 128, c.V0, oldV1_44);
                while (true) {
                    // Lets the runtime deliver pending interrupts on every pass of the loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // All four words of a 16-byte chunk are loaded into A1, A2, A3 and T0 before
                    // any of them is stored.
                    c.A1 = e.ReadU32(c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V1, c.A1);
                    c.A2 = e.ReadU32(c.V1 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V1 + 4u, c.A2);
                    c.A3 = e.ReadU32(c.V1 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V1 + 8u, c.A3);
                    c.T0 = e.ReadU32(c.V1 + 12u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V1 + 12u, c.T0);
                    e.WriteU32(c.A0, c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.A0, c.A1);
                    e.WriteU32(c.A0 + 4u, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A0 + 4u, c.A2);
                    e.WriteU32(c.A0 + 8u, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A0 + 8u, c.A3);
                    e.WriteU32(c.A0 + 12u, c.T0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.A0 + 12u, c.T0);
                    uint oldV1_45 = c.V1;
                    // The source advances first and is checked against the end. On the last pass
                    // the loop breaks before the destination cursor moves.
                    c.V1 = c.V1 + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, oldV1_45);
                    if (c.V1 == c.V0) {
                        break;
                    } else {
                        // The destination cursor moves only on passes that continue. After pass 8
                        // it has moved 7 times, to SP+128.
                        uint oldA0_48 = c.A0;
                        c.A0 = c.A0 + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, oldA0_48);
                    }
                }
                // This step completes the eighth advance, leaving A0 at SP+144, just past the
                // buffer.
                uint oldA0_50 = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, oldA0_50);
            } else {
                // The unaligned path saves S0 into the same slot and sets the same end address, so
                // the frame layout is identical for both paths.
                e.WriteU32(c.SP + 144u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 144u, c.S0);
                uint oldV1_41 = c.V1;
                c.V0 = c.V1 + 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 128, c.V0, oldV1_41);
                // Same 8-pass, 16-byte loop as the aligned path. The only difference is that every
                // word access is split into a left/right pair.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // ReadWordLeft at +3 and ReadWordRight at +0 each merge part of the word at V1
                    // into A1's existing value. Together the pair yields the whole word whatever
                    // the alignment. The register is passed in so the bytes a half does not cover
                    // keep their value.
                    c.A1 = e.ReadWordLeft(c.A1, c.V1 + 3u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                    c.A1 = e.ReadWordRight(c.A1, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                    c.A2 = e.ReadWordLeft(c.A2, c.V1 + 7u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
                    c.A2 = e.ReadWordRight(c.A2, c.V1 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
                    c.A3 = e.ReadWordLeft(c.A3, c.V1 + 11u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
                    c.A3 = e.ReadWordRight(c.A3, c.V1 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
                    c.T0 = e.ReadWordLeft(c.T0, c.V1 + 15u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                    c.T0 = e.ReadWordRight(c.T0, c.V1 + 12u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                    // Each store is likewise split: WriteWordLeft at +3 and WriteWordRight at +0
                    // together write all four bytes of A1 to A0.
                    e.WriteWordLeft(c.A0 + 3u, c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.A1);
                    e.WriteWordRight(c.A0, c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.A1);
                    e.WriteWordLeft(c.A0 + 7u, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7u, c.A2);
                    e.WriteWordRight(c.A0 + 4u, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4u, c.A2);
                    e.WriteWordLeft(c.A0 + 11u, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11u, c.A3);
                    e.WriteWordRight(c.A0 + 8u, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 8u, c.A3);
                    e.WriteWordLeft(c.A0 + 15u, c.T0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 15u, c.T0);
                    e.WriteWordRight(c.A0 + 12u, c.T0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12u, c.T0);
                    uint oldV1_42 = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, oldV1_42);
                    // The loop exit works as in the aligned path: V1 must land exactly on V0 after
                    // 8 passes of 16 bytes.
                    if (c.V1 == c.V0) {
                        break;
                    } else {
                        uint oldA0_47 = c.A0;
                        c.A0 = c.A0 + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, oldA0_47);
                    }
                }
                // As in the aligned path, A0 ends at SP+144 after the final advance.
                uint oldA0_49 = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, oldA0_49);
            }
            // The countdown at offset 86 is read as an unsigned 16-bit value. Its value alone
            // chooses between the long reset path and the single decrement at the end.
            c.V0 = e.ReadU16(c.S3 + 86u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S3 + 86u, c.V0);
            if (c.V0 == 0u) {
                uint oldV0_57 = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, oldV0_57);
                // S2 is the index for the field-clearing loop below and is set to 0 before the
                // first call.
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                // RA is overwritten before every call. This is why its entry value had to be saved
                // at SP+180 for the epilogue.
                c.RA = 2148556160u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Both calls share c and m with this routine. A0 is set to 13 only for the second
                // call.
                CastlevaniaChronicles_main.func_80014B3C(c, m);
                c.A0 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2148556168u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001584C(c, m);
                // The byte at offset 5 is read here and written back further down with 1 added.
                // The byte store wraps, so 255 becomes 0.
                c.V1 = e.ReadU8(c.S3 + 5u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                // The constant 126 in V0 is stored into both byte fields at offsets 2 and 8.
                c.V0 = 126u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // The word at offset 168 is cleared, and the countdown at 86 is set to 0. If
                // nothing else writes the countdown, the next call with this object will take this
                // reset path again.
                e.WriteU32(c.S3 + 168u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S3 + 168u, 0u);
                e.WriteU16(c.S3 + 86u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S3 + 86u, 0u);
                e.WriteU8(c.S3 + 2u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 2u, c.V0);
                e.WriteU8(c.S3 + 8u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 8u, c.V0);
                e.WriteU8(c.S3 + 9u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 9u, 0u);
                uint oldV1_47 = c.V1;
                c.V1 = c.V1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, oldV1_47);
                e.WriteU8(c.S3 + 5u, (byte)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 5u, c.V1);
                uint oldV0_61 = c.S2;
                // The loop index is kept as a 16-bit value in the upper half of V0. This lets the
                // shifts below both sign-extend it and scale it in one step.
                c.V0 = c.S2 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_61);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint oldV0_62 = c.V0;
                    // An arithmetic shift right by 14 of (i << 16) gives i * 4. For example, i = 3
                    // gives 12, which addresses offset 128 after the add of 116 below.
                    c.V0 = (uint)((int)c.V0 >> 14);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, c.V0, oldV0_62);
                    uint oldS3_1 = c.S3;
                    uint oldV0_63 = c.V0;
                    c.V0 = oldS3_1 + oldV0_63;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 19, 2, c.V0, oldS3_1, oldV0_63);
                    // Each pass clears the word at S3 + 116 + 4i. For i from 0 to 14 this covers
                    // offsets 116 to 175, which includes offset 168.
                    e.WriteU32(c.V0 + 116u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 116u, 0u);
                    uint oldV0_64 = c.S2;
                    // The index is incremented, then truncated and sign-extended to 16 bits before
                    // the signed compare with 15. The loop therefore runs exactly 15 times, for i
                    // from 0 to 14.
                    c.V0 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldV0_64);
                    c.S2 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
                    uint oldV0_65 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, oldV0_65);
                    uint oldV0_66 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, oldV0_66);
                    uint oldV0_67 = c.V0;
                    c.V0 = (uint)(((int)oldV0_67 < (int)(short)15) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 15, c.V0, oldV0_67);
                    if (c.V0 == 0u) {
                        break;
                    } else {
                        uint oldV0_68 = c.S2;
                        c.V0 = c.S2 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_68);
                    }
                }
                uint oldV0_69 = c.S2;
                c.V0 = c.S2 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_69);
                // Three fields are set before the random-looking seed is drawn: the byte at offset
                // 7 becomes 16, the byte at offset 3 becomes 0, and the word at offset 92 becomes
                // 47104.
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S3 + 7u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 7u, c.V0);
                uint oldAt_9 = 0u;
                c.V0 = 47104u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 47104, c.V0, oldAt_9);
                e.WriteU8(c.S3 + 3u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 3u, 0u);
                e.WriteU32(c.S3 + 92u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S3 + 92u, c.V0);
                c.RA = 2148556272u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Only the low 7 bits of func_80014754's V0 result are kept.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint oldV0_70 = c.V0;
                // The kept value becomes ((v & 127) + 64) << 8, which falls in the range 16384 to
                // 48896. For example, a result whose low bits are 10 gives (10 + 64) * 256 =
                // 18944, and that value is stored at offset 88.
                c.V0 = c.V0 & 127u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 127, c.V0, oldV0_70);
                uint oldV0_71 = c.V0;
                c.V0 = c.V0 + 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 64, c.V0, oldV0_71);
                uint oldV0_72 = c.V0;
                c.V0 = c.V0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, oldV0_72);
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                e.WriteU32(c.S3 + 88u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S3 + 88u, c.V0);
                // The threshold is read as a word from a fixed address, the upper constant minus
                // 22520.
                uint address = c.V1 - 22520u;
                c.V1 = e.ReadU32(address);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address, c.V1);
                uint temp3_value2 = c.V0;
                uint oldV1_90 = c.V1;
                // This is a signed compare. The flag byte at offset 6 becomes 1 when the seed is
                // below the threshold and 0 otherwise. V0 is left as 1 on both branches.
                c.V0 = (uint)(((int)temp3_value2 < (int)oldV1_90) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, temp3_value2, oldV1_90);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.S3 + 6u, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 6u, 0u);
                } else {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.S3 + 6u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3 + 6u, c.V0);
                }
                // Setup for the table walk. S2 is the entry index, FP is the table base (the upper
                // constant minus 22456), S4 points at the stack buffer, and S7 holds 1 for the
                // flag compares.
                c.S2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint oldV0_73 = c.V0;
                c.FP = c.V0 - 22456u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(30, 2, -22456, c.FP, oldV0_73);
                uint oldV0_74 = c.SP;
                c.S4 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 29, 16, c.S4, oldV0_74);
                c.S7 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7);
                // The seed just stored at offset 88 is read back, and 6144 is added. The sum is
                // kept in S5 and stored at 88 again, so 18944 becomes 25088. S6 gets the word at
                // offset 92, which is 47104.
                c.V0 = e.ReadU32(c.S3 + 88u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3 + 88u, c.V0);
                c.S6 = e.ReadU32(c.S3 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.S3 + 92u, c.S6);
                uint oldV0_75 = c.V0;
                c.V0 = c.V0 + 6144u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 6144, c.V0, oldV0_75);
                c.S5 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 2, c.S5);
                e.WriteU32(c.S3 + 88u, c.S5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.S3 + 88u, c.S5);
                uint oldV0_77 = c.S2;
                c.V0 = c.S2 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_77);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint oldV0_78 = c.V0;
                    // The entry address is built from shifts and adds: i, then 3i, then 48i, then
                    // 45i, then 180i. S1 therefore equals FP + 180 * i; for example, entry 2
                    // starts 360 bytes past FP.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, oldV0_78);
                    uint oldV0_79 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, oldV0_79);
                    uint oldV1_50 = c.V1;
                    uint oldV0_80 = c.V0;
                    c.V1 = oldV1_50 + oldV0_80;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, oldV1_50, oldV0_80);
                    uint oldV0_81 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, oldV0_81);
                    uint oldV0_85 = c.V0;
                    uint oldV0_82 = c.V1;
                    c.V0 = oldV0_85 - oldV0_82;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, oldV0_85, oldV0_82);
                    uint oldV0_83 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, oldV0_83);
                    uint oldV0_86 = c.V0;
                    uint oldV0_84 = c.FP;
                    c.S1 = oldV0_86 + oldV0_84;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 2, 30, c.S1, oldV0_86, oldV0_84);
                    // An entry is processed only if its byte at offset 1 is 168 and its byte at
                    // offset 5 is 7. Every branch still leaves V0 = S2 + 1, and that value becomes
                    // the next index at the join.
                    c.V1 = e.ReadU8(c.S1 + 1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    c.V0 = 168u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        uint oldS2_1 = c.S2;
                        c.V0 = c.S2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldS2_1);
                    } else {
                        uint oldV0_87 = c.S2;
                        c.V0 = c.S2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldV0_87);
                        c.V1 = e.ReadU8(c.S1 + 5u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        c.V0 = 7u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            uint oldS2_2 = c.S2;
                            c.V0 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldS2_2);
                        } else {
                            uint oldV0_90 = c.S2;
                            c.V0 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldV0_90);
                            // S0 is the high byte of the entry's 16-bit field at offset 86, a
                            // value from 0 to 255. It is used as an offset into the stack buffer,
                            // from which four consecutive signed bytes are read.
                            c.S0 = e.ReadU16(c.S1 + 86u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, c.S1 + 86u, c.S0);
                            uint oldV0_92 = c.S0;
                            c.S0 = c.S0 >> 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(16, 16, 8, c.S0, oldV0_92);
                            c.RA = 2148556440u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            // func_80014754 is called between each derived word, and the V0 it
                            // returns is replaced right away. S0 is masked to 16 bits after the
                            // call and then added to S4.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint oldV0_94 = c.S0;
                            c.S0 = c.S0 & 65535u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, 65535, c.S0, oldV0_94);
                            uint oldS4_21 = c.S4;
                            uint oldV0_95 = c.S0;
                            c.V0 = oldS4_21 + oldV0_95;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 16, c.V0, oldS4_21, oldV0_95);
                            // The sbyte cast sign-extends the buffer byte, so 0xFE reads as -2.
                            c.V1 = (uint)(sbyte)e.ReadU8(c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                            // When the object's flag at offset 6 equals 1, the shifted byte is
                            // negated. The first and third offsets are mirrored this way; the
                            // second and fourth never are.
                            c.V0 = e.ReadU8(c.S3 + 6u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            if (c.V0 != c.S7) {
                                uint oldV1_63 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_63);
                            } else {
                                uint oldV1_64 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_64);
                                uint oldAt_10 = 0u;
                                uint oldV1_66 = c.V1;
                                c.V1 = oldAt_10 - oldV1_66;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, oldAt_10, oldV1_66);
                            }
                            // The entry's word at offset 96 becomes 2 * (b0 * 256 + S5 - word at
                            // 88). For example, with b0 = 3, S5 = 25088 and a word of 20000: 768 +
                            // 25088 - 20000 = 5856, stored as 11712.
                            c.V0 = e.ReadU32(c.S1 + 88u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                            uint oldV1_65 = c.V1;
                            uint oldS5_21 = c.S5;
                            c.V1 = oldV1_65 + oldS5_21;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 21, c.V1, oldV1_65, oldS5_21);
                            uint oldV1_68 = c.V1;
                            uint oldV0_96 = c.V0;
                            c.V1 = oldV1_68 - oldV0_96;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, oldV1_68, oldV0_96);
                            uint oldV1_67 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, oldV1_67);
                            e.WriteU32(c.S1 + 96u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                            c.RA = 2148556496u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint oldS0_1 = c.S0;
                            uint temp4_value3 = c.S4;
                            c.V0 = oldS0_1 + temp4_value3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 20, c.V0, oldS0_1, temp4_value3);
                            // The second byte is offset by 4 before scaling and is never negated.
                            // The word at offset 100 becomes 2 * ((b1 + 4) * 256 + S6 - word at
                            // 92); for example, b1 = -2 gives 512 + S6 - word at 92.
                            c.V0 = (uint)(sbyte)e.ReadU8(c.V0 + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            uint oldV0_97 = c.V0;
                            c.V1 = c.V0 + 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 4, c.V1, oldV0_97);
                            uint oldV1_70 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_70);
                            c.V0 = e.ReadU32(c.S1 + 92u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                            uint oldV1_71 = c.V1;
                            uint oldS6_19 = c.S6;
                            c.V1 = oldV1_71 + oldS6_19;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 22, c.V1, oldV1_71, oldS6_19);
                            uint oldV1_72 = c.V1;
                            uint oldV0_98 = c.V0;
                            c.V1 = oldV1_72 - oldV0_98;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, oldV1_72, oldV0_98);
                            uint oldV1_74 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, oldV1_74);
                            e.WriteU32(c.S1 + 100u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                            c.RA = 2148556540u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint oldS0_2 = c.S0;
                            uint oldS4_22 = c.S4;
                            c.V0 = oldS0_2 + oldS4_22;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 20, c.V0, oldS0_2, oldS4_22);
                            // The third byte repeats the flag-dependent negation and is paired
                            // with S5 and the entry's word at 116. The result is stored at offset
                            // 124.
                            c.V1 = (uint)(sbyte)e.ReadU8(c.V0 + 2u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                            c.V0 = e.ReadU8(c.S3 + 6u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            if (c.V0 != c.S7) {
                                uint oldV1_76 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_76);
                            } else {
                                uint oldV1_77 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_77);
                                uint oldAt_11 = 0u;
                                uint oldV1_79 = c.V1;
                                c.V1 = oldAt_11 - oldV1_79;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, oldAt_11, oldV1_79);
                            }
                            c.V0 = e.ReadU32(c.S1 + 116u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                            uint oldV1_78 = c.V1;
                            uint oldS5_22 = c.S5;
                            c.V1 = oldV1_78 + oldS5_22;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 21, c.V1, oldV1_78, oldS5_22);
                            uint oldV1_80 = c.V1;
                            uint oldV0_99 = c.V0;
                            c.V1 = oldV1_80 - oldV0_99;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, oldV1_80, oldV0_99);
                            uint oldV1_81 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, oldV1_81);
                            e.WriteU32(c.S1 + 124u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                            c.RA = 2148556592u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint oldS0_3 = c.S0;
                            uint oldS4_23 = c.S4;
                            c.V0 = oldS0_3 + oldS4_23;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 20, c.V0, oldS0_3, oldS4_23);
                            // The fourth byte is read first. Then the entry's field at offset 86
                            // is set to 65408, which happens only after its high byte was taken as
                            // S0 at the start of this entry.
                            c.V1 = (uint)(sbyte)e.ReadU8(c.V0 + 3u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                            uint oldAt_14 = 0u;
                            c.V0 = 65408u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65408, c.V0, oldAt_14);
                            e.WriteU16(c.S1 + 86u, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                            // The word at offset 128 becomes 2 * ((b3 + 4) * 256 + S6 - word at
                            // 120). This uses the same form as offset 100.
                            c.V0 = e.ReadU32(c.S1 + 120u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
                            uint oldV1_84 = c.V1;
                            c.V1 = c.V1 + 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 4, c.V1, oldV1_84);
                            uint oldV1_85 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, oldV1_85);
                            uint oldV1_86 = c.V1;
                            uint oldS6_21 = c.S6;
                            c.V1 = oldV1_86 + oldS6_21;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 22, c.V1, oldV1_86, oldS6_21);
                            uint oldV1_87 = c.V1;
                            uint oldV0_100 = c.V0;
                            c.V1 = oldV1_87 - oldV0_100;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, oldV1_87, oldV0_100);
                            uint oldV1_89 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, oldV1_89);
                            e.WriteU32(c.S1 + 128u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                            uint oldV0_101 = c.S2;
                            c.V0 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, oldV0_101);
                        }
                    }
                    // The index from whichever branch ran is committed and sign-extended to 16
                    // bits. The signed compare with 84 then ends the walk after entries 0 to 83.
                    c.S2 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
                    uint oldV0_103 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, oldV0_103);
                    uint oldV0_104 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, oldV0_104);
                    uint oldV0_105 = c.V0;
                    c.V0 = (uint)(((int)oldV0_105 < (int)(short)84) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 84, c.V0, oldV0_105);
                    if (c.V0 == 0u) {
                        break;
                    } else {
                        uint oldV0_106 = c.S2;
                        c.V0 = c.S2 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_106);
                    }
                }
                uint oldV0_107 = c.S2;
                c.V0 = c.S2 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, oldV0_107);
            } else {
                uint oldV0_58 = c.V0;
                // If the countdown was nonzero, it is decremented and written back as 16 bits, and
                // nothing else in the object changes. For example, 3 becomes 2; later calls give
                // 1, then 0, and the call after that takes the reset path.
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, oldV0_58);
                e.WriteU16(c.S3 + 86u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S3 + 86u, c.V0);
            }
            // The epilogue runs on both countdown paths. It reloads every spilled register from
            // the slot it was saved to at entry, then releases the 184-byte frame, so the caller's
            // S registers, FP and RA come back unchanged.
            c.RA = e.ReadU32(c.SP + 180u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.FP = e.ReadU32(c.SP + 176u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 176u, c.FP);
            c.S7 = e.ReadU32(c.SP + 172u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 172u, c.S7);
            c.S6 = e.ReadU32(c.SP + 168u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 168u, c.S6);
            c.S5 = e.ReadU32(c.SP + 164u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 164u, c.S5);
            c.S4 = e.ReadU32(c.SP + 160u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 160u, c.S4);
            c.S3 = e.ReadU32(c.SP + 156u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            c.S2 = e.ReadU32(c.SP + 152u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = e.ReadU32(c.SP + 148u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = e.ReadU32(c.SP + 144u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            uint oldSp_3 = c.SP;
            // Adding 184 back is only correct because SP was not moved anywhere between the
            // prologue and this point.
            c.SP = c.SP + 184u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 184, c.SP, oldSp_3);
        }
    }
}
