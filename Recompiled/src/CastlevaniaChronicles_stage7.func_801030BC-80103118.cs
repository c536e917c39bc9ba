/*
 * Clears single bytes in a two-dimensional table. Each step stores zero at s2 + row*stride +
 * column + a3 - 1, where row is s3 + a0 minus a fixed offset, stride is the signed halfword read
 * at a2 - 27884, and column v1 takes the values 0 and 1. func_801030BC and func_801030C4 compute a
 * row's partial address and dispatch to 0x801030D8, and func_801030D8_stage7 stores the byte and
 * calls back into them; together they loop with row offset 3 while a0 stays below 6.
 * func_80103118_stage7 runs the same body as nested do-while loops with row offset 1 while a0
 * stays below 2. Both exit paths restore ra and s0–s3 from the stack and pop a 72-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Starts a new row. It sets a1 = s3 + a0 - 3, multiplies by the stride, adds the table base
    /// s2, and dispatches with the partial address in v0 to address 2148544728 (0x801030D8). a0
    /// must already hold the row counter and v1 the column, which is 0 here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030BC(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        uint t0; // 8
        uint t1; // 9
        // t0 and t1 take the operands before v0 is overwritten, so the Pgxp hook gets the inputs
        // rather than the result; the same pattern recurs throughout.
        t0 = c.S3; // $s3
        t1 = c.A0; // $a0
        c.V0 = (uint)t0 + (uint)t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, t0, t1);
        t0 = c.V0; // $v0
        c.A1 = c.V0 - 3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -3, c.A1, t0);
        // The stride is read again for each row. The halfword is sign-extended, so a stored 0xFFFF
        // acts as -1.
        c.V0 = (uint)(short)e.ReadU16(c.A2 - 27884); // lh $v0, -0x6cec($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
        t0 = c.A1; // $a1
        t1 = c.V0; // $v0
        { long _a = (int)t0, _b = (int)t1, _p = _a * _b; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, t0, t1, true); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        t0 = c.T0; // $t0
        t1 = c.S2; // $s2
        c.V0 = (uint)t0 + (uint)t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, t0, t1);
        Dispatcher.Call(c, m, 2148544728);
        return;
    }
    /// <summary>
    /// Entry for the next column of the same row. a1 still holds the row, so only the stride
    /// multiply and base add are redone before dispatching to the store step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030C4(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.V0 = (uint)(short)e.ReadU16(c.A2 - 27884); // lh $v0, -0x6cec($a2)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
        var t0 = c.A1; // $a1
        var t1 = c.V0; // $v0
        { long _a = (int)t0, _b = (int)t1, _p = _a * _b; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, t0, t1, true); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        t0 = c.T0; // $t0
        t1 = c.S2; // $s2
        c.V0 = (uint)t0 + (uint)t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, t0, t1);
        Dispatcher.Call(c, m, 2148544728);
        return;
    }
    /// <summary>
    /// Performs one store step: it zeroes v0 (row address) + v1 (column) + a3 - 1, then advances
    /// v1. With v0 = s2 + 80 and v1 = 0 it clears s2 + a3 + 79, and on the next pass s2 + a3 + 80.
    /// Control then goes to func_801030C4 for column 1, to func_801030BC with v1 reset for the next
    /// row, or to the epilogue once a0 reaches 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030D8_stage7(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        uint t0; // 8
        uint t1; // 9
        t0 = c.V0; // $v0
        t1 = c.V1; // $v1
        c.V0 = (uint)t0 + (uint)t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        // v1 is bumped after it was added into the address, so the first store uses column 0.
        t0 = c.V1; // $v1
        c.V1 = c.V1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t0);
        t0 = c.V0; // $v0
        t1 = c.A3; // $a3
        c.V0 = (uint)t0 + (uint)t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t0, t1);
        e.WriteU8(c.V0 - 1, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1, 0);
        t0 = c.V1; // $v1
        // Signed compare, as slti does. Columns 0 and 1 are written, then the row ends.
        c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t0);
        if (c.V0 != 0) {
            func_801030C4(c, m);
            return;
        }
        t0 = c.A0; // $a0
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t0);
        var t4 = c.A0; // $a0
        // a0 is compared signed against 6 after its increment. A starting a0 of 5 or more still
        // writes one row before exiting.
        c.V0 = ((int)c.A0 < 6) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 6, c.V0, t4);
        if (c.V0 != 0) {
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // The loops are chained as nested calls, and each caller returns right after its call.
            // So the epilogue below runs once, in the last call of the chain.
            func_801030BC(c, m);
            return;
        }
        // Restores ra and s0–s3 from their slots at sp+48 to sp+64, then releases the 72-byte
        // frame. These offsets and the frame size must match the frame being returned through.
        c.RA = e.ReadU32(c.SP + 64); // lw $ra, 0x40($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.S3 = e.ReadU32(c.SP + 60); // lw $s3, 0x3c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
        c.S2 = e.ReadU32(c.SP + 56); // lw $s2, 0x38($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = e.ReadU32(c.SP + 52); // lw $s1, 0x34($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = e.ReadU32(c.SP + 48); // lw $s0, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        t0 = c.SP; // $sp
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t0);
    }
    /// <summary>
    /// Applies the same clearing pattern as a structured loop nest. The outer loop sets row = s3 +
    /// a0 - 1 and resets v1, and the inner loop zeroes two bytes per row. Rows continue while a0
    /// &lt; 2, so from a0 = 0 it clears four bytes over rows s3 - 1 and s3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103118_stage7(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        uint t0; // 8
        uint t1; // 9
        uint t2; // 10
        uint t3; // 11
        uint t4; // 12
        uint t5; // 13
        do {
            // Polling at the top of each iteration of both loops lets pending interrupts be
            // handled while the loop runs.
            Interrupts.Poll(c, m);
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            t0 = c.S3; // $s3
            t1 = c.A0; // $a0
            c.V0 = (uint)t0 + (uint)t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, t0, t1);
            t0 = c.V0; // $v0
            c.A1 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1, c.A1, t0);
            do {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)e.ReadU16(c.A2 - 27884); // lh $v0, -0x6cec($a2)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
                t0 = c.A1; // $a1
                t1 = c.V0; // $v0
                { long _a = (int)t0, _b = (int)t1, _p = _a * _b; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, t0, t1, true); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                t0 = c.T0; // $t0
                t1 = c.S2; // $s2
                c.V0 = (uint)t0 + (uint)t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, t0, t1);
                t2 = c.V0; // $v0
                t3 = c.V1; // $v1
                c.V0 = (uint)t2 + (uint)t3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t2, t3);
                t2 = c.V1; // $v1
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t2);
                t4 = c.V0; // $v0
                t5 = c.A3; // $a3
                c.V0 = (uint)t4 + (uint)t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t4, t5);
                // v0 already holds the row address plus the column as it was before the increment,
                // so this clears row address + column + a3 - 1.
                e.WriteU8(c.V0 - 1, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1, 0);
                t0 = c.V1; // $v1
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t0);
            } while (c.V0 != 0);
            t0 = c.A0; // $a0
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t0);
            t4 = c.A0; // $a0
            // The outer bound here is 2 rather than the 6 used in func_801030D8_stage7, and the
            // row offset above is 1 rather than 3.
            c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, t4);
        } while (c.V0 != 0);
        c.RA = e.ReadU32(c.SP + 64); // lw $ra, 0x40($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.S3 = e.ReadU32(c.SP + 60); // lw $s3, 0x3c($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
        c.S2 = e.ReadU32(c.SP + 56); // lw $s2, 0x38($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = e.ReadU32(c.SP + 52); // lw $s1, 0x34($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = e.ReadU32(c.SP + 48); // lw $s0, 0x30($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        t0 = c.SP; // $sp
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t0);
    }
}
