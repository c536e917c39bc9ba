/*
 * Submits five sprites to GsSortFlipSprite. All five use one sprite block built in this method's
 * stack frame. The block's coordinates come from two stack values whose addresses are handed to
 * func_80028638. Its byte fields cycle with a 16-bit counter read from the object passed in A1.
 * The byte at offset 5 of that object picks the value of block field +18 and, when it equals 6,
 * first scales the counter down by 20. Divisions by constants are done as a high-word multiply by
 * a reciprocal, then shifts and a sign correction, and remainders as value minus quotient times
 * divisor. Every register or memory write is repeated to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104CF0_stage4(CpuContext c, IMemory m) {
        // The cast throws if m is not a PSMemory, but callees still receive m itself.
        PSMemory ps = (PSMemory)m;
        uint var_sp = c.SP;
        // This opens a 104-byte frame. SP+16 to SP+43 hold the sprite block, SP+56 and SP+60 are
        // the slots handed to func_80028638, and SP+64 to SP+99 hold the saved S0 to S7 and RA.
        c.SP = c.SP - 104u;
        // Each guarded PgxpCpu call repeats the operation before it, using MIPS register numbers
        // (29 is SP, 31 is RA, 4 to 7 are A0 to A3, 16 to 23 are S0 to S7). It is passed the value
        // just produced, so it must stay after that operation.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, var_sp);
        // S7 and S0 are callee-saved, so both incoming arguments are moved there before A0 and A1
        // are overwritten with the first call's arguments.
        ps.WriteU32(c.SP + 92u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92u, c.S7);
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        ps.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // The arguments for func_80028638 are two constants and then the addresses of the slots
        // SP+56 and SP+60, which are read back after the call.
        c.A0 = 28672u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 25088u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint var_sp_2 = c.SP;
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, var_sp_2);
        uint var_sp_3 = c.SP;
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, var_sp_3);
        // RA and the remaining S registers are saved because S1 to S6 carry values across the five
        // draw calls below.
        ps.WriteU32(c.SP + 96u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96u, c.RA);
        ps.WriteU32(c.SP + 88u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88u, c.S6);
        ps.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
        ps.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        ps.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        ps.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        ps.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        // RA gets the return address for the call, as a MIPS jal would set it.
        c.RA = 0x80104D34u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // These block fields stay the same for all five calls: the word 64 at +0, 29 at +12, and
        // zero at +24 and +26 (SP+40 and SP+42).
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 29u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        // The word at SP+60 is lowered by 8 in place. Every later 16-bit read of SP+60 sees the
        // reduced value, and the per-sprite offsets are added on top of it.
        c.V0 = ps.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60u, c.V0);
        ps.WriteU16(c.SP + 42u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
        ps.WriteU16(c.SP + 40u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
        // S1 is the 16-bit counter at A1+84. It drives every byte written to +14 and +15 of the
        // block.
        c.S1 = ps.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S0 + 84u, c.S1);
        uint var_v0 = c.V0;
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, var_v0);
        ps.WriteU32(c.SP + 60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
        // The byte at A1+5 chooses the +18 field (SP+34).
        c.V1 = ps.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // In case 6, +18 becomes 509 and S1 is replaced by S1/20 before the other divisions use
        // it.
        if (c.V1 == c.V0) {
            uint temp_v1 = c.V1;
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, temp_v1);
            // The constant 0xCCCCCCCD is used with an unsigned multiply, and HI shifted right 4 is
            // floor(S1/20). For example, S1 = 1000 gives HI = 800, and 800 >> 4 = 50.
            c.V0 = 3435921408U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint temp_v0_3 = c.V0;
            c.V0 = c.V0 | 52429u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)52429, c.V0, temp_v0_3);
            uint temp_lo = c.S1;
            uint temp_v0_4 = c.V0;
            ulong temp_2 = (ulong)temp_lo * (ulong)temp_v0_4;
            c.LO = unchecked((uint)temp_2);
            c.HI = unchecked((uint)(temp_2 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, temp_lo, temp_v0_4, false);
            // The 832 at +16 (SP+32) is written on every path.
            c.V0 = 832u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 509u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint temp_v0_5 = c.T0;
            c.V0 = c.T0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 4, c.V0, temp_v0_5);
            uint temp_v0_6 = c.V0;
            // The mask keeps S1 at 16 bits, and a 16-bit input divided by 20 is at most 3276.
            c.S1 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)65535, c.S1, temp_v0_6);
        } else {
            uint temp_v1_2 = c.V1;
            // V1 is an unsigned byte, so comparing it with 7 separates 0 to 5 from 7 to 255.
            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, temp_v1_2);
            // Values 7 and 8 give 509 at +18, and 9 to 255 give 499.
            if (c.V0 == 0U) {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint temp_v1_3 = c.V1;
                c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)9, c.V0, temp_v1_3);
                bool below_nine = c.V0 != 0U;
                c.V0 = 832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                if (below_nine) {
                    c.V0 = 509u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 499u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            } else {
                // This branch handles 0 to 5. A value of 5 derives +18 from the word at A1+120,
                // and any other value gives 499.
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool is_five = c.V1 == c.V0;
                c.V0 = 832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                if (is_five) {
                    c.V0 = ps.ReadU32(c.S0 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
                    // Adding 31 to a negative word before the arithmetic shift makes the divide by
                    // 32 round toward zero. For example, 96 gives 3 and then 505, while -33 gives
                    // -2 >> 5 = -1 and then 501.
                    if ((int)c.V0 < 0) {
                        uint temp_v0 = c.V0;
                        c.V0 = c.V0 + 31u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, temp_v0);
                    }
                    uint var_v0_3 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, var_v0_3);
                    uint temp_v0_10 = c.V0;
                    c.V0 = c.V0 + 502u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)502, c.V0, temp_v0_10);
                } else {
                    c.V0 = 499u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // This store serves both else paths, because case 6 has already written its own +18.
            ps.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        }
        // The constant 0x66666667 is used with a signed multiply, and HI >> 1 minus the sign word
        // S4 is S1/5 truncated. For example, 1234 gives HI = 493, 493 >> 1 = 246.
        c.V0 = 1717960704U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_13 = c.V0;
        c.V0 = c.V0 | 26215u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, temp_v0_13);
        uint temp_lo_2 = c.S1;
        uint temp_v0_14 = c.V0;
        long temp_2_2 = (long)(int)temp_lo_2 * (long)(int)temp_v0_14;
        c.LO = unchecked((uint)temp_2_2);
        c.HI = unchecked((uint)(temp_2_2 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, temp_lo_2, temp_v0_14, true);
        // S0 holds 0x55555556, the divide-by-3 reciprocal, through the second draw call. After
        // that it is reused for the constant 32.
        c.S0 = 1431633920U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint temp_s0_6 = c.S0;
        c.S0 = c.S0 | 21846u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)21846, c.S0, temp_s0_6);
        uint var_sp_4 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, var_sp_4);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S4 is 0 or -1 from S1's sign, and subtracting it adds 1 to negative quotients so they
        // truncate toward zero. It is reused for the S1/6 and S1/7 quotients.
        uint var_lo = c.S1;
        c.S4 = (uint)((int)c.S1 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 17, 31, c.S4, var_lo);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint temp_v0_21 = c.T0;
        c.V0 = (uint)((int)c.T0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 1, c.V0, temp_v0_21);
        uint temp_a0_3 = c.V0;
        uint temp_v1_6 = c.S4;
        c.S2 = temp_a0_3 - temp_v1_6;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 20, c.S2, temp_a0_3, temp_v1_6);
        uint temp_lo_3 = c.S2;
        uint temp_v0_23 = c.S0;
        long temp_2_3 = (long)(int)temp_lo_3 * (long)(int)temp_v0_23;
        c.LO = unchecked((uint)temp_2_3);
        c.HI = unchecked((uint)(temp_2_3 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 16, c.HI, c.LO, temp_lo_3, temp_v0_23, true);
        // S6 = 224 and S3 = 16 sit in callee-saved registers so the later sprites can reuse them
        // after each call.
        c.S6 = 224u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        // For the first sprite, +4 is the SP+56 value and +6 is the SP+60 value minus 24. Both +8
        // and +10 are 16, and +15 is 224.
        c.V1 = ps.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
        c.S3 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        ps.WriteU8(c.SP + 31u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S6);
        ps.WriteU16(c.SP + 24u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
        ps.WriteU16(c.SP + 26u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26u, c.S3);
        ps.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
        c.V0 = ps.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
        // S5 is S2's sign. It is kept for the second use of S2 in the fourth sprite.
        uint var_lo_4 = c.S2;
        c.S5 = (uint)((int)c.S2 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 18, 31, c.S5, var_lo_4);
        uint temp_v0_26 = c.V0;
        c.V0 = c.V0 - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-24), c.V0, temp_v0_26);
        ps.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        // HI is floor(S2/3), and subtracting S5 gives the truncated quotient q. S2 - 3q is then S2
        // mod 3.
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint temp_v0_28 = c.T0;
        uint temp_v1_8 = c.S5;
        c.V1 = temp_v0_28 - temp_v1_8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 21, c.V1, temp_v0_28, temp_v1_8);
        uint temp_v1_9 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_9);
        uint temp_v0_32 = c.V0;
        uint temp_v1_10 = c.V1;
        c.V0 = temp_v0_32 + temp_v1_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_32, temp_v1_10);
        uint temp_a0_5 = c.S2;
        uint temp_v0_33 = c.V0;
        c.V0 = temp_a0_5 - temp_v0_33;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, temp_a0_5, temp_v0_33);
        uint temp_v1_11 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v1_11);
        uint temp_v0_35 = c.V0;
        // Field +14 = 64 + 16*(S2 mod 3). For example, S2 = 246 gives 64, 247 gives 80 and 248
        // gives 96.
        c.V0 = c.V0 + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, temp_v0_35);
        ps.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // The block at SP+16 is the first argument, the caller's A0 the second and 14 the third.
        c.RA = 0x80104E80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The block is not rebuilt between calls, and only changed fields are rewritten. So +0,
        // +12, +16, +18, +24 and +26 keep the values stored before the first call.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The constant 0x2AAAAAAB is used with a signed multiply, and HI minus S4 is S1/6. For
        // example, 1234 gives 205.
        c.V0 = 715784192U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_36 = c.V0;
        c.V0 = c.V0 | 43691u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, temp_v0_36);
        uint temp_lo_5 = c.S1;
        uint temp_v0_37 = c.V0;
        long temp_2_5 = (long)(int)temp_lo_5 * (long)(int)temp_v0_37;
        c.LO = unchecked((uint)temp_2_5);
        c.HI = unchecked((uint)(temp_2_5 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, temp_lo_5, temp_v0_37, true);
        uint var_sp_5 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, var_sp_5);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.V0 = 160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        // For the second sprite, +15 is 160, +8 is 16 and +10 is 32. Field +4 is the SP+56 value
        // minus 6, and +6 is the SP+60 value plus 6.
        ps.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        uint temp_v0_39 = c.T0;
        uint temp_a3_2 = c.S4;
        c.A3 = temp_v0_39 - temp_a3_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 8, 20, c.A3, temp_v0_39, temp_a3_2);
        // A3 mod 3 is computed as for the first sprite, using the reciprocal still held in S0.
        uint temp_a3_3 = c.A3;
        uint temp_v0_40 = c.S0;
        long temp_2_6 = (long)(int)temp_a3_3 * (long)(int)temp_v0_40;
        c.LO = unchecked((uint)temp_2_6);
        c.HI = unchecked((uint)(temp_2_6 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 16, c.HI, c.LO, temp_a3_3, temp_v0_40, true);
        c.V0 = ps.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = ps.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU16(c.SP + 24u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
        uint temp_v0_42 = c.V0;
        c.V0 = c.V0 - 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-6), c.V0, temp_v0_42);
        uint temp_v1_14 = c.V1;
        c.V1 = c.V1 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6, c.V1, temp_v1_14);
        ps.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        ps.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        // S0 is now reused for the constant 32, which fills the 32-sized fields of the remaining
        // sprites.
        c.S0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        uint temp_a3_4 = c.A3;
        c.V1 = (uint)((int)c.A3 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, temp_a3_4);
        ps.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint temp_v0_44 = c.T0;
        uint temp_v1_17 = c.V1;
        c.V1 = temp_v0_44 - temp_v1_17;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, temp_v0_44, temp_v1_17);
        uint temp_v1_18 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_18);
        uint temp_v0_47 = c.V0;
        uint temp_v1_19 = c.V1;
        c.V0 = temp_v0_47 + temp_v1_19;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_47, temp_v1_19);
        uint temp_a3_5 = c.A3;
        uint temp_v0_48 = c.V0;
        c.A3 = temp_a3_5 - temp_v0_48;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, temp_a3_5, temp_v0_48);
        uint temp_v1_21 = c.A3;
        c.A3 = c.A3 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, temp_v1_21);
        uint temp_v1_22 = c.A3;
        // Field +14 is the low byte of 16*(A3 mod 3) - 96, which is 160, 176 or 192 for a
        // non-negative A3. For example, 205 mod 3 = 1 gives -80, stored as 176.
        c.A3 = c.A3 - 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-96), c.A3, temp_v1_22);
        ps.WriteU8(c.SP + 30u, (byte)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A3);
        c.RA = 0x80104EF8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // For the third sprite, +14 is 208, +4 is the SP+56 value, +6 is the SP+60 value minus 9,
        // and +8 and +10 are 32.
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        c.V0 = 208u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // Adding 7 to a negative S1 before the shift by 3 makes S1/8 round toward zero.
        if ((int)c.S1 < 0) {
            uint temp_a3_6 = c.S1;
            c.A3 = c.S1 + 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)7, c.A3, temp_a3_6);
        }
        uint var_sp_6 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, var_sp_6);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint temp_a3_7 = c.A3;
        c.V1 = (uint)((int)c.A3 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, temp_a3_7);
        uint temp_a3_8 = c.A3;
        // Bit 31 of A3 matches V1's sign, so adding it and then shifting right and back left
        // rounds V1 toward zero to an even number. V1 minus that result is V1 mod 2.
        c.V0 = c.A3 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 31, c.V0, temp_a3_8);
        uint temp_v1_24 = c.V1;
        uint temp_v0_50 = c.V0;
        c.V0 = temp_v1_24 + temp_v0_50;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_24, temp_v0_50);
        uint temp_v0_51 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_51);
        uint temp_v0_52 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_52);
        uint temp_v1_25 = c.V1;
        uint temp_v0_53 = c.V0;
        c.V1 = temp_v1_25 - temp_v0_53;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_25, temp_v0_53);
        uint temp_v1_26 = c.V1;
        // Field +15 is the low byte of 32*((S1/8) mod 2) - 96. For example, 1234/8 = 154 is even
        // and gives 160, while 155 gives -64, stored as 192.
        c.V1 = c.V1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, temp_v1_26);
        c.A3 = ps.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 56u, c.A3);
        c.V0 = ps.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
        uint temp_v1_28 = c.V1;
        c.V1 = c.V1 - 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-96), c.V1, temp_v1_28);
        ps.WriteU8(c.SP + 31u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
        ps.WriteU16(c.SP + 24u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
        ps.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        uint temp_v0_56 = c.V0;
        c.V0 = c.V0 - 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-9), c.V0, temp_v0_56);
        ps.WriteU16(c.SP + 20u, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
        ps.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        c.RA = 0x80104F5Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // For the fourth sprite, +15 comes from S2 = S1/5, kept since the first sprite, and +14 is
        // 224. Field +8 is 16, +10 is 32, +4 is the SP+56 value plus 8 and +6 is the SP+60 value
        // plus 24.
        uint var_sp_7 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, var_sp_7);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        // Subtracting S5 adds one to a negative S2 so that the shift pair rounds toward zero. S2
        // minus the resulting even value is S2 mod 2.
        uint temp_a0 = c.S2;
        uint temp_v1_29 = c.S5;
        c.V0 = temp_a0 - temp_v1_29;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 21, c.V0, temp_a0, temp_v1_29);
        uint temp_v0_59 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_59);
        uint temp_v0_60 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_60);
        uint temp_a0_6 = c.S2;
        uint temp_v0_61 = c.V0;
        c.V0 = temp_a0_6 - temp_v0_61;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, temp_a0_6, temp_v0_61);
        uint temp_v1_30 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v1_30);
        uint temp_v0_63 = c.V0;
        // Field +15 = 96 + 32*(S2 mod 2). For example, S2 = 246 gives 96, and 247 gives 128.
        c.V0 = c.V0 + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)96, c.V0, temp_v0_63);
        ps.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = ps.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = ps.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU8(c.SP + 30u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.S6);
        ps.WriteU16(c.SP + 24u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
        ps.WriteU16(c.SP + 26u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
        uint temp_v0_66 = c.V0;
        c.V0 = c.V0 + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, temp_v0_66);
        uint temp_v1_32 = c.V1;
        c.V1 = c.V1 + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, temp_v1_32);
        ps.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        ps.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 0x80104FACu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The constant 0x92492493 is negative as a signed value, so S1 is added back to HI.
        // Shifting right 2 and subtracting S4 then gives S1/7. For example, 1234 gives HI + 1234 =
        // 705, and 705 >> 2 = 176.
        c.V0 = 2454257664U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_68 = c.V0;
        c.V0 = c.V0 | 9363u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)9363, c.V0, temp_v0_68);
        uint var_sp_8 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, var_sp_8);
        uint temp_a0_7 = c.S1;
        uint temp_v0_69 = c.V0;
        long temp_2_7 = (long)(int)temp_a0_7 * (long)(int)temp_v0_69;
        c.LO = unchecked((uint)temp_2_7);
        c.HI = unchecked((uint)(temp_2_7 >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, temp_a0_7, temp_v0_69, true);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        // For the fifth sprite, +15 is 224 and +8 and +10 are 16. Field +4 is the SP+56 value plus
        // 22, and +6 is the SP+60 value plus 6.
        c.V0 = ps.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = ps.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU8(c.SP + 31u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S6);
        ps.WriteU16(c.SP + 24u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
        ps.WriteU16(c.SP + 26u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26u, c.S3);
        uint temp_v0_72 = c.V0;
        c.V0 = c.V0 + 22u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22, c.V0, temp_v0_72);
        uint temp_v1_34 = c.V1;
        c.V1 = c.V1 + 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6, c.V1, temp_v1_34);
        ps.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        ps.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint temp_v0_74 = c.T0;
        uint temp_v1_35 = c.S1;
        c.V1 = temp_v0_74 + temp_v1_35;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 17, c.V1, temp_v0_74, temp_v1_35);
        uint temp_v1_36 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, temp_v1_36);
        uint temp_v1_37 = c.V1;
        uint temp_a3_9 = c.S4;
        c.V1 = temp_v1_37 - temp_a3_9;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 20, c.V1, temp_v1_37, temp_a3_9);
        uint temp_v1_38 = c.V1;
        // The same round-toward-zero step as before turns the S1/7 quotient into its value mod 2.
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, temp_v1_38);
        uint temp_v1_39 = c.V1;
        uint temp_v0_75 = c.V0;
        c.V0 = temp_v1_39 + temp_v0_75;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_39, temp_v0_75);
        uint temp_v0_76 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_76);
        uint temp_v0_77 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_77);
        uint temp_v1_40 = c.V1;
        uint temp_v0_78 = c.V0;
        c.V1 = temp_v1_40 - temp_v0_78;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_40, temp_v0_78);
        uint temp_v1_41 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_41);
        uint temp_v1_42 = c.V1;
        // Field +14 = 112 + 16*((S1/7) mod 2). For example, 176 is even and gives 112, while an
        // odd quotient gives 128.
        c.V1 = c.V1 + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)112, c.V1, temp_v1_42);
        ps.WriteU8(c.SP + 30u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        c.RA = 0x8010501Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // RA and S0 to S7 are restored from their save slots, so the caller gets its callee-saved
        // registers back.
        c.RA = ps.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
        c.S7 = ps.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
        c.S6 = ps.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        c.S5 = ps.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        c.S4 = ps.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = ps.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        uint var_sp_9 = c.SP;
        // This must add back exactly the 104 bytes subtracted on entry, or the caller's SP would
        // be left shifted.
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, var_sp_9);
    }
}
}
