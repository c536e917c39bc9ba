/*
 * Runs a four-step timer over records in a global array and reloads a value and a countdown from
 * byte-pair tables whenever a countdown expires. It first copies five byte-pair tables from fixed
 * global addresses into its own 112-byte stack frame and builds a four-entry pointer table to four
 * of them. Then, for each i from 0 to 3, it reads a record index from the word at A0 + 116 + 4*i
 * and locates a 180-byte record. Unless bit 64 of that record's flag word is set, it counts down
 * the word at +132; when the countdown hits zero, it advances the step at +140, wraps it against
 * the limit at +136 and sets flag bit 8 on a wrap. The step's byte pair is then written back as
 * the new value at +116 and the new countdown at +132.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Every MIPS register lives in the CpuContext and all loads and stores go through PSMemory.
    /// Each `Pgxp.CpuTracking` line repeats the operation just done for the precision tracker,
    /// using MIPS register numbers (29 is SP, 8 is T0). Byte and unaligned loads only invalidate
    /// the tracked register, because they yield no tracked value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A4BC(CpuContext c, IMemory m) {
        // The cast assumes the memory passed in is a PSMemory, because the unaligned word helpers
        // used below are called on it.
        PSMemory e = (PSMemory)m;
        uint before;
        before = c.SP;
        // Reserves 112 bytes. The byte tables go at SP+0..73, the pointer table at SP+80..92 and
        // scratch pointers at SP+96..108. The frame is released at the very end.
        c.SP = c.SP - 112U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-112)), c.SP, before);
        // T0 keeps the incoming object pointer for the whole call. A0 itself is later reused as a
        // scratch register.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        // lui
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // T5 points at the first source table, which sits 2232 bytes past the upper-half constant
        // loaded into V0.
        c.T5 = c.V0 + 2232U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)2232), c.T5, before);
        // lwl
        c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwr
        c.T2 = e.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwl
        c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwr
        c.T3 = e.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lb
        c.T4 = (uint)(sbyte)e.ReadU8(c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // swl
        e.WriteWordLeft(c.SP + 3U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 3U, c.T2);
        // swr
        e.WriteWordRight(c.SP, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.T2);
        // swl
        e.WriteWordLeft(c.SP + 7U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 7U, c.T3);
        // swr
        e.WriteWordRight(c.SP + 4U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 4U, c.T3);
        // sb
        e.WriteU8(c.SP + 8U, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 8U, c.T4);
        // lb
        c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // sb
        e.WriteU8(c.SP + 9U, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 9U, c.T2);
        // lui
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // The second 10-byte table is 12 bytes further on in the source and is copied to SP+16.
        c.T5 = c.V0 + 2244U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)2244), c.T5, before);
        // lwl
        c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwr
        c.T2 = e.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwl
        c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwr
        c.T3 = e.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lb
        c.T4 = (uint)(sbyte)e.ReadU8(c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // swl
        e.WriteWordLeft(c.SP + 19U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19U, c.T2);
        // swr
        e.WriteWordRight(c.SP + 16U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16U, c.T2);
        // swl
        e.WriteWordLeft(c.SP + 23U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23U, c.T3);
        // swr
        e.WriteWordRight(c.SP + 20U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20U, c.T3);
        // sb
        e.WriteU8(c.SP + 24U, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24U, c.T4);
        // lb
        c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // sb
        e.WriteU8(c.SP + 25U, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25U, c.T2);
        // lui
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // The third 10-byte table is copied to SP+32.
        c.T5 = c.V0 + 2256U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)2256), c.T5, before);
        // lwl
        c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwr
        c.T2 = e.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwl
        c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwr
        c.T3 = e.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lb
        c.T4 = (uint)(sbyte)e.ReadU8(c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // swl
        e.WriteWordLeft(c.SP + 35U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35U, c.T2);
        // swr
        e.WriteWordRight(c.SP + 32U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32U, c.T2);
        // swl
        e.WriteWordLeft(c.SP + 39U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39U, c.T3);
        // swr
        e.WriteWordRight(c.SP + 36U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36U, c.T3);
        // sb
        e.WriteU8(c.SP + 40U, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40U, c.T4);
        // lb
        c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // sb
        e.WriteU8(c.SP + 41U, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 41U, c.T2);
        // lui
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // The fourth table is larger, 14 bytes or seven byte pairs, and is copied to SP+48. For
        // that reason three words are moved instead of two.
        c.T5 = c.V0 + 2268U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)2268), c.T5, before);
        // lwl
        c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwr
        c.T2 = e.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwl
        c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwr
        c.T3 = e.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwl
        c.T4 = e.ReadWordLeft(c.T4, c.T5 + 11U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // lwr
        c.T4 = e.ReadWordRight(c.T4, c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // swl
        e.WriteWordLeft(c.SP + 51U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51U, c.T2);
        // swr
        e.WriteWordRight(c.SP + 48U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48U, c.T2);
        // swl
        e.WriteWordLeft(c.SP + 55U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55U, c.T3);
        // swr
        e.WriteWordRight(c.SP + 52U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52U, c.T3);
        // swl
        e.WriteWordLeft(c.SP + 59U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59U, c.T4);
        // swr
        e.WriteWordRight(c.SP + 56U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56U, c.T4);
        // lb
        c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lb
        c.T3 = (uint)(sbyte)e.ReadU8(c.T5 + 13U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // sb
        e.WriteU8(c.SP + 60U, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60U, c.T2);
        // sb
        e.WriteU8(c.SP + 61U, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61U, c.T3);
        // lui
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // The fifth 10-byte table is copied to SP+64. Together with SP+16, SP+32 and SP+48 it
        // forms the four tables reachable through the pointer table.
        c.T5 = c.V0 + 2284U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)2284), c.T5, before);
        // lwl
        c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwr
        c.T2 = e.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // lwl
        c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lwr
        c.T3 = e.ReadWordRight(c.T3, c.T5 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // lb
        c.T4 = (uint)(sbyte)e.ReadU8(c.T5 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // swl
        e.WriteWordLeft(c.SP + 67U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67U, c.T2);
        // swr
        e.WriteWordRight(c.SP + 64U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64U, c.T2);
        // swl
        e.WriteWordLeft(c.SP + 71U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71U, c.T3);
        // swr
        e.WriteWordRight(c.SP + 68U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68U, c.T3);
        // sb
        e.WriteU8(c.SP + 72U, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72U, c.T4);
        // lb
        c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // sb
        e.WriteU8(c.SP + 73U, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 73U, c.T2);
        // move $a2, $zero
        c.A2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // lui
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        // T1 is the base of the array of 180-byte records. It stays fixed for the whole loop.
        c.T1 = c.V0 - 22456U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)(-22456)), c.T1, before);
        // A3 walks the object's four index words. It starts at T0 and advances by 4 for each i, so
        // slot i reads the word at T0 + 116 + 4*i.
        c.A3 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
        before = c.SP;
        c.V0 = c.SP + 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, before);
        // The addresses of the four stack tables are stored at SP+96..108 and then copied to
        // SP+80..92. The copy at SP+80 is the one indexed by the selector word later.
        e.WriteU32(c.SP + 96U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96U, c.V0);
        before = c.SP;
        c.V0 = c.SP + 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, before);
        e.WriteU32(c.SP + 100U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100U, c.V0);
        before = c.SP;
        c.V0 = c.SP + 48U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 48, c.V0, before);
        e.WriteU32(c.SP + 104U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104U, c.V0);
        before = c.SP;
        c.V0 = c.SP + 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 64, c.V0, before);
        e.WriteU32(c.SP + 108U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 108U, c.V0);
        // lw
        c.T2 = e.ReadU32(c.SP + 96U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 96U, c.T2);
        // lw
        c.T3 = e.ReadU32(c.SP + 100U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 100U, c.T3);
        // lw
        c.T4 = e.ReadU32(c.SP + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 104U, c.T4);
        // lw
        c.T5 = e.ReadU32(c.SP + 108U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 108U, c.T5);
        // sw
        e.WriteU32(c.SP + 80U, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 80U, c.T2);
        // sw
        e.WriteU32(c.SP + 84U, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 84U, c.T3);
        // sw
        e.WriteU32(c.SP + 88U, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 88U, c.T4);
        // sw
        e.WriteU32(c.SP + 92U, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 92U, c.T5);
        // The loop head. Interrupts are polled once per iteration so that pending interrupts get
        // serviced inside this loop.
        loop_8:
        Interrupts.Poll(c, m);
        // lw
        c.V1 = e.ReadU32(c.A3 + 116U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 116U, c.V1);
        uint v11_before_314;
        v11_before_314 = c.V1;
        // These shifts and adds compute index*180 without a multiply: index*3, then times 16 minus
        // index*3 (index*45), then times 4. For example, index 2 gives 6, then 96 - 6 = 90, then
        // 360.
        c.V0 = c.V1 << (1 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v11_before_314);
        uint v2_before_315;
        v2_before_315 = c.V0;
        uint v3_before_315;
        v3_before_315 = c.V1;
        c.V0 = v2_before_315 + v3_before_315;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v2_before_315, v3_before_315);
        uint v2_before_316;
        v2_before_316 = c.V0;
        c.V1 = c.V0 << (4 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, v2_before_316);
        uint v3_before_316;
        v3_before_316 = c.V1;
        uint v2_before_317;
        v2_before_317 = c.V0;
        c.V1 = v3_before_316 - v2_before_317;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v3_before_316, v2_before_317);
        uint v2_before_318;
        v2_before_318 = c.V1;
        c.V1 = c.V1 << (2 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v2_before_318);
        uint v3_before_318;
        v3_before_318 = c.V1;
        uint v2_before_319;
        v2_before_319 = c.T1;
        // A1 points at the selected record. All later offsets (+116 to +144) are fields of this
        // record.
        c.A1 = v3_before_318 + v2_before_319;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 9, c.A1, v3_before_318, v2_before_319);
        // lw
        c.V0 = e.ReadU32(c.A1 + 144U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144U, c.V0);
        uint v2_before_320;
        v2_before_320 = c.V0;
        c.V0 = c.V0 & 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)64), c.V0, v2_before_320);
        // If flag bit 64 is set, the slot is skipped entirely: no countdown, no step change and no
        // reload. Control goes straight to the index increment.
        if (c.V0 != 0) goto ret_17;
        // lw
        c.V0 = e.ReadU32(c.A1 + 132U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 132U, c.V0);
        uint v2_before_321;
        v2_before_321 = c.V0;
        // The countdown at +132 is decremented by 1. A stored 0 therefore wraps to 0xFFFFFFFF
        // rather than firing.
        c.V0 = c.V0 - 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, v2_before_321);
        // A nonzero result is only stored back. Only the tick that reaches exactly zero goes on to
        // advance the step.
        if (c.V0 == 0) goto branch_17;
        // sw
        e.WriteU32(c.A1 + 132U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132U, c.V0);
        goto after_16;
        branch_17:
        // sw
        e.WriteU32(c.A1 + 132U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132U, c.V0);
        // lw
        c.V0 = e.ReadU32(c.A1 + 140U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 140U, c.V0);
        // lw
        c.A0 = e.ReadU32(c.A1 + 136U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 136U, c.A0);
        uint v2_before_322;
        v2_before_322 = c.V0;
        c.V0 = c.V0 + 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v2_before_322);
        // sw
        e.WriteU32(c.A1 + 140U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 140U, c.V0);
        // lw
        c.V0 = e.ReadU32(c.A1 + 144U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144U, c.V0);
        // lw
        c.V1 = e.ReadU32(c.A1 + 140U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140U, c.V1);
        uint v2_before_323;
        v2_before_323 = c.V0;
        // The mask 247 clears bit 8 and also drops every flag bit above bit 7 before the flags are
        // written back.
        c.V0 = c.V0 & 247U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)247), c.V0, v2_before_323);
        uint v2_before_324;
        v2_before_324 = c.V1;
        uint v3_before_320;
        v3_before_320 = c.A0;
        // This is a signed comparison of the new step against the limit. With limit 5, for
        // example, steps 1 to 4 keep going, and step 5 wraps.
        c.V1 = ((int)c.V1 < (int)c.A0) ? 1u : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, v2_before_324, v3_before_320);
        if (c.V1 == 0) goto branch_18;
        // sw
        e.WriteU32(c.A1 + 144U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 144U, c.V0);
        goto after_17;
        // On a wrap, the cleared flags are stored first and then overwritten with bit 8 set, and
        // the step is reset to 0. Bit 8 therefore marks "just wrapped" until the next advance
        // clears it.
        branch_18:
        // sw
        e.WriteU32(c.A1 + 144U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 144U, c.V0);
        uint v2_before_325;
        v2_before_325 = c.V0;
        c.V0 = c.V0 | 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)8), c.V0, v2_before_325);
        // sw
        e.WriteU32(c.A1 + 140U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 140U, 0);
        // sw
        e.WriteU32(c.A1 + 144U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 144U, c.V0);
        after_17:
        if (c.A2 != 0) goto branch_19;
        c.V1 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // lbu
        c.V0 = e.ReadU8(c.T0 + 5U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // lw
        c.A0 = e.ReadU32(c.A1 + 120U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 120U, c.A0);
        if (c.V0 != c.V1) goto branch_21;
        // lw
        c.V0 = e.ReadU32(c.A1 + 144U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144U, c.V0);
        uint v2_before_326;
        v2_before_326 = c.V0;
        c.V0 = c.V0 & 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)8), c.V0, v2_before_326);
        // If bit 8 is clear, this path falls through to branch_21, which uses the current step as
        // the pair index.
        if (c.V0 != 0) goto branch_22;
        uint v3_before_321;
        v3_before_321 = c.A0;
        c.V0 = c.A0 << (2 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, v3_before_321);
        goto branch_21;
        branch_22:
        uint v3_before_322;
        v3_before_322 = c.A0;
        c.V0 = c.A0 << (2 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, v3_before_322);
        // lw
        c.V1 = e.ReadU32(c.A1 + 136U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 136U, c.V1);
        before = c.SP;
        c.A0 = c.SP + 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, before);
        goto after_22;
        // This is the common case: the pair index is the current step at +140.
        branch_21:
        // lw
        c.V1 = e.ReadU32(c.A1 + 140U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140U, c.V1);
        uint v3_before_323;
        v3_before_323 = c.A0;
        c.V0 = c.A0 << (2 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, v3_before_323);
        before = c.SP;
        c.A0 = c.SP + 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, before);
        after_22:
        uint v2_before_327;
        v2_before_327 = c.A0;
        uint v3_before_324;
        v3_before_324 = c.V0;
        // A0 now addresses pointer-table entry selector*4, for example SP+88 for selector 2.
        c.A0 = v2_before_327 + v3_before_324;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, v2_before_327, v3_before_324);
        // lw
        c.V0 = e.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        uint v2_before_328;
        v2_before_328 = c.V1;
        // Each table entry is 2 bytes, so the pair index is doubled. For example, index 3 reads
        // bytes 6 and 7 of the chosen table.
        c.V1 = c.V1 << (1 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v2_before_328);
        uint v2_before_329;
        v2_before_329 = c.V1;
        uint v3_before_325;
        v3_before_325 = c.V0;
        c.V0 = v2_before_329 + v3_before_325;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, v2_before_329, v3_before_325);
        // lbu
        c.V0 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sw
        e.WriteU32(c.A1 + 116U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116U, c.V0);
        // lw
        c.V0 = e.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        uint v3_before_331;
        v3_before_331 = c.V1;
        uint v2_before_333;
        v2_before_333 = c.V0;
        c.V1 = v3_before_331 + v2_before_333;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v3_before_331, v2_before_333);
        goto after_18;
        branch_19:
        c.V1 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // lw
        c.V1 = e.ReadU32(c.A1 + 140U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140U, c.V1);
        uint v2_before_330;
        v2_before_330 = c.V1;
        // Slots 1 to 3 always index the SP+0 table by the current step, so step 4 reads bytes 8
        // and 9.
        c.V0 = c.V1 << (1 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v2_before_330);
        uint v2_before_331;
        v2_before_331 = c.SP;
        uint v3_before_326;
        v3_before_326 = c.V0;
        c.V1 = v2_before_331 + v3_before_326;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, v2_before_331, v3_before_326);
        // lbu
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sw
        e.WriteU32(c.A1 + 116U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116U, c.V0);
        after_18:
        // lbu
        c.V0 = e.ReadU8(c.V1 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sw
        e.WriteU32(c.A1 + 132U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132U, c.V0);
        goto after_16;
        // This point is reached in three ways: a skipped slot (bit 64), a countdown that has not
        // expired, or a finished reload.
        ret_17:
        after_16:
        uint v3_before_327;
        v3_before_327 = c.A2;
        c.A2 = c.A2 + 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, v3_before_327);
        uint v2_before_332;
        v2_before_332 = c.A2;
        // The loop runs while i < 4, so the body executes exactly four times.
        c.V0 = ((int)c.A2 < 4) ? 1u : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)4), c.V0, v2_before_332);
        if (c.V0 == 0) goto ret_48;
        uint v3_before_328;
        v3_before_328 = c.A3;
        c.A3 = c.A3 + 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, v3_before_328);
        goto loop_8;
        ret_48:
        uint v3_before_329;
        v3_before_329 = c.A3;
        // On exit, A3 is still advanced once more, so it ends 16 bytes past T0.
        c.A3 = c.A3 + 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)4), c.A3, v3_before_329);
        uint v3_before_330;
        v3_before_330 = c.SP;
        // Releases the 112-byte frame. The copied tables and pointers become dead once the
        // function returns.
        c.SP = c.SP + 112U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)112), c.SP, v3_before_330);
    }
}
