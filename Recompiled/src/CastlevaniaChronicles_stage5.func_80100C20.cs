/*
 * Advances a word counter at S0-13380 on each call. When the counter passes its limit, the method
 * bumps a byte at base-27952, hands it with the byte at base-27964 to func_80018720, stores 18 at
 * base-28026 and zeroes the counter; base is the constant 2147876864 loaded before each such
 * access. A signed halfword at base-28034 then picks an extra pass: value 9 steps the counter,
 * multiplies it by 16 and passes it, capped at 255, with S1 to func_80014240; value 15 does the
 * same with a factor of 8. Both passes then call func_8001CC04 and apply the same reset, with
 * limits 17 and 33. Every path ends by calling func_8001E0F0, func_80019854 and func_8001771C on
 * S1, incrementing the word at base-27912 and releasing a 32-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// On entry c.V0 must already hold the counter value and c.S0 the base for its address,
        /// because the first increment uses them without loading anything. S1 supplies the argument
        /// for most calls. SP must point to a frame with RA, S1 and S0 saved at offsets 24, 20 and
        /// 16, since the method ends by restoring them and adding 32 to SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C20_stage5(CpuContext c, IMemory m) {
            // The cast requires the IMemory argument to be a PSMemory, or it throws
            // InvalidCastException; the callees still receive the original m.
            PSMemory e = (PSMemory) m;
            uint counterPrev = c.V0;
            c.V0 = c.V0 + 1u;
            // Each call guarded by Pgxp.CpuTracking mirrors the step before it into PgxpCpu using
            // register numbers: 2 is V0, 3 is V1, 4 is A0, 5 is A1, 16 is S0, 17 is S1, 29 is SP
            // and 31 is RA. The *Prev locals exist only to give these calls the pre-step value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, counterPrev);
            // The incremented counter is stored before the limit test, so a value that triggers
            // the reset is written once and then overwritten with 0 by the reset branch.
            e.WriteU32(c.S0 - 13380u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
            uint s = c.V0;
            // The test is signed. A counter of 63 becomes 64 and takes the reset branch, while a
            // counter that has grown past int.MaxValue reads as negative and never resets here.
            c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)64), c.V0, s);
            uint byteCountPrev, byteCountMasked;
            // Both arms end with the same constant in V0, because the halfword read after the
            // branch addresses off V0; the reset arm has to reload it after using V0 for the byte.
            if (c.V0 != 0u) {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The byte at base-27952 is the one that gets incremented. The byte at base-27964
                // is read into A0 unchanged and becomes the first argument to func_80018720.
                c.V0 = e.ReadU8(c.V1 - 27952u);
                // Byte loads tell the tracker to drop the register's tracked value instead of
                // recording a load.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = e.ReadU8(c.A0 - 27964u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                byteCountPrev = c.V0;
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, byteCountPrev);
                // Only the low byte is stored, and A1 is masked to match it: 255 becomes 256, so 0
                // is stored and A1 is 0.
                e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                byteCountMasked = c.V0;
                c.A1 = c.V0 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, byteCountMasked);
                // RA is set to a return address before every call and recorded as a constant, so
                // the callee sees the register state it expects.
                c.RA = 2148535380u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                // V1 and V0 are reloaded after the call instead of trusting what the callee left
                // in them.
                c.V1 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 18 is written to the byte at base-28026, then the counter is cleared. The
                // counter then restarts from 0, so the next call stores 1.
                e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                e.WriteU32(c.S0 - 13380u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0u);
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // The halfword is sign-extended through short, so negative values can never equal 9 or
            // 15.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 9u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint counterPrevA, counterPrevB, counterPrevC, shiftSource, shiftedPrev, basePrev, counterCheckPrev, byteCountPrev2, byteCountMasked2;
            if (c.V1 != c.V0) {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S0 is replaced by a fixed constant. From here on the counter lives at
                // 2148597760-13380, which matches the first store only if the caller's S0 had that
                // value; the caller's S0 comes back from the stack at the end.
                c.S0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = e.ReadU32(c.S0 - 13380u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                // A counter of zero takes an extra step: func_80028744 is called with V0 set to 1,
                // then the counter is reloaded and incremented. If the callee leaves it at 0, the
                // result is 1.
                if (c.V0 != 0u) {
                    counterPrevA = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, counterPrevA);
                } else {
                    counterPrevB = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, counterPrevB);
                    c.RA = 2148535444u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028744(c, m);
                    // The reload discards the value incremented before the call, so any store the
                    // callee makes to the counter is honored.
                    c.V0 = e.ReadU32(c.S0 - 13380u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                    counterPrevC = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, counterPrevC);
                }
                shiftSource = c.V0;
                // The counter is stored, and its value times 16 becomes A0. A counter of 14 steps
                // to 15 and gives 240. A counter of 15 steps to 16 and gives 256, which the signed
                // test clamps to 255.
                c.A0 = c.V0 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, shiftSource);
                e.WriteU32(c.S0 - 13380u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
                shiftedPrev = c.A0;
                c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)256), c.V0, shiftedPrev);
                if (c.V0 == 0u) {
                    c.A0 = 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                // S1 is the second argument to func_80014240, after the scaled and clamped
                // counter.
                c.A1 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148535488u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                basePrev = c.A0;
                // func_8001CC04 receives base-22520 in A0 and 4096 in A1.
                c.A0 = c.A0 - 22520u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, basePrev);
                c.A1 = 4096u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148535504u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                // The counter is reloaded after both calls and reset once it reaches 17. In this
                // pass it therefore runs from 1 to 16 between resets, giving scaled arguments from
                // 16 to 255.
                c.V0 = e.ReadU32(c.S0 - 13380u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                counterCheckPrev = c.V0;
                c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)17), c.V0, counterCheckPrev);
                if (c.V0 != 0u) {
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // This reset matches the one after the first test: increment the byte, call
                    // func_80018720, store 18 and zero the counter. It also leaves the base in V0
                    // for the next halfword read.
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    byteCountPrev2 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, byteCountPrev2);
                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    byteCountMasked2 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, byteCountMasked2);
                    c.RA = 2148535556u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 18u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    e.WriteU32(c.S0 - 13380u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0u);
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // The halfword is read again rather than reused, so the test against 15 sees any store
            // made during the calls above.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 15u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint counterPrev2, shiftSource2, shiftedPrev2, basePrev2, counterCheckPrev2, byteCountPrev3, byteCountMasked3;
            // Both arms put S1 in A0, and the 15 pass restores it after its own calls, so every
            // path reaches the closing calls with A0 equal to S1.
            if (c.V1 != c.V0) {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.S0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = e.ReadU32(c.S0 - 13380u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                counterPrev2 = c.V0;
                // Unlike the 9 pass, this one has no zero check and no call to func_80028744
                // before the increment.
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, counterPrev2);
                shiftSource2 = c.V0;
                // Here the factor is 8. A counter of 31 steps to 32 and gives 256, clamped to 255;
                // 33 is the reset limit, so the counter runs from 1 to 32 between resets.
                c.A0 = c.V0 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, shiftSource2);
                e.WriteU32(c.S0 - 13380u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
                shiftedPrev2 = c.A0;
                c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)256), c.V0, shiftedPrev2);
                if (c.V0 == 0u) {
                    c.A0 = 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A1 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148535640u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                basePrev2 = c.A0;
                c.A0 = c.A0 - 22520u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, basePrev2);
                c.A1 = 4096u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148535656u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                // The counter is reloaded after func_80014240 and func_8001CC04 before being
                // tested against 33.
                c.V0 = e.ReadU32(c.S0 - 13380u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                counterCheckPrev2 = c.V0;
                c.V0 = (uint)((int)c.V0 < 33 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)33), c.V0, counterCheckPrev2);
                if (c.V0 != 0u) {
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    // Same byte increment, call to func_80018720, store of 18 and counter reset as
                    // the earlier limits, now triggered at 33.
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = e.ReadU8(c.V1 - 27952u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = e.ReadU8(c.A0 - 27964u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    byteCountPrev3 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, byteCountPrev3);
                    e.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    byteCountMasked3 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, unchecked((ushort)255), c.A1, byteCountMasked3);
                    c.RA = 2148535704u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 18u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    e.WriteU32(c.S0 - 13380u, 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0u);
                }
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            // func_8001E0F0 receives S1 in A0 and all bits set in A1, which is -1 when read as
            // signed.
            c.A1 = uint.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148535732u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            // A0 is set from S1 again before each call instead of being assumed to survive the
            // previous callee.
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148535740u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // func_8001771C receives S1 and 16.
            c.A1 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148535752u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word at base-27912 is incremented once on every path through the method. V1
            // keeps the base across the register restores so the store can still reach it.
            c.V0 = e.ReadU32(c.V1 - 27912u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // The saved RA, S1 and S0 are restored from the frame while SP still points at it; V0
            // and V1 are not among them, so the pending increment is unaffected.
            c.RA = e.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = e.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameCountPrev = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, frameCountPrev);
            e.WriteU32(c.V1 - 27912u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            uint stackPrev = c.SP;
            // Adding 32 releases the frame; this must match the space reserved below the caller's
            // SP before this method runs.
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, stackPrev);
        }
    }
}
