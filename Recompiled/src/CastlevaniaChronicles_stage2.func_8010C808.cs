/*
 * Runs one step of a timed routine on an emulated CPU context and memory, saving RA and S0 to S2
 * in a 48-byte stack frame and restoring them before returning. It reads a halfword at A0+14,
 * scales it by 16, passes it to rsin, and stores the result divided by 256 minus 8 into a shared
 * word. A shared counter advances whenever another halfword is zero. While a shared flag byte is
 * clear and the counter reaches a threshold, it calls several helpers, sets the flag and zeroes
 * the counter. At the end, a set flag is cleared when func_8002851C(156) returns -1.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C808(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast assumes every IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint ___addr;
        uint ___addr_2;
        uint ___addr_3;
        uint argz;
        uint argz_2;
        uint argz_4;
        uint argz_5;
        uint slt_lhs;
        uint slt_rhs;
        uint v_register_0;
        uint v_register_1;
        uint v_register_10;
        uint v_register_2;
        uint v_register_3;
        uint v_register_4;
        uint v_register_5;
        uint v_register_6;
        uint v_register_7;
        uint v_register_8;
        uint v_register_9;
        // Keeps the old SP so the tracking call can record both values of the adjustment.
        var tmpcpy_0 = c.SP;

        // The 48-byte frame holds the saved registers at SP+32..SP+44 and a scratch area at
        // SP+16..SP+23 used as an argument block for func_8002921C.
        c.SP -= 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, tmpcpy_0);
        // RA and S0 to S2 are stored before any call overwrites them, and are reloaded in the
        // epilogue in the same slots.
        mem.WriteU32(c.SP + 44, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 40, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // The value is read as a signed halfword, so 0xFFFF becomes -1 before the shift by 4,
        // which multiplies it by 16.
        var address = c.A0 + 14u;
        c.A0 = (uint)(short)mem.ReadU16(address);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, address, c.A0);
        ___addr = c.A0;
        c.A0 = c.A0 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 4, c.A0, ___addr);
        // Each call first loads RA with a fixed return value, because the callee and the tracker
        // both see RA.
        c.RA = 2148583464u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        // Divides the rsin result by 256 with rounding toward zero: non-negative values use a
        // plain arithmetic shift, and negative values get 255 added first.
        if ((int)c.V0 >= 0) {
            v_register_10 = c.V0; c.V1 = (uint)((int)c.V0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, v_register_10);
        } else {
            v_register_9 = c.V0; c.V1 = (uint)((int)c.V0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, v_register_9);
            // Example: -1 would shift to -1, but (-1+255)>>8 gives 0; -300 gives -45>>8 = -1,
            // which matches -300/256 truncated toward zero.
            argz = c.V0; c.V0 = c.V0 + 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, argz);
            v_register_8 = c.V0; c.V1 = (uint)((int)c.V0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, v_register_8);
        }
        c.V0 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // The quotient is lowered by 8 before it is stored in the shared word at base+3796.
        argz_2 = c.V1; c.V1 = c.V1 - 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-8), c.V1, argz_2);
        // Only a zero or nonzero test uses this value, so its sign does not matter.
        c.A0 = mem.ReadU16(c.V0 - 27876u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 - 27876u, c.A0);
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Both branches store the same word. Only the zero case also increments the counter at
        // base+3832, which the threshold test below reads.
        if ((c.A0) != 0) {
            mem.WriteU32(c.V0 + 3796u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 3796u, c.V1);
        } else {
            mem.WriteU32(c.V0 + 3796u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 3796u, c.V1);
            c.V1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 3832u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 3832u, c.V0);
            ___addr_2 = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, ___addr_2);
            mem.WriteU32(c.V1 + 3832u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 3832u, c.V0);
        }
        c.S2 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
        // The flag byte at S2+3794 decides the path. When it is already set, V0 stays nonzero and
        // control goes straight to the final func_8002851C check. S1 is loaded on both paths
        // because the counter reset uses it.
        c.V0 = mem.ReadU8(c.S2 + 3794u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);

        if (c.V0 != 0) {
            c.S1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
        } else {
            c.S1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // The threshold is (8 - byte) * 32; for example, a byte of 3 gives 160, so the counter
            // must reach 160 before anything fires.
            c.V1 = mem.ReadU8(c.V0 - 27924u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            argz_4 = c.V0;
            argz_5 = c.V1;
            // This is unsigned subtraction followed by a signed comparison, so a byte above 8
            // gives a negative threshold; for example, 10 gives -64.
            c.V0 = argz_4 - argz_5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, argz_4, argz_5);
            c.V1 = mem.ReadU32(c.S1 + 3832u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 3832u, c.V1);
            ___addr_3 = c.V0;
            c.V0 = c.V0 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, ___addr_3);
            slt_lhs = c.V1;
            slt_rhs = c.V0;
            // The counter is compared as a signed value. Below the threshold, only V0 is reloaded
            // with the base, so the flag re-read finds zero and the final check is skipped.
            c.V1 = (int)slt_lhs < (int)slt_rhs ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 3, 2, c.V1, slt_lhs, slt_rhs);
            if (c.V1 != 0) {
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2148583588u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.V0 = 156u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // The constant 156 goes in the scratch block at SP+20, and A0 points at SP+16, so
                // func_8002921C receives the block's address and not its values.
                mem.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                ___addr = c.SP;
                c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, ___addr);
                c.RA = 2148583604u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002921C(c, m);
                // S0 keeps the result across the following call; a result of -1 skips the table
                // write.
                c.S0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.V0 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.S0 == c.V0) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    // Even when the table write is skipped, V0 is set to 1 so the flag is still
                    // set.
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.A0 = 129u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2148583628u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8002851C(c, m);
                    // The table base is the upper half with -22456 added, and the entry is base +
                    // S0*180.
                    c.A1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                    argz_2 = c.A1;
                    c.A1 = c.A1 - 22456u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(-22456), c.A1, argz_2);
                    // The stride is built with shifts: S0*3, then *15 (x*16 - x) giving S0*45,
                    // then *4 giving S0*180. For example, S0 = 2 gives offset 360.
                    v_register_7 = c.S0; c.A0 = c.S0 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 16, 1, c.A0, v_register_7);
                    v_register_0 = c.A0; v_register_1 = c.S0;
                    c.A0 = v_register_0 + v_register_1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, v_register_0, v_register_1);
                    v_register_10 = c.A0; c.V1 = c.A0 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 4, c.V1, v_register_10);
                    v_register_2 = c.V1; v_register_3 = c.A0;
                    c.V1 = v_register_2 - v_register_3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, v_register_2, v_register_3);
                    v_register_4 = c.V1; c.V1 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, v_register_4);
                    v_register_5 = c.V1;
                    v_register_6 = c.A1;
                    c.V1 = v_register_5 + v_register_6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, v_register_5, v_register_6);
                    // The word written at entry+116 is whatever V0 holds after func_8002851C
                    // returns, not the 1 loaded before that call.
                    mem.WriteU32(c.V1 + 116u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 116u, c.V0);
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // On both branches the flag becomes 1 and the counter restarts at 0, so the
                // threshold has to be reached again after the flag is later cleared.
                mem.WriteU8(c.S2 + 3794u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 3794u, c.V0);
                mem.WriteU32(c.S1 + 3832u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 3832u, 0u);
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // The flag is re-read, not tested from V0. This gives 1 after the reset path and 0
            // when the counter is below the threshold.
            c.V0 = mem.ReadU8(c.V0 + 3794u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        // This test runs both for a flag that was already set and for one just set above, so
        // func_8002851C(156) is called on every step while the flag is set.
        if (c.V0 != 0) {
            c.A0 = 156u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 2148583704u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002851C(c, m);
            c.V1 = uint.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // Only a return of exactly -1 clears the flag; any other value leaves it set for the
            // next step.
            if (c.V0 == c.V1) {
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU8(c.V0 + 3794u, (byte)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 3794u, 0u);
            }
        }
        // The epilogue reloads the saved registers from the same offsets, then releases the frame
        // so SP matches its value on entry.
        c.RA = mem.ReadU32(c.SP + 44u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 40u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        tmpcpy_0 = c.SP;
        c.SP += 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, tmpcpy_0);
    }
}
