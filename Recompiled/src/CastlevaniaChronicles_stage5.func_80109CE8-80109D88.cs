/*
 * Recompiled MIPS routines that look up a two-byte entry in a table. Each reads a signed halfword
 * index and a table pointer from fixed globals, doubles the index to get a byte offset, and copies
 * the entry's two bytes into two halfword globals. When a state byte at upper-19484 equals 4, they
 * first reset the sequence: they zero several globals, point the table at a fixed address and
 * clear the index. If bit 7 of the new table's first byte is set, they also toggle the byte flag
 * at S1+6. func_80109CE8_stage5 runs the whole path and ends by restoring saved registers, while
 * the other methods begin partway along the same steps and continue into func_8010A6D4 or
 * func_80109D98.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// The caller must load V0, V1, A0, A1, A2, S0, S1 and SP, because each is read before this
        /// method sets it. V0 decides whether the flag toggles, V1/A0/A2 are bases for global
        /// addresses, S1 points at a record whose byte +6 and word +100 are written, and SP points
        /// at the saved-register frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109CE8_stage5(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory memory = (PSMemory)m;

            // Both branches store S0's low 16 bits at V1-19516; V0 only decides whether the byte
            // at S1+6 is also toggled afterwards.
            if (c.V0 == 0) {
                memory.WriteU16(c.V1 - 19516, (ushort)c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.V1 - 19516, c.S0);
                }
            } else {
                memory.WriteU16(c.V1 - 19516, (ushort)c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.V1 - 19516, c.S0);
                }
                c.V0 = memory.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking) {
                    // Register 2 is V0 in MIPS numbering; after a byte load the destination's
                    // tracked value is invalidated rather than recorded through a load call.
                    PgxpCpu.Invalidate(2);
                }
                var flagBefore = c.V0;
                // This is MIPS sltiu with 1, giving 1 only when the byte was 0. So 0 becomes 1 and
                // 1 becomes 0, but any other value such as 5 also becomes 0.
                c.V0 = (c.V0 < 1) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, flagBefore);
                }
                memory.WriteU8(c.S1 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                }
            }

            // Casting through short sign-extends the halfword index, so a stored 0xFFFF becomes
            // 0xFFFFFFFF, that is -1.
            c.V0 = (uint)(short)memory.ReadU16(c.A0 - 19466);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 - 19466, c.V0);
            }
            c.V1 = memory.ReadU32(c.A2 - 19524);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
            }
            var indexBefore = c.V0;
            // Doubling turns the index into a byte offset for two-byte entries: index 3 gives
            // offset 6, so bytes are read at tableBase+6 and tableBase+7. Index -1 gives
            // 0xFFFFFFFE, and the sum wraps to tableBase-2.
            c.V0 <<= 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, indexBefore);
            }
            var offset = c.V0;
            var tableBase = c.V1;
            c.V0 = offset + tableBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, offset, tableBase);
            }
            // V0 must keep the entry address until the second byte is read at V0+1. That is why
            // the constant for the first store goes into V1 and V0 is reused only after that read.
            c.A0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            // 2148663296 has zero low 16 bits, as a MIPS lui result does; the negative offsets
            // that follow address globals just below it.
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The entry's first byte, zero-extended, is stored as a halfword at upper-19532, and
            // the second byte at upper-19518.
            memory.WriteU16(c.V1 - 19532, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
            }
            c.V1 = memory.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU16(c.V0 - 19518, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
            }
            // A1 is saved into the record at S1+100 here, before the reset branch below overwrites
            // A1 with a constant.
            memory.WriteU32(c.S1 + 100, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.S1 + 100, c.A1);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = memory.ReadU8(c.V1 - 19484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            // When the state byte is anything but 4, only V0 is loaded with the constant and
            // control falls to the epilogue with no reset.
            if (c.A0 != c.V0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Reset: the halfword at upper-19530 and the state bytes at upper-19484 and
                // upper-19483 are zeroed. The next entry into this check therefore sees 0, not 4.
                memory.WriteU16(c.V0 - 19530, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V0 - 19530, 0u);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // V1 still holds the constant loaded above. It is overwritten only after this last
                // use, so the order of these stores matters.
                memory.WriteU8(c.V1 - 19484, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 19484, 0u);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                memory.WriteU8(c.V0 - 19483, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V0 - 19483, 0u);
                }
                var baseBefore = c.V1;
                // The new table pointer is 2148597760-6844, computed with an addi and stored at
                // A2-19524, so the reload below reads this value back.
                c.V0 = c.V1 - 6844;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short)(-6844), c.V0, baseBefore);
                }
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(6, c.A2);
                }
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                memory.WriteU32(c.A2 - 19524, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
                }
                // This reads the same address that was just stored as the table pointer, so V0
                // gets the first byte of entry 0.
                c.V0 = memory.ReadU8(c.V1 - 6844);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // Clearing the index means the reload below reads index 0, and the lookup lands on
                // the start of the new table.
                memory.WriteU16(c.A1 - 19466, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.A1 - 19466, 0u);
                }
                var statusBefore = c.V0;
                // Only bit 7 (value 128) of the entry-0 byte is kept. For example, 0x85 gives 128
                // and toggles the flag, while 0x05 gives 0 and leaves it alone.
                c.V0 = c.V0 & 128;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)128, c.V0, statusBefore);
                }

                if (c.V0 == 0) {
                    // A0 still holds the state byte, which had to equal 4 to enter this branch, so
                    // 4 is stored at upper-19516 on both paths.
                    memory.WriteU16(c.V1 - 19516, (ushort)c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                    }
                } else {
                    memory.WriteU16(c.V1 - 19516, (ushort)c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                    }
                    c.V0 = memory.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    var toggleBefore = c.V0;
                    c.V0 = (c.V0 < 1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, toggleBefore);
                    }
                    memory.WriteU8(c.S1 + 6, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                    }
                }

                // The lookup repeats with index 0 and the new pointer. A0 becomes the same byte
                // that was tested for bit 7, and V1 becomes the byte after it.
                c.V0 = (uint)(short)memory.ReadU16(c.A1 - 19466);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A1 - 19466, c.V0);
                }
                c.V1 = memory.ReadU32(c.A2 - 19524);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
                }
                var reloadIndex = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 1, c.V0, reloadIndex);
                }
                var reloadOffset = c.V0;
                var reloadBase = c.V1;
                c.V0 = reloadOffset + reloadBase;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, reloadOffset, reloadBase);
                }
                c.A0 = memory.ReadU8(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(4);
                }
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                memory.WriteU16(c.V1 - 19532, (ushort)c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
                }
                c.V1 = memory.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                memory.WriteU16(c.V0 - 19518, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
                }
            }

            // The epilogue reloads RA and S5 down to S0 from SP+64 down to SP+40, then pops the
            // 72-byte frame. Control returns through the C# call rather than a jump to RA.
            c.RA = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 64, c.RA);
            }
            c.S5 = memory.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 60, c.S5);
            }
            c.S4 = memory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 56, c.S4);
            }
            c.S3 = memory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 52, c.S3);
            }
            c.S2 = memory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 48, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 44, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 40, c.S0);
            }
            var stackBefore = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)72, c.SP, stackBefore);
            }
        }

        /// <summary>
        /// func_80109D28 repeats the steps of func_80109CE8_stage5 from the S1+100 store onward.
        /// When the state byte is not 4, it continues in func_8010A6D4 instead of the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D28(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;

            memory.WriteU32(c.S1 + 100, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.S1 + 100, c.A1);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = memory.ReadU8(c.V1 - 19484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            if (c.A0 != c.V0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The return after the tail call keeps the reset code below from also running.
                func_8010A6D4(c, m);
                return;
            }

            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU16(c.V0 - 19530, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 19530, 0u);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU8(c.V1 - 19484, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 - 19484, 0u);
            }
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            memory.WriteU8(c.V0 - 19483, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0 - 19483, 0u);
            }
            var baseBefore = c.V1;
            c.V0 = c.V1 - 6844;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, (short)(-6844), c.V0, baseBefore);
            }
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            memory.WriteU32(c.A2 - 19524, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
            }
            c.V0 = memory.ReadU8(c.V1 - 6844);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // func_80109D6C receives its inputs in registers: V0 holds the entry-0 byte, A0 holds
            // 4, and V1, A1 and A2 hold the constant that its global addresses are based on.
            func_80109D6C(c, m); return;
        }

        /// <summary>
        /// func_80109D2C is func_80109D28 without the S1+100 store, so A1 is neither read nor saved
        /// before the reset overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D2C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;

            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A0 = memory.ReadU8(c.V1 - 19484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            if (c.A0 != c.V0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // On a state byte other than 4, V0 is set to the constant before handing off,
                // matching func_80109D28.
                func_8010A6D4(c, m);
                return;
            }

            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU16(c.V0 - 19530, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V0 - 19530, 0u);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU8(c.V1 - 19484, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 - 19484, 0u);
            }
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            memory.WriteU8(c.V0 - 19483, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0 - 19483, 0u);
            }
            var baseBefore = c.V1;
            c.V0 = c.V1 - 6844;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, (short)(-6844), c.V0, baseBefore);
            }
            c.A2 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            memory.WriteU32(c.A2 - 19524, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
            }
            c.V0 = memory.ReadU8(c.V1 - 6844);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            func_80109D6C(c, m); return;
        }

        /// <summary>
        /// func_80109D6C clears the index, toggles the S1+6 flag when bit 7 of V0 is set, then
        /// copies the addressed entry's two bytes before continuing in func_8010A6D4. Because it
        /// zeroes the index itself, the offset it reads back is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D6C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;

            memory.WriteU16(c.A1 - 19466, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.A1 - 19466, 0u);
            }
            var statusBefore = c.V0;
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)128, c.V0, statusBefore);
            }

            if (c.V0 == 0) {
                // Both branches store A0's low 16 bits at V1-19516; the else branch additionally
                // flips the flag byte.
                memory.WriteU16(c.V1 - 19516, (ushort)c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                }
            } else {
                memory.WriteU16(c.V1 - 19516, (ushort)c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                }
                c.V0 = memory.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                var flagBefore = c.V0;
                // Same sltiu rule as above: 0 becomes 1, and every nonzero byte becomes 0.
                c.V0 = (c.V0 < 1) ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, flagBefore);
                }
                memory.WriteU8(c.S1 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                }
            }

            // Reading the index back just after writing 0 gives 0, so the shift and add below
            // leave V0 equal to the table pointer.
            c.V0 = (uint)(short)memory.ReadU16(c.A1 - 19466);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A1 - 19466, c.V0);
            }
            c.V1 = memory.ReadU32(c.A2 - 19524);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
            }
            var indexBefore = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, indexBefore);
            }
            var offset = c.V0;
            var tableBase = c.V1;
            c.V0 = offset + tableBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, offset, tableBase);
            }
            c.A0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            memory.WriteU16(c.V1 - 19532, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
            }
            // V0 is still the entry address here, so V0+1 selects the entry's second byte.
            c.V1 = memory.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU16(c.V0 - 19518, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
            }
            // V0 is left holding the constant, and V1 the second entry byte, when control passes
            // to func_8010A6D4.
            func_8010A6D4(c, m); return;
        }

        /// <summary>
        /// func_80109D88 stores the flag byte held in V0 at S1+6. It then loads the signed index
        /// and the table pointer from the globals addressed through A1 and A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109D88(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;

            memory.WriteU8(c.S1 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            }
            // V0 is overwritten only after its byte has been stored, so the flag value must
            // already be in V0 on entry.
            c.V0 = (uint)(short)memory.ReadU16(c.A1 - 19466);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A1 - 19466, c.V0);
            }
            c.V1 = memory.ReadU32(c.A2 - 19524);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
            }
            var indexBefore = c.V0;
            // Doubling gives the byte offset; for example, index 2 gives 4.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, indexBefore);
            }
            // The offset is not added to the pointer here. func_80109D98 receives V0 as the
            // doubled index and V1 as the table pointer.
            func_80109D98(c, m); return;
        }
    }
}
