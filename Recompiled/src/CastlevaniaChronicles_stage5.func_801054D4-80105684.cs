/*
 * Walks a block of 0xB4-byte records that S2 points into, while S0 steps through a parallel area
 * by the same stride and S3 counts the records. For each record, func_801054D4 checks a flag byte
 * and a type byte. A type byte in range picks a code address from a table at S4, and
 * func_801054F4_stage5 jumps there. Any other record goes to the shared advance step, which loops
 * back while S3 stays below 0x54. Once the walk ends, the saved registers are restored and the
 * 0x28-byte stack frame is released.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage5 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801054D4(CpuContext c, IMemory m) {
        PSMemory r = (PSMemory)m;
        // The byte at offset 3 acts as a flag. Only a record whose flag equals 1 has its type byte
        // examined; any other value goes straight to the advance step in func_80105684.
        c.V1 = r.ReadU8(c.S2 + 3u);
        // With tracking on, each register write is reported to PgxpCpu by register number: V1 is
        // 3, V0 is 2, S0 to S4 are 16 to 20, SP is 29 and RA is 31.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 != c.V0) {
            func_80105684(c, m);
            return;
        }

        c.V0 = r.ReadU8(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        uint t9 = c.V0;
        // Subtracting first and then comparing unsigned folds both bounds into one test, so the
        // type byte passes only when it is 16..139. For example, 16 gives index 0 and V0 = 1, 15
        // wraps to 0xFFFFFFFF and fails, and 140 gives 124 and fails.
        c.V1 = c.V0 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFF0), c.V1, t9);
        uint s_v1 = c.V1;
        c.V0 = c.V1 < 124u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 124, c.V0, s_v1);

        // Control continues with V1 holding the index and V0 the in-range flag.
        Dispatcher.Call(c, m, 0x801054F4u);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801054F4_stage5(CpuContext c, IMemory m) {
        PSMemory r = (PSMemory)m;
        uint t9;  uint s_t9;  uint u_t9;  uint v_t9;
        // A zero flag means the type byte was out of range, so the record is skipped through the
        // advance step below.
        if (c.V0 == 0) {
            t9 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t9);
        } else {
            s_t9 = c.V1;
            // For an in-range index, the index times 4 selects a 32-bit entry in a table of code
            // addresses based at S4, and control continues at that entry's address. For example,
            // index 3 reads S4 + 12.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, s_t9);
            u_t9 = c.V0;
            v_t9 = c.S4;
            c.V0 = u_t9 + v_t9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, u_t9, v_t9);
            uint address = c.V0;
            c.V0 = r.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        uint x_t9 = c.S2;
        // In the advance step, S2 and S0 each move ahead one 0xB4-byte record and S3 goes up by
        // one. The walk repeats while S3, compared as signed, stays below 0x54.
        c.S2 = c.S2 + 0xB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0xB4), c.S2, x_t9);
        uint y_t9 = c.S3;
        c.S3 = c.S3 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, y_t9);
        uint as_t9 = c.S3;
        c.V0 = (int)c.S3 < 0x54 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)0x54), c.V0, as_t9);

        uint by_t9, do_t9;
        if (c.V0 != 0) {
            by_t9 = c.S0;
            c.S0 = c.S0 + 0xB4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, by_t9);
            func_801054D4(c, m);
            return;
        }

        do_t9 = c.S0;
        c.S0 = c.S0 + 0xB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, do_t9);
        // Once the walk is finished, RA and S4 down to S0 are reloaded from SP+0x24 down to
        // SP+0x10. SP is raised only after these loads, because they address the frame through it.
        c.RA = r.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24u, c.RA);
        c.S4 = r.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
        c.S3 = r.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
        c.S2 = r.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = r.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = r.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint id_t9 = c.SP;
        c.SP = c.SP + 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, id_t9);
    }

    /// <summary>
    /// Runs for a record whose flag byte is not 1: it performs the same advance, loop test and
    /// epilogue as the tail of func_801054F4_stage5, without touching the table.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80105684(CpuContext c, IMemory m) {
        PSMemory r = (PSMemory)m;
        uint t9 = c.S2;
        c.S2 = c.S2 + 0xB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0xB4), c.S2, t9);
        uint s_t9 = c.S3;
        c.S3 = c.S3 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, s_t9);
        uint u_t9 = c.S3;
        c.V0 = (int)c.S3 < 0x54 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)0x54), c.V0, u_t9);

        uint v_t9, x_t9;
        if (c.V0 != 0) {
            v_t9 = c.S0;
            c.S0 = c.S0 + 0xB4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, v_t9);
            func_801054D4(c, m);
            return;
        }

        x_t9 = c.S0;
        c.S0 = c.S0 + 0xB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xB4), c.S0, x_t9);
        c.RA = r.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24u, c.RA);
        c.S4 = r.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
        c.S3 = r.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
        c.S2 = r.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
        c.S1 = r.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = r.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint y_t9 = c.SP;
        c.SP = c.SP + 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, y_t9);
    }
}
