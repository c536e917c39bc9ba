/*
 * Runs a countdown that steps through a table of byte pairs, and caps one 36-byte record in a
 * table at 0x80120000 - 0x4A30, taking the amount over the cap off later records. It also resets
 * fields of a record passed by address. Each method reads its inputs from the CpuContext fields,
 * writes its results back to them, and reaches memory through the IMemory cast to PSMemory. When
 * Pgxp.CpuTracking is on, each value change is passed to PgxpCpu right after it happens, and byte
 * loads and stores invalidate tracked state instead. func_8010ABBC_stage4 repeats the tail of
 * func_8010AB84 from its 0xC80000 store onward.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
/// <summary>
/// Decrements the 16-bit countdown at 0x80120000 - 0x4AF0 and returns unless it has just gone from
/// 0 to 0xFFFF. When it expires, a cursor moves 2 bytes through a byte-pair table and the countdown
/// is reloaded from the new pair.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010AB04(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;
    c.A1 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    c.V0 = ps.ReadU16(c.A1 - 0x4AF0u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 0x4AF0u, c.V0);
    c.V1 = 0xFFFFFFFFu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    uint _old = c.V0;
    c.V0 -= 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, _old);
    ps.WriteU16(c.A1 - 0x4AF0u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 0x4AF0u, c.V0);
    uint _old2 = c.V0;
    // Shifting left and then arithmetic-shifting right by 16 sign-extends the stored halfword, so
    // a stored 0 that became 0xFFFF equals the -1 in c.V1. For example, 3 becomes 2 and the method
    // returns, while 0 becomes -1 and the next pair is loaded.
    c.V0 <<= 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _old2);
    uint _old3 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _old3);
    if (c.V0 != c.V1)
    {
        // Both paths set c.A0 to the same base, so it also holds 0x80120000 on the early return.
        c.A0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        return;
    }
    c.A0 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    c.V1 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = ps.ReadU16(c.A0 - 0x4AF8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 0x4AF8u, c.V0);
    // The signed 16-bit limit for the cursor is read before the cursor is written back.
    uint _address1 = c.V1 - 0x4AEEu;
    c.V1 = unchecked((uint)(short)ps.ReadU16(_address1));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _address1, c.V1);
    uint _old4 = c.V0;
    c.V0 += 2;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, _old4);
    ps.WriteU16(c.A0 - 0x4AF8u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 0x4AF8u, c.V0);
    uint _old5 = c.V0;
    c.V0 <<= 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _old5);
    uint _old6 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _old6);
    uint _old7 = c.V0;
    uint _bs = c.V1;
    // The cursor wraps: if cursor + 2 is not below the limit, it is stored as 0 instead. With
    // cursor 4 and limit 6, 6 is not below 6, so the pair at offset 0 is used next.
    c.V0 = (int)_old7 < (int)_bs ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _old7, _bs);
    if (c.V0 != 0)
    {
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }
    else
    {
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.A0 - 0x4AF8u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 - 0x4AF8u, 0u);
    }
    // The cursor is reloaded and sign-extended so that the wrapped or advanced value is added to
    // the table pointer read from 0x80120000 - 0x4AF4.
    c.V1 = unchecked((uint)(short)ps.ReadU16(c.A0 - 0x4AF8u));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 0x4AF8u, c.V1);
    uint _address2 = c.V0 - 0x4AF4u;
    c.V0 = ps.ReadU32(_address2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address2, c.V0);
    uint _old8 = c.V0;
    uint _add8 = c.V1;
    c.V0 = _old8 + _add8;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _old8, _add8);
    // The pair's first byte is copied to 0x80120000 - 0x4A40 and its second byte becomes the new
    // countdown. c.A1 still holds the base set at the start.
    c.A0 = ps.ReadU8(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
    c.V1 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    ps.WriteU8(c.V1 - 0x4A40u, (byte)c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A40u, c.A0);
    c.V0 = ps.ReadU8(c.V0 + 1u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    ps.WriteU16(c.A1 - 0x4AF0u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 0x4AF0u, c.V0);
}

/// <summary>
/// Takes a record index in c.A0 and caps the signed halfword at offset 6 of that record at 200. On
/// every path it returns with c.A0 one past the index.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010AB84(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;
    c.V0 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint _old = c.V0;
    c.A2 = c.V0 - 0x4A30u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)-0x4A30, c.A2, _old);
    uint _old2 = c.A0;
    // Computes c.A0 * 36 as (c.A0 << 3) + c.A0 = 9 * c.A0, then << 2. Index 3 gives byte offset
    // 108 from the table base 0x80120000 - 0x4A30.
    c.V0 = c.A0 << 3;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _old2);
    uint _s3 = c.V0;
    uint _s4 = c.A0;
    c.V0 = _s3 + _s4;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _s3, _s4);
    uint _old3 = c.V0;
    c.V0 <<= 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old3);
    uint _s5 = c.V0;
    uint _s6 = c.A2;
    c.A1 = _s5 + _s6;
    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 6, c.A1, _s5, _s6);
    c.V1 = unchecked((uint)(short)ps.ReadU16(c.A1 + 6u));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 6u, c.V1);
    uint _sl7 = c.V1;
    // Values up to 200 need no change, so only 201 and above continue.
    c.V0 = (int)c.V1 < 201 ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)201, c.V0, _sl7);
    if (c.V0 != 0)
    {
        uint _old4 = c.A0;
        c.A0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _old4);
        return;
    }
    uint _old5 = c.A0;
    c.A0 += 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _old5);
    c.V0 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint _old6 = c.V1;
    c.V1 -= 200;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-200, c.V1, _old6);
    // The excess over 200 is stored at 0x80120000 - 0x4A34 and also kept in c.V1 for the steps
    // below.
    ps.WriteU16(c.V0 - 0x4A34u, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4A34u, c.V1);
    // 0xC80000 is 200 << 16, so the word at offset 4 gets 200 in its upper half and 0 in its lower
    // half.
    c.V0 = 0xC80000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    ps.WriteU32(c.A1 + 4u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
    uint _old7 = c.A0;
    // If no record with an index below 12 follows, nothing else is adjusted, but c.A1 still
    // receives the shifted excess before returning.
    c.V0 = (int)c.A0 < 12 ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, _old7);
    if (c.V0 == 0)
    {
        uint _s10 = c.V1;
        c.A1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, _s10);
        return;
    }
    // Example: index 3 with 250 at offset 6 gives an excess of 50 and c.A1 = 0x320000. The loop
    // subtracts that from the word at offset 4 of records 4 through 11, lowering each upper half
    // by 50.
    uint _s14 = c.V1;
    c.A1 = c.V1 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, _s14);
    uint _old10 = c.A0;
    c.V0 = c.A0 << 3;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _old10);
    uint _s15 = c.V0;
    uint _s16 = c.A0;
    c.V0 = _s15 + _s16;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _s15, _s16);
    uint _old11 = c.V0;
    c.V0 <<= 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old11);
    uint _s17 = c.V0;
    uint _s18 = c.A2;
    c.V1 = _s17 + _s18;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, _s17, _s18);
    while (true)
    {
        // Polls pending interrupts once per adjusted record.
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        uint _old12 = c.A0;
        c.A0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _old12);
        uint _old13 = c.V0;
        uint _s19 = c.A1;
        c.V0 = _old13 - _s19;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, _old13, _s19);
        ps.WriteU32(c.V1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
        uint _old14 = c.A0;
        c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, _old14);
        if (c.V0 == 0) break;
        uint _old15 = c.V1;
        c.V1 += 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, _old15);
    }
    // After the loop, c.V1 holds the address of record 12, one past the last adjusted record.
    uint _old16 = c.V1;
    c.V1 += 36;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, _old16);
}

/// <summary>
/// Performs the steps of func_8010AB84 from its 0xC80000 store onward. It expects c.A1 to address
/// the capped record, c.A0 to hold the next index, c.V1 the excess over 200 and c.A2 the table
/// base. It does not write the excess to 0x80120000 - 0x4A34.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010ABBC_stage4(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;
    c.V0 = 0xC80000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    ps.WriteU32(c.A1 + 4u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
    uint _old = c.A0;
    // Uses the same bound as func_8010AB84: indices 12 and above get no adjustment, but c.A1 is
    // still set to c.V1 << 16.
    c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, _old);
    if (c.V0 == 0)
    {
        uint _old2 = c.V1;
        c.A1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, _old2);
        return;
    }
    uint _old3 = c.V1;
    c.A1 = c.V1 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 16, c.A1, _old3);
    uint _old4 = c.A0;
    c.V0 = c.A0 << 3;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _old4);
    uint _s2 = c.V0;
    uint _s3 = c.A0;
    c.V0 = _s2 + _s3;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _s2, _s3);
    uint _old5 = c.V0;
    c.V0 <<= 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old5);
    uint _s4 = c.V0;
    uint _s5 = c.A2;
    c.V1 = _s4 + _s5;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, _s4, _s5);
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = ps.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        uint _old6 = c.A0;
        c.A0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _old6);
        uint _old7 = c.V0;
        uint _s6 = c.A1;
        c.V0 = _old7 - _s6;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, _old7, _s6);
        ps.WriteU32(c.V1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
        uint _old8 = c.A0;
        c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, _old8);
        if (c.V0 == 0) break;
        uint _old9 = c.V1;
        c.V1 += 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, _old9);
    }
    uint _old10 = c.V1;
    c.V1 += 36;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)36, c.V1, _old10);
}

/// <summary>
/// Resets the record whose address is in c.A0. Byte 4 becomes 1, while bytes 0, 2, 3 and 5, the
/// halfword at 84 and the word at 176 become 0. c.V0 is left as 1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010AC04(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;
    c.V0 = 0x1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    ps.WriteU8(c.A0 + 4u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
    ps.WriteU8(c.A0 + 2u, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, 0);
    ps.WriteU16(c.A0 + 84u, (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84u, 0u);
    ps.WriteU8(c.A0 + 5u, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, 0);
    ps.WriteU8(c.A0 + 3u, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, 0);
    ps.WriteU32(c.A0 + 176u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 176u, 0u);
    ps.WriteU8(c.A0, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);
}

/// <summary>
/// Differs from func_8010AC04 by setting byte 2 to 1 and byte 3 to 3, and by leaving the word at
/// offset 176 unchanged. c.V0 is left as 3.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010AC28(CpuContext c, IMemory m)
{
    var ps = (PSMemory)m;
    c.V0 = 0x1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    ps.WriteU8(c.A0 + 4u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
    ps.WriteU8(c.A0 + 2u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
    c.V0 = 0x3u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    ps.WriteU16(c.A0 + 84u, (ushort)0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84u, 0u);
    ps.WriteU8(c.A0 + 5u, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, 0);
    ps.WriteU8(c.A0 + 3u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
    ps.WriteU8(c.A0, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0);
}
}
