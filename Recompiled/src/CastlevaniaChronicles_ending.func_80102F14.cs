/*
 * Runs one update step for an object whose pointer arrives as the second argument. The byte at +2
 * picks the behaviour through a 19-entry table of handler addresses. Most entries call a single
 * handler. Four entries compare a shared global word with a threshold; on an exact match they
 * reset the object's counters at +0x84 and +0x54, store a new value at +0x8C and call
 * func_80015C88. Every break, and every out-of-range selector, leads to a shared tail. The tail
 * adds the word at +0x64 to the word at +0x5C and calls func_80102804. When +0x8C is 2 or more, it
 * also steps +0x54 through a table of three-byte entries at 0x801073F4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0164

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Expects the first argument in A0, which is kept in S1 and passed on to func_80102804,
        /// and the object pointer in A1, which is kept in S0 for every field access. S0, S1 and RA
        /// are saved in a 0x20-byte stack frame and restored before returning, on every path except
        /// the Dispatcher one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102F14(CpuContext c, IMemory m) {
            // All object fields are read and written through the PSMemory view, so the IMemory
            // passed in must be a PSMemory or the cast throws.
            PSMemory ps = (PSMemory)m;
            uint savedSp;
            uint src;
            uint lhs;
            uint rhs;
            // savedSp keeps the old stack pointer so the tracker can be given the source value of
            // the adjustment.
            savedSp = c.SP;
            c.SP = c.SP - 0x20;
            // Each guarded Pgxp call mirrors the step just done into the tracker. It names MIPS
            // registers by number: 2 is v0, 3 v1, 4 a0, 5 a1, 16 s0, 17 s1, 29 sp, 31 ra, and 0
            // the zero register. The calls are not given the CpuContext, so the register values
            // used here don't depend on them.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, savedSp);
            // Slots at SP+0x10, +0x14 and +0x18 hold S0, S1 and RA. The epilogue reads them back
            // from the same offsets, so the two must stay in step.
            ps.WriteU32((c.SP + 0x10), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // The object pointer moves into S0, which callees preserve under the MIPS convention,
            // so it survives the handler calls below.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            ps.WriteU32((c.SP + 0x18), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
            ps.WriteU32((c.SP + 0x14), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            // The byte at +2 is the selector. After the byte load the tracker entry for v0 is
            // invalidated rather than copied.
            c.V0 = ps.ReadU8((c.S0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            src = c.V0;
            // Subtracting 1 and then comparing unsigned against 19 accepts only byte values 1 to
            // 19. A value of 0 wraps to 0xFFFFFFFF, and values 20 to 255 give 19 or more, so both
            // fail the test.
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, src);
            src = c.V1;
            c.V0 = (c.V1 < 0x13) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0x13, c.V0, src);
            // Out-of-range selectors skip the switch and go straight to the shared tail. Both
            // branches keep the first argument in S1, which the tail needs.
            if (c.V0 == 0) {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            } else {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                // Builds the table base 0x8010000C, then adds the index times 4 to pick a 32-bit
                // entry. For example, byte 3 gives index 2, offset 8, and the entry at 0x80100014.
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xC, c.V0, src);
                src = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // The loaded word is a code address. The switch matches it against the handler
                // addresses it knows.
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                switch (c.V0) {
                    // Plain entries pass the object pointer as the only argument and then fall
                    // into the shared tail. RA is set to the address after the call, so a callee
                    // that reads or stores RA sees the value a MIPS jal would have left.
                    case 0x80102F60: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102F68;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80100BE0(c, m);
                        break;
                    case 0x80102F70: // jumptable
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Reads the signed global word at 0x800592F8 (0x80060000 minus 0x6D08).
                        // Four cases test it against their own threshold: 720 here, then 432, 480
                        // and 180.
                        c.V1 = ps.ReadU32(c.V0 - 0x6D08);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
                        src = c.V1;
                        c.V0 = ((int)c.V1 < 0x2D0) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x2D0, c.V0, src);
                        // Below 720 this case does nothing, and control goes to the tail.
                        if (c.V0 != 0) {
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.V0 = 0x2D0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Above 720 only the +0x54 copy below runs. At exactly 720, +0x84 and
                        // +0x54 are zeroed, +0x8C becomes 2 and func_80015C88 is called with A0 =
                        // 0; the copy then runs as well, since this path has no break.
                        if (c.V1 != c.V0) {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        } else {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Zeroing +0x84 and +0x54 restarts the call counter and the step index
                            // that the tail advances through the table at 0x801073F4. The value in
                            // +0x8C picks which entry of that table is used.
                            ps.WriteU32((c.S0 + 0x84), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0u);
                            ps.WriteU16((c.S0 + 0x54), (ushort)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54, 0u);
                            ps.WriteU32((c.S0 + 0x8C), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                            c.RA = 0x80102FA8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                        }
                        // Copies the object's halfword at +0x54 to the global halfword at
                        // 0x801073F0 on every call once the 720 threshold is reached.
                        c.V1 = ps.ReadU16((c.S0 + 0x54));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x54, c.V1);
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        ps.WriteU16((c.V0 + 0x73F0), (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x73F0, c.V1);
                        break;
                    case 0x80102FB8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102FC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80100EAC(c, m);
                        break;
                    case 0x80102FC8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102FD0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010100C(c, m);
                        break;
                    case 0x80102FD8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102FE0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010116C(c, m);
                        break;
                    case 0x80102FE8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102FF0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101584(c, m);
                        break;
                    case 0x80102FF8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103000;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801016E4(c, m);
                        break;
                    case 0x80103008: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103010;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101844(c, m);
                        break;
                    case 0x80103018: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103020;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801019A4(c, m);
                        break;
                    case 0x80103028: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103030;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101B04(c, m);
                        break;
                    // Threshold 432. Below it nothing happens. At exactly 432 the counters are
                    // reset, +0x8C is set to 11, func_80015C88 is called with A0 = 0, and the case
                    // ends. Above 432 the checks on +0x54, +5 and +0x5C run.
                    case 0x80103038: // jumptable
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = ps.ReadU32(c.V0 - 0x6D08);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
                        src = c.V1;
                        c.V0 = ((int)c.V1 < 0x1B0) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x1B0, c.V0, src);
                        if (c.V0 != 0) {
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.V0 = 0x1B0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.V0 = 0xB;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32((c.S0 + 0x84), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0u);
                            ps.WriteU16((c.S0 + 0x54), (ushort)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54, 0u);
                            ps.WriteU32((c.S0 + 0x8C), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                            c.RA = 0x80103210;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            break;
                        }
                        // The flag byte at +5 is looked at only when +0x54 equals 5. Any other
                        // value goes on to the +0x5C test.
                        c.V1 = ps.ReadU16((c.S0 + 0x54));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x54, c.V1);
                        if (c.V1 == c.V0) {
                            // On the first call with +0x54 at 5 and +5 clear, the flag is set,
                            // +0x64 becomes 15, bit 0x80 is ORed into the word at +0xAC, and the
                            // case ends. While the flag is set, later calls fall through to the
                            // +0x5C test instead.
                            c.V0 = ps.ReadU8((c.S0 + 5));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8((c.S0 + 5), (byte)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                c.V0 = ps.ReadU32((c.S0 + 0xAC));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xAC, c.V0);
                                c.V1 = 0xF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                ps.WriteU32((c.S0 + 0x64), c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x64, c.V1);
                                src = c.V0;
                                // OR keeps the other bits of the +0xAC word unchanged.
                                c.V0 |= 0x80;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x80, c.V0, src);
                                ps.WriteU32((c.S0 + 0xAC), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xAC, c.V0);
                                break;
                            }
                        }
                        // Signed test on +0x5C. A value of 0x6000 (24576) or more calls
                        // func_80029720 with the object pointer; smaller values just leave the
                        // case. Either way the tail still adds +0x64 to +0x5C.
                        c.V0 = ps.ReadU32((c.S0 + 0x5C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
                        src = c.V0;
                        c.V0 = ((int)c.V0 < 0x6000) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x6000, c.V0, src);
                        if (c.V0 == 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103268;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029720(c, m);
                        }
                        break;
                    // Threshold 480. At exactly 480 the case sets +0x8C to 12, zeroes +0x84 and
                    // +0x54, loads the countdown at +0x56 with 16, calls func_80015C88 with A0 =
                    // 0, and ends.
                    case 0x801030C0: // jumptable
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = ps.ReadU32(c.V0 - 0x6D08);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
                        src = c.V1;
                        c.V0 = ((int)c.V1 < 0x1E0) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x1E0, c.V0, src);
                        if (c.V0 != 0) {
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.V0 = 0x1E0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        } else {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.V0 = 0xC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32((c.S0 + 0x8C), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                            c.V0 = 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32((c.S0 + 0x84), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0u);
                            ps.WriteU16((c.S0 + 0x54), (ushort)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54, 0u);
                            // In this method +0x56 is set only here; the calls after the threshold
                            // count it down.
                            ps.WriteU16((c.S0 + 0x56), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                            c.RA = 0x80103100;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            break;
                        }
                        // Countdown at +0x56. When it is nonzero it is decremented and stored, and
                        // the store that takes it to 0 also sets +0x64 to 8. Starting from 16, it
                        // reaches 0 on the 16th call after the reset. When it is already 0, only
                        // the register is decremented and nothing is written.
                        c.V0 = ps.ReadU16((c.S0 + 0x56));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x56, c.V0);
                        if (c.V0 == 0) {
                            src = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
                        } else {
                            src = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
                            ps.WriteU16((c.S0 + 0x56), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
                            src = c.V0;
                            c.V0 = c.V0 & 0xFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, src);
                            if (c.V0 != 0) {
                                c.V0 = 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU32((c.S0 + 0x64), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                            }
                        }
                        // Unsigned compare. When +0x54 is 4 or more, the flag at +5 is checked; a
                        // clear flag is set and the case ends for this call. Values 0 to 3, or a
                        // flag that is already set, continue to the +0x5C test.
                        c.V0 = ps.ReadU16((c.S0 + 0x54));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                        src = c.V0;
                        c.V0 = (c.V0 < 4) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, src);
                        if (c.V0 == 0) {
                            c.V0 = ps.ReadU8((c.S0 + 5));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8((c.S0 + 5), (byte)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                break;
                            }
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // At +0x5C of 0x7000 (28672) or more, func_80029720 is called and the case
                        // ends. Below that, +0x64 grows by 1 on each call before the tail adds it.
                        // For example, with +0x64 at 8 it becomes 9 and the tail adds 9 to +0x5C;
                        // the next call adds 10.
                        c.V0 = ps.ReadU32((c.S0 + 0x5C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
                        src = c.V0;
                        c.V0 = ((int)c.V0 < 0x7000) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x7000, c.V0, src);
                        if (c.V0 == 0) {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103268;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029720(c, m);
                            break;
                        }
                        c.V0 = ps.ReadU32((c.S0 + 0x64));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x64, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, src);
                        ps.WriteU32((c.S0 + 0x64), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                        break;
                    case 0x80103178: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103180;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101C64(c, m);
                        break;
                    case 0x80103188: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80103190;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101DD0(c, m);
                        break;
                    case 0x80103198: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801031A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101FDC(c, m);
                        break;
                    case 0x801031A8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801031B0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8010213C(c, m);
                        break;
                    case 0x801031B8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801031C0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80102384(c, m);
                        break;
                    case 0x801031C8: // jumptable
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801031D0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80102524(c, m);
                        break;
                    // Threshold 180. At exactly 180 the counters are reset, +0x8C is set to 19,
                    // func_80015C88 is called with A0 = 0, and the case ends.
                    case 0x801031D8: // jumptable
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = ps.ReadU32(c.V0 - 0x6D08);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6D08, c.V1);
                        src = c.V1;
                        c.V0 = ((int)c.V1 < 0xB4) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0xB4, c.V0, src);
                        if (c.V0 != 0) {
                            break;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.V0 = 0xB4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        } else {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.V0 = 0x13;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32((c.S0 + 0x84), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0u);
                            ps.WriteU16((c.S0 + 0x54), (ushort)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54, 0u);
                            ps.WriteU32((c.S0 + 0x8C), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8C, c.V0);
                            c.RA = 0x80103210;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            break;
                        }
                        // With the flag at +5 clear, the case waits for +0x54 to reach 5, then
                        // sets +0x64 to 48 and sets the flag, and ends. With the flag set,
                        // func_80029720 is called once +0x5C is greater than 0x7FFF (signed
                        // compare, so 32768 and up).
                        c.V0 = ps.ReadU8((c.S0 + 5));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            c.V0 = 0x7FFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V1 = ps.ReadU16((c.S0 + 0x54));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x54, c.V1);
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0) {
                                break;
                            }
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.V0 = 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32((c.S0 + 0x64), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8((c.S0 + 5), (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                            break;
                        }
                        c.V0 = 0x7FFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = ps.ReadU32((c.S0 + 0x5C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x5C, c.V1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        if (c.V0 != 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103268;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029720(c, m);
                        }
                        break;
                    // Any table entry not matched above is run through Dispatcher.Call with the
                    // loaded address, and the method returns at once. On this path neither the
                    // shared tail nor the restore of S0, S1, RA and SP runs.
                    default: // jumptable
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Shared tail, reached from out-of-range selectors and from every break. +0x5C
            // advances by +0x64 with 32-bit wraparound; for example, 0x5F00 plus 15 gives 0x5F0F.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = ps.ReadU32((c.S0 + 0x5C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
            c.V1 = ps.ReadU32((c.S0 + 0x64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x64, c.V1);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            ps.WriteU32((c.S0 + 0x5C), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x5C, c.V0);
            c.RA = 0x80103284;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80102804 gets the first argument in A0 and the object in A1, after +0x5C has
            // been updated.
            func_80102804(c, m);
            // +0x8C is reloaded after the call. A signed value below 2, including any negative
            // value, ends the update here. Only values of 2 or more, such as the 2, 11, 12 and 19
            // written above, step +0x54.
            c.A0 = ps.ReadU32((c.S0 + 0x8C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x8C, c.A0);
            src = c.A0;
            c.V0 = ((int)c.A0 < 2) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)2, c.V0, src);
            if (c.V0 != 0) {
                src = c.A0;
                // The entry address is 0x801073F4 + 3 × +0x8C, built as (n << 1) + n. For example,
                // +0x8C = 2 gives 0x801073FA. Byte 0 is compared with the new step index, byte 1
                // limits +0x84, and byte 2 replaces the index.
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, src);
            } else {
                src = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, src);
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 0x73F4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x73F4, c.V0, src);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, lhs, rhs);
                c.V0 = ps.ReadU8((c.A0 + 1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // If byte 1 is 0xFF, the entry stays frozen and neither +0x84 nor +0x54 changes.
                if (c.V0 != c.A1) {
                    // +0x84 counts calls. When it exceeds byte 1 (signed compare), it returns to 0
                    // and +0x54 advances by one, so each step lasts byte 1 + 1 calls. For example,
                    // byte 1 = 3 gives counts 1, 2, 3, 4, and the advance happens on the fourth
                    // call.
                    c.V1 = ps.ReadU32((c.S0 + 0x84));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x84, c.V1);
                    src = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, src);
                    ps.WriteU32((c.S0 + 0x84), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x84, c.V1);
                    c.V0 = ps.ReadU8((c.A0 + 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 != 0) {
                        c.V0 = ps.ReadU16((c.S0 + 0x54));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                        ps.WriteU32((c.S0 + 0x84), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84, 0u);
                        src = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, src);
                        ps.WriteU16((c.S0 + 0x54), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                        c.V1 = ps.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        src = c.V0;
                        // Masking to 16 bits matches the halfword just stored, so 0xFFFF plus 1
                        // compares as 0.
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, src);
                        // When the new +0x54 equals byte 0, it is replaced by byte 2, which can
                        // send it back to an earlier step. If byte 2 is 0xFF, +0x54 is set to 0xFF
                        // and func_80029720 is called with the object pointer.
                        if (c.V1 == c.V0) {
                            c.V0 = ps.ReadU8((c.A0 + 2));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != c.A1) {
                                ps.WriteU16((c.S0 + 0x54), (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                            } else {
                                ps.WriteU16((c.S0 + 0x54), (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x80103314;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029720(c, m);
                            }
                        }
                    }
                }
            }
            // Restores RA, S1 and S0 from the same frame offsets used in the prologue, then pops
            // the 0x20 bytes so the caller gets its stack pointer and callee-saved registers back.
            c.RA = ps.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            c.S1 = ps.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            savedSp = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, savedSp);
        }
    }
}
