/*
 * Two routines update state kept in emulated memory through the CPU context c. Each register or
 * memory change is mirrored to the PGXP tracker when Pgxp.CpuTracking is on. func_80103118_ending
 * works on a record addressed by S0. It stores a value, adds a step at +100 into a position at
 * +92, and hands S1 and S0 to func_80102804. It then advances a 16-bit index at +84 from a table
 * of 3-byte entries chosen by the word at +140, and pops a 32-byte frame it never pushes.
 * func_80103328 counts down a halfword and, on reaching zero, ages up to 27 byte slots whose bits
 * are set in a mask word, clearing the mask once a second counter runs out.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Works on the record at S0 and returns with S0, S1 and RA reloaded from SP+16, SP+20 and
        /// SP+24 and SP raised by 32, so it must be entered with that frame already laid out. Its
        /// calls to func_80029720 and func_80102804 receive the context as is, with A0/A1 set just
        /// before and RA holding the return address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103118_ending(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // func_80103118
            memory.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            }
            
            uint rawV0 = c.V0;
            // Masking to 16 bits means, for example, that V0 = 65536 counts as zero here and takes
            // the else branch.
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 65535, c.V0, rawV0);
            }
            // V0 ends as 8 on both paths; the branch only decides whether the word at +100 is also
            // reset.
            if (c.V0 != 0)
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Only a zero halfword resets the step word at +100 to 8.
                memory.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                }
            }
            // The index at +84 is read back zero-extended, so any halfword of 4 or more, including
            // 0xFFFF, takes the flag path below.
            c.V0 = memory.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            }
            uint indexValue = c.V0;
            // Unsigned compare: an index of 3 gives 1, while 4 or 65535 gives 0.
            c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, 4, c.V0, indexValue);
            }
            // flagWritten records that the byte at +5 was just set from 0 to 1. In that case the
            // position update below is skipped for this call; an index below 4, or a byte already
            // nonzero, falls through to it.
            bool flagWritten = false;
            if (c.V0 == 0)
            {
                // Zero-extended byte read; PGXP keeps no tracked value for it, so the register is
                // invalidated.
                c.V0 = memory.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    {
                        memory.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        }
                    }
                    flagWritten = true;
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            if (!flagWritten)
            {
                // While the signed word at +92 is below 28672, the word at +100 grows by one per
                // call. Once +92 reaches 28672 or more, func_80029720 is called with A0 = S0
                // instead and +100 is left as is.
                c.V0 = memory.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                }
                uint position = c.V0;
                // Signed compare, so a negative word at +92 also counts as below 28672.
                c.V0 = (uint)((int)c.V0 < 28672 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, 28672, c.V0, position);
                }
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.S0 + 100);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 100, c.V0);
                    }
                    uint counterValue = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 1, c.V0, counterValue);
                    }
                    memory.WriteU32(c.S0 + 100, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    }
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    // RA is loaded with the address execution would return to, which is what the
                    // called routine sees in c.RA.
                    c.RA = 2148545128u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            }
            // A0 = S1 and A1 = S0 are the arguments for func_80102804 below; nothing in between
            // changes them.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.V0 = memory.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            }
            c.V1 = memory.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 100, c.V1);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            uint sumLeft = c.V0;
            uint sumRight = c.V1;
            // Adds the step at +100 into +92 on every path, after the update above. For example,
            // +92 = 1000 and +100 = 9 gives 1009 stored back; the addition wraps at 32 bits.
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLeft, sumRight);
            }
            memory.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            }
            c.RA = 2148545156u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80102804 runs after +92 has been updated, so it sees the new position; the code
            // after it keeps using S0 as the record base.
            func_80102804(c, m);
            c.A0 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 140, c.A0);
            }
            uint stateValue = c.A0;
            // The word at +140 selects a table entry. Signed values below 2, including negatives,
            // skip the table step and leave only V1 = A0 * 2.
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 2, c.V0, stateValue);
            }
            if (c.V0 != 0)
            {
                uint shiftSource = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 1, c.V1, shiftSource);
                }
            }
            else
            {
                uint shiftSource = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 1, c.V1, shiftSource);
                }
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tableBase = c.V0;
                // The entry address is table base + A0*2 + A0, so entries are 3 bytes: byte 0 is
                // compared with the new index, byte 1 is a tick limit, and byte 2 is the index to
                // store. For example, A0 = 3 gives offset 9, so the entry starts 9 bytes past the
                // base.
                c.V0 = c.V0 + 29684u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 29684, c.V0, tableBase);
                }
                uint addLeft = c.V1;
                uint addRight = c.A0;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 4, c.V1, addLeft, addRight);
                }
                uint entryOffset = c.V1;
                uint entryBase = c.V0;
                c.A0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 3, 2, c.A0, entryOffset, entryBase);
                }
                c.V0 = memory.ReadU8(c.A0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.A1 = 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                // A tick limit of 255 leaves the entry inert: the counter and the index are not
                // touched.
                if (c.V0 != c.A1)
                {
                    c.V1 = memory.ReadU32(c.S0 + 132);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + 132, c.V1);
                    }
                    // The tick counter at +132 grows by one per call, and the index advances once
                    // the limit is below the new count. With a limit of 4 the counter goes 1, 2,
                    // 3, 4, and on the fifth call 4 < 5 triggers, so each step lasts five calls.
                    uint tickCount = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 1, c.V1, tickCount);
                    }
                    memory.WriteU32(c.S0 + 132, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S0 + 132, c.V1);
                    }
                    c.V0 = memory.ReadU8(c.A0 + 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    uint compareLeft = c.V0;
                    uint compareRight = c.V1;
                    // Signed compare of the zero-extended limit against the counter, so a counter
                    // that has gone negative never triggers.
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, compareLeft, compareRight);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU16(c.S0 + 84);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                        }
                        // Resets the tick counter before moving the index, so the next step counts
                        // from zero.
                        memory.WriteU32(c.S0 + 132, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.S0 + 132, 0u);
                        }
                        uint oldIndex = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 1, c.V0, oldIndex);
                        }
                        // Index + 1 is stored as 16 bits, so 0xFFFF wraps to 0; the compare below
                        // uses the same masked value.
                        memory.WriteU16(c.S0 + 84, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                        }
                        c.V1 = memory.ReadU8(c.A0 + 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        uint indexWide = c.V0;
                        c.V0 = c.V0 & 65535;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 65535, c.V0, indexWide);
                        }
                        // When the new index equals byte 0 of the entry, byte 2 replaces it. The
                        // write happens on both branches, so a byte 2 of 255 stores 255 into +84
                        // and also calls func_80029720 with A0 = S0.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = memory.ReadU8(c.A0 + 2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 != c.A1)
                            {
                                memory.WriteU16(c.S0 + 84, (ushort)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                                }
                            }
                            else
                            {
                                memory.WriteU16(c.S0 + 84, (ushort)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                                }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2148545300u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80029720(c, m);
                            }
                        }
                    }
                }
            }
            // Restores the saved registers and pops 32 bytes; this must follow every use of S0
            // above, since S0 is overwritten here.
            c.RA = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint oldSp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
            }
        }

        /// <summary>
        /// Runs a two-level countdown held in halfwords at base+15104 (outer total) and base+15106
        /// (inner, reached as A0+2), where base is the constant loaded into A3. Each call
        /// decrements the inner count, and the body runs only when it reaches zero. The body sets
        /// the inner count to 1, decrements the outer total, and applies the low 27 bits of the
        /// mask word at base+15112 to two byte tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103328(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.A3 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }
            c.A0 = c.A3 + 15104u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 7, 15104, c.A0, c.A3);
            }
            c.V0 = memory.ReadU16(c.A0 + 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 + 2, c.V0);
            }
            uint oldCount = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, c.V0, oldCount);
            }
            memory.WriteU16(c.A0 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 2, c.V0);
            }
            uint countWide = c.V0;
            // Shifting left by 16 tests only the low 16 bits of the decremented value. An inner
            // count of 1 becomes 0 and starts the body, while 0 wraps to 0xFFFF and does not.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 16, c.V0, countWide);
            }
            // A2 = 1 is set on both paths; in the body it is the bit tested for slot 0, and it
            // doubles for each later slot.
            if (c.V0 != 0)
            {
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
            }
            else
            {
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                // A1 is the slot index, T1 points at the first byte table at base+15072 and T0 at
                // the second at base+15040; T2 holds the base used to read the mask word.
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.T2 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(10, c.T2);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint t1Base = c.V0;
                c.T1 = c.V0 + 15072u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(9, 2, 15072, c.T1, t1Base);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint t0Base = c.V0;
                c.T0 = c.V0 + 15040u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 2, 15040, c.T0, t0Base);
                }
                c.V0 = memory.ReadU16(c.A3 + 15104);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A3 + 15104, c.V0);
                }
                c.V1 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 6, c.V1);
                }
                // Setting the inner count to 1 makes the next call decrement it straight back to
                // zero, so once it has run out the body runs on every later call.
                memory.WriteU16(c.A0 + 2, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.A0 + 2, c.V1);
                }
                uint oldTotal = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -1, c.V0, oldTotal);
                }
                // The outer total is decremented here and read back after the loop to decide
                // whether to clear the mask.
                memory.WriteU16(c.A3 + 15104, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A3 + 15104, c.V0);
                }
                while (true)
                {
                    // Poll is called on each pass before the mask word is read, giving the
                    // imported interrupt handling a chance to run. The mask is reloaded from
                    // memory on every pass rather than held in a register.
                    Poll(c, m);
                    c.V0 = memory.ReadU32(c.T2 + 15112);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.T2 + 15112, c.V0);
                    }
                    uint maskSource = c.V0;
                    uint bitMask = c.A2;
                    c.V0 = c.V0 & c.A2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 6, c.V0, maskSource, bitMask);
                    }
                    // A clear bit leaves both tables untouched for this slot; A0 is computed on
                    // both branches but only used when the bit is set.
                    if (c.V0 == 0)
                    {
                        uint slotIndex = c.A1;
                        uint slotBase = c.T1;
                        c.A0 = c.A1 + c.T1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 5, 9, c.A0, slotIndex, slotBase);
                        }
                    }
                    else
                    {
                        uint slotIndex = c.A1;
                        uint slotBase = c.T1;
                        c.A0 = c.A1 + c.T1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 5, 9, c.A0, slotIndex, slotBase);
                        }
                        // The slot byte is read twice: once sign-extended for the compare and once
                        // zero-extended for the increment.
                        c.V0 = (uint)(sbyte)memory.ReadU8(c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        c.V1 = memory.ReadU8(c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        uint slotValue = c.V0;
                        // Signed compare: values 0 to 15 are incremented and 16 to 127 stay put. A
                        // byte with its top bit set reads as negative, so it is incremented too;
                        // for example, 0xFF becomes 0x00.
                        c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 2, 16, c.V0, slotValue);
                        }
                        if (c.V0 == 0)
                        {
                            uint oldSlot = c.V1;
                            c.V0 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 3, 1, c.V0, oldSlot);
                            }
                        }
                        else
                        {
                            uint oldSlot = c.V1;
                            c.V0 = c.V1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 3, 1, c.V0, oldSlot);
                            }
                            memory.WriteU8(c.A0, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.A0, c.V0);
                            }
                        }
                        // For every set bit, the matching byte in the second table is cleared,
                        // whether or not the first table's byte was incremented.
                        uint clearIndex = c.A1;
                        uint clearBase = c.T0;
                        c.V0 = c.A1 + c.T0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 5, 8, c.V0, clearIndex, clearBase);
                        }
                        memory.WriteU8(c.V0, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0, 0);
                        }
                    }
                    uint oldIndex = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, oldIndex);
                    }
                    uint nextIndex = c.A1;
                    // The loop runs for A1 = 0 through 26, 27 passes in all, and the bit tested
                    // for slot n is 1 << n.
                    c.V0 = (uint)((int)c.A1 < 27 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 27, c.V0, nextIndex);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint oldBit = c.A2;
                    c.A2 = c.A2 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(6, 6, 1, c.A2, oldBit);
                    }

                }
                uint lastBit = c.A2;
                c.A2 = c.A2 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 6, 1, c.A2, lastBit);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address = c.V0 + 15104;
                // The outer total is read back sign-extended; only exactly zero triggers the
                // clear.
                c.V0 = (uint)(short)memory.ReadU16(address);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address, c.V0);
                }
                if (c.V0 != 0)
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
                    // When the outer total reaches zero, the halfword at base+15100 and the mask
                    // word are both cleared, so later passes find no set bits and leave both
                    // tables alone.
                    memory.WriteU16(c.V0 + 15100, (ushort)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0 + 15100, 0u);
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    memory.WriteU32(c.V0 + 15112, 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.V0 + 15112, 0);
                    }
                }
            }
        }
    }
}
