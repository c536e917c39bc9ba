/*
 * Runs one update of an effect driven by the halfword counter at offset 86 of the object passed in
 * A1, with A0 kept in S5 and passed on to the helper calls and GsSortFastSprite. While the counter
 * is below 256 it first runs three stage helpers on (A0, A1). While it is below 288 it gets a
 * screen position from the words at offsets 88 and 92 through main.func_80028638. It then walks 64
 * entries of three parallel tables, resetting entry i when the counter equals 2*i and drawing it
 * as a 16x16 sprite for up to 256 counts. The tables sit at fixed addresses and keep their values
 * between calls, and S0–S5 and RA are saved in a 96-byte frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108378(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // r28 holds the old SP only as the source value for the PGXP record; each `if
        // (Pgxp.CpuTracking)` line mirrors the operation before it for the PGXP tracker and does
        // not change the emulated state.
        uint r28 = c.SP;
c.SP = c.SP - 96u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, r28);
// S0–S5 and RA are saved at SP+64..88 and reloaded at the end, because the loop below reuses S0–S3
// as table pointers and entry counter.
mem.WriteU32(c.SP + 80u, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
c.S4 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
mem.WriteU32(c.SP + 88u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
mem.WriteU32(c.SP + 84u, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
mem.WriteU32(c.SP + 76u, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
mem.WriteU32(c.SP + 72u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
mem.WriteU32(c.SP + 68u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
mem.WriteU32(c.SP + 64u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
// The three helper calls run only while this counter is below 256; the compare is unsigned on the
// zero-extended halfword.
c.V0 = mem.ReadU16(c.S4 + 86u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 86u, c.V0);
uint r19 = c.V0;
c.V0 = (c.V0 < 256u) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 256, c.V0, r19);
if (c.V0 == 0)
{
c.S5 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
}
else
{
c.S5 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
c.RA = 2148565944u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// A0 and A1 still hold the entry arguments here, so this helper gets the same pair that the next
// two get explicitly.
func_801069A0(c, m);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.A1 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.RA = 2148565956u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80106AFC(c, m);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.A1 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
c.RA = 2148565968u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80106CE8(c, m);
}
// The counter is read again after the helpers. Drawing happens only below 288, so at 300, for
// example, the function just restores registers and returns.
c.V1 = mem.ReadU16(c.S4 + 86u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 86u, c.V1);
uint r18;
uint r16;
uint r17;
uint r3;
uint r2;
uint r25;
uint cpu;
uint r168;
uint r167;
uint r166;
uint r165;
uint r164;
uint r163;
uint r162;
uint r161;
uint r160;
uint r159;
uint r158;
uint r157;
uint r156;
uint r155;
uint r154;
uint r150;
uint r26;
uint r36;
uint r35;
uint r34;
uint r33;
uint r32;
uint r30;
uint r27;
c.V0 = (c.V1 < 288u) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 288, c.V0, c.V1);
if (c.V0 != 0)
{
r18 = c.V1;
// func_80029658 is called only on odd counter values, with 86, the words at offsets 88 and 92, and
// 128.
c.V0 = c.V1 & 1u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, r18);
if (c.V0 == 0)
{
c.A0 = 86u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
else
{
c.A0 = 86u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.A1 = mem.ReadU32(c.S4 + 88u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 88u, c.A1);
c.A2 = mem.ReadU32(c.S4 + 92u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S4 + 92u, c.A2);
c.A3 = 128u;
if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
c.RA = 2148566016u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80029658(c, m);
}
r16 = c.SP;
// func_80028638 gets the words at 88 and 92 and the stack slots SP+56 and SP+60; the halfword it
// leaves at SP+56 becomes the base X for every sprite below.
c.A2 = c.SP + 56u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, r16);
r17 = c.SP;
c.A3 = c.SP + 60u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, r17);
c.A0 = mem.ReadU32(c.S4 + 88u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 88u, c.A0);
c.A1 = mem.ReadU32(c.S4 + 92u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 92u, c.A1);
c.S3 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
c.RA = 2148566040u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CastlevaniaChronicles_main.func_80028638(c, m);
c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
r3 = c.V0;
// S0, S2 and S1 point at three fixed tables indexed by entry: S0 to a position word whose value
// >>8 gives the sprite Y, S2 to a halfword X offset, and S1 to a step word added to the position
// on each drawn pass.
c.S0 = c.V0 - 21784u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -21784, c.S0, r3);
c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
r2 = c.V0;
c.S2 = c.V0 - 21912u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -21912, c.S2, r2);
c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
r25 = c.V0;
c.S1 = c.V0 - 21528u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -21528, c.S1, r25);
c.V0 = 64u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// SP+16..35 is the record handed to GsSortFastSprite: attribute 64, tpage 23 at +28, u and v 32
// and 96 at +30/+31, CLUT coordinates 448 and 449 at +32/+34. Only X, Y, width and height at
// +20..+26 are written per entry.
mem.WriteU32(c.SP + 16u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
c.V0 = 23u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU16(c.SP + 28u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
c.V0 = 448u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU16(c.SP + 32u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
c.V0 = 449u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU16(c.SP + 34u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
c.V0 = 32u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU8(c.SP + 30u, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
c.V0 = 96u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU8(c.SP + 31u, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
while (true)
{
// One pass for each of the 64 entries, with S3 as the entry index i.
Interrupts.Poll(c, m);
c.V0 = mem.ReadU16(c.S4 + 86u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 86u, c.V0);
r26 = c.S3;
c.V1 = c.S3 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 1, c.V1, r26);
r36 = c.V0;
r35 = c.V1;
// The entry's age is the counter minus 2*i. The unsigned compare accepts only 0..255, so a
// negative age wraps high and the entry is skipped. For example, at counter 40 entries 0..20 are
// drawn, and entry 20 has age 0 and is reset.
c.V1 = r36 - r35;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, r36, r35);
r34 = c.V1;
c.V0 = (c.V1 < 256u) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 256, c.V0, r34);
if (c.V0 != 0)
{
if (c.V1 != 0)
{
r33 = c.SP;
c.A0 = c.SP + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r33);
}
else
{
r32 = c.SP;
c.A0 = c.SP + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r32);
c.RA = 2148566152u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// At age 0 the entry is reset. The first func_80014754 result is masked to 5 bits, minus 16,
// giving an X offset in -16..15. The position word is set to 0x11000 (69632, which is 272 after
// the >>8).
CastlevaniaChronicles_main.func_80014754(c, m);
c.V1 = 65536u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
r30 = c.V1;
c.V1 = c.V1 | 4096u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4096, c.V1, r30);
r27 = c.V0;
c.V0 = c.V0 & 31u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, r27);
cpu = c.V0;
c.V0 = c.V0 - 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, cpu);
mem.WriteU16(c.S2, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
mem.WriteU32(c.S0, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
c.RA = 2148566180u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// The second result, masked to 0..4095, seeds the entry's step word.
CastlevaniaChronicles_main.func_80014754(c, m);
r168 = c.V0;
c.V0 = c.V0 & 4095u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4095, c.V0, r168);
mem.WriteU32(c.S1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
r167 = c.SP;
c.A0 = c.SP + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, r167);
}
// Every drawn pass lowers the step by 48 and then adds it to the position, so Y grows while the
// step is positive and shrinks once it goes negative. With seed 1000: step 952, position 70584, Y
// 275; on the next pass step 904, position 71488, Y 279.
c.V1 = mem.ReadU32(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
c.A1 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
r166 = c.V1;
c.V1 = c.V1 - 48u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -48, c.V1, r166);
mem.WriteU32(c.S1, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
c.V0 = mem.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
c.A2 = 12u;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
r165 = c.V0;
r164 = c.V1;
c.V0 = r165 + r164;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r165, r164);
mem.WriteU32(c.S0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
c.V0 = mem.ReadU16(c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
c.V1 = mem.ReadU16(c.SP + 56u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
r163 = c.V0;
// X is the base from SP+56 plus the stored offset minus 8, so offsets -16..15 place X from base-24
// to base+7.
c.V0 = c.V0 - 8u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, r163);
r162 = c.V1;
r161 = c.V0;
c.V1 = r162 + r161;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r162, r161);
mem.WriteU16(c.SP + 20u, (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
c.V1 = mem.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
c.V0 = 16u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
mem.WriteU16(c.SP + 24u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
mem.WriteU16(c.SP + 26u, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
r160 = c.V1;
// The arithmetic shift keeps a negative position negative while dropping its 8 fraction bits.
c.V1 = (uint)((int)c.V1 >> 8);
if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, r160);
mem.WriteU16(c.SP + 22u, (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
c.RA = 2148566272u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// GsSortFastSprite receives the record at SP+16, the A0 value this function was called with, and
// 12.
CastlevaniaChronicles_main.GsSortFastSprite(c, m);
}
r159 = c.S0;
// Pointers advance by each table's stride (4, 2, 4) on every pass, drawn or not. S1 is also bumped
// on the exit path, so all three stay in step.
c.S0 = c.S0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, r159);
r158 = c.S2;
c.S2 = c.S2 + 2u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 2, c.S2, r158);
r157 = c.S3;
c.S3 = c.S3 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, r157);
r156 = c.S3;
c.V0 = ((int)c.S3 < 64) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 64, c.V0, r156);
if (c.V0 == 0) break;
r155 = c.S1;
c.S1 = c.S1 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, r155);
}
r154 = c.S1;
c.S1 = c.S1 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, r154);
}
// Saved registers are reloaded and the 96-byte frame is popped on both the drawing and the
// skipping paths.
c.RA = mem.ReadU32(c.SP + 88u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
c.S5 = mem.ReadU32(c.SP + 84u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
c.S4 = mem.ReadU32(c.SP + 80u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
c.S3 = mem.ReadU32(c.SP + 76u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
c.S2 = mem.ReadU32(c.SP + 72u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
c.S1 = mem.ReadU32(c.SP + 68u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
c.S0 = mem.ReadU32(c.SP + 64u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
r150 = c.SP;
c.SP = c.SP + 96u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, r150);
    }
}
