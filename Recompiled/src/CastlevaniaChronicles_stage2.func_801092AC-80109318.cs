/*
 * Both methods work on a table of 180-byte records that starts at 0x8005A848 and is indexed by a
 * byte value. func_801092AC runs only when byte 10 of the object at A0 is 1. It then follows a
 * chain of 12 records, starting at the index in the object's byte 8 and taking each next index
 * from a record's byte 8, turns any 0xFF in a record's byte 1 into 0, and finally clears the
 * object's byte 10. func_80109318 gets a record index from func_80029768 and, if it is not
 * negative, fills in that record from the caller's object and from the results of func_80014754
 * and func_8001468C. Every register and memory write is mirrored to PgxpCpu when Pgxp.CpuTracking
 * is on, with MIPS register numbers (2 = V0, 3 = V1, 5 = A1, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    // Natively recompiled from vanilla binary at VRAM 0x801092AC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801092AC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Byte 10 of the object acts as a gate: only the value 1 lets the method do its work.
        c.V1 = mem.ReadU8(c.A0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // On this early exit A1 is still cleared, but memory is not touched, and the gate byte at
        // offset 10 keeps its value.
        if (c.V1 != c.V0)
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            return;
        }
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // The object's byte 8 holds the index of the first record in the chain.
        c.V1 = mem.ReadU8(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint dza  = c.V0;
        // 0x80060000 - 22456 gives 0x8005A848, the table base that func_80109318 also uses.
        c.A3 = c.V0 - 22456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -22456, c.A3, dza);
        c.A2 = 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint dzb  = c.V1;
        // The index is doubled here and added once more inside the loop, which gives 3*index for
        // the stride calculation.
        c.V0 = (uint)((int)c.V1 << (int)1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzb);
        // The loop always makes exactly 12 passes and polls interrupts once in each pass. It does
        // not stop early at the end of a shorter chain; it keeps following whatever index the last
        // record's byte 8 holds.
        while (true)
        {
            Interrupts.Poll(c, m);
            uint dzc  = c.V0;
            uint dzd  = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzc, dzd);
            uint dze  = c.V0;
            // Taking (3*index << 4) - 3*index gives 45*index, and shifting that left by 2 gives
            // 180*index. For index 2, the record is at 0x8005A848 + 360.
            c.V1 = (uint)((int)c.V0 << (int)4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, dze);
            uint dzf  = c.V1;
            uint dzg  = c.V0;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dzf, dzg);
            uint dzh  = c.V1;
            c.V1 = (uint)((int)c.V1 << (int)2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, dzh);
            uint dzi  = c.V1;
            uint dzj  = c.A3;
            c.V1 = c.V1 + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, dzi, dzj);
            c.V0 = mem.ReadU8(c.V1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Only the value 0xFF in byte 1 is reset to 0; every other value is left as it is.
            if (c.V0 == c.A2)
            {
                mem.WriteU8(c.V1 + 1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, 0);
            }
            // Byte 8 of the current record gives the index of the next record, and it is read
            // whether or not byte 1 was changed.
            c.V1 = mem.ReadU8(c.V1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint dzk  = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, dzk);
            uint dzl  = c.A1;
            // A1 is 12 after the twelfth pass, so the signed comparison fails and the loop ends.
            c.V0 = ((int)c.A1 < 12) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 12, c.V0, dzl);
            if (c.V0 == 0) break;
            uint dzm  = c.V1;
            c.V0 = (uint)((int)c.V1 << (int)1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzm);
        }
        uint dzn  = c.V1;
        // V0 ends up as twice the last index read, and nothing in this method uses it afterwards.
        c.V0 = (uint)((int)c.V1 << (int)1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzn);
        // Clearing the gate means a later call returns early until byte 10 is set back to 1.
        mem.WriteU8(c.A0 + 10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 10, 0);
    }
    // Natively recompiled from vanilla binary at VRAM 0x80109318
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109318(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint dzo  = c.SP;
        // The 40-byte frame keeps saved registers at offsets 24 to 36. It uses SP+16 and SP+18 as
        // two halfword output slots for func_8001468C.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, dzo);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // S1 holds the caller's object so that it survives the calls that follow.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // RA is loaded with the address just past the call, as a MIPS jal would do.
        c.RA = 0x80109334;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // A negative result from func_80029768 means no record is set up: the method only restores
        // registers and returns.
        if ((int)c.V1 < 0)
        {
            uint dzp  = c.V1;
            c.V0 = (uint)((int)c.V1 << (int)1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzp);
        }
        else
        {
            uint dzq  = c.V1;
            c.V0 = (uint)((int)c.V1 << (int)1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzq);
            uint dzr  = c.V0;
            uint dzs  = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzr, dzs);
            uint dzt  = c.V0;
            // This is the same 180-byte stride as in func_801092AC, so S0 points at record
            // index*180 + 0x8005A848.
            c.V1 = (uint)((int)c.V0 << (int)4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, dzt);
            uint dzu  = c.V1;
            uint dzv  = c.V0;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dzu, dzv);
            uint dzw  = c.V1;
            c.V1 = (uint)((int)c.V1 << (int)2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, dzw);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint dzx  = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, dzx);
            uint dzy  = c.V1;
            uint dzz  = c.V0;
            c.S0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, dzy, dzz);
            c.V0 = 0x94;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // Bytes 1, 2 and 5 of the new record are set to 0x94, 1 and 10.
            mem.WriteU8(c.S0 + 1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
            c.V0 = 10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 2, (byte)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.S2);
            mem.WriteU8(c.S0 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            // The words at offsets 88 and 92 are copied from the caller's object into the same
            // offsets of the record.
            c.V0 = mem.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            mem.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
            mem.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            c.RA = 0x8010938C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // Adding 7 before an arithmetic shift of 3 on negative values gives a division by 8
            // that truncates toward zero. As a result, A0 = V0 - (V0/8)*8 is the signed remainder.
            if ((int)c.V0 >= 0)
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            else
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                uint dza  = c.V0;
                c.A0 = c.V0 + 7;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 7, c.A0, dza);
            }
            uint dzb  = c.A0;
            c.A0 = (uint)((int)c.A0 >> (int)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, dzb);
            uint dzc  = c.A0;
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, dzc);
            uint dzd  = c.V0;
            uint dze  = c.A0;
            c.A0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, dzd, dze);
            uint dzf  = c.A0;
            // The result is remainder + 8. For example, 13 gives 5 + 8 = 13 and -3 gives -3 + 8 =
            // 5, so the range is 1 to 15.
            c.A0 = c.A0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, dzf);
            uint dzg  = c.SP;
            // func_8001468C gets its output addresses in A1 and A2: halfwords at SP+16 and SP+18.
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, dzg);
            uint dzh  = c.SP;
            c.A2 = c.SP + 18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, dzh);
            c.RA = 0x801093B4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            mem.WriteU32(c.S0 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, default);
            c.V0 = mem.ReadU16(c.SP + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
            c.V1 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.S0 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
            c.V1 = mem.ReadU16(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
            uint dzi  = c.V0;
            // Shifting left by 16 and then arithmetically right by 20 sign-extends the halfword
            // from SP+18 and floors it by 16. For example, 0xFFE0 gives -2.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dzi);
            uint dzj  = c.V0;
            c.V0 = (uint)((int)c.V0 >> (int)20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, dzj);
            uint dzk  = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, dzk);
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            // The low halfword of the word just stored at offset 100 is later written back to
            // SP+18, a slot that is not read again before return.
            c.V0 = mem.ReadU16(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 100, c.V0);
            uint dzl  = c.V1;
            // Shifting left by 16 and then right by 21 sign-extends the halfword from SP+16 and
            // floors it by 32. For example, 64 gives 2. The same value goes to both offset 120 and
            // offset 124.
            c.V1 = (uint)((int)c.V1 >> (int)21);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 21, c.V1, dzl);
            mem.WriteU32(c.S0 + 120, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 120, c.V1);
            mem.WriteU32(c.S0 + 124, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
            // S2 still holds the 1 set earlier, so byte 4 of the record becomes 1 and byte 3
            // becomes 0.
            mem.WriteU8(c.S0 + 4, (byte)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.S2);
            mem.WriteU8(c.S0 + 3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, default);
        }
        // The saved registers and SP are restored on both paths before return.
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint dzm  = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, dzm);
    }
}
