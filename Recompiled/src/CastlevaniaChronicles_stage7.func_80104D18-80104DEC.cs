/*
 * Runs two blocks of recompiled MIPS code that copy memory through the CpuContext temporaries
 * T2–T5, 16 bytes at a time. func_80104D18_stage7 finishes one chunk of a copy from V1 to A0 and
 * returns to the loop at 0x80104d10 until V1 reaches V0. After that it copies two 112-byte blocks
 * and an 8-byte block from addresses above 0x80100000 into the stack frame, then continues at
 * 0x80104EA0. func_80104DEC_stage7 loads a 16-byte chunk, stores its first 8 bytes and continues
 * at 0x80104e1c. When Pgxp.CpuTracking is on, each register and memory change is also reported to
 * PGXP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Expects V1 at the current 16-byte source chunk, A0 at its destination and V0 at the source
    /// end. T2 and T3 are stored here without being loaded, so they must already hold the chunk's
    /// first two words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104D18_stage7(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is not a PSMemory, so every caller must pass
        // that type.
        PSMemory mem = (PSMemory)m;
        // The PGXP calls take MIPS register numbers: 2 is V0, 3 is V1, 4 is A0, 6 is A2, 10–13 are
        // T2–T5 and 29 is SP.
        c.T4 = mem.ReadU32(c.V1 + 8U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(12, c.V1 + 8U, c.T4);

        c.T5 = mem.ReadU32(c.V1 + 12U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(13, c.V1 + 12U, c.T5);

        // All four words of the chunk are in registers before any store, so writes to the
        // destination can't change source bytes this chunk still has to read.
        mem.WriteU32(c.A0, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(10, c.A0, c.T2);

        mem.WriteU32(c.A0 + 4U, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(11, c.A0 + 4U, c.T3);

        mem.WriteU32(c.A0 + 8U, c.T4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(12, c.A0 + 8U, c.T4);

        mem.WriteU32(c.A0 + 12U, c.T5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(13, c.A0 + 12U, c.T5);

        // V1 moves to the next source chunk before the end test, so the comparison below asks
        // whether the chunk just stored was the last one.
        uint tmpV1_ = c.V1;
        c.V1 += 16U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, 16, c.V1, tmpV1_);


        uint prevA0;
        // Only exact equality ends the copy, so V0 minus the starting V1 must be a multiple of 16.
        // For example, entering with V1 = V0 - 16 makes this chunk the final one.
        if (c.V1 != c.V0)
        {
            prevA0 = c.A0;
            
            // A0 moves by 16 together with V1, so the loop block sees both pointers on the next
            // chunk.
            c.A0 = c.A0 + 16U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 16, c.A0, prevA0);
            
            // After the dispatched loop block runs, this method returns at once, and the fixed
            // copies below don't happen on this path.
            Dispatcher.Call(c, m, (uint)0x80104d10);
            return;
        }
        else
        {
            prevA0 = c.A0;
            c.A0 = c.A0 + 16U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 16, c.A0, prevA0);
            
            uint tmpSP = c.SP;
            // First fixed copy: 112 bytes from 0x80100000 + 2904 go to SP+1568 through SP+1679.
            c.A0 = c.SP + 1568U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 1568, c.A0, tmpSP);
            
            // V0 takes the upper half 0x80100000 and V1 adds 2904 to it. The PGXP Lui and Addi
            // calls record the same two steps.
            c.V0 = 0x80100000U;
            if(Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);

            uint tmpV0 = c.V0;
            c.V1 = c.V0 + 2904;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, 2904, c.V1, tmpV0);
            
            uint tmpV1 = c.V1;
            // Only the two low bits of the source address choose the loop. 0 selects the
            // whole-word ReadU32/WriteU32 loop; any other value, such as an address ending in 2,
            // selects the partial-word loop.
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 3, 3, c.V0, tmpV1);
            
            // A0 is not tested, so when the source is aligned the destination gets plain word
            // writes.
            if (c.V0 == 0)
            {
                uint tmpV1_12 = c.V1;
                // V0 becomes the end address, 112 bytes past the source, so the loop copies 7
                // chunks of 16 bytes.
                c.V0 = c.V1 + 112U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 112, c.V0, tmpV1_12);

                while (true)
                {
                    // Interrupts.Poll is called once per chunk, before that chunk's loads.
                    Interrupts.Poll(c, m);
                    // Unlike the entry chunk above, each loop pass loads all four words itself.
                    c.T2 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(10, c.V1, c.T2);

                    c.T3 = mem.ReadU32(c.V1 + 4U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(11, c.V1 + 4U, c.T3);

                    c.T4 = mem.ReadU32(c.V1 + 8U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(12, c.V1 + 8U, c.T4);

                    c.T5 = mem.ReadU32(c.V1 + 12U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(13, c.V1 + 12U, c.T5);

                    mem.WriteU32(c.A0, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(10, c.A0, c.T2);

                    mem.WriteU32(c.A0 + 4U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(11, c.A0 + 4U, c.T3);

                    mem.WriteU32(c.A0 + 8U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(12, c.A0 + 8U, c.T4);

                    mem.WriteU32(c.A0 + 12U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(13, c.A0 + 12U, c.T5);

                    uint tmpV1_14 = c.V1;
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 16, c.V1, tmpV1_14);

                    // After the 7th chunk V1 equals V0 and the loop exits before A0 moves, so A0
                    // is left at SP+1568+96, the last chunk's destination.
                    if (c.V1 == c.V0)
                    {
                        break;
                    }

                    // A0 moves only when another chunk follows, so it stays one step behind V1 at
                    // the end test.
                    uint tmpA0 = c.A0;
                    c.A0 = c.A0 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0);
                }

                uint tmpA0_15 = c.A0;
                c.A0 = c.A0 + 16U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0_15);

                uint tmpSP_16 = c.SP;
                // The second destination, SP+1680, starts right after the 112 bytes written from
                // SP+1568.
                c.A0 = c.SP + 1680U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 1680, c.A0, tmpSP_16);
            }
            else
            {
                // The end is computed the same way as on the aligned path, so both loops copy the
                // same 112 bytes.
                uint tmpV1_13 = c.V1;
                c.V0 = c.V1 + 112U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 112, c.V0, tmpV1_13);
            
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A ReadWordLeft at +3 and a ReadWordRight at +0 together fill one 32-bit
                    // register from four bytes that need not be word-aligned, as the MIPS lwl/lwr
                    // pair does. The old register value is passed in because each half replaces
                    // only some of its bytes.
                    c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 3U);
                    // PGXP does not follow partial loads, so after each one it only invalidates
                    // the register's tracked value.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(10);

                    c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(10);

                    c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 7U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(11);

                    c.T3 = mem.ReadWordRight(c.T3, c.V1 + 4U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(11);

                    c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 11U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(12);

                    c.T4 = mem.ReadWordRight(c.T4, c.V1 + 8U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(12);

                    c.T5 = mem.ReadWordLeft(c.T5, c.V1 + 15U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(13);

                    c.T5 = mem.ReadWordRight(c.T5, c.V1 + 12U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(13);

                    // Stores use WriteWordLeft at +3 and WriteWordRight at +0, so on this path A0
                    // need not be aligned either. PGXP invalidates each memory word that is
                    // touched.
                    mem.WriteWordLeft(c.A0 + 3U, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 3U, c.T2);

                    mem.WriteWordRight(c.A0, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0, c.T2);

                    mem.WriteWordLeft(c.A0 + 7U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 7U, c.T3);

                    mem.WriteWordRight(c.A0 + 4U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 4U, c.T3);

                    mem.WriteWordLeft(c.A0 + 11U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 11U, c.T4);

                    mem.WriteWordRight(c.A0 + 8U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 8U, c.T4);

                    mem.WriteWordLeft(c.A0 + 15U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 15U, c.T5);

                    mem.WriteWordRight(c.A0 + 12U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 12U, c.T5);

                    uint tmpV1_31 = c.V1;
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 16, c.V1, tmpV1_31);

                    if (c.V1 == c.V0)
                    {
                        break;
                    }

                    uint tmpA0 = c.A0;
                    c.A0 = c.A0 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0);
                }
                
                uint tmpA0_34 = c.A0;
                c.A0 = c.A0 + 16U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0_34);
                
                uint tmpSP_35 = c.SP;
                c.A0 = c.SP + 1680U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 1680, c.A0, tmpSP_35);
            }

            c.V0 = 0x80100000U;
            if(Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);

            uint tmpV0_36 = c.V0;
            // Second fixed copy: 112 bytes from 0x80100000 + 3016 go to SP+1680 through SP+1791.
            // The source starts where the first block ended, since 2904 + 112 = 3016.
            c.V1 = c.V0 + 3016;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, 3016, c.V1, tmpV0_36);

            uint tmpCpu = c.V1;
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 3, 3, c.V0, tmpCpu);

            // The same alignment test as before, now applied to the second source address.
            if (c.V0 == 0)
            {
                uint tmpV1_37 = c.V1;
                c.V0 = c.V1 + 112U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 112, c.V0, tmpV1_37);

                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(10, c.V1, c.T2);

                    c.T3 = mem.ReadU32(c.V1 + 4U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(11, c.V1 + 4U, c.T3);

                    c.T4 = mem.ReadU32(c.V1 + 8U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(12, c.V1 + 8U, c.T4);

                    c.T5 = mem.ReadU32(c.V1 + 12U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(13, c.V1 + 12U, c.T5);

                    mem.WriteU32(c.A0, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(10, c.A0, c.T2);

                    mem.WriteU32(c.A0 + 4U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(11, c.A0 + 4U, c.T3);

                    mem.WriteU32(c.A0 + 8U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(12, c.A0 + 8U, c.T4);

                    mem.WriteU32(c.A0 + 12U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(13, c.A0 + 12U, c.T5);

                    uint tmpV1_39 = c.V1;
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 16, c.V1, tmpV1_39);

                    // On exit A0 is at SP+1680+96 = SP+1776, and the step below moves it to
                    // SP+1792.
                    if (c.V1 == c.V0)
                    {
                        break;
                    }

                    uint tmpA0 = c.A0;
                    c.A0 = c.A0 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0);
                }

                uint tmpA0_40 = c.A0;
                c.A0 = c.A0 + 16U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0_40);

                uint tmpSP_41 = c.SP;
                // A2 = SP+1848 and A0 = SP+1792 stay in the context when control moves on to
                // 0x80104EA0.
                c.A2 = c.SP + 1848U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 29, 1848, c.A2, tmpSP_41);
            }
            else
            {
                uint tmpV1_38 = c.V1;
                c.V0 = c.V1 + 112U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 3, 112, c.V0, tmpV1_38);

                while (true)
                {
                    // This pass repeats the partial-word copy for the second block, with the same
                    // register pairing and PGXP invalidation as the first.
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 3U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(10);

                    c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(10);

                    c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 7U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(11);

                    c.T3 = mem.ReadWordRight(c.T3, c.V1 + 4U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(11);

                    c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 11U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(12);

                    c.T4 = mem.ReadWordRight(c.T4, c.V1 + 8U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(12);

                    c.T5 = mem.ReadWordLeft(c.T5, c.V1 + 15U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(13);

                    c.T5 = mem.ReadWordRight(c.T5, c.V1 + 12U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(13);

                    mem.WriteWordLeft(c.A0 + 3U, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 3U, c.T2);

                    mem.WriteWordRight(c.A0, c.T2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0, c.T2);

                    mem.WriteWordLeft(c.A0 + 7U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 7U, c.T3);

                    mem.WriteWordRight(c.A0 + 4U, c.T3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 4U, c.T3);

                    mem.WriteWordLeft(c.A0 + 11U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 11U, c.T4);

                    mem.WriteWordRight(c.A0 + 8U, c.T4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 8U, c.T4);

                    mem.WriteWordLeft(c.A0 + 15U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 15U, c.T5);

                    mem.WriteWordRight(c.A0 + 12U, c.T5);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.A0 + 12U, c.T5);

                    uint tmpV1_50 = c.V1;
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 16, c.V1, tmpV1_50);

                    if (c.V1 == c.V0)
                    {
                        break;
                    }

                    uint tmpA0 = c.A0;
                    c.A0 = c.A0 + 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0);
                }
                
                uint tmpA0_53 = c.A0;
                c.A0 = c.A0 + 16U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 16, c.A0, tmpA0_53);
                
                uint tmpSP_54 = c.SP;
                c.A2 = c.SP + 1848U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 29, 1848, c.A2, tmpSP_54);
                
            }
        }

        // Tail copy: 8 bytes from 0x80100000 + 3128, just past the second source block, go to
        // SP+1792 through SP+1799. This copy always uses partial-word accesses, whatever the
        // alignment.
        c.V0 = 0x80100000U;
        if(Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);

        uint tmpV0_55 = c.V0;
        // T5 holds the tail's source address here, so its earlier chunk value is overwritten.
        c.T5 = c.V0 + 3128;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(13, 2, 3128, c.T5, tmpV0_55);

        // Only T2 and T3 are loaded, which covers the 8 bytes. T4 keeps the last word it copied.
        c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);

        c.T2 = mem.ReadWordRight(c.T2, c.T5 + 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);

        c.T3 = mem.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(11);

        c.T3 = mem.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(11);

        // The destination is given as SP plus fixed offsets, not through A0, so it does not depend
        // on where the loops left A0.
        mem.WriteWordLeft(c.SP + 1795U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 1795U, c.T2);

        mem.WriteWordRight(c.SP + 1792U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 1792U, c.T2);

        mem.WriteWordLeft(c.SP + 1799U, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 1799U, c.T3);

        mem.WriteWordRight(c.SP + 1796U, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 1796U, c.T3);

        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);

        uint tmpV0_68 = c.V0;
        // T5 is left at 0x80100000 + 3136, 8 bytes past the tail source, for the code at
        // 0x80104EA0.
        c.T5 = c.V0 + 3136U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(13, 2, 3136, c.T5, tmpV0_68);

        // This is the last statement, so the method ends once the dispatched code returns.
        Dispatcher.Call(c, m, 0x80104EA0u);
    }

    /// <summary>
    /// Loads a 16-byte chunk from V1 into T2–T5 with partial-word reads but stores only T2 and T3,
    /// to A0 through A0+7. It leaves V1, A0 and V0 unchanged and keeps T4 and T5 loaded for the
    /// code at 0x80104e1c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104DEC_stage7(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        
        // Each word is formed by a left read at offset +3 and a right read at offset +0, so V1
        // need not be aligned.
        c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 3U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);

        c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);

        c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 7U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(11);

        c.T3 = mem.ReadWordRight(c.T3, c.V1 + 4U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(11);

        // T4 and T5 hold bytes 8–15 of the chunk after these reads; this method does not store
        // them.
        c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 11U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(12);

        c.T4 = mem.ReadWordRight(c.T4, c.V1 + 8U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(12);

        c.T5 = mem.ReadWordLeft(c.T5, c.V1 + 15U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(13);

        c.T5 = mem.ReadWordRight(c.T5, c.V1 + 12U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(13);

        // The destination is written with the same left/right pairing, so A0 need not be aligned.
        mem.WriteWordLeft(c.A0 + 3U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 3U, c.T2);

        mem.WriteWordRight(c.A0, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0, c.T2);

        mem.WriteWordLeft(c.A0 + 7U, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 7U, c.T3);

        mem.WriteWordRight(c.A0 + 4U, c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 4U, c.T3);

        // The pointers have not moved, so the code at 0x80104e1c works from the same V1 and A0
        // this chunk used.
        Dispatcher.Call(c, m, (uint)0x80104e1c);
    }
}
