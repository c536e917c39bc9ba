/*
 * Claims the first free slot in the same 80-record table at 0x80112BC0 that func_80105F7C scans,
 * writing the low byte of the caller's A1 into that slot's first byte. It then calls the routine
 * at 0x80100B48 with A1 holding the slot index, A2 holding 0xFF and A3 holding the stored value.
 * When no slot is free, nothing is written and no call is made.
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
    public static void func_80105FBC(CpuContext c, IMemory m) {
        // A3 keeps the caller's A1 because A1 becomes the slot counter during the scan; RA is
        // saved in the frame because the dispatched call overwrites it.
        var e = (PSMemory)m;
        { uint s=c.SP; c.SP=(uint)(c.SP-24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)(-24)),c.SP, s); } e.WriteU32((c.SP + 16u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+16u, (c.RA));
        { c.A3=c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7,5,c.A3); }
        { c.A1=0; if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,c.A1); }
        { c.A2=0xFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2); }
        { c.V0=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0); }
        { uint _t=c.V0; c.V1 = _t + 0x2BC0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,2,0x2BC0, c.V1, _t); }
        var foundFree=false;
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            { c.V0=(uint)e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
            // A first byte of 0xFF marks the slot free, and A1 then holds its index.
            if (c.V0 == c.A2)
            {
                { c.V0=0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0); }
                foundFree=true;
                break;
            }
            { c.V0=0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0); }
            { uint t=c.A1; c.A1 = t + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,1, c.A1, t); }
            // The signed test stops after index 79, the same bound func_80105F7C uses.
            c.V0 = unchecked(((int)c.A1 < 0x50) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,0x50, c.V0, c.A1);
            if (c.V0 == 0)
            {
                break;
            }
            { uint t=c.V1; c.V1 = t + 0x30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,0x30, c.V1, t); } // delay slot (conditional)
        }
        if (!foundFree)
        {
            {uint t=c.V1; c.V1=t + 0x30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,0x30, c.V1, t);}
            c.A1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
            c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        }
        // When no slot was found, A1 and V0 are both 0xFFFFFFFF, so the write and call are
        // skipped; a found index is 0..79 and so never equals V0.
        if (c.A1 != c.V0)
        {
            { c.V1=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1); }
        { uint t=c.V1; c.V1 = unchecked((uint)((int)c.V1 + 0x2BC0)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,unchecked((short)0x2BC0), c.V1, t); }
        { uint _t=c.A1; c.V0 = _t << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2,5,1, c.V0, _t); }
        { uint _t=c.V0, _s=c.A1; c.V0 = _t + _s; if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,5, c.V0, _t, _s); }
        { uint _t=c.V0; c.V0 = _t << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,4, c.V0, _t); }
        { uint _t=c.V0, _s=c.V1; c.V0 = _t + _s; if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3, c.V0, _t, _s); }
        // The slot address is base + index*48, computed as ((index<<1)+index)<<4; for example,
        // index 2 gives 6<<4 = 0x60, which is 0x80112C20. Storing a value of 0xFF here would leave
        // the slot still marked free.
        e.WriteU8(c.V0, (byte)(c.A3)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0,c.A3);
        { c.RA=0x80106024; if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA); }
        // A0 reaches the called routine unchanged from this method's caller.
        Dispatcher.Call(c, m, 0x80100B48);
        }
        else
        {
            { c.V1=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1); }
        }
        // Restores RA and pops the frame on both the found and the not-found paths.
        c.RA = (uint)e.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+16u, (c.RA));
        { uint s=c.SP; c.SP=(uint)(c.SP+24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,unchecked((short)(24)),c.SP, s); }
    }
}
