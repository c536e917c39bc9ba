/*
 * Runs one update step of a stage routine on emulated PS1 registers (CpuContext) and memory
 * (PSMemory). First it scans records of 180 bytes each, starting at the caller's V1 and A0. For
 * every record whose byte at offset 1 equals A1, it bumps the 16-bit counter at offset 0x54. Then
 * it advances a tick counter at 0x8011262C and fires actions when that counter falls in fixed
 * windows. func_80100FD8 and the scan step call each other until A0 reaches 84, so the scan nests
 * one call per record. When PGXP CPU tracking is on, each register or memory write is reported to
 * PgxpCpu by register number so the tracker follows the same values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Loop head of the first scan: reads the byte at offset 1 of the record at V1 into V0, then
    /// continues at address 0x80100FE0 through the dispatcher rather than by a direct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100FD8(CpuContext c, IMemory m) {
        PSMemory ps1 = (PSMemory)m;
        c.V0 = ps1.ReadU8(c.V1 + 1);
        // Byte loads carry no tracked value, so register 2's shadow is marked invalid instead of
        // set.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        Dispatcher.Call(c, m, 0x80100FE0);
    }
    /// <summary>
    /// One scan step: with V0 holding the record's offset-1 byte, a match with A1 increments the
    /// 16-bit value at V1+0x54; only the low 16 bits are stored, so 0xFFFF wraps to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100FE0_stage3(CpuContext c, IMemory m) {
        PSMemory ps1 = (PSMemory)m;
        uint tmp;
        if (c.V0 == c.A1) {
            c.V0 = ps1.ReadU16(c.V1 + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x54, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp);
            ps1.WriteU16(c.V1 + 0x54, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x54, c.V0);
        }
        // A0 counts records and the compare is signed, so the scan repeats while A0 < 84; starting
        // from A0 = 0 it takes 84 steps.
        tmp = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, tmp);
        uint tmp1 = c.A0;
        c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x54, c.V0, tmp1);
        uint tmp2;
        if (c.V0 != 0) {
            // Moves to the next 180-byte record and re-enters the loop head; the return here
            // unwinds every nested step at once.
            tmp2 = c.V1;
            c.V1 = c.V1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, tmp2);
            func_80100FD8(c, m);
            return;
        }
        // The stride is applied on exit too, so V1 ends one record past the last one examined.
        uint tmp3 = c.V1;
        c.V1 = c.V1 + 0xB4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, tmp3);
        // The word at 0x8011262C is a tick counter that the rest of the method tests in windows
        // and advances once per call.
        c.S0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = ps1.ReadU32(c.S0 + 0x262C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x262C, c.V0);
        // Unsigned subtract-and-compare range test, true only for 192 ≤ counter < 240; a counter
        // of 100 wraps to a huge unsigned value and fails.
        uint tmp4 = c.V0;
        c.V0 = c.V0 - 0xC0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-192), c.V0, tmp4);
        uint tmp5 = c.V0;
        c.V0 = (uint)(c.V0 < 0x30 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x30, c.V0, tmp5);
        uint tmp6;
        uint tmp7;
        // A0 = 0x100 is set on both paths but is only used inside the window, as the first
        // argument with A1 = 0x2000 and A2 = 0.
        if (c.V0 == 0) {
            c.A0 = 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0x2000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // RA gets the return address a MIPS jal would leave, so callees see the expected link
            // value.
            c.RA = 0x80101030;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001ADB0(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            tmp6 = c.V1;
            c.V1 = c.V1 - 0x57F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-22520), c.V1, tmp6);
            // Increments the byte at 0x8005A825 (0x8005A808 + 0x1D) on each call inside the
            // 192–239 window; the store keeps only the low 8 bits.
            c.V0 = ps1.ReadU8(c.V1 + 0x1D);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            tmp7 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp7);
            ps1.WriteU8(c.V1 + 0x1D, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x1D, c.V0);
        }
        c.V0 = ps1.ReadU32(c.S0 + 0x262C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x262C, c.V0);
        // True for 256 ≤ counter < 384.
        uint tmp8 = c.V0;
        c.V0 = c.V0 - 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-256), c.V0, tmp8);
        uint tmp9 = c.V0;
        c.V0 = (uint)(c.V0 < 0x80 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x80, c.V0, tmp9);
        if (c.V0 == 0) {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // In this window the byte at 0x8005A825, the one incremented in the 192–239 window, is
            // cleared on every call, and the 16-bit value at 0x80059248 is incremented.
            c.V1 = ps1.ReadU16(c.V0 - 0x6DB8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            ps1.WriteU8(c.A0 - 0x57DB, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 22491, 0);
            uint tmp10 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, tmp10);
            ps1.WriteU16(c.V0 - 0x6DB8, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28088, c.V1);
        }
        c.V1 = ps1.ReadU32(c.S0 + 0x262C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x262C, c.V1);
        c.V0 = 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only at a counter of exactly 256, the first tick of the later window, is func_80015C88
        // called, with A0 = 8.
        if (c.V1 == c.V0) {
            c.A0 = 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8010108C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = ps1.ReadU32(c.S0 + 0x262C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x262C, c.V0);
        // True for a counter of 256–262: seven ticks during which a second pass runs over 84
        // records starting at 0x8005A848.
        uint tmp11 = c.V0;
        c.V0 = c.V0 - 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-256), c.V0, tmp11);
        uint tmp12 = c.V0;
        c.V0 = (uint)(c.V0 < 0x7 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x7, c.V0, tmp12);
        uint tmp13;
        uint tmp14;
        uint tmp15;
        if (c.V0 == 0) {
            c.A1 = 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
            c.A1 = 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp13 = c.V0;
            c.V0 = c.V0 - 0x57B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, tmp13);
            tmp14 = c.V0;
            // V1 points at offset 0x54 of the first record, so V1 - 0x53 reaches its offset-1
            // byte: the same fields the first scan uses.
            c.V1 = c.V0 + 0x54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)84, c.V1, tmp14);
            while (true) {
                // Polls interrupts on each iteration so they are still serviced during the loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = ps1.ReadU8(c.V1 - 0x53);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Records whose byte equals 12 (A1 = 0xC) have their 16-bit value decremented, so
                // over the seven ticks each such record drops by 7.
                if (c.V0 == c.A1) {
                    c.V0 = ps1.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    tmp15 = c.V0;
                    c.V0 = c.V0 - 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, tmp15);
                    ps1.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                }
                uint tmp16 = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, tmp16);
                uint tmp17 = c.A0;
                c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x54, c.V0, tmp17);
                if (c.V0 == 0) {
                    break;
                }
                uint tmp18 = c.V1;
                c.V1 = c.V1 + 0xB4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, tmp18);
            }
            // As in the first scan, the stride is added once more after the loop ends.
            uint tmp19 = c.V1;
            c.V1 = c.V1 + 0xB4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, tmp19);
        }
        // S0 is loaded again with the counter's page before the increment.
        c.S0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = ps1.ReadU32(c.S0 + 0x262C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x262C, c.V0);
        uint tmp20 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp20);
        ps1.WriteU32(c.S0 + 0x262C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x262C, c.V0);
        // After the increment, a counter below 384 ends the timed section; reaching 384 starts a
        // new cycle, so the counter runs 0 to 383 and then returns to 0.
        uint tmp21 = c.V0;
        c.V0 = (uint)((int)c.V0 < 0x180 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x180, c.V0, tmp21);
        uint tmp22;
        uint tmp23;
        if (c.V0 != 0) {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Increments the byte at 0x800592D0, then passes the byte at 0x800592C4 as A0 and the
            // new value masked to 8 bits as A1 to func_80018720.
            c.V0 = ps1.ReadU8(c.V1 - 0x6D30);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = ps1.ReadU8(c.A0 - 0x6D3C);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            tmp22 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp22);
            ps1.WriteU8(c.V1 - 0x6D30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6D30, c.V0);
            tmp23 = c.V0;
            c.A1 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0xFF, c.A1, tmp23);
            c.RA = 0x80101120;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Then writes 15 to the byte at 0x80059286 and resets the tick counter to 0.
            c.V0 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps1.WriteU8(c.V1 - 0x6D7A, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
            ps1.WriteU32(c.S0 + 0x262C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x262C, 0);
        }
        // Three calls follow on every path, each with S2 as A0: func_8001E0F0 with A1 = -1,
        // func_80019854, and func_8001771C with A1 = 16.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801011C4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x801011CC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801011D8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x800592F8 is loaded before the saved registers are restored and stored back
        // incremented afterwards, so it rises by one on every call that reaches here.
        c.V0 = ps1.ReadU32(c.V1 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        // RA and S0–S2 are reloaded from SP+0x20 to SP+0x2C, and SP then rises by 48 to release
        // that frame.
        c.RA = ps1.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
        c.S2 = ps1.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        c.S1 = ps1.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        c.S0 = ps1.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        uint tmp24 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp24);
        ps1.WriteU32(c.V1 - 0x6D08, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        uint tmp25 = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, tmp25);
    }
}
