/*
 * Draws a group of libgs sprites by working on CPU registers in `c` and on memory through `mem`.
 * It first derives two offsets, S4 and S2. S4 comes from V0, and S2 from the result of rcos. Each
 * is built the same way: a signed high-word multiply by S0, the value added back, a 5-bit
 * arithmetic shift and a sign correction. A single sprite record at SP+0x10 is then filled and
 * sorted over and over. Nine GsSortFastSprite calls stack 16-pixel tiles vertically, two
 * GsSortFlipSprite calls set 32-by-16 pieces side by side, and five GsSortSprite calls draw pieces
 * whose attribute and texture coordinates come from small tables in the frame. When
 * Pgxp.CpuTracking is set, every register and memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Inputs come only from `c` (V0, S0, S5, S7, SP) and from the frame at SP. S4, S2 and the
        /// sprite record at SP+0x10 through SP+0x33 are the state carried across the three loops.
        /// The saved RA and S0 to S7 are reloaded from the frame at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010371C_stage5(CpuContext c, IMemory m) { var mem = (PSMemory)m;
            // Each temp_ local keeps a register's value from before it is overwritten, so the
            // matching PgxpCpu call receives both the old and the new value.
            uint temp_v0;
            uint temp_v0_2;
            uint temp_v1;
            uint temp_v1_2;
            uint temp_v1_3;
            uint temp_v1_4;
            uint temp_v1_5;
            uint temp_v1_6;
            long temp_result;

            temp_v1 = c.V0;
            temp_v1_2 = c.S0;
            // This is the signed 64-bit product of V0 and S0. Only HI is used later, and it is
            // copied to T1 after the rcos argument has been formed.
            temp_result = (long)(int)temp_v1 * (long)(int)temp_v1_2;
            c.LO = (uint)temp_result;
            c.HI = (uint)(temp_result >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, temp_v1, temp_v1_2, true);
            // The signed halfword at S5+0x72 plus 0xB00 becomes the A0 argument to rcos. The cast
            // to short keeps negative stored values negative before the add.
            c.A0 = (uint)(short)mem.ReadU16((uint)(c.S5 + 0x72));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S5 + 0x72), c.A0);
            temp_v0 = c.A0;
            c.A0 = (uint)(c.A0 + 0xB00);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xB00, c.A0, temp_v0);
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            temp_v1 = c.T1;
            temp_v1_2 = c.V0;
            // V1 = HI + V0, then an arithmetic shift right by 5, then V0 >> 31 is subtracted. For
            // negative V0 that shift yields -1, so the subtraction adds one. Example with a small
            // positive S0: V0 = 64 gives HI = 0, 64 >> 5 = 2, so S4 = 2. V0 = -64 gives HI = -1,
            // -65 >> 5 = -3, plus 1, so S4 = -2.
            c.V1 = (uint)(temp_v1 + temp_v1_2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, temp_v1, temp_v1_2);
            temp_v1_3 = c.V1;
            c.V1 = (uint)(((int)c.V1 >> 5));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, temp_v1_3);
            temp_v0_2 = c.V0;
            c.V0 = (uint)(((int)c.V0 >> 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0_2);
            temp_v1_4 = c.V1;
            temp_v1_5 = c.V0;
            c.S4 = (uint)(temp_v1_4 - temp_v1_5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, temp_v1_4, temp_v1_5);
            // RA carries the resume address 0x80103744 into rcos, which may read or save it like
            // any callee.
            c.RA = 0x80103744;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            temp_v1 = c.V0;
            temp_v1_2 = c.S0;
            // The rcos result in V0 is multiplied by S0 in the same way as the first product. HI
            // is read only after the constant stores below, and the same add, shift and sign steps
            // then produce S2.
            temp_result = (long)(int)temp_v1 * (long)(int)temp_v1_2;
            c.LO = (uint)temp_result;
            c.HI = (uint)(temp_result >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, temp_v1, temp_v1_2, true);
            // S0 becomes the loop counter from here on. The multiplier it held is no longer needed
            // because the product already sits in HI and LO.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // S3 = 16 serves as both width and height in the first loop. S6 = S4 + 0x34 is its x
            // offset.
            c.S3 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            temp_v1_6 = c.S4;
            c.S6 = (uint)(c.S4 + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 20, 0x34, c.S6, temp_v1_6);
            // These fields stay fixed for all nine tiles: cx = 0x30 and cy = 0x1E1 at
            // SP+0x20/0x22, and u = 0x60 and v = 0x50 at SP+0x1E/0x1F.
            c.V1 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16((uint)(c.SP + 0x20), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x20), c.V1);
            c.V1 = 0x1E1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16((uint)(c.SP + 0x22), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x22), c.V1);
            c.V1 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU8((uint)(c.SP + 0x1E), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1E), c.V1);
            c.V1 = 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU8((uint)(c.SP + 0x1F), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1F), c.V1);
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            temp_v1 = c.T1;
            temp_v1_2 = c.V0;
            c.V1 = (uint)(temp_v1 + temp_v1_2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 2, c.V1, temp_v1, temp_v1_2);
            temp_v1_3 = c.V1;
            c.V1 = (uint)(((int)c.V1 >> 5));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, temp_v1_3);
            temp_v0_2 = c.V0;
            c.V0 = (uint)(((int)c.V0 >> 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0_2);
            temp_v1_4 = c.V1;
            temp_v1_5 = c.V0;
            c.S2 = (uint)(temp_v1_4 - temp_v1_5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, temp_v1_4, temp_v1_5);
            temp_v1_6 = c.S2;
            // S1 = S2 - 14 is the first loop's y offset. S2 itself is kept for the second loop.
            c.S1 = (uint)(c.S2 - 0xE);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -14, c.S1, temp_v1_6);
            temp_v0 = c.SP;
            // A0 points at the sprite record. Each sort call takes it together with A1 (the
            // caller's S7) and A2 (the priority argument).
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            // First loop, nine passes with S0 = 0..8. x = halfword at SP+0x58 + S4 + 0x34, and y =
            // halfword at SP+0x5C + S2 - 14 + 16*S0, with w = h = 16. Example: S0 = 3 puts the
            // tile 48 below the first one.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                c.A2 = 0xA;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                temp_v0 = c.S0;
                // A3 uses S0 before the increment, so nothing extra is added to the first tile's
                // y.
                c.A3 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, temp_v0);
                // These halfwords are read without sign extension. Only the low 16 bits of each
                // sum are stored, so the stored x and y equal those from a signed read.
                c.V0 = mem.ReadU16((uint)(c.SP + 0x58));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x58), c.V0);
                c.V1 = mem.ReadU16((uint)(c.SP + 0x5C));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x5C), c.V1);
                temp_v0 = c.S0;
                c.S0 = (uint)(c.S0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_v0);
                mem.WriteU16((uint)(c.SP + 0x18), (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (uint)(c.SP + 0x18), c.S3);
                mem.WriteU16((uint)(c.SP + 0x1A), (ushort)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (uint)(c.SP + 0x1A), c.S3);
                temp_v1 = c.V0;
                temp_v1_2 = c.S6;
                c.V0 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, temp_v1, temp_v1_2);
                temp_v1 = c.V1;
                temp_v1_2 = c.S1;
                c.V1 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, temp_v1, temp_v1_2);
                temp_v1 = c.V1;
                temp_v1_2 = c.A3;
                c.V1 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, temp_v1, temp_v1_2);
                mem.WriteU16((uint)(c.SP + 0x14), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x14), c.V0);
                mem.WriteU16((uint)(c.SP + 0x16), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x16), c.V1);
                c.RA = 0x801037C8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                temp_v0 = c.S0;
                // S0 has already been incremented, so the loop ends once nine calls have been
                // made.
                c.V0 = (uint)((int)c.S0 < 0x9 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 0x9, c.V0, temp_v0);
                if (c.V0 == 0) { break; }
                temp_v0 = c.SP;
                // A0 is not preserved across calls under the MIPS calling convention, so it is set
                // again before every sort.
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            }
            temp_v0 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            // Second loop setup: S3 = S4 + 0x1C becomes the x offset, S1 = S2 + 0x7B the y offset,
            // u = 0x90 and v = 0x60. The attribute word is cleared first and then overwritten on
            // every pass.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            temp_v1_6 = c.S4;
            c.S3 = (uint)(c.S4 + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, 0x1C, c.S3, temp_v1_6);
            temp_v1_6 = c.S2;
            c.S1 = (uint)(c.S2 + 0x7B);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 0x7B, c.S1, temp_v1_6);
            c.V0 = 0x90;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.SP + 0x1E), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1E), c.V0);
            c.V0 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.SP + 0x1F), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1F), c.V0);
            mem.WriteU32((uint)(c.SP + 0x10), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 0x10), 0x0);
            // Two passes with S0 = 0 and 1. The attribute is (S0 << 23) | 0x40, so pass 0 stores
            // 0x40 and pass 1 stores 0x00800040. x steps by 32 per pass, y stays fixed, w = 32 and
            // h = 16.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                c.A2 = 0x9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                temp_v0 = c.S0;
                c.V0 = c.S0 << 0x17;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 23, c.V0, temp_v0);
                temp_v0 = c.S0;
                c.A3 = c.S0 << 0x5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 5, c.A3, temp_v0);
                temp_v0 = c.S0;
                c.S0 = (uint)(c.S0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_v0);
                // x = halfword at SP+0x58 + S4 + 0x1C + 32*S0, and y = halfword at SP+0x5C + S2 +
                // 0x7B. As in the first loop, the A3 step uses the counter value from before the
                // increment.
                c.V1 = mem.ReadU16((uint)(c.SP + 0x58));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x58), c.V1);
                temp_v0 = c.V0;
                c.V0 = c.V0 | 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x40, c.V0, temp_v0);
                mem.WriteU32((uint)(c.SP + 0x10), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                c.V0 = 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)(c.SP + 0x18), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x18), c.V0);
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)(c.SP + 0x1A), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x1A), c.V0);
                c.V0 = mem.ReadU16((uint)(c.SP + 0x5C));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x5C), c.V0);
                temp_v1 = c.V1;
                temp_v1_2 = c.S3;
                c.V1 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, temp_v1, temp_v1_2);
                temp_v1 = c.V1;
                temp_v1_2 = c.A3;
                c.V1 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, temp_v1, temp_v1_2);
                temp_v1 = c.V0;
                temp_v1_2 = c.S1;
                c.V0 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, temp_v1, temp_v1_2);
                mem.WriteU16((uint)(c.SP + 0x14), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x14), c.V1);
                mem.WriteU16((uint)(c.SP + 0x16), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x16), c.V0);
                c.RA = 0x80103840;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                temp_v0 = c.S0;
                // The loop exits after the second call, once the incremented S0 reaches 2.
                c.V0 = (uint)((int)c.S0 < 0x2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 0x2, c.V0, temp_v0);
                if (c.V0 == 0) { break; }
                temp_v0 = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            }
            temp_v0 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            // The constant 0x66666667 assembled in A0 is the multiplier used for the rotation
            // value below.
            c.A0 = 0x66660000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_v0 = c.A0;
            c.A0 = c.A0 | 0x6667;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x6667, c.A0, temp_v0);
            c.V0 = 0x3C0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Fixed fields for the last loop: cx = 0x3C0 and cy = 0. Both scale halfwords are
            // 0x1000, which libgs treats as 1.0 in 4.12 fixed point.
            mem.WriteU16((uint)(c.SP + 0x20), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x20), c.V0);
            c.V0 = 0x1000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)(c.SP + 0x22), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.SP + 0x22), 0x0);
            mem.WriteU16((uint)(c.SP + 0x2E), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x2E), c.V0);
            mem.WriteU16((uint)(c.SP + 0x2C), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x2C), c.V0);
            // rotate = ((HI of (0x100 - h) * 0x66666667) >> 3, minus the sign of (0x100 - h)) <<
            // 13, where h is the signed halfword at S5+0x72. Example: h = 0 gives 256, the product
            // 0x6666666700 has HI = 0x66 = 102, 102 >> 3 = 12, the sign is 0, and 12 << 13 =
            // 0x18000.
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.S5 + 0x72));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S5 + 0x72), c.V0);
            c.V1 = 0x100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            temp_v1 = c.V1;
            temp_v1_2 = c.V0;
            c.V1 = (uint)(temp_v1 - temp_v1_2);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, temp_v1_2);
            temp_v1 = c.V1;
            temp_v1_2 = c.A0;
            temp_result = (long)(int)temp_v1 * (long)(int)temp_v1_2;
            c.LO = (uint)temp_result;
            c.HI = (uint)(temp_result >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, temp_v1, temp_v1_2, true);
            // S0 counts the five passes. S1 = 0x20 is used for both width and height.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            temp_v1_3 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, temp_v1_3);
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            temp_v1_6 = c.T1;
            c.V0 = (uint)((int)c.T1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 3, c.V0, temp_v1_6);
            temp_v1_4 = c.V0;
            temp_v1_5 = c.V1;
            c.V0 = (uint)(temp_v1_4 - temp_v1_5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1_4, temp_v1_5);
            temp_v0 = c.V0;
            c.V0 = c.V0 << 0xD;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 13, c.V0, temp_v0);
            mem.WriteU32((uint)(c.SP + 0x30), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x30), c.V0);
            temp_v0 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            // Third loop, five passes. Pass n copies the word at SP+0x40+4n into the attribute and
            // decodes byte b at SP+0x38+n: tpage = (b >> 6) + 4, u = (b & 7) << 5, and v = (b <<
            // 2) & 0xE0, which moves bits 3..5 up. Example: b = 0x5A gives tpage 5, u = 0x40 and v
            // = 0x60.
            while (true) {
                Interrupts.Poll(c, m);
                temp_v0 = c.S0;
                c.V0 = c.S0 << 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, temp_v0);
                temp_v1 = c.SP;
                temp_v1_2 = c.V0;
                c.V0 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, temp_v1, temp_v1_2);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                temp_v0 = c.SP;
                c.V1 = (uint)(c.SP + 0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x38, c.V1, temp_v0);
                var address = (uint)(c.V0 + 0x40);
                c.V0 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                temp_v1 = c.V1;
                temp_v1_2 = c.S0;
                c.V1 = (uint)(temp_v1 + temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, temp_v1, temp_v1_2);
                mem.WriteU32((uint)(c.SP + 0x10), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A2 = 0x9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                temp_v0 = c.V0;
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, temp_v0);
                temp_v0 = c.V0;
                c.V0 = c.V0 + 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, temp_v0);
                mem.WriteU16((uint)(c.SP + 0x1C), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x1C), c.V0);
                // The same table byte is read again because V0 was reused for tpage. A3 later
                // reads it a third time for v.
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                temp_v0 = c.S0;
                c.T0 = c.S0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 16, 5, c.T0, temp_v0);
                temp_v0 = c.V0;
                c.V0 = c.V0 & 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, temp_v0);
                temp_v0 = c.V0;
                c.V0 = c.V0 << 0x5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0);
                mem.WriteU8((uint)(c.SP + 0x1E), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1E), c.V0);
                // mx = 0x50 - 32n, giving 0x50, 0x30, 0x10, -0x10 and -0x30 across the passes,
                // while my stays 0x10. The pivot therefore moves per piece even though x and y do
                // not.
                c.V0 = 0x50;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A3 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                temp_v1_3 = c.V0;
                temp_v1_4 = c.T0;
                c.V0 = temp_v1_3 - temp_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, temp_v1_3, temp_v1_4);
                mem.WriteU16((uint)(c.SP + 0x28), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x28), c.V0);
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)(c.SP + 0x2A), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x2A), c.V0);
                c.V0 = mem.ReadU16((uint)(c.SP + 0x58));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 0x58), c.V0);
                c.V1 = mem.ReadU16((uint)(c.SP + 0x5C));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x5C), c.V1);
                temp_v0 = c.S0;
                c.S0 = (uint)(c.S0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_v0);
                mem.WriteU16((uint)(c.SP + 0x18), (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x18), c.S1);
                mem.WriteU16((uint)(c.SP + 0x1A), (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(c.SP + 0x1A), c.S1);
                temp_v1_4 = c.V0;
                // Every piece shares x = halfword at SP+0x58 + 0x30 and y = halfword at SP+0x5C -
                // 0x10. Only the attribute, tpage, u, v and mx vary between passes.
                c.V0 = temp_v1_4 + 0x30;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 48, c.V0, temp_v1_4);
                temp_v1_5 = c.V1;
                c.V1 = temp_v1_5 - 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, temp_v1_5);
                temp_v0 = c.A3;
                c.A3 = (uint)(temp_v0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, temp_v0);
                temp_v0 = c.A3;
                c.A3 = temp_v0 & 0xE0;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 0xE0, c.A3, temp_v0);
                mem.WriteU16((uint)(c.SP + 0x14), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x14), c.V0);
                mem.WriteU16((uint)(c.SP + 0x16), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x16), c.V1);
                mem.WriteU8((uint)(c.SP + 0x1F), (byte)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1F), c.A3);
                c.RA = 0x80103930;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // GsSortSprite is the call in this function that receives the rotate and scale
                // fields set above.
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                temp_v0 = c.S0;
                // The loop exits after the fifth call, once the incremented S0 reaches 5.
                c.V0 = (uint)((int)c.S0 < 0x5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 0x5, c.V0, temp_v0);
                if (c.V0 == 0) { break; }
                temp_v0 = c.SP;
                c.A0 = (uint)(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            }
            temp_v0 = c.SP;
            c.A0 = (uint)(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, temp_v0);
            // The epilogue reloads RA and S7 down to S0 from SP+0x80 through SP+0x60 and releases
            // the 0x88-byte frame, so the caller gets its saved registers back.
            c.RA = mem.ReadU32((uint)(c.SP + 0x80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x80), c.RA);
            c.S7 = mem.ReadU32((uint)(c.SP + 0x7C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 0x7C), c.S7);
            c.S6 = mem.ReadU32((uint)(c.SP + 0x78));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 0x78), c.S6);
            c.S5 = mem.ReadU32((uint)(c.SP + 0x74));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 0x74), c.S5);
            c.S4 = mem.ReadU32((uint)(c.SP + 0x70));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 0x70), c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 0x6C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 0x6C), c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 0x68));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 0x68), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 0x64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x64), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 0x60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x60), c.S0);
            temp_v0 = c.SP;
            c.SP = c.SP + 0x88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x88, c.SP, temp_v0);
            return;
        }
    }
}
