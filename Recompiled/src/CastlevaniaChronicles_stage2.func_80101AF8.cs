/*
 * Queues eight copies of one 16×16 sprite around a point taken from an object, unless V0 holds -1
 * on entry. S0 points at the object: its words at +88 and +92 go to func_80028638 together with
 * pointers to the stack slots SP+56 and SP+60, and its halfword at +84 is a counter, here called
 * k. After that call the halfwords at SP+56 and SP+60 serve as base X and Y. A GsSPRITE-style
 * record is built at SP+16, and before each GsSortFastSprite call its x and y are recomputed from
 * k. The calls go to the ordering table in S2 at priority 18, and only while k is below 128. On
 * every path the routine ends by restoring RA, S2, S1 and S0 from its frame and releasing 80 bytes
 * of stack.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using static Recompiled.CastlevaniaChronicles_main;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
   public static partial class CastlevaniaChronicles_stage2
   {
        [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101AF8_stage2 (CpuContext c, IMemory m)
    {
                // The direct cast gives access to the sized reads and writes; an IMemory that is
                // not a PSMemory throws InvalidCastException here.
                var e = (PSMemory)m;
        // S1 is saved in its frame slot because it is reused below as the constant 16, and it is
        // reloaded from this slot at the end. Whenever Pgxp.CpuTracking is on, each step is
        // mirrored to PgxpCpu using MIPS register numbers (2 = V0, 17 = S1, 18 = S2, 29 = SP, 31 =
        // RA).
        e.WriteU32(c.SP + 68, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68, c.S1); }
        // V1 becomes 0xFFFFFFFF, which is -1 as a signed word. A V0 equal to that skips all
        // drawing and goes straight to the epilogue.
        c.V1 = 4294967295; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        if(c.V0 == c.V1) {
        c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)(56), c.A2, c.SP); }
        } else {
        c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)(56), c.A2, c.SP); }
        // A0 and A1 get the words at S0+88 and S0+92, while A2 and A3 point at SP+56 and SP+60.
        c.A0 = e.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
        c.A1 = e.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
        c.A3 = c.SP + 60; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)(60), c.A3, c.SP); }
        // RA is loaded with the return address the MIPS call sequence would leave, although the
        // callee is entered through an ordinary C# call.
        c.RA = 2148539160; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Every register this call could leave (A0–A3, V0, V1) is overwritten below before use.
        // Only the stack halfwords at SP+56 (X) and SP+60 (Y) are read afterwards.
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The record at SP+16 follows the libgs GsSPRITE layout: attribute word at +0, x at +4, y
        // at +6, w at +8, h at +10, tpage at +12, u and v at +14/+15, and cx and cy at +16/+18.
        // The attribute word is set to 64.
        c.V0 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        c.V0 = 30; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.S1 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        // tpage is set to 30. The stores to SP+32 and SP+34 below set cx = 16 (from S1) and cy =
        // 482.
        e.WriteU16(c.SP + 28, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 482; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        c.V0 = 208; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32, c.S1); }
        // u = 0 and v = 208 are written as single bytes. The texture and CLUT fields are written
        // only here, before the first of the eight calls, and are not written again.
        e.WriteU8(c.SP + 30, (byte)(0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, 0); }
        e.WriteU8(c.SP + 31, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
        // k is read from S0+84. The unsigned compare draws only when k < 128, so k >> 3 stays
        // within 0..15.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { var t = c.V0; c.V0 = (uint)((c.V0 < 128)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(128), c.V0, t); } }
        // When k is 128 or more, the whole drawing block is skipped and nothing is queued.
        if(c.V0 != 0) {
        // For sprite 1, x = X - (k/8 + 6). For example, k = 32 and X = 100 give 100 - 10 = 90. X
        // is reread from SP+56 for every sprite.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 - c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, a, c.V0); } }
        // x is stored through a ushort cast, so it wraps modulo 65536 whenever the 32-bit sum
        // falls below zero.
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        // The y of sprites 1 to 4 is built from d = k - 16 squared. The signed 64-bit product is
        // split into LO and HI as MIPS MULT does; with k = 32, d*d = 256.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { var t = c.V0; c.V0 = c.V0 - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-16), c.V0, t); } }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        // Only LO is read. With k below 128, d lies in -16..111, so d² is at most 12321 and fits
        // in LO.
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        // The shift by 4 below is a signed divide by 16. A negative value first gets 15 added so
        // the result rounds toward zero, as C integer division does.
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        // The GsSortFastSprite arguments are A0 = the record at SP+16, A1 = the ordering table
        // from S2, and A2 = priority 18. S2 is read before each call and has to hold the table for
        // the whole routine.
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        // Y is reread from SP+60 for every sprite. The sums are done in 32 bits and cut to 16 only
        // when stored.
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-24), c.V0, t); } }
        // w and h are set to 16 from S1 before every call, whereas the texture fields are not.
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539320; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // This is the first of eight calls, and all of them pass the same record. Only x, y, w and
        // h are refreshed between calls.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // For sprite 2, x = X + (k/8 - 6). For k = 32 and X = 100 this is 98; for any k below 48
        // the offset is negative, so the sprite sits left of X.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        // V1 keeps k so that k/8 can be added after the square: y = Y - 24 + (k-16)²/16 + k/8. For
        // k = 32 and Y = 80 this gives 80 - 24 + 16 + 4 = 76.
        c.V1 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 84, c.V1); }
        c.V0 = c.V1 - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-16), c.V0, c.V1); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
        c.A3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
        // Both arms compute T0 = Y - 24, and only a negative product gets the +15 rounding step
        // before the shift.
        if((int)(c.A3) >= 0) {
        c.T0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-24), c.T0, c.V0); }
        } else {
        c.T0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-24), c.T0, c.V0); }
        { var t = c.A3; c.A3 = c.A3 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)(15), c.A3, t); } }
        }
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V0 = (uint)((int)(c.A3) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, c.A3); }
        { var b = c.V0; c.V0 = c.T0 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, c.T0, b); } }
        { var t = c.V1; c.V1 = (uint)(c.V1 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, t); } }
        { var a = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, a, c.V1); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        c.RA = 2148539424; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Sprite 3 mirrors sprite 2 about X, with x = X - (k/8 - 6). Its y, Y + (k-16)²/16 - 24,
        // is the same as sprite 1's.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 - c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { var t = c.V0; c.V0 = c.V0 - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-16), c.V0, t); } }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-24), c.V0, t); } }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539520; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Sprite 4 mirrors sprite 1 about X, with x = X + (k/8 + 6). It takes sprite 2's y of Y -
        // 24 + (k-16)²/16 + k/8.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        c.V1 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 84, c.V1); }
        c.V0 = c.V1 - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-16), c.V0, c.V1); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
        c.A3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
        if((int)(c.A3) >= 0) {
        c.T0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-24), c.T0, c.V0); }
        } else {
        c.T0 = c.V0 - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-24), c.T0, c.V0); }
        { var t = c.A3; c.A3 = c.A3 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)(15), c.A3, t); } }
        }
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V0 = (uint)((int)(c.A3) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, c.A3); }
        { var b = c.V0; c.V0 = c.T0 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, c.T0, b); } }
        { var t = c.V1; c.V1 = (uint)(c.V1 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, t); } }
        { var a = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, a, c.V1); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        c.RA = 2148539624; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Sprites 5 to 8 reuse the four x offsets of sprites 1 to 4 in the same order. Their y
        // squares k itself rather than k - 16.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 - c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        // The y of sprites 5 to 8 is Y + k²/16 - 8. For k = 32 this gives 1024/16 = 64, so Y = 80
        // yields y = 136.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        // At k = 0 both y formulas give Y - 8, since 256/16 - 24 = -8 and 0 - 8 = -8, and the x
        // offsets are ±6. All eight sprites therefore start at (X ± 6, Y - 8), and they separate
        // as k grows.
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t); } }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539716; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // For sprite 6, x = X + (k/8 - 6), with the same y as sprite 5.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t); } }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539808; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // For sprite 7, x = X - (k/8 - 6), again with y = Y + k²/16 - 8.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 - c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t); } }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539900; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // For sprite 8, x = X + (k/8 + 6). It is the last call, and the record is not touched
        // after it.
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = e.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
        { var t = c.V0; c.V0 = (uint)(c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, t); } }
        { var t = c.V0; c.V0 = c.V0 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(6), c.V0, t); } }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
        c.V0 = e.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        { long ret = (long)(int)c.V0*(long)(int)c.V0; c.LO = (uint)ret; c.HI = (uint)(ret >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); } }
        c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        if((int)(c.V0) >= 0) {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        } else {
        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP); }
        { var t = c.V0; c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(15), c.V0, t); } }
        }
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = 18; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        { var t = c.V0; c.V0 = (uint)((int)(c.V0) >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t); } }
        c.V1 = e.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
        { var t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-8), c.V0, t); } }
        e.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
        e.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
        { var a = c.V1; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, a, c.V0); } }
        e.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        c.RA = 2148539992; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        }
        // The epilogue runs on every path. RA, S2, S1 and S0 come back from SP+76, +72, +68 and
        // +64, and then SP rises by 80. Of these slots only S1's is written in this routine, so
        // the other three must already hold the values to be restored when it is entered.
        c.RA = e.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76, c.RA); }
        c.S2 = e.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); }
        c.S1 = e.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); }
        c.S0 = e.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
        { var t = c.SP; c.SP = c.SP + 80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(80), c.SP, t); } }
    }
    }
}
