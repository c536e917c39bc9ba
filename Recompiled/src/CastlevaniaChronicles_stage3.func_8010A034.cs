/*
 * Fills three 180-byte records in a table at a fixed address, and the object at S2, with fixed
 * starting values, then returns through a 48-byte stack frame. The object at S2 supplies three
 * record indices, read from offsets 116, 124 and 128. Each index becomes an address as table base
 * + index*180, and that record is then written. The object itself gets bytes, a run of halfwords
 * and two words derived from a byte read at a second fixed address. When Pgxp.CpuTracking is on,
 * each register and memory step is mirrored into the PGXP tracker by MIPS register number (4=A0,
 * 5=A1, 16=S0 and so on).
 */
using System.Runtime.CompilerServices;
using ImGuiNET;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Takes no arguments beyond the register file and memory and returns nothing; all inputs
        /// come from S2, SP and two fixed addresses, and all effects are memory writes plus the
        /// restored registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010A034_stage3(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m;
            { uint rs = c.A2; c.A2 += 4;if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, rs); }
            // Lui sets the upper half, and the subtraction on the next line completes the table
            // base; A1 keeps that base for all three record lookups.
            c.A1 = 2147876864;if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint rs = c.A1; c.A1 -= 22456;if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -22456, c.A1, rs); }
            c.A0 = 1;if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S0 = mem.ReadU32(c.S2 + 116);if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 116, c.S0);
            c.A2 = 3;if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            { uint rt = c.S0; c.V0 = c.S0 << 1;if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, rt); }
            { uint rs = c.V0, rt = c.S0; c.V0 += c.S0;if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, rs, rt); }
            { uint rt = c.V0; c.V1 = c.V0 << 4;if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, rt); }
            { uint rs = c.V1, rt = c.V0; c.V1 -= c.V0;if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rs, rt); }
            { uint rt = c.V1; c.V1 = c.V1 << 2;if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, rt); }
            { uint rs = c.V1, rt = c.A1; c.A3 = c.V1 + c.A1;if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 5, c.A3, rs, rt); }
            c.V1 = mem.ReadU32(c.A3 + 144);if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 144, c.V1);
            c.V0 = 100;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte stores only tell PGXP to drop tracking for that address, while word and
            // halfword stores go through Sw and Sh with the stored register.
            mem.WriteU8(c.A3 + 2, (byte)c.V0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 2, c.V0);
            c.V0 = 2;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A3 + 120, 0);if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 120, 0);
            mem.WriteU8(c.A3 + 4, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 4, c.A0);
            mem.WriteU8(c.A3 + 3, (byte)c.V0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 3, c.V0);
            mem.WriteU8(c.A3 + 16, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 16, c.A0);
            { uint rs = c.V1; c.V1 |= 128;if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 128, c.V1, rs); }
            mem.WriteU32(c.A3 + 144, c.V1);if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 144, c.V1);
            c.S0 = mem.ReadU32(c.S2 + 124);if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 124, c.S0);
            // From here the object at S2 gets its own bytes at offsets 2, 3, 4, 5, 8, 9, 10 and
            // 16.
            c.V0 = 28;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 2, (byte)c.V0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2, c.V0);
            c.V0 = 4;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 16, (byte)c.V0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 16, c.V0);
            c.V0 = 8;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 5, (byte)0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5, 0);
            mem.WriteU8(c.S2 + 8, (byte)0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 8, 0);
            mem.WriteU8(c.S2 + 9, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9, c.A0);
            mem.WriteU8(c.S2 + 10, (byte)0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 10, 0);
            mem.WriteU8(c.S2 + 4, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 4, c.A0);
            mem.WriteU8(c.S2 + 3, (byte)c.A2);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, c.A2);
            // Halfwords at 18 through 48 form four groups of four, each written as 0, 0, 8, 8; for
            // example, 18 and 20 get 0 and 22 and 24 get 8.
            mem.WriteU16(c.S2 + 18, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 18, 0);
            mem.WriteU16(c.S2 + 20, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 20, 0);
            mem.WriteU16(c.S2 + 22, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 22, c.V0);
            mem.WriteU16(c.S2 + 24, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 24, c.V0);
            mem.WriteU16(c.S2 + 26, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 26, 0);
            mem.WriteU16(c.S2 + 28, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 28, 0);
            mem.WriteU16(c.S2 + 30, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 30, c.V0);
            mem.WriteU16(c.S2 + 32, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 32, c.V0);
            mem.WriteU16(c.S2 + 34, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 34, 0);
            mem.WriteU16(c.S2 + 36, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 36, 0);
            mem.WriteU16(c.S2 + 38, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 38, c.V0);
            mem.WriteU16(c.S2 + 40, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 40, c.V0);
            mem.WriteU16(c.S2 + 42, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 42, 0);
            mem.WriteU16(c.S2 + 44, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 44, 0);
            mem.WriteU16(c.S2 + 46, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 46, c.V0);
            mem.WriteU16(c.S2 + 48, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 48, c.V0);
            { uint rt = c.S0; c.V0 = c.S0 << 1;if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, rt); }
            { uint rs = c.V0, rt = c.S0; c.V0 += c.S0;if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, rs, rt); }
            { uint rt = c.V0; c.V1 = c.V0 << 4;if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, rt); }
            { uint rs = c.V1, rt = c.V0; c.V1 -= c.V0;if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rs, rt); }
            { uint rt = c.V1; c.V1 = c.V1 << 2;if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, rt); }
            c.V0 = 2147876864;if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte loaded here has no PGXP value, so register 2 is invalidated. It is scaled
            // by 8 into T0 and subtracted from 128 and from 64. Example: byte 2 → T0 = 16 → 112
            // and 48. A byte above 16 makes 128−T0 wrap below zero as a uint.
            c.V0 = mem.ReadU8(c.V0 - 27924);if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { uint rs = c.V1, rt = c.A1; c.A3 = c.V1 + c.A1;if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 5, c.A3, rs, rt); }
            { uint rt = c.V0; c.T0 = c.V0 << 3;if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 3, c.T0, rt); }
            c.V0 = 512;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The second record gets 512 at +160 and the two T0-derived words at +168 and +164.
            mem.WriteU32(c.A3 + 160, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 160, c.V0);
            c.V0 = 128;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint rs = c.V0, rt = c.T0; c.V0 -= c.T0;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, rs, rt); }
            mem.WriteU32(c.A3 + 168, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 168, c.V0);
            mem.WriteU32(c.S2 + 132, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 132, c.V0);
            c.V0 = 64;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint rs = c.V0, rt = c.T0; c.V0 -= c.T0;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, rs, rt); }
            mem.WriteU32(c.A3 + 164, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 164, c.V0);
            c.S0 = mem.ReadU32(c.S2 + 128);if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 128, c.S0);
            mem.WriteU32(c.S2 + 136, c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 136, c.V0);
            { uint rt = c.S0; c.V1 = c.S0 << 1;if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, rt); }
            { uint rs = c.V1, rt = c.S0; c.V1 += c.S0;if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, rs, rt); }
            { uint rt = c.V1; c.V0 = c.V1 << 4;if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, rt); }
            { uint rs = c.V0, rt = c.V1; c.V0 -= c.V1;if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs, rt); }
            { uint rt = c.V0; c.V0 = c.V0 << 2;if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt); }
            { uint rs = c.V0, rt = c.A1; c.A3 = c.V0 + c.A1;if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 5, c.A3, rs, rt); }
            // 4294967288 is −8 as a uint; the halfword store keeps only the low 16 bits, 0xFFF8.
            c.V0 = 4294967288;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A3 + 20, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 20, c.V0);
            c.V0 = 13;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A3 + 22, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 22, c.V0);
            c.V0 = 12;if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // These zeros come after the second record's writes. If the indices at S2+124 and
            // S2+128 are equal, they replace the 512 and the 64−T0, and +168 keeps 128−T0.
            mem.WriteU32(c.A3 + 160, 0);if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 160, 0);
            mem.WriteU32(c.A3 + 164, 0);if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 164, 0);
            mem.WriteU8(c.A3 + 4, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 4, c.A0);
            mem.WriteU8(c.A3 + 3, (byte)c.A2);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 3, c.A2);
            mem.WriteU8(c.A3 + 16, (byte)c.A0);if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 16, c.A0);
            mem.WriteU16(c.A3 + 18, (ushort)0);if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A3 + 18, 0);
            mem.WriteU16(c.A3 + 24, (ushort)c.V0);if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 24, c.V0);
            // Restores the return address and S0–S5 from the frame at SP and then releases 48
            // bytes. The frame is expected to hold those saved values on entry.
            c.RA = mem.ReadU32(c.SP + 40);if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = mem.ReadU32(c.SP + 36);if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            { uint rs = c.SP; c.SP += 48;if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, rs); }
        } // end func_8010A034_stage3
    }
}
/* End of recompiled functions */
