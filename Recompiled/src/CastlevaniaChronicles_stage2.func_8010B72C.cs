/*
 * Updates a record addressed by $s1, using the register file in C and memory through the PSMemory
 * view of M. If $v0 arrives as zero, it stores 4 into the record's byte at offset 5. It then bumps
 * a counter at 0x7C and flips bit 0 of the word at 0x88 every 16 counts, or every 8 while counter
 * bit 0x20 is set. When bit 0x80 of the word at 0x80 is set, it advances a 16-bit value at 0x54,
 * then calls func_8001468C four times and writes four computed word pairs to the table at
 * 0x801FEB68. Each register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Preconditions: $s1 must point at the record, $v0 acts as the incoming flag, and $sp must
        /// address a 0x40-byte frame whose slots at 0x28–0x38 already hold the saved $s0–$s3 and
        /// $ra. This method reads those slots but never writes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B72C_stage2(CpuContext C, IMemory M)
        {
            // All loads and stores below go through this PSMemory view, so M must actually be a
            // PSMemory or the cast throws.
            var ctx = (PSMemory)M;
            // bnez        $v0, L_8010B76C
            if (C.V0 != 0)
            {
                // addiu       $v0, $zero, 0x4
                C.V0 = 1 * 4;
                // The branch delay-slot instruction runs on both paths, so $v0 becomes 4 either
                // way. Only the path below also stores it.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, C.V0); }
            }
            else
            {
                // addiu       $v0, $zero, 0x4
                C.V0 = 1 * 4;
                // Same delay-slot load of 4 as the other branch. Here it is followed by the store,
                // which runs only when $v0 was zero on entry.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, C.V0); }
                // sb          $v0, 0x5($s1)
                ctx.WriteU8(C.S1 + 0x5, (byte)C.V0);
                // The byte at offset 5 of the record now holds 4. The incoming $v0 value is not
                // used again after this branch.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(C.S1 + 5, C.V0); }
            }
            // lw          $v0, 0x7C($s1)
            C.V0 = ctx.ReadU32(C.S1 + 0x7C);
            // The counter at 0x7C is read, incremented into $v1 and written back on both paths
            // below. Its new value picks the toggle period.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(C.S1 + 124), C.V0); }
            // addiu       $a0, $zero, 0xF
            C.A0 = 15;
            // $a0 defaults to mask 15. It is replaced by 7 when bit 0x20 of the incremented
            // counter is set, halving the period.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, C.A0); }
            // addiu       $v1, $v0, 0x1
            C.V1 = C.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)0x1), C.V1, C.V0); }
            // andi        $v0, $v1, 0x20
            C.V0 = C.V1 & 0x20;
            // Bit 0x20 is tested on the new value, not the old one. For example, old 31 becomes
            // 32, which has 0x20 set, so the mask switches to 7.
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)0x0020), C.V0, C.V1); }
            // beqz        $v0, L_8010B798
            if (C.V0 == 0)
            {
                // sw          $v1, 0x7C($s1)
                ctx.WriteU32(C.S1 + 0x7C, C.V1);
                // The write-back happens on both paths because it sits in the delay slot of the
                // branch.
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (uint)(C.S1 + 124), C.V1); }
            }
            else
            {
                // sw          $v1, 0x7C($s1)
                ctx.WriteU32(C.S1 + 0x7C, C.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (uint)(C.S1 + 124), C.V1); }
                // addiu       $a0, $zero, 0x7
                C.A0 = 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, C.A0); }
            }
            // and         $v0, $v1, $a0
            C.V0 = C.V1 & C.A0;
            // A zero result means the new counter is a multiple of 16, or of 8 under the short
            // mask. Example: 48 has bit 0x20 set, so the mask is 7 and 48 & 7 = 0, which toggles.
            // Example: 36 gives 36 & 7 = 4, which does not toggle.
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 4, C.V0, C.V1, C.A0); }
            // bnez        $v0, L_8010B7A4
            if (C.V0 == 0)
            {
                // lw          $v0, 0x88($s1)
                C.V0 = ctx.ReadU32(C.S1 + 0x88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(C.S1 + 136), C.V0); }
                // The pre-xor value is kept only so the tracking call can see both the source and
                // the result.
                uint old__1 = C.V0;
                // xori        $v0, $v0, 0x1
                C.V0 = C.V0 ^ 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)0x0001), C.V0, old__1); }
                // sw          $v0, 0x88($s1)
                ctx.WriteU32(C.S1 + 0x88, C.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(C.S1 + 136), C.V0); }
            }
            // lw          $v0, 0x80($s1)
            C.V0 = ctx.ReadU32(C.S1 + 0x80);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(C.S1 + 128), C.V0); }
            uint old__2 = C.V0;
            // andi        $v0, $v0, 0x80
            C.V0 = C.V0 & 0x80;
            // Only bit 0x80 of the word at 0x80 gates the table update. With that bit clear, only
            // $s0 is zeroed and the method goes straight to restoring registers.
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0x0080), C.V0, old__2); }
            // beqz        $v0, L_8010B7AC
            if (C.V0 == 0)
            {
                // addiu       $s0, $zero, 0x0
                C.S0 = 0 * 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, C.S0); }
            }
            else
            {
                // addiu       $s0, $zero, 0x0
                C.S0 = 0 * 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, C.S0); }
                // lui         $v1, 0x8020
                C.V1 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, 2148663296); }
                // lhu         $v0, 0x54($s1)
                C.V0 = ctx.ReadU16(C.S1 + 0x54);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(C.S1 + 84), C.V0); }
                // addiu       $s2, $v1, -0x1498
                C.S2 = C.V1 + 0xFFFFEB68;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 3, unchecked((short)0xEB68), C.S2, C.V1); }
                uint old__7 = C.V0;
                // addiu       $v0, $v0, 0x310
                C.V0 = C.V0 + 784;
                // The 16-bit value gets 0x310 added. The unmasked sum (up to 0x1030F) supplies the
                // start index, while only its low 16 bits are stored back. Example: 0xFF00 + 0x310
                // = 0x10210, so index 0x102 is used and 0x0210 is stored.
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x310), C.V0, old__7); }
                // srl         $s3, $v0, 8
                C.S3 = C.V0 >> 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(19, 2, 8, C.S3, C.V0); }
                // sh          $v0, 0x54($s1)
                ctx.WriteU16(C.S1 + 0x54, (ushort)C.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(C.S1 + 84), C.V0); }
                // Runs exactly four times, with $s0 counting passes from 1 to 4 and $s2 moving 8
                // bytes per pass. It therefore fills 32 bytes from 0x801FEB68.
                do
                {
                    // Pending interrupts are serviced once at the start of every pass.
                    Interrupts.Poll(C, ctx);
                    // andi        $a0, $s3, 0xFF
                    C.A0 = C.S3 & 0xFF;
                    // Only the low byte of the running index is passed. Example: start 0x102 gives
                    // passes 0x02, 0x42, 0x82 and 0xC2.
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 19, unchecked((ushort)0x00FF), C.A0, C.S3); }
                    // addiu       $a1, $sp, 0x20
                    C.A1 = C.SP + 0x20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)0x20), C.A1, C.SP); }
                    // addiu       $a2, $sp, 0x22
                    C.A2 = C.SP + 0x22;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)0x22), C.A2, C.SP); }
                    // jal         0x8001468C
                    C.RA = 2148580332;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, C.RA); }
                    CastlevaniaChronicles_main.func_8001468C(C, ctx);
                    // lw          $a1, 0x74($s1)
                    C.A1 = ctx.ReadU32(C.S1 + 0x74);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(C.S1 + 116), C.A1); }
                    // lh          $v0, 0x20($sp)
                    C.V0 = unchecked((uint)(short)ctx.ReadU16(C.SP + 0x20));
                    // These two halfwords at $sp+0x20 and $sp+0x22 are the slots whose addresses
                    // were passed in $a1 and $a2. They are read as signed values.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(C.SP + 32), C.V0); }
                    // mult        $a1, $v0
                    {
                        // Both operands are sign-extended, so this is a signed 32x32 multiply.
                        // Only LO, the low 32 bits, is read afterwards.
                        ulong prod = (ulong)(int)C.A1 * (ulong)(int)C.V0;
                        C.LO = (uint)prod; C.HI = (uint)(prod >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, C.HI, C.LO, C.A1, C.V0, true); }
                    }
                    // lw          $a0, 0x78($s1)
                    C.A0 = ctx.ReadU32(C.S1 + 0x78);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(C.S1 + 120), C.A0); }
                    // mflo        $a1
                    C.A1 = C.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, C.A1, C.LO); }
                    // lh          $v0, 0x22($sp)
                    C.V0 = unchecked((uint)(short)ctx.ReadU16(C.SP + 0x22));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(C.SP + 34), C.V0); }
                    // mult        $a0, $v0
                    {
                        ulong prod = (ulong)(int)C.A0 * (ulong)(int)C.V0;
                        C.LO = (uint)prod; C.HI = (uint)(prod >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, C.HI, C.LO, C.A0, C.V0, true); }
                    }
                    uint old__3 = C.S3;
                    // addiu       $s3, $s3, 0x40
                    C.S3 = C.S3 + 0x40;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)0x40), C.S3, old__3); }
                    uint old__4 = C.S0;
                    // addiu       $s0, $s0, 0x1
                    C.S0 = C.S0 + 0x1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x1), C.S0, old__4); }
                    // lw          $v0, 0x58($s1)
                    C.V0 = ctx.ReadU32(C.S1 + 0x58);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(C.S1 + 88), C.V0); }
                    uint old__5 = C.A1;
                    // sra         $a1, $a1, 8
                    C.A1 = (uint)((int)C.A1 >> 8);
                    // Arithmetic shift keeps the sign. Example: a scale word of 0x200 times a
                    // halfword of 100 gives 51200, and shifting right by 8 gives 200.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, C.A1, old__5); }
                    uint t5 = C.A1;
                    uint t6 = C.V0;
                    // addu        $a1, $a1, $v0
                    C.A1 = t5 + t6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, C.A1, t5, t6); }
                    // lw          $v0, 0x9C($s1)
                    C.V0 = ctx.ReadU32(C.S1 + 0x9C);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(C.S1 + 156), C.V0); }
                    // lw          $v1, 0x5C($s1)
                    C.V1 = ctx.ReadU32(C.S1 + 0x5C);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(C.S1 + 92), C.V1); }
                    uint t8 = C.A1;
                    uint t9 = C.V0;
                    // subu        $a1, $a1, $v0
                    C.A1 = t8 - t9;
                    // First word of the pair: (scale at 0x74 × first halfword) >> 8, plus the word
                    // at 0x58, minus the word at 0x9C.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, C.A1, t8, t9); }
                    // mflo        $a0
                    C.A0 = C.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, C.A0, C.LO); }
                    uint old__6 = C.A0;
                    // sra         $a0, $a0, 8
                    C.A0 = (uint)((int)C.A0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, C.A0, old__6); }
                    uint t12 = C.A0;
                    uint t13 = C.V1;
                    // addu        $a0, $a0, $v1
                    C.A0 = t12 + t13;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, C.A0, t12, t13); }
                    // lw          $v1, 0xA0($s1)
                    C.V1 = ctx.ReadU32(C.S1 + 0xA0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(C.S1 + 160), C.V1); }
                    // slti        $v0, $s0, 0x4
                    C.V0 = (uint)((int)C.S0 < (0 + 4) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)0x4), C.V0, C.S0); }
                    // sw          $a1, 0x0($s2)
                    ctx.WriteU32((uint)(C.S2 + 0), C.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, (uint)(C.S2 + 0), C.A1); }
                    uint t18 = C.A0;
                    uint t19 = C.V1;
                    // subu        $a0, $a0, $v1
                    C.A0 = t18 - t19;
                    // Second word of the pair: (scale at 0x78 × second halfword) >> 8, plus the
                    // word at 0x5C, minus the word at 0xA0.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, C.A0, t18, t19); }
                    // sw          $a0, 0x4($s2)
                    ctx.WriteU32((uint)(C.S2 + 0x4), C.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)(C.S2 + 4), C.A0); }
                    // The pointer advance sits in the delay slot, so it runs on both the continue
                    // path and the exit path.
                    uint old__8 = C.S2;
                    // bnez        $v0, L_8010B78C
                    if (C.V0 != 0)
                    {
                        // addiu       $s2, $s2, 0x8
                        C.S2 = C.S2 + 0x8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)0x8), C.S2, old__8); }
                        continue;
                    }
                    else
                    {
                        // addiu       $s2, $s2, 0x8
                        C.S2 = C.S2 + 0x8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)0x8), C.S2, old__8); }
                        break;
                    }
                }
                while (true);
            }
            // lw          $ra, 0x38($sp)
            C.RA = ctx.ReadU32(C.SP + 0x38);
            // The epilogue reloads the callee-saved registers and $ra from fixed frame offsets.
            // These must match where they were saved.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(C.SP + 56), C.RA); }
            // lw          $s3, 0x34($sp)
            C.S3 = ctx.ReadU32(C.SP + 0x34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(C.SP + 52), C.S3); }
            // lw          $s2, 0x30($sp)
            C.S2 = ctx.ReadU32(C.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(C.SP + 48), C.S2); }
            // lw          $s1, 0x2C($sp)
            C.S1 = ctx.ReadU32(C.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(C.SP + 44), C.S1); }
            // lw          $s0, 0x28($sp)
            C.S0 = ctx.ReadU32(C.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(C.SP + 40), C.S0); }
            // jr          $ra
            // addiu       $sp, $sp, 0x40
            uint old__0 = C.SP;
            // Popping the frame after the loads matters, because the loads address the slots
            // relative to the still-lowered $sp.
            C.SP = C.SP + 0x40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x40), C.SP, old__0); }
            return;
        }
    }
}
