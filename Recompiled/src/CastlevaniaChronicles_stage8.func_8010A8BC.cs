/*
 * Takes an object pointer in A0 and runs a MIPS-style routine over a PSMemory image. It first
 * resets a handful of the object's fields, adds 0x4000 to the word at offset 100 and calls
 * func_8010C7FC. It then branches on the signed word at offset 92 divided by 256. Below 233, it
 * steps a twelve-state counter at offset 86 and writes half of it to offset 9. Otherwise, it calls
 * func_80015C88 with 6 and makes seven requests to func_8002921C, filling every granted record in
 * a 180-byte-stride table at 0x8005A848, then calls func_80029720 on the object. Each step is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010A8BC(CpuContext c, IMemory m) {
    // The cast requires the IMemory passed in to be a PSMemory; any other implementation makes
    // this line throw InvalidCastException.
    var memory = (PSMemory)m;
    // The locals i, t, a0 and a1 only hold operand values captured before an assignment, so the
    // PgxpCpu calls can receive both the source and the result.
    uint i = 0;
    uint t = 0, a0 = 0, a1 = 0;
    t = c.SP;
    // Frame layout: saved registers sit at SP+32 through SP+56, and SP+16 through SP+25 is the
    // request block passed to func_8002921C.
    c.SP -= 64;
    // PgxpCpu calls take MIPS register numbers, for example 29 for SP, 17 for S1, 2 for V0 and 31
    // for RA.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, t);
    memory.WriteU32(c.SP + 36, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
    // S1 keeps the object pointer for the whole body because it is a callee-saved register, so it
    // survives every nested call.
    c.S1 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    memory.WriteU32(c.SP + 56, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
    memory.WriteU32(c.SP + 52, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
    memory.WriteU32(c.SP + 48, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
    memory.WriteU32(c.SP + 44, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
    memory.WriteU32(c.SP + 40, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
    memory.WriteU32(c.SP + 32, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
    // The byte at offset 16 is set to 1 here. Only the else branch clears it at the end; on the
    // counter branch it stays 1 after return.
    memory.WriteU8(c.S1 + 16, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16, c.V0);
    // Truncating to ushort stores 0xFFC0, which is -64 as a signed halfword. The four halfwords at
    // offsets 20, 22, 18 and 24 end up as -64, 16, 0 and 64.
    c.V0 = 0xFFFFFFC0;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    memory.WriteU16(c.S1 + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 20, c.V0);
    c.V0 = 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    memory.WriteU16(c.S1 + 22, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 22, c.V0);
    c.V0 = memory.ReadU32(c.S1 + 100);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
    c.V1 = 0x40;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    memory.WriteU16(c.S1 + 18, (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 18, 0);
    memory.WriteU16(c.S1 + 24, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 24, c.V1);
    t = c.V0;
    // Plain uint addition, so a word near 0xFFFFFFFF wraps around instead of faulting.
    c.V0 = c.V0 + 0x4000;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4000, c.V0, t);
    memory.WriteU32(c.S1 + 100, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
    // RA receives the return address the callee would see on the emulated CPU. Control still comes
    // back here through the ordinary C# call.
    c.RA = 0x8010A914;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // A0 has not been changed since entry, so func_8010C7FC also receives the object pointer.
    func_8010C7FC(c,  m);
    c.V0 = memory.ReadU32(c.S1 + 92);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
    // Adding 255 to a negative value before the arithmetic shift makes the division by 256 round
    // toward zero. For example, -1 becomes 254 and shifts to 0, whereas a bare shift would give
    // -1.
    if ((int)(c.V0) < 0) {
            i = c.V0;
            c.V0 = c.V0 + 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, i);
    }
    t = c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
    t = c.V0;
    // Any quotient up to 232 takes the counter branch; this includes every negative word and every
    // non-negative word below 59648. A word of 0xE900 (59648) gives 233 and goes to the else
    // branch.
    c.V0 = (uint)((int)c.V0 < 0xE9 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0xE9, c.V0, t);
    if (c.V0 != 0) {
        // The halfword is read unsigned and incremented in V1. V0 receives the low 16 bits for the
        // range test.
        c.V1 = memory.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
        i = c.V1;
        c.V1 = c.V1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, i);
        t = c.V1;
        c.V0 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, t);
        t = c.V0;
        c.V0 = (uint)(c.V0 < 0xC ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0xC, c.V0, t);
        // Incremented values 1 to 11 are kept as they are.
        if (c.V0 != 0) {
            t = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, t);
        } else {
            t = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, t);
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            t = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, t);
        }
        memory.WriteU16(c.S1 + 86, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        t = c.V0;
        c.V1 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 1, c.V1, t);
        // The byte at offset 9 gets the counter halved, 0 to 5, so each value lasts for two
        // counter steps. For example, a counter of 7 stores 3.
        memory.WriteU8(c.S1 + 9, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.V1);
    } else {
        // A0 = 6 is the only argument set up before func_80015C88; S1 is untouched by this routine
        // across the call.
        c.A0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8010A974;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c,  m);
        t = c.SP;
        // A0 points the callee at the block at SP+16. Before each request, 168 is written to its
        // word at SP+20 and 9 to its byte at SP+25.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        c.V0 = 168;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S0 is set to 9 and reused below as the byte written at offset 5 of a granted record.
        c.S0 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        memory.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        memory.WriteU8(c.SP + 25, (byte)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.S0);
        c.RA = 0x8010A98C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c,  m);
        // The value returned by func_8002921C is treated as a record index, with 0xFFFFFFFF (-1)
        // meaning no record was granted.
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // On -1, A0 is loaded but no record is written.
        if (c.A1 == c.V0) {
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        } else {
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t = c.A0;
            c.A0 = c.A0 - 0x57B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t);
            t = c.A1;
            // The shifts and adds compute A1 × 180: 3×A1, then ×16 minus itself gives 45×A1, then
            // ×4. The result is added to 0x80060000 - 0x57B8 = 0x8005A848. For example, index 2
            // addresses 0x8005A848 + 360 = 0x8005A9B0.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t);
            a0 = c.V1;
            a1 = c.A1;
            c.V1 = a0 + a1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, a0, a1);
            t = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t);
            a0 = c.V0;
            a1 = c.V1;
            c.V0 = a0 - a1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a0, a1);
            t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
            a0 = c.V0;
            a1 = c.A0;
            c.A0 = a0 + a1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, a0, a1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Record bytes 3, 5 and 2 get 2, 9 and 0xFF, and byte 9 is cleared below.
            memory.WriteU8(c.A0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.A0 + 5, (byte)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.S0);
            memory.WriteU8(c.A0 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);
            // The object's word at offset 88 is copied into the record's word at offset 88, and
            // the record's word at offset 92 is set to 0xE000.
            c.V1 = memory.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            t = 0;
            c.V0 = 0xE000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE000, c.V0, t);
            memory.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92, c.V0);
            memory.WriteU8(c.A0 + 9, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 9, 0);
            memory.WriteU32(c.A0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88, c.V1);
            c.V0 = memory.ReadU32(c.S1 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
            // Signed division by 4 rounding toward zero: a word at offset 100 of -5 becomes -2
            // rather than -3. The record's word at offset 96 gets this quotient.
            if ((int)(c.V0) < 0) {
                    i = c.V0;
                    c.V0 = c.V0 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, i);
            }
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t);
            memory.WriteU32(c.A0 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Record word 100 is cleared and halfword 86 is set to 0x20 (32).
            memory.WriteU32(c.A0 + 100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100, 0);
            memory.WriteU16(c.A0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
        }
        // The second request repeats the same block contents and the same record setup. The only
        // difference is that word 96 gets the bitwise complement of the quotient.
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        c.V0 = 168;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S0 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        memory.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        memory.WriteU8(c.SP + 25, (byte)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.S0);
        c.RA = 0x8010AA20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c,  m);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A1 == c.V0) {
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        } else {
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t = c.A0;
            c.A0 = c.A0 - 0x57B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t);
            t = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t);
            a0 = c.V1;
            a1 = c.A1;
            c.V1 = a0 + a1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, a0, a1);
            t = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t);
            a0 = c.V0;
            a1 = c.V1;
            c.V0 = a0 - a1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a0, a1);
            t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
            a0 = c.V0;
            a1 = c.A0;
            c.A0 = a0 + a1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, a0, a1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.A0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.A0 + 5, (byte)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.S0);
            memory.WriteU8(c.A0 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);
            c.V1 = memory.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            t = 0;
            c.V0 = 0xE000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE000, c.V0, t);
            memory.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92, c.V0);
            memory.WriteU8(c.A0 + 9, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 9, 0);
            memory.WriteU32(c.A0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88, c.V1);
            c.V0 = memory.ReadU32(c.S1 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
            if ((int)(c.V0) < 0) {
                    i = c.V0;
                    c.V0 = c.V0 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, i);
            }
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t);
            t = 0;
            i = c.V0;
            // ~(0 | q) is ~q, which equals -q - 1. For example, a quotient of 0x1000 stores -4097,
            // so this record gets the first record's value negated and shifted down by one.
            c.V0 = ~(t | i);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t, i);
            memory.WriteU32(c.A0 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.A0 + 100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100, 0);
            memory.WriteU16(c.A0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
        }
        // S2 counts requests from 0, S3 holds the constant 9, S5 holds -1 for the failure test,
        // and S4 holds the table base 0x8005A848. All four are callee-saved, so they survive the
        // calls inside the loop.
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S3 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S5 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        i = c.V0;
        c.S4 = c.V0 - 0x57B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -22456, c.S4, i);
        i = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, i);
        // The loop runs exactly five times, leaving when S2 reaches 5 whether or not each request
        // was granted.
        while (true) {
            // Pending interrupts are polled at the top of every pass, before the block is
            // rewritten and the request is made.
            RecompOne.Runtime.Interrupts.Poll(c,  m);
            c.V0 = 168;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            memory.WriteU8(c.SP + 25, (byte)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.S3);
            c.RA = 0x8010AAC8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002921C(c,  m);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // A -1 result skips the record setup. The shift in this branch produces a value that
            // is not used.
            if (c.A1 == c.S5) {
                t = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, t);
            } else {
                t = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, t);
                a0 = c.V0;
                a1 = c.A1;
                c.V0 = a0 + a1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, a0, a1);
                t = c.V0;
                // S0, not A0, holds the record address here, because it has to survive the two
                // func_80014754 calls below.
                c.S0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, t);
                a0 = c.S0;
                a1 = c.V0;
                c.S0 = a0 - a1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, a0, a1);
                t = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, t);
                a0 = c.S0;
                a1 = c.S4;
                c.S0 = a0 + a1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, a0, a1);
                // Loop records get bytes 5, 3, 2 and 9 set to 9, 0, 0 and 4, word 92 set to
                // 0xE000, and word 88 copied from the object.
                memory.WriteU8(c.S0 + 5, (byte)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.S3);
                memory.WriteU8(c.S0 + 3, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                memory.WriteU8(c.S0 + 2, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                c.V1 = memory.ReadU32(c.S1 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                t = 0;
                c.V0 = 0xE000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE000, c.V0, t);
                memory.WriteU32(c.S0 + 92, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 + 9, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                memory.WriteU32(c.S0 + 88, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                c.RA = 0x8010AB10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c,  m);
                t = c.V0;
                // The first func_80014754 result is doubled and stored in record word 96. It is
                // also written to object word 156, which is overwritten right after.
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                memory.WriteU32(c.S1 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                memory.WriteU32(c.S0 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                // The object's word at offset 156 is used as scratch. It is set to 0xFFFF0000
                // before the second call and read back after it.
                c.V0 = 4294901760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                memory.WriteU32(c.S1 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                c.RA = 0x8010AB28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c,  m);
                // With the word still at 0xFFFF0000, OR-ing in the low 16 bits of the result r
                // gives r - 65536. Doubling it and adding 0xFFFF8000 (-32768) yields 2r - 163840.
                // For example, r = 0x1234 (4660) gives -154520, and the range runs from -163840 to
                // -32770.
                c.V1 = memory.ReadU32(c.S1 + 156);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                i = c.V0;
                c.V0 = c.V0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, i);
                a0 = c.V1;
                a1 = c.V0;
                c.V1 = a0 | a1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, a0, a1);
                i = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, i);
                c.V0 = 4294934528;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                a0 = c.V1;
                a1 = c.V0;
                c.V1 = a0 + a1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a0, a1);
                c.V0 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The final value is left in object word 156 and also stored in record word 100.
                // Record halfword 86 gets 24.
                memory.WriteU32(c.S1 + 156, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 156, c.V1);
                memory.WriteU32(c.S0 + 100, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 100, c.V1);
                memory.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            }
            t = c.S2;
            c.S2 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, t);
            t = c.S2;
            // Signed comparison: the loop continues while S2 is below 5.
            c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 5, c.V0, t);
            if (c.V0 == 0) {
                break;
            }
            t = c.SP;
            // A0 is reset to the block pointer for the next request, because the record-setup path
            // has called func_80014754.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        }
        t = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        // This overwrites the block pointer just set, so func_80029720 receives the object
        // pointer.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8010AB68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029720(c,  m);
        // Clears the byte set to 1 at entry; only this branch does so.
        memory.WriteU8(c.S1 + 16, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16, 0);
    }
    // Restores RA and S0–S5 from the frame and releases the 64 bytes, so the caller's SP and saved
    // registers match their values on entry.
    c.RA = memory.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
    c.S5 = memory.ReadU32(c.SP + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
    c.S4 = memory.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
    c.S3 = memory.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
    c.S2 = memory.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
    c.S1 = memory.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
    c.S0 = memory.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
    t = c.SP;
    c.SP += 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, t);
    return;
}
}
