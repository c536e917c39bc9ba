/*
 * Creates and fills one 180-byte entry in a shared table, using the object whose address arrives
 * in A0 as the parent. func_80029768 returns the slot index in V0. A negative index skips all
 * table work. Otherwise the entry gets constants, copies of the parent's fields 88, 92, 6 and 8,
 * and a counter at offset 136 is incremented in the entry picked by the parent's byte 8. S0–S2 and
 * RA are saved in a 32-byte stack frame and restored on both paths. When Pgxp.CpuTracking is on,
 * each register or memory step is mirrored to PgxpCpu by register number (2–5 V0–A1, 16–18 S0–S2,
 * 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107DB8(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        // The 32-byte frame holds S0, S1, S2 and RA at offsets 16, 20, 24 and 28, and the epilogue
        // reads them back from the same offsets.
        c.SP -= 32U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(0U - 32U)), c.SP, spBefore);
        }
        mem.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        }
        // S2 keeps the parent pointer through both calls, because A0 is reused as an argument
        // later.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 4, c.S2);
        }
        mem.WriteU32(c.SP + 28U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 28U, c.RA);
        }
        mem.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        }
        mem.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }
        // RA is loaded with the call-site return address before each call, so the callee and the
        // tracker both see it.
        c.RA = 2148564436U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 2, c.A1);
        }
        // A negative index means there is no slot. Only V0 is set, to the doubled value, and the
        // entry and the counter are left untouched.
        if (unchecked((int)c.A1) < 0) {
            uint a1Value = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 5, 1, c.V0, a1Value);
            }
        } else {
            // The index is scaled to a byte offset of index*180 without a multiply: 2i+i=3i,
            // 3i<<4=48i, 48i-3i=45i, 45i<<2=180i. For index 2 the steps give 6, 96, 90 and then
            // 360.
            uint indexForShift = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 5, 1, c.V0, indexForShift);
            }
            uint indexTimesTwo = c.V0;
            uint indexValue = c.A1;
            c.V0 = indexTimesTwo + indexValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, indexTimesTwo, indexValue);
            }
            uint indexTimesThree = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 4, c.V1, indexTimesThree);
            }
            uint timesFortyEight = c.V1;
            uint timesThree = c.V0;
            c.V1 = timesFortyEight - timesThree;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, timesFortyEight, timesThree);
            }
            uint timesFortyFive = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, timesFortyFive);
            }
            // The table base is built from a high half minus 22456. The same base is built again
            // into A0 further down to find the counter's entry, so both use the same table.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tableBaseHigh = c.V0;
            c.V0 = c.V0 - 22456U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(0U - 22456U)), c.V0, tableBaseHigh);
            }
            uint entryOffset = c.V1;
            uint tableBase = c.V0;
            // From here S1 holds the new entry's address, and every following store is relative to
            // it.
            c.S1 = entryOffset + tableBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(17, 3, 2, c.S1, entryOffset, tableBase);
            }
            c.V0 = 155U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte fields 1, 5 and 2 of the entry are set to 155, 3 and 1.
            mem.WriteU8(c.S1 + 1U, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 1U, c.V0);
            }
            c.V0 = 3U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S1 + 5U, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 5U, c.V0);
            }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S1 + 2U, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 2U, c.V0);
            }
            // This 4 is not stored until field 116, after halfwords 84 and 82 are cleared from the
            // zero register.
            c.V0 = 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.S1 + 84U, unchecked((ushort)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 84U, 0U);
            }
            mem.WriteU16(c.S1 + 82U, unchecked((ushort)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 82U, 0U);
            }
            mem.WriteU32(c.S1 + 116U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 116U, c.V0);
            }
            // Field 88 is copied from the parent unchanged, and field 92 is copied less 3072. For
            // example, a parent value of 10000 gives 6928.
            c.V0 = mem.ReadU32(c.S2 + 88U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 88U, c.V0);
            }
            mem.WriteU32(c.S1 + 88U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 88U, c.V0);
            }
            c.V0 = mem.ReadU32(c.S2 + 92U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 92U, c.V0);
            }
            uint parentField92 = c.V0;
            c.V0 = c.V0 - 3072U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(0U - 3072U)), c.V0, parentField92);
            }
            mem.WriteU32(c.S1 + 92U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 92U, c.V0);
            }
            // The parent's byte 6 picks the sign of field 96: nonzero gives 512, and zero gives
            // 4294966784, which is -512 as a signed 32-bit value.
            c.V0 = mem.ReadU8(c.S2 + 6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0U) {
                c.V0 = 512U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                // On this path the 512 is overwritten at once, so only -512 reaches the store.
                c.V0 = 512U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 4294966784U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            mem.WriteU32(c.S1 + 96U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 96U, c.V0);
            }
            // The value 4 goes into fields 128 and 132. S0 = 1 is kept and used later for bytes 4
            // and 16.
            c.V0 = 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.S0 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            mem.WriteU32(c.S1 + 128U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 128U, c.V0);
            }
            mem.WriteU32(c.S1 + 132U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 132U, c.V0);
            }
            c.V0 = 3U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            // Fields 100, 144 and 148 start at zero.
            mem.WriteU32(c.S1 + 100U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 100U, 0U);
            }
            mem.WriteU32(c.S1 + 144U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 144U, 0U);
            }
            mem.WriteU32(c.S1 + 148U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 148U, 0U);
            }
            mem.WriteU8(c.S1 + 4U, unchecked((byte)c.S0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 4U, c.S0);
            }
            mem.WriteU8(c.S1 + 3U, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 3U, c.V0);
            }
            // The parent's byte 8 is a second slot index. It is copied into the new entry's byte 8
            // and also selects the entry whose counter is incremented.
            c.V0 = mem.ReadU8(c.S2 + 8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint counterBaseHigh = c.A0;
            c.A0 = c.A0 - 22456U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)(0U - 22456U)), c.A0, counterBaseHigh);
            }
            uint slotByte = c.V0;
            // Masking to 255 keeps the index in 0..255, so the largest offset is 255*180 = 45900
            // bytes from the table base.
            c.A1 = c.V0 & 255U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(5, 2, 255, c.A1, slotByte);
            }
            uint slotIndex = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
            }
            uint slotTimesTwo = c.V1;
            uint slotValue = c.A1;
            c.V1 = slotTimesTwo + slotValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 5, c.V1, slotTimesTwo, slotValue);
            }
            mem.WriteU8(c.S1 + 8U, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 8U, c.V0);
            }
            uint slotTimesThree = c.V1;
            // This repeats the index*180 scaling used for the new entry; slot 1 gives 3, 48, 45
            // and then 180.
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 4, c.V0, slotTimesThree);
            }
            uint slotTimesFortyEight = c.V0;
            uint slotTimesThreeSub = c.V1;
            c.V0 = slotTimesFortyEight - slotTimesThreeSub;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, slotTimesFortyEight, slotTimesThreeSub);
            }
            uint slotTimesFortyFive = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, slotTimesFortyFive);
            }
            uint slotOffset = c.V0;
            uint counterBase = c.A0;
            c.V0 = slotOffset + counterBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, slotOffset, counterBase);
            }
            // The counter is a 32-bit read-modify-write at offset 136 of the selected entry. It
            // can be the new entry itself if the parent's byte 8 equals the returned index.
            c.V1 = mem.ReadU32(c.V0 + 136U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 136U, c.V1);
            }
            // A0 = 20 is the only register set up as an argument for func_80016348. The code after
            // the call relies on S1 and S2 still holding the entry and parent addresses.
            c.A0 = 20U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            uint counterValue = c.V1;
            c.V1 = c.V1 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 1, c.V1, counterValue);
            }
            mem.WriteU32(c.V0 + 136U, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.V0 + 136U, c.V1);
            }
            c.RA = 2148564672U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80016348(c, m);
            // The parent's byte 6 is read again after the call and copied into the new entry's
            // byte 6 at the end.
            c.V1 = mem.ReadU8(c.S2 + 6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // As a halfword this stores 0xFFF8, which is -8 when read signed, into fields 18 and
            // 20. Fields 22 and 24 get 16.
            c.V0 = 4294967288U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.S1 + 18U, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 18U, c.V0);
            }
            mem.WriteU16(c.S1 + 20U, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 20U, c.V0);
            }
            c.V0 = 16U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte 16 reuses S0, which still holds 1.
            mem.WriteU8(c.S1 + 16U, unchecked((byte)c.S0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 16U, c.S0);
            }
            mem.WriteU16(c.S1 + 22U, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 22U, c.V0);
            }
            mem.WriteU16(c.S1 + 24U, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 24U, c.V0);
            }
            mem.WriteU8(c.S1 + 6U, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6U, c.V1);
            }
        }
        // The epilogue runs on both paths and restores RA and S2–S0 before releasing the 32-byte
        // frame. This makes the function transparent to its caller's saved registers.
        c.RA = mem.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 28U, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }
        uint spRestore = c.SP;
        c.SP += 32U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, spRestore);
        }
    }
}
