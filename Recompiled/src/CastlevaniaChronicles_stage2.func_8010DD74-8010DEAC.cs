using static Recompiled.CastlevaniaChronicles_main;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage2 {
// Function: func_8010DD74
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010DD74(CpuContext c, IMemory m) {
    // Reads the signed halfword at A1+14, divides it by 9, and uses that quotient mod 14 to choose
    // one byte from a 14-byte table. The byte is a record number: the halfword at 0x80120ED4 is
    // copied into that 564-byte record at offset 6, and then GsSortFastBg, func_8010CF20 and
    // func_8010D164 run. Example: 200 gives 22, then 8, so the byte at SP+24 is used.
    PSMemory mem = (PSMemory)m;
    // 0x8010DD74: addiu        $sp, $sp, 0xFFD0
    uint _addiu_old = c.SP;
    // The old SP is kept before the assignment because source and destination are the same
    // register, and PgxpCpu.Addi needs both values.
    c.SP = c.SP - 48u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)(-48), c.SP, _addiu_old);
    }

    // 0x8010DD78: sw           $s0, 0x20($sp)
    mem.WriteU32(c.SP + 32u, c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, c.SP + 32u, c.S0);
    }

    // 0x8010DD7C: addiu        $s0, $a0, 0x0
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(16, 4, c.S0);
    }

    // 0x8010DD80: sw           $s1, 0x24($sp)
    mem.WriteU32(c.SP + 36u, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 36u, c.S1);
    }

    // 0x8010DD84: addiu        $s1, $a1, 0x0
    c.S1 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(17, 5, c.S1);
    }

    // 0x8010DD88: lui          $a0, 0x38E3
    c.A0 = 954400768u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(4, c.A0);
    }

    // 0x8010DD8C: lui          $v0, 0x8010
    c.V0 = 2148532224u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DD90: sw           $ra, 0x28($sp)
    mem.WriteU32(c.SP + 40u, c.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, c.SP + 40u, c.RA);
    }

    // 0x8010DD94: addiu        $t2, $v0, 0xC38
    uint _addiu_old_3 = c.V0;
    // T2 = 0x80100C38 is the start of the 14-byte table. The lwl/lwr pairs copy 12 bytes to
    // SP+16..SP+27 without needing word alignment, and two lb/sb pairs copy the last two bytes to
    // SP+28 and SP+29.
    c.T2 = c.V0 + 3128u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(10, 2, (short)3128, c.T2, _addiu_old_3);
    }

    // 0x8010DD98: lwl          $a3, 0x3($t2)
    c.A3 = mem.ReadWordLeft(c.A3, c.T2 + 3u);
    if (Pgxp.CpuTracking) {
        // lwl/lwr merge part of a word into the old register value, so the tracker drops what it
        // knew about register 7.
        PgxpCpu.Invalidate(7);
    }

    // 0x8010DD9C: lwr          $a3, 0x0($t2)
    c.A3 = mem.ReadWordRight(c.A3, c.T2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(7);
    }

    // 0x8010DDA0: lwl          $t0, 0x7($t2)
    c.T0 = mem.ReadWordLeft(c.T0, c.T2 + 7u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(8);
    }

    // 0x8010DDA4: lwr          $t0, 0x4($t2)
    c.T0 = mem.ReadWordRight(c.T0, c.T2 + 4u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(8);
    }

    // 0x8010DDA8: lwl          $t1, 0xB($t2)
    c.T1 = mem.ReadWordLeft(c.T1, c.T2 + 11u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(9);
    }

    // 0x8010DDAC: lwr          $t1, 0x8($t2)
    c.T1 = mem.ReadWordRight(c.T1, c.T2 + 8u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(9);
    }

    // 0x8010DDB0: swl          $a3, 0x13($sp)
    mem.WriteWordLeft(c.SP + 19u, c.A3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 19u, c.A3);
    }

    // 0x8010DDB4: swr          $a3, 0x10($sp)
    mem.WriteWordRight(c.SP + 16u, c.A3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 16u, c.A3);
    }

    // 0x8010DDB8: swl          $t0, 0x17($sp)
    mem.WriteWordLeft(c.SP + 23u, c.T0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 23u, c.T0);
    }

    // 0x8010DDBC: swr          $t0, 0x14($sp)
    mem.WriteWordRight(c.SP + 20u, c.T0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 20u, c.T0);
    }

    // 0x8010DDC0: swl          $t1, 0x1B($sp)
    mem.WriteWordLeft(c.SP + 27u, c.T1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 27u, c.T1);
    }

    // 0x8010DDC4: swr          $t1, 0x18($sp)
    mem.WriteWordRight(c.SP + 24u, c.T1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 24u, c.T1);
    }

    // 0x8010DDC8: lb           $a3, 0xC($t2)
    c.A3 = (uint)(sbyte)mem.ReadU8(c.T2 + 12u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(7);
    }

    // 0x8010DDCC: lb           $t0, 0xD($t2)
    c.T0 = (uint)(sbyte)mem.ReadU8(c.T2 + 13u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(8);
    }

    // 0x8010DDD0: sb           $a3, 0x1C($sp)
    mem.WriteU8(c.SP + 28u, (byte)c.A3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 28u, c.A3);
    }

    // 0x8010DDD4: sb           $t0, 0x1D($sp)
    mem.WriteU8(c.SP + 29u, (byte)c.T0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.InvalidateMem(c.SP + 29u, c.T0);
    }

    // 0x8010DDD8: lhu          $v1, 0xE($s1)
    c.V1 = mem.ReadU16(c.S1 + 14u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lh(3, c.S1 + 14u, c.V1);
    }

    // 0x8010DDDC: ori          $a0, $a0, 0x8E39
    uint _ori_old = c.A0;
    // 0x38E38E39 is the reciprocal used for a signed divide by 9: the high word of the product,
    // shifted right by 1, gives x/9.
    c.A0 = c.A0 | 36409u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Ori(4, 4, (ushort)36409, c.A0, _ori_old);
    }

    // 0x8010DDE0: sll          $v1, $v1, 16
    uint _sll_rs = c.V1;
    // The shift left by 16 followed by an arithmetic shift right by 16 sign-extends the halfword
    // that lhu loaded as unsigned.
    c.V1 = c.V1 << 16;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(3, 3, 16, c.V1, _sll_rs);
    }

    // 0x8010DDE4: sra          $v0, $v1, 16
    uint _sra_rs = c.V1;
    c.V0 = (uint)((int)c.V1 >> 16);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(2, 3, 16, c.V0, _sra_rs);
    }

    // 0x8010DDE8: mult         $v0, $a0
    uint _mult_rs = c.V0;
    uint _mult_rt = c.A0;
    long _mult_result = ((long)(int)_mult_rs) * ((long)(int)_mult_rt);
    c.LO = (uint)_mult_result;
    c.HI = (uint)(_mult_result >> 32);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(2, 4, c.HI, c.LO, _mult_rs, _mult_rt, true);
    }

    // 0x8010DDEC: lui          $a1, 0x9249
    c.A1 = 2454257664u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(5, c.A1);
    }

    // 0x8010DDF0: ori          $a1, $a1, 0x2493
    uint _ori_old_5 = c.A1;
    // 0x92492493 is negative as an int. With the add-back and the shift by 3 below, it divides by
    // 14.
    c.A1 = c.A1 | 9363u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Ori(5, 5, (ushort)9363, c.A1, _ori_old_5);
    }

    // 0x8010DDF4: sra          $v1, $v1, 31
    uint _sra_rs_6 = c.V1;
    // V1 becomes 0 or -1 from the sign of x. Subtracting it adds 1 for negative x, so the quotient
    // rounds toward zero, as C division does.
    c.V1 = (uint)((int)c.V1 >> 31);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(3, 3, 31, c.V1, _sra_rs_6);
    }

    // 0x8010DDF8: mfhi         $a3
    c.A3 = c.HI;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Mfhi(7, c.A3, c.HI);
    }

    // 0x8010DDFC: sra          $v0, $a3, 1
    uint _sra_rs_8 = c.A3;
    c.V0 = (uint)((int)c.A3 >> 1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(2, 7, 1, c.V0, _sra_rs_8);
    }

    // 0x8010DE00: subu         $v0, $v0, $v1
    uint _subu_rs = c.V0;
    uint _subu_rt = c.V1;
    c.V0 = _subu_rs - _subu_rt;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, _subu_rs, _subu_rt);
    }

    // 0x8010DE04: sll          $v0, $v0, 16
    uint _sll_rs_10 = c.V0;
    c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 16, c.V0, _sll_rs_10);
    }

    // 0x8010DE08: sra          $a0, $v0, 16
    uint _sra_rs_11 = c.V0;
    c.A0 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(4, 2, 16, c.A0, _sra_rs_11);
    }

    // 0x8010DE0C: mult         $a0, $a1
    uint _mult_rs_13 = c.A0;
    uint _mult_rt_13 = c.A1;
    long _mult_result_13 = ((long)(int)_mult_rs_13) * ((long)(int)_mult_rt_13);
    c.LO = (uint)_mult_result_13;
    c.HI = (uint)(_mult_result_13 >> 32);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Mult(4, 5, c.HI, c.LO, _mult_rs_13, _mult_rt_13, true);
    }

    // 0x8010DE10: addiu        $a2, $zero, 0xD
    c.A2 = 13u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }

    // 0x8010DE14: addiu        $a1, $s0, 0x0
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 16, c.A1);
    }

    // 0x8010DE18: sra          $v0, $v0, 31
    uint _sra_rs_14 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 31);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(2, 2, 31, c.V0, _sra_rs_14);
    }

    // 0x8010DE1C: mfhi         $a3
    c.A3 = c.HI;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Mfhi(7, c.A3, c.HI);
    }

    // 0x8010DE20: addu         $v1, $a3, $a0
    uint _addu_rs = c.A3;
    uint _addu_rt = c.A0;
    // The dividend is added back because the multiplier counts as negative when signed. Without
    // this the quotient is wrong.
    c.V1 = _addu_rs + _addu_rt;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Add(3, 7, 4, c.V1, _addu_rs, _addu_rt);
    }

    // 0x8010DE24: sra          $v1, $v1, 3
    uint _sra_rs_17 = c.V1;
    c.V1 = (uint)((int)c.V1 >> 3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(3, 3, 3, c.V1, _sra_rs_17);
    }

    // 0x8010DE28: subu         $v1, $v1, $v0
    uint _subu_rs_18 = c.V1;
    uint _subu_rt_18 = c.V0;
    c.V1 = _subu_rs_18 - _subu_rt_18;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(3, 3, 2, c.V1, _subu_rs_18, _subu_rt_18);
    }

    // 0x8010DE2C: sll          $v0, $v1, 3
    uint _sll_rs_20 = c.V1;
    // V0 = q/14 * 7, then doubled below to q/14 * 14. Subtracting that from q leaves q % 14, which
    // is 0..13 for non-negative q, so it stays inside the 14 copied bytes.
    c.V0 = c.V1 << 3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 3, 3, c.V0, _sll_rs_20);
    }

    // 0x8010DE30: subu         $v0, $v0, $v1
    uint _subu_rs_21 = c.V0;
    uint _subu_rt_21 = c.V1;
    c.V0 = _subu_rs_21 - _subu_rt_21;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, _subu_rs_21, _subu_rt_21);
    }

    // 0x8010DE34: sll          $v0, $v0, 1
    uint _sll_rs_23 = c.V0;
    c.V0 = c.V0 << 1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 1, c.V0, _sll_rs_23);
    }

    // 0x8010DE38: subu         $a0, $a0, $v0
    uint _subu_rs_25 = c.A0;
    uint _subu_rt_25 = c.V0;
    c.A0 = _subu_rs_25 - _subu_rt_25;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(4, 4, 2, c.A0, _subu_rs_25, _subu_rt_25);
    }

    // 0x8010DE3C: sll          $a0, $a0, 16
    uint _sll_rs_27 = c.A0;
    c.A0 = c.A0 << 16;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(4, 4, 16, c.A0, _sll_rs_27);
    }

    // 0x8010DE40: sra          $a0, $a0, 16
    uint _sra_rs_28 = c.A0;
    c.A0 = (uint)((int)c.A0 >> 16);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(4, 4, 16, c.A0, _sra_rs_28);
    }

    // 0x8010DE44: addu         $v0, $sp, $a0
    uint _addu_rs_29 = c.SP;
    uint _addu_rt_29 = c.A0;
    // The remainder is a byte index into the table that starts at SP+16.
    c.V0 = _addu_rs_29 + _addu_rt_29;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 29, 4, c.V0, _addu_rs_29, _addu_rt_29);
    }

    // 0x8010DE48: lui          $v1, 0x8012
    c.V1 = 2148663296u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(3, c.V1);
    }

    // 0x8010DE4C: lbu          $v0, 0x10($v0)
    c.V0 = mem.ReadU8(c.V0 + 16u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(2);
    }

    // 0x8010DE50: addiu        $v1, $v1, 0xEB90
    uint _addiu_old_33 = c.V1;
    // addiu sign-extends 0xEB90, so the base is 0x80120000 - 5232 = 0x8011EB90, the first record.
    c.V1 = c.V1 - 5232u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(3, 3, (short)(-5232), c.V1, _addiu_old_33);
    }

    // 0x8010DE54: sll          $a0, $v0, 3
    uint _sll_rs_34 = c.V0;
    // These shifts and adds compute entry * 564, the record stride: ((9e*4 - e)*4 + e)*4. Example:
    // entry 13 gives 7332, and +6 gives 7338, the offset that func_8010DEAC writes.
    c.A0 = c.V0 << 3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(4, 2, 3, c.A0, _sll_rs_34);
    }

    // 0x8010DE58: addu         $a0, $a0, $v0
    uint _addu_rs_35 = c.A0;
    uint _addu_rt_35 = c.V0;
    c.A0 = _addu_rs_35 + _addu_rt_35;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Add(4, 4, 2, c.A0, _addu_rs_35, _addu_rt_35);
    }

    // 0x8010DE5C: sll          $a0, $a0, 2
    uint _sll_rs_37 = c.A0;
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(4, 4, 2, c.A0, _sll_rs_37);
    }

    // 0x8010DE60: subu         $a0, $a0, $v0
    uint _subu_rs_38 = c.A0;
    uint _subu_rt_38 = c.V0;
    c.A0 = _subu_rs_38 - _subu_rt_38;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(4, 4, 2, c.A0, _subu_rs_38, _subu_rt_38);
    }

    // 0x8010DE64: sll          $a0, $a0, 2
    uint _sll_rs_40 = c.A0;
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(4, 4, 2, c.A0, _sll_rs_40);
    }

    // 0x8010DE68: addu         $a0, $a0, $v0
    uint _addu_rs_41 = c.A0;
    uint _addu_rt_41 = c.V0;
    c.A0 = _addu_rs_41 + _addu_rt_41;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Add(4, 4, 2, c.A0, _addu_rs_41, _addu_rt_41);
    }

    // 0x8010DE6C: sll          $a0, $a0, 2
    uint _sll_rs_43 = c.A0;
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(4, 4, 2, c.A0, _sll_rs_43);
    }

    // 0x8010DE70: lui          $v0, 0x8012
    c.V0 = 2148663296u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DE74: lh           $v0, 0xED4($v0)
    uint _address = c.V0 + 3796u;
    c.V0 = mem.ReadU16(_address);
    // Only the low 16 bits are stored back by the sh below, so sign extension from lh makes no
    // difference to the result.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lh(2, _address, c.V0);
    }

    // 0x8010DE78: addu         $a0, $a0, $v1
    uint _addu_rs_46 = c.A0;
    uint _addu_rt_46 = c.V1;
    c.A0 = _addu_rs_46 + _addu_rt_46;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Add(4, 4, 3, c.A0, _addu_rs_46, _addu_rt_46);
    }

    // 0x8010DE7C: sh           $v0, 0x6($a0)
    mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.A0 + 6u, c.V0);
    }

    // 0x8010DE80: jal          GsSortFastBg
    c.RA = 2148589188u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    // The arguments are A0 = the chosen record, A1 = this method's first argument, and A2 = 13.
    CastlevaniaChronicles_main.GsSortFastBg(c, m);

    // 0x8010DE84: addiu        $a0, $s0, 0x0
    c.A0 = c.S0;
    // The original arguments are reloaded from S0/S1 because calls may clobber argument registers,
    // while S0/S1 are callee-saved.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 16, c.A0);
    }

    // 0x8010DE88: addiu        $a1, $s1, 0x0
    c.A1 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 17, c.A1);
    }

    // 0x8010DE8C: jal          func_8010CF20
    c.RA = 2148589200u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_8010CF20(c, m);

    // 0x8010DE90: addiu        $a0, $s0, 0x0
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 16, c.A0);
    }

    // 0x8010DE94: jal          func_8010D164
    c.RA = 2148589208u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_8010D164(c, m);

    // 0x8010DE98: lw           $ra, 0x28($sp)
    c.RA = mem.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 40u, c.RA);
    }

    // 0x8010DE9C: lw           $s1, 0x24($sp)
    c.S1 = mem.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, c.SP + 36u, c.S1);
    }

    // 0x8010DEA0: lw           $s0, 0x20($sp)
    c.S0 = mem.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 32u, c.S0);
    }

    // 0x8010DEA4: jr           $ra
    // 0x8010DEA8: addiu        $sp, $sp, 0x30
    uint _addiu_old_66 = c.SP;
    // The addiu in the jr delay slot runs before control returns, so the frame is released here,
    // after RA, S1 and S0 are restored.
    c.SP = c.SP + 48u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)48, c.SP, _addiu_old_66);
    }

    return;
}

