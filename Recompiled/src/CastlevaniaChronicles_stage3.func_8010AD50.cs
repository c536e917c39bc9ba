/*
 * Updates a table of 180-byte records at a fixed base constant minus 22456, driven by a block in
 * c.S2 whose words at offsets 0x74, 0x78, 0x7C and 0x80 each select one record. The entry step
 * updates the block at c.A3 + 4*c.V0 and counts c.S1 up; while that count is below 4 it hands off
 * to func_8010AD38, and otherwise a countdown word at S2+0x88 plus several checks decide whether
 * the four selected records are re-initialised first. The shared tail then runs fixed steps in
 * order: adds to 0x98, turns 0x98 into a signed 0x94 through func_8001468C, calls func_8010A1B8,
 * derives 0x60 from 0x94, calls func_8010A300, func_8010A4BC and func_8010A774, writes 255 to byte
 * 2 of each record and pops a 64-byte frame. Register and memory steps are followed by a matching
 * PgxpCpu call guarded by Pgxp.CpuTracking, and each loop polls interrupts at the top of every
 * pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AD50_stage3(CpuContext c, IMemory m) {
// The IMemory is cast to PSMemory for the typed ReadU8/U16/U32 and WriteU8/U16/U32 calls, so
// passing any other IMemory implementation throws InvalidCastException here.
PSMemory ram = (PSMemory)m;
// Scratch copies of a field's value taken before it is overwritten, so each PgxpCpu call can be
// given both the old input and the new result.
uint temp_v0; uint temp_v1; uint temp_a0; uint temp_s0; uint temp_v0_54; uint temp_v0_55;
            // Entry step: S0 = A3 + 4*V0, so V0 = 3 with A3 = 0x1000 gives S0 = 0x100C; that block
            // then gets its flag word at 0x90 and its fields at 0x05, 0x08 and 0x7C written.
            temp_v0 = c.V0;
            c.V0 = c.V0 << 2;
            // The leading integers passed to PgxpCpu name the fields involved (2 for V0, 3 for V1,
            // 4 to 7 for A0 to A3, 16 to 20 for S0 to S4, 29 for SP, 0 for a zero source), so they
            // must change together with the field used on the line above.
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0); }
            temp_a0 = c.V0;
            temp_v1 = c.A3;
            c.S0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, temp_a0, temp_v1); }
            // The flag word is loaded before the three stores below and the OR with 0x20 starts
            // from its value on entry; the stores at 0x05, 0x08 and 0x7C do not overlap offset
            // 0x90.
            c.V0 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x90, c.V0); }
            // Only the low byte of A2 reaches offset 0x05; for byte stores PgxpCpu is only told to
            // invalidate the address, unlike word stores, which use Sw.
            ram.WriteU8(c.S0 + 0x5, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x5, c.A2); }
            ram.WriteU8(c.S0 + 0x8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x8, 0); }
            ram.WriteU32(c.S0 + 0x7C, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 0x7C, c.A0); }
            temp_v0 = c.V0;
            // Bit 0x20 set here is the bit the later tail loops test: a record carrying it is
            // skipped for the 0x98 increment and for the func_8001468C conversion.
            c.V0 = c.V0 | 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x20, c.V0, temp_v0); }
            ram.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x90, c.V0); }
            temp_v0 = c.V0;
            c.V0 = c.V0 & 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x10, c.V0, temp_v0); }
            // Bit 0x10 picks the direction: clear adds 0x3FFF to the word at 0x94, set subtracts
            // it, so 0x94 = 0x100 becomes 0x40FF or, as a signed value, -16127.
            if (c.V0 == 0) {
            c.V0 = ram.ReadU32(c.S0 + 0x94);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x94, c.V0); }
            temp_v0 = c.V0;
            c.V0 = c.V0 + 0x3FFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)0x3FFF, c.V0, temp_v0); }
            } else {
            c.V0 = ram.ReadU32(c.S0 + 0x94);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x94, c.V0); }
            temp_v1 = c.V0;
            c.V0 = c.V0 - 0x3FFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x3FFF, c.V0, temp_v1); }
            }
            ram.WriteU32(c.S0 + 0x94, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x94, c.V0); }
            // A0 and A1 move on by 16 and 4 bytes, and S1 counts one more pass; only S1 reaching 4
            // leads past the hand-off below.
            temp_v0 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, temp_v0); }
            temp_v0 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_v0); }
            temp_v0 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_v0); }
            c.V0 = ram.ReadU32(c.S0 + 0x94);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x94, c.V0); }
            c.V1 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x90, c.V1); }
            temp_v0 = c.V0;
            // The arithmetic shift keeps the sign: 0x94 = 16639 gives 0x9C = 519, and 0x94 =
            // -16127 gives -504, the floor of -503.97.
            c.V0 = (uint)((int)(c.V0) >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0); }
            temp_v0 = c.V1;
            // Masking with 0x3F keeps bits 0 to 5, so bits 0x20 and 0x10 survive and every bit
            // from 0x40 upward, including 0x80, is cleared; both branches below store this masked
            // value.
            c.V1 = c.V1 & 0x3F;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0x3F, c.V1, temp_v0); }
            ram.WriteU32(c.S0 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x9C, c.V0); }
            temp_v0 = c.S1;
            // This is a signed compare, so any S1 below 4, negative values included, stores the
            // word and passes control to func_8010AD38; only S1 of 4 or more continues into the
            // setup below.
            c.V0 = ((int)c.S1 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, temp_v0); }
            if (c.V0 != 0) {
            ram.WriteU32(c.S0 + 0x90, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0x90, c.V1); }
            // func_8010AD38 continues with the same c and ram, and this method returns straight
            // after it, so this path never reaches the epilogue that pops the frame.
            func_8010AD38(c, ram);
            return;
            }
            ram.WriteU32(c.S0 + 0x90, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0x90, c.V1); }
            // The word at S2+0x88 is a countdown: a nonzero value is decremented, written back
            // just before the shared tail, and the re-initialisation is skipped; zero leads into
            // the checks that follow.
            c.V0 = ram.ReadU32(c.S2 + 0x88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x88, c.V0); }
            if (c.V0 != 0) {
            temp_v0_54 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp_v0_54); }
            } else {
            temp_v0_55 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp_v0_55); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_a0 = c.V0;
            // A1 = base minus 22456 is the start of the 180-byte record table that every index
            // computation below adds to.
            c.A1 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)-22456, c.A1, temp_a0); }
            c.V1 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = ram.ReadU32(c.S2 + 0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x58, c.V0); }
            // A0 is the word at base minus 22520, compared below with the word at S2+0x58.
            c.A0 = ram.ReadU32(c.V1 - 22520);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 - 22520, c.A0); }
            temp_v0 = c.V0;
            temp_a0 = c.A0;
            // The difference is made absolute, and 16384 or more sends control to the tail with A2
            // = 0 and 0x88 still zero; for example 1000 against 20000 gives 19000 and goes to the
            // tail, while 1000 against 9000 gives 8000 and continues.
            c.V0 = temp_v0 - temp_a0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0, temp_a0); }
            // A difference of exactly 0x80000000 is still negative after negation and therefore
            // passes the below-16384 test.
            if ((int)c.V0 < 0) {
            temp_v0 = 0U;
            temp_v1 = c.V0;
            c.V0 = temp_v0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, temp_v0, temp_v1); }
            }
            temp_a0 = c.V0;
            c.V0 = ((int)c.V0 < 16384) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)16384, c.V0, temp_a0); }
            if (c.V0 == 0) {
            temp_v1 = c.V1;
            c.V1 = c.V1 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-22520, c.V1, temp_v1); }
            goto func_8010AD30;
            }
            temp_v1 = c.V1;
            c.V1 = c.V1 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-22520, c.V1, temp_v1); }
            // A matching byte, offset 0x24 past base minus 22520 against S2+0x06, also skips to
            // the tail with A2 = 0.
            c.V1 = ram.ReadU8(c.V1 + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = ram.ReadU8(c.S2 + 0x6);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V1 == c.V0) {
            goto func_8010AD30;
            }
            // The record index comes from the signed halfword at S2+0x80: it becomes 3x, then 48x,
            // then 45x and finally 180x, so index 2 gives offset 360 into the table at A1.
            c.V0 = (uint)(short)ram.ReadU16(c.S2 + 0x80);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x80, c.V0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, temp_a0); }
            temp_a0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v1 = c.A1;
            c.S0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, temp_a0, temp_v1); }
            c.V0 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x90, c.V0); }
            temp_v1 = c.V0;
            // Only a record with bit 0x80 in its flag word triggers the re-initialisation; without
            // that bit control goes to the tail with A2 = 0.
            c.V0 = c.V0 & 0x80;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, temp_v1); }
            if (c.V0 == 0) {
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto func_8010AD30;
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Bytes 0x05 and 0x08 of the S2 block become 2 and 0; the later 0x60 loop compares
            // byte 0x05 with 1 to choose how it rounds.
            ram.WriteU8(c.S2 + 0x5, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5, c.V0); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            ram.WriteU8(c.S2 + 0x8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x8, 0); }
            // A zero byte at base minus 27924 leaves A2 = 0; otherwise A2 is derived from the
            // value func_80014754 leaves in V0.
            c.V0 = ram.ReadU8(c.V0 - 27924);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) {
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            } else {
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 0x8010AE74;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014754(c, ram);
            // A2 becomes 1 when V0 is not a multiple of 3: HI of V0 * 1431655766, less V0's sign,
            // is V0/3 truncated toward zero, and V0 minus three times that is the remainder. For 7
            // the remainder is 1 and A2 = 1, for 9 it is 0 and A2 = 0, and for -1 it is -1, which
            // the unsigned compare still turns into 1.
            c.V1 = 1431633920U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            temp_a0 = c.V1;
            c.V1 = c.V1 | 0x5556;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)0x5556, c.V1, temp_a0); }
            temp_a0 = c.V0;
            temp_v0 = c.V1;
            long _Multiply_res3 = (long)(int)temp_a0 * (long)(int)temp_v0;
            c.LO = (uint)(_Multiply_res3);
            c.HI = (uint)(_Multiply_res3 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_a0, temp_v0, true); }
            temp_v0 = c.V0;
            c.A0 = (uint)((int)(c.V0) >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 31, c.A0, temp_v0); }
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(10, c.T2, c.HI); }
            temp_a0 = c.T2;
            temp_v0 = c.A0;
            c.A0 = temp_a0 - temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 10, 4, c.A0, temp_a0, temp_v0); }
            temp_v0 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, temp_v0); }
            temp_a0 = c.V1;
            temp_v0 = c.A0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V0;
            temp_v0 = c.V1;
            c.V0 = temp_a0 - temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_a0, temp_v0); }
            temp_a0 = 0U;
            temp_v0 = c.V0;
            c.A2 = (uint)(temp_a0 < temp_v0 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(6, 0, 2, c.A2, temp_a0, temp_v0); }
            }
            // Re-initialisation: T1 = 2 is the byte later written at offset 0x05, and T0 = 1
            // serves both as the shift count for the index below and as the value A2 is compared
            // with in the loop.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_a0 = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, temp_a0); }
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
            c.T1 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
            c.T0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            temp_a0 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, temp_a0); }
            // The record chosen here is the one named by the signed halfword at S2+0x74, the first
            // of the four index slots.
            c.V0 = (uint)(short)ram.ReadU16(c.S2 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x74, c.V0); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            temp_s0 = c.T0;
            temp_v0 = c.V0;
            // Shifting by T0 (1) doubles V0, so this computes the same 180x record offset as the
            // other index steps.
            c.V1 = temp_v0 << (int)(temp_s0 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, (int)(temp_s0 & 31), c.V1, temp_v0); }
            temp_a0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v1 = c.A3;
            c.S0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, temp_a0, temp_v1); }
            // The flag word is read before the field stores, so the mask below acts on its
            // contents as they were before this step.
            c.V1 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x90, c.V1); }
            c.V0 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
            // The record gets 0x78 = 1, 0x84 = 8, 0x74 = 0, 0x88 = 4 and 0x8C = 0.
            ram.WriteU32(c.S0 + 0x78, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x78, c.V0); }
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU32(c.S0 + 0x84, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x84, c.V0); }
            c.V0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU32(c.S0 + 0x74, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x74, 0); }
            ram.WriteU32(c.S0 + 0x88, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x88, c.V0); }
            ram.WriteU32(c.S0 + 0x8C, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x8C, 0); }
            temp_a0 = c.V1;
            // Masking with 0xF7 clears bit 0x08 and every bit above 0x80 while keeping the rest of
            // the low byte.
            c.V1 = c.V1 & 0xF7;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)0xF7, c.V1, temp_a0); }
            ram.WriteU32(c.S0 + 0x90, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0x90, c.V1); }
            // Four passes over the records named by the halfwords at S2+0x74, 0x78, 0x7C and 0x80,
            // with A0 stepping by 4. Each record gets byte 0x05 = 2 and bit 0x20 in its flag word;
            // when A2 is not 1, its 0x9C and 0x64 both take the word from the matching stack slot
            // starting at SP+16, and when A2 is 1 both are cleared.
            while (true) {
            // Interrupts are polled once at the top of every pass, as in each loop of this method.
            RecompOne.Runtime.Interrupts.Poll(c, ram);
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 0x74, c.V0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, temp_a0); }
            temp_a0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v1 = c.A3;
            c.S0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, temp_a0, temp_v1); }
            c.V0 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x90, c.V0); }
            ram.WriteU8(c.S0 + 0x5, (byte)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x5, c.T1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 | 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x20, c.V0, temp_v1); }
            // A2 is 1 only when the remainder test above gave a nonzero remainder; it is 0 when
            // the test was skipped because the byte at base minus 27924 was zero.
            if (c.A2 != c.T0) {
            ram.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x90, c.V0); }
            } else {
            ram.WriteU32(c.S0 + 0x90, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x90, c.V0); }
            ram.WriteU32(c.S0 + 0x9C, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x9C, 0); }
            ram.WriteU32(c.S0 + 0x64, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x64, 0); }
            goto func_8010ACE8;
            }
            // A1 walks SP+16, SP+20, SP+24 and SP+28, one slot per record.
            c.V0 = ram.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            ram.WriteU32(c.S0 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x9C, c.V0); }
            ram.WriteU32(c.S0 + 0x64, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x64, c.V0); }
            func_8010ACE8:
            temp_v1 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_v1); }
            // S1 counts passes from 0, and the loop exits once it reaches 4, before A0 is stepped
            // again.
            temp_a0 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_a0); }
            temp_v0 = c.S1;
            c.V0 = ((int)c.S1 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, temp_v0); }
            if (c.V0 == 0) {
            break;
            }
            temp_a0 = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, temp_a0); }
            }
            // A0 gets one last 4-byte step after the exit; A2 is cleared and control joins the
            // tail past its plain A2 = 0 entry.
            temp_a0 = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, temp_a0); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            goto func_8010AD8C;
            }
            // Countdown path: the decremented 0x88 value is stored before control falls into the
            // tail.
            ram.WriteU32(c.S2 + 0x88, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x88, c.V0); }
            func_8010AD30:
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            func_8010AD8C:
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_v0 = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, temp_v0); }
            // T0 holds the table base for this loop; A3 is the word at 0xA0 of the record indexed
            // by the word at S2+0x7C, read once, so every record updated in the loop gets the same
            // increment.
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
            c.A0 = ram.ReadU32(c.S2 + 0x7C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x7C, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            temp_a0 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, temp_a0); }
            temp_a0 = c.V1;
            temp_v0 = c.A0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v1 = c.T0;
            c.V1 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 8, c.V1, temp_a0, temp_v1); }
            c.A3 = ram.ReadU32(c.V1 + 0xA0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1 + 0xA0, c.A3); }
            // Adds A3 to 0x98 of each of the four records listed at S2+0x74 to 0x80 whose flag bit
            // 0x20 is clear. Here the indices are read as full words, while the re-initialisation
            // loop read them as signed halfwords.
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, ram);
            c.A0 = ram.ReadU32(c.A1 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 0x74, c.A0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0); }
            temp_a0 = c.V0;
            temp_v0 = c.A0;
            c.V0 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_a0, temp_v0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, temp_a0); }
            temp_s0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_s0 - temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_s0, temp_v0); }
            temp_v0 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, temp_v0); }
            temp_a0 = c.V1;
            temp_v1 = c.T0;
            c.V1 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, temp_a0, temp_v1); }
            c.V0 = ram.ReadU32(c.V1 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x90, c.V0); }
            temp_v1 = c.V0;
            c.V0 = c.V0 & 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x20, c.V0, temp_v1); }
            if (c.V0 == 0) {
            c.V0 = ram.ReadU32(c.V1 + 0x98);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x98, c.V0); }
            temp_a0 = c.V0;
            temp_v1 = c.A3;
            c.V0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, temp_a0, temp_v1); }
            ram.WriteU32(c.V1 + 0x98, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x98, c.V0); }
            }
            temp_a0 = c.A2;
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, temp_a0); }
            temp_v0 = c.A2;
            c.V0 = ((int)c.A2 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)4, c.V0, temp_v0); }
            if (c.V0 == 0) {
            break;
            }
            temp_a0 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a0); }
            }
            temp_a0 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a0); }
            // S3 counts passes, S4 holds the table base and S1 walks the index words of the S2
            // block.
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_a0 = c.V0;
            c.S4 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, (short)-22456, c.S4, temp_a0); }
            c.S1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, ram);
            c.V0 = ram.ReadU32(c.S1 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x74, c.V0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, temp_a0); }
            temp_a0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v1 = c.S4;
            c.S0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 20, c.S0, temp_a0, temp_v1); }
            c.V0 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x90, c.V0); }
            temp_v1 = c.V0;
            c.V0 = c.V0 & 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x20, c.V0, temp_v1); }
            // Records with flag bit 0x20 set only get A1 = SP+32. For the others, the word at 0x98
            // shifted right by 8 goes to func_8001468C in A0 together with A1 = SP+32 and A2 =
            // SP+34, so 0x98 = 4660 passes 18 and -256 passes -1.
            if (c.V0 != 0) {
            temp_v1 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, temp_v1); }
            } else {
            temp_v1 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, temp_v1); }
            c.A0 = ram.ReadU32(c.S0 + 0x98);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 0x98, c.A0); }
            temp_v1 = c.SP;
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)34, c.A2, temp_v1); }
            temp_v1 = c.A0;
            c.A0 = (uint)((int)(c.A0) >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, temp_v1); }
            c.RA = 0x8010B490;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001468C(c, ram);
            // The flag word is read again after the call. Bit 0x10 clear forces the halfword at
            // SP+32 to its absolute value, and bit 0x10 set forces it to minus its absolute value;
            // in the set case a value already at or below 0 stays as it is, because only the
            // positive branch stores.
            c.V0 = ram.ReadU32(c.S0 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x90, c.V0); }
            temp_v1 = c.V0;
            c.V0 = c.V0 & 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x10, c.V0, temp_v1); }
            if (c.V0 == 0) {
            c.V0 = (uint)(short)ram.ReadU16(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x20, c.V0); }
            // Thus -5 becomes 5 with the bit clear, and 5 becomes -5 with the bit set; -32768
            // negates to 32768, which is stored as 0x8000 and reads back as -32768.
            if ((int)c.V0 < 0) {
            temp_v0 = 0U;
            temp_v1 = c.V0;
            c.V0 = temp_v0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, temp_v0, temp_v1); }
            }
            ram.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x20, c.V0); }
            } else {
            c.V0 = (uint)(short)ram.ReadU16(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x20, c.V0); }
            if ((int)c.V0 <= 0) {
            temp_v0 = 0U;
            temp_v1 = c.V0;
            c.V0 = temp_v0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, temp_v0, temp_v1); }
            } else {
            temp_v0 = 0U;
            temp_v1 = c.V0;
            c.V0 = temp_v0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, temp_v0, temp_v1); }
            ram.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x20, c.V0); }
            }
            }
            // 0x94 receives the sign-extended halfword, so 0xFFFB is stored as -5 in the full
            // word.
            c.V0 = (uint)(short)ram.ReadU16(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x20, c.V0); }
            ram.WriteU32(c.S0 + 0x94, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x94, c.V0); }
            }
            temp_v0 = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, temp_v0); }
            temp_v0 = c.S3;
            c.V0 = ((int)c.S3 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)4, c.V0, temp_v0); }
            if (c.V0 == 0) {
            break;
            }
            temp_v0 = c.S1;
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_v0); }
            }
            temp_v0 = c.S1;
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_v0); }
            // func_8010A1B8 receives the S2 block in A0 after 0x94 is written and before 0x60 is
            // derived from it, so any change it makes to 0x94 is seen by the next loop.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x8010B4F8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010A1B8(c, ram);
            // Loop state: A2 counts passes, T0 is the table base, A3 = 1 is the value byte S2+0x05
            // is compared with, and A1 walks the index words.
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_v0 = c.V0;
            c.T0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)-22456, c.T0, temp_v0); }
            c.A3 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, ram);
            c.A0 = ram.ReadU32(c.A1 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 0x74, c.A0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0); }
            temp_a0 = c.V0;
            temp_v0 = c.A0;
            c.V0 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_a0, temp_v0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, temp_a0); }
            temp_s0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_s0 - temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_s0, temp_v0); }
            temp_v0 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, temp_v0); }
            temp_a0 = c.V1;
            temp_v0 = c.T0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, temp_a0, temp_v0); }
            // The byte at S2+0x05 is reread on every pass, and the word at 0x94 of the current
            // record is loaded alongside it.
            c.V0 = ram.ReadU8(c.S2 + 0x5);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = ram.ReadU32(c.V1 + 0x94);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 0x94, c.A0); }
            // When the byte equals 1, 0x60 = 0x94 >> 4; otherwise 0x94 first gets +16383 when flag
            // bit 0x10 is clear or -16383 when it is set. For 0x94 = 100 the results are 6, 1030
            // and -1018.
            if (c.V0 == c.A3) {
            temp_v0 = c.A0;
            c.V0 = (uint)((int)(c.A0) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, temp_v0); }
            } else {
            temp_v0 = c.A0;
            c.V0 = (uint)((int)(c.A0) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, temp_v0); }
            c.V0 = ram.ReadU32(c.V1 + 0x90);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x90, c.V0); }
            temp_v1 = c.V0;
            c.V0 = c.V0 & 0x10;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x10, c.V0, temp_v1); }
            if (c.V0 == 0) {
            temp_v0 = c.A0;
            c.A0 = c.A0 + 16383;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16383, c.A0, temp_v0); }
            } else {
            temp_v1 = c.A0;
            c.A0 = c.A0 - 16383;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-16383, c.A0, temp_v1); }
            }
            temp_a0 = c.A0;
            c.V0 = (uint)((int)(c.A0) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, temp_a0); }
            }
            ram.WriteU32(c.V1 + 0x60, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x60, c.V0); }
            temp_v1 = c.A2;
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, temp_v1); }
            temp_v0 = c.A2;
            c.V0 = ((int)c.A2 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)4, c.V0, temp_v0); }
            if (c.V0 == 0) {
            break;
            }
            temp_a0 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a0); }
            }
            temp_a0 = c.A1;
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a0); }
            // The three calls run in this order, and A0 is set to S2 afresh before each one.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x8010B57C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010A300(c, ram);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x8010B584;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010A4BC(c, ram);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x8010B58C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010A774(c, ram);
            // The final loop writes 255 to byte 0x02 of the four records listed at S2+0x74 to
            // 0x80; A1 is incremented before the compare, so the exit test sees the new count.
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_v0 = c.V0;
            c.A3 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, (short)-22456, c.A3, temp_v0); }
            c.A2 = 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, ram);
            c.V0 = ram.ReadU32(c.A0 + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0x74, c.V0); }
            temp_v0 = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_v0); }
            temp_a0 = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, temp_a0); }
            temp_a0 = c.V1;
            temp_v0 = c.V0;
            c.V1 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0); }
            temp_a0 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, temp_a0); }
            temp_s0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_s0 - temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_s0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_a0 = c.V0;
            temp_v0 = c.A3;
            c.V0 = temp_a0 + temp_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, temp_a0, temp_v0); }
            ram.WriteU8(c.V0 + 0x2, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x2, c.A2); }
            temp_v0 = c.A1;
            c.V0 = ((int)c.A1 < 4) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)4, c.V0, temp_v0); }
            if (c.V0 == 0) {
            break;
            }
            temp_a0 = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, temp_a0); }
            }
            temp_a0 = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, temp_a0); }
            // Epilogue: reloads RA and S0 to S4 from SP+0x3C down to SP+0x28 and releases 64
            // bytes. Those slots must already hold values stored before this code runs, and the
            // scratch slots at SP+16 to SP+34 used above lie inside the same frame.
            c.RA = ram.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x3C, c.RA); }
            c.S4 = ram.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x38, c.S4); }
            c.S3 = ram.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x34, c.S3); }
            c.S2 = ram.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x30, c.S2); }
            c.S1 = ram.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x28, c.S0); }
            temp_v0 = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, temp_v0); }
        }
    }
}
