/*
 * After passing two words of an object to func_80028638, compares the global word at 0x8005A808
 * with the object's word +0x58 (X). When the global lies in a window scaled by n (the object's
 * byte +9 plus one), it derives a target from word +0x5C and may step the global. Byte +8 picks
 * the direction: 0 uses the window [X - 0x1000·n, X + 0x1500·n] and a step of +0xC0, and 1 uses [X
 * - 0x1500·n, X + 0x1000·n] and a step of -0x40. The target store and the step happen only when
 * the word after the global is already within 0x1000 of the target and the byte at 0x8005A834 is
 * zero. func_801027EC_stage3 repeats those stores and the epilogue, relying on the registers and
 * the 0x28-byte frame that func_8010265C builds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Takes the object pointer in A0 and keeps it in S1 for the whole body. S0, S1, S2 and RA
        /// are saved at SP+0x18..0x24 and reloaded at the end, so callers get them back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010265C(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if m is any other IMemory
            // implementation.
            var e = (PSMemory)m; uint _t, _u;
            // Allocates a 0x28-byte frame. S1 is stored before A0 overwrites it, so the caller's
            // value survives.
            _t = c.SP; c.SP -= 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, _t);
            e.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // A2 and A3 hold the addresses of two words in this frame (SP+0x10 and SP+0x14) and
            // are the third and fourth arguments of the call.
            _t = c.SP; c.A2 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x10, c.A2, _t);
            e.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            e.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            e.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // The call gets X and word +0x5C as its first two arguments. Both words are read again
            // from memory after the call, so any change the call makes to them feeds the window
            // test and the target.
            c.A0 = e.ReadU32(c.S1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58, c.A0);
            c.A1 = e.ReadU32(c.S1 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5C, c.A1);
            _t = c.SP; c.A3 = c.SP + 0x14;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x14, c.A3, _t);
            // RA is set to the address just past the call site, as a MIPS jal would leave it.
            c.RA = 0x80102688;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Only the value 0 enters the first block; any nonzero value just loads V1 and moves
            // on to the second test.
            c.V0 = e.ReadU8(c.S1 + 0x8);
            // Byte loads are not value-tracked; the register is marked invalid in PGXP instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = e.ReadU8(c.S1 + 0x9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A1 = e.ReadU32(c.S1 + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x58, c.A1);
// 0x80060000 - 0x57F8 addresses the global word at 0x8005A808, compared below against X held in
// A1.
var address1 = c.V1 - 0x57F8;
c.V1 = e.ReadU32(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
                // n ranges from 1 to 256 because the byte is 0..255, so even a zero byte gives a
                // window one unit wide.
                _t = c.V0; c.A0 = c.V0 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x1, c.A0, _t);
                // Lower bound X - n·0x1000; for example n = 1 and X = 0x10000 give 0xF000. All
                // these comparisons are signed, as with MIPS slt.
                _t = c.A0; c.V0 = c.A0 << 12;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 12, c.V0, _t);
                _t = c.A1; _u = c.V0; c.V0 = _t - _u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _t, _u);
                _t = c.V1; _u = c.V0; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t, _u);
                // Taken when the global is below the lower bound, so no target is derived here.
                if (c.V0 != 0)
                {
                    _t = c.A0; c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _t);
                }
                else
                {
                    // 4n + n = 5n, times 4 = 20n, plus n = 21n, and the shift left by 8 makes
                    // 0x1500·n as the upper offset (n = 1 gives 0x1500).
                    _t = c.A0; c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _t);
                    _t = c.V0; _u = c.A0; c.V0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t, _u);
                    _t = c.V0; c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t);
                    _t = c.V0; _u = c.A0; c.V0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t, _u);
                    _t = c.V0; c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t);
                    _t = c.A1; _u = c.V0; c.V0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _t, _u);
                    // Taken when X + 0x1500·n is below the global, that is, when the global is
                    // above the window.
                    _t = c.V0; _u = c.V1; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _u);
                    if (c.V0 != 0)
                    {
_t = c.V1; _u = c.A1; c.V0 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, _t, _u);
                    }
                    else
                    {
_t = c.V1; _u = c.A1; c.V0 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, _t, _u);
// S2 is the step added to the global if the update goes ahead: +0xC0 in this direction.
c.S2 = 0xC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        // Adding the sign bit before the arithmetic shift halves the distance
                        // rounding toward zero. For example, 0x801 gives 0x400 and -3 gives -1.
                        _t = c.V0; c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, _t);
                        _t = c.V0; _u = c.V1; c.V0 = _t + _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, _u);
c.V1 = e.ReadU32(c.S1 + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
                        _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _t);
                        _t = c.V1; _u = c.V0; c.V1 = _t + _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _u);
                        // Target S0 = word +0x5C + (global - X)/2 - 0xA00. With global 0x10800, X
                        // 0x10000 and word +0x5C 0x20000, this gives 0x20000 + 0x400 - 0xA00 =
                        // 0x1FA00.
                        _t = c.V1; c.S0 = c.V1 - 0xA00;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, -0xA00, c.S0, _t);
                    }
                }
// A0 is set back to 0x8005A808; its word at +4 (0x8005A80C) is tested against the target S0.
c.A1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                _t = c.A1; c.A0 = c.A1 - 0x57F8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -0x57F8, c.A0, _t);
c.V1 = e.ReadU32(c.A0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x4, c.V1);
                // The update needs S0 - 0x1000 < word < S0 + 0x1000, both strict and signed. With
                // S0 = 0x1FA00 the word must lie in 0x1EA01..0x209FF.
                _t = c.S0; c.V0 = c.S0 - 0x1000;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -0x1000, c.V0, _t);
                _t = c.V0; _u = c.V1; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _u);
                if (c.V0 == 0)
                {
_t = c.S0; c.V0 = c.S0 + 0x1000;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 0x1000, c.V0, _t);
                }
                else
                {
_t = c.S0; c.V0 = c.S0 + 0x1000;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 0x1000, c.V0, _t);
                    _t = c.V1; _u = c.V0; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t, _u);
                    if (c.V0 != 0)
                    {
// The byte at 0x8005A834 must be zero; any nonzero value blocks the update.
c.V0 = e.ReadU8(c.A0 + 0x2C);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
// Reads the global, stores S0 into the word after it, then writes back the global plus S2, so here
// the global grows by 0xC0.
c.V0 = e.ReadU32(c.A1 - 0x57F8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 0x57F8, c.V0);
                            e.WriteU32(c.A0 + 0x4, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 0x4, c.S0);
                            _t = c.V0; _u = c.S2; c.V0 = _t + _u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _t, _u);
                            e.WriteU32(c.A1 - 0x57F8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 0x57F8, c.V0);
                        }
                    }
                }
            }
// Byte +8 is read again and only the value 1 enters the second block, so a byte that is neither 0
// nor 1 causes no stores in either block.
c.V1 = e.ReadU8(c.S1 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// Same n as before, but now 0x1500·n is subtracted for the lower bound. The window becomes [X -
// 0x1500·n, X + 0x1000·n], the mirror of the first block.
c.V0 = e.ReadU8(c.S1 + 0x9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A1 = e.ReadU32(c.S1 + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x58, c.A1);
var address2 = c.V1 - 0x57F8;
c.V1 = e.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
                _t = c.V0; c.A0 = c.V0 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 0x1, c.A0, _t);
                _t = c.A0; c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _t);
                _t = c.V0; _u = c.A0; c.V0 = _t + _u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t, _u);
                _t = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t);
                _t = c.V0; _u = c.A0; c.V0 = _t + _u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t, _u);
                _t = c.V0; c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t);
                _t = c.A1; _u = c.V0; c.V0 = _t - _u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, _t, _u);
                _t = c.V1; _u = c.V0; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t, _u);
                if (c.V0 != 0)
                {
// Taken when the global is below X - 0x1500·n.
_t = c.A0; c.V0 = c.A0 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 12, c.V0, _t);
                }
                else
                {
_t = c.A0; c.V0 = c.A0 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 12, c.V0, _t);
                    // Upper bound X + 0x1000·n; the else branch runs when this bound is not below
                    // the global.
                    _t = c.A1; _u = c.V0; c.V0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _t, _u);
                    _t = c.V0; _u = c.V1; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _u);
                    if (c.V0 != 0)
                    {
_t = c.A1; _u = c.V1; c.V0 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, _t, _u);
                    }
                    else
                    {
// The distance here is X - global, the opposite sign from the first block, so a global below X
// raises the target.
_t = c.A1; _u = c.V1; c.V0 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, _t, _u);
// The step is -0x40 (0xFFFFFFC0 as an unsigned value), so the global shrinks by 0x40 when the
// update happens.
c.S2 = 0xFFFFFFC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        _t = c.V0; c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, _t);
                        _t = c.V0; _u = c.V1; c.V0 = _t + _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, _u);
c.V1 = e.ReadU32(c.S1 + 0x5C);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x5C, c.V1);
                        _t = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _t);
                        _t = c.V1; _u = c.V0; c.V1 = _t + _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _u);
                        // Target S0 = word +0x5C + (X - global)/2 - 0xA00, halved with the same
                        // rounding toward zero.
                        _t = c.V1; c.S0 = c.V1 - 0xA00;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, -0xA00, c.S0, _t);
                    }
                }
// Same gate as the first block: the word at 0x8005A80C must be strictly within 0x1000 of S0 and
// the byte at 0x8005A834 must be zero. Then that word gets S0 and the global gets S2 added.
c.A1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                _t = c.A1; c.A0 = c.A1 - 0x57F8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -0x57F8, c.A0, _t);
c.V1 = e.ReadU32(c.A0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x4, c.V1);
                _t = c.S0; c.V0 = c.S0 - 0x1000;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -0x1000, c.V0, _t);
                _t = c.V0; _u = c.V1; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _u);
                if (c.V0 == 0)
                {
_t = c.S0; c.V0 = c.S0 + 0x1000;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 0x1000, c.V0, _t);
                }
                else
                {
_t = c.S0; c.V0 = c.S0 + 0x1000;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 0x1000, c.V0, _t);
                    _t = c.V1; _u = c.V0; c.V0 = ((int)_t < (int)_u) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t, _u);
                    if (c.V0 != 0)
                    {
c.V0 = e.ReadU8(c.A0 + 0x2C);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
c.V0 = e.ReadU32(c.A1 - 0x57F8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 0x57F8, c.V0);
                            e.WriteU32(c.A0 + 0x4, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 0x4, c.S0);
                            _t = c.V0; _u = c.S2; c.V0 = _t + _u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _t, _u);
                            e.WriteU32(c.A1 - 0x57F8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 0x57F8, c.V0);
                        }
                    }
                }
            }
// Reloads the saved registers from the offsets the prologue used and pops the 0x28-byte frame.
c.RA = e.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            c.S2 = e.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            _t = c.SP; c.SP += 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, _t);
        }

        /// <summary>
        /// Performs the last two stores of the update and the epilogue of func_8010265C. It expects
        /// A0 = 0x8005A808, A1 = 0x80060000, V0 = the old global, S0 = the target, S2 = the step,
        /// and SP at the 0x28-byte frame holding RA and S0-S2 at +0x18..+0x24. With any other SP it
        /// reloads registers from the wrong words, yet still raises SP by 0x28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801027EC_stage3(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m; uint _t;
            // Same order as the gated block in func_8010265C: the target goes into the word after
            // the global, then the global becomes V0 plus the step.
            e.WriteU32(c.A0 + 0x4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 0x4, c.S0);
            _t = c.V0; c.V0 = _t + c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _t, c.S2);
            e.WriteU32(c.A1 - 0x57F8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 0x57F8, c.V0);
// RA and S0-S2 are reloaded from the caller's frame, and SP is raised by 0x28 to pop it.
c.RA = e.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            c.S2 = e.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            _t = c.SP; c.SP += 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, _t);
        }
    }
}
