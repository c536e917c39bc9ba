/*
 * Advances the state block that func_80105EC4 sets up, by one tick per call. The index at A0+140
 * picks a 3-byte entry in a table at 0x801073F4. In that entry, byte 1 is a tick threshold, byte 0
 * is the step value that triggers a reload, and byte 2 is the value to reload with. The word at
 * +132 counts calls. Once the count exceeds the threshold, the counter resets and the halfword
 * step at +84 goes up by one. If the step reaches byte 0, the step is reloaded from byte 2; when
 * byte 2 is 0xFF, the step is set to 0xFF and func_80029720 is called.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105ED4(CpuContext c, IMemory m) {
        // The frame set up below saves RA at SP+16 because the reload path overwrites RA before
        // calling func_80029720, and the epilogue restores it.
        var e = (PSMemory)m;
        { uint s=c.SP; c.SP=(uint)(c.SP-24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)(-24)),c.SP, s); } e.WriteU32((c.SP + 16u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+16u, (c.RA));
        { c.A1=(uint)e.ReadU32(c.A0+140u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.A0+140u, c.A1); }
        var l0004faf8_bail=false;
        uint r2;
        { var _t=c.A1; c.V0 = (int)_t < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,2, c.V0, _t); r2 = c.V0; }
        // The compare is signed, so an index below 2, or one with the top bit set, skips all work
        // and leaves the counter and step unchanged.
        if (r2 != 0)
        {
            { c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0); } // branch delay slot
            l0004faf8_bail=true;
        }
        // The entry address is 0x801073F4 + index*3, built as (index<<1)+index; for example, index
        // 2 gives 0x801073FA, with bytes 0..2 at 0x801073FA..0x801073FC.
        if (!l0004faf8_bail)
        {
            { c.V0=0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0); }
        { uint t=c.V0; c.V0 = unchecked((uint)((int)c.V0 + 0x73F4)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,unchecked((short)0x73F4), c.V0, t); } // delay slot (conditional)
        { uint _t=c.A1; c.V1 = _t << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3,5,1, c.V1, _t); }
        { uint _t=c.V1, _s=c.A1; c.V1 = _t + _s; if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,5, c.V1, _t, _s); }
        { uint _t=c.V1, _s=c.V0; c.A1 = _t + _s; if (Pgxp.CpuTracking) PgxpCpu.Add(5,3,2, c.A1, _t, _s); }
        { c.V0=(uint)e.ReadU8(c.A1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
        { c.A2=0xFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2); }
        var l0004fb44_bail=false;
        uint r6;
        { r6 = unchecked(((c.V0) != (c.A2)) ? 1u : 0u); }
        // A threshold byte of 0xFF freezes the entry: the counter is not even incremented.
        if (r6 == 0)
        {
            l0004fb44_bail=true; // branch delay slot
        }
        if (!l0004fb44_bail)
        {
            { c.V1=(uint)e.ReadU32(c.A0 + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A0+132u, c.V1); }
        { uint _t=c.V1; c.V1 = _t + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,1, c.V1, _t); }
            // The counter is stored before the test, so it keeps growing across calls until it
            // passes the threshold.
            e.WriteU32((c.A0 + 132u), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.A0+132u, (c.V1));
            { c.V0=(uint)e.ReadU8(c.A1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
            { uint _t=c.V0, _s=c.V1; c.V0 = unchecked(((int)_t < (int)_s) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,3,c.V0,_t,_s); }
            var l0004fb9c_bail=false;
            uint r2b;
            { r2b = unchecked(((c.V0) == (0)) ? 1u : 0u); }
            // The step is skipped while the counter is at or below the threshold; with threshold
            // 3, calls 1 to 3 leave the counter at 1..3, and the fourth call makes it 4 > 3, so
            // the step advances.
            if (r2b != 0)
            {
                l0004fb9c_bail=true; // branch delay slot
            }
            if (!l0004fb9c_bail)
            {
                { c.V0=(uint)e.ReadU16(c.A0 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.A0+84u, c.V0); }
                // The counter returns to 0 before the step is bumped, so each step lasts
                // threshold+1 calls.
                e.WriteU32((c.A0 + 132u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.A0+132u, 0u);
                { uint _t=c.V0; c.V0 = _t + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,1, c.V0, _t); }
                // The step is a halfword, so it wraps from 0xFFFF to 0; the 0xFFFF mask below
                // keeps the compare on the same 16 bits.
                e.WriteU16((c.A0 + 84u), unchecked((ushort)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0+84u, (c.V0));
                { c.V1=(uint)e.ReadU8(c.A1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); }
                { uint _t=c.V0; c.V0 = _t & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,0xFFFF, c.V0, _t); }
                var l0004fbfc_bail=false;
                uint r0b;
                { r0b = unchecked(((c.V1) != (c.V0)) ? 1u : 0u); }
                // Only an exact match with byte 0 triggers the reload; any other value keeps the
                // incremented step.
                if (r0b != 0)
                {
                    l0004fbfc_bail=true; // branch delay slot
                }
                if (!l0004fbfc_bail)
                {
                    { c.V0=(uint)e.ReadU8(c.A1 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
                    var l0004fc34_bail=false;
                    uint r2c;
                    { r2c = unchecked(((c.V0) != (c.A2)) ? 1u : 0u); }
                    // When byte 2 is not 0xFF, it becomes the new step, which sends the sequence
                    // back to that value.
                    if (r2c != 0)
                    {
                        // branch delay slot
                        e.WriteU16((c.A0 + 84u), unchecked((ushort)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0+84u, (c.V0));
                        l0004fc34_bail=true;
                    }
                    if (!l0004fc34_bail)
                    {
                        // At this point byte 2 is 0xFF, so the step becomes 0xFF and func_80029720
                        // runs with A0 still pointing at the block and A1 at the table entry.
                        e.WriteU16((c.A0 + 84u), unchecked((ushort)(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0+84u, (c.V0));
                        { c.RA=0x80105F6C; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); }
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                }
            }
        }
        }
        // Restores RA and pops the 24-byte frame on every path, including the early exits.
        c.RA = (uint)e.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+16u, (c.RA));
        { uint s=c.SP; c.SP=(uint)(c.SP+24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)(24)),c.SP, s); }
    }
}
