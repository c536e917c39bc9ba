/*
 * Works on guest CPU state in CpuContext and guest memory through PSMemory, one static method per
 * guest routine, and mirrors each register or memory change into PgxpCpu whenever Pgxp.CpuTracking
 * is on. func_80102124_stage7 finishes a routine whose stack frame was pushed before it ran.
 * Unless V1 matches V0 or one of 0x10 to 0x13, it makes two calls; it then makes an optional call
 * when S0 is at least 4, fills a table of 0x4034-byte records starting at 0x80117AA8 and pops the
 * frame. func_80102254 makes one call, then loops: each pass hands func_80101F44 an address picked
 * by the active buffer index, until func_80019C18(6) returns nonzero. func_801022D4 and
 * func_801022F0_stage7 store words at 0x80117AA0 and 0x80117AA4, just before that record table.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Precondition: SP points at a 0x20-byte frame that already holds the caller's RA at SP+0x1C
    /// and S0 at SP+0x18, and V0, V1 and S0 hold the values tested below. This method restores both
    /// registers and releases that frame itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102124_stage7(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint t0 = 0;
        uint v0 = 0;
        uint v1 = 0;
        // A chain of equality tests. V1 equal to the incoming V0, or to 0x10, 0x11, 0x12 or 0x13,
        // skips both calls. V0 gets the same constant on both sides of each test, so it holds the
        // same value whichever path ran.
        if (c.V1 == c.V0) {
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 0x11;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x11;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 0x12;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x12;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 0x13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            // In the 0x13 case only A0 is loaded and no call is made.
                            c.A0 = 0x80130000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        } else {
                            c.A0 = 0x80130000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A1 = 0x4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 0x3C0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            // RA is loaded with the guest address after the call before each call,
                            // because the callee may read or save it.
                            c.RA = 0x8010215C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_800131DC(c, m);
                            // The word at SP+0x10 is the first stack-passed argument slot under
                            // the MIPS calling convention, so func_80013A44 receives 0 as its
                            // fifth argument.
                            psm.WriteU32(c.SP + 0x10, (uint)(int)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
                            c.A0 = 0x80110000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            t0 = c.A0;
                            // A0 = 0x80110000 + 0x7AA8 = 0x80117AA8, the same base the record loop
                            // below starts from.
                            c.A0 = c.A0 + 0x7AA8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31400, c.A0, t0);
                            c.A1 = 0x80190000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            v1 = c.A1;
                            // ORI merges the low half without sign extension, giving A1 =
                            // 0x8019E060.
                            c.A1 = c.A1 | 0xE060;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 57440, c.A1, v1);
                            c.A2 = 0x4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = 0x3C0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x801021B0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80013A44(c, m);
                        }
                    }
                }
            }
        }
        // Signed compare: an S0 below 4, including any negative value, skips func_80012E1C. For
        // example, S0 = 4 gives V0 = 0, and the call runs with A0 = 0x801967F8.
        c.V0 = (int)c.S0 < 0x4 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)4, c.V0, c.S0);
        if (c.V0 != 0) {
            c.V1 = 0x80060000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80060000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80190000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            v0 = c.A0;
            c.A0 = c.A0 | 0x67F8;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26616, c.A0, v0);
            c.A1 = 0x1B;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0x1E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x801021D4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // V1 is reloaded after the call, so both paths reach the count read with V1 =
            // 0x80060000.
            c.V1 = 0x80060000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        // Count byte at 0x80060000 - 0x6D2F = 0x800592D1. A zero count skips the loop entirely.
        c.V0 = psm.ReadU8(c.V1 - 0x6D2F);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        } else {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.T0 = 0x80060000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // A3 keeps 0x80060000 so the count can be reread inside the loop, and V1 becomes the
            // first record at 0x80117AA8. A2 holds the byte 0x80, which is written to offsets 0x10
            // to 0x12 of every record.
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t0 = c.V0;
            c.V1 = c.V0 + 0x7AA8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)31400, c.V1, t0);
            while (true) {
                // Interrupts are polled at the top of every pass.
                Interrupts.Poll(c, m);
                psm.WriteU8(c.V1 + 0x10, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x10, c.A2);
                psm.WriteU8(c.V1 + 0x11, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x11, c.A2);
                psm.WriteU8(c.V1 + 0x12, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x12, c.A2);
                // A flag byte at 0x80060000 - 0x6DB0 = 0x80059250 is read again on every pass and
                // picks the halfword pair. Nonzero gives 0x28 at +6 and 0xC0 at +0xA; zero gives
                // 0x10 and 0xE8.
                c.A0 = psm.ReadU8(c.T0 - 0x6DB0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 != 0) {
                    c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU16(c.V1 + 0x6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x6, c.V0);
                if (c.A0 != 0) {
                    c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0xE8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU16(c.V1 + 0xA, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0xA, c.V0);
                // The count is reread from memory on every pass rather than kept in a register, so
                // the bound follows the byte's current value.
                c.V0 = psm.ReadU8(c.A3 - 0x6D2F);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                v1 = c.A1;
                c.A1 = c.A1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, v1);
                v0 = c.V0;
                // The loop continues while A1 < count as signed ints, and the zero-extended count
                // lies in 0 to 255. With a count of 2, records at 0x80117AA8 and 0x8011BADC are
                // written, then the loop exits.
                c.V0 = (int)(c.A1) < (int)(v0) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, c.A1, v0);
                if (c.V0 == 0) break;
                t0 = c.V1;
                c.V1 = c.V1 + 0x4034;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, t0);
            }
            // This last step leaves V1 one record past the last one written, for example
            // 0x8011FB10 after two records.
            v0 = c.V1;
            c.V1 = c.V1 + 0x4034;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, v0);
        }
        // Releases the frame described in the precondition: RA and S0 are read back from it and SP
        // rises by 0x20.
        c.RA = psm.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
        c.S0 = psm.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        t0 = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t0);
    }

    /// <summary>
    /// Pushes its own 0x20-byte frame and saves S0, S1 and RA, so it can keep the 0x80060000 base
    /// in S1 and the table base in S0 across every call it makes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102254(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint t0 = 0;
        t0 = c.SP;
        c.SP = c.SP - (0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t0);
        c.V0 = 0x80060000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1 is saved before it is overwritten with 0x80060000. That base is read inside the loop
        // after calls, so it depends on callees keeping S1, as the saved-register convention
        // requires.
        psm.WriteU32(c.SP + 0x14, (uint)(int)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = 0x80060000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        // For func_800183E4: the argument byte comes from 0x80060000 - 0x6D3C = 0x800592C4, with
        // A1 = 1.
        c.A0 = psm.ReadU8(c.V0 - 0x6D3C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        psm.WriteU32(c.SP + 0x18, (uint)(int)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        psm.WriteU32(c.SP + 0x10, (uint)(int)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.RA = 0x80102278;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800183E4(c, m);
        c.V0 = 0x80060000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t0 = c.V0;
        // S0 = 0x80060000 - 0x1BD8 = 0x8005E428, the base of the 20-byte-stride table indexed
        // below.
        c.S0 = c.V0 - 0x1BD8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-7128, c.S0, t0);
        do {
            Interrupts.Poll(c, m);
            c.RA = 0x80102288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
            // The active buffer index returned in V0 is stored to 0x80060000 - 0x6DD0 = 0x80059230
            // on every pass before it is used.
            psm.WriteU32(c.S1 - 0x6DD0, (uint)(int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 0x6DD0, c.V0);
            t0 = c.V0;
            // A0 = index * 20 + S0, built as ((index << 2) + index) << 2. For example, index 1
            // gives 0x8005E428 + 0x14 = 0x8005E43C.
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t0);
            t0 = c.A0;
            c.A0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t0, c.V0);
            t0 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t0);
            t0 = c.A0;
            c.A0 = c.A0 + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t0, c.S0);
            c.RA = 0x801022A0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80101F44(c, m);
            // The whole pass repeats until func_80019C18, called with A0 = 6, returns nonzero in
            // V0. A zero result runs another pass with a freshly read buffer index.
            c.A0 = 0x6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x801022A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019C18(c, m);
        } while (c.V0 == 0);
        // After the loop come two calls with no argument registers loaded here, then the saved
        // registers are read back and the frame is released.
        c.RA = 0x801022B8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014B3C(c, m);
        c.RA = 0x801022C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001624C(c, m);
        c.RA = psm.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        t0 = c.SP;
        c.SP = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t0);
    }

    /// <summary>
    /// Stores two fixed words next to the record table at 0x80117AA8: 0x8019FE68 at 0x80117AA0 and
    /// 0x801A5E6C at 0x80117AA4. V0 is reloaded before the second store and is left as 0x80110000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801022D4(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint t0 = 0;
        uint v1 = 0;
        c.V1 = 0x80190000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        v1 = c.V1;
        // ORI merges the low half unsigned: 0x80190000 | 0xFE68 = 0x8019FE68. A sign-extending add
        // of 0xFE68 would subtract 0x198 instead.
        c.V1 = c.V1 | 0xFE68;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65128, c.V1, v1);
        c.A0 = 0x801A0000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t0 = c.A0;
        c.A0 = c.A0 | 0x5E6C;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 24172, c.A0, t0);
        c.V0 = 0x80110000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psm.WriteU32(c.V0 + 0x7AA0, (uint)(int)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x7AA0, c.V1);
        c.V0 = 0x80110000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psm.WriteU32(c.V0 + 0x7AA4, (uint)(int)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 0x7AA4, c.A0);
    }

    /// <summary>
    /// Performs only the final store of func_801022D4, writing A0 to V0 + 0x7AA4 with whatever V0
    /// and A0 the caller holds. With V0 = 0x80110000 it writes the same word, 0x80117AA4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801022F0_stage7(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        psm.WriteU32(c.V0 + 0x7AA4, (uint)(int)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 0x7AA4, c.A0);
    }
};
};
