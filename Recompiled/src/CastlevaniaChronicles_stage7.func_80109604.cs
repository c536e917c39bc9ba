/*
 * Allocates one 180-byte entry in a table at 0x8005A848 and fills it in, but only while the signed
 * halfword counter at 0x80080D0E is below the signed halfword limit at 0x80080CEE. The slot index
 * comes from func_8002921C, which receives a small argument block built on the stack from the
 * record at A0. func_80014754 is then called in pairs, and each result is reduced to a signed
 * remainder modulo 256. This repeats until the pair lies far enough from a reference point. The
 * pair, added to two halfword offsets and scaled by 256, becomes the entry's 0x58/0x5C words, and
 * the counter is incremented. Each statement under "if (Pgxp.CpuTracking)" mirrors the operation
 * before it into the PGXP tracker, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16–20 =
 * S0–S4, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109604(CpuContext c, IMemory m) {
            // The generic memory interface is cast once so every access below goes through
            // PSMemory.
            var mem = (PSMemory)m;
            // V0 and V1 get the same upper half so the two halfword loads below can address
            // 0x80080D0E (count) and 0x80080CEE (limit).
            c.V0 = 0x80080000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80080000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var address1 = c.V0 + 3342U;
            // The (uint)(short) cast sign-extends the halfword, matching the signed compare that
            // follows.
            c.V0 = (uint)(short)mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            var address2 = c.V1 + 3310U;
            c.V1 = (uint)(short)mem.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
            // Opens a 0x38-byte frame: RA and S0–S4 go to 0x20..0x34, and 0x10..0x18 is scratch
            // for the argument block passed to func_8002921C.
            var old_sp = c.SP;
            c.SP = c.SP - 0x38U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, old_sp);
            mem.WriteU32(c.SP + 0x34U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x34U), c.RA);
            mem.WriteU32(c.SP + 0x30U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 0x30U), c.S4);
            mem.WriteU32(c.SP + 0x2CU, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x2CU), c.S3);
            mem.WriteU32(c.SP + 0x28U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 0x28U), c.S2);
            mem.WriteU32(c.SP + 0x24U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 0x24U), c.S1);
            var old_a1 = c.V0;
            var old_a2 = c.V1;
            // Signed compare of count against limit; when count >= limit, V0 is 0 and the function
            // only restores registers and returns.
            c.V0 = (int)old_a1 < (int)old_a2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, old_a1, old_a2);
            // S0 is saved in both branches so the unconditional restore of S0 in the epilogue
            // always reads a written slot.
            if (c.V0 == 0U) {
                mem.WriteU32(c.SP + 0x20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x20U), c.S0);
            } else {
                mem.WriteU32(c.SP + 0x20U, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x20U), c.S0);
                // Builds the argument block: word 0xB at SP+0x14, word (A0+0x58)>>8 at SP+0x10 and
                // one byte (A0+0x5C)>>8 at SP+0x18.
                c.V0 = 0xBU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 0x14U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x14U), c.V0);
                c.V0 = mem.ReadU32(c.A0 + 0x58U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 0x58U), c.V0);
                var old_v0_x = c.V0;
                // The arithmetic shift keeps the sign, so a negative coordinate stays negative
                // after dropping its low 8 bits.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (byte)0x8, c.V0, old_v0_x);
                mem.WriteU32(c.SP + 0x10U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x10U), c.V0);
                c.V0 = mem.ReadU32(c.A0 + 0x5CU);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 0x5CU), c.V0);
                var old_a0 = c.SP;
                c.A0 = c.SP + 0x10U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, old_a0);
                var old_v0_y = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (byte)0x8, c.V0, old_v0_y);
                // Only the low byte of the shifted 0x5C value is stored, so values outside 0..255
                // are truncated.
                mem.WriteU8(c.SP + 0x18U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18U, c.V0);
                c.RA = 0x80109664U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 points at the stack block (SP+0x10) and the result in V0 is used as a slot
                // index; a negative result means no slot.
                CastlevaniaChronicles_main.func_8002921C(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // On a negative index nothing in the table is written and the counter is not
                // incremented; control falls through to the epilogue.
                if ((int)c.V1 < 0) {
                    c.S2 = 0x80060000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                } else {
                    c.S2 = 0x80060000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    var old_s2 = c.S2;
                    // S4 = 0x8005A808; the words at S4+0 and S4+4 are the reference point read on
                    // each pass of the loop.
                    c.S4 = c.S2 - 0x57F8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 18, unchecked((short)(-22520)), c.S4, old_s2);
                    c.S3 = 0x80060000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                    var old_v1_0A6A = c.V1;
                    // Multiplies the index by 180 without a multiply: 3·i, then 48·i−3·i = 45·i,
                    // then ×4; for i = 2 that gives 6, 90, 360 (0x168).
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (byte)0x1, c.V0, old_v1_0A6A);
                    var old_v0_0A6C = c.V0;
                    var old_v1_0A6E = c.V1;
                    c.V0 = old_v0_0A6C + old_v1_0A6E;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_0A6C, old_v1_0A6E);
                    var old_v0_0A74 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, (byte)0x4, c.V1, old_v0_0A74);
                    var old_v1_0A76 = c.V1;
                    var old_v0_0A78 = c.V0;
                    c.V1 = old_v1_0A76 - old_v0_0A78;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, old_v1_0A76, old_v0_0A78);
                    var old_v1_0A7E = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (byte)0x2, c.V1, old_v1_0A7E);
                    c.V0 = 0x80060000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var old_v0_0A86 = c.V0;
                    // 0x80060000 − 0x57B8 = 0x8005A848, the table base, which lies 0x40 bytes past
                    // S4.
                    c.V0 = c.V0 - 0x57B8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, old_v0_0A86);
                    var old_v1_0A88 = c.V1;
                    var old_v0_0A8A = c.V0;
                    // S0 is the entry address; for i = 2 it is 0x8005A848 + 0x168 = 0x8005A9B0.
                    // All later field writes are relative to S0.
                    c.S0 = old_v1_0A88 + old_v0_0A8A;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, old_v1_0A88, old_v0_0A8A);
                    // Bytes +1 = 0x8E, +2 = 1 and +3 = 1 are set before the loop, so they are
                    // written even though the loop's outcome is not yet known.
                    c.V0 = 0x8EU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 0x1U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x1U, c.V0);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 0x2U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2U, c.V0);
                    mem.WriteU8(c.S0 + 0x3U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3U, c.V0);
                    // Repeats until a pair (S1, A2) is found with |dx| >= 33 or |dy| >= 41 from
                    // the reference point; the loop has no other exit or iteration limit.
                    do {
                        // Services pending interrupts on each pass, because the loop runs an
                        // unbounded number of times.
                        Interrupts.Poll(c, m);
                        c.RA = 0x801096B4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        // Adding 255 before the shift makes the quotient round toward zero for
                        // negative values, like C division by 256.
                        if ((int)c.A0 < 0) {
                            var old_a0_0AC1 = c.A0;
                            c.V0 = c.A0 + 0xFFU;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)255, c.V0, old_a0_0AC1);
                        }
                        var old_v0_0AC8 = c.V0;
                        c.S1 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, (byte)0x8, c.S1, old_v0_0AC8);
                        var old_s1_0ACC = c.S1;
                        c.V0 = c.S1 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, (byte)0x8, c.V0, old_s1_0ACC);
                        var old_a0_0AD0 = c.A0;
                        var old_v0_0AD2 = c.V0;
                        // S1 = A0 − (A0/256)·256, a remainder with the sign of A0: 700 gives 2·256
                        // = 512 and S1 = 188; −300 gives (−45)>>8 = −1, −256 and S1 = −44.
                        c.S1 = old_a0_0AD0 - old_v0_0AD2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 4, 2, c.S1, old_a0_0AD0, old_v0_0AD2);
                        c.RA = 0x801096D4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        // Both arms end with A2 = quotient by 256 rounded toward zero; in the
                        // negative arm the first shift is overwritten by the shift of A1+255.
                        if ((int)c.A1 >= 0) {
                            var old_v0_0AE6 = c.V0;
                            c.A2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, (byte)0x8, c.A2, old_v0_0AE6);
                        } else {
                            var old_v0_0AE8 = c.V0;
                            c.A2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, (byte)0x8, c.A2, old_v0_0AE8);
                            var old_a1_0AE2 = c.A1;
                            c.V0 = c.A1 + 0xFFU;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)255, c.V0, old_a1_0AE2);
                            var old_v0_0AEA = c.V0;
                            c.A2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, (byte)0x8, c.A2, old_v0_0AEA);
                        }
                        var old_a2_0AEE = c.A2;
                        c.V0 = c.A2 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, (byte)0x8, c.V0, old_a2_0AEE);
                        var old_a1_0B04 = c.A1;
                        var old_v0_0B06 = c.V0;
                        // A2 is the signed remainder of the second result, computed the same way
                        // as S1.
                        c.A2 = old_a1_0B04 - old_v0_0B06;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 2, c.A2, old_a1_0B04, old_v0_0B06);
                        // Reference X is the word at 0x8005A808 >> 8 minus the signed halfword at
                        // 0x80059248, putting it in the same units as S1.
                        c.V0 = mem.ReadU32(c.S2 - 0x57F8U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 - 0x57F8U), c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S3 - 0x6DB8U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S3 - 0x6DB8U), c.V1);
                        var old_v0_0B5C = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (byte)0x8, c.V0, old_v0_0B5C);
                        var old_v0_0B68 = c.V0;
                        var old_v1_0B6A = c.V1;
                        c.V0 = old_v0_0B68 - old_v1_0B6A;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, old_v0_0B68, old_v1_0B6A);
                        var old_s1_0B6E = c.S1;
                        var old_v0_0B70 = c.V0;
                        // dx = S1 − reference X; the branch below negates it to get its absolute
                        // value.
                        c.V0 = old_s1_0B6E - old_v0_0B70;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, old_s1_0B6E, old_v0_0B70);
                        if ((int)c.V0 < 0) {
                            var old_zero_0B76 = 0x0U;
                            var old_v0_0B78 = c.V0;
                            c.V0 = old_zero_0B76 - old_v0_0B78;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, old_zero_0B76, old_v0_0B78);
                        }
                        var old_v0_0B7C = c.V0;
                        // When |dx| >= 33 the loop exits at once and the Y distance is not
                        // checked; V0 is reloaded with the upper half before leaving.
                        c.V0 = (int)c.V0 < 33 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)33, c.V0, old_v0_0B7C);
                        if (c.V0 == 0U) {
                            c.V0 = 0x80060000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            break;
                        }
                        c.V0 = 0x80060000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Reference Y is the word at 0x8005A80C >> 8 minus the signed halfword at
                        // 0x8005924A.
                        c.V1 = mem.ReadU32(c.S4 + 0x4U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S4 + 0x4U), c.V1);
                        var address3 = c.V0 - 0x6DB6U;
                        c.V0 = (uint)(short)mem.ReadU16(address3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                        var old_v1_0B98 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (byte)0x8, c.V1, old_v1_0B98);
                        var old_v1_0BA0 = c.V1;
                        var old_v0_0BA2 = c.V0;
                        c.V1 = old_v1_0BA0 - old_v0_0BA2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, old_v1_0BA0, old_v0_0BA2);
                        var old_a2_0BAA = c.A2;
                        var old_v1_0BA8 = c.V1;
                        // dy = A2 − reference Y, made absolute below.
                        c.V1 = old_a2_0BAA - old_v1_0BA8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, old_a2_0BAA, old_v1_0BA8);
                        if ((int)c.V1 < 0) {
                            var old_zero_0BB0 = 0x0U;
                            var old_v1_0BB2 = c.V1;
                            c.V1 = old_zero_0BB0 - old_v1_0BB2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, old_zero_0BB0, old_v1_0BB2);
                        }
                        var old_v1_0BB8 = c.V1;
                        // The loop repeats only while |dx| < 33 and |dy| < 41, so a pair that
                        // falls inside that box around the reference is discarded.
                        c.V1 = (int)c.V1 < 41 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)41, c.V1, old_v1_0BB8);
                    } while (c.V1 != 0U);
                    c.V0 = 0xFFU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // After the loop S1 and A2 hold the accepted pair; the fields below are
                    // written in a fixed set and do not depend on which distance check ended the
                    // loop.
                    mem.WriteU8(c.S0 + 0x5U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5U, c.V0);
                    var old_s1_0BF4 = c.S1;
                    // The accepted remainders are stored shifted left by 16 at +0x9C and +0xA0.
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, (byte)0x10, c.V0, old_s1_0BF4);
                    mem.WriteU32(c.S0 + 0x9CU, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x9CU), c.V0);
                    var old_a2_0BFC = c.A2;
                    c.V0 = c.A2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, (byte)0x10, c.V0, old_a2_0BFC);
                    mem.WriteU32(c.S0 + 0xA0U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0xA0U), c.V0);
                    // The word 8 is stored at both +0x7C and +0x78.
                    c.V0 = 0x8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0 + 0x7CU, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x7CU), c.V0);
                    mem.WriteU32(c.S0 + 0x78U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x78U), c.V0);
                    c.V0 = 0x80060000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU8(c.S0 + 0x7U, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7U, 0U);
                    // The two offset halfwords are reread here to turn the remainders into stored
                    // positions.
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 - 0x6DB8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S3 - 0x6DB8U), c.V1);
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 - 0x6DB6U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.V0 - 0x6DB6U), c.A0);
                    c.V0 = 0x4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0 + 0x60U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 0x60U), 0U);
                    mem.WriteU32(c.S0 + 0x64U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 0x64U), 0U);
                    mem.WriteU32(c.S0 + 0x74U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 0x74U), 0U);
                    mem.WriteU32(c.S0 + 0x8CU, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 0x8CU), 0U);
                    mem.WriteU32(c.S0 + 0x94U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x94U), c.V0);
                    mem.WriteU8(c.S0 + 0x9U, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x9U, 0U);
                    mem.WriteU8(c.S0 + 0xAU, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xAU, 0U);
                    var old_s1_0C82 = c.S1;
                    var old_v1_0C84 = c.V1;
                    c.V1 = old_s1_0C82 + old_v1_0C84;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, old_s1_0C82, old_v1_0C84);
                    var old_v1_0C8C = c.V1;
                    // +0x58 = (S1 + halfword at 0x80059248) << 8; for S1 = −44 and an offset of
                    // 100 that is 56 << 8 = 14336. This is the same scale that the >>8 operations
                    // above remove.
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (byte)0x8, c.V1, old_v1_0C8C);
                    var old_a2_0C94 = c.A2;
                    var old_a0_0C96 = c.A0;
                    c.A0 = old_a2_0C94 + old_a0_0C96;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, old_a2_0C94, old_a0_0C96);
                    var old_a0_0C9C = c.A0;
                    // +0x5C is built the same way from A2 and the halfword at 0x8005924A.
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (byte)0x8, c.A0, old_a0_0C9C);
                    mem.WriteU32(c.S0 + 0x58U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S0 + 0x58U), c.V1);
                    mem.WriteU32(c.S0 + 0x5CU, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.S0 + 0x5CU), c.A0);
                    c.V0 = mem.ReadU32(c.S2 - 0x57F8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 - 0x57F8U), c.V0);
                    var old_v0_0CAA = c.V0;
                    var old_v1_0CAC = c.V1;
                    // The new +0x58 is compared, signed, against the reference word at 0x8005A808.
                    c.V0 = (int)old_v0_0CAA < (int)old_v1_0CAC ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, old_v0_0CAA, old_v1_0CAC);
                    // When the reference is not below the new X, byte +6 = 1; otherwise +6 = 0. V0
                    // is set to 1 on both paths.
                    if (c.V0 == 0U) {
                        c.V0 = 0x1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 0x6U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6U, c.V0);
                    } else {
                        c.V0 = 0x1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 0x6U, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6U, 0U);
                    }
                    // Halfword −8 (0xFFF8) goes to +0x12 and +0x14, and 16 goes to +0x16 and
                    // +0x18.
                    c.V0 = 0xFFFFFFF8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 0x80080000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    mem.WriteU16(c.S0 + 0x12U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0 + 0x12U), c.V0);
                    mem.WriteU16(c.S0 + 0x14U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0 + 0x14U), c.V0);
                    // This read is not sign-extended, but only the low 16 bits are written back,
                    // so the counter simply wraps at 0xFFFF. It is incremented only on this path,
                    // after a slot was filled.
                    c.V0 = mem.ReadU16(c.A0 + 3342U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.A0 + 3342U), c.V0);
                    c.V1 = 0x10U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU16(c.S0 + 0x16U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S0 + 0x16U), c.V1);
                    mem.WriteU16(c.S0 + 0x18U, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S0 + 0x18U), c.V1);
                    var old_v0_0D22 = c.V0;
                    c.V0 = c.V0 + 0x1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old_v0_0D22);
                    mem.WriteU16(c.A0 + 3342U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.A0 + 3342U), c.V0);
                    c.V0 = 0x1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Bytes +4 and +0x10 are set to 1 last, after every other field of the entry
                    // has been written.
                    mem.WriteU8(c.S0 + 0x4U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4U, c.V0);
                    mem.WriteU8(c.S0 + 0x10U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x10U, c.V0);
                }
            }
            // Restores RA and S0–S4 from the slots written in the prologue; this runs on all three
            // paths (limit reached, no slot, entry filled).
            c.RA = mem.ReadU32(c.SP + 0x34U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x34U), c.RA);
            c.S4 = mem.ReadU32(c.SP + 0x30U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 0x30U), c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 0x2CU), c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x28U), c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x24U), c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x20U), c.S0);
            var old_sp_0D80 = c.SP;
            // Releases the 0x38-byte frame so SP matches its value on entry.
            c.SP = c.SP + 0x38U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, old_sp_0D80);
        }
    }
}
