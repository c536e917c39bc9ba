/*
 * Recompiled MIPS routines that walk chains of 180-byte records in a table at 0x8005A848, where
 * byte +8 of each record holds the index of the next record. func_80107630_stage2 fills slots 1 to
 * 5 of a word array at A1 by following those links from slot 0. It then walks back from slot 4 to
 * the record in S1, accumulating each record's scaled +0x78/+0x7C values into running sums at
 * +0x58/+0x5C, and calls func_80106F40 and func_80107068 on S1. func_80107820,
 * func_80107840_stage2 and func_80107848 call one another to form a second walk that compares byte
 * +1 of each record with A1, follows the +8 link while A0 stays below 5, and ends by clearing byte
 * +10 of S1. All state passes through CpuContext registers and a 0x50-byte stack frame, and every
 * register update is mirrored to PGXP when CpuTracking is on.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Builds a chain of record indices from S1's record and places each record's +0x58/+0x5C
    /// fields at a cumulative offset from S1's +0x68/+0x6C words. The routine ends by popping its
    /// stack frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107630_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Guest memory is accessed through PSMemory directly, so the IMemory passed in must be
        // that type, or the cast throws.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint lhs, rhs;
        long product;

        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A3 and T0 start from S1's +0x68 and +0x6C words and become the running sums stored
        // below. T1 (S1's +0x8C) is the factor for every multiply.
        c.A3 = mem.ReadU32(c.S1 + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 0x68, c.A3);
        c.T0 = mem.ReadU32(c.S1 + 0x6C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 0x6C, c.T0);
        c.T1 = mem.ReadU32(c.S1 + 0x8C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 0x8C, c.T1);
        // S1's byte +8 is saved at SP+0x20. Byte loads are not tracked as values, so the PGXP
        // state of V0 is only invalidated.
        c.V0 = mem.ReadU8(c.S1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 0x80060000 - 0x57B8 = 0x8005A848, the base of the record table.
        c.A2 = c.V1 - 0x57b8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, (short)(-0x57B8), c.A2, c.V1);
        mem.WriteU32(c.SP + 0x20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);

        // Each pass reads the index in slot A0 and writes that record's +8 link byte into slot
        // A0+1, so slot 0 must already hold an index.
        while (true)
        {
            // Polling at the loop head lets pending interrupts be serviced during the walk.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            rhs = c.V0;
            c.V0 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, c.A1, rhs);
            c.V1 = c.A0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)1, c.V1, c.A0);
            var address = c.V0;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            // This multiplies the index w by the 180-byte record size without a multiply
            // instruction: 3w, then 48w-3w = 45w, then 4*45w = 180w. For example, index 2 gives
            // base+360.
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            lhs = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
            lhs = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, c.V1);
            lhs = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            c.V1 = c.V0 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, c.V0, c.A2);
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            c.V1 = mem.ReadU8(c.V1 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            rhs = c.V0;
            c.V0 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, c.A1, rhs);
            mem.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            // The compare is signed. After the write for A0=4, A0 is 5 and the loop ends, so
            // exactly slots 1 to 5 are written.
            c.V0 = (int)c.A0 < 5 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)5, c.V0, c.A0);
            if (c.V0 == 0)
            {
                break;
            }
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
        }
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
        // A0 counts down from 4 and A2 starts at slot 4 (A1+0x10), so this walk visits slots 4, 3,
        // 2, 1, 0 in that order.
        c.A0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.T2 = c.V0 - 0x57B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)(-0x57B8), c.T2, c.V0);
        c.A2 = c.A1 + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)0x10, c.A2, c.A1);

        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            lhs = c.V1;
            c.V1 += c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
            lhs = c.V0;
            c.V0 -= c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, c.V1);
            lhs = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            c.V1 = c.V0 + c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 10, c.V1, c.V0, c.T2);
            c.V0 = mem.ReadU32(c.V1 + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x78, c.V0);
            // This is a signed 32x32 multiply, and only LO is used, shifted arithmetically right
            // by 4. With T1=16 and +0x78=5, the step is 80>>4 = 5. With T1=8 it is 40>>4 = 2. A
            // product of -8 gives -1, since the shift rounds toward minus infinity.
            product = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
            c.T4 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
            c.V0 = mem.ReadU32(c.V1 + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x7C, c.V0);
            product = (long)(int)c.V0 * (long)(int)c.T1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
            // The slot pointer and counter step back here, but the stores below still target the
            // record in V1 fetched this pass.
            lhs = c.A2;
            c.A2 -= 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-4), c.A2, lhs);
            lhs = c.A0;
            c.A0--;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, lhs);
            c.V0 = (uint)((int)c.T4 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 4, c.V0, c.T4);
            lhs = c.A3;
            // The sums are cumulative, so each record receives S1's +0x68 plus the scaled offsets
            // of itself and of every record visited before it.
            c.A3 += c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, c.V0);
            mem.WriteU32(c.V1 + 0x58, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 0x58, c.A3);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.V0 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, c.A1);
            lhs = c.T0;
            c.T0 += c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, lhs, c.V0);
            // The +0x5C store of the last pass falls after the break, so every visited record,
            // including slot 0's, gets both fields.
            if ((int)c.A0 < 0)
            {
                break;
            }
            mem.WriteU32(c.V1 + 0x5C, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 0x5C, c.T0);
        }

        mem.WriteU32(c.V1 + 0x5C, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 0x5C, c.T0);
        // S1's own record comes last: its +0x78/+0x7C offsets are scaled the same way and added on
        // top, and the totals go to S1's +0x58/+0x5C.
        c.V0 = mem.ReadU32(c.S1 + 0x78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x78, c.V0);
        product = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
        c.T2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
        c.V0 = mem.ReadU32(c.S1 + 0x7C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x7C, c.V0);
        product = (long)(int)c.V0 * (long)(int)c.T1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.V0 = (uint)((int)c.T2 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 4, c.V0, c.T2);
        lhs = c.A3;
        c.A3 += c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, c.V0);
        mem.WriteU32(c.S1 + 0x58, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 0x58, c.A3);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, c.V1);
        lhs = c.T0;
        c.T0 += c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, lhs, c.V0);
        mem.WriteU32(c.S1 + 0x5C, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 0x5C, c.T0);
        // RA is loaded with the guest return address before each call, as the jump-and-link would
        // do.
        c.RA = 0x8010774C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106F40(c, m);
        // A0 is reloaded from S1 because A0 is caller-saved under the MIPS convention and
        // func_80106F40 may change it.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80107754;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80107068(c, m);
        // These lines restore RA and S0 to S3 from SP+0x38..0x48 and pop the 0x50-byte frame.
        // func_80107840_stage2 and func_80107848 end with the same epilogue.
        c.RA = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        lhs = c.SP;
        c.SP += 0x50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x50, c.SP, lhs);
    }

    /// <summary>
    /// This is one step of the second walk. V1 must hold a record index, V0 must equal 2*V1 (both
    /// callers set it so), and A2 must hold the table base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107820(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint lhs;

        // V0+V1 gives 3*index, then 15x and 4x give 180*index. For example, index 3 gives A2+540.
        lhs = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
        lhs = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
        lhs = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
        lhs = c.V1;
        c.V1 = c.V1 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, c.A2);
        c.V0 = mem.ReadU8(c.V1 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // On a mismatch with A1, func_80107848 continues without clearing. On a match, control
        // goes through the runtime dispatcher to guest address 0x80107844.
        if (c.V0 != c.A1)
        {
            func_80107848(c, m);
            return;
        }

        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80107844);
    }


    /// <summary>
    /// This step zeroes byte +1 of the record in V1, then follows that record's +8 link.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107840_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint lhs;

        // The clear must happen before V1 is replaced by the link byte, since V1 is the only
        // pointer to the record.
        mem.WriteU8(c.V1 + 1, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, 0u);
        c.V1 = mem.ReadU8(c.V1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // Each step adds one to A0. While A0 stays below 5 (signed), the walk goes on through
        // func_80107820, so each step nests one more C# call rather than looping.
        lhs = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, lhs);
        c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)5, c.V0, c.A0);
        if (c.V0 != 0)
        {
            // V0 = 2*link meets func_80107820's precondition for computing the next record's
            // address.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            func_80107820(c, m);
            return;
        }

        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        // Once the count reaches 5, the walk ends by zeroing byte +10 of S1 and popping the shared
        // frame.
        mem.WriteU8(c.S1 + 10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10, 0u);
        c.RA = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        lhs = c.SP;
        c.SP += 0x50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x50, c.SP, lhs);
    }

    /// <summary>
    /// This is the same step as func_80107840_stage2 without clearing byte +1. V1 must still point
    /// at the record just compared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107848(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint lhs;

        // V1 is replaced by the +8 link of the current record, which becomes the next record to
        // check.
        c.V1 = mem.ReadU8(c.V1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        lhs = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, lhs);
        c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)5, c.V0, c.A0);
        if (c.V0 != 0)
        {
            // V0 = 2*link is set for func_80107820, which turns it into 180*link.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            func_80107820(c, m);
            return;
        }

        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        // This ends the walk the same way: byte +10 of S1 is cleared, the saved registers are
        // restored and the frame is popped.
        mem.WriteU8(c.S1 + 10, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10, 0u);
        c.RA = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        lhs = c.SP;
        c.SP += 0x50;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x50, c.SP, lhs);
    }
}
