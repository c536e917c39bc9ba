/*
 * Adds one shared step word (read at 2147876864 - 28084) into several counters and then dispatches
 * on a mode byte at S3 + 5. When the incoming V0 is not below V1 and the mode is nonzero, it walks
 * 84 records of 180 bytes starting at S1. In each record whose type byte is 14, 16 or 130, it adds
 * the step to the word at offset 92, and it may call func_80029498 or clamp that word. Modes 0 to
 * 3 then each select a handler: mode 2 steps a table-driven counter and lowers the step by 8, with
 * a floor of 256 that switches the mode to 3. A nonzero mode then adds the step into a second
 * global word, and every path ends by restoring RA and S0-S5 from the 48-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using Recompiled;
using System;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A148_stage2(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The memory must be a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            // These locals only keep copies of operands, so each Pgxp call receives the values
            // from before the register was overwritten.
            uint entryV0;
            uint entryV1;
            uint zero;
            uint baseS1;
            uint sumLhs;
            uint sumRhs;
            uint limit;
            uint total;
            uint addLhs;
            uint addRhs;
            uint cap;
            uint clamped;
            uint oldS0;
            uint oldS2;
            uint counter;
            uint oldS1;
            uint lastS1;
            uint modeOne;
            uint modeOther;
            uint tableHigh;
            uint oldCount;
            uint oldIndex;
            uint twiceIndex;
            uint indexValue;
            uint thriceIndex;
            uint entryOffset;
            uint tableBase;
            uint oldValue;
            uint oldTimer;
            uint timer;
            uint accum;
            uint step;
            uint oldSp;
            bool accumulate;
            entryV0 = c.V0;
            entryV1 = c.V1;
            // Signed compare of V0 and V1 as set by the caller; when V0 < V1 the whole body is
            // skipped and only the register restore at the end runs.
            c.V0 = (int)entryV0 < (int)entryV1 ? 1u : 0;
            // Each guarded Pgxp call mirrors the preceding register write into the precision
            // tracker using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16-21 = S0-S5, 31 =
            // RA); byte loads are Invalidated because they carry no tracked precision.
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, entryV0, entryV1);
            if (c.V0 == 0) {
                // A mode byte of zero skips the record walk, but the mode dispatch below still
                // runs.
                c.V0 = e.ReadU8(c.S3 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    // S5 stays the high base for the shared step word at S5 - 28084, and S4 holds
                    // 56320, the ceiling applied to type-130 records.
                    c.S5 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                    zero = 0;
                    c.S4 = 56320;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 0, 56320, c.S4, zero);
                    baseS1 = c.S1;
                    // S0 points at the word at offset 92 of the current record, so S0 - 91 is the
                    // type byte at offset 1; S0 and S1 both advance by 180 per pass, which keeps
                    // that relation.
                    c.S0 = c.S1 + 92;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 92, c.S0, baseS1);
                    do {
                        // Interrupts are polled once per record, 84 times per walk.
                        Interrupts.Poll(c, m);
                        c.V1 = e.ReadU8(c.S0 - 91);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 14;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Types 14 and 16 both take the accumulate path; V0 is preloaded with the
                        // next compare constant (16, then 130), so a non-matching type reaches the
                        // type-130 test below with V0 already 130.
                        if (c.V1 == c.V0) {
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            accumulate = true;
                        } else {
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0) {
                                c.V0 = 130;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                accumulate = false;
                            } else {
                                c.V0 = 130;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                accumulate = true;
                            }
                        }
                        if (accumulate) {
                            // The sum is stored on both branches and is not clamped here; e.g.
                            // 65000 + 600 = 65600 is above 65536, so func_80029498 is called with
                            // the record base in A0, while a sum of exactly 65536 does not trigger
                            // the call.
                            c.V1 = e.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                            c.V0 = e.ReadU32(c.S5 - 28084);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 - 28084, c.V0);
                            sumLhs = c.V1;
                            sumRhs = c.V0;
                            c.V1 = sumLhs + sumRhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumLhs, sumRhs);
                            c.V0 = 65536;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            limit = c.V0;
                            total = c.V1;
                            c.V0 = (int)limit < (int)total ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, total);
                            if (c.V0 == 0) {
                                e.WriteU32(c.S0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                            } else {
                                e.WriteU32(c.S0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                // RA receives the fixed return address of this call site, so the
                                // callee sees the same register 31 as after a jal.
                                c.RA = 2148573620;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029498(c, m);
                            }
                            // The type byte is read again after the possible call, so a record
                            // whose type is now 130 also gets the capped add below in the same
                            // pass; a record still of type 14 or 16 does not.
                            c.V1 = e.ReadU8(c.S0 - 91);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 130;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0) {
                            // For type-130 records the step is added and stored first, then
                            // overwritten with 56320 if the sum is larger as a signed value; e.g.
                            // 56000 + 500 = 56500 becomes 56320.
                            c.V0 = e.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            c.V1 = e.ReadU32(c.S5 - 28084);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 - 28084, c.V1);
                            addLhs = c.V0;
                            addRhs = c.V1;
                            c.V0 = addLhs + addRhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addLhs, addRhs);
                            e.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                            cap = c.S4;
                            clamped = c.V0;
                            c.V0 = (int)cap < (int)clamped ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, cap, clamped);
                            if (c.V0 != 0) {
                                e.WriteU32(c.S0, c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0, c.S4);
                            }
                        }
                        oldS0 = c.S0;
                        c.S0 = c.S0 + 180;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, oldS0);
                        oldS2 = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, oldS2);
                        counter = c.S2;
                        // Counter S2 runs from 0 to 83; after the 84th record the loop exits, and
                        // S1 is advanced once more, ending 84 * 180 = 15120 bytes past its start.
                        c.V0 = (int)c.S2 < 84 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 84, c.V0, counter);
                        if (c.V0 != 0) {
                            oldS1 = c.S1;
                            c.S1 = c.S1 + 180;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, oldS1);
                        } else { break; }
                    } while (true);
                    lastS1 = c.S1;
                    c.S1 = c.S1 + 180;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, lastS1);
                }
                // The mode is read again rather than reused, so any value written to S3 + 5 during
                // the walk decides the dispatch.
                c.V1 = e.ReadU8(c.S3 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 1 calls func_80109D10 with the S3 record in A0.
                if (c.V1 == c.V0) {
                    modeOne = c.V1;
                    c.V0 = (int)c.V1 < 2 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, modeOne);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.RA = 2148573780;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80109D10(c, m);
                } else {
                    // Otherwise mode 0 calls func_801099F4, mode 2 runs the table step below, mode
                    // 3 calls func_80109E60, and any higher mode calls nothing.
                    modeOther = c.V1;
                    c.V0 = (int)c.V1 < 2 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, modeOther);
                    if (c.V0 == 0) {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The table base is 2148597760 - 5756 with 6-byte entries; the index
                            // from S3 + 124 becomes (index*2 + index) << 1, e.g. index 4 gives
                            // offset 24.
                            c.V1 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            tableHigh = c.V1;
                            c.V1 = c.V1 - 5756;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -5756, c.V1, tableHigh);
                            c.A1 = e.ReadU32(c.S3 + 132);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 132, c.A1);
                            c.A0 = e.ReadU32(c.S3 + 124);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 124, c.A0);
                            oldCount = c.A1;
                            // The count at S3 + 132 is incremented and stored before the compare,
                            // and this function never resets it.
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldCount);
                            oldIndex = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, oldIndex);
                            twiceIndex = c.V0;
                            indexValue = c.A0;
                            c.V0 = twiceIndex + indexValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, twiceIndex, indexValue);
                            thriceIndex = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, thriceIndex);
                            entryOffset = c.V0;
                            tableBase = c.V1;
                            c.V0 = entryOffset + tableBase;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, tableBase);
                            e.WriteU32(c.S3 + 132, c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S3 + 132, c.A1);
                            uint address1 = c.V0;
                            // ReadU16 zero-extends the entry's first halfword; when it equals the
                            // new count, func_80109C18 runs and the index at S3 + 124 moves on to
                            // the next entry.
                            c.V0 = e.ReadU16(address1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                            if (c.A1 != c.V0) {
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            } else {
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                c.RA = 2148573852;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80109C18(c, m);
                                // The index is reloaded from memory after the call, so the
                                // increment applies to whatever func_80109C18 left there.
                                c.V0 = e.ReadU32(c.S3 + 124);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 124, c.V0);
                                oldValue = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldValue);
                                e.WriteU32(c.S3 + 124, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 124, c.V0);
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            // Both branches leave V1 = 2147876864, so this addresses the same
                            // shared step word used in the record walk.
                            c.V0 = e.ReadU32(c.V1 - 28084);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 28084, c.V0);
                            oldTimer = c.V0;
                            c.V0 = c.V0 - 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, oldTimer);
                            e.WriteU32(c.V1 - 28084, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
                            timer = c.V0;
                            // The step drops by 8 each time this runs; below 256 (signed) it is
                            // set to exactly 256 and the mode byte becomes 3. E.g. 260 gives 252,
                            // which is stored as 256 with mode 3, while 264 gives 256 and stays in
                            // mode 2.
                            c.V0 = (int)c.V0 < 256 ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 256, c.V0, timer);
                            if (c.V0 == 0) {
                                c.V0 = 256;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 256;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU32(c.V1 - 28084, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU8(c.S3 + 5, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5, c.V0);
                            }
                        } else {
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                c.RA = 2148573924;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80109E60(c, m);
                            }
                        }
                    } else {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == 0) {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.RA = 2148573764;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_801099F4(c, m);
                        }
                    }
                }
                // The mode is read once more, so a mode set by the handlers above decides this
                // add; a nonzero mode adds the current step, after any decrement above, into the
                // word at 2148597760 - 5568.
                c.V0 = e.ReadU8(c.S3 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                } else {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = e.ReadU32(c.A0 - 5568);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 5568, c.V0);
                    uint address2 = c.V1 - 28084;
                    c.V1 = e.ReadU32(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
                    accum = c.V0;
                    step = c.V1;
                    c.V0 = accum + step;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, accum, step);
                    e.WriteU32(c.A0 - 5568, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 5568, c.V0);
                }
            }
            // Restores RA and S0-S5 from SP + 16 to SP + 40 and releases 48 bytes; these slots
            // must already hold the caller's registers on entry, since nothing here writes them.
            c.RA = e.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = e.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp);
        }
    }
}
