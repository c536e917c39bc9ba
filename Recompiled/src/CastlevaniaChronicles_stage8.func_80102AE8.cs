/*
 * Runs one step of a state machine for the structure whose address arrives in A0. The state is the
 * byte at offset 5, and the step updates signed words at offsets 88, 92, 96, 100 and 116. States 0
 * to 3 first call func_80027134 and do nothing more if it returns -1. State 1 moves to 2 once the
 * word at +88 is near a global word. State 2 counts calls in +116, then adds a growing step from
 * +100 to +92 until +92 passes a limit, makes a burst of calls and moves to 3. State 4 moves +88
 * and +92 each call and, on passing the same limit, reverses and halves +100 and moves to 5. S0,
 * S1 and RA are kept in a 32-byte stack frame for the whole call, and each register or memory
 * operation is mirrored to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Follows the MIPS calling convention on the CpuContext registers. The argument comes in
        /// A0, and S0, S1 and RA hold the same values on return as on entry. No result is returned
        /// on purpose: V0 holds whatever the last step left in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102AE8(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory at run time. Any other
            // implementation throws InvalidCastException here, before any register or stack
            // change.
            PSMemory memory = (PSMemory)m;
            uint temp_t5;
            uint temp_t8;
            uint temp_v0_13;
            uint temp_v0_2;
            uint temp_v1_5;
            // Set only when func_80027134 returns -1 for a state below 4. It sends control
            // straight to the epilogue, so no field of the structure is touched.
            bool skipState = false;

            // Opens a 32-byte frame. Slots +16, +20 and +24 receive S0, S1 and RA, and the
            // epilogue reads the same three slots back. The layout must stay in step on both ends.
            uint sp_original = c.SP;
            c.SP = c.SP - 32u;

            // Each such block hands PgxpCpu the destination and source register numbers together
            // with the new and old values. The plain arithmetic next to it is what changes
            // CpuContext; the tracking call only mirrors it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-32, c.SP, sp_original);
            }

            // S1 and S0 are overwritten below and RA is overwritten by every call. Their entry
            // values have to be saved now so the caller gets them back at the end.
            memory.WriteU32(c.SP + 20u, c.S1);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }

            // The structure pointer is moved into S1 because A0 is reloaded with constants before
            // several calls. S1 keeps it across the calls to func_80027134, func_80029658 and the
            // others.
            c.S1 = c.A0;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }

            memory.WriteU32(c.SP + 24u, c.RA);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }

            memory.WriteU32(c.SP + 16u, c.S0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // Reads the one-byte state. It is zero-extended, so V0 lies in 0 to 255.
            c.V0 = memory.ReadU8(c.S1 + 5u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint tmp_176 = c.V0;
            // An unsigned test, so only states 0, 1, 2 and 3 take the early call below. State 4
            // makes its own call to func_80027134 later, after moving the structure.
            c.V0 = c.V0 < 4u ? 1u : 0u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, tmp_176);
            }

            if (c.V0 != 0u)
            {
                // Loading RA with the address right after the call reproduces the jump-and-link.
                // Callees that read or save RA see the same value as on the original machine.
                c.RA = 0x80102B18;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // A0 still holds the structure pointer here, since nothing has changed it since
                // entry. So func_80027134 receives the same structure.
                func_80027134(c, m);
                c.V1 = unchecked((uint)(-1));

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }

                // A result of -1, 0xFFFFFFFF, ends the step with no change to the structure. Any
                // other result lets the state handling below run.
                skipState = c.V0 == c.V1;
            }

            if (!skipState)
            {
                // The state is read again instead of reusing V0, because V0 now holds the
                // comparison result or the callee's return value. S0 keeps this state for the rest
                // of the call.
                c.S0 = memory.ReadU8(c.S1 + 5u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(16);
                }

                c.V0 = 1u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Both tests are taken from S0 before any branch. isState1 picks state 1, and V0
                // below tells whether the state is under 2, which separates state 0 from states 2
                // and up.
                bool isState1 = c.S0 == c.V0;

                uint tmp_177 = c.S0;
                c.V0 = (int)c.S0 < 2 ? 1u : 0u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 16, (short)2, c.V0, tmp_177);
                }

                // State 1: compares the word at +88 with a global word and moves to state 2 when
                // they are close.
                if (isState1)
                {
                    c.V0 = 0x80060000u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = memory.ReadU32(c.S1 + 88u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                    }

                    // 0x80060000 - 22520 gives 0x8005A808, the address of the global word that +88
                    // is compared against.
                    uint address = c.V0 - 22520u;
                    c.V0 = memory.ReadU32(address);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, address, c.V0);
                    }

                    temp_t5 = c.V1;
                    temp_v0_2 = c.V0;
                    // The difference is taken with wraparound, so operands of large magnitude and
                    // opposite sign can overflow before the sign test.
                    c.V1 = temp_t5 - temp_v0_2;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, temp_t5, temp_v0_2);
                    }

                    // Turns the difference into its absolute value by negating it when it is
                    // negative. For example, 1000 - 6000 = -5000 becomes 5000.
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V1;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 3, c.V0);
                        }

                        uint tmp_178 = 0u;
                        uint tmp_179 = c.V0;
                        c.V0 = tmp_178 - tmp_179;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 0, 2, c.V0, tmp_178, tmp_179);
                        }
                    }
                    else
                    {
                        c.V0 = c.V1;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 3, c.V0);
                        }
                    }

                    // Adding 255 before the arithmetic shift makes the division by 256 round
                    // toward zero. After the absolute value this can only happen for 0x80000000,
                    // whose negation stays negative.
                    if ((int)c.V0 < 0)
                    {
                        uint tmp_180 = c.V0;
                        c.V0 = c.V0 + 255u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_180);
                        }
                    }

                    uint tmp_181 = c.V0;
                    // The arithmetic shift divides by 256. For the difference of 5000 it gives 19.
                    c.V0 = (uint)((int)c.V0 >> 8);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, tmp_181);
                    }

                    uint tmp_182 = c.V0;
                    // The threshold of 32 means an absolute difference below 32 × 256 = 8192. The
                    // 5000 example passes, but a difference of 9000 gives 35 and keeps the state
                    // at 1.
                    c.V0 = (int)c.V0 < 32 ? 1u : 0u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, (short)32, c.V0, tmp_182);
                    }

                    if (c.V0 != 0u)
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // Only the low byte of V0 is stored, so the state becomes 2. The next call
                        // takes the state 2 path.
                        memory.WriteU8(c.S1 + 5u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                else if (c.V0 != 0u)
                {
                    // Reached for state 0, the only byte value below 2 other than 1. It changes
                    // nothing in the structure.
                    c.V0 = 2u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // State 2: counts calls in +116 and, from the 17th on, adds a growing step to
                    // +92.
                    if (c.S0 == c.V0)
                    {
                        c.V0 = 4u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // The counter at +116 is read, incremented and written back on every call
                        // in state 2. The first call therefore sees 1.
                        c.V0 = memory.ReadU32(c.S1 + 116u);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                        }

                        uint tmp_183 = c.V0;
                        c.V0 = c.V0 + 1u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp_183);
                        }

                        memory.WriteU32(c.S1 + 116u, c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        }

                        uint tmp_184 = c.V0;
                        // The step is applied only once the new count is 17 or more. Counts 1 to
                        // 16 skip straight to the check on +116 further down.
                        c.V0 = (int)c.V0 < 17 ? 1u : 0u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 2, (short)17, c.V0, tmp_184);
                        }

                        if (c.V0 == 0u)
                        {
                            // Loads the step at +100 and the value at +92. The step grows by 128,
                            // and +92 then takes the new step, so the step is added after it
                            // grows. For example, with +100 = 0 and +92 = 1000: +100 becomes 128
                            // and +92 becomes 1128.
                            c.V1 = memory.ReadU32(c.S1 + 100u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S1 + 100u, c.V1);
                            }

                            c.V0 = memory.ReadU32(c.S1 + 92u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                            }

                            temp_t8 = c.V1;
                            c.V1 = c.V1 + 128u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, (short)128, c.V1, temp_t8);
                            }

                            temp_v0_13 = c.V0;
                            temp_v1_5 = c.V1;
                            c.V0 = temp_v0_13 + temp_v1_5;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_13, temp_v1_5);
                            }

                            // The new step is stored before the sign test. +100 is updated
                            // whichever way the branch below goes.
                            memory.WriteU32(c.S1 + 100u, c.V1);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
                            }

                            // Both branches store the same sum to +92. Only the copy in V0, used
                            // for the limit test, gets the +255 bias that makes the shift round
                            // toward zero when negative.
                            if ((int)c.V0 >= 0)
                            {
                                memory.WriteU32(c.S1 + 92u, c.V0);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                                }
                            }
                            else
                            {
                                memory.WriteU32(c.S1 + 92u, c.V0);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                                }

                                uint tmp_185 = c.V0;
                                c.V0 = c.V0 + 255u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_185);
                                }
                            }

                            uint tmp_186 = c.V0;
                            // Divides the new +92 by 256. For example, 57700 gives 225 and 57500
                            // gives 224.
                            c.V0 = (uint)((int)c.V0 >> 8);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 8, c.V0, tmp_186);
                            }

                            uint tmp_187 = c.V0;
                            // The limit of 225 means +92 has reached 225 × 256 = 57600 or more.
                            // Only then do the burst of calls and the switch to state 3 happen.
                            c.V0 = (int)c.V0 < 225 ? 1u : 0u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, (short)225, c.V0, tmp_187);
                            }

                            if (c.V0 == 0u)
                            {
                                // func_80015C88 is called once with 21 in A0, before the loop
                                // below.
                                c.A0 = 21u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }

                                c.RA = 0x80102BEC;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }

                                func_80015C88(c, m);
                                // S0 no longer needs the state value, because this branch ends by
                                // writing state 3. It is reused as the loop counter, and its entry
                                // value stays safe in the frame.
                                c.S0 = 0u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(16, 0, c.S0);
                                }

                                c.A0 = 158u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }

                                // Calls func_80029658 ten times with A0 = 158, A1 = word at +88
                                // and A2 = word at +92. A3 runs from 128 to 137, since it is
                                // computed before S0 is incremented.
                                while (true)
                                {
                                    // Interrupts.Poll is called at the top of each pass, before
                                    // any of the loop's register work.
                                    Interrupts.Poll(c, m);

                                    uint tmp_188 = c.S0;
                                    c.A3 = c.S0 + 128u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(7, 16, (short)128, c.A3, tmp_188);
                                    }

                                    // +88 and +92 are read again on each pass rather than once.
                                    // Any change func_80029658 makes to them shows up in the next
                                    // call's arguments.
                                    c.A1 = memory.ReadU32(c.S1 + 88u);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                                    }

                                    c.A2 = memory.ReadU32(c.S1 + 92u);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
                                    }

                                    uint tmp_189 = c.S0;
                                    // S0 is incremented before the call and tested after it. This
                                    // relies on func_80029658 preserving S0, as callee-saved
                                    // registers are preserved under the convention.
                                    c.S0 = c.S0 + 1u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(16, 16, (short)1, c.S0, tmp_189);
                                    }

                                    c.RA = 0x80102C08;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }

                                    func_80029658(c, m);

                                    uint tmp_190 = c.S0;
                                    c.V0 = (int)c.S0 < 10 ? 1u : 0u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 16, (short)10, c.V0, tmp_190);
                                    }

                                    // Leaves once S0 reaches 10, after exactly ten calls. A0 is
                                    // set back to 158 for the next pass because the callee may not
                                    // keep argument registers.
                                    if (c.V0 == 0u) break;
                                    c.A0 = 158u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }
                                }

                                // A0 is set to 158 and then to 143 at once. Only 143 reaches
                                // func_8002851C.
                                c.A0 = 158u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }

                                c.A0 = 143u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }

                                c.RA = 0x80102C1C;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }

                                func_8002851C(c, m);
                                // -1 is the result that triggers the extra call below. Any other
                                // return value only leads to the state write.
                                c.V1 = unchecked((uint)(-1));

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }

                                // If func_8002851C returns anything but -1, only the state is set.
                                // If it returns -1, func_80029658 is also called with A0 = 143 and
                                // A1, A2, A3 all zero.
                                if (c.V0 != c.V1)
                                {
                                    c.V0 = 3u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 3u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    c.A0 = 143u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }

                                    c.A1 = 0u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }

                                    c.A2 = c.A1;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 5, c.A2);
                                    }

                                    c.A3 = c.A1;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(7, 5, c.A3);
                                    }

                                    c.RA = 0x80102C3C;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }

                                    func_80029658(c, m);
                                    c.V0 = 3u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }

                                // Both paths leave 3 in V0, so the state byte becomes 3 after the
                                // burst.
                                memory.WriteU8(c.S1 + 5u, (byte)c.V0);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                }
                            }
                        }

                        // Runs on every state 2 call, whether or not the step above was applied.
                        // The counter is re-read from memory because V0 and V1 were reused above.
                        c.V1 = memory.ReadU32(c.S1 + 116u);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                        }

                        uint tmp_192 = c.V1;
                        // Only counts 1 to 7 take the push below. Counts of 8 or more leave +92
                        // unchanged here.
                        c.V0 = (int)c.V1 < 8 ? 1u : 0u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)8, c.V0, tmp_192);
                        }

                        if (c.V0 == 0u)
                        {
                            c.V0 = 7u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 7u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            uint tmp_193 = c.V0;
                            uint tmp_194 = c.V1;
                            // The push is (7 - count) × 256. For example, count 3 gives 4 × 256 =
                            // 1024 added to +92, and count 7 adds nothing.
                            c.V0 = tmp_193 - tmp_194;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 2, 3, c.V0, tmp_193, tmp_194);
                            }

                            c.V1 = memory.ReadU32(c.S1 + 92u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                            }

                            uint tmp_195 = c.V0;
                            c.V0 = c.V0 << 8;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 8, c.V0, tmp_195);
                            }

                            uint tmp_196 = c.V1;
                            uint tmp_197 = c.V0;
                            c.V1 = tmp_196 + tmp_197;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, tmp_196, tmp_197);
                            }

                            // The pushed value goes back to +92. Over counts 1 to 7 this adds
                            // 6+5+4+3+2+1+0 = 21 × 256 = 5376 in total.
                            memory.WriteU32(c.S1 + 92u, c.V1);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 4u;

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // State 4: moves +88 and +92 each call, then checks the same +92 limit of
                        // 225 as state 2.
                        if (c.S0 == c.V0)
                        {
                            // A0 is loaded with the structure pointer now, for the func_80027134
                            // call further down. The register stays unchanged until that call.
                            c.A0 = c.S1;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }

                            c.V0 = memory.ReadU32(c.S1 + 100u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                            }

                            c.A1 = memory.ReadU32(c.S1 + 96u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.S1 + 96u, c.A1);
                            }

                            c.V1 = memory.ReadU32(c.S1 + 92u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                            }

                            uint tmp_198 = c.V0;
                            // The step at +100 grows by 64 and is stored. It is then re-read into
                            // A2, so +92 takes the new step, while +88 takes the word at +96.
                            c.V0 = c.V0 + 64u;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)64, c.V0, tmp_198);
                            }

                            memory.WriteU32(c.S1 + 100u, c.V0);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                            }

                            c.V0 = memory.ReadU32(c.S1 + 88u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                            }

                            c.A2 = memory.ReadU32(c.S1 + 100u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(6, c.S1 + 100u, c.A2);
                            }

                            uint tmp_199 = c.V0;
                            uint tmp_200 = c.A1;
                            c.V0 = tmp_199 + tmp_200;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 5, c.V0, tmp_199, tmp_200);
                            }

                            uint tmp_201 = c.V1;
                            uint tmp_202 = c.A2;
                            c.V1 = tmp_201 + tmp_202;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 6, c.V1, tmp_201, tmp_202);
                            }

                            // +88 and +92 are written back only after both sums are formed. Each
                            // sum uses the value loaded before either store.
                            memory.WriteU32(c.S1 + 88u, c.V0);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                            }

                            memory.WriteU32(c.S1 + 92u, c.V1);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                            }

                            c.RA = 0x80102CA0;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }

                            // func_80027134 is called after the movement with the structure in A0.
                            // If it returns -1, func_80029498 is called on the same structure.
                            func_80027134(c, m);
                            c.V1 = unchecked((uint)(-1));

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }

                            if (c.V0 == c.V1)
                            {
                                c.A0 = c.S1;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, c.A0);
                                }

                                c.RA = 0x80102CB4;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }

                                func_80029498(c, m);
                            }

                            // The state is read again and the limit check below runs only if it
                            // still equals 4, held in S0. So if either call changed the state, the
                            // reversal is skipped.
                            c.V0 = memory.ReadU8(c.S1 + 5u);

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }

                            if (c.V0 == c.S0)
                            {
                                c.V0 = memory.ReadU32(c.S1 + 92u);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                                }

                                // Adds 255 when +92 is negative so that the shift by 8 rounds
                                // toward zero. For example, -300 gives -45 and then 0, rather than
                                // -2.
                                if ((int)c.V0 < 0)
                                {
                                    uint tmp_203 = c.V0;
                                    c.V0 = c.V0 + 255u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_203);
                                    }
                                }

                                uint tmp_204 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 8, c.V0, tmp_204);
                                }

                                uint tmp_205 = c.V0;
                                // The same limit of 225 × 256 = 57600 as in state 2. Below it,
                                // only A0 is set and nothing else changes.
                                c.V0 = (int)c.V0 < 225 ? 1u : 0u;

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 2, (short)225, c.V0, tmp_205);
                                }

                                if (c.V0 != 0u)
                                {
                                    c.A0 = c.S1;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = c.S1;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }

                                    c.V0 = memory.ReadU32(c.S1 + 100u);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                                    }

                                    uint tmp_206 = c.V0;
                                    // Halves the step with an arithmetic shift and negates it. For
                                    // example, +100 = 768 becomes -384, and an odd value such as
                                    // 769 also becomes -384.
                                    c.V0 = (uint)((int)c.V0 >> 1);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(2, 2, 1, c.V0, tmp_206);
                                    }

                                    uint tmp_207 = 0u;
                                    uint tmp_208 = c.V0;
                                    c.V0 = tmp_207 - tmp_208;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, tmp_207, tmp_208);
                                    }

                                    memory.WriteU32(c.S1 + 100u, c.V0);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                                    }

                                    c.RA = 0x80102D00;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }

                                    // After the reversal, func_80029498 is called with the
                                    // structure in A0 and the state is set to 5. Later calls then
                                    // fall through to the branch that does nothing.
                                    func_80029498(c, m);
                                    c.V0 = 5u;

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    memory.WriteU8(c.S1 + 5u, (byte)c.V0);

                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any state other than 0, 1, 2 and 4 reaches here, which includes 3
                            // and 5. It only loads A0 with the structure pointer and changes no
                            // memory.
                            c.A0 = c.S1;

                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                        }
                    }
                }
            }

            // Restores RA, S1 and S0 from the same slots the prologue used. The caller sees its
            // own values whichever branch ran.
            c.RA = memory.ReadU32(c.SP + 24u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }

            c.S1 = memory.ReadU32(c.SP + 20u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + 16u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint tmp_191 = c.SP;
            // Frees the 32-byte frame, so SP matches its value on entry.
            c.SP = c.SP + 32u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp_191);
            }
        }
    }
}
