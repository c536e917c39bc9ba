/*
 * Runs a per-record countdown and phase machine. The record address arrives in A0 and is kept in
 * S0 across a helper call. func_80027134 runs first, and a result of 0xFFFFFFFF in V0 skips all
 * work. Otherwise, when byte +2 is nonzero it is set to 0xFF and byte +5 selects a phase: phase 0
 * resets fields and may enter phase 1 by testing two signed words read from fixed addresses, while
 * phases 1 to 4 move on by counting the word at +0x74 and the halfword at +0x54. The halfword at
 * +0x54 goes up by one on every path past the helper check, and register and memory steps are
 * mirrored to PgxpCpu while CpuTracking is on.
 */
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801144B4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The generic memory interface is cast to PSMemory for its typed byte, halfword and word
        // accessors; an IMemory of any other type makes this cast throw InvalidCastException.
        var __mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // The old SP is kept so the tracking call can relate the adjusted stack pointer to its
        // prior value.
        var __pgxp_v = c.SP;
        // Reserves a 24-byte frame; only offsets 0x10 and 0x14 are used, for S0 and RA, and the
        // frame is released with the matching +24 before return.
        c.SP = c.SP - 24;
        // Each CpuTracking block passes PgxpCpu the MIPS register numbers (29 SP, 31 RA, 16 S0, 4
        // A0, 2 V0, 3 V1), the result and, for arithmetic, the prior value, so its shadow state
        // follows the real registers; byte loads call Invalidate instead.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pgxp_v);
        }
        // S0 is callee-saved under the MIPS convention, so the caller's value is stored before S0
        // is reused to hold the record address.
        __mem.WriteU32(c.SP + 0x10U, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x10U, c.S0);
        }
        // RA is saved because the call below overwrites it; it is reloaded from this slot in the
        // epilogue.
        __mem.WriteU32(c.SP + 0x14U, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x14U, c.RA);
        }
        // The record address moves into S0 so it survives func_80027134, since A0 is an argument
        // register the callee is free to change.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        }
        // Loads RA with the return address the callee would see on hardware, the address just past
        // this call sequence.
        c.RA = 0x801144C8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // The helper's result comes back in V0 and gates all of the work below; its only input
        // from here is whatever A0 held on entry.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 0xFFFFFFFF, which is -1 as a signed word, is the one result that skips straight to the
        // epilogue with the record untouched.
        c.V1 = 0xFFFFFFFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 != c.V1)
        {
            // Byte +2 decides whether phases run at all; when it is zero, the only change made is
            // the +0x54 increment at the end.
            c.V0 = __mem.ReadU8(c.S0 + 0x2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0)
            {
                c.V0 = 0xFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                // 0xFF is loaded first so it is ready to be written to byte +2 in either arm of
                // the phase test.
                c.V0 = 0xFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // Byte +5 is the phase number: 0 takes the reset path further down, 1 to 4 each
                // have their own branch, and any higher value only sets byte +2 to 0xFF and
                // counts.
                c.V1 = __mem.ReadU8(c.S0 + 0x5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                if (c.V1 != 0)
                {
                    // Byte +2 becomes 0xFF, which is still nonzero, so unless other code changes
                    // it, the next call takes this same path again.
                    __mem.WriteU8(c.S0 + 0x2, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x2, c.V0);
                    }
                    c.V0 = 0x1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // The phase is matched by comparing V1 against 1, 2, 3 and 4 in turn,
                    // reloading V0 with each constant; the else arms further down hold the bodies
                    // for phases 1, 2 and 3.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0x4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                                // Phase 4 body: it waits on the +0x54 counter and then returns the
                                // record to phase 0.
                                if (c.V1 == c.V0)
                                {
                                    // The halfword is read unsigned, so the compare below sees
                                    // values from 0 to 65535.
                                    c.V0 = __mem.ReadU16(c.S0 + 0x54);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                                    }
                                    // Copies of the prior register value, like this one, exist
                                    // only to be passed to the tracking call that follows the
                                    // operation.
                                    var __pgxp_v_21 = c.V0;
                                    // This is an unsigned test for counter <= 64. For example, a
                                    // counter of 64 stays in phase 4 and the end-of-call increment
                                    // makes it 65; on the next call 65 fails the test and the
                                    // phase resets.
                                    c.V0 = c.V0 < 0x41 ? 1u : 0u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)(65)), c.V0, __pgxp_v_21);
                                    }
                                    if (c.V0 == 0)
                                    {
                                        // Back to phase 0; the counter is not cleared here, but
                                        // phase 0 clears it when it next runs.
                                        __mem.WriteU8(c.S0 + 0x5, 0x0);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        {
                                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, 0x0);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Phase 3 body: on every fourth tick of the +0x54 counter the word
                                // at +0x74 drops by one, and the phase ends when that word reads
                                // zero.
                                c.V0 = 0x4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                                c.V0 = __mem.ReadU16(c.S0 + 0x54);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                                }
                                var __pgxp_v_22 = c.V0;
                                // The low two bits are zero for counter values 0, 4, 8 and so on;
                                // with the end-of-call increment, this gives one decrement per
                                // four calls.
                                c.V0 = c.V0 & 0x3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(3)), c.V0, __pgxp_v_22);
                                }
                                if (c.V0 == 0)
                                {
                                    c.V0 = __mem.ReadU32(c.S0 + 0x74);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x74, c.V0);
                                    }
                                    var __pgxp_v_23 = c.V0;
                                    // This is plain 32-bit subtraction, so a word already at 0
                                    // wraps to 0xFFFFFFFF rather than stopping.
                                    c.V0 = c.V0 - 0x1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, __pgxp_v_23);
                                    }
                                    __mem.WriteU32(c.S0 + 0x74, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                                    }
                                }
                                // The word is read again after the optional decrement, so a step
                                // from 1 to 0 ends the phase on the same call.
                                c.V0 = __mem.ReadU32(c.S0 + 0x74);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x74, c.V0);
                                }
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    // 4 is loaded here to become the next phase number.
                                    c.V0 = 0x4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    }
                                    // The counter is cleared before phase 4 starts, so phase 4
                                    // measures its wait from here; after the end increment it
                                    // holds 1.
                                    __mem.WriteU16(c.S0 + 0x54, 0x0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 0x54, 0x0);
                                    }
                                    // Phase 4 begins; V0 still holds 4 from just above.
                                    __mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Phase 2 body: it waits until the +0x54 counter passes 16, then moves
                            // to phase 3.
                            c.V0 = 0x3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = __mem.ReadU16(c.S0 + 0x54);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                            }
                            var __pgxp_v_24 = c.V0;
                            // This is an unsigned test for counter < 17. A counter of 17 or more
                            // sets phase 3 without clearing +0x54, so phase 3's every-fourth test
                            // continues from that count.
                            c.V0 = c.V0 < 0x11 ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)(17)), c.V0, __pgxp_v_24);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 0x3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                                // Writes phase 3.
                                __mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Phase 1 body: the word at +0x74 counts up once per call, and the phase
                        // ends on reaching 8.
                        c.V0 = 0x2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = __mem.ReadU32(c.S0 + 0x74);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x74, c.V0);
                        }
                        c.V1 = 0x8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                        }
                        var __pgxp_v_25 = c.V0;
                        // Example: a word of 7 becomes 8, matches V1 and takes the branch that
                        // also resets the counter and sets phase 2, while 6 becomes 7 and is only
                        // stored. The test is equality, so a word already past 7 keeps rising
                        // without leaving phase 1.
                        c.V0 = c.V0 + 0x1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(0x1), c.V0, __pgxp_v_25);
                        }
                        if (c.V0 != c.V1)
                        {
                            __mem.WriteU32(c.S0 + 0x74, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                            }
                        }
                        else
                        {
                            // The value 8 is stored here too, so unless other code changes it,
                            // phase 3 later counts this word down from 8.
                            __mem.WriteU32(c.S0 + 0x74, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                            }
                            c.V0 = 0x2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }
                            // The counter is cleared so that phase 2's wait for 17 starts from
                            // zero.
                            __mem.WriteU16(c.S0 + 0x54, 0x0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 0x54, 0x0);
                            }
                            // Writes phase 2; V0 was reloaded with 2 after the increment overwrote
                            // it.
                            __mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                            }
                        }
                    }
                }
                else
                {
                    // Phase 0 body: it marks byte +2, reinitialises several bytes and the counter,
                    // then tests two signed words at fixed addresses to decide whether to enter
                    // phase 1.
                    __mem.WriteU8(c.S0 + 0x2, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x2, c.V0);
                    }
                    // A0 holds 1 for the writes to +4 and +0x10; it is later replaced by a fixed
                    // address in the tests.
                    c.A0 = 0x1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    // Byte +8 picks which range test may apply: 0 runs the first, 1 runs the
                    // second, and any other value runs neither.
                    c.V1 = __mem.ReadU8(c.S0 + 0x8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 0x2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // Byte +4 = 1, counter +0x54 = 0, phase +5 = 0 and byte +3 = 2 are written on
                    // every phase-0 pass, whichever way the tests go.
                    __mem.WriteU8(c.S0 + 0x4, (byte)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x4, c.A0);
                    }
                    __mem.WriteU16(c.S0 + 0x54, 0x0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 0x54, 0x0);
                    }
                    __mem.WriteU8(c.S0 + 0x5, 0x0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, 0x0);
                    }
                    __mem.WriteU8(c.S0 + 0x3, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
                    }
                    // __setState records whether a range test passed; when it is true, the block
                    // after the tests moves the record to phase 1.
                    var __setState = false;
                    // Both arms write 1 to byte +0x10; only a zero byte +8 also runs the first
                    // range test.
                    if (c.V1 != 0)
                    {
                        __mem.WriteU8(c.S0 + 0x10, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x10, c.A0);
                        }
                    }
                    else
                    {
                        __mem.WriteU8(c.S0 + 0x10, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x10, c.A0);
                        }
                        // The fixed address is 0x80060000 - 0x57F8 = 0x8005A808; the signed word
                        // there and the word four bytes after it are the two values tested.
                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }
                        c.V1 = __mem.ReadU32(c.V0 - 0x57F8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 0x57F8, c.V1);
                        }
                        // For a negative word, 0x7FF is added before the arithmetic shift by 11,
                        // which makes the shift a signed divide by 2048 that rounds toward zero.
                        // For example, -1 becomes 2046 and shifts to 0, where a bare shift would
                        // give -1.
                        if ((int)c.V1 >= 0)
                        {
                            var __pgxp_v_3 = c.V0;
                            // A0 gets the table address in both arms so the second word can be
                            // read at A0 + 4.
                            c.A0 = c.V0 - 0x57F8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)(-22520)), c.A0, __pgxp_v_3);
                            }
                        }
                        else
                        {
                            var __pgxp_v_4 = c.V0;
                            c.A0 = c.V0 - 0x57F8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)(-22520)), c.A0, __pgxp_v_4);
                            }
                            var __pgxp_v_5 = c.V1;
                            c.V1 = c.V1 + 0x7FF;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(0x7FF), c.V1, __pgxp_v_5);
                            }
                        }
                        var __pgxp_v_6 = c.V1;
                        // This is the quotient of the first word; for example, 760000 gives 371
                        // (760000 / 2048 = 371.09), which falls inside the window tested next.
                        c.V0 = (uint)((int)c.V1 >> 11);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 11, c.V0, __pgxp_v_6);
                        }
                        var __pgxp_v_7 = c.V0;
                        // Subtracting 371 and then testing unsigned < 8 checks 371 <= quotient <=
                        // 378 in one compare: a quotient of 370 wraps to 0xFFFFFFFF and fails,
                        // while 378 gives 7 and passes.
                        c.V0 = c.V0 - 0x173;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-371)), c.V0, __pgxp_v_7);
                        }
                        var __pgxp_v_8 = c.V0;
                        c.V0 = c.V0 < 0x8 ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)(8)), c.V0, __pgxp_v_8);
                        }
                        if (c.V0 != 0)
                        {
                            // Reads the second word, which is divided by 2048 the same way,
                            // rounding toward zero.
                            c.V0 = __mem.ReadU32(c.A0 + 0x4);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x4, c.V0);
                            }
                            if ((int)c.V0 < 0)
                            {
                                var __pgxp_v_9 = c.V0;
                                c.V0 = c.V0 + 0x7FF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(0x7FF), c.V0, __pgxp_v_9);
                                }
                            }
                            var __pgxp_v_10 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, c.V0, __pgxp_v_10);
                            }
                            var __pgxp_v_11 = c.V0;
                            // Signed test: quotients below 16, negatives included, pass and set
                            // __setState with V0 = 1 as the new phase.
                            c.V0 = (int)c.V0 < 0x10 ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(16)), c.V0, __pgxp_v_11);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                                __setState = true;
                            }
                            else
                            {
                                c.V0 = 0x1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                    }
                    // Runs only when the first test did not pass, whether it was skipped or
                    // failed.
                    if (!__setState)
                    {
                        // Byte +8 is read again; a 0 arriving here means the first test already
                        // failed, and only a 1 runs the second test.
                        c.V1 = __mem.ReadU8(c.S0 + 0x8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 0x1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }
                            c.V1 = __mem.ReadU32(c.V0 - 0x57F8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 0x57F8, c.V1);
                            }
                            if ((int)c.V1 >= 0)
                            {
                                var __pgxp_v_12 = c.V0;
                                c.A0 = c.V0 - 0x57F8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)(-22520)), c.A0, __pgxp_v_12);
                                }
                            }
                            else
                            {
                                var __pgxp_v_13 = c.V0;
                                c.A0 = c.V0 - 0x57F8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)(-22520)), c.A0, __pgxp_v_13);
                                }
                                var __pgxp_v_14 = c.V1;
                                c.V1 = c.V1 + 0x7FF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(0x7FF), c.V1, __pgxp_v_14);
                                }
                            }
                            var __pgxp_v_15 = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 11, c.V0, __pgxp_v_15);
                            }
                            var __pgxp_v_16 = c.V0;
                            // The second window is quotient 357 to 364, found with the same
                            // subtract-and-unsigned-compare.
                            c.V0 = c.V0 - 0x165;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-357)), c.V0, __pgxp_v_16);
                            }
                            var __pgxp_v_17 = c.V0;
                            c.V0 = c.V0 < 0x8 ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)(8)), c.V0, __pgxp_v_17);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = __mem.ReadU32(c.A0 + 0x4);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0x4, c.V0);
                                }
                                if ((int)c.V0 < 0)
                                {
                                    var __pgxp_v_18 = c.V0;
                                    c.V0 = c.V0 + 0x7FF;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(0x7FF), c.V0, __pgxp_v_18);
                                    }
                                }
                                var __pgxp_v_19 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, c.V0, __pgxp_v_19);
                                }
                                var __pgxp_v_20 = c.V0;
                                // This test passes on quotients below 15, one lower than the limit
                                // used by the first test.
                                c.V0 = (int)c.V0 < 0xF ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(15)), c.V0, __pgxp_v_20);
                                }
                                // A zero flag means the second quotient was 15 or more, so there
                                // is no phase change; otherwise __setState is set with V0 = 1.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    }
                                    __setState = true;
                                }
                            }
                        }
                    }
                    if (__setState)
                    {
                        // Entering phase 1 clears +0x74, so phase 1 counts it up from 0 to 8.
                        __mem.WriteU32(c.S0 + 0x74, 0x0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x74, 0x0);
                        }
                        // V0 is 1 on both paths that set __setState, so this writes phase 1.
                        __mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                        }
                    }
                }
                // Reached on every path past the helper check, including when byte +2 is zero, so
                // +0x54 advances by one per call; after a branch has cleared it, this leaves 1.
                c.V0 = __mem.ReadU16(c.S0 + 0x54);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
                }
                var __pgxp_v_26 = c.V0;
                c.V0 = c.V0 + 0x1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(0x1), c.V0, __pgxp_v_26);
                }
                // The value is stored as 16 bits, so 65535 wraps to 0.
                __mem.WriteU16(c.S0 + 0x54, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 0x54, c.V0);
                }
            }
        }
        // The epilogue restores RA and S0 from the frame in the reverse of their save order, then
        // pops the 24 bytes, leaving the caller's S0 and SP as they were.
        c.RA = __mem.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x14U, c.RA);
        }
        c.S0 = __mem.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x10U, c.S0);
        }
        var __pgxp_v_2 = c.SP;
        c.SP = c.SP + 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(24), c.SP, __pgxp_v_2);
        }
        return;
    }
}
