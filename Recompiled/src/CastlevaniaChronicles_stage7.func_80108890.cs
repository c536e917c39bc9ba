/*
 * Draws one object as a GsSPRITE into an ordering table, picking the frame from the object's kind
 * byte at +8 and a counter halfword at +84, and drives a small state machine shared with a global
 * flag byte. It first calls func_80027134 on the object and stops on -1. Next, func_80028638 turns
 * the object's words at +88 and +92 into two halfwords that become the sprite's x and y. A record
 * built on the stack then goes to GsSortFastSprite or GsSortFlipSprite at priority 15. Last, the
 * global flag may rise from 0 to 1, which a later kind-0 call advances to 2.
 */
#pragma warning disable CS0219, CS8632, CS1701, CS1702
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;

#region header
#pragma warning disable CS1591, CS0219, CS8632, CS1701, CS1702
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// A0 carries the ordering table passed on as every sort call's second argument, and A1
        /// carries the object record. Both are parked in S2 and S1 because the nested calls
        /// overwrite the argument registers. S0, S1, S2 and RA are saved in an 80-byte frame and
        /// restored before the return on every path, including the early -1 exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108890(CpuContext c, IMemory m)
        {
            // Stack layout: the GsSPRITE record is at SP+16..43 (attribute, x, y, w, h, tpage, u,
            // v, cx, cy, r, g, b, mx, my), the two output halfwords are at SP+56 and SP+60, and
            // the saved registers are at 64..76. Each statement also reports to PgxpCpu when
            // CpuTracking is on, and byte loads invalidate the register rather than track a value.
            // The cast throws if m is not a PSMemory.
            PSMemory e = (PSMemory)m;

            // 0x80108890: addiu        $sp, $sp, -0x50
            { uint t = c.SP; c.SP = c.SP -80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, t); } }
            // 0x80108894: sw           $s2, 0x48($sp)
            { e.WriteU32(c.SP + 72, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72, c.S2); } }
            // 0x80108898: addu         $s2, $a0, $zero
            { c.S2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); } }
            // 0x8010889C: sw           $s1, 0x44($sp)
            { e.WriteU32(c.SP + 68, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68, c.S1); } }
            // 0x801088A0: addu         $s1, $a1, $zero
            { c.S1 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); } }
            // 0x801088A4: addu         $a0, $s1, $zero
            { c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); } }
            // 0x801088A8: sw           $ra, 0x4C($sp)
            { e.WriteU32(c.SP + 76, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76, c.RA); } }
            // 0x801088AC: sw           $s0, 0x40($sp)
            { e.WriteU32(c.SP + 64, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); } }
            // 0x801088B0: jal          0x80027134
            { c.RA = 2148567220u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
            // func_80027134 gets the object pointer in A0. A result of -1 in V0 skips all drawing
            // and also the flag update at the end, leaving only the register restore.
            CastlevaniaChronicles_main.func_80027134(c, m);
            // 0x801088B8: addiu        $v1, $zero, -1
            { c.V1 = 4294967295u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } }
            // A2 = SP+56 is in the branch-delay slot, so it is set on both paths. On the -1 path
            // nothing reads it.
            if (c.V0 == c.V1) {
                { c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, c.A2 - 56); } }
            }
            else {
                { c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, c.A2 - 56); } }
                // 0x801088C0: lw           $a0, 0x58($s1)
                { c.A0 = e.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 88, c.A0); } }
                // 0x801088C4: lw           $a1, 0x5C($s1)
                { c.A1 = e.ReadU32(c.S1 + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 92, c.A1); } }
                // 0x801088CC: addiu        $a3, $sp, 0x3C
                { c.A3 = c.SP + 60; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, c.A3 - 60); } }
                // 0x801088D0: jal          0x80028638
                { c.RA = 2148567248u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
                // func_80028638 takes the object's words at +88 and +92 and writes through A2 and
                // A3 into SP+56 and SP+60. Every draw path below reads those two halfwords back as
                // the base for the sprite's x and y.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // 0x801088D8: lbu          $v0, 0x2($s1)
                { c.V0 = e.ReadU8(c.S1 + 2); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } }
                // A zero byte at object+2 skips sprite building entirely, but control still falls
                // through to the global flag check after the drawing block.
                if (c.V0 == 0u) {
                    { c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                }
                else {
                    { c.V0 = 2147876864u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                    // 0x801088E8: lh           $v0, -0x6CE4($v0)
                    { uint address = c.V0 - 27876; c.V0 = e.ReadU16(address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); } }
                    // A global halfword selects the colour bytes r, g, b at SP+36..38: zero gives
                    // 128, 128, 128 and nonzero gives 151, 103, 64. The attribute word at SP+16 is
                    // cleared on both paths, and tpage at SP+28 is then fixed to 27 for every
                    // draw.
                    if (c.V0 == 0u) {
                        // 0x80108918: sw           $zero, 0x10($sp)
                        { e.WriteU32(c.SP + 16, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0u); } }
                        { c.V0 = 128u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        { e.WriteU8(c.SP + 36, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); } }
                        { e.WriteU8(c.SP + 37, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); } }
                    }
                    else {
                        { e.WriteU32(c.SP + 16, 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0u); } }
                        // 0x8010891C: addiu        $v0, $zero, 0x97
                        { c.V0 = 151u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // 0x80108920: sb           $v0, 0x24($sp)
                        { e.WriteU8(c.SP + 36, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); } }
                        // 0x80108924: addiu        $v0, $zero, 0x67
                        { c.V0 = 103u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // 0x8010892C: sb           $v0, 0x25($sp)
                        { e.WriteU8(c.SP + 37, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); } }
                        { c.V0 = 64u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                    }
                    // 0x801089D4: sb           $v0, 0x26($sp)
                    { e.WriteU8(c.SP + 38, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38, c.V0); } }
                    // 0x801089D8: addiu        $v0, $zero, 0x1B
                    { c.V0 = 27u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                    // 0x801089DC: sh           $v0, 0x1C($sp)
                    { e.WriteU16(c.SP + 28, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); } }
                    // 0x801089E0: lbu          $v1, 0x8($s1)
                    { c.V1 = e.ReadU8(c.S1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); } }
                    // 0x801089E4: slti         $v0, $v1, 0x4
                    c.V0 = (unchecked((int)c.V1 < (int)4)) ? 1u : 0u;
                    // The kind byte is 0..255, so this signed compare against 4 only splits kinds
                    // 0..3 from kinds 4..255.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, c.V1);
                    }
                    // drawFlipSprite sends kinds 1..3 and 129..131 to the shared GsSortFlipSprite
                    // block at the end. Every other kind either issues its own fast-sprite call
                    // here or draws nothing.
                    bool drawFlipSprite = false;
                    // Kinds 0..3 load A0 = SP+16 up front, because each draw below passes the
                    // record address first.
                    if (c.V0 != 0u) {
                        { c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.A0 - 16); } }
                        if (c.V1 != 0u) {
                            // Kinds 1, 2 and 3 go straight to the flip sprite with attribute 0.
                            // Only kind 0 runs the state machine below.
                            drawFlipSprite = true;
                        }
                        else {
                            { c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } }
                            { c.V1 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } }
                            { c.V0 = e.ReadU8(c.V1 + 30944); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } }
                            { c.A0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); } }
                            // When the global flag byte is 1, it is advanced to 2, the object's
                            // state word at +116 is set to 1 and its counter at +84 is zeroed, so
                            // state 1 begins at frame index 0. A flag of 0 or 2 leaves the object
                            // as it is.
                            if (c.V0 != c.A0) {
                                { c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                            }
                            else {
                                { c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU8(c.V1 + 30944, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 30944, c.V0); } }
                                { e.WriteU32(c.S1 + 116, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 116, c.A0); } }
                                // 0x80108BAC: sh           $zero, 0x54($s1)
                                { e.WriteU16(c.S1 + 84, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 84, 0u); } }
                            }
                            { c.V1 = e.ReadU32(c.S1 + 116); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 116, c.V1); } }
                            // For kind 0, state word 1 plays the table animation and 2 draws a
                            // held frame. Any other value, including 0, draws nothing.
                            if (c.V1 != c.A0) {
                                { c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                // State 2 draws a fixed 47x31 frame at u=96, v=32, cx=32, cy=480,
                                // placed at (x-24, y-16) from the SP+56/60 halfwords. For example,
                                // x=100 gives 76. ReadU16 zero-extends, but the 16-bit store makes
                                // the result behave as signed: x=10 gives 0xFFF2, which is -14.
                                if (c.V1 == c.V0) {
                                    { c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } }
                                    { c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.A0 - 16); } }
                                    { c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } }
                                    { c.A2 = 15u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); } }
                                    { c.V0 = 480u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                    { e.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); } }
                                    { c.V0 = 96u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                    { e.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); } }
                                    { c.V0 = 47u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                    { e.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); } }
                                    { c.V0 = 31u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                    { e.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); } }
                                    { c.V0 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); } }
                                    { c.V1 = 32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } }
                                    { e.WriteU16(c.SP + 32, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 32, c.V1); } }
                                    { e.WriteU8(c.SP + 31, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); } }
                                    { c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); } }
                                    { uint t = c.V0; c.V0 = c.V0 - 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-24), c.V0, t); } }
                                    { uint t = c.V1; c.V1 = c.V1 - 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, t); } }
                                    { e.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); } }
                                    { e.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); } }
                                    { c.RA = 2148567940u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
                                    // Priority 15 in A2 and the ordering table from S2 in A1 are
                                    // the same for every sort call in this method.
                                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                }
                            }
                            else {
                                { c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { c.V1 = e.ReadU16(c.S1 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 84, c.V1); } }
                                // A counter below 96 (compared unsigned) picks frame index S0 =
                                // (counter & 127) >> 4, which is 0..5. For example, counter 37
                                // gives index 2, and counters 80..95 give 5.
                                c.V0 = (c.V1 < 96u) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)96), c.V0, c.V1); }
                                // The frame table base is a global address built from an upper
                                // constant plus 30996. S0 is scaled by 4 to step over 4-byte
                                // entries.
                                if (c.V0 == 0u) {
                                    { c.V0 = c.V1 & 127u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)127), c.V0, c.V1); } }
                                }
                                else {
                                    { c.V0 = c.V1 & 127u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)127), c.V0, c.V1); } }
                                    { c.S0 = c.V0 >> 4; if (Pgxp.CpuTracking) { PgxpCpu.Srl(16, 2, 4, c.S0, c.V0); } }
                                }
                                { c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                                { uint t = c.V0; c.V0 = c.V0 + 30996u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)30996), c.V0, t); } }
                                { c.V1 = c.S0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, c.S0); } }
                                { uint t = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t, c.V0); } }
                                { c.V0 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } }
                                { e.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); } }
                                { c.A0 = e.ReadU8(c.V1 + 2); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); } }
                                { c.V0 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); } }
                                { c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); } }
                                { uint t = c.V0; c.V0 = c.V0 - 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-24), c.V0, t); } }
                                { uint t = c.V1; c.V1 = c.V1 - 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, t); } }
                                { e.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); } }
                                { c.V0 = 47u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); } }
                                { c.V0 = 31u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); } }
                                { c.V0 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); } }
                                // Byte 0 of the entry supplies u and byte 2 supplies v, so index 2
                                // reads entry offsets 8 and 10. Reaching index 5 switches the
                                // state word to 2, so later calls draw the held state-2 frame
                                // instead of the table.
                                if (c.S0 != c.V0) {
                                    { e.WriteU8(c.SP + 31, (byte)c.A0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A0); } }
                                }
                                else {
                                    { e.WriteU8(c.SP + 31, (byte)c.A0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A0); } }
                                    { c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                    { e.WriteU32(c.S1 + 116, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116, c.V0); } }
                                }
                                { c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.A0 - 16); } }
                                { c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } }
                                { c.A2 = 15u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); } }
                                { c.V0 = 32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); } }
                                { c.V0 = 480u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                                { e.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); } }
                                { c.RA = 2148567940u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
                                // Same placement and size as state 2 (47x31 at (x-24, y-16),
                                // cx=32, cy=480), except that u and v come from the table entry.
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            }
                        }
                    }
                    else {
                        { c.V0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // Kind 4 draws a 15x15 fast sprite at u=80, cx=32, cy=481, offset by (-8,
                        // -8). v = (counter & 48) | 64 cycles through 64, 80, 96 and 112; for
                        // example, counter 37 gives 32 | 64 = 96.
                        if (c.V1 == c.V0) {
                            c.V0 = (unchecked((int)c.V1 < (int)132)) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)132), c.V0, c.V1); }
                            { c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.A0 - 16); } }
                            { c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } }
                            { c.A2 = 15u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); } }
                            { c.V0 = 32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                            { e.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); } }
                            { c.V0 = 481u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                            { e.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); } }
                            { c.V1 = e.ReadU16(c.S1 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 84, c.V1); } }
                            { c.V0 = 80u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                            { e.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); } }
                            { c.V0 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); } }
                            { e.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); } }
                            { e.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); } }
                            { c.V0 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); } }
                            { uint t = c.V1; c.V1 = c.V1 & 48u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)48), c.V1, t); } }
                            { uint t = c.V1; c.V1 = c.V1 | 64u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)64), c.V1, t); } }
                            { e.WriteU8(c.SP + 31, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); } }
                            { c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); } }
                            { uint t = c.V0; c.V0 = c.V0 - 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, t); } }
                            { e.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); } }
                            { uint t = c.V1; c.V1 = c.V1 - 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, t); } }
                            { e.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); } }
                            { c.RA = 2148567940u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
                            // Kind 4 does not reach the shared flip block, so this call is its
                            // only draw.
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        }
                        else {
                            // Of kinds 5..255, only 129..131 are drawn, as flip sprites. Kinds
                            // 5..128 and 132..255 draw nothing.
                            c.V0 = (unchecked((int)c.V1 < (int)132)) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)132), c.V0, c.V1);
                            }
                            // Values 129..131 pass both tests: they are below 132 and not below
                            // 129.
                            if (c.V0 != 0u) {
                                c.V0 = (unchecked((int)c.V1 < (int)129)) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, c.V1); }
                                // Kinds 129..131 OR bit 0x800000 into the otherwise zero attribute
                                // word before joining the flip path. Apart from v, that bit is
                                // their only difference from kinds 1..3.
                                if (c.V0 == 0u) {
                                    { c.A0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } }
                                    { c.V0 = e.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); } }
                                    { c.V1 = 8388608u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } }
                                    { uint t = c.V0; c.V0 = c.V0 | c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, t, c.V1); } }
                                    { e.WriteU32(c.SP + 16, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); } }
                                    { c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.A0 - 16); } }
                                    // A0 already points at the record, so setting the flag only
                                    // hands control to the shared flip block.
                                    drawFlipSprite = true;
                                }
                            }
                            else {
                                c.V0 = (unchecked((int)c.V1 < (int)129)) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, c.V1); }
                            }
                        }
                    }
                    // Flip path: w=h=31, cx=32, cy=481, mx=my=0, placed at (x-16, y-16). The
                    // kind's low 4 bits pick a 64-row band in v, and bits 4..5 of the counter pick
                    // one of four 32x32 cells inside it.
                    if (drawFlipSprite) {
                        { c.V0 = 32u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // 0x80108AF4: sh           $v0, 0x20($sp)
                        { e.WriteU16(c.SP + 32, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); } }
                        // 0x80108AF8: addiu        $v0, $zero, 0x1E1
                        { c.V0 = 481u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // 0x80108AFC: addiu        $a2, $zero, 0xF
                        { c.A2 = 15u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); } }
                        // 0x80108B00: sh           $v0, 0x22($sp)
                        { e.WriteU16(c.SP + 34, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); } }
                        // 0x80108B04: lbu          $a3, 0x8($s1)
                        { c.A3 = e.ReadU8(c.S1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); } }
                        // 0x80108B08: lh           $v1, 0x54($s1)
                        { c.V1 = e.ReadU16(c.S1 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 84, c.V1); } }
                        // 0x80108B0C: addiu        $v0, $zero, 0x1F
                        { c.V0 = 31u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        // 0x80108B10: sh           $v0, 0x18($sp)
                        { e.WriteU16(c.SP + 24, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); } }
                        // 0x80108B14: sh           $v0, 0x1A($sp)
                        { e.WriteU16(c.SP + 26, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); } }
                        // 0x80108B18: andi         $v1, $v1, 0x3F
                        { uint t = c.V1; c.V1 = c.V1 & 63u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)63), c.V1, t); } }
                        // 0x80108B1C: srl          $s0, $v1, 4
                        c.S0 = c.V1 >> 4;
                        // S0 = (counter & 63) >> 4 is 0..3. Bit 1 of S0 selects the lower or upper
                        // half in v, and bit 0 selects the left or right half in u.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(16, 3, 4, c.S0, c.V1);
                        }
                        // 0x80108B20: and          $a3, $a3, $a2
                        { uint t = c.A3; c.A3 = c.A3 & c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 7, 6, c.A3, t, c.A2); } }
                        // 0x80108B24: sll          $a3, $a3, 6
                        { uint t = c.A3; c.A3 = c.A3 << 6; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 6, c.A3, t); } }
                        // 0x80108B28: srl          $v0, $s0, 1
                        c.V0 = c.S0 >> 1;
                        // v = ((kind & 15) << 6) | ((S0 >> 1) << 5). For example, kind 2 with
                        // counter 53 gives S0 = 3 and v = 128 | 32 = 160, while kind 131 starts
                        // from 3 << 6 = 192.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 16, 1, c.V0, c.S0);
                        }
                        // 0x80108B2C: sll          $v0, $v0, 5
                        { uint t = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, t); } }
                        // 0x80108B30: or           $v1, $a3, $v0
                        c.V1 = c.A3 | c.V0;
                        // The band sits in bits 6..9 and the row bit in bit 5, so they never
                        // overlap. Only bits 0..7 survive the byte store into v, which covers
                        // every kind that reaches this block (low nibble 1..3, at most 224).
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 7, 2, c.V1, c.A3, c.V0);
                        }
                        // 0x80108B34: andi         $v0, $s0, 0x1
                        c.V0 = c.S0 & 1u;
                        // u = (((S0 & 1) << 5) | 16) + 1, so u is either 17 or 49. For S0 = 3 it
                        // is 49.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 16, unchecked((ushort)1), c.V0, c.S0);
                        }
                        // 0x80108B38: sll          $v0, $v0, 5
                        { uint t = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, t); } }
                        // 0x80108B3C: ori          $v0, $v0, 0x10
                        { uint t = c.V0; c.V0 = c.V0 | 16u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)16), c.V0, t); } }
                        // 0x80108B40: addiu        $v0, $v0, 0x1
                        { uint t = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, t); } }
                        { e.WriteU8(c.SP + 30, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); } }
                        // 0x80108B48: lh           $v0, 0x38($sp)
                        { c.V0 = e.ReadU16(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); } }
                        // 0x80108B50: addu         $a1, $s2, $zero
                        { c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } }
                        // 0x80108B54: sh           $zero, 0x28($sp)
                        { e.WriteU16(c.SP + 40, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0u); } }
                        // 0x80108B58: sh           $zero, 0x2A($sp)
                        { e.WriteU16(c.SP + 42, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0u); } }
                        // 0x80108B5C: sb           $v1, 0x1F($sp)
                        { e.WriteU8(c.SP + 31, (byte)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); } }
                        // 0x80108B60: lh           $v1, 0x3C($sp)
                        { c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); } }
                        // 0x80108B64: addiu        $v0, $v0, -0x10
                        { uint t = c.V0; c.V0 = c.V0 - 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, t); } }
                        // 0x80108B68: addiu        $v1, $v1, -0x10
                        { uint t = c.V1; c.V1 = c.V1 - 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, t); } }
                        // 0x80108B6C: sh           $v0, 0x14($sp)
                        { e.WriteU16(c.SP + 20, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); } }
                        // 0x80108B74: sh           $v1, 0x16($sp)
                        { e.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); } }
                        // 0x80108B70: jal          0x80030220
                        { c.RA = 2148567552u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } }
                        // GsSortFlipSprite gets the same record address, ordering table and
                        // priority 15 as the fast-sprite calls.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
                { c.A0 = 2148597760u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } }
                { c.V0 = e.ReadU8(c.A0 + 30944); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } }
                // This flag update runs whether or not anything was drawn, as long as
                // func_80027134 did not return -1. A nonzero flag is left alone here.
                if (c.V0 != 0u) {
                    { c.V0 = 131072u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                }
                else {
                    // 0x80108CCC: lui          $v0, 0x2
                    { c.V0 = 131072u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                    { c.V1 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } }
                    { uint address = c.V1 - 22520; c.V1 = e.ReadU32(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, address, c.V1); } }
                    // 0x80108CD8: ori          $v0, $v0, 0x7800
                    { uint t = c.V0; c.V0 = c.V0 | 30720u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)30720), c.V0, t); } }
                    // 0x80108CDC: slt          $v0, $v0, $v1
                    { uint t = c.V0; c.V0 = (unchecked((int)c.V0 < (int)c.V1)) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t, c.V1); } }
                    // The signed compare sets V0 only when 0x27800 is less than the global word.
                    // The flag may therefore rise only while that word is at most 161792; a value
                    // of 161792 passes and 161793 does not.
                    if (c.V0 == 0u) {
                        { c.V0 = e.ReadU32(c.S1 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116, c.V0); } }
                        // The flag goes from 0 to 1 only for an object whose state word at +116 is
                        // still 0. A kind-0 call then turns 1 into 2 and starts that object's
                        // animation.
                        if (c.V0 != 0u) {
                            { c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                        }
                        else {
                            { c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                            { e.WriteU8(c.A0 + 30944, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 30944, c.V0); } }
                        }
                    }
                }
            }
            // 0x80108CFC: lw           $ra, 0x4C($sp)
            { c.RA = e.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76, c.RA); } }
            // 0x80108D00: lw           $s2, 0x48($sp)
            { c.S2 = e.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); } }
            // 0x80108D04: lw           $s1, 0x44($sp)
            { c.S1 = e.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); } }
            // 0x80108D08: lw           $s0, 0x40($sp)
            { c.S0 = e.ReadU32(c.SP + 64); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); } }
            // 0x80108D0C: jr           $ra
            // 0x80108D10: addiu        $sp, $sp, 0x50
            { uint t = c.SP; c.SP = c.SP + 80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, t); } }
        }



    }
}

#pragma warning restore CS0219, CS8632
#pragma warning restore CS1591, CS0219, CS8632, CS1701, CS1702
#pragma warning restore CS1591
#endregion
