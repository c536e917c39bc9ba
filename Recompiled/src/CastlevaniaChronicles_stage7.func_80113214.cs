/*
 * Runs one update of a record whose address comes in A0 and stays in S0 throughout, with the
 * frame, A0, S0 and S3 set up as the MIPS-style register state in CpuContext. When the word read
 * at V1 - 22520 and the word after it are both large enough, the record goes to func_80029720 and
 * nothing else happens. Otherwise, once byte +2 is nonzero, the record is set up on first use
 * (byte +5 clear). While byte +8 is 0x30 or 0x50, the count at +0x98 then runs down through
 * ComputeStepFromCurrent or ComputeStepFromSaved and StoreStepAndReload, and the negated step
 * picks a code for +0x74 through StoreIndexIfInRange. The helpers take and return their data only
 * through ctx registers (S0, S1, S2, S3, SP, V0, V1, T1), so the order of calls matters. Each step
 * is paired with a Pgxp call that runs only when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>Recompiled functions of this PSX overlay.</summary>
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Entry <c>0x80113214</c> — <c>func_80113214</c>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80113214(CpuContext c, IMemory m)
        {
            // The interface parameters are cast to the concrete types because the word-left/right
            // and 8/16/32-bit accessors used below are called on PSMemory.
            CpuContext ctx = (CpuContext)c;
            PSMemory mem = (PSMemory)m;
            uint temp_a;
            uint temp_b;
            // handled ends the work after func_80029720 but still lets the epilogue restore the
            // registers. skipToNegate skips the count-down store when byte +8 is neither 0x30 nor
            // 0x50.
            bool handled = false;
            bool skipToNegate = false;

            // Opens a 0x40-byte frame. S0–S3 and RA are saved at SP+0x28..0x38 and put back at the
            // end. The call to func_80029720 or func_8001468C overwrites RA, and S0–S3 are reused
            // here.
            temp_a = ctx.SP;
            ctx.SP = ctx.SP - 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x40), ctx.SP, temp_a);
            mem.WriteU32(ctx.SP + 0x28u, ctx.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 0x28u, ctx.S0);
            // S0 keeps the record address for the rest of the method and for the helpers. A0 is
            // reused for the global word loaded below.
            ctx.S0 = ctx.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, ctx.S0);
            ctx.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
            ctx.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            // V1 still holds 0x80060000 here, so this reads the same word that V1 is made to point
            // at in both branches below. V1 + 4 later reads the word after it.
            ctx.A0 = mem.ReadU32(ctx.V1 - 22520u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V1 - 22520u, ctx.A0);
            mem.WriteU32(ctx.SP + 0x38u, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 0x38u, ctx.RA);
            mem.WriteU32(ctx.SP + 0x34u, ctx.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.SP + 0x34u, ctx.S3);
            mem.WriteU32(ctx.SP + 0x30u, ctx.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 0x30u, ctx.S2);
            mem.WriteU32(ctx.SP + 0x2Cu, ctx.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 0x2Cu, ctx.S1);
            // T5 points to a 14-byte block. Each Left/Right pair fills one register from the four
            // bytes at +0 to +3, +4 to +7 and +8 to +11. The bytes are merged into the old
            // register contents, which is why tracking is only invalidated.
            temp_a = ctx.V0;
            ctx.T5 = ctx.V0 + 0x14A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)(0x14A8), ctx.T5, temp_a);
            ctx.T2 = mem.ReadWordLeft(ctx.T2, ctx.T5 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            ctx.T2 = mem.ReadWordRight(ctx.T2, ctx.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            ctx.T3 = mem.ReadWordLeft(ctx.T3, ctx.T5 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            ctx.T3 = mem.ReadWordRight(ctx.T3, ctx.T5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            ctx.T4 = mem.ReadWordLeft(ctx.T4, ctx.T5 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            ctx.T4 = mem.ReadWordRight(ctx.T4, ctx.T5 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            // Stores the three words at SP+0x10 to SP+0x1B with the same Left/Right pairing. The
            // halfword at +0xC follows at SP+0x1C, so the block's 14 bytes end up in this frame.
            mem.WriteWordLeft(ctx.SP + 0x13u, ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x13u, ctx.T2);
            mem.WriteWordRight(ctx.SP + 0x10u, ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x10u, ctx.T2);
            mem.WriteWordLeft(ctx.SP + 0x17u, ctx.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x17u, ctx.T3);
            mem.WriteWordRight(ctx.SP + 0x14u, ctx.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x14u, ctx.T3);
            mem.WriteWordLeft(ctx.SP + 0x1Bu, ctx.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x1Bu, ctx.T4);
            mem.WriteWordRight(ctx.SP + 0x18u, ctx.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x18u, ctx.T4);
            // The halfword is sign-extended into T2, but only its low 16 bits are written back.
            // The copy is therefore exact whatever its sign.
            ctx.T2 = (uint)(short)mem.ReadU16(ctx.T5 + 0xCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(10, ctx.T5 + 0xCu, ctx.T2);
            mem.WriteU16(ctx.SP + 0x1Cu, (ushort)ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(10, ctx.SP + 0x1Cu, ctx.T2);
            // Both branches point V1 at the global word. Only a negative word first gets 0x7FF
            // added, so that the shift by 11 below rounds toward zero rather than down.
            if ((int)ctx.A0 >= 0)
            {
                temp_a = ctx.V1;
                ctx.V1 = ctx.V1 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-22520), ctx.V1, temp_a);
            }
            else
            {
                temp_a = ctx.V1;
                ctx.V1 = ctx.V1 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-22520), ctx.V1, temp_a);
                temp_a = ctx.A0;
                ctx.A0 = ctx.A0 + 0x7FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(0x7FF), ctx.A0, temp_a);
            }
            // A signed division by 2048. For example, A0 = -1 becomes 2046 and then 0, where a
            // plain shift would give -1; A0 = 786431 gives 383.
            temp_a = ctx.A0;
            ctx.V0 = (uint)((int)ctx.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, ctx.V0, temp_a);
            temp_a = ctx.V0;
            // Only a quotient of 0x180 (384) or more, that is a word of at least 786432, goes on
            // to test the second word. Anything smaller falls straight to the record update.
            ctx.V0 = ((int)ctx.V0 < 0x180 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(0x180), ctx.V0, temp_a);
            if (ctx.V0 == 0)
            {
                // The next word is divided by 2048 with the same round-toward-zero bias. It must
                // reach 16, a word of at least 32768, before func_80029720 is used.
                ctx.V0 = mem.ReadU32(ctx.V1 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V1 + 0x4u, ctx.V0);
                if ((int)ctx.V0 < 0)
                {
                    temp_a = ctx.V0;
                    ctx.V0 = ctx.V0 + 0x7FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(0x7FF), ctx.V0, temp_a);
                }
                temp_a = ctx.V0;
                ctx.V0 = (uint)((int)ctx.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, ctx.V0, temp_a);
                temp_a = ctx.V0;
                ctx.V0 = ((int)ctx.V0 < 0x10 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(0x10), ctx.V0, temp_a);
                if (ctx.V0 == 0)
                {
                    // Both global tests passed. func_80029720 gets the record in A0, with RA set
                    // to the address that follows the call, and handled suppresses the whole
                    // record update below.
                    ctx.A0 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
                    ctx.RA = 0x801132C4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    CastlevaniaChronicles_main.func_80029720(ctx, mem);
                    handled = true;
                }
            }
            if (!handled)
            {
                // A zero byte +2 leaves the record untouched apart from V1; the +0x54 counter is
                // not advanced either.
                ctx.V0 = mem.ReadU8(ctx.S0 + 0x2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (ctx.V0 == 0)
                {
                    ctx.V1 = 0xFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                }
                else
                {
                    // Any nonzero byte +2 is overwritten with 0xFF in both branches. The value
                    // 0xFF is loaded before the branch because it is needed on each side.
                    ctx.V1 = 0xFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                    ctx.V0 = mem.ReadU8(ctx.S0 + 0x5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A nonzero byte +5 means the record was set up on an earlier call, so the
                    // setup block is skipped.
                    if (ctx.V0 != 0)
                    {
                        mem.WriteU8(ctx.S0 + 0x2u, (byte)ctx.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x2u, ctx.V1);
                    }
                    else
                    {
                        mem.WriteU8(ctx.S0 + 0x2u, (byte)ctx.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x2u, ctx.V1);
                        // First-use setup. Byte +4 becomes 1, and the +0x54 counter and byte +5
                        // are cleared. Byte +9 is read first because it decides byte +6 just
                        // below.
                        ctx.V0 = mem.ReadU8(ctx.S0 + 0x9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ctx.A0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        mem.WriteU8(ctx.S0 + 0x4u, (byte)ctx.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x4u, ctx.A0);
                        mem.WriteU16(ctx.S0 + 0x54u, (ushort)0x0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ctx.S0 + 0x54u, 0x0u);
                        mem.WriteU8(ctx.S0 + 0x5u, (byte)0x0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x5u, 0x0u);
                        // Byte +6 is set to the opposite of byte +9: 0 when +9 is nonzero and 1
                        // when it is zero. +0xB0 is cleared on both paths.
                        if (ctx.V0 != 0)
                        {
                            mem.WriteU32(ctx.S0 + 0xB0u, 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0xB0u, 0x0u);
                            mem.WriteU8(ctx.S0 + 0x6u, (byte)0x0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x6u, 0x0u);
                        }
                        else
                        {
                            mem.WriteU32(ctx.S0 + 0xB0u, 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0xB0u, 0x0u);
                            mem.WriteU8(ctx.S0 + 0x6u, (byte)ctx.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x6u, ctx.A0);
                        }
                        // Byte +6 is read back right after being written, so the word at +0x58
                        // drops by 0x1000 exactly when byte +9 was nonzero.
                        ctx.V0 = mem.ReadU8(ctx.S0 + 0x6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (ctx.V0 != 0)
                        {
                            ctx.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        }
                        else
                        {
                            ctx.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            ctx.V0 = mem.ReadU32(ctx.S0 + 0x58u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0x58u, ctx.V0);
                            temp_a = ctx.V0;
                            ctx.V0 = ctx.V0 - 0x1000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x1000), ctx.V0, temp_a);
                            mem.WriteU32(ctx.S0 + 0x58u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x58u, ctx.V0);
                            ctx.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        }
                        // Seeds +0x80 with -1 and the +0x98 count with 0x9F6 (2550). The
                        // count-down path below resets to these same two values when +0x98 falls
                        // to 0x500 or less.
                        mem.WriteU32(ctx.S0 + 0x80u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x80u, ctx.V0);
                        ctx.V0 = 0x9F6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        mem.WriteU32(ctx.S0 + 0x98u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x98u, ctx.V0);
                        ctx.V0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        // Byte +5 = 1 marks setup as done, so the next call goes straight to the
                        // count-down. It also makes S3 equal 1 just below.
                        mem.WriteU8(ctx.S0 + 0x5u, (byte)ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 0x5u, ctx.V0);
                        // +0x5C is read before the run of stores and is written back 0x800 lower
                        // at the end of setup.
                        ctx.V0 = mem.ReadU32(ctx.S0 + 0x5Cu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0x5Cu, ctx.V0);
                        ctx.V1 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        // Clears +0x74..+0x7C and +0x84..+0x94, the fields that the helpers and
                        // the range checks fill in later. +0x80 and +0x98 keep their seeded
                        // values.
                        mem.WriteU32(ctx.S0 + 0x74u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x74u, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x78u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x78u, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x7Cu, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x7Cu, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x84u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x84u, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x88u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x88u, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x8Cu, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x8Cu, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x90u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x90u, 0x0u);
                        mem.WriteU32(ctx.S0 + 0x94u, 0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x94u, 0x0u);
                        // +0xB0, cleared earlier in setup, ends at 1.
                        mem.WriteU32(ctx.S0 + 0xB0u, ctx.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 0xB0u, ctx.V1);
                        temp_a = ctx.V0;
                        ctx.V0 = ctx.V0 - 0x800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x800), ctx.V0, temp_a);
                        mem.WriteU32(ctx.S0 + 0x5Cu, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x5Cu, ctx.V0);
                    }
                    // Only byte +5 == 1 runs the count-down. Any other nonzero value goes straight
                    // to the +0x54 increment. S3 keeps this 1 for StoreStepAndReload, which may
                    // copy it into +0x80.
                    ctx.S3 = mem.ReadU8(ctx.S0 + 0x5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                    ctx.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    if (ctx.S3 != ctx.V0)
                    {
                        ctx.V0 = 0x30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    }
                    else
                    {
                        ctx.V0 = 0x30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        // Byte +8 picks the variant. 0x30 uses slot 0xD10 and a decrement of 0xE;
                        // 0x50 uses slot 0xD14 and a decrement of 0x18. Any other value skips the
                        // helpers and negates whatever T1 holds.
                        ctx.V1 = mem.ReadU8(ctx.S0 + 0x8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.V0 = 0x50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            if (ctx.V1 != ctx.V0)
                            {
                                // In this path T1 has not been set by this method, so its current
                                // value feeds the negation at the shared tail.
                                temp_a = ctx.T1;
                                ctx.V0 = ctx.T1 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, ctx.V0, temp_a);
                                skipToNegate = true;
                            }
                            else
                            {
                                temp_a = ctx.T1;
                                ctx.V0 = ctx.T1 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, ctx.V0, temp_a);
                                ctx.V0 = mem.ReadU8(ctx.S0 + 0x9u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // A nonzero byte +9 makes ComputeStepFromSaved take the count from
                                // the shared slot. Otherwise ComputeStepFromCurrent publishes the
                                // record's +0x98 into that slot. The upper half of S2 is preset
                                // here, and the helper ORs in the lower half.
                                if (ctx.V0 != 0)
                                {
                                    ctx.S2 = 0x66660000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, ctx.S2);
                                    ComputeStepFromSaved(ctx, mem, 0xD14u, 0x80113714u);
                                }
                                else
                                {
                                    ctx.S2 = 0x66660000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, ctx.S2);
                                    ComputeStepFromCurrent(ctx, mem, 0xD14u, 0x80113620u);
                                }
                                // StoreStepAndReload stores the helper's V0 result at +0x94 and
                                // leaves +0x98 - 0x18 in V0, which the tail below writes back.
                                StoreStepAndReload(ctx, mem, 0x18u);
                            }
                        }
                        else
                        {
                            ctx.V0 = 0x50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            ctx.V0 = mem.ReadU8(ctx.S0 + 0x9u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (ctx.V0 != 0)
                            {
                                ctx.S2 = 0x66660000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, ctx.S2);
                                // Same flow as the 0x50 case, using slot 0x80120000 + 0xD10 and
                                // the return address given for this call site.
                                ComputeStepFromSaved(ctx, mem, 0xD10u, 0x80113508u);
                            }
                            else
                            {
                                ctx.S2 = 0x66660000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, ctx.S2);
                                ComputeStepFromCurrent(ctx, mem, 0xD10u, 0x801133F0u);
                            }
                            // The 0x30 variant counts +0x98 down by 0xE per call, for example 2550
                            // to 2536.
                            StoreStepAndReload(ctx, mem, 0xEu);
                        }
                        if (!skipToNegate)
                        {
                            // The reduced count is stored. The signed test then reloads 0x9F6 into
                            // +0x98 and -1 into +0x80 once the count reaches 0x500 (1280) or less.
                            // For example, 1290 - 14 = 1276 triggers the reload.
                            mem.WriteU32(ctx.S0 + 0x98u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x98u, ctx.V0);
                            temp_a = ctx.V0;
                            ctx.V0 = ((int)ctx.V0 < 0x501 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(0x501), ctx.V0, temp_a);
                            if (ctx.V0 == 0)
                            {
                                ctx.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            }
                            else
                            {
                                ctx.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                mem.WriteU32(ctx.S0 + 0x80u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x80u, ctx.V0);
                                ctx.V0 = 0x9F6u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                mem.WriteU32(ctx.S0 + 0x98u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x98u, ctx.V0);
                            }
                            // T1 was left by the helper as the first scaled value. Both this path
                            // and the skip path rebuild V0 from T1 so that they meet at one shared
                            // tail.
                            temp_a = ctx.T1;
                            ctx.V0 = ctx.T1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, ctx.V0, temp_a);
                        }
                        // Shifting left 16 then arithmetic-right 16 sign-extends T1's low half. V1
                        // becomes its negation, for example T1 = 0xFFF0 (-16) gives V1 = 16. V1 is
                        // then checked against the ranges below.
                        temp_a = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
                        temp_a = 0u;
                        temp_b = ctx.V0;
                        ctx.V1 = temp_a - temp_b;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, ctx.V1, temp_a, temp_b);
                        // +0x80 == 1, which StoreStepAndReload sets when S1 was 0xC0 and which
                        // survives only if no reload occurred, picks codes 6/5/4. Any other value
                        // picks 7/8/9. A0 = 1 is kept for the 101..109 range.
                        ctx.V0 = mem.ReadU32(ctx.S0 + 0x80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0x80u, ctx.V0);
                        ctx.A0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        if (ctx.V0 != ctx.A0)
                        {
                            ctx.T1 = ctx.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, ctx.T1);
                            temp_a = ctx.T1;
                            ctx.V0 = ctx.T1 & 0xFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, (ushort)(0xFFFF), ctx.V0, temp_a);
                            temp_a = ctx.V0;
                            // The test is unsigned on the low 16 bits, so a negative V1 such as -1
                            // (0xFFFF) fails it. V1 from 0 to 15 writes 7 into +0x74.
                            ctx.V0 = (ctx.V0 < 16u ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(16), ctx.V0, temp_a);
                            if (ctx.V0 == 0)
                            {
                                ctx.V0 = 0x7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            }
                            else
                            {
                                ctx.V0 = 0x7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                mem.WriteU32(ctx.S0 + 0x74u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x74u, ctx.V0);
                            }
                            // V1 from 16 to 25 writes 8, and V1 from 26 to 57 writes 9. Each range
                            // lies past the previous one, so at most one store in the chain
                            // applies.
                            StoreIndexIfInRange(ctx, mem, 0x10u, 10u, 0x8u);
                            StoreIndexIfInRange(ctx, mem, 0x1Au, 32u, 0x9u);
                        }
                        else
                        {
                            ctx.T1 = ctx.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, ctx.T1);
                            temp_a = ctx.T1;
                            ctx.V0 = ctx.T1 & 0xFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, (ushort)(0xFFFF), ctx.V0, temp_a);
                            temp_a = ctx.V0;
                            ctx.V0 = (ctx.V0 < 16u ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(16), ctx.V0, temp_a);
                            if (ctx.V0 == 0)
                            {
                                ctx.V0 = 0x6u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            }
                            else
                            {
                                // Same thresholds as the other branch, but V1 from 0 to 15 stores
                                // 6.
                                ctx.V0 = 0x6u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                mem.WriteU32(ctx.S0 + 0x74u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x74u, ctx.V0);
                            }
                            // V1 from 16 to 25 writes 5, and V1 from 26 to 57 writes 4.
                            StoreIndexIfInRange(ctx, mem, 0x10u, 10u, 0x5u);
                            StoreIndexIfInRange(ctx, mem, 0x1Au, 32u, 0x4u);
                        }
                        // Shared ranges for both tables: V1 from 58 to 89 writes 3, and from 90 to
                        // 100 writes 2.
                        StoreIndexIfInRange(ctx, mem, 0x3Au, 32u, 0x3u);
                        StoreIndexIfInRange(ctx, mem, 0x5Au, 11u, 0x2u);
                        temp_a = ctx.V1;
                        ctx.V0 = ctx.V1 - 0x65u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-0x65), ctx.V0, temp_a);
                        temp_a = ctx.V0;
                        ctx.V0 = ctx.V0 & 0xFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(0xFFFF), ctx.V0, temp_a);
                        temp_a = ctx.V0;
                        ctx.V0 = (ctx.V0 < 9u ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(9), ctx.V0, temp_a);
                        if (ctx.V0 == 0)
                        {
                            temp_a = ctx.V1;
                            ctx.V0 = ctx.V1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, ctx.V0, temp_a);
                        }
                        else
                        {
                            temp_a = ctx.V1;
                            ctx.V0 = ctx.V1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, ctx.V0, temp_a);
                            mem.WriteU32(ctx.S0 + 0x74u, ctx.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, ctx.S0 + 0x74u, ctx.A0);
                        }
                        // A sign-extended V1 of 110 or more clears +0x74. A negative V1 matches no
                        // range and keeps whatever +0x74 held before; setup leaves it at 0.
                        temp_a = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
                        temp_a = ctx.V0;
                        ctx.V0 = ((int)ctx.V0 < 0x6E ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(0x6E), ctx.V0, temp_a);
                        if (ctx.V0 == 0)
                        {
                            mem.WriteU32(ctx.S0 + 0x74u, 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 0x74u, 0x0u);
                        }
                    }
                    // Every call that gets past the byte +2 test, including those with byte +5 not
                    // equal to 1, bumps +0x54. Only 16 bits are stored, so 0xFFFF wraps to 0.
                    ctx.V0 = mem.ReadU16(ctx.S0 + 0x54u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.S0 + 0x54u, ctx.V0);
                    temp_a = ctx.V0;
                    ctx.V0 = ctx.V0 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(0x1), ctx.V0, temp_a);
                    mem.WriteU16(ctx.S0 + 0x54u, (ushort)ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 0x54u, ctx.V0);
                }
            }
            // Restores RA and S0–S3 from the frame and releases the 0x40 bytes. This runs on every
            // path, including after func_80029720.
            ctx.RA = mem.ReadU32(ctx.SP + 0x38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 0x38u, ctx.RA);
            ctx.S3 = mem.ReadU32(ctx.SP + 0x34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ctx.SP + 0x34u, ctx.S3);
            ctx.S2 = mem.ReadU32(ctx.SP + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 0x30u, ctx.S2);
            ctx.S1 = mem.ReadU32(ctx.SP + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 0x2Cu, ctx.S1);
            ctx.S0 = mem.ReadU32(ctx.SP + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 0x28u, ctx.S0);
            temp_a = ctx.SP;
            ctx.SP = ctx.SP + 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(0x40), ctx.SP, temp_a);
        }

        /// <summary>
        /// Copies the record's +0x98 count into the slot at 0x80120000 + savedLow, then divides it
        /// to get a value for func_8001468C. The caller must already have 0x66660000 in S2. It
        /// reads S0 and SP, writes +0x7C, +0x84, +0x88, +0x8C and +0x90, and leaves T1 and V0 for
        /// StoreStepAndReload and the caller. S1 keeps the byte passed to func_8001468C.
        /// </summary>
        private static void ComputeStepFromCurrent(CpuContext ctx, PSMemory mem, uint savedLow, uint returnAddress)
        {
            uint temp_a;
            uint temp_b;
            long temp_prod;

            // Every call with the same savedLow writes the same slot, and ComputeStepFromSaved
            // reads it back later.
            ctx.V1 = mem.ReadU32(ctx.S0 + 0x98u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 0x98u, ctx.V1);
            ctx.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            mem.WriteU32(ctx.V0 + savedLow, ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.V0 + savedLow, ctx.V1);
            ctx.V1 = mem.ReadU32(ctx.S0 + 0x98u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 0x98u, ctx.V1);
            // Completes S2 = 0x66666667. Keeping the high product word, shifting right by 2 and
            // subtracting the sign word rounds toward zero. For example, 2536 * 0x66666667 has a
            // high word of 1014, and 1014 >> 2 = 253.
            temp_a = ctx.S2;
            ctx.S2 = ctx.S2 | 0x6667u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)(0x6667), ctx.S2, temp_a);
            temp_a = ctx.V1;
            temp_b = ctx.S2;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, ctx.HI, ctx.LO, temp_a, temp_b, true);
            temp_a = ctx.SP;
            ctx.A1 = ctx.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(0x20), ctx.A1, temp_a);
            temp_a = ctx.V1;
            ctx.V1 = (uint)((int)ctx.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, ctx.V1, temp_a);
            ctx.A3 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, ctx.A3, ctx.HI);
            temp_a = ctx.A3;
            ctx.V0 = (uint)((int)ctx.A3 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, ctx.V0, temp_a, temp_b);
            // The 16-bit quotient goes to SP+0x20. Its low byte is read back into S1 and passed in
            // A0, and S1 is also tested against 0xC0 in StoreStepAndReload. For 253, S1 = 0xFD.
            mem.WriteU16(ctx.SP + 0x20u, (ushort)ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.SP + 0x20u, ctx.V0);
            ctx.S1 = mem.ReadU8(ctx.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            temp_a = ctx.SP;
            // func_8001468C gets A0 = S1, A1 = SP+0x20 and A2 = SP+0x22. RA is the returnAddress
            // supplied by the call site.
            ctx.A2 = ctx.SP + 0x22u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(0x22), ctx.A2, temp_a);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, ctx.A0);
            ctx.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_8001468C(ctx, mem);
            ctx.V0 = 0x3A190000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            // The halfword at SP+0x20 is read again after the call, sign-extended, and kept in A1
            // for the three multiplies that follow.
            ctx.V1 = mem.ReadU16(ctx.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.SP + 0x20u, ctx.V1);
            // Three more multiply-high steps follow on A1. The first two keep the high word and
            // shift right by 5. The third adds A1 to the high word before shifting by 7. Each
            // subtracts the sign word in A3 (0 or -1) so that the result rounds toward zero.
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 | 0x6B1Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x6B1F), ctx.V0, temp_a);
            temp_a = ctx.V1;
            ctx.V1 = ctx.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, ctx.V1, temp_a);
            temp_a = ctx.V1;
            ctx.A1 = (uint)((int)ctx.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, ctx.A1, temp_a);
            temp_a = ctx.A1;
            temp_b = ctx.V0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, ctx.HI, ctx.LO, temp_a, temp_b, true);
            ctx.A3 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, ctx.A3, ctx.HI);
            ctx.V0 = 0x342D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 | 0xA7F3u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0xA7F3), ctx.V0, temp_a);
            temp_a = ctx.A1;
            temp_b = ctx.V0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, ctx.HI, ctx.LO, temp_a, temp_b, true);
            ctx.A0 = 0xAC760000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
            temp_a = ctx.A0;
            ctx.A0 = ctx.A0 | 0x9185u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)(0x9185), ctx.A0, temp_a);
            ctx.A2 = ctx.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, ctx.A2);
            temp_a = ctx.A3;
            ctx.V0 = (uint)((int)ctx.A3 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 5, ctx.V0, temp_a);
            temp_a = ctx.V1;
            ctx.A3 = (uint)((int)ctx.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 31, ctx.A3, temp_a);
            ctx.T0 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, ctx.T0, ctx.HI);
            temp_a = ctx.V0;
            temp_b = ctx.A3;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.A1;
            temp_b = ctx.A0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, ctx.HI, ctx.LO, temp_a, temp_b, true);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            ctx.V1 = mem.ReadU32(ctx.S0 + 0x84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 0x84u, ctx.V1);
            // The first result, sign-extended to 16 bits, is kept in T1 and stored at +0x7C, and
            // is also added to the running total at +0x84.
            ctx.T1 = ctx.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, ctx.T1);
            mem.WriteU32(ctx.S0 + 0x7Cu, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x7Cu, ctx.V0);
            temp_a = ctx.V1;
            temp_b = ctx.V0;
            ctx.V1 = temp_a + temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, ctx.V1, temp_a, temp_b);
            mem.WriteU32(ctx.S0 + 0x84u, ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 0x84u, ctx.V1);
            // The second result, taken from the product that was waiting in HI, is stored
            // sign-extended at +0x88.
            temp_a = ctx.T0;
            ctx.V0 = (uint)((int)ctx.T0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.A3;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            mem.WriteU32(ctx.S0 + 0x88u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x88u, ctx.V0);
            // The third result, the high word plus A1, shifted by 7 and corrected by the sign, is
            // stored sign-extended at +0x8C.
            ctx.T6 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(14, ctx.T6, ctx.HI);
            temp_a = ctx.T6;
            temp_b = ctx.A1;
            ctx.V0 = temp_a + temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 5, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.A3;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            // A2 is a copy of the quotient. A negative value gets 0xFF added so that the shift by
            // 8 below rounds toward zero. For example, -1 becomes 254, which gives 0 instead of
            // -1.
            if ((int)ctx.A2 >= 0)
            {
                mem.WriteU32(ctx.S0 + 0x8Cu, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x8Cu, ctx.V0);
            }
            else
            {
                mem.WriteU32(ctx.S0 + 0x8Cu, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x8Cu, ctx.V0);
                temp_a = ctx.A2;
                ctx.A2 = ctx.A2 + 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(0xFF), ctx.A2, temp_a);
            }
            // The last multiply reuses S2 on the quotient. +0x90 receives the quotient divided by
            // 256, and the high word of this product is then shifted by 7.
            temp_a = ctx.A1;
            temp_b = ctx.S2;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 18, ctx.HI, ctx.LO, temp_a, temp_b, true);
            temp_a = ctx.A2;
            ctx.V0 = (uint)((int)ctx.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 8, ctx.V0, temp_a);
            mem.WriteU32(ctx.S0 + 0x90u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x90u, ctx.V0);
            ctx.T2 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, ctx.T2, ctx.HI);
            // The value left in V0 is the result that StoreStepAndReload sign-extends into +0x94.
            // A quotient of 253 gives a high word of 101, and 101 >> 7 = 0.
            temp_a = ctx.T2;
            ctx.V0 = (uint)((int)ctx.T2 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 7, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.A3;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, ctx.V0, temp_a, temp_b);
        }

        /// <summary>
        /// The mirror of ComputeStepFromCurrent: it takes the count from the slot at 0x80120000 +
        /// savedLow and copies it into the record's +0x98, rather than publishing +0x98. The
        /// division, the call to func_8001468C and the scaling are the same. It does not write
        /// +0x7C or +0x84, and it leaves T1 without sign-extending it; the caller's shift pair
        /// handles that.
        /// </summary>
        private static void ComputeStepFromSaved(CpuContext ctx, PSMemory mem, uint savedLow, uint returnAddress)
        {
            uint temp_a;
            uint temp_b;
            long temp_prod;

            ctx.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            // The slot value sets the count. Whatever another record last published into this slot
            // overrides this record's own +0x98.
            ctx.A0 = mem.ReadU32(ctx.V0 + savedLow);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V0 + savedLow, ctx.A0);
            temp_a = ctx.S2;
            ctx.S2 = ctx.S2 | 0x6667u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)(0x6667), ctx.S2, temp_a);
            temp_a = ctx.A0;
            temp_b = ctx.S2;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, ctx.HI, ctx.LO, temp_a, temp_b, true);
            temp_a = ctx.SP;
            ctx.A1 = ctx.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(0x20), ctx.A1, temp_a);
            ctx.V1 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, ctx.V1, ctx.HI);
            temp_a = ctx.V1;
            ctx.V0 = (uint)((int)ctx.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, ctx.V0, temp_a);
            temp_a = ctx.A0;
            ctx.V1 = (uint)((int)ctx.A0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, ctx.V1, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, ctx.V0, temp_a, temp_b);
            mem.WriteU16(ctx.SP + 0x20u, (ushort)ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.SP + 0x20u, ctx.V0);
            ctx.S1 = mem.ReadU8(ctx.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            temp_a = ctx.SP;
            ctx.A2 = ctx.SP + 0x22u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(0x22), ctx.A2, temp_a);
            // The store happens between the division and the call, so func_8001468C runs after
            // +0x98 already holds the slot value.
            mem.WriteU32(ctx.S0 + 0x98u, ctx.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, ctx.S0 + 0x98u, ctx.A0);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, ctx.A0);
            ctx.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_8001468C(ctx, mem);
            ctx.V0 = 0x3A190000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.V1 = mem.ReadU16(ctx.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.SP + 0x20u, ctx.V1);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 | 0x6B1Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x6B1F), ctx.V0, temp_a);
            temp_a = ctx.V1;
            ctx.V1 = ctx.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, ctx.V1, temp_a);
            temp_a = ctx.V1;
            ctx.A0 = (uint)((int)ctx.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 16, ctx.A0, temp_a);
            temp_a = ctx.A0;
            temp_b = ctx.V0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, ctx.HI, ctx.LO, temp_a, temp_b, true);
            ctx.T0 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, ctx.T0, ctx.HI);
            ctx.V0 = 0x342D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 | 0xA7F3u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0xA7F3), ctx.V0, temp_a);
            temp_a = ctx.A0;
            temp_b = ctx.V0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, ctx.HI, ctx.LO, temp_a, temp_b, true);
            ctx.A2 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, ctx.A2, ctx.HI);
            ctx.V0 = 0xAC760000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 | 0x9185u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x9185), ctx.V0, temp_a);
            temp_a = ctx.A0;
            temp_b = ctx.V0;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, ctx.HI, ctx.LO, temp_a, temp_b, true);
            // A1 is a copy of the sign-extended quotient. It is used below for the
            // round-toward-zero bias before the shift by 8 that produces +0x90.
            ctx.A1 = ctx.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, ctx.A1);
            temp_a = ctx.V1;
            ctx.V1 = (uint)((int)ctx.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, ctx.V1, temp_a);
            temp_a = ctx.T0;
            ctx.V0 = (uint)((int)ctx.T0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            // T1 receives the first scaled value without the 16-bit sign-extension that
            // ComputeStepFromCurrent applies. The caller sign-extends T1 itself before negating
            // it.
            ctx.T1 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 3, ctx.T1, temp_a, temp_b);
            temp_a = ctx.A2;
            ctx.V0 = (uint)((int)ctx.A2 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 5, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            // The second scaled value goes to +0x88, sign-extended, as in the other helper.
            mem.WriteU32(ctx.S0 + 0x88u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x88u, ctx.V0);
            ctx.A3 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, ctx.A3, ctx.HI);
            temp_a = ctx.A3;
            temp_b = ctx.A0;
            // The third value adds the quotient to the high word before the shift by 7, and is
            // stored at +0x8C.
            ctx.V0 = temp_a + temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 4, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, ctx.V0, temp_a, temp_b);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            // The +0xFF bias for negative quotients makes +0x90 = quotient / 256 rounded toward
            // zero.
            if ((int)ctx.A1 >= 0)
            {
                mem.WriteU32(ctx.S0 + 0x8Cu, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x8Cu, ctx.V0);
            }
            else
            {
                mem.WriteU32(ctx.S0 + 0x8Cu, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x8Cu, ctx.V0);
                temp_a = ctx.A1;
                ctx.A1 = ctx.A1 + 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(0xFF), ctx.A1, temp_a);
            }
            temp_a = ctx.A0;
            temp_b = ctx.S2;
            temp_prod = (long)(int)temp_a * (long)(int)temp_b;
            ctx.LO = (uint)(temp_prod);
            ctx.HI = (uint)(temp_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, ctx.HI, ctx.LO, temp_a, temp_b, true);
            temp_a = ctx.A1;
            ctx.V0 = (uint)((int)ctx.A1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 8, ctx.V0, temp_a);
            mem.WriteU32(ctx.S0 + 0x90u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x90u, ctx.V0);
            ctx.T2 = ctx.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, ctx.T2, ctx.HI);
            temp_a = ctx.T2;
            // As in ComputeStepFromCurrent, V0 ends as the high word of quotient * S2, shifted
            // right by 7 and corrected by the sign, ready for StoreStepAndReload.
            ctx.V0 = (uint)((int)ctx.T2 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 7, ctx.V0, temp_a);
            temp_a = ctx.V0;
            temp_b = ctx.V1;
            ctx.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, ctx.V0, temp_a, temp_b);
        }

        /// <summary>
        /// Must run right after one of the ComputeStep helpers. It sign-extends their V0 result
        /// into +0x94 and checks S1, the byte passed to func_8001468C. It returns in V0 the +0x98
        /// count minus decrement; the caller writes this back and range-checks it.
        /// </summary>
        private static void StoreStepAndReload(CpuContext ctx, PSMemory mem, uint decrement)
        {
            uint temp_a;

            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, temp_a);
            mem.WriteU32(ctx.S0 + 0x94u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x94u, ctx.V0);
            ctx.V0 = 0xC0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            // Only a byte of exactly 0xC0 copies S3 (1 on this path) into +0x80, which selects the
            // 6/5/4 table unless the reload in the caller resets +0x80 to -1.
            if (ctx.S1 == ctx.V0)
            {
                mem.WriteU32(ctx.S0 + 0x80u, ctx.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.S0 + 0x80u, ctx.S3);
            }
            // The decrement is applied to a freshly read +0x98, so the count that the
            // ComputeStepFromSaved copy placed there is the one reduced.
            ctx.V0 = mem.ReadU32(ctx.S0 + 0x98u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 0x98u, ctx.V0);
            temp_a = ctx.V0;
            ctx.V0 = ctx.V0 - decrement;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-(int)decrement), ctx.V0, temp_a);
        }

        /// <summary>
        /// Writes index to +0x74 when V1 lies in [start, start + length) on its low 16 bits. For
        /// example, start 0x10 and length 10 cover 16..25, and V1 = 20 stores the index.
        /// </summary>
        private static void StoreIndexIfInRange(CpuContext ctx, PSMemory mem, uint start, uint length, uint index)
        {
            uint temp_a;
            bool inRange;

            temp_a = ctx.V1;
            ctx.V0 = ctx.V1 - start;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-(int)start), ctx.V0, temp_a);
            temp_a = ctx.V0;
            // Subtracting and then masking makes the test unsigned. A V1 below start wraps to a
            // large value, for example 5 - 16 gives 0xFFF5, so one comparison checks both ends of
            // the range.
            ctx.V0 = ctx.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(0xFFFF), ctx.V0, temp_a);
            temp_a = ctx.V0;
            ctx.V0 = (ctx.V0 < length ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)length, ctx.V0, temp_a);
            inRange = ctx.V0 != 0;
            // V0 is replaced by index whether or not the store happens. Callers recompute V0 from
            // V1 and do not rely on it afterwards.
            ctx.V0 = index;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            if (inRange)
            {
                mem.WriteU32(ctx.S0 + 0x74u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 0x74u, ctx.V0);
            }
        }
    }
}
