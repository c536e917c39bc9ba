/*
 * Compares the signed word at 0x8005A808 with the word at offset 0x68 of the structure passed in
 * A0, and toggles that structure's word at offset 0x90 between 1 and 0, with a 0x200 margin on
 * each side. On a toggle, if the word at 0x8005A80C is above 0x38000, it asks func_80029768 for an
 * index. If that index is not negative, it fills a 180-byte entry in the table at 0x8005A848 and
 * passes 0xF and the 0x8005A80C word to func_80016348. Every toggle ends with a call to
 * func_800193B8 with A0 = 0xA. When Pgxp.CpuTracking is on, each register or memory step is
 * followed by a PgxpCpu call naming the MIPS register numbers involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// VRAM: <c>0x80107068</c> > <c>func_80107068</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107068(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; otherwise the cast throws InvalidCastException before anything is
        // saved.
        var psm = (PSMemory)m;
        var oldSP = c.SP;
        // Reserves a 40-byte frame: S0, S1, S2, S3 and RA go to offsets 16, 20, 24, 28 and 32, and
        // they are read back from the same slots before SP is raised by 40 again.
        c.SP = (c.SP - 40);
        // The Pgxp calls identify registers by MIPS number: 29 is SP, 31 is RA, 16 to 19 are S0 to
        // S3, and 2 to 5 are V0, V1, A0 and A1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSP);
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 holds the 0x80060000 base; 0x80060000 - 0x57F8 gives 0x8005A808, the word compared
        // below, and S3 + 4 later reaches 0x8005A80C.
        c.S2 = (0x8006_0000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        psm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 stays 1 for the whole body: it is the flag value stored in the else branch, the shift
        // count there, and the byte written at entry offsets 2 and 4.
        c.S1 = (0x1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        psm.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // Current flag; only exactly 1 takes the first branch, any other value, not just 0, takes
        // the else branch.
        c.S0 = psm.ReadU32(c.A0 + 0x90);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 0x90, c.S0);
        // V1 is loaded once here and used as the comparison operand in both branches.
        c.V1 = psm.ReadU32(c.S2 - 0x57F8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 - 0x57F8, c.V1);
        uint lhs, rhs;
        // stateChanged means the flag at A0+0x90 was flipped and func_800193B8 must run;
        // entryWritten means a table entry was filled and must be finished at the join.
        // entryWritten is never set without stateChanged.
        var stateChanged = false;
        var entryWritten = false;
        if (c.S0 == c.S1)
        {
            c.S3 = (c.S2 - 0x57F8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, (short)(-0x57F8), c.S3, c.S2);
            c.V0 = psm.ReadU32(c.A0 + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x68, c.V0);
            lhs = c.V0;
            // Flag is 1: it flips to 0 only when the global word is more than 0x200 below the
            // object's word, e.g. object 0x1000 gives 0x0E00, so global 0x0DFF flips it and 0x0E00
            // does not.
            c.V0 = (c.V0 - 0x200);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x200), c.V0, lhs);
            lhs = c.V1;
            rhs = c.V0;
            // Signed compare on the 32-bit values, so a wrapped subtraction result is read as
            // negative.
            c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            if (c.V0 == 0)
            {
                c.V0 = (0x30000);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = (0x30000);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The flag is cleared before the further checks, so the flip stands even when no
                // entry is written.
                psm.WriteU32(c.A0 + 0x90, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x90, 0);
                c.V1 = psm.ReadU32(c.S3 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 0x4, c.V1);
                lhs = c.V0;
                // 0x30000 | 0x8000 = 0x38000; the entry is filled only when the word at 0x8005A80C
                // is greater than 0x38000 as a signed value.
                c.V0 = (c.V0 | 0x8000);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x8000), c.V0, lhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // Set before the 0x38000 test, so func_800193B8 still runs on a flip that writes
                // no entry.
                stateChanged = true;
                if (c.V0 != 0)
                {
                    // RA is set to the return address of this call site before jumping to the
                    // callee.
                    c.RA = (0x8010_7178);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The callee's V0 result is treated as a table index; a negative value skips
                    // the entry, while the flip and the func_800193B8 call remain.
                    CastlevaniaChronicles_main.func_80029768(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = c.V1 << (1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (1), c.V0, c.V1);
                    }
                    else
                    {
                        // Multiplies the index by 180 with shifts and adds: 2v, 3v, 48v, 45v, then
                        // 180v. For v = 2 this gives 4, 6, 96, 90 and 360, so the entry starts at
                        // 0x8005A848 + 360 = 0x8005A9B0.
                        c.V0 = c.V1 << (1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (1), c.V0, c.V1);
                        lhs = c.V0;
                        c.V0 = (c.V0 + c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
                        c.V1 = c.V0 << (4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                        lhs = c.V1;
                        c.V1 = (c.V1 - c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
                        lhs = c.V1;
                        c.V1 = c.V1 << (2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                        c.V0 = (0x8006_0000);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        // Table base 0x8005A848, which lies 0x40 past the compared word at
                        // 0x8005A808.
                        c.V0 = (c.V0 - 0x57B8);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x57B8), c.V0, lhs);
                        lhs = c.V1;
                        c.V1 = (c.V1 + c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                        c.V0 = (0x96);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU8(c.V1 + 0x1, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x1, c.V0);
                        c.V0 = (0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU8(c.V1 + 0x5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x5, c.V0);
                        c.V0 = (0x20);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // S0 is 1 on this path, so offsets 2 and 4 receive 1, the same value the
                        // else branch writes from S1.
                        psm.WriteU8(c.V1 + 0x2, (byte)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x2, c.S0);
                        psm.WriteU16(c.V1 + 0x54, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x54, c.V0);
                        // The 0x8005A808 word is read again here because V1 now holds the entry
                        // address; it is copied into entry offset 0x58.
                        c.V0 = psm.ReadU32(c.S2 - 0x57F8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 - 0x57F8, c.V0);
                        // A0 becomes 0xF, the first argument for func_80016348 at the join; the
                        // structure pointer it held is not used again.
                        c.A0 = (0xF);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        psm.WriteU32(c.V1 + 0x58, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x58, c.V0);
                        // A1 holds the 0x8005A80C word until the join, where it is stored at entry
                        // offset 0x5C and passed as the second argument.
                        c.A1 = psm.ReadU32(c.S3 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x4, c.A1);
                        c.V0 = (0x6);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU32(c.V1 + 0x74, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x74, c.V0);
                        c.V0 = (0xFFFFFF00);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Offset 0x78 is cleared and offset 0x7C receives 0xFFFFFF00.
                        psm.WriteU32(c.V1 + 0x78, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x78, 0);
                        psm.WriteU32(c.V1 + 0x7C, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x7C, c.V0);
                        psm.WriteU8(c.V1 + 0x4, (byte)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x4, c.S0);
                        entryWritten = true;
                    }
                }
            }
        }
        else
        {
            // Flag not 1: it is set to 1 when the object's word plus 0x200 is below the global
            // word, e.g. object 0x1000 gives 0x1200, so global 0x1201 flips it and 0x1200 does
            // not.
            c.S3 = (c.S2 - 0x57F8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, (short)(-0x57F8), c.S3, c.S2);
            c.V0 = psm.ReadU32(c.A0 + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x68, c.V0);
            lhs = c.V0;
            c.V0 = (c.V0 + 0x200);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(0x200), c.V0, lhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 == 0)
            {
                c.V0 = (0x30000);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = (0x30000);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Stores S1, which is 1, as the new flag value.
                psm.WriteU32(c.A0 + 0x90, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.A0 + 0x90, c.S1);
                c.V1 = psm.ReadU32(c.S3 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 0x4, c.V1);
                lhs = c.V0;
                c.V0 = (c.V0 | 0x8000);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(0x8000), c.V0, lhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                stateChanged = true;
                if (c.V0 != 0)
                {
                    c.RA = (0x8010_70D0);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029768(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    if ((int)c.V1 < 0)
                    {
                        // S1 & 31 is 1, so this is the same doubling as in the other branch, and
                        // the entry written below matches it field for field.
                        c.V0 = c.V1 << (((int)c.S1) & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (((int)c.S1) & 31), c.V0, c.V1);
                    }
                    else
                    {
                        c.V0 = c.V1 << (((int)c.S1) & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (((int)c.S1) & 31), c.V0, c.V1);
                        lhs = c.V0;
                        c.V0 = (c.V0 + c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
                        c.V1 = c.V0 << (4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                        lhs = c.V1;
                        c.V1 = (c.V1 - c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
                        lhs = c.V1;
                        c.V1 = c.V1 << (2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                        c.V0 = (0x8006_0000);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        c.V0 = (c.V0 - 0x57B8);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x57B8), c.V0, lhs);
                        lhs = c.V1;
                        c.V1 = (c.V1 + c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                        c.V0 = (0x96);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU8(c.V1 + 0x1, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x1, c.V0);
                        c.V0 = (0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU8(c.V1 + 0x5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x5, c.V0);
                        c.V0 = (0x20);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU8(c.V1 + 0x2, (byte)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x2, c.S1);
                        psm.WriteU16(c.V1 + 0x54, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x54, c.V0);
                        c.V0 = psm.ReadU32(c.S2 - 0x57F8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 - 0x57F8, c.V0);
                        c.A0 = (0xF);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        psm.WriteU32(c.V1 + 0x58, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x58, c.V0);
                        c.A1 = psm.ReadU32(c.S3 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 0x4, c.A1);
                        c.V0 = (0x6);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU32(c.V1 + 0x74, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x74, c.V0);
                        c.V0 = (0xFFFFFF00);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU32(c.V1 + 0x78, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x78, 0);
                        psm.WriteU32(c.V1 + 0x7C, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x7C, c.V0);
                        psm.WriteU8(c.V1 + 0x4, (byte)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x4, c.S1);
                        entryWritten = true;
                    }
                }
            }
        }
        // The join shared by both branches: bytes 3 and 0x10 of the entry are zeroed and offset
        // 0x5C gets A1, then func_80016348 is called with A0 = 0xF, A1, and V1 still holding the
        // entry address.
        if (entryWritten)
        {
            psm.WriteU8(c.V1 + 0x3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x3, 0);
            psm.WriteU8(c.V1 + 0x10, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x10, 0);
            psm.WriteU32(c.V1 + 0x5C, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 0x5C, c.A1);
            c.RA = (0x8010_71F4);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016348(c, m);
        }
        // Runs after func_80016348 when both flags are set, and on its own when a flip wrote no
        // entry.
        if (stateChanged)
        {
            c.A0 = (0xA);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (0x8010_71FC);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800193B8(c, m);
        }
        // Restores RA and S0 to S3 from the slots filled in the prologue, so the caller sees its
        // saved registers unchanged.
        c.RA = psm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var oldSP1 = c.SP;
        c.SP = (c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, oldSP1);
    }
}
