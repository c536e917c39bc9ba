/*
 * Finishes drawing a group of four sprites through GsSortFastSprite, all built in one shared
 * sprite record at SP+16 with A1 taken from S2 and A2 fixed at 18. Each draw's y is the halfword
 * at SP+60 plus an offset of v/16 - 8: for the first draw v is the incoming V0, and for the others
 * v is the square of the halfword at S0+84. The x values are the halfword at SP+56 plus, minus,
 * then plus again an offset derived from that same S0+84 value. The first draw keeps whatever x is
 * already stored at SP+20. After the last call, RA, S2, S1 and S0 are reloaded from SP+64..76 and
 * the 80-byte frame is released.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Every step pairs a register or memory operation on the CpuContext with an optional
        /// PgxpCpu call that reports the same operation, using MIPS register numbers (2=V0, 3=V1,
        /// 17=S1, 18=S2, 29=SP, 31=RA), whenever Pgxp.CpuTracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101D24_stage2(CpuContext c, IMemory m) {
            // The stores and reads below go through PSMemory directly, so the IMemory passed in
            // has to be a PSMemory or this cast throws.
            PSMemory memory = (PSMemory)m;
            uint sraIn0 = c.V0;
            // An arithmetic shift divides the incoming V0 by 16, rounding toward negative
            // infinity. The later draws add 15 to a negative value before the shift, but this one
            // does not.
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, sraIn0);
            // ReadU16 zero-extends, so the base y read from SP+60 always lies in 0..65535 before
            // the offset is added.
            c.V1 = memory.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            uint addiIn0 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, addiIn0);
            // The halfwords at SP+24 and SP+26 both get the low 16 bits of S1. In the libgs
            // GsSPRITE layout, with the record at SP+16, these are w and h, so every sprite drawn
            // here is square.
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            uint addIn0 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn0, c.V0);
            // Only the low 16 bits of the sum are kept, so a negative offset wraps into the ushort
            // field. For example, 5 + (-8) is stored as 0xFFFD.
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // RA is loaded with the address that follows the call site, standing in for the jal
            // return address, before control passes to the called function.
            c.RA = 0x80101d44; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Because A0, A1 and A2 are set again before each later call, GsSortFastSprite is free
            // to change them. This function only relies on S0, S1, S2 and the stack slots staying
            // intact.
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            uint srlIn0 = c.V0;
            // This is a logical shift of the zero-extended halfword, giving r/8 for r read from
            // S0+84. For r = 64 the result is 8, so this x is base + 8 - 6 = base + 2.
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, srlIn0);
            uint addiIn1 = c.V0;
            c.V0 = c.V0 - 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, addiIn1);
            uint addIn1 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn1, c.V0);
            memory.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            // The signed 64-bit product mirrors MIPS mult. Only LO is used afterwards, so for r
            // above 46340 the square wraps to a negative 32-bit value.
            long mul11 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mul11;
            c.HI = (uint)(mul11 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, (uint)c.V0, c.V0, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            // Adding 15 to a negative value makes the following shift by 4 round toward zero, as a
            // signed divide by 16 would. For example, -17 becomes -2, which shifts to -1 instead
            // of -2. For r = 64, 4096/16 - 8 gives a y offset of 248.
            if ((int)c.V0 < 0) {
                uint base1 = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, base1);
            }
            // A1 comes from S2 and A2 is the constant 18. Both are set again before every draw,
            // exactly as for the first call.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint base0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, base0);
            c.V1 = memory.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            uint addiIn2 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, addiIn2);
            // The width and height are written again before each draw with the same S1 value.
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            uint addIn2 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn2, c.V0);
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x80101da0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            uint srlIn1 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, srlIn1);
            uint addiIn3 = c.V0;
            c.V0 = c.V0 - 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, addiIn3);
            uint subIn0 = c.V1;
            // The third sprite mirrors the second around the SP+56 base. For r = 64 its x is base
            // - 2.
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, subIn0, c.V0);
            memory.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            long mul10 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mul10;
            c.HI = (uint)(mul10 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, (uint)c.V0, c.V0, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            if ((int)c.V0 < 0) {
                uint base2 = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, base2);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint base3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, base3);
            c.V1 = memory.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            uint addiIn4 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, addiIn4);
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            uint addIn3 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn3, c.V0);
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x80101dfc; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            uint srlIn2 = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, srlIn2);
            uint addiIn5 = c.V0;
            // The fourth sprite uses +6 instead of -6 and adds the result. For r = 64 its x is
            // base + 8 + 6 = base + 14.
            c.V0 = c.V0 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, addiIn5);
            uint addIn4 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn4, c.V0);
            // All three later draws use the same y formula, so the second, third and fourth
            // sprites sit on one row and differ only in x.
            memory.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.V0 = memory.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            long mul9 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mul9;
            c.HI = (uint)(mul9 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, (uint)c.V0, c.V0, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            if ((int)c.V0 < 0) {
                uint base4 = c.V0;
                c.V0 = c.V0 + 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, base4);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint base5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, base5);
            c.V1 = memory.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            uint addiIn6 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, addiIn6);
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            uint addIn5 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addIn5, c.V0);
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x80101e58; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // These slots have to match where the saved registers were stored on entry to the
            // frame. Reading them in any other layout would corrupt the caller's RA and S
            // registers.
            c.RA = memory.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
            c.S2 = memory.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = memory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint spIn = c.SP;
            // Releasing 80 bytes returns SP to its value before this frame. RA, restored above,
            // tells the caller where execution continues.
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, spIn);
        }
    }
}
