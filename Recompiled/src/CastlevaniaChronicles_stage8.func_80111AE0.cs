/*
 * Sets up an object passed in A0 together with two slot records taken from a fixed array with a
 * 180-byte stride. It saves S0, S1, S2 and RA in a 72-byte frame and copies a 24-byte table of
 * 16-bit pairs onto the stack. It then calls func_8002921C twice to get two slot indices, passing
 * a stack block whose second word is 0xB. If either call returns a negative value, it clears bytes
 * 2 to 4 of the object, plus byte 1 of the first slot after the second failure, and returns.
 * Otherwise it fills the object's fields, picks one halfword from the stack table using a global
 * index byte, and initialises both slots, giving each a copy of the object's words at 88 and 92.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80111AE0(CpuContext c, IMemory m)
    {
	// The cast throws InvalidCastException unless the memory passed in is a PSMemory; ps is used
	// for every access below.
	var ps = (PSMemory) m;
        // ctx keeps SP as it was before the update so the Pgxp call that follows can see the
        // source value; the later ctxNN locals do the same job. Each "if (Pgxp.CpuTracking)" line
        // records, for Pgxp tracking, the operation just performed.
        uint ctx = c.SP;
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-72,c.SP,ctx);
        // Callee-saved S0, S1, S2 and RA are stored at SP+56 to SP+68 and read back from the same
        // offsets at L_8011AC1C, so every exit must pass through that label.
        ps.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+56,c.S0);
        // S0 holds the object pointer for the whole body, because A0 is reused as the argument to
        // func_8002921C.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
        ctx = c.SP;
        // A0 = SP+16 is the block handed to func_8002921C; of that block, only the second word
        // (SP+20) is written in this method.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,c.A0,ctx);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        ps.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+68,c.RA);
        ps.WriteU32(c.SP + 64, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,c.SP+64,c.S2);
        ps.WriteU32(c.SP + 60, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP+60,c.S1);
        ctx = c.V0;
        c.T2 = c.V0 + 3996;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10,2,3996,c.T2,ctx);
        // Each lwl/lwr pair builds one full word from a source that need not be 4-byte aligned.
        // The left read merges into the register's current bytes, so both halves must run before
        // the value is used. Six words (24 bytes) are copied, in two groups of three.
        c.A3 = ps.ReadWordLeft(c.A3, c.T2 + 3); // lwl A3, 0x3(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = ps.ReadWordRight(c.A3, c.T2); // lwr A3, 0x0(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = ps.ReadWordLeft(c.T0, c.T2 + 7); // lwl T0, 0x7(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = ps.ReadWordRight(c.T0, c.T2 + 4); // lwr T0, 0x4(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = ps.ReadWordLeft(c.T1, c.T2 + 11); // lwl T1, 0xB(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = ps.ReadWordRight(c.T1, c.T2 + 8); // lwr T1, 0x8(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The matching swl/swr pairs write the words to SP+32..SP+55 without needing alignment;
        // the index lookup before L_8011AE20 reads this stack copy.
        ps.WriteWordLeft(c.SP + 35, c.A3); // swl A3, 0x23(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+35,c.A3);
        ps.WriteWordRight(c.SP + 32, c.A3); // swr A3, 0x20(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+32,c.A3);
        ps.WriteWordLeft(c.SP + 39, c.T0); // swl T0, 0x27(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+39,c.T0);
        ps.WriteWordRight(c.SP + 36, c.T0); // swr T0, 0x24(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+36,c.T0);
        ps.WriteWordLeft(c.SP + 43, c.T1); // swl T1, 0x2B(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+43,c.T1);
        ps.WriteWordRight(c.SP + 40, c.T1); // swr T1, 0x28(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+40,c.T1);
        c.A3 = ps.ReadWordLeft(c.A3, c.T2 + 15); // lwl A3, 0xF(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = ps.ReadWordRight(c.A3, c.T2 + 12); // lwr A3, 0xC(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = ps.ReadWordLeft(c.T0, c.T2 + 19); // lwl T0, 0x13(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = ps.ReadWordRight(c.T0, c.T2 + 16); // lwr T0, 0x10(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = ps.ReadWordLeft(c.T1, c.T2 + 23); // lwl T1, 0x17(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = ps.ReadWordRight(c.T1, c.T2 + 20); // lwr T1, 0x14(T2)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        ps.WriteWordLeft(c.SP + 47, c.A3); // swl A3, 0x2F(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+47,c.A3);
        ps.WriteWordRight(c.SP + 44, c.A3); // swr A3, 0x2C(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+44,c.A3);
        ps.WriteWordLeft(c.SP + 51, c.T0); // swl T0, 0x33(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+51,c.T0);
        ps.WriteWordRight(c.SP + 48, c.T0); // swr T0, 0x30(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+48,c.T0);
        ps.WriteWordLeft(c.SP + 55, c.T1); // swl T1, 0x37(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+55,c.T1);
        ps.WriteWordRight(c.SP + 52, c.T1); // swr T1, 0x34(SP)
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+52,c.T1);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // Bytes 9 and 10 of the object start at 255. They are overwritten with the two slot
        // indices only when both calls succeed; after a failure they stay 255.
        ps.WriteU8(c.S0 + 9, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+9,c.V0);
        ps.WriteU8(c.S0 + 10, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10,c.V0);
        c.V0 = 0xB;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // 0xB goes into the second word of the SP+16 block once, before the first call; the block
        // is not rewritten between the two calls.
        ps.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+20,c.V0);
        // RA is given a fixed return address before each call because the callee may save it; RA
        // is restored from the frame before returning.
        c.RA = 2148604796;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        // S2 holds the first slot index; a negative result, read as signed, means the request
        // failed.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18,2,c.S2);
        // The shift runs on both branches, so V0 = 2*S2 whatever the outcome, but only the
        // non-negative path uses it.
        if (((int) c.S2) >= 0) {
            uint ctx22 = c.S2;
            c.V0 = c.S2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,18,1,c.V0,ctx22);
            goto L_8011AC9C;
        }
        uint ctx23 = c.S2;
        c.V0 = c.S2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,18,1,c.V0,ctx23);
        // First call failed: bytes 2, 4 and 3 of the object are zeroed and the method returns
        // without touching any slot.
        ps.WriteU8(c.S0 + 2, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+2,0);
        ps.WriteU8(c.S0 + 4, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+4,0);
        ps.WriteU8(c.S0 + 3, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3,0);
        goto L_8011AC1C;
    L_8011AC9C:
        uint ctx25 = c.V0;
        uint ctx26 = c.S2;
        // Slot address = array base + 180*index. 2*S2 + S2 = 3*S2; shifting left by 4 gives 48*S2;
        // subtracting 3*S2 gives 45*S2; shifting left by 2 gives 180*S2. For S2 = 2 the offset is
        // 360.
        c.V0 = ctx25 + ctx26;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,18,c.V0,ctx25,ctx26);
        uint ctx27 = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,2,4,c.V1,ctx27);
        uint ctx28 = c.V1;
        uint ctx29 = c.V0;
        c.V1 = ctx28 - ctx29;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3,3,2,c.V1,ctx28,ctx29);
        uint ctx30 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,ctx30);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        uint ctx31 = c.V0;
        c.V0 = c.V0 - 0x57B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-0x57B8,c.V0,ctx31);
        uint ctx32 = c.V1;
        uint ctx33 = c.V0;
        c.S1 = ctx32 + ctx33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17,3,2,c.S1,ctx32,ctx33);
        uint ctx34 = c.SP;
        // A0 is set again because the first call may have changed it; the same block, with its
        // second word still 0xB, goes to the second request.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,c.A0,ctx34);
        c.RA = 2148604860;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        // A2 holds the second slot index, with the same rule that a negative value means failure.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6,2,c.A2);
        if (((int) c.A2) >= 0) {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            goto L_8011ACE4;
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // Second call failed: the object's bytes 2, 4 and 3 are cleared as before, and byte 1 of
        // the first slot (S1) is zeroed. This is the only slot field written on this path.
        ps.WriteU8(c.S0 + 2, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+2,0);
        ps.WriteU8(c.S0 + 4, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+4,0);
        ps.WriteU8(c.S0 + 3, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3,0);
        ps.WriteU8(c.S1 + 1, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+1,0);
        goto L_8011AC1C;
    // Byte 8 of the object is read before byte 2 is set to 3, word 176 to 3 and byte 5 to 0. Only
    // a value of exactly 1 takes the path that adds 0x14000 to the word at 104.
    L_8011ACE4:
        c.V1 = ps.ReadU8(c.S0 + 8); // lbu V1, 0x8(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        ps.WriteU8(c.S0 + 2, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+2,c.V0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU32(c.S0 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+176,c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU8(c.S0 + 5, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5,0);
        // Both branches clear the halfword at 84 and load the word at 104; they differ only in the
        // added offset.
        if (c.V1 != c.V0) goto L_8011AD2C;
        ps.WriteU16(c.S0 + 84, (ushort) 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.S0+84,0);
        c.V0 = ps.ReadU32(c.S0 + 104); // lw V0, 0x68(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+104,c.V0);
        c.V1 = 65536;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
        uint ctx35 = c.V1;
        // 65536 | 0x4000 = 0x14000 (81920). For example, a word of 0x200000 at 104 becomes
        // 0x214000 at 88.
        c.V1 = c.V1 | 0x4000;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,0x4000,c.V1,ctx35);
        uint ctx36 = c.V0;
        uint ctx37 = c.V1;
        c.V0 = ctx36 + ctx37;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,ctx36,ctx37);
        goto L_8011AD3C;
    L_8011AD2C:
        ps.WriteU16(c.S0 + 84, (ushort) 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.S0+84,0);
        c.V0 = ps.ReadU32(c.S0 + 104); // lw V0, 0x68(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+104,c.V0);
    // Word 88 receives the result. Word 92 then copies word 108, and words 96 and 100 are cleared;
    // 88 and 92 are later copied into each slot.
    L_8011AD3C:
        ps.WriteU32(c.S0 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+88,c.V0);
        c.V0 = ps.ReadU32(c.S0 + 108); // lw V0, 0x6C(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+108,c.V0);
        c.V1 = ps.ReadU32(c.S0 + 88); // lw V1, 0x58(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+88,c.V1);
        ps.WriteU32(c.S0 + 96, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+96,0);
        ps.WriteU32(c.S0 + 100, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+100,0);
        ps.WriteU32(c.S0 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+92,c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        uint address1 = c.V0 - 0x57F8;
        c.V0 = ps.ReadU32(address1); // lw V0, -0x57F8(V0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,address1,c.V0);
        ctx36 = c.V0;
        ctx37 = c.V1;
        // Signed compare of a global word against word 88: if the global is less, byte 6 becomes
        // 0, otherwise it becomes 1. Example: global 100 and word 88 = 50 give V0 = 0, so byte 6 =
        // 1.
        c.V0 = (uint) ((int) ctx36 < (int) ctx37 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2,2,3,c.V0,ctx36,ctx37);
        if (c.V0 == 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            goto L_8011AD84;
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU8(c.S0 + 6, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6,0);
        goto L_8011AD88;
    L_8011AD84:
        ps.WriteU8(c.S0 + 6, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6,c.V0);
    L_8011AD88:
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // Words 124 and 132 get 4, word 152 gets 255 and word 156 gets 1. Words 116, 120, 128, 140
        // and 148 are cleared, and so is word 136 before it is read back.
        ps.WriteU32(c.S0 + 124, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+124,c.V0);
        ps.WriteU32(c.S0 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+132,c.V0);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU32(c.S0 + 136, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+136,0);
        ps.WriteU32(c.S0 + 152, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+152,c.V0);
        c.V0 = ps.ReadU32(c.S0 + 136); // lw V0, 0x88(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+136,c.V0);
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
        ps.WriteU32(c.S0 + 116, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+116,0);
        ps.WriteU32(c.S0 + 120, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+120,0);
        ps.WriteU32(c.S0 + 128, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+128,0);
        ps.WriteU32(c.S0 + 140, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+140,0);
        ps.WriteU32(c.S0 + 148, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S0+148,0);
        ps.WriteU32(c.S0 + 156, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S0+156,c.V1);
        uint ctx38 = c.V0;
        // Word 136 is toggled with XOR 0x800 and stored. Its 0x800 bit then decides which halfword
        // of the chosen stack-table entry goes to word 144.
        c.V0 = c.V0 ^ 0x800;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,0x800,c.V0,ctx38);
        ps.WriteU32(c.S0 + 136, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+136,c.V0);
        uint ctx39 = c.V0;
        c.V0 = c.V0 & 0x800;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,0x800,c.V0,ctx39);
        if (c.V0 == 0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            goto L_8011ADF4;
        }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        // Bit set: a global byte is the entry index, the entry address is SP+32+index*4, and its
        // first halfword is loaded sign-extended. The stack table holds six 4-byte entries, so
        // only indices 0 to 5 fall inside it; index 3, for instance, reads SP+44.
        c.V0 = ps.ReadU8(c.V0 - 0x6D14); // lbu V0, -0x6D14(V0)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint ctx40 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0,ctx40);
        uint ctx41 = c.SP;
        uint ctx42 = c.V0;
        c.V0 = ctx41 + ctx42;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2,29,2,c.V0,ctx41,ctx42);
        uint address2 = c.V0 + 32;
        c.V0 = (uint) (short) ps.ReadU16(address2); // lh V0, 0x20(V0)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2,address2,c.V0);
        ps.WriteU32(c.S0 + 144, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+144,c.V0);
        goto L_8011AE20;
    // Bit clear: the same index is used, but the second halfword of the entry (offset +2) is
    // taken. Shifting left 16 and then arithmetic right 16 sign-extends it, so 0xFFF0 becomes -16.
    L_8011ADF4:
        c.V1 = ps.ReadU8(c.V0 - 0x6D14); // lbu V1, -0x6D14(V0)
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint ctx43 = c.SP;
        c.V0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,29,32,c.V0,ctx43);
        uint ctx44 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,ctx44);
        uint ctx45 = c.V0;
        uint ctx46 = c.V1;
        c.V0 = ctx45 + ctx46;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,ctx45,ctx46);
        uint address3 = c.V0 + 2;
        c.V0 = ps.ReadU16(address3); // lhu V0, 0x2(V0)
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2,address3,c.V0);
        uint ctx47 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,16,c.V0,ctx47);
        uint ctx48 = c.V0;
        c.V0 = (uint) ((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,16,c.V0,ctx48);
        ps.WriteU32(c.S0 + 144, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0+144,c.V0);
    L_8011AE20:
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // Object setup: byte 3 = 3; halfwords 18, 20, 22 and 24 = -10, -25, 20 and 50, the 32-bit
        // constants truncated to 16 bits; bytes 4 and 16 = 1; byte 0 = 0.
        ps.WriteU8(c.S0 + 3, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3,c.V0);
        c.V0 = 0xFFFFFFF6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU16(c.S0 + 18, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0+18,c.V0);
        c.V0 = 0xFFFFFFE7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU16(c.S0 + 20, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0+20,c.V0);
        c.V0 = 0x14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU16(c.S0 + 22, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0+22,c.V0);
        c.V0 = 0x32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        c.A0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
        ps.WriteU8(c.S0 + 4, (byte) c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+4,c.A1);
        ps.WriteU8(c.S0 + 16, (byte) c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+16,c.A1);
        ps.WriteU16(c.S0 + 24, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0+24,c.V0);
        ps.WriteU8(c.S0 + 0, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0,0);
        // Byte 10 keeps the low 8 bits of the first slot index.
        ps.WriteU8(c.S0 + 10, (byte) c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10,c.S2);
        // First slot (S1): bytes 1 and 2 = 255, byte 4 = 1, bytes 3 and 16 = 0, word 120 = 2, word
        // 116 = 0, and words 88 and 92 are copied from the object.
        ps.WriteU8(c.S1 + 1, (byte) c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+1,c.A0);
        ps.WriteU8(c.S1 + 2, (byte) c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+2,c.A0);
        ps.WriteU8(c.S1 + 16, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+16,0);
        ps.WriteU8(c.S1 + 4, (byte) c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+4,c.A1);
        ps.WriteU8(c.S1 + 3, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+3,0);
        c.V0 = ps.ReadU32(c.S0 + 88); // lw V0, 0x58(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+88,c.V0);
        ps.WriteU32(c.S1 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1+88,c.V0);
        c.V1 = ps.ReadU32(c.S0 + 92); // lw V1, 0x5C(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S0+92,c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU32(c.S1 + 120, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1+120,c.V0);
        uint ctx49 = c.A2;
        // S1 is recomputed for the second slot with the same 180-byte stride, now from A2: 3*A2,
        // then 45*A2, then 180*A2.
        c.V0 = c.A2 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,6,1,c.V0,ctx49);
        uint ctx50 = c.V0;
        uint ctx51 = c.A2;
        c.V0 = ctx50 + ctx51;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,6,c.V0,ctx50,ctx51);
        ps.WriteU32(c.S1 + 116, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.S1+116,0);
        ps.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.S1+92,c.V1);
        uint ctx52 = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,2,4,c.V1,ctx52);
        uint ctx53 = c.V1;
        uint ctx54 = c.V0;
        c.V1 = ctx53 - ctx54;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3,3,2,c.V1,ctx53,ctx54);
        uint ctx55 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,2,c.V1,ctx55);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
        uint ctx56 = c.V0;
        c.V0 = c.V0 - 0x57B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-0x57B8,c.V0,ctx56);
        uint ctx57 = c.V1;
        uint ctx58 = c.V0;
        c.S1 = ctx57 + ctx58;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17,3,2,c.S1,ctx57,ctx58);
        c.V0 = 0xFFFFFFF3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        // Byte 9 keeps the low 8 bits of the second slot index.
        ps.WriteU8(c.S0 + 9, (byte) c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+9,c.A2);
        // Second slot: halfwords 18 and 20 = -13 and -26, halfwords 22 and 24 = 26, byte 1 = 255,
        // byte 16 = 1, bytes 3 and 4 = 0, then words 88 and 92 are copied from the object.
        ps.WriteU16(c.S1 + 18, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S1+18,c.V0);
        c.V0 = 0xFFFFFFE6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU16(c.S1 + 20, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S1+20,c.V0);
        c.V0 = 0x1A;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
        ps.WriteU8(c.S1 + 1, (byte) c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+1,c.A0);
        ps.WriteU8(c.S1 + 4, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+4,0);
        ps.WriteU8(c.S1 + 3, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+3,0);
        ps.WriteU8(c.S1 + 16, (byte) c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+16,c.A1);
        ps.WriteU16(c.S1 + 22, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S1+22,c.V0);
        ps.WriteU16(c.S1 + 24, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S1+24,c.V0);
        c.V0 = ps.ReadU32(c.S0 + 88); // lw V0, 0x58(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+88,c.V0);
        ps.WriteU32(c.S1 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1+88,c.V0);
        c.V0 = ps.ReadU32(c.S0 + 92); // lw V0, 0x5C(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0+92,c.V0);
        ps.WriteU32(c.S1 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S1+92,c.V0);
    // Shared exit for success and both failure paths: restores RA, S2, S1 and S0 from the frame
    // and releases the 72 bytes.
    L_8011AC1C:
        c.RA = ps.ReadU32(c.SP + 68); // lw RA, 0x44(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+68,c.RA);
        c.S2 = ps.ReadU32(c.SP + 64); // lw S2, 0x40(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP+64,c.S2);
        c.S1 = ps.ReadU32(c.SP + 60); // lw S1, 0x3C(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+60,c.S1);
        c.S0 = ps.ReadU32(c.SP + 56); // lw S0, 0x38(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+56,c.S0);
        uint ctx59 = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,72,c.SP,ctx59);
    
    return;
    }
}
