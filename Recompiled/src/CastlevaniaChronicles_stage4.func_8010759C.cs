/*
 * Clears two 16-bit fields in a run of 36-byte records, then updates the object addressed by S1.
 * It rebuilds the words at S1+0x7C and S1+0x8C from flag-tagged bytes, signed table lookups and a
 * mode byte. It clamps the words at S1+0x74 and S1+0x84 between bounds taken from signed bytes,
 * then adds those clamped words into 0x7C and 0x8C. All work goes through the register file in c
 * and the memory in m, and when Pgxp.CpuTracking is on each operation is also reported to PgxpCpu.
 * It ends by reloading RA and S0–S2 from the stack and releasing 0x20 bytes, so SP must point at a
 * frame that holds those saved registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Results leave only through the registers in c and the memory behind m; the method itself
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010759C_stage4(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation, since
            // every access below goes through p.
            var p = (PSMemory)m;
            // Each temp_ variable keeps a register's value from before an operation, so the
            // PgxpCpu call gets both the source and the result; below and adjust carry the outcome
            // of the clamp comparisons.
            uint temp_a0;
            uint temp_a1;
            uint temp_a2;
            uint temp_t0;
            uint temp_v0;
            uint temp_v1;
            uint temp_sp;
            uint temp_lhs;
            uint temp_rhs;
            bool below;
            bool adjust;

            // The body always runs at least once: it clears the halfwords at A1+0x10 and A1+0x14,
            // steps A2, and goes on while A2 stays below 12. Example: entering with A2 = 9 clears
            // records at A1, A1+36 and A1+72 and leaves A2 = 12; entering with A2 at 11 or more
            // clears only one record.
            while (true) {
                // Polling on every pass lets pending interrupts be serviced during the loop.
                Interrupts.Poll(c, m);
                p.WriteU16(c.A1 + 0x10U, (ushort)0);
                // Register 0 is given as the source because the stored halfword is the constant
                // zero.
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 + 0x10U, 0); }
                p.WriteU16(c.A1 + 0x14U, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 + 0x14U, 0); }
                temp_a2 = c.A2;
                c.A2 = c.A2 + 1U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, temp_a2); }
                temp_a2 = c.A2;
                // The compare is signed, so a negative A2 keeps the loop running until it climbs
                // to 12.
                c.V0 = ((int)c.A2 < 12) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, 12, c.V0, temp_a2); }
                if (c.V0 == 0U) {
                    break;
                }
                // Records are 0x24 (36) bytes apart; this step only happens when the loop
                // continues.
                temp_a1 = c.A1;
                c.A1 = c.A1 + 0x24U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, temp_a1); }
            }
            // The exit path still steps A1 once more, so afterwards A1 points one record past the
            // last one cleared.
            temp_a1 = c.A1;
            c.A1 = c.A1 + 0x24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, temp_a1); }
            // In the word at S1+0x9C, bit 0 decides whether its low byte, with bit 0 masked off,
            // becomes a new value for S1+0x7C.
            c.A0 = p.ReadU32(c.S1 + 0x9CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 0x9CU, c.A0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 & 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 1, c.V0, temp_a0); }
            // With bit 0 clear, only V0 is loaded here and 0x7C keeps its old contents.
            if (c.V0 == 0U) {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // This is a signed halfword at 0x80120000 − 19084. When it is non-zero, T0 is
                // computed but nothing is stored, so 0x7C is left as it was.
                var address1 = c.V0 - 19084U;
                c.V0 = (uint)((short)p.ReadU16(address1));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
                if (c.V0 != 0U) {
                    temp_a0 = c.A0;
                    c.T0 = c.A0 & 0xFEU;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 4, 254, c.T0, temp_a0); }
                } else {
                    temp_a0 = c.A0;
                    c.T0 = c.A0 & 0xFEU;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 4, 254, c.T0, temp_a0); }
                    // If the byte at S1+6 equals 1, the mirrored value is stored; for any other
                    // byte, (A0 & 0xFE) << 8 is stored unchanged.
                    c.V1 = p.ReadU8(c.S1 + 6U);
                    // Byte loads are reported with PgxpCpu.Invalidate for the target register, not
                    // as a tracked load.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        temp_t0 = c.T0;
                        c.V0 = c.T0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0); }
                    } else {
                        temp_t0 = c.T0;
                        // This value is overwritten at once; only the mirrored T0, shifted below,
                        // reaches memory.
                        c.V0 = c.T0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0); }
                        temp_t0 = c.T0;
                        // Mirror step: T0 becomes (128 − T0) mod 256. Example: T0 = 48 gives 48 −
                        // 64 = −16, masked to 240; then 0 − 240 = −240, +64 = −176, masked to 80;
                        // 80 << 8 = 0x5000 is stored.
                        c.V0 = c.T0 - 64U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, -64, c.V0, temp_t0); }
                        temp_v0 = c.V0;
                        c.V0 = c.V0 & 0xFFU;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, temp_v0); }
                        temp_lhs = 0U;
                        temp_rhs = c.V0;
                        c.T0 = temp_lhs - temp_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 0, 2, c.T0, temp_lhs, temp_rhs); }
                        temp_t0 = c.T0;
                        c.V0 = c.T0 + 64U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, 64, c.V0, temp_t0); }
                        temp_v0 = c.V0;
                        c.T0 = c.V0 & 0xFFU;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 2, 255, c.T0, temp_v0); }
                        temp_t0 = c.T0;
                        c.V0 = c.T0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0); }
                        // The mirrored value is written here and again right after the branch,
                        // with the same contents both times.
                        p.WriteU32(c.S1 + 0x7CU, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x7CU, c.V0); }
                        temp_t0 = c.T0;
                        c.V0 = c.T0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 8, c.V0, temp_t0); }
                    }
                    p.WriteU32(c.S1 + 0x7CU, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x7CU, c.V0); }
                }
            }
            // The word at S1+0xA8 does the same job for S1+0x8C: with bit 0 set, its low byte
            // minus bit 0 is shifted into bits 8–15 and stored. This path applies no mirroring and
            // ignores the byte at S1+6.
            c.V1 = p.ReadU32(c.S1 + 0xA8U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0xA8U, c.V1); }
            temp_v1 = c.V1;
            c.V0 = c.V1 & 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, temp_v1); }
            // With bit 0 clear, the masked value only sits in V0 and 0x8C is not written.
            if (c.V0 == 0U) {
                temp_v1 = c.V1;
                c.V0 = c.V1 & 0xFEU;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 254, c.V0, temp_v1); }
            } else {
                temp_v1 = c.V1;
                c.V0 = c.V1 & 0xFEU;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 254, c.V0, temp_v1); }
                temp_v0 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, temp_v0); }
                p.WriteU32(c.S1 + 0x8CU, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x8CU, c.V0); }
            }
            // This is a signed halfword at 0x80120000 − 19256. When it is non-zero, the whole
            // table adjustment below is skipped and 0x7C and 0x8C keep what they hold so far.
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var address2 = c.V0 - 19256U;
            c.V0 = (uint)((short)p.ReadU16(address2));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
            if (c.V0 != 0U) {
                c.V1 = 0x80050000U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            } else {
                c.V1 = 0x80050000U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = p.ReadU8(c.S1 + 0xACU);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                temp_v1 = c.V1;
                // V1 becomes the base of a table of signed 16-bit entries at 0x80050000 − 4304. It
                // is indexed by the byte at S1+0xAC, and the shift by 1 scales that index to
                // 2-byte entries.
                c.V1 = c.V1 - 4304U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -4304, c.V1, temp_v1); }
                temp_v0 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0); }
                temp_lhs = c.V0;
                temp_rhs = c.V1;
                c.V0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_lhs, temp_rhs); }
                c.A0 = (uint)((short)p.ReadU16(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0, c.A0); }
                // Adding 7 before the arithmetic shift by 3 turns it into a signed divide by 8
                // that rounds toward zero. Example: entry −20 gives −13 >> 3 = −2, where −20 >> 3
                // alone would give −3; entry 20 gives 2.
                if ((int)c.A0 < 0) {
                    temp_a0 = c.A0;
                    c.A0 = c.A0 + 7U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 7, c.A0, temp_a0); }
                }
                // Bit 0 of S1+0x9C chooses the base. If set, 0x7C keeps the value set above. If
                // clear, 0x7C is reset to 0, or to 0xFFFF8000 (−32768) when the byte at S1+6 is 1.
                c.V0 = p.ReadU32(c.S1 + 0x9CU);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x9CU, c.V0); }
                temp_v0 = c.V0;
                c.V0 = c.V0 & 1U;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0); }
                if (c.V0 != 0U) {
                    temp_a0 = c.A0;
                    c.T0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0); }
                } else {
                    temp_a0 = c.A0;
                    c.T0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0); }
                    c.V1 = p.ReadU8(c.S1 + 6U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        c.V0 = 0xFFFF8000U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S1 + 0x7CU, 0U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0x7CU, 0U); }
                    } else {
                        c.V0 = 0xFFFF8000U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S1 + 0x7CU, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x7CU, c.V0); }
                    }
                }
                // This adds entry/8 to 0x7C. The second lookup below does the same for 0x8C,
                // indexed by the byte at S1+0xB0.
                c.V0 = p.ReadU32(c.S1 + 0x7CU);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x7CU, c.V0); }
                c.V1 = 0x80050000U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                temp_lhs = c.V0;
                temp_rhs = c.T0;
                c.V0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, temp_lhs, temp_rhs); }
                p.WriteU32(c.S1 + 0x7CU, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x7CU, c.V0); }
                c.V0 = p.ReadU8(c.S1 + 0xB0U);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                temp_v1 = c.V1;
                c.V1 = c.V1 - 4304U;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -4304, c.V1, temp_v1); }
                temp_v0 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0); }
                temp_lhs = c.V0;
                temp_rhs = c.V1;
                c.V0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_lhs, temp_rhs); }
                c.A0 = (uint)((short)p.ReadU16(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0, c.A0); }
                if ((int)c.A0 < 0) {
                    temp_a0 = c.A0;
                    c.A0 = c.A0 + 7U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 7, c.A0, temp_a0); }
                }
                // If bit 0 of S1+0xA8 is set, entry/8 is added to 0x8C; if it is clear, 0x8C is
                // replaced by entry/8 alone.
                c.V0 = p.ReadU32(c.S1 + 0xA8U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0xA8U, c.V0); }
                temp_v0 = c.V0;
                c.V0 = c.V0 & 1U;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0); }
                if (c.V0 != 0U) {
                    temp_a0 = c.A0;
                    c.T0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0); }
                    c.V0 = p.ReadU32(c.S1 + 0x8CU);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x8CU, c.V0); }
                    temp_lhs = c.V0;
                    temp_rhs = c.T0;
                    c.V0 = temp_lhs + temp_rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, temp_lhs, temp_rhs); }
                    p.WriteU32(c.S1 + 0x8CU, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x8CU, c.V0); }
                } else {
                    temp_a0 = c.A0;
                    c.T0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 3, c.T0, temp_a0); }
                    p.WriteU32(c.S1 + 0x8CU, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1 + 0x8CU, c.T0); }
                }
            }
            // Clamp of the word at S1+0x74. Shifting left by 24 and then arithmetic right by 16
            // turns the low byte of S1+0x94 into a signed value times 256, which is the upper
            // bound; S1+0x98 gives the lower bound the same way.
            c.V0 = p.ReadU32(c.S1 + 0x94U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x94U, c.V0); }
            c.V1 = p.ReadU32(c.S1 + 0x74U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x74U, c.V1); }
            temp_v0 = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0); }
            temp_v0 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0); }
            temp_lhs = c.A0;
            temp_rhs = c.V1;
            // A word above the upper bound is set to the bound plus its own low byte. Example:
            // bound byte 0x10 gives 0x1000, so a word of 0x1234 becomes 0x1034; a bound byte of
            // 0xF0 gives −0x1000.
            c.V0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, temp_lhs, temp_rhs); }
            below = c.V0 != 0U;
            temp_v1 = c.V1;
            c.V0 = c.V1 & 0xFFU;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1); }
            // The lower-bound test runs only when the word is not above the upper bound. Both
            // tests are strict, so a word equal to a bound is left unchanged.
            adjust = below;
            if (!below) {
                c.V0 = p.ReadU32(c.S1 + 0x98U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x98U, c.V0); }
                temp_v0 = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0); }
                temp_v0 = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0); }
                temp_lhs = c.V1;
                temp_rhs = c.A0;
                c.V0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, temp_lhs, temp_rhs); }
                adjust = c.V0 != 0U;
                temp_v1 = c.V1;
                c.V0 = c.V1 & 0xFFU;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1); }
            }
            // Either case writes A0, the bound that fired, plus V1 & 0xFF, because V0 was reloaded
            // with that low byte on both paths.
            if (adjust) {
                temp_lhs = c.A0;
                temp_rhs = c.V0;
                c.V0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, temp_lhs, temp_rhs); }
                p.WriteU32(c.S1 + 0x74U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x74U, c.V0); }
            }
            // The same clamp applies to the word at S1+0x84, with the upper bound from the low
            // byte of S1+0xA0 and the lower bound from S1+0xA4.
            c.V0 = p.ReadU32(c.S1 + 0xA0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0xA0U, c.V0); }
            c.V1 = p.ReadU32(c.S1 + 0x84U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x84U, c.V1); }
            temp_v0 = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0); }
            temp_v0 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0); }
            temp_lhs = c.A0;
            temp_rhs = c.V1;
            c.V0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, temp_lhs, temp_rhs); }
            below = c.V0 != 0U;
            temp_v1 = c.V1;
            c.V0 = c.V1 & 0xFFU;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1); }
            adjust = below;
            if (!below) {
                c.V0 = p.ReadU32(c.S1 + 0xA4U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0xA4U, c.V0); }
                temp_v0 = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0); }
                temp_v0 = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, temp_v0); }
                temp_lhs = c.V1;
                temp_rhs = c.A0;
                c.V0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, temp_lhs, temp_rhs); }
                adjust = c.V0 != 0U;
                temp_v1 = c.V1;
                c.V0 = c.V1 & 0xFFU;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, temp_v1); }
            }
            if (adjust) {
                temp_lhs = c.A0;
                temp_rhs = c.V0;
                c.V0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, temp_lhs, temp_rhs); }
                p.WriteU32(c.S1 + 0x84U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x84U, c.V0); }
            }
            // Final sums: 0x7C += 0x74 and 0x8C += 0x84. They use the words after clamping, so the
            // clamps must run first.
            c.V0 = p.ReadU32(c.S1 + 0x7CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x7CU, c.V0); }
            c.A0 = p.ReadU32(c.S1 + 0x74U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 0x74U, c.A0); }
            c.V1 = p.ReadU32(c.S1 + 0x8CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x8CU, c.V1); }
            c.A1 = p.ReadU32(c.S1 + 0x84U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 0x84U, c.A1); }
            temp_lhs = c.V0;
            temp_rhs = c.A0;
            c.V0 = temp_lhs + temp_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_lhs, temp_rhs); }
            temp_lhs = c.V1;
            temp_rhs = c.A1;
            c.V1 = temp_lhs + temp_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, temp_lhs, temp_rhs); }
            p.WriteU32(c.S1 + 0x7CU, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x7CU, c.V0); }
            p.WriteU32(c.S1 + 0x8CU, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 0x8CU, c.V1); }
            // RA, S2, S1 and S0 are reloaded from SP+0x1C down to SP+0x10. S1 is reloaded only
            // here, after its last use as the object base.
            c.RA = p.ReadU32(c.SP + 0x1CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x1CU, c.RA); }
            c.S2 = p.ReadU32(c.SP + 0x18U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18U, c.S2); }
            c.S1 = p.ReadU32(c.SP + 0x14U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14U, c.S1); }
            c.S0 = p.ReadU32(c.SP + 0x10U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10U, c.S0); }
            temp_sp = c.SP;
            // This releases the 0x20-byte stack frame whose saved registers were just reloaded.
            c.SP = c.SP + 0x20U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp); }
        }
    }
}
