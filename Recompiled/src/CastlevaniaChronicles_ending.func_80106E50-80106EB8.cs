/*
 * Two routines that work on the same 180-byte records, passing values through the CpuContext
 * registers and keeping their return address on a 24-byte stack frame. func_80106E50 asks
 * func_80029768 for a slot index and fills in that slot's record, including a 16-bit counter at
 * offset 86 set to 128. func_80106EB8 counts that field down by one per call. On non-zero results
 * it subtracts 2 and 8 from two words in a shared block. When the field reaches zero it calls
 * func_80029498 instead.
 */
#pragma warning disable CS0219, CS0414, CS0612
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using CastlevaniaChronicles_main = Recompiled.CastlevaniaChronicles_main;
namespace Recompiled {
public static partial class CastlevaniaChronicles_ending {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80106E50(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
uint s = c.SP;
c.SP -= 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)-24)), c.SP, s);
    // RA is stored in the frame because the nested call overwrites it; it is reloaded just before
    // returning.
    p.WriteU32(c.SP + 16, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
c.RA = 2148560480u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80029768(c, m);
c.V1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
    uint t;
    uint u;
    // A negative index from func_80029768 means no slot, so the routine returns -1 in V0 without
    // touching memory.
    if (((int)c.V1 >= 0)) {
u = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, u);
    } else {
t = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
c.V0 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L_80106EA8;
    }
// Shifts and adds compute index*180 without a multiply: index 2 gives 2*2+2=6, 6*16-6=90,
// 90*4=360.
uint v = c.V0;
    uint w;
w = c.V1;
c.V0 = v + w;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v, w);
uint x = c.V0;
c.V1 = c.V0 << 4;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, x);
uint y = c.V1;
    uint @as;
@as = c.V0;
c.V1 = y - @as;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, y, @as);
uint by = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, by);
// Record address is (2147876864 - 22456) + index*180.
c.V0 = 2147876864u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint @do = c.V0;
c.V0 = c.V0 - unchecked((uint)22456);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)-22456)), c.V0, @do);
uint id = c.V1;
    uint @in;
@in = c.V0;
c.V1 = id + @in;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, id, @in);
c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU8(c.V1 + 4, unchecked((byte)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);
c.V0 = 15u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU8(c.V1 + 1, unchecked((byte)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
c.V0 = 128u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // On success V0 is left holding 128, the value just stored.
    p.WriteU16(c.V1 + 86, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86, c.V0);
    L_80106EA8:
    c.RA = p.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
uint @is = c.SP;
c.SP += 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, @is);
        return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80106EB8(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
uint s = c.SP;
c.SP -= 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)-24)), c.SP, s);
// The record pointer comes in A1 and is moved to A0, where func_80029498 also receives it.
c.A0 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
    p.WriteU32(c.SP + 16, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
c.V0 = p.ReadU16(c.A0 + 86);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
        uint u;
u = c.V0;
c.V0 = c.V0 - 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((int)-1)), c.V0, u);
    // Only the low 16 bits are stored and tested, so a counter already at 0 wraps to 65535 and
    // counts as non-zero.
    p.WriteU16(c.A0 + 86, unchecked((ushort)c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
uint v = c.V0;
c.V0 = c.V0 & 65535u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, v);
    // Both branches load the same shared base into A1, which func_80029498 receives as its second
    // argument.
    if (c.V0 != 0u) {
c.A1 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    } else {
c.A1 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.RA = 2148560616u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80029498(c, m);
goto L_80106F70;
    }
// On a non-zero count, A0 is reused as the shared base, and the words at offsets 11172 and 11180
// drop by 2 and 8.
c.A0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V0 = p.ReadU32(c.A0 + 11172);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 11172, c.V0);
c.V1 = p.ReadU32(c.A1 + 11180);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 11180, c.V1);
        uint w;
w = c.V0;
c.V0 = c.V0 - 2u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((int)-2)), c.V0, w);
        uint x;
x = c.V1;
c.V1 = c.V1 - 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((int)-8)), c.V1, x);
    p.WriteU32(c.A0 + 11172, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 11172, c.V0);
    p.WriteU32(c.A1 + 11180, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11180, c.V1);
    L_80106F70:
c.RA = p.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
uint y = c.SP;
c.SP += 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, y);
        return;
}
}
}
#pragma warning restore CS0219, CS0414, CS0612
