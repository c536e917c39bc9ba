/*
 * Walks an array of 84 records, each 180 bytes long, that starts at the address passed in A0, and
 * runs a per-type handler for each record whose byte at offset 4 equals 1. Before dispatching, it
 * counts down that record's byte at offset 7, stopping at zero. The handler comes from a table of
 * 152 words: the record's type byte, minus 16, is the index, and the handler is picked by matching
 * the loaded word against known entry addresses. If the word names an entry in the shared loop and
 * tail that follow, control moves there through the jumped and jumpTarget locals. That code walks
 * the records with a different register layout, or ends in one of three branches that each call
 * func_80014754 twice and pass the results to an effect call. Every register change can also be
 * mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Entry point, called with A0 holding the address of the first record. It saves S0 to S3
        /// and RA in its own stack frame, so callers keep those registers on the normal exit path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104D18_stage8(CpuContext ctx, IMemory mem)
        {
            // The typed memory supplies the byte and word accessors used below. If mem is some
            // other IMemory type, this cast throws InvalidCastException before any state is
            // touched.
            PSMemory ram = (PSMemory)mem;
            // The old SP is kept only so the tracker can be given the source value of the
            // adjustment.
            var sp = ctx.SP;
            // Reserves 0x28 bytes of stack. Offsets 0x10 to 0x20 hold the saved S0, S1, S2, S3 and
            // RA.
            ctx.SP -= 0x28u;
            // Each tracking block repeats the operation above it for PgxpCpu, using MIPS register
            // numbers (29 is SP, 16 to 19 are S0 to S3, 31 is RA). With tracking off, only the
            // register and memory updates count.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -0x28, ctx.SP, sp);
            }

            // S0 is saved before it is reused as the record pointer. The normal epilogue reloads
            // it from the same slot.
            ram.WriteU32(ctx.SP + 0x10, ctx.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, ctx.SP + 0x10, ctx.S0);
            }

            // From here on, S0 holds the address of the record being visited. It is the A0
            // argument given to every handler in the first switch.
            ctx.S0 = ctx.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, ctx.S0);
            }

            // S2 is saved because the first loop uses it as its record counter.
            ram.WriteU32(ctx.SP + 0x18, ctx.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, ctx.SP + 0x18, ctx.S2);
            }

            // The counter starts at 0 and stops the loop once it reaches 84.
            ctx.S2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 0, ctx.S2);
            }

            // Only the upper part of the table address. Adding 652 below gives the table base.
            ctx.V0 = 2148532224U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, ctx.V0);
            }

            // S3 is saved before it is made the table base, which stays fixed for the whole first
            // loop.
            ram.WriteU32(ctx.SP + 0x1C, ctx.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, ctx.SP + 0x1C, ctx.S3);
            }

            var temp_v0_2 = ctx.V0;
            // Table base. Entry i is the 4-byte word at S3 + i*4, with i being the type byte minus
            // 16.
            ctx.S3 = ctx.V0 + 652;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, 652, ctx.S3, temp_v0_2);
            }

            // S1 is saved because the loop uses it as a second cursor, one byte past S0.
            ram.WriteU32(ctx.SP + 0x14, ctx.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, ctx.SP + 0x14, ctx.S1);
            }

            var temp_a0 = ctx.S0;
            // With S1 = S0 + 1, the reads at S1+3, S1+6 and S1 reach record bytes 4, 7 and 1. Both
            // cursors advance by 180 together, so this offset holds throughout.
            ctx.S1 = ctx.S0 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 16, 1, ctx.S1, temp_a0);
            }

            // RA is stored last of the saved registers. The normal exit reloads it from SP+0x20
            // before returning.
            ram.WriteU32(ctx.SP + 0x20, ctx.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, ctx.SP + 0x20, ctx.RA);
            }

            // Set when a jump table entry leads into the code shared with the following routine.
            var jumped = false;
            uint jumpTarget = 0;
            // Runs once per record. It ends when the counter reaches 84, or earlier if a table
            // word selects the shared code.
            while (true)
            {
                // Lets the runtime service pending interrupts once per record, so the 84-step walk
                // does not hold them off.
                Interrupts.Poll(ctx, mem);
                // Byte 4 of the record. Only the value 1 leads to countdown and dispatch. Any
                // other value goes straight to advancing.
                ctx.V1 = ram.ReadU8(ctx.S1 + 0x3);
                if (Pgxp.CpuTracking)
                {
                    // A byte load gives the tracker no precise source, so register 3 is marked
                    // untracked.
                    PgxpCpu.Invalidate(3);
                }

                // Constant compared against byte 4. Loading it into V0 leaves V1 still holding the
                // loaded byte.
                ctx.V0 = 0x1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, ctx.V0);
                }

                if (ctx.V1 == ctx.V0)
                {
                    // Byte 7 of the record is a countdown that is decremented once per visit while
                    // it is above zero.
                    ctx.V0 = ram.ReadU8(ctx.S1 + 0x6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    // A zero countdown is not written back, so it stays at zero and never wraps to
                    // 255. The decremented V0 here is overwritten by the type-byte load before it
                    // is used.
                    if (ctx.V0 == 0)
                    {
                        var temp_v0 = ctx.V0;
                        ctx.V0 = ctx.V0 - 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -1, ctx.V0, temp_v0);
                        }
                    }
                    else
                    {
                        var temp_v0_3 = ctx.V0;
                        // A nonzero countdown drops by one and is stored back. For example, 3
                        // becomes 2 on this visit and 1 on the next.
                        ctx.V0 = ctx.V0 - 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -1, ctx.V0, temp_v0_3);
                        }

                        // Only the low byte is stored. Since V0 was at least 1 before the
                        // decrement, the result fits in 0..254.
                        ram.WriteU8(ctx.S1 + 0x6, (byte)ctx.V0);
                        if (Pgxp.CpuTracking)
                        {
                            // The record byte now holds a computed value, so the tracker drops any
                            // precise data it had for that address.
                            PgxpCpu.InvalidateMem(ctx.S1 + 0x6, ctx.V0);
                        }
                    }

                    // Byte 1 of the record is the type that selects the handler.
                    ctx.V0 = ram.ReadU8(ctx.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    var temp_v0_4 = ctx.V0;
                    // Subtracts 16 as an unsigned value. Types below 16 wrap to very large numbers
                    // and fail the range check that follows.
                    ctx.V1 = ctx.V0 - 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -16, ctx.V1, temp_v0_4);
                    }

                    // Unsigned check for an index of 0 to 151, meaning type bytes 16 to 167. For
                    // example, type 20 gives 4, which passes; type 5 gives 0xFFFFFFF5, which
                    // fails.
                    if (ctx.V1 < 152)
                    {
                        ctx.V0 = 1U;
                    }
                    else
                    {
                        ctx.V0 = 0;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 3, 152, ctx.V0, ctx.V1);
                    }

                    // Out-of-range types skip dispatch. The shifted value is computed but not
                    // used, and the loop just advances to the next record.
                    if (ctx.V0 == 0)
                    {
                        var temp_v1_5 = ctx.V1;
                        ctx.V0 = ctx.V1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 2, ctx.V0, temp_v1_5);
                        }
                    }
                    else
                    {
                        var temp_v1 = ctx.V1;
                        // Scales the index to a byte offset, since each table entry is a 4-byte
                        // word.
                        ctx.V0 = ctx.V1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 2, ctx.V0, temp_v1);
                        }

                        var temp_a1 = ctx.V0;
                        var temp_s3 = ctx.S3;
                        // Adds the table base. For type 20, the index 4 becomes offset 16, so the
                        // word at S3+16 is read.
                        ctx.V0 = temp_a1 + temp_s3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 19, ctx.V0, temp_a1, temp_s3);
                        }

                        var address1 = ctx.V0;
                        // The loaded word is a code address. The switch below maps each known
                        // address to its handler.
                        ctx.V0 = ram.ReadU32(address1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, address1, ctx.V0);
                        }

                        var jumptbl_func_80104D18_2_outer_switch = ctx.V0;
                        // Each case matches one entry address. Cases in the first group call a
                        // one-argument handler and then fall through to advancing. The last group
                        // hands off to the shared loop.
                        switch (jumptbl_func_80104D18_2_outer_switch)
                        {
                            case 0x80104D94u:
                                // One-argument handlers receive the record address in A0. The same
                                // pattern repeats in every case down to the empty one.
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                // RA is set to the address just after the call slot, so RA holds
                                // the value a jal from there would leave for the callee.
                                ctx.RA = 0x80104D9CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                // After the handler returns, break leaves the switch. Because
                                // jumped is still false, the loop goes on to the next record.
                                func_8010E778(ctx, mem);
                                break;
                            case 0x80104DA4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DACU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80103F9C(ctx, mem);
                                break;
                            case 0x80104DB4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DBCU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80110648(ctx, mem);
                                break;
                            case 0x80104DC4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DCCU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_8010F384(ctx, mem);
                                break;
                            case 0x80104DD4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DDCU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_8010CB7C(ctx, mem);
                                break;
                            case 0x80104DE4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DECU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_801112A0(ctx, mem);
                                break;
                            case 0x80104DF4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104DFCU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80102AE8(ctx, mem);
                                break;
                            case 0x80104E04u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E0CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80104544(ctx, mem);
                                break;
                            case 0x80104E14u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E1CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_8011270C(ctx, mem);
                                break;
                            case 0x80104E24u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E2CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_8010EBCC(ctx, mem);
                                break;
                            case 0x80104E34u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E3CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_8010E890(ctx, mem);
                                break;
                            case 0x80104E44u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E4CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_801046B8(ctx, mem);
                                break;
                            case 0x80104E54u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E5CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_801148B4(ctx, mem);
                                break;
                            case 0x80104E64u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E6CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                // This handler is defined in the main class rather than this
                                // stage's class, but it is called in the same way.
                                CastlevaniaChronicles_main.func_80020FEC(ctx, mem);
                                break;
                            case 0x80104E74u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E7CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80104678(ctx, mem);
                                break;
                            case 0x80104E84u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E8CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_801046A4(ctx, mem);
                                break;
                            case 0x80104E94u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104E9CU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                func_80104418(ctx, mem);
                                break;
                            case 0x80104EA4u:
                                ctx.A0 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, ctx.A0);
                                }

                                ctx.RA = 0x80104EACU;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, ctx.RA);
                                }

                                // The last handler in the first group is also in the main class.
                                CastlevaniaChronicles_main.func_80027A7C(ctx, mem);
                                break;
                            // An entry with no handler. The record is skipped and the loop
                            // advances.
                            case 0x80104EACu:
                                break;
                            // These entries belong to the shared code. Cases 0x80105284,
                            // 0x801052E4 and 0x80105360 lead to the tail branches, and the rest to
                            // the second switch.
                            case 0x80104F4Cu:
                            case 0x80104F60u:
                            case 0x80104F74u:
                            case 0x80104F88u:
                            case 0x80104F9Cu:
                            case 0x80104FB0u:
                            case 0x80104FC4u:
                            case 0x80104FD8u:
                            case 0x80104FECu:
                            case 0x80105000u:
                            case 0x80105014u:
                            case 0x80105028u:
                            case 0x8010505Cu:
                            case 0x80105070u:
                            case 0x80105084u:
                            case 0x80105098u:
                            case 0x801050ACu:
                            case 0x801050C0u:
                            case 0x801050CCu:
                            case 0x80105284u:
                            case 0x801052E4u:
                            case 0x80105360u:
                                // Records which entry was selected, so the code after the loop can
                                // resume there with the current register values.
                                jumpTarget = ctx.V0;
                                jumped = true;
                                break;
                            // A word that matches no known entry is handed to the dispatcher for
                            // execution. This method then returns without running either epilogue.
                            default:
                                Dispatcher.Call(ctx, mem, ctx.V0);
                                return;
                        }

                        // Leaves the first loop at once, without advancing the cursors or the
                        // counter for this record.
                        if (jumped)
                        {
                            break;
                        }
                    }
                }

                var temp_s1 = ctx.S1;
                // Advances the byte-offset cursor to the next record. For example, the record at
                // A0+180 has its type byte at A0+181.
                ctx.S1 = ctx.S1 + 180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 180, ctx.S1, temp_s1);
                }

                var temp_s2 = ctx.S2;
                // Counts visited records. It reaches 84 after the last one.
                ctx.S2 = ctx.S2 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 1, ctx.S2, temp_s2);
                }

                var temp_v0_5 = ctx.S2;
                // Signed compare with 84. The counter starts at 0 and grows by 1, so records 0 to
                // 83 are visited.
                ctx.V0 = (int)ctx.S2 < 0x54 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 18, 84, ctx.V0, temp_v0_5);
                }

                // Stops after the 84th record. S0 has not been advanced yet, which is done just
                // after the loop.
                if (ctx.V0 == 0)
                {
                    break;
                }

                var temp_s0_3 = ctx.S0;
                // Moves S0 in step with S1 before the next visit, keeping S1 = S0 + 1.
                ctx.S0 = ctx.S0 + 180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 180, ctx.S0, temp_s0_3);
                }
            }

            // Normal exit, taken only when the loop ran through all 84 records without a table
            // jump.
            if (!jumped)
            {
                var temp_s0 = ctx.S0;
                // This last advance leaves S0 just past the array, but the value is thrown away
                // when S0 is reloaded below.
                ctx.S0 = ctx.S0 + 180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 180, ctx.S0, temp_s0);
                }

                // Reloads RA and the saved registers from the slots filled in the prologue, in
                // reverse order of use.
                ctx.RA = ram.ReadU32(ctx.SP + 0x20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ctx.SP + 0x20, ctx.RA);
                }

                ctx.S3 = ram.ReadU32(ctx.SP + 0x1C);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(19, ctx.SP + 0x1C, ctx.S3);
                }

                ctx.S2 = ram.ReadU32(ctx.SP + 0x18);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(18, ctx.SP + 0x18, ctx.S2);
                }

                ctx.S1 = ram.ReadU32(ctx.SP + 0x14);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(17, ctx.SP + 0x14, ctx.S1);
                }

                // S0 is reloaded last because its slot sits at the lowest offset of the saved
                // area.
                ctx.S0 = ram.ReadU32(ctx.SP + 0x10);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, ctx.SP + 0x10, ctx.S0);
                }

                var temp_sp = ctx.SP;
                // Releases the 0x28-byte frame taken at entry.
                ctx.SP = ctx.SP + 0x28;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, 40, ctx.SP, temp_sp);
                }

                // Returns to the caller with S0 to S3 and RA restored.
                return;
            }

            // Loop shared with the following routine: $s2 walks the objects, $s3 counts them.
            while (true)
            {
                // On entry from the first loop, jumped is true, so this read step is skipped and
                // the pending jumpTarget is handled first. Later passes read and dispatch as
                // normal.
                if (!jumped)
                {
                    // Services interrupts once per pass, as the first loop does.
                    Interrupts.Poll(ctx, mem);
                    // In this loop, S2 is the record cursor. The status byte is read 4 bytes below
                    // it and must equal 1 for dispatch.
                    ctx.V1 = ram.ReadU8(ctx.S2 - 4U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    ctx.V0 = 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, ctx.V0);
                    }

                    // Status values other than 1 skip straight to the advance code at the bottom.
                    if (ctx.V1 == ctx.V0)
                    {
                        // The type byte is read 7 bytes below S2. The same 16 to 167 range check
                        // as in the first loop follows.
                        ctx.V0 = ram.ReadU8(ctx.S2 - 7U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        var temp_v0_6 = ctx.V0;
                        // Unsigned subtraction, so types below 16 wrap and fail the check.
                        ctx.V1 = ctx.V0 - 16U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 2, -16, ctx.V1, temp_v0_6);
                        }

                        var temp_v1_6 = ctx.V1;
                        // An index of 0 to 151 passes. Anything else falls through to advancing
                        // with no dispatch.
                        ctx.V0 = (ctx.V1 < 152U) ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 3, 152, ctx.V0, temp_v1_6);
                        }

                        if (ctx.V0 == 0)
                        {
                            var temp_v1_7 = ctx.V1;
                            ctx.V0 = ctx.V1 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 2, ctx.V0, temp_v1_7);
                            }
                        }
                        else
                        {
                            var temp_v1_8 = ctx.V1;
                            ctx.V0 = ctx.V1 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 2, ctx.V0, temp_v1_8);
                            }

                            var temp_v0_8 = ctx.V0;
                            var temp_s4 = ctx.S4;
                            // The table base here is S4, not S3. S4 is not set in this method, so
                            // it holds whatever value it had when the shared loop was entered.
                            ctx.V0 = temp_v0_8 + temp_s4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 20, ctx.V0, temp_v0_8, temp_s4);
                            }

                            var address2 = ctx.V0;
                            // Loads the table word for this record. It is treated as a jump target
                            // below.
                            ctx.V0 = ram.ReadU32(address2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, address2, ctx.V0);
                            }

                            // The loaded word goes through the same jump handling as one carried
                            // over from the first loop. V0 and jumpTarget hold the same value at
                            // this point.
                            jumpTarget = ctx.V0;
                            jumped = true;
                        }
                    }
                }

                // Handles a pending entry, whether it was just loaded or carried over from the
                // first loop.
                if (jumped)
                {
                    // Cleared first, so the next pass performs its own read unless a new table
                    // word sets it again.
                    jumped = false;
                    // These three entries leave the loop for the matching branch of the effect
                    // tail below.
                    if (jumpTarget == 0x80105284u || jumpTarget == 0x801052E4u || jumpTarget == 0x80105360u)
                    {
                        break;
                    }

                    // Two-argument handlers. Every entry listed in the first loop's hand-off
                    // group, apart from the three tail entries, has a case here.
                    switch (jumpTarget)
                    {
                        case 0x80104F4Cu:
                            // Arguments here are A0 = S1 and A1 = S0. The same pattern repeats for
                            // each handler case.
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            // RA is set to the address following this call slot, as in the first
                            // switch.
                            ctx.RA = 0x80104F58U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            // On return, the switch ends and control reaches the advance code for
                            // the next record.
                            func_8010E804(ctx, mem);
                            break;
                        case 0x80104F60u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104F6CU;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_801041D4(ctx, mem);
                            break;
                        case 0x80104F74u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104F80U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80110AC8(ctx, mem);
                            break;
                        case 0x80104F88u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104F94U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_8010FC50(ctx, mem);
                            break;
                        case 0x80104F9Cu:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104FA8U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_8010DB80(ctx, mem);
                            break;
                        case 0x80104FB0u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104FBCU;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80111550(ctx, mem);
                            break;
                        case 0x80104FC4u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104FD0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80102D1C(ctx, mem);
                            break;
                        case 0x80104FD8u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104FE4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80103380(ctx, mem);
                            break;
                        case 0x80104FECu:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80104FF8U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80113254(ctx, mem);
                            break;
                        case 0x80105000u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x8010500CU;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_8010EDE0(ctx, mem);
                            break;
                        case 0x80105014u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80105020U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_8010EA60(ctx, mem);
                            break;
                        // The only case with a condition. It reads one more byte and picks one of
                        // two handlers.
                        case 0x80105028u:
                            {
                                // The byte at S2 itself, separate from the status and type bytes
                                // read below S2.
                                ctx.V0 = ram.ReadU8(ctx.S2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }

                                var temp_v0_10 = ctx.V0;
                                // Unsigned compare with 160. Values 0 to 159 select func_80104A74,
                                // and 160 to 255 select func_801048F8.
                                ctx.V0 = (ctx.V0 < 160U) ? 1U : 0U;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 2, 160, ctx.V0, temp_v0_10);
                                }

                                // The arguments are set before the branch, so both handlers
                                // receive the same A0 and A1.
                                ctx.A0 = ctx.S1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, ctx.A0);
                                }

                                ctx.A1 = ctx.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, ctx.A1);
                                }

                                if (ctx.V0 != 0)
                                {
                                    // Each branch sets its own return address, because the two
                                    // calls come from different slots.
                                    ctx.RA = 0x80105054U;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, ctx.RA);
                                    }

                                    func_80104A74(ctx, mem);
                                }
                                else
                                {
                                    ctx.RA = 0x80105044U;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, ctx.RA);
                                    }

                                    func_801048F8(ctx, mem);
                                }
                                break;
                            }
                        case 0x8010505Cu:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80105068U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80113F94(ctx, mem);
                            break;
                        case 0x80105070u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x8010507CU;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80114F18(ctx, mem);
                            break;
                        case 0x80105084u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x80105090U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            // A two-argument handler in the main class, called in the same way as
                            // the stage handlers.
                            CastlevaniaChronicles_main.func_800214CC(ctx, mem);
                            break;
                        case 0x80105098u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x801050A4U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_801038CC(ctx, mem);
                            break;
                        case 0x801050ACu:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x801050B8U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            func_80103DE8(ctx, mem);
                            break;
                        case 0x801050C0u:
                            ctx.A0 = ctx.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, ctx.A0);
                            }

                            ctx.A1 = ctx.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, ctx.A1);
                            }

                            ctx.RA = 0x801050CCU;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ctx.RA);
                            }

                            // The last handler in this switch is also in the main class.
                            CastlevaniaChronicles_main.func_80026204(ctx, mem);
                            break;
                        // An entry with no handler. The record is skipped.
                        case 0x801050CCu:
                            break;
                        // Any other table word goes to the dispatcher with V0 as the target. This
                        // method returns right after, without restoring registers.
                        default:
                            Dispatcher.Call(ctx, mem, ctx.V0);
                            return;
                    }
                }

                var temp_s2_2 = ctx.S2;
                // Advances the record cursor of this loop by the same 180-byte stride.
                ctx.S2 = ctx.S2 + 180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 180, ctx.S2, temp_s2_2);
                }

                var temp_s3_2 = ctx.S3;
                // S3 counts records in this loop. On entry from the first loop, it still holds
                // whatever value the first loop left in S3.
                ctx.S3 = ctx.S3 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 19, 1, ctx.S3, temp_s3_2);
                }

                var temp_v0_9 = ctx.S3;
                // Signed compare with 84, the same limit as the first loop. The count continues
                // from S3's current value.
                ctx.V0 = (int)ctx.S3 < 0x54 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 19, 84, ctx.V0, temp_v0_9);
                }

                // End of the shared loop, which exits through its own epilogue.
                if (ctx.V0 == 0)
                {
                    var temp_s0_5 = ctx.S0;
                    // Advances S0 once more, in step with the cursor. The value is discarded by
                    // the reload below.
                    ctx.S0 = ctx.S0 + 180;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 180, ctx.S0, temp_s0_5);
                    }

                    // This exit reads RA from SP+0x24 and S4 from SP+0x20. This is the save layout
                    // that the shared code uses.
                    ctx.RA = ram.ReadU32(ctx.SP + 0x24);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(31, ctx.SP + 0x24, ctx.RA);
                    }

                    ctx.S4 = ram.ReadU32(ctx.SP + 0x20);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(20, ctx.SP + 0x20, ctx.S4);
                    }

                    // S3, S2, S1 and S0 are reloaded from 0x1C down to 0x10, the same slots the
                    // prologue used for these registers.
                    ctx.S3 = ram.ReadU32(ctx.SP + 0x1C);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(19, ctx.SP + 0x1C, ctx.S3);
                    }

                    ctx.S2 = ram.ReadU32(ctx.SP + 0x18);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(18, ctx.SP + 0x18, ctx.S2);
                    }

                    ctx.S1 = ram.ReadU32(ctx.SP + 0x14);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(17, ctx.SP + 0x14, ctx.S1);
                    }

                    ctx.S0 = ram.ReadU32(ctx.SP + 0x10);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(16, ctx.SP + 0x10, ctx.S0);
                    }

                    var temp_sp_2 = ctx.SP;
                    // Releases 0x28 bytes of stack.
                    ctx.SP = ctx.SP + 0x28;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(29, 29, 40, ctx.SP, temp_sp_2);
                    }

                    // Return for the shared loop when it reaches the end of the records.
                    return;
                }

                var temp_s0_4 = ctx.S0;
                // Keeps S0 moving with the S2 cursor, so handlers receive matching per-record
                // values in A1.
                ctx.S0 = ctx.S0 + 180;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 180, ctx.S0, temp_s0_4);
                }
            }

            // Effect spawning tail shared with the following routine.
            if (jumpTarget == 0x80105284u)
            {
                // First tail branch (entry 0x80105284). It builds two signed offsets, each from a
                // 7-bit value returned by func_80014754 and a scaled record word.
                ctx.RA = 0x8010528CU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // Only V0 from this call is used. It is masked to its low 7 bits below.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                // The word at S1+88 is scaled down by 256 and added to the first offset.
                ctx.V1 = ram.ReadU32(ctx.S1 + 88U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, ctx.S1 + 88U, ctx.V1);
                }

                var temp_v0_11 = ctx.V0;
                // Keeps 0 to 127. Subtracting 64 below centres the range on zero, giving -64 to
                // 63.
                ctx.V0 = ctx.V0 & 0x7FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 127, ctx.V0, temp_v0_11);
                }

                // For non-negative words the arithmetic shift already truncates toward zero, so no
                // adjustment is needed.
                if ((int)ctx.V1 >= 0)
                {
                    var temp_v0_12 = ctx.V0;
                    ctx.A0 = ctx.V0 - 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -64, ctx.A0, temp_v0_12);
                    }
                }
                else
                {
                    var temp_v0_13 = ctx.V0;
                    ctx.A0 = ctx.V0 - 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -64, ctx.A0, temp_v0_13);
                    }

                    var temp_v1_9 = ctx.V1;
                    // Adding 255 to a negative word before the shift makes it round toward zero,
                    // like signed division by 256. For example, -300 gives -45 >> 8 = -1, while
                    // -300 >> 8 alone would give -2.
                    ctx.V1 = ctx.V1 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 255, ctx.V1, temp_v1_9);
                    }
                }

                var temp_v1_10 = ctx.V1;
                // Arithmetic shift by 8, which is signed division by 256 after the adjustment. For
                // example, 0x1400 (5120) gives 20.
                ctx.V0 = (uint)((int)ctx.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 8, ctx.V0, temp_v1_10);
                }

                var temp_a0_4 = ctx.A0;
                var temp_v0_14 = ctx.V0;
                // First coordinate: the centred value plus the scaled word. For example, a masked
                // 72 gives 8, and a word of 5120 adds 20, for 28.
                ctx.S0 = temp_a0_4 + temp_v0_14;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 4, 2, ctx.S0, temp_a0_4, temp_v0_14);
                }

                ctx.RA = 0x801052ACU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // A second call gives an independent value for the second coordinate. The result
                // of the first call is already in S0.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                // The word at S1+92 is handled exactly like the one at S1+88, with the same
                // rounding toward zero.
                ctx.A0 = ram.ReadU32(ctx.S1 + 92U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, ctx.S1 + 92U, ctx.A0);
                }

                var temp_v0_15 = ctx.V0;
                // Again 0 to 127, centred below to -64 to 63.
                ctx.V0 = ctx.V0 & 0x7FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 127, ctx.V0, temp_v0_15);
                }

                // Non-negative words are shifted without adjustment.
                if ((int)ctx.A0 >= 0)
                {
                    var temp_v0_16 = ctx.V0;
                    ctx.V1 = ctx.V0 - 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -64, ctx.V1, temp_v0_16);
                    }
                }
                else
                {
                    var temp_v0_17 = ctx.V0;
                    ctx.V1 = ctx.V0 - 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -64, ctx.V1, temp_v0_17);
                    }

                    var temp_a0_5 = ctx.A0;
                    // The same +255 bias, so a negative word such as -1 becomes 254 and shifts to
                    // 0, not -1.
                    ctx.A0 = ctx.A0 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 255, ctx.A0, temp_a0_5);
                    }
                }

                var temp_a0_6 = ctx.A0;
                // Signed division by 256 of the word at S1+92.
                ctx.V0 = (uint)((int)ctx.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 8, ctx.V0, temp_a0_6);
                }

                var temp_v1_11 = ctx.V1;
                var temp_v0_18 = ctx.V0;
                // Second coordinate, kept in A2 until it is packed below.
                ctx.A2 = temp_v1_11 + temp_v0_18;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 3, 2, ctx.A2, temp_v1_11, temp_v0_18);
                }

                // First argument for func_80029658 in this branch. The third branch passes the
                // same value.
                ctx.A0 = 15U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, ctx.A0);
                }

                var temp_s0_6 = ctx.S0;
                // Keeps the low 16 bits of the first coordinate, then shifts it into bits 8 to 23.
                // For example, -5 becomes 0xFFFB and then 0xFFFB00, while 28 becomes 7168.
                ctx.A1 = ctx.S0 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 16, 65535, ctx.A1, temp_s0_6);
                }

                var temp_a1_2 = ctx.A1;
                // The shift by 8 gives the packed argument 8 fractional bits: one unit of the
                // coordinate equals 256.
                ctx.A1 = ctx.A1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 8, ctx.A1, temp_a1_2);
                }

                var temp_a2 = ctx.A2;
                // The second coordinate is packed the same way: low 16 bits, then a shift by 8.
                ctx.A2 = ctx.A2 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(6, 6, 65535, ctx.A2, temp_a2);
                }

                var temp_a2_2 = ctx.A2;
                ctx.A2 = ctx.A2 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 6, 8, ctx.A2, temp_a2_2);
                }

                // Fourth argument for this branch. The third branch passes 1 instead.
                ctx.A3 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, ctx.A3);
                }
            }
            else if (jumpTarget == 0x801052E4u)
            {
                // Second tail branch (entry 0x801052E4). It uses narrower ranges and a stack
                // argument block, and it calls func_8002959C instead of func_80029658.
                ctx.RA = 0x801052ECU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // As before, only the V0 result is used. Here it is masked to 5 bits.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                // The same record word at S1+88 is used, scaled by 256 with rounding toward zero.
                ctx.V1 = ram.ReadU32(ctx.S1 + 88U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, ctx.S1 + 88U, ctx.V1);
                }

                var temp_v0_19 = ctx.V0;
                // Keeps 0 to 31. Subtracting 16 below gives -16 to 15.
                ctx.V0 = ctx.V0 & 0x1FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 31, ctx.V0, temp_v0_19);
                }

                // Non-negative words need no bias before the shift.
                if ((int)ctx.V1 >= 0)
                {
                    var temp_v0_20 = ctx.V0;
                    ctx.A0 = ctx.V0 - 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -16, ctx.A0, temp_v0_20);
                    }
                }
                else
                {
                    var temp_v0_21 = ctx.V0;
                    ctx.A0 = ctx.V0 - 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -16, ctx.A0, temp_v0_21);
                    }

                    var temp_v1_12 = ctx.V1;
                    // The +255 bias makes the shift round toward zero for negative words.
                    ctx.V1 = ctx.V1 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 255, ctx.V1, temp_v1_12);
                    }
                }

                var temp_v1_13 = ctx.V1;
                // Signed division by 256, added to the first offset.
                ctx.V0 = (uint)((int)ctx.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 8, ctx.V0, temp_v1_13);
                }

                var temp_a0_7 = ctx.A0;
                var temp_v0_22 = ctx.V0;
                // First coordinate for this branch.
                ctx.S0 = temp_a0_7 + temp_v0_22;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 4, 2, ctx.S0, temp_a0_7, temp_v0_22);
                }

                ctx.RA = 0x8010530CU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // Second call, for the other coordinate.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                ctx.A0 = ram.ReadU32(ctx.S1 + 92U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, ctx.S1 + 92U, ctx.A0);
                }

                var temp_v0_23 = ctx.V0;
                // Again 0 to 31, but the offset below is 24, not 16, so the range is -24 to 7 and
                // leans negative.
                ctx.V0 = ctx.V0 & 0x1FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 31, ctx.V0, temp_v0_23);
                }

                // Non-negative words need no bias before the shift.
                if ((int)ctx.A0 >= 0)
                {
                    var temp_v0_24 = ctx.V0;
                    ctx.V1 = ctx.V0 - 24U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -24, ctx.V1, temp_v0_24);
                    }
                }
                else
                {
                    var temp_v0_25 = ctx.V0;
                    ctx.V1 = ctx.V0 - 24U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -24, ctx.V1, temp_v0_25);
                    }

                    var temp_a0_8 = ctx.A0;
                    // Same rounding bias for a negative word at S1+92.
                    ctx.A0 = ctx.A0 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 255, ctx.A0, temp_a0_8);
                    }
                }

                var temp_a0_9 = ctx.A0;
                ctx.V0 = (uint)((int)ctx.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 8, ctx.V0, temp_a0_9);
                }

                var temp_v1_14 = ctx.V1;
                var temp_v0_26 = ctx.V0;
                // Second coordinate, packed into A2 below.
                ctx.A2 = temp_v1_14 + temp_v0_26;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 3, 2, ctx.A2, temp_v1_14, temp_v0_26);
                }

                var temp_sp_4 = ctx.SP;
                // A0 points to a block at SP+0x10. The stores below fill its bytes 4, 10 and 11
                // before the call.
                ctx.A0 = ctx.SP + 16U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 16, ctx.A0, temp_sp_4);
                }

                var temp_s0_7 = ctx.S0;
                // The first coordinate goes into bits 8 to 23, as in the other branches.
                ctx.A1 = ctx.S0 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 16, 65535, ctx.A1, temp_s0_7);
                }

                var temp_a1_3 = ctx.A1;
                ctx.A1 = ctx.A1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 8, ctx.A1, temp_a1_3);
                }

                var temp_a2_3 = ctx.A2;
                // The second coordinate is packed the same way.
                ctx.A2 = ctx.A2 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(6, 6, 65535, ctx.A2, temp_a2_3);
                }

                var temp_a2_4 = ctx.A2;
                ctx.A2 = ctx.A2 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 6, 8, ctx.A2, temp_a2_4);
                }

                // This branch passes 2 as the fourth argument.
                ctx.A3 = 2U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, ctx.A3);
                }

                // The word 15 is stored at offset 4 of the block A0 points to.
                ctx.V0 = 15U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, ctx.V0);
                }

                ram.WriteU32(ctx.SP + 0x14, ctx.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, ctx.SP + 0x14, ctx.V0);
                }

                // One value is written to two adjacent bytes, at offsets 10 and 11 of the block.
                ctx.V0 = 31U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, ctx.V0);
                }

                ram.WriteU8(ctx.SP + 0x1A, (byte)ctx.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(ctx.SP + 0x1A, ctx.V0);
                }

                ram.WriteU8(ctx.SP + 0x1B, (byte)ctx.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(ctx.SP + 0x1B, ctx.V0);
                }

                // Return address for the func_8002959C call. This branch does not call
                // func_80029658 afterwards.
                ctx.RA = 0x80105358U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                CastlevaniaChronicles_main.func_8002959C(ctx, mem);
            }
            else
            {
                // Third tail branch (entry 0x80105360, the only one left). It uses 6-bit values
                // and passes 1 as the fourth argument.
                ctx.RA = 0x80105368U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // Only the V0 result is used. It is masked to 6 bits below.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                // The same record word at S1+88 is scaled by 256 with rounding toward zero.
                ctx.V1 = ram.ReadU32(ctx.S1 + 88U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, ctx.S1 + 88U, ctx.V1);
                }

                var temp_v0_27 = ctx.V0;
                // Keeps 0 to 63. Subtracting 32 below gives -32 to 31.
                ctx.V0 = ctx.V0 & 0x3FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 63, ctx.V0, temp_v0_27);
                }

                // Non-negative words are shifted unchanged.
                if ((int)ctx.V1 >= 0)
                {
                    var temp_v0_28 = ctx.V0;
                    ctx.A0 = ctx.V0 - 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -32, ctx.A0, temp_v0_28);
                    }
                }
                else
                {
                    var temp_v0_29 = ctx.V0;
                    ctx.A0 = ctx.V0 - 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, -32, ctx.A0, temp_v0_29);
                    }

                    var temp_v1_15 = ctx.V1;
                    // The +255 bias for negative words, as in the other branches.
                    ctx.V1 = ctx.V1 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 255, ctx.V1, temp_v1_15);
                    }
                }

                var temp_v1_16 = ctx.V1;
                // Signed division by 256 of the word at S1+88.
                ctx.V0 = (uint)((int)ctx.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 8, ctx.V0, temp_v1_16);
                }

                var temp_a0_10 = ctx.A0;
                var temp_v0_30 = ctx.V0;
                // First coordinate for this branch.
                ctx.S0 = temp_a0_10 + temp_v0_30;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 4, 2, ctx.S0, temp_a0_10, temp_v0_30);
                }

                ctx.RA = 0x80105388U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                // Second call, for the other coordinate.
                CastlevaniaChronicles_main.func_80014754(ctx, mem);
                ctx.A0 = ram.ReadU32(ctx.S1 + 92U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, ctx.S1 + 92U, ctx.A0);
                }

                var temp_v0_31 = ctx.V0;
                // Again 0 to 63, centred to -32 to 31, the same range as the first coordinate.
                ctx.V0 = ctx.V0 & 0x3FU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 63, ctx.V0, temp_v0_31);
                }

                // Non-negative words need no bias.
                if ((int)ctx.A0 >= 0)
                {
                    var temp_v0_32 = ctx.V0;
                    ctx.V1 = ctx.V0 - 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -32, ctx.V1, temp_v0_32);
                    }
                }
                else
                {
                    var temp_v0_33 = ctx.V0;
                    ctx.V1 = ctx.V0 - 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, -32, ctx.V1, temp_v0_33);
                    }

                    var temp_a0_11 = ctx.A0;
                    // Rounding bias for a negative word at S1+92.
                    ctx.A0 = ctx.A0 + 255U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 255, ctx.A0, temp_a0_11);
                    }
                }

                var temp_a0_12 = ctx.A0;
                // Signed division by 256 of the second word.
                ctx.V0 = (uint)((int)ctx.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 8, ctx.V0, temp_a0_12);
                }

                var temp_v1_17 = ctx.V1;
                var temp_v0_34 = ctx.V0;
                // Second coordinate, packed into A2 below.
                ctx.A2 = temp_v1_17 + temp_v0_34;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 3, 2, ctx.A2, temp_v1_17, temp_v0_34);
                }

                // The same first argument, 15, as the first branch.
                ctx.A0 = 15U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, ctx.A0);
                }

                var temp_s0_8 = ctx.S0;
                // The first coordinate is packed into bits 8 to 23.
                ctx.A1 = ctx.S0 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 16, 65535, ctx.A1, temp_s0_8);
                }

                var temp_a1_4 = ctx.A1;
                ctx.A1 = ctx.A1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 8, ctx.A1, temp_a1_4);
                }

                var temp_a2_5 = ctx.A2;
                // The second coordinate is packed the same way.
                ctx.A2 = ctx.A2 & 65535U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(6, 6, 65535, ctx.A2, temp_a2_5);
                }

                var temp_a2_6 = ctx.A2;
                ctx.A2 = ctx.A2 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 6, 8, ctx.A2, temp_a2_6);
                }

                // Fourth argument for this branch. The first branch passes 0.
                ctx.A3 = 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, ctx.A3);
                }
            }

            // The first and third branches finish with func_80029658. The second branch has
            // already made its own call.
            if (jumpTarget != 0x801052E4u)
            {
                // Return address for the func_80029658 call made by the first and third branches.
                ctx.RA = 0x801053C4U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, ctx.RA);
                }

                CastlevaniaChronicles_main.func_80029658(ctx, mem);
            }

            // The tail exits through its own epilogue, reading RA, S1 and S0 from offsets 0x28,
            // 0x24 and 0x20.
            ctx.RA = ram.ReadU32(ctx.SP + 0x28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, ctx.SP + 0x28, ctx.RA);
            }

            // Only S1 and S0 are reloaded here. S2 to S4 keep the values they had on reaching the
            // tail.
            ctx.S1 = ram.ReadU32(ctx.SP + 0x24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, ctx.SP + 0x24, ctx.S1);
            }

            ctx.S0 = ram.ReadU32(ctx.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, ctx.SP + 0x20, ctx.S0);
            }

            var temp_sp_3 = ctx.SP;
            // Releases 0x30 bytes of stack, the frame size this tail works with.
            ctx.SP = ctx.SP + 0x30;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 48, ctx.SP, temp_sp_3);
            }
        }
    }
}
