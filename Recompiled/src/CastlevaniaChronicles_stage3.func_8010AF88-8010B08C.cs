/*
 * Steps one entry of a table of 180-byte records through a small state machine held in the
 * record's byte at offset 8. A signed 16-bit index read from the structure at S2 picks the record.
 * States 0 and 1 count down the word at offset 124. State 1 also subtracts offset 156 from offset
 * 148 and flips bit 0x10 of offset 144 on a sign change. Most paths tail-call func_8010B110 and
 * one tail-calls func_8010B114. State 2, once S1 is 3, selects a new record and continues at
 * 0x8010B094, as func_8010B08C does. When CPU tracking is on, each step is mirrored to PgxpCpu
 * using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 18 = S2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Reads S2 as a structure base, V0 as an offset added to it, A1 as the table base and A2 as
    /// the state to enter when state 0's counter runs out; results leave through the tail calls
    /// with V0, V1, S0 and S1 set for the callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AF88(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory ram = (PSMemory)m;
        {
            // The sum of S2 and V0 is the base whose offset 116 holds the record index.
            uint tmp_pgxp_0 = c.S2;
            uint tmp_pgxp_1 = c.V0;
            c.V0 = tmp_pgxp_0 + tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 18, 2, c.V0, tmp_pgxp_0, tmp_pgxp_1);
        }
        // The halfword is sign-extended, so a stored 0xFFFF becomes index -1 and the record
        // address falls before A1.
        uint address = c.V0 + 116U;
        c.V0 = (uint)(short)ram.ReadU16(address);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, address, c.V0);
        {
            // The following shifts, adds and subtract compute S0 = A1 + 180 * index without a
            // multiply: 3i, 48i, 45i, then 180i; for index 2 the steps give 6, 96, 90, 360, so S0
            // = A1 + 360.
            uint tmp_pgxp_0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 2, 1, c.V1, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V1;
            uint tmp_pgxp_1 = c.V0;
            c.V1 = tmp_pgxp_0 + tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, tmp_pgxp_0, tmp_pgxp_1);
        }
        {
            uint tmp_pgxp_0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 4, c.V0, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            uint tmp_pgxp_1 = c.V1;
            c.V0 = tmp_pgxp_0 - tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, tmp_pgxp_0, tmp_pgxp_1);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            uint tmp_pgxp_1 = c.A1;
            c.S0 = tmp_pgxp_0 + tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 2, 5, c.S0, tmp_pgxp_0, tmp_pgxp_1);
        }
        // The state byte load has no tracked form here, so register 3's shadow is invalidated
        // instead of updated.
        c.V1 = ram.ReadU8(c.S0 + 8U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        // V0 becomes 1 on both branches so the later tests can compare the state in V1 against it.
        if (c.V1 != 0U) {
            c.V0 = 1U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // State 0: while the word at offset 124 is nonzero it is decremented, written back,
            // and control goes to func_8010B110.
            c.V0 = ram.ReadU32(c.S0 + 124U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 124U, c.V0);
            if (c.V0 != 0U) {
                {
                    uint tmp_pgxp_0 = c.V0;
                    c.V0 = c.V0 - 1U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, -1, c.V0, tmp_pgxp_0);
                }
            } else {
                {
                    uint tmp_pgxp_0 = c.V0;
                    c.V0 = c.V0 - 1U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, -1, c.V0, tmp_pgxp_0);
                }
                // Counter already 0: the decremented value is discarded, the state byte takes the
                // low byte of A2 and the counter restarts at 63.
                c.V0 = 63U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                ram.WriteU8(c.S0 + 8U, (byte)c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 8U, c.A2);
                ram.WriteU32(c.S0 + 124U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 124U, c.V0);
                func_8010B110(c, m); return;
            }
            ram.WriteU32(c.S0 + 124U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 124U, c.V0);
            func_8010B110(c, m); return;
        }
        // A state other than 1 falls through to the state-2 test with V0 = 2.
        if (c.V1 != c.V0) {
            c.V0 = 2U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 2U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // State 1: offset 148 is reduced by offset 156 on each call, for example 5 - 8 stores
            // -3.
            c.A0 = ram.ReadU32(c.S0 + 148U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 148U, c.A0);
            c.V0 = ram.ReadU32(c.S0 + 156U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 156U, c.V0);
            {
                uint tmp_pgxp_0 = c.A0;
                uint tmp_pgxp_1 = c.V0;
                c.V0 = tmp_pgxp_0 - tmp_pgxp_1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 4, 2, c.V0, tmp_pgxp_0, tmp_pgxp_1);
            }
            ram.WriteU32(c.S0 + 148U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 148U, c.V0);
            // Bit 0x10 of offset 144 toggles only when the old value in A0 and the new one in V0
            // have strictly opposite signs, so reaching or leaving 0 never toggles it; 5 becoming
            // -3 does.
            if (((int)c.V0 < 0 && (int)c.A0 > 0) || ((int)c.V0 > 0 && (int)c.A0 < 0)) {
                c.V0 = ram.ReadU32(c.S0 + 144U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0 + 144U, c.V0);
                {
                    uint tmp_pgxp_0 = c.V0;
                    // Being an XOR, a second sign change restores the bit.
                    c.V0 = c.V0 ^ 16U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 16, c.V0, tmp_pgxp_0);
                }
                ram.WriteU32(c.S0 + 144U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 144U, c.V0);
            }
            // State 1 also counts offset 124 down; a counter already at 0 wraps to 0xFFFFFFFF and
            // stays in state 1, while reaching exactly 0 moves the state byte to 2.
            c.V0 = ram.ReadU32(c.S0 + 124U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 124U, c.V0);
            {
                uint tmp_pgxp_0 = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -1, c.V0, tmp_pgxp_0);
            }
            if (c.V0 != 0U) {
                ram.WriteU32(c.S0 + 124U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 124U, c.V0);
                func_8010B110(c, m); return;
            }
            ram.WriteU32(c.S0 + 124U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 124U, c.V0);
            c.V0 = 2U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            ram.WriteU8(c.S0 + 8U, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.S0 + 8U, c.V0);
            func_8010B110(c, m); return;
        }
        // Any state byte other than 0, 1 or 2 just tail-calls func_8010B110 with V0 = 3.
        if (c.V1 != c.V0) {
            c.V0 = 3U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            func_8010B110(c, m); return;
        }
        c.V0 = 3U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // State 2: while S1 is not 3 it is incremented and control goes to func_8010B114; when S1
        // equals 3 the increment is overwritten by resetting S1 to 0 and a new record is selected.
        if (c.S1 != c.V0) {
            {
                uint tmp_pgxp_0 = c.S1;
                c.S1 = c.S1 + 1U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 17, 1, c.S1, tmp_pgxp_0);
            }
            func_8010B114(c, m); return;
        }
        {
            uint tmp_pgxp_0 = c.S1;
            c.S1 = c.S1 + 1U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(17, 17, 1, c.S1, tmp_pgxp_0);
        }
        // The new index comes from offset 124 of the S2 structure, sign-extended, and is scaled by
        // 180 exactly as the first index was.
        c.V0 = (uint)(short)ram.ReadU16(c.S2 + 124U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S2 + 124U, c.V0);
        c.S1 = 0U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 0, c.S1);
        {
            uint tmp_pgxp_0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 2, 1, c.V1, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V1;
            uint tmp_pgxp_1 = c.V0;
            c.V1 = tmp_pgxp_0 + tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, tmp_pgxp_0, tmp_pgxp_1);
        }
        {
            uint tmp_pgxp_0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 4, c.V0, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            uint tmp_pgxp_1 = c.V1;
            c.V0 = tmp_pgxp_0 - tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, tmp_pgxp_0, tmp_pgxp_1);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, tmp_pgxp_0);
        }
        {
            uint tmp_pgxp_0 = c.V0;
            uint tmp_pgxp_1 = c.A1;
            c.S0 = tmp_pgxp_0 + tmp_pgxp_1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 2, 5, c.S0, tmp_pgxp_0, tmp_pgxp_1);
        }
        // The word at offset 168 of the newly selected record is copied to offset 132 of the S2
        // structure, and that structure's byte at offset 5 is cleared.
        c.V0 = ram.ReadU32(c.S0 + 168U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0 + 168U, c.V0);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);
        ram.WriteU8(c.S2 + 5U, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S2 + 5U, 0U);
        ram.WriteU32(c.S2 + 132U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 132U, c.V0);
        // With A0 equal to S2, these last two steps are the same as func_8010B08C: V0 gets the
        // signed halfword at offset 116 and execution continues at guest address 0x8010B094
        // through the dispatcher.
        c.V0 = (uint)(short)ram.ReadU16(c.A0 + 116U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.A0 + 116U, c.V0);
        Dispatcher.Call(c, m, 0x8010B094);
    }

    /// <summary>
    /// Performs only the final step of func_8010AF88's state-2 path: loads the signed halfword at
    /// A0 offset 116 into V0 and dispatches to 0x8010B094, touching no other register first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B08C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = (uint)(short)ram.ReadU16(c.A0 + 116U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.A0 + 116U, c.V0);
        Dispatcher.Call(c, m, 0x8010B094);
    }
}
