/*
 * Takes an object pointer in A0 and calls func_80028780 with two values: the object's word at +88,
 * and its word at +92 plus 8192, each divided by 2048 with rounding toward zero. If that call
 * returns 1, a loop lowers the +92 word by 128 per pass until the call returns something other
 * than 1 and bits 8 to 10 of the word are clear. It then sets fixed values in several fields of
 * the object. If the first call returns anything else, the code only adds 8192 to the word at
 * +100. S0 to S2 and RA are saved in a 32-byte stack frame and restored before return. Each
 * register or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80116214(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory at run time, or it throws.
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the object pointer for the whole function, since A0 is reused for call
            // arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.A0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Two adjacent global halfwords are written on every path: the first gets 0 and the
            // next gets 8192.
            mem.WriteU16(c.V0 - 26312, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 26312, 0);
            c.V0 = 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 - 26310, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 26310, c.V0);
            uint oldA0;
            // Adding 2047 before the arithmetic shift makes a negative value round toward zero.
            // For example, -1 becomes 2046 and shifts to 0 instead of -1, while 4096 simply shifts
            // to 2.
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            }
            else
            {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                oldA0 = c.A0;
                c.V0 = c.A0 + 2047;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)( 2047), c.V0, oldA0);
            }
            c.V1 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            uint oldV0 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, oldV0);
            uint oldV1 = c.V1;
            // A1 becomes (word92 + 8192) / 2048, rounded toward zero. The negative branch adds
            // 10239, which is 8192 + 2047, to the original word. For example, word92 = 4096 gives
            // 12288 >> 11 = 6.
            c.V0 = c.V1 + 8192;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)( 8192), c.V0, oldV1);
            uint oldV1Round;
            if ((int)c.V0 >= 0)
            {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            }
            else
            {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                oldV1Round = c.V1;
                c.A1 = c.V1 + 10239;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)( 10239), c.A1, oldV1Round);
            }
            uint oldA1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, oldA1);
            c.RA = 2148622960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result comes back in V0, and the branch below depends on whether it equals 1.
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint oldA0Positive, oldA0Negative, oldA0Bias, oldA0Biased, oldA1Bias, oldA1Shift, oldV0Shift, oldV1Bias, oldV0Div, oldV0Mul, oldV0Step, oldV0Advance;
            if (c.V0 == c.V1)
            {
                // The +88 word is reloaded because A0 is not kept across the call. S1 holds its
                // 2048-unit value for every pass of the loop.
                c.A0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                if ((int)c.A0 >= 0)
                {
                    oldA0Positive = c.A0;
                    c.S1 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, oldA0Positive);
                }
                else
                {
                    // The first shift in this branch is overwritten at the second shift, so only
                    // the rounded-toward-zero value reaches S1.
                    oldA0Negative = c.A0;
                    c.S1 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, oldA0Negative);
                    oldA0Bias = c.A0;
                    c.A0 = c.A0 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)( 2047), c.A0, oldA0Bias);
                    oldA0Biased = c.A0;
                    c.S1 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, oldA0Biased);
                }
                // S2 holds the constant 1 for comparison, because it keeps its value across calls
                // and V1 does not.
                c.S2 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                while (true)
                {
                    // Interrupts are polled once per pass, because the loop exits only through the
                    // break below.
                    Interrupts.Poll(c, m);
                    // Unlike the first call, the second argument here is the current +92 word
                    // itself, with no 8192 offset, divided by 2048.
                    c.A1 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                    if ((int)c.A1 >= 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        oldA1Bias = c.A1;
                        c.A1 = c.A1 + 2047;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)( 2047), c.A1, oldA1Bias);
                    }
                    oldA1Shift = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, oldA1Shift);
                    c.RA = 2148623028;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    // A result of 1 skips the exit test and goes straight to the 128 step.
                    if (c.V0 != c.S2)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                        oldV0Shift = c.V0;
                        // V1 = word92 >> 8. The next steps round V1 toward zero to a multiple of 8
                        // and compare, so the test passes only when V1 is a multiple of 8. For
                        // example, 6144 gives 24, which passes, and 6400 gives 25, which rounds to
                        // 24 and fails.
                        c.V1 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, oldV0Shift);
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        }
                        else
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            oldV1Bias = c.V1;
                            c.V0 = c.V1 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)( 7), c.V0, oldV1Bias);
                        }
                        oldV0Div = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, oldV0Div);
                        oldV0Mul = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, oldV0Mul);
                        if (c.V1 == c.V0)
                        {
                            // This 4 is carried out of the loop and stored in the byte at +5.
                            c.V0 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            break;
                        }
                        else
                        {
                            // On this path the 4 is overwritten straight away by the reload of the
                            // +92 word.
                            c.V0 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // The word is lowered by 128 and stored back, so each pass tests a position
                    // 128 lower. An exit therefore needs bits 8 to 10 clear after some number of
                    // steps.
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    oldV0Step = c.V0;
                    c.V0 = c.V0 - 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)( -128), c.V0, oldV0Step);
                    mem.WriteU32(c.S0 + 92, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                }
                // V0 still holds 4 from the exit branch.
                mem.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                // 255 is loaded before the two zero stores, which use the zero value directly, and
                // then written to +144.
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 96, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                mem.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                mem.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
            }
            else
            {
                // If the first call did not return 1, the only change to the object is adding 8192
                // to the word at +100.
                c.V0 = mem.ReadU32(c.S0 + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
                oldV0Advance = c.V0;
                c.V0 = c.V0 + 8192;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)( 8192), c.V0, oldV0Advance);
                mem.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            }
            // Restores the saved registers in reverse order of saving, then releases the 32-byte
            // frame.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint oldSpEnd = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)( 32), c.SP, oldSpEnd);
        }
    }
}
