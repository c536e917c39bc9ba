/*
 * Builds a chain of 180-byte records, one per pass, in emulated CPU state. Each pass stores the
 * index in A0, works out the record's address from it, fills the record's fields from running
 * counters in S2 to S5, and raises the entry counter S1. func_801054A8_stage2 first links the
 * previous record to the new index through byte +8, then hands off to the dispatcher.
 * func_801054A0_stage2 finishes the step itself: below twelve entries it moves on to
 * func_80105484, at twelve it marks the header at S6, and above twelve it walks the chain from the
 * header's first index, clearing links. Both methods share state only through CpuContext registers
 * and PSMemory, and each register change is mirrored to the Pgxp tracker when tracking is on.
 */
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its callers, so it stays a
        /// distinct call target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801054A0_stage2(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            // Header byte +8 at S6 keeps this index, and the chain walk near the end reads it back
            // as the first index to follow.
            mem.WriteU8(c.S6 + 8, unchecked((byte)c.A0));
            // Each Pgxp call mirrors the operation beside it by register number (2 is V0, 3 V1, 4
            // A0, 16 to 23 S0 to S7, 29 SP, 31 RA) and passes the value just written.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 8, c.A0);
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only the entry whose counter S1 is 6 also stores its index at header byte +9 and
            // shifts the running values in S3 and S2; the doubling of A0 happens on both paths.
            if (c.S1 != c.V0)
            {
                { uint __x = c.A0; c.V1 = (uint)((int)(__x) << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __x); }
            }
            else
            {
                { uint __x = c.A0; c.V1 = (uint)((int)(__x) << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __x); }
                mem.WriteU8(c.S6 + 9, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 9, c.A0);
                // V0 gets 0xB000 from a zero upper half ORed with a low half, so no sign extension
                // applies; adding it to S3 offsets the +88 field of this record and every later
                // one.
                c.V0 = unchecked((uint)(0x0000 << 16));
                c.V0 = unchecked(c.V0 | 0xB000);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 45056, c.V0, 0u);
                { uint __x = c.S3; uint __y = c.V0; c.S3 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, __x, __y); }
                { uint __x = c.S2; c.S2 = unchecked(c.S2 - 3072); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -3072, c.S2, __x); }
            }
            { uint __x = c.V1; uint __y = c.A0; c.V1 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __x, __y); }
            { uint __x = c.V1; c.V0 = (uint)((int)(__x) << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __x); }
            { uint __x = c.V0; c.V0 = unchecked(__x - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __x, c.V1); }
            { uint __x = c.V0; c.V0 = (uint)((int)(__x) << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __x); }
            // The shifts above form 180 × A0: V1 = 3·A0, V0 = 48·A0 − 3·A0 = 45·A0, then × 4. With
            // A0 = 2 the record starts 360 bytes past the base in S7.
            c.S0 = unchecked(c.V0 + c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 23, c.S0, c.V0, c.S7);
            // Only the low 16 bits of S4 are stored, and S4 then steps by 5, so consecutive
            // records get +84 values 5 apart.
            mem.WriteU16(c.S0 + 84, unchecked((ushort)c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 84, c.S4);
            { uint __x = c.S4; c.S4 = unchecked(__x + 5); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 5, c.S4, __x); }
            // S5 steps by 32 and S2 by 512 after their stores, so each record gets the current
            // value and the next record gets the stepped one.
            mem.WriteU32(c.S0 + 120, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 120, c.S5);
            { uint __x = c.S5; c.S5 = unchecked(__x + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 32, c.S5, __x); }
            mem.WriteU32(c.S0 + 92, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 92, c.S2);
            { uint __x = c.S2; c.S2 = unchecked(__x + 512); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 512, c.S2, __x); }
            { uint __x = c.S1; c.S1 = unchecked(__x + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __x); }
            // Byte +1 is set to 255. The chain walk below treats 255 there as a record to clear
            // and stops at any other value.
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 1, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
            // Byte +2 gets 7 and the word at +116 gets 5 for every record, whatever its index.
            c.V0 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 2, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
            { uint __x = c.S1; c.V0 = (uint)((int)c.S1 < 12 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 12, c.V0, __x); }
            // Byte +5 and the words at +96, +100 and +124 start at zero, and +88 takes the running
            // S3.
            mem.WriteU8(c.S0 + 5, unchecked((byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0u);
            mem.WriteU32(c.S0 + 88, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 88, c.S3);
            mem.WriteU32(c.S0 + 96, unchecked((uint)(0x0000 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0u);
            mem.WriteU32(c.S0 + 100, unchecked((uint)(0x0000 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0u);
            // V0 holds the signed test S1 < 12, taken after the increment. For the first eleven
            // records, control moves to func_80105484 and this method returns at once, leaving the
            // epilogue below unrun and the saved registers still on the stack.
            if (c.V0 != 0)
            {
                mem.WriteU32(c.S0 + 124, unchecked((uint)(0x0000 << 16)));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0u);
                func_80105484(c, m);
                return;
            }
            else
            {
                mem.WriteU32(c.S0 + 124, unchecked((uint)(0x0000 << 16)));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0u);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // With exactly twelve records, the last one gets a zero link at +8 and header byte
                // +10 is set to 1.
                if (c.S1 == c.V0)
                {
                    mem.WriteU8(c.S0 + 8, unchecked((byte)0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, 0u);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S6 + 10, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 10, c.V0);
                }
                else
                {
                    // Past twelve, the last link is cleared and A0 is reloaded with the first
                    // index stored at header byte +8, which starts the walk.
                    mem.WriteU8(c.S0 + 8, unchecked((byte)0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, 0u);
                    c.A0 = mem.ReadU8(c.S6 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    { uint __x = c.S1; c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, __x); }
                    // Signed test of S1 < 2: with fewer than two entries no walk runs, and only
                    // header byte +1 is cleared.
                    if (c.V0 != 0)
                    {
                        mem.WriteU8(c.S6 + 1, unchecked((byte)0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1, 0u);
                    }
                    else
                    {
                        mem.WriteU8(c.S6 + 1, unchecked((byte)0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1, 0u);
                        // A2 becomes a fixed base built from an upper half plus a negative offset;
                        // the walk addresses records from A2, not from the S7 base used above.
                        c.V0 = unchecked((uint)(0x8006 << 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { uint __x = c.V0; c.A2 = unchecked(__x - 22456); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -22456, c.A2, __x); }
                        c.A1 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // Each pass polls interrupts, addresses record A0 as A2 + 180 × A0 with
                        // the same shift sequence as above, and lowers S1 before deciding.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            { uint __x = c.A0; c.V0 = (uint)((int)(__x) << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __x); }
                            { uint __x = c.V0; uint __y = c.A0; c.V0 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __x, __y); }
                            { uint __x = c.V0; c.V1 = (uint)((int)(__x) << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __x); }
                            { uint __x = c.V1; uint __y = c.V0; c.V1 = unchecked(__x - __y); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __x, __y); }
                            { uint __x = c.V1; c.V1 = (uint)((int)(__x) << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __x); }
                            { uint __x = c.V1; uint __y = c.A2; c.S0 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 6, c.S0, __x, __y); }
                            c.V0 = mem.ReadU8(c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // A record whose byte +1 is not 255 ends the walk at once and is left
                            // untouched.
                            if (c.V0 != c.A1)
                            {
                                { uint __x = c.S1; c.S1 = unchecked(__x - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, __x); }
                                break;
                            }
                            else
                            {
                                { uint __x = c.S1; c.S1 = unchecked(__x - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, __x); }
                                // The link at +8 is read as the next index before bytes +1 and +8
                                // are zeroed, so the chain is used up as it is followed.
                                c.A0 = mem.ReadU8(c.S0 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                { uint __x = c.S1; c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, __x); }
                                mem.WriteU8(c.S0 + 1, unchecked((byte)0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0u);
                                // The walk stops once S1 falls below 2. Starting from a count N,
                                // it clears at most N − 1 records; for example, N = 4 allows
                                // passes at S1 = 3, 2 and 1.
                                if (c.V0 != 0)
                                {
                                    mem.WriteU8(c.S0 + 8, unchecked((byte)0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, 0u);
                                }
                                else
                                {
                                    mem.WriteU8(c.S0 + 8, unchecked((byte)0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, 0u);
                                    continue;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            // Restores RA and S0 to S7 from the 56-byte frame at SP and pops it, so the caller
            // gets its saved registers back.
            c.RA = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S7 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
            c.S6 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            { uint __x = c.SP; c.SP = unchecked(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, __x); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801054A8_stage2(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A zero S1 means no earlier record exists. Later entries write their index into byte
            // +8 of the previous record, which S0 still points to from the last pass.
            if (c.S1 == 0)
            {
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 8, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, c.A0);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // From here through the S5 step, the work matches the first part of
            // func_801054A0_stage2: the counter-6 switch, the 180-byte address, and the +84 and
            // +120 fields.
            if (c.S1 != c.V0)
            {
                { uint __x = c.A0; c.V1 = (uint)((int)(__x) << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __x); }
            }
            else
            {
                { uint __x = c.A0; c.V1 = (uint)((int)(__x) << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __x); }
                mem.WriteU8(c.S6 + 9, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 9, c.A0);
                c.V0 = unchecked((uint)(0x0000 << 16));
                c.V0 = unchecked(c.V0 | 0xB000);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 45056, c.V0, 0u);
                { uint __x = c.S3; uint __y = c.V0; c.S3 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, __x, __y); }
                { uint __x = c.S2; c.S2 = unchecked(c.S2 - 3072); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -3072, c.S2, __x); }
            }
            { uint __x = c.V1; uint __y = c.A0; c.V1 = unchecked(__x + __y); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __x, __y); }
            { uint __x = c.V1; c.V0 = (uint)((int)(__x) << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __x); }
            { uint __x = c.V0; c.V0 = unchecked(__x - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __x, c.V1); }
            { uint __x = c.V0; c.V0 = (uint)((int)(__x) << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __x); }
            c.S0 = unchecked(c.V0 + c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 23, c.S0, c.V0, c.S7);
            mem.WriteU16(c.S0 + 84, unchecked((ushort)c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0 + 84, c.S4);
            { uint __x = c.S4; c.S4 = unchecked(__x + 5); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 5, c.S4, __x); }
            mem.WriteU32(c.S0 + 120, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 120, c.S5);
            { uint __x = c.S5; c.S5 = unchecked(__x + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 32, c.S5, __x); }
            // Control continues at address 0x801054F4 through the dispatcher, with S0, S4 and S5
            // already updated. This method returns as soon as that call does.
            Dispatcher.Call(c, m, 0x801054F4);
            return;
        }
    }
}
