/*
 * Updates one object per call through S1, using the emulated MIPS register file in CpuContext and
 * guest memory cast to PSMemory. func_80103578_stage2 shifts a byte angle at S1+148 and calls a
 * main-module routine with two stack slots. It blends the halfwords that routine leaves there into
 * the per-axis steps at S1+120/124, may nudge the position at S1+88/92, and advances a four-step
 * frame counter. It then adds the steps to the position and sets a byte from the sign of the X
 * step. Each of the three methods ends by restoring RA, S1 and S0 from SP+56/52/48 and popping 64
 * bytes, so a matching 64-byte frame with those slots filled must exist on entry. Every PgxpCpu
 * call repeats the operation just done for the PGXP tracker, with MIPS register numbers (2 = V0, 4
 * = A0, 29 = SP, 31 = RA), and runs only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Needs S1 pointing at the object, SP at the 64-byte frame, and V0 and A0 (plus A3 on one
        /// path) set by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103578_stage2(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint cmpIn = c.V0;
            // Signed compare: V0 = 200 fails and takes the else path, while any negative V0
            // passes.
            c.V0 = ((int)c.V0 < 129) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 129, c.V0, cmpIn);
            }
            // Both paths point A1 at SP+40, but only the else path sets A3 = -A0. The then path
            // keeps whatever A3 the caller left.
            if (c.V0 != 0) {
                uint spIn = c.SP;
                c.A1 = c.SP + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, 40, c.A1, spIn);
                }
            }
            else {
                uint spIn = c.SP;
                c.A1 = c.SP + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, 40, c.A1, spIn);
                }
                uint zero = 0;
                uint negIn = c.A0;
                c.A3 = zero - negIn;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(7, 0, 4, c.A3, zero, negIn);
                }
            }
            uint a2Base = c.SP;
            c.A2 = c.SP + 42;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 42, c.A2, a2Base);
            }
            uint a3In = c.A3;
            // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword of A3.
            // For example, A3 = 0xFFFFFFFB gives -5.
            c.V0 = c.A3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 7, 16, c.V0, a3In);
            }
            c.A0 = e.ReadU32((uint)(c.S1 + 148));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S1 + 148, c.A0);
            }
            uint shiftedV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 16, c.V0, shiftedV0);
            }
            uint baseA0 = c.A0;
            uint deltaV0 = c.V0;
            c.A0 = baseA0 + deltaV0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, baseA0, deltaV0);
            }
            uint sumA0 = c.A0;
            // The angle wraps to 0..255. For example, 2 + (-5) = -3 & 255 = 253.
            c.A0 = (c.A0 & 255);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(4, 4, 255, c.A0, sumA0);
            }
            e.WriteU32((uint)(c.S1 + 148), c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S1 + 148, c.A0);
            }
            // RA gets the guest return address before the call, as a MIPS jal would. The callee
            // receives the new angle in A0 and the output pointers SP+40 and SP+42 in A1 and A2.
            c.RA = 2148545960;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, 2148545960);
            }
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // ReadU16 zero-extends. The shift pairs below redo the sign extension that the Lh in
            // the tracker call implies.
            c.V1 = e.ReadU16((uint)(c.SP + 40));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 40, c.V1);
            }
            c.A0 = e.ReadU16((uint)(c.SP + 42));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.SP + 42, c.A0);
            }
            uint rawX = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 16, c.V1, rawX);
            }
            uint rawXShifted = c.V1;
            // Left 16 then arithmetic right 22 sign-extends the halfword and divides by 64,
            // rounding toward minus infinity. For example, 0x0400 gives 16 and 0xFF80 gives -2.
            c.V1 = (uint)((int)c.V1 >> 22);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 22, c.V1, rawXShifted);
            }
            uint rawY = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 16, c.A0, rawY);
            }
            // The scaled X and Y are also kept at SP+32 and SP+36. Nothing later in this method
            // reads them back.
            e.WriteU32((uint)(c.SP + 32), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.SP + 32, c.V1);
            }
            c.A1 = e.ReadU32((uint)(c.S1 + 120));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S1 + 120, c.A1);
            }
            uint rawYShifted = c.A0;
            c.A0 = (uint)((int)c.A0 >> 22);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 22, c.A0, rawYShifted);
            }
            e.WriteU32((uint)(c.SP + 36), c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.SP + 36, c.A0);
            }
            uint velX = c.A1;
            // The new X step is (offset + 3 * old) >> 2, a 1:3 blend of the fresh offset with the
            // stored step. For example, offset 16 and old 100 give (16 + 300) >> 2 = 79.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 5, 1, c.V0, velX);
            }
            uint velXDouble = c.V0;
            uint velXSingle = c.A1;
            c.V0 = velXDouble + velXSingle;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, velXDouble, velXSingle);
            }
            uint offsetX = c.V1;
            uint velXTriple = c.V0;
            c.V1 = offsetX + velXTriple;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, offsetX, velXTriple);
            }
            c.A1 = e.ReadU32((uint)(c.S1 + 124));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S1 + 124, c.A1);
            }
            uint velXSum = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 2, c.V1, velXSum);
            }
            // The blended X step replaces S1+120. The position update at the end of the method and
            // the flag test both read this slot.
            e.WriteU32((uint)(c.S1 + 120), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S1 + 120, c.V1);
            }
            uint velY = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 5, 1, c.V0, velY);
            }
            uint velYDouble = c.V0;
            uint velYSingle = c.A1;
            c.V0 = velYDouble + velYSingle;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, velYDouble, velYSingle);
            }
            uint offsetY = c.A0;
            uint velYTriple = c.V0;
            // Y uses the same blend: offset + 3 * old, then an arithmetic right shift by 2.
            c.A0 = offsetY + velYTriple;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, offsetY, velYTriple);
            }
            uint velYSum = c.A0;
            c.A0 = (uint)((int)c.A0 >> 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 2, c.A0, velYSum);
            }
            // Both branches store the same Y step. Only the reload value differs: 6 for a Y step
            // of zero or more, and 3 for a negative one (for example, -1). That value goes to
            // S1+128 and later refills the timer.
            if ((int)c.A0 >= 0) {
                e.WriteU32((uint)(c.S1 + 124), c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(4, c.S1 + 124, c.A0);
                }
                c.V0 = 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 6);
                }
            }
            else {
                e.WriteU32((uint)(c.S1 + 124), c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(4, c.S1 + 124, c.A0);
                }
                c.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 3);
                }
            }
            e.WriteU32((uint)(c.S1 + 128), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            }
            c.V0 = e.ReadU16((uint)(c.S1 + 82));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 82, c.V0);
            }
            uint flagIn = c.V0;
            // The halfword at S1+82 is toggled by XOR 1. Only a stored value of exactly 1 becomes
            // 0 and skips the nudge below, so a 0/1 flag nudges on every other call.
            c.V0 = (c.V0 ^ 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 1, c.V0, flagIn);
            }
            if (c.V0 == 0) {
                e.WriteU16((uint)(c.S1 + 82), (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 82, c.V0);
                }
            }
            else {
                e.WriteU16((uint)(c.S1 + 82), (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 82, c.V0);
                }
                c.RA = 2148546088;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148546088);
                }
                // Only the low two bits of the V0 that the callee returns are used.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint randomX = c.V0;
                c.S0 = (c.V0 & 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(16, 2, 3, c.S0, randomX);
                }
                // Bits 0, 1, 2 and 3 become 0, -1, 0 and 1. A zero result skips the subtraction,
                // so the X nudge is one unit at most.
                if (c.S0 != 0) {
                    uint jitterXIn = c.S0;
                    c.S0 = c.S0 - 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, -2, c.S0, jitterXIn);
                    }
                }
                c.V0 = e.ReadU32((uint)(c.S1 + 88));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                }
                uint oldX = c.V0;
                uint jitterX = c.S0;
                c.V0 = oldX + jitterX;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 16, c.V0, oldX, jitterX);
                }
                e.WriteU32((uint)(c.S1 + 88), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                }
                c.RA = 2148546124;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148546124);
                }
                // A second call gives an independent Y nudge, built the same way and added to
                // S1+92.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint randomY = c.V0;
                c.S0 = (c.V0 & 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(16, 2, 3, c.S0, randomY);
                }
                if (c.S0 != 0) {
                    uint jitterYIn = c.S0;
                    c.S0 = c.S0 - 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, -2, c.S0, jitterYIn);
                    }
                }
                c.V0 = e.ReadU32((uint)(c.S1 + 92));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                }
                uint oldY = c.V0;
                uint jitterY = c.S0;
                c.V0 = oldY + jitterY;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 16, c.V0, oldY, jitterY);
                }
                e.WriteU32((uint)(c.S1 + 92), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                }
            }
            c.V0 = e.ReadU32((uint)(c.S1 + 136));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 136, c.V0);
            }
            uint timer = c.V0;
            // The countdown at S1+136 is decremented. If it was already 0, it wraps to 0xFFFFFFFF,
            // stays nonzero and is stored as is.
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -1, c.V0, timer);
            }
            if (c.V0 != 0) {
                e.WriteU32((uint)(c.S1 + 136), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 136, c.V0);
                }
            }
            else {
                e.WriteU32((uint)(c.S1 + 136), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 136, c.V0);
                }
                c.V0 = e.ReadU32((uint)(c.S1 + 132));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 132, c.V0);
                }
                c.V1 = e.ReadU32((uint)(c.S1 + 128));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 128, c.V1);
                }
                uint frameIndex = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 1, c.V0, frameIndex);
                }
                uint nextFrame = c.V0;
                c.V0 = (c.V0 & 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 3, c.V0, nextFrame);
                }
                e.WriteU32((uint)(c.S1 + 132), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 132, c.V0);
                }
                uint frameBase = c.SP;
                uint frameOffset = c.V0;
                // The new index selects one of four bytes at SP+16..SP+19 in the current frame.
                // This method reads that table but never writes it.
                c.V0 = frameBase + frameOffset;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 2, c.V0, frameBase, frameOffset);
                }
                e.WriteU32((uint)(c.S1 + 136), c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S1 + 136, c.V1);
                }
                c.V0 = e.ReadU8((uint)(c.V0 + 16));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // The zero-extended table byte goes to S1+116. Tracking for V0 was invalidated
                // because the byte load is not modelled.
                e.WriteU32((uint)(c.S1 + 116), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                }
            }
            c.V0 = e.ReadU32((uint)(c.S1 + 88));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            }
            c.V1 = e.ReadU32((uint)(c.S1 + 120));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 120, c.V1);
            }
            uint posX = c.V0;
            uint stepX = c.V1;
            // The position integrates the blended steps: X at S1+88 gets S1+120 added.
            c.V0 = posX + stepX;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, posX, stepX);
            }
            e.WriteU32((uint)(c.S1 + 88), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            }
            c.V0 = e.ReadU32((uint)(c.S1 + 92));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 92, c.V0);
            }
            c.V1 = e.ReadU32((uint)(c.S1 + 124));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 124, c.V1);
            }
            // S1+120 is re-read here only so that its sign can be tested after the Y add.
            c.A0 = e.ReadU32((uint)(c.S1 + 120));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S1 + 120, c.A0);
            }
            uint posY = c.V0;
            uint stepY = c.V1;
            c.V0 = posY + stepY;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, posY, stepY);
            }
            // The byte at S1+6 becomes 1 when the X step is strictly positive and 0 when it is
            // zero or negative. The Y position is stored on both paths.
            if ((int)c.A0 > 0) {
                e.WriteU32((uint)(c.S1 + 92), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 1);
                }
                e.WriteU8((uint)(c.S1 + 6), (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 6, 1);
                }
            }
            else {
                e.WriteU32((uint)(c.S1 + 92), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                }
                e.WriteU8((uint)(c.S1 + 6), (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 6, 0);
                }
            }
            // This is the frame epilogue: saved RA, S1 and S0 come back from SP+56, SP+52 and
            // SP+48 before SP drops the 64-byte frame. The order matters because S1 is still the
            // object pointer until it is restored here.
            c.RA = e.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 56, c.RA);
            }
            c.S1 = e.ReadU32((uint)(c.SP + 52));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = e.ReadU32((uint)(c.SP + 48));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            uint spFrame = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 64, c.SP, spFrame);
            }
        }
        /// <summary>
        /// Clears the halfword at S1+84 and the byte at S1+4, then runs the same 64-byte epilogue,
        /// so S1 must still be the object pointer on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103714_stage2(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            e.WriteU16((uint)(c.S1 + 84), (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 84, 0);
            }
            e.WriteU8((uint)(c.S1 + 4), (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 4, 0);
            }
            c.RA = e.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 56, c.RA);
            }
            c.S1 = e.ReadU32((uint)(c.SP + 52));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = e.ReadU32((uint)(c.SP + 48));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            uint spFrame = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 64, c.SP, spFrame);
            }
        }
        /// <summary>
        /// Runs only the shared epilogue. It restores RA, S1 and S0 from the frame and releases 64
        /// bytes of stack without touching the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010371C_stage2(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.RA = e.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 56, c.RA);
            }
            c.S1 = e.ReadU32((uint)(c.SP + 52));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = e.ReadU32((uint)(c.SP + 48));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            uint spFrame = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 64, c.SP, spFrame);
            }
        }
    }
}
