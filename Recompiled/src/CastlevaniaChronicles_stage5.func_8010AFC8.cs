/*
 * Advances one game object by a single step, choosing what to do from the state byte at offset 8
 * of the structure whose address arrives in A0 and stays in S1 for the whole call. States 0 and 1
 * move the word pair at +0x58/+0x5C by the pair at +0x60/+0x64. State 2 runs three phases chosen
 * by the byte at +5. These phases steer +0x58/+0x5C with signed halfwords read from a table at
 * 0x80050000 − 4304 and driven by countdowns at +0x9C, +0xA4 and +0xA8. State 4 updates sixteen
 * 8-byte halfword records at 0x80120000 − 19688 until the halfword counter at +0x56 reaches 0x80.
 * Several paths pass the object to CastlevaniaChronicles_main.func_80029498, either inline or
 * through the release flag just before the epilogue, and every operation is mirrored to PgxpCpu
 * while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using CastlevaniaChronicles_main = Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {

        /// <summary>
        /// On entry c.A0 must hold the object address and c.SP must have at least 0x28 bytes of
        /// usable stack below it. On return SP, RA, S0, S1 and S2 are reloaded from the frame this
        /// method fills, while V0, V1 and A0–A3 keep whatever scratch values the path that ran left
        /// in them. Nothing is returned deliberately in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AFC8_stage5(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory. The
            // callees are still handed the original m, so they see the same memory object through
            // the interface.
            PSMemory e = (PSMemory)m;
            // prev, lhs and rhs hold operand values captured before a register is overwritten, so
            // that each Pgxp call can be given both the old inputs and the new result.
            uint prev, lhs, rhs;
            // release gathers three outcomes into the single func_80029498 call before the
            // epilogue: the range check failing in phase 2 of state 2 (either bound), and the
            // state 4 counter reaching 0x80.
            bool release = false;
            // onScreen is used only in state 0. It becomes true when both words read back after
            // func_80028638 fall inside the ranges tested there; when it stays false, the object
            // is passed to func_80029498.
            bool onScreen = false;

            // The 0x28-byte frame holds, at SP+0x10 and SP+0x14, the two words whose addresses go
            // to func_80028638 in A2 and A3 and are read back afterwards. S0, S1, S2 and RA are
            // saved at 0x18 through 0x24. The +0x28 at the end must match this value, or the
            // caller's SP is left wrong.
            prev = c.SP;
            c.SP = c.SP - 0x28;
            // Each Pgxp line takes guest register numbers in the MIPS order that the neighbouring
            // assignments confirm (29 SP, 31 RA, 16–18 S0–S2, 2–7 V0–A3), followed by the new
            // value and the operands.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prev);
            // S1 is stored before it is overwritten with A0. The object address then lives in S1,
            // because A0 is reused for loads and call arguments throughout the method.
            e.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            e.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            e.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // The state byte is zero-extended, so it lies in 0..255. Byte loads tell PGXP to drop
            // tracking for the target register, because no precise value is kept for them. A1 = 1
            // stays live as a constant: it is compared with the +5 byte in state 0 and is written
            // there as the new phase.
            c.A0 = e.ReadU8(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // State 1 advances +0x58 by +0x60 and +0x5C by +0x64, counts +0x54 up and +0x56 down,
            // and adds 0x20 to +0x64 afterwards. The object is passed to func_80029498 only on the
            // call where +0x56 goes from 1 to 0.
            if (c.A0 == c.A1)
            {
                prev = c.A0;
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, prev);

                // The halfword loads are zero-extended even though the Pgxp call is Lh, and the
                // 16-bit stores wrap: +0x54 = 0xFFFF becomes 0 after the increment. Example: +0x58
                // = 0x1000 and +0x60 = 0x30 give 0x1030.
                c.V1 = e.ReadU32(c.S1 + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x58, c.V1);
                c.A0 = e.ReadU32(c.S1 + 0x60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x60, c.A0);
                c.V0 = e.ReadU16(c.S1 + 0x54);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x54, c.V0);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                e.WriteU32(c.S1 + 0x58, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x58, c.V1);
                c.V1 = e.ReadU32(c.S1 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
                c.A0 = e.ReadU32(c.S1 + 0x64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x64, c.A0);
                prev = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                e.WriteU16(c.S1 + 0x54, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x54, c.V0);
                c.V0 = e.ReadU16(c.S1 + 0x56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x56, c.V0);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                e.WriteU16(c.S1 + 0x56, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x56, c.V0);
                // Only the low 16 bits are tested, matching the 16-bit store. A counter of 1
                // becomes 0 and triggers the call. A counter already at 0 becomes 0xFFFF, which is
                // nonzero, so it counts down again from there instead of triggering a second time.
                prev = c.V0;
                c.V0 = c.V0 & 0xFFFFU;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
                if (c.V0 != 0)
                {
                    e.WriteU32(c.S1 + 0x5C, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
                }
                else
                {
                    // Both branches store the new +0x5C first, so the callee sees the object
                    // already moved. RA is loaded with a fixed link value before the call, and the
                    // caller's own RA is safe in the frame.
                    e.WriteU32(c.S1 + 0x5C, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x8010B4B8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029498(c, m);
                }
                // This runs after any call above and reads through S1, so S1 must still hold the
                // object address at this point. The gravity-like step affects only the next call's
                // +0x5C update. Example: +0x64 = −0x100 becomes −0xE0.
                c.V0 = e.ReadU32(c.S1 + 0x64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x64, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, prev);
                e.WriteU32(c.S1 + 0x64, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64, c.V0);
            }
            else
            {
                // Because the state byte is 0..255, a signed compare below 2 that is not 1 leaves
                // exactly state 0. Every other value goes on to the state 2 and state 4 checks.
                prev = c.A0;
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, prev);
                if (c.V0 != 0)
                {
                    // State 0 picks a sub-phase from the byte at +5. Every path through it ends
                    // with A2 = SP+0x10 and A3 = SP+0x14 set, ready for the common update and the
                    // func_80028638 call below.
                    if (c.A0 == 0U)
                    {
                        c.V0 = e.ReadU8(c.S1 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0)
                        {
                            // With +5 equal to 1, 0x40 is added to +0x64 before this call's update
                            // uses it. With +5 at 2 or more, +0x64 is left unchanged and only the
                            // argument addresses are prepared.
                            if (c.V0 == c.A1)
                            {
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                c.V0 = e.ReadU32(c.S1 + 0x64);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x64, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 + 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, prev);
                                e.WriteU32(c.S1 + 0x64, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64, c.V0);
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                prev = c.SP;
                                c.A3 = c.SP + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, prev);
                            }
                            else
                            {
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                prev = c.SP;
                                c.A3 = c.SP + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, prev);
                            }
                        }
                        else
                        {
                            // When +5 is 0, a nonzero byte at +0xB rescales the step pair and
                            // moves the object to sub-phase 1 for later calls. The +0x5C threshold
                            // test below runs whether or not this block ran.
                            c.V0 = e.ReadU8(c.S1 + 0xB);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != 0)
                            {
                                c.V1 = e.ReadU32(c.S1 + 0x60);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x60, c.V1);
                                c.V0 = e.ReadU32(c.S1 + 0x64);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x64, c.V0);
                                // +0xB is cleared, +5 is set to 1 and +3 is cleared. +0x60 becomes
                                // +0x60 >> 2, an arithmetic shift that rounds toward minus
                                // infinity (−5 becomes −2), and +0x64 becomes −((+0x64 >> 2) +
                                // 0x200). Example: +0x64 = 0x800 gives 0x200 + 0x200 = 0x400,
                                // stored as −0x400.
                                e.WriteU8(c.S1 + 0xB, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0xB, 0U);
                                e.WriteU8(c.S1 + 5, (byte)c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.A1);
                                e.WriteU8(c.S1 + 3, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0U);
                                prev = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, prev);
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                                prev = c.V0;
                                c.V0 = c.V0 + 0x200;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 512, c.V0, prev);
                                prev = c.V0;
                                c.V0 = 0U - c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0U, prev);
                                e.WriteU32(c.S1 + 0x60, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x60, c.V1);
                                e.WriteU32(c.S1 + 0x64, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64, c.V0);
                            }
                            // This is a signed compare, and the new step is taken only when +0x5C
                            // is strictly greater than 0xE000. A value of exactly 0xE000, or any
                            // negative value, only prepares the argument addresses.
                            c.V1 = e.ReadU32(c.S1 + 0x5C);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
                            c.V0 = 0x0000E000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE000, c.V0, 0U);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                            if (c.V0 == 0)
                            {
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                prev = c.SP;
                                c.A3 = c.SP + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, prev);
                            }
                            else
                            {
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                // Like the +0xB block, this sets +5 to 1 and clears +3, then takes
                                // a new upward step from func_80014754's V0. If the +0xB block
                                // also ran in this call, the +0x64 it wrote is replaced here and
                                // +0x60 is shifted right a second time, a total of ÷16.
                                e.WriteU8(c.S1 + 5, (byte)c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.A1);
                                e.WriteU8(c.S1 + 3, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0U);
                                c.RA = 0x8010B3B8U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                // Adding 0x3FF to negative values before the arithmetic shift by
                                // 10 makes this a signed divide by 1024 that rounds toward zero.
                                // Example: −1500 + 1023 = −477, and −477 >> 10 = −1, while 1500 >>
                                // 10 = 1. The result is negated into +0x64.
                                if ((int)c.V0 < 0)
                                {
                                    prev = c.V0;
                                    c.V0 = c.V0 + 0x3FF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1023, c.V0, prev);
                                }
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 10);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, prev);
                                c.V1 = e.ReadU32(c.S1 + 0x60);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x60, c.V1);
                                prev = c.V0;
                                c.V0 = 0U - c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0U, prev);
                                e.WriteU32(c.S1 + 0x64, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64, c.V0);
                                prev = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, prev);
                                e.WriteU32(c.S1 + 0x60, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x60, c.V1);
                                prev = c.SP;
                                c.A2 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                prev = c.SP;
                                c.A3 = c.SP + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, prev);
                            }
                        }
                        // This is the common state 0 update: +0x58 += +0x60 and +0x5C += +0x64. A0
                        // is reloaded from the stored +0x58, and A1 holds the new +0x5C, so
                        // func_80028638 gets both new values together with the two stack-word
                        // addresses set on every path above.
                        c.V0 = e.ReadU32(c.S1 + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
                        c.V1 = e.ReadU32(c.S1 + 0x60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x60, c.V1);
                        c.A1 = e.ReadU32(c.S1 + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5C, c.A1);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        e.WriteU32(c.S1 + 0x58, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x58, c.V0);
                        c.V0 = e.ReadU32(c.S1 + 0x64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x64, c.V0);
                        c.A0 = e.ReadU32(c.S1 + 0x58);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58, c.A0);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                        e.WriteU32(c.S1 + 0x5C, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 0x5C, c.A1);
                        c.RA = 0x8010B420U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        // The unsigned compare after adding 0x10 covers both bounds at once: it
                        // passes exactly when the signed word lies in −16..256. Example: −17
                        // becomes 0xFFFFFFFF and fails, 256 becomes 0x110 and passes, and 257
                        // becomes 0x111 and fails.
                        c.V0 = e.ReadU32(c.SP + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x10, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                        prev = c.V0;
                        c.V0 = (uint)(c.V0 < 0x111U ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0111, c.V0, prev);
                        if (c.V0 != 0)
                        {
                            // The second word must lie in −16..240. Values below −16 leave
                            // onScreen false even though the upper-bound test is still evaluated;
                            // otherwise the flag becomes true only when the value is below 241.
                            c.V1 = e.ReadU32(c.SP + 0x14);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x14, c.V1);
                            prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < -16 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                prev = c.V1;
                                c.V0 = (uint)((int)c.V1 < 241 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 241, c.V0, prev);
                            }
                            else
                            {
                                prev = c.V1;
                                c.V0 = (uint)((int)c.V1 < 241 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 241, c.V0, prev);
                                if (c.V0 != 0)
                                    onScreen = true;
                            }
                        }
                        // When either range check fails, the object is passed to func_80029498
                        // here, and the +0x54 increment below still runs afterward on the same S1
                        // address.
                        if (!onScreen)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 0x8010B45CU;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029498(c, m);
                        }
                        // +0x54 counts up once per state 0 call, through a 16-bit store that wraps
                        // 0xFFFF to 0, the same as in state 1.
                        c.V0 = e.ReadU16(c.S1 + 0x54);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x54, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        e.WriteU16(c.S1 + 0x54, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x54, c.V0);
                    }
                }
                else
                {
                    // States 2 and up. A0 still holds the state byte, so in state 2 it equals 2,
                    // and the later compare of +5 against A0 selects phase 2 without loading
                    // another constant.
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The byte at +5 selects the state 2 phase. Phase 0 follows a path from
                        // table offsets and moves to phase 1 when +0xA8 runs out. Phase 1 is a
                        // countdown that moves to phase 2. Phase 2 drifts and ends through
                        // release. Values of 3..255 change nothing in state 2.
                        c.V1 = e.ReadU8(c.S1 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if (c.V1 == c.A1)
                        {
                            prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
                            // +0xA8 is decremented every call in phase 1. Only the call where it
                            // reaches 0 does more: it reloads 0x20 and counts +0xA4 up, so each
                            // +0xA4 step takes 0x20 calls.
                            c.V0 = e.ReadU32(c.S1 + 0xA8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xA8, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 - 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                e.WriteU32(c.S1 + 0xA8, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA8, c.V0);
                            }
                            else
                            {
                                e.WriteU32(c.S1 + 0xA8, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA8, c.V0);
                                c.V0 = e.ReadU32(c.S1 + 0xA4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xA4, c.V0);
                                c.V1 = 0x20U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                e.WriteU32(c.S1 + 0xA8, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA8, c.V1);
                                // Once +0xA4 reaches 3 or more (a signed compare), the object is
                                // set up for phase 2. Otherwise only the reload and the count are
                                // kept.
                                prev = c.V0;
                                c.V0 = c.V0 + 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                e.WriteU32(c.S1 + 0xA4, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 3, c.V0, prev);
                                // The word at +0x7C is set to 0x00020001 as a whole. Phase 2 then
                                // reads it back as two halfwords at +0x7C and +0x7E, which it adds
                                // to the +0x64 and +0x60 steps.
                                c.V1 = 0x00020000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                if (c.V0 == 0)
                                {
                                    c.V0 = e.ReadU8(c.S1 + 5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    prev = c.V1;
                                    c.V1 = c.V1 | 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, prev);
                                    e.WriteU32(c.S1 + 0x7C, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x7C, c.V1);
                                    // Incrementing +5 from 1 to 2 switches to phase 2 on the next
                                    // call. The func_80014754 result masked with 0x3F00, minus
                                    // 0x2000, puts +0x8C in −0x2000..0x1F00 in steps of 0x100.
                                    // Example: 0x5A7C & 0x3F00 = 0x1A00, minus 0x2000 gives
                                    // −0x600. +0x94 starts at 0x8000 and +0xA4 at 3.
                                    prev = c.V0;
                                    c.V0 = c.V0 + 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                    e.WriteU8(c.S1 + 5, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                                    c.RA = 0x8010B1D0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    prev = c.V0;
                                    c.V0 = c.V0 & 0x3F00U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3F00, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 - 0x2000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8192, c.V0, prev);
                                    e.WriteU32(c.S1 + 0x8C, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x8C, c.V0);
                                    c.V0 = 0x8000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0x8000, c.V0, 0U);
                                    e.WriteU32(c.S1 + 0x94, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x94, c.V0);
                                    c.V0 = 3U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    e.WriteU32(c.S1 + 0xA4, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // With +5 zero-extended, a signed value below 2 that is not 1 is
                            // exactly 0. If +5 is not below 2, it is compared against the state
                            // byte 2 for phase 2.
                            prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                if (c.V1 == 0U)
                                {
                                    // In phase 0 the step pair moves the base pair +0x7C/+0x8C
                                    // rather than +0x58/+0x5C. The latter pair is then rebuilt
                                    // from the base plus table offsets, so any value stored there
                                    // earlier is overwritten on every call where +0xA8 does not
                                    // run out.
                                    c.V0 = e.ReadU32(c.S1 + 0x7C);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x7C, c.V0);
                                    c.V1 = e.ReadU32(c.S1 + 0x60);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x60, c.V1);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    e.WriteU32(c.S1 + 0x7C, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x7C, c.V0);
                                    c.V0 = e.ReadU32(c.S1 + 0x8C);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x8C, c.V0);
                                    c.V1 = e.ReadU32(c.S1 + 0x64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x64, c.V1);
                                    c.A0 = e.ReadU32(c.S1 + 0xA8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xA8, c.A0);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    e.WriteU32(c.S1 + 0x8C, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x8C, c.V0);
                                    prev = c.A0;
                                    c.V0 = c.A0 - 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -1, c.V0, prev);
                                    if (c.V0 != 0)
                                    {
                                        e.WriteU32(c.S1 + 0xA8, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA8, c.V0);
                                        // The table base is 0x80050000 − 4304 = 0x8004EF30, with
                                        // entries 2 bytes apart. The first index is the low byte
                                        // of the decremented +0xA8. Example: a counter of 0x13
                                        // reads the halfword at base + 0x26.
                                        c.A1 = 0x80050000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                        prev = c.A1;
                                        c.A1 = c.A1 - 4304U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4304, c.A1, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 & 0xFFU;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x00FF, c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                                        lhs = c.V0;
                                        rhs = c.A1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                                        uint address = c.V0;
                                        c.V0 = e.ReadU16(address);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
                                        // The second lookup indexes the same table with the byte
                                        // read back from +0xA8 after the store above. The entry
                                        // doubles as the byte offset, so V1 * 2 + base addresses a
                                        // halfword.
                                        c.V1 = e.ReadU8(c.S1 + 0xA8);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        // Shifting left by 16 and arithmetically right by 16
                                        // sign-extends the entry. Adding the sign bit before the
                                        // shift by 1 halves it toward zero: 0xFFFB (−5) gives −5 +
                                        // 1 = −4, then −2. +0x58 = +0x7C + this half.
                                        prev = c.V0;
                                        c.V0 = c.V0 << 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                                        prev = c.V0;
                                        c.A0 = (uint)((int)c.V0 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
                                        prev = c.V0;
                                        c.V0 = c.V0 >> 31;
                                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, prev);
                                        lhs = c.A0;
                                        rhs = c.V0;
                                        c.A0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                        prev = c.A0;
                                        c.A0 = (uint)((int)c.A0 >> 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, prev);
                                        prev = c.V1;
                                        c.V1 = c.V1 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                                        c.V0 = e.ReadU32(c.S1 + 0x7C);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x7C, c.V0);
                                        lhs = c.V1;
                                        rhs = c.A1;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                                        lhs = c.V0;
                                        rhs = c.A0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                        e.WriteU32(c.S1 + 0x58, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x58, c.V0);
                                        // This is a signed divide by 8 toward zero, using +7
                                        // before the shift for negative values. Example: −20 + 7 =
                                        // −13, and −13 >> 3 = −2. +0x5C = +0x8C + the result.
                                        c.V0 = (uint)(short)e.ReadU16(c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                                        if ((int)c.V0 < 0)
                                        {
                                            prev = c.V0;
                                            c.V0 = c.V0 + 7U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                                        }
                                        prev = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                                        c.V1 = e.ReadU32(c.S1 + 0x8C);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x8C, c.V1);
                                        c.A0 = e.ReadU32(c.S1 + 0x9C);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x9C, c.A0);
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        // +0x9C is decremented every call in which +0xA8 has not
                                        // run out. The call where it reaches 0 reloads 8 and steps
                                        // +0xA4, so +0xA4 advances once every 8 such calls.
                                        prev = c.A0;
                                        c.A0 = c.A0 - 1U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                        e.WriteU32(c.S1 + 0x5C, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
                                        if (c.A0 != 0)
                                        {
                                            e.WriteU32(c.S1 + 0x9C, c.A0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0x9C, c.A0);
                                        }
                                        else
                                        {
                                            e.WriteU32(c.S1 + 0x9C, c.A0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0x9C, c.A0);
                                            // +0xA4 + 1 wraps at 4 (mask 3) when +0xA8 is 32 or
                                            // more, and at 8 (mask 7) otherwise. The unmasked
                                            // store is replaced right away. Example: 7 becomes 8,
                                            // then 0 under either mask, while 2 becomes 3 either
                                            // way.
                                            c.V1 = e.ReadU32(c.S1 + 0xA4);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xA4, c.V1);
                                            c.V0 = 8U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            e.WriteU32(c.S1 + 0x9C, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x9C, c.V0);
                                            c.V0 = e.ReadU32(c.S1 + 0xA8);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xA8, c.V0);
                                            prev = c.V1;
                                            c.V1 = c.V1 + 1U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                            prev = c.V0;
                                            c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, prev);
                                            if (c.V0 == 0)
                                            {
                                                e.WriteU32(c.S1 + 0xA4, c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA4, c.V1);
                                                prev = c.V1;
                                                c.V0 = c.V1 & 3U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, prev);
                                                e.WriteU32(c.S1 + 0xA4, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                            }
                                            else
                                            {
                                                e.WriteU32(c.S1 + 0xA4, c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA4, c.V1);
                                                prev = c.V1;
                                                c.V0 = c.V1 & 7U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 7, c.V0, prev);
                                                e.WriteU32(c.S1 + 0xA4, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When +0xA8 runs out, phase 0 ends. +0xA8 is reloaded
                                        // with 0x32, +0x60, +0x64 and +0xA4 are zeroed, and +0x58
                                        // moves back by +0xAC << 8 (+0xAC = 3 subtracts 0x300).
                                        // The word at +0xB0 is used as an address, and the byte at
                                        // that address + 4 is cleared, so the word must point into
                                        // mapped memory.
                                        e.WriteU32(c.S1 + 0xA8, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA8, c.V0);
                                        c.V1 = e.ReadU32(c.S1 + 0xAC);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xAC, c.V1);
                                        c.V0 = 0x32U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        e.WriteU32(c.S1 + 0xA8, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA8, c.V0);
                                        c.V0 = e.ReadU32(c.S1 + 0x58);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
                                        c.A0 = e.ReadU32(c.S1 + 0xB0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xB0, c.A0);
                                        e.WriteU32(c.S1 + 0x60, 0U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x60, 0U);
                                        e.WriteU32(c.S1 + 0x64, 0U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x64, 0U);
                                        e.WriteU32(c.S1 + 0xA4, 0U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0xA4, 0U);
                                        prev = c.V1;
                                        c.V1 = c.V1 << 8;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        e.WriteU32(c.S1 + 0x58, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x58, c.V0);
                                        e.WriteU8(c.A0 + 4, (byte)0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, 0U);
                                        // +5 goes from 0 to 1, so the next call runs the phase 1
                                        // countdown with the 0x32 just stored in +0xA8.
                                        c.V0 = e.ReadU8(c.S1 + 5);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        prev = c.V0;
                                        c.V0 = c.V0 + 1U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                        e.WriteU8(c.S1 + 5, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                                    }
                                }
                            }
                            else if (c.V1 == c.A0)
                            {
                                // In phase 2, +0x58 moves by twice +0x60 and +0x5C by +0x64. The
                                // step pair itself is then changed below, so the new steps take
                                // effect only on the next call.
                                c.A0 = e.ReadU32(c.S1 + 0x60);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x60, c.A0);
                                c.S0 = e.ReadU16(c.S1 + 0x7E);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S1 + 0x7E, c.S0);
                                c.V0 = e.ReadU32(c.S1 + 0x58);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
                                c.V1 = e.ReadU32(c.S1 + 0x5C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
                                c.A1 = e.ReadU32(c.S1 + 0x64);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x64, c.A1);
                                prev = c.A0;
                                c.A0 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, prev);
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.A1;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                                e.WriteU32(c.S1 + 0x58, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x58, c.V0);
                                e.WriteU32(c.S1 + 0x5C, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
                                c.RA = 0x8010B21CU;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // +0x8C grows by the func_80014754 result masked to 0..2047. Bits
                                // 8–15 of +0x8C, taken by masking with 0xFF00 and shifting right
                                // by 7, give the byte offset of a table halfword. Example: +0x8C =
                                // 0x1234 gives 0x1200 >> 7 = 0x24, which is entry 0x12. S2 keeps
                                // the table base across the second call.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.V1 = e.ReadU32(c.S1 + 0x8C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x8C, c.V1);
                                prev = c.V0;
                                c.V0 = c.V0 & 0x7FFU;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x07FF, c.V0, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                c.V0 = 0x80050000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                prev = c.V0;
                                c.S2 = c.V0 - 4304U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -4304, c.S2, prev);
                                e.WriteU32(c.S1 + 0x8C, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x8C, c.V1);
                                prev = c.V1;
                                c.V1 = c.V1 & 0xFF00U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFF00, c.V1, prev);
                                prev = c.V1;
                                c.V1 = c.V1 >> 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 7, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.S2;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs, rhs);
                                c.V0 = (uint)(short)e.ReadU16(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                                // The entry is divided by 512 toward zero (+0x1FF for negative
                                // values). The result is added to the +0x7E halfword loaded into
                                // S0 before the call and accumulated into +0x60. Example: entry
                                // −1000 gives −489 >> 9 = −1.
                                if ((int)c.V0 < 0)
                                {
                                    prev = c.V0;
                                    c.V0 = c.V0 + 0x1FF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, prev);
                                }
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 9);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, prev);
                                lhs = c.S0;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, lhs, rhs);
                                // The same scheme runs for the second step. S0 is loaded from
                                // +0x7C before the call, and +0x94 accumulates a second masked
                                // result and indexes the same table through S2. S0 and S2 are read
                                // after the call.
                                c.V0 = e.ReadU32(c.S1 + 0x60);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x60, c.V0);
                                c.S0 = e.ReadU16(c.S1 + 0x7C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S1 + 0x7C, c.S0);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                e.WriteU32(c.S1 + 0x60, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x60, c.V0);
                                c.RA = 0x8010B270U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                c.V1 = e.ReadU32(c.S1 + 0x94);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x94, c.V1);
                                prev = c.V0;
                                c.V0 = c.V0 & 0x7FFU;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x07FF, c.V0, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                e.WriteU32(c.S1 + 0x94, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x94, c.V1);
                                prev = c.V1;
                                c.V1 = c.V1 & 0xFF00U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFF00, c.V1, prev);
                                prev = c.V1;
                                c.V1 = c.V1 >> 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 7, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.S2;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs, rhs);
                                c.V0 = (uint)(short)e.ReadU16(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                                if ((int)c.V0 < 0)
                                {
                                    prev = c.V0;
                                    c.V0 = c.V0 + 0x1FF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, prev);
                                }
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 9);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, prev);
                                lhs = c.S0;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                                c.V1 = e.ReadU32(c.S1 + 0x64);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x64, c.V1);
                                c.A0 = e.ReadU32(c.S1 + 0xA8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xA8, c.A0);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                // +0xA8 counts down from 8. At 0 it is reloaded with 8 and +0xA4
                                // is incremented. Once that reaches 8, +0xA4 is set back to 4, so
                                // from the 3 set in phase 1 it cycles 4, 5, 6, 7, 4, and so on.
                                prev = c.A0;
                                c.A0 = c.A0 - 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                e.WriteU32(c.S1 + 0x64, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x64, c.V1);
                                if (c.A0 != 0)
                                {
                                    e.WriteU32(c.S1 + 0xA8, c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0xA8, c.A0);
                                    prev = c.SP;
                                    c.A2 = c.SP + 0x10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                }
                                else
                                {
                                    e.WriteU32(c.S1 + 0xA8, c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0xA8, c.A0);
                                    c.V0 = e.ReadU32(c.S1 + 0xA4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xA4, c.V0);
                                    c.V1 = 8U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    e.WriteU32(c.S1 + 0xA8, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA8, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.V0 + 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                    e.WriteU32(c.S1 + 0xA4, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                    if (c.V0 != 0)
                                    {
                                        prev = c.SP;
                                        c.A2 = c.SP + 0x10;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                    }
                                    else
                                    {
                                        prev = c.SP;
                                        c.A2 = c.SP + 0x10;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                        c.V0 = 4U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        e.WriteU32(c.S1 + 0xA4, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0xA4, c.V0);
                                        prev = c.SP;
                                        c.A2 = c.SP + 0x10;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, prev);
                                    }
                                }
                                // As in state 0, the new +0x58/+0x5C go to func_80028638 in A0/A1,
                                // and the addresses of the two frame words go in A2/A3. The words
                                // are read back after the call.
                                c.A0 = e.ReadU32(c.S1 + 0x58);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58, c.A0);
                                c.A1 = e.ReadU32(c.S1 + 0x5C);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5C, c.A1);
                                prev = c.SP;
                                c.A3 = c.SP + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, prev);
                                c.RA = 0x8010B300U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                // This is the same unsigned two-sided test as in state 0, but
                                // wider: after adding 0x14, a value below 0x129 means the signed
                                // word lies in −20..276. If it fails, release is set without
                                // reading the second word.
                                c.V0 = e.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x10, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 + 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 20, c.V0, prev);
                                prev = c.V0;
                                c.V0 = (uint)(c.V0 < 0x129U ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0129, c.V0, prev);
                                if (c.V0 == 0)
                                {
                                    release = true;
                                }
                                else
                                {
                                    // The second word must lie in −16..240. Below −16, or 241 and
                                    // above, sets release, so the object leaves phase 2 only
                                    // through the single call before the epilogue.
                                    c.V1 = e.ReadU32(c.SP + 0x14);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x14, c.V1);
                                    prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 < -16 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16, c.V0, prev);
                                    if (c.V0 != 0)
                                    {
                                        prev = c.V1;
                                        c.V0 = (uint)((int)c.V1 < 241 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 241, c.V0, prev);
                                        release = true;
                                    }
                                    else
                                    {
                                        prev = c.V1;
                                        c.V0 = (uint)((int)c.V1 < 241 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 241, c.V0, prev);
                                        if (c.V0 == 0)
                                            release = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // State 4 updates the records. The other remaining state bytes (3 and
                        // 5..255) only clear S2, which the epilogue restores anyway.
                        c.V0 = 4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 == c.V0)
                        {
                            // S2 counts records 0..15, and S0 points to the current 8-byte record
                            // at 0x80120000 − 19688 = 0x8011B318. Each record holds four
                            // halfwords, at offsets 0, 2, 4 and 6.
                            c.S2 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                            c.V0 = 0x80120000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.S0 = c.V0 - 19688U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -19688, c.S0, prev);
                            while (true)
                            {
                                // In each pass, interrupts are polled and +0x56 is read fresh.
                                // This method increments +0x56 only after the loop. Below 16, the
                                // halfwords at +0 and +2 move by +4 and +6. At exactly 24, +4 is
                                // reset. At 41 and above, +0 and +2 move by other rules. At
                                // 16..40, except 24, the record is left as it is.
                                Interrupts.Poll(c, m);
                                c.V1 = e.ReadU16(c.S1 + 0x56);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x56, c.V1);
                                prev = c.V1;
                                c.V0 = (uint)(c.V1 < 16U ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x0010, c.V0, prev);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x18;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 != c.V0)
                                    {
                                        prev = c.V1;
                                        c.V0 = (uint)(c.V1 < 41U ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x0029, c.V0, prev);
                                        if (c.V0 == 0)
                                        {
                                            // At 41 and above, the +4 halfword is subtracted from
                                            // +0, with the result kept to 16 bits. The argument
                                            // for rsin is (+0x56 + 4 × record index) << 6.
                                            // Example: counter 50 and record 3 give (50 + 12) × 64
                                            // = 3968.
                                            c.V0 = e.ReadU16(c.S0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                                            c.V1 = e.ReadU16(c.S0 + 4);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = lhs - rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                            e.WriteU16(c.S0, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                                            c.A0 = e.ReadU16(c.S1 + 0x56);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 0x56, c.A0);
                                            prev = c.S2;
                                            c.V0 = c.S2 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, prev);
                                            lhs = c.A0;
                                            rhs = c.V0;
                                            c.A0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                            prev = c.A0;
                                            c.A0 = c.A0 << 6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 6, c.A0, prev);
                                            c.RA = 0x8010B56CU;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            CastlevaniaChronicles_main.rsin(c, m);
                                            c.V1 = e.ReadU16(c.S0 + 2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2, c.V1);
                                            // The rsin result is divided by 2048 toward zero
                                            // (+0x7FF for negative values), and 1 is added
                                            // whatever the sign. The sum is stored into +2.
                                            // Example: −3000 gives −953 >> 11 = −1, so +2 is left
                                            // unchanged overall.
                                            if ((int)c.V0 >= 0)
                                            {
                                                prev = c.V1;
                                                c.V1 = c.V1 + 1U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                            }
                                            else
                                            {
                                                prev = c.V1;
                                                c.V1 = c.V1 + 1U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                                                prev = c.V0;
                                                c.V0 = c.V0 + 0x7FF;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, prev);
                                            }
                                            prev = c.V0;
                                            c.V0 = (uint)((int)c.V0 >> 11);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
                                            lhs = c.V1;
                                            rhs = c.V0;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                                            e.WriteU16(c.S0 + 2, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        prev = c.V1;
                                        c.V0 = (uint)(c.V1 < 41U ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x0029, c.V0, prev);
                                        // At counter 24, +4 is set from the func_80014754 result v
                                        // as v − 2·trunc(v/2) + 1. This is the signed remainder by
                                        // 2, plus one, so the value is 0, 1 or 2. Example: 5 gives
                                        // 2, 4 gives 1, and −3 gives 0.
                                        c.RA = 0x8010B51CU;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        CastlevaniaChronicles_main.func_80014754(c, m);
                                        prev = c.V0;
                                        c.V1 = c.V0 >> 31;
                                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, prev);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
                                        prev = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                                        prev = c.V1;
                                        c.V1 = c.V1 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        prev = c.V0;
                                        c.V0 = c.V0 + 1U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                        e.WriteU16(c.S0 + 4, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x18;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = e.ReadU16(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                                    c.A0 = e.ReadU16(c.S0 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4, c.A0);
                                    c.V1 = e.ReadU16(c.S0 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2, c.V1);
                                    c.A1 = e.ReadU16(c.S0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 6, c.A1);
                                    lhs = c.V0;
                                    rhs = c.A0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                    lhs = c.V1;
                                    rhs = c.A1;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                                    e.WriteU16(c.S0, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                                    e.WriteU16(c.S0 + 2, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 2, c.V1);
                                }
                                // The loop makes exactly 16 passes. The exit test comes before S0
                                // advances, so S0 moves by 8 only between records.
                                prev = c.S2;
                                c.S2 = c.S2 + 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                                prev = c.S2;
                                c.V0 = (uint)((int)c.S2 < 16 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 16, c.V0, prev);
                                if (c.V0 == 0)
                                    break;
                                prev = c.S0;
                                c.S0 = c.S0 + 8U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, prev);
                            }
                            prev = c.S0;
                            c.S0 = c.S0 + 8U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, prev);
                            // +0x56 is incremented once per state 4 call through a 16-bit store.
                            // Release happens on the call where the masked value becomes 0x80: a
                            // counter starting at 0 reaches it on the 128th call, and one above
                            // 0x80 must wrap past 0xFFFF first.
                            c.V0 = e.ReadU16(c.S1 + 0x56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x56, c.V0);
                            c.V1 = 0x80U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            prev = c.V0;
                            c.V0 = c.V0 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                            e.WriteU16(c.S1 + 0x56, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x56, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 & 0xFFFFU;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
                            if (c.V0 == c.V1)
                                release = true;
                        }
                        else
                        {
                            // For the state bytes not handled above, nothing in the object
                            // changes. Only S2 is cleared, and it is reloaded from the frame
                            // before returning.
                            c.S2 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        }
                    }
                }
            }
            // This single call, with the object in A0, serves phase 2 of state 2 and the end of
            // state 4. It runs while the frame still holds the saved registers, so S1 is reloaded
            // correctly afterward.
            if (release)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8010B5BCU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // The saved registers are restored from the same offsets they were stored at. SP is
            // released by exactly 0x28, which balances the prologue on every path, because the
            // method has no other exit.
            c.RA = e.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            c.S2 = e.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            prev = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
    }
}
