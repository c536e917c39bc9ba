/*
 * Runs one update step for the object whose pointer arrives in A0, choosing its work by a signed
 * global word read from 0x800592F8. Below 640 it does nothing; at exactly 640 it resets several
 * object fields, arms a 16-bit countdown at +86 with 256 and calls func_80015C88. Above 640 it
 * either hands the object to func_80029720, when field +92 is at least 28672, or ticks the
 * countdown. On every eighth tick it derives two jittered values from func_80014754 results,
 * claims a free 48-byte entry in an 80-entry table and dispatches to another routine with the
 * object. When Pgxp.CpuTracking is set, each register and memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Uses the MIPS register conventions held in CpuContext: A0 carries the object pointer in,
        /// and S0, RA and SP are the same on return as on entry because they are saved in and
        /// reloaded from a 24-byte stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101584(CpuContext c, IMemory m)
        {
            // The IMemory passed in must actually be a PSMemory, or this cast throws
            // InvalidCastException before any state changes.
            PSMemory memory = (PSMemory)m;
            // 0x80060000 minus 27912 gives 0x800592F8, the global word whose value picks the
            // branch below.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = memory.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
            }
            // The frame layout is fixed: S0 is saved at SP+16 and RA at SP+20, and the epilogue
            // reads both back from these same offsets.
            uint temp_SP = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, temp_SP);
            }
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // From here on, S0 holds the object pointer, and every field offset (+84 to +172) is
            // taken relative to it, including after calls that may reuse A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            uint temp_V1 = c.V1;
            // Signed compare, so the global splits into three cases: less than 640 (including
            // negatives), exactly 640, and greater than 640.
            c.V0 = (uint)((int)c.V1 < 640 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, (short)640, c.V0, temp_V1);
            }
            // These temporaries hold a register's value from before each operation, so the PGXP
            // hooks receive both the old and the new value.
            uint temp_V0;
            uint temp_A0;
            uint temp_V1_2;
            uint temp_V0_2;
            uint temp_A0_2;
            uint temp_V1_3;
            uint temp_V1_4;
            uint temp_V1_5;
            uint temp_V1_6;
            uint temp_V0_3;
            uint temp_V0_4;
            uint temp_V1_7;
            uint temp_V1_8;
            uint temp_V1_9;
            uint temp_V0_5;
            uint temp_V0_6;
            uint temp_A0_3;
            uint temp_A1;
            uint temp_V1_10;
            uint temp_V1_11;
            uint temp_V1_12;
            uint temp_V1_13;
            uint temp_V1_14;
            uint temp_V1_15;
            uint temp_V1_16;
            uint temp_V1_17;
            uint temp_V1_18;
            uint temp_A0_4;
            // Below 640, the only work is saving RA; execution then falls through to the epilogue
            // with the object untouched.
            if (c.V0 != 0u)
            {
                memory.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                }
            }
            else
            {
                // RA is stored on every path, even paths that make no call, so the unconditional
                // reload in the epilogue always reads a value written by this call.
                memory.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                }
                c.V0 = 640u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Only a value greater than 640 reaches here; exactly 640 goes to the reset branch
                // further down.
                if (c.V1 != c.V0)
                {
                    // A0 is zeroed here and nothing on the countdown path changes it, so the first
                    // func_80014754 call below receives A0 = 0.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.V0 = memory.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                    }
                    temp_V1_2 = c.V0;
                    // Signed threshold: if field +92 is 28672 or more, the object is passed to
                    // func_80029720 and the countdown is skipped for this step.
                    c.V0 = (uint)((int)c.V0 < 28672 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, (short)28672, c.V0, temp_V1_2);
                    }
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        // RA is loaded with the return address a native call would leave, so
                        // callees that read or save RA see consistent state.
                        c.RA = 2148537860u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                    else
                    {
                        // The countdown is read zero-extended with ReadU16, so values run from 0
                        // to 65535 and no sign handling applies.
                        c.V0 = memory.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                        }
                        // At zero, the decremented value (0xFFFFFFFF) stays in V0 and is never
                        // stored, so the counter sticks at 0 and later steps keep landing here
                        // until something rewrites +86, such as the 640 branch.
                        if (c.V0 == 0u)
                        {
                            temp_V0_2 = c.V0;
                            c.V0 = temp_V0_2 - 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_V0_2);
                            }
                        }
                        else
                        {
                            temp_V0_3 = c.V0;
                            c.V0 = temp_V0_3 - 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_V0_3);
                            }
                            // The decremented count is written back before it is tested, so each
                            // call consumes exactly one tick.
                            memory.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            }
                            temp_V0_4 = c.V0;
                            c.V0 = temp_V0_4 & 7u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)7, c.V0, temp_V0_4);
                            }
                            // Spawning happens only when the new count is a multiple of 8;
                            // starting from 256, that is at 248, 240 and so on down to 0, which is
                            // 32 spawns.
                            if (c.V0 != 0u)
                            {
                                // On non-spawn ticks the only effect besides the decrement is
                                // leaving 57344 in V0.
                                temp_A0 = 0u;
                                c.V0 = 57344u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, temp_A0);
                                }
                            }
                            else
                            {
                                temp_A0_2 = 0u;
                                c.V0 = 57344u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, temp_A0_2);
                                }
                                // Base values are written first: 57344 at +148 and 26112 at +156.
                                // The jittered copies below are computed from these freshly stored
                                // fields.
                                memory.WriteU32(c.S0 + 148u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                }
                                c.V0 = 26112u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                memory.WriteU32(c.S0 + 156u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                                }
                                c.RA = 2148537916u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // Only the low three bits of func_80014754's V0 result are used,
                                // as a horizontal jitter step.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                temp_V1_3 = c.V0;
                                c.V0 = temp_V1_3 & 7u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)7, c.V0, temp_V1_3);
                                }
                                temp_V1_4 = c.V0;
                                // (r & 7) - 3 gives -3 to 4; for example, r & 7 = 5 gives 2, which
                                // is shifted to 512 and added to 57344 to give 57856.
                                c.V1 = temp_V1_4 - 3u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 2, (short)(-3), c.V1, temp_V1_4);
                                }
                                c.V0 = memory.ReadU32(c.S0 + 148u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                                }
                                temp_V1_5 = c.V1;
                                c.V1 = temp_V1_5 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 8, c.V1, temp_V1_5);
                                }
                                temp_V0_5 = c.V0;
                                temp_V1_6 = c.V1;
                                c.V0 = temp_V0_5 + temp_V1_6;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, temp_V0_5, temp_V1_6);
                                }
                                // +152 ends up as 57344 plus a multiple of 256 from -768 to 1024,
                                // that is, 56576 to 58368.
                                memory.WriteU32(c.S0 + 152u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                                }
                                c.RA = 2148537944u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // A0 is not reset before this second call, so it carries whatever
                                // the first call left in that register.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                temp_V1_7 = c.V0;
                                c.V0 = temp_V1_7 & 3u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)3, c.V0, temp_V1_7);
                                }
                                temp_V1_8 = c.V0;
                                // (r & 3) - 1 gives -1 to 2; shifted left by 8, that is -256 to
                                // 512.
                                c.V1 = temp_V1_8 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 2, (short)(-1), c.V1, temp_V1_8);
                                }
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 0, c.A1);
                                }
                                c.A2 = 255u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                temp_V0 = c.V0;
                                c.A0 = temp_V0 + 11200u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 2, (short)11200, c.A0, temp_V0);
                                }
                                c.V0 = memory.ReadU32(c.S0 + 156u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                                }
                                temp_V1_9 = c.V1;
                                c.V1 = temp_V1_9 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 8, c.V1, temp_V1_9);
                                }
                                temp_V0_6 = c.V0;
                                temp_V1_10 = c.V1;
                                c.V0 = temp_V0_6 + temp_V1_10;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, temp_V0_6, temp_V1_10);
                                }
                                // +160 ends up as 26112 plus that offset, that is, 25856 to 26624;
                                // for example, r & 3 = 0 gives 25856.
                                memory.WriteU32(c.S0 + 160u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                                }
                                // Linear search over 80 entries of 48 bytes starting at
                                // 0x80112BC0, for the first entry whose first byte equals 255, the
                                // value kept in A2. A1 counts the index.
                                bool slotFound = false;
                                while (true)
                                {
                                    // Interrupts are polled once per iteration, so long scans
                                    // still let pending interrupt work run.
                                    Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        // The byte load is not tracked with a value, so the PGXP
                                        // state for V0 is invalidated rather than recorded.
                                        PgxpCpu.Invalidate(2);
                                    }
                                    if (c.V0 == c.A2)
                                    {
                                        // V0 is set to -1 on both exits of an iteration, so that
                                        // it can be compared with the sentinel after the loop.
                                        c.V0 = uint.MaxValue;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        slotFound = true;
                                        break;
                                    }
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    temp_A0_3 = c.A1;
                                    c.A1 = temp_A0_3 + 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_A0_3);
                                    }
                                    temp_A1 = c.A1;
                                    // Signed bound: after index 79 is checked and A1 reaches 80,
                                    // the loop stops without a match.
                                    c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 5, (short)80, c.V0, temp_A1);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    temp_V1_11 = c.A0;
                                    c.A0 = temp_V1_11 + 48u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 4, (short)48, c.A0, temp_V1_11);
                                    }
                                }
                                // When the scan fails, A0 moves one entry past the last one
                                // checked and A1 is set to -1, which makes the comparison below
                                // take the no-slot branch.
                                if (!slotFound)
                                {
                                    temp_V1_12 = c.A0;
                                    c.A0 = temp_V1_12 + 48u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 4, (short)48, c.A0, temp_V1_12);
                                    }
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                // A found index lies between 0 and 79 and so never equals -1. With
                                // no free entry, the step ends with nothing claimed and V0 =
                                // 0x80110000.
                                if (c.A1 == c.V0)
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    temp_V1_13 = c.V0;
                                    c.V0 = temp_V1_13 + 11200u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, (short)11200, c.V0, temp_V1_13);
                                    }
                                    temp_A0_4 = c.A1;
                                    // Entry address = 0x80112BC0 + index * 48, computed as ((index
                                    // << 1) + index) << 4; for example, index 2 gives 6 << 4 = 96.
                                    c.V1 = temp_A0_4 << 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 5, 1, c.V1, temp_A0_4);
                                    }
                                    temp_V1_14 = c.V1;
                                    temp_V1_15 = c.A1;
                                    c.V1 = temp_V1_14 + temp_V1_15;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 5, c.V1, temp_V1_14, temp_V1_15);
                                    }
                                    temp_V1_16 = c.V1;
                                    c.V1 = temp_V1_16 << 4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 3, 4, c.V1, temp_V1_16);
                                    }
                                    temp_V1_17 = c.V1;
                                    temp_V1_18 = c.V0;
                                    c.V1 = temp_V1_17 + temp_V1_18;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, temp_V1_17, temp_V1_18);
                                    }
                                    // The entry's first byte is overwritten with 80, which is no
                                    // longer 255, so later scans skip this entry.
                                    c.V0 = 80u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    memory.WriteU8(c.V1, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        // Because this byte store is not tracked, the PGXP shadow
                                        // for that memory is invalidated.
                                        PgxpCpu.InvalidateMem(c.V1, c.V0);
                                    }
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    c.RA = 2148538068u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // Indirect call through the dispatcher by guest address, with
                                    // A0 = object. A1 still holds the claimed index and V1 its
                                    // entry address when the target runs.
                                    Dispatcher.Call(c, m, 2148535112u);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Exactly-640 branch: it resets the object's state and reloads the countdown,
                    // then calls func_80015C88 with A0 = 0.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
                    }
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    memory.WriteU32(c.S0 + 100u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    }
                    // +172 is read before any of the stores below, and the read value is later
                    // rewritten with bit 128 set, so its other bits are kept.
                    c.V0 = memory.ReadU32(c.S0 + 172u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                    }
                    c.V1 = 256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // +132 is cleared with a word write and +84 with a halfword write, each using
                    // register 0 as the source.
                    memory.WriteU32(c.S0 + 132u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                    }
                    memory.WriteU16(c.S0 + 84u, (ushort)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    // Storing 256 in +86 restarts the countdown used by the greater-than-640
                    // branch and frees it from the stuck-at-zero state.
                    memory.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    }
                    temp_V1 = c.V0;
                    c.V0 = temp_V1 | 128u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, (ushort)128, c.V0, temp_V1);
                    }
                    memory.WriteU32(c.S0 + 172u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                    }
                    c.RA = 2148537824u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
            // Every branch falls through to this point: RA and S0 are reloaded from SP+20 and
            // SP+16, and the 24-byte frame is released, which puts SP back to its entry value.
            c.RA = memory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint temp_SP_2 = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, temp_SP_2);
            }
        }
    }
}
