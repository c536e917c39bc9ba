/*
 * Four entry points work on a record addressed by S1: words at offsets 88, 92, 100 and 116, and a
 * byte at offset 5. They pass values through the shared CpuContext registers and PSMemory. Each
 * one ends by reloading RA, S1 and S0 from offsets 24, 20 and 16 of the stack frame and adding 32
 * to SP. func_80102C44_stage8 adds (7 - word116) * 256 to word92 when word116 is below 8, and
 * func_80102C7C adds 64 to V0 and folds the result and A1 into words 100, 92 and 88 before calling
 * two routines in CastlevaniaChronicles_main. func_80102C7C and func_80102CB0_stage8 share a final
 * check that compares byte 5 with S0; when word92 divided by 256 reaches 225, it halves and
 * negates word100, calls func_80029498 and sets byte 5 to 5. Each register and memory change is
 * echoed to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Reads word116 as a signed count and, when it is below 8, adds (7 - count) &lt;&lt; 8 to
        /// word92. For example, a count of 3 adds 1024, 7 adds 0 and -1 adds 2048. Both paths exit
        /// through func_80102D08, which pops a 32-byte frame, so the caller must already have
        /// stored RA, S1 and S0 at SP+24, SP+20 and SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102C44_stage8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S1 must point at the record for the whole method, since every field access is
            // relative to it.
            c.V1 = (uint)mem.ReadU32((uint)((int)(c.S1) + 116));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (uint)((int)(c.S1) + 116), c.V1);
            }
            var pgxp_rs_3_slti = c.V1;
            // Signed compare, so a negative word116 counts as below 8 and goes on to the addition.
            c.V0 = (uint)(((int)(c.V1)) < 8 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, (short)(8), c.V0, pgxp_rs_3_slti);
            }
            if (c.V0 == 0)
            {
                // On this path V0 is left as 7, and func_80102D08 does not change V0.
                c.V0 = 7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                func_80102D08(c, m);
                return;
            }
            c.V0 = 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            var pgxp_rs_2_subu = c.V0;
            var pgxp_rt_2_subu = c.V1;
            // The difference is 0..7 for word116 in 0..7 and grows past 7 when word116 is
            // negative.
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, pgxp_rs_2_subu, pgxp_rt_2_subu);
            }
            c.V1 = (uint)mem.ReadU32((uint)((int)(c.S1) + 92));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (uint)((int)(c.S1) + 92), c.V1);
            }
            var pgxp_rt_2_sll = c.V0;
            // word92 is read back elsewhere in this file divided by 256, so this adds (7 -
            // word116) whole units at that scale.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, pgxp_rt_2_sll);
            }
            var pgxp_rs_3_addu = c.V1;
            var pgxp_rt_3_addu = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, pgxp_rs_3_addu, pgxp_rt_3_addu);
            }
            // A sum past 32 bits wraps without any check before this store.
            mem.WriteU32((uint)((int)(c.S1) + 92), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, (uint)((int)(c.S1) + 92), c.V1);
            }
            // Jumps to the shared epilogue instead of returning directly; without it RA, S1, S0
            // and SP would be left as this frame had them.
            func_80102D08(c, m);
        }

        /// <summary>
        /// Takes V0, V1 and A1 as inputs: word100 becomes V0 + 64, word88 gains A1, and word92
        /// becomes V1 plus the new word100. For example, V0 = 16, V1 = 1000 and A1 = 2 give word100
        /// = 80 and word92 = 1080. It then calls func_80027134 and, when that leaves V0 at -1,
        /// calls func_80029498 with A0 = S1. Last, it runs the byte-5 check and pops the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102C7C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            var pgxp_rs_2_addiu = c.V0;
            c.V0 = c.V0 + 64;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(64), c.V0, pgxp_rs_2_addiu);
            }
            // word100 is stored here and reloaded into A2 below, so the sum with V1 uses the value
            // just written.
            mem.WriteU32((uint)((int)(c.S1) + 100), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)((int)(c.S1) + 100), c.V0);
            }
            c.V0 = (uint)mem.ReadU32((uint)((int)(c.S1) + 88));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)((int)(c.S1) + 88), c.V0);
            }
            c.A2 = (uint)mem.ReadU32((uint)((int)(c.S1) + 100));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, (uint)((int)(c.S1) + 100), c.A2);
            }
            var pgxp_rs_2_addu = c.V0;
            var pgxp_rt_2_addu = c.A1;
            // A1 comes from the caller; nothing in this method sets it.
            c.V0 = c.V0 + c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, pgxp_rs_2_addu, pgxp_rt_2_addu);
            }
            var pgxp_rs_3_addu = c.V1;
            var pgxp_rt_3_addu = c.A2;
            c.V1 = c.V1 + c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 6, c.V1, pgxp_rs_3_addu, pgxp_rt_3_addu);
            }
            mem.WriteU32((uint)((int)(c.S1) + 88), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)((int)(c.S1) + 88), c.V0);
            }
            mem.WriteU32((uint)((int)(c.S1) + 92), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, (uint)((int)(c.S1) + 92), c.V1);
            }
            // RA is loaded with a fixed return address before each call; the saved RA is reloaded
            // from the stack at the end.
            c.RA = 2148543648u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // 4294967295 is -1 as a 32-bit value, compared with the V0 left by func_80027134.
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // Only a -1 result leads to the extra func_80029498 call with the record in A0.
            if (c.V0 == c.V1)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 2148543668u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // Byte load from S1+5, zero-extended. The tracker gets Invalidate for register 2
            // rather than a load record.
            c.V0 = (uint)mem.ReadU8((uint)((int)(c.S1) + 5));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // S0 holds the byte value to match; any other value skips straight to the epilogue.
            if (c.V0 == c.S0)
            {
                c.V0 = (uint)mem.ReadU32((uint)((int)(c.S1) + 92));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)((int)(c.S1) + 92), c.V0);
                }
                // Adding 255 before the arithmetic shift makes the divide by 256 round toward zero
                // for negatives: -300 becomes -45 and then -1, where a plain shift would give -2.
                if (((int)(c.V0)) < 0)
                {
                    var pgxp_rs_2_addiu_round = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(255), c.V0, pgxp_rs_2_addiu_round);
                    }
                }
                var pgxp_rt_2_sra = c.V0;
                c.V0 = (uint)(((int)(c.V0)) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, pgxp_rt_2_sra);
                }
                var pgxp_rs_2_slti = c.V0;
                // Quotients up to 224 take the first branch, so a word92 of 57600 (225 * 256) or
                // more reaches the else branch.
                c.V0 = (uint)(((int)(c.V0)) < 225 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)(225), c.V0, pgxp_rs_2_slti);
                }
                if (c.V0 != 0)
                {
                    // Only A0 is set on this branch; the record is not written.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.V0 = (uint)mem.ReadU32((uint)((int)(c.S1) + 100));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (uint)((int)(c.S1) + 100), c.V0);
                    }
                    var pgxp_rt_2_sra_half = c.V0;
                    // The arithmetic shift halves the value, rounding toward minus infinity. So
                    // 200 becomes 100 and is stored as -100, while -7 becomes -4 and is stored as
                    // 4.
                    c.V0 = (uint)(((int)(c.V0)) >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 1, c.V0, pgxp_rt_2_sra_half);
                    }
                    uint pgxp_rs_0_subu = 0;
                    var pgxp_rt_2_subu = c.V0;
                    // Subtracting from 0 negates the halved value in unsigned arithmetic.
                    c.V0 = pgxp_rs_0_subu - pgxp_rt_2_subu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, pgxp_rs_0_subu, pgxp_rt_2_subu);
                    }
                    mem.WriteU32((uint)((int)(c.S1) + 100), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, (uint)((int)(c.S1) + 100), c.V0);
                    }
                    c.RA = 2148543744u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029498(c, m);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8((uint)((int)(c.S1) + 5), (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        // Byte stores are reported with InvalidateMem rather than Sw.
                        PgxpCpu.InvalidateMem((uint)((int)(c.S1) + 5), c.V0);
                    }
                }
            }
            // The epilogue must come after every use of S1 and S0 above, since it overwrites both
            // with the caller's saved values.
            c.RA = (uint)mem.ReadU32((uint)((int)(c.SP) + 24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)((int)(c.SP) + 24), c.RA);
            }
            c.S1 = (uint)mem.ReadU32((uint)((int)(c.SP) + 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)((int)(c.SP) + 20), c.S1);
            }
            c.S0 = (uint)mem.ReadU32((uint)((int)(c.SP) + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)((int)(c.SP) + 16), c.S0);
            }
            var pgxp_rs_29_addiu = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(32), c.SP, pgxp_rs_29_addiu);
            }
            return;
        }
        /// <summary>
        /// Runs the same byte-5 check and 32-byte epilogue as the end of func_80102C7C, with A0 set
        /// to S1 first. It skips the word updates and the func_80027134 call. It needs the same S1,
        /// S0 and saved-frame setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CB0_stage8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.V0 = (uint)mem.ReadU8((uint)((int)(c.S1) + 5));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == c.S0)
            {
                c.V0 = (uint)mem.ReadU32((uint)((int)(c.S1) + 92));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)((int)(c.S1) + 92), c.V0);
                }
                // Same round-toward-zero divide by 256 as in func_80102C7C.
                if (((int)(c.V0)) < 0)
                {
                    var pgxp_rs_2_addiu = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(255), c.V0, pgxp_rs_2_addiu);
                    }
                }
                var pgxp_rt_2_sra = c.V0;
                c.V0 = (uint)(((int)(c.V0)) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, pgxp_rt_2_sra);
                }
                var pgxp_rs_2_slti = c.V0;
                c.V0 = (uint)(((int)(c.V0)) < 225 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)(225), c.V0, pgxp_rs_2_slti);
                }
                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.V0 = (uint)mem.ReadU32((uint)((int)(c.S1) + 100));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (uint)((int)(c.S1) + 100), c.V0);
                    }
                    var pgxp_rt_2_sra_half = c.V0;
                    c.V0 = (uint)(((int)(c.V0)) >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 1, c.V0, pgxp_rt_2_sra_half);
                    }
                    uint pgxp_rs_0_subu = 0;
                    var pgxp_rt_2_subu = c.V0;
                    c.V0 = pgxp_rs_0_subu - pgxp_rt_2_subu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, pgxp_rs_0_subu, pgxp_rt_2_subu);
                    }
                    mem.WriteU32((uint)((int)(c.S1) + 100), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, (uint)((int)(c.S1) + 100), c.V0);
                    }
                    // Same return address value as the matching call in func_80102C7C.
                    c.RA = 2148543744u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029498(c, m);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8((uint)((int)(c.S1) + 5), (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem((uint)((int)(c.S1) + 5), c.V0);
                    }
                }
            }
            c.RA = (uint)mem.ReadU32((uint)((int)(c.SP) + 24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)((int)(c.SP) + 24), c.RA);
            }
            c.S1 = (uint)mem.ReadU32((uint)((int)(c.SP) + 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)((int)(c.SP) + 20), c.S1);
            }
            c.S0 = (uint)mem.ReadU32((uint)((int)(c.SP) + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)((int)(c.SP) + 16), c.S0);
            }
            var pgxp_rs_29_addiu = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(32), c.SP, pgxp_rs_29_addiu);
            }
            return;
        }
        /// <summary>
        /// Shared epilogue used by func_80102C44_stage8. It reloads RA from SP+24, S1 from SP+20
        /// and S0 from SP+16, then adds 32 to SP. V0, V1 and A0 are not touched, so the values the
        /// caller set are still there on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102D08(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.RA = (uint)mem.ReadU32((uint)((int)(c.SP) + 24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)((int)(c.SP) + 24), c.RA);
            }
            c.S1 = (uint)mem.ReadU32((uint)((int)(c.SP) + 20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)((int)(c.SP) + 20), c.S1);
            }
            c.S0 = (uint)mem.ReadU32((uint)((int)(c.SP) + 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)((int)(c.SP) + 16), c.S0);
            }
            var pgxp_rs_29_addiu = c.SP;
            // The 32 must match the frame size the caller allocated, or SP ends up at the wrong
            // place.
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(32), c.SP, pgxp_rs_29_addiu);
            }
            return;
        }
    }
}
