/*
 * Reads values from emulated CPU registers and stack slots, checks that a sum falls in a range,
 * and builds two 16-bit values from a halfword read through S1. All three methods are entry points
 * into the same sequence. func_801017A8 runs all of it. func_801017B0 skips the FP*2 store to
 * SP+0x3C, and func_801017C4_stage8 starts at the +0x28 step with V0 and S6 already set. Every
 * path ends in Dispatcher.Call, going to 0x80101BB0 when the range check fails and to 0x80101840
 * after GetClut. When Pgxp.CpuTracking is on, the steps are mirrored to PgxpCpu with register
 * indexes, such as 7 for A3, 30 for FP and 21 for S5.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// This is the full entry: it saves FP*2 in the stack slot at SP+0x3C, clears S5, then runs the
    /// shared sequence. m must be a PSMemory, or the cast throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801017A8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var t = c.FP;
        // FP*2 goes to SP+0x3C because it is read back after GetClut as the base for A0, so it
        // survives the call even if A3 changes.
        c.A3 = (c.FP << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 30, 1, c.A3, t);
        mem.WriteU32(c.SP + 0x3C, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x3C, c.A3);
        c.S5 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        // S6 becomes the word at SP+0x38 plus S7*32; for example, 0x40 with S7 = 3 gives 0xA0.
        c.A3 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x38, c.A3);
        var t1 = c.S7;
        c.V0 = (c.S7 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, t1);
        var t0 = c.A3;
        var t2 = c.V0;
        c.S6 = t0 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 7, 2, c.S6, t0, t2);
        var t3 = c.FP;
        c.V0 = (c.FP << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, t3);
        var t4 = c.V0;
        // S3 is FP*32 + 0x28, so FP = 2 gives 64 + 40 = 104.
        c.V0 = c.V0 + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, t4);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        var t5 = c.S6;
        c.V0 = c.S6 + 0x3F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)0x3F, c.V0, t5);
        var t6 = c.V0;
        // The test S6 + 0x3F < 0x15F is unsigned, so S6 passes only from -63 through 287 as a
        // signed value. S6 = 100 gives 163 and passes, S6 = 300 gives 363 and fails, and S6 = -70
        // wraps to 0xFFFFFFF9 and fails.
        c.V0 = (c.V0 < 0x15F) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x15F, c.V0, t6);
        // On failure, control moves to 0x80101BB0 and this method returns at once, so none of the
        // later stores or the GetClut call happen.
        if (c.V0 == 0x0) {
            Dispatcher.Call(c, m, 0x80101BB0);
            return;
        }
        c.V0 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
        var t7 = c.V0;
        var t8 = c.S2;
        // The product of the halfword at S1 and S2 is a full 64-bit unsigned value with no
        // overflow; only HI is kept, so V0 ends up as the product shifted right by 36. For
        // example, 0x8000 times 0x200000 is 2^36, giving HI = 16 and V0 = 1.
        var l07 = (ulong)t7*t8;
        c.LO = (uint)l07; c.HI = (uint)(l07>>32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, t7, t8, false);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        var t9 = c.A3;
        c.V0 = (c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, t9);
        var t10 = c.V0;
        // Masking keeps only the low 16 bits of the shifted high word.
        c.V1 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFFFF, c.V1, t10);
        var t11 = c.V1;
        c.V0 = (c.V1 < 0xB) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0xB, c.V0, t11);
        // Values below 11 get +4 and the rest get +9, so 10 maps to 14 and 11 maps to 20, and
        // results 15 through 19 never occur. In the else branch the +4 result is replaced at once
        // by the +9 one.
        if (c.V0 != 0x0) {
            var t12 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t12);
        } else {
            var t13 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t13);
            var t14 = c.V1;
            c.A0 = c.V1 + 0x9;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x9, c.A0, t14);
        }
        // The adjusted value is cut to 16 bits and stored at SP+0x26.
        mem.WriteU16(c.SP + 0x26, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x26, c.A0);
        // The halfword at S1 is read again and split: bits 9 and up, times 16, plus 960 go to A0,
        // and the low 9 bits go to A1. For example, 0x0A05 gives A0 = 5*16 + 960 = 1040 and A1 =
        // 5.
        c.A1 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
        var t15 = c.A1;
        c.A0 = (c.A1 >> 9);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, t15);
        var t16 = c.A0;
        c.A0 = (c.A0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, t16);
        var t17 = c.A0;
        c.A0 = c.A0 + 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)960, c.A0, t17);
        var t18 = c.A1;
        c.A1 = c.A1 & 0x1FF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x1FF, c.A1, t18);
        // RA holds 0x80101824 during the GetClut call; A0 and A1 from above are its inputs, and
        // its result comes back in V0.
        c.RA = 0x80101824;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GetClut(c, m);
        // The call can change A3, so the value saved at SP+0x3C is read back. GetClut's V0 result
        // is then stored as 16 bits at SP+0x1E.
        c.A3 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x3C, c.A3);
        mem.WriteU16(c.SP + 0x1E, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1E, c.V0);
        var t19 = c.A3;
        var t20 = c.S5;
        // A0 becomes (A3 + S5) * 32 plus the word at 0x80060000 - 0x6D08, which is 0x800592F8.
        // With S5 cleared on this path, FP = 2 and a word of 0x80100000 give 4*32 + 0x80100000 =
        // 0x80100080.
        c.A0 = t19 + t20;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, t19, t20);
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V0 = mem.ReadU32(c.A3 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x6D08, c.V0);
        var t21 = c.A0;
        c.A0 = (c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t21);
        var t22 = c.A0;
        var t23 = c.V0;
        c.A0 = t22 + t23;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t22, t23);
        // Control continues at 0x80101840 with A0 and S3 set and the SP+0x1E and SP+0x26 slots
        // written.
        Dispatcher.Call(c, m, 0x80101840);
    }
    
    /// <summary>
    /// This entry runs the same sequence without the FP*2 step, so the SP+0x3C slot read after
    /// GetClut must already hold its value. S5 is still cleared, so A0 ends up as that slot's word
    /// times 32 plus the word at 0x800592F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801017B0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.S5 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        c.A3 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x38, c.A3);
        var t1 = c.S7;
        c.V0 = (c.S7 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, t1);
        var t0 = c.A3;
        var t2 = c.V0;
        c.S6 = t0 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 7, 2, c.S6, t0, t2);
        var t3 = c.FP;
        c.V0 = (c.FP << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, t3);
        var t4 = c.V0;
        c.V0 = c.V0 + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, t4);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        var t5 = c.S6;
        c.V0 = c.S6 + 0x3F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)0x3F, c.V0, t5);
        var t6 = c.V0;
        // The range check is the same as in the full entry: S6 must lie from -63 through 287 when
        // read as signed.
        c.V0 = (c.V0 < 0x15F) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x15F, c.V0, t6);
        if (c.V0 == 0x0) {
            Dispatcher.Call(c, m, 0x80101BB0);
            return;
        }
        c.V0 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
        var t7 = c.V0;
        var t8 = c.S2;
        var l16 = (ulong)t7*t8;
        c.LO = (uint)l16; c.HI = (uint)(l16>>32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, t7, t8, false);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        var t9 = c.A3;
        c.V0 = (c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, t9);
        var t10 = c.V0;
        c.V1 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFFFF, c.V1, t10);
        var t11 = c.V1;
        c.V0 = (c.V1 < 0xB) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0xB, c.V0, t11);
        // Values below 11 get +4 and the rest get +9, so 5 maps to 9 and 12 maps to 21.
        if (c.V0 != 0x0) {
            var t12 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t12);
        } else {
            var t13 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t13);
            var t14 = c.V1;
            c.A0 = c.V1 + 0x9;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x9, c.A0, t14);
        }
        mem.WriteU16(c.SP + 0x26, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x26, c.A0);
        c.A1 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
        var t15 = c.A1;
        c.A0 = (c.A1 >> 9);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, t15);
        var t16 = c.A0;
        c.A0 = (c.A0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, t16);
        var t17 = c.A0;
        c.A0 = c.A0 + 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)960, c.A0, t17);
        var t18 = c.A1;
        c.A1 = c.A1 & 0x1FF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x1FF, c.A1, t18);
        c.RA = 0x80101824;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // GetClut's inputs are A0 = (h >> 9) * 16 + 960 and A1 = h & 0x1FF, where h is the
        // halfword at S1.
        CastlevaniaChronicles_main.GetClut(c, m);
        c.A3 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x3C, c.A3);
        mem.WriteU16(c.SP + 0x1E, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1E, c.V0);
        var t19 = c.A3;
        var t20 = c.S5;
        c.A0 = t19 + t20;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, t19, t20);
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V0 = mem.ReadU32(c.A3 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x6D08, c.V0);
        var t21 = c.A0;
        c.A0 = (c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t21);
        var t22 = c.A0;
        var t23 = c.V0;
        c.A0 = t22 + t23;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t22, t23);
        // This entry hands off to 0x80101840 in the same way as the full entry.
        Dispatcher.Call(c, m, 0x80101840);
    }
    
    /// <summary>
    /// This entry starts at the +0x28 step: V0 and S6 must already be set, since neither is
    /// computed here. S5 is not cleared, so A0 after GetClut is (word at SP+0x3C + incoming S5) *
    /// 32 plus the word at 0x800592F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801017C4_stage8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var t26 = c.V0;
        // S3 is the incoming V0 plus 40, so V0 = 64 gives 104.
        c.V0 = c.V0 + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, t26);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        var t27 = c.S6;
        c.V0 = c.S6 + 0x3F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)0x3F, c.V0, t27);
        var t28 = c.V0;
        c.V0 = (c.V0 < 0x15F) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x15F, c.V0, t28);
        // Failing the S6 range check leaves S3 set but skips every store and the GetClut call.
        if (c.V0 == 0x0) {
            Dispatcher.Call(c, m, 0x80101BB0);
            return;
        }
        c.V0 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
        var t29 = c.V0;
        var t30 = c.S2;
        var l31 = (ulong)t29*t30;
        c.LO = (uint)l31; c.HI = (uint)(l31>>32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, t29, t30, false);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        var t31 = c.A3;
        c.V0 = (c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, t31);
        var t32 = c.V0;
        c.V1 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFFFF, c.V1, t32);
        var t33 = c.V1;
        c.V0 = (c.V1 < 0xB) ? 1 : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)0xB, c.V0, t33);
        // The same split applies here: below 11 adds 4 and anything else adds 9.
        if (c.V0 != 0x0) {
            var t34 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t34);
        } else {
            var t35 = c.V1;
            c.A0 = c.V1 + 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x4, c.A0, t35);
            var t36 = c.V1;
            c.A0 = c.V1 + 0x9;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)0x9, c.A0, t36);
        }
        mem.WriteU16(c.SP + 0x26, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x26, c.A0);
        c.A1 = mem.ReadU16(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
        var t37 = c.A1;
        c.A0 = (c.A1 >> 9);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, t37);
        var t38 = c.A0;
        c.A0 = (c.A0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, t38);
        var t39 = c.A0;
        c.A0 = c.A0 + 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)960, c.A0, t39);
        var t40 = c.A1;
        c.A1 = c.A1 & 0x1FF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x1FF, c.A1, t40);
        c.RA = 0x80101824;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GetClut(c, m);
        c.A3 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x3C, c.A3);
        mem.WriteU16(c.SP + 0x1E, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1E, c.V0);
        var t41 = c.A3;
        var t42 = c.S5;
        // S5 is used as the caller left it, unlike the other two entries, which clear it to zero
        // first.
        c.A0 = t41 + t42;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, t41, t42);
        c.A3 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V0 = mem.ReadU32(c.A3 - 0x6D08);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x6D08, c.V0);
        var t43 = c.A0;
        c.A0 = (c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t43);
        var t44 = c.A0;
        var t45 = c.V0;
        c.A0 = t44 + t45;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t44, t45);
        // Control passes to 0x80101840, the same target as the other two entries.
        Dispatcher.Call(c, m, 0x80101840);
    }
}
