/*
 * Three routines run on the recompiled CPU context. func_8010CF60 walks a 14-row by 32-column
 * grid, builds a small quad record in its own stack frame for each cell and passes it to
 * GsSortPoly together with the caller's A0 argument. func_8010D098 stores the low bytes of its
 * arguments into fixed globals and into a record at A0, using A1 to pick a pointer from a word
 * table. func_8010D0F0 returns in V0 a value chosen from signed comparisons of A0 and A1.
 * Arguments and results travel only through CpuContext registers and guest memory.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Uses an 80-byte frame that holds FP, RA and S0 to S7, and keeps the 24 bytes from SP+16 as
    /// the record that GsSortPoly receives for every cell.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010CF60(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var saved_sp = c.SP;
        c.SP -= 80;
        // Each Pgxp call repeats the step before it using MIPS register numbers, such as 29 for SP
        // and 30 for FP, and runs only when CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, saved_sp);
        mem.WriteU32(c.SP + 72, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
        // FP holds the incoming A0 for the whole call because A0 is reused as the record pointer,
        // and FP is passed on as A1 to every GsSortPoly call.
        c.FP = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
        mem.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        // S3 counts rows from 0 to 13, and it is also subtracted from every table byte.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        mem.WriteU32(c.SP + 64, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
        // S6 holds 32, the length of the cyclic byte table and the point where the table index S0
        // wraps.
        c.S6 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 68, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
        uint hiBase = c.V0;
        // S7 is the base of the grid entries, and S4, which starts at 0, is the offset of the
        // current row block and grows by 272 for each row.
        c.S7 = c.V0 - 512;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, -512, c.S7, hiBase);
        mem.WriteU32(c.SP + 56, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
        c.S4 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 19, c.S4);
        c.V0 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The bytes at SP+19 and SP+23 are set once here and the loops never touch them, while
        // bytes SP+20 to SP+22 and the eight halfwords from SP+24 are rewritten for every cell.
        mem.WriteU8(c.SP + 19, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.V0);
        c.V0 = 40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 76, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
        mem.WriteU32(c.SP + 60, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
        mem.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        mem.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        mem.WriteU8(c.SP + 23, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.V0);
        while (true)
        {
            // Poll is called at the head of every row and every cell, between GsSortPoly calls.
            Poll(c, m);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address = c.V0 - 528;
            // The signed halfword at base minus 528 is reread for each row and sets S0, the
            // starting index into the 32-byte table. Zero starts at 0 and any other value starts
            // at 32 minus that value: 5 gives 27, so the columns read entries 27 to 31 and then 0
            // to 26.
            c.V0 = (uint)(short)mem.ReadU16(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
            if (c.V0 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                uint total = c.S6;
                uint shift = c.V0;
                c.S0 = total - shift;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 22, 2, c.S0, total, shift);
            }
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHi = c.V0;
            // S5 points at the byte table, and S1 restarts at S4 for each row, so the extra 8-byte
            // step S1 takes after the previous row ends does not carry over.
            c.S5 = c.V0 + 31360;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 31360, c.S5, tableHi);
            c.S1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
            while (true)
            {
                Poll(c, m);
                uint rowOffset = c.S1;
                uint rowBase = c.S7;
                // Each cell's entry is 8 bytes at S7 + S1, with its X and Y words 16 and 20 bytes
                // past that, so a row of 32 cells spans 256 bytes of its 272-byte block.
                c.V0 = rowOffset + rowBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 23, c.V0, rowOffset, rowBase);
                uint index = c.S0;
                uint tableBase = c.S5;
                c.A0 = index + tableBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 21, c.A0, index, tableBase);
                uint oldIndex = c.S0;
                // The table byte is fetched with the index from before the increment, and S0 wraps
                // back to 0 only after GsSortPoly returns.
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, oldIndex);
                c.A1 = mem.ReadU32(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 16, c.A1);
                c.V1 = mem.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 20, c.V1);
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint stackPtr = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, stackPtr);
                // GsSortPoly receives the record at SP+16 in A0, the saved caller argument in A1
                // and the constant 17 in A2.
                c.A2 = 17;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU8(c.SP + 21, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21, 0);
                mem.WriteU8(c.SP + 22, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22, 0);
                uint tile = c.V0;
                uint row = c.S3;
                // The stored byte is the table byte minus the row number, cut to 8 bits: a byte of
                // 20 on row 3 gives 17, and a byte of 1 on row 3 wraps to 254.
                c.V0 = tile - row;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tile, row);
                mem.WriteU8(c.SP + 20, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
                uint oldX = c.A1;
                c.V0 = c.A1 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 2, c.V0, oldX);
                // The eight halfwords are four corners of a square with sides of 2, each stored as
                // X then Y and cut to 16 bits: (X,Y) at +24, (X+2,Y) at +28, (X,Y+2) at +32 and
                // (X+2,Y+2) at +36.
                mem.WriteU16(c.SP + 26, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26, c.V1);
                mem.WriteU16(c.SP + 30, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 30, c.V1);
                uint oldY = c.V1;
                c.V1 = c.V1 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, oldY);
                mem.WriteU16(c.SP + 24, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 24, c.A1);
                mem.WriteU16(c.SP + 32, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 32, c.A1);
                c.A1 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                mem.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                mem.WriteU16(c.SP + 34, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
                mem.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
                mem.WriteU16(c.SP + 38, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 38, c.V1);
                // RA is loaded with the guest return address that a MIPS jump-and-link at this
                // point would leave, so the context matches a real call.
                c.RA = 2148585532;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortPoly(c, m);
                // The wrap tests for equality with S6, so the index cycles through 0 to 31 only
                // when it started inside that range.
                if (c.S0 == c.S6)
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                uint oldColumn = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, oldColumn);
                uint column = c.S2;
                // The signed compare ends the row after column 31, and S1 advances 8 bytes only
                // when another cell follows.
                c.V0 = ((int)c.S2 < 32) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 32, c.V0, column);
                if (c.V0 == 0) break;
                uint oldRowOffset = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, oldRowOffset);
            }
            uint prevRowOffset = c.S1;
            c.S1 = c.S1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, prevRowOffset);
            uint oldRow = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, oldRow);
            uint rowCount = c.S3;
            // Rows 0 to 13 are drawn, and after the last one control falls through to the register
            // restore.
            c.V0 = ((int)c.S3 < 14) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 14, c.V0, rowCount);
            if (c.V0 == 0) break;
            uint oldBlock = c.S4;
            c.S4 = c.S4 + 272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 272, c.S4, oldBlock);
        }
        uint lastBlock = c.S4;
        c.S4 = c.S4 + 272;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 272, c.S4, lastBlock);
        // The saved registers are reloaded from the same frame slots the prologue wrote, then SP
        // is raised by 80, so the caller sees FP and S0 to S7 unchanged.
        c.RA = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.FP = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
        c.S7 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
        c.S6 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
        c.S5 = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
        c.S4 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
        c.S3 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, frameSp);
    }

    /// <summary>
    /// Takes a record pointer in A0 and three arguments in A1, A2 and A3, using only the low 8 bits
    /// of each. It writes three globals and two fields of the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D098(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint oldA1 = c.A1;
        // The low byte of A1 is used twice: once as a halfword global at base minus 524, and again
        // as the index into the word table below.
        c.V0 = c.A1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, oldA1);
        mem.WriteU16(c.V1 - 524, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 524, c.V0);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldA2 = c.A2;
        c.A2 = c.A2 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 255, c.A2, oldA2);
        mem.WriteU16(c.V0 - 538, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V0 - 538, c.A2);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldV0 = c.V0;
        c.V0 = c.V0 + 31052;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31052, c.V0, oldV0);
        uint a1Value = c.A1;
        c.A1 = c.A1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 255, c.A1, a1Value);
        uint a1Masked = c.A1;
        // The table entries are 4-byte pointers, so the index is shifted left by 2: an A1 of 259
        // masks to 3 and reads the word 12 bytes past the table start.
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, a1Masked);
        uint a1Shifted = c.A1;
        uint tableAddr = c.V0;
        c.A1 = a1Shifted + tableAddr;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, a1Shifted, tableAddr);
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfword at base plus 3324 is cleared before the record fields are filled.
        mem.WriteU16(c.V0 + 3324, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 3324, 0);
        // The pointer read from the table is followed to two bytes. The first goes zero-extended
        // into the word at A0+116, and the second goes into the halfword global at base plus 3300.
        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint oldA3 = c.A3;
        c.A3 = c.A3 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 255, c.A3, oldA3);
        mem.WriteU32(c.A0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
        c.V1 = mem.ReadU8(c.V1 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The low byte of A3 is stored as a full word at A0+148.
        mem.WriteU32(c.A0 + 148, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 148, c.A3);
        mem.WriteU16(c.V0 + 3300, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 3300, c.V1);
    }

    /// <summary>
    /// Works on registers alone, with no frame and no memory access, and leaves its result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D0F0(CpuContext c, IMemory m)
    {
        uint value = c.A1;
        uint limit = c.A0;
        // When A1 is below A0, the result is A1 itself: A0 = 5 and A1 = 3 returns 3.
        c.V0 = ((int)value < (int)limit) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, value, limit);
        if (c.V0 == 0)
        {
            uint zero = 0;
            uint operand = c.A1;
            // Otherwise the result is the larger of A0 and the negated A1. A0 = 5 and A1 = 7 gives
            // -7, and 5 is not below -7, so 5 is returned. A0 = -10 and A1 = 3 gives -3, and -10
            // is below -3, so -3 is returned.
            c.V0 = zero - operand;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, zero, operand);
        }
        else
        {
            uint zero = 0;
            uint operand = c.A1;
            c.V0 = zero - operand;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, zero, operand);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            return;
        }
        uint first = c.A0;
        uint negated = c.V0;
        // The negation wraps in 32 bits, so an A1 equal to int.MinValue stays int.MinValue and
        // compares as the smallest value.
        c.V1 = ((int)first < (int)negated) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 2, c.V1, first, negated);
        if (c.V1 == 0)
        {
            // V1 is left holding the comparison flag, and only V0 carries the result.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
    }
}
