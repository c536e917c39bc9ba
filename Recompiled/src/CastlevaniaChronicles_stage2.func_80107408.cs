/*
 * Updates the object at S1 in four stages. First, when the low 16 bits of the incoming V0 are
 * below 32, a countdown at S1+152 is stepped; each time it runs out, the flag at S1+116 toggles,
 * and turning it on calls func_80015C88 with 9. Next, a state byte at S1+6 is switched with a
 * 20-unit dead band against a global word. Then a chain of indices starting at the byte at S1+8 is
 * followed through a table of 180-byte records into stack slots. Those records are walked back
 * from the far end, adding scaled offsets from +120/+124 into positions at +88/+92, with S1 last.
 * Finally func_80106F40 and func_80107068 run on S1 and the saved registers are restored.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using static Recompiled.CastlevaniaChronicles_main;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107408_stage2(CpuContext c, IMemory m) {
        // e supplies the PSMemory read and write methods, while m is still what gets passed to
        // callees and Poll; the cast throws if m is not a PSMemory.
        PSMemory e = (PSMemory) m;
        // These locals only hold values from before an operation, so they can be handed to the
        // tracker calls.
        uint v0;
        uint at;
        uint a3;
        uint t0;
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        uint t5;
        uint t6;
        uint t7;
        uint t8;
        uint t9;
        
        // at keeps the countdown address S1+152 for the load, the stores and the tracker calls
        // below.
        at = unchecked(c.S1 + 152);
        {
            var _temp_v0 = c.V0;
            c.V0 = c.V0 & 65535;
            if (CpuTracking) Andi(2, 2, 65535, unchecked((uint)c.V0), (uint)_temp_v0);
        }
        {
            var _temp_v0 = c.V0;
            // The compare is unsigned and follows the mask, so only values 0–31 in the low half
            // enter the countdown; for example, incoming 0x10005 masks to 5 and enters, while 40
            // skips it.
            c.V0 = (c.V0 < 32u) ? 1u : 0u;
            if (CpuTracking) Sltiu(2, 2, 32, unchecked((uint)c.V0), (uint)_temp_v0);
        }
        if (c.V0 == 0) {
            // Both paths leave the same upper-half constant in V0, and the global load below reads
            // at that constant minus 22520.
            c.V0 = 2147876864u;
            if (CpuTracking) Lui(2, unchecked((uint)c.V0));
        } else {
            c.V0 = 2147876864u;
            if (CpuTracking) Lui(2, unchecked((uint)c.V0));
            c.V0 = e.ReadU32((uint) (at + 0));
            if (CpuTracking) Lw(2, at, unchecked((uint)c.V0));
            v0 = (uint) c.V0;
            // A stored 0 becomes 0xFFFFFFFF here and is written back as nonzero, so only a count
            // that lands exactly on zero reloads.
            c.V0 = (c.V0 - 1);
            if (CpuTracking) Addi(2, 2, unchecked((short)-1), unchecked((uint)c.V0), (uint)v0);
            if (c.V0 != 0) {
                e.WriteU32((uint) (at + 0), (uint) c.V0);
                if (CpuTracking) Sw(2, at, unchecked((uint)c.V0));
            } else {
                e.WriteU32((uint) (at + 0), (uint) c.V0);
                if (CpuTracking) Sw(2, at, unchecked((uint)c.V0));
                // On expiry, the flag word at S1+116 decides which way it toggles, and the
                // countdown is reloaded with 8 on both paths.
                c.V1 = e.ReadU32((uint) (c.S1 + 116));
                if (CpuTracking) Lw(3, unchecked((uint)(c.S1 + 116)), unchecked((uint)c.V1));
                c.V0 = 8;
                if (CpuTracking) Const(2, unchecked((uint)c.V0));
                // If the flag was set, it is cleared with no call.
                if (c.V1 != 0) {
                    e.WriteU32((uint) (c.S1 + 152), (uint) c.V0);
                    if (CpuTracking) Sw(2, at, unchecked((uint)c.V0));
                    e.WriteU32((uint) (c.S1 + 116), 0);
                    if (CpuTracking) Sw(0, unchecked((uint)(c.S1 + 116)), 0);
                } else {
                    // If the flag was clear, it is set to 1 and func_80015C88 is called with A0 =
                    // 9. The call therefore happens on every second expiry, which is every 16
                    // countdown steps after a reload.
                    e.WriteU32((uint) (c.S1 + 152), (uint) c.V0);
                    if (CpuTracking) Sw(2, at, unchecked((uint)c.V0));
                    c.V0 = 1;
                    if (CpuTracking) Const(2, unchecked((uint)c.V0));
                    e.WriteU32((uint) (c.S1 + 116), (uint) c.V0);
                    if (CpuTracking) Sw(2, unchecked((uint)(c.S1 + 116)), unchecked((uint)c.V0));
                    c.A0 = 9;
                    if (CpuTracking) Const(4, unchecked((uint)c.A0));
                    // RA holds the return address a MIPS jal at this point would leave, since
                    // callees see the same register file.
                    c.RA = 2148561996;
                    if (CpuTracking) Const(31, unchecked((uint)c.RA));
                    func_80015C88(c, m);
                }
            }
            // V0 is loaded with the constant again because the call above may have replaced it.
            c.V0 = 2147876864u;
            if (CpuTracking) Lui(2, unchecked((uint)c.V0));
        }
        // S1+6 is a 0/1 state byte that is switched with hysteresis against the global word loaded
        // into A0.
        c.V1 = e.ReadU8((uint) (c.S1 + 6));
        if (CpuTracking) Invalidate(3);
        c.A0 = e.ReadU32((uint) (c.V0 - 22520));
        if (CpuTracking) Lw(4, unchecked((uint)(c.V0 - 22520)), unchecked((uint)c.A0));
        // State 0 turns into 1 only when the field at +88 plus 20 is signed-less than the global.
        // With a global of 100, a field of 79 gives 99 < 100 and switches.
        if (c.V1 == 0) {
            c.V0 = e.ReadU32((uint) (c.S1 + 88));
            if (CpuTracking) Lw(2, unchecked((uint)(c.S1 + 88)), unchecked((uint)c.V0));
            v0 = (uint) c.V0;
            c.V0 = (c.V0 + 20);
            if (CpuTracking) Addi(2, 2, unchecked((short)20), unchecked((uint)c.V0), (uint)v0);
            {
                var _temp_v0 = c.V0;
                var _temp_a0 = c.A0;
                c.V0 = ((int)_temp_v0 < (int)_temp_a0) ? 1u : 0u;
                if (CpuTracking) Slt(2, 2, 4, unchecked((uint)c.V0), (uint)_temp_v0, (uint)_temp_a0);
            }
            if (c.V0 == 0) {
                c.V0 = 1;
                if (CpuTracking) Const(2, unchecked((uint)c.V0));
            } else {
                c.V0 = 1;
                if (CpuTracking) Const(2, unchecked((uint)c.V0));
                e.WriteU8((uint) (c.S1 + 6), (byte) c.V0);
                if (CpuTracking) InvalidateMem(unchecked((uint)(c.S1 + 6)), unchecked((uint)c.V0));
            }
            t3 = (uint) c.SP;
            // A1 = SP+32 is the base of the six word slots filled by the chain walk, and both
            // branches set it.
            c.A1 = (uint) (c.SP + 32);
            if (CpuTracking) Addi(5, 29, unchecked((short)32), unchecked((uint)c.A1), (uint)t3);
        } else {
            // State 1 returns to 0 only when the global is below the field minus 20. With a global
            // of 100, a field of 121 gives 101 and clears, while 110 gives 90 and keeps state 1,
            // so fields within 20 of the global never flip it.
            c.V0 = e.ReadU32((uint) (c.S1 + 88));
            if (CpuTracking) Lw(2, unchecked((uint)(c.S1 + 88)), unchecked((uint)c.V0));
            a3 = (uint) c.V0;
            c.V0 = (c.V0 - 20);
            if (CpuTracking) Addi(2, 2, unchecked((short)-20), unchecked((uint)c.V0), (uint)a3);
            {
                var _temp_a0 = c.A0;
                var _temp_v0 = c.V0;
                c.V0 = ((int)_temp_a0 < (int)_temp_v0) ? 1u : 0u;
                if (CpuTracking) Slt(2, 4, 2, unchecked((uint)c.V0), (uint)_temp_a0, (uint)_temp_v0);
            }
            t0 = (uint) c.SP;
            c.A1 = (uint) (c.SP + 32);
            if (CpuTracking) Addi(5, 29, unchecked((short)32), unchecked((uint)c.A1), (uint)t0);
            if (c.V0 != 0) {
                e.WriteU8((uint) (c.S1 + 6), (byte) 0);
                if (CpuTracking) InvalidateMem(unchecked((uint)(c.S1 + 6)), 0);
            }
        }
        c.A0 = 0;
        if (CpuTracking) Move(4, 0, unchecked((uint)c.A0));
        c.V1 = 2147876864u;
        if (CpuTracking) Lui(3, unchecked((uint)c.V1));
        // A3 and T0 are the running sums for the +88 and +92 outputs, seeded from S1+104 and
        // S1+108. T1, read from S1+140, is the scale applied to every offset.
        c.A3 = e.ReadU32((uint) (c.S1 + 104));
        if (CpuTracking) Lw(7, unchecked((uint)(c.S1 + 104)), unchecked((uint)c.A3));
        c.T0 = e.ReadU32((uint) (c.S1 + 108));
        if (CpuTracking) Lw(8, unchecked((uint)(c.S1 + 108)), unchecked((uint)c.T0));
        c.T1 = e.ReadU32((uint) (c.S1 + 140));
        if (CpuTracking) Lw(9, unchecked((uint)(c.S1 + 140)), unchecked((uint)c.T1));
        c.V0 = e.ReadU8((uint) (c.S1 + 8));
        if (CpuTracking) Invalidate(2);
        {
            var _temp_v1 = c.V1;
            // A2 is the constant minus 22456, the base of the 180-byte record table that the slot
            // values index.
            c.A2 = (uint) (c.V1 - 22456);
            if (CpuTracking) Addi(6, 3, unchecked((short)-22456), unchecked((uint)c.A2), (uint)_temp_v1);
        }
        // Slot 0 receives the index byte at S1+8, which is where the chain starts.
        e.WriteU32((uint) (c.SP + 32), (uint) c.V0);
        if (CpuTracking) Sw(2, unchecked((uint)(c.SP + 32)), unchecked((uint)c.V0));
        t8 = (uint) c.A0;
        c.V0 = (uint) (c.A0 << 2);
        if (CpuTracking) Sll(2, 4, 2, unchecked((uint)c.V0), (uint)t8);
        // Each pass reads slot A0, finds the record at table + slot*180, and stores that record's
        // byte at +8 into slot A0+1. A0 runs from 0 to 4, so slots 1–5 are filled in five passes.
        while (true) {
            Poll(c, m);
            {
                var _temp_A1 = c.A1;
                var _temp_v0 = c.V0;
                c.V0 = _temp_A1 + _temp_v0;
                if (CpuTracking) Add(2, 5, 2, unchecked((uint)c.V0), (uint)_temp_A1, (uint)_temp_v0);
            }
            t9 = (uint) c.A0;
            c.V1 = (uint) (c.A0 + 1);
            if (CpuTracking) Addi(3, 4, unchecked((short)1), unchecked((uint)c.V1), (uint)t9);
            var _address = (uint) (c.V0 + 0);
            c.V0 = e.ReadU32(_address);
            if (CpuTracking) Lw(2, _address, unchecked((uint)c.V0));
            c.A0 = c.V1;
            if (CpuTracking) Move(4, 3, unchecked((uint)c.A0));
            {
                var _temp_v0 = c.V0;
                // This is a shift-and-add multiply: x*3, then times 16 minus itself gives x*45,
                // then <<2 gives x*180. For example, index 2 yields byte offset 360.
                c.V1 = (uint) (c.V0 << 1);
                if (CpuTracking) Sll(3, 2, 1, unchecked((uint)c.V1), (uint)_temp_v0);
                t0 = (uint) c.V1;
                t1 = (uint) c.V0;
                c.V1 = (uint) (t0 + t1);
                if (CpuTracking) Add(3, 3, 2, unchecked((uint)c.V1), (uint)t0, (uint)t1);
                t2 = (uint) c.V1;
                c.V0 = (uint) (c.V1 << 4);
                if (CpuTracking) Sll(2, 3, 4, unchecked((uint)c.V0), (uint)t2);
                t3 = (uint) c.V0;
                t4 = (uint) c.V1;
                c.V0 = (uint) (t3 - t4);
                if (CpuTracking) Sub(2, 2, 3, unchecked((uint)c.V0), (uint)t3, (uint)t4);
                t5 = (uint) c.V0;
                c.V0 = (uint) (c.V0 << 2);
                if (CpuTracking) Sll(2, 2, 2, unchecked((uint)c.V0), (uint)t5);
            }
            {
                t6 = (uint) c.V0;
                t7 = (uint) c.A2;
                c.V1 = (uint) (t6 + t7);
                if (CpuTracking) Add(3, 2, 6, unchecked((uint)c.V1), (uint)t6, (uint)t7);
            }
            t8 = (uint) c.A0;
            c.V0 = (uint) (c.A0 << 2);
            if (CpuTracking) Sll(2, 4, 2, unchecked((uint)c.V0), (uint)t8);
            c.V1 = e.ReadU8((uint) (c.V1 + 8));
            if (CpuTracking) Invalidate(3);
            {
                var _temp_A1 = c.A1;
                var _temp_v0 = c.V0;
                c.V0 = _temp_A1 + _temp_v0;
                if (CpuTracking) Add(2, 5, 2, unchecked((uint)c.V0), (uint)_temp_A1, (uint)_temp_v0);
            }
            e.WriteU32((uint) (c.V0 + 0), (uint) c.V1);
            if (CpuTracking) Sw(3, unchecked((uint)(c.V0 + 0)), unchecked((uint)c.V1));
            t9 = (uint) c.A0;
            // The signed test uses the incremented A0, so when A0 reaches 5, slot 5 has just been
            // written and the loop ends.
            c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
            if (CpuTracking) Slti(2, 4, unchecked((short)5), unchecked((uint)c.V0), (uint)t9);
            if (c.V0 == 0) break;
            t9 = (uint) c.A0;
            c.V0 = (uint) (c.A0 << 2);
            if (CpuTracking) Sll(2, 4, 2, unchecked((uint)c.V0), (uint)t9);
        }
        t9 = (uint) c.A0;
        c.V0 = (uint) (c.A0 << 2);
        if (CpuTracking) Sll(2, 4, 2, unchecked((uint)c.V0), (uint)t9);
        // The second walk runs backwards from slot 4 (A2 = SP+48) to slot 0, counted by A0 from 4
        // down to -1, so slot 5 is never read.
        c.A0 = 4;
        if (CpuTracking) Const(4, unchecked((uint)c.A0));
        c.V0 = 2147876864u;
        if (CpuTracking) Lui(2, unchecked((uint)c.V0));
        {
            var _temp_v0 = c.V0;
            c.T2 = (uint) (c.V0 - 22456);
            if (CpuTracking) Addi(10, 2, unchecked((short)-22456), unchecked((uint)c.T2), (uint)_temp_v0);
        }
        {
            var _temp_A1 = c.A1;
            c.A2 = (uint) (c.A1 + 16);
            if (CpuTracking) Addi(6, 5, unchecked((short)16), unchecked((uint)c.A2), (uint)_temp_A1);
        }
        while (true) {
            Poll(c, m);
            // Indexing is the same *180 as before, but the table base is now in T2 because A2
            // holds the slot pointer.
            c.V0 = e.ReadU32((uint) (c.A2 + 0));
            if (CpuTracking) Lw(2, c.A2, unchecked((uint)c.V0));
            {
                var _temp_v0 = c.V0;
                c.V1 = (uint) (c.V0 << 1);
                if (CpuTracking) Sll(3, 2, 1, unchecked((uint)c.V1), (uint)_temp_v0);
                t1 = (uint) c.V1;
                t2 = (uint) c.V0;
                c.V1 = (uint) (t1 + t2);
                if (CpuTracking) Add(3, 3, 2, unchecked((uint)c.V1), (uint)t1, (uint)t2);
                t3 = (uint) c.V1;
                c.V0 = (uint) (c.V1 << 4);
                if (CpuTracking) Sll(2, 3, 4, unchecked((uint)c.V0), (uint)t3);
                t4 = (uint) c.V0;
                t5 = (uint) c.V1;
                c.V0 = (uint) (t4 - t5);
                if (CpuTracking) Sub(2, 2, 3, unchecked((uint)c.V0), (uint)t4, (uint)t5);
                t6 = (uint) c.V0;
                c.V0 = (uint) (c.V0 << 2);
                if (CpuTracking) Sll(2, 2, 2, unchecked((uint)c.V0), (uint)t6);
                t7 = (uint) c.V0;
                t8 = (uint) c.T2;
                c.V1 = (uint) (t7 + t8);
                if (CpuTracking) Add(3, 2, 10, unchecked((uint)c.V1), (uint)t7, (uint)t8);
            }
            c.V0 = e.ReadU32((uint) (c.V1 + 120));
            if (CpuTracking) Lw(2, unchecked((uint)(c.V1 + 120)), unchecked((uint)c.V0));
            {
                var _temp_v0 = c.V0;
                var _temp_T1 = c.T1;
                // This is the signed 64-bit product of the record's +120 word and the scale T1.
                // Only LO is used afterwards, so the top 32 bits are dropped.
                long temp_hilo2 = (long)(int)_temp_v0 * (long)(int)_temp_T1;
                c.LO = (uint)temp_hilo2;
                c.HI = (uint)(temp_hilo2 >> 32);
                if (CpuTracking) Mult(2, 9, unchecked((uint)c.HI), unchecked((uint)c.LO), (uint)_temp_v0, (uint)_temp_T1, true);
            }
            c.T4 = c.LO;
            // The +120 product is copied to T4 before the next multiply overwrites LO, which then
            // holds the +124 product for A1 below.
            if (CpuTracking) Mflo(12, unchecked((uint)c.T4), unchecked((uint)c.LO));
            c.V0 = e.ReadU32((uint) (c.V1 + 124));
            if (CpuTracking) Lw(2, unchecked((uint)(c.V1 + 124)), unchecked((uint)c.V0));
            {
                var _temp_v0 = c.V0;
                var _temp_T1 = c.T1;
                long temp_hilo3 = (long)(int)_temp_v0 * (long)(int)_temp_T1;
                c.LO = (uint)temp_hilo3;
                c.HI = (uint)(temp_hilo3 >> 32);
                if (CpuTracking) Mult(2, 9, unchecked((uint)c.HI), unchecked((uint)c.LO), (uint)_temp_v0, (uint)_temp_T1, true);
            }
            t0 = c.A2;
            c.A2 = (uint) (c.A2 - 4);
            if (CpuTracking) Addi(6, 6, unchecked((short)-4), unchecked((uint)c.A2), (uint)t0);
            t1 = (uint) c.A0;
            c.A0 = (uint) (c.A0 - 1);
            if (CpuTracking) Addi(4, 4, unchecked((short)-1), unchecked((uint)c.A0), (uint)t1);
            t2 = (uint) c.T4;
            // The arithmetic shift divides by 16, rounding toward minus infinity. With T1 = 16 and
            // a +120 value of 5 the step adds 5, while -3 with T1 = 8 gives -24 >> 4 = -2.
            c.V0 = (uint) ((int)c.T4 >> 4);
            if (CpuTracking) Sra(2, 12, 4, unchecked((uint)c.V0), (uint)t2);
            {
                var _temp_A3 = c.A3;
                var _temp_v0 = c.V0;
                c.A3 = (uint) (_temp_A3 + _temp_v0);
                if (CpuTracking) Add(7, 7, 2, unchecked((uint)c.A3), (uint)_temp_A3, (uint)_temp_v0);
            }
            // Each record's +88 becomes the running sum, so a record nearer slot 0 includes the
            // offsets of every record further along the chain.
            e.WriteU32((uint) (c.V1 + 88), (uint) c.A3);
            if (CpuTracking) Sw(7, unchecked((uint)(c.V1 + 88)), unchecked((uint)c.A3));
            c.A1 = c.LO;
            if (CpuTracking) Mflo(5, unchecked((uint)c.A1), unchecked((uint)c.LO));
            t4 = (uint) c.A1;
            c.V0 = (uint) ((int)c.A1 >> 4);
            if (CpuTracking) Sra(2, 5, 4, unchecked((uint)c.V0), (uint)t4);
            {
                var _temp_T0 = c.T0;
                var _temp_v0 = c.V0;
                c.T0 = (uint) (_temp_T0 + _temp_v0);
                if (CpuTracking) Add(8, 8, 2, unchecked((uint)c.T0), (uint)_temp_T0, (uint)_temp_v0);
            }
            // The break comes after the slot-0 record's T0 sum is formed but before its store, so
            // that store is done after the loop, with V1 still pointing at that record.
            if ((int)c.A0 < 0) break;
            e.WriteU32((uint) (c.V1 + 92), (uint) c.T0);
            if (CpuTracking) Sw(8, unchecked((uint)(c.V1 + 92)), unchecked((uint)c.T0));
        }
        e.WriteU32((uint) (c.V1 + 92), (uint) c.T0);
        if (CpuTracking) Sw(8, unchecked((uint)(c.V1 + 92)), unchecked((uint)c.T0));
        // S1 comes last: its own +120/+124 offsets, scaled the same way, are added to the sums
        // from all five records and written to S1+88 and S1+92.
        c.V0 = e.ReadU32((uint) (c.S1 + 120));
        if (CpuTracking) Lw(2, unchecked((uint)(c.S1 + 120)), unchecked((uint)c.V0));
        {
            var _temp_v0 = c.V0;
            var _temp_T1 = c.T1;
            long temp_hilo = (long)(int)_temp_v0 * (long)(int)_temp_T1;
            c.LO = (uint)temp_hilo;
            c.HI = (uint)(temp_hilo >> 32);
            if (CpuTracking) Mult(2, 9, unchecked((uint)c.HI), unchecked((uint)c.LO), (uint)_temp_v0, (uint)_temp_T1, true);
        }
        c.T2 = c.LO;
        if (CpuTracking) Mflo(10, unchecked((uint)c.T2), unchecked((uint)c.LO));
        c.V0 = e.ReadU32((uint) (c.S1 + 124));
        if (CpuTracking) Lw(2, unchecked((uint)(c.S1 + 124)), unchecked((uint)c.V0));
        {
            var _temp_v0 = c.V0;
            var _temp_T1 = c.T1;
            long temp_hilo_1 = (long)(int)_temp_v0 * (long)(int)_temp_T1;
            c.LO = (uint)temp_hilo_1;
            c.HI = (uint)(temp_hilo_1 >> 32);
            if (CpuTracking) Mult(2, 9, unchecked((uint)c.HI), unchecked((uint)c.LO), (uint)_temp_v0, (uint)_temp_T1, true);
        }
        c.A0 = (uint) c.S1;
        if (CpuTracking) Move(4, 17, unchecked((uint)c.A0));
        {
            var _temp_T2 = c.T2;
            c.V0 = (uint) ((int)c.T2 >> 4);
            if (CpuTracking) Sra(2, 10, 4, unchecked((uint)c.V0), (uint)_temp_T2);
            t0 = (uint) c.A3;
            t1 = (uint) c.V0;
            c.A3 = (uint) (t0 + t1);
            if (CpuTracking) Add(7, 7, 2, unchecked((uint)c.A3), (uint)t0, (uint)t1);
        }
        e.WriteU32((uint) (c.S1 + 88), (uint) c.A3);
        if (CpuTracking) Sw(7, unchecked((uint)(c.S1 + 88)), unchecked((uint)c.A3));
        c.V1 = (uint) c.LO;
        if (CpuTracking) Mflo(3, unchecked((uint)c.V1), unchecked((uint)c.LO));
        t2 = (uint) c.V1;
        c.V0 = (uint) ((int)c.V1 >> 4);
        if (CpuTracking) Sra(2, 3, 4, unchecked((uint)c.V0), (uint)t2);
        {
            var _temp_T0 = c.T0;
            var _temp_v0 = c.V0;
            c.T0 = (uint) (_temp_T0 + _temp_v0);
            if (CpuTracking) Add(8, 8, 2, unchecked((uint)c.T0), (uint)_temp_T0, (uint)_temp_v0);
        }
        e.WriteU32((uint) (c.S1 + 92), (uint) c.T0);
        if (CpuTracking) Sw(8, unchecked((uint)(c.S1 + 92)), unchecked((uint)c.T0));
        c.RA = 2148562764;
        if (CpuTracking) Const(31, unchecked((uint)c.RA));
        // Both calls receive S1 in A0 after its +88/+92 have been updated. A0 is set again before
        // the second call because the first may change it.
        func_80106F40(c, m);
        c.A0 = (uint) c.S1;
        if (CpuTracking) Move(4, 17, unchecked((uint)c.A0));
        c.RA = 2148562772;
        if (CpuTracking) Const(31, unchecked((uint)c.RA));
        func_80107068(c, m);
        // RA and S0–S3 are restored from their frame slots and the 80-byte frame is released. This
        // must follow both calls, since they take S1 in A0 and the slots at SP+32 lie inside this
        // frame.
        c.RA = e.ReadU32((uint) (c.SP + 72));
        if (CpuTracking) Lw(31, unchecked((uint)(c.SP + 72)), unchecked((uint)c.RA));
        c.S3 = e.ReadU32((uint) (c.SP + 68));
        if (CpuTracking) Lw(19, unchecked((uint)(c.SP + 68)), unchecked((uint)c.S3));
        c.S2 = e.ReadU32((uint) (c.SP + 64));
        if (CpuTracking) Lw(18, unchecked((uint)(c.SP + 64)), unchecked((uint)c.S2));
        c.S1 = e.ReadU32((uint) (c.SP + 60));
        if (CpuTracking) Lw(17, unchecked((uint)(c.SP + 60)), unchecked((uint)c.S1));
        c.S0 = e.ReadU32((uint) (c.SP + 56));
        if (CpuTracking) Lw(16, unchecked((uint)(c.SP + 56)), unchecked((uint)c.S0));
        t9 = (uint) c.SP;
        c.SP = (uint) (c.SP + 80);
        if (CpuTracking) Addi(29, 29, unchecked((short)80), unchecked((uint)c.SP), (uint)t9);
    }
}
