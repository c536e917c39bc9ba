/*
 * Two routines work on the same object record, passed by pointer, and mirror each register and
 * memory step into PgxpCpu while Pgxp.CpuTracking is on. func_8010E3D4 takes a second pointer,
 * kept in S1 and passed on as GsSortFlipSprite's ordering-table argument, together with the
 * object. It asks func_80027134 about the object and turns the words at object+88/+92 into two
 * 16-bit values through func_80028638. When flag bytes allow, it fills a sprite block on its stack
 * and queues it with GsSortFlipSprite at priority 13. func_8010E510 acts only while the byte at
 * object+7 is zero: it sets the bytes at +3 and +5 and stores the low byte of func_80012B8C's
 * result at +116.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// A0 is the ordering-table pointer and A1 the object pointer. Nothing is drawn if
    /// func_80027134 returns -1, if the byte at object+2 is zero, or if the word at object+148 is
    /// not exactly 1. Otherwise one sprite is queued, and its size and offsets depend on whether
    /// the byte at object+5 equals 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E3D4(CpuContext c, IMemory m) {
        // All loads and stores go through e, so m must really be a PSMemory, or the cast throws.
        PSMemory e = (PSMemory)(m);
        uint addr;
        addr = c.SP;
        // The 80-byte frame holds S0, S1 and RA at SP+64/68/72, the sprite block at SP+16..43, and
        // the two output slots at SP+56 and SP+60 that func_80028638 fills.
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, addr);
        e.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        // The arguments are moved into callee-saved S1/S0 because A0–A3 are overwritten for each
        // call, while S0/S1 survive func_80027134 and func_80028638.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        e.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        e.WriteU32(c.SP + 72, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // RA is set to the return point before each direct call, as a jal would, so a callee that
        // saves or inspects RA sees a consistent value.
        c.RA = 2148590580;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80027134(c, m);
        c.V1 = unchecked((uint)-1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Only the exact value -1 skips all drawing; any other result, including 0, continues.
        if (c.V0 == c.V1) {
            addr = c.SP;
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, addr);
        }
        else {
            addr = c.SP;
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, addr);
            // The words at object+88 and +92 go in with two stack addresses; only the low
            // halfwords of SP+56 and SP+60 are read back below.
            c.A0 = e.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            addr = c.SP;
            c.A3 = c.SP + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, addr);
            c.RA = 2148590608;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80028638(c, m);
            c.V0 = e.ReadU8(c.S0 + 2);
            // Byte loads carry no tracked value, so PGXP state for the register is invalidated
            // rather than recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else {
                // V0 = 1 is the comparison constant: drawing needs the word at object+148 to equal
                // 1, not just be nonzero.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = e.ReadU32(c.S0 + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148, c.V1);
                if (c.V1 != c.V0) {
                    c.V0 = 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = e.ReadU8(c.S0 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // The block passed to GsSortFlipSprite starts at SP+16. In the libgs GsSPRITE
                    // layout its attribute is at +0, x/y at SP+20/22 and width/height at SP+24/26.
                    // The constants at SP+28, +32, +34 and the zeros at SP+40/42 are the same for
                    // both variants.
                    e.WriteU16(c.SP + 28, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    c.V0 = 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    c.V0 = 492;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    e.WriteU16(c.SP + 42, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                    e.WriteU16(c.SP + 40, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                    uint hi = c.V1;
                    // sll $v1, $v1, 23
                    c.V1 = unchecked((uint)((int)(c.V1) << 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, hi);
                    uint lo = c.V1;
                    // ori $v1, $v1, 0x40
                    c.V1 = c.V1 | 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(64)), c.V1, lo);
                    e.WriteU32(c.SP + 16, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                    c.V1 = e.ReadU8(c.S0 + 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The byte at object+5 picks the variant. If it is not 2, the sprite is 16×32
                    // with 192 at SP+31 and y offset −24. If it equals 2, the sprite is 16×16 with
                    // 224 and y offset −8. The x offset is −8 in both.
                    if (c.V1 != c.V0) {
                        addr = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addr);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = e.ReadU32(c.S0 + 136);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
                        c.V0 = 192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 31, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 24, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 26, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = e.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint hi2 = c.V1;
                        // sll $v1, $v1, 4
                        c.V1 = unchecked((uint)((int)(c.V1) << 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, hi2);
                        uint hi3 = c.V1;
                        // addiu $v1, $v1, 0x40
                        c.V1 = c.V1 + 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, hi3);
                        e.WriteU8(c.SP + 30, (byte)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                        c.V1 = e.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        uint hi4 = c.V0;
                        // addiu $v0, $v0, -8
                        c.V0 = unchecked(c.V0 + 4294967288);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, hi4);
                        e.WriteU16(c.SP + 20, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        uint hi5 = c.V1;
                        // addiu $v1, $v1, -24
                        c.V1 = unchecked(c.V1 - 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-24)), c.V1, hi5);
                    }
                    else {
                        addr = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addr);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = e.ReadU32(c.S0 + 136);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
                        c.V0 = 224;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 31, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 24, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        // V0 still holds 16 here, so the height equals the width.
                        e.WriteU16(c.SP + 26, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = e.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint hi2 = c.V1;
                        // sll $v1, $v1, 4
                        c.V1 = unchecked((uint)((int)(c.V1) << 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, hi2);
                        uint hi3 = c.V1;
                        // addiu $v1, $v1, 0x40
                        c.V1 = c.V1 + 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, hi3);
                        e.WriteU8(c.SP + 30, (byte)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                        c.V1 = e.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        uint hi4 = c.V0;
                        // addiu $v0, $v0, -8
                        c.V0 = unchecked(c.V0 + 4294967288);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, hi4);
                        e.WriteU16(c.SP + 20, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        uint hi5 = c.V1;
                        // addiu $v1, $v1, -8
                        c.V1 = unchecked(c.V1 + 4294967288);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, hi5);
                    }
                    // Both arms meet here to store y. A0 = SP+16, A1 = S1 and A2 = 13 were already
                    // loaded in each arm, so GsSortFlipSprite gets the block, the ordering table
                    // and the priority.
                    e.WriteU16(c.SP + 22, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    c.RA = 2148590844;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GsSortFlipSprite(c, m);
                }
            }
        }
        // Every path ends here and restores RA, S1 and S0 before freeing the frame. V0 is left as
        // last set: −1, 1 or 28 on the early exits.
        c.RA = e.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
        c.S1 = e.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint hi6 = c.SP;
        // addiu $sp, $sp, 0x50
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, hi6);
    }

    /// <summary>
    /// A0 is the object pointer. If the byte at object+7 is nonzero, only the frame is built and
    /// torn down. Otherwise the object is updated and func_80012B8C is called with the words at
    /// object+88/+92 and the two consecutive words at 0x80060000 − 22520.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E510(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)(m);
        uint addr;
        addr = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, addr);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object pointer across func_80012B8C so the result can be stored back into
        // it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V0 = e.ReadU8(c.S0 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
            // V0 = 3 is loaded in both arms; only the zero arm stores it, at object+3.
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 3, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            // The upper half 0x80060000 minus 22520 gives 0x8005A808. A2 is loaded from that
            // address and A3 from the word after it, through V1 = the same base.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = e.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            addr = c.V0;
            c.V1 = c.V0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-22520)), c.V1, addr);
            // Clearing object+5 sets the byte that func_8010E3D4 compares with 2, so a 0 here
            // selects its 16×32 variant.
            e.WriteU8(c.S0 + 5, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            c.A2 = e.ReadU32(c.V0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 22520, c.A2);
            c.A3 = e.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 4, c.A3);
            c.RA = 2148590936;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012B8C(c, m);
            uint hi = c.V0;
            // Only the low 8 bits are kept before storing a full word at object+116: a result of
            // 0x1234 is stored as 0x34, and −1 as 255.
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, hi);
            e.WriteU32(c.S0 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        }
        // This epilogue runs on both paths and restores RA and S0 before releasing the 24-byte
        // frame.
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint hi2 = c.SP;
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, hi2);
    }
}

}
