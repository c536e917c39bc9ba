/*
 * Runs one update pass for the structure whose address arrives in A0, working on the emulated MIPS
 * registers in c and on PSMemory. Below, "base-N" means the address 2148663296 minus N, where most
 * of the shared halfword and byte variables live; a few words sit below 2147876864 instead. The
 * pass first steps several countdown timers and counters and derives a clamped value from a small
 * halfword table. It then handles a one-shot trigger in byte 11 of the structure, which may reset
 * many globals and set done. Unless done is set, it ends with a fixed sequence of helper calls
 * chosen by byte 7 of the structure.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Takes the register file in c and memory in m, with the structure address in A0; it is
        /// kept in S0 for the whole body. S0, S1, S2 and RA are spilled to a 32-byte frame and
        /// reloaded before returning, so the caller sees them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105B00(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory implementation throws
            // InvalidCastException here, before any register or memory has been changed.
            PSMemory mem = (PSMemory)m;
            // origSp is kept only so the tracker can be given both the old and the new SP for the
            // frame allocation.
            uint origSp = c.SP;
            uint prev;
            uint lhs;
            uint rhs;
            // done becomes true on the two branches that finish early: the global reset with the
            // 12-entry clear, and the trigger seen with byte 2 zero. When it is set the closing
            // helper calls are skipped, but the epilogue still runs.
            bool done = false;
            c.SP -= 32u;
            // Each guarded PgxpCpu call repeats the step just above it for the PGXP tracker, using
            // MIPS register numbers (29 SP, 16 S0, 17 S1, 18 S2, 4 A0, 5 A1, 2 V0, 3 V1, 31 RA).
            // If a line changes, change its pair with it, or the tracked values drift away from
            // the real registers.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, origSp);
            // S0 is spilled before it is overwritten with the structure pointer. S1 and S2 are
            // spilled because later code uses them as base registers.
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // The halfword at base-19244 is read sign-extended. When it already equals 11 the
            // countdown at base-19242 is skipped, so that countdown only runs after the value has
            // been moved away from 11, for example by the subtraction in the trigger branch.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 - 19244u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 19244u, c.V0);
            c.A1 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            if (c.V0 == c.A1)
            {
                // The S1 spill appears in both arms, so it happens whichever way the test goes.
                mem.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The countdown is read zero-extended, decremented and stored back as 16 bits. The
                // shift pair below sign-extends the low 16 bits, so a stored 0 that decrements to
                // 65535 is seen as -1.
                c.V0 = mem.ReadU16(c.A0 - 19242u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 19242u, c.V0);
                c.V1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                prev = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)65535), c.V0, prev);
                mem.WriteU16(c.A0 - 19242u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 19242u, c.V0);
                prev = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                // Only the step from 0 to -1 triggers the reload. A count of 5 becomes 4 and
                // nothing else happens. A count of 0 becomes -1, then base-19244 is set back to 11
                // and the countdown restarts at 64.
                if (c.V0 != c.V1)
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A1 still holds 11 and A2 the base loaded at the top, so this restores the
                    // value that disables the countdown until something changes base-19244 again.
                    mem.WriteU16(c.A2 - 19244u, unchecked((ushort)c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A2 - 19244u, c.A1);
                    mem.WriteU16(c.A0 - 19242u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 19242u, c.V0);
                }
            }
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The timer at base-19240 is read twice: sign-extended for the zero test and
            // zero-extended for the arithmetic. A zero timer is left alone and the decrement
            // result is discarded, so it stops at 0 instead of wrapping. A negative value counts
            // as nonzero and keeps going down.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 - 19240u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 19240u, c.V0);
            c.V1 = mem.ReadU16(c.A0 - 19240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 19240u, c.V1);
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
                // A nonzero timer is decremented and stored. The shift left by 16 keeps only the
                // low 16 bits, so the test below sees whether this step reached exactly zero. For
                // example, 1 becomes 0 and fires, while 5 becomes 4 and does not.
                mem.WriteU16(c.A0 - 19240u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 19240u, c.V0);
                prev = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                if (c.V0 != 0u)
                {
                    c.A0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // On the step that brings the timer to zero, byte 3 of the structure is set to
                    // 3. The reset branch loads this timer with 56, so this fires on the 56th call
                    // after a reset unless something else writes the timer.
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 3u, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                    c.A0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
            }
            // Same stop-at-zero countdown for base-19238, but nothing extra happens when it
            // reaches zero. Negative values again keep decrementing.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 - 19238u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 19238u, c.V0);
            c.V1 = mem.ReadU16(c.A0 - 19238u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 19238u, c.V1);
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
            }
            else
            {
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
                mem.WriteU16(c.A0 - 19238u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 19238u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Signed 32-bit difference between word 88 of the structure and the word at
            // 2147876864-22520.
            c.V1 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
            c.A1 = mem.ReadU32(c.V0 - 22520u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 22520u, c.A1);
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
            // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift
            // divide by 256 rounding toward zero, not toward minus infinity. For example, -300
            // becomes -45, and -45 >> 8 is -1, where -300 >> 8 alone would give -2. Positive
            // values shift directly, so 600 gives 2.
            if ((int)c.V1 < 0)
            {
                prev = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, prev);
            }
            c.V0 = mem.ReadU8(c.S0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Byte 6 of the structure selects the sign. When it is nonzero the quotient is
            // negated, so A0 ends as the difference divided by 256, with its sign flipped in that
            // case.
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, prev);
            }
            else
            {
                prev = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, prev);
                lhs = 0u;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address1 = c.V0 - 19218u;
            c.V0 = unchecked((uint)(short)mem.ReadU16(address1));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V0;
            // While the signed halfword at base-19218 is below 3, only the quotient is stored to
            // base-19236. At 3 or more, the table-driven value at base-19232 is also recomputed
            // and base-19218 is then cleared. Nothing in this routine increments base-19218.
            c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)3, c.V0, prev);
            if (c.V0 != 0u)
            {
                mem.WriteU16(c.V1 - 19236u, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19236u, c.A0);
            }
            else
            {
                mem.WriteU16(c.V1 - 19236u, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19236u, c.A0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 2148532224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The column index at base-19228 advances by one and wraps into 0..3 through the
                // mask. For example, 3 becomes 4, and 4 & 3 is 0.
                c.V1 = mem.ReadU16(c.V0 - 19228u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19228u, c.V1);
                prev = c.A0;
                c.A0 = c.A0 + 2384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)2384), c.A0, prev);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)3, c.V1, prev);
                mem.WriteU16(c.V0 - 19228u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19228u, c.V1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.A2 = c.V0 - 19232u;
                // The tracker receives the 16-bit immediate 46304, which read as a signed short is
                // -19232. That matches the subtraction above it.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)46304), c.A2, prev);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The row index at base-19230 is set to 2 or 3 in the trigger branch and selects
                // an 8-byte row of the table.
                uint address2 = c.V0 - 19230u;
                c.V0 = unchecked((uint)(short)mem.ReadU16(address2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                prev = c.V1;
                // The entry address is 2148532224 + 2384 + column*2 + row*8, a table of signed
                // halfwords with four per row. For example, row 2, column 3 sits 6 + 16 = 22 bytes
                // past the table start.
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
                // A1 still holds the word loaded from 2147876864-22520. It is divided by 256,
                // rounding toward zero, the same way as the difference above.
                if ((int)c.A1 < 0)
                {
                    prev = c.A1;
                    c.A1 = c.A1 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)255), c.A1, prev);
                }
                c.V0 = mem.ReadU8(c.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // With byte 6 clear, the table entry is added to that quotient; otherwise it is
                // subtracted. The result goes to base-19232, whose address A2 was computed before
                // the table read.
                if (c.V0 == 0u)
                {
                    prev = c.A1;
                    c.V1 = (uint)((int)c.A1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, lhs, rhs);
                }
                else
                {
                    prev = c.A1;
                    c.V1 = (uint)((int)c.A1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, lhs, rhs);
                }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16(c.A2, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
                // Clamps base-19232 to 16..240. Anything below 17 is rewritten as 16, so 16 itself
                // is rewritten unchanged. The value is re-read before the upper check so that
                // check sees the lower clamp. For example, -5 becomes 16, 300 becomes 240, and 100
                // stays.
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 - 19232u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19232u, c.V0);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)17), c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 19232u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19232u, c.V0);
                }
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 - 19232u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19232u, c.V0);
                prev = c.V0;
                // Values of 240 or more are replaced by 240. V0 ends up holding the base in both
                // arms because the store to base-19218 below uses it.
                c.V0 = (uint)((int)c.V0 < 240 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)240), c.V0, prev);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 19232u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19232u, c.V0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // Clearing base-19218 sends the next calls down the short path until that halfword
                // reaches 3 again.
                mem.WriteU16(c.V0 - 19218u, unchecked((ushort)0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19218u, 0u);
            }
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The word at base-19224 is decremented on every call. Its old value, kept in V1,
            // decides whether a reload happens.
            c.V0 = mem.ReadU32(c.A0 - 19224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 19224u, c.V0);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)65535), c.V0, prev);
            // The reload runs only when the old value was already negative. Starting from the
            // reload value of 128, later calls store 127, ..., 0, -1, and the next reload comes on
            // the 130th call after the previous one.
            if ((int)c.V1 >= 0)
            {
                mem.WriteU32(c.A0 - 19224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 19224u, c.V0);
            }
            else
            {
                // The decrement is stored first in both arms. In this arm it is overwritten by 128
                // a few lines further down.
                mem.WriteU32(c.A0 - 19224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 19224u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 keeps the old byte count so it can be copied to base-19220 after base-19219
                // is cleared. base-19220 therefore holds the count for the interval that just
                // ended.
                c.V1 = mem.ReadU8(c.V0 - 19219u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                mem.WriteU8(c.V0 - 19219u, unchecked((byte)0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19219u, 0u);
                c.V0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A0 - 19224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 19224u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8(c.V0 - 19220u, unchecked((byte)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19220u, c.V1);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 2147876864-28048 is tested with two masks: 224 covers bits 5 to 7, and
            // 40960 covers bits 13 and 15.
            c.A0 = mem.ReadU32(c.V0 - 28048u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 28048u, c.A0);
            prev = c.A0;
            c.V0 = (uint)(c.A0 & 224u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)224, c.V0, prev);
            // Each call with any of bits 5 to 7 set adds one to the byte at base-19219, which
            // wraps after 255. Because this runs after the reload above, a call that reloads
            // starts the new interval's count.
            if (c.V0 == 0u)
            {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU8(c.V1 - 19219u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                mem.WriteU8(c.V1 - 19219u, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19219u, c.V0);
            }
            prev = c.A0;
            c.V0 = (uint)(c.A0 & 40960u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)40960, c.V0, prev);
            // base-19216 counts consecutive calls in which neither bit 13 nor bit 15 is set, and
            // drops to 0 on any call where either is set. As a halfword it wraps after 65535.
            if (c.V0 == 0u)
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU16(c.V1 - 19216u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19216u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                mem.WriteU16(c.V1 - 19216u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19216u, c.V0);
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0 - 19216u, unchecked((ushort)0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19216u, 0u);
            }
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // The byte at base-19212 is a pending value, and zero means nothing is pending. The &
            // 255 changes nothing, because the byte is already zero-extended.
            c.A0 = mem.ReadU8(c.A2 - 19212u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.A0;
            c.V1 = c.A0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, (ushort)255, c.V1, prev);
            if (c.V1 == 0u)
            {
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = mem.ReadU8(c.A1 - 19211u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A pending value that differs from the last one at base-19211 is latched there,
                // the repeat count at base-19210 restarts at 0, and the pending byte is cleared.
                // An equal value only increments the repeat count and leaves base-19212 set, so it
                // is counted again on the next call.
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 19210u, unchecked((ushort)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19210u, 0u);
                    mem.WriteU8(c.A1 - 19211u, unchecked((byte)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 19211u, c.A0);
                    mem.WriteU8(c.A2 - 19212u, unchecked((byte)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 - 19212u, 0u);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = mem.ReadU16(c.V1 - 19210u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19210u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                    mem.WriteU16(c.V1 - 19210u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19210u, c.V0);
                }
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.V0 - 19082u, unchecked((ushort)0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19082u, 0u);
            // RA is loaded with the return address the emulated call would use, as before each
            // call below. base-19082 has just been cleared before func_80014754 runs.
            c.RA = 2148556144u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // The halfword at base-19198 is a timer. It is read signed for the zero test and
            // zero-extended for the decrement.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 - 19198u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 19198u, c.V0);
            c.V1 = mem.ReadU16(c.A1 - 19198u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 19198u, c.V1);
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 - 19206u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19206u, c.V0);
                prev = c.V0;
                // While the timer is zero, the signed halfword at base-19206 is compared with 7,
                // and below 7 nothing happens. The trigger branch adds 128 to base-19206, which on
                // its own meets this test on a later call where the timer is zero.
                c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)7), c.V0, prev);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // At 7 or more: base-19206 is cleared, the timer is loaded with 255,
                    // base-19204 is cleared, and func_80105994 is called with A0 = 1.
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 19206u, unchecked((ushort)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 - 19206u, 0u);
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16(c.A1 - 19198u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19198u, c.V0);
                    // A1 takes the old base-19202 value before 1 is stored there, and that old
                    // value is what lands in base-19200 to be restored later. These stores must
                    // stay in this order.
                    c.A1 = mem.ReadU16(c.V1 - 19202u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 - 19202u, c.A1);
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    mem.WriteU16(c.V1 - 19202u, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19202u, c.V0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 19204u, unchecked((ushort)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19204u, 0u);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 19200u, unchecked((ushort)c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 - 19200u, c.A1);
                    c.RA = 2148556288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80105994(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                // A running timer is decremented. When its low 16 bits reach zero, the saved value
                // at base-19200 is written back to base-19202 and func_80105994 is called. For
                // example, if base-19202 was 4 when the timer was loaded with 255, it is set to 1,
                // and 255 calls later it returns to 4.
                prev = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)65535), c.V0, prev);
                mem.WriteU16(c.A1 - 19198u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19198u, c.V0);
                prev = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU16(c.V0 - 19200u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19200u, c.V1);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V1;
                    // The shift pair sign-extends the 16-bit saved value into A0, so a stored
                    // 65535 is passed as -1.
                    c.A0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 16, c.A0, prev);
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, prev);
                    mem.WriteU16(c.V0 - 19202u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19202u, c.V1);
                    c.RA = 2148556288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80105994(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // When the byte at 2147876864-22483 equals 6, the three-entry scan below runs. Any
            // other value sets base-19196 to 32767 and skips the scan. Both arms leave S1 holding
            // the base used afterwards.
            c.V1 = mem.ReadU8(c.V0 - 22483u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.V1 - 19196u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19196u, c.V0);
                c.S1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            }
            else
            {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The scan starts base-19196 at 1000 and keeps the smallest-magnitude value found.
                c.V1 = 1000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16(c.V0 - 19196u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19196u, c.V1);
                // Loop registers: A3 counts entries 0..2, and A2 walks 24-byte entries from
                // 2147876864-7200. T1 stays at the first entry. T2 holds 1, the value compared
                // with bytes 1 and 2, and T3 holds 6, the value written to byte 0. T0 holds the
                // 2148663296 base for base-19196.
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T3 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.T2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.T1 = c.V0 - 7200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)(-7200), c.T1, prev);
                c.A2 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 9, c.A2);
                while (true)
                {
                    // Interrupts are polled once per pass, so pending interrupts are serviced
                    // while the loop runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Byte 0 of each of the three entries is set to 6 whatever its other bytes
                    // hold. Only entries whose bytes 1 and 2 both equal 1 go on to the distance
                    // test.
                    c.V1 = mem.ReadU8(c.A2 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 != c.T2)
                    {
                        mem.WriteU8(c.A2, unchecked((byte)c.T3));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T3);
                    }
                    else
                    {
                        mem.WriteU8(c.A2, unchecked((byte)c.T3));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T3);
                        c.V0 = mem.ReadU8(c.A2 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.V1)
                        {
                            // The distance is word 88 of the structure minus the word at T1+8.
                            c.V0 = mem.ReadU32(c.S0 + 88u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                            c.V1 = mem.ReadU32(c.T1 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 8u, c.V1);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
                            // A1 becomes the magnitude of the current best at base-19196. A0
                            // becomes the distance divided by 256, rounding toward zero, and V0
                            // the magnitude of that quotient.
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.T0 - 19196u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 - 19196u, c.V0);
                            if ((int)c.V0 >= 0)
                            {
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            }
                            else
                            {
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                lhs = 0u;
                                rhs = c.A1;
                                c.A1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
                            }
                            if ((int)c.V1 >= 0)
                            {
                                c.A0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            }
                            else
                            {
                                c.A0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                                prev = c.V1;
                                c.A0 = c.V1 + 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)255), c.A0, prev);
                            }
                            prev = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
                            if ((int)c.A0 >= 0)
                            {
                                c.V0 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                            }
                            else
                            {
                                c.V0 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                                lhs = 0u;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            // The best is replaced when its magnitude is not smaller than the new
                            // one, so ties also overwrite. For example, with best 1000 and
                            // distance -3000, (-3000 + 255) >> 8 = -11; magnitude 11 <= 1000, so
                            // -11 is stored, or 11 when byte 6 is set.
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                            if (c.V0 == 0u)
                            {
                                c.V0 = mem.ReadU8(c.S0 + 6u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0u)
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                    lhs = 0u;
                                    rhs = c.V1;
                                    c.V1 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                                }
                                mem.WriteU16(c.T0 - 19196u, unchecked((ushort)c.V1));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 - 19196u, c.V1);
                            }
                        }
                    }
                    prev = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, prev);
                    prev = c.A3;
                    c.V0 = (uint)((int)c.A3 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)3), c.V0, prev);
                    // The loop exits once A3 reaches 3, before A2 advances. So exactly three
                    // entries are visited.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.A2;
                    c.A2 = c.A2 + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)24), c.A2, prev);
                }
                prev = c.A2;
                c.A2 = c.A2 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)24), c.A2, prev);
                c.S1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            }
            // A nonzero halfword at base-19194 is a pending request. It is served only while byte
            // 2 of the structure is below 37, compared unsigned. Then base-19204 and base-19200
            // are set to 2, func_80105994 is called with A0 = 2, and the request is cleared. At 37
            // or more it stays pending for a later call.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 - 19194u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 19194u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU8(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 37u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)37, c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                    mem.WriteU16(c.V0 - 19204u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19204u, c.V1);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 19200u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19200u, c.V1);
                    c.RA = 2148556576u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80105994(c, m);
                    mem.WriteU16(c.S1 - 19194u, unchecked((ushort)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 - 19194u, 0u);
                }
            }
            c.V0 = mem.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 & 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prev);
            // The low nibble of byte 2 is stored at base-19176 on every call. The trigger branch
            // subtracts it from base-19244. For example, byte 2 = 43 gives 11.
            mem.WriteU16(c.A1 - 19176u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19176u, c.V0);
            // A nonzero byte 11 is a one-shot trigger, and both inner arms clear it. With byte 2
            // zero, the word at 2147876864-28032 is cleared, base-19234 is incremented and done is
            // set. Otherwise the longer branch runs.
            c.V0 = mem.ReadU8(c.S0 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU8(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    mem.WriteU8(c.S0 + 11u, unchecked((byte)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU16(c.V0 - 19206u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19206u, c.V1);
                    prev = c.V1;
                    // base-19206 gains 128, so the test against 7 in the timer block passes on a
                    // later call where that timer is zero.
                    c.V1 = c.V1 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)128), c.V1, prev);
                    mem.WriteU16(c.V0 - 19206u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19206u, c.V1);
                    c.V0 = mem.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.V0;
                    // A0 = byte 2 / 4, raised to at least 1, so byte 2 of 1..3 gives 0, which is
                    // stored as 1. It is written to the word at 2147876864-28032 and picks the row
                    // index at base-19230.
                    c.A0 = (uint)(c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 2, 2, c.A0, prev);
                    if (c.A0 != 0u)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    mem.WriteU32(c.V0 - 28032u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 28032u, c.A0);
                    prev = c.A0;
                    // Both thresholds are tested in turn. Below 9, 3 is written, and the below-12
                    // test then writes 2 over it, so any A0 below 12 ends with row 2. A0 of 12 or
                    // more (byte 2 of 48 or above) leaves the row as it was.
                    c.V0 = (uint)((int)c.A0 < 9 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)9), c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19230u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19230u, c.V0);
                    }
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)12), c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19230u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19230u, c.V0);
                    }
                    c.S2 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    // The subtraction runs only while the timer at base-19240 is zero. Once the
                    // reset loads it with 56, further triggers do not lower base-19244 until it
                    // has counted down.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.S2 - 19240u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 19240u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = mem.ReadU16(c.V0 - 19244u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19244u, c.V1);
                        c.A0 = mem.ReadU16(c.A1 - 19176u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 - 19176u, c.A0);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                        mem.WriteU16(c.V0 - 19244u, unchecked((ushort)c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19244u, c.V1);
                        // V0 is 12 in every arm, and that value goes to byte 7 of the structure,
                        // which later selects the shorter helper sequence.
                        c.V0 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.S1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    mem.WriteU8(c.S0 + 7u, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 - 19244u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 19244u, c.V0);
                    // If base-19244 has gone below zero, the reset branch runs; otherwise
                    // func_80015C88 is called with A0 = 4 and the normal helpers follow. For
                    // example, 11 minus a nibble of 11 is 0, which is not negative; a later
                    // trigger with nibble 3 takes it to -3 and resets.
                    if ((int)c.V0 < 0)
                    {
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2148556824u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // After func_80015C88 runs with A0 = 2, globals are reset. base-19240
                        // becomes 56, starting the countdown that later sets byte 3 to 3.
                        // base-19244 becomes 11 and its countdown 64. Byte 3 of the structure
                        // becomes 2.
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        c.V0 = 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S2 - 19240u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 - 19240u, c.V0);
                        c.V0 = 11u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        mem.WriteU16(c.S1 - 19244u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 - 19244u, c.V0);
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19242u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19242u, c.V0);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 3u, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        mem.WriteU8(c.V0 - 19012u, unchecked((byte)0u));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19012u, 0u);
                        c.V0 = 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.V1 - 19011u, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19011u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        // V1 points at a structure at base-18560; the 46976 passed to the tracker
                        // is -18560 as a 16-bit immediate. Its word at +12 gets 4294705152, and
                        // its word at +8 gets a value chosen by byte 2.
                        c.V1 = c.V0 - 18560u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)46976), c.V1, prev);
                        c.V0 = 4294705152u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        mem.WriteU32(c.V1 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
                        // Byte 2 is read again after the call. Nonzero gives 4294836224 | 57344,
                        // which is -73728 as a signed word. Zero gives 65536 | 8192 = 73728, so
                        // the two choices are negatives of each other.
                        c.V0 = mem.ReadU8(c.S0 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 65536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = 4294836224u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 | 57344u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)57344, c.V0, prev);
                        }
                        else
                        {
                            c.V0 = 65536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 | 8192u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8192, c.V0, prev);
                        }
                        mem.WriteU32(c.V1 + 8u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        // A0 is set to base-18992, the start of 12 entries of 36 bytes cleared by
                        // the loop below, and A1 counts those entries. The tracker's 46544 is
                        // -18992 as a 16-bit immediate.
                        c.A0 = c.V0 - 18992u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)46544), c.A0, prev);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 672u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19130u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19130u, c.V0);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 1792u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19252u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19252u, c.V0);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 640u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.V1 - 19250u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19250u, c.V0);
                        c.V0 = 209u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        // Structure words 156, 176 and 168 receive 209, 40 and 1. V1 holds the 1
                        // stored both to base-19256 and to word 168.
                        mem.WriteU32(c.S0 + 156u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        mem.WriteU16(c.V0 - 19256u, unchecked((ushort)c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19256u, c.V1);
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.S0 + 176u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        mem.WriteU32(c.S0 + 168u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 168u, c.V1);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        mem.WriteU16(c.V0 - 19084u, unchecked((ushort)0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19084u, 0u);
                        c.V0 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.V1 - 19008u, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19008u, c.V0);
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Storing 4294967295 as a halfword leaves 65535, which reads as -1 when
                        // loaded signed.
                        mem.WriteU16(c.V1 - 19184u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19184u, c.V0);
                        // Each pass zeroes the halfwords at offsets 16 and 20 of one 36-byte
                        // entry. The loop stops when A1 reaches 12, so entries at offsets 0, 36,
                        // ..., 396 past base-18992 are cleared.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            mem.WriteU16(c.A0 + 16u, unchecked((ushort)0u));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 16u, 0u);
                            mem.WriteU16(c.A0 + 20u, unchecked((ushort)0u));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 20u, 0u);
                            prev = c.A1;
                            c.A1 = c.A1 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, prev);
                            prev = c.A1;
                            c.V0 = (uint)((int)c.A1 < 12 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)12), c.V0, prev);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            prev = c.A0;
                            c.A0 = c.A0 + 36u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)36), c.A0, prev);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 36u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)36), c.A0, prev);
                        // done makes the reset call skip the helper sequence; only the epilogue
                        // follows.
                        done = true;
                    }
                    else
                    {
                        c.A0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2148557084u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                    }
                }
                else
                {
                    mem.WriteU8(c.S0 + 11u, unchecked((byte)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU16(c.V0 - 19234u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19234u, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // With byte 2 zero, the trigger clears the word at 2147876864-28032 instead of
                    // storing byte 2 / 4 there, and counts itself in base-19234.
                    mem.WriteU32(c.A0 - 28032u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 - 28032u, 0u);
                    prev = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, prev);
                    mem.WriteU16(c.V0 - 19234u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19234u, c.V1);
                    done = true;
                }
            }
            // The normal path runs when no early branch set done. A nonzero byte 7, set to 12
            // whenever the trigger's longer branch ran, selects the short sequence: func_801056EC,
            // then the routine at 2148554100 through the dispatcher with A0 = S0, then
            // func_80105048.
            if (!done)
            {
                c.V0 = mem.ReadU8(c.S0 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.RA = 2148557108u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801056EC(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557116u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Dispatcher.Call looks up the target by its address at run time. The same
                    // target is called again in the longer sequence.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148554100u);
                    c.RA = 2148557124u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80105048(c, m);
                }
                else
                {
                    c.RA = 2148557140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The longer sequence starts with func_8010AB04 and then steps a two-stage
                    // countdown before the remaining helpers.
                    func_8010AB04(c, m);
                    c.A1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A0 = mem.ReadU8(c.A1 - 19180u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    // While the byte at base-19180 is nonzero, the byte at base-19179 counts down.
                    // When it reaches 0 it is reloaded with 2 and base-19180 drops by one. For
                    // example, 3 and 1 become 2 and 2, and two calls later 1 and 2. A starting 0
                    // wraps to 255 first.
                    if (c.A0 == 0u)
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = mem.ReadU8(c.V1 - 19179u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)65535), c.V0, prev);
                        mem.WriteU8(c.V1 - 19179u, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19179u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, prev);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.V1 - 19179u, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19179u, c.V0);
                            prev = c.A0;
                            c.V0 = c.A0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)65535), c.V0, prev);
                            mem.WriteU8(c.A1 - 19180u, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 19180u, c.V0);
                        }
                    }
                    // The helpers here get the structure in A0 wherever A0 is set. base-18996 is
                    // cleared between func_801061F0 and func_801055F8, so that order matters.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557208u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801061F0(c, m);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 18996u, unchecked((ushort)0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 18996u, 0u);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557224u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801055F8(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557232u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x8010705Cu);
                    c.RA = 2148557240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_801057F0 and func_801056EC are called without A0 being set here, so
                    // they receive whatever the preceding call left in A0.
                    func_801057F0(c, m);
                    c.RA = 2148557248u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801056EC(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148554100u);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148557264u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801050D0(c, m);
                }
                // func_80108468, with A0 = S0, closes both helper sequences and is skipped only
                // when done is set.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148557272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80108468(c, m);
            }
            // Epilogue: RA, S2, S1 and S0 are reloaded from the frame and SP is raised by 32. This
            // restores the caller's values on every path, including the done paths.
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prev);
        }
    }
}
