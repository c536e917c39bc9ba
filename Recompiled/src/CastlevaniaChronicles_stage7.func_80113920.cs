/*
 * Copies a 520-byte run of fixed tables into the stack frame, then uses fields of the structure
 * passed in A1 to queue a series of sprite draws through GsSortFastSprite and GsSortFlipSprite and
 * to update a few of that structure's fields. Registers live in the CpuContext and every load and
 * store goes through PSMemory; each step is also reported to PgxpCpu when Pgxp.CpuTracking is set.
 * If func_80027134 returns 0xFFFFFFFF, nothing is drawn. Otherwise func_80028638 gets pointers to
 * two stack slots, and their contents become the base position for every sprite.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Follows the register calling convention held in c: A0 arrives as the value passed on as A1
    /// to every sort call, and A1 arrives as the structure whose fields drive the drawing. Both are
    /// parked in the callee-saved S6 and S3 so they survive the nested calls. Every S register
    /// used, plus RA, is saved in the frame and restored before returning, so the caller sees them
    /// unchanged. V0 is left as whatever the last call or computation put there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80113920(CpuContext c, IMemory m)
{
    // The cast requires m to be a PSMemory at run time; any other IMemory implementation makes
    // this line throw InvalidCastException before any register or memory is touched.
    var mem = (PSMemory)m;

    // Keeps the incoming SP only so the tracking call below can be given both the old and new
    // stack pointer values for register 29.
    uint entryPoint = c.SP;
    // Reserves a 616-byte frame. SP+16 onward holds one reused sprite record, SP+56 to SP+576 the
    // copied tables, SP+576 and SP+580 two out-slots for func_80028638, and SP+584 to SP+612 the
    // saved S0-S6 and RA.
    c.SP = c.SP - 616u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -616, c.SP, entryPoint);
    // Shared scratch copies of operands. They exist only so each tracking call can be given the
    // value a register held before it was overwritten, as in Addi(dest, src, imm, newValue, prev).
    uint prev, lhs, rhs;

    // S6 must be saved before it is overwritten with A0, because the epilogue restores the
    // caller's S6 from SP+608.
    mem.WriteU32(c.SP + 608u, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 608u, c.S6);
    // S6 now carries the incoming A0 for the whole method. It is copied into A1 before every
    // sprite sort call, so all draws share this one value.
    c.S6 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
    mem.WriteU32(c.SP + 596u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 596u, c.S3);
    // S3 becomes the base pointer for every structure field read or written below, for example
    // S3+2, +6, +9, +116, +124 and +128. A0 and A1 themselves are reused for call arguments.
    c.S3 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
    prev = c.SP;
    // A0 is the copy destination, starting just above the sprite record area. The first table
    // block lands at SP+56 to SP+455.
    c.A0 = c.SP + 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, prev);
    // Only the upper half of the source address is loaded here, as a lui would do. The low part is
    // added next to form the first source address.
    c.V0 = 0x800F0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    prev = c.V0;
    c.V1 = c.V0 + 5304u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 5304, c.V1, prev);
    prev = c.V1;
    // Tests the two low bits of the source address. A word-aligned source can be copied with
    // whole-word loads and stores; any other alignment takes the ReadWordLeft/ReadWordRight path
    // below.
    c.V0 = c.V1 & 3u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, prev);
    // The remaining saves are spread among the setup steps, but all of them complete before
    // anything below writes into SP+584 to SP+612 or makes a call.
    mem.WriteU32(c.SP + 612u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 612u, c.RA);
    mem.WriteU32(c.SP + 604u, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 604u, c.S5);
    mem.WriteU32(c.SP + 600u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 600u, c.S4);
    mem.WriteU32(c.SP + 592u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 592u, c.S2);
    mem.WriteU32(c.SP + 588u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 588u, c.S1);
    mem.WriteU32(c.SP + 584u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 584u, c.S0);

    // Aligned path. It copies 16 bytes per iteration using four full-word loads into T1 to T4,
    // followed by four stores.
    if (c.V0 == 0u)
    {
        prev = c.V1;
        // V0 marks the end of the source range. With 400 bytes and a 16-byte step, the loop runs
        // exactly 25 times, and the exit test compares for equality rather than with less-than.
        c.V0 = c.V1 + 400u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 400, c.V0, prev);
        while (true)
        {
            // Called at the top of every iteration, so the interrupt layer is checked 25 times
            // during this copy rather than only after it.
            Interrupts.Poll(c, m);
            // All four words are loaded before any is stored. This mirrors a block-move sequence,
            // and it means the register values T1 to T4 end the loop holding the last 16 bytes
            // copied.
            c.T1 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
            c.T2 = mem.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
            c.T3 = mem.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
            c.T4 = mem.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
            mem.WriteU32(c.A0, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
            mem.WriteU32(c.A0 + 4u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
            mem.WriteU32(c.A0 + 8u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
            mem.WriteU32(c.A0 + 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
            prev = c.V1;
            // The source pointer advances and is tested first; the destination advances only when
            // another iteration follows. After the loop, A0 therefore points at the last 16-byte
            // chunk written, SP+440, and not one past it.
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            if (c.V1 == c.V0)
            {
                break;
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
    }
    else
    {
        // Unaligned path. The same 25-iteration copy is done, but each word is assembled from two
        // partial reads.
        prev = c.V1;
        c.V0 = c.V1 + 400u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 400, c.V0, prev);
        while (true)
        {
            Interrupts.Poll(c, m);
            // ReadWordLeft at offset +3 and ReadWordRight at offset +0 each merge part of memory
            // into the register's existing value. That is why the old T1 is passed in: together
            // they rebuild the full little-endian word starting at V1.
            c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 3u);
            // Partial loads replace only some bytes of the register, so the tracking layer's
            // record for that register is dropped rather than updated.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = mem.ReadWordRight(c.T1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 7u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = mem.ReadWordRight(c.T2, c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 11u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = mem.ReadWordRight(c.T3, c.V1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 15u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            c.T4 = mem.ReadWordRight(c.T4, c.V1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            // The store side mirrors the loads. WriteWordLeft at +3 and WriteWordRight at +0
            // together write all four bytes of T1 at A0, whatever A0's alignment.
            mem.WriteWordLeft(c.A0 + 3u, c.T1);
            // For partial stores, the tracking information at the touched address is invalidated
            // instead of copied from the register.
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1); }
            mem.WriteWordRight(c.A0, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T1); }
            mem.WriteWordLeft(c.A0 + 7u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2); }
            mem.WriteWordRight(c.A0 + 4u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2); }
            mem.WriteWordLeft(c.A0 + 11u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3); }
            mem.WriteWordRight(c.A0 + 8u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3); }
            mem.WriteWordLeft(c.A0 + 15u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4); }
            mem.WriteWordRight(c.A0 + 12u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4); }
            prev = c.V1;
            // The exit condition and the delayed advance of A0 match the aligned loop, so both
            // paths leave A0 and V1 in the same state.
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            if (c.V1 == c.V0)
            {
                break;
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
    }
    prev = c.A0;
    c.A0 = c.A0 + 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
    prev = c.SP;
    // SP+456 is exactly SP+56 plus 400, so the second table block follows the first with no gap,
    // whichever copy path ran.
    c.A0 = c.SP + 456u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 456, c.A0, prev);

    // The second source starts 400 bytes after the first (5704 - 5304). The source blocks are
    // contiguous, just like their destinations.
    c.V0 = 0x800F0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    prev = c.V0;
    c.V1 = c.V0 + 5704u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 5704, c.V1, prev);
    prev = c.V1;
    // Same alignment test as before, applied to the second source address.
    c.V0 = c.V1 & 3u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, prev);
    if (c.V0 == 0u)
    {
        prev = c.V1;
        // A 48-byte block at 16 bytes per iteration gives exactly 3 iterations, filling SP+456 to
        // SP+503.
        c.V0 = c.V1 + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 48, c.V0, prev);
        while (true)
        {
            // Same four-load, four-store body as the first aligned loop, only with a shorter end
            // bound.
            Interrupts.Poll(c, m);
            c.T1 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
            c.T2 = mem.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
            c.T3 = mem.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
            c.T4 = mem.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
            mem.WriteU32(c.A0, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
            mem.WriteU32(c.A0 + 4u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
            mem.WriteU32(c.A0 + 8u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
            mem.WriteU32(c.A0 + 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
            prev = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            if (c.V1 == c.V0)
            {
                break;
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
    }
    else
    {
        prev = c.V1;
        c.V0 = c.V1 + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 48, c.V0, prev);
        while (true)
        {
            // Unaligned variant of the 48-byte copy. Its merge semantics are the same as in the
            // first unaligned loop.
            Interrupts.Poll(c, m);
            c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = mem.ReadWordRight(c.T1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 7u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = mem.ReadWordRight(c.T2, c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 11u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = mem.ReadWordRight(c.T3, c.V1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 15u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            c.T4 = mem.ReadWordRight(c.T4, c.V1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            mem.WriteWordLeft(c.A0 + 3u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1); }
            mem.WriteWordRight(c.A0, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T1); }
            mem.WriteWordLeft(c.A0 + 7u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2); }
            mem.WriteWordRight(c.A0 + 4u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2); }
            mem.WriteWordLeft(c.A0 + 11u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3); }
            mem.WriteWordRight(c.A0 + 8u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3); }
            mem.WriteWordLeft(c.A0 + 15u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4); }
            mem.WriteWordRight(c.A0 + 12u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4); }
            prev = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            if (c.V1 == c.V0)
            {
                break;
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        }
    }
    prev = c.A0;
    c.A0 = c.A0 + 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
    c.V0 = 0x800F0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    prev = c.V0;
    // Third source, 48 bytes after the second. No alignment test is made for this or the next two
    // blocks: each 24-byte block is always copied with partial reads and writes, in two 12-byte
    // halves.
    c.T4 = c.V0 + 5752u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 5752, c.T4, prev);
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 11u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 8u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    // The first 12 bytes go to SP+504 to SP+515. The destination offsets are fixed, so the frame
    // layout does not depend on any loop state.
    mem.WriteWordLeft(c.SP + 507u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 507u, c.T1); }
    mem.WriteWordRight(c.SP + 504u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 504u, c.T1); }
    mem.WriteWordLeft(c.SP + 511u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 511u, c.T2); }
    mem.WriteWordRight(c.SP + 508u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 508u, c.T2); }
    mem.WriteWordLeft(c.SP + 515u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 515u, c.T3); }
    mem.WriteWordRight(c.SP + 512u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 512u, c.T3); }
    // The second half reads source bytes 12 to 23 into the same three registers and stores them at
    // SP+516 to SP+527.
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 15u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4 + 12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 19u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 23u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    mem.WriteWordLeft(c.SP + 519u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 519u, c.T1); }
    mem.WriteWordRight(c.SP + 516u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 516u, c.T1); }
    mem.WriteWordLeft(c.SP + 523u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 523u, c.T2); }
    mem.WriteWordRight(c.SP + 520u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 520u, c.T2); }
    mem.WriteWordLeft(c.SP + 527u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 527u, c.T3); }
    mem.WriteWordRight(c.SP + 524u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 524u, c.T3); }
    c.V0 = 0x800F0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    prev = c.V0;
    // Fourth source, 24 bytes after the third, copied to SP+528 to SP+551.
    c.T4 = c.V0 + 5776u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 5776, c.T4, prev);
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 11u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 8u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    mem.WriteWordLeft(c.SP + 531u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 531u, c.T1); }
    mem.WriteWordRight(c.SP + 528u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 528u, c.T1); }
    mem.WriteWordLeft(c.SP + 535u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 535u, c.T2); }
    mem.WriteWordRight(c.SP + 532u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 532u, c.T2); }
    mem.WriteWordLeft(c.SP + 539u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 539u, c.T3); }
    mem.WriteWordRight(c.SP + 536u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 536u, c.T3); }
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 15u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4 + 12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 19u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 23u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    mem.WriteWordLeft(c.SP + 543u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 543u, c.T1); }
    mem.WriteWordRight(c.SP + 540u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 540u, c.T1); }
    mem.WriteWordLeft(c.SP + 547u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 547u, c.T2); }
    mem.WriteWordRight(c.SP + 544u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 544u, c.T2); }
    mem.WriteWordLeft(c.SP + 551u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 551u, c.T3); }
    mem.WriteWordRight(c.SP + 548u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 548u, c.T3); }
    c.V0 = 0x800F0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    prev = c.V0;
    // Fifth source, copied to SP+552 to SP+575. All five blocks together are 400+48+24+24+24 = 520
    // bytes, exactly filling SP+56 up to the out-slot at SP+576.
    c.T4 = c.V0 + 5800u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 5800, c.T4, prev);
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 11u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 8u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    mem.WriteWordLeft(c.SP + 555u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 555u, c.T1); }
    mem.WriteWordRight(c.SP + 552u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 552u, c.T1); }
    mem.WriteWordLeft(c.SP + 559u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 559u, c.T2); }
    mem.WriteWordRight(c.SP + 556u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 556u, c.T2); }
    mem.WriteWordLeft(c.SP + 563u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 563u, c.T3); }
    mem.WriteWordRight(c.SP + 560u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 560u, c.T3); }
    c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 15u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T1 = mem.ReadWordRight(c.T1, c.T4 + 12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
    c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 19u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T2 = mem.ReadWordRight(c.T2, c.T4 + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 23u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    c.T3 = mem.ReadWordRight(c.T3, c.T4 + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    mem.WriteWordLeft(c.SP + 567u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 567u, c.T1); }
    mem.WriteWordRight(c.SP + 564u, c.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 564u, c.T1); }
    mem.WriteWordLeft(c.SP + 571u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 571u, c.T2); }
    mem.WriteWordRight(c.SP + 568u, c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 568u, c.T2); }
    mem.WriteWordLeft(c.SP + 575u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 575u, c.T3); }
    mem.WriteWordRight(c.SP + 572u, c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 572u, c.T3); }
    // The only argument to func_80027134 is the structure pointer. Its V0 result decides whether
    // anything is drawn.
    c.A0 = c.S3;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
    // RA is loaded with a fixed constant before each call, just as a jump-and-link would set it.
    // This method never reads RA after a call; it reloads its own RA from SP+612 at the end.
    c.RA = 2148613056u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80027134(c, m);
    // V1 becomes 0xFFFFFFFF, so the test below matches a return of -1 when viewed as signed.
    c.V1 = uint.MaxValue;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // On -1 the method sets A2 and goes straight to the epilogue. No sprite is queued and no field
    // of the structure is written.
    if (c.V0 == c.V1)
    {
        prev = c.SP;
        c.A2 = c.SP + 576u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 576, c.A2, prev);
    }
    else
    {
        prev = c.SP;
        c.A2 = c.SP + 576u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 576, c.A2, prev);
        // The arguments to func_80028638 are two words taken from the structure at +88 and +92,
        // followed by pointers to the stack slots SP+576 (A2) and SP+580 (A3).
        c.A0 = mem.ReadU32(c.S3 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
        c.A1 = mem.ReadU32(c.S3 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
        prev = c.SP;
        c.A3 = c.SP + 580u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 580, c.A3, prev);
        c.RA = 2148613084u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The word at SP+580 is read back after the call and reduced by 8 in place. Every later
        // halfword read of SP+580 sees the adjusted value; for example, a stored 120 becomes 112.
        c.V0 = mem.ReadU32(c.SP + 580u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 580u, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prev);
        mem.WriteU32(c.SP + 580u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 580u, c.V0);
        // If the byte at S3+2 is zero, the whole drawing block is skipped and nothing else in the
        // structure is written.
        c.V0 = mem.ReadU8(c.S3 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0u)
        {
            // A nonzero S3+9 skips the two-sprite prelude below and goes directly to the shared
            // part. S1 is zeroed on both paths because the four-step loop later counts with it.
            c.V0 = mem.ReadU8(c.S3 + 9u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0u)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                // Builds the first sprite record at SP+16. A0 points at it, A1 carries the value
                // saved in S6, and A2=13 is the third argument to the sort call.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The record's first word is set to 64. Halfwords 26 at +28, 48 at +32 and 482 at
                // +34 follow.
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = 26u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 482u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // The two bytes read come from SP+502 and SP+503, the last two bytes of the
                // 48-byte block copied to SP+456. They are stored at record offsets +30 and +31.
                c.V0 = mem.ReadU8(c.SP + 502u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = mem.ReadU8(c.SP + 503u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                // S0 holds 16 for both halfwords at +24 and +26. It is kept in a register because
                // the second record below writes the same values again.
                c.S0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                mem.WriteU8(c.SP + 31u, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                // Both base values are read as halfwords, and only the low 16 bits are stored
                // back. Zero extension therefore gives the same result as sign extension: a base
                // of 0xFFF0 plus 32 stores 0x0010.
                c.V1 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 580u, c.V1);
                prev = c.V0;
                c.V0 = c.V0 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, prev);
                // The SP+20 halfword becomes base(SP+576)+32, and the SP+22 halfword becomes
                // base(SP+580)-16.
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148613232u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The second record reuses SP+16 unchanged except for the four halfwords written
                // here. The first word, +28 to +34 and the bytes at +30 and +31 keep the values
                // set for the first sort call.
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 580u, c.V1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                prev = c.V0;
                // The only difference from the first sprite is the SP+20 offset, now +48 instead
                // of +32. The SP+22 value is the same base minus 16.
                c.V0 = c.V0 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 48, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, prev);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148613280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // S1 is reset to zero after the two sort calls, so the loop counter below starts
                // from zero on this path too.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            // Shared setup for both S3+9 cases. It rewrites +28 and +32 and gives +34 the value
            // 492 instead of 482.
            c.V1 = mem.ReadU8(c.S3 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 492u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            // Sets 4096 at +44 and +46 and zero at +40 and +42, then 128 into the three bytes at
            // +36 to +38. None of these fields are touched again, so every later sprite in this
            // method inherits them.
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 46u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46u, c.V0);
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 42u, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            mem.WriteU16(c.SP + 40u, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            mem.WriteU8(c.SP + 38u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38u, c.V0); }
            mem.WriteU8(c.SP + 37u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37u, c.V0); }
            mem.WriteU8(c.SP + 36u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36u, c.V0); }
            // The first word is the byte at S3+6 shifted left by 23, ORed with 64. For example, a
            // byte of 1 gives 0x00800040.
            prev = c.V1;
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, prev);
            prev = c.V1;
            c.V1 = c.V1 | 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, prev);
            mem.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            // S2 holds the word at S3+116 for the rest of the method. S0 = ((S2<<2)+S2)<<3 =
            // 40*S2, a byte offset into the SP+56 table. S2=3 gives (12+3)*8 = 120.
            c.S2 = mem.ReadU32(c.S3 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3 + 116u, c.S2);
            // S5 holds the constant 1 that is compared with the entry flag and with the S3+6 byte
            // in the loop.
            c.S5 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            prev = c.S2;
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.S2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
            prev = c.V0;
            c.S0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 3, c.S0, prev);
            // Draws four flipped sprites from four consecutive 10-byte entries, one 40-byte group
            // of the SP+56 table per S3+116 value. Values 0 to 9 keep all four entries inside the
            // 400 bytes copied there.
            do
            {
                Interrupts.Poll(c, m);
                // The first word is rebuilt at the start of every iteration. This is needed
                // because a previous iteration may have ORed 0x400000 into it, and that bit must
                // not carry over to the next entry.
                c.V0 = mem.ReadU8(c.S3 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prev);
                prev = c.V0;
                c.V1 = c.V0 | 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 2, 64, c.V1, prev);
                prev = c.SP;
                // A3 = SP+56+S0 addresses the current entry. With S2=3 the four iterations use
                // SP+176, SP+186, SP+196 and SP+206.
                c.V0 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, prev);
                lhs = c.V0;
                rhs = c.S0;
                c.A3 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 16, c.A3, lhs, rhs);
                mem.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                // The halfword at entry+8 is sign-extended and compared with 1. Only an exact 1
                // adds bit 22 (0x400000) to the stored first word; 0, -1 or 2 leave it as
                // computed.
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 8u, c.V0);
                if (c.V0 != c.S5)
                {
                    c.V0 = 4194304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 4194304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                }
                // Bytes at entry+0 and entry+2 become record bytes +30 and +31. Entry+1 is not
                // used here.
                c.V0 = mem.ReadU8(c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                c.V0 = mem.ReadU8(c.A3 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
                // When the S3+6 byte equals 1, the halfword at entry+4 is negated and written back
                // into the stack copy before it is used. Each call recopies the table, so the
                // negation never builds up across calls, and the fixed source range is not
                // changed.
                c.V0 = mem.ReadU8(c.S3 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != c.S5)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                else
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 4u, c.V0);
                    lhs = 0u;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                    mem.WriteU16(c.A3 + 4u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 4u, c.V0);
                }
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // S0 moves to the next 10-byte entry, and S1 counts the sprites drawn.
                prev = c.S0;
                c.S0 = c.S0 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 10, c.S0, prev);
                // SP+20 becomes base(SP+576) plus the possibly negated entry+4 value, and SP+22
                // becomes base(SP+580) plus entry+6.
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.V1 = mem.ReadU16(c.A3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 4u, c.V1);
                prev = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                c.V1 = mem.ReadU16(c.A3 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 6u, c.V1);
                // S4=16 sets the +24 and +26 halfwords here. It is also reused later as the +26
                // value of the S3+128 sprite.
                c.S4 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                mem.WriteU16(c.SP + 24u, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                mem.WriteU16(c.SP + 26u, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = 2148613552u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The A2=13 loaded before the counter update is the third argument to each of the
                // four sort calls.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                prev = c.S1;
                // This is a signed compare of S1 with 4. S1 is incremented before the test, so the
                // body runs with S1 = 0, 1, 2, 3 and exits once it reaches 4.
                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, prev);
            } while (c.V0 != 0u);
            // S3+16 and S3+3 are cleared on every pass through the drawing block. Later branches
            // may then set them to 1 and 2.
            c.V0 = mem.ReadU8(c.S3 + 9u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            mem.WriteU8(c.S3 + 16u, (byte)0u);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 16u, 0u); }
            mem.WriteU8(c.S3 + 3u, (byte)0u);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 3u, 0u); }
            // The extra sprite and the state writes below run only when S3+9 is zero.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.S3 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 128u, c.V0);
                // This test is signed: only a strictly positive word at S3+128 draws this sprite.
                // Zero and negative values skip it, and negative values are handled after the
                // digits.
                if ((int)c.V0 <= 0)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                else
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // The bytes come from SP+456 and SP+457, the first two-byte entry of the
                    // 48-byte table. They become record bytes +30 and +31.
                    c.A3 = mem.ReadU8(c.SP + 456u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                    c.T0 = mem.ReadU8(c.SP + 457u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                    c.V1 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 576u, c.V1);
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The first word is reset to a plain 64, discarding the S3+6 shift and the
                    // flag bit used in the loop.
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    prev = c.V1;
                    // SP+20 = base(SP+576)+32, and SP+22 = base(SP+580) + halfword S3+124 + 74.
                    // For example, bases 100 and 112 with S3+124 = 10 give 132 and 196.
                    c.V1 = c.V1 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.A3); }
                    mem.WriteU8(c.SP + 31u, (byte)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.T0); }
                    mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    c.V1 = mem.ReadU16(c.S3 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 124u, c.V1);
                    // S0=32 sets the +24 halfword, while +26 gets S4, still 16. This record is 32
                    // by 16 instead of 16 by 16.
                    c.S0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 74u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 74, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148613676u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // S2 still holds the S3+116 word read before the loop. Only when it is zero
                    // does the structure get this state update after the positive S3+128 sprite.
                    if (c.S2 == 0u)
                    {
                        // Writes 1 at S3+16, 2 at S3+3, 32 at S3+18 and S3+22, and 11 at S3+24.
                        // S3+20 gets halfword S3+124 plus 67, so S3+124 = 10 stores 77.
                        mem.WriteU8(c.S3 + 16u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 16u, c.V0); }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S3 + 3u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 3u, c.V0); }
                        c.V0 = mem.ReadU16(c.S3 + 124u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 124u, c.V0);
                        c.V1 = 11u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU16(c.S3 + 18u, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S3 + 18u, c.S0);
                        mem.WriteU16(c.S3 + 22u, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S3 + 22u, c.S0);
                        mem.WriteU16(c.S3 + 24u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 24u, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 + 67u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 67, c.V0, prev);
                        mem.WriteU16(c.S3 + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 20u, c.V0);
                    }
                }
            }
            c.V0 = mem.ReadU8(c.S3 + 9u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // layoutFlag keeps the S3+9 byte for the rest of the method. It decides the first-word
            // flags here and, further down, whether the digit offsets are added or subtracted.
            uint layoutFlag = c.V0;
            // S1 is read again from S3+116. It indexes three 24-byte tables with 2-byte entries,
            // so values 0 to 11 stay inside each copied table.
            c.S1 = mem.ReadU32(c.S3 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S3 + 116u, c.S1);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (layoutFlag != 0u)
            {
                prev = c.S1;
                // S5 = 2*S1 is the byte offset shared by the tables at SP+504, SP+528 and SP+552.
                // S4 points straight at the SP+504 entry.
                c.S5 = c.S1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 17, 1, c.S5, prev);
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                prev = c.SP;
                c.V0 = c.SP + 504u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 504, c.V0, prev);
                lhs = c.V0;
                rhs = c.S5;
                c.S4 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 21, c.S4, lhs, rhs);
                // The byte at S4+1 acts as a flag. When it is exactly 1, the first word becomes
                // 0x400040; otherwise it stays 64.
                c.V1 = mem.ReadU8(c.S4 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4194304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (c.V1 == 1u)
                {
                    prev = c.V0;
                    c.V0 = c.V0 | 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, prev);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                }
            }
            else
            {
                // Unsigned subtract-and-compare: S2-6 < 2 holds only for S2 equal to 6 or 7. S2=5
                // wraps to 0xFFFFFFFF and fails, and S2=8 gives 2 and fails.
                prev = c.S2;
                c.V0 = c.S2 - 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, -6, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // For S2 of 6 or 7, this applies the same field updates as the S2==0 case
                    // above. It writes 32 to S3+18 and S3+22 through V0 rather than S0.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S3 + 16u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 16u, c.V0); }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S3 + 3u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 3u, c.V0); }
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.S3 + 18u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 18u, c.V0);
                    mem.WriteU16(c.S3 + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 22u, c.V0);
                    c.V0 = mem.ReadU16(c.S3 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 124u, c.V0);
                    c.V1 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU16(c.S3 + 24u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 24u, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + 67u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 67, c.V0, prev);
                    mem.WriteU16(c.S3 + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 20u, c.V0);
                }
                // With layoutFlag zero, the first word is built from the S3+6 byte, as in the
                // loop. The S4+1 flag then ORs in bit 22 on top of that value.
                c.V0 = mem.ReadU8(c.S3 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.S1;
                c.S5 = c.S1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 17, 1, c.S5, prev);
                prev = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prev);
                prev = c.V0;
                c.A0 = c.V0 | 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 2, 64, c.A0, prev);
                prev = c.SP;
                c.V0 = c.SP + 504u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 504, c.V0, prev);
                lhs = c.V0;
                rhs = c.S5;
                c.S4 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 21, c.S4, lhs, rhs);
                mem.WriteU32(c.SP + 16u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
                c.V1 = mem.ReadU8(c.S4 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4194304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (c.V1 == 1u)
                {
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, lhs, rhs);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                }
            }
            // A second read of S3+128 splits the digit drawing. Zero counts as non-negative here,
            // unlike the strictly positive test before.
            c.V0 = mem.ReadU32(c.S3 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 128u, c.V0);
            bool nonNegative = (int)c.V0 >= 0;
            prev = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            if (nonNegative)
            {
                // Non-negative, layoutFlag zero: four flipped sprites with A2=10, placed rightward
                // from base(SP+576) at +22, +16, +12 and +12.
                if (layoutFlag == 0u)
                {
                    lhs = c.SP;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                    // The byte at SP+552+S5 is an index into the SP+456 table. It is doubled, and
                    // the two bytes at SP+456 plus twice that index become record bytes +30 and
                    // +31. For example, index 5 reads SP+466 and SP+467.
                    c.S2 = mem.ReadU8(c.V0 + 552u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.SP;
                    c.S1 = c.SP + 456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 456, c.S1, prev);
                    prev = c.S2;
                    c.V1 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                    lhs = c.S1;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    c.V0 = c.V0 + 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22, c.V0, prev);
                    // SP+20 = base(SP+576)+22, and SP+22 = base(SP+580) + halfword S3+136 + 66.
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 136u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 136u, c.V1);
                    // S0 becomes 16 and stays 16 through every remaining record on this path,
                    // including the shared final one.
                    c.S0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 66u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 66, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148614284u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    lhs = c.SP;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                    // The second sprite takes its index byte from the SP+528 table and uses
                    // offsets +16 and S3+140 plus 57.
                    c.S2 = mem.ReadU8(c.V0 + 528u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.S2;
                    c.V1 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                    lhs = c.S1;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 140u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 140u, c.V1);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 57u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 57, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148614376u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The third sprite indexes through the SP+504 table via S4 and uses offsets
                    // +12 and S3+144 plus 46. S1 is advanced in place to the chosen SP+456 entry.
                    c.S2 = mem.ReadU8(c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.S2;
                    c.V0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, prev);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.S1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.S1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    c.V0 = c.V0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, prev);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 144u, c.V1);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 46u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 46, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148614464u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The fourth sprite changes only position and size. Record bytes +30 and +31
                    // keep the third sprite's values, so it uses the same image data at the same
                    // +12 offset, with its SP+22 value set in the shared tail.
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    prev = c.V0;
                    c.V0 = c.V0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, prev);
                }
                else
                {
                    // Non-negative, layoutFlag nonzero: the mirror of the path above. It uses the
                    // same tables and SP+22 terms, but subtracts 22, 16, 12 and 12 from
                    // base(SP+576).
                    lhs = c.SP;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                    c.S2 = mem.ReadU8(c.V0 + 552u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.SP;
                    c.S1 = c.SP + 456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 456, c.S1, prev);
                    prev = c.S2;
                    c.V1 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                    lhs = c.S1;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    // For example, a base of 100 gives 78 here, against 122 when layoutFlag is
                    // zero.
                    c.V0 = c.V0 - 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22, c.V0, prev);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 136u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 136u, c.V1);
                    c.S0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 66u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 66, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148614956u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    lhs = c.SP;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                    c.S2 = mem.ReadU8(c.V0 + 528u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.S2;
                    c.V1 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                    lhs = c.S1;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 140u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 140u, c.V1);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 57u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 57, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148615048u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    c.S2 = mem.ReadU8(c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                    prev = c.S2;
                    c.V0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, prev);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.S1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.V1 = mem.ReadU8(c.S1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    prev = c.V0;
                    c.V0 = c.V0 - 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, prev);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU8(c.SP + 31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                    c.V1 = mem.ReadU16(c.S3 + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 144u, c.V1);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 46u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 46, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148615136u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    prev = c.V0;
                    c.V0 = c.V0 - 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, prev);
                }
                // Shared tail of both non-negative paths. SP+22 becomes base(SP+580) + halfword
                // S3+148 + 42, with A2=10. The store and the sort call happen after the outer
                // branch closes.
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                c.V1 = mem.ReadU16(c.S3 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 148u, c.V1);
                c.A2 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 42u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 42, c.V0, prev);
            }
            else
            {
                // Negative S3+128: the same four sprites in reverse order, with A2=14. The
                // sequence is the SP+504 entry twice (S3+148 and S3+144 terms), then SP+528 and
                // SP+552. S4 still points at the SP+504 entry.
                c.S2 = mem.ReadU8(c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                prev = c.SP;
                c.S1 = c.SP + 456u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 456, c.S1, prev);
                prev = c.S2;
                c.V1 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                lhs = c.S1;
                rhs = c.V1;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.V1 = mem.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                // Here the layoutFlag choice is made at each offset instead of by duplicating the
                // path. The magnitudes 12, 12, 16 and 22 match the non-negative layout in reverse.
                if (layoutFlag == 0u)
                {
                    c.V0 = c.V0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, prev);
                }
                else
                {
                    c.V0 = c.V0 - 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, prev);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                c.A2 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU8(c.SP + 31u, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                c.V1 = mem.ReadU16(c.S3 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 148u, c.V1);
                c.S0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 42u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 42, c.V0, prev);
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                // RA takes one of two constants depending on layoutFlag, as the call-site value
                // for this call. Nothing here reads it before the epilogue reloads RA.
                c.RA = layoutFlag == 0u ? 2148613956u : 2148614628u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                prev = c.V0;
                if (layoutFlag == 0u)
                {
                    c.V0 = c.V0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, prev);
                }
                else
                {
                    c.V0 = c.V0 - 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, prev);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                // Only SP+20, SP+22 and the size halfwords are rewritten for this second sprite.
                // Record bytes +30 and +31 still hold the SP+504-indexed entry.
                c.V1 = mem.ReadU16(c.S3 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 144u, c.V1);
                c.A2 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 46u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 46, c.V0, prev);
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = layoutFlag == 0u ? 2148614012u : 2148614684u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                lhs = c.SP;
                rhs = c.S5;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                // The third sprite in this order takes its index from the SP+528 table and uses
                // the S3+140 plus 57 term.
                c.S2 = mem.ReadU8(c.V0 + 528u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                prev = c.S2;
                c.V1 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prev);
                lhs = c.S1;
                rhs = c.V1;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.V1 = mem.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                if (layoutFlag == 0u)
                {
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                }
                else
                {
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                mem.WriteU8(c.SP + 31u, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                c.V1 = mem.ReadU16(c.S3 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 140u, c.V1);
                c.A2 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 57u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 57, c.V0, prev);
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = layoutFlag == 0u ? 2148614104u : 2148614776u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                lhs = c.SP;
                rhs = c.S5;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 21, c.V0, lhs, rhs);
                // The last sprite's index comes from SP+552. S1 is advanced to the chosen SP+456
                // entry, and the S3+136 plus 66 term completes its SP+22 value in the shared store
                // below.
                c.S2 = mem.ReadU8(c.V0 + 552u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                prev = c.S2;
                c.V0 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, prev);
                lhs = c.S1;
                rhs = c.V0;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                c.V0 = mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
                c.V0 = mem.ReadU16(c.SP + 576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 576u, c.V0);
                c.V1 = mem.ReadU8(c.S1 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                if (layoutFlag == 0u)
                {
                    c.V0 = c.V0 + 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22, c.V0, prev);
                }
                else
                {
                    c.V0 = c.V0 - 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22, c.V0, prev);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 580u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                mem.WriteU8(c.SP + 31u, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
                c.V1 = mem.ReadU16(c.S3 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 136u, c.V1);
                c.A2 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                mem.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 + 66u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 66, c.V0, prev);
            }
            // Both sign paths end here. A0, A1, A2, the record bytes and SP+20 are already set, so
            // only the SP+22 halfword remains before the last flipped-sprite call.
            mem.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.RA = 2148615192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // A final extra sprite is drawn only when S3+9 is zero and S3+128 is negative. It
            // pairs with the strictly positive case earlier, so a value of zero draws neither.
            c.V0 = mem.ReadU8(c.S3 + 9u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.S3 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 128u, c.V0);
                if ((int)c.V0 >= 0)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                else
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 13u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // This sprite uses the second two-byte entry of the SP+456 table (SP+458 and
                    // SP+459) and A2=13. Otherwise it repeats the earlier 32-by-16 layout: +32
                    // from base(SP+576), and S3+124 plus 74 added to base(SP+580).
                    c.A3 = mem.ReadU8(c.SP + 458u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                    c.T0 = mem.ReadU8(c.SP + 459u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                    c.V1 = mem.ReadU16(c.SP + 576u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 576u, c.V1);
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.A3); }
                    mem.WriteU8(c.SP + 31u, (byte)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.T0); }
                    mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    // The S3+124 halfword goes into A3 here, unlike the earlier sprite, which used
                    // V1. V1 is already holding the 16 for the +26 halfword.
                    c.A3 = mem.ReadU16(c.S3 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 124u, c.A3);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 580u, c.V0);
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU16(c.SP + 26u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 74u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 74, c.V0, prev);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.RA = 2148615308u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }
        }
    }

    // Every register saved at entry is reloaded from the same frame slot. The caller's RA, S0 to
    // S6 come back regardless of which drawing branches ran, including the early -1 exit.
    c.RA = mem.ReadU32(c.SP + 612u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 612u, c.RA);
    c.S6 = mem.ReadU32(c.SP + 608u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 608u, c.S6);
    c.S5 = mem.ReadU32(c.SP + 604u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 604u, c.S5);
    c.S4 = mem.ReadU32(c.SP + 600u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 600u, c.S4);
    c.S3 = mem.ReadU32(c.SP + 596u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 596u, c.S3);
    c.S2 = mem.ReadU32(c.SP + 592u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 592u, c.S2);
    c.S1 = mem.ReadU32(c.SP + 588u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 588u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 584u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 584u, c.S0);
    prev = c.SP;
    // Releasing the 616-byte frame puts SP back to its entry value. The stack copies of the
    // tables, and the negations applied to them, are discarded.
    c.SP = c.SP + 616u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 616, c.SP, prev);
    return;
}
}
