/*
 * Fills a stack record at SP+16 with four 8-byte vertex entries, passes it to GsSortPoly, then
 * steps three counters to choose where guest control goes next. Each entry gets halfword
 * coordinates built from S1 and V0, offset by 0 or 32, and two bytes built from the halfword at
 * S3. That halfword is reduced by 49·q, with q taken from a multiply by S4, and then split into
 * 7·t plus a rest, with t taken from a multiply by S5. Both parts are scaled by 32, with 31 added
 * on some entries. After the call, S7 counts to 16, FP to 3 and S6 to 3; the first counter still
 * under its limit picks func_80103488 or func_8010343C, and when none is, the saved registers are
 * restored and the 152-byte frame is released. When Pgxp.CpuTracking is on, each register or
 * memory step is also reported to PgxpCpu.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80103578_stage8( CpuContext c, IMemory m) {
// The cast assumes the memory object passed in is the PSMemory implementation; any other IMemory
// would throw here before anything is written.
PSMemory ram = (PSMemory)m;
    // Keeps each register's old value so the PGXP call after an operation can receive both the
    // source and the result.
    uint prev;
    // Holds the full 64-bit product so LO and HI can be split out exactly as the guest multiply
    // does.
    ulong product;

        // The second halfword of the third and fourth entries is S1 + 32, which is computed into
        // V1 before V0 is overwritten below.
        prev = c.S1;
        c.V1 = (uint)(c.S1 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 32, c.V1, prev);
        // The write uses V0 as it was on entry. The +32 that follows is applied only to the fourth
        // entry's first halfword at SP+48.
        ram.WriteU16(c.SP + 40, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, prev);

        // SP+26 and SP+34 receive the same second halfword, S1, so the first two entries share one
        // row, and the last two share S1 + 32.
        ram.WriteU16(c.SP + 26, (ushort)c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        ram.WriteU16(c.SP + 34, (ushort)c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);

        ram.WriteU16(c.SP + 42, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
        ram.WriteU16(c.SP + 48, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
        ram.WriteU16(c.SP + 50, (ushort)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);

        // Each of the eight reduction blocks below reads the same halfword again because S3 is not
        // advanced until after the last read.
        c.A0 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 0, c.A0);

        // Unsigned 32×32→64 multiply into LO/HI. Only HI is used, so HI >> 4 is the product
        // shifted right by 36 bits, a multiply-high quotient whose divisor depends on the value in
        // S4.
        product = (ulong)c.A0 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);

            // Builds 49·q from shifts and adds: 2q + q = 3q, 3q << 4 = 48q, 48q + q = 49q. For
            // example, q = 1 gives 49, and a read value of 60 then leaves 60 − 49 = 11.
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.A0;
            c.A0 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            prev = c.A0;
            // Masks the rest of value − 49·q to 16 bits, so it stays inside the halfword range if
            // the subtraction went below zero.
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);

        // Second multiply-high stage on the rest r: with h = HI of r·S5, the steps below form t =
        // (((r − h) >> 1) + h) >> 2.
        product = (ulong)c.A0 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, c.A0, c.S5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        c.V0 = (uint)(c.A0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
        // Forms 7t as (t << 3) − t, so A0 − 7t is the part of r left after taking out t sevens.
        // With r = 11 and t = 1 this gives 4.
        c.V0 = (uint)(c.V1 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        c.A0 = (uint)(c.A0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);
        prev = c.A0;
        // The ×32 scaling is applied before the byte store. The (byte) cast keeps only the low 8
        // bits, so a part of 8 or more wraps. With the example, 4 · 32 = 128.
        c.A0 = (uint)(c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
        // First entry's first byte, the reduced part scaled by 32 with no offset.
        ram.WriteU8(c.SP + 28, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.A0);

        // Repeats the 49·q reduction into V1 so the second byte can use the quotient t instead of
        // the rest.
        c.V1 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 0, c.V1);

        product = (ulong)c.V1 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        // Register roles are swapped compared with the previous block, with the quotient in A0 and
        // the value in V1. The arithmetic is the same.
        c.A0 = (uint)(c.T4 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, c.T4);

            c.V0 = (uint)(c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            prev = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, prev);

        product = (ulong)c.V1 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, c.V1, c.S5, false);
        // Here HI goes to V0, so the shift-and-add sequence leaves t itself in V0. It is scaled by
        // 32 instead of being subtracted back out of r.
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        // V0 now holds t. With r = 11 in the example, t = 1, and the byte stored at SP+29 is 1 ·
        // 32 = 32.
        c.V0 = (uint)(c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        // First entry's second byte. Entries are 8 bytes apart, so the byte pairs sit at SP+28/29,
        // 36/37, 44/45 and 52/53.
        ram.WriteU8(c.SP + 29, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);

        // Same reduction as for SP+28. The only difference is the +31 added before the store,
        // giving 4 · 32 + 31 = 159 in the example.
        c.A0 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 0, c.A0);

        product = (ulong)c.A0 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);

            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.A0;
            c.A0 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            prev = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);

        product = (ulong)c.A0 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, c.A0, c.S5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        c.V0 = (uint)(c.A0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
        c.V0 = (uint)(c.V1 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        c.A0 = (uint)(c.A0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)(c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)(c.A0 + 31);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, prev);
        // Second entry's first byte: the reduced part · 32 + 31. It pairs with the unshifted
        // quotient byte written at SP+37.
        ram.WriteU8(c.SP + 36, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.A0);

        // Quotient byte for the second entry, with no +31, so the first two entries share the same
        // second byte as they share S1.
        c.V1 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 0, c.V1);

        product = (ulong)c.V1 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        c.A0 = (uint)(c.T4 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, c.T4);

            c.V0 = (uint)(c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            prev = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, prev);

        product = (ulong)c.V1 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, c.V1, c.S5, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        ram.WriteU8(c.SP + 37, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);

        // Third entry: the first byte has no offset and the second byte gets +31, the reverse of
        // the second entry.
        c.A0 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 0, c.A0);

        product = (ulong)c.A0 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);

            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.A0;
            c.A0 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            prev = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);

        product = (ulong)c.A0 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, c.A0, c.S5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        c.V0 = (uint)(c.A0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
        c.V0 = (uint)(c.V1 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        c.A0 = (uint)(c.A0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)(c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
        ram.WriteU8(c.SP + 44, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.A0);

        // Quotient byte with +31 for the third entry. In the example it is 32 + 31 = 63.
        c.V1 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 0, c.V1);

        product = (ulong)c.V1 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        c.A0 = (uint)(c.T4 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, c.T4);

            c.V0 = (uint)(c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            prev = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, prev);

        product = (ulong)c.V1 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, c.V1, c.S5, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + 31);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, prev);
        ram.WriteU8(c.SP + 45, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);

        // Fourth entry: both bytes get +31, so it pairs the +31 first byte with the +31 second
        // byte, matching coordinates that are both +32.
        c.A0 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 0, c.A0);

        product = (ulong)c.A0 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);

            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.A0;
            c.A0 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            prev = c.A0;
            c.A0 = c.A0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);

        product = (ulong)c.A0 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, c.A0, c.S5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        c.V0 = (uint)(c.A0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
        prev = c.V1;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
        c.V0 = (uint)(c.V1 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.A0;
        c.A0 = (uint)(c.A0 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        prev = c.A0;
        c.A0 = c.A0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)(c.A0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)(c.A0 + 31);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, prev);
        ram.WriteU8(c.SP + 52, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.A0);

        // The last reduction runs in A3 so that A0, A1 and A2 can be loaded with the call
        // arguments while it is in progress.
        c.A3 = ram.ReadU16(c.S3 + 0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 0, c.A3);

        product = (ulong)c.A3 * c.S4;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, c.A3, c.S4, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        prev = c.V1;
        c.V1 = (uint)(c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);

            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.A3;
            c.A3 = c.A3 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, prev, c.V0);
            prev = c.A3;
            c.A3 = c.A3 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 0xFFFF, c.A3, prev);

        product = (ulong)c.A3 * c.S5;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, c.A3, c.S5, false);
        // A2 = 9 is the third argument passed to GsSortPoly.
        c.A2 = (uint)9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        prev = c.S7;
        // S7 is advanced before the call. The check after the call compares the new value, so the
        // branch to func_80103488 is taken on passes 1 through 15 and not when S7 reaches 16,
        // counting from 0.
        c.S7 = (uint)(c.S7 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, prev);
        // A1 is loaded from SP+152, the first word just past this 152-byte frame, and passed
        // unchanged as the second argument.
        c.A1 = ram.ReadU32(c.SP + 152);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 152, c.A1);

        // A0 points at the record that starts at SP+16, which holds all the halfwords and bytes
        // written above.
        c.A0 = (uint)(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        prev = c.S3;
        // Steps the source pointer by 4 bytes so the next pass reads the next halfword. Entries
        // are 4 bytes apart, and only the first halfword of each is read.
        c.S3 = (uint)(c.S3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, prev);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        prev = c.A3;
        c.A3 = (uint)(c.A3 - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, prev, c.V0);
        prev = c.A3;
        c.A3 = (uint)(c.A3 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3);
        prev = c.V0;
        c.V0 = (uint)(c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 << 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)(c.V0 + 31);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, prev);
        // The last field is written before the call, so GsSortPoly receives all four entries
        // filled in.
        ram.WriteU8(c.SP + 53, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);

        // Sets RA to the guest return address before the call, as a jal does, so the callee sees
        // the same register state as on hardware.
        c.RA = (uint)0x80103870;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        // The signed compare follows the guest slti. A value of S7 at or above 16, or one that
        // reads as negative, falls through to the FP step.
        c.V0 = ((int)c.S7 < 16) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 16, c.V0, c.S7);
        // Continues at func_80103488 with the context as it stands. Returning right after keeps
        // this host call from running any more guest code.
        if (c.V0 != 0) { 
            func_80103488(c, m);
            return;
        }
        prev = c.FP;
        // Second counter. It goes up only once S7 has reached its limit, and while it is below 3
        // control moves to func_8010343C.
        c.FP = (uint)(c.FP + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 1, c.FP, prev);
        c.V0 = ((int)c.FP < 3) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, 3, c.V0, c.FP);
        if (c.V0 != 0) { 
            // T1 is set to 0x80060000 on both the FP and S6 paths before func_8010343C is entered,
            // so that block can depend on it either way.
            c.T1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            func_8010343C(c, m);
            return;
        }
        c.T1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        prev = c.S6;
        // Third counter. It goes up only once FP has reached 3, and FP is cleared to 0 on this
        // path before re-entering func_8010343C.
        c.S6 = (uint)(c.S6 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, prev);
        c.V0 = ((int)c.S6 < 3) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 3, c.V0, c.S6);
        if (c.V0 != 0) { 
            c.FP = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            func_8010343C(c, m);
            return;
        }
        // Final exit path, taken once S7, FP and S6 have all reached their limits. FP is cleared
        // here and then reloaded from the frame two lines below.
        c.FP = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        // Reloads RA, FP and S0–S7 from the frame slots SP+112 through SP+148. All loads use the
        // current SP, so they must come before the adjustment.
        c.RA = ram.ReadU32(c.SP + 148);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148, c.RA);
        c.FP = ram.ReadU32(c.SP + 144);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144, c.FP);
        c.S7 = ram.ReadU32(c.SP + 140);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140, c.S7);
        c.S6 = ram.ReadU32(c.SP + 136);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136, c.S6);
        c.S5 = ram.ReadU32(c.SP + 132);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132, c.S5);
        c.S4 = ram.ReadU32(c.SP + 128);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128, c.S4);
        c.S3 = ram.ReadU32(c.SP + 124);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124, c.S3);
        c.S2 = ram.ReadU32(c.SP + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120, c.S2);
        c.S1 = ram.ReadU32(c.SP + 116);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116, c.S1);
        c.S0 = ram.ReadU32(c.SP + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112, c.S0);
        // Releases the 152-byte frame last, putting SP back to the value the caller expects.
        prev = c.SP;
        c.SP = c.SP + 152;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, prev);
    return;
}
    }
}
