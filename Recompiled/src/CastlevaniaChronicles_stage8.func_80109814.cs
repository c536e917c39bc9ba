/*
 * Builds a stack record at SP+16 and hands it to GsSortFlipSprite, with A1 choosing the record's
 * details. First it copies 40 bytes from three fixed source addresses onto the stack as a table of
 * two-byte entries. It then calls func_80028638 with pointers to SP+96 and SP+100 and reads those
 * slots back. A global byte flag can lower the SP+100 value by 3. The byte at A1+9 picks a table
 * entry, whose two bytes set one record byte and two optional bits of the record's first word.
 * When CpuTracking is on, each register or memory step is mirrored into Pgxp.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes A0, which is saved in S2 and passed on as GsSortFlipSprite's second argument, and A1,
    /// saved in S0, whose words at +88 and +92 and byte at +9 are read. S0, S1, S2, RA and SP are
    /// restored on exit. V0, V1, A0-A3 and T0-T3 are left holding whatever the last steps put in
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109814_stage8(CpuContext c, IMemory m)
    {
        // The unaligned word readers and writers used below are called on PSMemory, so the IMemory
        // passed in must be that type; otherwise the cast throws InvalidCastException.
        var mem = (PSMemory)m;
        // SP is captured before it changes so that Pgxp's Addi gets the source value as well as
        // the result.
        var frame = c.SP;
        // Frame layout: SP+16 to SP+43 holds the record passed to GsSortFlipSprite, and SP+56 to
        // SP+95 holds the copied table. SP+96 and SP+100 are the two slots handed to
        // func_80028638, and SP+104 to SP+116 hold the saved S0, S1, S2 and RA.
        c.SP = c.SP - 120;
        // Pgxp calls name registers by their MIPS numbers: 29 is SP, 31 is RA, 16 to 18 are S0 to
        // S2, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1, and 8 to 11 are T0 to T3.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -120, c.SP, frame);
        }
        mem.WriteU32(c.SP + 112, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 112, c.S2);
        }
        // A0 is overwritten with call arguments further down, so its incoming value is kept in
        // callee-saved S2 until the final call needs it.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        mem.WriteU32(c.SP + 104, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 104, c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        var dzh = c.SP;
        // A2 is set this early and must survive until the func_80028638 call, because no later
        // step writes it before that call.
        c.A2 = c.SP + 96;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, 96, c.A2, dzh);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.SP + 116, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 116, c.RA);
        }
        mem.WriteU32(c.SP + 108, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 108, c.S1);
        }
        var dzi = c.V0;
        // T3 is the first source address, the base constant plus 2912, for 16 bytes that end up at
        // SP+56 to SP+71.
        c.T3 = c.V0 + 2912;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2912, c.T3, dzi);
        }
        // A left read followed by a right read into the same register assembles one full word from
        // an address of any alignment. Each read merges bytes into the register's current value,
        // so dropping either read would leave stale bytes of T0 in the result. Pgxp drops tracking
        // for the register because it follows no exact value here.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        // The left and right stores write T0 back as the four bytes at SP+56 to SP+59, whatever
        // their alignment.
        mem.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        }
        mem.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        }
        mem.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 63, c.T1);
        }
        mem.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        }
        mem.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 67, c.T2);
        }
        mem.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 64, c.T2);
        }
        // Only T0 is reused for the fourth word, which completes the 16-byte copy into SP+68 to
        // SP+71.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        mem.WriteWordLeft(c.SP + 71, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 71, c.T0);
        }
        mem.WriteWordRight(c.SP + 68, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 68, c.T0);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        var dzj = c.V0;
        c.T3 = c.V0 + 2340;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2340, c.T3, dzj);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        mem.WriteWordLeft(c.SP + 75, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 75, c.T0);
        }
        mem.WriteWordRight(c.SP + 72, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 72, c.T0);
        }
        mem.WriteWordLeft(c.SP + 79, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 79, c.T1);
        }
        mem.WriteWordRight(c.SP + 76, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 76, c.T1);
        }
        mem.WriteWordLeft(c.SP + 83, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 83, c.T2);
        }
        mem.WriteWordRight(c.SP + 80, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 80, c.T2);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        mem.WriteWordLeft(c.SP + 87, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 87, c.T0);
        }
        mem.WriteWordRight(c.SP + 84, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 84, c.T0);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        var dzk = c.V0;
        c.T3 = c.V0 + 2356;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(11, 2, 2356, c.T3, dzk);
        }
        // Only two words are copied from this source, filling SP+88 to SP+95. That gives a 40-byte
        // table, which is 20 two-byte entries with indexes 0 to 19.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        mem.WriteWordLeft(c.SP + 91, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 91, c.T0);
        }
        mem.WriteWordRight(c.SP + 88, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 88, c.T0);
        }
        mem.WriteWordLeft(c.SP + 95, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 95, c.T1);
        }
        mem.WriteWordRight(c.SP + 92, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 92, c.T1);
        }
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        }
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        }
        var dzl = c.SP;
        c.A3 = c.SP + 100;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 29, 100, c.A3, dzl);
        }
        // RA gets the return address the original jump would have stored, so Pgxp and any code
        // reading RA see the same value; the C# call itself returns normally.
        c.RA = 2148571396;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Reads the byte at 2147876864 minus 28093. A nonzero value selects the adjustment branch
        // below.
        c.V0 = mem.ReadU8(c.V0 - 28093);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // S1 gets the table address SP+56 in both branches, so the later indexing does not depend
        // on the flag.
        if (c.V0 == 0)
        {
            var dba = c.SP;
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 29, 56, c.S1, dba);
            }
        }
        else
        {
            var dbb = c.SP;
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 29, 56, c.S1, dbb);
            }
            c.V0 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 100, c.V0);
            }
            var dbf = c.V0;
            // Lowers the value in the SP+100 slot by 3 and writes it back, so the record's second
            // halfword at SP+22 is affected. For example, 120 becomes 117.
            c.V0 = c.V0 - 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -3, c.V0, dbf);
            }
            mem.WriteU32(c.SP + 100, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 100, c.V0);
            }
        }
        // The byte at S0+9 is the table index. Doubling it gives the entry's offset: an index of 5
        // gives 10, so A3 is SP+66 and the entry is the bytes at SP+66 and SP+67.
        c.V0 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // The record's first word at SP+16 starts as 64. The two bit tests below only ever add to
        // it.
        c.V1 = 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.SP + 16, c.V1);
        }
        var dzn = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, dzn);
        }
        var dzo = c.S1;
        var dzp = c.V0;
        c.A3 = dzo + dzp;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(7, 17, 2, c.A3, dzo, dzp);
        }
        c.V0 = mem.ReadU8(c.A3 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        var dzr = c.V0;
        c.V0 = c.V0 & 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 1, c.V0, dzr);
        }
        // If bit 0 of the entry's second byte is set, the word becomes 64 OR 8388608, which is
        // 8388672. If the bit is clear, it stays 64.
        if (c.V0 == 0)
        {
            c.V0 = 8388608;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 8388608;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            var dzq = c.V0;
            var dzs = c.V1;
            c.V0 = dzq | dzs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, dzq, dzs);
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
        }
        c.V0 = mem.ReadU8(c.A3 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        var dzt = c.V0;
        c.V0 = c.V0 & 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 2, c.V0, dzt);
        }
        if (c.V0 == 0)
        {
            c.V1 = 4194304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 4194304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // SP+16 is reloaded rather than rebuilt from 64, so this bit adds to any bit set by
            // the previous test. A second byte of 3 gives 64 + 8388608 + 4194304 = 12582976, and a
            // second byte of 2 gives 4194368.
            c.V0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 16, c.V0);
            }
            var dba = c.V0;
            var dbb = c.V1;
            c.V0 = dba | dbb;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, dba, dbb);
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
        }
        var dzu = c.SP;
        // Arguments for GsSortFlipSprite: A0 is the record at SP+16, A1 is the caller's original
        // A0, and A2 is 12.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, dzu);
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 18, c.A1);
        }
        c.A2 = 12;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // Fixed record fields follow: the halfword 26 at SP+28 and 992 at SP+32, zero halfwords at
        // SP+34, SP+40 and SP+42, and the byte 1 at SP+30. V0 is loaded with 1 first, but it is
        // not stored until after the zero stores, which do not touch V0.
        c.V0 = 26;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 28, c.V0);
        }
        c.V0 = 992;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 32, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 42, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 42, 0);
        }
        mem.WriteU16(c.SP + 40, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 40, 0);
        }
        mem.WriteU16(c.SP + 34, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 34, 0);
        }
        mem.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        }
        // A3 still points at the chosen entry, so this reads its first byte.
        c.V1 = mem.ReadU8(c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 15;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The halfwords at SP+24 and SP+26 are always 15 and 16, whatever the entry holds.
        mem.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        c.V0 = 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        // Takes the first halfword of each func_80028638 slot; the SP+100 slot may already have
        // been lowered by 3. They are stored into the record at SP+20 and SP+22.
        c.V0 = mem.ReadU16(c.SP + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.SP + 96, c.V0);
        }
        c.A3 = mem.ReadU16(c.SP + 100);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(7, c.SP + 100, c.A3);
        }
        var dzv = c.V1;
        // The byte at SP+31 is the entry's first byte times 16 plus 32, cut to 8 bits. A value of
        // 3 gives 80, while 14 gives 256, which is stored as 0.
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 4, c.V1, dzv);
        }
        var dzw = c.V1;
        c.V1 = c.V1 + 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 32, c.V1, dzw);
        }
        mem.WriteU8(c.SP + 31, (byte)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
        }
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        mem.WriteU16(c.SP + 22, (ushort)c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(7, c.SP + 22, c.A3);
        }
        c.RA = 2148571616;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // Saved registers are reloaded from the same offsets they were stored at in the prologue,
        // and only then is the 120-byte frame released. The caller therefore gets back the S0, S1,
        // S2 and RA it passed in.
        c.RA = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 116, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 112, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 108, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 104, c.S0);
        }
        var dzx = c.SP;
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 120, c.SP, dzx);
        }
    }
}
