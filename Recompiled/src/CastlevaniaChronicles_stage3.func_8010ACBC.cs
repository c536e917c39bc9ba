/*
 * Runs one update pass over an object whose address is in S2 and whose four slot words at S2+116,
 * +120, +124 and +128 each pick a 180-byte record at 0x80060000 - 0x57B8 + index * 180, which is
 * 0x8005A848 + index * 180. The pass may first reset all four slot records. It then either counts
 * down the word at S2+136 or, once that word is zero, may switch the object to mode 2 and rebuild
 * the records. After that it advances field 152 of unmarked records and derives field 148 through
 * func_8001468C. It then calls func_8010A1B8, computes field 96, and calls func_8010A300,
 * func_8010A4BC and func_8010A774. Last, it sets byte 2 of all four slot records to 0xFF.
 * Registers live in CpuContext and memory is reached through PSMemory. Whenever Pgxp.CpuTracking
 * is on, each step is echoed to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4-7 = A0-A3,
 * 8-10 = T0-T2, 16-20 = S0-S4, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ACBC_stage3(CpuContext c, IMemory m) {
        // The explicit cast throws InvalidCastException when the memory object is not a PSMemory,
        // so callers must pass that implementation.
        var d = (PSMemory)m;
        // V0 is lowered by the same 0x57B8 used elsewhere to turn 0x80060000 into the record table
        // base. The saved copy exists only so the tracker receives both the old and the new value.
        var orig_sp = c.V0;
        c.V0 -= 0x57B8u;
        // Each guarded PgxpCpu call echoes the emulated step just done, with destination and
        // source register numbers plus the new and old values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57B8, c.V0, orig_sp);
        var orig_v1 = c.V1;
        var orig_v0 = c.V0;
        // S0 = entry V1 + adjusted V0. Only its word at +168 is used, and S0 is reassigned before
        // any later read.
        c.S0 = orig_v1 + orig_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, orig_v1, orig_v0);
        // Object word 88 decides the reset below. It is compared first with the entry A0 and then
        // with the global word at 0x8005A808.
        c.V1 = d.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        c.V0 = d.ReadU32(c.S0 + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168u, c.V0);
        var orig_a0 = c.A0;
        var orig_v1_2 = c.V1;
        // Signed compare. For example, entry A0 = -1 with word 88 = 0 gives 1, which leads
        // straight to the reset block.
        c.A0 = ((int)orig_a0 < (int)orig_v1_2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, orig_a0, orig_v1_2);
        bool resetParts;
        // Both branches copy the word read from S0+168 into object word 132, so that copy happens
        // whatever the reset decision turns out to be.
        if (c.A0 != 0u) {
            d.WriteU32(c.S2 + 132u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 132u, c.V0);
            resetParts = true;
        } else {
            d.WriteU32(c.S2 + 132u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 132u, c.V0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 0x57F8 = 0x8005A808. The word there is the global that word 88 is
            // measured against, both here and in the countdown branch.
            c.A0 = d.ReadU32(c.V0 - 0x57F8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 0x57F8u, c.A0);
            var orig_v1_3 = c.V1;
            var orig_a0_2 = c.A0;
            // V0 = (word 88 < global). The nested branches below reduce to three outcomes. If word
            // 88 equals the global, there is no reset. If it is below, the records reset only when
            // object byte 6 is 0. If it is above, they reset only when byte 6 is exactly 1.
            c.V0 = ((int)orig_v1_3 < (int)orig_a0_2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, orig_v1_3, orig_a0_2);
            var stateChecked = true;
            // Here word 88 is at least the global, so V0 becomes 1 only when it is strictly
            // greater. Equal values leave V0 at 0, which later means no reset.
            if (c.V0 == 0u) {
                var orig_a0_3 = c.A0;
                var orig_v1_4 = c.V1;
                c.V0 = ((int)orig_a0_3 < (int)orig_v1_4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, orig_a0_3, orig_v1_4);
            } else {
                var orig_a0_4 = c.A0;
                var orig_v1_5 = c.V1;
                c.V0 = ((int)orig_a0_4 < (int)orig_v1_5) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, orig_a0_4, orig_v1_5);
                // Word 88 is below the global, so the compare just above yields 0. It is replaced
                // by object byte 6, which alone decides this case.
                c.V0 = d.ReadU8(c.S2 + 6u);
                // Byte loads are reported with Invalidate, and byte stores with InvalidateMem, so
                // the tracker keeps no precise value for them.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Byte 6 equal to 0 clears stateChecked, which becomes a reset at the merge below.
                // Any nonzero byte 6 leaves V0 = 0 from the next compare and ends with no reset.
                if (c.V0 == 0u) {
                    var orig_a0_5 = c.A0;
                    var orig_v1_6 = c.V1;
                    c.V0 = ((int)orig_a0_5 < (int)orig_v1_6) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, orig_a0_5, orig_v1_6);
                    stateChecked = false;
                } else {
                    var orig_a0_6 = c.A0;
                    var orig_v1_7 = c.V1;
                    c.V0 = ((int)orig_a0_6 < (int)orig_v1_7) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, orig_a0_6, orig_v1_7);
                }
            }
            // A false stateChecked only arises when word 88 is below the global and byte 6 is 0.
            // In every other case V0 still holds whether word 88 was above the global.
            if (!stateChecked) {
                resetParts = true;
            } else if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                resetParts = false;
            } else {
                // Word 88 is above the global, so the reset happens only when byte 6 equals the 1
                // now in V0. For example, byte 6 = 2 leaves the records untouched.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = d.ReadU8(c.S2 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                resetParts = c.V1 == c.V0;
            }
        }
        // Reset block. Object byte 5 becomes 1, then each slot record is reinitialised in slot
        // order. A0 supplies 0, 16, 32 and 48 for record word 124, and A1 walks the slot words
        // from S2.
        if (resetParts) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte 5 of the object acts as its mode. The field 96 pass later treats the value 1
            // specially, and the mode switch below writes 2 instead.
            d.WriteU8(c.S2 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var orig_add = c.V0;
            // A3 = 0x8005A848, the base of the 180-byte record table that every slot index is
            // scaled into.
            c.A3 = c.V0 - 0x57B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -0x57B8, c.A3, orig_add);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            for (;;) {
                // Every loop in this method calls Interrupts.Poll once at the top of each
                // iteration, before it touches emulated memory.
                Interrupts.Poll(c, m);
                // This loop takes the halfword at the slot word's address, sign-extended, as the
                // index. The later passes read the full 32-bit slot word instead.
                c.V0 = (uint)(short)d.ReadU16(c.A1 + 0x74u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x74u, c.V0);
                var orig_and = c.V0;
                // Index times 180 without a multiply: *3 by shift-and-add, then *48 minus *3 gives
                // *45, then shift left by 2 gives *180. For example, index 2 gives 360, so the
                // record is 0x8005A848 + 360 = 0x8005A9B0.
                c.V1 = (uint)(orig_and << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, orig_and);
                var orig_v1_12 = c.V1;
                var orig_v0_11 = c.V0;
                c.V1 = orig_v1_12 + orig_v0_11;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_12, orig_v0_11);
                var orig_v0_12 = c.V1;
                c.V0 = (uint)(orig_v0_12 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_12);
                var orig_v0_13 = c.V0;
                var orig_v1_13 = c.V1;
                c.V0 = orig_v0_13 - orig_v1_13;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_13, orig_v1_13);
                var orig_v0_14 = c.V0;
                c.V0 = (uint)(orig_v0_14 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_14);
                var orig_v0_15 = c.V0;
                var orig_a3 = c.A3;
                c.S0 = orig_v0_15 + orig_a3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, orig_v0_15, orig_a3);
                // The record's flag word is read before the byte stores so that the OR below
                // starts from its current contents.
                c.V0 = d.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                // Record byte 5 = 1 and byte 8 = 0, and word 124 receives 16 times the slot number
                // taken from A0.
                d.WriteU8(c.S0 + 5u, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.A2);
                d.WriteU8(c.S0 + 8u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                d.WriteU32(c.S0 + 124u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 124u, c.A0);
                var orig_v0_16 = c.V0;
                // Bit 0x20 marks the record. The field 152 advance and the func_8001468C pass both
                // skip records with this bit set, so right after a reset neither touches these
                // four records.
                c.V0 = orig_v0_16 | 0x20u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, orig_v0_16);
                d.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                var orig_v0_17 = c.V0;
                c.V0 = orig_v0_17 & 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, orig_v0_17);
                // Flag 0x10 picks the direction of the 0x3FFF step on word 148: clear adds and set
                // subtracts. For example, 0x10000 becomes 0x13FFF with the bit clear, or 0xC001
                // with it set.
                if (c.V0 == 0u) {
                    c.V0 = d.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    var orig_v0_19 = c.V0;
                    c.V0 = orig_v0_19 + 0x3FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16383, c.V0, orig_v0_19);
                } else {
                    c.V0 = d.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    var orig_v0_21 = c.V0;
                    c.V0 = orig_v0_21 - 0x3FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16383, c.V0, orig_v0_21);
                }
                // The adjusted word 148 is written back before A0, A1 and S1 advance, so the
                // reload below reads this record's new value.
                d.WriteU32(c.S0 + 148u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                var orig_a0_12 = c.A0;
                c.A0 = orig_a0_12 + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, orig_a0_12);
                var orig_a1 = c.A1;
                c.A1 = orig_a1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1);
                var orig_s1 = c.S1;
                c.S1 = orig_s1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, orig_s1);
                // Word 156 = adjusted word 148 shifted right arithmetically by 5. For example,
                // 0x13FFF gives 0x9FF.
                c.V0 = d.ReadU32(c.S0 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                c.V1 = d.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 144u, c.V1);
                var orig_v0_28 = c.V0;
                c.V0 = (uint)((int)orig_v0_28 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, orig_v0_28);
                var orig_v1_28 = c.V1;
                // Masking to the low six bits keeps flags 0x20 and 0x10 and drops 0x80 and every
                // higher bit.
                c.V1 = orig_v1_28 & 0x3Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x3F, c.V1, orig_v1_28);
                d.WriteU32(c.S0 + 156u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                var orig_s1_2 = c.S1;
                c.V0 = ((int)orig_s1_2 < 0x4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, orig_s1_2);
                // The masked flags are stored on both exits: inside the loop while slots remain,
                // and after the break for the fourth slot. All four records therefore get the
                // store.
                if (c.V0 == 0u) {
                    break;
                }
                d.WriteU32(c.S0 + 144u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 144u, c.V1);
            }
            // This is the fourth record's copy of the masked-flag store that the break skipped
            // inside the loop.
            d.WriteU32(c.S0 + 144u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 144u, c.V1);
        }
        // Object word 136 is a countdown. While it is nonzero it is only decremented, for example
        // 3 becomes 2. At zero the mode-switch checks run instead and the word is left at zero.
        c.V0 = d.ReadU32(c.S2 + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 136u, c.V0);
        if (c.V0 != 0u) {
            var orig_v0_30 = c.V0;
            c.V0 = orig_v0_30 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, orig_v0_30);
            d.WriteU32(c.S2 + 136u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 136u, c.V0);
        } else {
            var orig_v0_31 = c.V0;
            c.V0 = orig_v0_31 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, orig_v0_31);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var orig_v0_32 = c.V0;
            // A1 = record table base. V1 keeps 0x80060000 so it can address both the global at
            // 0x8005A808 and the byte beside it.
            c.A1 = orig_v0_32 - 0x57B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -0x57B8, c.A1, orig_v0_32);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = d.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
            c.A0 = d.ReadU32(c.V1 - 0x57F8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 0x57F8u, c.A0);
            var orig_v0_35 = c.V0;
            var orig_a0_11 = c.A0;
            // |word 88 - global| is formed by negating a negative difference. For example, 0x1000
            // - 0x5000 = -0x4000 becomes 0x4000.
            c.V0 = orig_v0_35 - orig_a0_11;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, orig_v0_35, orig_a0_11);
            if ((int)c.V0 < 0) {
                var orig_v0_36 = 0u;
                var orig_v0_37 = c.V0;
                c.V0 = orig_v0_36 - orig_v0_37;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, orig_v0_36, orig_v0_37);
            }
            var orig_v0_38 = c.V0;
            // A distance of 0x4000 or more ends this branch with nothing changed. A distance of
            // 0x3FFF or less goes on to compare two bytes.
            c.V0 = ((int)orig_v0_38 < 0x4000) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16384, c.V0, orig_v0_38);
            if (c.V0 == 0u) {
                var orig_v1_39 = c.V1;
                c.V1 = orig_v1_39 - 0x57F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0x57F8, c.V1, orig_v1_39);
            } else {
                var orig_v1_40 = c.V1;
                c.V1 = orig_v1_40 - 0x57F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0x57F8, c.V1, orig_v1_40);
                // Byte 36 past the global word, at 0x8005A82C, is compared with object byte 6. If
                // they are equal, the mode switch is skipped.
                c.V1 = d.ReadU8(c.V1 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = d.ReadU8(c.S2 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The bytes differ, so the record chosen by the fourth slot (the halfword at
                // S2+128) is examined. Only its flag 0x80 allows the switch.
                if (c.V1 != c.V0) {
                    c.V0 = (uint)(short)d.ReadU16(c.S2 + 128u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 128u, c.V0);
                    var orig_v0_43 = c.V0;
                    c.V1 = (uint)(orig_v0_43 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, orig_v0_43);
                    var orig_v1_43 = c.V1;
                    var orig_v0_44 = c.V0;
                    c.V1 = orig_v1_43 + orig_v0_44;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_43, orig_v0_44);
                    var orig_v0_45 = c.V1;
                    c.V0 = (uint)(orig_v0_45 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_45);
                    var orig_v0_46 = c.V0;
                    var orig_v1_46 = c.V1;
                    c.V0 = orig_v0_46 - orig_v1_46;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_46, orig_v1_46);
                    var orig_v0_47 = c.V0;
                    c.V0 = (uint)(orig_v0_47 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_47);
                    var orig_v0_48 = c.V0;
                    var orig_a1_15 = c.A1;
                    c.S0 = orig_v0_48 + orig_a1_15;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, orig_v0_48, orig_a1_15);
                    // This reads the flags before any write, so the 0x80 test sees the fourth slot
                    // record as the earlier passes left it.
                    c.V0 = d.ReadU32(c.S0 + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                    var orig_v0_50 = c.V0;
                    c.V0 = orig_v0_50 & 0x80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, orig_v0_50);
                    if (c.V0 == 0u) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        // Mode switch: object byte 5 = 2 and byte 8 = 0. The byte at 0x80060000 -
                        // 0x6D14 = 0x800592EC then decides how A2 is chosen.
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        d.WriteU8(c.S2 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        d.WriteU8(c.S2 + 8u, (byte)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 8u, 0u);
                        c.V0 = d.ReadU8(c.V0 - 0x6D14u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // When that byte is 0, A2 stays 0, so every slot record gets a stack word
                        // copied in the loop below.
                        if (c.V0 == 0u) {
                            c.A2 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        } else {
                            c.A2 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.RA = 0x8010AE74u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80014754 is entered with A2 = 0 and RA set. Its V0 result is
                            // reduced modulo 3 below.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            // Division by 3 without a divide. The high word of V0 * 0x55555556 is
                            // V0 / 3 rounded down, and subtracting V0 >> 31 moves negative results
                            // toward zero. V0 - 3 * quotient is then the remainder. For example, 7
                            // gives quotient 2 and remainder 1, and -4 gives quotient -1 and
                            // remainder -1.
                            c.V1 = 0x55550000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            var orig_v1_48 = c.V1;
                            c.V1 = orig_v1_48 | 0x5556u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x5556, c.V1, orig_v1_48);
                            var orig_v0_52 = c.V0;
                            var orig_v1_49 = c.V1;
                            long mlt = (long)(int)orig_v0_52 * (long)(int)orig_v1_49; c.LO = (uint)mlt; c.HI = (uint)(mlt >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, orig_v0_52, orig_v1_49, true);
                            var orig_v0_53 = c.V0;
                            c.A0 = (uint)((int)orig_v0_53 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 31, c.A0, orig_v0_53);
                            c.T2 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                            var orig_t2 = c.T2;
                            var orig_a0_14 = c.A0;
                            c.A0 = orig_t2 - orig_a0_14;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 10, 4, c.A0, orig_t2, orig_a0_14);
                            var orig_a0_15 = c.A0;
                            c.V1 = (uint)(orig_a0_15 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, orig_a0_15);
                            var orig_v1_51 = c.V1;
                            var orig_a0_16 = c.A0;
                            c.V1 = orig_v1_51 + orig_a0_16;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, orig_v1_51, orig_a0_16);
                            var orig_v0_55 = c.V0;
                            var orig_v1_53 = c.V1;
                            c.V0 = orig_v0_55 - orig_v1_53;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_55, orig_v1_53);
                            var orig_v0_56 = 0u;
                            var orig_v0_57 = c.V0;
                            // An unsigned 0 < remainder makes A2 = 1 for any nonzero remainder.
                            // For example, 9 gives A2 = 0, while 7 or -4 give A2 = 1. A2 = 1 later
                            // zeroes record words 156 and 100 instead of copying stack words.
                            c.A2 = (orig_v0_56 < orig_v0_57) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(6, 0, 2, c.A2, orig_v0_56, orig_v0_57);
                        }
                        // Rebuild set-up. S1 counts slots and A3 is the table base. T1 = 2 is the
                        // value for record byte 5, and T0 = 1 serves both as a shift count and as
                        // the value A2 is tested against. A1 = SP+16 is the first of four stack
                        // words.
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var orig_v0_59 = c.V0;
                        c.V0 = orig_v0_59 - 0x57B8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57B8, c.V0, orig_v0_59);
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                        c.T1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                        c.T0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        var orig_sp_2 = c.SP;
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, orig_sp_2);
                        // The first slot's halfword at S2+116 selects the record that receives the
                        // one-off field writes below.
                        c.V0 = (uint)(short)d.ReadU16(c.S2 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 116u, c.V0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        var orig_t0 = c.T0;
                        var orig_v0_66 = c.V0;
                        // Shifting by T0 (that is, by 1) is the same *3 step used elsewhere, so S0
                        // = base + index * 180.
                        c.V1 = (uint)(orig_v0_66 << ((int)orig_t0 & 0x1F));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, (int)orig_t0 & 0x1F, c.V1, orig_v0_66);
                        var orig_v1_58 = c.V1;
                        var orig_v0_67 = c.V0;
                        c.V1 = orig_v1_58 + orig_v0_67;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_58, orig_v0_67);
                        var orig_v0_68 = c.V1;
                        c.V0 = (uint)(orig_v0_68 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_68);
                        var orig_v0_69 = c.V0;
                        var orig_v1_59 = c.V1;
                        c.V0 = orig_v0_69 - orig_v1_59;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_69, orig_v1_59);
                        var orig_v0_70 = c.V0;
                        c.V0 = (uint)(orig_v0_70 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_70);
                        var orig_v0_71 = c.V0;
                        var orig_a3_8 = c.A3;
                        c.S0 = orig_v0_71 + orig_a3_8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, orig_v0_71, orig_a3_8);
                        // These flags are read before the field writes and are stored back only
                        // after the 0xF7 mask.
                        c.V1 = d.ReadU32(c.S0 + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 144u, c.V1);
                        c.V0 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                        // Only the first slot's record gets these writes: word 120 = 1, 132 = 8,
                        // 116 = 0, 136 = 4 and 140 = 0.
                        d.WriteU32(c.S0 + 120u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        d.WriteU32(c.S0 + 132u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // V0 already holds 4 for word 136, while word 116 takes the constant zero
                        // directly.
                        d.WriteU32(c.S0 + 116u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
                        d.WriteU32(c.S0 + 136u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136u, c.V0);
                        d.WriteU32(c.S0 + 140u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                        var orig_v1_64 = c.V1;
                        // The 0xF7 mask clears flag 0x08 and also drops every bit above 0xFF.
                        c.V1 = orig_v1_64 & 0xF7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xF7, c.V1, orig_v1_64);
                        d.WriteU32(c.S0 + 144u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 144u, c.V1);
                        // Each of the four slot records gets byte 5 = 2 and flag 0x20, so the
                        // first slot's record receives both the one-off writes above and this
                        // pass.
                        for (;;) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)d.ReadU16(c.A0 + 0x74u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x74u, c.V0);
                            var orig_v0_72 = c.V0;
                            c.V1 = (uint)(orig_v0_72 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, orig_v0_72);
                            var orig_v1_65 = c.V1;
                            var orig_v0_73 = c.V0;
                            c.V1 = orig_v1_65 + orig_v0_73;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_65, orig_v0_73);
                            var orig_v0_74 = c.V1;
                            c.V0 = (uint)(orig_v0_74 << 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_74);
                            var orig_v0_75 = c.V0;
                            var orig_v1_66 = c.V1;
                            c.V0 = orig_v0_75 - orig_v1_66;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_75, orig_v1_66);
                            var orig_v0_76 = c.V0;
                            c.V0 = (uint)(orig_v0_76 << 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_76);
                            var orig_v0_77 = c.V0;
                            var orig_a3_9 = c.A3;
                            c.S0 = orig_v0_77 + orig_a3_9;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 7, c.S0, orig_v0_77, orig_a3_9);
                            // The flags are reread here, so for the first slot this picks up the
                            // 0xF7-masked value just stored.
                            c.V0 = d.ReadU32(c.S0 + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                            d.WriteU8(c.S0 + 5u, (byte)c.T1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.T1);
                            var orig_v0_78 = c.V0;
                            c.V0 = orig_v0_78 | 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32, c.V0, orig_v0_78);
                            // A2 != 1 copies the stack word at SP + 16 + 4 * slot into both word
                            // 156 and word 100. A2 = 1 zeroes both.
                            if (c.A2 != c.T0) {
                                d.WriteU32(c.S0 + 144u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                                // A1 advances by 4 per slot alongside A0, so slot i reads the
                                // stack word at SP + 16 + 4 * i.
                                c.V0 = d.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                                d.WriteU32(c.S0 + 156u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                                d.WriteU32(c.S0 + 100u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                            } else {
                                d.WriteU32(c.S0 + 144u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                                d.WriteU32(c.S0 + 156u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 156u, 0u);
                                d.WriteU32(c.S0 + 100u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);
                            }
                            var orig_a1_26 = c.A1;
                            c.A1 = orig_a1_26 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1_26);
                            var orig_s1_7 = c.S1;
                            c.S1 = orig_s1_7 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, orig_s1_7);
                            var orig_s1_8 = c.S1;
                            c.V0 = ((int)orig_s1_8 < 0x4) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, orig_s1_8);
                            if (c.V0 == 0u) {
                                break;
                            }
                            // A0 steps inside the loop only when the loop continues, and once more
                            // after it. Either way it ends at S2 + 16.
                            var orig_a0_34 = c.A0;
                            c.A0 = orig_a0_34 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, orig_a0_34);
                        }
                        var orig_a0_35 = c.A0;
                        c.A0 = orig_a0_35 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, orig_a0_35);
                    }
                }
            }
        }
        // Advance pass. A3 = word 160 of the third slot's record (index word at S2+124) is added
        // to word 152 of every slot record whose flag 0x20 is clear.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var orig_v0_83 = c.V0;
        c.V0 = orig_v0_83 - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57B8, c.V0, orig_v0_83);
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
        c.A0 = d.ReadU32(c.S2 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 124u, c.A0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        var orig_a0_36 = c.A0;
        // Same index * 180 scaling as the other passes, here applied to the index taken from
        // S2+124.
        c.V1 = (uint)(orig_a0_36 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, orig_a0_36);
        var orig_v1_68 = c.V1;
        var orig_a0_37 = c.A0;
        c.V1 = orig_v1_68 + orig_a0_37;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, orig_v1_68, orig_a0_37);
        var orig_v0_93 = c.V1;
        c.V0 = (uint)(orig_v0_93 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_93);
        var orig_v0_94 = c.V0;
        var orig_v1_69 = c.V1;
        c.V0 = orig_v0_94 - orig_v1_69;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_94, orig_v1_69);
        var orig_v0_95 = c.V0;
        c.V0 = (uint)(orig_v0_95 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_95);
        var orig_v0_96 = c.V0;
        var orig_t0_2 = c.T0;
        c.V1 = orig_v0_96 + orig_t0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, orig_v0_96, orig_t0_2);
        c.A3 = d.ReadU32(c.V1 + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 160u, c.A3);
        for (;;) {
            Interrupts.Poll(c, m);
            // This pass reads the full slot word as the index, unlike the halfword read in the
            // reset loop.
            c.A0 = d.ReadU32(c.A1 + 0x74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x74u, c.A0);
            var orig_a0_38 = c.A0;
            c.V0 = (uint)(orig_a0_38 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, orig_a0_38);
            var orig_v0_97 = c.V0;
            var orig_a0_39 = c.A0;
            c.V0 = orig_v0_97 + orig_a0_39;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, orig_v0_97, orig_a0_39);
            var orig_v0_98 = c.V0;
            c.V1 = (uint)(orig_v0_98 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, orig_v0_98);
            var orig_v1_70 = c.V1;
            var orig_v0_99 = c.V0;
            c.V1 = orig_v1_70 - orig_v0_99;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, orig_v1_70, orig_v0_99);
            var orig_v1_71 = c.V1;
            c.V1 = (uint)(orig_v1_71 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, orig_v1_71);
            var orig_v1_72 = c.V1;
            var orig_t0_3 = c.T0;
            c.V1 = orig_v1_72 + orig_t0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, orig_v1_72, orig_t0_3);
            // Only flag 0x20 is tested. Records marked by the reset block or by the mode-2 rebuild
            // in this same call keep word 152 unchanged.
            c.V0 = d.ReadU32(c.V1 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
            var orig_v0_100 = c.V0;
            c.V0 = orig_v0_100 & 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, orig_v0_100);
            if (c.V0 == 0u) {
                c.V0 = d.ReadU32(c.V1 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
                var orig_v0_103 = c.V0;
                var orig_a3_13 = c.A3;
                c.V0 = orig_v0_103 + orig_a3_13;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, orig_v0_103, orig_a3_13);
                // The sum wraps as 32-bit unsigned. For example, word 152 = 0x100 with A3 = 0x40
                // becomes 0x140.
                d.WriteU32(c.V1 + 152u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
            }
            var orig_a2_7 = c.A2;
            c.A2 = orig_a2_7 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, orig_a2_7);
            var orig_a2_8 = c.A2;
            c.V0 = ((int)orig_a2_8 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, orig_a2_8);
            if (c.V0 == 0u) {
                break;
            }
            var orig_a1_35 = c.A1;
            c.A1 = orig_a1_35 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1_35);
        }
        var orig_a1_36 = c.A1;
        c.A1 = orig_a1_36 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1_36);
        // Derive pass. S3 counts slots, S4 is the table base and S1 walks the slot words. SP+32
        // and SP+34 are passed to func_8001468C as A1 and A2, and SP+32 is read back after the
        // call.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var orig_v0_108 = c.V0;
        c.S4 = orig_v0_108 - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -0x57B8, c.S4, orig_v0_108);
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
        for (;;) {
            Interrupts.Poll(c, m);
            c.V0 = d.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            var orig_v0_109 = c.V0;
            c.V1 = (uint)(orig_v0_109 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, orig_v0_109);
            var orig_v1_73 = c.V1;
            var orig_v0_110 = c.V0;
            c.V1 = orig_v1_73 + orig_v0_110;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_73, orig_v0_110);
            var orig_v0_111 = c.V1;
            c.V0 = (uint)(orig_v0_111 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_111);
            var orig_v0_112 = c.V0;
            var orig_v1_74 = c.V1;
            c.V0 = orig_v0_112 - orig_v1_74;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_112, orig_v1_74);
            var orig_v0_113 = c.V0;
            c.V0 = (uint)(orig_v0_113 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_113);
            var orig_v0_114 = c.V0;
            var orig_s4 = c.S4;
            c.S0 = orig_v0_114 + orig_s4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, orig_v0_114, orig_s4);
            // Records with flag 0x20 set skip the call. Only A1 is set, as on the other path, and
            // word 148 keeps its value.
            c.V0 = d.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
            var orig_v0_115 = c.V0;
            c.V0 = orig_v0_115 & 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, orig_v0_115);
            if (c.V0 != 0u) {
                var orig_sp_16 = c.SP;
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, orig_sp_16);
            } else {
                var orig_sp_17 = c.SP;
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, orig_sp_17);
                // Argument A0 = word 152 shifted right arithmetically by 8. For example, 0x12345
                // gives 0x123.
                c.A0 = d.ReadU32(c.S0 + 152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 152u, c.A0);
                var orig_sp_18 = c.SP;
                c.A2 = c.SP + 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, orig_sp_18);
                var orig_a0_56 = c.A0;
                c.A0 = (uint)((int)orig_a0_56 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, orig_a0_56);
                c.RA = 0x8010B490u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // After the call, flag 0x10 decides the sign of the halfword at SP+32. With the
                // bit clear it becomes the absolute value, and with the bit set it becomes minus
                // the absolute value. For example, 300 or -300 gives 300 with the bit clear and
                // -300 with it set.
                c.V0 = d.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                var orig_v0_128 = c.V0;
                c.V0 = orig_v0_128 & 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, orig_v0_128);
                if (c.V0 == 0u) {
                    // The halfword is sign-extended, so a stored 0xFED4 is read as -300 and
                    // negated to 300 before being written back.
                    c.V0 = (uint)(short)d.ReadU16(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    if ((int)c.V0 < 0) {
                        var orig_v0_131 = 0u;
                        var orig_v0_132 = c.V0;
                        c.V0 = orig_v0_131 - orig_v0_132;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, orig_v0_131, orig_v0_132);
                    }
                    d.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                } else {
                    c.V0 = (uint)(short)d.ReadU16(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    // A value already zero or negative is kept. V0 takes the negation, but the
                    // halfword is not rewritten, so the reload below reads the original value.
                    if ((int)c.V0 <= 0) {
                        var orig_v0_133 = 0u;
                        var orig_v0_134 = c.V0;
                        c.V0 = orig_v0_133 - orig_v0_134;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, orig_v0_133, orig_v0_134);
                    } else {
                        var orig_v0_136 = 0u;
                        var orig_v0_136_2 = c.V0;
                        c.V0 = orig_v0_136 - orig_v0_136_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, orig_v0_136, orig_v0_136_2);
                        d.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    }
                }
                // The sign-adjusted halfword, sign-extended to 32 bits, becomes record word 148.
                // The field 96 pass reads it after func_8010A1B8 has run.
                c.V0 = (uint)(short)d.ReadU16(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                d.WriteU32(c.S0 + 148u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
            }
            var orig_s3 = c.S3;
            c.S3 = orig_s3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, orig_s3);
            var orig_s3_8 = c.S3;
            c.V0 = ((int)orig_s3_8 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 4, c.V0, orig_s3_8);
            if (c.V0 == 0u) {
                break;
            }
            var orig_s1_32 = c.S1;
            c.S1 = orig_s1_32 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, orig_s1_32);
        }
        var orig_s1_33 = c.S1;
        c.S1 = orig_s1_33 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, orig_s1_33);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x8010B4F8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8010A1B8 gets the object in A0 and runs after every slot's word 148 has been
        // derived.
        func_8010A1B8(c, m);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var orig_v0_146 = c.V0;
        c.T0 = orig_v0_146 - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -0x57B8, c.T0, orig_v0_146);
        // Field 96 pass. A3 = 1 is compared with object byte 5, which is 1 after the reset block
        // and 2 after the mode switch.
        c.A3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        for (;;) {
            Interrupts.Poll(c, m);
            c.A0 = d.ReadU32(c.A1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0);
            var orig_a0_65 = c.A0;
            c.V0 = (uint)(orig_a0_65 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, orig_a0_65);
            var orig_v0_147 = c.V0;
            var orig_a0_66 = c.A0;
            c.V0 = orig_v0_147 + orig_a0_66;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, orig_v0_147, orig_a0_66);
            var orig_v0_148 = c.V0;
            c.V1 = (uint)(orig_v0_148 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, orig_v0_148);
            var orig_v1_77 = c.V1;
            var orig_v0_149 = c.V0;
            c.V1 = orig_v1_77 - orig_v0_149;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, orig_v1_77, orig_v0_149);
            var orig_v1_78 = c.V1;
            c.V1 = (uint)(orig_v1_78 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, orig_v1_78);
            var orig_v1_79 = c.V1;
            var orig_t0_5 = c.T0;
            c.V1 = orig_v1_79 + orig_t0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, orig_v1_79, orig_t0_5);
            // Object byte 5 is reread on every iteration rather than once, because it is loaded
            // from S2 together with each record's word 148.
            c.V0 = d.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = d.ReadU32(c.V1 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 148u, c.A0);
            // In mode 1, word 96 = word 148 >> 4 (arithmetic). In any other mode, word 148 is
            // first moved by 0x3FFF: added when flag 0x10 is clear, subtracted when set. For
            // example, 0x10000 gives 0x1000 in mode 1, and 0x13FFF >> 4 = 0x13FF otherwise with
            // the bit clear.
            if (c.V0 == c.A3) {
                var orig_a0_69 = c.A0;
                c.V0 = (uint)((int)orig_a0_69 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, orig_a0_69);
            } else {
                var orig_a0_71 = c.A0;
                c.V0 = (uint)((int)orig_a0_71 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, orig_a0_71);
                c.V0 = d.ReadU32(c.V1 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
                var orig_v0_154 = c.V0;
                c.V0 = orig_v0_154 & 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, orig_v0_154);
                if (c.V0 == 0u) {
                    var orig_a0_72 = c.A0;
                    c.A0 = orig_a0_72 + 0x3FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16383, c.A0, orig_a0_72);
                } else {
                    var orig_a0_74 = c.A0;
                    c.A0 = orig_a0_74 - 0x3FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16383, c.A0, orig_a0_74);
                }
                var orig_a0_75 = c.A0;
                c.V0 = (uint)((int)orig_a0_75 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, orig_a0_75);
            }
            // Only the adjusted copy in A0 is shifted into word 96; record word 148 itself is not
            // changed by this pass.
            d.WriteU32(c.V1 + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 96u, c.V0);
            var orig_a2_16 = c.A2;
            c.A2 = orig_a2_16 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, orig_a2_16);
            var orig_a2_17 = c.A2;
            c.V0 = ((int)orig_a2_17 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, orig_a2_17);
            if (c.V0 == 0u) {
                break;
            }
            var orig_a1_45 = c.A1;
            c.A1 = orig_a1_45 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1_45);
        }
        var orig_a1_46 = c.A1;
        c.A1 = orig_a1_46 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, orig_a1_46);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x8010B57Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Three helpers run in this order after field 96 is set. Each gets the object in A0 and a
        // return address in RA.
        func_8010A300(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x8010B584u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010A4BC(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x8010B58Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010A774(c, m);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var orig_v0_159 = c.V0;
        c.A3 = orig_v0_159 - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -0x57B8, c.A3, orig_v0_159);
        // Final pass: byte 2 of each slot record is set to 0xFF. A1 is incremented before its
        // test, so it runs 1 to 4 and the body runs exactly four times.
        c.A2 = 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        for (;;) {
            Interrupts.Poll(c, m);
            // Full slot word as the index again, scaled by 180 onto the table base held in A3.
            c.V0 = d.ReadU32(c.A0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
            var orig_a1_50 = c.A1;
            c.A1 = orig_a1_50 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, orig_a1_50);
            var orig_v0_161 = c.V0;
            c.V1 = (uint)(orig_v0_161 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, orig_v0_161);
            var orig_v1_81 = c.V1;
            var orig_v0_162 = c.V0;
            c.V1 = orig_v1_81 + orig_v0_162;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_v1_81, orig_v0_162);
            var orig_v0_163 = c.V1;
            c.V0 = (uint)(orig_v0_163 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, orig_v0_163);
            var orig_v0_164 = c.V0;
            var orig_v1_82 = c.V1;
            c.V0 = orig_v0_164 - orig_v1_82;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, orig_v0_164, orig_v1_82);
            var orig_v0_165 = c.V0;
            c.V0 = (uint)(orig_v0_165 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, orig_v0_165);
            var orig_v0_166 = c.V0;
            var orig_a3 = c.A3;
            c.V0 = orig_v0_166 + orig_a3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, orig_v0_166, orig_a3);
            // Byte store of the low eight bits of A2, so the record byte becomes 0xFF.
            d.WriteU8(c.V0 + 2u, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2);
            var orig_a1_51 = c.A1;
            c.V0 = ((int)orig_a1_51 < 0x4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, orig_a1_51);
            if (c.V0 == 0u) {
                break;
            }
            var orig_a0_80 = c.A0;
            c.A0 = orig_a0_80 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, orig_a0_80);
        }
        var orig_a0_81 = c.A0;
        c.A0 = orig_a0_81 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, orig_a0_81);
        // Epilogue: RA and S4 through S0 are reloaded from the frame at SP+0x3C down to SP+0x28,
        // then SP is raised by 64. The scratch words used at SP+16 to SP+34 lie inside this same
        // frame.
        c.RA = d.ReadU32(c.SP + 0x3Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3Cu, c.RA);
        c.S4 = d.ReadU32(c.SP + 0x38u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38u, c.S4);
        c.S3 = d.ReadU32(c.SP + 0x34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34u, c.S3);
        c.S2 = d.ReadU32(c.SP + 0x30u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30u, c.S2);
        c.S1 = d.ReadU32(c.SP + 0x2Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2Cu, c.S1);
        c.S0 = d.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28u, c.S0);
        var orig_sp_30 = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, orig_sp_30);
    }
}
