/*
 * Counts down a 16-bit timer stored at S0+0x56 and, on every eighth tick, fills the first free
 * 48-byte slot in a table at 0x80112BC0 and hands the object at S0 to the routine at 0x80100B48.
 * On that tick it sets two base values and two jittered values in the object, each offset by a
 * value returned from CastlevaniaChronicles_main.func_80014754. When Pgxp CPU tracking is on, each
 * register or memory step is mirrored to PgxpCpu. The method ends by restoring RA and S0 from the
 * caller's 24-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102448_ending(CpuContext c, IMemory m) {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation makes
        // this line throw.
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.S0 + 0x56u);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x56u, c.V0);
        // A zero timer is not decremented: V0 becomes 0xFFFFFFFF and the method goes straight to
        // the frame restore.
        if (c.V0 == 0) {
            c.V0 = c.V0 - 1u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, c.V0 + 1u);
        } else {
            uint prev;
            c.V0 = c.V0 - 1u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, c.V0 + 1u);
            mem.WriteU16(c.S0 + 0x56u, (ushort)c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56u, c.V0);
            prev = c.V0;
            // The low three bits pick the spawn tick, for example 9 becomes 8 and 8 & 7 is 0,
            // while 10 becomes 9 and 9 & 7 is 1, so the 9 case returns early with V0 = 0xB600.
            c.V0 = c.V0 & 0x7u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            if (c.V0 != 0) {
                c.V0 = 0xB600u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xB600u, c.V0, 0u);
            } else {
                c.V0 = 0xB600u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xB600u, c.V0, 0u);
                // The bases at +0x94 and +0x9C are rewritten on each spawn tick, so the jitter
                // below never accumulates across ticks.
                mem.WriteU32(c.S0 + 0x94u, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x94u, c.V0);
                c.V0 = 0x5A00u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 0x9Cu, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x9Cu, c.V0);
                // RA is set to the address just after the call site, mirroring the jal that this
                // call replaces.
                c.RA = 0x8010247Cu;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                c.V0 = c.V0 & 0x7u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
                // The callee's V0 is reduced to the range -3..4, then shifted to -0x300..0x400 and
                // added to 0xB600. For example, 6 gives 0xB900, and 1 gives -2, which wraps to
                // 0xB400.
                c.V1 = c.V0 - 0x3u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-3), c.V1, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 0x94u);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x94u, c.V0);
                prev = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                c.V0 = c.V0 + c.V1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                mem.WriteU32(c.S0 + 0x98u, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x98u, c.V0);
                c.RA = 0x80102498u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                c.V0 = c.V0 & 0x3u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, prev);
                // This second offset uses & 3 - 1, giving -1..2 and then -0x100..0x200 around
                // 0x5A00; for example, 0 gives 0x5900.
                c.V1 = c.V0 - 0x1u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, c.V0);
                c.A1 = 0u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // A2 holds the 0xFF marker that the scan treats as a free slot, and A1 is the slot
                // index, starting at 0.
                c.A2 = 0xFFu;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 0x80110000u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.V0 + 0x2BC0u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11200, c.A0, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 0x9Cu);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x9Cu, c.V0);
                prev = c.V1;
                c.V1 = c.V1 << 8;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                c.V0 = c.V0 + c.V1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                mem.WriteU32(c.S0 + 0xA0u, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xA0u, c.V0);
                bool found = false;
                while (true) {
                    // Interrupts are polled on each pass so emulated interrupts still fire during
                    // the scan.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.A0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A2) {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        found = true;
                        break;
                    }
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, c.A1 - 1u);
                    // The scan stops after 80 slots of 0x30 bytes each, which spans 0xF00 bytes
                    // from 0x80112BC0.
                    c.V0 = (int)c.A1 < 0x50 ? 1u : 0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)80, c.V0, c.A1);
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 0x30u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, c.A0 - 48u);
                }
                // When no slot is free, A1 and V0 are both set to 0xFFFFFFFF so the test below
                // skips the claim. A found index lies between 0 and 79, so it never matches V0.
                if (!found) {
                    c.A0 = c.A0 + 0x30u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, c.A0 - 48u);
                    c.A1 = 0xFFFFFFFFu;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                if (c.A1 == c.V0) {
                    c.V0 = 0x80110000u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80110000u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = c.V0 + 0x2BC0u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11200, c.V0, c.V0 - 11200u);
                    // The slot address is rebuilt as ((i*2 + i) << 4) + base, which is i*48. For
                    // example, i = 2 gives 0x60, so the address is 0x80112C20.
                    c.V1 = c.A1 << 1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, c.A1);
                    c.V1 = c.V1 + c.A1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, c.V1 - c.A1, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, c.V1 - c.V0, c.V0);
                    c.V0 = 0x50u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Writing 0x50 over the slot's 0xFF marker claims the slot, so the next scan
                    // passes over it.
                    mem.WriteU8(c.V1, (byte)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                    // The object pointer in S0 is passed as the first argument, A0, to the routine
                    // reached through the dispatcher.
                    c.A0 = c.S0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80102514u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x80100B48u);
                }
            }
        }
        // RA and S0 are reloaded from SP+0x14 and SP+0x10 and SP is raised by 0x18, so the
        // caller's frame must already hold them at those offsets.
        c.RA = mem.ReadU32(c.SP + 0x14u);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x10u);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        c.SP = c.SP + 0x18u;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP - 24u);
        return;
    }
}
