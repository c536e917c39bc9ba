/*
 * Draws a tiled sprite display for the object whose address arrives in A1, using emulated MIPS
 * registers in CpuContext and guest memory through PSMemory. func_80027134 is asked first, and a
 * result of 0xFFFFFFFF ends the call with nothing drawn. Otherwise func_80028638 is called with
 * two object words and the stack slots SP+56 and SP+60, whose halfwords then serve as base
 * coordinates. The object's counters at offsets 5, 92 and 100 are advanced. One reusable sprite
 * record at SP+16 is then refilled and passed to GsSortFastSprite or GsSortFlipSprite for each
 * tile: one lone tile, a column of up to eight, a row of up to eight, and a final pair.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage5 {
/// <summary>
/// A1 carries the object address, which is kept in S2, and A0 is passed through to every sprite
/// call as A1. The cast to PSMemory throws InvalidCastException if m is another IMemory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80102FF4(CpuContext c, IMemory m) { PSMemory ps = (PSMemory)m; uint t0;
// Each temporary captures a source register before it is overwritten, so the PgxpCpu call can
// receive both the old operand and the result.
uint t1;
uint t2;
uint t3;
uint t4;
uint t5;
uint t6;
uint t7;
uint t8;
uint t9;
uint tdd;
uint tde;
uint tdf;
uint tdg;
uint tdh;
uint tdi;
uint tdj;
uint tdk;
uint tdl;
uint tdm;
uint tdn;
uint tdo;
uint tdp;
uint tdq;
uint tdr;
uint tds;
uint tdt;
uint tdu;
uint tdv;
uint tdw;
uint tdx;
uint tdy;
uint tdz;
uint tea;
uint teb;
uint tec;
uint tee;
uint tef;
uint teg;
uint teh;
uint tei;
uint tej;
uint tek;
uint tel;
uint tem;
uint ten;
uint tep;
uint teq;
uint ter;
uint tet;
uint teu;
uint tev;
uint tew;
uint tex;
uint tey;
uint tez;
uint tfa;
uint tfb;
uint tfc;
uint tfd;
uint tfe;
uint tff;
uint tfg;
uint tfh;
uint tfi;
uint tfj;
uint tfk;
uint tfl;
uint tfm;
uint tfn;
uint tfo;
uint tfp;
uint tfq;
uint tfr;
uint tfs;
uint tft;
uint tfu;
uint tfv;
uint tfw;
uint tfx;
uint tfy;
uint tfz;
uint tga;
uint tgb;
uint tgc;
uint tgd;
uint tge;
uint tgf;
uint tgg;
uint tgh;
uint tgi;
uint tgj;
uint tgk;
uint tgl;
uint tgm;
uint tgn;
uint tgo;
uint tgp;
uint tgq;
uint tgr;
uint tgs;
uint tgt;
uint tgu;
uint tgv;
uint tgw;
uint tgx;
uint tgy;
uint tgz;
// The 104-byte frame holds the callee-saved registers at offsets 64 to 100 and the sprite record
// starting at 16.
t0 = c.SP;
// Every PgxpCpu call is skipped unless Pgxp.CpuTracking is on. Each one mirrors the operation
// beside it using register numbers (29 is SP, 31 is RA), so the tracker follows the value.
c.SP = c.SP - 104; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)65432), c.SP, t0); }
ps.WriteU32(c.SP+ 72, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 72u), c.S2); }
c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
// A0 is parked at SP+104, the slot just above this frame, because A0 is reused for calls. It is
// reloaded into A1 before each sprite call.
ps.WriteU32(c.SP+ 104, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)(c.SP + 104u), c.A0); }
c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
ps.WriteU32(c.SP+ 100, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 100u), c.RA); }
ps.WriteU32(c.SP+ 96, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (uint)(c.SP + 96u), c.FP); }
ps.WriteU32(c.SP+ 92, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (uint)(c.SP + 92u), c.S7); }
ps.WriteU32(c.SP+ 88, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (uint)(c.SP + 88u), c.S6); }
ps.WriteU32(c.SP+ 84, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (uint)(c.SP + 84u), c.S5); }
ps.WriteU32(c.SP+ 80, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 80u), c.S4); }
ps.WriteU32(c.SP+ 76, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 76u), c.S3); }
ps.WriteU32(c.SP+ 68, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 68u), c.S1); }
ps.WriteU32(c.SP+ 64, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 64u), c.S0); }
// RA is set to a fixed guest address before each call, matching the value the callee would see as
// its return address.
c.RA = 0x80103030; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.func_80027134(c, m);
c.V1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
// A result of -1 skips everything below. Only A2 is set before the registers are restored.
if(c.V0 == c.V1){
t1 = c.SP;
c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, t1); }
}else{
t2 = c.SP;
c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, t2); }
// The object words at 104 and 108 go to func_80028638 with SP+56 and SP+60 in A2 and A3. The
// halfwords at those two slots are read later as the base coordinates.
c.A0 = ps.ReadU32(c.S2+ 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 104u), c.A0); }
c.A1 = ps.ReadU32(c.S2+ 108); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.S2 + 108u), c.A1); }
t3 = c.SP;
c.A3 = c.SP + 60; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, t3); }
c.RA = 0x8010304C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
// The byte at object offset 5 picks the branch. Nonzero runs the accumulator step; zero may set
// the byte to 1.
c.A0 = ps.ReadU8(c.S2+ 5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
bool skipReload = false;
if(c.A0 != 0){
t4 = 0u;
c.V0 = 0xEFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)61439), c.V0, t4); }
// The step runs only while the word at 92 is at most 0xEFFF under a signed compare. Past that, the
// object is left unchanged.
c.V1 = ps.ReadU32(c.S2+ 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S2 + 92u), c.V1); }
tgs = c.V0;
tgt = c.V1;
c.V0 = (int)tgs < (int)tgt ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tgs, tgt); }
if(c.V0 != 0){
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
skipReload = true;
}
else{
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V1 = ps.ReadU32(c.S2+ 100); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S2 + 100u), c.V1); }
// The word at 100 grows by 16 per call only while it is below 384, so from 0 it climbs 16, 32, and
// so on up to 384 and then holds. The addition below still uses the held value.
c.V0 = (int)c.V1 < 384 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)384), c.V0, c.V1); }
if(c.V0 == 0){
t9 = c.V1;
c.V0 = (uint)((int)c.V1 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)16), c.V0, t9); }
}else{
tgu = c.V1;
c.V0 = (uint)((int)c.V1 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)16), c.V0, tgu); }
ps.WriteU32(c.S2+ 100, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S2 + 100u), c.V0); }
}
c.V0 = ps.ReadU32(c.S2+ 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S2 + 92u), c.V0); }
c.V1 = ps.ReadU32(c.S2+ 100); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S2 + 100u), c.V1); }
tgv = c.V0;
tgw = c.V1;
// Offset 92 accumulates offset 100. For example, with 100 = 16 and 92 = 1000, offset 100 becomes
// 32 and offset 92 becomes 1032.
c.V0 = tgv + tgw; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tgv, tgw); }
ps.WriteU32(c.S2+ 92, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S2 + 92u), c.V0); }
}
}else{
t5 = 0u;
c.V0 = 0xEFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)61439), c.V0, t5); }
// A global byte at a fixed address gates the zero branch; when it is zero, nothing changes.
c.V0 = 0x80060000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
c.V0 = ps.ReadU8(c.V0- 27924); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
if(c.V0 == 0){
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
skipReload = true;
}
else{
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
// ReadU16 zero-extends the halfword at 86, which is then compared signed against the word at 152.
// When the word is below it, the byte at offset 5 becomes A0 + 1, which is 1 because A0 held that
// byte's zero.
c.V1 = ps.ReadU16(c.S2+ 86); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S2 + 86u), c.V1); }
c.V0 = ps.ReadU32(c.S2+ 152); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S2 + 152u), c.V0); }
t6 = c.V0;
t7 = c.V1;
c.V0 = (int)t6 < (int)t7 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t6, t7); }
if(c.V0 == 0){
t8 = c.A0;
c.V0 = c.A0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)1), c.V0, t8); }
}
else{
tgx = c.A0;
c.V0 = c.A0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)1), c.V0, tgx); }
ps.WriteU8(c.S2+ 5, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S2 + 5u), c.V0); }
}
}
}
// Every path leaves V0 at 0x40, so the record's first word is 0x40 for the first draw.
if(!skipReload){
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
}
// Record fields at SP+16 are set here: the word at +0, halfwords 0x19 at +12, 0x30 at +16 and
// 0x1E0 at +18, and zeros at +24 and +26. The rest are filled per draw.
ps.WriteU32(c.SP+ 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0); }
c.V0 = 0x19u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V1 = 0x30u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
ps.WriteU16(c.SP+ 28, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 28u), c.V0); }
c.V0 = 0x1E0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU16(c.SP+ 32, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 32u), c.V1); }
ps.WriteU16(c.SP+ 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34u), c.V0); }
ps.WriteU16(c.SP+ 42, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 42u), 0u); }
ps.WriteU16(c.SP+ 40, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 40u), 0u); }
// The signed halfword at 114 is divided by 16, rounding toward zero: negatives get 15 added before
// the arithmetic shift. For example, -20 gives -5 >> 4 = -1 rather than -2.
c.V0 = (uint)(short)ps.ReadU16(c.S2+ 114); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S2 + 114u), c.V0); }
if((int)c.V0 >= 0){
tgy = c.V0;
c.V1 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, tgy); }
}else{
tdd = c.V0;
c.V1 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, tdd); }
tde = c.V0;
c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, tde); }
tdf = c.V0;
c.V1 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, tdf); }
}
// This takes V1 % 4 with C-style sign, adding 3 to negatives before shifting. The shifts by 16
// then sign-extend the result to a halfword.
if((int)c.V1 >= 0){
c.V0 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
}else{
c.V0 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
tdg = c.V1;
c.V0 = c.V1 + 3; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)3), c.V0, tdg); }
}
tdh = c.V0;
c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, tdh); }
tdi = c.V0;
c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tdi); }
tdj = c.V1;
tdk = c.V0;
c.V0 = tdj - tdk; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, tdj, tdk); }
tdl = c.V0;
c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tdl); }
tdm = c.V0;
c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tdm); }
// The byte at record offset 14 becomes 96 + 16*(3 - r), so r = 0..3 gives 144, 128, 112 and 96.
// For example, 114 = 100 gives 100/16 = 6, r = 2 and byte 112, while r = -1 gives 160.
c.V1 = 0x3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
tdn = c.V1;
tdo = c.V0;
c.V1 = tdn - tdo; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, tdn, tdo); }
tdp = c.V1;
c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, tdp); }
tdq = c.V1;
c.V1 = c.V1 + 96; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)96), c.V1, tdq); }
ps.WriteU8(c.SP+ 30, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V1); }
ps.WriteU8(c.SP+ 31, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31u), 0u); }
// Bit 0 of the flags byte at offset 10 chooses the layout. When it is set, FP is -16 and S4 comes
// from (flags & 128) - (halfword 114 - 256); otherwise FP is 16 and S4 starts as the halfword at
// 114.
c.V1 = ps.ReadU8(c.S2+ 10); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
tdr = c.V1;
c.V0 = c.V1 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)1), c.V0, tdr); }
if(c.V0 != 0){
tds = c.V1;
c.V1 = c.V1 & 128; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)128), c.V1, tds); }
c.V0 = (uint)(short)ps.ReadU16(c.S2+ 114); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S2 + 114u), c.V0); }
tdw = c.V0;
c.V0 = c.V0 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)65280), c.V0, tdw); }
tdx = c.V1;
tdy = c.V0;
c.V1 = tdx - tdy; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, tdx, tdy); }
if((int)c.V1 >= 0){
c.FP = 0xFFFFFFF0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
}else{
c.FP = 0xFFFFFFF0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
tdz = c.V1;
c.V1 = c.V1 + 7; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)7), c.V1, tdz); }
}
tea = c.V1;
// S4 is divided by 8 rounding toward zero, with 7 added to negatives. For example, flags 0x81 with
// 114 = 100 gives 128 + 156 = 284 and S4 = 35, while flags 0 with 114 = 100 gives S4 = 12.
c.S4 = (uint)((int)c.V1 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 3, 3, c.S4, tea); }
}else{
tdt = c.V1;
c.V1 = c.V1 & 128; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)128), c.V1, tdt); }
c.V0 = (uint)(short)ps.ReadU16(c.S2+ 114); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S2 + 114u), c.V0); }
if((int)c.V0 >= 0){
c.FP = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
}else{
c.FP = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
tdu = c.V0;
c.V0 = c.V0 + 7; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)7), c.V0, tdu); }
}
tdv = c.V0;
c.S4 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 3, c.S4, tdv); }
}
// These are per-draw constants. S5 = FP - 8 (8 or -24) offsets x, S7 = 16 fills the size halfwords
// at record offsets 8 and 10, S3 = -88 starts the column's y offset, and A2 is 15 for this first
// call.
teb = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, teb); }
c.A2 = 0xFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
tec = c.FP;
c.V0 = c.FP - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 30, unchecked((short)65528), c.V0, tec); }
c.S5 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
c.S7 = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
c.S3 = 0xFFFFFFA8u; if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
c.A1 = ps.ReadU32(c.SP+ 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 104u), c.A1); }
c.A3 = ps.ReadU8(c.S2+ 10); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
c.V0 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 23, c.V0); }
ps.WriteU16(c.SP+ 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24u), c.V0); }
ps.WriteU16(c.SP+ 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26u), c.V0); }
c.V0 = ps.ReadU16(c.SP+ 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 56u), c.V0); }
c.V1 = ps.ReadU16(c.SP+ 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 60u), c.V1); }
tee = c.V0;
tef = c.S5;
c.V0 = tee + tef; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, tee, tef); }
teg = c.V1;
c.V1 = c.V1 - 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)65530), c.V1, teg); }
teh = c.A3;
// S6 is 64 when flag bit 7 is clear and 0 when it is set. The mask, the unsigned compare below 1
// and the shift by 6 turn the bit into 0 or 1 and then scale it.
c.A3 = c.A3 & 128; if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, unchecked((ushort)128), c.A3, teh); }
tei = c.A3;
c.A3 = c.A3 < 1 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(7, 7, unchecked((ushort)1), c.A3, tei); }
tej = c.A3;
c.S6 = c.A3 << 6; if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 7, 6, c.S6, tej); }
// The lone tile gets base x + S5 at record offset 4 and base y - 6 at offset 6.
ps.WriteU16(c.SP+ 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20u), c.V0); }
ps.WriteU16(c.SP+ 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22u), c.V1); }
c.RA = 0x801031F0; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
tek = c.SP;
c.A2 = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, tek); }
tel = c.SP;
c.A3 = c.SP + 60; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, tel); }
// The base slots are refilled from the object words at 88 and 92, so all later tiles use this
// second pair. S1 is set before the call and survives it under the callee-saved convention this
// function's own prologue follows.
c.A0 = ps.ReadU32(c.S2+ 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 88u), c.A0); }
c.A1 = ps.ReadU32(c.S2+ 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.S2 + 92u), c.A1); }
tem = c.S4;
ten = c.S6;
c.S1 = tem + ten; if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 20, 22, c.S1, tem, ten); }
c.RA = 0x80103208; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
// Column tiles use 0x30 and 0x1E1 at record offsets 16 and 18, and bytes 0x60 and 0x50 at offsets
// 14 and 15.
c.V0 = 0x30u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU16(c.SP+ 32, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 32u), c.V0); }
c.V0 = 0x1E1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU16(c.SP+ 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34u), c.V0); }
c.V0 = 0x60u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU8(c.SP+ 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0); }
c.V0 = 0x50u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU8(c.SP+ 31, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31u), c.V0); }
// The column loop makes eight passes, with S0 = 0..7. S3 runs -88, -72 and so on, and S1 runs S4 +
// S6 + 16*i, so a tile's y offset S6 + S4 + S3 equals S1 - 88. A tile is drawn only while S1 < 81,
// meaning its y offset is at most -8. For example, S4 = 12 and S6 = 0 draw five tiles (S1 =
// 12..76).
for(;;){
// Interrupts.Poll runs at the top of every pass of each loop.
Interrupts.Poll(c, m);
tep = c.S1;
c.V0 = (uint)((int)c.S1 < 81 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)81), c.V0, tep); }
if(c.V0 != 0){
teq = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, teq); }
}else{
ter = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ter); }
// A1 and the base halfwords are reloaded from the frame on each pass, since argument and temporary
// registers are not kept across the sprite call.
c.A1 = ps.ReadU32(c.SP+ 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 104u), c.A1); }
c.V1 = ps.ReadU16(c.SP+ 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 56u), c.V1); }
c.V0 = ps.ReadU16(c.SP+ 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 60u), c.V0); }
c.A2 = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
ps.WriteU16(c.SP+ 24, (ushort)c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, (uint)(c.SP + 24u), c.S7); }
ps.WriteU16(c.SP+ 26, (ushort)c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, (uint)(c.SP + 26u), c.S7); }
tet = c.V1;
teu = c.S5;
c.V1 = tet + teu; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 21, c.V1, tet, teu); }
tev = c.V0;
tew = c.S6;
c.V0 = tev + tew; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, tev, tew); }
tex = c.V0;
tey = c.S4;
c.V0 = tex + tey; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, tex, tey); }
tez = c.V0;
tfa = c.S3;
c.V0 = tez + tfa; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, tez, tfa); }
ps.WriteU16(c.SP+ 20, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20u), c.V1); }
ps.WriteU16(c.SP+ 22, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22u), c.V0); }
c.RA = 0x80103268; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
tfb = c.S3;
c.S3 = c.S3 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)16), c.S3, tfb); }
tfc = c.S0;
c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, tfc); }
tfd = c.S0;
c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, tfd); }
if(c.V0 == 0){
break;
}
tfe = c.S1;
c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, tfe); }
}
tff = c.S1;
c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, tff); }
// Row tiles use bytes 0x60 and 0x40 at record offsets 14 and 15, while offsets 16 and 18 keep the
// column's values.
c.V0 = 0x60u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU8(c.SP+ 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0); }
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU8(c.SP+ 31, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31u), c.V0); }
// Offset 5 is re-read because the zero branch above may have just set it to 1. A row is drawn only
// when the byte is still zero and flag bit 0 is clear. In every path S0 ends at 0 and S3 at FP -
// 16 for the final pair.
c.V0 = ps.ReadU8(c.S2+ 5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
if(c.V0 != 0){
c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
tgz = c.FP;
c.S3 = c.FP - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, unchecked((short)65520), c.S3, tgz); }
}else{
c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
c.V0 = ps.ReadU8(c.S2+ 10); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
tfg = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, tfg); }
if(c.V0 != 0){
tfh = c.FP;
c.S3 = c.FP - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, unchecked((short)65520), c.S3, tfh); }
}else{
tfi = c.FP;
c.S3 = c.FP - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, unchecked((short)65520), c.S3, tfi); }
c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
tfj = c.S4;
// S2 is no longer needed as the object address and now holds the size 16. With S3 = S4 - 12 and S1
// = -S4, a tile's x offset -S3 + 16*i equals S1 + 12.
c.S3 = c.S4 - 12; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 20, unchecked((short)65524), c.S3, tfj); }
c.S2 = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
tfk = 0u;
tfl = c.S4;
c.S1 = tfk - tfl; if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 0, 20, c.S1, tfk, tfl); }
for(;;){
Interrupts.Poll(c, m);
tfm = c.S1;
c.V0 = c.S1 + 3; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)3), c.V0, tfm); }
tfn = c.V0;
// The unsigned test of S1 + 3 below 63 accepts S1 from -3 to 59 in one compare, because a smaller
// S1 wraps to a large value. Drawn tiles therefore have x offsets 9..71. For example, S4 = 12
// gives S1 = -12, 4, 20, 36, 52, 68, so only i = 1..4 are drawn.
c.V0 = c.V0 < 63 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)63), c.V0, tfn); }
if(c.V0 == 0){
tfo = c.S0;
c.A3 = c.S0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, tfo); }
}else{
tfp = c.S0;
c.A3 = c.S0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, tfp); }
tfq = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tfq); }
c.A1 = ps.ReadU32(c.SP+ 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 104u), c.A1); }
c.V1 = ps.ReadU16(c.SP+ 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 56u), c.V1); }
c.V0 = ps.ReadU16(c.SP+ 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 60u), c.V0); }
c.A2 = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
ps.WriteU16(c.SP+ 24, (ushort)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, (uint)(c.SP + 24u), c.S2); }
ps.WriteU16(c.SP+ 26, (ushort)c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, (uint)(c.SP + 26u), c.S2); }
tfr = c.V1;
tfs = c.S3;
c.V1 = tfr - tfs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 19, c.V1, tfr, tfs); }
tft = c.V1;
tfu = c.A3;
c.V1 = tft + tfu; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, tft, tfu); }
tfv = c.V0;
// Every row tile sits at base y - 8.
c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)65528), c.V0, tfv); }
ps.WriteU16(c.SP+ 20, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20u), c.V1); }
ps.WriteU16(c.SP+ 22, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22u), c.V0); }
c.RA = 0x80103304; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
tfw = c.S0;
c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, tfw); }
tfx = c.S0;
c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, tfx); }
if(c.V0 == 0){
break;
}
tfy = c.S1;
c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, tfy); }
}
tfz = c.S1;
c.S1 = c.S1 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, tfz); }
c.S0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
tga = c.FP;
c.S3 = c.FP - 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 30, unchecked((short)65520), c.S3, tga); }
}
}
// For the final pair, S2 = S4 + 38 is the y offset added with S6, and S1 = 16 fills the size
// fields. Bytes 0x60 and 0x10 go to record offsets 14 and 15, and the first word is reset to 0x40
// for the first tile.
tgb = c.S4;
c.S2 = c.S4 + 38; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 20, unchecked((short)38), c.S2, tgb); }
c.S1 = 0x10u; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
c.V0 = 0x60u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU8(c.SP+ 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0); }
c.V0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
ps.WriteU8(c.SP+ 31, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31u), c.V0); }
c.V0 = 0x40u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
ps.WriteU32(c.SP+ 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0); }
tgc = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tgc); }
// The loop makes two passes. Tile i sits at base x + S3 + 16*i and base y + S6 + S4 + 38, and is
// passed to GsSortFlipSprite with A2 = 15 and A3 = 16*i. S0 is incremented before the call, and
// the loop stops once it reaches 2.
for(;;){
Interrupts.Poll(c, m);
c.A2 = 0xFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
tgd = c.S0;
c.A3 = c.S0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 16, 4, c.A3, tgd); }
c.A1 = ps.ReadU32(c.SP+ 104); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 104u), c.A1); }
c.V1 = ps.ReadU16(c.SP+ 56); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 56u), c.V1); }
c.V0 = ps.ReadU16(c.SP+ 60); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 60u), c.V0); }
tge = c.S0;
c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, tge); }
ps.WriteU16(c.SP+ 24, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (uint)(c.SP + 24u), c.S1); }
ps.WriteU16(c.SP+ 26, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (uint)(c.SP + 26u), c.S1); }
tgf = c.V1;
tgg = c.S3;
c.V1 = tgf + tgg; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 19, c.V1, tgf, tgg); }
tgh = c.V1;
tgi = c.A3;
c.V1 = tgh + tgi; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, tgh, tgi); }
tgj = c.V0;
tgk = c.S6;
c.V0 = tgj + tgk; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, tgj, tgk); }
tgl = c.V0;
tgm = c.S2;
c.V0 = tgl + tgm; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, tgl, tgm); }
ps.WriteU16(c.SP+ 20, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20u), c.V1); }
ps.WriteU16(c.SP+ 22, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22u), c.V0); }
c.RA = 0x8010337C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
// After each draw the first word becomes 0x800040 (0x40 with bit 23 set), so the second tile is
// drawn with that word.
c.V0 = 0x800000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
tgn = c.V0;
c.V0 = c.V0 | 64; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, tgn); }
ps.WriteU32(c.SP+ 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0); }
tgo = c.S0;
c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)2), c.V0, tgo); }
if(c.V0 == 0){
break;
}
tgp = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tgp); }
}
tgq = c.SP;
c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tgq); }
}
// The epilogue restores RA, FP and S0 to S7 from the frame, then pops the 104 bytes in the same
// order the prologue used.
c.RA = ps.ReadU32(c.SP+ 100); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 100u), c.RA); }
c.FP = ps.ReadU32(c.SP+ 96); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (uint)(c.SP + 96u), c.FP); }
c.S7 = ps.ReadU32(c.SP+ 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (uint)(c.SP + 92u), c.S7); }
c.S6 = ps.ReadU32(c.SP+ 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (uint)(c.SP + 88u), c.S6); }
c.S5 = ps.ReadU32(c.SP+ 84); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (uint)(c.SP + 84u), c.S5); }
c.S4 = ps.ReadU32(c.SP+ 80); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 80u), c.S4); }
c.S3 = ps.ReadU32(c.SP + 76);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 76u), c.S3); }
c.S2 = ps.ReadU32(c.SP+ 72); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 72u), c.S2); }
c.S1 = ps.ReadU32(c.SP+ 68); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 68u), c.S1); }
c.S0 = ps.ReadU32(c.SP+ 64); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 64u), c.S0); }
tgr = c.SP;
c.SP = c.SP + 104; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, tgr); }
}
}
}
