using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Handles one slot of the object table. S1 points at the current 0xB4-byte slot and S3 at the
    /// handler jump table. A slot whose byte 3 is not 1 is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104D44(CpuContext c, IMemory m) {
        // Throws InvalidCastException if m is any other IMemory, because the byte and word reads
        // go through PSMemory.
        PSMemory ps = (PSMemory)m;
        // 80104D44:	lbu	$v1, 0x3($s1)
        c.V1 = ps.ReadU8(c.S1 + 0x00000003);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // 80104D48:	addiu	$v0, $zero, 0x1
        c.V0 = (0x00000000 + 0x1);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 80104D4C:	bne	$v1, $v0, L_80104EAC
        if (c.V1 != c.V0) {
            // 80104D50:	nop
            // 80104EAC:	lhu	$v0, 0x10($s2)
            func_80104EAC(c, m);
            return;
        }
        // 80104D50:	nop
        
        // 80104D54:	lbu	$v0, 0x6($s1)
        c.V0 = ps.ReadU8(c.S1 + 0x00000006);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // 80104D58:	beqz	$v0, L_80104D64
        if (c.V0 == 0) {
            // 80104D5C:	addiu	$v0, $v0, -0x1
            uint __tmp = c.V0;
            // This is the branch-delay instruction, which runs even when the branch is taken. Its
            // result is never stored and V0 is reloaded below, so a timer at zero stays at zero
            // instead of wrapping to 255.
            c.V0 = c.V0 + 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFFFFFFF), c.V0, __tmp); }
        } else {
            // 80104D5C:	addiu	$v0, $v0, -0x1
            {
                uint __tmp = c.V0;
                c.V0 = c.V0 + 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFFFFFFF), c.V0, __tmp); }
            }
            // 80104D60:	sb	$v0, 0x6($s1)
            ps.WriteU8(c.S1 + 0x00000006, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 0x00000006, c.V0); }
        }
        // 80104D64:	lbu	$v0, 0x0($s1)
        c.V0 = ps.ReadU8(c.S1 + 0x00000000);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // 80104D68:	addiu	$v1, $v0, -0x10
        c.V1 = c.V0 + 0xFFFFFFF0;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)0xFFFFFFF0), c.V1, c.V0); }
        // 80104D6C:	sltiu	$v0, $v1, 0x98
        c.V0 = c.V1 < 0x00000098 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)0x98, c.V0, c.V1); }
        // 80104D70:	beq	$v0, $zero, L_80104EAC
        if (c.V0 == 0) {
            // 80104D74:	sll	$v0, $v1, 2
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, c.V1); }
            // 80104EAC:	lhu	$v0, 0x10($s2)
            func_80104EAC(c, m);
            return;
        }
        // 80104D74:	sll	$v0, $v1, 2
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, c.V1); }
        // 80104D78:	addu	$v0, $v0, $s3
        {
            uint __tmp = c.V0;
            c.V0 = c.V0 + c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, __tmp, c.S3); }
        }
        // 80104D7C:	lw	$v0, ($v0)
        uint __address = c.V0;
        c.V0 = ps.ReadU32(__address);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address, c.V0); }
        // 80104D80:	nop
        // 80104D84:	jr	$v0
        // 80104D88:	nop
        Dispatcher.Call(c, m, c.V0);
    }

    /// <summary>
    /// Same body as func_80104EAC: advance S1, S2 and S0, then either continue with the next slot
    /// or restore the frame and return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104E1C_stage8(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // 80104E1C:	addiu	$s1, $s1, 0xB4
        {
            uint __tmp = c.S1;
            c.S1 = c.S1 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)0x000000B4), c.S1, __tmp); }
        }
        // 80104E20:	addiu	$s2, $s2, 0x1
        {
            uint __tmp = c.S2;
            c.S2 = c.S2 + 0x00000001;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)0x00000001), c.S2, __tmp); }
        }
        // 80104E24:	slti	$v0, $s2, 0x54
        c.V0 = (int)c.S2 < 0x00000054 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)0x00000054, c.V0, c.S2); }
        // 80104E28:	bnez	$v0, L_80104D44
        if (c.V0 != 0) {
            // 80104E2C:	addiu	$s0, $s0, 0xB4
            uint __tmp = c.S0;
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
            // The loop continues through nested calls, not a C# loop, so each slot visited this
            // way adds a managed call frame.
            func_80104D44(c, m);
            return;
        }
        // 80104E2C:	addiu	$s0, $s0, 0xB4
        {
            uint __tmp = c.S0;
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
        }
        // 80104E30:	lw	$ra, 0x20($sp)
        c.RA = ps.ReadU32(c.SP + 0x00000020);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000020, c.RA); }
        // 80104E34:	lw	$s3, 0x1C($sp)
        c.S3 = ps.ReadU32(c.SP + 0x0000001C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x0000001C, c.S3); }
        // 80104E38:	lw	$s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2); }
        // 80104E3C:	lw	$s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 0x00000014);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1); }
        // 80104E40:	lw	$s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0); }
        // 80104E44:	jr	$ra
        // 80104E48:	addiu	$sp, $sp, 0x28
        {
            uint __tmp = c.SP;
            c.SP = c.SP + 0x00000028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x00000028), c.SP, __tmp); }
        }
        return;
    }

    /// <summary>
    /// Moves to the next slot. S1 steps by the 0xB4 (180-byte) slot stride, and S2 counts slots
    /// until it reaches 0x54 (84). For example, after slot 83, S2 becomes 84 and the loop ends.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104EAC(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // 80104EAC:	addiu	$s1, $s1, 0xB4
        {
            uint __tmp = c.S1;
            c.S1 = c.S1 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)0x000000B4), c.S1, __tmp); }
        }
        // 80104EB0:	addiu	$s2, $s2, 0x1
        {
            uint __tmp = c.S2;
            c.S2 = c.S2 + 0x00000001;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)0x00000001), c.S2, __tmp); }
        }
        // 80104EB4:	slti	$v0, $s2, 0x54
        c.V0 = (int)c.S2 < 0x00000054 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)0x00000054, c.V0, c.S2); }
        // 80104EB8:	bnez	$v0, L_80104D44
        if (c.V0 != 0) {
            // 80104EBC:	addiu	$s0, $s0, 0xB4
            uint __tmp = c.S0;
            // This is the delay-slot instruction, so S0 advances by one stride on both paths,
            // including after the last slot.
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
            func_80104D44(c, m);
            return;
        }
        // 80104EBC:	addiu	$s0, $s0, 0xB4
        {
            uint __tmp = c.S0;
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
        }
        // 80104EC0:	lw	$ra, 0x20($sp)
        c.RA = ps.ReadU32(c.SP + 0x00000020);
        // Restores RA and S3..S0 from a 0x28-byte frame at offsets 0x20 down to 0x10.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000020, c.RA); }
        // 80104EC4:	lw	$s3, 0x1C($sp)
        c.S3 = ps.ReadU32(c.SP + 0x0000001C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x0000001C, c.S3); }
        // 80104EC8:	lw	$s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2); }
        // 80104ECC:	lw	$s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 0x00000014);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1); }
        // 80104ED0:	lw	$s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0); }
        // 80104ED4:	jr	$ra
        // 80104ED8:	addiu	$sp, $sp, 0x28
        {
            // SP is raised only after all five loads, because they address the frame through SP.
            // Moving this earlier would read the wrong words.
            uint __tmp = c.SP;
            c.SP = c.SP + 0x00000028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x00000028), c.SP, __tmp); }
        }
        return;
    }

    /// <summary>
    /// Unlike func_80104EAC, this entry does not advance S1. Only S2 and S0 move, so S1 stays on
    /// its current value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104EB0(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // 80104EB0:	addiu	$s2, $s2, 0x1
        {
            uint __tmp = c.S2;
            c.S2 = c.S2 + 0x00000001;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)0x00000001), c.S2, __tmp); }
        }
        // 80104EB4:	slti	$v0, $s2, 0x54
        c.V0 = (int)c.S2 < 0x00000054 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)0x00000054, c.V0, c.S2); }
        // 80104EB8:	bnez	$v0, L_80104D44
        if (c.V0 != 0) {
            // 80104EBC:	addiu	$s0, $s0, 0xB4
            uint __tmp = c.S0;
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
            func_80104D44(c, m);
            return;
        }
        // 80104EBC:	addiu	$s0, $s0, 0xB4
        {
            uint __tmp = c.S0;
            c.S0 = c.S0 + 0x000000B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x000000B4), c.S0, __tmp); }
        }
        // 80104EC0:	lw	$ra, 0x20($sp)
        c.RA = ps.ReadU32(c.SP + 0x00000020);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000020, c.RA); }
        // 80104EC4:	lw	$s3, 0x1C($sp)
        c.S3 = ps.ReadU32(c.SP + 0x0000001C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x0000001C, c.S3); }
        // 80104EC8:	lw	$s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2); }
        // 80104ECC:	lw	$s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 0x00000014);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1); }
        // 80104ED0:	lw	$s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 0x00000010);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0); }
        // 80104ED4:	jr	$ra
        // 80104ED8:	addiu	$sp, $sp, 0x28
        {
            uint __tmp = c.SP;
            c.SP = c.SP + 0x00000028;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x00000028), c.SP, __tmp); }
        }
        return;
    }
}
