/*
 * Advances a small state machine for the record whose address arrives in A0, using the byte at
 * offset 5 as its state and running one step per call. State 0 waits until the word at +88 is
 * within 16384 of a global word, then moves to state 1 with a countdown of 28 at +84. State 1
 * draws values from func_80014754 to jitter +88 and, when the countdown is a multiple of 4, fills
 * a 180-byte entry picked by func_80029768. When the countdown reaches zero it moves to state 2,
 * which grows +92 and +124, calls func_80028638 and may switch to state 3. States 3 and above do
 * nothing.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

#pragma warning disable IDE1006

public static partial class CastlevaniaChronicles_stage2
{

    /// <summary>
    /// Registers live in the CpuContext as MIPS registers and memory goes through IMemory; S0, S1,
    /// S2 and RA are saved in a 40-byte stack frame and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103730(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory.
        PSMemory _m = (PSMemory)m;
        uint v, w;

        // Frame layout: SP+24..SP+36 hold S0, S1, S2 and RA, while SP+16 and SP+20 are scratch
        // slots whose addresses state 2 passes to func_80028638.
        uint q = c.SP;
        c.SP = c.SP - 40u;
        // Each guarded PgxpCpu call repeats the operation above it for precision tracking, naming
        // registers by MIPS number (29 is SP, 31 is RA, 4 is A0).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, q);
        _m.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // S1 keeps the record address across the calls below because the callees run on the same
        // register context.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        _m.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        _m.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        _m.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // The state byte is read zero-extended, so S2 is 0..255, and its value also feeds later
        // stores into the spawned entry and offset 6.
        c.S2 = _m.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Dispatch: 1 falls into the countdown section below, 2 goes to block_1, 0 goes to
        // block_4, and 3 or more goes straight to the epilogue.
        if (c.S2 == c.A1) {
            v = c.S2;
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)2, c.V0, v);
        } else {
            v = c.S2;
            c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)2, c.V0, v);
            if (c.V0 == 0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S2 == c.V0) {
                    v = c.SP;
                    c.A2 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, v);
                    goto block_1;
                }
                v = c.SP;
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, v);
                // A state of 3 or more leaves the record untouched.
                goto block_5;
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S2 == 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto block_4;
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto block_5;
// State 0: compare the record's +88 with a fixed global word.
block_4:
            c.V1 = _m.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            uint address = c.V0 - 22520u;
            c.V0 = _m.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            v = c.V1;
            w = c.V0;
            c.V1 = v - w;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v, w);
            // Absolute difference; for example, +88 = 100 against a global of 20100 gives -20000,
            // flipped to 20000, which is not below 16384, so the state stays 0.
            if ((int)c.V1 < 0) {
                v = 0;
                w = c.V1;
                c.V1 = v - w;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, v, w);
            }
            v = c.V1;
            c.V1 = (uint)((int)c.V1 < 16384 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)16384, c.V1, v);
            // A0 is 20 on both paths but only reaches func_80015C88 through block_2 when the state
            // changes.
            if (c.V1 == 0) {
                c.A0 = 20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                goto block_5;
            }
            c.A0 = 20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A1 still holds 1 from the start, so this moves the record to state 1 and starts the
            // countdown at 28.
            _m.WriteU8(c.S1 + 5, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.A1);
            _m.WriteU16(c.S1 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
            goto block_2;
        }
        // State 1: the halfword at +84 is the countdown.
        c.V0 = _m.ReadU16(c.S1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
        // Only at zero does the record move to state 2, with +124 primed to 768 and +88 reset from
        // +104.
        if (c.V0 != 0) {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = _m.ReadU32(c.S1 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
            _m.WriteU8(c.S1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
            c.V0 = 768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _m.WriteU32(c.S1 + 124, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
            _m.WriteU32(c.S1 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
        }
        c.RA = 2148546532;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The low two bits of this result choose the offset added to +104 below.
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint ifTempReg = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, ifTempReg);
        // Bits 1..3 give 256, 512 or 768; bits 0 give 0xFFFFFF00, i.e. -256.
        if (c.V0 != 0) {
            v = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v);
        } else {
            v = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            v = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v);
        }
        // +88 is rebuilt from +104 on every state-1 call, so the offset never accumulates.
        c.V1 = _m.ReadU32(c.S1 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
        c.A0 = _m.ReadU16(c.S1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 84u, c.A0);
        v = c.V1;
        w = c.V0;
        c.V1 = v + w;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v, w);
        v = c.A0;
        c.A0 = c.A0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 3, c.A0, v);
        // Spawning happens only when the countdown, read before its decrement, is a multiple of 4:
        // starting from 28 that is 28, 24, …, 4 and 0, nine calls in all.
        if (c.A0 != 0) {
            _m.WriteU32(c.S1 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
        } else {
            _m.WriteU32(c.S1 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
            c.RA = 2148546584;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A negative result from func_80029768 skips the spawn but still reaches the countdown
            // decrement.
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            if ((int)c.V1 < 0) {
                v = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v);
            } else {
                // Computes idx*180 by shifts: idx 2 gives 4, then 6, then 96, then 90, then 360.
                v = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v);
                v = c.V0;
                w = c.V1;
                c.V0 = v + w;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v, w);
                v = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, v);
                w = c.V1;
                v = c.V0;
                c.V1 = w - v;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, w, v);
                v = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                v = c.V0;
                // S0 becomes the address of entry idx in a table of 180-byte entries based at a
                // fixed global address.
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, v);
                v = c.V1;
                w = c.V0;
                c.S0 = v + w;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, v, w);
                c.V0 = 41;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The entry gets 41 at +1 and inherits the record's freshly jittered +88.
                _m.WriteU8(c.S0 + 1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
                c.V0 = _m.ReadU32(c.S1 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                _m.WriteU32(c.S0 + 88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                c.RA = 2148546644;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // Signed remainder by 512, rounded toward zero: 1000 gives 1 and 1000-512 = 488;
                // -1000 is biased to -489, shifts to -1, and gives -1000+512 = -488.
                if ((int)c.V1 >= 0) {
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, v);
                } else {
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, v);
                    v = c.V1;
                    c.V0 = c.V1 + 511;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 511, c.V0, v);
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, v);
                }
                v = c.V0;
                c.V0 = c.V0 << 9;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, v);
                v = c.V1;
                w = c.V0;
                c.V0 = v - w;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, v, w);
                // The entry's +96 becomes 256 minus that remainder (-255..767) and is also added
                // to its +88; a remainder of 488 gives -232.
                c.V1 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.A0 = _m.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                v = c.V1;
                w = c.V0;
                c.V1 = v - w;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v, w);
                _m.WriteU32(c.S0 + 96, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 96u, c.V1);
                v = c.A0;
                w = c.V1;
                c.A0 = v + w;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, v, w);
                _m.WriteU32(c.S0 + 88, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 88u, c.A0);
                c.RA = 2148546700;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                if ((int)c.V1 >= 0) {
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, v);
                } else {
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, v);
                    v = c.V1;
                    // Same rounding by 256; subtracting 256 yields -256..-1 for a non-negative
                    // draw and -511..-256 for a negative one.
                    c.V0 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 255, c.V0, v);
                    v = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, v);
                }
                v = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v);
                v = c.V1;
                w = c.V0;
                c.V0 = v - w;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, v, w);
                v = c.V0;
                c.V0 = c.V0 - 256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, v);
                _m.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                c.V0 = _m.ReadU32(c.S1 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                // The entry records the state read at entry (1 here), clears +3 and copies the
                // record's +92.
                _m.WriteU8(c.S0 + 4, (byte)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.S2);
                _m.WriteU8(c.S0 + 3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0);
                _m.WriteU32(c.S0 + 92, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                c.RA = 2148546756;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                v = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, v);
                // The low bit of a fourth draw sets the record's +6 either to that state value
                // (bit 0) or to 0 (bit 1).
                if (c.V0 == 0) {
                    _m.WriteU8(c.S1 + 6, (byte)c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.S2);
                } else {
                    _m.WriteU8(c.S1 + 6, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0);
                }
            }
        }
        // The decrement runs on every state-1 call; when the countdown was already 0, the ushort
        // store leaves 65535.
        c.V0 = _m.ReadU16(c.S1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
        v = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v);
        _m.WriteU16(c.S1 + 84, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
        goto block_5;
// State 2.
block_1:
        v = c.SP;
        // A2 and A3 carry the addresses of the two stack scratch slots as the third and fourth
        // arguments.
        c.A3 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, v);
        c.V1 = _m.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
        c.V0 = _m.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
        c.A0 = _m.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
        v = c.V1;
        w = c.V0;
        // +92 gains +124 twice, and +124 then grows by 32: with +92 = 1000 and +124 = 768, +92
        // becomes 2536 and +124 becomes 800.
        c.V1 = v + w;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v, w);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        _m.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
        v = c.V1;
        w = c.A1;
        c.V1 = v + w;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v, w);
        v = c.V0;
        c.V0 = c.V0 + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, v);
        _m.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
        c.A1 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        _m.WriteU32(c.S1 + 124, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
        c.RA = 2148546852;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = +88 and A1 = the updated +92.
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The unsigned byte at +8 is compared signed against the word left at SP+20; unless it is
        // smaller, the record stays in state 2 and returns.
        c.V0 = _m.ReadU8(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = _m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
        v = c.V0;
        w = c.V1;
        c.V0 = (uint)((int)v < (int)w ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v, w);
        if (c.V0 == 0) {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto block_5;
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Switches to state 3 and sets +92 to (byte8 - (globalWord - globalHalf)) << 8; for
        // example, byte 50, word 300 and halfword 280 give 50-20 = 30, so 7680.
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        _m.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
        c.A1 = (uint)(short)_m.ReadU16(c.V1 - 28086);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 - 28086u, c.A1);
        c.V1 = _m.ReadU32(c.A0 - 27928);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 27928u, c.V1);
        c.A0 = 21;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = _m.ReadU8(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        v = c.V1;
        w = c.A1;
        c.V1 = v - w;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, v, w);
        // SP+20 first receives the raw byte and is then overwritten with the shifted result, which
        // is also stored into +92.
        _m.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        v = c.V0;
        w = c.V1;
        c.V0 = v - w;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v, w);
        v = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v);
        _m.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        _m.WriteU32(c.S1 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
// Shared tail: func_80015C88 runs with A0 = 20 when entering state 1 and 21 when entering state 3.
block_2:
        c.RA = 2148546936;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
// Every path exits here, restoring RA, S2, S1 and S0 from the frame and releasing its 40 bytes.
block_5:
        c.RA = _m.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S2 = _m.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = _m.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = _m.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        v = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, v);
        return;
    }
}