// Function: func_8010DEAC
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010DEAC(CpuContext c, IMemory m) {
    // Calls func_80012E1C twice with words from 0x8010EA38 and 0x8010EA3C, then calls
    // func_8010D908 on the record table at 0x8011EB90. It then writes one vertical value to offset
    // 6 of records 13, 14 and 15, chosen by the byte at 0x80059250.
    PSMemory mem = (PSMemory)m;
    // 0x8010DEAC: addiu        $sp, $sp, 0xFFE8
    uint _addiu_old = c.SP;
    c.SP = c.SP - 24u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _addiu_old);
    }

    // 0x8010DEB0: addiu        $a1, $zero, 0x4
    c.A1 = 4u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }

    // 0x8010DEB4: addiu        $a2, $zero, 0x3C0
    c.A2 = 960u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }

    // 0x8010DEB8: lui          $v0, 0x8011
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DEBC: lw           $a0, 0xEA38($v0)
    c.A0 = mem.ReadU32(c.V0 - 5576u);
    // lw sign-extends 0xEA38, so the address is 0x80110000 - 5576 = 0x8010EA38.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(4, c.V0 - 5576u, c.A0);
    }

    // 0x8010DEC0: addiu        $a3, $zero, 0x0
    c.A3 = 0u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 0, c.A3);
    }

    // 0x8010DEC4: sw           $ra, 0x14($sp)
    mem.WriteU32(c.SP + 20u, c.RA);
    // RA and S0 are saved because the jal calls overwrite RA, and S0 is needed after func_8010D908
    // returns.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, c.SP + 20u, c.RA);
    }

    // 0x8010DEC8: sw           $s0, 0x10($sp)
    mem.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    }

    // 0x8010DECC: jal          func_80012E1C
    c.RA = 2148589264u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.func_80012E1C(c, m);

    // 0x8010DED0: addiu        $a1, $zero, 0x14
    c.A1 = 20u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }

    // 0x8010DED4: addiu        $a2, $zero, 0x100
    c.A2 = 256u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }

    // 0x8010DED8: lui          $v0, 0x8011
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DEDC: lw           $a0, 0xEA3C($v0)
    c.A0 = mem.ReadU32(c.V0 - 5572u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(4, c.V0 - 5572u, c.A0);
    }

    // 0x8010DEE0: addiu        $a3, $zero, 0x1C0
    c.A3 = 448u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }

    // 0x8010DEE4: jal          func_80012E1C
    c.RA = 2148589288u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.func_80012E1C(c, m);

    // 0x8010DEE8: lui          $v0, 0x8012
    c.V0 = 2148663296u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DEEC: addiu        $s0, $v0, 0xEB90
    uint _addiu_old_15 = c.V0;
    // S0 holds the record base 0x8011EB90. S0 is callee-saved, so the writes after func_8010D908
    // still use this base.
    c.S0 = c.V0 - 5232u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(16, 2, (short)(-5232), c.S0, _addiu_old_15);
    }

    // 0x8010DEF0: addiu        $a0, $s0, 0x0
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 16, c.A0);
    }

    // 0x8010DEF4: addiu        $a2, $zero, 0x4
    c.A2 = 4u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }

    // 0x8010DEF8: lui          $v0, 0x8011
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DEFC: lw           $a1, 0xEA30($v0)
    c.A1 = mem.ReadU32(c.V0 - 5584u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(5, c.V0 - 5584u, c.A1);
    }

    // 0x8010DF00: addiu        $a3, $zero, 0x3C0
    c.A3 = 960u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }

    // 0x8010DF04: jal          func_8010D908
    c.RA = 2148589320u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_8010D908(c, m);

    // 0x8010DF08: lui          $v0, 0x8006
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }

    // 0x8010DF0C: lbu          $v0, 0x9250($v0)
    c.V0 = mem.ReadU8(c.V0 - 28080u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(2);
    }

    // A nonzero flag gives -24 (0xFFE8 as a halfword). Zero leaves -16 in V0, because that is the
    // last assignment on that path.
    if (c.V0 != 0u) {
        // addiu        $v0, $zero, -0x18
        c.V0 = 4294967272u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
    } else {
        // addiu        $v0, $zero, -0x18
        c.V0 = 4294967272u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        // addiu        $v0, $zero, -0x10
        c.V0 = 4294967280u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
    }

    // sh           $v0, 0x1CAA($s0)
    mem.WriteU16(c.S0 + 7338u, (ushort)c.V0);
    // The offsets are 13*564+6, 14*564+6 and 15*564+6, so all three records get the same value.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.S0 + 7338u, c.V0);
    }

    // sh           $v0, 0x1EDE($s0)
    mem.WriteU16(c.S0 + 7902u, (ushort)c.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.S0 + 7902u, c.V0);
    }

    // sh           $v0, 0x2112($s0)
    mem.WriteU16(c.S0 + 8466u, (ushort)c.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.S0 + 8466u, c.V0);
    }

    // 0x8010DF44: lw           $ra, 0x14($sp)
    c.RA = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 20u, c.RA);
    }

    // 0x8010DF48: lw           $s0, 0x10($sp)
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    }

    // 0x8010DF4C: jr           $ra
    // 0x8010DF50: addiu        $sp, $sp, 0x18
    uint _addiu_old_40 = c.SP;
    // This restores the 24-byte frame taken at entry. It must match that amount, or the caller's
    // stack slots shift.
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)24, c.SP, _addiu_old_40);
    }

    return;
}

}
