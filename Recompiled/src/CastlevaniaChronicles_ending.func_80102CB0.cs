/*
 * Draws a fixed set of sprites around an anchor point held in S2 and S3, choosing which ones by
 * the byte at S4+2, and then tears down a 96-byte stack frame. The first test compares V1 and V0
 * as they arrive. Each later test compares the byte against one of the values 13 to 18. On a
 * match, the code fills a sprite block at SP+16 and passes it to GsSortFastSprite, with S5 as the
 * second argument and a per-stage constant as the third. Each call may overwrite V0, V1 and A0 to
 * A2, so the byte is reloaded from S4+2 after the calls, while values that must outlive a call are
 * kept in the saved registers S0 and S1. When Pgxp CPU tracking is on, every register or memory
 * change is also reported to the Pgxp tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// All inputs come from the CPU context. S2 and S3 are the anchor, S4 points at a record
        /// read at +2 and +84, and S5 and S6 are passed through. SP must point at a 96-byte frame
        /// whose saved registers already sit at SP+56 to SP+92.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CB0_ending(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, otherwise it throws InvalidCastException.
            // Every load and store goes through e, while m itself is handed unchanged to each
            // GsSortFastSprite call.
            PSMemory e = (PSMemory)m;
            // The entry values of V1 and V0 decide the first sprite. On a mismatch nothing is
            // drawn, and V0 is only set to 13 for the next test while V1 keeps its entry value.
            if (c.V1 != c.V0) 
            {
                c.V0 = 13u;
                // Each guarded block like this reports the change just made to the Pgxp tracker,
                // and only while CpuTracking is set. Its register arguments use MIPS numbering: 2
                // is V0, 3 is V1, 4 to 6 are A0 to A2, 16 to 23 are S0 to S7, 29 is SP and 31 is
                // RA.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                // V0 is set to 13 on this path too, so whichever branch runs, the following test
                // compares V1 with 13.
                c.V0 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // A0, the first argument, points at the sprite block at SP+16. The copy of SP
                // gives the tracker call the input value of the add alongside its result.
                uint temp_sp_1 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_1);
                }
                // A1 carries S5 through unchanged as the second argument. A2 is the third
                // argument, and the stages use 12, 13 or 14 for it.
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // The halfword at S4+84 is used only to choose the u byte of this first sprite. V1
                // can be reused because the entry comparison has already been made.
                c.V1 = e.ReadU16(c.S4 + 84u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S4 + 84u, c.V1);
                }
                c.V0 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // The block follows the libgs GsSPRITE layout, so frame offsets 20, 22, 24, 26, 30
                // and 31 are its x, y, w, h, u and v. This store sets v to 64.
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    // A byte store is reported to the tracker as invalidating that memory, rather
                    // than as a tracked store like the Sh calls used for halfwords.
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                // x is the anchor S2 minus 8, which centres a 16-wide sprite horizontally. With S2
                // = 100 the stored halfword is 92, and a wrapped uint result still keeps only its
                // low 16 bits.
                uint temp_s2_1 = c.S2;
                c.V0 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-8), c.V0, temp_s2_1);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                // y is S3 minus 8, which centres the 16-high sprite vertically on the anchor.
                uint temp_s3_1 = c.S3;
                c.V0 = c.S3 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-8), c.V0, temp_s3_1);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                // A single constant 16 fills both w and h, so this sprite is 16 by 16.
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                // V0 starts as -96 in two's complement, and the next two steps compute -96 minus
                // 16 times n, where n is the halfword read from S4+84. For n = 0 the low byte is
                // 160, n = 1 gives 144 and n = 2 gives 128, so each step of n moves u 16 to the
                // left.
                c.V0 = 4294967200u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                uint temp_v1_1 = c.V1;
                // Shifting left by 4 multiplies n by 16. Bits shifted past bit 31 are lost, but
                // only the low byte of the final difference is kept anyway.
                c.V1 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_1);
                }
                uint temp_v0_1 = c.V0;
                uint temp_v1_2 = c.V1;
                c.V0 = temp_v0_1 - temp_v1_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_1, temp_v1_2);
                }
                // Only the low byte of the difference becomes u, so results outside 0 to 255 wrap.
                // For example, n = 7 gives -208, which is stored as 48.
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                // RA is given the guest return address that a MIPS call at this point would leave,
                // so the callee sees the same register state. Host control still comes back here
                // through the C# call.
                c.RA = 2148543744u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // This submits the first sprite with 13 as the third argument.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The selector byte at S4+2 is reloaded because the call may leave anything in V1.
                // Under the MIPS calling convention S4 is preserved, so it still points at the
                // same record.
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    // A byte load gives the tracker no value to follow, so it is only told to
                    // forget what it knew for V1.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                c.V0 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            // The value 13 selects a pair of sprites, both submitted with 14 as the third
            // argument. On a mismatch A0 is set to SP+16 and nothing is submitted.
            if (c.V1 != c.V0) 
            {
                uint temp_sp_2 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_2);
                }
            }
            else
            {
                uint temp_sp_3 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_3);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                // The third argument is 14 for both sprites of this pair.
                c.A2 = 14u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // The first sprite of the pair has u = 112 and v = 16, is 16 by 16, and is centred
                // on the anchor.
                c.V0 = 112u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // x (S2 minus 8) is kept in S1, and the size 16 in S0, because saved registers
                // survive the first call and the second sprite reuses both values.
                uint temp_s2_2 = c.S2;
                c.S1 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 18, (short)(-8), c.S1, temp_s2_2);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint temp_s3_2 = c.S3;
                c.V0 = c.S3 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-8), c.V0, temp_s3_2);
                }
                c.S0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 20u, c.S1);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                }
                // Same return-address setup as the earlier call, for this call site.
                c.RA = 2148543816u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // A0 to A2 are rebuilt because the first call may have changed them. All six
                // fields written for the first sprite are written again before the second call.
                uint temp_sp_4 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_4);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // The second sprite has u = 128 and v = 32 and the same x and size as the first.
                c.V0 = 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 20u, c.S1);
                }
                // y is S3 with no offset, so this sprite sits 8 rows below the first. With S3 =
                // 120, the first sprite's y was 112 and this one's is 120.
                e.WriteU16(c.SP + 22u, (ushort)c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, c.SP + 22u, c.S3);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                }
                c.RA = 2148543864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The byte is read again on both paths, so the test below uses the current value
            // whatever the earlier branches and calls left in V1.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = 14u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // The value 14 draws one sprite with 12 as the third argument. V0 is set to 15 on both
            // paths ahead of the next test, in the same pattern as the first stage.
            if (c.V1 != c.V0) 
            {
                c.V0 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                uint temp_sp_5 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_5);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // This sprite has u = 96 and v = 32.
                c.V0 = 96u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint temp_s2_3 = c.S2;
                c.V0 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-8), c.V0, temp_s2_3);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint temp_s3_3 = c.S3;
                // y is S3 minus 12, and with h = 24 below, the taller 16 by 24 sprite is still
                // centred vertically on the anchor.
                c.V0 = c.S3 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-12), c.V0, temp_s3_3);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148543944u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The byte is reloaded after the call for the test against 15, for the same reason
                // as after the first sprite.
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                c.V0 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            // The value 15 draws one sprite with 14 as the third argument. This is the only stage
            // whose width is not a constant.
            if (c.V1 != c.V0) 
            {
                uint temp_sp_6 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_6);
                }
            }
            else
            {
                uint temp_sp_7 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_7);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // This sprite has u = 16 and v = 40, is 24 high, and has y = S3 minus 12.
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                // x is only S2 minus 4, not minus 8. With a width of 16, the sprite would span
                // S2-4 to S2+12 and sit 4 pixels right of centre.
                uint temp_s2_4 = c.S2;
                c.V0 = c.S2 - 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-4), c.V0, temp_s2_4);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint temp_s3_4 = c.S3;
                c.V0 = c.S3 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-12), c.V0, temp_s3_4);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                // V0 gets 24 before S6 is stored. The order does not matter, because w at +24
                // takes the low 16 bits of S6 and h at +26 takes V0.
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.S6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(22, c.SP + 24u, c.S6);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544016u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // Here the selector goes into V0 rather than V1, because V1 is not needed again until
            // the next stage.
            c.V0 = e.ReadU8(c.S4 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            // S0 = 16 serves three roles: the compare value, the offset used to form A0, and the
            // width stored in this stage and the next two. Under the MIPS calling convention, S0
            // keeps that 16 across the calls.
            c.S0 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
            }
            // The value 16 draws one sprite with 13 as the third argument. On both paths A0 = SP +
            // S0, which equals SP+16 because S0 was just set to 16.
            if (c.V0 != c.S0) 
            {
                uint temp_sp_8 = c.SP;
                uint temp_s0_1 = c.S0;
                c.A0 = temp_sp_8 + temp_s0_1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 29, 16, c.A0, temp_sp_8, temp_s0_1);
                }
            }
            else
            {
                uint temp_sp_9 = c.SP;
                uint temp_s0_2 = c.S0;
                c.A0 = temp_sp_9 + temp_s0_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 29, 16, c.A0, temp_sp_9, temp_s0_2);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // This sprite has u = 80 and v = 32, is 16 by 24, and is centred on the anchor
                // like the stage-14 sprite.
                c.V0 = 80u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint temp_s2_5 = c.S2;
                c.V0 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-8), c.V0, temp_s2_5);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint temp_s3_5 = c.S3;
                c.V0 = c.S3 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-12), c.V0, temp_s3_5);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544088u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The byte is reloaded after the possible call, then compared with 17.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = 17u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // The value 17 draws one sprite with 13 as the third argument. V0 is set to 18 on both
            // paths for the last test.
            if (c.V1 != c.V0) 
            {
                c.V0 = 18u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 18u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                uint temp_sp_10 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_10);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                // The single value 32 is stored to both bytes, so u and v are both 32.
                c.V0 = 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint temp_s2_6 = c.S2;
                c.V0 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-8), c.V0, temp_s2_6);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint temp_s3_6 = c.S3;
                c.V0 = c.S3 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-12), c.V0, temp_s3_6);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // w comes from S0, which relies on it still holding the 16 set before the stage-16
                // test.
                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544160u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The byte is reloaded after the call so the final test sees the current value.
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                c.V0 = 18u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            // The value 18 draws the last optional sprite with 13 as the third argument. It has v
            // = 40 and u = 0, is 16 by 24, and is placed at S2 minus 8 and S3 minus 12.
            if (c.V1 != c.V0) 
            {
                uint temp_sp_11 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_11);
                }
            }
            else
            {
                uint temp_sp_12 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_12);
                }
                c.A1 = c.S5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint temp_s2_7 = c.S2;
                c.V0 = c.S2 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, (short)(-8), c.V0, temp_s2_7);
                }
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint temp_s3_7 = c.S3;
                c.V0 = c.S3 - 12u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)(-12), c.V0, temp_s3_7);
                }
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // u is written as a literal 0 after the coordinates. The order of these stores
                // does not matter, since each goes to its own byte or halfword and all are done
                // before the call.
                e.WriteU8(c.SP + 30u, (byte)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
                }
                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544228u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The caller's RA, FP and S0 to S7 are restored from the frame at SP+56 to SP+92. This
            // gives back the caller's values of registers used above, such as S0 and S1.
            c.RA = e.ReadU32(c.SP + 92u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 92u, c.RA);
            }
            c.FP = e.ReadU32(c.SP + 88u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 88u, c.FP);
            }
            c.S7 = e.ReadU32(c.SP + 84u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 84u, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + 80u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 80u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 76u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 76u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 72u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 68u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 64u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            }
            // SP is raised by 96 only after all the reloads, since each of them addresses the
            // frame through the old SP. V0, V1 and A0 to A2 are not restored and stay as the last
            // stage left them.
            uint temp_sp_13 = c.SP;
            c.SP = c.SP + 96u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)96, c.SP, temp_sp_13);
            }
        }
    }
}
