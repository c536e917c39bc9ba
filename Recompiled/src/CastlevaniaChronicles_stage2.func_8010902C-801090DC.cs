using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Holds one routine plus two entry points into the middle of its loop. All three share register
/// state through CpuContext instead of parameters.
/// </summary>
public static partial class CastlevaniaChronicles_stage2 {

    // ====== Function 0 (8010902C) ======
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010902C(CpuContext c, IMemory m) {
        // For i from 0 to 6, reads the signed segment index at A0 + i*8 + 0x12 and the one at A0 +
        // (i+1)*8 + 0x12. It adds the first segment's word pair at 0x88/0x8C to the running pair
        // T3/T2, then writes the sum, the sum shifted right by 8 and the change from the old value
        // into the second segment's record.
        PSMemory mem = (PSMemory)m;
        // !! 8010902C   addu                    $t4, $zero, $a0
        c.T4 = c.A0;
        // Each Pgxp call mirrors the register change just made, for precision tracking. The temp_
        // copies keep source values the assignment may overwrite, as at the ori where A3 is both
        // source and destination.
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 4, c.T4);
        // !! 80109030   addu                    $t3, $zero, $zero
        c.T3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
        // !! 80109034   lui                     $t2, (0xC0000 >> 16)
        c.T2 = 786432u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        // !! 80109038   addu                    $t1, $zero, $t3
        c.T1 = c.T3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 11, c.T1);
        // !! 8010903C   lui                     $v0, (0x80060000 >> 16)
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t = c.V0;
        // !! 80109040   addiu                   $t5, $v0, -22456
        c.T5 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, -22456, c.T5, t);
        // !! 80109044   sll                     $t0, $t1, 3
        var temp_s0 = c.T1;
        c.T0 = c.T1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, temp_s0);
        do {
            // Polled once per pass, so pending interrupts can be serviced between segments.
            Interrupts.Poll(c, m);
            // !! 80109048   addu                    $t0, $t4, $t0
            var temp_t4 = c.T4;
            var temp_t0 = c.T0;
            // T0 holds i*8 here, so this gives the address of entry i.
            c.T0 = temp_t4 + temp_t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 12, 8, c.T0, temp_t4, temp_t0);
            // !! 8010904C   addiu                   $v0, $t1, 1
            var temp_t1 = c.T1;
            c.V0 = c.T1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, 1, c.V0, temp_t1);
            // !! 80109050   sll                     $a3, $t1, 3
            var temp_t1_2 = c.T1;
            c.A3 = c.T1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 9, 3, c.A3, temp_t1_2);
            // !! 80109054   addu                    $t1, $zero, $v0
            c.T1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
            // !! 80109058   lh                      $a1, 0x12($t0)
            c.A1 = (uint)(short)mem.ReadU16(c.T0 + 0x12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T0 + 0x12u, c.A1);
            // !! 8010905C   ori                     $a3, $a3, 0x4
            var temp_a3 = c.A3;
            // i*8 has its low three bits clear, so OR 4 equals adding 4. A3 later addresses the
            // second word of entry i.
            c.A3 = c.A3 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, temp_a3);
            // !! 80109060   sll                     $v0, $a1, 1
            var temp_a1 = c.A1;
            // These steps scale the index by 180 without a multiply: 3a, 48a, 45a, 180a. For index
            // 2 the record sits at 0x8005A848 + 360.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1);
            var temp_v0 = c.V0;
            var temp_a1_2 = c.A1;
            // !! 80109064   addu                    $v0, $v0, $a1
            c.V0 = temp_v0 + temp_a1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp_v0, temp_a1_2);
            var temp_v0_2 = c.V0;
            // !! 80109068   sll                     $a0, $v0, 4
            c.A0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, temp_v0_2);
            var temp_a0 = c.A0;
            var temp_v0_3 = c.V0;
            // !! 8010906C   subu                    $a0, $a0, $v0
            c.A0 = temp_a0 - temp_v0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0, temp_v0_3);
            var temp_a0_2 = c.A0;
            // !! 80109070   sll                     $a0, $a0, 2
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, temp_a0_2);
            var temp_a0_3 = c.A0;
            var temp_t5 = c.T5;
            // !! 80109074   addu                    $a0, $a0, $t5
            c.A0 = temp_a0_3 + temp_t5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 13, c.A0, temp_a0_3, temp_t5);
            var temp_t1_3 = c.T1;
            // !! 80109078   sll                     $v0, $t1, 3
            c.V0 = c.T1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 3, c.V0, temp_t1_3);
            var temp_t4_2 = c.T4;
            var temp_v0_4 = c.V0;
            // !! 8010907C   addu                    $v0, $t4, $v0
            c.V0 = temp_t4_2 + temp_v0_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, temp_t4_2, temp_v0_4);
            // !! 80109080   lw                      $v1, 0x88($a0)
            c.V1 = mem.ReadU32(c.A0 + 0x88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x88u, c.V1);
            // !! 80109084   lh                      $a1, 0x12($v0)
            c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x12u, c.A1);
            var temp_t3 = c.T3;
            var temp_v1 = c.V1;
            // !! 80109088   addu                    $t3, $t3, $v1
            c.T3 = temp_t3 + temp_v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 3, c.T3, temp_t3, temp_v1);
            var temp_a1_3 = c.A1;
            // !! 8010908C   sll                     $v0, $a1, 1
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1_3);
            var temp_v0_5 = c.V0;
            var temp_a1_4 = c.A1;
            // !! 80109090   addu                    $v0, $v0, $a1
            c.V0 = temp_v0_5 + temp_a1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_5, temp_a1_4);
            var temp_v0_6 = c.V0;
            // !! 80109094   sll                     $v1, $v0, 4
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_6);
            var temp_v1_2 = c.V1;
            var temp_v0_7 = c.V0;
            // !! 80109098   subu                    $v1, $v1, $v0
            c.V1 = temp_v1_2 - temp_v0_7;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_2, temp_v0_7);
            var temp_v1_3 = c.V1;
            // !! 8010909C   sll                     $v1, $v1, 2
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_3);
            var temp_v1_4 = c.V1;
            var temp_t5_2 = c.T5;
            // !! 801090A0   addu                    $v1, $v1, $t5
            c.V1 = temp_v1_4 + temp_t5_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 13, c.V1, temp_v1_4, temp_t5_2);
            // !! 801090A4   lw                      $v0, 0x8C($a0)
            c.V0 = mem.ReadU32(c.A0 + 0x8Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x8Cu, c.V0);
            // !! 801090A8   lw                      $a1, 0x88($v1)
            c.A1 = mem.ReadU32(c.V1 + 0x88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x88u, c.A1);
            // !! 801090AC   lw                      $a2, 0x8C($v1)
            c.A2 = mem.ReadU32(c.V1 + 0x8Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0x8Cu, c.A2);
            var temp_t4_3 = c.T4;
            var temp_a3_2 = c.A3;
            // !! 801090B0   addu                    $a3, $t4, $a3
            c.A3 = temp_t4_3 + temp_a3_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 12, 7, c.A3, temp_t4_3, temp_a3_2);
            // !! 801090B4   sw                      $t3, 0x88($v1)
            mem.WriteU32(c.V1 + 0x88u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 0x88u, c.T3);
            var temp_t2 = c.T2;
            var temp_v0_8 = c.V0;
            // !! 801090B8   addu                    $t2, $t2, $v0
            c.T2 = temp_t2 + temp_v0_8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 2, c.T2, temp_t2, temp_v0_8);
            // !! 801090BC   addu                    $v0, $zero, $t3
            c.V0 = c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 11, c.V0);
            // !! 801090C0   sw                      $t2, 0x8C($v1)
            mem.WriteU32(c.V1 + 0x8Cu, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 0x8Cu, c.T2);
            // !! 801090C4   addu                    $a0, $zero, $t2
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
            var temp_v0_9 = c.V0;
            // !! 801090C8   sra                     $v0, $v0, 8
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, temp_v0_9);
            var temp_a0_4 = c.A0;
            // !! 801090CC   sra                     $a0, $a0, 8
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, temp_a0_4);
            var temp_t3_2 = c.T3;
            var temp_a1_5 = c.A1;
            // !! 801090D0   subu                    $a1, $t3, $a1
            c.A1 = temp_t3_2 - temp_a1_5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 11, 5, c.A1, temp_t3_2, temp_a1_5);
            var temp_t2_2 = c.T2;
            var temp_a2 = c.A2;
            // !! 801090D4   subu                    $a2, $t2, $a2
            c.A2 = temp_t2_2 - temp_a2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 10, 6, c.A2, temp_t2_2, temp_a2);
            // !! 801090D8   sw                      $v0, 0x58($v1)
            mem.WriteU32(c.V1 + 0x58u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x58u, c.V0);
            var temp_t1_4 = c.T1;
            // !! 801090DC   slti                    $v0, $t1, 7
            c.V0 = (uint)((int)c.T1 < 7 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 7, c.V0, temp_t1_4);
            // !! 801090E0   sw                      $a0, 0x5C($v1)
            mem.WriteU32(c.V1 + 0x5Cu, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x5Cu, c.A0);
            // !! 801090E4   sw                      $a1, 0x60($v1)
            mem.WriteU32(c.V1 + 0x60u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 0x60u, c.A1);
            // !! 801090E8   sw                      $a2, 0x64($v1)
            mem.WriteU32(c.V1 + 0x64u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 0x64u, c.A2);
            // !! 801090EC   lw                      $t3, 0x74($t0)
            c.T3 = mem.ReadU32(c.T0 + 0x74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T0 + 0x74u, c.T3);
            // !! 801090F0   lw                      $t2, 0x74($a3)
            c.T2 = mem.ReadU32(c.A3 + 0x74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3 + 0x74u, c.T2);
            // loop end branch
            if (c.V0 == 0u) break;
            var temp_t1_5 = c.T1;
            // !! 801090F4   sll                     $t0, $t1, 3
            c.T0 = c.T1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, temp_t1_5);
        } while (true);
        var temp_t1_6 = c.T1;
        // !! 801090F4   sll                     $t0, $t1, 3
        c.T0 = c.T1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, temp_t1_6);
    }

    // ====== Function 1 (80109048) ======
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109048(CpuContext c, IMemory m) {
        // Entry at the top of the loop body. Expects T0 = i*8, T1 = i, T3/T2 = running pair, T4 =
        // entry array and T5 = record base, as the setup above leaves them. Runs one pass up to
        // the store at 0x58.
        PSMemory mem = (PSMemory)m;
        // !! 80109048   addu                    $t0, $t4, $t0
        var temp_t4 = c.T4;
        var temp_t0 = c.T0;
        c.T0 = temp_t4 + temp_t0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 12, 8, c.T0, temp_t4, temp_t0);
        // !! 8010904C   addiu                   $v0, $t1, 1
        var temp_t1 = c.T1;
        c.V0 = c.T1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, 1, c.V0, temp_t1);
        // !! 80109050   sll                     $a3, $t1, 3
        var temp_t1_2 = c.T1;
        c.A3 = c.T1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 9, 3, c.A3, temp_t1_2);
        // !! 80109054   addu                    $t1, $zero, $v0
        c.T1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
        // !! 80109058   lh                      $a1, 0x12($t0)
        c.A1 = (uint)(short)mem.ReadU16(c.T0 + 0x12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T0 + 0x12u, c.A1);
        // !! 8010905C   ori                     $a3, $a3, 0x4
        var temp_a3 = c.A3;
        c.A3 = c.A3 | 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4, c.A3, temp_a3);
        // !! 80109060   sll                     $v0, $a1, 1
        var temp_a1 = c.A1;
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1);
        var temp_v0 = c.V0;
        var temp_a1_2 = c.A1;
        // !! 80109064   addu                    $v0, $v0, $a1
        c.V0 = temp_v0 + temp_a1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp_v0, temp_a1_2);
        var temp_v0_2 = c.V0;
        // !! 80109068   sll                     $a0, $v0, 4
        c.A0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, temp_v0_2);
        var temp_a0 = c.A0;
        var temp_v0_3 = c.V0;
        // !! 8010906C   subu                    $a0, $a0, $v0
        c.A0 = temp_a0 - temp_v0_3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0, temp_v0_3);
        var temp_a0_2 = c.A0;
        // !! 80109070   sll                     $a0, $a0, 2
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, temp_a0_2);
        var temp_a0_3 = c.A0;
        var temp_t5 = c.T5;
        // !! 80109074   addu                    $a0, $a0, $t5
        c.A0 = temp_a0_3 + temp_t5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 13, c.A0, temp_a0_3, temp_t5);
        var temp_t1_3 = c.T1;
        // !! 80109078   sll                     $v0, $t1, 3
        c.V0 = c.T1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 3, c.V0, temp_t1_3);
        var temp_t4_2 = c.T4;
        var temp_v0_4 = c.V0;
        // !! 8010907C   addu                    $v0, $t4, $v0
        c.V0 = temp_t4_2 + temp_v0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, temp_t4_2, temp_v0_4);
        // !! 80109080   lw                      $v1, 0x88($a0)
        c.V1 = mem.ReadU32(c.A0 + 0x88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x88u, c.V1);
        // !! 80109084   lh                      $a1, 0x12($v0)
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x12u, c.A1);
        var temp_t3 = c.T3;
        var temp_v1 = c.V1;
        // !! 80109088   addu                    $t3, $t3, $v1
        c.T3 = temp_t3 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 3, c.T3, temp_t3, temp_v1);
        var temp_a1_3 = c.A1;
        // !! 8010908C   sll                     $v0, $a1, 1
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1_3);
        var temp_v0_5 = c.V0;
        var temp_a1_4 = c.A1;
        // !! 80109090   addu                    $v0, $v0, $a1
        c.V0 = temp_v0_5 + temp_a1_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_5, temp_a1_4);
        var temp_v0_6 = c.V0;
        // !! 80109094   sll                     $v1, $v0, 4
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_6);
        var temp_v1_2 = c.V1;
        var temp_v0_7 = c.V0;
        // !! 80109098   subu                    $v1, $v1, $v0
        c.V1 = temp_v1_2 - temp_v0_7;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_2, temp_v0_7);
        var temp_v1_3 = c.V1;
        // !! 8010909C   sll                     $v1, $v1, 2
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_3);
        var temp_v1_4 = c.V1;
        var temp_t5_2 = c.T5;
        // !! 801090A0   addu                    $v1, $v1, $t5
        c.V1 = temp_v1_4 + temp_t5_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 13, c.V1, temp_v1_4, temp_t5_2);
        // !! 801090A4   lw                      $v0, 0x8C($a0)
        c.V0 = mem.ReadU32(c.A0 + 0x8Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x8Cu, c.V0);
        // !! 801090A8   lw                      $a1, 0x88($v1)
        c.A1 = mem.ReadU32(c.V1 + 0x88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x88u, c.A1);
        // !! 801090AC   lw                      $a2, 0x8C($v1)
        c.A2 = mem.ReadU32(c.V1 + 0x8Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0x8Cu, c.A2);
        var temp_t4_3 = c.T4;
        var temp_a3_2 = c.A3;
        // !! 801090B0   addu                    $a3, $t4, $a3
        c.A3 = temp_t4_3 + temp_a3_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 12, 7, c.A3, temp_t4_3, temp_a3_2);
        // !! 801090B4   sw                      $t3, 0x88($v1)
        mem.WriteU32(c.V1 + 0x88u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 0x88u, c.T3);
        var temp_t2 = c.T2;
        var temp_v0_8 = c.V0;
        // !! 801090B8   addu                    $t2, $t2, $v0
        c.T2 = temp_t2 + temp_v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 2, c.T2, temp_t2, temp_v0_8);
        // !! 801090BC   addu                    $v0, $zero, $t3
        c.V0 = c.T3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 11, c.V0);
        // !! 801090C0   sw                      $t2, 0x8C($v1)
        mem.WriteU32(c.V1 + 0x8Cu, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 0x8Cu, c.T2);
        // !! 801090C4   addu                    $a0, $zero, $t2
        c.A0 = c.T2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
        var temp_v0_9 = c.V0;
        // !! 801090C8   sra                     $v0, $v0, 8
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, temp_v0_9);
        var temp_a0_4 = c.A0;
        // !! 801090CC   sra                     $a0, $a0, 8
        c.A0 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, temp_a0_4);
        var temp_t3_2 = c.T3;
        var temp_a1_5 = c.A1;
        // !! 801090D0   subu                    $a1, $t3, $a1
        c.A1 = temp_t3_2 - temp_a1_5;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 11, 5, c.A1, temp_t3_2, temp_a1_5);
        var temp_t2_2 = c.T2;
        var temp_a2 = c.A2;
        // !! 801090D4   subu                    $a2, $t2, $a2
        c.A2 = temp_t2_2 - temp_a2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 10, 6, c.A2, temp_t2_2, temp_a2);
        // !! 801090D8   sw                      $v0, 0x58($v1)
        mem.WriteU32(c.V1 + 0x58u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x58u, c.V0);
        // The rest of the pass, including the loop test, continues at 0x801090DC through the
        // dispatcher.
        Dispatcher.Call(c, m, 0x801090DCu);
    }

    // ====== Function 2 (801090DC) ======
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801090DC_stage2(CpuContext c, IMemory m) {
        // Second half of one pass. Expects V1, A0, A1, A2, T0, A3 and T1 as the first half leaves
        // them. Stores screen Y and the deltas, then reloads T3/T2.
        PSMemory mem = (PSMemory)m;
        var temp_t1 = c.T1;
        // !! 801090DC   slti                    $v0, $t1, 7
        c.V0 = (uint)((int)c.T1 < 7 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 7, c.V0, temp_t1);
        // !! 801090E0   sw                      $a0, 0x5C($v1)
        mem.WriteU32(c.V1 + 0x5Cu, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x5Cu, c.A0);
        // !! 801090E4   sw                      $a1, 0x60($v1)
        mem.WriteU32(c.V1 + 0x60u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 0x60u, c.A1);
        // !! 801090E8   sw                      $a2, 0x64($v1)
        mem.WriteU32(c.V1 + 0x64u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 0x64u, c.A2);
        // !! 801090EC   lw                      $t3, 0x74($t0)
        c.T3 = mem.ReadU32(c.T0 + 0x74u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T0 + 0x74u, c.T3);
        // !! 801090F0   lw                      $t2, 0x74($a3)
        c.T2 = mem.ReadU32(c.A3 + 0x74u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A3 + 0x74u, c.T2);
        // While T1 < 7, sets T0 as the delay slot does and starts the next pass by calling
        // func_80109048 directly. Each remaining pass adds one level of nested calls.
        if (c.V0 != 0u) {
            var temp_t1_5 = c.T1;
            // !! 801090F4   sll                     $t0, $t1, 3
            c.T0 = c.T1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, temp_t1_5);
            func_80109048(c, m);
            return;
        }
        var temp_t1_6 = c.T1;
        // !! 801090F4   sll                     $t0, $t1, 3
        c.T0 = c.T1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 9, 3, c.T0, temp_t1_6);
    }
}
