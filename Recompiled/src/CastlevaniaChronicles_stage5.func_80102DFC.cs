/*
 * Queues a series of sprites through the drawing helpers on CastlevaniaChronicles_main, reusing
 * one parameter block on the stack at SP+16. Before each call only some fields of that block are
 * rewritten, so fields left untouched carry over from the previous call and the order of writes
 * matters. A base position is read from the halfwords at SP+56 and SP+60, and a count and an angle
 * come from the structure S5 points at. S6 is passed as the second argument to every draw call
 * after the first. The function ends by reloading S0–S6 and RA from SP+64..SP+92 and releasing 96
 * bytes of stack, so it must be entered with SP pointing at a frame that already holds those saved
 * values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102DFC_stage5(CpuContext c, IMemory m) {
        // The cast is unchecked, so m must be a PSMemory or an InvalidCastException is thrown.
        var mem = (PSMemory)m;
        mem.WriteU16(c.SP + 24, (ushort)(c.S3));
        // Each PgxpCpu call repeats the operation above it for the tracker, and only while
        // Pgxp.CpuTracking is set. Its leading integers are register numbers in the usual MIPS
        // order, for example 19 for S3, 29 for SP and 31 for RA.
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
        mem.WriteU16(c.SP + 26, (ushort)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
        // First sprite: the halfwords at SP+24 and SP+26 come from S3 and S0, and SP+20 gets V0
        // minus 24, so V0 = 100 stores 76.
        uint xBeforeOffset = c.V0;
        c.V0 = c.V0 - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-24, c.V0, xBeforeOffset);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 2148544020u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Sets bit 23 of S2 (8388608 is 1 << 23) for the word at SP+16. The later sprites store S2
        // without that bit.
        c.V0 = 8388608;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint luiValue = c.V0;
        uint s2Value = c.S2;
        c.V0 = luiValue | s2Value;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, luiValue, s2Value);
        uint spForArg1 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArg1);
        c.A2 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // Byte stores are reported with InvalidateMem rather than a tracked store, so the tracker
        // keeps no precise value for SP+30 and SP+31.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        // The constant 15 that goes into A2 is also stored as the halfword at SP+24.
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
        mem.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        // ReadU16 zero-extends, unlike the sign-extending read at S5+112. Only the low 16 bits of
        // each sum are stored, so the result is the same either way.
        c.V0 = mem.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        c.V1 = mem.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        mem.WriteU8(c.SP + 31, (byte)(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);
        mem.WriteU16(c.SP + 26, (ushort)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
        // SP+20 gets the SP+56 value plus 8, so 100 gives 108, while SP+22 takes the SP+60 value
        // unchanged.
        uint xBeforeShift = c.V0;
        c.V0 = c.V0 + 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, xBeforeShift);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 2148544092u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint spForArg2 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArg2);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.V0 = mem.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        c.V1 = mem.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A2 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Third sprite: plain S2 at SP+16, the low bytes of S3 and S1 at SP+30 and SP+31, and S0
        // for both SP+24 and SP+26. The base position is moved by -8 and +16, so (100, 50) becomes
        // (92, 66).
        mem.WriteU32(c.SP + 16, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
        mem.WriteU8(c.SP + 30, (byte)(c.S3));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S3);
        mem.WriteU8(c.SP + 31, (byte)(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S1);
        mem.WriteU16(c.SP + 24, (ushort)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
        mem.WriteU16(c.SP + 26, (ushort)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
        uint xBeforeBack = c.V0;
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, xBeforeBack);
        uint yBeforeDown = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, yBeforeDown);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        c.RA = 2148544152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Fields for the loop sprites. The loop rewrites neither SP+28, SP+44, SP+46 nor SP+48,
        // and it leaves SP+32 and SP+34 until after it ends, so every loop call sees the values
        // set here.
        c.V0 = 112;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = 80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 481;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = 4096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
        mem.WriteU16(c.SP + 28, (ushort)(c.S4));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 28, c.S4);
        mem.WriteU16(c.SP + 32, (ushort)(c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
        mem.WriteU16(c.SP + 46, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
        mem.WriteU16(c.SP + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
        // The sign-extended halfword at S5+112 is negated and multiplied by 3 and then by 128,
        // that is by -384. For example, 10 gives -10, then -30, then -3840, which is stored at
        // SP+48.
        c.V1 = (uint)(short)mem.ReadU16(c.S5 + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S5 + 112, c.V1);
        uint zero = 0;
        uint angleIn = c.V1;
        c.V1 = zero - angleIn;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, zero, angleIn);
        uint negAngle = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, negAngle);
        uint doubled = c.V0;
        uint single = c.V1;
        c.V0 = doubled + single;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);
        uint tripled = c.V0;
        c.V0 = c.V0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, tripled);
        mem.WriteU32(c.SP + 48, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
        c.V0 = mem.ReadU32(c.S5 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 116, c.V0);
        // Halves the signed word at S5+116, rounding toward zero. Adding the sign bit before the
        // arithmetic shift makes 7 give 3 and -5 give -2 rather than -3.
        uint countRaw = c.V0;
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, countRaw);
        uint countValue = c.V0;
        uint signBit = c.V1;
        c.V0 = countValue + signBit;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, countValue, signBit);
        uint countSum = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, countSum);
        // A zero or negative half-count skips the loop entirely. S0 is cleared on both paths.
        if ((int)c.V0 <= (int)0) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            // S2 and S3 are overwritten here with 16 and 8, so after this point they no longer
            // hold the values given to earlier sprites; only the epilogue reloads them.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S3 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            uint spForLoop = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForLoop);
            // Each pass draws one sprite at the unshifted base position with GsSortSprite. SP+42
            // takes S1 before S1 drops by 16, giving 0, -16, -32 and so on, stored as 16-bit
            // values such as 0xFFF0.
            while (true) {
                // Services pending interrupts once per pass, before the sprite is drawn.
                Interrupts.Poll(c, m);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = mem.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 42, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 42, c.S1);
                uint rowY = c.S1;
                c.S1 = c.S1 - 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)-16, c.S1, rowY);
                mem.WriteU16(c.SP + 40, (ushort)(c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 40, c.S3);
                mem.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);
                mem.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);
                mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148544320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                // The count at S5+116 is re-read and halved on every pass, so a change to it
                // during the calls moves the loop limit. S0 is incremented before the test, so the
                // body always runs at least once: with a half-count of 3 it runs for S0 = 0, 1 and
                // 2.
                c.V0 = mem.ReadU32(c.S5 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 116, c.V0);
                uint iterBefore = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, iterBefore);
                uint loopCountRaw = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, loopCountRaw);
                uint loopCountValue = c.V0;
                uint loopSignBit = c.V1;
                c.V0 = loopCountValue + loopSignBit;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, loopCountValue, loopSignBit);
                uint loopCountSum = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, loopCountSum);
                uint iterIndex = c.S0;
                uint iterLimit = c.V0;
                c.V0 = (uint)((int)iterIndex < (int)iterLimit ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, iterIndex, iterLimit);
                if (c.V0 == 0) {
                    break;
                }
                // A0 is set back to SP+16 before the next pass, because the loop body relies on A0
                // holding that address at the draw call.
                uint spForNextArg = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForNextArg);
            }
            uint spAfterLoop = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spAfterLoop);
        }
        // Calls func_80028638 with the words at S5+88 and S5+92 and the addresses SP+56 and SP+60.
        // Those halfwords are read again below to place the last sprite.
        uint spForXOut = c.SP;
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, spForXOut);
        c.A0 = mem.ReadU32(c.S5 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 88, c.A0);
        c.A1 = mem.ReadU32(c.S5 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 92, c.A1);
        uint spForYOut = c.SP;
        c.A3 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, spForYOut);
        c.RA = 2148544372u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint spForArg3 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArg3);
        // Last sprite: 48 for SP+24, SP+26 and SP+32, 480 at SP+34, 0 at SP+31, and the constant
        // 13 instead of 15 in A2.
        c.V1 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
        mem.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.A3 = mem.ReadU8(c.S5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        mem.WriteU16(c.SP + 24, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
        mem.WriteU16(c.SP + 26, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
        c.V1 = mem.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU8(c.SP + 31, (byte)(0u));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
        // The byte at S5+8 is multiplied by 48 (a shift by 1, an add, then a shift by 4) and
        // stored as a byte, so it wraps: 2 gives 96, and 6 gives 288, which stores 32.
        uint frameIndex = c.A3;
        c.V0 = c.A3 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, frameIndex);
        uint frameDoubled = c.V0;
        uint frameSingle = c.A3;
        c.V0 = frameDoubled + frameSingle;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, frameDoubled, frameSingle);
        uint frameTripled = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, frameTripled);
        mem.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        c.V0 = mem.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        // Both coordinates are reduced by 24, half of the 48 written to SP+24 and SP+26, so (100,
        // 50) gives (76, 26).
        uint yBeforeCenter = c.V1;
        c.V1 = c.V1 - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-24, c.V1, yBeforeCenter);
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
        uint xBeforeCenter = c.V0;
        c.V0 = c.V0 - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-24, c.V0, xBeforeCenter);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        c.RA = 2148544460u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Epilogue: reloads RA and S6 down to S0 from SP+92 down to SP+64, then adds 96 to SP. RA
        // is only reloaded into the context; the C# method simply returns afterwards.
        c.RA = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92, c.RA);
        c.S6 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
        c.S5 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, spBeforeRestore);
    }
}
