/*
 * Runs one update of a record whose address arrives in A0. It works on an emulated register
 * context and memory with MIPS-style register numbering, and mirrors each register and memory step
 * into the tracking helpers while CpuTracking is set. After a 48-byte frame is opened and S0 and
 * RA are saved, a first helper call decides whether anything happens: a V0 of all ones skips
 * straight to the epilogue. Records whose byte at offset 2 is zero get a sequence of three helper
 * calls fed with the words at offsets 88 and 92. Other records, when a global halfword and the
 * record's byte at 7 are both zero, have two signed words eased by 16 toward targets, added into
 * 88 and 92, and a countdown at 116 that flips the byte at 5 between 0 and 1. Every path ends at
 * one epilogue that restores RA, S0 and SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes the context and memory like the other routines of this class; the record pointer comes
    /// in A0 and is kept in S0 for the whole body, so every offset below is relative to that
    /// record. NoInlining keeps the JIT from folding this method into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801046B8(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here. The typed view e is used for reads and writes, while the
        // plain m is what gets handed on to callees.
        PSMemory e = (PSMemory)m;
        uint spEntry;
        // The SP value from before the 48-byte frame is taken is kept so the tracker can be given
        // the source value of the adjustment as well as the result.
        spEntry = c.SP;
        c.SP -= 48u;
        // When CpuTracking is on, steps are reported with register numbers: 29 for SP, 31 for RA,
        // 16 for S0, 4 to 7 for A0 to A3, 2 and 3 for V0 and V1.
        if (CpuTracking)
        {
            Addi(29, 29, unchecked((short)(-48)), c.SP, spEntry);
        }
        // S0 and RA go into the top two words of the frame, offsets 40 and 44, because S0 is
        // reused for the record pointer and RA is overwritten before every call; the epilogue
        // reads them back from the same slots.
        e.WriteU32(c.SP + 40u, c.S0);
        if (CpuTracking)
        {
            Sw(16, c.SP + 40u, c.S0);
        }
        e.WriteU32(c.SP + 44u, c.RA);
        if (CpuTracking)
        {
            Sw(31, c.SP + 44u, c.RA);
        }
        // S0 holds the record pointer from here on, since A0 is reloaded with other arguments for
        // later calls.
        c.S0 = c.A0;
        if (CpuTracking)
        {
            Move(16, 4, c.S0);
        }
        // RA is loaded with a fixed value before each call in this routine, as the return point
        // the callee sees; each call site uses a different offset from the same base.
        c.RA = (2148549120u + 1228u);
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        // A0 still holds the record pointer for this first call, and its V0 result gates the whole
        // body.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // V1 is set to all ones, which is -1 read as a signed word, for the comparison with the
        // returned V0.
        c.V1 = 4294967295u;
        if (CpuTracking)
        {
            Const(3, c.V1);
        }
        // Each of these locals holds a copy of a register taken just before that register is
        // changed, used in the next expression and in the matching tracker call.
        uint typeByte;
        uint argSp;
        uint eqVelX;
        uint eqTargetX;
        uint velX;
        uint targetX;
        uint velXUp;
        uint velXDownBase;
        uint velXDown;
        uint posX;
        uint stepX;
        uint velY;
        uint targetY;
        uint velYUp;
        uint velYDownBase;
        uint velYDown;
        uint posY;
        uint stepY;
        uint counter;
        uint timer;
        uint shiftBase;
        uint phaseByte;
        uint phaseDiff;
        uint phaseScaled;
        uint tableAddr;
        uint tableValue;
        uint angleOffset;
        uint angleResult;
        uint spForX;
        uint spForY;
        uint rawX;
        uint shiftedX;
        uint rawY;
        uint shiftedY;
        uint restTimer;
        uint restBase;
        uint restPhaseByte;
        uint restDiff;
        // Any V0 other than all ones enters the body; all ones skips to the epilogue with no
        // further reads or writes of the record.
        if (c.V0 != c.V1)
        {
            c.V0 = e.ReadU8(c.S0 + 8u);
            if (CpuTracking)
            {
                // Byte loads reach the tracker only as an invalidation of the target register, not
                // as a load record; byte stores below are handled the same way through
                // InvalidateMem.
                Invalidate(2);
            }
            typeByte = c.V0;
            // Unsigned compare on the byte at offset 8: values 0 through 159 continue, 160 through
            // 255 skip everything below. Example: 159 gives 1 and goes on, 160 gives 0 and goes to
            // the epilogue.
            c.V0 = (c.V0 < 160u) ? 1u : 0u;
            if (CpuTracking)
            {
                Sltiu(2, 2, 160, c.V0, typeByte);
            }
            if (c.V0 != 0)
            {
                // The byte at offset 2 picks the branch: zero leads to the three-call sequence,
                // nonzero to the handling of offset 11 and then the movement path.
                c.V0 = e.ReadU8(c.S0 + 2u);
                if (CpuTracking)
                {
                    Invalidate(2);
                }
                // moving stays false when byte 2 was zero at the first read, so that case goes
                // straight to the call sequence.
                bool moving = false;
                if (c.V0 != 0)
                {
                    // A nonzero byte at offset 11 is handled once: after the call, offset 11 is
                    // cleared, so the next run skips this block unless the byte is set again.
                    c.V0 = e.ReadU8(c.S0 + 11u);
                    if (CpuTracking)
                    {
                        Invalidate(2);
                    }
                    if (c.V0 != 0)
                    {
                        // A0 carries the constant 18 as the argument of this call; its return
                        // value is not read, because V0 is loaded with 16 right after.
                        c.A0 = 18u;
                        if (CpuTracking)
                        {
                            Const(4, c.A0);
                        }
                        c.RA = (2148549120u + 1300u);
                        if (CpuTracking)
                        {
                            Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80016348(c, m);
                        c.V0 = 16u;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        // Offset 7 is set to 16; while it stays nonzero, the movement update
                        // further down is skipped for this record.
                        e.WriteU8(c.S0 + 7u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            InvalidateMem(c.S0 + 7u, c.V0);
                        }
                        e.WriteU8(c.S0 + 11u, (byte)0);
                        if (CpuTracking)
                        {
                            InvalidateMem(c.S0 + 11u, 0u);
                        }
                    }
                    // Byte 2 is read again instead of reusing the earlier value, so the choice
                    // below follows the record as it stands after the call above; if it is now
                    // zero, the call sequence runs instead of movement.
                    c.V0 = e.ReadU8(c.S0 + 2u);
                    if (CpuTracking)
                    {
                        Invalidate(2);
                    }
                    moving = c.V0 != 0;
                    // V0 gets the upper-half base that the movement branch subtracts from to form
                    // a global address; only this path sets it, and only this path reaches that
                    // branch.
                    c.V0 = 2147876864u;
                    if (CpuTracking)
                    {
                        Lui(2, c.V0);
                    }
                }
                if (!moving)
                {
                    // Call sequence: func_80015C88 with A0 = 4, then func_8002959C with a stack
                    // buffer and the record's words at 88 and 92, then func_80029720 with the
                    // record pointer.
                    c.A0 = 4u;
                    if (CpuTracking)
                    {
                        Const(4, c.A0);
                    }
                    c.RA = (2148549120u + 1336u);
                    if (CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    argSp = c.SP;
                    // A0 points at a buffer inside this routine's own frame at SP+16, filled by
                    // the stores below before the call reads it; the frame stays allocated until
                    // the epilogue, so the pointer is valid for the call.
                    c.A0 = c.SP + 16u;
                    if (CpuTracking)
                    {
                        Addi(4, 29, unchecked((short)(16)), c.A0, argSp);
                    }
                    c.V1 = 15u;
                    if (CpuTracking)
                    {
                        Const(3, c.V1);
                    }
                    c.V0 = 31u;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    // The buffer gets the word 15 at its offset 4, the byte 31 at offset 10 and
                    // the byte 15 at offset 11 (SP+20, SP+26, SP+27); V1 supplies 15 for both the
                    // word and the last byte.
                    e.WriteU32(c.SP + 20u, c.V1);
                    if (CpuTracking)
                    {
                        Sw(3, c.SP + 20u, c.V1);
                    }
                    e.WriteU8(c.SP + 26u, (byte)c.V0);
                    if (CpuTracking)
                    {
                        InvalidateMem(c.SP + 26u, c.V0);
                    }
                    e.WriteU8(c.SP + 27u, (byte)c.V1);
                    if (CpuTracking)
                    {
                        InvalidateMem(c.SP + 27u, c.V1);
                    }
                    // A1 and A2 carry the record's words at offsets 88 and 92, the same pair the
                    // movement path advances, and A3 the constant 2.
                    c.A1 = e.ReadU32(c.S0 + 88u);
                    if (CpuTracking)
                    {
                        Lw(5, c.S0 + 88u, c.A1);
                    }
                    c.A2 = e.ReadU32(c.S0 + 92u);
                    if (CpuTracking)
                    {
                        Lw(6, c.S0 + 92u, c.A2);
                    }
                    c.A3 = 2u;
                    if (CpuTracking)
                    {
                        Const(7, c.A3);
                    }
                    c.RA = (2148549120u + 1376u);
                    if (CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8002959C(c, m);
                    // The record pointer is copied back from S0 into A0, since A0 held the buffer
                    // address for the previous call.
                    c.A0 = c.S0;
                    if (CpuTracking)
                    {
                        Move(4, 16, c.A0);
                    }
                    c.RA = (2148549120u + 1384u);
                    if (CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
                else
                {
                    // Global halfword at the base in V0 minus 27876: any nonzero value skips the
                    // movement update for every record that reaches here, because the address does
                    // not depend on the record.
                    uint address1 = c.V0 - 27876u;
                    c.V0 = e.ReadU16(address1);
                    if (CpuTracking)
                    {
                        Lh(2, address1, c.V0);
                    }
                    if (c.V0 == 0)
                    {
                        // A nonzero byte at offset 7 also skips the update; the offset-11 block
                        // above sets it to 16.
                        c.V0 = e.ReadU8(c.S0 + 7u);
                        if (CpuTracking)
                        {
                            Invalidate(2);
                        }
                        if (c.V0 == 0)
                        {
                            // The word at 96 is moved toward the word at 132 in steps of 16 using
                            // a signed compare, so both are treated as signed 32-bit values.
                            c.V1 = e.ReadU32(c.S0 + 96u);
                            if (CpuTracking)
                            {
                                Lw(3, c.S0 + 96u, c.V1);
                            }
                            c.V0 = e.ReadU32(c.S0 + 132u);
                            if (CpuTracking)
                            {
                                Lw(2, c.S0 + 132u, c.V0);
                            }
                            // Equal words leave offset 96 as it is, and the add below uses it
                            // unchanged.
                            if (c.V1 == c.V0)
                            {
                                eqVelX = c.V1;
                                eqTargetX = c.V0;
                                c.V0 = (int)(eqVelX) < (int)(eqTargetX) ? 1u : 0u;
                                if (CpuTracking)
                                {
                                    Slt(2, 3, 2, c.V0, eqVelX, eqTargetX);
                                }
                            }
                            else
                            {
                                velX = c.V1;
                                targetX = c.V0;
                                c.V0 = (int)(velX) < (int)(targetX) ? 1u : 0u;
                                if (CpuTracking)
                                {
                                    Slt(2, 3, 2, c.V0, velX, targetX);
                                }
                                // Below the target the word rises by 16; above it, it falls by 16.
                                // Example: 40 with a target of 100 stores 56; with a target of 0
                                // it stores 24. A gap that is not a multiple of 16 is never closed
                                // exactly: 10 toward 0 gives -6, then 10 on the next run.
                                if (c.V0 != 0)
                                {
                                    velXUp = c.V1;
                                    c.V0 = c.V1 + 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 3, unchecked((short)(16)), c.V0, velXUp);
                                    }
                                }
                                else
                                {
                                    velXDownBase = c.V1;
                                    c.V0 = c.V1 + 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 3, unchecked((short)(16)), c.V0, velXDownBase);
                                    }
                                    // Only this subtraction reaches the store, so a value above
                                    // its target drops by 16.
                                    velXDown = c.V1;
                                    c.V0 = c.V1 - 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 3, unchecked((short)(-16)), c.V0, velXDown);
                                    }
                                }
                                // The stepped value is written back, and the add below reads
                                // offset 96 again from memory, so it uses the new value.
                                e.WriteU32(c.S0 + 96u, c.V0);
                                if (CpuTracking)
                                {
                                    Sw(2, c.S0 + 96u, c.V0);
                                }
                            }
                            // Offset 88 is advanced by the word at 96 with wrapping unsigned
                            // addition; offsets 100 and 148 are loaded now for the same kind of
                            // step on the second pair.
                            c.V0 = e.ReadU32(c.S0 + 88u);
                            if (CpuTracking)
                            {
                                Lw(2, c.S0 + 88u, c.V0);
                            }
                            c.V1 = e.ReadU32(c.S0 + 96u);
                            if (CpuTracking)
                            {
                                Lw(3, c.S0 + 96u, c.V1);
                            }
                            c.A0 = e.ReadU32(c.S0 + 100u);
                            if (CpuTracking)
                            {
                                Lw(4, c.S0 + 100u, c.A0);
                            }
                            c.A1 = e.ReadU32(c.S0 + 148u);
                            if (CpuTracking)
                            {
                                Lw(5, c.S0 + 148u, c.A1);
                            }
                            posX = c.V0;
                            stepX = c.V1;
                            c.V0 = posX + stepX;
                            if (CpuTracking)
                            {
                                Add(2, 2, 3, c.V0, posX, stepX);
                            }
                            // Both arms store the new 88; only the unequal arm also steps offset
                            // 100 toward 148 by 16, with the same signed rules as the 96 and 132
                            // pair.
                            if (c.A0 == c.A1)
                            {
                                e.WriteU32(c.S0 + 88u, c.V0);
                                if (CpuTracking)
                                {
                                    Sw(2, c.S0 + 88u, c.V0);
                                }
                            }
                            else
                            {
                                e.WriteU32(c.S0 + 88u, c.V0);
                                if (CpuTracking)
                                {
                                    Sw(2, c.S0 + 88u, c.V0);
                                }
                                velY = c.A0;
                                targetY = c.A1;
                                c.V0 = (int)(velY) < (int)(targetY) ? 1u : 0u;
                                if (CpuTracking)
                                {
                                    Slt(2, 4, 5, c.V0, velY, targetY);
                                }
                                if (c.V0 != 0)
                                {
                                    velYUp = c.A0;
                                    c.V0 = c.A0 + 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 4, unchecked((short)(16)), c.V0, velYUp);
                                    }
                                }
                                else
                                {
                                    velYDownBase = c.A0;
                                    c.V0 = c.A0 + 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 4, unchecked((short)(16)), c.V0, velYDownBase);
                                    }
                                    // As with offset 96, only the minus-16 value reaches the
                                    // store, so a value above its target drops by 16.
                                    velYDown = c.A0;
                                    c.V0 = c.A0 - 16u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 4, unchecked((short)(-16)), c.V0, velYDown);
                                    }
                                }
                                e.WriteU32(c.S0 + 100u, c.V0);
                                if (CpuTracking)
                                {
                                    Sw(2, c.S0 + 100u, c.V0);
                                }
                            }
                            // Offset 92 gets the updated word at 100 added to it, as 88 does with
                            // 96. Example: 92 holding 1000 and 100 holding -32 leaves 968.
                            c.V0 = e.ReadU32(c.S0 + 92u);
                            if (CpuTracking)
                            {
                                Lw(2, c.S0 + 92u, c.V0);
                            }
                            c.V1 = e.ReadU32(c.S0 + 100u);
                            if (CpuTracking)
                            {
                                Lw(3, c.S0 + 100u, c.V1);
                            }
                            posY = c.V0;
                            stepY = c.V1;
                            c.V0 = posY + stepY;
                            if (CpuTracking)
                            {
                                Add(2, 2, 3, c.V0, posY, stepY);
                            }
                            e.WriteU32(c.S0 + 92u, c.V0);
                            if (CpuTracking)
                            {
                                Sw(2, c.S0 + 92u, c.V0);
                            }
                            // The halfword at 84 is incremented by one in both branches of offset
                            // 5 and stored back as 16 bits, so 65535 wraps to 0.
                            c.V0 = e.ReadU16(c.S0 + 84u);
                            if (CpuTracking)
                            {
                                Lh(2, c.S0 + 84u, c.V0);
                            }
                            // Byte 5 selects the phase: 0 and 1 each run a countdown at offset
                            // 116, and any other value only bumps the counter at 84.
                            c.V1 = e.ReadU8(c.S0 + 5u);
                            if (CpuTracking)
                            {
                                Invalidate(3);
                            }
                            counter = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (CpuTracking)
                            {
                                Addi(2, 2, unchecked((short)(1)), c.V0, counter);
                            }
                            if (c.V1 == 0)
                            {
                                e.WriteU16(c.S0 + 84u, (ushort)c.V0);
                                if (CpuTracking)
                                {
                                    Sh(2, c.S0 + 84u, c.V0);
                                }
                                // Phase 0 countdown: offset 116 is decremented and stored, and
                                // only a result of exactly zero switches phase. A 116 already at
                                // zero wraps to 0xFFFFFFFF and stays nonzero.
                                c.V0 = e.ReadU32(c.S0 + 116u);
                                if (CpuTracking)
                                {
                                    Lw(2, c.S0 + 116u, c.V0);
                                }
                                timer = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (CpuTracking)
                                {
                                    Addi(2, 2, unchecked((short)(-1)), c.V0, timer);
                                }
                                if (c.V0 != 0)
                                {
                                    e.WriteU32(c.S0 + 116u, c.V0);
                                    if (CpuTracking)
                                    {
                                        Sw(2, c.S0 + 116u, c.V0);
                                    }
                                }
                                else
                                {
                                    // End of phase 0: the zero is stored, byte 5 becomes 1, 116 is
                                    // reloaded from a global byte, and new values for 132 and 148
                                    // are computed.
                                    e.WriteU32(c.S0 + 116u, c.V0);
                                    if (CpuTracking)
                                    {
                                        Sw(2, c.S0 + 116u, c.V0);
                                    }
                                    c.V0 = 1u;
                                    if (CpuTracking)
                                    {
                                        Const(2, c.V0);
                                    }
                                    e.WriteU8(c.S0 + 5u, (byte)c.V0);
                                    if (CpuTracking)
                                    {
                                        InvalidateMem(c.S0 + 5u, c.V0);
                                    }
                                    c.V0 = 2147876864u;
                                    if (CpuTracking)
                                    {
                                        Lui(2, c.V0);
                                    }
                                    // Global byte at the base minus 27924; it sets the next
                                    // countdown length here and in the phase-1 expiry below.
                                    c.V1 = e.ReadU8(c.V0 - 27924u);
                                    if (CpuTracking)
                                    {
                                        Invalidate(3);
                                    }
                                    c.V0 = 8u;
                                    if (CpuTracking)
                                    {
                                        Const(2, c.V0);
                                    }
                                    // A0 and A1 carry the record's words at 88 and 92 into
                                    // func_80012B8C; A2 is loaded from offset 164 and summed with
                                    // a global word below.
                                    c.A0 = e.ReadU32(c.S0 + 88u);
                                    if (CpuTracking)
                                    {
                                        Lw(4, c.S0 + 88u, c.A0);
                                    }
                                    c.A1 = e.ReadU32(c.S0 + 92u);
                                    if (CpuTracking)
                                    {
                                        Lw(5, c.S0 + 92u, c.A1);
                                    }
                                    c.A2 = e.ReadU32(c.S0 + 164u);
                                    if (CpuTracking)
                                    {
                                        Lw(6, c.S0 + 164u, c.A2);
                                    }
                                    // The new countdown is ((8 - byte) << 3) + 32. Example: byte 2
                                    // gives 6 << 3 = 48, plus 32 = 80. The subtraction is
                                    // unsigned, so a byte above 8 wraps: 9 gives 0xFFFFFFF8 + 32 =
                                    // 24.
                                    shiftBase = c.V0;
                                    phaseByte = c.V1;
                                    c.V0 = shiftBase - phaseByte;
                                    if (CpuTracking)
                                    {
                                        Sub(2, 2, 3, c.V0, shiftBase, phaseByte);
                                    }
                                    phaseDiff = c.V0;
                                    c.V0 = c.V0 << 3;
                                    if (CpuTracking)
                                    {
                                        Sll(2, 2, 3, c.V0, phaseDiff);
                                    }
                                    phaseScaled = c.V0;
                                    c.V0 = c.V0 + 32u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 2, unchecked((short)(32)), c.V0, phaseScaled);
                                    }
                                    e.WriteU32(c.S0 + 116u, c.V0);
                                    if (CpuTracking)
                                    {
                                        Sw(2, c.S0 + 116u, c.V0);
                                    }
                                    c.V0 = 2147876864u;
                                    if (CpuTracking)
                                    {
                                        Lui(2, c.V0);
                                    }
                                    tableAddr = c.V0;
                                    // V1 and address2 both point at a pair of global words at the
                                    // base minus 22520; the first is added to offset 164 to give
                                    // A2, and the second goes into A3 unchanged.
                                    c.V1 = c.V0 - 22520u;
                                    if (CpuTracking)
                                    {
                                        Addi(3, 2, unchecked((short)(-22520)), c.V1, tableAddr);
                                    }
                                    uint address2 = c.V0 - 22520u;
                                    c.V0 = e.ReadU32(address2);
                                    if (CpuTracking)
                                    {
                                        Lw(2, address2, c.V0);
                                    }
                                    c.A3 = e.ReadU32(c.V1 + 4u);
                                    if (CpuTracking)
                                    {
                                        Lw(7, c.V1 + 4u, c.A3);
                                    }
                                    tableValue = c.V0;
                                    angleOffset = c.A2;
                                    c.A2 = tableValue + angleOffset;
                                    if (CpuTracking)
                                    {
                                        Add(6, 2, 6, c.A2, tableValue, angleOffset);
                                    }
                                    c.RA = (2148549120u + 1660u);
                                    if (CpuTracking)
                                    {
                                        Const(31, c.RA);
                                    }
                                    // Only the low 8 bits of this call's V0 result are kept, and
                                    // they are passed as A0 to func_8001468C.
                                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                                    angleResult = c.V0;
                                    c.A0 = c.V0 & 255u;
                                    if (CpuTracking)
                                    {
                                        Andi(4, 2, unchecked((ushort)(255)), c.A0, angleResult);
                                    }
                                    spForX = c.SP;
                                    // A1 and A2 point at two adjacent halfword slots in this
                                    // frame, SP+32 and SP+34, which func_8001468C receives as
                                    // output locations; they are read back right after it returns.
                                    c.A1 = c.SP + 32u;
                                    if (CpuTracking)
                                    {
                                        Addi(5, 29, unchecked((short)(32)), c.A1, spForX);
                                    }
                                    spForY = c.SP;
                                    c.A2 = c.SP + 34u;
                                    if (CpuTracking)
                                    {
                                        Addi(6, 29, unchecked((short)(34)), c.A2, spForY);
                                    }
                                    c.RA = (2148549120u + 1676u);
                                    if (CpuTracking)
                                    {
                                        Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.func_8001468C(c, m);
                                    c.V0 = e.ReadU16(c.SP + 32u);
                                    if (CpuTracking)
                                    {
                                        Lh(2, c.SP + 32u, c.V0);
                                    }
                                    c.V1 = e.ReadU16(c.SP + 34u);
                                    if (CpuTracking)
                                    {
                                        Lh(3, c.SP + 34u, c.V1);
                                    }
                                    rawX = c.V0;
                                    // Each halfword is shifted left 16 and then arithmetically
                                    // right 21, which treats it as signed 16-bit and divides by 32
                                    // rounding toward negative infinity. Example: 320 gives 10;
                                    // 65472 (-64 as signed) gives -2; 31 gives 0; 65535 gives -1.
                                    c.V0 = c.V0 << 16;
                                    if (CpuTracking)
                                    {
                                        Sll(2, 2, 16, c.V0, rawX);
                                    }
                                    shiftedX = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 21);
                                    if (CpuTracking)
                                    {
                                        Sra(2, 2, 21, c.V0, shiftedX);
                                    }
                                    rawY = c.V1;
                                    c.V1 = c.V1 << 16;
                                    if (CpuTracking)
                                    {
                                        Sll(3, 3, 16, c.V1, rawY);
                                    }
                                    shiftedY = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 21);
                                    if (CpuTracking)
                                    {
                                        Sra(3, 3, 21, c.V1, shiftedY);
                                    }
                                    // The scaled results become the new targets at 132 and 148,
                                    // which the stepping code eases 96 and 100 toward on later
                                    // runs.
                                    e.WriteU32(c.S0 + 132u, c.V0);
                                    if (CpuTracking)
                                    {
                                        Sw(2, c.S0 + 132u, c.V0);
                                    }
                                    e.WriteU32(c.S0 + 148u, c.V1);
                                    if (CpuTracking)
                                    {
                                        Sw(3, c.S0 + 148u, c.V1);
                                    }
                                }
                            }
                            else
                            {
                                // Same counter bump as in phase 0, stored before the phase check.
                                e.WriteU16(c.S0 + 84u, (ushort)c.V0);
                                if (CpuTracking)
                                {
                                    Sh(2, c.S0 + 84u, c.V0);
                                }
                                c.V0 = 1u;
                                if (CpuTracking)
                                {
                                    Const(2, c.V0);
                                }
                                // V0 is set to 1 only for this compare: a byte 5 of 1 runs the
                                // phase-1 countdown, and anything above 1 leaves 116 untouched.
                                if (c.V1 == c.V0)
                                {
                                    // Phase 1 countdown: the same decrement-and-store as phase 0,
                                    // with the same wrap when 116 is already zero.
                                    c.V0 = e.ReadU32(c.S0 + 116u);
                                    if (CpuTracking)
                                    {
                                        Lw(2, c.S0 + 116u, c.V0);
                                    }
                                    restTimer = c.V0;
                                    c.V0 = c.V0 - 1u;
                                    if (CpuTracking)
                                    {
                                        Addi(2, 2, unchecked((short)(-1)), c.V0, restTimer);
                                    }
                                    if (c.V0 != 0)
                                    {
                                        e.WriteU32(c.S0 + 116u, c.V0);
                                        if (CpuTracking)
                                        {
                                            Sw(2, c.S0 + 116u, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        // End of phase 1: byte 5 returns to 0, both targets at 132
                                        // and 148 are zeroed so that 96 and 100 are stepped back
                                        // toward zero, and the countdown is reloaded.
                                        e.WriteU32(c.S0 + 116u, c.V0);
                                        if (CpuTracking)
                                        {
                                            Sw(2, c.S0 + 116u, c.V0);
                                        }
                                        c.V0 = 2147876864u;
                                        if (CpuTracking)
                                        {
                                            Lui(2, c.V0);
                                        }
                                        e.WriteU8(c.S0 + 5u, (byte)0);
                                        if (CpuTracking)
                                        {
                                            InvalidateMem(c.S0 + 5u, 0u);
                                        }
                                        c.V1 = e.ReadU8(c.V0 - 27924u);
                                        if (CpuTracking)
                                        {
                                            Invalidate(3);
                                        }
                                        c.V0 = 6u;
                                        if (CpuTracking)
                                        {
                                            Const(2, c.V0);
                                        }
                                        e.WriteU32(c.S0 + 132u, 0u);
                                        if (CpuTracking)
                                        {
                                            Sw(0, c.S0 + 132u, 0u);
                                        }
                                        e.WriteU32(c.S0 + 148u, 0u);
                                        if (CpuTracking)
                                        {
                                            Sw(0, c.S0 + 148u, 0u);
                                        }
                                        // The countdown is (6 - byte) << 5. Example: byte 2 gives
                                        // 4 << 5 = 128; byte 6 gives 0, which the next decrement
                                        // turns into 0xFFFFFFFF.
                                        restBase = c.V0;
                                        restPhaseByte = c.V1;
                                        c.V0 = restBase - restPhaseByte;
                                        if (CpuTracking)
                                        {
                                            Sub(2, 2, 3, c.V0, restBase, restPhaseByte);
                                        }
                                        restDiff = c.V0;
                                        c.V0 = c.V0 << 5;
                                        if (CpuTracking)
                                        {
                                            Sll(2, 2, 5, c.V0, restDiff);
                                        }
                                        e.WriteU32(c.S0 + 116u, c.V0);
                                        if (CpuTracking)
                                        {
                                            Sw(2, c.S0 + 116u, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Epilogue shared by every path: RA and S0 are restored from the slots written at entry,
        // and SP is raised by the same 48 bytes, leaving the stack as the caller had it.
        c.RA = e.ReadU32(c.SP + 44u);
        if (CpuTracking)
        {
            Lw(31, c.SP + 44u, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 40u);
        if (CpuTracking)
        {
            Lw(16, c.SP + 40u, c.S0);
        }
        uint spExit;
        spExit = c.SP;
        c.SP = c.SP + 48u;
        if (CpuTracking)
        {
            Addi(29, 29, unchecked((short)(48)), c.SP, spExit);
        }
    }
}
