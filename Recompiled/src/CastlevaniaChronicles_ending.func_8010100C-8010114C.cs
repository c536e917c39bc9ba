/*
 * Runs one update step for an object whose pointer arrives in A0, driven by a global word read
 * from 0x800592F8. Below 720 it does nothing; at exactly 720 it sets up the object's fields and
 * calls func_80015C88. Above 720 it either hands the object to func_80029720 or counts down the
 * halfword at +86, and every eighth tick it sets jittered values and claims a free 48-byte slot
 * from an 80-entry table. Both slot-marking steps end in a dispatch to 0x80100B48. The two
 * `_ending` methods take over partway through this routine, so they depend on the stack frame and
 * registers it has already set up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static unsafe partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Follows a MIPS routine step by step on the shared CpuContext. Whenever Pgxp.CpuTracking
        /// is on, each register or memory step is also reported to PgxpCpu, using MIPS register
        /// numbers (2=V0, 3=V1, 4=A0, 16=S0, 29=SP, 31=RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010100C(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // V0 = 0x80060000, and the load below reads the word at 0x80060000 - 27912 =
            // 0x800592F8; every branch in the routine depends on that value.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
            uint tmp_1 = c.SP;
            // Opens a 24-byte frame with S0 saved at SP+16 and RA at SP+20; the shared epilogue at
            // the end reads both slots back and pops the frame.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp_1);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // Keeps the object pointer in S0 so it survives the calls below, which reuse A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint tmp_2 = c.V1;
            // This is a signed compare, so a negative global word (for example 0xFFFFFFFF read as
            // -1) also counts as "below 720" and skips all work.
            c.V0 = ((int)c.V1 < 720 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 720, c.V0, tmp_2);
            if (c.V0 != 0u)
            {
                // In the below-720 branch only RA is stored; the routine then falls straight
                // through to the epilogue and leaves the object untouched.
                e.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                e.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.V0 = 720u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Runs once at exactly 720. A value of 721 or more goes to the else branch
                // instead.
                if (c.V1 == c.V0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Fields set here: +140 = 4, +100 = 18, +132 = 0, halfword +84 = 0, halfword
                    // +86 = 128 (the countdown used later), and bit 0x80 is ORed into the word at
                    // +172 while its other bits are kept.
                    e.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.S0 + 100u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    c.V0 = e.ReadU32(c.S0 + 172u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                    c.V1 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    e.WriteU32(c.S0 + 132u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                    e.WriteU16(c.S0 + 84u, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    e.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    uint tmp_3 = c.V0;
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)128), c.V0, tmp_3);
                    e.WriteU32(c.S0 + 172u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                    // RA is loaded with the return address a jal at this point would leave, so the
                    // called routine sees the same RA value.
                    c.RA = 2148536424u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80015C88 is called with A0 = 0 rather than with the object pointer.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = e.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                    uint tmp_4 = c.V0;
                    // Signed threshold on the word at +92: when it is 24576 or more, the countdown
                    // path is skipped and the object goes to func_80029720.
                    c.V0 = ((int)c.V0 < 24576 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 24576, c.V0, tmp_4);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148536460u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                    else
                    {
                        // Reads the halfword countdown at +86 (128 after the 720 setup) and
                        // zero-extends it.
                        c.V0 = e.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                        // When the countdown is already 0, V0 wraps to 0xFFFFFFFF but nothing is
                        // stored, so the counter stays at 0 and nothing else happens.
                        if (c.V0 == 0u)
                        {
                            uint tmp_5 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, tmp_5);
                        }
                        else
                        {
                            uint tmp_6 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, tmp_6);
                            // The decremented value is stored back. Starting from 128, the stores
                            // run 127 down to 0.
                            e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            uint tmp_7 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, tmp_7);
                            // Only every eighth value has low three bits of 0 (120, 112, ..., 0).
                            // For any other value, V0 just gets 47104 and the routine returns.
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u | 47104u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)47104), c.V0, 0u);
                            }
                            else
                            {
                                c.V0 = 0u | 47104u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)47104), c.V0, 0u);
                                // Sets base values: +148 = 47104 (0xB800) and +156 = 27648
                                // (0x6C00). These are the centres the jitter below is added to.
                                e.WriteU32(c.S0 + 148u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                c.V0 = 27648u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU32(c.S0 + 156u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                                c.RA = 2148536516u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_80014754 is called twice and only its V0 result is used.
                                // The low three bits of the result, minus 3, give an offset from
                                // -3 to 4.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint tmp_8 = c.V0;
                                c.V0 = c.V0 & 7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, tmp_8);
                                uint tmp_9 = c.V0;
                                c.V1 = c.V0 - 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-3)), c.V1, tmp_9);
                                c.V0 = e.ReadU32(c.S0 + 148u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                                uint tmp_10 = c.V1;
                                // The offset is shifted left by 8, so the range becomes
                                // -768..1024. Example: a result of 5 gives (5-3)<<8 = 512, so +152
                                // = 47104+512 = 47616.
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp_10);
                                uint tmp_11 = c.V0;
                                uint tmp_12 = c.V1;
                                c.V0 = tmp_11 + tmp_12;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_11, tmp_12);
                                e.WriteU32(c.S0 + 152u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                                c.RA = 2148536544u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint tmp_13 = c.V0;
                                // The second result uses its low two bits minus 1, giving -1..2,
                                // then <<8, giving -256..512. That offset is added to +156 and
                                // stored at +160.
                                c.V0 = c.V0 & 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, tmp_13);
                                uint tmp_14 = c.V0;
                                c.V1 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, tmp_14);
                                // Sets up the scan: A1 is the index (starting at 0), A2 is the
                                // free marker 255, and A0 is the table base 0x80110000 + 11200 =
                                // 0x80112BC0.
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.A2 = 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint tmp_15 = c.V0;
                                c.A0 = c.V0 + 11200u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)11200), c.A0, tmp_15);
                                c.V0 = e.ReadU32(c.S0 + 156u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                                uint tmp_16 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp_16);
                                uint tmp_17 = c.V0;
                                uint tmp_18 = c.V1;
                                c.V0 = tmp_17 + tmp_18;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_17, tmp_18);
                                e.WriteU32(c.S0 + 160u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                                // Linear search for the first 48-byte entry whose first byte is
                                // 255. At most 80 entries are checked, and the search stops at the
                                // first match.
                                bool found = false;
                                while (true)
                                {
                                    // Polls interrupts on every step, so a full scan polls up to
                                    // 80 times.
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = e.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 == c.A2)
                                    {
                                        // On a match, A1 holds the entry's index (0..79) and V0 is
                                        // set to -1. Because a valid index never equals -1, the
                                        // claim branch below is taken.
                                        c.V0 = 4294967295u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        found = true;
                                        break;
                                    }
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    uint tmp_19 = c.A1;
                                    c.A1 = c.A1 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, tmp_19);
                                    uint tmp_20 = c.A1;
                                    // Signed limit: after index 79 the counter reaches 80 and the
                                    // scan gives up without a match.
                                    c.V0 = ((int)c.A1 < 80 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, tmp_20);
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    uint tmp_21 = c.A0;
                                    // Each entry is 48 bytes, so A0 always points at entry A1.
                                    c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, tmp_21);
                                }
                                // After a failed scan, A1 = -1 marks "no free slot". A0 is also
                                // advanced one entry further, but nothing reads it afterwards.
                                if (!found)
                                {
                                    uint tmp_22 = c.A0;
                                    c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, tmp_22);
                                    c.A1 = 4294967295u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                // If no slot was found (A1 == -1), only V0 is loaded and the
                                // routine returns without claiming a slot or dispatching.
                                if (c.A1 == c.V0)
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 2148597760u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    uint tmp_23 = c.V0;
                                    c.V0 = c.V0 + 11200u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11200), c.V0, tmp_23);
                                    uint tmp_24 = c.A1;
                                    // Recomputes the entry address as ((A1<<1)+A1)<<4 = A1*48,
                                    // plus the base. Example: index 2 gives ((4+2)<<4) = 96, so
                                    // the address is 0x80112BC0 + 96.
                                    c.V1 = c.A1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, tmp_24);
                                    uint tmp_25 = c.V1;
                                    uint tmp_26 = c.A1;
                                    c.V1 = tmp_25 + tmp_26;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, tmp_25, tmp_26);
                                    uint tmp_27 = c.V1;
                                    c.V1 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tmp_27);
                                    uint tmp_28 = c.V1;
                                    uint tmp_29 = c.V0;
                                    c.V1 = tmp_28 + tmp_29;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_28, tmp_29);
                                    c.V0 = 80u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Overwrites the 255 marker with 80, so later scans no longer
                                    // treat this entry as free.
                                    e.WriteU8(c.V1, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 2148536668u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Calls 0x80100B48 indirectly through the dispatcher, with the
                                    // object pointer as the argument in A0.
                                    Dispatcher.Call(c, m, 2148535112u);
                                }
                            }
                        }
                    }
                }
            }
            // Shared epilogue for all paths: it restores RA and S0 from the frame and pops the 24
            // bytes, so the caller gets back its own S0.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp_30 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp_30);
        }

        /// <summary>
        /// Starts at the exactly-720 setup. It writes neither the frame nor S0, so the caller must
        /// already have the 24-byte frame (S0 at SP+16, RA at SP+20) and the object pointer in S0.
        /// This method performs the same field writes and func_80015C88 call as that branch, then
        /// the same epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101034_ending(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
            c.V0 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
            c.V0 = e.ReadU32(c.S0 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
            c.V1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            e.WriteU32(c.S0 + 132u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
            e.WriteU16(c.S0 + 84u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
            e.WriteU16(c.S0 + 86u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
            uint tmp_31 = c.V0;
            c.V0 = c.V0 | 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)128), c.V0, tmp_31);
            e.WriteU32(c.S0 + 172u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
            c.RA = 2148536424u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // Pops a frame this method never pushed. Entering it without a frame already in place
            // corrupts RA, S0 and SP.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp_32 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp_32);
        }

        /// <summary>
        /// Starts at the slot-claiming step. V1 must already hold the address of the chosen table
        /// entry, S0 the object pointer, and the 24-byte frame must be in place. It marks the entry
        /// with 80, dispatches to 0x80100B48, and then runs the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010114C_ending(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.V0 = 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 is taken as given. No index check or 255 test is done here, so any address in V1
            // gets written.
            e.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148536668u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148535112u);
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp_33 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmp_33);
        }
    }
}
