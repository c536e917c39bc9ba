/*
 * Queues three groups of sprite draws. It fills one parameter block in the stack frame at SP+16
 * and passes it in A0, with S7 in A1 and a small constant in A2, to GsSortFastSprite, then
 * GsSortFlipSprite, then GsSortSprite. The first loop's y grows by 16 per pass, the second places
 * two sprites 32 apart in x with different attribute words, and the third sets up five sprites
 * whose attribute, 16-bit field at SP+28 and u/v bytes come from per-sprite tables in the frame.
 * Positions come from base halfwords at SP+88 and SP+92 plus offsets built from S-register inputs,
 * and a field written before a loop stays in the block for every pass of it. When Pgxp.CpuTracking
 * is set, each register step is repeated into PgxpCpu using MIPS register numbers (2 is V0, 3 is
 * V1, 16 is S0, 29 is SP, 31 is RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Reads V0, HI, S0, S2 inputs indirectly through V0/HI, S3, S4, S5, S6, S7 and the
        /// halfwords at SP+88 and SP+92 as inputs. It expects SP to point at a 136-byte frame whose
        /// slots at SP+96 through SP+128 hold saved S0–S7 and RA, and it releases that frame before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103764_stage5(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory implementation other than
            // PSMemory; every memory access below goes through e.
            PSMemory e = (PSMemory)m;
            // The bytes at SP+30 and SP+31 are written once here and not touched inside the first
            // loop, so every sprite of that loop shares them (96 and 80).
            c.V1 = 96U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            
            
            e.WriteU8(c.SP + 30U, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                // Byte stores are reported to the tracker through InvalidateMem rather than a
                // typed store call such as Sh or Sw.
                PgxpCpu.InvalidateMem(c.SP + 30U, c.V1);
            }
            c.V1 = 80U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            
            
            e.WriteU8(c.SP + 31U, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
            }
            // HI is read without being set anywhere earlier in this method, so its value is
            // whatever a multiply left before entry; it is combined with V0 to form S2.
            c.T1 = c.HI;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(9, c.T1, c.HI);
            }
            
            
            // Computes S2 = ((HI + V0) >> 5) - (V0 >> 31) with arithmetic shifts. V0 >> 31 is 0
            // for non-negative V0 and -1 for negative V0, so the subtraction adds 1 only when V0
            // is negative, rounding toward zero. Example: HI = 100, V0 = 60 gives 160 >> 5 = 5,
            // minus 0, so S2 = 5.
            uint dwr = c.T1;
            uint dws = c.V0;
            c.V1 = dwr + dws;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 9, 2, c.V1, dwr, dws);
            }
            
            
            uint dwu = c.V1;
            c.V1 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 5, c.V1, dwu);
            }
            
            
            uint dwv = c.V0;
            // V0's original value is replaced by its sign mask here and is not used again.
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 31, c.V0, dwv);
            }
            
            
            uint dww = c.V1;
            uint dwx = c.V0;
            c.S2 = dww - dwx;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(18, 3, 2, c.S2, dww, dwx);
            }
            
            
            uint dwy = c.S2;
            // S1 = S2 - 14 becomes the y base of the first loop; S2 itself survives to give the
            // second loop's y base S2 + 123. With S2 = 5, S1 = -9.
            c.S1 = c.S2 - 14U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 18, -14, c.S1, dwy);
            }
            
            
            uint dwz = c.SP;
            // A0 is the address of the parameter block; every draw call below takes it in A0.
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, dwz);
            }
            
            // The test comes after the body, so the loop runs at least once even when S0 is
            // already 9 or more on entry. Entering with S0 = 0 gives nine calls, for S0 = 0
            // through 8.
            do {
                // Each pass of all three loops starts with Interrupts.Poll, so polling happens
                // once per draw call.
                Interrupts.Poll(c, m);
                // A1 is S7 for every call in all three loops; A2 is 10 in this loop and 9 in the
                // other two.
                c.A1 = c.S7;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 23, c.A1);
                }
                
                
                c.A2 = 10U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                
                
                uint dxa = c.S0;
                // A3 = S0 * 16 uses S0 before the increment below, so the first pass adds 0 to y,
                // the second 16, up to 128 for S0 = 8.
                c.A3 = c.S0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(7, 16, 4, c.A3, dxa);
                }
                
                
                // The base halfwords at SP+88 and SP+92 are read again on every pass. ReadU16
                // zero-extends although the tracker is told Lh, but only the low 16 bits of the
                // sums are stored, so the extension cannot change what is written.
                c.V0 = e.ReadU16(c.SP + 88U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 88U, c.V0);
                }
                
                
                c.V1 = e.ReadU16(c.SP + 92U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 92U, c.V1);
                }
                
                
                uint dxb = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, dxb);
                }
                
                
                // Both halfwords at SP+24 and SP+26 get S3, the same value on every pass of this
                // loop.
                e.WriteU16(c.SP + 24U, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.SP + 24U, c.S3);
                }
                
                
                e.WriteU16(c.SP + 26U, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.SP + 26U, c.S3);
                }
                
                
                // x = [SP+88] + S6 and y = [SP+92] + S1 + S0 * 16. Example: [SP+88] = 40, S6 = 8,
                // [SP+92] = 20, S1 = -9, S0 = 2 gives x = 48 and y = 20 - 9 + 32 = 43.
                uint dxc = c.V0;
                uint dxd = c.S6;
                c.V0 = dxc + dxd;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 22, c.V0, dxc, dxd);
                }
                
                
                uint dxe = c.V1;
                uint dxf = c.S1;
                c.V1 = dxe + dxf;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 17, c.V1, dxe, dxf);
                }
                
                
                uint dxg = c.V1;
                uint dxh = c.A3;
                c.V1 = dxg + dxh;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 7, c.V1, dxg, dxh);
                }
                
                
                // Only the low 16 bits reach memory, so a negative sum is stored in two's
                // complement, for example -3 as 65533.
                e.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                }
                
                
                e.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                }
                
                
                // RA is loaded the way a jal would set it before the call, and the tracker records
                // it as a constant.
                c.RA = 2148546504U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint dxi = c.S0;
                // The signed compare uses S0 after the increment, so the pass with S0 = 8 before
                // the increment is the last.
                c.V0 = (uint)((int)dxi < 9 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, 9, c.V0, dxi);
                }
                uint dxj = c.SP;
                // A0 is reloaded after each call because argument registers are not preserved
                // across calls under the MIPS convention. The second loop's first call also relies
                // on this reload, since A0 is not set again before it.
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, dxj);
                }
            } while (c.V0 != 0U);
            
            
            // S0 restarts at 0 and the exit test is S0 < 2, so the second loop always makes
            // exactly two calls.
            c.S0 = 0U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            
            
            uint dxk = c.S4;
            // S3 = S4 + 28 becomes the x base and S1 = S2 + 123 the y base. Both replace the
            // values the first loop used for width, height and y.
            c.S3 = c.S4 + 28U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 20, 28, c.S3, dxk);
            }
            
            
            uint dxl = c.S2;
            c.S1 = c.S2 + 123U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 18, 123, c.S1, dxl);
            }
            
            
            // u = 144 and v = 96 are shared by both sprites of the second loop.
            c.V0 = 144U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            
            
            e.WriteU8(c.SP + 30U, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
            }
            c.V0 = 96U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            
            
            e.WriteU8(c.SP + 31U, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            }
            
            
            e.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 16U, 0U);
            }
            
            
            do {
                Interrupts.Poll(c, m);
                c.A1 = c.S7;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 23, c.A1);
                }
                
                
                // A2 drops to 9 for this loop and the third one.
                c.A2 = 9U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                
                
                uint dxm = c.S0;
                // The attribute word stored at SP+16 is (S0 << 23) | 64 with S0 taken before the
                // increment. Pass 0 gives 64, and pass 1 gives 8388672, with bit 23 added.
                c.V0 = c.S0 << 23;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 23, c.V0, dxm);
                }
                
                
                uint dxn = c.S0;
                // A3 = S0 * 32 is the horizontal step between the two sprites.
                c.A3 = c.S0 << 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(7, 16, 5, c.A3, dxn);
                }
                
                
                uint dxo = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, dxo);
                }
                
                
                c.V1 = e.ReadU16(c.SP + 88U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 88U, c.V1);
                }
                
                
                uint dxp = c.V0;
                c.V0 = c.V0 | 64U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 64, c.V0, dxp);
                }
                
                
                e.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                }
                
                
                c.V0 = 32U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                
                // Width and height are fixed at 32 and 16 for both sprites.
                e.WriteU16(c.SP + 24U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                }
                
                
                c.V0 = 16U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                
                e.WriteU16(c.SP + 26U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                }
                
                
                c.V0 = e.ReadU16(c.SP + 92U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 92U, c.V0);
                }
                
                
                // x = [SP+88] + S3 + S0 * 32 and y = [SP+92] + S1. Example: [SP+88] = 40 and S4 =
                // 10 give S3 = 38, so x is 78 on pass 0 and 110 on pass 1.
                uint dxq = c.V1;
                uint dxr = c.S3;
                c.V1 = dxq + dxr;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 19, c.V1, dxq, dxr);
                }
                
                
                uint dxs = c.V1;
                uint dxt = c.A3;
                c.V1 = dxs + dxt;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 7, c.V1, dxs, dxt);
                }
                
                
                uint dxu = c.V0;
                uint dxv = c.S1;
                c.V0 = dxu + dxv;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 17, c.V0, dxu, dxv);
                }
                
                
                e.WriteU16(c.SP + 20U, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                }
                
                
                e.WriteU16(c.SP + 22U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                }
                
                
                c.RA = 2148546624U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint dxy = c.S0;
                // After two passes S0 is 2 and the loop ends.
                c.V0 = (uint)((int)dxy < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, 2, c.V0, dxy);
                }
                uint dxz = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, dxz);
                }
            } while (c.V0 != 0U);
            
            
            // The lui/ori pair builds the 32-bit multiplier 0x66666667 in A0: 1717960704 supplies
            // the upper half and 26215 the lower. A0 is overwritten with SP+16 before the third
            // loop.
            c.A0 = 1717960704U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            
            
            uint dya = c.A0;
            c.A0 = c.A0 | 26215U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(4, 4, 26215, c.A0, dya);
            }
            
            
            // The halfwords at SP+32 (960), SP+34 (0), SP+44 and SP+46 (both 4096) are written
            // once and stay the same for all five sprites of the third loop.
            c.V0 = 960U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            
            
            e.WriteU16(c.SP + 32U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            }
            
            
            c.V0 = 4096U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            
            
            e.WriteU16(c.SP + 34U, (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 34U, 0U);
            }
            
            
            e.WriteU16(c.SP + 46U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 46U, c.V0);
            }
            
            
            e.WriteU16(c.SP + 44U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 44U, c.V0);
            }
            
            
            // Unlike the frame reads at SP+88 and SP+92, this halfword at S5+114 is sign-extended
            // with a short cast, because it feeds a signed subtraction and a 64-bit multiply where
            // the upper bits matter.
            c.V0 = (uint)(short)e.ReadU16(c.S5 + 114U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S5 + 114U, c.V0);
            }
            
            
            c.V1 = 256U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            
            
            // V1 = 256 - h, where h is the halfword just read; the signed 32x32-bit product goes
            // to LO (low word) and HI (high word).
            uint dyb = c.V1;
            uint dyc = c.V0;
            c.V1 = dyb - dyc;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, dyb, dyc);
            }
            
            
            uint dyd = c.V1;
            uint dye = c.A0;
            long r = (long)((int)(dyd)) * ((long)((int)(dye)));
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(3, 4, c.HI, c.LO, dyd, dye, true);
            }
            
            
            // S0 restarts at 0 for five passes, and S1 = 32 serves as both width and height in the
            // third loop.
            c.S0 = 0U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            
            
            c.S1 = 32U;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            
            
            uint dyf = c.V1;
            // V1 becomes the sign mask of 256 - h: 0 or -1.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 31, c.V1, dyf);
            }
            
            
            c.T1 = c.HI;
            
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(9, c.T1, c.HI);
            }
            
            
            // V0 = (HI >> 3) - sign, which is (256 - h) divided by 20 and truncated toward zero.
            // Example: h = 56 gives 200 * 0x66666667, whose high word is 80; 80 >> 3 = 10, minus
            // 0, so 10. For h = 300, -44 gives a high word of -18, then -3, and subtracting -1
            // gives -2.
            uint dyg = c.T1;
            c.V0 = (uint)((int)c.T1 >> 3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 9, 3, c.V0, dyg);
            }
            
            
            uint dyh = c.V0;
            uint dyi = c.V1;
            c.V0 = dyh - dyi;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, dyh, dyi);
            }
            
            
            uint dyj = c.V0;
            // The quotient is shifted left by 13, so 10 becomes 81920. The word at SP+48 is
            // written once and shared by all five sprites.
            c.V0 = c.V0 << 13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 13, c.V0, dyj);
            }
            
            
            e.WriteU32(c.SP + 48U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 48U, c.V0);
            }
            
            
            uint dyk = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, dyk);
            }
            
            // Exit test is S0 < 5, so there are five passes with S0 = 0 through 4 before each
            // increment.
            do {
                Interrupts.Poll(c, m);
                uint dyl = c.S0;
                // V0 = SP + S0 * 4, so the word loaded from V0 + 64 walks the per-sprite attribute
                // table at SP+64, SP+68, up to SP+80.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 2, c.V0, dyl);
                }
                
                
                uint dym = c.SP;
                uint dyn = c.V0;
                c.V0 = dym + dyn;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 2, c.V0, dym, dyn);
                }
                
                
                c.A1 = c.S7;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 23, c.A1);
                }
                
                
                uint dyo = c.SP;
                // V1 = SP + 56 + S0 addresses one byte per sprite, SP+56 through SP+60, which is
                // read three times below.
                c.V1 = c.SP + 56U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 29, 56, c.V1, dyo);
                }
                
                
                uint address = c.V0 + 64U;
                c.V0 = e.ReadU32(address);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, address, c.V0);
                }
                
                
                uint dyp = c.V1;
                uint dyq = c.S0;
                c.V1 = dyp + dyq;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 16, c.V1, dyp, dyq);
                }
                
                
                // The per-sprite word becomes this sprite's attribute at SP+16.
                e.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                }
                
                
                // Each of the three reads of the same byte b feeds a different bit field. Example
                // b = 211 is used in the next three comments.
                c.V0 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                
                
                c.A2 = 9U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                
                
                uint dyr = c.V0;
                // The halfword at SP+28 = (b >> 6) + 4, so it is always 4 to 7; b = 211 gives 3 +
                // 4 = 7.
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 6, c.V0, dyr);
                }
                
                
                uint dys = c.V0;
                c.V0 = c.V0 + 4U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 4, c.V0, dys);
                }
                
                
                e.WriteU16(c.SP + 28U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                }
                
                
                c.V0 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                
                
                uint dyt = c.S0;
                c.T0 = c.S0 << 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(8, 16, 5, c.T0, dyt);
                }
                
                
                uint dyu = c.V0;
                // u = (b & 7) << 5 is a multiple of 32 from 0 to 224; b = 211 gives 3 * 32 = 96.
                c.V0 = c.V0 & 7U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 7, c.V0, dyu);
                }
                
                
                uint dyv = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 5, c.V0, dyv);
                }
                
                
                e.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                }
                c.V0 = 80U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                
                c.A3 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(7);
                }
                
                
                // The halfword at SP+40 = 80 - S0 * 32, with S0 taken before the increment: 80,
                // 48, 16, -16, -48 over the five passes. The negative values are stored as 16-bit
                // two's complement.
                uint dyw = c.V0;
                uint dyx = c.T0;
                c.V0 = dyw - dyx;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 8, c.V0, dyw, dyx);
                }
                
                
                e.WriteU16(c.SP + 40U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 40U, c.V0);
                }
                
                
                // The halfword at SP+42 is fixed at 16 for every sprite.
                c.V0 = 16U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                
                e.WriteU16(c.SP + 42U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 42U, c.V0);
                }
                
                
                c.V0 = e.ReadU16(c.SP + 88U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 88U, c.V0);
                }
                
                
                c.V1 = e.ReadU16(c.SP + 92U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 92U, c.V1);
                }
                
                
                uint dyy = c.S0;
                c.S0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, dyy);
                }
                
                
                e.WriteU16(c.SP + 24U, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                }
                
                
                e.WriteU16(c.SP + 26U, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                }
                
                
                // x = [SP+88] + 48 and y = [SP+92] - 16 are the same for all five sprites. They
                // differ only in the attribute word, the halfwords at SP+28 and SP+40, and the u/v
                // bytes.
                uint dyz = c.V0;
                c.V0 = c.V0 + 48U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 48, c.V0, dyz);
                }
                
                
                uint dza = c.V1;
                c.V1 = c.V1 - 16U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, -16, c.V1, dza);
                }
                
                
                uint dzb = c.A3;
                // v = (b << 2) & 224 moves bits 3–5 of b into bits 5–7; b = 211 gives 844 & 224 =
                // 64.
                c.A3 = c.A3 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(7, 7, 2, c.A3, dzb);
                }
                
                
                uint dzc = c.A3;
                c.A3 = c.A3 & 224U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(7, 7, 224, c.A3, dzc);
                }
                
                
                e.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                }
                
                
                e.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                }
                
                
                e.WriteU8(c.SP + 31U, (byte)c.A3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31U, c.A3);
                }
                
                
                c.RA = 2148546864U;
                
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                uint dzd = c.S0;
                // The test uses the incremented S0, so the pass with S0 = 4 before the increment
                // is the last.
                c.V0 = (uint)((int)dzd < 5 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, 5, c.V0, dzd);
                }
                uint dze = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, dze);
                }
            } while (c.V0 != 0U);
            
            
            // Reloads RA and S7 down to S0 from the slots at SP+128 down to SP+96, undoing every
            // change this method made to S0–S7. The loads are independent, but all must come
            // before SP moves because they address through it.
            c.RA = e.ReadU32(c.SP + 128U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 128U, c.RA);
            }
            
            
            c.S7 = e.ReadU32(c.SP + 124U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 124U, c.S7);
            }
            
            
            c.S6 = e.ReadU32(c.SP + 120U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 120U, c.S6);
            }
            
            
            c.S5 = e.ReadU32(c.SP + 116U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 116U, c.S5);
            }
            
            
            c.S4 = e.ReadU32(c.SP + 112U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 112U, c.S4);
            }
            
            
            c.S3 = e.ReadU32(c.SP + 108U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 108U, c.S3);
            }
            
            
            c.S2 = e.ReadU32(c.SP + 104U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 104U, c.S2);
            }
            
            
            c.S1 = e.ReadU32(c.SP + 100U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 100U, c.S1);
            }
            
            
            c.S0 = e.ReadU32(c.SP + 96U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 96U, c.S0);
            }
            
            
            uint dzf = c.SP;
            // Releases the 136-byte frame; SP+88, SP+92 and the parameter block at SP+16 are no
            // longer addressed after this.
            c.SP = c.SP + 136U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 136, c.SP, dzf);
            }
            
            return;
        }
    }
}
