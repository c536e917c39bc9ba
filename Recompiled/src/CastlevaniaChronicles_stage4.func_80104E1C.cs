/*
 * Draws five sprites through GsSortFlipSprite, each time reusing one sprite record on the stack at
 * SP+16 and rewriting only its position, size and texture offsets. The positions all come from the
 * two halfwords at SP+56 and SP+60, each offset by a fixed amount. The texture offsets are chosen
 * by small remainders of the value in S1, or of quotients of it, so different S1 values select
 * different cells of a texture sheet. HI and S0 hold values from before entry, and the other
 * record fields carry over too. The method ends by restoring RA and S0–S7 and popping its 104-byte
 * frame.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104E1C_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // this method only runs against that implementation.
            RecompOne.Runtime.Memory.PSMemory psm = (RecompOne.Runtime.Memory.PSMemory)m;
            // Each _NNN local holds a source operand before the register is overwritten, so the
            // PGXP tracking call gets the input value even for in-place updates such as shifting
            // V0 by itself; the small integers passed to PgxpCpu are MIPS register numbers.
            uint _128 = c.S1;
            // S4 is 0 for non-negative S1 and 0xFFFFFFFF (-1) for negative S1; subtracting it adds
            // one to a negative quotient so the quotients of S1 below truncate toward zero.
            c.S4 = (uint)((int)c.S1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 17, 31, c.S4, _128);
            // HI comes from a multiply issued before entry; S2 = (HI >> 1) - S4 finishes a signed
            // quotient of S1 and is kept in S2 for the first and fourth sprites.
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _129 = c.T0;
            c.V0 = (uint)((int)c.T0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 1, c.V0, _129);
            uint _130 = c.V0;
            uint _131 = c.S4;
            c.S2 = _130 - _131; if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 20, c.S2, _130, _131);
            uint _132 = c.S2;
            uint _133 = c.S0;
            // The high word of S2*S0 is read only after the following stores; S2 minus three times
            // that quotient, with S5 correcting negatives, gives a remainder by three when S0
            // holds a divide-by-three multiplier.
            long mul74233 = (long)(int)_132 * (long)(int)_133;
            c.LO = (uint)mul74233;
            c.HI = (uint)(mul74233 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 16, c.HI, c.LO, _132, _133, true);
            // S6 = 224 and S3 = 16 stay live in saved registers because later sprites reuse 224 as
            // a texture coordinate and 16 as a width or height.
            c.S6 = 224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            // In the GsSPRITE layout that GsSortFlipSprite takes, the record at SP+16 has x at
            // SP+20, y at SP+22, w at SP+24, h at SP+26, u at SP+30 and v at SP+31.
            c.V1 = psm.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
            c.S3 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            psm.WriteU8((uint)(c.SP + 31), (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S6);
            psm.WriteU16((uint)(c.SP + 24), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
            psm.WriteU16((uint)(c.SP + 26), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
            psm.WriteU16((uint)(c.SP + 20), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            // The first sprite is 16×16 at x = [SP+56], y = [SP+60] - 24, with v = 224.
            c.V0 = psm.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
            uint _134 = c.S2;
            c.S5 = (uint)((int)c.S2 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 18, 31, c.S5, _134);
            uint _135 = c.V0;
            c.V0 = c.V0 - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-24), c.V0, _135);
            psm.WriteU16((uint)(c.SP + 22), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _136 = c.T0;
            uint _137 = c.S5;
            c.V1 = _136 - _137; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 21, c.V1, _136, _137);
            uint _138 = c.V1;
            // V0 = 3*V1 via shift and add, and S2 minus it is the remainder; u = remainder*16 +
            // 64, so remainders 0, 1 and 2 give u = 64, 80 and 96, and a negative remainder of -1
            // gives 48.
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _138);
            uint _139 = c.V0;
            uint _140 = c.V1;
            c.V0 = _139 + _140; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _139, _140);
            uint _141 = c.S2;
            uint _142 = c.V0;
            c.V0 = _141 - _142; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _141, _142);
            uint _143 = c.V0;
            c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _143);
            uint _144 = c.V0;
            c.V0 = c.V0 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, _144);
            psm.WriteU8((uint)(c.SP + 30), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            // RA is set to the address a real call would return to, since the callee may read it.
            c.RA = 2148552320; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0, A1 and A2 for this first call are whatever they held on entry; from the second
            // call on, A0 = SP+16, A1 = S7 and A2 = 14 are set explicitly.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // 0x2AAAAAAB is about 2^32/6, so the high word of S1 times it is S1/6 rounded down;
            // for S1 = 13 the product is 9305762479, whose high word is 2.
            c.V0 = 715784192; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _145 = c.V0;
            c.V0 = c.V0 | (uint)43691; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, _145);
            uint _146 = c.S1;
            uint _147 = c.V0;
            long mul74237 = (long)(int)_146 * (long)(int)_147;
            c.LO = (uint)mul74237;
            c.HI = (uint)(mul74237 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _146, _147, true);
            uint _148 = c.SP;
            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _148);
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.V0 = 160; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            psm.WriteU8((uint)(c.SP + 31), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            uint _149 = c.T0;
            uint _150 = c.S4;
            // A3 = HI - S4 is S1/6 truncated toward zero, for example 2 for S1 = 13.
            c.A3 = _149 - _150; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 8, 20, c.A3, _149, _150);
            uint _151 = c.A3;
            uint _152 = c.S0;
            long mul74242 = (long)(int)_151 * (long)(int)_152;
            c.LO = (uint)mul74242;
            c.HI = (uint)(mul74242 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 16, c.HI, c.LO, _151, _152, true);
            c.V0 = psm.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = psm.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The second sprite is 16 wide and 32 high at x = [SP+56] - 6, y = [SP+60] + 6, with v
            // = 160.
            psm.WriteU16((uint)(c.SP + 24), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
            uint _153 = c.V0;
            c.V0 = c.V0 - 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-6), c.V0, _153);
            uint _154 = c.V1;
            c.V1 = c.V1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 6, c.V1, _154);
            psm.WriteU16((uint)(c.SP + 20), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            psm.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            // S0 is overwritten with 32 only after the A3*S0 multiply above has read it; moving
            // this earlier would change that product.
            c.S0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            uint _155 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, _155);
            psm.WriteU16((uint)(c.SP + 26), (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _156 = c.T0;
            uint _157 = c.V1;
            c.V1 = _156 - _157; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, _156, _157);
            uint _158 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _158);
            uint _159 = c.V0;
            uint _160 = c.V1;
            c.V0 = _159 + _160; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _159, _160);
            uint _161 = c.A3;
            uint _162 = c.V0;
            c.A3 = _161 - _162; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, _161, _162);
            uint _163 = c.A3;
            // u = rem*16 - 96 truncated to a byte: remainders 0, 1 and 2 give -96, -80 and -64,
            // stored as 160, 176 and 192.
            c.A3 = c.A3 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, _163);
            uint _164 = c.A3;
            c.A3 = c.A3 - 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)-96), c.A3, _164);
            psm.WriteU8((uint)(c.SP + 30), (byte)c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A3);
            c.RA = 2148552440; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Adding 7 before the arithmetic shift by 3 makes A3 >> 3 truncate toward zero, so V1
            // = S1/8; for S1 = -9, (-9+7) >> 3 = -1.
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            c.V0 = 208; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both branches store 208 to u, so the third sprite's u does not depend on the sign of
            // S1.
            if ((int)c.S1 >= 0) {
            psm.WriteU8((uint)(c.SP + 30), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            if ((int)c.S1 < 0) {
            psm.WriteU8((uint)(c.SP + 30), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            uint _165 = c.S1;
            c.A3 = c.S1 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 7, c.A3, _165);
            }
            uint _166 = c.SP;
            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _166);
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _167 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, _167);
            uint _168 = c.A3;
            // Adding the sign bit, halving and doubling rounds V1 to an even number toward zero,
            // so V1 minus it is V1's signed remainder by two: -1, 0 or 1.
            c.V0 = (uint)c.A3 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 31, c.V0, _168);
            uint _169 = c.V1;
            uint _170 = c.V0;
            c.V0 = _169 + _170; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _169, _170);
            uint _171 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _171);
            uint _172 = c.V0;
            c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _172);
            uint _173 = c.V1;
            uint _174 = c.V0;
            c.V1 = _173 - _174; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _173, _174);
            uint _175 = c.V1;
            // v = parity*32 - 96 as a byte: 0 gives 160, 1 gives 192, -1 gives 128; S1 = 24 yields
            // 24/8 = 3, odd, so v = 192.
            c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, _175);
            c.A3 = psm.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 56, c.A3);
            c.V0 = psm.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
            uint _176 = c.V1;
            c.V1 = c.V1 - 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-96), c.V1, _176);
            psm.WriteU8((uint)(c.SP + 31), (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
            psm.WriteU16((uint)(c.SP + 24), (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
            psm.WriteU16((uint)(c.SP + 26), (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
            uint _177 = c.V0;
            // The third sprite is 32×32 at x = [SP+56], y = [SP+60] - 9.
            c.V0 = c.V0 - 9; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-9), c.V0, _177);
            psm.WriteU16((uint)(c.SP + 20), (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3);
            psm.WriteU16((uint)(c.SP + 22), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 2148552540; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            uint _178 = c.SP;
            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _178);
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            uint _179 = c.S2;
            uint _180 = c.S5;
            // S2 - S5 adds one for negative S2 before the halve and double, so S2 minus the result
            // is S2's signed remainder by two.
            c.V0 = _179 - _180; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 21, c.V0, _179, _180);
            uint _181 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _181);
            uint _182 = c.V0;
            c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _182);
            uint _183 = c.S2;
            uint _184 = c.V0;
            c.V0 = _183 - _184; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _183, _184);
            uint _185 = c.V0;
            // v = parity*32 + 96: 0 gives 96, 1 gives 128, -1 gives 64; u is 224 from S6.
            c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _185);
            uint _186 = c.V0;
            c.V0 = c.V0 + 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, _186);
            psm.WriteU8((uint)(c.SP + 31), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = psm.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = psm.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psm.WriteU8((uint)(c.SP + 30), (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S6);
            // The fourth sprite is 16 wide and 32 high at x = [SP+56] + 8, y = [SP+60] + 24.
            psm.WriteU16((uint)(c.SP + 24), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
            psm.WriteU16((uint)(c.SP + 26), (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
            uint _187 = c.V0;
            c.V0 = c.V0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, _187);
            uint _188 = c.V1;
            c.V1 = c.V1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, _188);
            psm.WriteU16((uint)(c.SP + 20), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            psm.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148552620; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // 0x92492493 read as a signed int is negative, so the product's high word must have S1
            // added back; after >> 2 and subtracting S4 this gives S1/7 truncated. For S1 = 15 the
            // high word is -7, -7 + 15 = 8, 8 >> 2 = 2.
            c.V0 = 2454257664; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _189 = c.V0;
            c.V0 = c.V0 | (uint)9363; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 9363, c.V0, _189);
            uint _190 = c.SP;
            c.A0 = (uint)(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _190);
            uint _191 = c.S1;
            uint _192 = c.V0;
            long mul74306 = (long)(int)_191 * (long)(int)_192;
            c.LO = (uint)mul74306;
            c.HI = (uint)(mul74306 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _191, _192, true);
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.V0 = psm.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = psm.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psm.WriteU8((uint)(c.SP + 31), (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.S6);
            // The fifth sprite is 16×16 at x = [SP+56] + 22, y = [SP+60] + 6, with v = 224.
            psm.WriteU16((uint)(c.SP + 24), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
            psm.WriteU16((uint)(c.SP + 26), (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
            uint _193 = c.V0;
            c.V0 = c.V0 + 22; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22, c.V0, _193);
            uint _194 = c.V1;
            c.V1 = c.V1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 6, c.V1, _194);
            psm.WriteU16((uint)(c.SP + 20), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            psm.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _195 = c.T0;
            uint _196 = c.S1;
            c.V1 = _195 + _196; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 17, c.V1, _195, _196);
            uint _197 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, _197);
            uint _198 = c.V1;
            uint _199 = c.S4;
            c.V1 = _198 - _199; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 20, c.V1, _198, _199);
            uint _200 = c.V1;
            // The parity of S1/7 picks u = parity*16 + 112: 0 gives 112, 1 gives 128, -1 gives 96;
            // S1 = 15 gives quotient 2 and u = 112.
            c.V0 = (uint)c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _200);
            uint _201 = c.V1;
            uint _202 = c.V0;
            c.V0 = _201 + _202; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _201, _202);
            uint _203 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _203);
            uint _204 = c.V0;
            c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _204);
            uint _205 = c.V1;
            uint _206 = c.V0;
            c.V1 = _205 - _206; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _205, _206);
            uint _207 = c.V1;
            c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _207);
            uint _208 = c.V1;
            c.V1 = c.V1 + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 112, c.V1, _208);
            psm.WriteU8((uint)(c.SP + 30), (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            c.RA = 2148552732; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // RA and S0–S7 are reloaded from SP+64..96, undoing the changes to S0 and S2–S6 made
            // here, before the frame is popped.
            c.RA = psm.ReadU32((uint)(c.SP + 96));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96, c.RA);
            c.S7 = psm.ReadU32((uint)(c.SP + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92, c.S7);
            c.S6 = psm.ReadU32((uint)(c.SP + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
            c.S5 = psm.ReadU32((uint)(c.SP + 84));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = psm.ReadU32((uint)(c.SP + 80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = psm.ReadU32((uint)(c.SP + 76));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = psm.ReadU32((uint)(c.SP + 72));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = psm.ReadU32((uint)(c.SP + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = psm.ReadU32((uint)(c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint _209 = c.SP;
            // Releasing 104 bytes must happen after all stack reads, since the sprite record and
            // the saved registers live in this frame.
            c.SP = c.SP + 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, _209);
            return;
        }
    }
}
