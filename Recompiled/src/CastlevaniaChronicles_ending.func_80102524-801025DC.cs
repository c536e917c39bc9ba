/*
 * Runs one update step for a record whose address arrives in A0, using a CpuContext over PSMemory,
 * and branches on the global word at 0x800592F8. Below 368 it only pushes and pops its 24-byte
 * frame. At exactly 368 it resets several record fields and calls func_80015C88. Above 368, the
 * byte at record+5 selects either a countdown that arms phase 1 or a second stage; that stage
 * either calls func_80029720 or, when its counter lands on a multiple of 8, fills fields +148 to
 * +160, claims a free 48-byte table slot and dispatches to 0x80100B48. When Pgxp.CpuTracking is
 * on, each register or memory change is paired with a PgxpCpu call, and func_801025DC_ending
 * re-enters the func_80029720 path on a frame its caller already holds.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Saves the caller's S0 at SP+16 and RA at SP+20, and moves the record pointer from A0
        /// into S0 so it is still at hand after the calls below; every branch ends at the shared
        /// epilogue that restores both and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102524(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory; e supplies the typed
            // reads and writes used throughout.
            var e = (PSMemory)m;
            c.V0 = 0x8006_0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 0x80060000 - 27912 is 0x800592F8; the word loaded from there is the selector
            // compared against 368 below.
            c.V1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 27912u, c.V1); }
            uint _c00 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _c00); }
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            uint _c01 = c.V1;
            // The compare is signed, so a word with its top bit set counts as below 368 and takes
            // the do-nothing path.
            c.V0 = ((int)c.V1 < 368) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 368, c.V0, _c01); }
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            // Only selector values of 368 or more enter; smaller ones fall straight through to the
            // epilogue.
            if (c.V0 == 0u)
            {
                c.V0 = 368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Exactly 368: resets +140 to 18, +132 to 0, halfword +84 to 0 and halfword +86 to
                // 16, sets bit 0x80 in word +172, then calls func_80015C88 with A0 = 0.
                if (c.V1 == c.V0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 140u, c.V0); }
                    c.V0 = e.ReadU32(c.S0 + 172u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 172u, c.V0); }
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    e.WriteU32(c.S0 + 132u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 132u, 0u); }
                    e.WriteU16(c.S0 + 84u, (ushort)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 84u, 0u); }
                    e.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 86u, c.V1); }
                    uint _c02 = c.V0;
                    // Read-modify-write keeps every other bit of +172 and only forces bit 7; for
                    // example 0x05 becomes 0x85.
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)128), c.V0, _c02); }
                    e.WriteU32(c.S0 + 172u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 172u, c.V0); }
                    // RA is loaded with the guest return address the callee would see, but the C#
                    // call returns here either way and the epilogue reloads RA from the stack
                    // afterwards.
                    c.RA = 0x8010_2578u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
                else
                {
                    // Above 368: A0 is cleared, and the byte at +5 chooses the phase; 0 runs the
                    // countdown below, any other value runs the second stage.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.V0 = e.ReadU8(c.S0 + 5u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0u)
                    {
                        // Halfword +86 is a countdown used by both phases.
                        c.V0 = e.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                        // A counter already at zero is not written back, so it stays zero and
                        // phase 0 never arms from that state.
                        if (c.V0 == 0u)
                        {
                            uint _c03 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _c03); }
                        }
                        else
                        {
                            // Decrements and stores the counter truncated to 16 bits; the masked
                            // test then checks whether the stored value reached zero.
                            uint _c04 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _c04); }
                            e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                            uint _c05 = c.V0;
                            c.V0 = c.V0 & 0xFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, _c05); }
                            if (c.V0 != 0u)
                            {
                                c.V0 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            else
                            {
                                // Counter just reached zero (for example 1 became 0): +100 is set
                                // to 32, the counter reloads with 48 and +5 becomes 1, so later
                                // calls take the second stage.
                                c.V0 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                e.WriteU32(c.S0 + 100u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
                                c.V0 = 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                e.WriteU8(c.S0 + 5u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                            }
                        }
                    }
                    else
                    {
                        // In the second stage, the signed word at +92 decides the path: 26624
                        // (0x6800) or more hands the record to func_80029720, while smaller values
                        // keep counting.
                        c.V0 = e.ReadU32(c.S0 + 92u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
                        uint _c06 = c.V0;
                        c.V0 = ((int)c.V0 < 26624) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 26624, c.V0, _c06); }
                        if (c.V0 == 0u)
                        {
                            // This call sequence is the same one func_801025DC_ending runs as its
                            // own entry point.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.RA = 0x8010_25E4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80029720(c, m);
                        }
                        else
                        {
                            // Unlike phase 0, nothing here reloads the counter, so once it is zero
                            // it is no longer decremented and the block below stops running.
                            c.V0 = e.ReadU16(c.S0 + 86u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                            if (c.V0 == 0u)
                            {
                                uint _c07 = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _c07); }
                            }
                            else
                            {
                                uint _c08 = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _c08); }
                                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                                uint _c09 = c.V0;
                                // Only stored values that are multiples of 8 trigger the block; a
                                // countdown from 48 triggers at 40, 32, 24, 16, 8 and 0.
                                c.V0 = c.V0 & 7u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, _c09); }
                                if (c.V0 != 0u)
                                {
                                    uint _c10 = 0u;
                                    c.V0 = 0xB000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)0xB000), c.V0, _c10); }
                                }
                                else
                                {
                                    uint _c11 = 0u;
                                    c.V0 = 0xB000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)0xB000), c.V0, _c11); }
                                    // +148 and +156 get fixed bases of 0xB000 and 0x4800; +152 and
                                    // +160 get those same bases plus small offsets taken from the
                                    // V0 results of func_80014754.
                                    e.WriteU32(c.S0 + 148u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                                    c.V0 = 0x4800u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    e.WriteU32(c.S0 + 156u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                                    c.RA = 0x8010_261Cu;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    uint _c12 = c.V0;
                                    c.V0 = c.V0 & 7u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, _c12); }
                                    uint _c13 = c.V0;
                                    // The low 3 bits of the result give 0..7, minus 3 gives -3..4,
                                    // and the shift by 8 gives -768..1024 with negatives relying
                                    // on 32-bit wraparound; a result of 5 gives 2<<8 = 512, so
                                    // +152 = 0xB000 + 512 = 0xB200.
                                    c.V1 = c.V0 - 3u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -3, c.V1, _c13); }
                                    c.V0 = e.ReadU32(c.S0 + 148u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148u, c.V0); }
                                    uint _c14 = c.V1;
                                    c.V1 = c.V1 << 8;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _c14); }
                                    uint _c15 = c.V0;
                                    uint _c16 = c.V1;
                                    c.V0 = _c15 + _c16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _c15, _c16); }
                                    e.WriteU32(c.S0 + 152u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 152u, c.V0); }
                                    c.RA = 0x8010_2638u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    uint _c17 = c.V0;
                                    // The low 2 bits give 0..3, minus 1 gives -1..2, times 256
                                    // gives -256..512; a result of 0 wraps to 0xFFFFFF00, so +160
                                    // = 0x4800 - 256 = 0x4700.
                                    c.V0 = c.V0 & 3u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, _c17); }
                                    uint _c18 = c.V0;
                                    c.V1 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -1, c.V1, _c18); }
                                    // Scan setup: A1 is the slot index starting at 0, A2 is the
                                    // 0xFF marker, and A0 points at the first slot at 0x80110000 +
                                    // 11200 = 0x80112BC0.
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                    c.A2 = 0xFFu;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                    c.V0 = 0x8011_0000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    uint _c19 = c.V0;
                                    c.A0 = c.V0 + 11200u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 11200, c.A0, _c19); }
                                    c.V0 = e.ReadU32(c.S0 + 156u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                                    uint _c20 = c.V1;
                                    c.V1 = c.V1 << 8;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _c20); }
                                    uint _c21 = c.V0;
                                    uint _c22 = c.V1;
                                    c.V0 = _c21 + _c22;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _c21, _c22); }
                                    e.WriteU32(c.S0 + 160u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
                                    // Walks 48-byte slots looking for the first one whose first
                                    // byte is 0xFF; Interrupts.Poll is called at the top of every
                                    // iteration.
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = e.ReadU8(c.A0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                        // Found: the loop breaks with A1 holding the slot index
                                        // and V0 = -1, so the A1 == V0 test below fails and the
                                        // slot is claimed.
                                        if (c.V0 == c.A2)
                                        {
                                            c.V0 = 0xFFFF_FFFFu;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                            break;
                                        }
                                        c.V0 = 0xFFFF_FFFFu;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        uint _c23 = c.A1;
                                        c.A1 = c.A1 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _c23); }
                                        uint _c24 = c.A1;
                                        // The index is checked after it is incremented, so slots 0
                                        // through 79 (80 in all) are examined before giving up.
                                        c.V0 = ((int)c.A1 < 80) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 80, c.V0, _c24); }
                                        if (c.V0 == 0u)
                                        {
                                            uint _c25 = c.A0;
                                            c.A0 = c.A0 + 48u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, _c25); }
                                            // No free slot: A1 and V0 both become -1, which the
                                            // test below reads as none found, and the claim is
                                            // skipped.
                                            c.A1 = 0xFFFF_FFFFu;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                            c.V0 = 0xFFFF_FFFFu;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                            break;
                                        }
                                        uint _c26 = c.A0;
                                        c.A0 = c.A0 + 48u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, _c26); }
                                    }
                                    // When no slot was found, V0 is left at 0x80110000 and control
                                    // goes to the epilogue.
                                    if (c.A1 == c.V0)
                                    {
                                        c.V0 = 0x8011_0000u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    }
                                    else
                                    {
                                        c.V0 = 0x8011_0000u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        uint _c27 = c.V0;
                                        c.V0 = c.V0 + 11200u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 11200, c.V0, _c27); }
                                        uint _c28 = c.A1;
                                        // Rebuilds the slot address as base + A1*48 via (A1*2 +
                                        // A1) << 4; for example A1 = 2 gives (4 + 2) << 4 = 96, so
                                        // the address is 0x80112BC0 + 96 = 0x80112C20.
                                        c.V1 = c.A1 << 1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, _c28); }
                                        uint _c29 = c.V1;
                                        uint _c30 = c.A1;
                                        c.V1 = _c29 + _c30;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, _c29, _c30); }
                                        uint _c31 = c.V1;
                                        c.V1 = c.V1 << 4;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, _c31); }
                                        uint _c32 = c.V1;
                                        uint _c33 = c.V0;
                                        c.V1 = _c32 + _c33;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _c32, _c33); }
                                        c.V0 = 0x50u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        // Writing 0x50 over the 0xFF marker claims the slot, so a
                                        // later scan will pass it by.
                                        e.WriteU8(c.V1, (byte)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        c.RA = 0x8010_26B4u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        // Passes control, with the record pointer in A0, to
                                        // whatever function the dispatcher maps to guest address
                                        // 0x80100B48.
                                        Dispatcher.Call(c, m, 0x8010_0B48u);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Shared epilogue for every branch: restores RA and S0 from the frame and releases the
            // 24 bytes taken in the prologue.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint _c34 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _c34); }
        }

        /// <summary>
        /// Starts partway into the func_80029720 call path of the second stage. It allocates no
        /// frame but pops 24 bytes, so the caller must already have SP on a frame with saved S0 at
        /// +16 and RA at +20, and S0 must hold the record pointer. The RA it sets matches the one
        /// used at that call site in func_80102524.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_ending(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010_25E4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029720(c, m);
            // Same restore and pop as the epilogue of func_80102524, releasing the frame that the
            // caller set up.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint _c35 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _c35); }
        }
    }
}
