/*
 * Sets up and submits one flipped sprite for the record whose address arrives in A1. A0 is passed
 * on unchanged as the ordering table for GsSortFlipSprite. Two five-byte tables are first copied
 * from fixed addresses into the stack frame. func_80027134 is then called on the record, and a
 * result of -1 ends the routine without drawing. Otherwise func_80028638 gets the record's words
 * at offsets 88 and 92 plus two stack slots, and a sprite block built at SP+16 is drawn if the
 * record's byte at offset 2 is nonzero.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108A34(CpuContext ctx, IMemory mem) { PSMemory ps = (PSMemory)mem;
    var sp = ctx.SP;
    ctx.SP = (uint)(ctx.SP - 104);
    // Each Pgxp.CpuTracking block passes the step before it to PgxpCpu using MIPS register
    // numbers: 29 is SP, 31 is RA and 16-19 are S0-S3. Byte loads and unaligned word loads call
    // Invalidate instead of passing a tracked value.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(unchecked((short)(-104)))), ctx.SP, sp); }
    ps.WriteU32(ctx.SP + 92, ctx.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, ctx.SP + 92, ctx.S3); }
    // S3 keeps the incoming A0 and S0 keeps the incoming A1, because the calls below overwrite
    // both argument registers.
    ctx.S3 = ctx.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, ctx.S3); }
    ps.WriteU32(ctx.SP + 80, ctx.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ctx.SP + 80, ctx.S0); }
    ctx.S0 = ctx.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, ctx.S0); }
    ctx.V0 = 2148532224u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
    ps.WriteU32(ctx.SP + 96, ctx.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ctx.SP + 96, ctx.RA); }
    ps.WriteU32(ctx.SP + 88, ctx.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, ctx.SP + 88, ctx.S2); }
    ps.WriteU32(ctx.SP + 84, ctx.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ctx.SP + 84, ctx.S1); }
    var _v0 = ctx.V0;
    ctx.T5 = (uint)(ctx.V0 + 1792);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, unchecked((short)(1792)), ctx.T5, _v0); }
    // ReadWordLeft and ReadWordRight together load table bytes 0-3 as one word, whatever its
    // alignment, and byte 4 is read on its own. Exactly five bytes reach SP+56..60, and the byte
    // store undoes the sign extension.
    ctx.T2 = ps.ReadWordLeft(ctx.T2, (uint)(ctx.T5 + 3));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    ctx.T2 = ps.ReadWordRight(ctx.T2, (uint)(ctx.T5));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    ctx.T3 = (uint)(sbyte)ps.ReadU8((uint)(ctx.T5 + 4));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    ps.WriteWordLeft((uint)(ctx.SP + 59), ctx.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 59), ctx.T2); }
    ps.WriteWordRight((uint)(ctx.SP + 56), ctx.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 56), ctx.T2); }
    ps.WriteU8((uint)(ctx.SP + 60), (byte)ctx.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 60), ctx.T3); }
    // Same five-byte copy for the second table, which starts 8 bytes further on, into SP+64..68.
    ctx.V0 = 2148532224u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
    var _v01 = ctx.V0;
    ctx.T5 = (uint)(ctx.V0 + 1800);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, unchecked((short)(1800)), ctx.T5, _v01); }
    ctx.T2 = ps.ReadWordLeft(ctx.T2, (uint)(ctx.T5 + 3));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    ctx.T2 = ps.ReadWordRight(ctx.T2, (uint)(ctx.T5));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
    ctx.T3 = (uint)(sbyte)ps.ReadU8((uint)(ctx.T5 + 4));
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
    ps.WriteWordLeft((uint)(ctx.SP + 67), ctx.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 67), ctx.T2); }
    ps.WriteWordRight((uint)(ctx.SP + 64), ctx.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 64), ctx.T2); }
    ps.WriteU8((uint)(ctx.SP + 68), (byte)ctx.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 68), ctx.T3); }
    ctx.A0 = ctx.S0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, ctx.A0); }
    // RA holds the guest return address the callee would see; control actually comes back through
    // the C# call.
    ctx.RA = 2148567708u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
    CastlevaniaChronicles_main.func_80027134(ctx, mem);
    var _sp = ctx.SP;
    ctx.S1 = (uint)(ctx.SP + 56);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)(56)), ctx.S1, _sp); }
    ctx.V1 = unchecked((uint)(-1));
    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
    // func_80027134's result in V0 is compared with -1. On -1 only S2 is set, and execution goes
    // straight to restoring registers, so nothing is drawn.
    if (ctx.V0 == ctx.V1) {
    var _sp1 = ctx.SP;
    ctx.S2 = (uint)(ctx.SP + 64);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, unchecked((short)(64)), ctx.S2, _sp1); }
    }
    else {
    var _sp2 = ctx.SP;
    ctx.S2 = (uint)(ctx.SP + 64);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, unchecked((short)(64)), ctx.S2, _sp2); }
    var _sp3 = ctx.SP;
    // SP+72 and SP+76 are passed as pointers in A2 and A3. The halfwords read back from them later
    // become the bases for the sprite's x and y.
    ctx.A2 = (uint)(ctx.SP + 72);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(72)), ctx.A2, _sp3); }
    ctx.A0 = ps.ReadU32(ctx.S0 + 88);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.S0 + 88, ctx.A0); }
    ctx.A1 = ps.ReadU32(ctx.S0 + 92);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.S0 + 92, ctx.A1); }
    var _sp4 = ctx.SP;
    ctx.A3 = (uint)(ctx.SP + 76);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)(76)), ctx.A3, _sp4); }
    ctx.RA = 2148567744u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
    CastlevaniaChronicles_main.func_80028638(ctx, mem);
    // A zero byte at record offset 2 skips the sprite. A0 is set on both paths, as in the -1 case.
    ctx.V0 = ps.ReadU8(ctx.S0 + 2);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    if (ctx.V0 == 0u) {
    var _sp5 = ctx.SP;
    ctx.A0 = (uint)(ctx.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), ctx.A0, _sp5); }
    }
    else {
    var _sp6 = ctx.SP;
    ctx.A0 = (uint)(ctx.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), ctx.A0, _sp6); }
    ctx.A1 = ctx.S3;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, ctx.A1); }
    ctx.V0 = 30u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
    ctx.V1 = ps.ReadU8(ctx.S0 + 6);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    ctx.T1 = 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, ctx.T1); }
    ps.WriteU16(ctx.SP + 28, (ushort)ctx.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.SP + 28, ctx.V0); }
    ctx.V0 = 496u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
    ps.WriteU16(ctx.SP + 32, (ushort)ctx.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, ctx.SP + 32, ctx.T1); }
    ps.WriteU16(ctx.SP + 34, (ushort)ctx.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.SP + 34, ctx.V0); }
    ps.WriteU16(ctx.SP + 42, (ushort)0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.SP + 42, 0u); }
    ps.WriteU16(ctx.SP + 40, (ushort)0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ctx.SP + 40, 0u); }
    // Builds the attribute word at SP+16: the byte at record offset 6 shifted left by 23, then OR
    // 64. For example, a byte of 1 gives 8388608 | 64 = 8388672.
    var _v12 = ctx.V1;
    ctx.V1 = ctx.V1 << 23;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 23, ctx.V1, _v12); }
    var _v13 = ctx.V1;
    ctx.V1 = ctx.V1 | 64u;
    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)64, ctx.V1, _v13); }
    ps.WriteU32(ctx.SP + 16, ctx.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, ctx.SP + 16, ctx.V1); }
    // The word at record offset 116 indexes both stack tables. S1+index picks the first table's
    // byte, stored unsigned at SP+30, and S2+index picks the second table's byte. Indices 0-4 stay
    // inside each copied table.
    ctx.A3 = ps.ReadU32(ctx.S0 + 116);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, ctx.S0 + 116, ctx.A3); }
    ctx.V1 = 48u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
    var _s1 = ctx.S1;
    var _a3 = ctx.A3;
    ctx.V0 = (uint)(_s1 + _a3);
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 7, ctx.V0, _s1, _a3); }
    ctx.T0 = ps.ReadU8(ctx.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
    // x at SP+20 is the halfword func_80028638 left at SP+72, minus 8, truncated to 16 bits.
    ctx.V0 = ps.ReadU16(ctx.SP + 72);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ctx.SP + 72, ctx.V0); }
    var _s2 = ctx.S2;
    var _a32 = ctx.A3;
    ctx.A3 = (uint)(_s2 + _a32);
    if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 18, 7, ctx.A3, _s2, _a32); }
    ps.WriteU8(ctx.SP + 31, (byte)ctx.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 31), ctx.V1); }
    var _v02 = ctx.V0;
    ctx.V0 = (uint)(ctx.V0 - 8);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-8)), ctx.V0, _v02); }
    ps.WriteU16(ctx.SP + 20, (ushort)ctx.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.SP + 20, ctx.V0); }
    ps.WriteU8(ctx.SP + 30, (byte)ctx.T0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(ctx.SP + 30), ctx.T0); }
    ctx.V0 = ps.ReadU8(ctx.A3);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    ctx.V1 = 15u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
    ps.WriteU16(ctx.SP + 24, (ushort)ctx.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.SP + 24, ctx.V1); }
    ctx.V1 = ps.ReadU16(ctx.SP + 76);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ctx.SP + 76, ctx.V1); }
    ctx.A2 = 13u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, ctx.A2); }
    ps.WriteU16(ctx.SP + 26, (ushort)ctx.T1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, ctx.SP + 26, ctx.T1); }
    // Shifting left and then arithmetically right by 24 sign-extends the second table's byte, so
    // 0xFE becomes -2. y at SP+22 is then the halfword at SP+76 plus that value minus 4, for
    // example 100 + (-2) - 4 = 94.
    var _v14 = ctx.V0;
    ctx.V0 = ctx.V0 << 24;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, ctx.V0, _v14); }
    var _v15 = ctx.V0;
    ctx.V0 = (uint)((int)ctx.V0 >> 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, ctx.V0, _v15); }
    var _v02_1 = ctx.V0;
    ctx.V0 = (uint)(ctx.V0 - 4);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-4)), ctx.V0, _v02_1); }
    var _v1 = ctx.V1;
    var _v03 = ctx.V0;
    ctx.V1 = (uint)(_v1 + _v03);
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, ctx.V1, _v1, _v03); }
    ps.WriteU16(ctx.SP + 22, (ushort)ctx.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.SP + 22, ctx.V1); }
    ctx.RA = 2148567900u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
    // A0 points to the block at SP+16, laid out as a libgs GsSPRITE: attribute, x, y, w 15, h 16,
    // tpage 30, u from the first table, v 48, cx 16, cy 496, mx and my 0. A1 is the caller's
    // original A0 and A2 is priority 13.
    CastlevaniaChronicles_main.GsSortFlipSprite(ctx, mem);
    }
    }
    // All three paths end here. RA and S0-S3 are reloaded from the slots written at entry, and the
    // 104-byte frame is released so SP is back to its entry value.
    ctx.RA = ps.ReadU32(ctx.SP + 96);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 96, ctx.RA); }
    ctx.S3 = ps.ReadU32(ctx.SP + 92);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, ctx.SP + 92, ctx.S3); }
    ctx.S2 = ps.ReadU32(ctx.SP + 88);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ctx.SP + 88, ctx.S2); }
    ctx.S1 = ps.ReadU32(ctx.SP + 84);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 84, ctx.S1); }
    ctx.S0 = ps.ReadU32(ctx.SP + 80);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 80, ctx.S0); }
    var _sp7 = ctx.SP;
    ctx.SP = (uint)(ctx.SP + 104);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(104)), ctx.SP, _sp7); }
    }
}
