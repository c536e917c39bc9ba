using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Interrupts = RecompOne.Runtime.Interrupts;
using Dispatcher = RecompOne.Runtime.Dispatch.Dispatcher;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Walks link pairs (i, i+1) from the index in t3. t4 points at 8-byte link entries and t5
        /// at 180-byte records. Each pass adds record words 0x80 to 0x78 and 0x84 to 0x7C for link
        /// i+1, then stores the scaled difference against link i's record into link i's entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B40(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so this path only runs
            // on that memory implementation.
            PSMemory ps_memory = (PSMemory)m;
            // 0x80103B40: addu      $a3, $t4, $a3
            uint tmp_00103B40 = c.T4;
            // Source registers are copied first because a3 is both operand and destination; the
            // hook needs the values from before the write.
            uint tmp_00103B44 = c.A3;
            c.A3 = tmp_00103B40 + tmp_00103B44;
            // Hook register arguments use MIPS numbering: 2 = v0, 3 = v1, 4..7 = a0..a3, 8..13 =
            // t0..t5.
            if(Pgxp.CpuTracking) PgxpCpu.Add(7, 12, 7, c.A3, tmp_00103B40, tmp_00103B44);
            // 0x80103B44: addiu     $t0, $t3, 1
            uint tmp_00103B48 = c.T3;
            // t0 holds link index i+1; it becomes t3 only after the continuation has used the old
            // t3.
            c.T0 = c.T3 + 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 11, 1, c.T0, tmp_00103B48);
            // 0x80103B48: sll       $v0, $t0, 3
            uint tmp_00103B4C = c.T0;
            c.V0 = c.T0 << 3;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, tmp_00103B4C);
            // 0x80103B4C: lh        $t1, 0x12($a3)
            c.T1 = (uint)(int)(short)(ps_memory.ReadU16(c.A3 + 18));
            // The halfword at entry offset 0x12 is sign-extended, so 0xFFFF reads as -1 and yields
            // a negative record offset.
            if(Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A3 + 18, c.T1);
            // 0x80103B50: addu      $v0, $t4, $v0
            uint tmp_00103B54 = c.T4;
            uint tmp_00103B58 = c.V0;
            c.V0 = tmp_00103B54 + tmp_00103B58;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, tmp_00103B54, tmp_00103B58);
            // 0x80103B54: sll       $v1, $t1, 1
            uint tmp_00103B5C = c.T1;
            c.V1 = c.T1 << 1;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 1, c.V1, tmp_00103B5C);
            // 0x80103B58: addu      $v1, $v1, $t1
            uint tmp_00103B60 = c.V1;
            uint tmp_00103B64 = c.T1;
            c.V1 = tmp_00103B60 + tmp_00103B64;
            if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, tmp_00103B60, tmp_00103B64);
            // 0x80103B5C: lh        $t1, 0x12($v0)
            c.T1 = (uint)(int)(short)(ps_memory.ReadU16(c.V0 + 18));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(9, c.V0 + 18, c.T1);
            // 0x80103B60: sll       $v0, $v1, 4
            uint tmp_00103B68 = c.V1;
            c.V0 = c.V1 << 4;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, tmp_00103B68);
            // 0x80103B64: subu      $v0, $v0, $v1
            uint tmp_00103B6C = c.V0;
            uint tmp_00103B70 = c.V1;
            c.V0 = tmp_00103B6C - tmp_00103B70;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_00103B6C, tmp_00103B70);
            // 0x80103B68: sll       $v0, $v0, 2
            uint tmp_00103B74 = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_00103B74);
            // 0x80103B6C: addu      $t2, $v0, $t5
            uint tmp_00103B78 = c.V0;
            uint tmp_00103B7C = c.T5;
            // t2 is link i's record: index times 180 plus t5. For example, index 2 gives 2*3 = 6,
            // then 96 - 6 = 90, then 90 << 2 = 360 bytes.
            c.T2 = tmp_00103B78 + tmp_00103B7C;
            if(Pgxp.CpuTracking) PgxpCpu.Add(10, 2, 13, c.T2, tmp_00103B78, tmp_00103B7C);
            // 0x80103B70: sll       $v0, $t1, 1
            uint tmp_00103B80 = c.T1;
            c.V0 = c.T1 << 1;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, tmp_00103B80);
            // 0x80103B74: addu      $v0, $v0, $t1
            uint tmp_00103B84 = c.V0;
            uint tmp_00103B88 = c.T1;
            c.V0 = tmp_00103B84 + tmp_00103B88;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, tmp_00103B84, tmp_00103B88);
            // 0x80103B78: sll       $v1, $v0, 4
            uint tmp_00103B8C = c.V0;
            c.V1 = c.V0 << 4;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, tmp_00103B8C);
            // 0x80103B7C: subu      $v1, $v1, $v0
            uint tmp_00103B90 = c.V1;
            uint tmp_00103B94 = c.V0;
            c.V1 = tmp_00103B90 - tmp_00103B94;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp_00103B90, tmp_00103B94);
            // 0x80103B80: sll       $v1, $v1, 2
            uint tmp_00103B98 = c.V1;
            c.V1 = c.V1 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp_00103B98);
            // 0x80103B84: addu      $v1, $v1, $t5
            uint tmp_00103B9C = c.V1;
            uint tmp_00103BA0 = c.T5;
            c.V1 = tmp_00103B9C + tmp_00103BA0;
            // v1 is link i+1's record, built with the same x3, x15, x4 steps.
            if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 13, c.V1, tmp_00103B9C, tmp_00103BA0);
            // 0x80103B88: lw        $v0, 0x78($v1)
            c.V0 = ps_memory.ReadU32(c.V1 + 120);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 120, c.V0);
            // 0x80103B8C: lw        $a1, 0x80($v1)
            c.A1 = ps_memory.ReadU32(c.V1 + 128);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 128, c.A1);
            // 0x80103B90: lw        $a0, 0x7C($v1)
            c.A0 = ps_memory.ReadU32(c.V1 + 124);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 124, c.A0);
            // 0x80103B94: lw        $a2, 0x84($v1)
            c.A2 = ps_memory.ReadU32(c.V1 + 132);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 132, c.A2);
            // 0x80103B98: addu      $v0, $v0, $a1
            uint tmp_00103BA4 = c.V0;
            uint tmp_00103BA8 = c.A1;
            c.V0 = tmp_00103BA4 + tmp_00103BA8;
            // v0 now holds word 0x78 plus word 0x80 of link i+1's record. The matching 0x7C + 0x84
            // sum is finished in the continuation.
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tmp_00103BA4, tmp_00103BA8);
            // Control passes to 0x80103B9C through the dispatcher. v0, v1, a0, a2, a3, t0, t2, t4
            // and t5 carry the state across. Each loop pass re-enters func_80103B40 from there, so
            // C# stack depth grows by one round per link.
            Dispatcher.Call(c, m, 0x80103B9CU);
        }
        /// <summary>
        /// Finishes the pair started in func_80103B40 and decides whether to take another pass. It
        /// then re-adjusts the positions of links 1 to 7 from the offsets just stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B9C_stage2(CpuContext c, IMemory m)
        {
            PSMemory ps_memory = (PSMemory)m;
            // 0x80103B9C: addu      $a0, $a0, $a2
            uint tmp_00103B9C = c.A0;
            uint tmp_00103BA0 = c.A2;
            c.A0 = tmp_00103B9C + tmp_00103BA0;
            if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, tmp_00103B9C, tmp_00103BA0);
            // 0x80103BA0: sll       $a1, $t3, 3
            uint tmp_00103BA4 = c.T3;
            // a1 is built from t3 before t3 is overwritten below, so it still addresses link i's
            // entry.
            c.A1 = c.T3 << 3;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 11, 3, c.A1, tmp_00103BA4);
            // 0x80103BA4: move      $t3, $t0
            c.T3 = c.T0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
            // 0x80103BA8: sw        $v0, 0x78($v1)
            ps_memory.WriteU32(c.V1 + 120, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 120, c.V0);
            // 0x80103BAC: sw        $a0, 0x7C($v1)
            ps_memory.WriteU32(c.V1 + 124, c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 124, c.A0);
            // 0x80103BB0: lw        $a0, 0x78($t2)
            c.A0 = ps_memory.ReadU32(c.T2 + 120);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 120, c.A0);
            // 0x80103BB4: ori       $a1, $a1, 4
            uint tmp_00103BB8 = c.A1;
            // Setting bit 2 selects the second word of link i's entry, so the y offset lands 4
            // bytes after the x offset.
            c.A1 = c.A1 | 4U;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 4, c.A1, tmp_00103BB8);
            // 0x80103BB8: subu      $v0, $v0, $a0
            uint tmp_00103BBC = c.V0;
            uint tmp_00103BC0 = c.A0;
            c.V0 = tmp_00103BBC - tmp_00103BC0;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_00103BBC, tmp_00103BC0);
            // 0x80103BBC: sra       $v0, $v0, 6
            uint tmp_00103BC4 = c.V0;
            // The arithmetic shift divides by 64 rounding toward negative infinity. A difference
            // of -100 gives -2, and 100 gives 1.
            c.V0 = (uint)((int)c.V0 >> 6);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tmp_00103BC4);
            // 0x80103BC0: sw        $v0, 0x74($a3)
            ps_memory.WriteU32(c.A3 + 116, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 116, c.V0);
            // 0x80103BC4: lw        $v0, 0x7C($v1)
            c.V0 = ps_memory.ReadU32(c.V1 + 124);
            // This re-reads the 0x7C word just stored, so v0 is the 0x7C + 0x84 sum.
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 124, c.V0);
            // 0x80103BC8: lw        $v1, 0x7C($t2)
            c.V1 = ps_memory.ReadU32(c.T2 + 124);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 124, c.V1);
            // 0x80103BCC: addu      $a1, $t4, $a1
            uint tmp_00103BD0 = c.T4;
            uint tmp_00103BD4 = c.A1;
            c.A1 = tmp_00103BD0 + tmp_00103BD4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(5, 12, 5, c.A1, tmp_00103BD0, tmp_00103BD4);
            // 0x80103BD0: subu      $v0, $v0, $v1
            uint tmp_00103BD8 = c.V0;
            uint tmp_00103BDC = c.V1;
            c.V0 = tmp_00103BD8 - tmp_00103BDC;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_00103BD8, tmp_00103BDC);
            // 0x80103BD4: sra       $v0, $v0, 6
            uint tmp_00103BE0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, tmp_00103BE0);
            // 0x80103BD8: sw        $v0, 0x74($a1)
            ps_memory.WriteU32(c.A1 + 116, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116, c.V0);
            // 0x80103BDC: slti      $v0, $t3, 0x7
            uint tmp_00103BE4 = c.T3;
            // The compare is signed. Passes continue while i+1 < 7, so the last pair handled is
            // (6, 7); starting from t3 = 0 gives seven passes.
            c.V0 = (uint)((int)c.T3 < 7 ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, 7, c.V0, tmp_00103BE4);
            // 0x80103BE0: bnez      $v0, 0x80103B40
            if(c.V0 != 0) {
                // 0x80103BE4: sll       $a3, $t3, 3
                uint tmp_00103BE8 = c.T3;
                c.A3 = c.T3 << 3;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 11, 3, c.A3, tmp_00103BE8);
                // The return stops this method from also running the fall-through code after the
                // recursive pass finishes.
                func_80103B40(c, m); return;
            }
            // 0x80103BE4: sll       $a3, $t3, 3
            uint tmp_00103BEC = c.T3;
            c.A3 = c.T3 << 3;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 11, 3, c.A3, tmp_00103BEC);
            // 0x80103BE8: move      $t3, $zero
            c.T3 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
            // 0x80103BEC: lui       $v0, 0x8006
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80103BF0: addiu     $a3, $v0, -0x57B8
            uint tmp_00103BF8 = c.V0;
            // 0x80060000 - 0x57B8 = 0x8005A848. This fixed base replaces t5 as the record base for
            // the rest of the method.
            c.A3 = c.V0 - 22456U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)(-22456), c.A3, tmp_00103BF8);
            while (true) {
                // Interrupts are polled once on each backward branch of this loop.
                Interrupts.Poll(c, m);
                // 0x80103BF4: addiu     $a2, $t3, 1
                uint tmp_00103BF4 = c.T3;
                // a2 is link k = t3 + 1. t3 is only advanced after the previous link's entry
                // address has been formed from it.
                c.A2 = c.T3 + 1U;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 11, 1, c.A2, tmp_00103BF4);
                // 0x80103BF8: sll       $a1, $a2, 3
                uint tmp_00103BF8_b = c.A2;
                c.A1 = c.A2 << 3;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 3, c.A1, tmp_00103BF8_b);
                // 0x80103BFC: addu      $a1, $t4, $a1
                uint tmp_00103BFC = c.T4;
                uint tmp_00103BFC_b = c.A1;
                c.A1 = tmp_00103BFC + tmp_00103BFC_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(5, 12, 5, c.A1, tmp_00103BFC, tmp_00103BFC_b);
                // 0x80103C00: lh        $t1, 0x12($a1)
                c.T1 = (uint)(int)(short)(ps_memory.ReadU16(c.A1 + 18));
                if(Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A1 + 18, c.T1);
                // 0x80103C04: sll       $v1, $t1, 1
                uint tmp_00103C04 = c.T1;
                c.V1 = c.T1 << 1;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 1, c.V1, tmp_00103C04);
                // 0x80103C08: addu      $v1, $v1, $t1
                uint tmp_00103C08 = c.V1;
                uint tmp_00103C08_b = c.T1;
                c.V1 = tmp_00103C08 + tmp_00103C08_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, tmp_00103C08, tmp_00103C08_b);
                // 0x80103C0C: sll       $v0, $v1, 4
                uint tmp_00103C0C = c.V1;
                c.V0 = c.V1 << 4;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, tmp_00103C0C);
                // 0x80103C10: subu      $v0, $v0, $v1
                uint tmp_00103C10 = c.V0;
                uint tmp_00103C10_b = c.V1;
                c.V0 = tmp_00103C10 - tmp_00103C10_b;
                if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_00103C10, tmp_00103C10_b);
                // 0x80103C14: sll       $v0, $v0, 2
                uint tmp_00103C14 = c.V0;
                c.V0 = c.V0 << 2;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_00103C14);
                // 0x80103C18: addu      $t2, $v0, $a3
                uint tmp_00103C18 = c.V0;
                uint tmp_00103C18_b = c.A3;
                c.T2 = tmp_00103C18 + tmp_00103C18_b;
                // t2 is link k's record: its index times 180 plus 0x8005A848.
                if(Pgxp.CpuTracking) PgxpCpu.Add(10, 2, 7, c.T2, tmp_00103C18, tmp_00103C18_b);
                // 0x80103C1C: sll       $v0, $t3, 3
                uint tmp_00103C1C = c.T3;
                c.V0 = c.T3 << 3;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 3, c.V0, tmp_00103C1C);
                // 0x80103C20: addu      $v0, $t4, $v0
                uint tmp_00103C20 = c.T4;
                uint tmp_00103C20_b = c.V0;
                c.V0 = tmp_00103C20 + tmp_00103C20_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, tmp_00103C20, tmp_00103C20_b);
                // 0x80103C24: sll       $v1, $t3, 3
                uint tmp_00103C24 = c.T3;
                // v1 is taken from t3 before the move below, so it addresses link k-1's y word.
                c.V1 = c.T3 << 3;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, 3, c.V1, tmp_00103C24);
                // 0x80103C28: move      $t3, $a2
                c.T3 = c.A2;
                if(Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
                // 0x80103C2C: ori       $v1, $v1, 4
                uint tmp_00103C2C = c.V1;
                c.V1 = c.V1 | 4U;
                if(Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4, c.V1, tmp_00103C2C);
                // 0x80103C30: lw        $a0, 0x78($t2)
                c.A0 = ps_memory.ReadU32(c.T2 + 120);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 120, c.A0);
                // 0x80103C34: lw        $v0, 0x74($v0)
                uint address1 = c.V0 + 116;
                c.V0 = ps_memory.ReadU32(address1);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                // 0x80103C38: addu      $v1, $t4, $v1
                uint tmp_00103C38 = c.T4;
                uint tmp_00103C38_b = c.V1;
                c.V1 = tmp_00103C38 + tmp_00103C38_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 3, c.V1, tmp_00103C38, tmp_00103C38_b);
                // 0x80103C3C: subu      $a0, $a0, $v0
                uint tmp_00103C3C = c.A0;
                uint tmp_00103C3C_b = c.V0;
                c.A0 = tmp_00103C3C - tmp_00103C3C_b;
                if(Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, tmp_00103C3C, tmp_00103C3C_b);
                // 0x80103C40: lw        $v0, 0x74($a1)
                c.V0 = ps_memory.ReadU32(c.A1 + 116);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 116, c.V0);
                // 0x80103C44: lw        $a1, 0x74($v1)
                c.A1 = ps_memory.ReadU32(c.V1 + 116);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 116, c.A1);
                // 0x80103C48: lw        $v1, 0x7C($t2)
                c.V1 = ps_memory.ReadU32(c.T2 + 124);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 124, c.V1);
                // 0x80103C4C: addu      $a0, $a0, $v0
                uint tmp_00103C4C = c.A0;
                uint tmp_00103C4C_b = c.V0;
                // Link k's x becomes record word 0x78 minus link k-1's x offset plus link k's own.
                // For example, 500 - 3 + 5 = 502.
                c.A0 = tmp_00103C4C + tmp_00103C4C_b;
                if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp_00103C4C, tmp_00103C4C_b);
                // 0x80103C50: sll       $v0, $t3, 3
                uint tmp_00103C50 = c.T3;
                c.V0 = c.T3 << 3;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 3, c.V0, tmp_00103C50);
                // 0x80103C54: ori       $v0, $v0, 4
                uint tmp_00103C54 = c.V0;
                c.V0 = c.V0 | 4U;
                if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, tmp_00103C54);
                // 0x80103C58: addu      $v0, $t4, $v0
                uint tmp_00103C58 = c.T4;
                uint tmp_00103C58_b = c.V0;
                c.V0 = tmp_00103C58 + tmp_00103C58_b;
                // v0 addresses link k's y offset word, at entry offset 4.
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, tmp_00103C58, tmp_00103C58_b);
                // 0x80103C5C: sw        $a0, 0x78($t2)
                ps_memory.WriteU32(c.T2 + 120, c.A0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T2 + 120, c.A0);
                // 0x80103C60: lw        $v0, 0x74($v0)
                uint address2 = c.V0 + 116;
                c.V0 = ps_memory.ReadU32(address2);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                // 0x80103C64: subu      $v1, $v1, $a1
                uint tmp_00103C64 = c.V1;
                uint tmp_00103C64_b = c.A1;
                c.V1 = tmp_00103C64 - tmp_00103C64_b;
                if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, tmp_00103C64, tmp_00103C64_b);
                // 0x80103C68: addu      $v1, $v1, $v0
                uint tmp_00103C68 = c.V1;
                uint tmp_00103C68_b = c.V0;
                c.V1 = tmp_00103C68 + tmp_00103C68_b;
                // y is updated the same way using record word 0x7C and the entries' second words.
                if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_00103C68, tmp_00103C68_b);
                // 0x80103C6C: slti      $v0, $t3, 0x6
                uint tmp_00103C6C = c.T3;
                // The loop ends once t3 reaches 6. Links 1 to 6 are adjusted inside it, and link 7
                // after it.
                c.V0 = (uint)((int)c.T3 < 6 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, (short)6, c.V0, tmp_00103C6C);
                // 0x80103C70: bnez      $v0, 0x80103BF4
                if(c.V0 == 0) {
                    break;
                }
                // 0x80103C74: sw        $v1, 0x7C($t2)
                ps_memory.WriteU32(c.T2 + 124, c.V1);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 124, c.V1);
            }
            // 0x80103C74: sw        $v1, 0x7C($t2)
            ps_memory.WriteU32(c.T2 + 124, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 124, c.V1);
            // 0x80103C78: addiu     $a0, $t3, 1
            uint tmp_00103D78 = c.T3;
            // The loop leaves t3 = 6, so a0 is 7 and this addresses link 7's entry.
            c.A0 = c.T3 + 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 11, 1, c.A0, tmp_00103D78);
            // 0x80103C7C: sll       $a1, $a0, 3
            uint tmp_00103D7C = c.A0;
            c.A1 = c.A0 << 3;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 3, c.A1, tmp_00103D7C);
            // 0x80103C80: addu      $a1, $t4, $a1
            uint tmp_00103D80 = c.T4;
            uint tmp_00103D84 = c.A1;
            c.A1 = tmp_00103D80 + tmp_00103D84;
            if(Pgxp.CpuTracking) PgxpCpu.Add(5, 12, 5, c.A1, tmp_00103D80, tmp_00103D84);
            // 0x80103C84: sll       $a0, $a0, 3
            uint tmp_00103D88 = c.A0;
            c.A0 = c.A0 << 3;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, tmp_00103D88);
            // 0x80103C88: lh        $t1, 0x12($a1)
            c.T1 = (uint)(int)(short)(ps_memory.ReadU16(c.A1 + 18));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A1 + 18, c.T1);
            // 0x80103C8C: ori       $a0, $a0, 4
            uint tmp_00103D8C = c.A0;
            // Setting bit 2 selects link 7's y offset word.
            c.A0 = c.A0 | 4U;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 4, c.A0, tmp_00103D8C);
            // 0x80103C90: sll       $v0, $t1, 1
            uint tmp_00103D90 = c.T1;
            c.V0 = c.T1 << 1;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, tmp_00103D90);
            // 0x80103C94: addu      $v0, $v0, $t1
            uint tmp_00103D94 = c.V0;
            uint tmp_00103D98 = c.T1;
            c.V0 = tmp_00103D94 + tmp_00103D98;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, tmp_00103D94, tmp_00103D98);
            // 0x80103C98: sll       $v1, $v0, 4
            uint tmp_00103D9C = c.V0;
            c.V1 = c.V0 << 4;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, tmp_00103D9C);
            // 0x80103C9C: subu      $v1, $v1, $v0
            uint tmp_00103DA0 = c.V1;
            uint tmp_00103DA4 = c.V0;
            c.V1 = tmp_00103DA0 - tmp_00103DA4;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp_00103DA0, tmp_00103DA4);
            // 0x80103CA0: sll       $v1, $v1, 2
            uint tmp_00103DA8 = c.V1;
            c.V1 = c.V1 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp_00103DA8);
            // 0x80103CA4: lui       $v0, 0x8006
            c.V0 = 2147876864U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80103CA8: addiu     $v0, $v0, -0x57B8
            uint tmp_00103DA8_b = c.V0;
            c.V0 = c.V0 - 22456U;
            // This is the same 0x8005A848 record base as the adjust loop.
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, tmp_00103DA8_b);
            // 0x80103CAC: addu      $t2, $v1, $v0
            uint tmp_00103DAC = c.V1;
            uint tmp_00103DB0 = c.V0;
            c.T2 = tmp_00103DAC + tmp_00103DB0;
            if(Pgxp.CpuTracking) PgxpCpu.Add(10, 3, 2, c.T2, tmp_00103DAC, tmp_00103DB0);
            // 0x80103CB0: lw        $v0, 0x78($t2)
            c.V0 = ps_memory.ReadU32(c.T2 + 120);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 120, c.V0);
            // 0x80103CB4: lw        $v1, 0x74($a1)
            c.V1 = ps_memory.ReadU32(c.A1 + 116);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 116, c.V1);
            // 0x80103CB8: addu      $a0, $t4, $a0
            uint tmp_00103DB8 = c.T4;
            uint tmp_00103DBC = c.A0;
            c.A0 = tmp_00103DB8 + tmp_00103DBC;
            if(Pgxp.CpuTracking) PgxpCpu.Add(4, 12, 4, c.A0, tmp_00103DB8, tmp_00103DBC);
            // 0x80103CBC: subu      $v0, $v0, $v1
            uint tmp_00103DC0 = c.V0;
            uint tmp_00103DC4 = c.V1;
            // Link 7 only has its own stored x offset subtracted, with no neighbour added. For
            // example, 502 - 5 = 497.
            c.V0 = tmp_00103DC0 - tmp_00103DC4;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_00103DC0, tmp_00103DC4);
            // 0x80103CC0: sw        $v0, 0x78($t2)
            ps_memory.WriteU32(c.T2 + 120, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 120, c.V0);
            // 0x80103CC4: lw        $v0, 0x7C($t2)
            c.V0 = ps_memory.ReadU32(c.T2 + 124);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 124, c.V0);
            // 0x80103CC8: lw        $v1, 0x74($a0)
            c.V1 = ps_memory.ReadU32(c.A0 + 116);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 116, c.V1);
            // 0x80103CCC: subu      $v0, $v0, $v1
            uint tmp_00103DCC = c.V0;
            uint tmp_00103DD0 = c.V1;
            c.V0 = tmp_00103DCC - tmp_00103DD0;
            // y for link 7 follows the same rule, using record word 0x7C.
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_00103DCC, tmp_00103DD0);
            // 0x80103CD0: sw        $v0, 0x7C($t2)
            ps_memory.WriteU32(c.T2 + 124, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 124, c.V0);
        }
    }
}
