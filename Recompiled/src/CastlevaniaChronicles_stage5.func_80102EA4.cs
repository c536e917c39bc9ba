/*
 * Fills a record on the stack at SP+0x10 and passes its address as A0 to GsSortSprite several
 * times in a loop, then adjusts the same record and passes it once to GsSortFastSprite. Every
 * register and memory step is also reported to the PGXP tracker when Pgxp.CpuTracking is on. The
 * method expects SP to already point at a 0x60-byte frame whose slots 0x40–0x5C hold saved S0–S6
 * and RA, and it reloads them and pops that frame at the end. On entry it uses S5 as a pointer to
 * a structure (fields at 0x08, 0x58, 0x5C, 0x70 and 0x74) and S6 as the second argument to both
 * sort calls. It also copies V0, S1, S2 and S4 into the record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102EA4_stage5(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        var pm = (PSMemory)m;
        {
            // Ramaddr 0x80102EA4
            pm.WriteU8((c.SP + 0x1F), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x1F), c.V0); // sb      $v0, 0x1F($sp)
            // 0x1E1 at SP+0x22 holds for the loop calls; the final call sees 0x1E0 there instead.
            c.V0 = 0x1E1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu   $v0, $zero, 0x1e1
            pm.WriteU16((c.SP + 0x22), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0); // sh      $v0, 0x22($sp)
            c.V0 = 0x1000; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ori     $v0, $zero, 0x1000
            // The whole S2 word fills the first four bytes of the record before S2 is reused as a
            // loop constant.
            pm.WriteU32((c.SP + (uint)(0x10)), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)(0x10), c.S2); // sw      $s2, 0x10($sp)
            pm.WriteU16((c.SP + 0x1C), (ushort)c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x1C, c.S4); // sh      $s4, 0x1C($sp)
            pm.WriteU16((c.SP + 0x20), (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x20, c.S1); // sh      $s1, 0x20($sp)
            // The same 0x1000 is written to both SP+0x2E and SP+0x2C.
            pm.WriteU16((c.SP + 0x2E), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2E, c.V0); // sh      $v0, 0x2E($sp)
            pm.WriteU16((c.SP + 0x2C), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2C, c.V0); // sh      $v0, 0x2C($sp)
            // The halfword at S5+0x70 is sign-extended, so values of 0x8000 and above count as
            // negative in the arithmetic below.
            c.V1 = (uint)(short)pm.ReadU16(c.S5 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 0x70, c.V1); // lh      $v1, 0x70($s5)
            {
                // These steps form -h*384 from the halfword h: negate, then add the doubled value
                // to itself for -3h, then shift left by 7. For example, h = 2 gives -768
                // (0xFFFFFD00), which is stored at SP+0x30.
                var t1 = 0u;
                var t2 = c.V1; c.V1 = t1 - t2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, t1, t2);
            }
            {
                var t3 = c.V1; c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t3);
            }
            {
                var t4 = c.V0;
                var t5 = c.V1; c.V0 = t4 + t5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t4, t5);
            }
            {
                var t6 = c.V0; c.V0 = c.V0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, t6);
            }
            pm.WriteU32((c.SP + (uint)(0x30)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)(0x30), c.V0); // sw      $v0, 0x30($sp)
            // Adding the sign bit before the arithmetic right shift halves the word at S5+0x74
            // with rounding toward zero. For example, 7 becomes 3 and -5 becomes (-5+1)>>1 = -2.
            c.V0 = pm.ReadU32(c.S5 + 0x74); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x74, c.V0); // lw      $v0, 0x74($s5)
            {
                var t7 = c.V0; c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t7);
            }
            {
                var t8 = c.V0;
                var t9 = c.V1; c.V0 = t8 + t9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t8, t9);
            }
            {
                var t10 = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t10);
            }
            // The loop runs only when the halved count is positive. Both paths clear S0, which
            // serves as the iteration counter.
            if ((int)c.V0 <= 0)
            {
                // Branch
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // addu    $s0, $zero, $zero
            }
            else
            {
                // Delay Slot
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // addu    $s0, $zero, $zero
                // S3 = 8 and S2 = 0x10 are the constant halfwords written into the record on every
                // pass.
                c.S3 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3); // addiu   $s3, $zero, 8
                c.S2 = 0x10; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2); // addiu   $s2, $zero, 0x10
                // S1 starts at zero and drops by 16 each pass, giving the per-sprite value at
                // SP+0x2A.
                c.S1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1); // addu    $s1, $zero, $s0
                {
                    var t11 = c.SP;
                    c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t11); // addiu   $a0, $sp, 0x10
                }
                // This is a do-while: the body runs at least once, and the exit test comes after
                // each GsSortSprite call.
                while (true)
                {
                    // Pending interrupts are serviced once per pass, between sprite submissions.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1); // addu    $a1, $zero, $s6
                    c.V0 = pm.ReadU16(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0); // lh      $v0, 0x38($sp)
                    c.V1 = pm.ReadU16(c.SP + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1); // lh      $v1, 0x3C($sp)
                    c.A2 = 0xF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // addiu   $a2, $zero, 0xf
                    // SP+0x2A receives S1 before it is decremented, so successive passes write 0,
                    // -16 (0xFFF0), -32 and so on.
                    pm.WriteU16((c.SP + 0x2A), (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x2A, c.S1); // sh      $s1, 0x2A($sp)
                    {
                        var t12 = c.S1;
                        c.S1 = c.S1 - 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-(short)(0x10)), c.S1, t12); // addiu   $s1, $s1, -0x10
                    }
                    // All these record fields are rewritten on every pass rather than once before
                    // the loop. The values at SP+0x14 and SP+0x16 come from the halfwords at
                    // SP+0x38 and SP+0x3C.
                    pm.WriteU16((c.SP + 0x28), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x28, c.S3); // sh      $s3, 0x28($sp)
                    pm.WriteU16((c.SP + 0x18), (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x18, c.S2); // sh      $s2, 0x18($sp)
                    pm.WriteU16((c.SP + 0x1A), (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x1A, c.S2); // sh      $s2, 0x1A($sp)
                    pm.WriteU16((c.SP + 0x14), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0); // sh      $v0, 0x14($sp)
                    pm.WriteU16((c.SP + 0x16), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1); // sh      $v1, 0x16($sp)
                    // RA is set to the address that follows the call, so the callee sees the
                    // return address it would expect.
                    c.RA = 0x80102F40; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GsSortSprite(c, m);
                    // The count is re-read and re-halved after every call, so any change to
                    // S5+0x74 during the loop alters how many passes remain.
                    c.V0 = pm.ReadU32(c.S5 + 0x74); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 0x74, c.V0); // lw      $v0, 0x74($s5)
                    {
                        var t13 = c.S0;
                        c.S0 = c.S0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(1), c.S0, t13); // addiu   $s0, $s0, 1
                    }
                    {
                        var t14 = c.V0; c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t14);
                    }
                    {
                        var t15 = c.V0;
                        var t16 = c.V1; c.V0 = t15 + t16;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t15, t16);
                    }
                    {
                        var t17 = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t17);
                    }
                    {
                        // The comparison is signed: the loop continues while S0 < half. For
                        // example, a word of 7 gives three passes, with S1 values 0, -16 and -32.
                        var t18 = (uint)((int)c.S0); var t19 = (uint)((int)c.V0); c.V0 = (uint)((int)t18 < (int)t19 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t18, t19);
                    }
                    // The loop exits once S0 reaches the freshly halved count.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // Branch
                    {
                        var t20 = c.SP;
                        c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t20); // addiu   $a0, $sp, 0x10
                    }
                }
                // Delay Slot
                {
                    var t21 = c.SP;
                    // A0 is left pointing at the record when the loop exits.
                    c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t21); // addiu   $a0, $sp, 0x10
                }
            }
            {
                var t22 = c.SP;
                // func_80028638 takes the words at S5+0x58 and S5+0x5C plus the addresses SP+0x38
                // and SP+0x3C. Those are the same two slots read back below to place the final
                // sprite.
                c.A2 = c.SP + 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, t22); // addiu   $a2, $sp, 0x38
            }
            c.A0 = pm.ReadU32(c.S5 + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 0x58, c.A0); // lw      $a0, 0x58($s5)
            c.A1 = pm.ReadU32(c.S5 + 0x5C); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 0x5C, c.A1); // lw      $a1, 0x5C($s5)
            {
                var t23 = c.SP;
                c.A3 = c.SP + 0x3C; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, t23); // addiu   $a3, $sp, 0x3c
            }
            c.RA = 0x80102F74; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80028638(c, m);
            {
                var t24 = c.SP;
                // The second submission reuses the record at SP+0x10, changing only some of its
                // fields. Fields not rewritten here keep their last loop values, or their entry
                // values if the loop did not run.
                c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t24); // addiu   $a0, $sp, 0x10
            }
            // The final call sees 0x30 at SP+0x20, SP+0x18 and SP+0x1A, and 0x1E0 at SP+0x22.
            c.V1 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // addiu   $v1, $zero, 0x30
            c.V0 = 0x1E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu   $v0, $zero, 0x1e0
            pm.WriteU16((c.SP + 0x20), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x20, c.V1); // sh      $v1, 0x20($sp)
            pm.WriteU16((c.SP + 0x22), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0); // sh      $v0, 0x22($sp)
            // The byte at S5+8 stays in A3 as the fourth argument to GsSortFastSprite and also
            // sets the byte at SP+0x1E.
            c.A3 = pm.ReadU8(c.S5 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7); // lbu     $a3, 8($s5)
            c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1); // addu    $a1, $zero, $s6
            pm.WriteU16((c.SP + 0x18), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1); // sh      $v1, 0x18($sp)
            pm.WriteU16((c.SP + 0x1A), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1A, c.V1); // sh      $v1, 0x1A($sp)
            c.V1 = pm.ReadU16(c.SP + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1); // lh      $v1, 0x3C($sp)
            c.A2 = 0xD; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // addiu   $a2, $zero, 0xd
            pm.WriteU8((c.SP + 0x1F), (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x1F), 0); // sb      $zero, 0x1F($sp)
            {
                var t25 = c.A3;
                // A3*48 is computed as (A3*2 + A3) << 4 and truncated to a byte. For example, 3
                // gives 144, while 6 gives 288, which is stored as 32.
                c.V0 = c.A3 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, t25); // sll     $v0, $a3, 1
            }
            {
                var t26 = c.V0;
                var t27 = c.A3; c.V0 = t26 + t27;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t26, t27);
            }
            {
                var t28 = c.V0; c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t28);
            }
            pm.WriteU8((c.SP + 0x1E), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x1E), c.V0); // sb      $v0, 0x1E($sp)
            c.V0 = pm.ReadU16(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0); // lh      $v0, 0x38($sp)
            {
                var t29 = c.V1;
                // Both halfwords read from SP+0x3C and SP+0x38 are reduced by 24 before being
                // written to SP+0x16 and SP+0x14.
                c.V1 = c.V1 - 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-(short)(0x18)), c.V1, t29); // addiu   $v1, $v1, -0x18
            }
            pm.WriteU16((c.SP + 0x16), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1); // sh      $v1, 0x16($sp)
            {
                var t30 = c.V0;
                c.V0 = c.V0 - 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-(short)(0x18)), c.V0, t30); // addiu   $v0, $v0, -0x18
            }
            pm.WriteU16((c.SP + 0x14), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0); // sh      $v0, 0x14($sp)
            c.RA = 0x80102FCC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFastSprite(c, m);
            // These lines reload RA and S0–S6 from the frame at 0x40–0x5C, then release the
            // 0x60-byte frame, leaving the registers as the caller had saved them.
            c.RA = pm.ReadU32(c.SP + 0x5C); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x5C, c.RA); // lw      $ra, 0x5C($sp)
            c.S6 = pm.ReadU32(c.SP + 0x58); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x58, c.S6); // lw      $s6, 0x58($sp)
            c.S5 = pm.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x54, c.S5); // lw      $s5, 0x54($sp)
            c.S4 = pm.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x50, c.S4); // lw      $s4, 0x50($sp)
            c.S3 = pm.ReadU32(c.SP + 0x4C); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x4C, c.S3); // lw      $s3, 0x4C($sp)
            c.S2 = pm.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48, c.S2); // lw      $s2, 0x48($sp)
            c.S1 = pm.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1); // lw      $s1, 0x44($sp)
            c.S0 = pm.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0); // lw      $s0, 0x40($sp)
            {
                var t31 = c.SP;
                c.SP = c.SP + 0x60; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(96), c.SP, t31); // addiu   $sp, $sp, 0x60
            }
        }
    }
}
