using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Per-call update of one object. A0 is kept in S1 and later passed to GsSortFastSprite as the
    /// ordering table; A1, the object, is kept in S0. The 80-byte frame holds a GsSPRITE at SP+16,
    /// the projection outputs at SP+56 and SP+60, and the saved S0, S1 and RA at 64, 68 and 72.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109BBC(CpuContext c, IMemory m) {
        // PGXP instructions are annotated in block comments where not immediately obvious

        PSMemory memory = (PSMemory)m;

        uint temp0, temp1;
        // u holds a register's value before it is overwritten, so the tracking call gets both the
        // source and the result.
        uint u;
    
        u = c.SP;
        c.SP = c.SP - 80u;
        if (CpuTracking) Addi(29, 29, unchecked((short)0xFFB0), c.SP, u); /* addiu $sp, $sp, -0x50 */
        // S1 and S0 are saved before they are reused, so the epilogue can return the caller's
        // values.
        memory.WriteU32(c.SP + 68u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 68u, c.S1); /* sw $s1, 0x44($sp) */
        c.S1 = c.A0;
        if (CpuTracking) Move(17, 4, c.S1); /* or $s1, $a0, $zero */
        memory.WriteU32(c.SP + 64u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 64u, c.S0); /* sw $s0, 0x40($sp) */
        c.S0 = c.A1;
        if (CpuTracking) Move(16, 5, c.S0); /* or $s0, $a1, $zero */
        u = c.SP;
        // The callee fills SP+56 and SP+60, which are read back below as the sprite position.
        c.A2 = c.SP + 56u;
        if (CpuTracking) Addi(6, 29, (short)0x0038, c.A2, u); /* addiu $a2, $sp, 0x38 */
        memory.WriteU32(c.SP + 72u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 72u, c.RA); /* sw $ra, 0x48($sp) */
        c.A0 = memory.ReadU32(c.S0 + 88u);
        if (CpuTracking) Lw(4, c.S0 + 88u, c.A0); /* lw $a0, 0x58($s0) */
        c.A1 = memory.ReadU32(c.S0 + 92u);
        if (CpuTracking) Lw(5, c.S0 + 92u, c.A1); /* lw $a1, 0x5C($s0) */
        u = c.SP;
        c.A3 = c.SP + 60u;
        if (CpuTracking) Addi(7, 29, (short)0x003C, c.A3, u); /* addiu $a3, $sp, 0x3C */
        c.RA = 0x80109BE8;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);

        // The timer at +86 is 16 bits. The mask compares only the low 16 bits, so a timer already
        // at 0 wraps to 65535 and skips the follow-up. The follow-up runs only on the call that
        // steps the timer from 1 to 0.
        c.V0 = memory.ReadU16(c.S0 + 86u);
        if (CpuTracking) Lh(2, c.S0 + 86u, c.V0); /* lh $v0, 0x56($s0) */
        u = c.V0;
        c.V0 = c.V0 - 1u;
        if (CpuTracking) Addi(2, 2, unchecked((short)0xFFFF), c.V0, u); /* addiu $v0, $v0, -0x1 */
        memory.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.S0 + 86u, c.V0); /* sh $v0, 0x56($s0) */
        u = c.V0;
        c.V0 = c.V0 & 65535u;
        if (CpuTracking) Andi(2, 2, 65535, c.V0, u); /* andi $v0, $v0, 0xFFFF */
        // The follow-up sees the stored 0. S0 still holds the object afterwards because S0 is
        // callee-saved under the MIPS convention.
        if (c.V0 == 0u) {
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0); /* or $a0, $s0, $zero */
            c.RA = 0x80109C0C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }

        // +88 += +96, and +92 += the old +100, after which +100 grows by 16. For example, 0x1000
        // with 0x20 gives 0x1020, and +100 becomes 0x30.
        c.V0 = memory.ReadU32(c.S0 + 88u);
        if (CpuTracking) Lw(2, c.S0 + 88u, c.V0); /* lw $v0, 0x58($s0) */
        c.V1 = memory.ReadU32(c.S0 + 96u);
        if (CpuTracking) Lw(3, c.S0 + 96u, c.V1); /* lw $v1, 0x60($s0) */
        c.A0 = memory.ReadU32(c.S0 + 100u);
        if (CpuTracking) Lw(4, c.S0 + 100u, c.A0); /* lw $a0, 0x64($s0) */
        temp0 = c.V0;
        temp1 = c.V1;
        c.V0 = temp0 + temp1;
        if (CpuTracking) Add(2, 2, 3, c.V0, temp0, temp1); /* addu $v0, $v0, $v1 */
        c.V1 = c.A0;
        if (CpuTracking) Move(3, 4, c.V1); /* or $v1, $a0, $zero */
        memory.WriteU32(c.S0 + 88u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 88u, c.V0); /* sw $v0, 0x58($s0) */
        c.V0 = memory.ReadU32(c.S0 + 92u);
        if (CpuTracking) Lw(2, c.S0 + 92u, c.V0); /* lw $v0, 0x5C($s0) */
        u = c.V1;
        c.V1 = c.V1 + 16u;
        if (CpuTracking) Addi(3, 3, 16, c.V1, u); /* addiu $v1, $v1, 0x10 */
        memory.WriteU32(c.S0 + 100u, c.V1);
        if (CpuTracking) Sw(3, c.S0 + 100u, c.V1); /* sw $v1, 0x64($s0) */
        temp0 = c.V0;
        temp1 = c.A0;
        c.V0 = temp0 + temp1;
        if (CpuTracking) Add(2, 2, 4, c.V0, temp0, temp1); /* addu $v0, $v0, $a0 */
        // 64 goes into the attribute word and is reused below as u for type 142.
        c.A0 = 64u;
        if (CpuTracking) Const(4, c.A0); /* addiu $a0, $zero, 0x40 */
        memory.WriteU32(c.S0 + 92u, c.V0);
        if (CpuTracking) Sw(2, c.S0 + 92u, c.V0); /* sw $v0, 0x5C($s0) */
        c.V0 = 30u;
        if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x1E */
        memory.WriteU32(c.SP + 16u, c.A0);
        if (CpuTracking) Sw(4, c.SP + 16u, c.A0); /* sw $a0, 0x10($sp) */
        memory.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 28u, c.V0); /* sh $v0, 0x1C($sp) */
        // Only types 141 and 142 set u, v, cx and cy. Both paths reach the second compare with V0
        // at 142.
        c.V1 = memory.ReadU8(c.S0 + 5u);
        if (CpuTracking) Invalidate(3);
        c.V0 = 141u;
        if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x8D */
        if (c.V1 != c.V0) {
            c.V0 = 142u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x8E */
        } else {
            c.V0 = 142u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x8E */
            // Type 141 sets u to 32, v to 144 and the CLUT to (16, 481).
            c.V0 = 32u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x20 */
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 144u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x90 */
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 16u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x10 */
            memory.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 32u, c.V0); /* sh $v0, 0x20($sp) */
            c.V0 = 481u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x1E1 */
            memory.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 34u, c.V0); /* sh $v0, 0x22($sp) */
            c.V1 = memory.ReadU8(c.S0 + 5u);
            if (CpuTracking) Invalidate(3);
            c.V0 = 142u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x8E */
        }
        if (c.V1 != c.V0) {
            c.V0 = 144u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x90 */
        } else {
            // Type 142 sets u to 64, which A0 still holds, v to 144 and the CLUT to (16, 482).
            c.V0 = 144u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x90 */
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 16u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x10 */
            memory.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 32u, c.V0); /* sh $v0, 0x20($sp) */
            c.V0 = 482u;
            if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x1E2 */
            memory.WriteU8(c.SP + 30u, (byte)c.A0);
            if (CpuTracking) InvalidateMem(c.SP + 30u, c.A0);
            memory.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 34u, c.V0); /* sh $v0, 0x22($sp) */
        }
        u = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) Addi(4, 29, 16, c.A0, u); /* addiu $a0, $sp, 0x10 */
        c.A1 = c.S1;
        if (CpuTracking) Move(5, 17, c.A1); /* or $a1, $s1, $zero */
        // The sprite is sorted at ordering-table priority 11.
        c.A2 = 11u;
        if (CpuTracking) Const(6, c.A2); /* addiu $a2, $zero, 0xB */
        c.V0 = 16u;
        if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x10 */
        memory.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 24u, c.V0); /* sh $v0, 0x18($sp) */
        memory.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 26u, c.V0); /* sh $v0, 0x1A($sp) */
        // The halfword reads keep the low 16 bits of each result. Subtracting 8 centres the 16x16
        // sprite, so a screen x of 160 gives a left edge of 152.
        c.V0 = memory.ReadU16(c.SP + 56u);
        if (CpuTracking) Lh(2, c.SP + 56u, c.V0); /* lh $v0, 0x38($sp) */
        c.V1 = memory.ReadU16(c.SP + 60u);
        if (CpuTracking) Lh(3, c.SP + 60u, c.V1); /* lh $v1, 0x3C($sp) */
        u = c.V0;
        c.V0 = c.V0 - 8u;
        if (CpuTracking) Addi(2, 2, unchecked((short)0xFFF8), c.V0, u); /* addiu $v0, $v0, -0x8 */
        u = c.V1;
        c.V1 = c.V1 - 8u;
        if (CpuTracking) Addi(3, 3, unchecked((short)0xFFF8), c.V1, u); /* addiu $v1, $v1, -0x8 */
        memory.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (CpuTracking) Sh(2, c.SP + 20u, c.V0); /* sh $v0, 0x14($sp) */
        memory.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (CpuTracking) Sh(3, c.SP + 22u, c.V1); /* sh $v1, 0x16($sp) */
        c.RA = 0x80109CD4;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);

        // SP is raised only after these loads, since they address the frame through it.
        c.RA = memory.ReadU32(c.SP + 72u);
        if (CpuTracking) Lw(31, c.SP + 72u, c.RA); /* lw $ra, 0x48($sp) */
        c.S1 = memory.ReadU32(c.SP + 68u);
        if (CpuTracking) Lw(17, c.SP + 68u, c.S1); /* lw $s1, 0x44($sp) */
        c.S0 = memory.ReadU32(c.SP + 64u);
        if (CpuTracking) Lw(16, c.SP + 64u, c.S0); /* lw $s0, 0x40($sp) */
        u = c.SP;
        c.SP = c.SP + 80u;
        if (CpuTracking) Addi(29, 29, 80, c.SP, u); /* addiu $sp, $sp, 0x50 */
    }

}
