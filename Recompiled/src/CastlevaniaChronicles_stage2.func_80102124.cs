/*
 * Builds a sprite record on the stack at SP+0x28 and hands it to GsSortSprite several times,
 * changing a few of its fields before each call. The per-sprite fields come from halfwords in a
 * table at SP+0x10 and from two halfwords at SP+0x50 and SP+0x54. The byte at S0+5 selects the
 * variant. It picks how the 32-bit value at S0+0x74 becomes the halfword at SP+0x46, and it picks
 * the drawing loops. A nonzero byte draws two sprites with the SP+0x54 value minus 64, then two
 * with it plus 64, using table entries byte*4 onward; zero draws four sprites from entries 0..3
 * with that value unchanged. At the end RA and S0..S2 are reloaded from the frame and the frame is
 * released.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Arguments and results pass only through the registers in c and through memory, in MIPS
    /// calling style. On entry S0 must point at the object whose bytes at +5 and +0x74 are read, S2
    /// holds the value passed to GsSortSprite in A1, and SP addresses a frame of at least 0x68
    /// bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102124_stage2(CpuContext c, IMemory m) {
    // The concrete PSMemory type gives the sized reads and writes used below; the cast throws
    // InvalidCastException if m is some other IMemory implementation.
    PSMemory e = (PSMemory)m;
    // Operands are copied here before each step, so the Pgxp calls get the values from before the
    // step even when the destination register is also a source.
    uint src1, src2;
    long product;
    ulong uproduct;

    c.V0 = (uint)(0X40);
    // Each Pgxp call mirrors the step just done, only while tracking is on. Its first numbers are
    // MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA), and this method never
    // reads anything back from these calls.
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

    // Byte 0x16 of the record at SP+0x28. It is written once here, so every sprite drawn below
    // shares it.
    e.WriteU8(c.SP + 0x3E, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x3E, c.V0); }

    c.V0 = (uint)(0X1000);
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

    // Record offsets 0x18 (zero) and 0x1C (0x1000) are also set once and shared by all sprites.
    e.WriteU16(c.SP + 0x40, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 0x40, 0); }

    e.WriteU16(c.SP + 0x44, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x44, c.V0); }

    // Mode byte. It is read again further down to choose the drawing loops. Byte loads are not
    // tracked, so V1 is marked unknown for Pgxp.
    c.V1 = (uint)e.ReadU8(c.S0 + 0x5);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    if (c.V1 == 0) {
        // V0 holds 1 going into func_80014754. The value V0 holds after that call returns is the
        // one masked to 6 bits below, so a callee that leaves V0 alone yields 1.
        c.V0 = (uint)(0X1);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // RA is set to the address after the call site, as a jump-and-link would set it, so the
        // callee sees the expected return address.
        c.RA = (uint)(0X80102170);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);

        c.A0 = (uint)e.ReadU32(c.S0 + 0x74);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 0x74, c.A0); }

        // Both arms copy the post-call V0 into V1. Only a negative value gets the +15 bias, which
        // makes the arithmetic shift by 4 round toward zero. For example, -40 becomes -25, then
        // -2, where a plain -40 >> 4 would give -3.
        if ((int)c.A0 >= 0) {
            c.V1 = (uint)(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        }
        else {
            c.V1 = (uint)(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }

            src1 = c.A0;
            c.A0 = (uint)((int)c.A0 + 15);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 15, c.A0, src1); }
        }

        src1 = c.A0;
        // Signed division of the S0+0x74 word by 16, truncated toward zero thanks to the bias
        // above.
        c.V0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, src1); }

        src1 = c.V1;
        // Keeps 0..63 of the value func_80014754 left in V0.
        c.V1 = (uint)(c.V1 & 0x3F);
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0X3F, c.V1, src1); }

        src1 = c.V0;
        src2 = c.V1;
        // Example: a word of 0x1000 and a post-call V0 of 0x47 give 256 + 7 = 263.
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, src1, src2); }
    }
    else {
        c.V0 = (uint)(0X1);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        // Mode byte 1 divides the S0+0x74 word by 24, truncated toward zero. Any other nonzero
        // mode takes the else arm and divides by 6.
        if (c.V1 == c.V0) {
            c.V1 = (uint)(0X2AAA0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

            c.V0 = (uint)(0X2AAA0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            c.V1 = (uint)e.ReadU32(c.S0 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x74, c.V1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 | 0xAAAB);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0XAAAB, c.V0, src1); }

            src1 = c.V1;
            src2 = c.V0;
            // Full signed 64-bit product. HI keeps the upper 32 bits, which approximate the word
            // divided by 6 using floor rounding; LO is not used afterwards.
            product = (long)(int)src1 * (long)(int)src2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, src1, src2, true); }

            src1 = c.V1;
            // V1 becomes 0 for a non-negative word and -1 for a negative one. Subtracting it later
            // adds 1 to negative quotients, turning floor rounding into truncation.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, src1); }

            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }

            src1 = c.T0;
            // Example: 48 gives HI 8, then 8 >> 2 = 2, minus 0 = 2. For -48, HI is -9, -9 >> 2 =
            // -3, minus -1 gives -2, which is -48/24.
            c.V0 = (uint)((int)c.T0 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 2, c.V0, src1); }

            src1 = c.V0;
            src2 = c.V1;
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, src1, src2); }
        }
        else {
            // Same reciprocal multiply without the extra shift, so the result is the word divided
            // by 6. Example: 48 gives HI 8, minus sign 0 = 8; -48 gives HI -9, minus -1 = -8.
            c.V1 = (uint)(0X2AAA0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 | 0xAAAB);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0XAAAB, c.V1, src1); }

            c.V0 = (uint)e.ReadU32(c.S0 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x74, c.V0); }

            src1 = c.V0;
            src2 = c.V1;
            product = (long)(int)src1 * (long)(int)src2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, src1, src2, true); }

            src1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, src1); }

            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }

            src1 = c.T0;
            src2 = c.V0;
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 8, 2, c.V0, src1, src2); }
        }
    }

    // Only the low 16 bits of the mode-dependent result are stored, at record offset 0x1E; the
    // word at record offset 0x20 is zeroed. Both are shared by every sprite below.
    e.WriteU16(c.SP + 0x46, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x46, c.V0); }

    e.WriteU32(c.SP + 0x48, (0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x48, 0); }

    // Must be read before S0 is reused as the loop counter below, because after that point S0 no
    // longer points at the object.
    c.V0 = (uint)e.ReadU8(c.S0 + 0x5);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

    if (c.V0 != 0) {
        src1 = c.V0;
        // S1 = mode*4 is the first table entry for this mode. S0 counts sprites from 0, and V0 =
        // S1 + S0 is the entry index for each pass.
        c.S1 = (uint)(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 2, 2, c.S1, src1); }

        c.S0 = (uint)(0);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }

        while (true) {
            // Gives the runtime a chance to handle pending interrupts once per sprite.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            src1 = c.V0;
            // The index times 2 is a halfword offset into the table at SP+0x10. For example, mode
            // 1, sprite 0 gives index 4, so A3 = SP+0x18.
            c.V0 = (uint)(c.V0 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, src1); }

            src1 = c.SP;
            c.A3 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, src1); }

            src1 = c.A3;
            src2 = c.V0;
            c.A3 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, src1, src2); }

            // Called h below. ReadU16 yields 0..65535, so the upper register bits are zero.
            c.A2 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A3, c.A2); }

            c.V0 = (uint)(0XBA2E0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 | 0x8BA3);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0X8BA3, c.V0, src1); }

            src1 = c.A2;
            // The unsigned multiply by this constant followed by HI >> 3 divides h >> 6 by 11.
            // Example: h = 0xE4D (3661) gives h >> 6 = 57 and quotient A1 = 5.
            c.A2 = (uint)(c.A2 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 6, c.A2, src1); }

            src1 = c.A2;
            src2 = c.V0;
            uproduct = (ulong)src1 * (ulong)src2;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, src1, src2, false); }

            src1 = c.SP;
            c.A0 = (uint)(c.SP + 0x28);
            // A0 = SP+0x28 is the first argument to GsSortSprite: the record being filled in.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 40, c.A0, src1); }

            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }

            src1 = c.T0;
            c.A1 = (uint)(c.T0 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 8, 3, c.A1, src1); }

            src1 = c.A1;
            c.V1 = (uint)(c.A1 & 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 0XFFFF, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, src1); }

            src1 = c.A1;
            // (2q + q)*4 - q = 11q. Subtracting it from h >> 6 leaves the remainder, so for 57
            // that is 57 - 55 = 2.
            c.V0 = (uint)(c.A1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, src1, src2); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, src1, src2); }

            src1 = c.A2;
            src2 = c.V0;
            c.A2 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 2, c.A2, src1, src2); }

            src1 = c.V1;
            src2 = c.A2;
            // Record offset 0x0C = 16*q + 4 + remainder. For h = 3661 that is 80 + 4 + 2 = 86.
            c.V1 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, src1, src2); }

            // A1 = S2 is the second GsSortSprite argument. S2 is not changed anywhere in the
            // loops.
            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }

            e.WriteU16(c.SP + 0x34, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x34, c.V1); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            // A2 = 10, the third GsSortSprite argument, is the same for every sprite.
            c.A2 = (uint)(0XA);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

            src1 = c.V0;
            // Record offset 0x10 = (h >> 9)*16 + 960. For h = 3661 that is 7*16 + 960 = 1072.
            c.V0 = (uint)(c.V0 >> 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 9, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 + 0x3C0);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 960, c.V0, src1); }

            e.WriteU16(c.SP + 0x38, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x38, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = 0;
            src2 = c.S0;
            // V1 = -i is taken from S0 before the increment below, so the first sprite gets 0 and
            // the second gets -1.
            c.V1 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 16, c.V1, src1, src2); }

            src1 = c.V0;
            // Record offset 0x12 = h & 0x1FF, which is 77 for h = 3661.
            c.V0 = (uint)(c.V0 & 0x1FF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X1FF, c.V0, src1); }

            e.WriteU16(c.SP + 0x3A, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x3A, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = c.S0;
            // S0 is advanced here, ahead of the exit test. Every use of the sprite index earlier
            // in the pass has already read the old value.
            c.S0 = (uint)(c.S0 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, src1); }

            src1 = c.V0;
            // Record byte 0x0E = (h & 7) << 5, which is 160 for h = 3661.
            c.V0 = (uint)(c.V0 & 0x7);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X7, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src1); }

            e.WriteU8(c.SP + 0x36, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0); }

            uint address1 = c.A3;
            // A3 drops the table address and now holds h itself. This is the last table read of
            // the pass.
            c.A3 = (uint)e.ReadU16(address1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, address1, c.A3); }

            c.V0 = (uint)e.ReadU16(c.SP + 0x50);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x50, c.V0); }

            src1 = c.V1;
            // Record offset 0x1A = -32*i. For the second sprite, -32 is stored as 0xFFE0.
            c.V1 = (uint)(c.V1 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, src1); }

            e.WriteU16(c.SP + 0x42, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x42, c.V1); }

            c.V1 = (uint)e.ReadU16(c.SP + 0x54);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x54, c.V1); }

            src1 = c.V0;
            // Only the low 16 bits are stored, so the sign of these halfwords does not affect the
            // result. Record offset 4 gets the SP+0x50 value minus 16, and offset 6 gets the
            // SP+0x54 value minus 64.
            c.V0 = (uint)(c.V0 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 - 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -64, c.V1, src1); }

            e.WriteU16(c.SP + 0x2C, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2C, c.V0); }

            // Record offsets 8 and 0x0A get fixed values 0x1F and 0x20 on every pass.
            c.V0 = (uint)(0X1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            e.WriteU16(c.SP + 0x30, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x30, c.V0); }

            c.V0 = (uint)(0X20);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            src1 = c.A3;
            // Bits 3..5 of h move to bits 5..7 of record byte 0x0F. For h = 0xE4D, 0x3934 & 0xE0 =
            // 0x20.
            c.A3 = (uint)(c.A3 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 2, c.A3, src1); }

            src1 = c.A3;
            c.A3 = (uint)(c.A3 & 0xE0);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 0XE0, c.A3, src1); }

            e.WriteU16(c.SP + 0x2E, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x2E, c.V1); }

            e.WriteU16(c.SP + 0x32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x32, c.V0); }

            e.WriteU8(c.SP + 0x37, (byte)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x37, c.A3); }

            c.RA = (uint)(0X801023BC);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.GsSortSprite(c, m);

            src1 = c.S0;
            // Two passes (i = 0, 1), so entries mode*4 and mode*4+1 are drawn here.
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 2, c.V0, src1); }
            if (c.V0 == 0) {
                break;
            }

            src1 = c.S1;
            src2 = c.S0;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }
        }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }

        // The first loop leaves S0 at exactly 2, so the second loop carries on with entries
        // mode*4+2 and mode*4+3.
        c.S0 = (uint)(0X2);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }

        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, src1); }

            src1 = c.SP;
            c.A3 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, src1); }

            src1 = c.A3;
            src2 = c.V0;
            c.A3 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, src1, src2); }

            c.A2 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A3, c.A2); }

            c.V0 = (uint)(0XBA2E0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 | 0x8BA3);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0X8BA3, c.V0, src1); }

            src1 = c.A2;
            c.A2 = (uint)(c.A2 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 6, c.A2, src1); }

            src1 = c.A2;
            src2 = c.V0;
            uproduct = (ulong)src1 * (ulong)src2;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, src1, src2, false); }

            src1 = c.SP;
            c.A0 = (uint)(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 40, c.A0, src1); }

            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }

            src1 = c.T0;
            c.A1 = (uint)(c.T0 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 8, 3, c.A1, src1); }

            src1 = c.A1;
            c.V1 = (uint)(c.A1 & 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 0XFFFF, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, src1); }

            src1 = c.A1;
            c.V0 = (uint)(c.A1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, src1, src2); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, src1, src2); }

            src1 = c.A2;
            src2 = c.V0;
            c.A2 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 2, c.A2, src1, src2); }

            src1 = c.V1;
            src2 = c.A2;
            c.V1 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, src1, src2); }

            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }

            e.WriteU16(c.SP + 0x34, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x34, c.V1); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            c.A2 = (uint)(0XA);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 >> 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 9, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 + 0x3C0);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 960, c.V0, src1); }

            e.WriteU16(c.SP + 0x38, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x38, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = c.S0;
            // V1 = 32*i, again taken before the increment.
            c.V1 = (uint)(c.S0 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 & 0x1FF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X1FF, c.V0, src1); }

            e.WriteU16(c.SP + 0x3A, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x3A, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = c.S0;
            c.S0 = (uint)(c.S0 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 & 0x7);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X7, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src1); }

            e.WriteU8(c.SP + 0x36, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0); }

            c.V0 = (uint)(0X80);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            uint address2 = c.A3;
            c.A3 = (uint)e.ReadU16(address2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, address2, c.A3); }

            src1 = c.V0;
            src2 = c.V1;
            // Record offset 0x1A = 0x80 - 32*i, which gives 64 for i = 2 and 32 for i = 3.
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, src1, src2); }

            e.WriteU16(c.SP + 0x42, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x42, c.V0); }

            c.V0 = (uint)e.ReadU16(c.SP + 0x50);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x50, c.V0); }

            c.V1 = (uint)e.ReadU16(c.SP + 0x54);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x54, c.V1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, src1); }

            src1 = c.V1;
            // Here offset 6 is the SP+0x54 value plus 64, instead of minus 64 as in the first
            // loop.
            c.V1 = (uint)(c.V1 + 64);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 64, c.V1, src1); }

            e.WriteU16(c.SP + 0x2C, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2C, c.V0); }

            c.V0 = (uint)(0X1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            e.WriteU16(c.SP + 0x30, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x30, c.V0); }

            c.V0 = (uint)(0X20);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            src1 = c.A3;
            c.A3 = (uint)(c.A3 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 2, c.A3, src1); }

            src1 = c.A3;
            c.A3 = (uint)(c.A3 & 0xE0);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 0XE0, c.A3, src1); }

            e.WriteU16(c.SP + 0x2E, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x2E, c.V1); }

            e.WriteU16(c.SP + 0x32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x32, c.V0); }

            e.WriteU8(c.SP + 0x37, (byte)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x37, c.A3); }

            c.RA = (uint)(0X801024AC);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.GsSortSprite(c, m);

            src1 = c.S0;
            // The loop ends once S0 reaches 4, which is two passes, i = 2 and 3.
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 4, c.V0, src1); }
            if (c.V0 == 0) {
                break;
            }

            src1 = c.S1;
            src2 = c.S0;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }
        }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }
    }
    else {
        src1 = c.V0;
        // The mode byte is 0 on this path, so S1 = 0 and the four passes use table entries 0..3.
        c.S1 = (uint)(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 2, 2, c.S1, src1); }

        c.S0 = (uint)(0);
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }

        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, src1); }

            src1 = c.SP;
            c.A3 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, src1); }

            src1 = c.A3;
            src2 = c.V0;
            c.A3 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, src1, src2); }

            c.A2 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A3, c.A2); }

            c.V0 = (uint)(0XBA2E0000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 | 0x8BA3);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0X8BA3, c.V0, src1); }

            src1 = c.A2;
            c.A2 = (uint)(c.A2 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 6, c.A2, src1); }

            src1 = c.A2;
            src2 = c.V0;
            uproduct = (ulong)src1 * (ulong)src2;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, src1, src2, false); }

            src1 = c.SP;
            c.A0 = (uint)(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 40, c.A0, src1); }

            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }

            src1 = c.T0;
            c.A1 = (uint)(c.T0 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 8, 3, c.A1, src1); }

            src1 = c.A1;
            c.V1 = (uint)(c.A1 & 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 0XFFFF, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, src1); }

            src1 = c.V1;
            c.V1 = (uint)(c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, src1); }

            src1 = c.A1;
            c.V0 = (uint)(c.A1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, src1, src2); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, src1); }

            src1 = c.V0;
            src2 = c.A1;
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, src1, src2); }

            src1 = c.A2;
            src2 = c.V0;
            c.A2 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 2, c.A2, src1, src2); }

            src1 = c.V1;
            src2 = c.A2;
            c.V1 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, src1, src2); }

            c.A1 = (uint)(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }

            e.WriteU16(c.SP + 0x34, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x34, c.V1); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            c.A2 = (uint)(0XA);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 >> 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 9, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 + 0x3C0);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 960, c.V0, src1); }

            e.WriteU16(c.SP + 0x38, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x38, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = c.S0;
            c.V1 = (uint)(c.S0 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 & 0x1FF);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X1FF, c.V0, src1); }

            e.WriteU16(c.SP + 0x3A, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x3A, c.V0); }

            c.V0 = (uint)e.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }

            src1 = c.S0;
            c.S0 = (uint)(c.S0 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 & 0x7);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0X7, c.V0, src1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 << 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, src1); }

            e.WriteU8(c.SP + 0x36, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0); }

            c.V0 = (uint)(0X40);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            uint address3 = c.A3;
            c.A3 = (uint)e.ReadU16(address3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, address3, c.A3); }

            src1 = c.V0;
            src2 = c.V1;
            // Record offset 0x1A = 0x40 - 32*i, which gives 64, 32, 0 and -32 (0xFFE0) for i =
            // 0..3.
            c.V0 = (uint)(src1 - src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, src1, src2); }

            e.WriteU16(c.SP + 0x42, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x42, c.V0); }

            c.V0 = (uint)e.ReadU16(c.SP + 0x50);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x50, c.V0); }

            // On this path offset 6 takes the SP+0x54 value unchanged.
            c.V1 = (uint)e.ReadU16(c.SP + 0x54);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x54, c.V1); }

            src1 = c.V0;
            c.V0 = (uint)(c.V0 - 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, src1); }

            e.WriteU16(c.SP + 0x2C, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2C, c.V0); }

            c.V0 = (uint)(0X1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            e.WriteU16(c.SP + 0x30, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x30, c.V0); }

            c.V0 = (uint)(0X20);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            src1 = c.A3;
            c.A3 = (uint)(c.A3 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 2, c.A3, src1); }

            src1 = c.A3;
            c.A3 = (uint)(c.A3 & 0xE0);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 0XE0, c.A3, src1); }

            e.WriteU16(c.SP + 0x2E, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x2E, c.V1); }

            e.WriteU16(c.SP + 0x32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x32, c.V0); }

            e.WriteU8(c.SP + 0x37, (byte)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x37, c.A3); }

            c.RA = (uint)(0X801022C8);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.GsSortSprite(c, m);

            src1 = c.S0;
            // Four passes, i = 0..3.
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 4, c.V0, src1); }
            if (c.V0 == 0) {
                break;
            }

            src1 = c.S1;
            src2 = c.S0;
            c.V0 = (uint)(src1 + src2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }
        }

        src1 = c.S1;
        src2 = c.S0;
        c.V0 = (uint)(src1 + src2);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, src1, src2); }
    }

    // S0..S2 are reloaded from their frame slots, so the object pointer and the table base used
    // above are replaced by the values stored there. RA is reloaded for the return.
    c.RA = (uint)e.ReadU32(c.SP + 0x64);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x64, c.RA); }

    c.S2 = (uint)e.ReadU32(c.SP + 0x60);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x60, c.S2); }

    c.S1 = (uint)e.ReadU32(c.SP + 0x5C);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x5C, c.S1); }

    c.S0 = (uint)e.ReadU32(c.SP + 0x58);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x58, c.S0); }

    src1 = c.SP;
    // Releases the 0x68-byte frame. Afterwards nothing at the old SP offsets, including the sprite
    // record, belongs to this call.
    c.SP = (uint)(c.SP + 0x68);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 104, c.SP, src1); }
    }
}
