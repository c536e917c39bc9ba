/*
 * Three routines work on a structure whose address arrives in A0, reading and writing its fields
 * at fixed byte offsets through emulated memory, and they mirror each register and memory step to
 * PgxpCpu whenever Pgxp.CpuTracking is on. func_8010940C does two additive updates on word pairs,
 * counts down a halfword at +86, and sets a signed word at +128 from that halfword's parity.
 * func_801094C8 walks five linked entries of a 180-byte-stride table once the byte at +10 equals
 * 1. func_80109534 runs an eight-call countdown that flips the word at +116 between 0 and 1. The
 * two non-leaf routines keep RA in a 24-byte stack frame that they release before returning.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Updates one structure per call. It adds the word at +124 into +120, calls func_80027134,
        /// then steps the halfword counter at +86 unless that call returned -1. Finally it adds the
        /// word at +100 into +92, raises +100 by 32, and stores +120 or its negation at +128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010940C(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint a = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, a);
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The caller's S0 is saved first, so S0 can hold the structure pointer across
            // func_80027134 and be restored on exit.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            e.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Wrapping 32-bit sum, for example 100 at +120 plus -8 at +124 leaves 92 at +120.
            c.V0 = e.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
            c.V1 = e.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);
            uint v = c.V0, k = c.V1;
            c.V0 = v + k;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v, k);
            e.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            // A0 still holds the structure pointer when func_80027134 runs, and RA is the point
            // where execution resumes afterwards.
            c.RA = 0x80109434;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80027134(c, m);
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // A result of 0xFFFFFFFF clears bytes +1, +4 and +3 and leaves the +86 counter
            // untouched.
            if (c.V0 == c.V1) {
                e.WriteU8(c.S0 + 1, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0x0);
                e.WriteU8(c.S0 + 4, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0x0);
                e.WriteU8(c.S0 + 3, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0x0);
            } else {
                c.V0 = e.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                // Adding 0xFFFFFFFF subtracts one from the halfword in 32-bit arithmetic.
                uint i = c.V0, l = c.V1;
                c.V1 = i + l;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, i, l);
                uint j = c.V1;
                // Only the low 16 bits decide whether the counter has run out: 1 becomes 0 and
                // takes the else branch, while 5 becomes 4 and stays here.
                c.V0 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, j);
                if (c.V0 != 0) {
                    e.WriteU16(c.S0 + 86, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                    uint m_ = c.V1;
                    // When the new count is a multiple of four, bit 0 of byte +6 flips. For
                    // example 9→8 flips it and 8→7 does not.
                    c.V0 = c.V1 & 0x3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x3, c.V0, m_);
                    if (c.V0 == 0) {
                        c.V0 = e.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint n = c.V0;
                        c.V0 = c.V0 ^ 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x1, c.V0, n);
                        e.WriteU8(c.S0 + 6, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                    }
                } else {
                    // Once the count reaches zero, it clears the same three bytes as the -1
                    // result.
                    e.WriteU16(c.S0 + 86, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                    e.WriteU8(c.S0 + 1, (byte)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0x0);
                    e.WriteU8(c.S0 + 4, (byte)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0x0);
                    e.WriteU8(c.S0 + 3, (byte)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0x0);
                }
            }
            c.V0 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            c.V1 = e.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100, c.V1);
            // A0 takes +120 after the addition made at the start, so +128 reflects this call's
            // update.
            c.A0 = e.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 120, c.A0);
            uint o = c.V0, p = c.V1;
            c.V0 = o + p;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, o, p);
            e.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            // The old +100 value feeds the +92 sum before +100 grows by 32. For example +92=1000
            // and +100=-64 give +92=936 and +100=-32.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            // Reads the +86 counter after any store above. On the -1 path it is still the
            // unchanged value.
            c.V1 = e.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
            uint q = c.V0;
            c.V0 = c.V0 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, q);
            uint r = c.V1;
            c.V1 = c.V1 & 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x1, c.V1, r);
            // Both branches store the new +100. Only an even counter negates the +120 value.
            if (c.V1 != 0) {
                e.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            } else {
                e.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                // Subtraction from zero negates, for example 92 becomes -92 (0xFFFFFFA4).
                uint u_ = 0, v_ = c.A0;
                c.A0 = u_ - v_;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, u_, v_);
            }
            e.WriteU32(c.S0 + 128, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 128, c.A0);
            // Restores RA and the caller's S0, then releases the 24-byte frame.
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint x = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, x);
        }
        
        /// <summary>
        /// Leaf routine with no stack frame. When the byte at +10 equals 1, it follows five table
        /// entries, starting from the index in byte +8. In each entry a 255 at byte +1 is reset to
        /// 0. It then clears +10, so later calls skip the walk until +10 is set to 1 again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801094C8(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            c.V1 = e.ReadU8(c.A0 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A1 is zeroed on both paths, but only the flag value 1 leads to the walk.
            if (c.V1 != c.V0) {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            } else {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V1 = e.ReadU8(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Table base is 0x80060000 - 22456, kept in A3 for every iteration.
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint d = c.V0;
                c.A3 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -22456, c.A3, d);
                // A2 holds the marker value 255 that the loop compares against.
                c.A2 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint e_ = c.V1;
                // The index doubled here becomes 3i once the loop adds i.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, e_);
                while (true) {
                    // Interrupts are polled once per entry visited.
                    Interrupts.Poll(c, m);
                    uint f = c.V0, g = c.V1;
                    c.V0 = f + g;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, f, g);
                    uint h = c.V0;
                    // 3i shifted left by 4 is 48i, minus 3i gives 45i, and shifting by 2 gives
                    // 180i. So index 2 lands 360 bytes past the base.
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, h);
                    uint w1 = c.V1, v2 = c.V0;
                    c.V1 = w1 - v2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, w1, v2);
                    uint u = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, u);
                    uint t = c.V1, s = c.A3;
                    c.V1 = t + s;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, t, s);
                    c.V0 = e.ReadU8(c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A 255 at byte +1 of the entry is replaced by 0. Other values are left as
                    // they are.
                    if (c.V0 == c.A2) {
                        e.WriteU8(c.V1 + 1, (byte)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, 0x0);
                    }
                    // Byte +8 of the current entry supplies the next index, linking the entries
                    // into a chain.
                    c.V1 = e.ReadU8(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint r = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, r);
                    uint q = c.A1;
                    // A1 counts entries processed, and the loop exits after the fifth, whatever
                    // indices the chain holds.
                    c.V0 = (((int)c.A1 < (int)5) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 5, c.V0, q);
                    if (c.V0 == 0) {
                        break;
                    }
                    uint p = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, p);
                }
                uint o = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, o);
                // Clearing the flag means a repeat call does nothing until the byte is set back to
                // 1.
                e.WriteU8(c.A0 + 10, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 10, 0x0);
            }
        }
        
        /// <summary>
        /// Decrements the word at +152 on each call. When it reaches zero it reloads 8 and flips
        /// +116, so +116 changes every eighth call. A count of 0 on entry wraps to 0xFFFFFFFF and
        /// is stored as a nonzero count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109534(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint a = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, a);
            e.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V0 = e.ReadU32(c.A0 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 152, c.V0);
            uint v = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v);
            if (c.V0 != 0) {
                e.WriteU32(c.A0 + 152, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
            } else {
                e.WriteU32(c.A0 + 152, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
                // The reload value 8 is written in both branches below.
                c.V1 = e.ReadU32(c.A0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 116, c.V1);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // If +116 is nonzero it becomes 0, and func_80015C88 is not called.
                if (c.V1 != 0) {
                    e.WriteU32(c.A0 + 152, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
                    e.WriteU32(c.A0 + 116, 0x0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0x0);
                } else {
                    e.WriteU32(c.A0 + 152, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 152, c.V0);
                    // The 0→1 transition sets +116 to 1 and calls func_80015C88 with A0 = 9,
                    // replacing the structure pointer in A0.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.A0 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80109570;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80015C88(c, m);
                }
            }
            // Restores RA and releases the 24-byte frame.
            c.RA = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint u = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, u);
        }
    }
}
