#pragma warning disable CS0649 // Field 'RecompOne.Runtime.Context.CpuContext.PC' is never assigned to, and will always have its default value 0
#pragma warning disable CS0169 // The field 'RecompOne.Runtime.Context.CpuContext.a0' is never used

using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
using static CastlevaniaChronicles_main;
public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// One loop step: writes two values derived from the halfword-free words at S2+96 and S2+100
    /// into S0+12 and S0+16, advances S1, then either re-enters the loop head or unwinds the
    /// 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801072D8(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v0;
        uint temp_v0_2;
        // 0x801072D8: addiu         $v1, $v1, -0xf
        temp_v1 = c.V1;
        // V1 arrives holding the loop's input; subtracting 15 before the 12-bit shift puts it in
        // the upper bits. For example, 20 becomes 5, then 0x5000.
        c.V1 = temp_v1 - 15u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-15), c.V1, temp_v1);
        // 0x801072DC: lw            $v0, 0x60($s2)
        c.V0 = p.ReadU32(c.S2 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 96), c.V0);
        // 0x801072E0: sll           $v1, $v1, 12
        temp_v1_2 = c.V1;
        c.V1 = temp_v1_2 << 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 12, c.V1, temp_v1_2);
        // 0x801072E4: sra           $v0, $v0, 2
        temp_v0 = c.V0;
        // The signed cast makes this an arithmetic shift, so a negative word stays negative (-8 >>
        // 2 = -2).
        c.V0 = (uint)((int)temp_v0 >> 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, temp_v0);
        // 0x801072E8: addu          $v1, $v1, $v0
        temp_v1_3 = c.V1;
        temp_v0_2 = c.V0;
        // With V1 = 0x5000 and the word at S2+96 = 0x1000, the stored result is 0x5000 + 0x400 =
        // 0x5400.
        c.V1 = temp_v1_3 + temp_v0_2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_3, temp_v0_2);
        // 0x801072F0: sw            $v1, 0xc($s0)
        p.WriteU32(c.S0 + 12, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.S0 + 12), c.V1);
        // 0x801072EC: jal           0x80014754
        c.RA = 0x801072F4u;
        // The write to S0+12 above is the call's delay-slot instruction, so it lands before the
        // helper runs and the helper sees it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_80014754(c, m);
        // 0x801072F4: andi          $v1, $v0, 0x3f
        temp_v0 = c.V0;
        // The helper's return value in V0 is masked to 0..63. Minus 47 this gives -47..16, so the
        // stored word may be negative. For example, 5 becomes -42, and -42 << 12 = -172032.
        c.V1 = temp_v0 & 63;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, (ushort)(63), c.V1, temp_v0);
        // 0x801072F8: addiu         $v1, $v1, -0x2f
        temp_v1 = c.V1;
        c.V1 = temp_v1 - 47u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-47), c.V1, temp_v1);
        // 0x801072FC: lw            $v0, 0x64($s2)
        c.V0 = p.ReadU32(c.S2 + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S2 + 100), c.V0);
        // 0x80107300: sll           $v1, $v1, 12
        temp_v1_2 = c.V1;
        c.V1 = temp_v1_2 << 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 12, c.V1, temp_v1_2);
        // 0x80107304: sra           $v0, $v0, 1
        temp_v0 = c.V0;
        // Only one shift here, against two for the first word, so the two fields are not scaled
        // alike.
        c.V0 = (uint)((int)temp_v0 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);
        // 0x80107308: addu          $v1, $v1, $v0
        temp_v1_3 = c.V1;
        temp_v0_2 = c.V0;
        c.V1 = temp_v1_3 + temp_v0_2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_3, temp_v0_2);
        // 0x8010730C: sw            $v1, 0x10($s0)
        p.WriteU32(c.S0 + 16, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.S0 + 16), c.V1);
        // 0x80107310: lui           $v0, 0x8008
        c.V0 = 2148663296u;
        // The upper half 0x8008 minus 552 addresses the word at 0x8007FDD8. It is reloaded on
        // every pass, so a change made by the helper moves the limit.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // 0x80107314: lw            $v0, -0x228($v0)
        uint address1 = c.V0 - 552;
        c.V0 = p.ReadU32(address1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address1, c.V0);
        // 0x80107318: addiu         $s1, $s1, 1
        temp_v1 = c.S1;
        c.S1 = temp_v1 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)(1), c.S1, temp_v1);
        // 0x8010731C: slt           $v0, $s1, $v0
        temp_v1 = c.S1;
        temp_v0 = c.V0;
        // The compare is signed. A limit of zero or below, or S1 already at or past it, ends the
        // loop.
        c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, c.V0, temp_v1, temp_v0);
        // 0x80107320: bnez          $v0, .L80107250
        if (c.V0 != 0)
        {
            // 0x80107324: addiu         $a1, $zero, -0x1
            c.A1 = 0xFFFFFFFFu;
            // A1 = -1 is the branch's delay slot, so it is set on both paths; the next pass starts
            // with it.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // The loop head continues the work, and this method returns only once that call does.
            func_80107250(c, m);
            return;
        }
        // 0x80107324: addiu         $a1, $zero, -0x1
        c.A1 = 0xFFFFFFFFu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        // 0x80107328: lw            $ra, 0x20($sp)
        c.RA = p.ReadU32(c.SP + 32);
        // Saved registers come back from the frame while SP still points at it. The 40 is added
        // last, matching the jr delay slot.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 32), c.RA);
        // 0x8010732C: lw            $s3, 0x1c($sp)
        c.S3 = p.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 28), c.S3);
        // 0x80107330: lw            $s2, 0x18($sp)
        c.S2 = p.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 24), c.S2);
        // 0x80107334: lw            $s1, 0x14($sp)
        c.S1 = p.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 20), c.S1);
        // 0x80107338: lw            $s0, 0x10($sp)
        c.S0 = p.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 16), c.S0);
        // 0x8010733C: jr            $ra
        // 0x80107340: addiu         $sp, $sp, 0x28
        uint temp_sp = c.SP;
        c.SP = temp_sp + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(40), c.SP, temp_sp);
        return;
    }

    /// <summary>
    /// This is a second entry partway into the step above. The caller must already have V0 =
    /// 0x80080000 from the lui, because only the load that follows is run here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107314(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        // 0x80107314: lw            $v0, -0x228($v0)
        uint address2 = c.V0 - 552;
        c.V0 = p.ReadU32(address2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0);
        // 0x80107318: addiu         $s1, $s1, 1
        uint temp_v1 = c.S1;
        c.S1 = temp_v1 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)(1), c.S1, temp_v1);
        // 0x8010731C: slt           $v0, $s1, $v0
        temp_v1 = c.S1;
        uint temp_v0 = c.V0;
        c.V0 = ((int)temp_v1 < (int)temp_v0) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, c.V0, temp_v1, temp_v0);
        // 0x80107320: bnez          $v0, .L80107250
        if (c.V0 != 0)
        {
            // 0x80107324: addiu         $a1, $zero, -0x1
            c.A1 = 0xFFFFFFFFu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            func_80107250(c, m);
            return;
        }
        // 0x80107324: addiu         $a1, $zero, -0x1
        c.A1 = 0xFFFFFFFFu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        // 0x80107328: lw            $ra, 0x20($sp)
        c.RA = p.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 32), c.RA);
        // 0x8010732C: lw            $s3, 0x1c($sp)
        c.S3 = p.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 28), c.S3);
        // 0x80107330: lw            $s2, 0x18($sp)
        c.S2 = p.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 24), c.S2);
        // 0x80107334: lw            $s1, 0x14($sp)
        c.S1 = p.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 20), c.S1);
        // 0x80107338: lw            $s0, 0x10($sp)
        c.S0 = p.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 16), c.S0);
        // 0x8010733C: jr            $ra
        // 0x80107340: addiu         $sp, $sp, 0x28
        uint temp_sp = c.SP;
        c.SP = temp_sp + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(40), c.SP, temp_sp);
        return;
    }
}
