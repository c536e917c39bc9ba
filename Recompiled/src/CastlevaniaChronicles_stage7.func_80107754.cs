/*
 * Updates one object whose base address arrives in A0. It first probes two points with
 * CastlevaniaChronicles_main.func_80028780, built from the words at +0x58 and +0x5C divided by
 * 2048 with truncation toward zero. When a probe result calls for it, the word at +0x60 is
 * negated, +0x58 is nudged and a bit of byte +0x6 is flipped. Next it counts down the halfword at
 * +0x56, and on reaching zero it reloads the count and resets several fields from a comparison of
 * +0x58 against a global word. Each register or memory step is also reported to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107754_stage7(CpuContext c, IMemory m) {
        // The cast requires the IMemory argument to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory memory = (PSMemory)m;

        var old = c.SP;
        // Reserves a 40-byte frame: S0, S1, S2 and RA go to +0x18, +0x1C, +0x20 and +0x24. S0
        // keeps the object pointer across both probe calls, because A0 is reused as a probe
        // argument.
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, old);
        memory.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
        // S1 decides whether the object turns: it starts at 0 and is set to 1 by either probe
        // result below.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        memory.WriteU32(c.SP + 0x24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
        memory.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
        c.V0 = memory.ReadU32(c.S0 + 0x60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x60, c.V0);
        // V1 becomes +0x400 when the word at +0x60 is zero or positive and -0x400 (0xFFFFFC00)
        // when it is negative, so the first probe is offset in the direction given by that word's
        // sign.
        if ((int)c.V0 >= 0) {
            c.V1 = 0x400;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        } else {
            c.V1 = 0x400;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V1 = 0xFFFFFC00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        c.V0 = memory.ReadU32(c.S0 + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x58, c.V0);
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // An arithmetic shift rounds toward negative infinity, so negative sums get 0x7FF added
        // first and the later >>11 truncates toward zero like a signed divide by 2048. Example:
        // -3000 + 0x400 = -1976, plus 2047 = 71, and 71 >> 11 = 0 rather than -1.
        if ((int)c.V0 < 0) {
            old = c.V0;
            c.V0 = c.V0 + 0x7FF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, old);
        }
        c.A1 = memory.ReadU32(c.S0 + 0x5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x5C, c.A1);
        // S2 keeps the first scaled coordinate because the second probe needs it again. The 0x7FF
        // bias on A1 is added only when the word at +0x5C is negative, following the same
        // truncation rule.
        if ((int)c.A1 >= 0) {
            old = c.V0;
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 11, c.S2, old);
        } else {
            old = c.V0;
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 11, c.S2, old);
            old = c.A1;
            c.A1 = c.A1 + 0x7FF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2047, c.A1, old);
        }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        old = c.A1;
        c.A1 = (uint)((int)c.A1 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, old);
        // RA is loaded with the address just past the call before each callee runs; the saved copy
        // at SP+0x24 restores the caller's RA at the end.
        c.RA = 0x801077BC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028780(c, m);
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Only an exact result of 1 from the first probe sets S1; any other value falls through to
        // the second probe.
        if (c.V0 == c.V1) {
            c.S1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
        }
        if (c.S1 != 0) {
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // The second probe keeps the first coordinate but uses +0x5C plus 0x800, one 2048-unit
            // step further on. A negative value gets 0xFFF (0x800 + 0x7FF) so the divide still
            // truncates toward zero. Example: 5000 gives 2 in the first probe and 7048 >> 11 = 3
            // here.
            c.V0 = memory.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
            old = c.V0;
            c.A1 = c.V0 + 0x800;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 2048, c.A1, old);
            if ((int)c.A1 >= 0) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                old = c.V0;
                c.A1 = c.V0 + 0xFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 4095, c.A1, old);
            }
            old = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, old);
            c.RA = 0x801077F4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            // The sense is inverted here: a zero result from this probe sets S1, and a nonzero one
            // leaves it 0. A1 is 1 on every path out of this block, so the test below means S1 ==
            // 1.
            if (c.V0 != 0) {
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.S1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
        }
        // ~x + 1 negates the word at +0x60 in place, so 0x300 becomes -0x300. The negated value
        // shifted right by 8 (-3) is then added to +0x58, and bit 0 of the byte at +0x6 is flipped
        // by XOR with 1.
        if (c.S1 == c.A1) {
            c.V0 = memory.ReadU32(c.S0 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x60, c.V0);
            lhs = 0;
            rhs = c.V0;
            c.V0 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            memory.WriteU32(c.S0 + 0x60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60, c.V0);
            old = c.V0;
            // No bias is applied before this shift, so negative values round down: -0x301 >> 8
            // gives -4.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old);
            memory.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.V1 = memory.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x58, c.V1);
            c.A0 = memory.ReadU8(c.S0 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            memory.WriteU32(c.S0 + 0x58, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x58, c.V1);
            memory.WriteU8(c.S0 + 0x6, unchecked((byte)c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, c.A0);
        }
        // The halfword at +0x56 is a countdown. The subtraction runs in 32 bits and is then
        // masked, so a stored 0 wraps to 0xFFFF and counts as nonzero; only a stored 1 reaching 0
        // enters the reset branch.
        c.V0 = memory.ReadU16(c.S0 + 0x56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x56, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, old);
        memory.WriteU16(c.S0 + 0x56, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
        old = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, old);
        if (c.V0 != 0) {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            // On reaching zero, byte +0x5 is set to 2, the counter is reloaded with 16, +0x60 is
            // cleared and bit 0x8000 is set in the word at +0x7C.
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = memory.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x58, c.A0);
            c.V1 = memory.ReadU32(c.S0 + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x7C, c.V1);
            memory.WriteU8(c.S0 + 0x5, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.S0 + 0x56, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
            memory.WriteU32(c.S0 + 0x60, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x60, 0);
            old = c.V1;
            c.V1 = c.V1 | 0x8000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 32768, c.V1, old);
            // Divides +0x58 by 256 with truncation toward zero: -300 plus 255 gives -45, and -45
            // >> 8 = -1.
            if ((int)c.A0 >= 0) {
                memory.WriteU32(c.S0 + 0x7C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x7C, c.V1);
            } else {
                memory.WriteU32(c.S0 + 0x7C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x7C, c.V1);
                old = c.A0;
                c.A0 = c.A0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, old);
            }
            // The global word at 0x80060000 - 0x57F8 gets the same truncating divide by 256 and is
            // subtracted from the scaled +0x58. The signed difference goes to SP+0x14, and its
            // magnitude ends up at SP+0x10.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var address = c.V0 - 0x57F8;
            c.V0 = memory.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            if ((int)c.V0 >= 0) {
                old = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, old);
            } else {
                old = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, old);
                old = c.V0;
                c.V0 = c.V0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, old);
            }
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            memory.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
            if ((int)c.V1 >= 0) {
                memory.WriteU32(c.SP + 0x14, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x14, c.V1);
            } else {
                memory.WriteU32(c.SP + 0x14, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x14, c.V1);
                // ~v + 1 equals -v, so a negative difference is replaced at SP+0x10 by its
                // absolute value.
                lhs = 0;
                rhs = c.V1;
                c.V0 = ~(lhs | rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, lhs, rhs);
                old = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old);
                memory.WriteU32(c.SP + 0x10, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            // When the difference is negative, byte +0x6 is overwritten with A1, which is always 1
            // at this point. Otherwise that byte keeps whatever value the turn step left in it.
            if ((int)c.V1 >= 0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 + 0x6, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, c.A1);
            }
            // Sets +0x84 to 2 and clears +0x8C. It then stores the byte at 0x80117571 into the
            // word at +0x90; ReadU8 zero-extends that byte, so the top 24 bits are 0.
            memory.WriteU32(c.S0 + 0x84, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84, c.V0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            memory.WriteU32(c.S0 + 0x8C, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x8C, 0);
            c.V0 = memory.ReadU8(c.V0 + 0x7571);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
        }
        // Reloads RA, S2, S1 and S0 from the slots filled at entry and then pops the 40-byte
        // frame, so the caller sees those registers and SP unchanged.
        c.RA = memory.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
        c.S2 = memory.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
        old = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, old);
    }
}
