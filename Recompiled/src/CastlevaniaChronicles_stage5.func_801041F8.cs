using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Static recompilation of MIPS function at VRAM 0x801041F8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801041F8_stage5(CpuContext c, IMemory m) {
            // Memory access needs the PSMemory view, and any other IMemory makes this cast throw.
            // GsSortFastSprite still receives m. On entry, V0, V1, S0, S1 and S2 must already hold
            // values, and SP must point at a 0x50-byte frame with RA and S0 to S2 saved at 0x4C
            // down to 0x40. Nothing here builds that frame.
            var e = (PSMemory)m;
            // ADDIU $v0, $v0, -6
            uint v0Before = c.V0;
            // Each in-place update first copies the old value, because the tracking call needs the
            // source value alongside the result.
            c.V0 = c.V0 - 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFA), c.V0, v0Before);
            // ADDU $v1, $v1, $v0
            uint sumLhs = c.V1;
            uint sumRhs = c.V0;
            c.V1 = sumLhs + sumRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumLhs, sumRhs);
            // SH $v1, 0x14($sp)
            e.WriteU16(c.SP + 0x00000014U, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014U, c.V1);
            // LH $v1, 0x54($s0)
            c.V1 = (uint)(short)e.ReadU16(c.S0 + 0x00000054U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x00000054U, c.V1);
            // ADDIU $v0, $v1, -0x10
            uint v1Before = c.V1;
            // Below, h means the halfword at S0+0x54, and every position here is derived from it.
            c.V0 = c.V1 - 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-16), c.V0, v1Before);
            // MULT $v0, $v0
            uint multLhs = c.V0;
            uint multRhs = c.V0;
            long product = (long)((int)multLhs) * (int)multRhs;
            // HI is written too, so the register state matches a full MULT, though only LO is
            // read.
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, multLhs, multRhs, true);
            // LH $v0, 0x3C($sp)
            c.V0 = e.ReadU16(c.SP + 0x0000003CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x0000003CU, c.V0);
            // MFLO $a3
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            // BGEZ $a3
            // ADDIU $t0, $v0, -0x18
            uint t0Base, t0BaseNeg, a3Before; if ((int)c.A3 >= 0) {
                // The T0 step is in the branch delay slot, so it runs on both paths. Only the
                // negative path adds 15.
                t0Base = c.V0;
                c.T0 = c.V0 - 24U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-24), c.T0, t0Base);
            }
            else {
                t0BaseNeg = c.V0;
                c.T0 = c.V0 - 24U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-24), c.T0, t0BaseNeg);
                // ADDIU $a3, $a3, 0xF
                a3Before = c.A3;
                // Adding 15 before the arithmetic shift by 4 makes a negative product divide by 16
                // toward zero. For example, -17 becomes -2 and then -1, whereas a bare shift gives
                // -2.
                c.A3 = c.A3 + 15U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)15, c.A3, a3Before);
            }
            // ADDIU $a0, $sp, 0x10
            uint spBefore = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, spBefore);
            // ADDU $a1, $s2, $zero
            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // ADDIU $a2, $zero, 0x10
            c.A2 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // SRA $v0, $a3, 4
            uint sraSource = c.A3;
            // This is the square divided by 16. With h = 40 the base is 24, the square is 576, and
            // the quotient is 36.
            c.V0 = (uint)((int)(c.A3) >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, sraSource);
            // ADDU $v0, $t0, $v0
            uint rowLhs = c.T0;
            uint rowRhs = c.V0;
            c.V0 = rowLhs + rowRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, rowLhs, rowRhs);
            // SRL $v1, $v1, 3
            uint srlSource = c.V1;
            c.V1 = c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, srlSource);
            // ADDU $v0, $v0, $v1
            uint yLhs = c.V0;
            uint yRhs = c.V1;
            // Y = [SP+0x3C] - 24 + (h-16)^2/16 + h/8. With [SP+0x3C] = 100 and h = 40 that is 76 +
            // 36 + 5 = 117.
            c.V0 = yLhs + yRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yLhs, yRhs);
            // SH $v0, 0x16($sp)
            e.WriteU16(c.SP + 0x00000016U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000016U, c.V0);
            // SH $s1, 0x18($sp)
            e.WriteU16(c.SP + 0x00000018U, (ushort)c.S1);
            // Before every call, both halfwords at 0x18 and 0x1A get the low 16 bits of S1.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018U, c.S1);
            // SH $s1, 0x1A($sp)
            e.WriteU16(c.SP + 0x0000001AU, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001AU, c.S1);
            // JAL GsSortFastSprite
            // ADDIU $ra, $zero, 0x80104254
            c.RA = 2148549204U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // RA is set to 0x80104254, the return address the jump-and-link produces. A0 points at
            // the block at SP+0x10, which all three calls share. Only its halfwords at 0x14 to
            // 0x1A are refreshed, so its other fields carry over from the caller.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // LH $v0, 0x54($s0)
            c.V0 = (uint)(short)e.ReadU16(c.S0 + 0x00000054U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000054U, c.V0);
            // LH $v1, 0x38($sp)
            c.V1 = e.ReadU16(c.SP + 0x00000038U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x00000038U, c.V1);
            // SRL $v0, $v0, 3
            uint srlSource2 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, srlSource2);
            // ADDIU $v0, $v0, 6
            uint v0Before2 = c.V0;
            c.V0 = c.V0 + 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)6, c.V0, v0Before2);
            // SUBU $v1, $v1, $v0
            uint subLhs2 = c.V1;
            uint subRhs2 = c.V0;
            // X = [SP+0x38] - (h/8 + 6). With h = 40 that is [SP+0x38] - 11.
            c.V1 = subLhs2 - subRhs2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, subLhs2, subRhs2);
            // SH $v1, 0x14($sp)
            e.WriteU16(c.SP + 0x00000014U, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014U, c.V1);
            // LH $v0, 0x54($s0)
            c.V0 = (uint)(short)e.ReadU16(c.S0 + 0x00000054U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000054U, c.V0);
            // MULT $v0, $v0
            uint multLhs2 = c.V0;
            uint multRhs2 = c.V0;
            long product2 = (long)((int)multLhs2) * (int)multRhs2;
            c.LO = (uint)product2; c.HI = (uint)(product2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, multLhs2, multRhs2, true);
            // MFLO $v0
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // BGEZ $v0
            // ADDIU $a0, $sp, 0x10
            uint spTaken2, spNotTaken2, v0BeforeAdd2; if ((int)c.V0 >= 0) {
                spTaken2 = c.SP;
                // The A0 setup is the delay slot, so it is repeated on both paths.
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, spTaken2);
            }
            else {
                spNotTaken2 = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, spNotTaken2);
                // ADDIU $v0, $v0, 0xF
                v0BeforeAdd2 = c.V0;
                // The same bias of 15 applies here: the shift by 4 then divides a negative square
                // toward zero.
                c.V0 = c.V0 + 15U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, v0BeforeAdd2);
            }
            // ADDU $a1, $s2, $zero
            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // ADDIU $a2, $zero, 0x10
            c.A2 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // SRA $v0, $v0, 4
            uint sraSource2 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, sraSource2);
            // LH $v1, 0x3C($sp)
            c.V1 = e.ReadU16(c.SP + 0x0000003CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x0000003CU, c.V1);
            // ADDIU $v0, $v0, -8
            uint v0BeforeSub2 = c.V0;
            c.V0 = c.V0 - 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, v0BeforeSub2);
            // SH $s1, 0x18($sp)
            e.WriteU16(c.SP + 0x00000018U, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018U, c.S1);
            // SH $s1, 0x1A($sp)
            e.WriteU16(c.SP + 0x0000001AU, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001AU, c.S1);
            // ADDU $v1, $v1, $v0
            uint sumLhs2 = c.V1;
            uint sumRhs2 = c.V0;
            // Y = [SP+0x3C] + h*h/16 - 8. Unlike the first sprite, this squares h itself rather
            // than h - 16. With h = 40 and [SP+0x3C] = 100 this gives 100 + 100 - 8 = 192.
            c.V1 = sumLhs2 + sumRhs2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumLhs2, sumRhs2);
            // SH $v1, 0x16($sp)
            e.WriteU16(c.SP + 0x00000016U, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016U, c.V1);
            // JAL GsSortFastSprite
            // ADDIU $ra, $zero, 0x801042B0
            c.RA = 2148549296U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // LH $v0, 0x54($s0)
            c.V0 = (uint)(short)e.ReadU16(c.S0 + 0x00000054U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000054U, c.V0);
            // LH $v1, 0x38($sp)
            c.V1 = e.ReadU16(c.SP + 0x00000038U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x00000038U, c.V1);
            // SRL $v0, $v0, 3
            uint srlSource3 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, srlSource3);
            // ADDIU $v0, $v0, -6
            uint v0Before3 = c.V0;
            c.V0 = c.V0 - 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-6), c.V0, v0Before3);
            // ADDU $v1, $v1, $v0
            uint sumLhs3 = c.V1;
            uint sumRhs3 = c.V0;
            // X = [SP+0x38] + h/8 - 6. With h = 40 that is [SP+0x38] - 1.
            c.V1 = sumLhs3 + sumRhs3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumLhs3, sumRhs3);
            // SH $v1, 0x14($sp)
            e.WriteU16(c.SP + 0x00000014U, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014U, c.V1);
            // LH $v1, 0x54($s0)
            c.V1 = (uint)(short)e.ReadU16(c.S0 + 0x00000054U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x00000054U, c.V1);
            // MULT $v1, $v1
            uint multLhs3 = c.V1;
            uint multRhs3 = c.V1;
            long product3 = (long)((int)multLhs3) * (int)multRhs3;
            c.LO = (uint)product3; c.HI = (uint)(product3 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, multLhs3, multRhs3, true);
            // LH $v0, 0x3C($sp)
            c.V0 = e.ReadU16(c.SP + 0x0000003CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x0000003CU, c.V0);
            // MFLO $a3
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            // BGEZ $a3
            // ADDIU $t0, $v0, -0x8
            uint t0Base3, t0BaseNeg3, a3Before3; if ((int)c.A3 >= 0) {
                t0Base3 = c.V0;
                c.T0 = c.V0 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-8), c.T0, t0Base3);
            }
            else {
                t0BaseNeg3 = c.V0;
                c.T0 = c.V0 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-8), c.T0, t0BaseNeg3);
                // ADDIU $a3, $a3, 0xF
                a3Before3 = c.A3;
                c.A3 = c.A3 + 15U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)15, c.A3, a3Before3);
            }
            // ADDIU $a0, $sp, 0x10
            uint spBefore3 = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, spBefore3);
            // ADDU $a1, $s2, $zero
            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // ADDIU $a2, $zero, 0x10
            c.A2 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // SRA $v0, $a3, 4
            uint sraSource3 = c.A3;
            c.V0 = (uint)((int)(c.A3) >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, sraSource3);
            // ADDU $v0, $t0, $v0
            uint rowLhs3 = c.T0;
            uint rowRhs3 = c.V0;
            c.V0 = rowLhs3 + rowRhs3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, rowLhs3, rowRhs3);
            // SRL $v1, $v1, 3
            uint srlV1Source3 = c.V1;
            c.V1 = c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, srlV1Source3);
            // ADDU $v0, $v0, $v1
            uint yLhs3 = c.V0;
            uint yRhs3 = c.V1;
            // Y = [SP+0x3C] - 8 + (h-8)^2... no: Y = [SP+0x3C] - 8 + h*h/16 + h/8. With h = 40 and
            // [SP+0x3C] = 100 this gives 92 + 100 + 5 = 197.
            c.V0 = yLhs3 + yRhs3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yLhs3, yRhs3);
            // SH $v0, 0x16($sp)
            e.WriteU16(c.SP + 0x00000016U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000016U, c.V0);
            // SH $s1, 0x18($sp)
            e.WriteU16(c.SP + 0x00000018U, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018U, c.S1);
            // SH $s1, 0x1A($sp)
            e.WriteU16(c.SP + 0x0000001AU, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001AU, c.S1);
            // JAL GsSortFastSprite
            // ADDIU $ra, $zero, 0x80104314
            c.RA = 2148549396U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // LW $ra, 0x4C($sp)
            c.RA = e.ReadU32(c.SP + 0x0000004CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000004CU, c.RA);
            // LW $s2, 0x48($sp)
            c.S2 = e.ReadU32(c.SP + 0x00000048U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000048U, c.S2);
            // LW $s1, 0x44($sp)
            c.S1 = e.ReadU32(c.SP + 0x00000044U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000044U, c.S1);
            // LW $s0, 0x40($sp)
            c.S0 = e.ReadU32(c.SP + 0x00000040U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000040U, c.S0);
            // JR $ra
            // ADDIU $sp, $sp, 0x50
            uint spBeforeReturn = c.SP;
            // SP is popped only after the four loads, because they address the frame through the
            // old SP. The method then returns to its C# caller in place of the jump to RA.
            c.SP = c.SP + 80U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, spBeforeReturn);
        }
    }
}
