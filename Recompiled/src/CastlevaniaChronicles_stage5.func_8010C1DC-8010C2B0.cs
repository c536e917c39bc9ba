/*
 * Two routines work on guest memory through CpuContext registers and PSMemory, one guest
 * instruction at a time. Each step is copied into PgxpCpu when Pgxp.CpuTracking is set.
 * func_8010C1DC adds the masked result of func_80014754 to two 32-bit accumulators at A0+140 and
 * A0+148. It uses bits 8..15 of each accumulator to pick a signed halfword from a 256-entry table
 * at 0x8004EF30, scales it by 1/512, adds a base halfword (+126 or +124), and adds the sum to the
 * words at +96 and +100. func_8010C2B0_stage5 walks 84 records of 180 bytes from A0, counting down
 * a byte in each and calling a handler chosen by the record's type byte. Both keep S0–S2 and RA in
 * a 32-byte stack frame and restore them before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        
        /// <summary>
        /// Expects A0 to point at the structure. The two halves run in a fixed order: the +140
        /// accumulator feeds the word at +96, then the +148 accumulator feeds the word at +100.
        /// Each half makes its own func_80014754 call and uses only that call's V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C1DC(CpuContext ctx, IMemory mem)
        {
            // The cast requires the concrete PSMemory implementation; any other IMemory makes it
            // throw InvalidCastException.
            PSMemory m = (PSMemory)mem;
            // Holds SP from before the frame is pushed, so PGXP can record the source value of the
            // stack adjustment.
            uint dispatchID = ctx.SP;
            ctx.SP = ctx.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), (ctx.SP), dispatchID); }
            // S0, S1, S2 and RA go to SP+16..SP+28 and are reloaded from the same slots in the
            // epilogue.
            m.WriteU32(ctx.SP + 16, ctx.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ((ctx.SP + 16)), ctx.S0); }
            // S0 keeps the structure pointer across both calls, because A0 is not kept for reuse
            // here.
            ctx.S0 = ctx.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, (ctx.S0)); }
            m.WriteU32(ctx.SP + 28, ctx.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ((ctx.SP + 28)), ctx.RA); }
            m.WriteU32(ctx.SP + 24, ctx.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, ((ctx.SP + 24)), ctx.S2); }
            m.WriteU32(ctx.SP + 20, ctx.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ((ctx.SP + 20)), ctx.S1); }
            // Sign-extended halfword at +126, held in S1 across the first call as the base of the
            // first sum.
            ctx.S1 = (uint)(short)m.ReadU16(ctx.S0 + 126);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, ((ctx.S0 + 126)), ctx.S1); }
            // RA is set to a fixed guest return address, as the guest call would do. The caller's
            // RA was already saved at SP+28.
            ctx.RA = 2148581888u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
            CastlevaniaChronicles_main.func_80014754(ctx, mem);
            ctx.V1 = m.ReadU32(ctx.S0 + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ((ctx.S0 + 140)), ctx.V1); }
            {
                uint __pgxp_old_v0 = ctx.V0;
                // Only the low 11 bits of the returned V0 are kept, so each step adds 0..2047 to
                // the accumulator.
                ctx.V0 = ctx.V0 & 2047u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2047, (ctx.V0), __pgxp_old_v0); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                uint __pgxp_old_v0 = ctx.V0;
                // The addition wraps modulo 2^32. It is stored back at +140, so the accumulator
                // carries its value into the next call of this method.
                ctx.V1 = ctx.V1 + ctx.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, (ctx.V1), (__pgxp_old_v1), (__pgxp_old_v0)); }
            }
            ctx.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (ctx.V0)); }
            {
                uint __pgxp_old_v0 = ctx.V0;
                // 0x80050000 - 4304 = 0x8004EF30, the table base. It is kept in S2 so the second
                // lookup reuses it without recomputing.
                ctx.S2 = ctx.V0 - 4304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)0xEF30), (ctx.S2), __pgxp_old_v0); }
            }
            m.WriteU32(ctx.S0 + 140, ctx.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, ((ctx.S0 + 140)), ctx.V1); }
            {
                uint __pgxp_old_v1 = ctx.V1;
                // Masking with 0xFF00 and shifting right by 7 gives the high byte times 2, the
                // byte offset of a halfword entry. Example: 0x1234 + 0x100 = 0x1334, then 0x1300
                // >> 7 = 38, which is entry 19.
                ctx.V1 = ctx.V1 & 0xFF00u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xFF00, (ctx.V1), __pgxp_old_v1); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                ctx.V1 = ctx.V1 >> 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 7, (ctx.V1), __pgxp_old_v1); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                uint __pgxp_old_s2 = ctx.S2;
                ctx.V1 = ctx.V1 + ctx.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, (ctx.V1), (__pgxp_old_v1), (__pgxp_old_s2)); }
            }
            // Signed halfword from the table, sign-extended to 32 bits.
            ctx.V0 = (uint)((short)m.ReadU16(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((ctx.V1)), ctx.V0); }
            // This branch divides by 512, truncating toward zero. An arithmetic shift alone floors
            // negative values, so negatives get 511 added first. Example: 1000 >> 9 = 1, and -1000
            // + 511 = -489, so -489 >> 9 = -1 rather than -2.
            if (((int)ctx.V0) >= 0) {
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0); }
                }
            } else
            {
                {
                    uint __pgxp_old_v0dzi = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0dzi); }
                }
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V0 = ctx.V0 + 511u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 511, (ctx.V0), __pgxp_old_v0); }
                }
                {
                    uint __pgxp_old_v0dzx = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0dzx); }
                }
            }
            {
                uint __pgxp_old_s1 = ctx.S1;
                uint __pgxp_old_v1dzA = ctx.V1;
                // The scaled table value is added to the +126 base.
                ctx.V1 = ctx.S1 + ctx.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 17, 3, (ctx.V1), (__pgxp_old_s1), (__pgxp_old_v1dzA)); }
            }
            ctx.V0 = m.ReadU32(ctx.S0 + 96);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((ctx.S0 + 96)), ctx.V0); }
            // S1 is reloaded with the +124 base only here, after the +126 value has been used.
            ctx.S1 = (uint)(short)m.ReadU16(ctx.S0 + 124);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, ((ctx.S0 + 124)), ctx.S1); }
            {
                uint __pgxp_old_v0 = ctx.V0;
                uint __pgxp_old_v1 = ctx.V1;
                ctx.V0 = ctx.V0 + ctx.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, (ctx.V0), (__pgxp_old_v0), (__pgxp_old_v1)); }
            }
            // The word at +96 accumulates the sum, with wraparound.
            m.WriteU32(ctx.S0 + 96, ctx.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((ctx.S0 + 96)), ctx.V0); }
            ctx.RA = 2148581972u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
            // Second call. The same mask, accumulate and lookup steps now apply to the accumulator
            // at +148.
            CastlevaniaChronicles_main.func_80014754(ctx, mem);
            ctx.V1 = m.ReadU32(ctx.S0 + 148);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ((ctx.S0 + 148)), ctx.V1); }
            {
                uint __pgxp_old_v0 = ctx.V0;
                ctx.V0 = ctx.V0 & 2047u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2047, (ctx.V0), __pgxp_old_v0); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                uint __pgxp_old_v0 = ctx.V0;
                ctx.V1 = ctx.V1 + ctx.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, (ctx.V1), (__pgxp_old_v1), (__pgxp_old_v0)); }
            }
            m.WriteU32(ctx.S0 + 148, ctx.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, ((ctx.S0 + 148)), ctx.V1); }
            {
                uint __pgxp_old_v1 = ctx.V1;
                ctx.V1 = ctx.V1 & 0xFF00u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xFF00, (ctx.V1), __pgxp_old_v1); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                ctx.V1 = ctx.V1 >> 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 7, (ctx.V1), __pgxp_old_v1); }
            }
            {
                uint __pgxp_old_v1 = ctx.V1;
                uint __pgxp_old_s2 = ctx.S2;
                ctx.V1 = ctx.V1 + ctx.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, (ctx.V1), (__pgxp_old_v1), (__pgxp_old_s2)); }
            }
            // S2 still holds the table base, so this is the same 256-entry lookup as above.
            ctx.V0 = (uint)((short)m.ReadU16(ctx.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((ctx.V1)), ctx.V0); }
            // Same truncating divide by 512 as in the first half.
            if (((int)ctx.V0) >= 0) {
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0); }
                }
            } else
            {
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0); }
                }
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V0 = ctx.V0 + 511u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 511, (ctx.V0), __pgxp_old_v0); }
                }
                {
                    uint __pgxp_old_v0 = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, (ctx.V1), __pgxp_old_v0); }
                }
            }
            ctx.V0 = m.ReadU32(ctx.S0 + 100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((ctx.S0 + 100)), ctx.V0); }
            {
                uint __pgxp_old_s1 = ctx.S1;
                uint __pgxp_old_v1dzB = ctx.V1;
                // The scaled value is added to the +124 base, and the result goes to the word at
                // +100.
                ctx.V1 = ctx.S1 + ctx.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 17, 3, (ctx.V1), (__pgxp_old_s1), (__pgxp_old_v1dzB)); }
            }
            {
                uint __pgxp_old_v0 = ctx.V0;
                uint __pgxp_old_v1 = ctx.V1;
                ctx.V0 = ctx.V0 + ctx.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, (ctx.V0), (__pgxp_old_v0), (__pgxp_old_v1)); }
            }
            m.WriteU32(ctx.S0 + 100, ctx.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((ctx.S0 + 100)), ctx.V0); }
            // The epilogue restores the saved registers from their frame slots and then releases
            // the 32-byte frame.
            ctx.RA = m.ReadU32(ctx.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ((ctx.SP + 28)), ctx.RA); }
            ctx.S2 = m.ReadU32(ctx.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ((ctx.SP + 24)), ctx.S2); }
            ctx.S1 = m.ReadU32(ctx.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ((ctx.SP + 20)), ctx.S1); }
            ctx.S0 = m.ReadU32(ctx.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ((ctx.SP + 16)), ctx.S0); }
            {
                uint __pgxp_old_v0sp = ctx.SP;
                ctx.SP = ctx.SP + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, (ctx.SP), __pgxp_old_v0sp); }
            }
            return;
        }
        /// <summary>
        /// A0 must point at the first of 84 consecutive 180-byte records. For each record, the byte
        /// at +7 counts down and stops at 0. The byte at +1 picks a call: 43 goes to func_80028038,
        /// 15 to func_80026468, 117 to func_8010A870, 122 to a dispatched address, and any other
        /// value makes no call. Each call gets A0 set to that record's address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C2B0_stage5(CpuContext ctx, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            uint dispatchID = ctx.SP;
            ctx.SP = ctx.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), (ctx.SP), dispatchID); }
            m.WriteU32(ctx.SP + 16, ctx.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ((ctx.SP + 16)), ctx.S0); }
            // S0 is the current record and S1 = S0 + 1 points at its type byte. Both move forward
            // by 180 per record.
            ctx.S0 = ctx.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, (ctx.S0)); }
            m.WriteU32(ctx.SP + 24, ctx.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, ((ctx.SP + 24)), ctx.S2); }
            // S2 counts the records processed, from 0 up to 84.
            ctx.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, (ctx.S2)); }
            m.WriteU32(ctx.SP + 20, ctx.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ((ctx.SP + 20)), ctx.S1); }
            {
                uint __pgxp_old_s0 = ctx.S0;
                ctx.S1 = ctx.S0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, 1, (ctx.S1), __pgxp_old_s0); }
            }
            m.WriteU32(ctx.SP + 28, ctx.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ((ctx.SP + 28)), ctx.RA); }
            while (true)
            {
                // Interrupts are polled once per record, before the record is read.
                RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                // S1 + 6 is record + 7, the countdown byte.
                ctx.V0 = m.ReadU8(ctx.S1 + 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // When the byte is 0, V0 wraps but nothing is written back, so the counter stays
                // at 0 instead of wrapping to 255.
                if (ctx.V0 == 0u)
                {
                    {
                        uint __pgxp_old_v0 = ctx.V0;
                        ctx.V0 = ctx.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), (ctx.V0), __pgxp_old_v0); }
                    }
                } else
                {
                    {
                        uint __pgxp_old_v0 = ctx.V0;
                        ctx.V0 = ctx.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), (ctx.V0), __pgxp_old_v0); }
                    }
                    m.WriteU8(ctx.S1 + 6, (byte)ctx.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(((ctx.S1 + 6)), ctx.V0); }
                }
                // Zero-extended type byte at record + 1, in the range 0..255.
                ctx.V1 = m.ReadU8(ctx.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                ctx.V0 = 43u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                // 43 is tested first. Otherwise types of 44 and above are checked against 117 and
                // 122, and lower types only against 15. Example: type 117 fails the 43 test, is
                // not below 44, matches 117 and calls func_8010A870.
                if (ctx.V1 == ctx.V0)
                {
                    {
                        uint __pgxp_old_v1 = ctx.V1;
                        ctx.V0 = (((int)ctx.V1 < 44) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)44, (ctx.V0), __pgxp_old_v1); }
                    }
                    // A0 is set from S0 before each call, so the handler receives the current
                    // record's address.
                    ctx.A0 = ctx.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (ctx.A0)); }
                    ctx.RA = 2148582192u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
                    CastlevaniaChronicles_main.func_80028038(ctx, mem);
                } else
                {
                    {
                        uint __pgxp_old_v1 = ctx.V1;
                        ctx.V0 = (((int)ctx.V1 < 44) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)44, (ctx.V0), __pgxp_old_v1); }
                    }
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = 15u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                        ctx.V0 = 117u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                        if (ctx.V1 == ctx.V0)
                        {
                            ctx.V0 = 122u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                            ctx.A0 = ctx.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (ctx.A0)); }
                            ctx.RA = 2148582224u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
                            func_8010A870(ctx, mem);
                        } else
                        {
                            ctx.V0 = 122u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                            if (ctx.V1 == ctx.V0)
                            {
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (ctx.A0)); }
                                ctx.RA = 2148582240u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
                                // The target is given as a fixed guest address and resolved by
                                // Dispatcher at run time, not called directly in C#.
                                Dispatcher.Call(ctx, mem, 2148577224u);
                            }
                        }
                    } else
                    {
                        ctx.V0 = 15u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, (ctx.V0)); }
                        if (ctx.V1 == ctx.V0)
                        {
                            ctx.A0 = ctx.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, (ctx.A0)); }
                            ctx.RA = 2148582208u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (ctx.RA)); }
                            CastlevaniaChronicles_main.func_80026468(ctx, mem);
                        }
                    }
                }
                {
                    uint __pgxp_old_s1 = ctx.S1;
                    // The type-byte pointer moves to the next record. S0 follows only if the loop
                    // continues.
                    ctx.S1 = ctx.S1 + 180u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 180, (ctx.S1), __pgxp_old_s1); }
                }
                {
                    uint __pgxp_old_s2 = ctx.S2;
                    ctx.S2 = ctx.S2 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, (ctx.S2), __pgxp_old_s2); }
                }
                {
                    uint __pgxp_old_s2 = ctx.S2;
                    // The exit check runs after the increment. S2 goes 1..84, so the loop breaks
                    // right after record 83, having processed 84 records.
                    ctx.V0 = (((int)ctx.S2 < 84) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)84, (ctx.V0), __pgxp_old_s2); }
                }
                if (ctx.V0 == 0u)
                {
                    break;
                }
                {
                    uint __pgxp_old_s0 = ctx.S0;
                    ctx.S0 = ctx.S0 + 180u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, (ctx.S0), __pgxp_old_s0); }
                }
            }
            {
                uint __pgxp_old_s0 = ctx.S0;
                ctx.S0 = ctx.S0 + 180u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, (ctx.S0), __pgxp_old_s0); }
            }
            // Restore RA and S0–S2 from the frame, then release the 32 bytes of stack.
            ctx.RA = m.ReadU32(ctx.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ((ctx.SP + 28)), ctx.RA); }
            ctx.S2 = m.ReadU32(ctx.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ((ctx.SP + 24)), ctx.S2); }
            ctx.S1 = m.ReadU32(ctx.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ((ctx.SP + 20)), ctx.S1); }
            ctx.S0 = m.ReadU32(ctx.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ((ctx.SP + 16)), ctx.S0); }
            {
                uint __pgxp_old_v0sp = ctx.SP;
                ctx.SP = ctx.SP + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, (ctx.SP), __pgxp_old_v0sp); }
            }
            return;
        }
    }
}
