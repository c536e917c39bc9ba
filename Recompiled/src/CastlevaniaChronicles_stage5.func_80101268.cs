using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Sets up two graphics data sets, fills the display entry table up to the count byte at
        /// 0x800592D1, and when s1 is 3 runs an extra sequence and sets two status bytes. Each
        /// PgxpCpu call mirrors the write just before it so precision tracking stays in step, and
        /// loaded values are invalidated because they carry no tracked data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101268_stage5(CpuContext c, IMemory m)
{
    PSMemory M = (PSMemory)m;
    // Only a3 is set here; a0 to a2 reach func_80012E1C unchanged from this routine's caller.
    c.A3 = 0;                            // addu $a3, $zero, $zero
    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
    c.RA = 0x80101270;                   // jal 0x80012E1c
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80012E1C(c, m);
    c.A0 = 0x80140000;                   // lui $a0, 0x8014
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    uint _e = c.A0; c.A0 = c.A0 | 57332; // ori $a0, $a0, 0xdff4
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 57332, c.A0, _e); }
    // The (6, 976) pair here and the (21, 992) pair below come back in the two table calls, one
    // per data set.
    c.A1 = 6;                            // addiu $a1, $zero, 6
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.A2 = 976;                          // addiu $a2, $zero, 0x3d0
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    c.A3 = 0;                            // addu $a3, $zero, $zero
    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
    c.RA = 0x80101288;                   // jal 0x800131dc
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_800131DC(c, m);
    c.A0 = 0x80170000;                   // lui $a0, 0x8017
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    uint _s = c.A0; c.A0 = c.A0 | 62076; // ori a0 = 0xf27c
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 62076, c.A0, _s); }
    c.A1 = 21;                           // addiu $a1, $zero, 0x15
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    c.A2 = 992;                          // addiu a2 = 0x3e0
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    c.A3 = 0;                            // addu a3, zero, zero
    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
    c.RA = 0x801012A0;                   // jal 0x80012e1c
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80012E1C(c, m);
    c.S0 = 0x80110000;                   // lui $s0, 0x8011
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
    // s0 = 0x8010F250 is the first table entry. Entry k lies at 0x8010F250 + k * 0x4034, so entry
    // 1 is at 0x80113284.
    uint _s20 = c.S0; c.S0 = c.S0 - 3504; // addiu $s0, $s0, -0xdb0
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -3504, c.S0, _s20); }
    c.A0 = c.S0;                         // addu $a0, $s0, $zero
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
    c.A1 = 0x801A0000;                   // lui $a1, 0x801a
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    uint _s28 = c.A1; c.A1 = c.A1 | 16344; // ori a1, a1, 0x3fd8
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 16344, c.A1, _s28); }
    c.A2 = 21;                           // addiu $a2, $zero, 0x15
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    c.A3 = 992;                          // 0x3e0
    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
    // The word at sp+16 is the fifth argument slot. func_80013850 gets s1 there and func_80013A44
    // gets zero, so each store must come before its call.
    M.WriteU32(c.SP + 16, c.S1);         // sw $s1, 0x10($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16, c.S1); }
    c.RA = 0x801012C4;                   // jal 0x80013850
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80013850(c, m);
    uint _s48 = c.S0; c.A0 = c.S0 + 16436; // addiu $a0, $s0, 0x4034
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 16436, c.A0, _s48); }
    c.A1 = 0x801A0000;                   // lui $a1, 0x801a
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    uint _s54 = c.A1; c.A1 = c.A1 | 13780; // ori $a1, $a1, 0x35d4
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 13780, c.A1, _s54); }
    c.A2 = 6;                            // addiu $a2, $zero, 6
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    c.A3 = 976;                          // addiu $a3, $zero, 0x3d0
    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
    M.WriteU32(c.SP + 16, 0);            // sw zero, 0x10($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
    c.RA = 0x801013AC;                   // jal 0x80013a44
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80013A44(c, m);
    c.V1 = 0x80060000;                   // lui $v1, 0x8006
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    // This is the entry count at 0x800592D1. When it is zero the table is not written.
    c.V0 = M.ReadU8(c.V1 - 27951);       // lbu $v0, -0x6d2f($v1)
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    if (c.V0 == 0) {
        c.A1 = 0;                        // addu $a1, $zero, $zero
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
    }
    else {
        // a1 is cleared on both paths, so it is zero after this block whatever the count.
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 128;                      // addiu $a2, $zero, 0x80
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.T0 = 0x80060000;               // lui $t0, 0x8006
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        c.A3 = c.V1;                     // addu $a3, $v1, $zero
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
        c.V0 = 0x80110000;               // lui $v0, 0x8011
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint _v20 = c.V0; c.V1 = c.V0 - 3504; // addiu $v1, $v0, -0xdb0
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -3504, c.V1, _v20); }
        // The body runs at least once. The count byte is read again on every pass, so a change to
        // it during the loop changes how many entries are written. Interrupts are polled on each
        // pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            M.WriteU8(c.V1 + 16, (byte)c.A2);        // sb $a2, 0x10($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 16, c.A2); }
            M.WriteU8(c.V1 + 17, (byte)c.A2);        // sb $a2, 0x11($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 17, c.A2); }
            M.WriteU8(c.V1 + 18, (byte)c.A2);        // sb $a2, 0x12($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 18, c.A2); }
            // The mode flag is at 0x80059250. Nonzero gives 40 and 192 for the halfwords at +6 and
            // +10; zero gives 16 and 232.
            c.A0 = M.ReadU8(c.T0 - 28080);           // lbu $a0, -0x6db0($t0)
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            if (c.A0 != 0) {
                c.V0 = 40;                            // addiu $v0, $zero, 0x28
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                // The 40 is set on both paths, and 16 then replaces it when the flag is zero.
                c.V0 = 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 16;                            // addiu $v0, $zero, 0x10
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            M.WriteU16(c.V1 + 6, (ushort)c.V0);      // sh $v0, 6($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 6, c.V0); }
            if (c.A0 != 0) {
                c.V0 = 192;                           // addiu $v0, $zero, 0xc0
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                // The 192 is set on both paths, and 232 then replaces it when the flag is zero.
                c.V0 = 192;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 232;                           // addiu $v0, $zero, 0xe8
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            M.WriteU16(c.V1 + 10, (ushort)c.V0);     // sh $v0, 0xa($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 10, c.V0); }
            c.V0 = M.ReadU8(c.A3 - 27951);           // lbu $v0, -0x6d2f($a3)
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint _old_a1 = c.A1;
            c.A1 = c.A1 + 1;                          // addiu $a1, $a1, 1
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _old_a1); }
            uint _cmp_v0 = c.A1, _cmp_a2 = c.V0;
            // The count is an unsigned byte (0 to 255), so this signed compare gives the same
            // result as an unsigned one.
            c.V0 = (uint)((int)_cmp_v0 < (int)_cmp_a2 ? 1 : 0); // slt $v0, $a1, $v0
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, _cmp_v0, _cmp_a2); }
            if (c.V0 == 0) break;
            uint _old_v1 = c.V1;
            c.V1 = c.V1 + 16436;                      // addiu $v1, $v1, 0x4034
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16436, c.V1, _old_v1); }
            continue;
        }
        // v1 moves one more step on exit, so it ends one stride past the last entry written.
        uint _after_v1 = c.V1;
        c.V1 = c.V1 + 16436;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16436, c.V1, _after_v1); }
    }
    c.V0 = 3;                            // addiu $v0, $zero, 3
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // s1 is still the value on entry here: nothing in this routine writes it before this test, and
    // callees keep it by MIPS convention.
    if (c.S1 == c.V0) {
        c.RA = 0x80101430;               // jal 0x80014b3c
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80014B3C(c, m);
        c.V1 = 0x80060000;               // lui $v1, 0x8006
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = 20;                       // addiu $v0, $zero, 0x14
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Byte 20 goes to 0x80059286 before func_8001624C runs, so keep this store ahead of that
        // call.
        M.WriteU8(c.V1 - 28026, (byte)c.V0); // sb $v0, -0x6d7a($v1)
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
        c.RA = 0x80101440;               // jal 0x8001624c
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_8001624C(c, m);
        c.A0 = 0x801A0000;               // lui $a0, 0x801a
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint _a04 = c.A0; c.A0 = c.A0 | 45044; // ori $a0, $a0, 0xaff4
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 45044, c.A0, _a04); }
        c.A1 = 4;                        // addiu $a1, $zero, 4
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x80101450;               // jal 0x80016498
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80016498(c, m);
        c.RA = 0x80101458;               // jal 0x800149ac
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_800149AC(c, m);
        // a0 and a1 are loaded again because argument registers are not kept across calls. Both
        // calls get 0x801AAFF4 and 4.
        c.A0 = 0x801A0000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint _a06 = c.A0; c.A0 = c.A0 | 45044; // ori $a0, $a0, 0xaff4
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 45044, c.A0, _a06); }
        c.A1 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x80101468;               // jal 0x80016508
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80016508(c, m);
        c.V1 = 0x80060000;               // lui $v1, 0x8006
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = 1;                        // addiu $v0, $zero, 1
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Status byte 0x80059294 is set to 1 only after the whole sequence.
        M.WriteU8(c.V1 - 28012, (byte)c.V0); // sb $v0, -0x6d6c($v1)
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28012, c.V0); }
    }
    // Restore ra and s0 to s2 from the frame, then release its 40 bytes. These offsets must match
    // the slots where the values were saved.
    c.RA = M.ReadU32(c.SP + 36);         // lw $ra, 0x24($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
    c.S2 = M.ReadU32(c.SP + 32);         // lw $s2, 0x20($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
    c.S1 = M.ReadU32(c.SP + 28);         // lw $s1, 0x1c($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
    c.S0 = M.ReadU32(c.SP + 24);         // lw $s0, 0x18($sp)
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
    uint _sp = c.SP;
    c.SP = c.SP + 40;                    // addiu $sp, $sp, 0x28
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _sp); }
}
    }
}
