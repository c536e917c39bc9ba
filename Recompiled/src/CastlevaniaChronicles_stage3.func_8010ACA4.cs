/*
 * Updates one record addressed by S2 and the four member records it lists, all held in a table of
 * 180-byte entries at 0x8005A848, which every loop indexes as base + 180 × index. On entry V1
 * holds a table index, A0 a signed value compared against the word at S2+0x58, and SP a 0x40-byte
 * frame whose saved RA and S0–S4 are reloaded at the end. Control may first set byte S2+5 to 1 or
 * 2 and rewrite the members' fields, then runs a countdown at S2+0x88. It then makes four
 * unconditional passes over the members, with calls to func_8010A1B8, func_8010A300, func_8010A4BC
 * and func_8010A774 between them, each given S2 in A0. Most steps are followed by a PgxpCpu call
 * that runs only while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        // Symbol: func_8010ACA4_stage3
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // Function: func_8010ACA4
        public static void func_8010ACA4_stage3(CpuContext c, IMemory m)
        {
            // PSMemory supplies the typed reads and writes used throughout. old and old2 keep a
            // register's value from before an instruction overwrote it, so the PgxpCpu call after
            // that instruction can still receive the source operand when source and destination
            // are the same register.
            var ps = (PSMemory)m;
            uint old;
            uint old2;

            // The shift/add/subtract chain multiplies the incoming V1 by 180 without a multiply:
            // 2i, 3i, 48i, 45i, then 180i. For V1 = 2 it gives 4, 6, 96, 90 and finally 360
            // (0x168), so S0 becomes 0x8005A848 + 0x168 = 0x8005A9B0.
            old = c.V1;
            c.V0 = c.V1 << 1;
            // Each PgxpCpu call receives the MIPS register numbers of destination and sources
            // along with the new and old values. These calls only feed the tracker and never
            // change c or memory, so removing them leaves the computed results the same.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, old);
            old = c.V0;
            c.V0 = old + c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V1 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, old);
            old = c.V1;
            c.V1 = old - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, old);
            // The table base is built in two steps: the upper half 0x80060000, then minus 0x57b8,
            // giving 0x8005A848. Every later loop rebuilds the same base into a register before
            // indexing the table.
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -0x57b8, c.V0, old);
            old = c.V1;
            c.S0 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, old, c.V0);
            // V1 gets the signed limit at S2+0x58, and V0 gets the word at offset 0xa8 of the
            // record selected by the incoming index.
            c.V1 = ps.ReadU32(c.S2 + 0x58);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 0x58, c.V1);
            c.V0 = ps.ReadU32(c.S0 + 0xa8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0xa8, c.V0);
            // The comparison is signed. If the caller's A0 is below the limit, the code goes
            // straight to the activation block. Otherwise a second set of tests decides whether to
            // activate.
            old = c.A0;
            c.A0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(4, 4, 3, c.A0, old, c.V1);
            // Both outcomes first copy the indexed record's 0xa8 word into S2+0x84, so that field
            // is updated whatever the decision turns out to be.
            if (c.A0 != 0)
            {
                ps.WriteU32(c.S2 + 0x84, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
            }
            else
            {
                ps.WriteU32(c.S2 + 0x84, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 0x84, c.V0);
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // A0 is reused here. The caller's value has already been consumed, and A0 now
                // holds the global word at 0x8005A808, which is then compared signed with the
                // limit in V1.
                c.A0 = ps.ReadU32(c.V0 - 0x57f8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 0x57f8, c.A0);
                old = c.V1;
                // Taken together with the branches below, the decision is: if limit < global,
                // activate only when byte S2+6 is 0. If global < limit, activate only when byte
                // S2+6 is 1. If they are equal, skip activation and go to the countdown.
                c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, old, c.A0);
                if (c.V0 == 0)
                {
                    // In this branch limit ≥ global, so V0 = (global < limit) is 1 only when they
                    // differ. That result drives the test below: 0 means equal and skips, 1 goes
                    // on to check S2+6 against 1.
                    old = c.A0;
                    c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, old, c.V1);
                }
                else
                {
                    old = c.A0;
                    c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, old, c.V1);
                    // In this branch limit < global. If byte S2+6 is zero, control jumps to
                    // activation. If it is nonzero, V0 is recomputed as (global < limit), which is
                    // 0 here, so the test below always skips to the countdown.
                    c.V0 = ps.ReadU8(c.S2 + 0x06);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        old = c.A0;
                        c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, old, c.V1);
                        goto L_ActivateAll;
                    }
                    old = c.A0;
                    c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, old, c.V1);
                }
                // V0 = 0 means no activation: this covers an equal limit and global, or limit <
                // global with a nonzero S2+6.
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto L_8010AD38;
                }
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Here global < limit, and activation happens only when the unsigned byte S2+6
                // equals exactly 1. Any other value skips to the countdown.
                c.V1 = ps.ReadU8(c.S2 + 0x06);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                if (c.V1 != c.V0) goto L_8010AD38;
            }
        // Activation: byte S2+5 becomes 1. The loop below then visits the four member indices
        // stored as words at S2+0x74, 0x78, 0x7c and 0x80. A0 is a slot offset stepping 0, 0x10,
        // 0x20, 0x30, S1 counts iterations, A3 is the table base, A2 is the constant 1 written to
        // each member, and A1 walks the index words.
        L_ActivateAll:
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S2 + 0x05, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 0x05, c.V0);
            c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.A3 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -0x57b8, c.A3, old);
            c.A2 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
        // Interrupts.Poll is called at the head of this and every later member loop, once per
        // iteration.
        L_8010ADC8:
            Interrupts.Poll(c, m);
            // Only the low signed halfword of each index word is used here, because the read is
            // sign-extended from 16 bits. The same ×180 chain as on entry turns it into the
            // member's record address in S0.
            c.V0 = (uint)(short)ps.ReadU16(c.A1 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 0x74, c.V0);
            old = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.S0 = old + c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, old, c.A3);
            c.V0 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
            // Each member gets byte +5 = 1 and byte +8 = 0. Its word +0x7c gets its position times
            // 0x10: the first member gets 0, the fourth gets 0x30.
            ps.WriteU8(c.S0 + 0x05, (byte)c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x05, c.A2);
            ps.WriteU8(c.S0 + 0x08, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x08, 0);
            ps.WriteU32(c.S0 + 0x7c, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 0x7c, c.A0);
            old = c.V0;
            // Bit 0x20 is set in the member's flags at +0x90. Bit 0x10 of those flags then picks
            // the direction of the adjustment to +0x94 below.
            c.V0 = c.V0 | 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 0x20, c.V0, old);
            ps.WriteU32(c.S0 + 0x90, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
            old = c.V0;
            c.V0 = c.V0 & 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x10, c.V0, old);
            // With bit 0x10 clear, 0x3fff is added to +0x94; with it set, 0x3fff is subtracted.
            // For example, 0x1000 becomes 0x4fff when the bit is clear, and 0x1000 − 0x3fff =
            // 0xFFFFD001 (−0x2fff) when it is set.
            if (c.V0 == 0)
            {
                c.V0 = ps.ReadU32(c.S0 + 0x94);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
                old = c.V0;
                c.V0 = c.V0 + 0x3fff;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 0x3fff, c.V0, old);
            }
            else
            {
                c.V0 = ps.ReadU32(c.S0 + 0x94);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
                old = c.V0;
                c.V0 = c.V0 - 0x3fff;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -0x3fff, c.V0, old);
            }
            ps.WriteU32(c.S0 + 0x94, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
            // The three counters advance together: the slot value by 0x10, the index-word pointer
            // by 4, and the iteration count by 1.
            old = c.A0;
            c.A0 = c.A0 + 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x10, c.A0, old);
            old = c.A1;
            c.A1 = c.A1 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
            old = c.S1;
            c.S1 = c.S1 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 0x1, c.S1, old);
            c.V0 = ps.ReadU32(c.S0 + 0x94);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x94, c.V0);
            c.V1 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
            old = c.V0;
            // Bits 5 and up of the adjusted +0x94 value are stored at +0x9c, using an arithmetic
            // shift that keeps the sign. For example, 0x4fff >> 5 = 0x27f. The flags are then
            // masked to their low six bits, keeping the 0x20 just set and the 0x10 bit.
            c.V0 = (uint)((int)c.V0 >> 0x5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, c.V0, old);
            old = c.V1;
            c.V1 = c.V1 & 0x3f;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 0x3f, c.V1, old);
            ps.WriteU32(c.S0 + 0x9c, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x9c, c.V0);
            old = c.S1;
            c.V0 = (int)c.S1 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 0x4, c.V0, old);
            // The masked flags are written back on both paths. The loop repeats while the count is
            // below 4, so it visits exactly four members and then falls into the countdown check.
            if (c.V0 != 0)
            {
                ps.WriteU32(c.S0 + 0x90, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
                goto L_8010ADC8;
            }
            ps.WriteU32(c.S0 + 0x90, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
        // Countdown: if the word at S2+0x88 is nonzero, it is decremented and stored, and the rest
        // of the state checks are skipped. For example, 3 becomes 2. Only a zero value lets the
        // second activation test run.
        L_8010AD38:
            c.V0 = ps.ReadU32(c.S2 + 0x88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 0x88, c.V0);
            if (c.V0 != 0)
            {
                old = c.V0;
                c.V0 = c.V0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, old);
                goto L_8010B344;
            }
            old = c.V0;
            c.V0 = c.V0 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, old);
            // The second test measures the distance between the limit at S2+0x58 and the global
            // word at 0x8005A808. V1 keeps 0x80060000 so it can later address the byte at
            // 0x8005A808+0x24.
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.A1 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, -0x57b8, c.A1, old);
            c.V1 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V0 = ps.ReadU32(c.S2 + 0x58);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 0x58, c.V0);
            c.A0 = ps.ReadU32(c.V1 - 0x57f8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 - 0x57f8, c.A0);
            old = c.V0;
            c.V0 = old - c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, old, c.A0);
            // The subtraction is made non-negative: limit 0x1000 and global 0x3000 give −0x2000,
            // which becomes 0x2000.
            if ((int)c.V0 < 0)
            {
                old = c.V0;
                c.V0 = 0 - old;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, 0, old);
            }
            old = c.V0;
            c.V0 = (int)c.V0 < 0x4000 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 0x4000, c.V0, old);
            // A distance of 0x4000 or more skips to the passes that follow, with A2 = 0. With
            // 0x2000 from the example the test continues.
            if (c.V0 == 0)
            {
                old = c.V1;
                c.V1 = c.V1 - 0x57f8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -0x57f8, c.V1, old);
                goto L_8010B110;
            }
            old = c.V1;
            c.V1 = c.V1 - 0x57f8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -0x57f8, c.V1, old);
            // The byte at 0x8005A82C is compared with byte S2+6. If they match, the second
            // activation is skipped.
            c.V1 = ps.ReadU8(c.V1 + 0x24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = ps.ReadU8(c.S2 + 0x06);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V1 == c.V0)
            {
                goto L_8010B110;
            }
            // The record named by the low signed halfword of S2+0x80 must have bit 0x80 set in its
            // flags at +0x90. Otherwise activation is skipped.
            c.V0 = (uint)(short)ps.ReadU16(c.S2 + 0x80);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 0x80, c.V0);
            old = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.S0 = old + c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 5, c.S0, old, c.A1);
            c.V0 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
            old = c.V0;
            c.V0 = c.V0 & 0x80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x80, c.V0, old);
            if (c.V0 == 0)
            {
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                goto L_8010B110;
            }
            // Second activation: byte S2+5 becomes 2 and byte S2+8 is cleared. A2 will become the
            // mode for the member loop: 0 copies stack words into each member, 1 zeroes those
            // fields.
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S2 + 0x05, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 0x05, c.V0);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            ps.WriteU8(c.S2 + 0x08, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 0x08, 0);
            // If the byte at 0x800592EC is zero, A2 stays 0 and func_80014754 is not called.
            c.V0 = ps.ReadU8(c.V0 - 0x6d14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.A2 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                // RA is loaded with the address the call returns to, as the MIPS jal instruction
                // would, before func_80014754 runs. Its result in V0 is then reduced modulo 3.
                c.RA = 0x8010ae74;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = 0x55550000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                old = c.V1;
                c.V1 = c.V1 | 0x5556;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 0x5556, c.V1, old);
                // The signed remainder by 3 is computed with a 64-bit multiply by 0x55555556,
                // whose upper word approximates V0 / 3. Subtracting the sign bit corrects the
                // quotient for negative values. For V0 = 7, HI = 2, the quotient is 2 and the
                // remainder is 7 − 6 = 1. For V0 = −7, HI = −3, the quotient is −2 and the
                // remainder is −1.
                uint mult_a = c.V0;
                uint mult_b = c.V1;
                long mult_prod = (long)(int)mult_a * (long)(int)mult_b;
                c.LO = (uint)mult_prod;
                c.HI = (uint)(mult_prod >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, mult_a, mult_b, true);
                old = c.V0;
                c.A0 = (uint)((int)c.V0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 31, c.A0, old);
                c.T2 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
                old = c.T2;
                old2 = c.A0;
                c.A0 = old - old2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 10, 4, c.A0, old, old2);
                old = c.A0;
                c.V1 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, old);
                old = c.V1;
                c.V1 = c.V1 + c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, old, c.A0);
                old = c.V0;
                c.V0 = c.V0 - c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
                // A2 is 1 for any nonzero remainder, including negative ones, because the unsigned
                // test 0 < V0 is true for 0xFFFFFFFF. It is 0 when the value divides evenly, such
                // as 9.
                c.A2 = 0 < c.V0 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 0, 2, c.A2, 0, c.V0);
            }
            // Setup for the second member loop: S1 counts, A3 is the table base, T1 = 2 is the
            // byte written to each member's +5, T0 = 1 is both the shift amount here and the value
            // A2 is compared with, and A1 walks the stack words at SP+0x10.
            c.S1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -0x57b8, c.V0, old);
            c.A3 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3);
            c.T1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            c.T0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
            old = c.SP;
            c.A1 = c.SP + 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 0x10, c.A1, old);
            // Before the loop, only the first member, taken from S2+0x74, gets its fields reset:
            // +0x78 = 1, +0x84 = 8, +0x74 = 0, +0x88 = 4 and +0x8c = 0.
            c.V0 = (uint)(short)ps.ReadU16(c.S2 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 0x74, c.V0);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            old = c.V0;
            c.V1 = old << ((int)c.T0 & 0x1f);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, (int)c.T0 & 0x1f, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.S0 = old + c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, old, c.A3);
            c.V1 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 0x90, c.V1);
            c.V0 = c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 8, c.V0);
            ps.WriteU32(c.S0 + 0x78, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
            c.V0 = 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S0 + 0x84, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
            c.V0 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S0 + 0x74, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x74, 0);
            ps.WriteU32(c.S0 + 0x88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x88, c.V0);
            ps.WriteU32(c.S0 + 0x8c, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x8c, 0);
            // Masking with 0xf7 clears bit 0x08 of the first member's flags and also clears every
            // bit above 0xff.
            old = c.V1;
            c.V1 = c.V1 & 0xf7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 0xf7, c.V1, old);
            ps.WriteU32(c.S0 + 0x90, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 0x90, c.V1);
        // Visits the four members again, with A0 stepping through S2's index words. Each member
        // gets byte +5 = 2 and flag 0x20 set.
        L_8010B95C:
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)ps.ReadU16(c.A0 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 0x74, c.V0);
            old = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.S0 = old + c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, old, c.A3);
            c.V0 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
            ps.WriteU8(c.S0 + 0x05, (byte)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x05, c.T1);
            old = c.V0;
            c.V0 = c.V0 | 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 0x20, c.V0, old);
            // When A2 is not 1, each member's +0x9c and +0x64 receive the word at the matching
            // stack slot SP+0x10 + 4n. When A2 is 1, both fields are zeroed.
            if (c.A2 != c.T0)
            {
                ps.WriteU32(c.S0 + 0x90, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
            }
            else
            {
                ps.WriteU32(c.S0 + 0x90, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
                ps.WriteU32(c.S0 + 0x9c, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x9c, 0);
                ps.WriteU32(c.S0 + 0x64, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x64, 0);
                goto L_8010BB08;
            }
            c.V0 = ps.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
            ps.WriteU32(c.S0 + 0x9c, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x9c, c.V0);
            ps.WriteU32(c.S0 + 0x64, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
        // The stack pointer A1, the count S1 and the index pointer A0 advance by 4, 1 and 4,
        // giving exactly four iterations.
        L_8010BB08:
            old = c.A1;
            c.A1 = c.A1 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
            old = c.S1;
            c.S1 = c.S1 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 0x1, c.S1, old);
            old = c.S1;
            c.V0 = (int)c.S1 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 0x4, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.A0;
                c.A0 = c.A0 + 0x4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x4, c.A0, old);
                goto L_8010B95C;
            }
            old = c.A0;
            c.A0 = c.A0 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x4, c.A0, old);
            // A2 is reset to 0 because the next loop uses it as its counter.
            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            goto L_8010BB54;
        // Stores the decremented countdown from the nonzero case, then shares the reset of A2
        // below.
        L_8010B344:
            ps.WriteU32(c.S2 + 0x88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 0x88, c.V0);
        L_8010B110:
            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
        // All paths meet here with A2 = 0. The full word at S2+0x7c is used as an index, and that
        // record's word +0xa0 is loaded into A3 as the amount added in the next loop.
        L_8010BB54:
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -0x57b8, c.V0, old);
            c.T0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 2, c.T0);
            c.A0 = ps.ReadU32(c.S2 + 0x7c);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 0x7c, c.A0);
            c.A1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            old = c.A0;
            c.V1 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, old);
            old = c.V1;
            c.V1 = c.V1 + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, old, c.A0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = c.V0 - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.V1 = c.V0 + c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 8, c.V1, old, c.T0);
            c.A3 = ps.ReadU32(c.V1 + 0xa0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V1 + 0xa0, c.A3);
        // Unlike the first member loop, this one reads each full 32-bit word at S2+0x74..0x80 as
        // the index.
        L_8010BB94:
            Interrupts.Poll(c, m);
            c.A0 = ps.ReadU32(c.A1 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 0x74, c.A0);
            old = c.A0;
            c.V0 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, old);
            old = c.V0;
            c.V0 = old + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, old, c.A0);
            old = c.V0;
            c.V1 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, old);
            old = c.V1;
            c.V1 = c.V1 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, old);
            old = c.V1;
            c.V1 = c.V1 + c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 8, c.V1, old, c.T0);
            c.V0 = ps.ReadU32(c.V1 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x90, c.V0);
            old = c.V0;
            c.V0 = c.V0 & 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x20, c.V0, old);
            // Only members with flag 0x20 clear get A3 added to their +0x98. For example, +0x98 =
            // 0x300 with A3 = 0x40 becomes 0x340. Members with 0x20 set are left unchanged.
            if (c.V0 == 0)
            {
                c.V0 = ps.ReadU32(c.V1 + 0x98);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x98, c.V0);
                old = c.V0;
                c.V0 = c.V0 + c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, old, c.A3);
                ps.WriteU32(c.V1 + 0x98, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 0x98, c.V0);
            }
            old = c.A2;
            c.A2 = c.A2 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 0x1, c.A2, old);
            old = c.A2;
            c.V0 = (int)c.A2 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 0x4, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.A1;
                c.A1 = c.A1 + 0x4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
                goto L_8010BB94;
            }
            old = c.A1;
            c.A1 = c.A1 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
            // Sets up the third pass: S3 counts, S4 is the table base, and S1 walks S2's index
            // words. S registers are used because this loop makes a call each iteration.
            c.S3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.S4 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 2, -0x57b8, c.S4, old);
            c.S1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
        L_8010BCBC:
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.S1 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 0x74, c.V0);
            old = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.S0 = old + c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 20, c.S0, old, c.S4);
            c.V0 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
            old = c.V0;
            c.V0 = c.V0 & 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x20, c.V0, old);
            // Members with flag 0x20 set are skipped. A1 is set to SP+0x20 on both paths.
            if (c.V0 != 0)
            {
                old = c.SP;
                c.A1 = c.SP + 0x20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 0x20, c.A1, old);
                goto L_8010BD14;
            }
            old = c.SP;
            c.A1 = c.SP + 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 0x20, c.A1, old);
            // func_8001468C is called with A0 = the member's +0x98 shifted right by 8 (arithmetic)
            // and two output addresses, SP+0x20 and SP+0x22. For example, 0x340 >> 8 gives 3.
            c.A0 = ps.ReadU32(c.S0 + 0x98);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x98, c.A0);
            old = c.SP;
            c.A2 = c.SP + 0x22;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 0x22, c.A2, old);
            old = c.A0;
            c.A0 = (uint)((int)c.A0 >> 0x8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 8, c.A0, old);
            c.RA = 0x8010b490;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // The flags are read again after the call rather than reusing the earlier value. Bit
            // 0x10 then sets the sign of the halfword the call left at SP+0x20.
            c.V0 = ps.ReadU32(c.S0 + 0x90);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x90, c.V0);
            old = c.V0;
            c.V0 = c.V0 & 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x10, c.V0, old);
            if (c.V0 == 0)
            {
                // With bit 0x10 clear, the stored halfword becomes its absolute value: −5 becomes
                // 5, and 5 stays 5.
                c.V0 = (uint)(short)ps.ReadU16(c.SP + 0x20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                if ((int)c.V0 < 0)
                {
                    old = c.V0;
                    c.V0 = 0 - old;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, 0, old);
                }
                ps.WriteU16(c.SP + 0x20, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            }
            else
            {
                // With bit 0x10 set, the stored halfword becomes −|h|: 7 is stored as −7, while −3
                // and 0 are left as they are.
                c.V0 = (uint)(short)ps.ReadU16(c.SP + 0x20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                if ((int)c.V0 <= 0)
                {
                    old = c.V0;
                    c.V0 = 0 - old;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, 0, old);
                }
                else
                {
                    old = c.V0;
                    c.V0 = 0 - old;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, 0, old);
                    ps.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                }
            }
            // The adjusted halfword is sign-extended into the member's +0x94. Because the value
            // round-trips through 16 bits, −32768 stays −32768 in both branches.
            c.V0 = (uint)(short)ps.ReadU16(c.SP + 0x20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
            ps.WriteU32(c.S0 + 0x94, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x94, c.V0);
        // S3 and S1 advance by 1 and 4, so exactly four members are processed before func_8010A1B8
        // is called with A0 = S2.
        L_8010BD14:
            old = c.S3;
            c.S3 = c.S3 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 0x1, c.S3, old);
            old = c.S3;
            c.V0 = (int)c.S3 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 0x4, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.S1;
                c.S1 = c.S1 + 0x4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 0x4, c.S1, old);
                goto L_8010BCBC;
            }
            old = c.S1;
            c.S1 = c.S1 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 0x4, c.S1, old);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010b4f8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A1B8(c, m);
            // Sets up the fourth pass: A2 counts, T0 is the table base, A3 = 1 is compared with
            // byte S2+5, and A1 walks S2's index words.
            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.T0 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, -0x57b8, c.T0, old);
            c.A3 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.A1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
        L_8010BE7C:
            Interrupts.Poll(c, m);
            c.A0 = ps.ReadU32(c.A1 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 0x74, c.A0);
            old = c.A0;
            c.V0 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, old);
            old = c.V0;
            c.V0 = old + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, old, c.A0);
            old = c.V0;
            c.V1 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, old);
            old = c.V1;
            c.V1 = c.V1 - c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, old);
            old = c.V1;
            c.V1 = c.V1 + c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 8, c.V1, old, c.T0);
            // Byte S2+5 is read again on every iteration, after func_8010A1B8 has run. When it
            // equals 1, the member's +0x60 gets +0x94 >> 4. For example, 0x100 gives 0x10.
            c.V0 = ps.ReadU8(c.S2 + 0x05);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.A0 = ps.ReadU32(c.V1 + 0x94);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 0x94, c.A0);
            if (c.V0 == c.A3)
            {
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 0x4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, old);
            }
            else
            {
                // For any other state, +0x94 is first moved by 0x3fff before the shift: added when
                // flag 0x10 is clear, subtracted when it is set. For example, 0x100 + 0x3fff =
                // 0x40ff gives 0x40f. This change to +0x94 is not written back.
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 0x4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, old);
                c.V0 = ps.ReadU32(c.V1 + 0x90);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x90, c.V0);
                old = c.V0;
                c.V0 = c.V0 & 0x10;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x10, c.V0, old);
                if (c.V0 == 0)
                {
                    old = c.A0;
                    c.A0 = c.A0 + 0x3fff;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x3fff, c.A0, old);
                }
                else
                {
                    old = c.A0;
                    c.A0 = c.A0 - 0x3fff;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -0x3fff, c.A0, old);
                }
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 0x4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, old);
            }
            // Whichever branch ran, V0 is written to the member's +0x60, and the loop repeats for
            // four members.
            ps.WriteU32(c.V1 + 0x60, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 0x60, c.V0);
            old = c.A2;
            c.A2 = c.A2 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 0x1, c.A2, old);
            old = c.A2;
            c.V0 = (int)c.A2 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 0x4, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.A1;
                c.A1 = c.A1 + 0x4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
                goto L_8010BE7C;
            }
            old = c.A1;
            c.A1 = c.A1 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x4, c.A1, old);
            // The three calls run in this fixed order, each with A0 = S2 and RA loaded with its
            // return address first.
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010b57c;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A300(c, m);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010b584;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A4BC(c, m);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010b58c;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A774(c, m);
            // The last pass sets byte +2 of each of the four member records to 0xff. Here A1 is
            // the counter, incremented before the test, and A0 walks S2's index words.
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.A3 = c.V0 - 0x57b8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -0x57b8, c.A3, old);
            c.A2 = 0xff;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
        L_8010C018:
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.A0 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x74, c.V0);
            old = c.A1;
            c.A1 = c.A1 + 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x1, c.A1, old);
            old = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, old);
            old = c.V1;
            c.V1 = old + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, old, c.V0);
            old = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, old);
            old = c.V0;
            c.V0 = old - c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, old);
            old = c.V0;
            c.V0 = c.V0 + c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, old, c.A3);
            ps.WriteU8(c.V0 + 0x2, (byte)c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x2, c.A2);
            old = c.A1;
            c.V0 = (int)c.A1 < 0x4 ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 0x4, c.V0, old);
            if (c.V0 != 0)
            {
                old = c.A0;
                c.A0 = c.A0 + 0x4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x4, c.A0, old);
                goto L_8010C018;
            }
            old = c.A0;
            c.A0 = c.A0 + 0x4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 0x4, c.A0, old);
            // RA and S0–S4 are reloaded from the frame slots at SP+0x28..0x3c and the 0x40-byte
            // frame is released. On entry SP must therefore point at a frame that already holds
            // these saved values.
            c.RA = ps.ReadU32(c.SP + 0x3c);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x3c, c.RA);
            c.S4 = ps.ReadU32(c.SP + 0x38);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
            c.S3 = ps.ReadU32(c.SP + 0x34);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x30);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x2c);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x2c, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            old = c.SP;
            c.SP = c.SP + 0x40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 0x40, c.SP, old);
        }
    }
}
