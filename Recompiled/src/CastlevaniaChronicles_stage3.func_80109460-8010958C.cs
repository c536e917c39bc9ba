/*
 * Steps an object whose address arrives in A0 through timed phases. It uses the object's 16-bit
 * counter at offset 0x56 and its phase byte at offset 5. func_80109460 counts the counter down
 * and, when it reaches zero, writes 3 to byte 3 and advances the phase byte by one. func_80109498
 * calls func_80029658 with the words at 0x58 and 0x5C, counts up, and at 16 rerolls those two
 * words with func_80014754 and sets the phase to 2. func_8010958C_stage3 counts up, makes three
 * func_80029658 calls at a count of 32, and sets the phase to 3 at a count of 120.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Decrements the counter at A0+0x56 and returns at once unless the result is zero. Example: a
    /// counter of 1 becomes 0, so byte 3 is set to 3 and a phase byte of 4 becomes 5. A counter of
    /// 0 wraps to 0xFFFF, which is stored and does not fire.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109460(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16((c.A0 + 0x56));
        // Each CpuTracking block passes the operation just done to PgxpCpu using MIPS register
        // numbers (2 is V0, 3 is V1, 4 is A0, 16 is S0, 29 is SP); keep each block paired with the
        // operation it mirrors.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.A0 + 0x56), c.V0); }
        var t0 = c.V0;
        c.V0 = (c.V0 - 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), c.V0, t0); }
        mem.WriteU16((c.A0 + 0x56), (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A0 + 0x56), c.V0); }
        var t0_0 = c.V0;
        // Masking to 16 bits makes the zero test match the stored halfword, so a wrap from 0 to
        // 0xFFFFFFFF counts as nonzero.
        c.V0 = (uint)((c.V0 & 0xFFFF));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, t0_0); }
        if (c.V0 != 0) {
            // V1 is loaded with 3 on both paths, but only the fall-through path uses it.
            c.V1 = 0x3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
    goto L0;
        }
        c.V1 = 0x3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        // The phase byte is read before the stores below and written back plus one; as a byte, 255
        // wraps to 0.
        c.V0 = mem.ReadU8((c.A0 + 0x5));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        // Writes zero to the counter, which already holds zero here, so the next call wraps it to
        // 0xFFFF unless something reloads it first.
        mem.WriteU16((c.A0 + 0x56), 0x0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.A0 + 0x56), 0x0); }
        mem.WriteU8((c.A0 + 0x3), (byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.A0 + 0x3), c.V1); }
        var t0_1 = c.V0;
        c.V0 = (c.V0 + 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t0_1); }
        mem.WriteU8((c.A0 + 0x5), (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.A0 + 0x5), c.V0); }
    L0:
        ;
    }

    /// <summary>
    /// Calls func_80029658 with 0x56 in A0, the words at 0x58 and 0x5C in A1 and A2, and 0x80 in
    /// A3, then increments the counter. Only on the call that brings the count to exactly 16 does
    /// it toggle the word at 0x8C, pick new values for 0x5C and 0x58 through func_80014754, and set
    /// the phase byte to 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109498(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (PSMemory)m;
        var t9_ren = c.SP;
        // Opens a 0x18-byte frame and saves S0 and RA, which the nested calls may overwrite; both
        // are restored before returning.
        c.SP = (c.SP - 0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, t9_ren); }
        mem.WriteU32((c.SP + 0x10), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 0x10), c.S0); }
        // S0 keeps the object pointer across the calls because A0 is reused for the argument 0x56.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
        c.A0 = 0x56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        mem.WriteU32((c.SP + 0x14), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 0x14), c.RA); }
        c.A1 = mem.ReadU32((c.S0 + 0x58));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.S0 + 0x58), c.A1); }
        c.A2 = mem.ReadU32((c.S0 + 0x5C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (c.S0 + 0x5C), c.A2); }
        c.A3 = 0x80;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
        // RA is set to the address the call returns to, as jal would, before each call.
        c.RA = 0x801094BC;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029658(c, m);
        c.V0 = mem.ReadU16((c.S0 + 0x56));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.S0 + 0x56), c.V0); }
        c.V1 = 0x10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        var t0 = c.V0;
        c.V0 = (c.V0 + 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t0); }
        mem.WriteU16((c.S0 + 0x56), (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S0 + 0x56), c.V0); }
        var t0_0 = c.V0;
        c.V0 = (uint)((c.V0 & 0xFFFF));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, t0_0); }
        // Exact equality, so later counts such as 17 or 40 skip the reroll.
        if (c.V0 == c.V1) {
            c.V0 = mem.ReadU32((c.S0 + 0x8C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S0 + 0x8C), c.V0); }
            var t0_1 = c.V0;
            // XOR with 1 flips bit 0 of the word at 0x8C. A stored 0 becomes 1 and takes the 0x50
            // base, and a stored 1 becomes 0 and takes the 0x90 base, so the two ranges alternate
            // while the word holds 0 or 1.
            c.V0 = (uint)((c.V0 ^ 0x1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 1, c.V0, t0_1); }
            if (c.V0 != 0) {
                mem.WriteU32((c.S0 + 0x8C), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x8C), c.V0); }
                c.RA = 0x80109508;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                var t0_4 = c.V0;
                // The low five bits of func_80014754's V0 give 0 to 31. Example: a result of 0x25
                // gives 5, then 0x55, then 0x5500 after the shift, so 0x5C lands between 0x5000
                // and 0x6F00 on this branch.
                c.V0 = (uint)((c.V0 & 31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x1F, c.V0, t0_4); }
                var t0_5 = c.V0;
                c.V0 = (c.V0 + 0x50);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x50), c.V0, t0_5); }
            }
            else {
                mem.WriteU32((c.S0 + 0x8C), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x8C), c.V0); }
                c.RA = 0x801094F4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                var t0_2 = c.V0;
                // Same masking with base 0x90, which gives 0x9000 to 0xAF00 after the shift.
                c.V0 = (uint)((c.V0 & 31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x1F, c.V0, t0_2); }
                var t0_3 = c.V0;
                c.V0 = (c.V0 + 0x90);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x90), c.V0, t0_3); }
            }
            var t0_6 = c.V0;
            // Both branches meet here, and the chosen value is stored shifted left by 8.
            c.V0 = (c.V0 << 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t0_6); }
            mem.WriteU32((c.S0 + 0x5C), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x5C), c.V0); }
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            // Reads the word at 0x8005A808 (0x80060000 minus 0x57F8) and treats it as signed.
            c.A0 = mem.ReadU32((c.V0 - 0x57F8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.V0 - 0x57F8), c.A0); }
            // For negative values, adding 0xFF before the arithmetic shift by 8 rounds the
            // division by 256 toward zero instead of down. Example: -0x180 becomes -0x81 and
            // shifts to -1, where a plain shift would give -2.
            if ((int)c.A0 >= 0) {
                // V0 is reloaded with 0x80060000 on both paths because the halfword load at L1
                // uses it as its base.
                c.V0 = 0x80060000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
    goto L1;
            }
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var t0_7 = c.A0;
            c.A0 = (c.A0 + 0xFF);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)0xFF), c.A0, t0_7); }
        L1:
            c.V1 = (uint)((short)mem.ReadU16((c.V0 - 0x6DB8)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.V0 - 0x6DB8), c.V1); }
            var t0_8 = c.A0;
            c.V0 = (uint)((int)c.A0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 8, c.V0, t0_8); }
            var t0_9 = c.V0;
            var t1_ren = c.V1;
            c.V0 = (t0_9 - t1_ren);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t0_9, t1_ren); }
            var t0_10 = c.V0;
            // Signed compare, so a difference below 0x80, including any negative one, selects base
            // 0xAA0, and 0x80 or more selects 0xA20. Example: 0x300 minus 0x2A0 is 0x60, so the
            // 0xAA0 branch runs.
            c.V0 = (uint)(((int)c.V0 < 0x80) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)0x80), c.V0, t0_10); }
            if (c.V0 != 0) {
                c.RA = 0x80109550;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                var t0_11 = c.V0;
                // Six low bits give 0 to 63, so 0x58 receives 0xAA000 to 0xADF00 after the shift.
                c.V0 = (uint)((c.V0 & 63));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x3F, c.V0, t0_11); }
                var t0_12 = c.V0;
                c.V0 = (c.V0 + 0xAA0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xAA0), c.V0, t0_12); }
            }
            else {
                c.RA = 0x80109564;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                var t0_13 = c.V0;
                // Base 0xA20 plus 0 to 63 gives 0xA20 to 0xA5F, stored as 0xA2000 to 0xA5F00.
                c.V0 = (uint)((c.V0 & 63));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x3F, c.V0, t0_13); }
                var t0_14 = c.V0;
                c.V0 = (c.V0 + 0xA20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xA20), c.V0, t0_14); }
            }
            var t0_15 = c.V0;
            c.V0 = (c.V0 << 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t0_15); }
            mem.WriteU32((c.S0 + 0x58), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x58), c.V0); }
            c.V0 = 0x2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // The phase byte is set to 2 only on the reroll path.
            mem.WriteU8((c.S0 + 0x5), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 0x5), c.V0); }
        }
        // Restores RA and S0 and releases the frame on both the reroll path and the plain path.
        c.RA = mem.ReadU32((c.SP + 0x14));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 0x14), c.RA); }
        c.S0 = mem.ReadU32((c.SP + 0x10));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 0x10), c.S0); }
        var t9_ldd = c.SP;
        c.SP = (c.SP + 0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, t9_ldd); }
    }

    /// <summary>
    /// Increments the counter and acts on two exact counts. At 32 it makes three func_80029658
    /// calls around the point held in the words at 0x58 and 0x5C, and at 120 it sets the phase byte
    /// to 3. At any other count it only stores the counter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010958C_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var mem = (PSMemory)m;
        var t9_mgo = c.SP;
        // Opens a 0x20-byte frame saving RA, S1 and S0, because S0 and S1 carry the two words
        // across the calls.
        c.SP = (c.SP - 0x20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, t9_mgo); }
        // A1 holds the object pointer from here, since A0 is needed for each call's first
        // argument.
        c.A1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1); }
        mem.WriteU32((c.SP + 0x18), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 0x18), c.RA); }
        mem.WriteU32((c.SP + 0x14), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 0x14), c.S1); }
        mem.WriteU32((c.SP + 0x10), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 0x10), c.S0); }
        c.V0 = mem.ReadU16((c.A1 + 0x56));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.A1 + 0x56), c.V0); }
        var t0 = c.V0;
        c.V0 = (c.V0 + 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, t0); }
        var t0_0 = c.V0;
        // V1 keeps the masked new count for both comparisons, while the store writes the low
        // halfword of V0.
        c.V1 = (uint)((c.V0 & 0xFFFF));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, t0_0); }
        mem.WriteU16((c.A1 + 0x56), (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A1 + 0x56), c.V0); }
        c.V0 = 0x20;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // Any count other than 32 goes to L0 with V0 already set to 0x78 (120), the second
        // trigger.
        if (c.V1 != c.V0) {
            c.V0 = 0x78;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    goto L0;
        }
        c.V0 = 0x78;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // A0 and A3 are reloaded before every call because MIPS argument registers are not
        // preserved across calls; only S0 and S1 carry the words through.
        c.A0 = 0x56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        c.A3 = 0x81;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
        c.S0 = mem.ReadU32((c.A1 + 0x58));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.A1 + 0x58), c.S0); }
        c.S1 = mem.ReadU32((c.A1 + 0x5C));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.A1 + 0x5C), c.S1); }
        c.A1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x801095DC;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029658(c, m);
        c.A0 = 0x56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        var t0_1 = c.S0;
        // The second call uses 0x58 minus 0x1800 and 0x5C plus 0x1000. Example: with 0xA5000 and
        // 0x6000, it gets 0xA3800 and 0x7000.
        c.A1 = (c.S0 - 0x1800);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 16, unchecked((short)0xE800), c.A1, t0_1); }
        var t0_2 = c.S1;
        c.A2 = (c.S1 + 0x1000);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 17, unchecked((short)0x1000), c.A2, t0_2); }
        c.A3 = 0x81;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
        c.RA = 0x801095F0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029658(c, m);
        c.A0 = 0x56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        var t0_3 = c.S0;
        // The third call uses the opposite offset in 0x58 (plus 0x1800) and twice the 0x5C offset
        // (plus 0x2000).
        c.A1 = (c.S0 + 0x1800);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 16, unchecked((short)0x1800), c.A1, t0_3); }
        var t0_4 = c.S1;
        c.A2 = (c.S1 + 0x2000);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 17, unchecked((short)0x2000), c.A2, t0_4); }
        c.A3 = 0x81;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
        c.RA = 0x80109604;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029658(c, m);
        // The count-32 path skips L0, so the phase byte is not written on it.
        goto L1;
    L0:
        if (c.V1 != c.V0) {
            c.V0 = 0x3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
    goto L1;
        }
        c.V0 = 0x3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        mem.WriteU8((c.A1 + 0x5), (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.A1 + 0x5), c.V0); }
    L1:
        c.RA = mem.ReadU32((c.SP + 0x18));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 0x18), c.RA); }
        c.S1 = mem.ReadU32((c.SP + 0x14));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 0x14), c.S1); }
        c.S0 = mem.ReadU32((c.SP + 0x10));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 0x10), c.S0); }
        var t9_mxn = c.SP;
        c.SP = (c.SP + 0x20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 0x20, c.SP, t9_mxn); }
    }

}
