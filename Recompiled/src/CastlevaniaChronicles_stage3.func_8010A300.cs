/*
 * Places the records of four slots end to end and then copies the first slot's resulting values
 * and one flag into the object whose address arrives in A0. The object holds four 32-bit record
 * indices at +116, +120, +124 and +128. Each index selects a 180-byte record in a table based at
 * 0x80060000 minus 22456. The first slot whose record has bit 0x80 set at +144 is the anchor; the
 * other slots' +88 values are chained outward from it by each record's +96. All state passes
 * through CpuContext registers, and each step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
/// <summary>
/// Takes the object address in A0 and leaves T4 pointing at it. The object's +88, +92 and byte +6
/// are written, and so are +88 and +92 of records in the table. Scratch registers V0, V1, A0 to A3
/// and T0 to T4 are overwritten.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010A300(CpuContext c, IMemory m)
{
    PSMemory e = (PSMemory)m;
    // T4 keeps the object base for the whole call, because A0 is reused as scratch right after
    // this.
    c.T4 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 4, c.T4); }
    // T2 is the slot index i, counting 0 to 3.
    c.T2 = 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    var v0_0 = c.V0;
    // T3 is the record table base; every record address below is T3 plus 180 times an index.
    c.T3 = c.V0 - 22456u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)-22456, c.T3, v0_0); }
    // T1 walks the slot array 4 bytes per step, so T1+116 is always slot i's index word.
    c.T1 = c.T4;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 12, c.T1); }
    // Set when the loop ends at an anchor slot, so the T1 step after the loop is skipped.
    bool skipAdvance = false;
    while (true)
    {
        // Each loop pass polls interrupts first, so pending interrupts are serviced during long
        // walks.
        Interrupts.Poll(c, m);
        c.A0 = e.ReadU32(c.T1 + 116u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1 + 116u, c.A0); }
        var a0_0 = c.A0;
        // Index times 180 is built as ((3k << 4) - 3k) << 2; for k = 2: 6, then 96, then 90, then
        // 360.
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, a0_0); }
        var v0_1 = c.V0;
        var a0_1 = c.A0;
        c.V0 = v0_1 + a0_1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, v0_1, a0_1); }
        var v0_2 = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, v0_2); }
        var v1_0 = c.V1;
        var v0_3 = c.V0;
        c.V1 = v1_0 - v0_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, v1_0, v0_3); }
        var v1_1 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v1_1); }
        var v1_2 = c.V1;
        var t3_0 = c.T3;
        c.A2 = v1_2 + t3_0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 11, c.A2, v1_2, t3_0); }
        // Bit 0x80 of the record's +144 word marks the slot as the anchor.
        c.V0 = e.ReadU32(c.A2 + 144u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 144u, c.V0); }
        var v0_4 = c.V0;
        c.V0 = c.V0 & 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)128, c.V0, v0_4); }
        // Not an anchor: the A3 value is not read on this path, and control drops to the slot
        // advance at the bottom.
        if (c.V0 == 0)
        {
            var t2_0 = c.T2;
            c.A3 = c.T2 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 10, (short)-1, c.A3, t2_0); }
        }
        else
        {
            var t2_1 = c.T2;
            c.A3 = c.T2 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 10, (short)-1, c.A3, t2_1); }
            // A1 starts as the anchor's +88 and becomes the running position for the backward
            // pass.
            c.A1 = e.ReadU32(c.A2 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A2 + 88u, c.A1); }
            // For i = 0 there are no earlier slots, so the backward pass is skipped.
            if ((int)c.A3 < 0)
            {
                var a3_0 = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 2, c.V0, a3_0); }
            }
            else
            {
                var a3_1 = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 2, c.V0, a3_1); }
                var v0_5 = c.V0;
                var t4_0 = c.T4;
                // T0 points at slot i-1's index word less 116, so T0+116 reads that index.
                c.T0 = v0_5 + t4_0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 12, c.T0, v0_5, t4_0); }
                // Walks slots i-1 down to 0, subtracting each record's +96 from the running value
                // and storing the result into that record's +88. For example, with the anchor's
                // +88 at 100 and slot i-1's +96 at 30, slot i-1 gets 70.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = e.ReadU32(c.T0 + 116u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T0 + 116u, c.A0); }
                    var t0_0 = c.T0;
                    // T0 and A3 both step back one slot before the test at the loop end, so A3
                    // going negative means slot 0 was just handled.
                    c.T0 = c.T0 - 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)-4, c.T0, t0_0); }
                    var a3_2 = c.A3;
                    c.A3 = c.A3 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)-1, c.A3, a3_2); }
                    var a0_2 = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, a0_2); }
                    var v1_3 = c.V1;
                    var a0_3 = c.A0;
                    c.V1 = v1_3 + a0_3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, v1_3, a0_3); }
                    var v1_4 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, v1_4); }
                    var v0_6 = c.V0;
                    var v1_5 = c.V1;
                    c.V0 = v0_6 - v1_5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v0_6, v1_5); }
                    var v0_7 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0_7); }
                    var v0_8 = c.V0;
                    var t3_1 = c.T3;
                    c.A2 = v0_8 + t3_1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 11, c.A2, v0_8, t3_1); }
                    c.V1 = e.ReadU32(c.A2 + 96u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 96u, c.V1); }
                    c.V0 = e.ReadU32(c.A2 + 92u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 92u, c.V0); }
                    c.A0 = e.ReadU32(c.A2 + 100u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 100u, c.A0); }
                    var a1_0 = c.A1;
                    var v1_6 = c.V1;
                    c.A1 = a1_0 - v1_6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 3, c.A1, a1_0, v1_6); }
                    var v0_9 = c.V0;
                    var a0_4 = c.A0;
                    // Each earlier record's +92 is also reduced by its own +100.
                    c.V0 = v0_9 - a0_4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, v0_9, a0_4); }
                    e.WriteU32(c.A2 + 88u, c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A2 + 88u, c.A1); }
                    // On the last slot the loop exits before the +92 store, so the store after the
                    // loop makes that record's +92 update too.
                    if ((int)c.A3 < 0) break;
                    e.WriteU32(c.A2 + 92u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 92u, c.V0); }
                }
                e.WriteU32(c.A2 + 92u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 92u, c.V0); }
                // The backward pass used A0 for other indices, so the anchor slot's index is read
                // again from T1+116.
                c.A0 = e.ReadU32(c.T1 + 116u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1 + 116u, c.A0); }
            }
            var a0_5 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, a0_5); }
            var v1_7 = c.V1;
            var a0_6 = c.A0;
            c.V1 = v1_7 + a0_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, v1_7, a0_6); }
            var v1_8 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, v1_8); }
            var v0_10 = c.V0;
            var v1_9 = c.V1;
            c.V0 = v0_10 - v1_9;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v0_10, v1_9); }
            var v0_11 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0_11); }
            var v0_12 = c.V0;
            var t3_2 = c.T3;
            // A2 is the anchor record again; A1 is reloaded from its +88 because the backward pass
            // changed A1.
            c.A2 = v0_12 + t3_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 11, c.A2, v0_12, t3_2); }
            c.A1 = e.ReadU32(c.A2 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A2 + 88u, c.A1); }
            c.A0 = e.ReadU32(c.A2 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 96u, c.A0); }
            c.V0 = e.ReadU32(c.A2 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 92u, c.V0); }
            c.V1 = e.ReadU32(c.A2 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 100u, c.V1); }
            var v0_13 = c.V0;
            var v1_10 = c.V1;
            // The anchor's own +92 is reduced by its +100, the same as the earlier slots.
            c.V0 = v0_13 - v1_10;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v0_13, v1_10); }
            e.WriteU32(c.A2 + 92u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 92u, c.V0); }
            c.V0 = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // If the anchor is slot 3 there are no later slots, so the outer loop ends here. The
            // sum put in A1 is not stored.
            if (c.T2 == c.V0)
            {
                var a1_1 = c.A1;
                var a0_7 = c.A0;
                // Running position for slot i+1: the anchor's +88 plus its +96.
                c.A1 = a1_1 + a0_7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, a1_1, a0_7); }
                skipAdvance = true;
                break;
            }
            var a1_2 = c.A1;
            var a0_8 = c.A0;
            c.A1 = a1_2 + a0_8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, a1_2, a0_8); }
            var t2_2 = c.T2;
            c.A3 = c.T2 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 10, (short)1, c.A3, t2_2); }
            var a3_3 = c.A3;
            // A3 is i+1 and i is at most 2 on this path, so A3 is at most 3 and the forward walk
            // runs.
            c.V0 = (int)c.A3 < 4 ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, (short)4, c.V0, a3_3); }
            if (c.V0 == 0)
            {
                var a3_4 = c.A3;
                c.V0 = c.A3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 2, c.V0, a3_4); }
                skipAdvance = true;
                break;
            }
            var a3_5 = c.A3;
            c.V0 = c.A3 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 2, c.V0, a3_5); }
            var v0_14 = c.V0;
            var t4_1 = c.T4;
            // T0 points at slot i+1's index word less 116.
            c.T0 = v0_14 + t4_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 12, c.T0, v0_14, t4_1); }
            // Walks slots i+1 to 3. Each record's +88 gets the running value, and then that
            // record's +96 is added for the next slot. For example, position 130 and +96 of 20
            // give the following slot 150.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = e.ReadU32(c.T0 + 116u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T0 + 116u, c.A0); }
                var t0_1 = c.T0;
                c.T0 = c.T0 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)4, c.T0, t0_1); }
                var a0_9 = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, a0_9); }
                var v1_11 = c.V1;
                var a0_10 = c.A0;
                c.V1 = v1_11 + a0_10;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, v1_11, a0_10); }
                var v1_12 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, v1_12); }
                var v0_15 = c.V0;
                var v1_13 = c.V1;
                c.V0 = v0_15 - v1_13;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, v0_15, v1_13); }
                var v0_16 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0_16); }
                var v0_17 = c.V0;
                var t3_3 = c.T3;
                c.A2 = v0_17 + t3_3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 11, c.A2, v0_17, t3_3); }
                c.A0 = e.ReadU32(c.A2 + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 96u, c.A0); }
                c.V0 = e.ReadU32(c.A2 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 92u, c.V0); }
                c.V1 = e.ReadU32(c.A2 + 100u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 100u, c.V1); }
                var a3_6 = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, a3_6); }
                // The store uses A1 from before this record's +96 is added, so a record's +88 is
                // its start and not its end.
                e.WriteU32(c.A2 + 88u, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A2 + 88u, c.A1); }
                var v0_18 = c.V0;
                var v1_14 = c.V1;
                // Later records' +92 is increased by their +100, where earlier records and the
                // anchor had it subtracted.
                c.V0 = v0_18 + v1_14;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v0_18, v1_14); }
                e.WriteU32(c.A2 + 92u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 92u, c.V0); }
                var a3_7 = c.A3;
                c.V0 = (int)c.A3 < 4 ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, (short)4, c.V0, a3_7); }
                // A3 reaching 4 means slot 3 was just stored; the final addition after the loop is
                // not stored anywhere.
                if (c.V0 == 0) break;
                var a1_3 = c.A1;
                var a0_11 = c.A0;
                c.A1 = a1_3 + a0_11;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, a1_3, a0_11); }
            }
            var a1_4 = c.A1;
            var a0_12 = c.A0;
            c.A1 = a1_4 + a0_12;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, a1_4, a0_12); }
            skipAdvance = true;
            break;
        }
        var t2_3 = c.T2;
        // Moves to the next slot; after slot 3 with no anchor found, the loop ends and no record
        // has been changed.
        c.T2 = c.T2 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)1, c.T2, t2_3); }
        var t2_4 = c.T2;
        c.V0 = (int)c.T2 < 4 ? 1u : 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 10, (short)4, c.V0, t2_4); }
        if (c.V0 == 0) break;
        var t1_0 = c.T1;
        c.T1 = c.T1 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)4, c.T1, t1_0); }
    }
    // T1 only advances here when no anchor was found.
    if (!skipAdvance)
    {
        var t1_1 = c.T1;
        c.T1 = c.T1 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)4, c.T1, t1_1); }
    }
    // Slot 0's index is read again because the table values may have changed above; the record
    // address is then rebuilt the same way with index times 180.
    c.A0 = e.ReadU32(c.T4 + 116u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T4 + 116u, c.A0); }
    var a0_13 = c.A0;
    c.V0 = c.A0 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, a0_13); }
    var v0_19 = c.V0;
    var a0_14 = c.A0;
    c.V0 = v0_19 + a0_14;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, v0_19, a0_14); }
    var v0_20 = c.V0;
    c.V1 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, v0_20); }
    var v1_15 = c.V1;
    var v0_21 = c.V0;
    c.V1 = v1_15 - v0_21;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, v1_15, v0_21); }
    var v1_16 = c.V1;
    c.V1 = c.V1 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v1_16); }
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    var v0_22 = c.V0;
    c.V0 = c.V0 - 22456u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, v0_22); }
    var v1_17 = c.V1;
    var v0_23 = c.V0;
    c.A2 = v1_17 + v0_23;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 2, c.A2, v1_17, v0_23); }
    // Slot 0's record +88 and +92 are copied into the object's +88 and +92.
    c.V0 = e.ReadU32(c.A2 + 88u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 88u, c.V0); }
    e.WriteU32(c.T4 + 88u, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4 + 88u, c.V0); }
    c.V0 = e.ReadU32(c.A2 + 92u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 92u, c.V0); }
    e.WriteU32(c.T4 + 92u, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T4 + 92u, c.V0); }
    // Bit 0x10 of slot 0's +144 word decides the byte at object +6: 1 when set, 0 when clear.
    c.V0 = e.ReadU32(c.A2 + 144u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 144u, c.V0); }
    var v0_24 = c.V0;
    c.V0 = c.V0 & 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16, c.V0, v0_24); }
    if (c.V0 == 0)
    {
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }
    else
    {
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.T4 + 6u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T4 + 6u, c.V0); }
        return;
    }
    e.WriteU8(c.T4 + 6u, (byte)0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.T4 + 6u, 0u); }
}
    }
}
