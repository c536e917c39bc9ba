/*
 * Queues one GsSortFastSprite call per entry of three parallel tables of 16-bit values, working
 * only on the emulated CPU registers in CpuContext and on emulated memory. func_8010EA94 starts
 * each pass: it decrements the entry's counter and moves its second value up. It passes both
 * values to func_80028638 along with two output stack slots, and derives the bytes at SP+30 and
 * SP+31 from the counter. Control then goes to func_8010EB38 or, through the dispatcher, to
 * func_8010EB18_stage8. Both fill a parameter block at SP+16, call GsSortFastSprite, advance S2
 * and S1, and then either start the next pass or restore the saved registers and release the
 * 96-byte frame. S1 (table cursor), S2 (pass index), S3, S4, S5 and the frame are shared by all
 * three methods and are read without being set here, so the caller must have prepared them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
#pragma warning disable CS0219 // Variable assigned but never used

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// One pass for the entry at S1. The counter at S1+32 is read sign-extended. A counter of
        /// zero or less leaves memory untouched and jumps to func_8010EB98. A positive counter is
        /// stored back decremented, and the entry's values are updated and passed to func_80028638.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010EA94(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory; the same holds in every
            // method here.
            PSMemory bp = (PSMemory)m;
            c.S0 = (uint)(short)bp.ReadU16(c.S1 + 32U);
            // Each PgxpCpu call mirrors the operation just performed into PGXP shadow tracking and
            // is skipped when tracking is off; nothing in this file reads anything back from these
            // calls.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(16, c.S1 + 32U, c.S0);
            }
            // Inactive entry: only register S0 is decremented (0 becomes 0xFFFFFFFF) before the
            // jump, and the stored counter keeps its value.
            if ((int)c.S0 <= 0)
            {
                uint t_3_prev = c.S0;
                c.S0 = c.S0 - 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)(-1), c.S0, t_3_prev);
                }
                // Tail jump: func_8010EB98 continues with the current registers, and nothing after
                // this line runs on this path.
                func_8010EB98(c, m);
                return;
            }
            uint t_4_prev = c.S0;
            c.S0 = c.S0 - 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)(-1), c.S0, t_4_prev);
            }
            uint t_t1_prev = c.SP;
            // A2 and A3 hand func_80028638 the addresses of the stack slots SP+56 and SP+60; both
            // finishing methods later read halfwords back from exactly these slots.
            c.A2 = c.SP + 56U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)56, c.A2, t_t1_prev);
            }
            uint t_t2_prev = c.S2;
            // An odd pass index makes V0 = 1, which is added to the upward step below, so odd
            // entries move by 5 instead of 6.
            c.V0 = c.S2 & 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 18, (ushort)1U, c.V0, t_t2_prev);
            }
            // S1 advances by 2 bytes per pass, so S1, S1+16 and S1+32 address three parallel
            // tables with room for eight halfwords each before reaching the next table.
            c.V1 = (uint)(short)bp.ReadU16(c.S1 + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S1 + 16U, c.V1);
            }
            c.A0 = (uint)(short)bp.ReadU16(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.S1, c.A0);
            }
            uint t_t4_prev = c.SP;
            c.A3 = c.SP + 60U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 29, (short)60, c.A3, t_t4_prev);
            }
            // The decremented counter is stored only after the positive check, so inactive entries
            // are never written.
            bp.WriteU16(c.S1 + 32U, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.S1 + 32U, c.S0);
            }
            uint t_v1_prev = c.V1;
            // Example: a stored value of 100 on pass S2 = 3 becomes 100 - 6 + 1 = 95, which is
            // written back at S1+16.
            c.V1 = c.V1 - 6U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(-6), c.V1, t_v1_prev);
            }
            uint t_t3_prev = c.V1;
            uint t_v0_prev = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, t_t3_prev, t_v0_prev);
            }
            c.V0 = bp.ReadU32(c.S4 + 88U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S4 + 88U, c.V0);
            }
            uint t_t0_prev = c.A0;
            // A0 = (first table value << 8) + word at S4+88. For example, 10 << 8 = 2560 plus a
            // stored 5000 gives 7560. A1 is built the same way from the updated value and the word
            // at S4+92.
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 8, c.A0, t_t0_prev);
            }
            bp.WriteU16(c.S1 + 16U, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S1 + 16U, c.V1);
            }
            uint t_a0_prev = c.A0;
            uint t_v0_2_prev = c.V0;
            c.A0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 2, c.A0, t_a0_prev, t_v0_2_prev);
            }
            c.V0 = bp.ReadU32(c.S4 + 92U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S4 + 92U, c.V0);
            }
            uint t_v1_2_prev = c.V1;
            c.A1 = c.V1 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 3, 8, c.A1, t_v1_2_prev);
            }
            uint t_a1_prev = c.A1;
            uint t_v0_3_prev = c.V0;
            c.A1 = c.A1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 5, 2, c.A1, t_a1_prev, t_v0_3_prev);
            }
            c.RA = 2148592356U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Arguments are the two combined values in A0 and A1 and the two slot addresses in A2
            // and A3. S0 through S5 are used again after the call, so the callee has to leave them
            // intact.
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint t_s0_prev = c.S0;
            // Only the low four bits of the new counter choose the group index in V1 (0..3). For
            // example, S0 = 13 gives 13 >> 2 = 3, and S0 = 20 gives 20 & 15 = 4 and then 1.
            c.V0 = c.S0 & 15U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 16, (ushort)15U, c.V0, t_s0_prev);
            }
            if ((int)c.V0 >= 0)
            {
                uint t_v0_4_prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 2, c.V1, t_v0_4_prev);
                }
            }
            else
            {
                uint t_v0_5_prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 2, c.V1, t_v0_5_prev);
                }
                uint t_v0_6_prev = c.V0;
                c.V0 = c.V0 + 3U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)3, c.V0, t_v0_6_prev);
                }
                uint t_v0_7_prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 2, c.V1, t_v0_7_prev);
                }
            }
            uint t_s0_2_prev = c.S0;
            // This second test uses the whole decremented counter, not the masked value.
            c.V0 = (((int)c.S0 < 9) ? 1U : 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 16, (short)9, c.V0, t_s0_2_prev);
            }
            // S0 below 9: SP+30 gets 224 and func_8010EB38 computes SP+31 from V1. For example, S0
            // = 5 gives V1 = 1 and 16 + 64 = 80.
            if (c.V0 != 0)
            {
                c.V0 = 224U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                func_8010EB38(c, m);
                return;
            }
            c.V0 = 224U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint t_v1_3_prev = c.V1;
            // S0 of 9 or more: SP+30 gets (V1 << 4) - 96 truncated to a byte, and SP+31 gets 64.
            // For example, S0 = 12 gives V1 = 3, then 48 - 96 = -48, stored as 208.
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 4, c.V0, t_v1_3_prev);
            }
            uint t_v0_8_prev = c.V0;
            c.V0 = c.V0 - 96U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-96), c.V0, t_v0_8_prev);
            }
            bp.WriteU8(c.SP + 30U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
            }
            c.V0 = 64U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU8(c.SP + 31U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            }
            // Continues at the code registered for address 2148592408 (0x8010EB18), resolved by
            // the dispatcher at run time instead of through a direct C# call.
            Dispatcher.Call(c, m, 2148592408U);
        }

        /// <summary>
        /// Finishing path for counters of 9 or more, reached through the dispatcher after
        /// func_8010EA94 has already written SP+30 and SP+31. It completes the block at SP+16 with
        /// 23 fixed at SP+26 and offsets of 8 and 12, calls GsSortFastSprite, and then either loops
        /// or returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010EB18_stage8(CpuContext c, IMemory m)
        {
            PSMemory bp = (PSMemory)m;
            c.V0 = 23U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 26U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26U, c.V0);
            }
            // These reads take the halfwords from the slots whose addresses func_80028638 received
            // in A2 and A3. They are stored at SP+20 and SP+22 after subtracting 8 and 12; for
            // example, 120 and 80 become 112 and 68.
            c.V0 = bp.ReadU16(c.SP + 56U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 56U, c.V0);
            }
            c.V1 = bp.ReadU16(c.SP + 60U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 60U, c.V1);
            }
            // S3 goes to SP+24 beside the fixed 23 at SP+26, whereas func_8010EB38 stores S3 in
            // both slots.
            bp.WriteU16(c.SP + 24U, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, c.SP + 24U, c.S3);
            }
            uint t_v0_prev = c.V0;
            c.V0 = c.V0 - 8U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t_v0_prev);
            }
            uint t_v1_prev = c.V1;
            c.V1 = c.V1 - 12U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(-12), c.V1, t_v1_prev);
            }
            bp.WriteU16(c.SP + 20U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            }
            bp.WriteU16(c.SP + 22U, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            }
            uint t_a0_prev = c.SP;
            // A0 points at the block SP+16..SP+35, A1 carries S5 unchanged and A2 holds 10. The
            // remaining block fields only need to be written before the call, not before these
            // register loads.
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, t_a0_prev);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 10U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 64U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // A 32-bit store of 64 at SP+16 and halfwords 26, 48 and 485 at SP+28, SP+32 and SP+34
            // complete the block.
            bp.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            }
            c.V0 = 26U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 28U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            }
            c.V0 = 48U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 32U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            }
            c.V0 = 485U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 34U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            }
            c.RA = 2148592536U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint t_s2_prev = c.S2;
            // S2 counts passes, and looping continues while the incremented S2 is below 8. For
            // example, S2 = 7 becomes 8 and ends the loop.
            c.S2 = c.S2 + 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, (short)1, c.S2, t_s2_prev);
            }
            uint t_s1_prev = c.S2;
            c.V0 = (((int)c.S2 < 8) ? 1U : 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 18, (short)8, c.V0, t_s1_prev);
            }
            if (c.V0 != 0)
            {
                uint t_s1_2_prev = c.S1;
                // S1 steps to the next entry on both paths. Each further pass runs as a nested C#
                // call, so the stack grows by one chain of calls per remaining pass until the last
                // pass returns.
                c.S1 = c.S1 + 2U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, (short)2, c.S1, t_s1_2_prev);
                }
                func_8010EA94(c, m);
                return;
            }
            uint t_s1_3_prev = c.S1;
            c.S1 = c.S1 + 2U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, (short)2, c.S1, t_s1_3_prev);
            }
            // Loop finished: restore RA and S5 down to S0 from SP+88 down to SP+64, then drop the
            // 96-byte frame. These slots must have been filled by whatever set up this frame.
            c.RA = bp.ReadU32(c.SP + 88U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 88U, c.RA);
            }
            c.S5 = bp.ReadU32(c.SP + 84U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 84U, c.S5);
            }
            c.S4 = bp.ReadU32(c.SP + 80U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 80U, c.S4);
            }
            c.S3 = bp.ReadU32(c.SP + 76U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 76U, c.S3);
            }
            c.S2 = bp.ReadU32(c.SP + 72U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 72U, c.S2);
            }
            c.S1 = bp.ReadU32(c.SP + 68U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 68U, c.S1);
            }
            c.S0 = bp.ReadU32(c.SP + 64U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 64U, c.S0);
            }
            uint t_sp_prev = c.SP;
            c.SP = c.SP + 96U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)96, c.SP, t_sp_prev);
            }
        }

        /// <summary>
        /// Finishing path for counters below 9, entered from func_8010EA94 with V0 = 224 and V1
        /// holding the group index 0..3. It writes SP+30 and SP+31 itself, stores S3 in both SP+24
        /// and SP+26, and subtracts 8 from both read-back values. It then matches
        /// func_8010EB18_stage8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010EB38(CpuContext c, IMemory m)
        {
            PSMemory bp = (PSMemory)m;
            bp.WriteU8(c.SP + 30U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
            }
            uint t_v1_prev = c.V1;
            // SP+31 = V1 * 16 + 64, so groups 0..3 give 64, 80, 96 or 112, all of which fit in a
            // byte.
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 4, c.V0, t_v1_prev);
            }
            uint t_v0_prev = c.V0;
            c.V0 = c.V0 + 64U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)64, c.V0, t_v0_prev);
            }
            bp.WriteU8(c.SP + 31U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            }
            c.V0 = bp.ReadU16(c.SP + 56U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 56U, c.V0);
            }
            c.V1 = bp.ReadU16(c.SP + 60U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 60U, c.V1);
            }
            bp.WriteU16(c.SP + 24U, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, c.SP + 24U, c.S3);
            }
            bp.WriteU16(c.SP + 26U, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, c.SP + 26U, c.S3);
            }
            uint t_v0_2_prev = c.V0;
            // Both read-back values are offset by 8 here, for example 120 and 80 become 112 and
            // 72. func_8010EB18_stage8 uses 8 and 12 instead.
            c.V0 = c.V0 - 8U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t_v0_2_prev);
            }
            uint t_v1_2_prev = c.V1;
            c.V1 = c.V1 - 8U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(-8), c.V1, t_v1_2_prev);
            }
            bp.WriteU16(c.SP + 20U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            }
            bp.WriteU16(c.SP + 22U, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            }
            uint t_a0_prev = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, t_a0_prev);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 10U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 64U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            }
            c.V0 = 26U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 28U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            }
            c.V0 = 48U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 32U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            }
            c.V0 = 485U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bp.WriteU16(c.SP + 34U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            }
            c.RA = 2148592536U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // From this call to the end, including the loop step and the register restore, the
            // code is identical to the tail of func_8010EB18_stage8.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint t_s2_2_prev = c.S2;
            c.S2 = c.S2 + 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, (short)1, c.S2, t_s2_2_prev);
            }
            uint t_s1_prev = c.S2;
            c.V0 = (((int)c.S2 < 8) ? 1U : 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 18, (short)8, c.V0, t_s1_prev);
            }
            if (c.V0 != 0)
            {
                uint t_s1_2_prev = c.S1;
                c.S1 = c.S1 + 2U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, (short)2, c.S1, t_s1_2_prev);
                }
                func_8010EA94(c, m);
                return;
            }
            uint t_s1_3_prev = c.S1;
            c.S1 = c.S1 + 2U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, (short)2, c.S1, t_s1_3_prev);
            }
            c.RA = bp.ReadU32(c.SP + 88U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 88U, c.RA);
            }
            c.S5 = bp.ReadU32(c.SP + 84U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 84U, c.S5);
            }
            c.S4 = bp.ReadU32(c.SP + 80U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 80U, c.S4);
            }
            c.S3 = bp.ReadU32(c.SP + 76U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 76U, c.S3);
            }
            c.S2 = bp.ReadU32(c.SP + 72U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 72U, c.S2);
            }
            c.S1 = bp.ReadU32(c.SP + 68U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 68U, c.S1);
            }
            c.S0 = bp.ReadU32(c.SP + 64U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 64U, c.S0);
            }
            uint t_sp_prev = c.SP;
            c.SP = c.SP + 96U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)96, c.SP, t_sp_prev);
            }
        }
    }
}
