/*
 * Runs one dispatch step for the object whose pointer arrives in A0. It emulates MIPS instructions
 * against a CpuContext register file and PSMemory, and mirrors each register and memory operation
 * into PgxpCpu when Pgxp.CpuTracking is on. func_80101124 builds a 0x20-byte stack frame and keeps
 * A0 in S1 so it survives calls. It then turns the byte at 0x80059286 into an index into a word
 * table at 0x80100004 and runs the handler whose address it finds there. Two of the handlers end
 * in a shared counter block, and every path that leaves the switch normally calls func_80012640
 * with the same pointer before the frame is popped. func_8010114C_stage2 enters the same logic at
 * the range check, so it depends on the register and stack state the first method sets up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Sets up the frame and S1, calls func_8001456C, then picks a handler from the byte at
    /// 0x80059286 minus 15. Values outside 15 to 22 skip every handler and go straight to the tail.
    /// Before each direct call, RA is loaded with the address that follows that call, which keeps
    /// the register file consistent for the called routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101124(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, because
        // the byte, halfword and word accessors used below come from that type.
        var psm = (PSMemory)m;
        // Scratch copies of a register's prior value, passed to the Pgxp tracker together with the
        // new value.
        uint t0;
        uint at;
        uint t1;
    /* addiu $sp, $sp, -0x20 */
    { uint _old = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)(0xFFE0)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked(unchecked((short)(0xFFE0))), c.SP, _old); }
    /* sw        $s1, 0x14($sp) */
    psm.WriteU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0014))), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (unchecked((uint)(c.SP + unchecked((uint)(int)(short)(0x0014))))), c.S1);
    /* move       $s1, $a0*/
    { c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1); }
    /* sw        $ra, 0x18($sp) */
    psm.WriteU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0018))), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (unchecked((uint)(c.SP + unchecked((uint)(int)(short)(0x0018))))), c.RA);
    /* sw        $s0, 0x10($sp) */
    psm.WriteU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0010))), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (unchecked((uint)(c.SP + unchecked((uint)(int)(short)(0x0010))))), c.S0);
        /* jal       0x8001456C */
    { c.RA = unchecked((uint)(0x8010113C)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // This call runs before the index byte is read, so any change func_8001456C makes at
        // 0x80059286 already counts for this step.
        func_8001456C(c, m);
    /* lui       $v0, 0x8006*/
    { c.V0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* lbu       $v0, -0x6D7A($v0) */
    c.V0 = psm.ReadU8((uint)(c.V0 + unchecked((uint)(int)(short)(0x9286)))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    /* addiu $v1, $v0, -0xF */
    uint t2 = c.V0; c.V1 = c.V0 + unchecked((uint)(int)(short)(0xFFF1)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked(unchecked((short)(0xFFF1))), c.V1, t2);
    /* sltiu     $v0, $v1, 8 */
    uint t3 = c.V1; c.V0 = (uint)(c.V1 < unchecked((uint)(int)(short)(0x0008)) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x0008)), c.V0, t3);
        /* beqz      $v0 */
        if (c.V0 == 0) {
    /* lui       $v0, 0x8010*/
    { c.V0 = unchecked((uint)(0x80100000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        } else {
    /* lui       $v0, 0x8010*/
    { c.V0 = unchecked((uint)(0x80100000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* addiu $v0, $v0, 4 */
    t0 = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)(0x0004)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0004)), c.V0, t0);
    /* sll       $v1, $v1, 2 */
    at = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, at);
    /* addu      $v1, $v1, $v0 */
    t1 = c.V1; at = c.V0; c.V1 = t1 + at; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1, at);
    /* lw        $v0, 0x0($v1) */
    c.V0 = psm.ReadU32((uint)(c.V1 + unchecked((uint)(int)(short)(0x0000)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + unchecked((uint)(int)(short)(0x0000))), c.V0);
        /* jr        $v0 */
        bool advanceCounter = false;
        // The switch stands in for the jump through the table. The byte at 0x80059286 minus 15 is
        // tested unsigned against 8, so 15 to 22 give indices 0 to 7, while anything below 15
        // wraps to a huge value and fails. For byte 17 the index is 2, the entry is read at
        // 0x80100004 + 2*4 = 0x8010000C, and the word found there selects the case. advanceCounter
        // marks the handlers that continue into the counter block after the switch.
        switch (c.V0) {
            // Calls func_800181D4, then rereads the byte at 0x80059286. If that byte is now 10,
            // the rest of this case is skipped and the counter block does not run.
            case 0x80101174:
        /* jal       0x800181D4 */
    { c.RA = unchecked((uint)(0x8010117C)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_800181D4(c, m);
    /* lui       $v0, 0x8006*/
    { c.V0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* lbu       $v1, -0x6D7A($v0) */
    c.V1 = psm.ReadU8((uint)(c.V0 + unchecked((uint)(int)(short)(0x9286)))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    /* li        $v0, 10*/
    { c.V0 = (10); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
        /* beq       $v1, $v0 */
        if (c.V1 == c.V0) {
    /* lui       $v0, 0x8006*/
    { c.V0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        } else {
    /* lui       $v0, 0x8006*/
    { c.V0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* lui       $a0, 0x8006*/
    { c.A0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); }
    /* lw        $a1, -0x6D90($v0) */
    c.A1 = psm.ReadU32((uint)(c.V0 + unchecked((uint)(int)(short)(0x9270)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.V0 + unchecked((uint)(int)(short)(0x9270))), c.A1);
    /* addiu $a0, $a0, -0x57F8 */
    do { uint _old = c.A0; c.A0 = c.A0 + unchecked((uint)(int)(short)(0xA808)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked(unchecked((short)(0xA808))), c.A0, _old); } while (false);
        /* jal       0x8001CC04 */
    { c.RA = unchecked((uint)(0x801011A0)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // A0 is 0x8005A808 (0x80060000 plus the sign-extended offset 0xA808) and A1 is the word at
        // 0x80059270.
        func_8001CC04(c, m);
        /* jal       0x80017CE0 */
    { c.RA = unchecked((uint)(0x801011A8)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80017CE0(c, m);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
    /* li        $a1, -0x1*/
    { c.A1 = unchecked((uint)((sbyte)unchecked((byte)(0xff)))); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); }
        /* jal       0x8001E0F0 */
    { c.RA = unchecked((uint)(0x801011B4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // A1 is -1, that is 0xFFFFFFFF, and A0 is the object pointer from S1.
        func_8001E0F0(c, m);
        /* jal       0x80021E80 */
    { c.RA = unchecked((uint)(0x801011BC)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80021E80(c, m);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80022118 */
    { c.RA = unchecked((uint)(0x801011C4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80022118(c, m);
        /* jal       0x80017CE0 */
    { c.RA = unchecked((uint)(0x801011CC)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80017CE0(c, m);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80100C78 */
        { c.RA = unchecked((uint)(0x801011D4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
// This target is reached through Dispatcher.Call with a literal address rather than a direct C#
// call, so it runs whatever Dispatcher resolves for 0x80100C78.
Dispatcher.Call(c, m, unchecked((uint)(0x80100C78)));
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
            // Only the branch where the byte did not become 10 reaches the counter block.
            advanceCounter = true;
        }
                break;
            // Hands the object pointer to func_8001956C and goes to the tail without the counter
            // block.
            case 0x801011DC:
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x8001956C */
    { c.RA = unchecked((uint)(0x801011E4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_8001956C(c, m);
                break;
            // Reads the signed halfword at 0x8005927E. Only the value 22 runs the timed part
            // below; every other value goes directly to the func_8001E0F0 and func_80019854 calls
            // that both branches share.
            case 0x801011EC:
    /* lui       $v0, 0x8006*/
    { c.V0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* lh        $v1, -0x6D82($v0) */
    c.V1 = unchecked((uint)((short)psm.ReadU16((uint)(c.V0 + unchecked((uint)(int)(short)(0x927E)))))); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 + unchecked((uint)(int)(short)(0x927E))), c.V1);
    /* li        $v0, 22*/
    { c.V0 = (22); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
        /* bne       $v1, $v0 */
        if (c.V1 != c.V0) {
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        } else {
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80022118 */
    { c.RA = unchecked((uint)(0x80101208)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80022118(c, m);
    /* lui       $s0, 0x8011*/
    { c.S0 = unchecked((uint)(0x80110000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0); }
    /* lw        $a0, -0x1684($s0) */
    c.A0 = psm.ReadU32((uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), c.A0);
        /* jal       0x8001903C */
    { c.RA = unchecked((uint)(0x80101218)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // S0 is set to 0x80110000 so the word at 0x8010E97C can be reached again after this call;
        // the epilogue restores S0 from the frame. func_8001903C receives the current value of
        // that word in A0.
        func_8001903C(c, m);
    /* lw        $v0, -0x1684($s0) */
    c.V0 = psm.ReadU32((uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), c.V0);
    /* addiu $v0, $v0, 1 */
    uint t4 = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)(0x0001)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0001)), c.V0, t4);
    /* sw        $v0, -0x1684($s0) */
    psm.WriteU32((uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), c.V0);
    /* slti      $v0, $v0, 320 */
    uint t5 = c.V0; c.V0 = (uint)((int)c.V0 < unchecked((uint)(int)(short)(0x0140)) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(0x0140)), c.V0, t5);
        /* bnez      $v0 */
        if (c.V0 != 0) {
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        } else {
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
    /* lui       $v1, 0x8006*/
    { c.V1 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
    /* lui       $a0, 0x8006*/
    { c.A0 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); }
    /* lbu       $v0, -0x6D30($v1) */
    c.V0 = psm.ReadU8((uint)(c.V1 + unchecked((uint)(int)(short)(0x92D0)))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    /* lbu       $a0, -0x6D3C($a0) */
    c.A0 = psm.ReadU8((uint)(c.A0 + unchecked((uint)(int)(short)(0x92C4)))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    /* addiu $v0, $v0, 1 */
    uint t6 = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)(0x0001)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0001)), c.V0, t6);
    /* sb        $v0, -0x6D30($v1) */
    psm.WriteU8((uint)(c.V1 + unchecked((uint)(int)(short)(0x92D0))), unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V1 + unchecked((uint)(int)(short)(0x92D0)))), c.V0);
    /* andi      $a1, $v0, 0xFF */
    uint t7 = c.V0; c.A1 = (c.V0 & unchecked((uint)(0x00000000FF))); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)(0x00FF)), c.A1, t7);
        /* jal       0x80018720 */
    { c.RA = unchecked((uint)(0x80101254)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // The word at 0x8010E97C has just been incremented and compared, signed, against 320.
        // Values up to 319 skip this block. The step that brings it to 320 increments the byte at
        // 0x800592D0, which is stored as a byte so 255 wraps to 0. It then calls func_80018720
        // with A0 set to the byte at 0x800592C4 and A1 set to the new byte value.
        func_80018720(c, m);
    /* lui       $v1, 0x8006*/
    { c.V1 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
    /* li        $v0, 0xF*/
    { c.V0 = unchecked((uint)((15))); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
    /* sb        $v0, -0x6D7A($v1) */
    psm.WriteU8((uint)(c.V1 + unchecked((uint)(int)(short)(0x9286))), unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.V1 + unchecked((uint)(int)(short)(0x9286)))), c.V0);
    /* sw        $zero, -0x1684($s0) */
    psm.WriteU32((uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + unchecked((uint)(int)(short)(0xE97C))), 0);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        }
        }
    /* li        $a1, -0x1*/
    { c.A1 = unchecked((uint)((sbyte)unchecked((byte)(0xff)))); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); }
        /* jal       0x8001E0F0 */
    { c.RA = unchecked((uint)(0x80101270)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // When the 320 limit was reached, the byte at 0x80059286 was just set to 15, so the next
        // step computes index 0. The word at 0x8010E97C was also reset to 0 to start a new count.
        // Both branches then call func_8001E0F0 with A1 = -1 and A0 taken from S1.
        func_8001E0F0(c, m);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80019854 */
    { c.RA = unchecked((uint)(0x80101278)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80019854(c, m);
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
                // This case reaches the counter block whether or not the halfword was 22.
                advanceCounter = true;
                break;
            // func_80101004 belongs to this same class; the case ends without the counter block.
            case 0x8010129C:
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80101004 */
    { c.RA = unchecked((uint)(0x801012A4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80101004(c, m);
                break;
            case 0x801012AC:
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x8001947C */
    { c.RA = unchecked((uint)(0x801012B4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_8001947C(c, m);
                break;
            // Calls func_80017274 with the object pointer. The next case label is this call's
            // return address.
            case 0x801012BC:
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80017274 */
    { c.RA = unchecked((uint)(0x801012C4)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_80017274(c, m);
                break;
            // A table entry pointing here runs no handler and goes straight to func_80012640.
            case 0x801012C4:
                break;
            // Any table entry not listed above is handed to Dispatcher.Call. The method then
            // returns at once, so func_80012640 and the register restores below do not run here.
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }
        // A0 still holds S1, as set at the end of each handler that sets advanceCounter.
        // func_8001771C gets A1 = 16, and then the word at 0x800592F8 is incremented by one,
        // wrapping from 0xFFFFFFFF to 0.
        if (advanceCounter) {
    /* li        $a1, 16*/
    { c.A1 = (16); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); }
        /* jal       0x8001771C */
    { c.RA = unchecked((uint)(0x80101284)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        func_8001771C(c, m);
    /* lui       $v1, 0x8006*/
    { c.V1 = unchecked((uint)(0x80060000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
    /* lw        $v0, -0x6D08($v1) */
    c.V0 = psm.ReadU32((uint)(c.V1 + unchecked((uint)(int)(short)(0x92F8)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + unchecked((uint)(int)(short)(0x92F8))), c.V0);
    /* addiu $v0, $v0, 1 */
    uint t8 = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)(0x0001)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0001)), c.V0, t8);
    /* sw        $v0, -0x6D08($v1) */
    psm.WriteU32((uint)(c.V1 + unchecked((uint)(int)(short)(0x92F8))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + unchecked((uint)(int)(short)(0x92F8))), c.V0);
        }
        }
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80012640 */
    { c.RA = unchecked((uint)(0x801012CC)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Reached from the out-of-range path and from every case that breaks, with A0 holding the
        // pointer kept in S1. After the call, RA, S1 and S0 are reloaded from frame offsets 0x18,
        // 0x14 and 0x10, where the prologue stored them, and SP is raised by 0x20 to drop the
        // frame.
        func_80012640(c, m);
    /* lw        $ra, 0x18($sp) */
    c.RA = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0018)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + unchecked((uint)(int)(short)(0x0018))), c.RA);
    /* lw        $s1, 0x14($sp) */
    c.S1 = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0014)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + unchecked((uint)(int)(short)(0x0014))), c.S1);
    /* lw        $s0, 0x10($sp) */
    c.S0 = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0010)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + unchecked((uint)(int)(short)(0x0010))), c.S0);
    /* jr        $ra */
    /* addiu $sp, $sp, 0x20 */
    { uint _old = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)(0x0020)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x0020)), c.SP, _old); }
    return;

}

/// <summary>
/// Enters the same dispatch at the range check. It pushes no frame and sets neither V1 nor S1, so
/// the caller must already have V1 holding the byte minus 15 and S1 holding the object pointer. SP
/// must also point at the 0x20-byte frame with RA, S1 and S0 saved at 0x18, 0x14 and 0x10, as
/// func_80101124 leaves them. Indices 0 to 7 are resolved through the table at 0x80100004 and
/// handed to Dispatcher.Call; any other value calls func_80012640 and pops the frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010114C_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    var psm = (PSMemory)m;
    uint t2;
    uint at;
    uint t1;
    /* sltiu     $v0, $v1, 8 */
    t2 = c.V1; c.V0 = (uint)(c.V1 < unchecked((uint)(int)(short)(0x0008)) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x0008)), c.V0, t2);
        /* beqz      $v0 */
        if (c.V0 == 0) {
    /* lui       $v0, 0x8010*/
    { c.V0 = unchecked((uint)(0x80100000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        } else {
    /* lui       $v0, 0x8010*/
    { c.V0 = unchecked((uint)(0x80100000)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
    /* addiu $v0, $v0, 4 */
    at = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)(0x0004)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x0004)), c.V0, at);
    /* sll       $v1, $v1, 2 */
    t1 = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t1);
    /* addu      $v1, $v1, $v0 */
    uint t4 = c.V1; uint t5 = c.V0; c.V1 = t4 + t5; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t4, t5);
    /* lw        $v0, 0x0($v1) */
    c.V0 = psm.ReadU32((uint)(c.V1 + unchecked((uint)(int)(short)(0x0000)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + unchecked((uint)(int)(short)(0x0000))), c.V0);
        // Returns right after dispatch, so the call to func_80012640 and the epilogue below are
        // not run in this method for in-range indices.
        Dispatcher.Call(c, m, c.V0); return;
        }
    /* move      $a0, $s1*/
    { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
        /* jal       0x80012640 */
    { c.RA = unchecked((uint)(0x801012CC)); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Same tail as func_80101124: func_80012640 is called with A0 from S1, then the saved
        // registers are reloaded and the 0x20-byte frame is popped.
        CastlevaniaChronicles_main.func_80012640(c, m);
    /* lw        $ra, 0x18($sp) */
    c.RA = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0018)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + unchecked((uint)(int)(short)(0x0018))), c.RA);
    /* lw        $s1, 0x14($sp) */
    c.S1 = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0014)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + unchecked((uint)(int)(short)(0x0014))), c.S1);
    /* lw        $s0, 0x10($sp) */
    c.S0 = psm.ReadU32((uint)(c.SP + unchecked((uint)(int)(short)(0x0010)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + unchecked((uint)(int)(short)(0x0010))), c.S0);
    /* jr        $ra */
    /* addiu $sp, $sp, 0x20 */
    { uint _old = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)(0x0020)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x0020)), c.SP, _old); }
    return;
}
}
