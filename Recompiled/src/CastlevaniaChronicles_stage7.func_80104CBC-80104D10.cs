/*
 * Copies memory in 16-byte blocks, then fills part of the stack frame from three adjacent data
 * blocks at fixed addresses. All state lives in the emulated CPU registers in CpuContext and in
 * PSMemory. func_80104CBC loads one block from V1 using left/right word reads and stores most of
 * it at A0, then dispatches to 0x80104CF0. func_80104CF0_stage7 stores the rest of the block,
 * steps both pointers and calls func_80104CBC again until V1 equals V0. It then copies 112 bytes
 * to SP+1568, 112 to SP+1680 and 8 to SP+1792, sets T5 and A2, and continues at 0x80104EA0.
 * func_80104D10_stage7 is a separate entry that loads the first two words of a block with plain
 * word reads.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Reads the 16-byte block at V1 into T2 to T5. It stores T2 at A0, T3 at A0+4 and only the
        /// left part of T4 at A0+11. The right part of T4 and all of T5 are stored by
        /// func_80104CF0_stage7, whose address the final dispatch names, so V1, A0 and T2 to T5
        /// must reach it unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104CBC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation; the
            // left/right accessors used below are called on PSMemory.
            PSMemory e = (PSMemory)m;
            // The left read at V1+3 and the right read at V1 together assemble the word at V1
            // without needing 4-byte alignment. Each read is passed the old T2 so the two partial
            // reads merge into one value. The tracker forgets register 10 (T2) because the result
            // is a merge, not a tracked load.
            c.T2 = e.ReadWordLeft(c.T2, c.V1 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = e.ReadWordRight(c.T2, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = e.ReadWordLeft(c.T3, c.V1 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = e.ReadWordRight(c.T3, c.V1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T4 = e.ReadWordLeft(c.T4, c.V1 + 11); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            c.T4 = e.ReadWordRight(c.T4, c.V1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            c.T5 = e.ReadWordLeft(c.T5, c.V1 + 15); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
            c.T5 = e.ReadWordRight(c.T5, c.V1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
            // Stores mirror the reads, with the left part at A0+3 and the right part at A0, so T2
            // lands at A0 at any alignment. InvalidateMem makes the tracker drop what it held for
            // those bytes.
            e.WriteWordLeft(c.A0 + 3, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T2); }
            e.WriteWordRight(c.A0, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T2); }
            e.WriteWordLeft(c.A0 + 7, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T3); }
            e.WriteWordRight(c.A0 + 4, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T3); }
            e.WriteWordLeft(c.A0 + 11, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T4); }
            // T4 is only half stored at this point, and the dispatched code at 0x80104CF0 must
            // finish the block before anything else touches A0+8 to A0+15.
            Dispatcher.Call(c, m, 0x80104CF0);
        }

        /// <summary>
        /// Finishes the block begun by func_80104CBC, then either copies another block or runs the
        /// fixed copies into the stack frame. The loop ends only when V1 exactly equals V0, so V0 -
        /// V1 must be a multiple of 16 on first entry. Example: with V1 = 0x1000 and V0 = 0x1030,
        /// V1 becomes 0x1010, 0x1020 and then 0x1030, giving three blocks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104CF0_stage7(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            e.WriteWordRight(c.A0 + 8, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T4); }
            e.WriteWordLeft(c.A0 + 15, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15, c.T5); }
            e.WriteWordRight(c.A0 + 12, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T5); }
            { uint _t = c.V1; c.V1 = c.V1 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)unchecked((short)16), c.V1, _t); } }
            // V1 has already been advanced at this point. If blocks remain, A0 is stepped by the
            // same 16 and func_80104CBC is called again for the next block.
            if (c.V1 != c.V0)
            {
                { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
                func_80104CBC(c, m);
                // The code below this return runs only in the pass that finds V1 == V0.
                return;
            }
            { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
            { uint _t = c.SP; c.A0 = c.SP + 1568U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)unchecked((short)1568), c.A0, _t); } }
            // The first table starts at 0x80040000 + 2904 and is copied to SP + 1568. V0 = V1 & 3
            // selects the loop by the source's low two bits. 2904 is a multiple of 4, so with this
            // base V0 is 0 and the plain word loop is taken.
            c.V0 = 0x80040000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint _t = c.V0; c.V1 = c.V0 + 2904U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)unchecked((short)2904), c.V1, _t); } }
            { uint _t = c.V1; c.V0 = c.V1 & 3U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)3, c.V0, _t); } }
            if (c.V0 == 0U)
            {
                { uint _t = c.V1; c.V0 = c.V1 + 112U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)unchecked((short)112), c.V0, _t); } }
                // In both branches V0 is set to V1 + 112. With 16-byte steps the loop therefore
                // makes exactly seven passes and stops with V1 equal to V0.
                while (true)
                {
                    // Poll runs once per block, before that block's loads.
                    Interrupts.Poll(c, m);
                    // Plain word loads and stores are reported to the tracker as Lw and Sw with
                    // their register numbers 10 to 13 (T2 to T5). Tracked values therefore follow
                    // the data to the copy, unlike the left/right path, which invalidates them.
                    c.T2 = e.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1, c.T2); }
                    c.T3 = e.ReadU32(c.V1 + 4U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 4U, c.T3); }
                    c.T4 = e.ReadU32(c.V1 + 8U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 8U, c.T4); }
                    c.T5 = e.ReadU32(c.V1 + 12U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 12U, c.T5); }
                    e.WriteU32(c.A0, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A0, c.T2); }
                    e.WriteU32(c.A0 + 4U, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0 + 4U, c.T3); }
                    e.WriteU32(c.A0 + 8U, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A0 + 8U, c.T4); }
                    e.WriteU32(c.A0 + 12U, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A0 + 12U, c.T5); }
                    { uint _t = c.V1; c.V1 = c.V1 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)unchecked((short)16), c.V1, _t); } }
                    // The exit test sits between the V1 and A0 increments, so on the last pass A0
                    // still addresses the block just written.
                    if (c.V1 == c.V0) break;
                    { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
                }
            }
            else
            {
                { uint _t = c.V1; c.V0 = c.V1 + 112U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)unchecked((short)112), c.V0, _t); } }
                // Same seven passes, but with left/right accesses so that any source alignment
                // works. All four registers are loaded before any store in each pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T2 = e.ReadWordRight(c.T2, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T3 = e.ReadWordRight(c.T3, c.V1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T4 = e.ReadWordLeft(c.T4, c.V1 + 11); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    c.T4 = e.ReadWordRight(c.T4, c.V1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    c.T5 = e.ReadWordLeft(c.T5, c.V1 + 15); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                    c.T5 = e.ReadWordRight(c.T5, c.V1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                    e.WriteWordLeft(c.A0 + 3, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T2); }
                    e.WriteWordRight(c.A0, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T2); }
                    e.WriteWordLeft(c.A0 + 7, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T3); }
                    e.WriteWordRight(c.A0 + 4, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T3); }
                    e.WriteWordLeft(c.A0 + 11, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T4); }
                    e.WriteWordRight(c.A0 + 8, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T4); }
                    e.WriteWordLeft(c.A0 + 15, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15, c.T5); }
                    e.WriteWordRight(c.A0 + 12, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T5); }
                    { uint _t = c.V1; c.V1 = c.V1 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)unchecked((short)16), c.V1, _t); } }
                    if (c.V1 == c.V0) break;
                    { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
                }
            }
            { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
            { uint _t = c.SP; c.A0 = c.SP + 1680U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)unchecked((short)1680), c.A0, _t); } }
            // The second table starts at 0x80040000 + 3016, exactly 112 bytes past the first, and
            // goes to SP + 1680, which is 112 past SP + 1568. The first two copies therefore fill
            // one contiguous 224-byte run. 3016 is also a multiple of 4, so the word loop is
            // taken.
            c.V0 = 0x80040000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint _t = c.V0; c.V1 = c.V0 + 3016U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)unchecked((short)3016), c.V1, _t); } }
            { uint _t = c.V1; c.V0 = c.V1 & 3U; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)3, c.V0, _t); } }
            if (c.V0 == 0U)
            {
                { uint _t = c.V1; c.V0 = c.V1 + 112U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)unchecked((short)112), c.V0, _t); } }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T2 = e.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1, c.T2); }
                    c.T3 = e.ReadU32(c.V1 + 4U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 4U, c.T3); }
                    c.T4 = e.ReadU32(c.V1 + 8U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 8U, c.T4); }
                    c.T5 = e.ReadU32(c.V1 + 12U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 12U, c.T5); }
                    e.WriteU32(c.A0, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A0, c.T2); }
                    e.WriteU32(c.A0 + 4U, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0 + 4U, c.T3); }
                    e.WriteU32(c.A0 + 8U, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A0 + 8U, c.T4); }
                    e.WriteU32(c.A0 + 12U, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A0 + 12U, c.T5); }
                    { uint _t = c.V1; c.V1 = c.V1 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)unchecked((short)16), c.V1, _t); } }
                    if (c.V1 == c.V0) break;
                    { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
                }
            }
            else
            {
                { uint _t = c.V1; c.V0 = c.V1 + 112U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)unchecked((short)112), c.V0, _t); } }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T2 = e.ReadWordRight(c.T2, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T3 = e.ReadWordRight(c.T3, c.V1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T4 = e.ReadWordLeft(c.T4, c.V1 + 11); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    c.T4 = e.ReadWordRight(c.T4, c.V1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    c.T5 = e.ReadWordLeft(c.T5, c.V1 + 15); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                    c.T5 = e.ReadWordRight(c.T5, c.V1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                    e.WriteWordLeft(c.A0 + 3, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T2); }
                    e.WriteWordRight(c.A0, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T2); }
                    e.WriteWordLeft(c.A0 + 7, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T3); }
                    e.WriteWordRight(c.A0 + 4, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T3); }
                    e.WriteWordLeft(c.A0 + 11, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T4); }
                    e.WriteWordRight(c.A0 + 8, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T4); }
                    e.WriteWordLeft(c.A0 + 15, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15, c.T5); }
                    e.WriteWordRight(c.A0 + 12, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T5); }
                    { uint _t = c.V1; c.V1 = c.V1 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)unchecked((short)16), c.V1, _t); } }
                    if (c.V1 == c.V0) break;
                    { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
                }
            }
            { uint _t = c.A0; c.A0 = c.A0 + 16U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)unchecked((short)16), c.A0, _t); } }
            { uint _t = c.SP; c.A2 = c.SP + 1848U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)unchecked((short)1848), c.A2, _t); } }
            // The third piece is 8 bytes from 0x80040000 + 3128, again 112 past the previous
            // source, to SP + 1792, which is 112 past SP + 1680. It always uses left/right
            // accesses, with no alignment test. The three copies together fill SP + 1568 through
            // SP + 1799, 232 bytes. A2 was set to SP + 1848 just before.
            c.V0 = 0x80040000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint _t = c.V0; c.T5 = c.V0 + 3128U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, (short)unchecked((short)3128), c.T5, _t); } }
            c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = e.ReadWordRight(c.T2, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = e.ReadWordRight(c.T3, c.T5 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            // The left write at SP+1795 and the right write at SP+1792 store T2 as the word at
            // SP+1792; the next pair does the same for T3 at SP+1796.
            e.WriteWordLeft(c.SP + 1795, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 1795, c.T2); }
            e.WriteWordRight(c.SP + 1792, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 1792, c.T2); }
            e.WriteWordLeft(c.SP + 1799, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 1799, c.T3); }
            e.WriteWordRight(c.SP + 1796, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 1796, c.T3); }
            // T5 is left at 0x80040000 + 3136, just past the 8 bytes copied, and A2 at SP + 1848.
            // Both are live when control moves on.
            c.V0 = 0x80040000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint _t = c.V0; c.T5 = c.V0 + 3136U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, (short)unchecked((short)3136), c.T5, _t); } }
            // Control continues at 0x80104EA0 through the dispatcher. Results exist only in c and
            // in memory, since the method returns nothing.
            Dispatcher.Call(c, m, 0x80104EA0u);
        }

        /// <summary>
        /// Loads the first two words at V1 into T2 and T3 with plain word reads, then dispatches to
        /// 0x80104D18 with V1 unchanged. The tracker records them as loads of registers 10 and 11,
        /// in the same way as the word loops in func_80104CF0_stage7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104D10_stage7(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.T2 = e.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1, c.T2); }
            c.T3 = e.ReadU32(c.V1 + 4U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 4U, c.T3); }
            Dispatcher.Call(c, m, 0x80104D18);
        }
    }
}
