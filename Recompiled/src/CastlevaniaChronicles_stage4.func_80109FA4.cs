/*
 * Reads a position pair from the object passed in A0 and fills up to four records of a table of
 * 180-byte entries based at 0x8005A848. Before the loop, it divides the position by 256 (y first
 * lowered by 0x2000), along with two words at 0x8005A808 and 0x8005A80C, and passes the four
 * results to func_80012B8C. That call's result seeds a 16-bit value S3, which steps by 14 on each
 * pass. Each pass gets a record index from func_8002921C, stopping on -1. It then copies the
 * position in, calls func_8001468C with S3, and stores its two stack outputs divided by 16 along
 * with fixed constants. Each Pgxp call mirrors the operation just before it while tracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled{
public static partial class CastlevaniaChronicles_stage4{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80109FA4(CpuContext c, IMemory m_) { var m = (PSMemory)m_;
    // Opens a 0x50-byte frame. Offsets 0x10–0x18 hold an argument block, 0x20/0x22 hold two
    // halfword outputs, and 0x28–0x4C hold the saved S0–S7, FP and RA restored at the end.
    var sp = c.SP; c.SP += unchecked((uint)-0x50);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x50), c.SP, sp);
    uint prev;
    m.WriteU32(c.SP + 0x48, c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x48, c.FP);
    // FP keeps the object pointer for the whole call, because A0 is reused as an argument
    // register.
    c.FP = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
    m.WriteU32(c.SP + 0x4C, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
    m.WriteU32(c.SP + 0x44, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x44, c.S7);
    m.WriteU32(c.SP + 0x40, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x40, c.S6);
    m.WriteU32(c.SP + 0x3C, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x3C, c.S5);
    m.WriteU32(c.SP + 0x38, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x38, c.S4);
    m.WriteU32(c.SP + 0x34, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x34, c.S3);
    m.WriteU32(c.SP + 0x30, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30, c.S2);
    m.WriteU32(c.SP + 0x2C, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
    m.WriteU32(c.SP + 0x28, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
    // S5 and S6 are the object's words at 0x58 and 0x5C, with 0x2000 subtracted from the second.
    // Both are later copied unchanged into each filled record.
    c.S5 = m.ReadU32(c.FP + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.FP + 0x58, c.S5);
    c.V0 = m.ReadU32(c.FP + 0x5C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 0x5C, c.V0);
    c.A0 = c.S5;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
    c.S6 = c.V0 - 0x2000u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)(-0x2000), c.S6, c.V0);
    // Adding 0xFF before the arithmetic shift makes the division by 256 round toward zero for
    // negative values. For example, -0x180 becomes -0x81, which shifts to -1 rather than -2. The
    // same pattern recurs for every later shift by 8.
    if ((int)c.S5 < 0) {
        c.A0 = c.S5 + 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)0xFF, c.A0, c.S5);
    }
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    prev = c.A0;
    c.A0 = (uint)((int)c.A0 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
    // V0 - 0x1F01 equals S6 + 0xFF, so this is the same round-toward-zero bias applied to S6.
    if ((int)c.S6 < 0) {
        c.A1 = c.V0 - 0x1F01u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-0x1F01), c.A1, c.V0);
    }
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 0x80060000 - 0x57F8 addresses the global word at 0x8005A808. The word after it, at
    // 0x8005A80C, is read next, and both are divided by 256 into A2 and A3.
    c.A2 = m.ReadU32(c.V0 - 0x57F8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 0x57F8u, c.A2);
    prev = c.A1;
    c.A1 = (uint)((int)c.A1 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, prev);
    prev = c.V0;
    c.V0 = c.V0 - 0x57F8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x57F8), c.V0, prev);
    if ((int)c.A2 < 0) {
        prev = c.A2;
        c.A2 = c.A2 + 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0xFF, c.A2, prev);
    }
    prev = c.V0 + 4u;
    c.V0 = m.ReadU32(prev);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, prev, c.V0);
    prev = c.A2;
    c.A2 = (uint)((int)c.A2 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, prev);
    if ((int)c.V0 < 0) {
        prev = c.V0;
        c.V0 = c.V0 + 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xFF, c.V0, prev);
    }
    c.A3 = (uint)((int)c.V0 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 8, c.A3, c.V0);
    c.RA = 0x8010A030u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Called with A0..A3 set to the four scaled values, and its result comes back in V0.
    func_80012B8C(c, m_);
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
    // S3 starts 0x16 above the result when bit 0x80 of the result is set, and 0x16 below it
    // otherwise.
    c.V0 = c.V1 & 0x80u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x80, c.V0, c.V1);
    c.S3 = c.V1 + 0x16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, (short)0x16, c.S3, c.V1);
    if (c.V0 == 0) {
        c.S3 = c.V1 - 0x16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, (short)(-0x16), c.S3, c.V1);
    }
    // S4 counts filled records and caps the loop at four passes.
    c.S4 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
    c.V0 = 0x80060000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // S7 is the table base 0x8005A848, and record i starts at S7 + i*180.
    c.S7 = c.V0 - 0x57B8u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)(-0x57B8), c.S7, c.V0);
    while (true) {
        // Polls interrupts once per pass so the loop cannot starve them.
        RecompOne.Runtime.Interrupts.Poll(c, m_);
        c.V0 = 0x5Bu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Builds the argument block at SP+0x10 for func_8002921C. It holds the object's word at
        // 0x68 divided by 256 at +0x10, the constant 0x5B at +0x14, and the low byte of the
        // object's word at 0x6C divided by 256 at +0x18.
        m.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        c.V0 = m.ReadU32(c.FP + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 0x68, c.V0);
        if ((int)c.V0 < 0) {
            prev = c.V0;
            c.V0 = c.V0 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xFF, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        m.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = m.ReadU32(c.FP + 0x6C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 0x6C, c.V0);
        if ((int)c.V0 < 0) {
            prev = c.V0;
            c.V0 = c.V0 + 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xFF, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        m.WriteU8(c.SP + 0x18, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.V0);
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, c.SP);
        c.RA = 0x8010A098u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Returns a record index in V0. A return of -1 ends the loop before anything is written
        // for this pass.
        func_8002921C(c, m_);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.V0 = unchecked(0xFFFFFFFFu);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 16, c.A0, c.S3);
        if (c.S1 == c.V0) break;
        prev = c.A0;
        // Sign-extends the low 16 bits of S3 as the first argument to func_8001468C. A1 and A2
        // point at the two stack halfwords it fills.
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        c.A1 = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x20, c.A1, c.SP);
        c.A2 = c.SP + 0x22;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x22, c.A2, c.SP);
        // Multiplies the index by 180 through shifts: 3*S1, then 15 times that, then 4 times that.
        // For example, index 2 gives 360 (0x168).
        c.V1 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, c.S1);
        prev = c.V1;
        c.V1 = c.V1 + c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, prev, c.S1);
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        prev = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        c.S2 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 2, c.S2, c.V0);
        c.S0 = c.S2 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 18, 23, c.S0, c.S2, c.S7);
        // The record's word at 0x78 gets the pass number modulo 4, so passes 0..3 store 0..3.
        c.V0 = c.S4 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)3, c.V0, c.S4);
        m.WriteU32(c.S0 + 0x78, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x78, c.V0);
        // The saved position is stored before the call so the record holds it even if
        // func_8001468C overwrites registers.
        m.WriteU32(c.S0 + 0x58, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 0x58, c.S5);
        m.WriteU32(c.S0 + 0x5C, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S0 + 0x5C, c.S6);
        c.RA = 0x8010A0E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001468C(c, m_);
        // Reads the outputs as signed halfwords. A0 keeps the raw first value for the sign test
        // further on.
        c.V0 = (uint)(short)m.ReadU16(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // Adding 0xF before shifting right by 4 divides by 16 rounding toward zero. For example,
        // -0x18 becomes -0x9, which gives 0 rather than -2.
        if ((int)c.V0 < 0) {
            prev = c.V0;
            c.V0 = c.V0 + 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0xF, c.V0, prev);
        }
        c.V1 = (uint)(short)m.ReadU16(c.SP + 0x22);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x22, c.V1);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, prev);
        m.WriteU32(c.S0 + 0x60, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x60, c.V0);
        if ((int)c.V1 < 0) {
            prev = c.V1;
            c.V1 = c.V1 + 0xFu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0xF, c.V1, prev);
        }
        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, c.V1);
        c.T0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 = c.T0 - 0x57A6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-0x57A6), c.T0, prev);
        // T0 is 0x8005A85A, which is the table base plus 0x12, so V1 points at offset 0x12 of the
        // current record.
        c.V1 = c.S2 + c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 8, c.V1, c.S2, c.T0);
        m.WriteU32(c.S0 + 0x64, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
        // Offsets 0x12 and 0x14 get the halfword 0xFFFB, that is -5. Offsets 0x16 and 0x18 then
        // get 10.
        c.V0 = unchecked(0xFFFFFFFBu);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16(c.V1, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
        m.WriteU16(c.V1 + 2, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
        c.V0 = 0xAu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16(c.V1 + 4, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
        m.WriteU16(c.V1 + 6, unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
        // Byte 6 of the record is 0 when the first raw output of func_8001468C is negative, and 1
        // otherwise, including zero.
        if ((int)c.A0 < 0) {
            m.WriteU8(c.S0 + 0x6, unchecked((byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, 0u);
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU8(c.S0 + 0x6, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, c.V0);
        }
        // Tests bit 0x80 of the current S3 on each pass, so the step direction can change partway
        // through the loop. For example, from 0x78 the bit is clear and S3 becomes 0x86, after
        // which later passes subtract 14.
        c.V0 = c.S3 & 0x80u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, (ushort)0x80, c.V0, c.S3);
        prev = c.S3;
        if (c.V0 == 0) {
            c.S3 = c.S3 + 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)0xE, c.S3, prev);
        } else {
            c.S3 = c.S3 - 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(-0xE), c.S3, prev);
        }
        prev = c.S4;
        c.S4 = c.S4 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, prev);
        // Recomputes the record address from S1 the same way as before, because V1 was reused. The
        // result equals S0.
        c.V0 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
        prev = c.V0;
        c.V0 = c.V0 + c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
        prev = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
        prev = c.V1;
        c.V1 = c.V1 + c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, prev, c.S7);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8(c.V1 + 0x10, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x10, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8(c.V1 + 0x3, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x3, c.V0);
        // The loop continues while fewer than four records have been filled. Bytes 0x10, 0x3 and
        // 0x5 are set to 1, 3 and 0 first, so every filled record gets them.
        c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)4, c.V0, c.S4);
        m.WriteU8(c.V1 + 0x5, unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x5, 0u);
        if (c.V0 != 0) continue;
        break;
    }
    // Reached either after the fourth pass or when func_8002921C returns -1. Restores the
    // registers in the reverse layout of the prologue.
    c.RA = m.ReadU32(c.SP + 0x4C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
    c.FP = m.ReadU32(c.SP + 0x48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x48, c.FP);
    c.S7 = m.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x44, c.S7);
    c.S6 = m.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x40, c.S6);
    c.S5 = m.ReadU32(c.SP + 0x3C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x3C, c.S5);
    c.S4 = m.ReadU32(c.SP + 0x38);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
    c.S3 = m.ReadU32(c.SP + 0x34);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
    c.S2 = m.ReadU32(c.SP + 0x30);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
    c.S1 = m.ReadU32(c.SP + 0x2C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
    c.S0 = m.ReadU32(c.SP + 0x28);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
    prev = c.SP;
    // Releasing the 0x50-byte frame returns SP to its value on entry.
    c.SP = c.SP + 0x50;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x50, c.SP, prev);
    return;
}
}
}
