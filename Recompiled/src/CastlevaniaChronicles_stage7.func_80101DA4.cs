/*
 * Runs one step of a stage routine that picks a path from a signed halfword state value at
 * 0x8005927E and advances a word counter at 0x80117418, passing it, scaled, to two helper calls.
 * States 0x11, 0x13 and 0x15 scale the counter by 4 and wrap it at 64. States 0x10, 0x12 and 0x14
 * scale it by 8 and wrap it at 32. On a wrap, a byte counter at 0x800592D0 is bumped,
 * func_80018720 is called with it, the byte at 0x80059286 is set to 0x12 and the word counter is
 * cleared, and a zero V0 on entry does the same bump but writes 0x0F instead. Every path then
 * makes three calls on S1, increments the word at 0x800592F8 and pops the stack frame, with each
 * register or memory change mirrored into PgxpCpu only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using System.Numerics;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101DA4_stage7(CpuContext c, IMemory m) {
            // The cast lets the code use the byte, halfword and word accessors, and it throws if m
            // is any other IMemory type.
            PSMemory psm = (PSMemory)m;
            // V0 from the caller selects the entry path: nonzero skips to the state check, and
            // zero first runs the byte-counter bump. Both branches leave V0 = 0x80060000, the base
            // the halfword read subtracts from.
            if (c.V0 != 0u) {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // V0 gets the byte counter at 0x800592D0 and A0 the byte at 0x800592C4, which is
                // passed unchanged as the first argument of func_80018720.
                c.V0 = psm.ReadU8(c.V1 - 27952u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = psm.ReadU8(c.A0 - 27964u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint send_a136_prev = c.V0;
                c.V0 = (uint)((int)(c.V0) + (int)(0x00000001U));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a136_prev);
                // Only the low 8 bits are stored, so a counter of 255 becomes 0, and the mask on
                // A1 gives func_80018720 that same wrapped 0 rather than 256.
                psm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                uint send_a142_0x30 = c.V0;
                c.A1 = c.V0 & (uint)0x000000FFU;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0x00ff, c.A1, send_a142_0x30);
                // RA is loaded with the return address the MIPS call would use and recorded for
                // PGXP; control itself comes back through the ordinary C# call.
                c.RA = 0x80101DCCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80018720(c, m);
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // On this entry path the byte at 0x80059286 gets 0x0F, while both wrap paths below
                // write 0x12 to the same byte.
                psm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                // Clears the word at S0+0x7418 using S0 as the caller left it, which is the
                // 0x80117418 counter only when that S0 is 0x80110000.
                psm.WriteU32((uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Sign extension means a stored 0xFFFF reads as 0xFFFFFFFF and matches none of the
            // constants.
            c.V1 = (uint)((short)psm.ReadU16(c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034u, c.V1);
            c.V0 = 0x00000011u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // firstPass ends true for 0x11, 0x13 or 0x15: the first two match directly and the
            // third through the innermost comparison. The V0 constants loaded on each branch only
            // feed the next comparison, and V0 is reloaded before it is read.
            bool firstPass = true;
            if (c.V1 == c.V0) {
                c.V0 = 0x00000013u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x00000013u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 0x00000015u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x00000015u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    firstPass = c.V1 == c.V0;
                    // Puts the base back in V0 for the second halfword read when the first block
                    // is skipped.
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            if (firstPass) {
                // With S0 = 0x80110000, S0+0x7418 addresses the counter word at 0x80117418.
                c.S0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.A0 = psm.ReadU32((uint)((int)c.S0 + (int)(0x00007418U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)((int)c.S0 + (int)(0x00007418U)), c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);
                uint send_a012_0x31 = c.A0;
                // The counter times 4 is the first argument and S1 the second: a counter of 10
                // gives func_80014240 A0 = 40. While only this code writes the word, A0 stays
                // between 0 and 252.
                c.A0 = c.A0 << 0x00000002;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4, 2, c.A0, send_a012_0x31);
                c.RA = 0x80101E14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80014240(c, m);
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint send_a000_0x32 = c.A0;
                // A0 = 0x80060000 - 22520 = 0x8005A808 and A1 = 0x4000 are the arguments of
                // func_8001CC04, and the second block passes the same address with 0x1000.
                c.A0 = (uint)((int)c.A0 + (int)(-22520));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, (short)(-22520),c.A0, send_a000_0x32);
                c.A1 = 0x00004000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80101E24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001CC04(c, m);
                // The counter is read from memory again rather than reusing A0, so any store the
                // two calls made to it is counted before the increment.
                c.V0 = psm.ReadU32((uint)((int)c.S0 + (int)(0x00007418U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                uint send_a002_0x33 = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)(0x00000001U));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a002_0x33);
                psm.WriteU32((uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                uint send_a136_0x34 = c.V0;
                // A signed compare: a new value of 1 to 63 keeps counting, while a stored 63
                // becomes 64, fails the test and takes the wrap branch.
                c.V0 = (int)(c.V0) < (int)(64) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)64, c.V0, send_a136_0x34);
                if (c.V0 != 0u) {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // This wrap repeats the entry bump, calling func_80018720 with the byte at
                    // 0x800592C4 and the new count, then writes 0x12 to 0x80059286 and clears the
                    // counter word.
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = psm.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = psm.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint send_a136_0x35 = c.V0;
                    c.V0 = (uint)((int)(c.V0) + (int)(0x00000001U));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a136_0x35);
                    psm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    uint send_a142_0x36 = c.V0;
                    c.A1 = c.V0 & (uint)0x000000FFU;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0x00ff, c.A1, send_a142_0x36);
                    c.RA = 0x80101E60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80018720(c, m);
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 0x00000012u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    psm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    psm.WriteU32((uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // The state halfword is read again after the first block's calls, so any state those
            // calls wrote is seen by the second check.
            c.V1 = (uint)((short)psm.ReadU16(c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V0 - 28034u, c.V1);
            c.V0 = 0x00000010u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // secondPass is true for 0x10, 0x12 or 0x14. While the halfword stays unchanged, at
            // most one of the two blocks can run, since the two sets share no value.
            bool secondPass = true;
            if (c.V1 == c.V0) {
                c.V0 = 0x00000012u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x00000012u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 0x00000014u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x00000014u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    secondPass = c.V1 == c.V0;
                }
            }
            if (secondPass) {
                c.S0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.A0 = psm.ReadU32((uint)((int)c.S0 + (int)(0x00007418U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,(uint)((int)c.S0 + (int)(0x00007418U)), c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);
                uint send_a012_0x37 = c.A0;
                // Same sequence as the first block but with a scale of 8: a counter of 5 gives A0
                // = 40, and values 0 to 31 give A0 between 0 and 248.
                c.A0 = c.A0 << 0x00000003;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4, 3, c.A0, send_a012_0x37);
                c.RA = 0x80101EA8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80014240(c, m);
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint send_a000_0x38 = c.A0;
                c.A0 = (uint)((int)c.A0 + (int)(-22520));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, (short)(-22520),c.A0, send_a000_0x38);
                // The second argument here is 0x1000, against 0x4000 in the first block, with the
                // same 0x8005A808 address.
                c.A1 = 0x00001000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80101EB8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001CC04(c, m);
                c.V0 = psm.ReadU32((uint)((int)c.S0 + (int)(0x00007418U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                uint send_a002_0x39 = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)(0x00000001U));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a002_0x39);
                psm.WriteU32((uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(uint)((int)c.S0 + (int)(0x00007418U)), c.V0);
                uint send_a136_0x3A = c.V0;
                // Stored 31 becomes 32 and wraps. Because both blocks share the counter word, a
                // value of 32 or more left by the first block goes out scaled (40 gives A0 = 320)
                // and then wraps on this step.
                c.V0 = (int)(c.V0) < (int)(32) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)32, c.V0, send_a136_0x3A);
                if (c.V0 != 0u) {
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    // This wrap matches the first block's, except that V0 is not reset afterwards,
                    // since the tail loads V0 before reading it.
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = psm.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = psm.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint send_a136_0x3B = c.V0;
                    c.V0 = (uint)((int)(c.V0) + (int)(0x00000001U));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a136_0x3B);
                    psm.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    uint send_a142_0x3E = c.V0;
                    c.A1 = c.V0 & (uint)0x000000FFU;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)0x00ff, c.A1, send_a142_0x3E);
                    c.RA = 0x80101EF0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80018720(c, m);
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 0x00000012u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    psm.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    psm.WriteU32((uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (int)(0x00007418U)), 0x00000000u);
                }
            }
            // Every path ends with three calls taking S1 as the first argument: func_8001E0F0 with
            // A1 = 0xFFFFFFFF, then func_80019854, then func_8001771C with A1 = 0x10.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101F0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            c.RA = 0x80101F14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            c.A1 = 0x00000010u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101F20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001771C(c, m);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at 0x800592F8 (0x80060000 - 27912) is loaded before the restores,
            // incremented after them and stored back, and the incremented value stays in V0 on
            // return.
            c.V0 = psm.ReadU32((uint)((int)c.V1 - 27912));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,(uint)((int)c.V1 - 27912), c.V0);
            // RA, S1 and S0 come back from offsets 0x18, 0x14 and 0x10 of the current frame, so
            // the caller gets the saved values and not those set above, such as S0 = 0x80110000.
            c.RA = psm.ReadU32((uint)((int)c.SP + (int)(0x00000018U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,(uint)((int)c.SP + (int)(0x00000018U)), c.RA);
            c.S1 = psm.ReadU32((uint)((int)c.SP + (int)(0x00000014U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,(uint)((int)c.SP + (int)(0x00000014U)), c.S1);
            c.S0 = psm.ReadU32((uint)((int)c.SP + (int)(0x00000010U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,(uint)((int)c.SP + (int)(0x00000010U)), c.S0);
            uint send_a060_0x3C = c.V0;
            c.V0 = (uint)((int)c.V0 + (int)(0x00000001U));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, send_a060_0x3C);
            psm.WriteU32((uint)((int)c.V1 - 27912), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(uint)((int)c.V1 - 27912), c.V0);
            uint send_a078_0x3D = c.SP;
            // Releases the 0x20-byte frame, which requires SP to still point at the frame holding
            // the saved registers.
            c.SP = (uint)((int)c.SP + (int)(0x00000020U));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29, (short)(0x0020),c.SP, send_a078_0x3D);
        }
    }
}
