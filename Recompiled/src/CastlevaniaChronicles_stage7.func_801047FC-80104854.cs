/*
 * Runs the exit test and tail of a fourteen-step loop over register state held in a CpuContext,
 * with memory reached through PSMemory. func_801047FC advances three counters (A3 by 1, A2 by
 * 0x28, T0 by 1) and, while T0 is below 14, hands control back to func_80104704 for another pass.
 * func_80104800 and func_80104804 enter the same sequence but skip the first one or two of those
 * increments. Once T0 reaches 14 and A3 equals 14, a halfword at 0x8011FB28 selects a
 * 180-byte-stride entry that is passed to CastlevaniaChronicles_main.func_80029498, followed by a
 * second call with S1. Every path that leaves the loop ends in func_80104854, which restores RA,
 * S1 and S0 and pops the 0x30-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

/** Functions in: segment_Stage7 **/
public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Full entry point, which bumps A3, A2 and T0 before the loop test. Each tracked step passes
    /// its register numbers (for example 7 for A3 and 8 for T0), the new value and the prior value
    /// to the tracking helpers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801047FC(CpuContext c, IMemory m) {
        // Ensure we're using a method on PSMemory so we can inline for better performance
        PSMemory mem = (PSMemory)m;

        // _tmp captures a source register before it is overwritten, so the tracking call can
        // receive both the old and the new value.
        uint _tmp;
        _tmp = c.A3;
        c.A3 = c.A3 + 0x1;
        if (CpuTracking) Addi(7, 7, (short)0x1, c.A3, _tmp);
        _tmp = c.A2;
        // A2 grows by 40 per pass while A3 and T0 grow by one.
        c.A2 = c.A2 + 0x28;
        if (CpuTracking) Addi(6, 6, (short)0x28, c.A2, _tmp);
        _tmp = c.T0;
        c.T0 = c.T0 + 0x1;
        if (CpuTracking) Addi(8, 8, (short)0x1, c.T0, _tmp);
        _tmp = c.T0;
        // The compare is signed because T0 is read as int, so a T0 with the top bit set counts as
        // negative and also loops. For example, T0 = 13 after the increment gives V0 = 1 and
        // another pass, while 14 gives 0 and falls through.
        c.V0 = (uint)((int)c.T0 < 14 ? 1 : 0);
        if (CpuTracking) Slti(2, 8, (short)0xE, c.V0, _tmp);
        if (c.V0 != 0) {
            // V0 is set to 14 on both branches, so func_80104704 receives the same V0 that the
            // fall-through path uses for the A3 test.
            c.V0 = 0xE;
            if (CpuTracking) Const(2, c.V0);
            func_80104704(c, m);
            return;
        }
        c.V0 = 0xE;
        if (CpuTracking) Const(2, c.V0);
        
        // The table work happens only when A3 is exactly 14. Any other count goes straight to the
        // epilogue with V0 holding 0x80120000.
        if (c.A3 != c.V0) {
            c.V0 = 0x80120000;
            if (CpuTracking) Lui(2, c.V0);
            func_80104854(c, m);
            return;
        }
        c.V0 = 0x80120000;
        if (CpuTracking) Lui(2, c.V0);
        // Reads the halfword at 0x8011FB28 and sign-extends it, so a stored 0xFFFF becomes
        // 0xFFFFFFFF and matches the -1 loaded into V0 below.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 0x4D8);
        if (CpuTracking) Lh(3, c.V0 - 0x4D8, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) Const(2, c.V0);
        // A value of -1 skips the first call. V0 still gets V1 << 1, which is 0xFFFFFFFE, before
        // the shared S1 call.
        if (c.V1 == c.V0) {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
        } else {
            _tmp = c.V1;
            // The shifts and adds multiply V1 by 180 without a multiply: 2x, plus x gives 3x,
            // times 16 gives 48x, minus 3x gives 45x, and times 4 gives 180x.
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
            _tmp = c.V0;
            uint _tmp2 = c.V1;
            c.V0 = _tmp + _tmp2;
            if (CpuTracking) Add(2, 2, 3, c.V0, _tmp, _tmp2);
            _tmp = c.V0;
            c.V1 = c.V0 << 4;
            if (CpuTracking) Sll(3, 2, 4, c.V1, _tmp);
            _tmp = c.V1;
            uint _tmp3 = c.V0;
            c.V1 = _tmp - _tmp3;
            if (CpuTracking) Sub(3, 3, 2, c.V1, _tmp, _tmp3);
            _tmp = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, _tmp);
            // A0 becomes 0x80060000 - 0x57B8 = 0x8005A848, and then 180*V1 is added. For example,
            // V1 = 2 gives 360 (0x168) and A0 = 0x8005A9B0.
            c.A0 = 0x80060000;
            if (CpuTracking) Lui(4, c.A0);
            _tmp = c.A0;
            c.A0 = c.A0 - 0x57B8;
            if (CpuTracking) Addi(4, 4, (short)-22456, c.A0, _tmp);
            _tmp = c.V1;
            uint _tmp4 = c.A0;
            c.A0 = _tmp + _tmp4;
            if (CpuTracking) Add(4, 3, 4, c.A0, _tmp, _tmp4);
            // RA receives the return address the callee may save or use. Control comes back to
            // this method through the C# call either way.
            c.RA = 0x8010484C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        // Both branches join here: func_80029498 is called again with the value kept in S1, and
        // then the frame is torn down.
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.RA = 0x80104854;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029498(c, m);
        func_80104854(c, m);
    }

    /// <summary>
    /// Second entry point, identical to func_801047FC except that A3 is not incremented. A pass
    /// entered here therefore advances T0 and A2 but leaves A3 as it is, which decides whether the
    /// A3 == 14 test later succeeds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104800(CpuContext c, IMemory m) {
        // Ensure we're using a method on PSMemory so we can inline for better performance
        PSMemory mem = (PSMemory)m;

        uint _tmp;
        _tmp = c.A2;
        c.A2 = c.A2 + 0x28;
        if (CpuTracking) Addi(6, 6, (short)0x28, c.A2, _tmp);
        _tmp = c.T0;
        c.T0 = c.T0 + 0x1;
        if (CpuTracking) Addi(8, 8, (short)0x1, c.T0, _tmp);
        _tmp = c.T0;
        c.V0 = (uint)((int)c.T0 < 14 ? 1 : 0);
        if (CpuTracking) Slti(2, 8, (short)0xE, c.V0, _tmp);
        if (c.V0 != 0) {
            c.V0 = 0xE;
            if (CpuTracking) Const(2, c.V0);
            func_80104704(c, m);
            return;
        }
        c.V0 = 0xE;
        if (CpuTracking) Const(2, c.V0);
        
        // A3 is compared unchanged here, so it must already be 14 on entry for the table call to
        // happen.
        if (c.A3 != c.V0) {
            c.V0 = 0x80120000;
            if (CpuTracking) Lui(2, c.V0);
            func_80104854(c, m);
            return;
        }
        c.V0 = 0x80120000;
        if (CpuTracking) Lui(2, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 0x4D8);
        if (CpuTracking) Lh(3, c.V0 - 0x4D8, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) Const(2, c.V0);
        if (c.V1 == c.V0) {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
        } else {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
            _tmp = c.V0;
            uint _tmp2 = c.V1;
            c.V0 = _tmp + _tmp2;
            if (CpuTracking) Add(2, 2, 3, c.V0, _tmp, _tmp2);
            _tmp = c.V0;
            c.V1 = c.V0 << 4;
            if (CpuTracking) Sll(3, 2, 4, c.V1, _tmp);
            _tmp = c.V1;
            uint _tmp3 = c.V0;
            c.V1 = _tmp - _tmp3;
            if (CpuTracking) Sub(3, 3, 2, c.V1, _tmp, _tmp3);
            _tmp = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, _tmp);
            c.A0 = 0x80060000;
            if (CpuTracking) Lui(4, c.A0);
            _tmp = c.A0;
            c.A0 = c.A0 - 0x57B8;
            if (CpuTracking) Addi(4, 4, (short)-22456, c.A0, _tmp);
            _tmp = c.V1;
            uint _tmp4 = c.A0;
            c.A0 = _tmp + _tmp4;
            if (CpuTracking) Add(4, 3, 4, c.A0, _tmp, _tmp4);
            c.RA = 0x8010484C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.RA = 0x80104854;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029498(c, m);
        func_80104854(c, m);
    }

    /// <summary>
    /// Third entry point, where only T0 is incremented. A2 and A3 keep their incoming values
    /// through the same bound test, lookup and calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104804(CpuContext c, IMemory m) {
        // Ensure we're using a method on PSMemory so we can inline for better performance
        PSMemory mem = (PSMemory)m;

        uint _tmp;
        _tmp = c.T0;
        c.T0 = c.T0 + 0x1;
        if (CpuTracking) Addi(8, 8, (short)0x1, c.T0, _tmp);
        _tmp = c.T0;
        c.V0 = (uint)((int)c.T0 < 14 ? 1 : 0);
        if (CpuTracking) Slti(2, 8, (short)0xE, c.V0, _tmp);
        if (c.V0 != 0) {
            c.V0 = 0xE;
            if (CpuTracking) Const(2, c.V0);
            func_80104704(c, m);
            return;
        }
        c.V0 = 0xE;
        if (CpuTracking) Const(2, c.V0);
        
        // Neither A3 nor A2 was touched in this entry point, so both are tested and passed on
        // exactly as they arrived.
        if (c.A3 != c.V0) {
            c.V0 = 0x80120000;
            if (CpuTracking) Lui(2, c.V0);
            func_80104854(c, m);
            return;
        }
        c.V0 = 0x80120000;
        if (CpuTracking) Lui(2, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 0x4D8);
        if (CpuTracking) Lh(3, c.V0 - 0x4D8, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (CpuTracking) Const(2, c.V0);
        if (c.V1 == c.V0) {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
        } else {
            _tmp = c.V1;
            c.V0 = c.V1 << 1;
            if (CpuTracking) Sll(2, 3, 1, c.V0, _tmp);
            _tmp = c.V0;
            uint _tmp2 = c.V1;
            c.V0 = _tmp + _tmp2;
            if (CpuTracking) Add(2, 2, 3, c.V0, _tmp, _tmp2);
            _tmp = c.V0;
            c.V1 = c.V0 << 4;
            if (CpuTracking) Sll(3, 2, 4, c.V1, _tmp);
            _tmp = c.V1;
            uint _tmp3 = c.V0;
            c.V1 = _tmp - _tmp3;
            if (CpuTracking) Sub(3, 3, 2, c.V1, _tmp, _tmp3);
            _tmp = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, _tmp);
            c.A0 = 0x80060000;
            if (CpuTracking) Lui(4, c.A0);
            _tmp = c.A0;
            c.A0 = c.A0 - 0x57B8;
            if (CpuTracking) Addi(4, 4, (short)-22456, c.A0, _tmp);
            _tmp = c.V1;
            uint _tmp4 = c.A0;
            c.A0 = _tmp + _tmp4;
            if (CpuTracking) Add(4, 3, 4, c.A0, _tmp, _tmp4);
            c.RA = 0x8010484C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.RA = 0x80104854;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029498(c, m);
        func_80104854(c, m);
    }

    /// <summary>
    /// Epilogue shared by the loop exits above. It reloads RA, S1 and S0 from SP+0x28, SP+0x24 and
    /// SP+0x20 and releases the 0x30-byte frame, so SP must still point at the frame those slots
    /// were saved into.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104854(CpuContext c, IMemory m) {
        // Ensure we're using a method on PSMemory so we can inline for better performance
        PSMemory mem = (PSMemory)m;

        // RA is restored, but nothing here jumps through it. Returning from this method hands
        // control back up the C# call chain.
        c.RA = mem.ReadU32(c.SP + 0x28);
        if (CpuTracking) Lw(31, c.SP + 0x28, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        if (CpuTracking) Lw(17, c.SP + 0x24, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        if (CpuTracking) Lw(16, c.SP + 0x20, c.S0);
        uint _tmp = c.SP;
        // Popping the frame last keeps the three loads above addressed against the frame's own SP.
        c.SP = c.SP + 0x30;
        if (CpuTracking) Addi(29, 29, (short) 0x30, c.SP, _tmp);
    }
}
