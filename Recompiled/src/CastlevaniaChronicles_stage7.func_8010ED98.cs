/*
 * Copies three fixed tables of 16-bit values, found at 0x80100E94, 0x80100F90 and 0x80101198, into
 * three buffers whose addresses arrive in A0, A1 and A2. Each table is first staged in a
 * 0x448-byte stack frame, at SP+0, SP+0x100 and SP+0x2F8, using 16-byte word moves plus a short
 * tail. It is then written halfword by halfword to its buffer by a block/row/column loop nest. The
 * tables hold 3, 6 and 4 blocks of 84 bytes, and every block is 7 rows of 6 halfwords. The output
 * phases must run in A0, A1, A2 order, because each later phase reuses the earlier argument
 * registers as scratch. The method returns 0 in V0 with SP restored; when Pgxp.CpuTracking is on,
 * each emulated instruction is also reported to PgxpCpu.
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
    /// Works on CPU state held in the CpuContext, using MIPS register conventions: inputs are the
    /// destination addresses in A0, A1 and A2, and the result is left in V0. Besides the three
    /// destination buffers, it overwrites the stack area below the caller's SP and the A0, A1, A3,
    /// T and V registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ED98(CpuContext c, IMemory m)
    {
        // All loads and stores go through the PSMemory view. If m is any other IMemory
        // implementation, this cast throws InvalidCastException before any state is touched.
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Reserves 0x448 (1096) bytes. The staged tables fill SP+0..0xFB, SP+0x100..0x2F7 and
        // SP+0x2F8..0x447, so the third one ends exactly at the old SP; bytes 0xFC..0xFF are never
        // written.
        c.SP -= 0x448;
        // Tracking calls use MIPS register numbers (29 is SP, 2 is V0, 3 is V1) and pass the new
        // value followed by the source value, so the shadow state follows each arithmetic step.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x448), c.SP, sp);
        // The source address is built in two steps, an upper-half load followed by an add of
        // 0xE94, giving 0x80100E94.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var upper1 = c.V0;
        c.V1 = c.V0 + 0xE94;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xE94), c.V1, upper1);
        var src1 = c.V1;
        // The low two bits of the source address select the copy method: zero means plain aligned
        // word loads and stores, any other value means left/right partial-word pairs.
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, src1);
        if (c.V0 == 0)
        {
            // The first table is staged at the very bottom of the frame.
            c.A3 = c.SP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
            var srcStart = c.V1;
            // The end marker is 0xF0 (240) bytes past the start, so the loop runs 15 times at 16
            // bytes each; the remaining 12 bytes are copied after the if/else.
            c.V0 = c.V1 + 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 240, c.V0, srcStart);
            while (true)
            {
                // Called at the top of every iteration of every loop in this method, so pending
                // interrupt work can run while long copies are in progress.
                Interrupts.Poll(c, m);
                // All four words are loaded into T6..T9 before any is stored, and each store
                // writes to the matching offset of the destination cursor A3.
                c.T6 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1, c.T6);
                c.T7 = mem.ReadU32(c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 0x4, c.T7);
                c.T8 = mem.ReadU32(c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 0x8, c.T8);
                c.T9 = mem.ReadU32(c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 0xC, c.T9);
                mem.WriteU32(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A3, c.T6);
                mem.WriteU32(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A3 + 0x4, c.T7);
                mem.WriteU32(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A3 + 0x8, c.T8);
                mem.WriteU32(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                // The source pointer is advanced and tested before the destination pointer. On
                // exit A3 therefore still points at the last 16 bytes written, and the step after
                // the loop brings it level with V1.
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            // Example: after 15 passes V1 is start+0xF0 and A3 is SP+0xE0; this step moves A3 to
            // SP+0xF0, where the tail below is written.
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
        }
        else
        {
            c.A3 = c.SP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 29, c.A3);
            var srcStart = c.V1;
            c.V0 = c.V1 + 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 240, c.V0, srcStart);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each ReadWordLeft at addr+3 followed by ReadWordRight at addr merges into the
                // old register value and assembles the full little-endian word at addr, whatever
                // its alignment. The tracker invalidates the register rather than following these
                // partial loads.
                c.T6 = mem.ReadWordLeft(c.T6, c.V1 + 0x3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T6 = mem.ReadWordRight(c.T6, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T7 = mem.ReadWordLeft(c.T7, c.V1 + 0x7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T7 = mem.ReadWordRight(c.T7, c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T8 = mem.ReadWordLeft(c.T8, c.V1 + 0xB);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T8 = mem.ReadWordRight(c.T8, c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T9 = mem.ReadWordLeft(c.T9, c.V1 + 0xF);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                c.T9 = mem.ReadWordRight(c.T9, c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                // Each word is stored as a left/right pair at A3+3 and A3, so destination
                // alignment does not matter. The tracker marks the touched memory as invalid.
                mem.WriteWordLeft(c.A3 + 0x3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x3, c.T6);
                mem.WriteWordRight(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.T6);
                mem.WriteWordLeft(c.A3 + 0x7, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x7, c.T7);
                mem.WriteWordRight(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x4, c.T7);
                mem.WriteWordLeft(c.A3 + 0xB, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xB, c.T8);
                mem.WriteWordRight(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x8, c.T8);
                mem.WriteWordLeft(c.A3 + 0xF, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xF, c.T9);
                mem.WriteWordRight(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                // Same end test as the aligned loop: 15 passes, with V1 and A3 advanced by 16
                // bytes each time.
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
        }

        // This 12-byte tail always uses left/right pairs, whichever branch ran, and they give the
        // same result on aligned addresses. 240 + 12 = 252 bytes, which is 3 blocks of 84.
        c.T6 = mem.ReadWordLeft(c.T6, c.V1 + 0x3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T6 = mem.ReadWordRight(c.T6, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T7 = mem.ReadWordLeft(c.T7, c.V1 + 0x7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        c.T7 = mem.ReadWordRight(c.T7, c.V1 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        c.T8 = mem.ReadWordLeft(c.T8, c.V1 + 0xB);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
        c.T8 = mem.ReadWordRight(c.T8, c.V1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
        mem.WriteWordLeft(c.A3 + 0x3, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x3, c.T6);
        mem.WriteWordRight(c.A3, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.T6);
        mem.WriteWordLeft(c.A3 + 0x7, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x7, c.T7);
        mem.WriteWordRight(c.A3 + 0x4, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x4, c.T7);
        mem.WriteWordLeft(c.A3 + 0xB, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xB, c.T8);
        mem.WriteWordRight(c.A3 + 0x8, c.T8);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x8, c.T8);
        // The second source, 0x80100F90, is exactly 252 bytes after the first, so the first two
        // tables sit back to back in memory.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var upper2 = c.V0;
        c.V1 = c.V0 + 0xF90;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xF90), c.V1, upper2);
        var src2 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, src2);
        // Same alignment choice as for the first table, now applied to the second source address.
        if (c.V0 == 0)
        {
            var spBase = c.SP;
            // The second table is staged at SP+0x100 (256).
            c.A3 = c.SP + 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 256, c.A3, spBase);
            var srcStart = c.V1;
            // The end marker is 0x1F0 (496) bytes, which means 31 passes of 16 bytes; an 8-byte
            // tail follows, making 504 bytes, or 6 blocks of 84.
            c.V0 = c.V1 + 0x1F0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 496, c.V0, srcStart);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T6 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1, c.T6);
                c.T7 = mem.ReadU32(c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 0x4, c.T7);
                c.T8 = mem.ReadU32(c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 0x8, c.T8);
                c.T9 = mem.ReadU32(c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 0xC, c.T9);
                mem.WriteU32(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A3, c.T6);
                mem.WriteU32(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A3 + 0x4, c.T7);
                mem.WriteU32(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A3 + 0x8, c.T8);
                mem.WriteU32(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            // Advances A3 to SP+0x100+0x1F0 so the tail below lands right after the loop's last
            // block.
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
        }
        else
        {
            var spBase = c.SP;
            c.A3 = c.SP + 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 256, c.A3, spBase);
            var srcStart = c.V1;
            c.V0 = c.V1 + 0x1F0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 496, c.V0, srcStart);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T6 = mem.ReadWordLeft(c.T6, c.V1 + 0x3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T6 = mem.ReadWordRight(c.T6, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T7 = mem.ReadWordLeft(c.T7, c.V1 + 0x7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T7 = mem.ReadWordRight(c.T7, c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T8 = mem.ReadWordLeft(c.T8, c.V1 + 0xB);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T8 = mem.ReadWordRight(c.T8, c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T9 = mem.ReadWordLeft(c.T9, c.V1 + 0xF);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                c.T9 = mem.ReadWordRight(c.T9, c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                mem.WriteWordLeft(c.A3 + 0x3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x3, c.T6);
                mem.WriteWordRight(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.T6);
                mem.WriteWordLeft(c.A3 + 0x7, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x7, c.T7);
                mem.WriteWordRight(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x4, c.T7);
                mem.WriteWordLeft(c.A3 + 0xB, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xB, c.T8);
                mem.WriteWordRight(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x8, c.T8);
                mem.WriteWordLeft(c.A3 + 0xF, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xF, c.T9);
                mem.WriteWordRight(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
        }

        // Two-word tail, again done with left/right pairs, bringing the staged second table to 504
        // bytes and ending at SP+0x2F8.
        c.T6 = mem.ReadWordLeft(c.T6, c.V1 + 0x3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T6 = mem.ReadWordRight(c.T6, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T7 = mem.ReadWordLeft(c.T7, c.V1 + 0x7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        c.T7 = mem.ReadWordRight(c.T7, c.V1 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
        mem.WriteWordLeft(c.A3 + 0x3, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x3, c.T6);
        mem.WriteWordRight(c.A3, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.T6);
        mem.WriteWordLeft(c.A3 + 0x7, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x7, c.T7);
        mem.WriteWordRight(c.A3 + 0x4, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x4, c.T7);
        // The third source address is 0x80101198, which begins 16 bytes after the end of the
        // second table.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var upper3 = c.V0;
        c.V1 = c.V0 + 0x1198;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0x1198), c.V1, upper3);
        var src3 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, src3);
        if (c.V0 == 0)
        {
            var spBase = c.SP;
            // The third table is staged at SP+0x2F8 (760), so it ends exactly at SP+0x448.
            c.A3 = c.SP + 0x2F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 760, c.A3, spBase);
            var srcStart = c.V1;
            // The end marker is 0x150 (336) bytes, which is 21 passes of 16 bytes. That already
            // equals 4 blocks of 84, so this table has no tail copy.
            c.V0 = c.V1 + 0x150;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 336, c.V0, srcStart);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T6 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1, c.T6);
                c.T7 = mem.ReadU32(c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 0x4, c.T7);
                c.T8 = mem.ReadU32(c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 0x8, c.T8);
                c.T9 = mem.ReadU32(c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.V1 + 0xC, c.T9);
                mem.WriteU32(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A3, c.T6);
                mem.WriteU32(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A3 + 0x4, c.T7);
                mem.WriteU32(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A3 + 0x8, c.T8);
                mem.WriteU32(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
            // T4 is cleared in both branches because it serves as the block counter of the first
            // output phase that follows.
            c.T4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
        }
        else
        {
            var spBase = c.SP;
            c.A3 = c.SP + 0x2F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 760, c.A3, spBase);
            var srcStart = c.V1;
            c.V0 = c.V1 + 0x150;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 336, c.V0, srcStart);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T6 = mem.ReadWordLeft(c.T6, c.V1 + 0x3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T6 = mem.ReadWordRight(c.T6, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                c.T7 = mem.ReadWordLeft(c.T7, c.V1 + 0x7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T7 = mem.ReadWordRight(c.T7, c.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                c.T8 = mem.ReadWordLeft(c.T8, c.V1 + 0xB);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T8 = mem.ReadWordRight(c.T8, c.V1 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(24);
                c.T9 = mem.ReadWordLeft(c.T9, c.V1 + 0xF);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                c.T9 = mem.ReadWordRight(c.T9, c.V1 + 0xC);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(25);
                mem.WriteWordLeft(c.A3 + 0x3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x3, c.T6);
                mem.WriteWordRight(c.A3, c.T6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.T6);
                mem.WriteWordLeft(c.A3 + 0x7, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x7, c.T7);
                mem.WriteWordRight(c.A3 + 0x4, c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x4, c.T7);
                mem.WriteWordLeft(c.A3 + 0xB, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xB, c.T8);
                mem.WriteWordRight(c.A3 + 0x8, c.T8);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0x8, c.T8);
                mem.WriteWordLeft(c.A3 + 0xF, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xF, c.T9);
                mem.WriteWordRight(c.A3 + 0xC, c.T9);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 0xC, c.T9);
                var srcPrev = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, srcPrev);
                if (c.V1 == c.V0) break;
                var dstPrev = c.A3;
                c.A3 = c.A3 + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstPrev);
            }
            var dstLast = c.A3;
            c.A3 = c.A3 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, dstLast);
            c.T4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
        }

        // Output phase for A0. T4 counts blocks and T5 holds the block byte offset, block×84,
        // which is the same offset in the stack copy and in the destination.
        c.T5 = c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 12, c.T5);
        while (true)
        {
            Interrupts.Poll(c, m);
            // T1 counts rows 0..6, and T2 holds the row byte offset, row×12, since each row is 6
            // halfwords.
            c.T1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.T3 = c.T5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 13, c.T3);
            c.T2 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 9, c.T2);
            while (true)
            {
                Interrupts.Poll(c, m);
                // V1 counts columns. T0 is the destination cursor, starting at A0 + block offset +
                // row offset. A3 starts at the row offset and grows by 2 per column.
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                var rowBase = c.T3;
                var destBase = c.A0;
                c.V0 = rowBase + destBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 4, c.V0, rowBase, destBase);
                var rowOff = c.T2;
                var destRow = c.V0;
                c.T0 = rowOff + destRow;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 10, 2, c.T0, rowOff, destRow);
                c.A3 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var colOff = c.A3;
                    var blockOff = c.T3;
                    // The source halfword is at SP + A3 + T3. Example: block 1, row 2, column 3
                    // gives T3 = 84 and A3 = 24 + 6 = 30, so SP+114 is copied to A0+114.
                    c.V0 = colOff + blockOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 11, c.V0, colOff, blockOff);
                    var colPrev = c.A3;
                    c.A3 = c.A3 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, colPrev);
                    var stackBase = c.SP;
                    var srcOff = c.V0;
                    c.V0 = stackBase + srcOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, stackBase, srcOff);
                    var address1 = c.V0;
                    // The halfword is zero-extended into V0 while the tracker records a
                    // sign-extending Lh. Only the low 16 bits are stored back, so the written
                    // halfword equals the one read either way.
                    c.V0 = (ushort)mem.ReadU16(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                    var countPrev = c.V1;
                    c.V1 = c.V1 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, countPrev);
                    mem.WriteU16(c.T0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                    var count = c.V1;
                    // The signed compare runs after the count is incremented, so the loop exits
                    // right after column 5 is written, for 6 halfwords per row.
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, count);
                    if (c.V0 == 0) break;
                    var dstPrev = c.T0;
                    c.T0 = c.T0 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, dstPrev);
                }
                var dstEnd = c.T0;
                c.T0 = c.T0 + 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, dstEnd);
                var rowPrev = c.T1;
                c.T1 = c.T1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, rowPrev);
                var row = c.T1;
                // Seven rows per block. The row offset grows by 12 only when another row follows.
                c.V0 = (int)c.T1 < 7 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 7, c.V0, row);
                if (c.V0 == 0) break;
                var rowOffPrev = c.T2;
                c.T2 = c.T2 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 12, c.T2, rowOffPrev);
            }
            var rowOffEnd = c.T2;
            c.T2 = c.T2 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 12, c.T2, rowOffEnd);
            var blockPrev = c.T4;
            c.T4 = c.T4 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, blockPrev);
            var block = c.T4;
            // Three blocks for this table: 3 × 7 × 6 = 126 halfwords, or 252 bytes, exactly what
            // was staged at SP+0.
            c.V0 = (int)c.T4 < 3 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 12, 3, c.V0, block);
            if (c.V0 == 0) break;
            var blockOffPrev = c.T5;
            c.T5 = c.T5 + 0x54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 84, c.T5, blockOffPrev);
        }
        var blockEnd1 = c.T5;
        c.T5 = c.T5 + 0x54;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 84, c.T5, blockEnd1);
        // Output phase for A1. It has the same loop shape as the A0 phase, but the roles move to
        // other registers: T5 now holds the staging base SP+0x100 instead of SP, T3 holds the
        // block offset, and T0 holds the row offset.
        c.T4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
        var stackB = c.SP;
        c.T5 = c.SP + 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 29, 256, c.T5, stackB);
        c.T3 = c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 12, c.T3);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.T2 = c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 11, c.T2);
            c.T0 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                var rowBase = c.T2;
                // A1 is read here while it still holds the second destination; it is clobbered
                // only in the third phase.
                var destBase = c.A1;
                c.V0 = rowBase + destBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 5, c.V0, rowBase, destBase);
                var rowOff = c.T0;
                var destRow = c.V0;
                c.A3 = rowOff + destRow;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 8, 2, c.A3, rowOff, destRow);
                // A0 becomes the column offset, destroying the first destination pointer. This is
                // why the A0 phase has to finish before this phase starts.
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var colOff = c.A0;
                    var blockOff = c.T2;
                    c.V0 = colOff + blockOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 10, c.V0, colOff, blockOff);
                    var colPrev = c.A0;
                    c.A0 = c.A0 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, colPrev);
                    var stackBase = c.T5;
                    var srcOff = c.V0;
                    // Example: block 2, row 0, column 1 reads SP+0x100+168+2 and writes A1+170.
                    c.V0 = stackBase + srcOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 2, c.V0, stackBase, srcOff);
                    var address2 = c.V0;
                    c.V0 = (ushort)mem.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    var countPrev = c.V1;
                    c.V1 = c.V1 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, countPrev);
                    mem.WriteU16(c.A3, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3, c.V0);
                    var count = c.V1;
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, count);
                    if (c.V0 == 0) break;
                    var dstPrev = c.A3;
                    c.A3 = c.A3 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, dstPrev);
                }
                var dstEnd = c.A3;
                c.A3 = c.A3 + 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, dstEnd);
                var rowPrev = c.T1;
                c.T1 = c.T1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, rowPrev);
                var row = c.T1;
                c.V0 = (int)c.T1 < 7 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 7, c.V0, row);
                if (c.V0 == 0) break;
                var rowOffPrev = c.T0;
                c.T0 = c.T0 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 12, c.T0, rowOffPrev);
            }
            var rowOffEnd = c.T0;
            c.T0 = c.T0 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 12, c.T0, rowOffEnd);
            var blockPrev = c.T4;
            c.T4 = c.T4 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, blockPrev);
            var block = c.T4;
            // Six blocks for this table: 6 × 84 = 504 bytes, matching the staged copy at SP+0x100.
            c.V0 = (int)c.T4 < 6 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 12, 6, c.V0, block);
            if (c.V0 == 0) break;
            var blockOffPrev = c.T3;
            c.T3 = c.T3 + 0x54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 84, c.T3, blockOffPrev);
        }
        var blockEnd2 = c.T3;
        c.T3 = c.T3 + 0x54;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 84, c.T3, blockEnd2);
        // Output phase for A2. T2 is the staging base SP+0x2F8, T0 holds the block offset, A3 the
        // row offset and A0 the column offset.
        c.T4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
        var stackC = c.SP;
        c.T2 = c.SP + 0x2F8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 29, 760, c.T2, stackC);
        c.T0 = c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 12, c.T0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.A3 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                var rowBase = c.T0;
                var destBase = c.A2;
                c.V0 = rowBase + destBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, rowBase, destBase);
                var rowOff = c.A3;
                var destRow = c.V0;
                // A1 is reused as the destination cursor, overwriting the second argument, which
                // is no longer needed once its phase is done.
                c.A1 = rowOff + destRow;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 2, c.A1, rowOff, destRow);
                c.A0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var colOff = c.A0;
                    var blockOff = c.T0;
                    c.V0 = colOff + blockOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, colOff, blockOff);
                    var colPrev = c.A0;
                    c.A0 = c.A0 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, colPrev);
                    var stackBase = c.T2;
                    var srcOff = c.V0;
                    c.V0 = stackBase + srcOff;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, stackBase, srcOff);
                    var address3 = c.V0;
                    c.V0 = (ushort)mem.ReadU16(address3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                    var countPrev = c.V1;
                    c.V1 = c.V1 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, countPrev);
                    mem.WriteU16(c.A1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
                    var count = c.V1;
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 6, c.V0, count);
                    if (c.V0 == 0) break;
                    var dstPrev = c.A1;
                    c.A1 = c.A1 + 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, dstPrev);
                }
                var dstEnd = c.A1;
                c.A1 = c.A1 + 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, dstEnd);
                var rowPrev = c.T1;
                c.T1 = c.T1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, rowPrev);
                var row = c.T1;
                c.V0 = (int)c.T1 < 7 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 7, c.V0, row);
                if (c.V0 == 0) break;
                var rowOffPrev = c.A3;
                c.A3 = c.A3 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 12, c.A3, rowOffPrev);
            }
            var rowOffEnd = c.A3;
            c.A3 = c.A3 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 12, c.A3, rowOffEnd);
            var blockPrev = c.T4;
            c.T4 = c.T4 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, blockPrev);
            var block = c.T4;
            // Four blocks: 4 × 84 = 336 bytes, which is the whole third table.
            c.V0 = (int)c.T4 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 12, 4, c.V0, block);
            if (c.V0 == 0) break;
            var blockOffPrev = c.T0;
            c.T0 = c.T0 + 0x54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 84, c.T0, blockOffPrev);
        }
        var blockEnd3 = c.T0;
        c.T0 = c.T0 + 0x54;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 84, c.T0, blockEnd3);
        // Always returns 0 in V0. The frame is released by the same 0x448 bytes it was opened
        // with, so SP matches its value on entry.
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        var spBefore = c.SP;
        c.SP = c.SP + 0x448;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)1096, c.SP, spBefore);
        return;
    }
}
