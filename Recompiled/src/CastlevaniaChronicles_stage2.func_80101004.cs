using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Runs one frame step on the incoming A0 argument, which is kept in S1 across every call
        /// below. The function uses a 32-byte stack frame holding S0, S1 and RA at SP+16, +20 and
        /// +24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101004(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory. t holds each register's
            // prior value so the Pgxp reports can pass both old and new values.
            PSMemory e = (PSMemory)m; uint t;
t = c.SP;
c.SP = c.SP - 32U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t);
// 0x80101008: sw       $s1, 0x14($sp)
e.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20U), c.S1);
// 0x8010100C: addu     $s1, $a0, $zero
c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
// 0x80101010: sw       $ra, 0x18($sp)
e.WriteU32(c.SP + 24U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24U), c.RA);
// 0x80101014: sw       $s0, 0x10($sp)
e.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16U), c.S0);
// 0x80101018: jal      0x800181D4
c.RA = 0x8010101CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// This call runs on every path. The byte read next, at 0x80059286, then decides the rest: when it
// equals 10, every later engine call and store is skipped, only A0 is set, and the epilogue runs.
CastlevaniaChronicles_main.func_800181D4(c, m); 
// 0x8010101C: nop

            
// 0x80101020: lui      $v0, 0x8006
c.V0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// 0x80101024: lbu      $v1, -0x6D7A($v0)
c.V1 = e.ReadU8(((c.V0 + 4294939270U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
// 0x80101028: addiu    $v0, $zero, 0xA
c.V0 = 0XAU; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// 0x8010102C: beq      $v1, $v0, L_80101050
if (c.V1 == c.V0) {
    // 0x80101050: lui      $a0, 0x8006
    c.A0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
} else {
// 0x80101030: lui      $a0, 0x8006
c.A0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// 0x80101034: lui      $v0, 0x8006
c.V0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// 0x80101038: lw       $a1, -0x6D90($v0)
c.A1 = e.ReadU32(((c.V0 + 4294939248U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V0 + 4294939248U) + 0U, c.A1);
// 0x8010103C: addiu    $a0, $a0, -0x57F8
t = c.A0; c.A0 = c.A0 - 22520U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, t);
// 0x80101040: jal      0x8001CC04
c.RA = 0x80101040U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// A0 = 0x80060000 - 22520 = 0x8005A808, and A1 = word at 0x80059270.
CastlevaniaChronicles_main.func_8001CC04(c, m); 
// 0x80101044: nop

            
// 0x80101048: lui      $s0, 0x8006
c.S0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
// 0x8010104C: jal      0x80017CE0
c.RA = 0x80101048U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// S0 gets its upper half before this call and its low part after it, ending at 0x8005A848.
CastlevaniaChronicles_main.func_80017CE0(c, m); 
// 0x80101050: nop

            
// 0x80101054: addu     $a0, $s1, $zero
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
// 0x80101058: addiu    $a1, $zero, -1
c.A1 = 0xFFFFFFFFU; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
// 0x8010105C: jal      0x8001E0F0
c.RA = 0x80101054U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// A1 = 0xFFFFFFFF, i.e. -1.
CastlevaniaChronicles_main.func_8001E0F0(c, m); 
// 0x80101060: nop

            
// 0x80101064: addiu    $s0, $s0, -0x57B8
t = c.S0; c.S0 = c.S0 - 22456U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-22456), c.S0, t);
// 0x80101068: addu     $a0, $s0, $zero
c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
// 0x8010106C: jal      0x8010D4DC
c.RA = 0x80101060U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// This call goes through the dispatcher by address, so the target is resolved at run time. A0 =
// 0x8005A848.
Dispatcher.Call(c, m, 0x8010D4DCU); 
// 0x80101070: nop

            
// 0x80101074: addu     $a0, $s1, $zero
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
// 0x80101078: addu     $a1, $s0, $zero
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
// 0x8010107C: jal      0x8010D6A0
c.RA = 0x8010106CU; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
Dispatcher.Call(c, m, 0x8010D6A0U); 
// 0x80101080: nop

            
// 0x80101084: lui      $v1, 0x6666
c.V1 = 0x66660000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// 0x80101088: lui      $v0, 0x8006
c.V0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// 0x8010108C: lh       $a2, -0x6DB6($v0)
c.A2 = e.ReadU16(((c.V0 + 4294939210U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (c.V0 + 4294939210U) + 0U, c.A2);
// 0x80101090: ori      $v1, $v1, 0x6667
t = c.V1; c.V1 = c.V1 | 26215U; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, t);
// 0x80101094: sll      $a2, $a2, 16
t = c.A2; c.A2 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
// 0x80101098: sra      $v0, $a2, 16
c.V0 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 16, c.V0, c.A2);
// 0x8010109C: mult     $v0, $v1
{ long a = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)a; c.HI = (uint)(a >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
// 0x801010A0: lui      $a3, 0x8011
c.A3 = 0x80110000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
// 0x801010A4: addiu    $a3, $a3, -0x15B8
t = c.A3; c.A3 = c.A3 - 5560U; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-5560), c.A3, t);
// 0x801010A8: addiu    $a0, $a3, 0x4034
c.A0 = c.A3 + 16436U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, (short)16436, c.A0, c.A3);
// 0x801010AC: addu     $a1, $s1, $zero
c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
// 0x801010B0: lui      $s0, 0x8011
c.S0 = 0x80110000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
// 0x801010B4: lw       $v0, -0x15C0($s0)
c.V0 = e.ReadU32(((c.S0 + 4294961728U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 4294961728U) + 0U, c.V0);
// 0x801010BC: sra      $a2, $a2, 31
t = c.A2; c.A2 = (uint)((int)c.A2 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 31, c.A2, t);
// 0x801010C0: sra      $v0, $v0, 8
t = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
// 0x801010C4: addiu    $v0, $v0, 0x36
t = c.V0; c.V0 = c.V0 + 54U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)54, c.V0, t);
// 0x801010C8: mfhi     $t0
c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
// 0x801010CC: sra      $v1, $t0, 1
c.V1 = (uint)((int)c.T0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 1, c.V1, c.T0);
// 0x801010D0: subu     $v1, $v1, $a2
t = c.V1; c.V1 = c.V1 - c.A2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, t, c.A2);
// 0x801010D4: subu     $v1, $v1, $v0
t = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t, c.V0);
// 0x801010D8: addiu    $a2, $zero, 0x12
c.A2 = 0X12U; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
// 0x801010DC: sh       $v1, 0x4042($a3)
e.WriteU16(c.A3 + 16450U, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.A3 + 16450U), c.V1);
// 0x801010E0: jal      0x80037530
c.RA = 0x801010C8U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// The halfword stored just above is computed as follows. First, the halfword at 0x8005924A is
// sign-extended and divided by 5, truncating toward zero: multiply by 0x66666667, shift HI right
// by 1, then subtract the sign word (-1 when negative). For example, 320 gives 64 and -7 gives -1.
// Next, ((word at 0x8010EA40) >> 8) + 54 is subtracted. For example, 64 - (0x1200 >> 8 = 18, + 54
// = 72) = -8, which is written as 0xFFF8 to 0x80112A8A. A0 = 0x80112A7C, and A2 = 0x12.
CastlevaniaChronicles_main.GsSortFastBg(c, m); 
// 0x801010E4: nop

            
// 0x801010E8: addu     $a0, $s1, $zero
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
// 0x801010EC: jal      0x8010DF3C
c.RA = 0x801010D0U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8010DF3C(c, m); 
// 0x801010F0: nop

            
// 0x801010F4: lui      $v0, 0x8006
c.V0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// 0x801010F8: lw       $a1, -0x6D80($v0)
c.A1 = e.ReadU32(((c.V0 + 4294939264U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V0 + 4294939264U) + 0U, c.A1);
// 0x801010FC: addu     $a0, $s1, $zero
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
// 0x80101100: jal      0x8001771C
c.RA = 0x801010E0U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// After this call, the word at 0x800592F8 gains 1 with no limit. The word at 0x8010EA40 adds the
// word at 0x8005924C and is masked to 20 bits, so 0xFFFF0 + 0x20 gives 0x00010.
CastlevaniaChronicles_main.func_8001771C(c, m); 
// 0x80101104: nop

            
// 0x80101108: lui      $a2, 0xF
c.A2 = 0xF0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
// 0x8010110C: ori      $a2, $a2, 0xFFFF
t = c.A2; c.A2 = c.A2 | 65535U; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, t);
// 0x80101110: lui      $a1, 0x8006
c.A1 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
// 0x80101114: lui      $a0, 0x8006
c.A0 = 0x80060000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// 0x80101118: lw       $v0, -0x6D08($a1)
c.V0 = e.ReadU32(((c.A1 + 4294939384U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A1 + 4294939384U) + 0U, c.V0);
// 0x8010111C: lw       $v1, -0x15C0($s0)
c.V1 = e.ReadU32(((c.S0 + 4294961728U) + 0U)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 4294961728U) + 0U, c.V1);
// 0x80101120: lw       $a0, -0x6DB4($a0)
{ uint address = (c.A0 + 4294939212U) + 0U; c.A0 = e.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, address, c.A0); }
// 0x80101124: addiu    $v0, $v0, 0x1
t = c.V0; c.V0 = c.V0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t);
// 0x80101128: addu     $v1, $v1, $a0
t = c.V1; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, c.A0);
// 0x8010112C: and      $v1, $v1, $a2
t = c.V1; c.V1 = c.V1 & c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, t, c.A2);
// 0x80101130: sw       $v0, -0x6D08($a1)
e.WriteU32(((c.A1 + 4294939384U) + 0U), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1 + 4294939384U) + 0U, c.V0);
// 0x80101134: sw       $v1, -0x15C0($s0)
e.WriteU32(((c.S0 + 4294961728U) + 0U), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S0 + 4294961728U) + 0U, c.V1);
}
            
// 0x80101138: lw       $ra, 0x18($sp)
c.RA = e.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24U), c.RA);
// 0x8010113C: lw       $s1, 0x14($sp)
c.S1 = e.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20U), c.S1);
// 0x80101140: lw       $s0, 0x10($sp)
c.S0 = e.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16U), c.S0);
// Registers are restored from the same offsets the prologue wrote, and SP is raised last.
uint t_0;
t_0 = c.SP;
c.SP = c.SP + 32U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t_0);
return;
// 0x80101144: nop


        }
    }
}
