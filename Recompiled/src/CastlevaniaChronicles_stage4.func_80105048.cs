/*
 * Walks a table of twelve 36-byte entries and caps each entry's signed 16-bit counter at offset 6
 * to 200, pushing any excess onto the entries after it. When an entry is over 200, the overshoot
 * is stored in a halfword 4 bytes before the table. It is also subtracted, shifted into the upper
 * 16 bits, from the word at offset 4 of each later entry, so those counters are already lowered
 * when the outer loop reaches them. Each register operation is mirrored into the PGXP tracker
 * while CPU tracking is on, and interrupts are polled once per pass of each loop.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Register roles: A2 is the outer entry index, A1 points at that entry, T0 holds the table
        /// base, T1 holds the upper address used for the excess halfword, and A0 is the inner
        /// loop's index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105048(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            var memory = (PSMemory)m;

            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            // T1 is kept so the excess can later be stored at T1 - 18996, which is 4 bytes below
            // the table base in T0.
            c.T1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(9, c.T1);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tableHigh = c.V0;
            // Table base is 0x80120000 - 18992 = 0x8011B5D0, and entry n starts at base + 36 * n.
            c.T0 = c.V0 - 18992u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 2, (short)(-18992), c.T0, tableHigh);
            }
            c.A1 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 8, c.A1);
            }

            while (true)
            {
                Interrupts.Poll(c, m);
                // The halfword is sign-extended, so raw values of 32768 and above become negative
                // and fall below the 200 limit.
                c.V1 = (uint)(short)memory.ReadU16(c.A1 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.A1 + 6u, c.V1);
                }
                uint counter = c.V1;
                // The comparison is signed, so counters of 200 or less, negatives included, leave
                // the entry unchanged.
                c.V0 = (uint)((int)c.V1 < 201 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, (short)201, c.V0, counter);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 13107200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 13107200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint entryIndex = c.A2;
                    c.A0 = c.A2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 6, (short)1, c.A0, entryIndex);
                    }
                    uint overflowCounter = c.V1;
                    // Excess over the cap; for example, a counter of 250 gives 50.
                    c.V1 = c.V1 - 200u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-200), c.V1, overflowCounter);
                    }
                    // 13107200 is 200 << 16, so this word store puts 200 in its upper half and
                    // clears the halfword at offset 4. In the console's little-endian memory, that
                    // upper half is the counter at offset 6 read above.
                    memory.WriteU32(c.A1 + 4u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
                    }
                    uint nextIndex = c.A0;
                    // For the last entry (index 11) there are no later entries, so only the excess
                    // is recorded.
                    c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, (short)12, c.V0, nextIndex);
                    }
                    if (c.V0 == 0u)
                    {
                        // Each capped entry overwrites this halfword, so after the call it holds
                        // the excess of the last capped entry, or its earlier contents if no entry
                        // was over 200.
                        memory.WriteU16(c.T1 - 18996u, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.T1 - 18996u, c.V1);
                        }
                    }
                    else
                    {
                        memory.WriteU16(c.T1 - 18996u, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.T1 - 18996u, c.V1);
                        }
                        uint remainder = c.V1;
                        // Shifting the excess into the upper half makes the subtraction below
                        // lower only each later entry's counter at offset 6 and leave offset 4 as
                        // it is, unless the word borrows past zero.
                        c.A3 = c.V1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(7, 3, 16, c.A3, remainder);
                        }
                        uint index = c.A0;
                        // Builds the next entry's offset as (A0 * 8 + A0) * 4 = A0 * 36. For
                        // example, A0 = 4 gives 144 bytes past the base.
                        c.V0 = c.A0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 4, 3, c.V0, index);
                        }
                        uint indexTimes8 = c.V0;
                        uint indexOnce = c.A0;
                        c.V0 = indexTimes8 + indexOnce;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, indexTimes8, indexOnce);
                        }
                        uint indexTimes9 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, indexTimes9);
                        }
                        uint entryOffset = c.V0;
                        uint tableBase = c.T0;
                        c.V1 = entryOffset + tableBase;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 2, 8, c.V1, entryOffset, tableBase);
                        }

                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Subtracts the excess from entries A0 through 11. With an excess of
                            // 50, each later counter drops by 50, because 3276800 is taken off its
                            // word.
                            c.V0 = memory.ReadU32(c.V1 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            }
                            uint laterIndex = c.A0;
                            c.A0 = c.A0 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, (short)1, c.A0, laterIndex);
                            }
                            uint position = c.V0;
                            uint shift = c.A3;
                            c.V0 = position - shift;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 2, 7, c.V0, position, shift);
                            }
                            memory.WriteU32(c.V1 + 4u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                            }
                            uint followingIndex = c.A0;
                            // The inner loop stops once entry 11 has been adjusted.
                            c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 4, (short)12, c.V0, followingIndex);
                            }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            uint laterEntry = c.V1;
                            c.V1 = c.V1 + 36u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, (short)36, c.V1, laterEntry);
                            }
                        }

                        uint lastLaterEntry = c.V1;
                        c.V1 = c.V1 + 36u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)36, c.V1, lastLaterEntry);
                        }
                    }
                }

                uint currentIndex = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, (short)1, c.A2, currentIndex);
                }
                uint advancedIndex = c.A2;
                // The outer loop ends after index 11, so exactly twelve entries are checked, each
                // seeing any reductions made by earlier entries.
                c.V0 = (uint)((int)c.A2 < 12 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 6, (short)12, c.V0, advancedIndex);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                // Moves to the next 36-byte entry, matching the stride used by the inner loop.
                uint currentEntry = c.A1;
                c.A1 = c.A1 + 36u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)36, c.A1, currentEntry);
                }
            }

            uint finalEntry = c.A1;
            c.A1 = c.A1 + 36u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)36, c.A1, finalEntry);
            }
        }
    }
}
