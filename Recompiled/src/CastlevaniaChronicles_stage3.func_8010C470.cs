/*
 * Advances one record, whose address arrives in A0, by one step. The byte at +2 acts as an active
 * flag, and the byte at +5 is a state number that selects a spawn check (0), a timed drift (11), a
 * stepping counter (10), or a wait-and-trigger path (9 and any other value). An 8-byte signed
 * table is first copied from a fixed address into the 40-byte stack frame, so the spawn path can
 * index it. An active record is cleared when its +88 and +92 words, scaled down by 256, leave a
 * window around two fixed signed halfwords. An inactive record with a nonzero state is restarted
 * in state 11, with deltas at +96 and +100 built from values returned by func_80014754; most
 * branch choices here are masks or remainders of such values. S0, S1, S2 and RA are saved on entry
 * and restored at the shared exit label, and each register or memory change is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Takes the record address in A0. Its results are memory writes to that record, writes to
        /// one 180-byte table record on the spawn path, and whatever its callees do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C470(CpuContext c, IMemory m)
        {
            // The cast throws if m is not a PSMemory. M is used for every access here, while the
            // untyped m is passed on to callees.
            PSMemory M = (PSMemory)m;
            // Each L_ local keeps the value a register had before an operation, so the tracking
            // call that follows can report both the source and the result.
            uint L_8010C470 = c.SP;
            c.SP = c.SP - 40;
            // Each PgxpCpu call repeats the step just done, using register numbers (29 SP, 17 S1,
            // 18 S2, 16 S0, 4 A0, 5 A1, 2 V0, 3 V1, 31 RA). When Pgxp.CpuTracking is off, none of
            // these calls runs.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, L_8010C470);
            // S1, RA, S2 and S0 go to SP+28, +36, +32 and +24. This method overwrites them, and
            // the exit at loc_8010C9EC reloads them from these slots before the frame is released.
            M.WriteU32(c.SP + 28, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // S1 keeps the record address for the whole call; A0 is reused later as a call
            // argument and as scratch.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            // V0 becomes 0x80100000; with 2400 added, T1 addresses the 8-byte table that is copied
            // into the frame.
            c.V0 = 32784U << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            M.WriteU32(c.SP + 36, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36, c.RA);
            M.WriteU32(c.SP + 32, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32, c.S2);
            M.WriteU32(c.SP + 24, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
            uint L_8010C4BC = c.V0;
            c.T1 = c.V0 + 2400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 2, unchecked((short)2400), c.T1, L_8010C4BC);
            // Each ReadWordLeft at address+3 and ReadWordRight at address merge into the
            // destination register, so bytes 0-3 of the table end in A2 and bytes 4-7 in A3, with
            // no 4-byte alignment needed. Invalidate marks those registers as untracked.
            c.A2 = M.ReadWordLeft(c.A2, (uint)(c.T1 + 3));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
            c.A2 = M.ReadWordRight(c.A2, (uint)(c.T1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
            c.A3 = M.ReadWordLeft(c.A3, (uint)(c.T1 + 7));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
            c.A3 = M.ReadWordRight(c.A3, (uint)(c.T1 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
            // The same left/right pairing stores the eight bytes to SP+16 through SP+23. This
            // gives the spawn path a local copy it can index by a computed offset through S2.
            M.WriteWordLeft(c.SP + 16 + 3, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16 + 3, c.A2);
            M.WriteWordRight(c.SP + 16, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16, c.A2);
            M.WriteWordLeft(c.SP + 16 + 7, c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16 + 7, c.A3);
            M.WriteWordRight(c.SP + 16 + 4, c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16 + 4, c.A3);
            // A zero byte at +2 skips the whole nonzero block and goes to the restart path. A
            // nonzero byte goes to the range check and the state handling.
            c.V0 = M.ReadU8(c.S1 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                uint L_8010C4E0 = c.SP;
                // Both arms point S2 at the table copy; the inactive path never reads it.
                c.S2 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, unchecked((short)16), c.S2, L_8010C4E0);
            }
            else
            {
                uint L_8010C4E4 = c.SP;
                c.S2 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, unchecked((short)16), c.S2, L_8010C4E4);
                // The +88 word is divided by 256 rounding toward zero. A negative value is first
                // raised by 255 so the arithmetic shift does not round down: -300 becomes -45,
                // which shifts to 0, not -2.
                c.V1 = M.ReadU32(c.S1 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                if ((int)(c.V1) >= 0)
                {
                    c.A0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                }
                else
                {
                    c.A0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                    uint L_8010C514 = c.V1;
                    c.A0 = c.V1 + 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, unchecked((short)255), c.A0, L_8010C514);
                }
                // V0 = 0x80060000; negative offsets from this base reach the fixed halfwords and
                // records read further down.
                c.V0 = 32774U << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // A1 is a sign-extended halfword from a fixed address. It is the reference the
                // scaled +88 value is compared against.
                c.A1 = unchecked((uint)(short)M.ReadU16(c.V0 - 28088));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 - 28088, c.A1);
                uint L_8010C538 = c.A0;
                c.A0 = unchecked((uint)((int)c.A0 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 8, c.A0, L_8010C538);
                uint L_8010C544 = c.A1;
                // The accepted range for the scaled +88 value is A1-128 through A1+384 inclusive.
                // With A1 = 100, a scaled value of -29 or 485 fails and 484 passes.
                c.V0 = c.A1 - 128;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)-128), c.V0, L_8010C544);
                uint L_8010C55C = c.A0;
                uint L_8010C554 = c.V0;
                c.V0 = ((int)L_8010C55C < (int)L_8010C554) ? 1U : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, L_8010C55C, L_8010C554);
                // A scaled value below the lower bound drops out of the nested blocks to the
                // clearing code after them.
                if (c.V0 != 0)
                {
                    uint L_8010C5C4 = c.A1;
                    c.V0 = c.A1 + 384;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)384), c.V0, L_8010C5C4);
                }
                else
                {
                    uint L_8010C574 = c.A1;
                    c.V0 = c.A1 + 384;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)384), c.V0, L_8010C574);
                    uint L_8010C58C = c.V0;
                    uint L_8010C584 = c.A0;
                    // A scaled value above A1+384 also drops out to the clearing code. Only values
                    // inside the range go on to the +92 test.
                    c.V0 = ((int)L_8010C58C < (int)L_8010C584) ? 1U : 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, L_8010C58C, L_8010C584);
                    if (c.V0 == 0)
                    {
                        // The +92 word is scaled the same way and compared with the halfword two
                        // bytes after the first one, using the narrower range A1-128 through
                        // A1+368.
                        c.V1 = M.ReadU32(c.S1 + 92);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                        if ((int)(c.V1) >= 0)
                        {
                            c.A0 = c.V1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                        }
                        else
                        {
                            c.A0 = c.V1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                            uint L_8010C5B8 = c.V1;
                            c.A0 = c.V1 + 255;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, unchecked((short)255), c.A0, L_8010C5B8);
                        }
                        c.V0 = 32774U << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        c.A1 = unchecked((uint)(short)M.ReadU16(c.V0 - 28086));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 - 28086, c.A1);
                        uint L_8010C5DC = c.A0;
                        c.A0 = unchecked((uint)((int)c.A0 >> 8));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 8, c.A0, L_8010C5DC);
                        uint L_8010C5E8 = c.A1;
                        c.V0 = c.A1 - 128;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)-128), c.V0, L_8010C5E8);
                        uint L_8010C600 = c.A0;
                        uint L_8010C5F8 = c.V0;
                        c.V0 = ((int)L_8010C600 < (int)L_8010C5F8) ? 1U : 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, L_8010C600, L_8010C5F8);
                        if (c.V0 != 0)
                        {
                            uint L_8010C668 = c.A1;
                            c.V0 = c.A1 + 368;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)368), c.V0, L_8010C668);
                        }
                        else
                        {
                            uint L_8010C618 = c.A1;
                            c.V0 = c.A1 + 368;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)368), c.V0, L_8010C618);
                            uint L_8010C630 = c.V0;
                            uint L_8010C628 = c.A0;
                            c.V0 = ((int)L_8010C630 < (int)L_8010C628) ? 1U : 0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, L_8010C630, L_8010C628);
                            // Only a record whose two scaled values both lie in range jumps to
                            // loc_8010C71C. Every other active record falls into the clearing
                            // block below.
                            if (c.V0 == 0)
                            {
                                goto loc_8010C71C;
                            }
                        }
                    }
                }
                // Clearing for an active record out of range. The state byte is read first because
                // its value decides whether +1 is also cleared.
                c.V1 = M.ReadU8(c.S1 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.V0 = 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                M.WriteU8(c.S1 + 7, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 7), 0);
                M.WriteU8(c.S1 + 2, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 2), 0);
                // The halfword +84 is set to 255 while +7, +2 and +4 are zeroed. With +2 zero, the
                // record takes the restart path on its next call.
                M.WriteU16(c.S1 + 84, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                M.WriteU8(c.S1 + 4, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 4), 0);
                // With state 0, only +3 is cleared; with any other state, +3 and +1 are cleared.
                // The state byte itself is not changed.
                if (c.V1 == 0)
                {
                    M.WriteU8(c.S1 + 3, (byte)(0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3), 0);
                    goto loc_8010C9EC;
                }
                M.WriteU8(c.S1 + 3, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3), 0);
                M.WriteU8(c.S1 + 1, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 1), 0);
                goto loc_8010C9EC;
                loc_8010C71C:
                c.V0 = M.ReadU8(c.S1 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    // The +116 word acts as a remaining spawn count. At zero nothing is spawned,
                    // and each completed spawn lowers it by one.
                    c.V0 = M.ReadU32(c.S1 + 116);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 32774U << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        goto loc_8010C9EC;
                    }
                    c.V0 = 32774U << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // A nonzero signed halfword at this fixed address blocks spawning. The same
                    // halfword also stops states other than 0 and 11 further down.
                    uint address1 = c.V0 - 27876;
                    c.V0 = M.ReadU16(address1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address1, c.V0);
                    if (c.V0 != 0)
                    {
                        goto loc_8010C9EC;
                    }
                    // RA is loaded with a return address before every call, and the callee gets
                    // the same CpuContext and memory.
                    c.RA = 0x8010C598U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                    uint L_8010C828 = c.V0;
                    // The spawn goes on only when the returned value has its low five bits all
                    // zero; any other value ends the call. So at most one spawn is tried per call.
                    c.V0 = c.V0 & 31;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 31, c.V0, L_8010C828);
                    if (c.V0 != 0)
                    {
                        goto loc_8010C9EC;
                    }
                    c.RA = 0x8010C5ACU;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_80029768 returns a value in V0. A negative result ends the call before
                    // the count at +116 is lowered or any record is written.
                    Recompiled.CastlevaniaChronicles_main.func_80029768(c, m);
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    if ((int)(c.V1) < 0)
                    {
                        goto loc_8010C9EC;
                    }
                    // The count is lowered only after a nonnegative index was obtained.
                    c.V0 = M.ReadU32(c.S1 + 116);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                    uint L_8010C874 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, L_8010C874);
                    M.WriteU32(c.S1 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    uint L_8010C890 = c.V1;
                    // The index is multiplied by 180 with shifts: n*2+n gives 3n, that value *16
                    // minus itself gives 45n, and shifting by 2 gives 180n. For index 2, the steps
                    // give 6, 90, then 360.
                    c.V0 = c.V1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, L_8010C890);
                    uint L_8010C89C = c.V0;
                    uint L_8010C898 = c.V1;
                    c.V0 = L_8010C89C + L_8010C898;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, L_8010C89C, L_8010C898);
                    uint L_8010C8AC = c.V0;
                    c.V1 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, L_8010C8AC);
                    uint L_8010C8B4 = c.V1;
                    uint L_8010C8B0 = c.V0;
                    c.V1 = L_8010C8B4 - L_8010C8B0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, L_8010C8B4, L_8010C8B0);
                    uint L_8010C8C8 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, L_8010C8C8);
                    c.V0 = 32774U << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    uint L_8010C8E0 = c.V0;
                    // S0 = 0x80060000 - 22456 + 180*index, the record filled in below. The same
                    // field offsets are written there as are read from the record in S1.
                    c.V0 = c.V0 - 22456;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-22456), c.V0, L_8010C8E0);
                    uint L_8010C8F0 = c.V1;
                    uint L_8010C8EC = c.V0;
                    c.S0 = L_8010C8F0 + L_8010C8EC;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, L_8010C8F0, L_8010C8EC);
                    c.V0 = 109;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // The new record gets 109 at +1 and 3 at +2; +2 is the offset this method
                    // reads as the active flag.
                    M.WriteU8(c.S0 + 1, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 1), c.V0);
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU8(c.S0 + 2, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 2), c.V0);
                    c.RA = 0x8010C5FCU;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // A further returned value r picks one of eight table entries through r mod 8,
                    // rounding toward zero. The +7 bias does for negatives what +255 does for the
                    // division by 256.
                    Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                    c.A0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                    if ((int)(c.A0) >= 0)
                    {
                        uint L_8010C9B0 = c.V0;
                        c.V1 = unchecked((uint)((int)c.V0 >> 3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 3, c.V1, L_8010C9B0);
                    }
                    else
                    {
                        uint L_8010C96C = c.V0;
                        c.V1 = unchecked((uint)((int)c.V0 >> 3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 3, c.V1, L_8010C96C);
                        uint L_8010C980 = c.A0;
                        c.V0 = c.A0 + 7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)7), c.V0, L_8010C980);
                        uint L_8010C994 = c.V0;
                        c.V1 = unchecked((uint)((int)c.V0 >> 3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 3, c.V1, L_8010C994);
                    }
                    uint L_8010C9A8 = c.V1;
                    // V1 = r - 8*trunc(r/8). For r = 13: 13>>3 = 1, 1<<3 = 8, remainder 5.
                    c.V0 = c.V1 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 3, c.V0, L_8010C9A8);
                    uint L_8010C9C0 = c.A0;
                    uint L_8010C9BC = c.V0;
                    c.V1 = L_8010C9C0 - L_8010C9BC;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 4, 2, c.V1, L_8010C9C0, L_8010C9BC);
                    // A0 = 10 is the argument for func_80015C88 at the end of the spawn; nothing
                    // in between reads A0.
                    c.A0 = 10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    uint L_8010C9D4 = c.V1;
                    // The new state byte is remainder+1, which is 6 for r = 13 and lies in 1..8
                    // for a nonnegative r.
                    c.V0 = c.V1 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, L_8010C9D4);
                    M.WriteU8(c.S0 + 5, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 5), c.V0);
                    uint L_8010C9E0 = c.S2;
                    uint L_8010C9DC = c.V1;
                    // The remainder indexes the stack copy through S2. The signed table byte is
                    // shifted left by 8 and added to the parent's +88, so an entry of 3 places the
                    // new +88 768 above the parent's.
                    c.V0 = L_8010C9E0 + L_8010C9DC;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 3, c.V0, L_8010C9E0, L_8010C9DC);
                    c.V0 = unchecked((uint)((int)(sbyte)M.ReadU8(c.V0)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    c.V1 = M.ReadU32(c.S1 + 88);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                    uint L_8010C9F8 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, L_8010C9F8);
                    uint L_8010CA00 = c.V1;
                    uint L_8010C9FC = c.V0;
                    c.V1 = L_8010CA00 + L_8010C9FC;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, L_8010CA00, L_8010C9FC);
                    M.WriteU32(c.S0 + 88, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                    // The parent's +92 is read here and stored unchanged to the new record's +92
                    // after the other fields.
                    c.V1 = M.ReadU32(c.S1 + 92);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                    // The new +100 starts at -1024 (0xFFFFFC00) and +96 at zero. These are the
                    // deltas that states 10 and 11 add to +92 and +88.
                    c.V0 = unchecked((uint)(int)(short)-1024);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU32(c.S0 + 100, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    c.V0 = 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // The words +132 = 32 and +140 = 48 are set, and the bytes +4 and +16 become
                    // 1.
                    M.WriteU32(c.S0 + 132, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                    c.V0 = 48;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU32(c.S0 + 140, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 140, c.V0);
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU8(c.S0 + 4, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 4), c.V0);
                    M.WriteU8(c.S0 + 16, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 16), c.V0);
                    // 65528 cast to short is -8, stored to the halfwords +18 and +20; V0 then
                    // becomes 16 for +22 and +24.
                    c.V0 = unchecked((uint)(int)(short)65528);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU16(c.S0 + 18, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                    M.WriteU16(c.S0 + 20, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                    c.V0 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // The new record's +116, +86 and +3 are zeroed, so its spawn count and its +86
                    // counter both start at zero.
                    M.WriteU32(c.S0 + 96, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0);
                    M.WriteU32(c.S0 + 116, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0);
                    M.WriteU8(c.S0 + 3, (byte)(0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 3), 0);
                    M.WriteU16(c.S0 + 86, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
                    M.WriteU16(c.S0 + 22, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                    M.WriteU16(c.S0 + 24, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                    M.WriteU32(c.S0 + 92, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                    c.RA = 0x8010C694U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_80015C88 is called with A0 = 10 once the new record is filled, and the
                    // method then exits.
                    Recompiled.CastlevaniaChronicles_main.func_80015C88(c, m);
                    goto loc_8010C9EC;
                }
                // Nonzero state: a set byte at +7 is cleared before func_80016348 is called with
                // A0 = 18, so the call is made once per setting of that byte.
                c.V0 = M.ReadU8(c.S1 + 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    M.WriteU8(c.S1 + 7, (byte)(0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 7), 0);
                    c.A0 = 18;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8010C6B8U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Recompiled.CastlevaniaChronicles_main.func_80016348(c, m);
                }
                // The state byte is reread after any call. State 11 has its own step, and every
                // other state goes to the halfword check at address2.
                c.V1 = M.ReadU8(c.S1 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.V0 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 32774U << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 32774U << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // State 11 step: +88 += +96 and +92 += +100. The new +92 is stored on both
                    // arms of the counter test below.
                    c.V0 = M.ReadU32(c.S1 + 88);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                    c.V1 = M.ReadU32(c.S1 + 96);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 96, c.V1);
                    c.A0 = M.ReadU32(c.S1 + 100);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 100, c.A0);
                    uint L_8010CADC = c.V0;
                    uint L_8010CAD8 = c.V1;
                    c.V0 = L_8010CADC + L_8010CAD8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, L_8010CADC, L_8010CAD8);
                    c.V1 = M.ReadU32(c.S1 + 92);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                    M.WriteU32(c.S1 + 88, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                    // The halfword +86 is lowered by one per call. When its low 16 bits reach
                    // zero, +1, +4, +3 and +16 are cleared; starting from 32, as set on restart,
                    // that happens on the 32nd call.
                    c.V0 = M.ReadU16(c.S1 + 86);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                    uint L_8010CB04 = c.V1;
                    uint L_8010CB00 = c.A0;
                    c.V1 = L_8010CB04 + L_8010CB00;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, L_8010CB04, L_8010CB00);
                    uint L_8010CB08 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, L_8010CB08);
                    M.WriteU16(c.S1 + 86, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                    uint L_8010CB14 = c.V0;
                    c.V0 = unchecked((uint)(ushort)(c.V0 & 65535));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65535, c.V0, L_8010CB14);
                    if (c.V0 != 0)
                    {
                        M.WriteU32(c.S1 + 92, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                    }
                    else
                    {
                        M.WriteU32(c.S1 + 92, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                        M.WriteU8(c.S1 + 1, (byte)(0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                        M.WriteU8(c.S1 + 4, (byte)(0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                        M.WriteU8(c.S1 + 3, (byte)(0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                        M.WriteU8(c.S1 + 16, (byte)(0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 16, 0);
                    }
                    c.RA = 0x8010C714U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // A returned value r is reduced to r mod 2, rounding toward zero, by adding
                    // the sign bit before the arithmetic shift. For r = 5 the result is 1; for r =
                    // -3 it is -1. The byte +6 therefore gets 0, 1 or 0xFF.
                    Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                    uint L_8010CC88 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, L_8010CC88);
                    uint L_8010CC94 = c.V0;
                    uint L_8010CC90 = c.V1;
                    c.V1 = L_8010CC94 + L_8010CC90;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, L_8010CC94, L_8010CC90);
                    uint L_8010CCA4 = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, L_8010CCA4);
                    uint L_8010CCB0 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, L_8010CCB0);
                    uint L_8010CCBC = c.V0;
                    uint L_8010CCB8 = c.V1;
                    c.V0 = L_8010CCBC - L_8010CCB8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, L_8010CCBC, L_8010CCB8);
                    M.WriteU8(c.S1 + 6, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 6), c.V0);
                    goto loc_8010C9EC;
                }
                // A nonzero halfword here ends the call without moving the record. S0 = 10 is set
                // on both arms, and is the state number compared and stored below.
                uint address2 = c.V0 - 27876;
                c.V0 = M.ReadU16(address2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address2, c.V0);
                if (c.V0 != 0)
                {
                    c.S0 = 10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                    goto loc_8010C9EC;
                }
                c.S0 = 10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                // +88 += +96 and +92 += +100, the same as in state 11.
                c.V0 = M.ReadU32(c.S1 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                c.V1 = M.ReadU32(c.S1 + 96);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 96, c.V1);
                c.A0 = M.ReadU32(c.S1 + 100);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 100, c.A0);
                uint L_8010CD5C = c.V0;
                uint L_8010CD58 = c.V1;
                c.V0 = L_8010CD5C + L_8010CD58;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, L_8010CD5C, L_8010CD58);
                c.V1 = M.ReadU32(c.S1 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                M.WriteU32(c.S1 + 88, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                c.V0 = M.ReadU16(c.S1 + 86);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                uint L_8010CD84 = c.V1;
                uint L_8010CD80 = c.A0;
                c.V1 = L_8010CD84 + L_8010CD80;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, L_8010CD84, L_8010CD80);
                uint L_8010CD88 = c.V0;
                // The halfword +86 rises by one and the mask keeps it within 0..31, so 31 wraps to
                // 0. Half of it, 0..15, goes to +116.
                c.V0 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, L_8010CD88);
                M.WriteU32(c.S1 + 92, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                c.V1 = M.ReadU8(c.S1 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                uint L_8010CDAC = c.V0;
                c.V0 = c.V0 & 31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 31, c.V0, L_8010CDAC);
                M.WriteU16(c.S1 + 86, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                uint L_8010CDC0 = c.V0;
                c.V0 = c.V0 >> 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, L_8010CDC0);
                // State 10 steps +132 by +136 each call. It then overwrites +116 with half of the
                // new +132, rounded toward zero.
                if (c.V1 != c.S0)
                {
                    M.WriteU32(c.S1 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                }
                else
                {
                    M.WriteU32(c.S1 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    c.V0 = M.ReadU32(c.S1 + 132);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 132, c.V0);
                    c.V1 = M.ReadU32(c.S1 + 136);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 136, c.V1);
                    uint L_8010CE30 = c.V0;
                    uint L_8010CE2C = c.V1;
                    c.V0 = L_8010CE30 + L_8010CE2C;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, L_8010CE30, L_8010CE2C);
                    uint L_8010CE38 = c.V0;
                    // Adding the sign bit before the shift divides by 2 toward zero, so a +132 of
                    // -3 stores -1 to +116.
                    c.V1 = c.V0 >> 31;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, L_8010CE38);
                    M.WriteU32(c.S1 + 132, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                    uint L_8010CE54 = c.V0;
                    uint L_8010CE50 = c.V1;
                    c.V0 = L_8010CE54 + L_8010CE50;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, L_8010CE54, L_8010CE50);
                    c.V1 = M.ReadU32(c.S1 + 136);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 136, c.V1);
                    uint L_8010CE70 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, L_8010CE70);
                    // A step at +136 that is zero or below counts down: reaching 7 lowers +92 by
                    // 8192, and reaching 0 switches to state 9. A positive step counts up:
                    // reaching 8 raises +92 by 8192, and reaching 13 switches to state 9.
                    if ((int)(c.V1) <= 0)
                    {
                        M.WriteU32(c.S1 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    }
                    else
                    {
                        M.WriteU32(c.S1 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                        c.V1 = M.ReadU32(c.S1 + 132);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 132, c.V1);
                        c.V0 = 13;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Counting up, a new +132 of 13 jumps to the shared switch to state 9; V0
                        // = 8 is loaded on both arms for the next comparison.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            goto loc_8010CE08;
                        }
                        c.V0 = 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Any value other than 8 or 13 ends the call. Starting at 0 with step 1,
                        // +92 rises on the 8th call and the switch comes on the 13th.
                        if (c.V1 != c.V0)
                        {
                            goto loc_8010C9EC;
                        }
                        c.V0 = M.ReadU32(c.S1 + 92);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                        uint L_8010CECC = c.V0;
                        c.V0 = c.V0 + 8192;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)8192), c.V0, L_8010CECC);
                        M.WriteU32(c.S1 + 92, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                        goto loc_8010C9EC;
                    }
                    c.V1 = M.ReadU32(c.S1 + 132);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 132, c.V1);
                    // Counting down, a nonzero +132 goes to the test for 7, while zero falls into
                    // the switch to state 9.
                    if (c.V1 != 0)
                    {
                        c.V0 = 7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        goto loc_8010CE88;
                    }
                    c.V0 = 7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // loc_8010CE08 switches to state 9. The state byte is written before
                    // func_8010C374 is called with the record in A0; afterwards +116 is cleared
                    // and +140 set to 128.
                    loc_8010CE08:
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    c.V0 = 9;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU8(c.S1 + 5, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
                    c.RA = 0x8010C7F8U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    func_8010C374(c, m);
                    c.V0 = 128;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    M.WriteU32(c.S1 + 116, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 116, 0);
                    M.WriteU32(c.S1 + 140, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 140, c.V0);
                    goto loc_8010C9EC;
                    // loc_8010CE88: only a new +132 of exactly 7 lowers +92 by 8192. Starting at
                    // 13 with step -1, that is the 6th call, and 0 comes on the 13th.
                    loc_8010CE88:
                    if (c.V1 != c.V0)
                    {
                        goto loc_8010C9EC;
                    }
                    c.V0 = M.ReadU32(c.S1 + 92);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                    uint L_8010CEC4 = c.V0;
                    c.V0 = c.V0 - 8192;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-8192), c.V0, L_8010CEC4);
                    M.WriteU32(c.S1 + 92, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                    goto loc_8010C9EC;
                }
                // V1 still holds the state byte. Every state that reaches this point except 9 adds
                // 32 to +100 each call.
                c.V0 = 9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = M.ReadU32(c.S1 + 100);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                    uint L_8010CF50 = c.V0;
                    c.V0 = c.V0 + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)32), c.V0, L_8010CF50);
                    M.WriteU32(c.S1 + 100, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                }
                // While +140 is nonzero, it is lowered and stored, and control goes to the +132
                // countdown. After the switch to state 9 sets it to 128, 128 calls pass before a
                // trigger is looked for.
                c.V0 = M.ReadU32(c.S1 + 140);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 140, c.V0);
                if (c.V0 == 0)
                {
                    uint L_8010CF68 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, L_8010CF68);
                }
                else
                {
                    uint L_8010CF80 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, L_8010CF80);
                    M.WriteU32(c.S1 + 140, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 140, c.V0);
                    goto loc_8010CFDC;
                }
                c.RA = 0x8010C860U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // A returned value whose low eight bits are all zero enters state 10 directly. Any
                // other value goes to the distance test at loc_8010CFEC.
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                uint L_8010CFE4 = c.V0;
                c.V0 = c.V0 & 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, L_8010CFE4);
                if (c.V0 != 0)
                {
                    c.V1 = 32774U << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    goto loc_8010CFEC;
                }
                c.V1 = 32774U << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                // The state byte becomes 10 from S0. One more returned bit then sets the
                // direction: an even value starts at 13 counting down with step -1, and an odd
                // value starts at 0 with step 1.
                M.WriteU8(c.S1 + 5, (byte)(c.S0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5), c.S0);
                c.RA = 0x8010C874U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                uint L_8010D048 = c.V0;
                c.V0 = c.V0 & 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, L_8010D048);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto loc_8010D004;
                }
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // For an odd value, +132 = 0, and loc_8010D038 stores V0 = 1 to +136.
                M.WriteU32(c.S1 + 132, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 132, 0);
                goto loc_8010D038;
                loc_8010CFEC:
                uint L_8010CFEC = c.V1;
                // loc_8010CFEC: A0 points at the fixed record at 0x80060000 - 22520. Its word +0,
                // word +4 and halfword +24 are tested against this record.
                c.A0 = c.V1 - 22520;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, unchecked((short)-22520), c.A0, L_8010CFEC);
                c.V0 = M.ReadU16(c.A0 + 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 24, c.V0);
                c.S2 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                // If that halfword equals 1, no trigger is made and the +132 countdown runs. S2 is
                // reused from here on as the constant 1, since the table copy is no longer read.
                if (c.V0 == c.S2)
                {
                    goto loc_8010CFDC;
                }
                c.V0 = M.ReadU32(c.S1 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                uint address3 = c.V1 - 22520;
                c.V1 = M.ReadU32(address3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address3, c.V1);
                uint L_8010D064 = c.V0;
                uint L_8010D060 = c.V1;
                // The difference of the +88 words is made absolute by negating a negative result,
                // and only a distance below 12288 continues. For example, 5000 - 20000 gives
                // 15000, which fails.
                c.V0 = L_8010D064 - L_8010D060;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, L_8010D064, L_8010D060);
                if ((int)(c.V0) < 0)
                {
                    uint L_8010D074 = 0;
                    uint L_8010D070 = c.V0;
                    c.V0 = L_8010D074 - L_8010D070;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, L_8010D074, L_8010D070);
                }
                uint L_8010D080 = c.V0;
                c.V0 = (int)c.V0 < 12288 ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)12288), c.V0, L_8010D080);
                if (c.V0 == 0)
                {
                    goto loc_8010CFDC;
                }
                c.V0 = M.ReadU32(c.S1 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                c.V1 = M.ReadU32(c.A0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                uint L_8010D0A0 = c.V0;
                uint L_8010D09C = c.V1;
                // The +92 words are compared the same way against 8192, and both distances must be
                // under their limits.
                c.V0 = L_8010D0A0 - L_8010D09C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, L_8010D0A0, L_8010D09C);
                if ((int)(c.V0) < 0)
                {
                    uint L_8010D0B0 = 0;
                    uint L_8010D0AC = c.V0;
                    c.V0 = L_8010D0B0 - L_8010D0AC;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, L_8010D0B0, L_8010D0AC);
                }
                uint L_8010D0BC = c.V0;
                c.V0 = (int)c.V0 < 8192 ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)8192), c.V0, L_8010D0BC);
                if (c.V0 == 0)
                {
                    goto loc_8010CFDC;
                }
                // Within both limits, state 10 is entered, and the low bit of a further returned
                // value, taken by AND with S2, picks the direction as above.
                M.WriteU8(c.S1 + 5, (byte)(c.S0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5), c.S0);
                c.RA = 0x8010C8F4U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                uint L_8010D0E0 = c.V0;
                uint L_8010D0E4 = c.S2;
                c.V0 = L_8010D0E0 & L_8010D0E4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 18, c.V0, L_8010D0E0, L_8010D0E4);
                if (c.V0 == 0)
                {
                    c.V0 = 13;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto loc_8010D014;
                }
                c.V0 = 13;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // For an odd value, +132 = 0 and +136 = S2 = 1, and control goes straight to
                // loc_8010D040.
                M.WriteU32(c.S1 + 132, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 132, 0);
                M.WriteU32(c.S1 + 136, c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S1 + 136, c.S2);
                goto loc_8010D040;
                // loc_8010D004 and loc_8010D014 handle the down direction: +132 = 13, then +136 =
                // uint.MaxValue, which is -1 as a signed word.
                loc_8010D004:
                c.V0 = 13;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                loc_8010D014:
                M.WriteU32(c.S1 + 132, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                c.V0 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // loc_8010D038 stores the step in V0, 1 or -1, to +136.
                loc_8010D038:
                M.WriteU32(c.S1 + 136, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 136, c.V0);
                // loc_8010D040: each entry into state 10 clears both deltas at +96 and +100. It
                // sets +116 to half of +132, which is 6 when starting at 13 and 0 when starting at
                // 0.
                loc_8010D040:
                c.V0 = M.ReadU32(c.S1 + 132);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 132, c.V0);
                M.WriteU32(c.S1 + 100, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 100, 0);
                M.WriteU32(c.S1 + 96, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 96, 0);
                uint L_8010D0E8 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, L_8010D0E8);
                M.WriteU32(c.S1 + 116, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                goto loc_8010C9EC;
                // loc_8010CFDC lowers +132 by one and stores it. Only a decrement landing exactly
                // on zero calls func_8010C374 with the record in A0, sets state 9, and writes 3 to
                // +3.
                loc_8010CFDC:
                c.V0 = M.ReadU32(c.S1 + 132);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 132, c.V0);
                uint L_8010D118 = c.V0;
                c.V0 = c.V0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, L_8010D118);
                if (c.V0 != 0)
                {
                    M.WriteU32(c.S1 + 132, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                    goto loc_8010C9EC;
                }
                M.WriteU32(c.S1 + 132, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8010C950U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8010C374(c, m);
                c.V0 = 9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                M.WriteU8(c.S1 + 5, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
                c.V0 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                M.WriteU8(c.S1 + 3, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3), c.V0);
                goto loc_8010C9EC;
            }
            // Inactive record: a zero state byte leaves it untouched, and any other state restarts
            // it in state 11.
            c.V0 = M.ReadU8(c.S1 + 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                // func_80015C88 is called with A0 = 11 before any field is written. The signed
                // byte at +12 is read after it returns.
                c.A0 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 0x8010C97CU;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.CastlevaniaChronicles_main.func_80015C88(c, m);
                c.V1 = unchecked((uint)(int)(sbyte)M.ReadU8(c.S1 + 12));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.V0 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Restart sets state 11, the flag +2 = 1, +3 = 0, and the halfword +86 = 32, which
                // the state 11 step counts down.
                M.WriteU8(c.S1 + 5, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                M.WriteU8(c.S1 + 2, (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 2), c.V0);
                c.V0 = 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                M.WriteU8(c.S1 + 3, (byte)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3), 0);
                // The sign of the +12 byte sets the sign of the +96 delta. For r the returned
                // value, a positive byte gives 256 + (r mod 256) and zero or below gives -256 - (r
                // mod 256), with the remainder rounded toward zero; r = 300 gives 300 or -300.
                if ((int)(c.V1) <= 0)
                {
                    M.WriteU16(c.S1 + 86, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                }
                else
                {
                    M.WriteU16(c.S1 + 86, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                    c.RA = 0x8010C9A8U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    // V0 already equals V1, so only a negative value gets the +255 bias before the
                    // shift pair rounds toward zero. The remainder is V1 minus that multiple of
                    // 256.
                    if ((int)(c.V1) < 0)
                    {
                        uint L_8010D160 = c.V1;
                        c.V0 = c.V1 + 255;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)255), c.V0, L_8010D160);
                    }
                    uint L_8010D168 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, L_8010D168);
                    uint L_8010D174 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, L_8010D174);
                    uint L_8010D184 = c.V1;
                    uint L_8010D180 = c.V0;
                    c.V0 = L_8010D184 - L_8010D180;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, L_8010D184, L_8010D180);
                    uint L_8010D188 = c.V0;
                    // Adding 256 gives the positive delta; for r = -10, the remainder is -10 and
                    // the delta 246.
                    c.V0 = c.V0 + 256;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)256), c.V0, L_8010D188);
                    goto loc_8010D1DC;
                }
                c.RA = 0x8010C9D4U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                // Zero or negative +12 byte: a fresh returned value gets the same remainder in V1,
                // and -256 minus it is the delta. For r = 44, the delta is -300.
                if ((int)(c.V0) >= 0)
                {
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    uint L_8010D19C = c.V0;
                    c.V1 = c.V0 + 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)255), c.V1, L_8010D19C);
                }
                uint L_8010D1A0 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, L_8010D1A0);
                uint L_8010D1A4 = c.V1;
                c.V1 = c.V1 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, L_8010D1A4);
                uint L_8010D1B4 = c.V0;
                uint L_8010D1AC = c.V1;
                c.V1 = L_8010D1B4 - L_8010D1AC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, L_8010D1B4, L_8010D1AC);
                c.V0 = unchecked((uint)(int)(short)-256);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                uint L_8010D1C4 = c.V0;
                uint L_8010D1C0 = c.V1;
                c.V0 = L_8010D1C4 - L_8010D1C0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, L_8010D1C4, L_8010D1C0);
                // loc_8010D1DC: both arms store their delta to +96, then a further returned value
                // sets +100.
                loc_8010D1DC:
                M.WriteU32(c.S1 + 96, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                c.RA = 0x8010C9FCU;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                if ((int)(c.V0) >= 0)
                {
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    uint L_8010D1A8 = c.V0;
                    // A bias of 511 and shifts by 9 give r mod 512, rounded toward zero, and +100
                    // = 256 - remainder. For r = 300 that is -44, for 100 it is 156, and for -100
                    // it is 356.
                    c.V1 = c.V0 + 511;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)511), c.V1, L_8010D1A8);
                }
                uint L_8010D1B0 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 9));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 9, c.V1, L_8010D1B0);
                uint L_8010D1BC = c.V1;
                c.V1 = c.V1 << 9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 9, c.V1, L_8010D1BC);
                uint L_8010D1CC = c.V0;
                uint L_8010D1C8 = c.V1;
                c.V1 = L_8010D1CC - L_8010D1C8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, L_8010D1CC, L_8010D1C8);
                c.V0 = 256;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                uint L_8010D1D8 = c.V0;
                uint L_8010D1D4 = c.V1;
                c.V0 = L_8010D1D8 - L_8010D1D4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, L_8010D1D8, L_8010D1D4);
                M.WriteU32(c.S1 + 100, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 100, c.V0);
            }
            // loc_8010C9EC: every path ends here. The registers are reloaded from the slots
            // written on entry and the 40 bytes are given back, so S0, S1, S2 and RA are as the
            // caller left them.
            loc_8010C9EC:
            c.RA = M.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = M.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = M.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = M.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint L_8010D210 = c.SP;
            c.SP = c.SP + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, L_8010D210);
        }
    }
}
