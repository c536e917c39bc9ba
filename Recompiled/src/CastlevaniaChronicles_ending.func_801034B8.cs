/*
 * Draws a row of sprites for each index of a count, or hands a selector in A1 from 10 to 26 off to
 * a jump table and returns. S0–S7 and the incoming A0 are stored into the frame first. A byte at
 * the address in V0 picks one of two byte tables 16 bytes apart, and a sprite block at SP+16 is
 * filled with fixed values. Otherwise a signed count byte, indexed by A1, drives a loop over a
 * record reached through the word at 0x80113B10. Each pass calls GsSortFastSprite once, or twice,
 * with A0 passed through unchanged. The saved registers are reloaded and SP is raised by 104
 * before returning.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034B8_ending(CpuContext c, IMemory m)
    {
        // Every load and store below goes through ps, so m must be a PSMemory here, or this cast
        // throws. Each following PgxpCpu call runs only while Pgxp.CpuTracking is set, and it is
        // given the MIPS register number of the register involved (16–23 are S0–S7, 2 is V0, 29 is
        // SP).
        PSMemory ps = (PSMemory)m;
        // Callee-saved S7..S0 go to SP+92 down to SP+64. They are restored from the same slots at
        // the end, since the loop below overwrites all of them.
        ps.WriteU32(c.SP + 92u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 92u, c.S7); }
        ps.WriteU32(c.SP + 88u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 88u, c.S6); }
        ps.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 84u, c.S5); }
        ps.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 80u, c.S4); }
        ps.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76u, c.S3); }
        ps.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72u, c.S2); }
        ps.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        ps.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        // A0 is kept at SP+104 so that it can be reloaded as A1 for every GsSortFastSprite call,
        // because the calls may change argument registers.
        ps.WriteU32(c.SP + 104u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 104u, c.A0); }
        // V0 is used as an address on entry, and the byte there only selects which table base goes
        // to SP+56. Any nonzero byte gives 0x801073E0, and zero gives 0x801073D0.
        c.V0 = ps.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // The first li in this branch is overwritten at once by the second. The net result is
        // 0x80100000 + 0x73E0 = 0x801073E0.
        if (c.V0 != 0)
        {
            //  li        $v0, 0x80100000
            c.V0 = unchecked((uint)(int)2148532224);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            //  li        $v0, 0x80100000
            c.V0 = unchecked((uint)(int)2148532224);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            //  addiu     $v0, $v0, 0x73E0
            {
                uint __srcLui_v0 = c.V0;
                c.V0 = unchecked((uint)((int)(((c.V0 + unchecked((uint)((int)29664)))) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)29664), c.V0, __srcLui_v0); }
            };
        }
        else
        {
            //  li        $v0, 0x80100000
            c.V0 = unchecked((uint)(int)2148532224);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            //  addiu     $v0, $v0, 0x73D0
            {
                uint __srcLui_v0 = c.V0;
                c.V0 = unchecked((uint)((int)(((c.V0 + unchecked((uint)((int)29648)))) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)29648), c.V0, __srcLui_v0); }
            };
        }
        // The chosen table base is parked at SP+56 and reloaded at the top of every loop pass,
        // since V0 and T0 are reused in between.
        ps.WriteU32(c.SP + 56u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 56u, c.V0); }
        //  li        $v0, 0x40
        c.V0 = unchecked((uint)(int)64);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ps.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        //  li        $v0, 0x3D0
        c.V0 = unchecked((uint)(int)976);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ps.WriteU16(c.SP + 32u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        //  li        $v0, 0xB
        c.V0 = unchecked((uint)(int)11);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        {
            uint __srcU32_a1 = c.A1;
            // V1 = A1 - 10. With the unsigned compare below, this maps A1 10..26 to table indexes
            // 0..16. An A1 below 10 wraps to a huge value and fails the test. Example: A1 = 5
            // gives 0xFFFFFFFB, which is not below 17.
            c.V1 = unchecked((uint)((int)(((c.A1 - unchecked((uint)((int)10)))) & 0xFFFFFFFF)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 5, unchecked((short)(-10)), c.V1, __srcU32_a1); }
        };
        ps.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        {
            uint __srcU32_v1 = c.V1;
            c.V0 = (c.V1 < unchecked((uint)17)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)17), c.V0, __srcU32_v1); }
        };
        // The selector path: it reads a handler address from the word table at 0x8010005C and
        // dispatches to it. The return right after skips all of the drawing code below.
        if (c.V0 != 0)
        {
            //  li        $v0, 0x80100000
            c.V0 = unchecked((uint)(int)2148532224);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            //  addiu     $v0, $v0, 0x5C
            {
                uint __srcLui_v0 = c.V0;
                c.V0 = unchecked((uint)((int)(((c.V0 + unchecked((uint)((int)92)))) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)92), c.V0, __srcLui_v0); }
            };
            //  sll       $v1, $v1, 2
            {
                // The index is scaled by 4 because each table entry is a 32-bit address. Example:
                // A1 = 12 gives V1 = 2, so the entry is at 0x8010005C + 8 = 0x80100064.
                uint __srcU32_v1 = c.V1;
                c.V1 = unchecked((uint)((int)(c.V1 << 2)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __srcU32_v1); }
            };
            //  addu      $v1, $v1, $v0
            {
                uint __srcU32_v1 = c.V1;
                uint __srcU32_v0 = c.V0;
                c.V1 = unchecked((uint)((int)(((c.V1 + c.V0)) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __srcU32_v1, __srcU32_v0); }
            };
            //  lw        $v0, 0x0($v1)
            c.V0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            //  nop

            Dispatcher.Call(c, m, c.V0);
            return;
        }
        //  li        $v0, 0x80100000
        c.V0 = unchecked((uint)(int)2148532224);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        //  li        $v0, 0x9
        c.V0 = unchecked((uint)(int)9);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The halfword at SP+28 is fixed at 9 for every sprite drawn by the loop.
        ps.WriteU16(c.SP + 28u, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        //  li        $v0, 0x80110000
        c.V0 = unchecked((uint)(int)2148597760);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        //  addiu     $v0, $v0, 0x3AE0
        {
            uint __srcLui_v0 = c.V0;
            // 0x80110000 + 0x3AE0 = 0x80113AE0, the base of a byte array indexed directly by A1.
            // Example: A1 = 30 reads the count at 0x80113AFE.
            c.V0 = unchecked((uint)((int)(((c.V0 + unchecked((uint)((int)15072)))) & 0xFFFFFFFF)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)15072), c.V0, __srcLui_v0); }
        };
        //  addu      $a1, $a1, $v0
        {
            uint __srcU32_a1 = c.A1;
            uint __srcU32_v0 = c.V0;
            c.A1 = unchecked((uint)((int)(((c.A1 + c.V0)) & 0xFFFFFFFF)));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, __srcU32_a1, __srcU32_v0); }
        };
        //  lb        $v0, 0x0($a1)
        c.V0 = unchecked((uint)((int)(sbyte)ps.ReadU8(c.A1)));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        //  move      $s2, $zero
        c.S2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // S2 is the loop index, starting at 0. It is only used once the count is above 0.
        if ((int)(c.V0) > 0)
        {
            //  li        $fp, 0x80110000
            c.FP = unchecked((uint)(int)2148597760);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(30, c.FP); }
            //  li        $s7, 0x1
            c.S7 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            // The address of the count byte is saved at SP+60 because A1 is reused for the call
            // argument. The count is read again at the bottom of each pass, so a change to that
            // byte by the callee would be seen.
            ps.WriteU32(c.SP + 60u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 60u, c.A1); }
            {
                uint __srcSp_a0 = (uint)c.SP;
                // A0 points at the sprite block at SP+16, the first argument of every
                // GsSortFastSprite call.
                c.A0 = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __srcSp_a0); }
            };
            while (true)
            {
                // Interrupts are polled once per pass, before any of the pass's work.
                Interrupts.Poll(c, m);
                //  lw        $v0, 0x3B10($fp)
                c.V0 = ps.ReadU32(c.FP + 15120u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 15120u, c.V0); }
                //  lw        $t0, 0x38($sp)
                c.T0 = ps.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
                //  lw        $a1, 0x68($sp)
                c.A1 = ps.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
                //  addu      $s0, $t0, $s2
                {
                    uint __srcT0 = c.T0;
                    uint __srcS2 = c.S2;
                    // S0 is the address of this index's byte in the table chosen at entry.
                    // Example: S2 = 3 with the nonzero case gives 0x801073E3.
                    c.S0 = unchecked((uint)((int)(((c.T0 + c.S2)) & 0xFFFFFFFF)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 8, 18, c.S0, __srcT0, __srcS2); }
                };
                //  lbu       $a2, 0x3($v0)
                c.A2 = ps.ReadU8(c.V0 + 3u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                //  lbu       $v1, 0x0($s0)
                c.V1 = ps.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                //  lbu       $s6, 0x2($v0)
                c.S6 = ps.ReadU8(c.V0 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
                {
                    uint __srcA2 = c.A2;
                    uint __srcV1 = c.V1;
                    // S5 = record byte 3 + table byte, and only its low 8 bits are stored at
                    // SP+31. Example: 250 + 10 = 260 stores 4. Record byte 2 goes to SP+30
                    // unchanged.
                    c.S5 = unchecked((uint)((int)(((c.A2 + c.V1)) & 0xFFFFFFFF)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 6, 3, c.S5, __srcA2, __srcV1); }
                };
                ps.WriteU8(c.SP + 30u, unchecked((byte)c.S6));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.S6); }
                ps.WriteU8(c.SP + 31u, unchecked((byte)c.S5));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.S5); }
                //  lbu       $s3, 0x0($v0)
                c.S3 = ps.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
                //  lbu       $a3, 0x1($v0)
                c.A3 = ps.ReadU8(c.V0 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                //  lbu       $v1, 0x0($s0)
                c.V1 = ps.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                //  lbu       $s4, 0x4($v0)
                c.S4 = ps.ReadU8(c.V0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(20); }
                //  li        $a2, 0xB
                c.A2 = unchecked((uint)(int)11);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                ps.WriteU16(c.SP + 26u, unchecked((ushort)c.S7));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 26u, c.S7); }
                {
                    uint __srcA3 = c.A3;
                    uint __srcV1 = c.V1;
                    // S1 = record byte 1 + table byte, stored as a halfword at SP+22. So each
                    // index shifts both SP+22 and SP+31 by the same table byte.
                    c.S1 = unchecked((uint)((int)(((c.A3 + c.V1)) & 0xFFFFFFFF)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 7, 3, c.S1, __srcA3, __srcV1); }
                };
                // Record bytes 0 and 4 fill SP+20 and SP+24. Together with S7 at SP+26, every
                // field this pass needs is in place before the call.
                ps.WriteU16(c.SP + 20u, unchecked((ushort)c.S3));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 20u, c.S3); }
                ps.WriteU16(c.SP + 22u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 22u, c.S1); }
                ps.WriteU16(c.SP + 24u, unchecked((ushort)c.S4));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 24u, c.S4); }
                //  li        $ra, 0x801035D4
                c.RA = unchecked((uint)(int)2148546004);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                //  jal       0x801039B4
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                //  nop

                //  lw        $v0, 0x3B10($fp)
                c.V0 = ps.ReadU32(c.FP + 15120u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 15120u, c.V0); }
                //  lbu       $v0, 0x5($v0)
                c.V0 = ps.ReadU8(c.V0 + 5u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                {
                    uint __srcU32_v0 = c.V0;
                    // A second sprite is drawn only when record byte 5 is 17 or more and this
                    // index's table byte is below 8. In every other case the pass goes straight to
                    // the index step.
                    c.V0 = (c.V0 < unchecked((uint)17)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)17), c.V0, __srcU32_v0); }
                };
                if (c.V0 == 0)
                {
                    //  lbu       $v0, 0x0($s0)
                    c.V0 = ps.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __srcU32_v0 = c.V0;
                        c.V0 = (c.V0 < unchecked((uint)8)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)8), c.V0, __srcU32_v0); }
                    };
                    // When the table byte is 8 or more, the only work is to set A0 back to the
                    // sprite block. No second draw is made.
                    if (c.V0 == 0)
                    {
                        {
                            uint __srcSp_a0 = (uint)c.SP;
                            c.A0 = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __srcSp_a0); }
                        };
                    }
                    else
                    {
                        {
                            uint __srcSp_a0 = (uint)c.SP;
                            c.A0 = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __srcSp_a0); }
                        };
                        //  li        $a2, 0xB
                        c.A2 = unchecked((uint)(int)11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        //  lw        $a1, 0x68($sp)
                        c.A1 = ps.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 104u, c.A1); }
                        //  addiu     $v0, $s1, 0x10
                        {
                            uint __srcS1 = c.S1;
                            // The second sprite sits 16 below the first at SP+22, and its SP+31
                            // byte is the first's plus 16, again keeping only 8 bits. Example: S1
                            // = 40 and S5 = 100 give 56 and 116.
                            c.V0 = unchecked((uint)((int)(((c.S1 + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)16), c.V0, __srcS1); }
                        };
                        ps.WriteU16(c.SP + 22u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
                        //  addiu     $v0, $s5, 0x10
                        {
                            uint __srcS5 = c.S5;
                            c.V0 = unchecked((uint)((int)(((c.S5 + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, unchecked((short)16), c.V0, __srcS5); }
                        };
                        // The other fields are written again from the callee-saved copies, so the
                        // second draw does not depend on the block being unchanged by the first
                        // call.
                        ps.WriteU16(c.SP + 20u, unchecked((ushort)c.S3));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 20u, c.S3); }
                        ps.WriteU16(c.SP + 24u, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 24u, c.S4); }
                        ps.WriteU16(c.SP + 26u, unchecked((ushort)c.S7));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 26u, c.S7); }
                        ps.WriteU8(c.SP + 30u, unchecked((byte)c.S6));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.S6); }
                        ps.WriteU8(c.SP + 31u, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
                        //  li        $ra, 0x80103630
                        c.RA = unchecked((uint)(int)2148546096);
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        //  jal       0x801039B4
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        //  nop

                    }
                }
                //  lw        $t0, 0x3C($sp)
                c.T0 = ps.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 60u, c.T0); }
                //  lb        $v0, 0x0($t0)
                c.V0 = unchecked((uint)((int)(sbyte)ps.ReadU8(c.T0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                //  addiu     $s2, $s2, 0x1
                {
                    uint __srcS2 = c.S2;
                    c.S2 = unchecked((uint)((int)(((c.S2 + unchecked((uint)((int)1)))) & 0xFFFFFFFF)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, __srcS2); }
                };
                {
                    uint __srcS2 = c.S2;
                    uint __srcV0 = c.V0;
                    c.V0 = ((int)(__srcS2) < (int)(__srcV0)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, __srcS2, __srcV0); }
                };
                if (c.V0 == 0)
                {
                    // On exit S2 equals the count. The saved S2 is restored below, so this value
                    // is not kept.
                    break;
                }
                {
                    // A0 is reset to the sprite block for the next pass, because the call may have
                    // changed it.
                    uint __srcSp_a0 = (uint)c.SP;
                    c.A0 = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __srcSp_a0); }
                };
            }
            {
                uint __srcSp_a0 = (uint)c.SP;
                c.A0 = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)16)))) & 0xFFFFFFFF)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __srcSp_a0); }
            };
        }
        //  lw        $ra, 0x64($sp)
        c.RA = ps.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100u, c.RA); }
        //  lw        $fp, 0x60($sp)
        c.FP = ps.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 96u, c.FP); }
        //  lw        $s7, 0x5C($sp)
        c.S7 = ps.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 92u, c.S7); }
        //  lw        $s6, 0x58($sp)
        c.S6 = ps.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 88u, c.S6); }
        //  lw        $s5, 0x54($sp)
        c.S5 = ps.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84u, c.S5); }
        //  lw        $s4, 0x50($sp)
        c.S4 = ps.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80u, c.S4); }
        //  lw        $s3, 0x4C($sp)
        c.S3 = ps.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
        //  lw        $s2, 0x48($sp)
        c.S2 = ps.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
        //  lw        $s1, 0x44($sp)
        c.S1 = ps.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        //  lw        $s0, 0x40($sp)
        c.S0 = ps.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        {
            uint __srcSp = (uint)c.SP;
            // 104 matches the highest slot used, SP+104, where the caller's A0 was kept.
            c.SP = unchecked((uint)((int)(((c.SP + unchecked((uint)((int)104)))) & 0xFFFFFFFF)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, __srcSp); }
        };
        return;
    }
}
