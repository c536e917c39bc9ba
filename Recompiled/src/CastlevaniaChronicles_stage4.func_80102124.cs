/*
 * Copies three constant tables from the 0x80100000 region into a 640-byte stack frame, steps a
 * countdown and a frame index kept in halfwords under S0, and draws up to two sprites through
 * GsSortFlipSprite. On entry it finishes one 16-byte step of a block copy; until the source
 * pointer V1 reaches the end address in V0 it hands control to func_8010210C and returns without
 * doing anything else. From then on the stack tables drive the result: the 8-byte record at SP+456
 * chosen by the frame index fills fields under S0, and two 8-byte records at SP+136, plus bytes
 * from SP+56 and SP+96, fill the sprite struct at SP+16 before each draw. Register and memory
 * effects are mirrored to PgxpCpu whenever Pgxp.CpuTracking is set, and each loop pass calls
 * Interrupts.Poll first. The frame must already be set up: the end reloads RA, S2, S1 and S0 from
 * SP+624..636 and pops 640 bytes.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// All inputs and outputs go through the shared CpuContext registers and guest memory; nothing
    /// is returned, so results show up as stack contents, fields under the incoming S0, and the
    /// draw calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102124_stage4(CpuContext c, IMemory m) {
        // The left/right partial-word methods used below exist on PSMemory, not IMemory, so m must
        // be a PSMemory or the cast throws InvalidCastException.
        var p = (PSMemory)m;
        // prev, lhs and rhs capture operand values before an update and are only handed to
        // PgxpCpu, so the tracker sees both the old inputs and the new result.
        uint prev;
        uint lhs;
        uint rhs;
        // The left read at +15 and right read at +12 merge bytes V1+12..V1+15 into T4 whatever the
        // alignment; T1..T3 are not loaded here, so they must already hold bytes V1+0..11 on
        // entry.
        c.T4 = p.ReadWordLeft(c.T4, c.V1 + 15u);
        // A partial-word load cannot be followed by the tracker, so it simply drops what it knows
        // about register 12 (T4).
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = p.ReadWordRight(c.T4, c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // Each left/right write pair stores one register into four possibly unaligned bytes: T1 to
        // A0+0..3, then T2, T3 and T4 to the next three words.
        p.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        p.WriteWordRight(c.A0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
        p.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        p.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        p.WriteWordLeft(c.A0 + 11u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
        p.WriteWordRight(c.A0 + 8u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
        p.WriteWordLeft(c.A0 + 15u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
        p.WriteWordRight(c.A0 + 12u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
        // Source steps by one 16-byte chunk and is compared with V0 by exact equality, so the copy
        // length must be a whole number of chunks for the end to be seen.
        prev = c.V1;
        c.V1 = c.V1 + 16u;
        // Addi mirrors the add for the tracker using MIPS register numbers (3 is V1), the
        // immediate, the new value and the old one.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
        // Not yet at the end: advance the destination as well and pass control to func_8010210C;
        // the remainder of this method runs only on the call where V1 equals V0.
        if (c.V1 != c.V0) {
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            func_8010210C(c, m);
            return;
        }
        // The destination step is still owed on the last chunk, since on the other path it happens
        // just before the hand-off.
        prev = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
        // An 8-byte tail follows the whole chunks: T1 and T2 take V1+0..7 and are written to
        // A0+0..7.
        c.T1 = p.ReadWordLeft(c.T1, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = p.ReadWordRight(c.T1, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = p.ReadWordLeft(c.T2, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = p.ReadWordRight(c.T2, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        p.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        p.WriteWordRight(c.A0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
        p.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        p.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        // Second copy source is 0x80100000+120 = 0x80100078; masking with 3 tests 4-byte
        // alignment, and 0x78 & 3 = 0, so the word path is the one taken.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V1 = c.V0 + 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)120, c.V1, prev);
        prev = c.V1;
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, prev);
        // The aligned path moves whole words with plain reads and writes; the other branch
        // performs the identical copy with left/right pairs.
        if (c.V0 == 0u) {
            prev = c.SP;
            // Destination SP+96 and end V1+32: two 16-byte passes here, then the shared 8-byte
            // tail after the branch, 40 bytes in all, ending at SP+135.
            c.A0 = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)96, c.A0, prev);
            prev = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, prev);
            while (true) {
                // Polling on every pass lets pending interrupts be serviced during the copy.
                Interrupts.Poll(c, m);
                c.T1 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                c.T2 = p.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
                c.T3 = p.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
                c.T4 = p.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
                p.WriteU32(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
                p.WriteU32(c.A0 + 4u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
                p.WriteU32(c.A0 + 8u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
                p.WriteU32(c.A0 + 12u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
                // The loop exits before bumping A0, so A0 lags V1 by one step and is advanced once
                // more after the loop.
                if (c.V1 == c.V0) break;
                prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
        } else {
            prev = c.SP;
            c.A0 = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)96, c.A0, prev);
            prev = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, prev);
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = p.ReadWordLeft(c.T1, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = p.ReadWordRight(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = p.ReadWordLeft(c.T2, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = p.ReadWordRight(c.T2, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = p.ReadWordLeft(c.T3, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = p.ReadWordRight(c.T3, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = p.ReadWordLeft(c.T4, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = p.ReadWordRight(c.T4, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                p.WriteWordLeft(c.A0 + 3u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
                p.WriteWordRight(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
                p.WriteWordLeft(c.A0 + 7u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
                p.WriteWordRight(c.A0 + 4u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
                p.WriteWordLeft(c.A0 + 11u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
                p.WriteWordRight(c.A0 + 8u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
                p.WriteWordLeft(c.A0 + 15u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
                p.WriteWordRight(c.A0 + 12u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
                if (c.V1 == c.V0) break;
                prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
        }
        // Tail shared by both paths: with V1 = 0x80100098 and A0 = SP+128 here, bytes 32..39 of
        // the table land at SP+128..135.
        c.T1 = p.ReadWordLeft(c.T1, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = p.ReadWordRight(c.T1, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = p.ReadWordLeft(c.T2, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = p.ReadWordRight(c.T2, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        p.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        p.WriteWordRight(c.A0, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
        p.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        p.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        // Third source 0x801000A0 is also 4-aligned (0xA0 & 3 = 0), so again the word path runs.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V1 = c.V0 + 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)160, c.V1, prev);
        prev = c.V1;
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, prev);
        if (c.V0 == 0u) {
            prev = c.SP;
            // 320 bytes to SP+136: twenty 16-byte passes ending at SP+455; the draw loop reads
            // this area as 8-byte records numbered twice the frame index and that number plus one.
            c.A0 = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)136, c.A0, prev);
            prev = c.V1;
            c.V0 = c.V1 + 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)320, c.V0, prev);
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = p.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                c.T2 = p.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
                c.T3 = p.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
                c.T4 = p.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
                p.WriteU32(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
                p.WriteU32(c.A0 + 4u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
                p.WriteU32(c.A0 + 8u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
                p.WriteU32(c.A0 + 12u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
                if (c.V1 == c.V0) break;
                prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            prev = c.SP;
            // Both branches leave V1 = SP+456 as the destination of the next copy.
            c.V1 = c.SP + 456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)456, c.V1, prev);
        } else {
            prev = c.SP;
            c.A0 = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)136, c.A0, prev);
            prev = c.V1;
            c.V0 = c.V1 + 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)320, c.V0, prev);
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = p.ReadWordLeft(c.T1, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = p.ReadWordRight(c.T1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = p.ReadWordLeft(c.T2, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = p.ReadWordRight(c.T2, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = p.ReadWordLeft(c.T3, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = p.ReadWordRight(c.T3, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = p.ReadWordLeft(c.T4, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = p.ReadWordRight(c.T4, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                p.WriteWordLeft(c.A0 + 3u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
                p.WriteWordRight(c.A0, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
                p.WriteWordLeft(c.A0 + 7u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
                p.WriteWordRight(c.A0 + 4u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
                p.WriteWordLeft(c.A0 + 11u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
                p.WriteWordRight(c.A0 + 8u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
                p.WriteWordLeft(c.A0 + 15u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
                p.WriteWordRight(c.A0 + 12u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
                if (c.V1 == c.V0) break;
                prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            }
            prev = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
            prev = c.SP;
            c.V1 = c.SP + 456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)456, c.V1, prev);
        }
        // Fourth copy: 160 bytes from 0x801001E0 to SP+456..615 in ten passes. Here V0 is the
        // source, A0 the end and V1 the destination, unlike the loops above.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 480u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)480, c.V0, prev);
        prev = c.V0;
        c.A0 = c.V0 + 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)160, c.A0, prev);
        while (true) {
            Interrupts.Poll(c, m);
            c.T1 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
            c.T2 = p.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 4u, c.T2);
            c.T3 = p.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 8u, c.T3);
            c.T4 = p.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 12u, c.T4);
            p.WriteU32(c.V1, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1, c.T1);
            p.WriteU32(c.V1 + 4u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 4u, c.T2);
            p.WriteU32(c.V1 + 8u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 8u, c.T3);
            p.WriteU32(c.V1 + 12u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 12u, c.T4);
            prev = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
            if (c.V0 == c.A0) break;
            prev = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
        }
        // Final destination step leaves V1 at SP+616, just past the copied table.
        prev = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
        prev = c.SP;
        // Call setup: A0 and A1 are the words at S0+104 and S0+108, A2 and A3 point to SP+616 and
        // SP+620, whose halfwords the draw loop reads after this call to position the sprites.
        c.A2 = c.SP + 616u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)616, c.A2, prev);
        c.A0 = p.ReadU32(c.S0 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
        c.A1 = p.ReadU32(c.S0 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 108u, c.A1);
        prev = c.SP;
        c.A3 = c.SP + 620u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)620, c.A3, prev);
        // RA is loaded with the return address the called routine expects, even though control
        // returns here through the C# call.
        c.RA = 0x80102358u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Halfword at 0x80060000-27876 (0x8005931C) picks the colour set below and also decides
        // whether the countdown at S0+86 ticks.
        c.V1 = p.ReadU16(c.V0 - 27876u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
        // Both branches store 27 at SP+28. Flag zero gives 128 for SP+36, SP+37 and, through V0
        // left at 128, SP+38; otherwise the bytes are 151, 103 and 64, with 64 left in V0.
        c.V0 = 27u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == 0u) {
            p.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.SP + 36u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
            p.WriteU8(c.SP + 37u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
        } else {
            p.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 151u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.SP + 36u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
            c.V0 = 103u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.SP + 37u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // SP+38 takes whatever V0 the branch left behind: 128 or 64.
        p.WriteU8(c.SP + 38u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38u, c.V0);
        // Fixed sprite fields: SP+32 = 48 and SP+34 = 488, with SP+40 and SP+42 cleared below on
        // both paths.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Same flag read again; only when it is zero does the countdown at S0+86 drop by one.
        c.V1 = p.ReadU16(c.V0 - 27876u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
        c.V0 = 488u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        p.WriteU16(c.SP + 42u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
        if (c.V1 != 0u) {
            p.WriteU16(c.SP + 40u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
        } else {
            p.WriteU16(c.SP + 40u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            c.V0 = p.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);
            p.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
        }
        // When the countdown is nonzero nothing else changes; at zero the index at S0+84 is
        // bumped, wrapped from 20 back to 0, and the countdown reloaded with 8. Example: index 19
        // becomes 20 and is stored as 0. V0 ends as 1 either way.
        c.V0 = p.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = p.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            c.V1 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            p.WriteU16(c.S0 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
            prev = c.V0;
            // Masking to 16 bits makes the comparison with 20 act on the halfword value actually
            // stored.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
            if (c.V0 != c.V1) {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.S0 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
            }
            p.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Index at S0+84 picks an 8-byte record in the SP+456 table at SP+456 + index*8. Example:
        // index 3 gives SP+480; the halfword there goes to S0+18 and the one at SP+484 to S0+22.
        c.A2 = p.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 84u, c.A2);
        prev = c.SP;
        c.V1 = c.SP + 456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)456, c.V1, prev);
        // S0+16 gets 1 from V0 on both countdown paths.
        p.WriteU8(c.S0 + 16u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, c.V0);
        // Stored as a halfword, 0xFFFFFFFC becomes 0xFFFC at S0+20; S0+24 is set to 8 further
        // down.
        c.V0 = 0xFFFFFFFCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        prev = c.A2;
        c.A0 = c.A2 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 3, c.A0, prev);
        lhs = c.V1;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
        c.A1 = p.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0, c.A1);
        prev = c.A2;
        // S1 = index*2 survives the draw loop as the first of two record numbers in the SP+136
        // table.
        c.S1 = c.A2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 6, 1, c.S1, prev);
        p.WriteU16(c.S0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
        prev = c.S1;
        c.V0 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        p.WriteU16(c.S0 + 18u, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 18u, c.A1);
        var address = c.V1;
        c.V1 = p.ReadU16(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
        p.WriteU16(c.S0 + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22u, c.V1);
        // The full word at the record start, the same address whose low halfword went to S0+18,
        // sets the byte at S0+3: 2 when nonzero, 0 otherwise.
        c.V0 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
        } else {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S0 + 3u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
        }
        // S0 is reused as the loop counter, so no S0 fields can be reached after this; the
        // caller's S0 comes back from the stack at the end.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        lhs = c.S1;
        rhs = c.S0;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, lhs, rhs);
        // Two passes (S0 = 0 and 1) over records A2 = index*2 and index*2+1 at SP+136 + A2*8.
        // Example: index 3 gives A2 = 6 and 7, records at SP+184 and SP+192.
        while (true) {
            Interrupts.Poll(c, m);
            prev = c.A2;
            c.V0 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, prev);
            prev = c.SP;
            c.V1 = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)136, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, lhs, rhs);
            c.V0 = p.ReadU16(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4u, c.V0);
            // A zero halfword at record +4, which is also the sprite width, skips the draw for
            // that record.
            if (c.V0 == 0u) {
                prev = c.SP;
                // A0 = SP+16, the struct given to GsSortFlipSprite; its offsets follow libgs
                // GsSPRITE: attribute +0, x +4, y +6, w +8, h +10, tpage +12, u +14, v +15, cx
                // +16, cy +18, r/g/b +20..22, mx +24, my +26.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
            } else {
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                c.V0 = p.ReadU16(c.T0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 6u, c.V0);
                c.V1 = p.ReadU16(c.SP + 616u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 616u, c.V1);
                prev = c.V0;
                // Record +6 shifted left by 23 becomes the attribute word.
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prev);
                p.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                lhs = c.SP;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, lhs, rhs);
                // u and v come from byte tables at SP+56 and SP+96, indexed by the same record
                // number A2.
                c.V0 = p.ReadU8(c.V0 + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A1 hands S2 through unchanged as the second argument.
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                p.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                lhs = c.SP;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, lhs, rhs);
                c.V0 = p.ReadU8(c.V0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A2 is overwritten with 15 as the third argument; the loop rebuilds it from S1+S0
                // before the next pass, so the record number is not lost.
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                p.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                // y is the halfword at SP+620 minus 8, and x is the halfword at SP+616 plus record
                // +0.
                c.V0 = p.ReadU16(c.SP + 620u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 620u, c.V0);
                c.A3 = p.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T0, c.A3);
                prev = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, prev);
                lhs = c.V1;
                rhs = c.A3;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
                p.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                p.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                c.V1 = p.ReadU16(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 4u, c.V1);
                // Height is fixed at 16; width is copied from record +4.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                p.WriteU16(c.SP + 24u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                c.RA = 0x801024E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            prev = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
            prev = c.S0;
            // Signed compare, as slti does: the loop keeps going while S0 < 2.
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, prev);
            if (c.V0 == 0u) break;
            lhs = c.S1;
            rhs = c.S0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, lhs, rhs);
        }
        // A2 is rebuilt once more after the loop exits, matching the loop's own step.
        lhs = c.S1;
        rhs = c.S0;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, lhs, rhs);
        // Restores RA, S2, S1 and S0 from SP+624..636 and releases the 640-byte frame.
        c.RA = p.ReadU32(c.SP + 636u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 636u, c.RA);
        c.S2 = p.ReadU32(c.SP + 632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 632u, c.S2);
        c.S1 = p.ReadU32(c.SP + 628u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 628u, c.S1);
        c.S0 = p.ReadU32(c.SP + 624u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 624u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 640u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)640, c.SP, prev);
    }
}
