/*
 * Each call works on the record that S1 points to, and on the record S3 points to when that one is
 * touched. The call saves V0 and a quantity derived from V1 as deltas. If the state byte at
 * S1+0x05 is nonzero, it counts down a timer at 0x88; when the timer runs out, it moves a
 * four-entry step index to the next entry of a two-byte pair table on the stack. The state byte
 * then decides how the deltas are added into the accumulator words at 0x9C/0xA0 and 0x58/0x5C. The
 * call then uses a signed byte from a 12-byte table, copied onto the stack from 0x80100720, to
 * write four halfwords into a global array or into the record itself. It ends by bumping the
 * halfword at 0x56 and restoring saved registers, so on entry SP must point at a 0x50-byte frame
 * holding them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Auto-generated stage-2 function at VRAM 0x80104CF0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104CF0_stage2(CpuContext c, IMemory m)
    {
        // Every access goes through mem, so passing an IMemory that is not a PSMemory throws
        // InvalidCastException here.
        var mem = (PSMemory)m;
        uint _tmp, _rt;
        _tmp = c.V1;
        // The arithmetic shift keeps the sign. V1 = 0x00600000 gives 3, so the value stored at
        // 0x64 below is 16 - 3 = 13. A negative V1 gives a result above 16.
        c.V1 = (uint)((int)c.V1 >> 21);
        // Each PgxpCpu call reports the step just before it and runs only while Pgxp.CpuTracking
        // is on. Registers are named by number: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1,
        // 29 = SP, 31 = RA. Byte loads report Invalidate instead of a tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 21, c.V1, _tmp);
        // The incoming V0 becomes the per-call delta at 0x60. It is later added into 0x9C in
        // states 0 and 1, or into 0x58 in other states.
        mem.WriteU32(c.S1 + 0x60, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x60, c.V0);
        c.V0 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _tmp = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _tmp, c.V1);
        mem.WriteU32(c.S1 + 0x64, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x64, c.V0);
        c.V0 = mem.ReadU8(c.S1 + 0x05);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A state byte of 0 skips the timer entirely and leaves 0x88, 0x84 and 0x74 untouched.
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.S1 + 0x88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x88, c.V0);
            _tmp = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _tmp);
            // This is a signed test. A timer of 1 drops to 0, and a timer already at 0 wraps to
            // 0xFFFFFFFF (-1). Both cases fall to the else branch and advance the step.
            if ((int)c.V0 > 0)
            {
                mem.WriteU32(c.S1 + 0x88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x88, c.V0);
            }
            else
            {
                // The zero or negative count is stored first, then overwritten at the end of this
                // branch by the next entry's duration byte.
                mem.WriteU32(c.S1 + 0x88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x88, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 0x84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x84, c.V0);
                c.V1 = mem.ReadU8(c.S1 + 0x05);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                _tmp = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _tmp);
                _tmp = c.V0;
                // The step index wraps with & 3, so it cycles 0, 1, 2, 3, 0. For example, a stored
                // index of 3 becomes 0, and any stray high bits at 0x84 are dropped.
                c.V0 &= 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0003, c.V0, _tmp);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.V0 = 0x3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only state 3 can pick the second table. Every other nonzero state reads the
                // 8-byte table at SP+0x10.
                if (c.V1 != c.V0)
                {
                    mem.WriteU32(c.S1 + 0x84, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0x84, c.S0);
                    _tmp = c.S0;
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, _tmp);
                    _tmp = c.SP;
                    c.V0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x0010, c.V0, _tmp);
                }
                else
                {
                    mem.WriteU32(c.S1 + 0x84, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0x84, c.S0);
                    c.V0 = mem.ReadU16(c.S1 + 0x54);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x54, c.V0);
                    _tmp = c.V0;
                    // ReadU16 zero-extends, so only halfwords 0..15 at 0x54 pick the table at
                    // SP+0x18. Values of 16 and above, including those with the top bit set, use
                    // SP+0x10.
                    c.V0 = (_tmp < 0x10) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0010, c.V0, _tmp);
                    _tmp = c.S0;
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, _tmp);
                    if (c.V0 == 0)
                    {
                        _tmp = c.S0;
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, _tmp);
                        _tmp = c.SP;
                        c.V0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x0010, c.V0, _tmp);
                    }
                    else
                    {
                        _tmp = c.SP;
                        c.V0 = c.SP + 0x18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x0018, c.V0, _tmp);
                    }
                }
                // Each table holds four 2-byte entries indexed by step*2. The first byte goes to
                // 0x74 and the second becomes the new timer at 0x88. Example: step 2 with base
                // SP+0x10 reads SP+0x14 and SP+0x15.
                _tmp = c.V0;
                _rt = c.V1;
                c.V0 = _tmp + _rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp, _rt);
                c.V1 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                mem.WriteU32(c.S1 + 0x74, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x74, c.V1);
                c.V0 = mem.ReadU8(c.V0 + 0x01);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU32(c.S1 + 0x88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x88, c.V0);
            }
        }
        // The state byte is read again after the timer code. V1 < 2 selects states 0 and 1, and
        // state 0 additionally calls func_80104630.
        c.V1 = mem.ReadU8(c.S1 + 0x05);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _tmp = c.V1;
        c.V0 = (c.V1 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x0002, c.V0, _tmp);
        if (c.V0 != 0)
        {
            if (c.V1 == 0)
            {
                // func_80104630 gets its inputs through c, with A0 carrying the record pointer. RA
                // is loaded before the call, as for any routine reached through the context.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80104DAC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80104630(c, m);
                // After the call, the words at 0x78 and 0x7C are added into 0x9C and 0xA0. This
                // second pair of deltas applies only in state 0 and comes before the 0x60/0x64
                // deltas.
                c.V0 = mem.ReadU32(c.S1 + 0x9C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x9C, c.V0);
                c.A0 = mem.ReadU32(c.S1 + 0x78);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x78, c.A0);
                c.V1 = mem.ReadU32(c.S1 + 0xA0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xA0, c.V1);
                c.A1 = mem.ReadU32(c.S1 + 0x7C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x7C, c.A1);
                _tmp = c.V0;
                _rt = c.A0;
                c.V0 = _tmp + _rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _tmp, _rt);
                _tmp = c.V1;
                _rt = c.A1;
                c.V1 = _tmp + _rt;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _tmp, _rt);
                mem.WriteU32(c.S1 + 0x9C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x9C, c.V0);
                mem.WriteU32(c.S1 + 0xA0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA0, c.V1);
            }
            // In states 0 and 1, 0x9C and 0xA0 accumulate the 0x60 and 0x64 deltas. 0x58 and 0x5C
            // are then rebuilt from them each call rather than accumulated.
            c.V0 = mem.ReadU32(c.S1 + 0x9C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x9C, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x60, c.A0);
            c.V1 = mem.ReadU32(c.S1 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xA0, c.V1);
            c.A1 = mem.ReadU32(c.S1 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x64, c.A1);
            _tmp = c.V0;
            _rt = c.A0;
            c.V0 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _tmp, _rt);
            mem.WriteU32(c.S1 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x9C, c.V0);
            // The upper constant plus the negative offset gives 0x80059248, and 0x8005924A further
            // down. Each signed halfword is shifted left 8 before being added, so -2 contributes
            // -512 (0xFFFFFE00).
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var address1 = c.V0 - 0x6DB8u;
            c.V0 = (uint)(short)mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            _tmp = c.V1;
            _rt = c.A1;
            c.V1 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _tmp, _rt);
            mem.WriteU32(c.S1 + 0xA0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0xA0, c.V1);
            c.V1 = mem.ReadU32(c.S1 + 0x9C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x9C, c.V1);
            _tmp = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _tmp);
            _tmp = c.V1;
            _rt = c.V0;
            c.V1 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp, _rt);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var address2 = c.V0 - 0x6DB6u;
            c.V0 = (uint)(short)mem.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
            // The result is 0x58 = 0x9C + (halfword at 0x80059248 << 8). 0x5C is built the same
            // way from 0xA0 and the halfword at 0x8005924A.
            mem.WriteU32(c.S1 + 0x58, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x58, c.V1);
            c.V1 = mem.ReadU32(c.S1 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0xA0, c.V1);
            _tmp = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _tmp);
            _tmp = c.V1;
            _rt = c.V0;
            c.V1 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp, _rt);
            mem.WriteU32(c.S1 + 0x5C, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
            c.V1 = mem.ReadU8(c.S1 + 0x0A);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Both branches leave V1 = byte at 0x0A and V0 = 0xFF for the comparison that follows.
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // States 2 and above add the 0x60 and 0x64 deltas straight into 0x58 and 0x5C with no
            // global offset, and leave 0x9C and 0xA0 unchanged.
            c.V0 = mem.ReadU32(c.S1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
            c.A1 = mem.ReadU32(c.S1 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x64, c.A1);
            c.A0 = mem.ReadU32(c.S1 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x60, c.A0);
            _tmp = c.V1;
            _rt = c.A1;
            c.V1 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _tmp, _rt);
            mem.WriteU32(c.S1 + 0x5C, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x5C, c.V1);
            c.V1 = mem.ReadU8(c.S1 + 0x0A);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            _tmp = c.V0;
            _rt = c.A0;
            c.V0 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _tmp, _rt);
            mem.WriteU32(c.S1 + 0x58, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x58, c.V0);
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // If byte 0x0A is 0xFF, the copy is skipped. Any other value copies 0x58 and 0x5C from
        // S1's record to the same offsets in S3's record. Both paths set V0 to 0x80100000 as the
        // table base.
        if (c.V1 == c.V0)
        {
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
            mem.WriteU32(c.S3 + 0x58, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x58, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x5C, c.V0);
            mem.WriteU32(c.S3 + 0x5C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x5C, c.V0);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        _tmp = c.V0;
        c.T3 = c.V0 + 0x720;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x0720, c.T3, _tmp);
        // Each ReadWordLeft/ReadWordRight pair loads one possibly unaligned word, so the old T0,
        // T1 and T2 contents are fully replaced. Together the three words cover the 12 bytes at
        // 0x80100720.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The 12 bytes are written back as unaligned words to SP+0x20..SP+0x2B, giving the stack
        // copy that the index below reads from.
        mem.WriteWordLeft(c.SP + 0x23, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x23, c.T0);
        mem.WriteWordRight(c.SP + 0x20, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x20, c.T0);
        mem.WriteWordLeft(c.SP + 0x27, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x27, c.T1);
        mem.WriteWordRight(c.SP + 0x24, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.T1);
        mem.WriteWordLeft(c.SP + 0x2B, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2B, c.T2);
        mem.WriteWordRight(c.SP + 0x28, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x28, c.T2);
        // Index = byte at 0x06 * 6 + word at 0x74, computed as (b*2 + b)*2. Example: b = 1 and
        // 0x74 = 2 give 8, which reads SP+0x28. The index stays inside the copied bytes only for b
        // of 0 or 1 with 0x74 from 0 to 5.
        c.V1 = mem.ReadU8(c.S1 + 0x06);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _tmp = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp);
        _tmp = c.V0;
        _rt = c.V1;
        c.V0 = _tmp + _rt;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp, _rt);
        c.V1 = mem.ReadU32(c.S1 + 0x74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x74, c.V1);
        _tmp = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _tmp);
        _tmp = c.V1;
        _rt = c.V0;
        c.V1 = _tmp + _rt;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp, _rt);
        _tmp = c.SP;
        _rt = c.V1;
        c.V0 = _tmp + _rt;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, _tmp, _rt);
        // The byte is sign-extended, so 0xFF gives -1, and A0 becomes 3 after adding 4.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.S1 + 0x0A);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _tmp = c.V0;
        c.A0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x0004, c.A0, _tmp);
        c.V0 = 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // When byte 0x0A is not 0xFF, it selects a 180-byte record in the array at 0x8005A848.
        // Otherwise the four halfwords go into S1's own record at 0x1A..0x20.
        if (c.V1 != c.V0)
        {
            // This multiplies by 180 using shifts and adds: b*3, then *16 minus itself for *15,
            // then <<2 for *4. Example: b = 2 gives 360 (0x168), so the record is at 0x8005A9B0.
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp);
            _tmp = c.V0;
            _rt = c.V1;
            c.V0 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp, _rt);
            _tmp = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _tmp);
            _tmp = c.V1;
            _rt = c.V0;
            c.V1 = _tmp - _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _tmp, _rt);
            _tmp = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _tmp);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp = c.V0;
            c.V0 = c.V0 - 0x57B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x57B8, c.V0, _tmp);
            _tmp = c.V1;
            _rt = c.V0;
            c.V1 = _tmp + _rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp, _rt);
            c.V0 = 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The halfwords written are A0 at +0x12, zero at +0x14, and 8 at +0x16 and +0x18.
            // Storing A0 keeps only its low 16 bits.
            mem.WriteU16(c.V1 + 0x12, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 0x12, c.A0);
            mem.WriteU16(c.V1 + 0x14, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0x14, 0u);
            mem.WriteU16(c.V1 + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x16, c.V0);
            mem.WriteU16(c.V1 + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x18, c.V0);
        }
        else
        {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp);
            c.V0 = 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // These are the same four halfwords as the other branch, written at 0x1A..0x20 of S1's
            // record. V0 is set to 8 just before the stores.
            mem.WriteU16(c.S1 + 0x1A, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 0x1A, c.A0);
            mem.WriteU16(c.S1 + 0x1C, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 0x1C, 0u);
            mem.WriteU16(c.S1 + 0x1E, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x1E, c.V0);
            mem.WriteU16(c.S1 + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x20, c.V0);
        }
        // The counter at 0x56 is read unsigned and stored as 16 bits, so 0xFFFF wraps to 0.
        c.V0 = mem.ReadU16(c.S1 + 0x56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x56, c.V0);
        _tmp = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _tmp);
        mem.WriteU16(c.S1 + 0x56, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x56, c.V0);
        // RA and S3..S0 are restored from SP+0x38..0x48 and 0x50 bytes are popped. These restores
        // overwrite the S1 and S3 record pointers, so they must stay after every record access
        // above.
        c.RA = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        _tmp = c.SP;
        c.SP = c.SP + 0x50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0050, c.SP, _tmp);
    }
}
