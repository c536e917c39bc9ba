/*
 * Works through four slots using emulated MIPS registers in CpuContext and memory in PSMemory,
 * drawing a sprite for some slots and rewriting per-slot codes. func_8010BEBC loads a mask word
 * from S6+128 and continues at address 0x8010BEC4 through the dispatcher. func_8010BEC0_stage2
 * tests one mask bit per slot and, for a clear bit, builds a block on the stack and passes it to
 * GsSortFastSprite; it then advances S2 through S5 and calls func_8010BEBC again until S4 reaches
 * 4, and finally restores the saved registers and the 160-byte frame. func_8010BFBC walks four
 * word slots, reads each slot's code from a byte table and acts on it through a jump-table switch.
 * Register changes are mirrored to PgxpCpu only when Pgxp.CpuTracking is on, using MIPS register
 * numbers (2 is V0, 29 is SP, and so on).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Loop head. The mask word at S6+128 is reloaded on every pass because func_8010BEC0_stage2
    /// calls back here after each pass. The continuation is found by address rather than called
    /// directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BEBC(CpuContext c, IMemory m) { PSMemory pm = (PSMemory)m;
    c.V0 = pm.ReadU32(c.S6 + 128u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 128u, c.V0);
    Dispatcher.Call(c, m, 0x8010BEC4u); }
    /// <summary>
    /// One pass of the slot loop. A set bit in V0 &amp; S2 skips drawing for this slot. Otherwise
    /// the slot's code, the word at A1 + S4*4 + 116 with A1 read from S6+132, selects a 3-byte
    /// record on the stack at SP+56. The word pair at S3 goes to func_80028638, and the block at
    /// SP+16 is submitted with A1 = FP and A2 = 13.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BEC0_stage2(CpuContext c, IMemory m) { PSMemory pm = (PSMemory)m;
    uint t0 = c.V0;
    uint t1 = c.S2;
    c.V0 = t0 & t1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, t0, t1);
    // When the masked bit is set, only V0 = S4*4 is computed, and the loop step below runs without
    // drawing.
    if (c.V0 != 0u) {
        uint t2 = c.S4;
        c.V0 = c.S4 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, t2);
    } else {
        uint t2 = c.S4;
        c.V0 = c.S4 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, t2);
        c.A1 = pm.ReadU32(c.S6 + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 132u, c.A1);
        uint t3 = c.A1;
        uint t4 = c.V0;
        c.V0 = t3 + t4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t3, t4);
        c.A0 = pm.ReadU32(c.V0 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 116u, c.A0);
        uint t5 = c.A0;
        // The record index is code minus 2, scaled by 3 as (x<<1)+x. For example, code 5 gives
        // index 3 and offset 9, so S0 = SP+65.
        c.V1 = c.A0 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)(-2), c.V1, t5);
        uint t6 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t6);
        uint t7 = c.V0;
        uint t8 = c.V1;
        c.V0 = t7 + t8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t7, t8);
        uint t9 = c.SP;
        c.V1 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)56, c.V1, t9);
        uint t10 = c.V1;
        uint t11 = c.V0;
        c.S0 = t10 + t11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, t10, t11);
        c.V0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S1, the record's third byte, later becomes the halfword at SP+34 after 480 is added.
        c.S1 = (uint)pm.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        // For code 15, S1 is taken instead from the byte at SP + 104 + (word at A1+S5+116). A2 =
        // SP+112 is set in both arms because it is an argument to func_80028638.
        if (c.A0 != c.V0) {
            uint t12 = c.SP;
            c.A2 = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)112, c.A2, t12);
        } else {
            uint t13 = c.SP;
            c.A2 = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)112, c.A2, t13);
            uint t14 = c.A1;
            uint t15 = c.S5;
            c.V0 = t14 + t15;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 21, c.V0, t14, t15);
            uint address1 = c.V0 + 116u;
            c.V0 = pm.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
            uint t16 = c.SP;
            uint t17 = c.V0;
            c.V0 = t16 + t17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, t16, t17);
            c.S1 = (uint)pm.ReadU8(c.V0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
        }
        // The arguments are the two words at S3 (S3 advances 8 per pass), A2 = SP+112 and A3 =
        // SP+116. RA holds the return address the emulated code expects.
        c.A0 = pm.ReadU32(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
        c.A1 = pm.ReadU32(c.S3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4u, c.A1);
        uint t18 = c.SP;
        c.A3 = c.SP + 116u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)116, c.A3, t18);
        c.RA = 0x8010BF2Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Fills the block at SP+16. Halfword 20 is the halfword at SP+112 minus 8, and 22 is the
        // halfword at SP+116. Halfwords 24, 26 and 32 take the low 16 bits of S7, and 34 takes
        // S1+480. Bytes 30 and 31 are record bytes 0 and 1. The stores hit distinct offsets, so
        // each only has to follow the load it uses.
        uint t19 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t19);
        uint t20 = c.S1;
        c.V0 = c.S1 + 480u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)480, c.V0, t20);
        pm.WriteU16(c.SP + 32u, (ushort)c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 32u, c.S7);
        pm.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = (uint)pm.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = (uint)pm.ReadU16(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116u, c.V1);
        c.A1 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        pm.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.A3 = (uint)pm.ReadU8(c.S0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.V0 = (uint)pm.ReadU16(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112u, c.V0);
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        pm.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        pm.WriteU16(c.SP + 24u, (ushort)c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 24u, c.S7);
        pm.WriteU16(c.SP + 26u, (ushort)c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 26u, c.S7);
        uint t21 = c.V0;
        // Example: a halfword of 100 at SP+112 puts 92 at SP+20.
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t21);
        pm.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        pm.WriteU8(c.SP + 31u, (byte)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
        c.RA = 0x8010BF74u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
    // Steps to the next slot. The mask bit shifts left (1, 2, 4, 8 if S2 started at 1), S3 moves 8
    // bytes and S4 counts up.
    uint t22 = c.S2;
    c.S2 = c.S2 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 1, c.S2, t22);
    uint t23 = c.S3;
    c.S3 = c.S3 + 8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)8, c.S3, t23);
    uint t24 = c.S4;
    c.S4 = c.S4 + 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, t24);
    uint t25 = c.S4;
    // This is a signed compare. While S4 < 4 the pass re-enters func_8010BEBC as a nested C# call,
    // so each pass adds a stack frame until the last one returns. S5 advances 4 on both paths.
    c.V0 = ((int)c.S4 < 4 ? 1u : 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)4, c.V0, t25);
    if (c.V0 != 0u) {
        uint t26 = c.S5;
        c.S5 = c.S5 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)4, c.S5, t26);
        func_8010BEBC(c, m);
        return;
    }
    uint t27 = c.S5;
    c.S5 = c.S5 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)4, c.S5, t27);
    // After the last pass, RA, FP and S7 to S0 are reloaded from SP+120 to SP+156, and then the
    // 160-byte frame is released.
    c.RA = pm.ReadU32(c.SP + 156u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156u, c.RA);
    c.FP = pm.ReadU32(c.SP + 152u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 152u, c.FP);
    c.S7 = pm.ReadU32(c.SP + 148u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 148u, c.S7);
    c.S6 = pm.ReadU32(c.SP + 144u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 144u, c.S6);
    c.S5 = pm.ReadU32(c.SP + 140u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 140u, c.S5);
    c.S4 = pm.ReadU32(c.SP + 136u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 136u, c.S4);
    c.S3 = pm.ReadU32(c.SP + 132u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 132u, c.S3);
    c.S2 = pm.ReadU32(c.SP + 128u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 128u, c.S2);
    c.S1 = pm.ReadU32(c.SP + 124u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 124u, c.S1);
    c.S0 = pm.ReadU32(c.SP + 120u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120u, c.S0);
    uint t45 = c.SP;
    c.SP = c.SP + 160u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)160, c.SP, t45); }
    /// <summary>
    /// For each of four word slots starting at A1, reads a code byte from the table at T4 (4 bytes
    /// per row, with the row chosen by the word at A0+164). It stores that code at slot+116, and
    /// for codes 2 to 63 jumps through the word table at T3 to adjust it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BFBC(CpuContext c, IMemory m) { PSMemory pm = (PSMemory)m;
    // This is the only use of the incoming A0, which picks the table row. A0 is then reused as the
    // slot pointer.
    c.T2 = pm.ReadU32(c.A0 + 164u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 164u, c.T2);
    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    // Three base addresses are built as an upper half plus a signed offset, giving T4, T3 and T1.
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint t0 = c.V0;
    c.T4 = c.V0 - 5620u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, (short)(-5620), c.T4, t0);
    c.V0 = 0x80100000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint t1 = c.V0;
    c.T3 = c.V0 + 2760u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)2760, c.T3, t1);
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint t2 = c.V0;
    c.T1 = c.V0 - 22520u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)(-22520), c.T1, t2);
    // T0 = 9 is the replacement code that several cases store. A3 = 16 offsets A1 so that A1+A3
    // stays four slots ahead of A0.
    c.T0 = 9u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
    c.A0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
    c.A3 = 0x10u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    while (true) {
        // Interrupts are polled once per pass, so pending ones are serviced during the loop.
        Interrupts.Poll(c, m);
        uint t3 = c.T2;
        c.V0 = c.T2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 2, c.V0, t3);
        uint t4 = c.A2;
        uint t5 = c.V0;
        c.V0 = t4 + t5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t4, t5);
        uint t6 = c.V0;
        uint t7 = c.T4;
        c.V0 = t6 + t7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, t6, t7);
        // The byte address is T4 + T2*4 + A2. For example, row 3, slot 1 reads T4+13.
        c.V0 = (uint)pm.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t8 = c.V0;
        c.V1 = c.V0 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-2), c.V1, t8);
        pm.WriteU32(c.A0 + 116u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
        uint t9 = c.V1;
        // The unsigned test on code-2 accepts only codes 2 to 63. Codes 0 and 1 wrap to large
        // values and fail, so those codes and codes 64 and up are stored unchanged.
        c.V0 = (uint)(c.V1 < 62u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)62, c.V0, t9);
        if (c.V0 == 0u) {
            uint t10 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t10);
        } else {
            uint t11 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t11);
            uint t12 = c.V0;
            uint t13 = c.T3;
            c.V0 = t12 + t13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, t12, t13);
            uint address2 = c.V0;
            // The word at T3 + (code-2)*4 is a target address. The known targets are handled
            // inline below.
            c.V0 = pm.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            switch (c.V0)
            {
                case 0x8010C024u:
                    // Replaces the code with 9 when the byte at T1+46 equals 2.
                    c.V1 = (uint)pm.ReadU8(c.T1 + 46u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        pm.WriteU32(c.A0 + 116u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 116u, c.T0);
                    }
                    break;
                case 0x8010C030u:
                    // Replaces the code with 9 when the byte at T1+37 equals the code just stored.
                    c.V1 = (uint)pm.ReadU8(c.T1 + 37u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = pm.ReadU32(c.A0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
                    if (c.V1 == c.V0) {
                        pm.WriteU32(c.A0 + 116u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 116u, c.T0);
                    }
                    break;
                case 0x8010C044u:
                    pm.WriteU32(c.A0 + 116u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 116u, c.T0);
                    break;
                case 0x8010C04Cu:
                    // Writes the stored code shifted right by 4, sign kept, into the slot four
                    // ahead at A1+A3+116 = A0+132. It then sets this slot to 15, the code
                    // func_8010BEC0_stage2 tests for. Example: code 0x23 puts 2 four slots ahead
                    // and 15 here.
                    c.V0 = pm.ReadU32(c.A0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
                    uint t14 = c.A1;
                    uint t15 = c.A3;
                    c.V1 = t14 + t15;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 7, c.V1, t14, t15);
                    uint t16 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t16);
                    pm.WriteU32(c.V1 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 116u, c.V0);
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    pm.WriteU32(c.A0 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116u, c.V0);
                    break;
                case 0x8010C064u:
                    break;
                default:
                    // Any other target leaves this loop, and control continues at that address
                    // through the dispatcher. The remaining passes are not run here, and A0, A2
                    // and A3 keep their current values in the context.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Moves to the next slot: A0 advances 4 bytes and A2 counts from 0 to 3. A3 grows by 4 on
        // every pass, including once more after the loop ends.
        uint t17 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, t17);
        uint t18 = c.A2;
        c.A2 = c.A2 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, t18);
        uint t19 = c.A2;
        c.V0 = ((int)c.A2 < 4 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, t19);
        if (c.V0 == 0u) break;
        uint t20 = c.A3;
        c.A3 = c.A3 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, t20);
    }
    uint t21 = c.A3;
    c.A3 = c.A3 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, t21); }
}
