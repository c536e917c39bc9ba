// RecompOne codegen — PGXP tracking.
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Updates one 180-byte record. A byte of the record passed in A0 selects that record, and a
    /// signed halfword global at a fixed address selects the behaviour. Afterwards the method
    /// derives fields +88 and +92 from fields +156 and +160. A0 is the source record and is kept in
    /// S1; S0 ends up pointing at the target record. Each Pgxp call repeats the step before it for
    /// tracking only. Its register numbers map to the context fields: 2 V0, 3 V1, 4 A0, 5 A1, 6 A2,
    /// 7 A3, 16 S0, 17 S1, 29 SP, 31 RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109264(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory. The untyped m is still
        // what goes to Dispatcher.Call and to the nested call.
        PSMemory mem = (PSMemory)m;

        // Opens a 32-byte frame. S0 goes to +16, S1 to +20 and RA to +24, and the same slots are
        // reloaded at the end, so the frame size and offsets must match the closing lines.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, c.SP + 32u); }
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 holds the incoming A0 for the whole method, because A0 is reused below as scratch and
        // as an argument.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The byte at +8 of the source record is the index of the target record.
        c.V1 = mem.ReadU8(c.S1 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        {
            uint _s = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _s); }
        }
        {
            uint _v0 = c.V0; uint _v1 = c.V1;
            c.V0 = _v0 + _v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1); }
        }
        {
            uint _s = c.V0; c.A0 = c.V0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 4, c.A0, _s); }
        }
        {
            uint _a0 = c.A0; uint _v0 = c.V0;
            c.A0 = _a0 - _v0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, _a0, _v0); }
        }
        {
            uint _s = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, _s); }
        }
        // V0 becomes the base of the 180-byte record table, and S0 is later set to base + 180·i.
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        {
            uint _v0 = c.V0;
            c.V0 = c.V0 - 22456u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, _v0); }
        }
        c.V1 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The state halfword is sign-extended. A stored 0xFFFF therefore becomes 0xFFFFFFFF and
        // fails the unsigned < 5 test, just like any value of 5 or more.
        uint _stateAddr = c.V1 - 526u; c.V1 = (uint)(short)mem.ReadU16(_stateAddr);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, _stateAddr, c.V1); }
        {
            uint _a0 = c.A0; uint _v0 = c.V0;
            c.S0 = _a0 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 4, 2, c.S0, _a0, _v0); }
        }
        {
            uint _v1 = c.V1;
            // Only states 0..4 reach the jump table. Any other state goes straight to L10, which
            // leaves the target's +156/+160 unchanged and refreshes only +88/+92.
            c.V0 = c.V1 < 5u ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)5, c.V0, _v1); }  // sltiu
        }
        if (c.V0 == 0u)
        {
            c.V0 = 2148532224u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            // The jump table sits at 0x80100000 + 3232 and holds one 4-byte code address per
            // state; for example, state 3 reads the word at +12.
            c.V0 = 2148532224u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 + 3232u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)3232, c.V0, _v0); }
            }
            {
                uint _s = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _s); }
            }
            {
                uint _v1 = c.V1; uint _v0 = c.V0;
                c.V1 = _v1 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0); }
            }
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            {
                uint _v = c.V0;
                // The loaded address is matched against the five entry points whose code follows
                // in this method (L0, L1, L2, L8, L9). Any other address goes to Dispatcher.Call,
                // and the method returns right after it without running anything from L10 on.
                if (_v == 2148569808u) { goto L0; }
                else if (_v == 2148569836u) { goto L1; }
                else if (_v == 2148569964u) { goto L2; }
                else if (_v == 2148570432u) { goto L8; }
                else if (_v == 2148570504u) { goto L9; }
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // L0 copies the source's +156/+160 pair into the target and clears the target's +116
            // counter.
            L0:
            c.V0 = mem.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 156u, c.V0); }
            mem.WriteU32(c.S0 + 156u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 160u, c.V0); }
            mem.WriteU32(c.S0 + 116u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116u, 0u); }
            mem.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
            goto L10;
            // L1 copies +156/+160 from the source and sets the target's +116 to the source's +116
            // plus one. It then uses that new value to pick a 4-byte entry from the table at
            // 0x80110000 + 31064.
            L1:
            c.V0 = mem.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 156u, c.V0); }
            mem.WriteU32(c.S0 + 156u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 160u, c.V0); }
            // V1 receives the upper part of the table base here, and its low part is added at 113,
            // so the base is ready for the index add at 126.
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            mem.WriteU32(c.S0 + 160u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116u, c.V0); }
            {
                uint _v1 = c.V1;
                c.V1 = c.V1 + 31064u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)31064, c.V1, _v1); }
            }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, _v0); }
            }
            mem.WriteU32(c.S0 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
            {
                uint _v0 = c.V0;
                // The entry address is (source +116 + 1)·4 + table base. With a source +116 of 2,
                // the entry at base + 12 is read.
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _v0); }
            }
            {
                uint _v0 = c.V0; uint _v1 = c.V1;
                c.V0 = _v0 + _v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1); }
            }
            // The four entry bytes load zero-extended into A3 (+0), A0 (+1), A2 (+2) and A1 (+3).
            // Each is later sign-extended by a shift-left-24 followed by an arithmetic
            // shift-right-24. Byte +6 of the source decides which form of the +18 value is stored.
            c.A3 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.A0 = mem.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A2 = mem.ReadU8(c.V0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.V1 = mem.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A1 = mem.ReadU8(c.V0 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            // A nonzero source byte +6 takes the L6 form, where +18 becomes −(A3 + A2/2). A zero
            // byte takes the form below, where +18 becomes A3 − A2/2. Only the first shift is done
            // here because L6 continues from the shifted A2.
            if (c.V1 != 0u)
            {
                {
                    uint _a2 = c.A2;
                    c.V0 = c.A2 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 24, c.V0, _a2); }
                }
                goto L6;
            }
            {
                uint _s = c.A2;
                c.V0 = c.A2 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 24, c.V0, _s); }
            }
            {
                uint _v0 = c.V0;
                // A2 becomes the signed byte. The sign bit of the shifted value is then added
                // before halving, so the division rounds toward zero.
                c.A2 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 24, c.A2, _v0); }
            }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, _v0); }
            }
            {
                uint _a2 = c.A2; uint _v0 = c.V0;
                c.V0 = _a2 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, _a2, _v0); }
            }
            {
                uint _s = c.V0;
                // The shift is logical, but only the low 16 bits are stored, and those match an
                // arithmetic halving. For A2 = 0xFD (−3): −3 + 1 = −2 = 0xFFFFFFFE, shifting gives
                // 0x7FFFFFFF, and the low half is 0xFFFF = −1.
                c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _s); }
            }
            {
                uint _a3 = c.A3;
                c.V1 = c.A3 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 24, c.V1, _a3); }
            }
            {
                uint _v1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, _v1); }
            }
            {
                uint _a0 = c.A0;
                c.A0 = c.A0 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 24, c.A0, _a0); }
            }
            {
                uint _a0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 24, c.A0, _a0); }
            }
            {
                uint _a1 = c.A1;
                c.A1 = c.A1 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 24, c.A1, _a1); }
            }
            {
                uint _a1 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 24, c.A1, _a1); }
            }
            {
                uint _v1 = c.V1; uint _v0 = c.V0;
                // +18 = A3 − A2/2. For A3 = 10 this gives 10 − (−1) = 11 when A2 = −3, and 10 − 3
                // = 7 when A2 = 6.
                c.V1 = _v1 - _v0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _v1, _v0); }
            }
            // Only the low half is kept, so results outside −32768..32767 wrap.
            mem.WriteU16(c.S0 + 18u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18u, c.V1); }
            goto L7;
            // L2 advances the target's +116 counter. When the counter reaches 12, the nested
            // routine runs with A0 = 7 and the counter restarts at 0, so from a start below 12 it
            // cycles 1..11 then 0. A counter already above 12 never equals 12 and keeps rising.
            // The phase value at +144 then decides how +156/+160 move.
            L2:
            c.V0 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 116u, c.V0); }
            c.V1 = 12u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, _v0); }
            }
            if (c.V0 != c.V1)
            {
                // Both branches store the incremented value first. On the 12 path the nested call
                // therefore sees 12, and the counter is cleared only afterwards.
                mem.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
            }
            else
            {
                mem.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                c.A0 = 7u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                // RA is loaded with a fixed value before the nested call. The method's own RA is
                // already saved in the frame and is reloaded at the end.
                c.RA = 2148569992u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // S0 and S1 are used again after this call, so the code depends on them coming
                // back unchanged.
                CastlevaniaChronicles_main.func_80015C88(c, m);
                mem.WriteU32(c.S0 + 116u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116u, 0u); }
            }
            c.V0 = mem.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144u, c.V0); }
            // Phase 0 counts down the halfword timer at +86. When the timer reaches zero, it is
            // reset to 16 and the phase becomes 1. This frame still subtracts the +96/+100 pair
            // from +156/+160 at L3, even on the frame where the phase changes.
            if (c.V0 == 0u)
            {
                c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                // The timer is read zero-extended and stored back as a halfword. A timer of 0
                // therefore wraps to 0xFFFF rather than triggering the reset, and the mask at 235
                // tests exactly the stored 16 bits.
                c.V0 = mem.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                {
                    uint _v0 = c.V0;
                    c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _v0); }
                }
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                {
                    uint _v0 = c.V0;
                    c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _v0); }
                }
                if (c.V0 == 0u)
                {
                    c.V0 = mem.ReadU32(c.S0 + 144u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144u, c.V0); }
                    // 16 is the reload value of the timer in phase 0; phase 1 reloads it with 32
                    // at 293.
                    c.V1 = 16u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 86u, c.V1); }
                    {
                        uint _v0 = c.V0;
                        c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, _v0); }
                    }
                    mem.WriteU32(c.S0 + 144u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144u, c.V0); }
                }
                // Example: +156 = 5000 and +96 = 300 give 4700, which is stored at L3.
                c.V0 = mem.ReadU32(c.S0 + 156u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                c.A0 = mem.ReadU32(c.S0 + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 96u, c.A0); }
                c.V1 = mem.ReadU32(c.S0 + 160u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 160u, c.V1); }
                c.A1 = mem.ReadU32(c.S0 + 100u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 100u, c.A1); }
                {
                    uint _v0 = c.V0; uint _a0 = c.A0;
                    c.V0 = _v0 - _a0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, _v0, _a0); }
                }
                {
                    uint _v1 = c.V1;
                    uint _a1 = c.A1;
                    c.V1 = _v1 - _a1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 5, c.V1, _v1, _a1); }
                }
                goto L3;
            }
            // A0 = 1 is both the value compared with the phase and, in the later branch, the value
            // written to the global state halfword at 336.
            c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // Phase 1 is a pause: the timer counts down with no movement. When it reaches zero it
            // is reset to 32 and the phase becomes 2 (1 + A0). Both outcomes skip L3 and only
            // refresh +18..+24 from the second table.
            if (c.V0 == c.A0)
            {
                c.V0 = mem.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                {
                    uint _v0 = c.V0;
                    c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _v0); }
                }
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                {
                    uint _v0 = c.V0;
                    c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _v0); }
                }
                if (c.V0 != 0u)
                {
                    // V0 must hold 0x80110000 on entry to L5, which adds 31084 to it, so every
                    // jump into L5 loads it first.
                    c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    goto L5;
                }
                c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144u, c.V0); }
                c.V1 = 32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 86u, c.V1); }
                {
                    uint _v0 = c.V0; uint _a0 = c.A0;
                    c.V0 = _v0 + _a0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _v0, _a0); }
                }
                mem.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144u, c.V0); }
                goto L4;
            }
            // In phase 2 or above, nothing moves while source byte +2 is zero. Otherwise the timer
            // counts down and +96/+100 are added to +156/+160 on each call.
            c.V0 = mem.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0u)
            {
                c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                goto L5;
            }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _v0); }
            }
            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _v0); }
            }
            // When the timer reaches zero, the target takes the source's +156/+160, sets +148 to
            // 2, clears byte +3 and writes 1 to the global state halfword. The next call therefore
            // takes jump-table entry 1. The addition below still runs on the copied position in
            // the same call.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.S1 + 156u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 156u, c.V0); }
                mem.WriteU32(c.S0 + 156u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                c.V1 = mem.ReadU32(c.S1 + 160u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 160u, c.V1); }
                c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.S0 + 148u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                mem.WriteU8(c.S0 + 3u, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, 0u); }
                mem.WriteU16(c.V0 - 526u, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V0 - 526u, c.A0); }
                // +160 is stored last from V1, which was loaded at 329, because V0 is reused for
                // the constant and the address in between.
                mem.WriteU32(c.S0 + 160u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 160u, c.V1); }
            }
            c.V0 = mem.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
            c.A0 = mem.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 96u, c.A0); }
            c.V1 = mem.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 160u, c.V1); }
            c.A1 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 100u, c.A1); }
            {
                uint _v0 = c.V0; uint _a0 = c.A0;
                // Example: +156 = 4700 and +96 = 300 give 5000. Sums wrap as 32-bit unsigned
                // values.
                c.V0 = _v0 + _a0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _v0, _a0); }
            }
            {
                uint _v1 = c.V1;
                uint _a1 = c.A1;
                c.V1 = _v1 + _a1; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, _v1, _a1); }
            }
            // L3 stores the moved pair. Phase 1 jumps to L4 and so skips this store.
            L3:
            mem.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
            mem.WriteU32(c.S0 + 160u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 160u, c.V1); }
            L4:
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // L5 reads a second table of 4-byte entries at 0x80110000 + 31084, indexed by the
            // target's +116, which L2 has just advanced. It rebuilds +18..+24 the same way L1
            // does, with source byte +6 choosing the form.
            L5:
            c.V1 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 116u, c.V1); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 + 31084u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31084, c.V0, _v0); }
            }
            {
                uint _s = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _s); }
            }
            {
                uint _v1 = c.V1; uint _v0 = c.V0;
                c.V1 = _v1 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0); }
            }
            c.A3 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.A0 = mem.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A2 = mem.ReadU8(c.V1 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.V0 = mem.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = mem.ReadU8(c.V1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            // A nonzero flag goes on to L6 after the first shift; zero takes the full path ending
            // at L7. This is the same split as at 138.
            if (c.V0 != 0u)
            {
                {
                    uint _a2 = c.A2;
                    c.V0 = c.A2 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 24, c.V0, _a2); }
                }
            }
            else
            {
                {
                    uint _a2 = c.A2;
                    c.V0 = c.A2 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 24, c.V0, _a2); }
                }
                {
                    uint _v0 = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 24, c.A2, _v0); }
                }
                {
                    uint _v0 = c.V0;
                    c.V0 = c.V0 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, _v0); }
                }
                {
                    uint _a2 = c.A2; uint _v0 = c.V0;
                    c.V0 = _a2 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, _a2, _v0); }
                }
                {
                    uint _s = c.V0;
                    c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _s); }
                }
                {
                    uint _a3 = c.A3;
                    c.V1 = c.A3 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 24, c.V1, _a3); }
                }
                {
                    uint _v1 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, _v1); }
                }
                {
                    uint _a0 = c.A0;
                    c.A0 = c.A0 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 24, c.A0, _a0); }
                }
                {
                    uint _a0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 24, c.A0, _a0); }
                }
                {
                    uint _a1 = c.A1;
                    c.A1 = c.A1 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 24, c.A1, _a1); }
                }
                {
                    uint _a1 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 24, c.A1, _a1); }
                }
                {
                    uint _v1 = c.V1; uint _v0 = c.V0;
                    c.V1 = _v1 - _v0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, _v1, _v0); }
                }
                mem.WriteU16(c.S0 + 18u, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 18u, c.V1); }
                goto L7;
            }
            // The L6 form stores +18 = 0 − A2/2 − A3. For A3 = 10 and A2 = 6 it gives −3 − 10 =
            // −13, the negation of A3 + A2/2.
            L6:
            {
                uint _v0 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 24, c.A2, _v0); }
            }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 >> 31; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 31, c.V0, _v0); }
            }
            {
                uint _a2 = c.A2; uint _v0 = c.V0;
                c.V0 = _a2 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, _a2, _v0); }
            }
            {
                uint _s = c.V0;
                c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, _s); }
            }
            {
                uint _a3 = c.A3;
                c.V1 = c.A3 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 24, c.V1, _a3); }
            }
            {
                uint _v1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, _v1); }
            }
            {
                uint _a0 = c.A0;
                c.A0 = c.A0 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 24, c.A0, _a0); }
            }
            {
                uint _a0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 24, c.A0, _a0); }
            }
            {
                uint _a1 = c.A1;
                c.A1 = c.A1 << 24; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 24, c.A1, _a1); }
            }
            {
                uint _a1 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 24, c.A1, _a1); }
            }
            {
                uint _zero = 0u; uint _v0 = c.V0;
                // Negating before subtracting A3 yields −(A3 + A2/2) without a separate add.
                c.V0 = _zero - _v0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _zero, _v0); }
            }
            {
                uint _v0 = c.V0; uint _v1 = c.V1;
                c.V0 = _v0 - _v1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _v0, _v1); }
            }
            mem.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 18u, c.V0); }
            // L7 stores the three sign-extended bytes: entry byte +1 to +20, byte +2 to +22 and
            // byte +3 to +24. Byte +0 feeds only +18. Both the L1 and L5 paths end here.
            L7:
            mem.WriteU16(c.S0 + 20u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 20u, c.A0); }
            mem.WriteU16(c.S0 + 22u, (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.S0 + 22u, c.A2); }
            mem.WriteU16(c.S0 + 24u, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.S0 + 24u, c.A1); }
            goto L10;
            // L8 adds 4096 to the +100 step, then adds the new step to +160. When the upper half
            // of +160 reaches 185 or more, the step is negated and divided by 8, and the global
            // state halfword is incremented.
            L8:
            c.V1 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 100u, c.V1); }
            c.V0 = mem.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 160u, c.V0); }
            {
                uint _v1 = c.V1;
                c.V1 = c.V1 + 4096u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4096, c.V1, _v1); }
            }
            {
                uint _v0 = c.V0;
                uint _v1 = c.V1;
                c.V0 = _v0 + _v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1); }
            }
            mem.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
            {
                uint _s = c.V0;
                // The arithmetic >>16 takes the signed upper half. For example, +160 = 12058624
                // (184·65536) plus a step of 69632 gives 12128256, whose upper half is 185, so the
                // branch below is not taken.
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _s); }
            }
            {
                uint _v0 = c.V0;
                c.V0 = (uint)((int)c.V0 < 185 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)185, c.V0, _v0); }
            }
            if (c.V0 != 0u)
            {
                // Both branches store the increased step first; the limit path then reloads it at
                // 545 to negate it.
                mem.WriteU32(c.S0 + 100u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
                goto L10;
            }
            mem.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The state is reloaded zero-extended and stored back as a halfword, so 0xFFFF + 1
            // stores 0.
            c.V1 = mem.ReadU16(c.V0 - 526u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 526u, c.V1); }
            c.A0 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 100u, c.A0); }
            {
                uint _v1 = c.V1;
                c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, _v1); }
            }
            {
                uint _zero = 0u; uint _a0 = c.A0;
                c.A0 = _zero - _a0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, _zero, _a0); }
            }
            {
                uint _a0 = c.A0;
                // −69632 >> 3 gives −8704. The arithmetic shift rounds toward minus infinity, so
                // −69633 gives −8705.
                c.A0 = (uint)((int)c.A0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 3, c.A0, _a0); }
            }
            // The new state is written before the step, so the next call dispatches on the
            // incremented state.
            mem.WriteU16(c.V0 - 526u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 526u, c.V1); }
            mem.WriteU32(c.S0 + 100u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 100u, c.A0); }
            goto L10;
            // In L9, once +160 is above 0x017FFFFF (25100288 | 65535) it is left alone and control
            // goes to L11. Otherwise 4096 is added to the +100 step and the new step is added to
            // +160. The test uses +160 from before this call's addition, so the value can end up
            // past the limit by one step.
            L9:
            c.V0 = 25100288u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 160u, c.V1); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _v0); }
            }
            {
                uint _v0 = c.V0;
                uint _v1 = c.V1;
                // The compare is signed, so a negative +160 is always below the limit and keeps
                // moving.
                c.V0 = (uint)((int)_v0 < (int)_v1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _v0, _v1); }
            }
            if (c.V0 != 0u)
            {
                // V0 is loaded here because entering at L11 skips the load at L10, and L11
                // subtracts 28088 from V0.
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                goto L11;
            }
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0); }
            {
                uint _v0 = c.V0;
                c.V0 = c.V0 + 4096u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4096, c.V0, _v0); }
            }
            {
                uint _v1 = c.V1;
                uint _v0 = c.V0;
                c.V1 = _v1 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0); }
            }
            mem.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
            mem.WriteU32(c.S0 + 160u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 160u, c.V1); }
        }
        // L10 is the shared tail of every case except the dispatcher path and the L9 limit path;
        // the limit path enters at L11 with V0 already set.
        L10:
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        L11:
        c.V1 = mem.ReadU32(c.S0 + 156u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 156u, c.V1); }
        // Reads the signed halfword at 0x80060000 − 28088 and, at 624, its neighbour two bytes
        // later. Both are scaled up and added to the target's fields.
        uint _offXAddr = c.V0 - 28088u; c.V0 = (uint)(short)mem.ReadU16(_offXAddr);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, _offXAddr, c.V0); }
        {
            uint _v1 = c.V1;
            // +88 = (+156 >> 8) + (halfword << 8). For example, +156 = 5000 with a halfword of 2
            // gives 19 + 512 = 531. The shift is arithmetic, so −5000 gives −20.
            c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _v1); }
        }
        {
            uint _v0 = c.V0;
            c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v0); }
        }
        {
            uint _v1 = c.V1;
            uint _v0 = c.V0;
            c.V1 = _v1 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0); }
        }
        // V0 is reloaded because the first halfword overwrote it.
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.S0 + 88u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 88u, c.V1); }
        c.V1 = mem.ReadU32(c.S0 + 160u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 160u, c.V1); }
        uint _offYAddr = c.V0 - 28086u; c.V0 = (uint)(short)mem.ReadU16(_offYAddr);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, _offYAddr, c.V0); }
        {
            uint _v1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _v1); }
        }
        {
            uint _v0 = c.V0;
            c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v0); }
        }
        {
            uint _v1 = c.V1;
            uint _v0 = c.V0;
            c.V1 = _v1 + _v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0); }
        }
        // +92 is formed the same way from +160 and the second halfword.
        mem.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92u, c.V1); }
        // Reloads RA, S1 and S0 from their frame slots and pops the 32 bytes, so the caller gets
        // back its own S0 and S1.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        {
            uint _sp = c.SP;
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, _sp); }
        }
    }
}
