/*
 * Two routines work on an emulated CPU register context and the PSMemory view of RAM. Each block
 * performs the instruction shown in the comment above it and, when Pgxp.CpuTracking is on, reports
 * the same register or memory change to PgxpCpu. func_80101840_stage4 builds constants in T1 to T5
 * and stores them, along with A0 to A3, T0 and one more constant, into words from 0x8010F070 to
 * 0x8010F09C. func_801018C4 always calls func_800181D4 first, then skips the rest when a status
 * byte equals 10; otherwise it calls several routines, passing its own A0 to most of them, and
 * increments a counter word. Arguments and results move only through CpuContext registers and RAM,
 * so register contents and call order matter.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {

    /// <summary>
    /// Takes its inputs in A0 to A3, T0 and T1, and returns with T1 to T5, V0 and V1 changed; it
    /// builds no stack frame and calls nothing. ORing 0xE6F0 only sets bits, so T1's upper half and
    /// any low bits already set on entry stay in the stored value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101840_stage4(CpuContext c, IMemory m) { // stage4
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
        // throw InvalidCastException.
        PSMemory ram = (PSMemory)m;
        // 80101840: ori        $t1, $t1, 0xE6F0
        { var old = c.T1; c.T1 |= 0xE6F0u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, unchecked((ushort)(0xE6F0u)), c.T1, old); } }
        // 80101844: lui        $t2, (0x80180000 >> 16)
        { c.T2 = unchecked((uint)((long)(short)(0x8018u) << 16)); }

        // The lui form sign-extends the immediate and then shifts it: (short)0x8018 is -32744, and
        // shifting that left 16 as a long and truncating to uint gives 0x80180000, so the ori
        // below makes T2 0x8018FEF4.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        // 80101848: ori        $t2, $t2, 0xFEF4
        { var old = c.T2; c.T2 |= 0xFEF4u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, unchecked((ushort)(0xFEF4u)), c.T2, old); } }
        // 8010184c: lui        $t3, (0x80190000 >> 16)
        { c.T3 = unchecked((uint)((long)(short)(0x8019u) << 16)); }

        // T3 becomes 0x80190000 | 0x16F8 = 0x801916F8; because lui cleared the low half, this ori
        // acts as a plain add of the low constant.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        // 80101850: ori        $t3, $t3, 0x16F8
        { var old = c.T3; c.T3 |= 0x16F8u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(11, 11, unchecked((ushort)(0x16F8u)), c.T3, old); } }
        // 80101854: lui        $t4, (0x80190000 >> 16)
        { c.T4 = unchecked((uint)((long)(short)(0x8019u) << 16)); }

        // T4 ends as 0x801917FC, which is 0x104 above T3.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
        // 80101858: ori        $t4, $t4, 0x17FC
        { var old = c.T4; c.T4 |= 0x17FCu; if (Pgxp.CpuTracking) { PgxpCpu.Ori(12, 12, unchecked((ushort)(0x17FCu)), c.T4, old); } }
        // 8010185c: lui        $t5, (0x80190000 >> 16)
        { c.T5 = unchecked((uint)((long)(short)(0x8019u) << 16)); }

        // T5 ends as 0x80192400; T2 to T5 are later stored unchanged, so which register holds
        // which value decides the word each one lands in.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(13, c.T5); }
        // 80101860: ori        $t5, $t5, 0x2400
        { var old = c.T5; c.T5 |= 0x2400u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(13, 13, unchecked((ushort)(0x2400u)), c.T5, old); } }
        // 80101864: lui        $v1, (0x80110000 >> 16)
        { c.V1 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // V1 holds 0x80110000 only as the base for the first store; every later store reloads the
        // same base into V0 instead.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // 80101868: lui        $v0, (0x80130000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8013u) << 16)); }

        // The store offset is sign-extended: (short)0xF090 becomes 0xFFFFF090, and adding it to
        // 0x80110000 wraps to 0x8010F090, which is the -0xF70 offset in the comment. The value
        // stored is the 0x80130000 just placed in V0.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 8010186c: sw         $v0, -0xF70($v1)
        ram.WriteU32(unchecked((uint)(c.V1 + unchecked((uint)(short)(0xF090u)))), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, unchecked((uint)(c.V1 + unchecked((uint)(short)(0xF090u)))), c.V0); }
        // 80101870: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // V0 is overwritten with the base right after its constant is stored, so that constant
        // stays in no register; A0 goes to 0x8010F094.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 80101874: sw         $a0, -0xF6C($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF094u)))), c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF094u)))), c.A0); }
        // 80101878: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // A1 goes to 0x8010F098; the caller's argument registers are stored as they are, with no
        // check of their values.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 8010187c: sw         $a1, -0xF68($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF098u)))), c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF098u)))), c.A1); }
        // 80101880: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // A2 goes to 0x8010F09C, ending the group of four words that starts at 0x8010F090.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 80101884: sw         $a2, -0xF64($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF09Cu)))), c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF09Cu)))), c.A2); }
        // 80101888: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // A3 starts a lower group at 0x8010F070, since offset 0xF070 sign-extends to -0xF90.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 8010188c: sw         $a3, -0xF90($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF070u)))), c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF070u)))), c.A3); }
        // 80101890: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T0 goes to 0x8010F074; like A0 to A3, it is read here without being set in this method.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 80101894: sw         $t0, -0xF8C($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF074u)))), c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF074u)))), c.T0); }
        // 80101898: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T1, with 0xE6F0 ORed into it at entry, goes to 0x8010F078.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 8010189c: sw         $t1, -0xF88($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF078u)))), c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF078u)))), c.T1); }
        // 801018a0: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T2 (0x8018FEF4) goes to 0x8010F07C.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 801018a4: sw         $t2, -0xF84($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF07Cu)))), c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF07Cu)))), c.T2); }
        // 801018a8: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T3 (0x801916F8) goes to 0x8010F080.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 801018ac: sw         $t3, -0xF80($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF080u)))), c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF080u)))), c.T3); }
        // 801018b0: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T4 (0x801917FC) goes to 0x8010F088; this method writes nothing at 0x8010F084.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 801018b4: sw         $t4, -0xF78($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF088u)))), c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF088u)))), c.T4); }
        // 801018b8: lui        $v0, (0x80110000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8011u) << 16)); }

        // T5 (0x80192400) goes to 0x8010F08C in the last store; the method then returns with V0
        // and V1 both holding 0x80110000.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 801018bc: sw         $t5, -0xF74($v0)
        ram.WriteU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF08Cu)))), c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, unchecked((uint)(c.V0 + unchecked((uint)(short)(0xF08Cu)))), c.T5); }
        // 801018c0: jr         $ra
    }

    /// <summary>
    /// Uses a 0x18-byte frame that holds S0 at SP+0x10 and RA at SP+0x14; on both paths these are
    /// reloaded and SP is restored before returning. S0 carries the incoming A0 across the calls,
    /// because A0 is not preserved across calls under the MIPS calling convention. A move or
    /// constant load placed before a call whose jal precedes it is the delay-slot instruction,
    /// which must take effect before the callee runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801018C4(CpuContext c, IMemory m) { // stage4
        // The frame adjustment adds the sign-extended 0xFFE8 as a ulong and truncates to uint,
        // which subtracts 0x18; for example, SP 0x801FFF00 becomes 0x801FFEE8.
        PSMemory ram = (PSMemory)m;
        // 801018c4: addiu      $sp, $sp, -0x18
        { var old = c.SP; c.SP = unchecked((uint)(c.SP + unchecked((ulong)(long)(short)((ushort)(0xFFE8u))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8u)), c.SP, old); } }
        // 801018c8: sw         $s0, 0x10($sp)
        ram.WriteU32(unchecked((uint)(c.SP + unchecked((uint)(short)(0x10u)))), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, unchecked((uint)(c.SP + unchecked((uint)(short)(0x10u)))), c.S0); }
        // 801018cc: sw         $ra, 0x14($sp)
        ram.WriteU32(unchecked((uint)(c.SP + unchecked((uint)(short)(0x14u)))), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked((uint)(c.SP + unchecked((uint)(short)(0x14u)))), c.RA); }
        // 801018d4: move       $s0, $a0
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // 801018d0: jal        0x800181D4
        c.RA = 0x801018D8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_800181D4(c, m);
        // 801018d8: lui        $v0, (0x80060000 >> 16)
        { c.V0 = unchecked((uint)((long)(short)(0x8006u) << 16)); }

        // The status byte is read from 0x80060000 + 0xFFFF9286 = 0x80059286 after func_800181D4
        // returns, so any change that call makes to it is seen here. A byte load gives PGXP no
        // value to track, so register 3 is invalidated rather than recorded.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 801018dc: lbu        $v1, -0x6D7A($v0)
        c.V1 = ram.ReadU8(unchecked((uint)(c.V0 + unchecked((uint)(short)(0x9286u))))); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // 801018e0: li         $v0, 0xA
        c.V0 = unchecked((uint)(short)(0xAu)); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Only the exact value 10 skips the work; the byte is zero-extended to 0..255, and every
        // other value takes the else branch.
        if (c.V1 == c.V0) { // beq $v1, $v0, L_8010194C
            // delay slot
            // 801018e8: lui        $v0, (0x80060000 >> 16)
            { c.V0 = unchecked((uint)((long)(short)(0x8006u) << 16)); }

            // The delay-slot lui runs on both paths, so this arm repeats it and then falls through
            // to the code that restores RA, S0 and SP.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            // 801018e8: lui        $v0, (0x80060000 >> 16)
            { c.V0 = unchecked((uint)((long)(short)(0x8006u) << 16)); }

            // On this path, every later call that gets S0 in A0 receives the A0 this method was
            // called with.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 801018ec: lui        $a0, (0x80060000 >> 16)
            { c.A0 = unchecked((uint)((long)(short)(0x8006u) << 16)); }

            // func_8001CC04 gets A0 = 0x80060000 - 0x57F8 = 0x8005A808 and A1 = the word at
            // 0x80059270. func_80017CE0 and func_80021E80 start with whatever A0 and A1 the
            // previous callee left. func_8001E0F0 gets A1 = 0xFFFFFFFF, the sign extension of
            // 0xFFFF. 0x80100C20 is reached by address through Dispatcher.Call, not by a direct
            // method reference, and func_8001771C gets A1 = 0x10.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // 801018f0: lw         $a1, -0x6D90($v0)
            c.A1 = ram.ReadU32(unchecked((uint)(c.V0 + unchecked((uint)(short)(0x9270u))))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, unchecked((uint)(c.V0 + unchecked((uint)(short)(0x9270u)))), c.A1); }
            // 801018f8: addiu      $a0, $a0, -0x57F8
            { var old = c.A0; c.A0 = unchecked((uint)(c.A0 + unchecked((ulong)(long)(short)((ushort)(0xA808u))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0xA808u)), c.A0, old); } }
            // 801018f4: jal        0x8001CC04
            c.RA = 0x801018FCu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_8001CC04(c, m);
            // 801018fc: jal        0x80017CE0
            c.RA = 0x80101904u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_80017CE0(c, m);
            // 80101904: move       $a0, $s0
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 8010190c: addiu      $a1, $zero, -0x1
            c.A1 = unchecked((uint)(long)(short)(0xFFFFu)); if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // 80101908: jal        0x8001E0F0
            c.RA = 0x80101910u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_8001E0F0(c, m);
            // 80101910: jal        0x80021E80
            c.RA = 0x80101918u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_80021E80(c, m);
            // 8010191c: move       $a0, $s0
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 80101918: jal        0x80022118
            c.RA = 0x80101920u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_80022118(c, m);
            // 80101920: jal        0x80017CE0
            c.RA = 0x80101928u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_80017CE0(c, m);
            // 8010192c: move       $a0, $s0
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 80101928: jal        0x80100C20
            c.RA = 0x80101930u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80100C20u);
            // 80101930: move       $a0, $s0
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // 80101938: addiu      $a1, $zero, 0x10
            c.A1 = unchecked((uint)(short)(0x10u)); if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // 80101934: jal        0x8001771C
            c.RA = 0x8010193Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } CastlevaniaChronicles_main.func_8001771C(c, m);
            // 8010193c: lui        $v1, (0x80060000 >> 16)
            { c.V1 = unchecked((uint)((long)(short)(0x8006u) << 16)); }

            // The counter word at 0x80060000 - 0x6D08 = 0x800592F8 is read, incremented and
            // written back, wrapping from 0xFFFFFFFF to 0 because the add is unchecked. It changes
            // only on this path, after func_8001771C returns.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // 80101940: lw         $v0, -0x6D08($v1)
            c.V0 = ram.ReadU32(unchecked((uint)(c.V1 + unchecked((uint)(short)(0x92F8u))))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked((uint)(c.V1 + unchecked((uint)(short)(0x92F8u)))), c.V0); }
            // 80101944: addiu      $v0, $v0, 0x1
            { var old = c.V0; c.V0 = unchecked((uint)(c.V0 + unchecked((uint)(short)(0x1u)))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x1u)), c.V0, old); } }
            // 80101948: sw         $v0, -0x6D08($v1)
            ram.WriteU32(unchecked((uint)(c.V1 + unchecked((uint)(short)(0x92F8u)))), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, unchecked((uint)(c.V1 + unchecked((uint)(short)(0x92F8u)))), c.V0); }
        }
        // L_8010194C:
        // 8010194c: lw         $ra, 0x14($sp)
        c.RA = ram.ReadU32(unchecked((uint)(c.SP + unchecked((uint)(short)(0x14u))))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked((uint)(c.SP + unchecked((uint)(short)(0x14u)))), c.RA); }
        // 80101950: lw         $s0, 0x10($sp)
        c.S0 = ram.ReadU32(unchecked((uint)(c.SP + unchecked((uint)(short)(0x10u))))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked((uint)(c.SP + unchecked((uint)(short)(0x10u)))), c.S0); }
        // 80101954: jr         $ra
        // 80101958: addiu      $sp, $sp, 0x18
        { var old = c.SP; c.SP = unchecked((uint)(c.SP + unchecked((uint)(short)(0x18u)))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x18u)), c.SP, old); } }
    }

}
