/*
 * Stage routine in guest MIPS form that fills a ten-word table of fixed addresses and then makes a
 * chain of calls into the main module. It stores the words at S1's base plus 10200 to 10236, then
 * calls func_80016070 with more fixed values and 2 in the argument registers. If the low byte of
 * the argument is nonzero it calls func_80012BE8 with 49. Then it calls func_80014168, and either
 * clears a one-byte flag or, when the flag is clear, calls func_80014818 with 14 and the word at
 * base+10224. Guest registers live in CpuContext and guest memory in PSMemory, with each step
 * mirrored to PGXP when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E38_stage3(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the supplied memory is not a PSMemory.
        PSMemory p = (PSMemory) m;
        uint at = c.SP;
        // Opens a 32-byte frame in which offsets 16, 20 and 24 hold the saved S0, S1 and RA; SP
        // must be back at its entry value on exit.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) (-32)), c.SP, at);
        p.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The argument is kept in S0 because A0 is overwritten below, and S0 is saved and restored
        // around the calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // Each value is built in two steps, an upper constant and then an OR with a 16-bit low
        // part; the PGXP call for the OR gets the value before the OR so tracking follows both
        // steps.
        c.V1 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t0 = c.V1;
        c.V1 = c.V1 | 30296;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 30296, c.V1, t0);
        c.A2 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        uint t1 = c.A2;
        c.A2 = c.A2 | 44712;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 44712, c.A2, t1);
        c.A3 = 2148925440;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        uint t2 = c.A3;
        c.A3 = c.A3 | 47712;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 47712, c.A3, t2);
        c.T0 = 2148990976;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        uint t3 = c.T0;
        c.T0 = c.T0 | 60136;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 60136, c.T0, t3);
        c.T1 = 2148990976;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint t4 = c.T1;
        c.T1 = c.T1 | 65004;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65004, c.T1, t4);
        c.T2 = 2149056512;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        uint t5 = c.T2;
        c.T2 = c.T2 | 496;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 496, c.T2, t5);
        c.T3 = 2149056512;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        uint t6 = c.T3;
        c.T3 = c.T3 | 3572;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 3572, c.T3, t6);
        c.T4 = 2149056512;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        uint t7 = c.T4;
        c.T4 = c.T4 | 5112;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 5112, c.T4, t7);
        c.T5 = 2149056512;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        uint t8 = c.T5;
        c.T5 = c.T5 | 24572;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, 24572, c.T5, t8);
        c.A0 = 2149056512;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t9 = c.A0;
        c.A0 = c.A0 | 36864;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 36864, c.A0, t9);
        // A0 and A1 are arguments for func_80016070 and are not written to the table.
        c.A1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        p.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the table base for the rest of the function, and the read at the end uses it
        // after three calls.
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.V0 = 2148728832;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Ten words are stored from base+10200 to base+10236. This first one puts the bare upper
        // value of V0 at +10224, the slot that is read back at the end.
        p.WriteU32(c.S1 + 10224, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 10224, c.V0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10228, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 10228, c.V1);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10232, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 10232, c.A2);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10236, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 + 10236, c.A3);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10200, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 10200, c.T0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10204, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 10204, c.T1);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10208, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 10208, c.T2);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10212, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 10212, c.T3);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 10216, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0 + 10216, c.T4);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // RA only has to reach the stack before the first call replaces it, so its save can sit
        // among the table stores.
        p.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        p.WriteU32(c.V0 + 10220, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 + 10220, c.T5);
        // RA is loaded with the guest return address before each call, so a callee that saves RA
        // stores the value guest code expects.
        c.RA = 2148540152;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80016070(c, m);
        // Only the low byte of the argument counts. For example, 256 masks to 0 and skips the
        // call, while 257 masks to 1 and makes it.
        uint t10 = c.S0;
        c.S0 = c.S0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 255, c.S0, t10);
        if (c.S0 != 0)
        {
            c.A0 = 49;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148540172;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012BE8(c, m);
        }
        c.RA = 2148540180;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014168(c, m);
        // The flag byte is at this upper value minus 28096, computed with unsigned wraparound.
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = p.ReadU8(c.V1 - 28096);
        // After a byte load, PGXP marks V0 invalid instead of tracking a value.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A set flag is consumed: it is cleared and the call with 14 is skipped. Unless something
        // sets the flag again, the next run takes the other branch.
        if (c.V0 != 0)
        {
            p.WriteU8(c.V1 - 28096, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28096, 0);
        }
        else
        {
            // A1 gets the word at base+10224 that was stored above, unless one of the calls in
            // between changed it.
            c.A1 = p.ReadU32(c.S1 + 10224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 10224, c.A1);
            c.A0 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148540220;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
        }
        // Reloads RA, S1 and S0 and pops the frame, so the caller sees these registers and SP as
        // they were on entry.
        c.RA = p.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = p.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = p.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint t11 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) 32), c.SP, t11);
    }
}
