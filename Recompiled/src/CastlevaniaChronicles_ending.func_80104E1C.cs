/*
 * Moves an object record addressed by S0 by one step and, while its state byte holds 3, queues a
 * sprite for it. The words at +16 and +20 are added to the words at +8 and +12, and the integer
 * parts of the new pair decide whether the state byte is set to 255. In state 3, a countdown at
 * +36 may reseed fields +44, +28 and +24 from func_80014754. The pair at +16/+20 is then eased
 * toward values that func_80012B8C and func_8001468C leave on the stack, and every fourth call a
 * byte from a four-entry table is copied to +1. A sprite record is built at SP+16 and passed to
 * GsSortFlipSprite, after which S0–S3 and RA are reloaded and SP is raised by 88.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104E1C_ending(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here. When CpuTracking is set, each step is also reported to a Pgxp call whose first
        // arguments are register numbers matching the field just written, such as 2 for V0, 4 for
        // A0 and 17 for S1.
        PSMemory e = (PSMemory)m;
        // V0, A0, V1 and A1 get the words at +8, +16, +12 and +20 of the record S0 points at, so
        // S0 must hold a readable address on entry.
        c.V0 = e.ReadU32(c.S0 + 8);
        if (CpuTracking) { Lw(2, c.S0 + 8, c.V0); }
        // 0x80104E24: LW         $a0, 0x10($s0)
        c.A0 = e.ReadU32(c.S0 + 16);
        if (CpuTracking) { Lw(4, c.S0 + 16, c.A0); }
        // 0x80104E28: LW         $v1, 0xC($s0)
        c.V1 = e.ReadU32(c.S0 + 12);
        if (CpuTracking) { Lw(3, c.S0 + 12, c.V1); }
        // 0x80104E2C: LW         $a1, 0x14($s0)
        c.A1 = e.ReadU32(c.S0 + 20);
        if (CpuTracking) { Lw(5, c.S0 + 20, c.A1); }
        // 0x80104E30: ADDU       $v0, $v0, $a0
        uint sumX = c.V0;
        uint stepX = c.A0;
        c.V0 = sumX + stepX;
        if (CpuTracking) { Add(2, 2, 4, c.V0, sumX, stepX); }
        // 0x80104E34: ADDU       $v1, $v1, $a1
        uint sumY = c.V1;
        uint stepY = c.A1;
        c.V1 = sumY + stepY;
        if (CpuTracking) { Add(3, 3, 5, c.V1, sumY, stepY); }
        // 0x80104E38: SW         $v0, 0x8($s0)
        e.WriteU32(c.S0 + 8, c.V0);
        if (CpuTracking) { Sw(2, c.S0 + 8, c.V0); }
        // 0x80104E3C: LH         $s1, 0xA($s0)
        c.S1 = (uint)(int)(short)e.ReadU16(c.S0 + 10);
        if (CpuTracking) { Lh(17, c.S0 + 10, c.S1); }
        // 0x80104E40: SRA        $s2, $v1, 16
        uint yFixed = c.V1;
        // The arithmetic shift keeps the sign, so a Y sum of 0xFFFF8000 gives S2 = -1.
        c.S2 = (uint)((int)c.V1 >> (int)16);
        if (CpuTracking) { Sra(18, 3, 16, c.S2, yFixed); }
        // 0x80104E44: SLTI       $v0, $s1, -0x1E
        uint s1Value = c.S1;
        // An S1 below -30 skips the sign test on S2. For example, S1 = -31 sets V0 to 1, while S1
        // = -30 sets it to 0.
        c.V0 = ((int)c.S1 < -30 ? 1u : 0u);
        if (CpuTracking) { Slti(2, 17, (short)-30, c.V0, s1Value); }
        // Both branches store the new Y word at +12; they differ only in whether S2 is tested.
        if (c.V0 != 0) {
            e.WriteU32(c.S0 + 12, c.V1);
            if (CpuTracking) { Sw(3, c.S0 + 12, c.V1); }
        } else {
            e.WriteU32(c.S0 + 12, c.V1);
            if (CpuTracking) { Sw(3, c.S0 + 12, c.V1); }
            // Only a negative S2 writes 255 to the state byte at +0. Because 255 is not 3, the
            // drawing block below is then skipped on this same call.
            if ((int)c.S2 >= 0) {
                c.V0 = 255u;
                if (CpuTracking) { Const(2, 255u); }
            } else {
                c.V0 = 255u;
                if (CpuTracking) { Const(2, 255u); }
                e.WriteU8(c.S0 + 0, (byte)c.V0);
                if (CpuTracking) { InvalidateMem(c.S0 + 0, 255u); }
            }
        }
        // The state byte is reread from memory, so a 255 written just above takes effect at once.
        // Any value other than 3 goes straight to the register reload at the end.
        c.V1 = e.ReadU8(c.S0 + 0);
        if (CpuTracking) { Invalidate(3); }
        c.V0 = 3u;
        if (CpuTracking) { Const(2, 3u); }
        if (c.V1 == c.V0) {
            // The word at +36 counts down only while positive. Zero or negative values are
            // decremented in V0 but never written back.
            c.V0 = e.ReadU32(c.S0 + 36);
            if (CpuTracking) { Lw(2, c.S0 + 36, c.V0); }
            if ((int)c.V0 <= 0) {
                uint counterLow = c.V0;
                c.V0 = c.V0 + 4294967295u;
                if (CpuTracking) { Addi(2, 2, (short)-1, c.V0, counterLow); }
            } else {
                uint counterHigh = c.V0;
                c.V0 = c.V0 + 4294967295u;
                if (CpuTracking) { Addi(2, 2, (short)-1, c.V0, counterHigh); }
                // A store happens in both branches, but only the step that lands exactly on zero
                // runs the reseeding. A counter at 1 therefore triggers it once and then stays at
                // 0 on later calls.
                if (c.V0 != 0) {
                    e.WriteU32(c.S0 + 36, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 36, c.V0); }
                } else {
                    e.WriteU32(c.S0 + 36, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 36, c.V0); }
                    c.RA = 0x80104E88;
                    if (CpuTracking) { Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint randomRaw = c.V0;
                    // Only the low 7 bits of func_80014754's result are used. With r = V0 & 127,
                    // the value stored at +44 is r + (r >> 1) + 64, which ranges from 64 to 254.
                    // For example, r = 100 gives 100 + 50 + 64 = 214.
                    c.V0 = c.V0 & 127u;
                    if (CpuTracking) { Andi(2, 2, (ushort)127, c.V0, randomRaw); }
                    uint randomMasked = c.V0;
                    c.V1 = c.V0 >> 1;
                    if (CpuTracking) { Srl(3, 2, 1, c.V1, randomMasked); }
                    uint randomBase = c.V0;
                    uint randomHalf = c.V1;
                    c.V0 = randomBase + randomHalf;
                    if (CpuTracking) { Add(2, 2, 3, c.V0, randomBase, randomHalf); }
                    uint randomSum = c.V0;
                    c.V0 = c.V0 + 64u;
                    if (CpuTracking) { Addi(2, 2, (short)64, c.V0, randomSum); }
                    e.WriteU32(c.S0 + 44, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 44, c.V0); }
                    // 4294967264 is -32 as a 32-bit word. Field +28 gets -32 and +24 gets 1
                    // together with the new +44.
                    c.V0 = 4294967264u;
                    if (CpuTracking) { Const(2, c.V0); }
                    e.WriteU32(c.S0 + 28, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 28, c.V0); }
                    c.V0 = 1u;
                    if (CpuTracking) { Const(2, c.V0); }
                    e.WriteU32(c.S0 + 24, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 24, c.V0); }
                }
            }
            // A0 and A1 are the signed integer halves at +10 and +14, A2 is the signed low half of
            // +44, and A3 is the low half of +28.
            c.A0 = (uint)(int)(short)e.ReadU16(c.S0 + 10);
            if (CpuTracking) { Lh(4, c.S0 + 10, c.A0); }
            c.A1 = (uint)(int)(short)e.ReadU16(c.S0 + 14);
            if (CpuTracking) { Lh(5, c.S0 + 14, c.A1); }
            c.A2 = (uint)(int)(short)e.ReadU16(c.S0 + 44);
            if (CpuTracking) { Lh(6, c.S0 + 44, c.A2); }
            c.A3 = e.ReadU16(c.S0 + 28);
            if (CpuTracking) { Lh(7, c.S0 + 28, c.A3); }
            // Adding 64 and then shifting left and arithmetically right by 16 keeps each sum as a
            // signed 16-bit value. For A3 read as 0xFFE0 (the -32 stored above), 0xFFE0 + 64 =
            // 0x10020, which the shifts reduce to 32, the same as -32 + 64.
            uint a1Raw = c.A1;
            c.A1 = c.A1 + 64u;
            if (CpuTracking) { Addi(5, 5, (short)64, c.A1, a1Raw); }
            uint a1Offset = c.A1;
            c.A1 = c.A1 << (int)16;
            if (CpuTracking) { Sll(5, 5, 16, c.A1, a1Offset); }
            uint a1Shifted = c.A1;
            c.A1 = (uint)((int)c.A1 >> (int)16);
            if (CpuTracking) { Sra(5, 5, 16, c.A1, a1Shifted); }
            uint a3Raw = c.A3;
            c.A3 = c.A3 + 64u;
            if (CpuTracking) { Addi(7, 7, (short)64, c.A3, a3Raw); }
            uint a3Offset = c.A3;
            c.A3 = c.A3 << (int)16;
            if (CpuTracking) { Sll(7, 7, 16, c.A3, a3Offset); }
            uint a3Shifted = c.A3;
            c.A3 = (uint)((int)c.A3 >> (int)16);
            if (CpuTracking) { Sra(7, 7, 16, c.A3, a3Shifted); }
            c.RA = 0x80104ED8;
            if (CpuTracking) { Const(31, c.RA); }
            // func_80012B8C receives these four values in A0–A3; only its V0 result is used
            // afterwards.
            CastlevaniaChronicles_main.func_80012B8C(c, m);
            // 0x80104EDC: SLL        $a0, $v0, 16
            uint angle = c.V0;
            // The sign-extended low 16 bits of the result go to func_8001468C in A0, and the same
            // low halfword is stored at +4.
            c.A0 = c.V0 << (int)16;
            if (CpuTracking) { Sll(4, 2, 16, c.A0, angle); }
            // 0x80104EE0: SRA        $a0, $a0, 16
            uint angleShifted = c.A0;
            c.A0 = (uint)((int)c.A0 >> (int)16);
            if (CpuTracking) { Sra(4, 4, 16, c.A0, angleShifted); }
            // 0x80104EE4: ADDIU      $a1, $sp, 0x38
            uint spForX = c.SP;
            // A1 and A2 point at two stack halfwords, SP+56 and SP+58. Their contents are read
            // back as signed values once func_8001468C returns.
            c.A1 = c.SP + 56;
            if (CpuTracking) { Addi(5, 29, (short)56, c.A1, spForX); }
            // 0x80104EE8: ADDIU      $a2, $sp, 0x3A
            uint spForY = c.SP;
            c.A2 = c.SP + 58;
            if (CpuTracking) { Addi(6, 29, (short)58, c.A2, spForY); }
            // 0x80104EEC: SH         $v0, 0x4($s0)
            e.WriteU16(c.S0 + 4, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.S0 + 4, c.V0); }
            c.RA = 0x80104EF0;
            if (CpuTracking) { Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // 0x80104EF8: LW         $v0, 0x10($s0)
            c.V0 = e.ReadU32(c.S0 + 16);
            if (CpuTracking) { Lw(2, c.S0 + 16, c.V0); }
            // 0x80104EFC: LW         $v1, 0x14($s0)
            c.V1 = e.ReadU32(c.S0 + 20);
            if (CpuTracking) { Lw(3, c.S0 + 20, c.V1); }
            // 0x80104F00: LW         $a0, 0x10($s0)
            c.A0 = e.ReadU32(c.S0 + 16);
            if (CpuTracking) { Lw(4, c.S0 + 16, c.A0); }
            // 0x80104F04: LW         $a1, 0x14($s0)
            c.A1 = e.ReadU32(c.S0 + 20);
            if (CpuTracking) { Lw(5, c.S0 + 20, c.A1); }
            // 0x80104F08: SLL        $v0, $v0, 5
            uint posX = c.V0;
            // Each component becomes (old * 32 - old + d) >> 5, where d comes from the stack. For
            // old = 320 and d = 64: 10240 - 320 + 64 = 9984, and 9984 >> 5 = 312. Each call moves
            // the value about a thirty-second of the way toward d.
            c.V0 = c.V0 << (int)5;
            if (CpuTracking) { Sll(2, 2, 5, c.V0, posX); }
            // 0x80104F0C: SLL        $v1, $v1, 5
            uint posY = c.V1;
            c.V1 = c.V1 << (int)5;
            if (CpuTracking) { Sll(3, 3, 5, c.V1, posY); }
            // 0x80104F10: SUBU       $v0, $v0, $a0
            uint scaledX = c.V0;
            uint oldX = c.A0;
            c.V0 = scaledX - oldX;
            if (CpuTracking) { Sub(2, 2, 4, c.V0, scaledX, oldX); }
            // 0x80104F14: SUBU       $v1, $v1, $a1
            uint scaledY = c.V1;
            uint oldY = c.A1;
            c.V1 = scaledY - oldY;
            if (CpuTracking) { Sub(3, 3, 5, c.V1, scaledY, oldY); }
            // 0x80104F18: LH         $a0, 0x38($sp)
            c.A0 = (uint)(int)(short)e.ReadU16(c.SP + 56);
            if (CpuTracking) { Lh(4, c.SP + 56, c.A0); }
            // 0x80104F1C: LH         $a1, 0x3A($sp)
            c.A1 = (uint)(int)(short)e.ReadU16(c.SP + 58);
            if (CpuTracking) { Lh(5, c.SP + 58, c.A1); }
            // 0x80104F20: ADDU       $v0, $v0, $a0
            uint blendX = c.V0;
            uint deltaX = c.A0;
            c.V0 = blendX + deltaX;
            if (CpuTracking) { Add(2, 2, 4, c.V0, blendX, deltaX); }
            // 0x80104F24: ADDU       $v1, $v1, $a1
            uint blendY = c.V1;
            uint deltaY = c.A1;
            c.V1 = blendY + deltaY;
            if (CpuTracking) { Add(3, 3, 5, c.V1, blendY, deltaY); }
            // 0x80104F28: SRA        $v0, $v0, 5
            uint blendedX = c.V0;
            // Arithmetic shifts round toward negative infinity, so a sum of -33 gives -2.
            c.V0 = (uint)((int)c.V0 >> (int)5);
            if (CpuTracking) { Sra(2, 2, 5, c.V0, blendedX); }
            // 0x80104F2C: LW         $a0, 0x28($s0)
            c.A0 = e.ReadU32(c.S0 + 40);
            if (CpuTracking) { Lw(4, c.S0 + 40, c.A0); }
            // 0x80104F30: SRA        $v1, $v1, 5
            uint blendedY = c.V1;
            c.V1 = (uint)((int)c.V1 >> (int)5);
            if (CpuTracking) { Sra(3, 3, 5, c.V1, blendedY); }
            // 0x80104F34: SW         $v0, 0x10($s0)
            e.WriteU32(c.S0 + 16, c.V0);
            if (CpuTracking) { Sw(2, c.S0 + 16, c.V0); }
            // 0x80104F38: SW         $v1, 0x14($s0)
            e.WriteU32(c.S0 + 20, c.V1);
            if (CpuTracking) { Sw(3, c.S0 + 20, c.V1); }
            // 0x80104F3C: ADDIU      $a0, $a0, 0x1
            uint frameCount = c.A0;
            // The counter at +40 is stored after the increment. The table step below runs only
            // when the new value is a multiple of 4, for example on the calls that bring it to 4,
            // 8 and 12.
            c.A0 = c.A0 + 1u;
            if (CpuTracking) { Addi(4, 4, (short)1, c.A0, frameCount); }
            // 0x80104F40: SW         $a0, 0x28($s0)
            e.WriteU32(c.S0 + 40, c.A0);
            if (CpuTracking) { Sw(4, c.S0 + 40, c.A0); }
            // 0x80104F44: ANDI       $a0, $a0, 0x3
            uint frameNext = c.A0;
            c.A0 = c.A0 & 3u;
            if (CpuTracking) { Andi(4, 4, (ushort)3, c.A0, frameNext); }
            // Both branches leave A0 at SP+16, the sprite record's address; only the second also
            // advances the table index.
            if (c.A0 != 0) {
                uint spForSprite = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) { Addi(4, 29, (short)16, c.A0, spForSprite); }
            } else {
                uint spForSprite2 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) { Addi(4, 29, (short)16, c.A0, spForSprite2); }
                // 0x80104F54: LUI        $v1, 0x8002
                c.V1 = 2148532224u;
                if (CpuTracking) { Lui(3, 2148532224u); }
                // 0x80104F58: LW         $a0, 0x20($s0)
                c.A0 = e.ReadU32(c.S0 + 32);
                if (CpuTracking) { Lw(4, c.S0 + 32, c.A0); }
                // 0x80104F5C: ADDIU      $v1, $v1, 0x7548
                uint tableHi = c.V1;
                c.V1 = c.V1 + 30024u;
                if (CpuTracking) { Addi(3, 3, (short)30024, c.V1, tableHi); }
                // 0x80104F60: MOVE       $v0, $a0
                c.V0 = c.A0;
                if (CpuTracking) { Move(2, 4, c.V0); }
                // 0x80104F64: ADDU       $a0, $a0, $v1
                uint tableIndex = c.A0;
                uint tableBase = c.V1;
                c.A0 = tableIndex + tableBase;
                if (CpuTracking) { Add(4, 4, 3, c.A0, tableIndex, tableBase); }
                // 0x80104F68: ADDIU      $v0, $v0, 0x1
                uint indexPrev = c.V0;
                c.V0 = c.V0 + 1u;
                if (CpuTracking) { Addi(2, 2, (short)1, c.V0, indexPrev); }
                // 0x80104F6C: LBU        $v1, 0x0($a0)
                c.V1 = e.ReadU8(c.A0);
                if (CpuTracking) { Invalidate(3); }
                // 0x80104F70: ANDI       $v0, $v0, 0x3
                uint indexNext = c.V0;
                // The stored index wraps with & 3, so it cycles 0, 1, 2, 3. The load itself uses
                // the unmasked value read from +32.
                c.V0 = c.V0 & 3u;
                if (CpuTracking) { Andi(2, 2, (ushort)3, c.V0, indexNext); }
                // 0x80104F74: SW         $v0, 0x20($s0)
                e.WriteU32(c.S0 + 32, c.V0);
                if (CpuTracking) { Sw(2, c.S0 + 32, c.V0); }
                // 0x80104F78: SB         $v1, 0x1($s0)
                e.WriteU8(c.S0 + 1, (byte)c.V1);
                if (CpuTracking) { InvalidateMem(c.S0 + 1, c.V1); }
                // 0x80104F7C: ADDIU      $a0, $sp, 0x10
                uint spForSprite3 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) { Addi(4, 29, (short)16, c.A0, spForSprite3); }
            }
            // 0x80104F80: MOVE       $a1, $s3
            c.A1 = c.S3;
            if (CpuTracking) { Move(5, 19, c.A1); }
            // 0x80104F84: LBU        $v1, 0x2($s0)
            c.V1 = e.ReadU8(c.S0 + 2);
            if (CpuTracking) { Invalidate(3); }
            // 0x80104F88: ADDIU      $v0, $zero, 0x7
            c.V0 = 7u;
            if (CpuTracking) { Const(2, 7u); }
            // These stores fill the record at SP+16 in the libgs GsSPRITE layout: tpage at SP+28 =
            // 7, cx at SP+32 = 976, cy at SP+34 = 0, and mx and my at SP+40/SP+42 = 0.
            e.WriteU16(c.SP + 28, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 28, c.V0); }
            c.V0 = 976u;
            if (CpuTracking) { Const(2, 976u); }
            c.A2 = 11u;
            if (CpuTracking) { Const(6, 11u); }
            e.WriteU16(c.SP + 42, (ushort)0);
            if (CpuTracking) { Sh(0, c.SP + 42, 0u); }
            e.WriteU16(c.SP + 40, (ushort)0);
            if (CpuTracking) { Sh(0, c.SP + 40, 0u); }
            e.WriteU16(c.SP + 32, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 32, c.V0); }
            // 0x80104FA8: SH         $zero, 0x22($sp)
            e.WriteU16(c.SP + 34, (ushort)0);
            if (CpuTracking) { Sh(0, c.SP + 34, 0u); }
            // 0x80104FAC: SLL        $v1, $v1, 23
            uint attrRaw = c.V1;
            // The attribute word at SP+16 is the byte at +2 shifted left by 23, with bit 6 set. A
            // byte of 2 gives 0x01000040.
            c.V1 = c.V1 << (int)23;
            if (CpuTracking) { Sll(3, 3, 23, c.V1, attrRaw); }
            // 0x80104FB0: ORI        $v1, $v1, 0x40
            uint attrShifted = c.V1;
            c.V1 = c.V1 | 64u;
            if (CpuTracking) { Ori(3, 3, (ushort)64, c.V1, attrShifted); }
            // 0x80104FB4: SW         $v1, 0x10($sp)
            e.WriteU32(c.SP + 16, c.V1);
            if (CpuTracking) { Sw(3, c.SP + 16, c.V1); }
            // 0x80104FB8: LW         $a3, 0x18($s0)
            c.A3 = e.ReadU32(c.S0 + 24);
            if (CpuTracking) { Lw(7, c.S0 + 24, c.A3); }
            // 0x80104FBC: LBU        $v1, 0x1($s0)
            c.V1 = e.ReadU8(c.S0 + 1);
            if (CpuTracking) { Invalidate(3); }
            // x and y at SP+20/SP+22 are S1 - 8 and S2 - 8, which is half of the 16 written to the
            // width and height at SP+24/SP+26. Only the low 16 bits of each are kept.
            uint spriteX = c.S1;
            c.V0 = c.S1 - 8u;
            if (CpuTracking) { Addi(2, 17, (short)(-8), c.V0, spriteX); }
            e.WriteU16(c.SP + 20, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            uint spriteY = c.S2;
            c.V0 = c.S2 - 8u;
            if (CpuTracking) { Addi(2, 18, (short)(-8), c.V0, spriteY); }
            e.WriteU16(c.SP + 22, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 22, c.V0); }
            // 0x80104FD0: ADDIU      $v0, $zero, 0x10
            c.V0 = 16u;
            if (CpuTracking) { Const(2, 16u); }
            // 0x80104FD4: SB         $zero, 0x1F($sp)
            e.WriteU8(c.SP + 31, (byte)0);
            if (CpuTracking) { InvalidateMem(c.SP + 31, 0u); }
            // 0x80104FD8: SH         $v0, 0x18($sp)
            e.WriteU16(c.SP + 24, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 24, c.V0); }
            // 0x80104FDC: SH         $v0, 0x1A($sp)
            e.WriteU16(c.SP + 26, (ushort)c.V0);
            if (CpuTracking) { Sh(2, c.SP + 26, c.V0); }
            // 0x80104FE0: SLL        $v0, $a3, 1
            uint animFrame = c.A3;
            c.V0 = c.A3 << (int)1;
            if (CpuTracking) { Sll(2, 7, 1, c.V0, animFrame); }
            // 0x80104FE4: ADD        $v0, $v0, $a3
            uint frameDouble = c.V0;
            uint frameSingle = c.A3;
            c.V0 = frameDouble + frameSingle;
            if (CpuTracking) { Add(2, 2, 7, c.V0, frameDouble, frameSingle); }
            // 0x80104FE8: ADDU       $v1, $v1, $v0
            uint cellBase = c.V1;
            uint cellOffset = c.V0;
            c.V1 = cellBase + cellOffset;
            if (CpuTracking) { Add(3, 3, 2, c.V1, cellBase, cellOffset); }
            // 0x80104FEC: SLL        $v1, $v1, 4
            uint cellIndex = c.V1;
            c.V1 = c.V1 << (int)4;
            if (CpuTracking) { Sll(3, 3, 4, c.V1, cellIndex); }
            // 0x80104FF0: SB         $v1, 0x1E($sp)
            e.WriteU8(c.SP + 30, (byte)c.V1);
            if (CpuTracking) { InvalidateMem(c.SP + 30, c.V1); }
            c.RA = 0x80104FE8;
            if (CpuTracking) { Const(31, c.RA); }
            // GsSortFlipSprite receives A0 = SP+16 before the stack is released below, while the
            // record is still in place.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // 0x8010512C: LW         $ra, 0x50($sp)
        c.RA = e.ReadU32(c.SP + 80);
        if (CpuTracking) { Lw(31, c.SP + 80, c.RA); }
        // 0x80105130: LW         $s3, 0x4C($sp)
        c.S3 = e.ReadU32(c.SP + 76);
        if (CpuTracking) { Lw(19, c.SP + 76, c.S3); }
        // 0x80105134: LW         $s2, 0x48($sp)
        c.S2 = e.ReadU32(c.SP + 72);
        if (CpuTracking) { Lw(18, c.SP + 72, c.S2); }
        // 0x80105138: LW         $s1, 0x44($sp)
        c.S1 = e.ReadU32(c.SP + 68);
        if (CpuTracking) { Lw(17, c.SP + 68, c.S1); }
        // 0x8010513C: LW         $s0, 0x40($sp)
        c.S0 = e.ReadU32(c.SP + 64);
        if (CpuTracking) { Lw(16, c.SP + 64, c.S0); }
        // 0x80105144: ADDIU      $sp, $sp, 0x58
        uint spPrev = c.SP;
        // Adding 88 to SP leaves the sprite record and the scratch halfwords at SP+16 to SP+59
        // below the new stack pointer.
        c.SP = c.SP + 88;
        if (CpuTracking) { Addi(29, 29, (short)88, c.SP, spPrev); }
    }
}
}
