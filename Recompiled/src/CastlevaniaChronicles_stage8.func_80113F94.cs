/*
 * Draws two sprites and a 2x2 grid of textured 32-pixel quads around an anchor point, tinted grey
 * or orange by a global halfword flag. The single method is a recompiled MIPS routine that keeps
 * its state in CpuContext registers and a 176-byte stack frame in emulated memory. It hands the
 * filled records to GsSortFastSprite and GsSortPoly with the caller's A0 value and priority 9. The
 * anchor comes from func_80028638, which gets two words of the object passed in A1. A distance
 * test picks one of three variants for the first sprite and stores the choice back into that
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;
#pragma warning disable CS8981
using l32 = System.UInt32;
using s32 = System.Int32;
using u32 = System.UInt32;
using l16 = System.UInt16;
using s16 = System.Int16;
using u16 = System.UInt16;
using s8 = System.SByte;
using u8 = System.Byte;
using f32 = System.Single;
using f64 = System.Double;
using b8 = System.Boolean;

public static unsafe partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Inputs arrive in registers: A0 is passed unchanged as the second argument of every sort
    /// call, and A1 points to an object whose words at offsets 88 and 92 go to func_80028638 and
    /// whose halfword at 84 receives the chosen variant index 0, 1 or 2. S0 to S7 and RA are saved
    /// on entry and restored before SP is released. Every sprite and quad record is built on the
    /// stack and passed by its guest address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80113F94(CpuContext c, IMemory m) {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation makes it
        // throw InvalidCastException before any register changes.
        var e = (PSMemory)m;
        // Frame layout: SP+16..39 holds the sprite record, SP+56..82 four copied 3-byte tables,
        // SP+88..127 the quad record, SP+128 and SP+132 the anchor halfwords, and SP+136..168 the
        // saved registers.
        l32 p = c.SP;
        c.SP = c.SP - 176;
        // Each PgxpCpu call repeats the step just emulated for the precision tracker and names
        // MIPS registers by number (2 and 3 are V0 and V1, 4 to 7 are A0 to A3, 16 to 23 are S0 to
        // S7, 29 is SP, 31 is RA). These calls only run when Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -176, c.SP, p); }
        // S7 and S0 are saved before they take A0 and A1. The calls below may clobber argument
        // registers, so the sort target stays in S7 for the whole routine, and the object pointer
        // stays in S0 until S0 is reused as the constant 64.
        e.WriteU32(c.SP + 164, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 164, c.S7); }
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
        e.WriteU32(c.SP + 136, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 136, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // RA and the other S registers go to fixed slots that the restore block at the end reads
        // back; a save offset and its restore offset must always change together.
        e.WriteU32(c.SP + 168, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 168, c.RA); }
        e.WriteU32(c.SP + 160, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 160, c.S6); }
        e.WriteU32(c.SP + 156, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 156, c.S5); }
        e.WriteU32(c.SP + 152, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 152, c.S4); }
        e.WriteU32(c.SP + 148, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 148, c.S3); }
        e.WriteU32(c.SP + 144, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 144, c.S2); }
        e.WriteU32(c.SP + 140, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 140, c.S1); }
        // Locals such as s, u and v hold an operand's value from before its register is
        // overwritten, so the PgxpCpu call can be given both the inputs and the result of the
        // step.
        u32 s = c.V0;
        // The four blocks from here add 4440, 4444, 4448 and 4452 to one high address, which gives
        // four 3-byte tables spaced 4 bytes apart. Each table holds one value per variant.
        c.T3 = c.V0 + 4440;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 4440, c.T3, s); }
        // Each byte is loaded sign-extended and stored back as a byte, so the stack copy matches
        // the table bit for bit. The lookups later use ReadU8, so entries act as 0..255. The copy
        // at SP+56 supplies the first sprite's u coordinate.
        c.T0 = (u32)(s8)(e.ReadU8(c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (u32)(s8)(e.ReadU8(c.T3 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (u32)(s8)(e.ReadU8(c.T3 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        e.WriteU8(c.SP + 56, (u8)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 56, c.T0); }
        e.WriteU8(c.SP + 57, (u8)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 57, c.T1); }
        e.WriteU8(c.SP + 58, (u8)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 58, c.T2); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        u32 u = c.V0;
        c.T3 = c.V0 + 4444;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 4444, c.T3, u); }
        // The second table is copied to SP+64..66. Its entry minus 98, added to the anchor y,
        // gives the first sprite's y.
        c.T0 = (u32)(s8)(e.ReadU8(c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (u32)(s8)(e.ReadU8(c.T3 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (u32)(s8)(e.ReadU8(c.T3 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        e.WriteU8(c.SP + 64, (u8)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 64, c.T0); }
        e.WriteU8(c.SP + 65, (u8)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 65, c.T1); }
        e.WriteU8(c.SP + 66, (u8)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 66, c.T2); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        u32 v = c.V0;
        c.T3 = c.V0 + 4448;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 4448, c.T3, v); }
        // The third table is copied to SP+72..74, and its entry becomes the first sprite's width.
        c.T0 = (u32)(s8)(e.ReadU8(c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (u32)(s8)(e.ReadU8(c.T3 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (u32)(s8)(e.ReadU8(c.T3 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        e.WriteU8(c.SP + 72, (u8)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 72, c.T0); }
        e.WriteU8(c.SP + 73, (u8)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 73, c.T1); }
        e.WriteU8(c.SP + 74, (u8)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 74, c.T2); }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The flag halfword is read here but tested only after the fourth table copy, which leaves
        // V1 untouched. Zero selects the tint 128,128,128; any other value selects 151,103,64. The
        // quads read the same address again, so both parts share the tint.
        c.V1 = e.ReadU16(c.V0 - 27876);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 27876, c.V1); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        u32 x = c.V0;
        c.T3 = c.V0 + 4452;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 4452, c.T3, x); }
        // The fourth table is copied to SP+80..82, and its entry becomes the first sprite's
        // height.
        c.T0 = (u32)(s8)(e.ReadU8(c.T3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = (u32)(s8)(e.ReadU8(c.T3 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = (u32)(s8)(e.ReadU8(c.T3 + 2));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        e.WriteU8(c.SP + 80, (u8)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 80, c.T0); }
        e.WriteU8(c.SP + 81, (u8)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 81, c.T1); }
        e.WriteU8(c.SP + 82, (u8)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 82, c.T2); }
        // The record at SP+16 follows the GsSPRITE layout that GsSortFastSprite reads: the
        // attribute word at +0 (0 on both paths), x and y at +4 and +6, width and height at +8 and
        // +10, tpage at +12, u and v at +14 and +15, clut x and y at +16 and +18, and r, g, b at
        // +20..22.
        if (c.V1 == 0) {
            e.WriteU32(c.SP + 16, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0u); }
            c.V0 = 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 36, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); }
            e.WriteU8(c.SP + 37, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
        } else {
            e.WriteU32(c.SP + 16, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0u); }
            c.V0 = 151u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 36, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); }
            c.V0 = 103u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 37, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // Blue is written after the branch from V0, which holds 128 on the grey path and 64 on the
        // tinted path.
        e.WriteU8(c.SP + 38, (u8)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 38, c.V0); }
        u32 y = c.SP;
        // A2 and A3 carry the addresses of the halfword slots at SP+128 and SP+132. After the call
        // the code reads these slots as the anchor x and y for both sprites and all four quads.
        c.A2 = c.SP + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 128, c.A2, y); }
        c.V0 = 27u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Tpage 27 and clut coordinates 48,487 are written once here. Nothing changes them before
        // either GsSortFastSprite call, so both sprites use them.
        e.WriteU16(c.SP + 28, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
        c.V0 = 487u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        // The object's words at offsets 88 and 92 become the first two arguments. The word at 88
        // is read again after the call for the distance test.
        c.A0 = e.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
        c.A1 = e.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
        u32 @as = c.SP;
        c.A3 = c.SP + 132;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 132, c.A3, @as); }
        // RA is loaded with a guest return address before each call, so a callee that saves or
        // inspects RA sees the value the guest code would. The C# call itself returns normally.
        c.RA = 2148614312;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80028638(c, m);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Distance test: V0 = global word minus the object's word at offset 88, made absolute,
        // then shifted right by 8. For example, 30000 and 20000 give 10000, and 10000 >> 8 = 39.
        var address1 = c.V0 - 22520;
        c.V0 = e.ReadU32(address1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
        c.V1 = e.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 88, c.V1); }
        u32 by = c.V0;
        u32 @do = c.V1;
        c.V0 = by - @do;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, by, @do); }
        // Negation makes every negative difference positive except int.MinValue, whose negation is
        // itself. Only that value goes on to the else branch below.
        if ((s32)(c.V0) < 0) {
            u32 id = 0u;
            u32 @if = c.V0;
            c.V0 = id - @if;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, id, @if); }
        }
        if ((s32)(c.V0) >= 0) {
            u32 @in = c.V0;
            c.V1 = (u32)(((s32)c.V0) >> (s32)(8 & 0x1F));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 8, c.V1, @in); }
        } else {
            u32 @is = c.V0;
            c.V1 = (u32)(((s32)c.V0) >> (s32)(8 & 0x1F));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 8, c.V1, @is); }
            u32 on = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, on); }
            u32 @or = c.V0;
            c.V1 = (u32)(((s32)c.V0) >> (s32)(8 & 0x1F));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 8, c.V1, @or); }
        }
        u32 @add = c.V1;
        // Bands of the shifted distance: below 32 stores index 0, 32..63 stores 1, and 64 or more
        // stores 2, all into the object's halfword at offset 84. The worked value 39 therefore
        // stores 1. Each table lookup below reads the index back from that field.
        c.V0 = (u32)((s32)c.V1 < 32 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 32, c.V0, @add); }
        if (c.V0 == 0) {
            u32 @and = c.V1;
            c.V0 = (u32)((s32)c.V1 < 64 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 64, c.V0, @and); }
            if (c.V0 != 0) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            e.WriteU16(c.S0 + 84, (u16)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 84, c.V0); }
        } else {
            u32 cpu = c.V1;
            c.V0 = (u32)((s32)c.V1 < 64 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 64, c.V0, cpu); }
            e.WriteU16(c.S0 + 84, (u16)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 84, 0u); }
        }
        // SP plus the index 0..2 selects one byte in each copied table. Index 1 reads SP+57 for u,
        // SP+65 for the y offset, SP+73 for width and SP+81 for height.
        c.V0 = e.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        u32 dzi = c.SP;
        u32 dzj = c.V0;
        c.V0 = dzi + dzj;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, dzi, dzj); }
        c.V1 = e.ReadU8(c.V0 + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // The anchor halfwords are read zero-extended, but only the low 16 bits of x-48 and of the
        // computed y are stored, so the results match a signed read.
        c.V0 = e.ReadU16(c.SP + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 128, c.V0); }
        // The first sprite uses v = 0, u from the first table and x = anchor x - 48.
        e.WriteU8(c.SP + 31, (u8)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, 0u); }
        u32 dzk = c.V0;
        c.V0 = c.V0 - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, dzk); }
        e.WriteU16(c.SP + 20, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        e.WriteU8(c.SP + 30, (u8)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        u32 dzl = c.SP;
        u32 dzm = c.V0;
        c.V0 = dzl + dzm;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, dzl, dzm); }
        // y = anchor y + (table byte - 98). For example, a byte of 90 with anchor y 120 gives 112,
        // and a byte below 98 places the sprite above the anchor.
        c.V0 = e.ReadU8(c.V0 + 64);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = e.ReadU16(c.SP + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 132, c.V1); }
        u32 dzn = c.V0;
        c.V0 = c.V0 - 98u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -98, c.V0, dzn); }
        u32 dzo = c.V1;
        u32 dzp = c.V0;
        c.V1 = dzo + dzp;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, dzo, dzp); }
        e.WriteU16(c.SP + 22, (u16)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        u32 dzq = c.SP;
        u32 dzr = c.V0;
        c.V0 = dzq + dzr;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, dzq, dzr); }
        c.V0 = e.ReadU8(c.V0 + 72);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        u32 dzs = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, dzs); }
        e.WriteU16(c.SP + 24, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
        c.V0 = e.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
        u32 dzt = c.SP;
        u32 dzu = c.V0;
        c.V0 = dzt + dzu;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, dzt, dzu); }
        // Height comes from the fourth table. A0, A1 and A2 already hold the sprite address, the
        // caller's A0 value and priority 9 for GsSortFastSprite.
        c.V0 = e.ReadU8(c.V0 + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A2 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        e.WriteU16(c.SP + 26, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        c.RA = 2148614516;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The same record at SP+16 is sorted twice. Fields that are not rewritten between the two
        // calls (attribute, tpage, clut and tint) carry over to the second sprite.
        GsSortFastSprite(c, m);
        // The argument registers are set again because the first call may change them. The second
        // sprite has a fixed size of 64 by 32 and a texture origin of u 0, v 32. It sits at anchor
        // x - 48 and anchor y - 32, whatever variant was chosen.
        u32 dzv = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, dzv); }
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
        c.A2 = 9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V0 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 31, (u8)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
        c.V0 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 26, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        c.V0 = e.ReadU16(c.SP + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 128, c.V0); }
        c.V1 = e.ReadU16(c.SP + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 132, c.V1); }
        // From here S0 no longer holds the object pointer. It carries 64 as the second sprite's
        // width and, on the tinted path, as the quads' blue value.
        c.S0 = 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        e.WriteU8(c.SP + 30, (u8)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, 0u); }
        e.WriteU16(c.SP + 24, (u16)c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 24, c.S0); }
        u32 dzw = c.V0;
        c.V0 = c.V0 - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, dzw); }
        u32 dzx = c.V1;
        c.V1 = c.V1 - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, dzx); }
        e.WriteU16(c.SP + 20, (u16)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        e.WriteU16(c.SP + 22, (u16)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148614584;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        GsSortFastSprite(c, m);
        u32 dzy = c.SP;
        // SetPolyFT4 prepares the POLY_FT4 record at SP+88: tag at +0, r, g, b at +4..6, then x,
        // y, u, v per vertex, with clut at +14 and tpage at +22. The loop rewrites only vertices,
        // texture coordinates, clut and tpage, so the tint set next holds for all four quads.
        c.A0 = c.SP + 88;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 88, c.A0, dzy); }
        c.RA = 2148614592;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetPolyFT4(c, m);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var address2 = c.V0 - 27876;
        c.V0 = e.ReadU16(address2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
        // This reads the same flag as the sprites. Zero gives 128,128,128; otherwise the tint is
        // 151,103,64, with blue taken from S0.
        if (c.V0 == 0) {
            c.V0 = 151u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 92, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 92, c.V0); }
            e.WriteU8(c.SP + 93, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 93, c.V0); }
            e.WriteU8(c.SP + 94, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 94, c.V0); }
        } else {
            c.V0 = 151u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 92, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 92, c.V0); }
            c.V0 = 103u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.SP + 93, (u8)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 93, c.V0); }
            e.WriteU8(c.SP + 94, (u8)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 94, c.S0); }
        }
        // Loop state: S5 counts rows 0..1 and S6 holds the row's y offset, starting at -64.
        // Inside, S4 counts columns 0..1 and S3 holds the column's x offset, starting at -112.
        // Together they place four 32x32 quads from anchor x-112 to x-48 and from anchor y-64 to
        // the anchor y.
        c.S5 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
        // S1 and S2 are reciprocal multipliers. The high word of t*S1 shifted right by 4 equals
        // t/49 for any 16-bit t. The sequence with S2 (take the high word, subtract it, halve, add
        // it back, shift by 2) equals t/7. The loop uses them to split a tile number into a block
        // and a cell.
        c.S1 = 1402404864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
        u32 dzz = c.S1;
        c.S1 = c.S1 | 33437;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, 33437, c.S1, dzz); }
        c.S2 = 613548032u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
        u32 eaa = c.S2;
        c.S2 = c.S2 | 18725;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(18, 18, 18725, c.S2, eaa); }
        // The constant is -64 as an unsigned value; the outer loop adds 32 to it after the first
        // row.
        c.S6 = 4294967232u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
        while (true) {
            // Interrupts.Poll runs at the top of every outer and inner pass, so interrupt
            // processing is checked once per quad and once per row.
            Interrupts.Poll(c, m);
            // Row start: S0 = fixed base + (row+3)*512, so row 0 reads at base+1536 and row 1 at
            // base+2048. Each column advances S0 by 4 bytes, and the halfword there is the tile
            // number t that sets the quad's texture cell, tpage and clut.
            c.V1 = 2149056512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            u32 eab = c.V1;
            c.V1 = c.V1 | 23490;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 23490, c.V1, eab); }
            u32 eac = c.S5;
            c.V0 = c.S5 + 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 21, 3, c.V0, eac); }
            u32 ead = c.V0;
            c.V0 = c.V0 << 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 9, c.V0, ead); }
            u32 eae = c.V0;
            u32 eaf = c.V1;
            c.S0 = eae + eaf;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 3, c.S0, eae, eaf); }
            c.S4 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
            c.S3 = 4294967184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            do {
                Interrupts.Poll(c, m);
                // Vertex positions: x0 = anchor x + S3 and y0 = anchor y + S6; x1 = x0+32 with y1
                // = y0; x2 = x0 with y2 = y0+32; x3 = x0+32 with y3 = y0+32. For example, anchor
                // (200,150) on the first pass gives a quad from (88,86) to (120,118).
                c.V1 = e.ReadU16(c.SP + 128);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 128, c.V1); }
                c.V0 = e.ReadU16(c.SP + 132);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 132, c.V0); }
                u32 eag = c.V1;
                u32 eah = c.S3;
                c.V1 = eag + eah;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 19, c.V1, eag, eah); }
                u32 eai = c.V0;
                u32 eaj = c.S6;
                c.V0 = eai + eaj;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, eai, eaj); }
                u32 eak = c.V1;
                c.A0 = c.V1 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, 32, c.A0, eak); }
                e.WriteU16(c.SP + 98, (u16)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 98, c.V0); }
                e.WriteU16(c.SP + 106, (u16)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 106, c.V0); }
                u32 eal = c.V0;
                c.V0 = c.V0 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, eal); }
                e.WriteU16(c.SP + 96, (u16)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 96, c.V1); }
                e.WriteU16(c.SP + 104, (u16)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 104, c.A0); }
                e.WriteU16(c.SP + 112, (u16)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 112, c.V1); }
                e.WriteU16(c.SP + 114, (u16)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 114, c.V0); }
                e.WriteU16(c.SP + 120, (u16)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 120, c.A0); }
                e.WriteU16(c.SP + 122, (u16)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 122, c.V0); }
                // u0 = ((t mod 49) mod 7) * 32. The quotient q = t/49 is rebuilt as 49*q through
                // (q*2 + q) << 4, plus q, and subtracted from t. The same is done with 7 through
                // (q << 3) - q. For example, t = 100 gives 100 mod 49 = 2, 2 mod 7 = 2, so u0 =
                // 64.
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                u32 eam = c.A0;
                u32 ean = c.S1;
                // Only HI is used, and it holds the top 32 bits of the unsigned 64-bit product.
                // Because t is 16-bit, the product never needs more than 48 bits.
                ulong eao = (ulong)eam * (ulong)ean;
                c.LO = (u32)eao;
                c.HI = (u32)(eao >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, eam, ean, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 eap = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, eap); }
                u32 eaq = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, eaq); }
                u32 ear = c.V0;
                u32 eas = c.V1;
                c.V0 = ear + eas;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ear, eas); }
                u32 eat = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, eat); }
                u32 eau = c.V0;
                u32 eav = c.V1;
                c.V0 = eau + eav;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eau, eav); }
                u32 eaw = c.A0;
                u32 eax = c.V0;
                c.A0 = eaw - eax;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, eaw, eax); }
                u32 eay = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, eay); }
                u32 eaz = c.A0;
                u32 eba = c.S2;
                ulong ebb = (ulong)eaz * (ulong)eba;
                c.LO = (u32)ebb;
                c.HI = (u32)(ebb >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, eaz, eba, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 ebc = c.A0;
                u32 ebd = c.V1;
                c.V0 = ebc - ebd;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, ebc, ebd); }
                u32 ebe = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, ebe); }
                u32 ebf = c.V1;
                u32 ebg = c.V0;
                c.V1 = ebf + ebg;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ebf, ebg); }
                u32 ebh = c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, ebh); }
                u32 ebi = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, ebi); }
                u32 ebj = c.V0;
                u32 ebk = c.V1;
                c.V0 = ebj - ebk;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, ebj, ebk); }
                u32 ebl = c.A0;
                u32 ebm = c.V0;
                c.A0 = ebl - ebm;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, ebl, ebm); }
                u32 ebn = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, ebn); }
                u32 ebo = c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, ebo); }
                e.WriteU8(c.SP + 100, (u8)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 100, c.A0); }
                // v0 = ((t mod 49) / 7) * 32, the row of the cell in a 7 by 7 grid of 32-pixel
                // cells. For t = 100 the row is 0, so v0 = 0. For t = 60, 60 mod 49 = 11, which
                // gives column 4 and row 1, so u0 = 128 and v0 = 32.
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                u32 ebp = c.V1;
                u32 ebq = c.S1;
                ulong ebr = (ulong)ebp * (ulong)ebq;
                c.LO = (u32)ebr;
                c.HI = (u32)(ebr >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 17, c.HI, c.LO, ebp, ebq, false); }
                c.T4 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
                u32 ebs = c.T4;
                c.A0 = c.T4 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, ebs); }
                u32 ebt = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, ebt); }
                u32 ebu = c.V0;
                u32 ebv = c.A0;
                c.V0 = ebu + ebv;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ebu, ebv); }
                u32 ebw = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, ebw); }
                u32 ebx = c.V0;
                u32 eby = c.A0;
                c.V0 = ebx + eby;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ebx, eby); }
                u32 ebz = c.V1;
                u32 eca = c.V0;
                c.V1 = ebz - eca;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ebz, eca); }
                u32 ecb = c.V1;
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, ecb); }
                u32 ecc = c.V1;
                u32 ecd = c.S2;
                ulong ece = (ulong)ecc * (ulong)ecd;
                c.LO = (u32)ece;
                c.HI = (u32)(ece >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, ecc, ecd, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                u32 ecf = c.V1;
                u32 ecg = c.V0;
                c.V1 = ecf - ecg;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ecf, ecg); }
                u32 ech = c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, ech); }
                u32 eci = c.V0;
                u32 ecj = c.V1;
                c.V0 = eci + ecj;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eci, ecj); }
                u32 eck = c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, eck); }
                u32 ecl = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, ecl); }
                u32 ecm = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, ecm); }
                e.WriteU8(c.SP + 101, (u8)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 101, c.V0); }
                // Column and row are worked out again from a fresh read of t for each remaining
                // vertex. u1 = column*32 + 32 here, and the +32 moves to the right edge of the
                // cell.
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                u32 ecn = c.A0;
                u32 eco = c.S1;
                ulong ecp = (ulong)ecn * (ulong)eco;
                c.LO = (u32)ecp;
                c.HI = (u32)(ecp >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, ecn, eco, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 ecq = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, ecq); }
                u32 ecr = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, ecr); }
                u32 ecs = c.V0;
                u32 ect = c.V1;
                c.V0 = ecs + ect;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ecs, ect); }
                u32 ecu = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, ecu); }
                u32 ecv = c.V0;
                u32 ecw = c.V1;
                c.V0 = ecv + ecw;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ecv, ecw); }
                u32 ecx = c.A0;
                u32 ecy = c.V0;
                c.A0 = ecx - ecy;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, ecx, ecy); }
                u32 ecz = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, ecz); }
                u32 eda = c.A0;
                u32 edb = c.S2;
                ulong edc = (ulong)eda * (ulong)edb;
                c.LO = (u32)edc;
                c.HI = (u32)(edc >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, eda, edb, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 edd = c.A0;
                u32 ede = c.V1;
                c.V0 = edd - ede;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, edd, ede); }
                u32 edf = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, edf); }
                u32 edg = c.V1;
                u32 edh = c.V0;
                c.V1 = edg + edh;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, edg, edh); }
                u32 edi = c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, edi); }
                u32 edj = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, edj); }
                u32 edk = c.V0;
                u32 edl = c.V1;
                c.V0 = edk - edl;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, edk, edl); }
                u32 edm = c.A0;
                u32 edn = c.V0;
                c.A0 = edm - edn;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, edm, edn); }
                u32 edo = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, edo); }
                u32 edp = c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, edp); }
                u32 edq = c.A0;
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 32, c.A0, edq); }
                e.WriteU8(c.SP + 108, (u8)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 108, c.A0); }
                // v1 uses the row without +32, the same as v0, so vertices 0 and 1 form the top
                // edge of the cell.
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                u32 edr = c.V1;
                u32 eds = c.S1;
                ulong edt = (ulong)edr * (ulong)eds;
                c.LO = (u32)edt;
                c.HI = (u32)(edt >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 17, c.HI, c.LO, edr, eds, false); }
                c.T4 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
                u32 edu = c.T4;
                c.A0 = c.T4 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, edu); }
                u32 edv = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, edv); }
                u32 edw = c.V0;
                u32 edx = c.A0;
                c.V0 = edw + edx;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, edw, edx); }
                u32 edy = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, edy); }
                u32 edz = c.V0;
                u32 eea = c.A0;
                c.V0 = edz + eea;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, edz, eea); }
                u32 eeb = c.V1;
                u32 eec = c.V0;
                c.V1 = eeb - eec;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, eeb, eec); }
                u32 eed = c.V1;
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, eed); }
                u32 eee = c.V1;
                u32 eef = c.S2;
                ulong eeg = (ulong)eee * (ulong)eef;
                c.LO = (u32)eeg;
                c.HI = (u32)(eeg >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, eee, eef, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                u32 eeh = c.V1;
                u32 eei = c.V0;
                c.V1 = eeh - eei;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, eeh, eei); }
                u32 eej = c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, eej); }
                u32 eek = c.V0;
                u32 eel = c.V1;
                c.V0 = eek + eel;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eek, eel); }
                u32 eem = c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, eem); }
                u32 een = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, een); }
                u32 eeo = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eeo); }
                e.WriteU8(c.SP + 109, (u8)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 109, c.V0); }
                // u2 is the column without +32, the same as u0, so vertices 0 and 2 form the left
                // edge.
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                u32 eep = c.A0;
                u32 eeq = c.S1;
                ulong eer = (ulong)eep * (ulong)eeq;
                c.LO = (u32)eer;
                c.HI = (u32)(eer >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, eep, eeq, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 ees = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, ees); }
                u32 eet = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, eet); }
                u32 eeu = c.V0;
                u32 eev = c.V1;
                c.V0 = eeu + eev;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eeu, eev); }
                u32 eew = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, eew); }
                u32 eex = c.V0;
                u32 eey = c.V1;
                c.V0 = eex + eey;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eex, eey); }
                u32 eez = c.A0;
                u32 efa = c.V0;
                c.A0 = eez - efa;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, eez, efa); }
                u32 efb = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, efb); }
                u32 efc = c.A0;
                u32 efd = c.S2;
                ulong efe = (ulong)efc * (ulong)efd;
                c.LO = (u32)efe;
                c.HI = (u32)(efe >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, efc, efd, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 eff = c.A0;
                u32 efg = c.V1;
                c.V0 = eff - efg;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, eff, efg); }
                u32 efh = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, efh); }
                u32 efi = c.V1;
                u32 efj = c.V0;
                c.V1 = efi + efj;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, efi, efj); }
                u32 efk = c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, efk); }
                u32 efl = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, efl); }
                u32 efm = c.V0;
                u32 efn = c.V1;
                c.V0 = efm - efn;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, efm, efn); }
                u32 efo = c.A0;
                u32 efp = c.V0;
                c.A0 = efo - efp;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, efo, efp); }
                u32 efq = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, efq); }
                u32 efr = c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, efr); }
                e.WriteU8(c.SP + 116, (u8)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 116, c.A0); }
                // v2 adds 32, the bottom edge of the cell. The largest row or column, 6, gives 192
                // + 32 = 224, so every coordinate fits in a byte.
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                u32 efs = c.V1;
                u32 eft = c.S1;
                ulong efu = (ulong)efs * (ulong)eft;
                c.LO = (u32)efu;
                c.HI = (u32)(efu >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 17, c.HI, c.LO, efs, eft, false); }
                c.T4 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
                u32 efv = c.T4;
                c.A0 = c.T4 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, efv); }
                u32 efw = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, efw); }
                u32 efx = c.V0;
                u32 efy = c.A0;
                c.V0 = efx + efy;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, efx, efy); }
                u32 efz = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, efz); }
                u32 ega = c.V0;
                u32 egb = c.A0;
                c.V0 = ega + egb;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ega, egb); }
                u32 egc = c.V1;
                u32 egd = c.V0;
                c.V1 = egc - egd;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, egc, egd); }
                u32 ege = c.V1;
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, ege); }
                u32 egf = c.V1;
                u32 egg = c.S2;
                ulong egh = (ulong)egf * (ulong)egg;
                c.LO = (u32)egh;
                c.HI = (u32)(egh >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, egf, egg, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                u32 egi = c.V1;
                u32 egj = c.V0;
                c.V1 = egi - egj;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, egi, egj); }
                u32 egk = c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, egk); }
                u32 egl = c.V0;
                u32 egm = c.V1;
                c.V0 = egl + egm;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, egl, egm); }
                u32 egn = c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, egn); }
                u32 ego = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, ego); }
                u32 egp = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, egp); }
                u32 egq = c.V0;
                c.V0 = c.V0 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, egq); }
                e.WriteU8(c.SP + 117, (u8)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 117, c.V0); }
                // u3 and v3 both add 32, so vertex 3 is the bottom-right corner of the cell.
                c.A0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0, c.A0); }
                u32 egr = c.A0;
                u32 egs = c.S1;
                ulong egt = (ulong)egr * (ulong)egs;
                c.LO = (u32)egt;
                c.HI = (u32)(egt >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, egr, egs, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 egu = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, egu); }
                u32 egv = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, egv); }
                u32 egw = c.V0;
                u32 egx = c.V1;
                c.V0 = egw + egx;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, egw, egx); }
                u32 egy = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, egy); }
                u32 egz = c.V0;
                u32 eha = c.V1;
                c.V0 = egz + eha;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, egz, eha); }
                u32 ehb = c.A0;
                u32 ehc = c.V0;
                c.A0 = ehb - ehc;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, ehb, ehc); }
                u32 ehd = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, ehd); }
                u32 ehe = c.A0;
                u32 ehf = c.S2;
                ulong ehg = (ulong)ehe * (ulong)ehf;
                c.LO = (u32)ehg;
                c.HI = (u32)(ehg >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, ehe, ehf, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 ehh = c.A0;
                u32 ehi = c.V1;
                c.V0 = ehh - ehi;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, ehh, ehi); }
                u32 ehj = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, ehj); }
                u32 ehk = c.V1;
                u32 ehl = c.V0;
                c.V1 = ehk + ehl;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ehk, ehl); }
                u32 ehm = c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, ehm); }
                u32 ehn = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, ehn); }
                u32 eho = c.V0;
                u32 ehp = c.V1;
                c.V0 = eho - ehp;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, eho, ehp); }
                u32 ehq = c.A0;
                u32 ehr = c.V0;
                c.A0 = ehq - ehr;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, ehq, ehr); }
                u32 ehs = c.A0;
                c.A0 = c.A0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 65535, c.A0, ehs); }
                u32 eht = c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, eht); }
                u32 ehu = c.A0;
                c.A0 = c.A0 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 32, c.A0, ehu); }
                e.WriteU8(c.SP + 124, (u8)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 124, c.A0); }
                c.V1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                u32 ehv = c.V1;
                u32 ehw = c.S1;
                ulong ehx = (ulong)ehv * (ulong)ehw;
                c.LO = (u32)ehx;
                c.HI = (u32)(ehx >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 17, c.HI, c.LO, ehv, ehw, false); }
                c.T4 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); }
                u32 ehy = c.T4;
                c.A0 = c.T4 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 12, 4, c.A0, ehy); }
                u32 ehz = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, ehz); }
                u32 eia = c.V0;
                u32 eib = c.A0;
                c.V0 = eia + eib;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, eia, eib); }
                u32 eic = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, eic); }
                u32 eid = c.V0;
                u32 eie = c.A0;
                c.V0 = eid + eie;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, eid, eie); }
                u32 eif = c.V1;
                u32 eig = c.V0;
                c.V1 = eif - eig;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, eif, eig); }
                u32 eih = c.V1;
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, eih); }
                u32 eii = c.V1;
                u32 eij = c.S2;
                ulong eik = (ulong)eii * (ulong)eij;
                c.LO = (u32)eik;
                c.HI = (u32)(eik >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 18, c.HI, c.LO, eii, eij, false); }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }
                u32 eil = c.V1;
                u32 eim = c.V0;
                c.V1 = eil - eim;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, eil, eim); }
                u32 ein = c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, ein); }
                u32 eio = c.V0;
                u32 eip = c.V1;
                c.V0 = eio + eip;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eio, eip); }
                u32 eiq = c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, eiq); }
                u32 eir = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, eir); }
                u32 eis = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eis); }
                u32 eit = c.V0;
                c.V0 = c.V0 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, eit); }
                e.WriteU8(c.SP + 125, (u8)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 125, c.V0); }
                // tpage comes from the block q = t/49. Blocks 0..11 map to q+4 (tpage 4..15), and
                // blocks 12 and above map to q+9, so values 16..20 are never produced. For
                // example, t = 100 gives q = 2 and tpage 6, while t = 600 gives q = 12 and tpage
                // 21.
                c.V0 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
                u32 eiu = c.V0;
                u32 eiv = c.S1;
                ulong eiw = (ulong)eiu * (ulong)eiv;
                c.LO = (u32)eiw;
                c.HI = (u32)(eiw >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 17, c.HI, c.LO, eiu, eiv, false); }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
                u32 eix = c.V1;
                c.V0 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, eix); }
                u32 eiy = c.V0;
                c.V1 = c.V0 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 65535, c.V1, eiy); }
                u32 eiz = c.V1;
                c.V0 = (u32)(c.V1 < 12u ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 12, c.V0, eiz); }
                if (c.V0 != 0) {
                    u32 eja = c.V1;
                    c.A1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, 4, c.A1, eja); }
                } else {
                    u32 ejb = c.V1;
                    c.A1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, 4, c.A1, ejb); }
                    u32 ejc = c.V1;
                    c.A1 = c.V1 + 9u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, 9, c.A1, ejc); }
                }
                // GetClut gets x = 960 and the tile number t as y. Libgpu defines the clut id as
                // (y << 6) | (x >> 4), so t = 100 gives 6460. The result in V0 is stored into the
                // clut field at SP+102 after the call.
                c.A0 = 960u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                e.WriteU16(c.SP + 110, (u16)c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 110, c.A1); }
                c.A1 = e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                // The tile pointer, the column offset and the counter are advanced before the
                // calls because S registers keep their values across them. The loop test reads S4
                // only after GsSortPoly returns.
                u32 ejd = c.S0;
                c.S0 = c.S0 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 4, c.S0, ejd); }
                u32 eje = c.S3;
                c.S3 = c.S3 + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 32, c.S3, eje); }
                u32 ejf = c.S4;
                c.S4 = c.S4 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 1, c.S4, ejf); }
                c.RA = 2148615528;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetClut(c, m);
                u32 ejg = c.SP;
                c.A0 = c.SP + 88;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 88, c.A0, ejg); }
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                c.A2 = 9u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                e.WriteU16(c.SP + 102, (u16)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 102, c.V0); }
                c.RA = 2148615548;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Each quad is sorted with the same target and priority 9 as the sprites. The
                // record at SP+88 is rewritten in place for the next quad.
                GsSortPoly(c, m);
                u32 ejh = c.S4;
                // The inner loop repeats while S4 < 2, so each row has exactly two quads.
                c.V0 = (u32)((s32)c.S4 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, 2, c.V0, ejh); }
            } while (c.V0 != 0);
            // After the second row the loop exits; otherwise the row's y offset moves down by 32
            // and the tile pointer moves to the next 512-byte row.
            u32 eji = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 1, c.S5, eji); }
            u32 ejj = c.S5;
            c.V0 = (u32)((s32)c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, 2, c.V0, ejj); }
            if (c.V0 == 0) {
                break;
            }
            u32 ejk = c.S6;
            c.S6 = c.S6 + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 32, c.S6, ejk); }
        }
        u32 ejl = c.S6;
        c.S6 = c.S6 + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 32, c.S6, ejl); }
        // RA and S0..S7 are restored from the same slots they were saved in. SP is then released
        // by 176, so the caller gets back the registers it had on entry.
        c.RA = e.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 168, c.RA); }
        c.S7 = e.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 164, c.S7); }
        c.S6 = e.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 160, c.S6); }
        c.S5 = e.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 156, c.S5); }
        c.S4 = e.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 152, c.S4); }
        c.S3 = e.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 148, c.S3); }
        c.S2 = e.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 144, c.S2); }
        c.S1 = e.ReadU32(c.SP + 140);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 140, c.S1); }
        c.S0 = e.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 136, c.S0); }
        u32 ejm = c.SP;
        c.SP = c.SP + 176;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 176, c.SP, ejm); }
    }
}
