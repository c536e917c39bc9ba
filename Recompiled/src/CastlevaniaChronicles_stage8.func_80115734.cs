/*
 * Updates one record whose address arrives in A0, inside a 48-byte stack frame that saves S0, S1
 * and RA and restores them before returning. It first sets byte 6 of the record by comparing the
 * record's word at 88 with a global word. It then calls func_8011551C on the record and stops if
 * that returns nonzero in V0. Otherwise it compares the two words in units of 256 and does one of
 * two things: it sets a state byte at 5, a code at 132, two table bytes at 136 and 144 and a
 * signed value at 96, or it runs a countdown in the halfword at 86. Every register or memory step
 * is followed by a PgxpCpu call that records the same step using MIPS register numbers, but only
 * when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80115734(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, and any other IMemory makes it throw
            // InvalidCastException. prev, lhs and rhs keep the operands that the tracking calls
            // need after a register has already been overwritten.
            var e = (PSMemory)m; uint prev, lhs, rhs;
            prev = c.SP;
            // Reserves 48 bytes. The saved registers go at offsets 32, 36 and 40, and offsets 24
            // and 28 hold two temporaries used further down. The matching add in the epilogue
            // releases them, so every path has to reach the end of the method.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, prev);
            e.WriteU32(c.SP + 32u, c.S0); /* Sw */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // S0 holds the record pointer across the call to func_8011551C. Under the MIPS calling
            // convention S0 is preserved by callees and A0 is not, which is why the caller's S0
            // was saved just above.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.SP + 36u, c.S1); /* Sw */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            // S1 is a fixed base, and S1 minus 22520 addresses the global word read twice below.
            // Because S1 is also callee-saved, the base is still valid after the call.
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            e.WriteU32(c.SP + 40u, c.RA); /* Sw */
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            // Byte 6 starts at 1 and is cleared only when the word at 88 is signed-less-than the
            // global word. It therefore ends as 1 exactly when the record's word is greater than
            // or equal to the global.
            e.WriteU8(c.S0 + 6u, (byte)c.V0); /* Sb */
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
            c.V0 = e.ReadU32(c.S0 + 88u); /* Lw */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
            c.V1 = e.ReadU32(c.S1 - 22520u); /* Lw */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 22520u, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0u)
            {
                e.WriteU8(c.S0 + 6u, (byte)0); /* Sb */
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA gets a fixed value because the callee runs on the shared context c. The caller's
            // own RA was saved at SP+40 and is reloaded in the epilogue.
            c.RA = 2148620152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8011551C(c, m);
            // A nonzero V0 from func_8011551C skips all remaining updates and goes straight to the
            // epilogue, so byte 6 is then the only field written.
            if (c.V0 == 0u)
            {
                c.V0 = e.ReadU32(c.S0 + 148u); /* Lw */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, prev);
                // Bit 16384 of the flags word at 148 picks the magnitude in A0: 65536 when the bit
                // is clear, and 65536 | 16384 = 81920 when it is set.
                if (c.V0 == 0u)
                {
                    c.A0 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 | 16384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 16384, c.A0, prev);
                }
                c.V1 = e.ReadU32(c.S0 + 88u); /* Lw */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift
                // divide by 256, rounding toward zero. For example, −300 becomes −45, and −45 >> 8
                // = −1, where a plain shift of −300 would give −2.
                if ((int)c.V1 < 0)
                {
                    prev = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, prev);
                }
                c.V0 = e.ReadU32(c.S1 - 22520u); /* Lw */
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 22520u, c.V0);
                // The same rounding is applied to the global word. Both arms shift V1, and only
                // the negative arm adds 255 to V0 before the shared shift that follows.
                if ((int)c.V0 >= 0)
                {
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
                }
                else
                {
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                // V1 is the record's word minus the global, both in units of 256. For example, 768
                // and 256 give 3 − 1 = 2.
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                // A negative difference is replaced by its magnitude through two's-complement
                // negation (~x + 1), and A0 is negated the same way. After this, V1 holds the
                // absolute difference and A0 carries the sign of the difference.
                if ((int)c.V1 >= 0)
                {
                    lhs = 0u;
                    rhs = c.V1;
                    c.V0 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, lhs, rhs);
                }
                else
                {
                    lhs = 0u;
                    rhs = c.V1;
                    c.V0 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, prev);
                    lhs = 0u;
                    rhs = c.A0;
                    c.V0 = ~(lhs | rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.A0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 1, c.A0, prev);
                }
                // The byte at 116 is subtracted from the absolute difference to give a margin. The
                // margin is kept at SP+24 and the signed A0 at SP+28 so that both survive the
                // branches below.
                c.V0 = e.ReadU8(c.S0 + 116u); /* Lbu */
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU32(c.SP + 28u, c.A0); /* Sw */
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 28u, c.A0);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                // V0 ends as 1 when the margin is −31 or more. With a difference of 2 and a byte
                // of 1 the margin is 1, so the first branch runs. A margin of −32 or less goes to
                // the countdown branch instead.
                c.V0 = (uint)((int)c.V1 < -31 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -31, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 ^ 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
                e.WriteU32(c.SP + 24u, c.V1); /* Sw */
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // In both arms of the flag test, state byte 5 becomes 2 and word 140 is cleared.
                // The flag picks either code 17 with table bytes 34 and 35, or code 5 with table
                // bytes 10 and 11; the bytes are widened and stored in words 136 and 144.
                if (c.V0 == c.V1)
                {
                    c.V0 = e.ReadU32(c.S0 + 148u); /* Lw */
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    c.V1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 & 16384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        e.WriteU8(c.S0 + 5u, (byte)c.V1); /* Sb */
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                        c.V0 = 17u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S0 + 132u, c.V0); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                        // V0 becomes a fixed table base formed as 2148663296 − 26372, and single
                        // bytes are read from it at small offsets.
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 - 26372u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, prev);
                        c.V1 = e.ReadU8(c.V0 + 34u); /* Lbu */
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        e.WriteU32(c.S0 + 140u, 0u); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                        e.WriteU32(c.S0 + 136u, c.V1); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                        c.V0 = e.ReadU8(c.V0 + 35u); /* Lbu */
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU32(c.S0 + 144u, c.V0); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                    }
                    else
                    {
                        e.WriteU8(c.S0 + 5u, (byte)c.V1); /* Sb */
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S0 + 132u, c.V0); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 - 26372u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, prev);
                        c.V1 = e.ReadU8(c.V0 + 10u); /* Lbu */
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        e.WriteU32(c.S0 + 140u, 0u); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                        e.WriteU32(c.S0 + 136u, c.V1); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                        c.V0 = e.ReadU8(c.V0 + 11u); /* Lbu */
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU32(c.S0 + 144u, c.V0); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.SP + 24u); /* Lw */
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                    // A positive margin flips the sign of the saved A0, so word 96 gets the sign
                    // opposite to the difference. A margin from −31 to 0 keeps the sign of the
                    // difference. In the example, a margin of 1 with the flag clear stores −65536.
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = e.ReadU32(c.SP + 28u); /* Lw */
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                        lhs = 0u;
                        rhs = c.V0;
                        c.V0 = ~(lhs | rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        e.WriteU32(c.SP + 28u, c.V0); /* Sw */
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.SP + 28u); /* Lw */
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                    // Word 96 always takes the value at SP+28 in this branch, whether or not it
                    // was negated above.
                    e.WriteU32(c.S0 + 96u, c.V0); /* Sw */
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                }
                else
                {
                    // The halfword at 86 acts as a countdown. When it is nonzero it is only
                    // decremented by one. When it is zero, the record is updated in one of the two
                    // ways below, chosen by bit 16384 of the flags.
                    c.V0 = e.ReadU16(c.S0 + 86u); /* Lhu */
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    if (c.V0 == 0u)
                    {
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                        c.V0 = e.ReadU32(c.S0 + 148u); /* Lw */
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 & 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, prev);
                        // With the flag set, the record enters state 6. Word 100 gets 4294705152,
                        // which is −262144 as a signed word, code 19 goes to 132, and table bytes
                        // 38 and 39 fill words 136 and 144.
                        if (c.V0 != 0u)
                        {
                            c.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.S0 + 5u, (byte)c.V0); /* Sb */
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                            c.V0 = 4294705152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            e.WriteU32(c.S0 + 100u, c.V0); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                            c.V0 = e.ReadU32(c.S0 + 96u); /* Lw */
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                            c.V1 = 19u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            e.WriteU32(c.S0 + 132u, c.V1); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132u, c.V1);
                            prev = c.V0;
                            // The arithmetic shift halves word 96 but keeps its sign, rounding
                            // toward negative infinity; for example, −65537 becomes −32769.
                            c.V0 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                            e.WriteU32(c.S0 + 96u, c.V0); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 - 26372u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, prev);
                            c.V1 = e.ReadU8(c.V0 + 38u); /* Lbu */
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            e.WriteU32(c.S0 + 140u, 0u); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                            e.WriteU32(c.S0 + 136u, c.V1); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                            c.V0 = e.ReadU8(c.V0 + 39u); /* Lbu */
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            e.WriteU32(c.S0 + 144u, c.V0); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                        }
                        else
                        {
                            c.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // With the flag clear, the record enters state 3 and word 96 is
                            // cleared. V1 still holds the 1 set before the flag test, so 1 is the
                            // code stored at 132.
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.S0 + 5u, (byte)c.V0); /* Sb */
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 - 26372u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, prev);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            e.WriteU32(c.S0 + 96u, 0u); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                            e.WriteU32(c.S0 + 132u, c.V1); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132u, c.V1);
                            c.V1 = e.ReadU8(c.V0 + 2u); /* Lbu */
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // A0 reads a byte from a second global at the S1 base minus 27924. The
                            // countdown at 86 restarts at 8 minus that byte, stored as 16 bits, so
                            // a byte of 3 gives 5 and a byte of 9 wraps to 65535.
                            c.A0 = e.ReadU8(c.A0 - 27924u); /* Lbu */
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            e.WriteU32(c.S0 + 140u, 0u); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                            e.WriteU32(c.S0 + 136u, c.V1); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                            c.V1 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.A1 = e.ReadU8(c.V0 + 3u); /* Lbu */
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.V0 = e.ReadU32(c.S0 + 148u); /* Lw */
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                            e.WriteU16(c.S0 + 86u, (ushort)c.V1); /* Sh */
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                            prev = c.V0;
                            // Bit 128 is set in the flags word at 148 and all other bits are kept,
                            // because the word was read just before this change.
                            c.V0 = c.V0 | 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, prev);
                            e.WriteU32(c.S0 + 148u, c.V0); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            e.WriteU32(c.S0 + 144u, c.A1); /* Sw */
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 144u, c.A1);
                        }
                    }
                    else
                    {
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                        // Only the low 16 bits are written back, and the value cannot wrap here
                        // because this path runs only when the countdown was nonzero.
                        e.WriteU16(c.S0 + 86u, (ushort)c.V0); /* Sh */
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    }
                }
            }
            // Restores RA, S1 and S0 from the frame and releases the 48 bytes, so the caller sees
            // these registers as they were on entry.
            c.RA = e.ReadU32(c.SP + 40u); /* Lw */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            c.S1 = e.ReadU32(c.SP + 36u); /* Lw */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = e.ReadU32(c.SP + 32u); /* Lw */
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, prev);
        }
    }
}
