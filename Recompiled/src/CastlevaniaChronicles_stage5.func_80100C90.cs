/*
 * Advances a word counter at S0 minus 13380, scales it by 16 (clamped to 255) and passes it with
 * S1 to func_80014240, then calls func_8001CC04 with a fixed address and 4096. When the counter
 * passes 16, it is reset to 0, a byte counter is bumped and handed to func_80018720, and 18 is
 * stored into a status byte. If the signed halfword at a fixed address equals 15, the same
 * sequence runs again on a counter at a fixed S0 base, with a scale of 8 and a limit of 32. It
 * then calls three routines with S1, increments a global word, restores RA, S1 and S0 from the
 * stack and releases the 32-byte frame.
 */
using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Expects S0 and S1 to be set on entry and SP to point at a 32-byte frame holding saved
        /// S0, S1 and RA at offsets 16, 20 and 24; results go only to memory and to the registers
        /// in c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C90_stage5(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The byte, halfword and word accessors used below are on PSMemory, so the interface
            // is cast; any other IMemory implementation throws InvalidCastException here.
            PSMemory mem = (PSMemory) m;
            c.V0 = mem.ReadU32(c.S0 - 13380u);
            // Each Pgxp call mirrors the step just before it into the precision tracker, using
            // MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 = SP, 31
            // = RA), and runs only while tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
            uint t7 = c.V0;
            c.V0 = (uint) (c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t7);
            uint t8 = c.V0;
            // A0 is computed from the incremented value, so a stored count of 3 becomes 4 and
            // yields 64.
            c.A0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, t8);
            mem.WriteU32(c.S0 - 13380u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
            uint t9 = c.A0;
            // Signed compare: counts 1 to 15 give 16 to 240, while at 16 the product is 256, the
            // test fails and A0 is clamped to 255, as it is for 17.
            c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, t9);
            if (c.V0 == 0u)
            {
                c.A0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // S1 is the second argument here and the first argument of the later calls, so its
            // value is shared by every call in this method.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // RA is set to each call site's return address before the call, as the hardware would
            // have it; the C# call itself returns normally.
            c.RA = 2148535488u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            // The second call gets the fixed base minus 22520 in A0 and 4096 in A1, and both
            // phases use this same pair.
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t10 = c.A0;
            c.A0 = (uint) (c.A0 - 22520);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, t10);
            c.A1 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148535504u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // The counter is re-read from memory rather than taken from V0, because the two calls
            // receive c and can change V0; values of 17 and above take the rollover path.
            c.V0 = mem.ReadU32(c.S0 - 13380u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
            uint t11 = c.V0;
            c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 17, c.V0, t11);
            if (c.V0 != 0u)
            {
                // Both branches leave V0 at the same base, so the halfword read after the if works
                // from either path.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.V1 - 27952u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The byte loaded into A0 is passed unchanged to func_80018720 as its first
                // argument.
                c.A0 = mem.ReadU8(c.A0 - 27964u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint t12 = c.V0;
                c.V0 = (uint) (c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t12);
                // Only the low byte is stored, so this counter wraps at 256, and A1 is masked the
                // same way: 255 becomes 0 both in memory and in A1.
                mem.WriteU8(c.V1 - 27952u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                uint t13 = c.V0;
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, t13);
                c.RA = 2148535556u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // After the rollover call, 18 goes to the byte at base minus 28026 and the word
                // counter is cleared, so the next pass restarts at 1.
                mem.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                mem.WriteU32(c.S0 - 13380u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0u);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // The halfword is sign-extended before the compare, so only a stored value of exactly
            // 15 selects the second phase.
            c.V1 = (uint)(short)(mem.ReadU16(c.V0 - 28034u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // The second phase loads a fixed base into S0 instead of using the incoming value,
                // so its counter is the word at that base minus 13380.
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = mem.ReadU32(c.S0 - 13380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                uint t14 = c.V0;
                c.V0 = (uint) (c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t14);
                uint t15 = c.V0;
                // Here the counter is scaled by 8: counts 1 to 31 give 8 to 248, and 32 gives 256,
                // which is clamped to 255.
                c.A0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, t15);
                mem.WriteU32(c.S0 - 13380u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380u, c.V0);
                uint t16 = c.A0;
                c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, t16);
                if (c.V0 == 0u)
                {
                    c.A0 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148535640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t17 = c.A0;
                c.A0 = (uint) (c.A0 - 22520);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, t17);
                c.A1 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148535656u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = mem.ReadU32(c.S0 - 13380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380u, c.V0);
                uint t18 = c.V0;
                // The limit here is 33, so the counter resets to 0 on reaching 33, with the same
                // byte bump, call and store of 18.
                c.V0 = (uint)((int)c.V0 < 33 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 33, c.V0, t18);
                if (c.V0 != 0u)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = mem.ReadU8(c.V1 - 27952u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = mem.ReadU8(c.A0 - 27964u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint t19 = c.V0;
                    c.V0 = (uint) (c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t19);
                    mem.WriteU8(c.V1 - 27952u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                    uint t20 = c.V0;
                    c.A1 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, t20);
                    c.RA = 2148535704u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 - 28026u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    mem.WriteU32(c.S0 - 13380u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380u, 0u);
                }
                // Both outcomes of the halfword test leave A0 holding S1 for the shared calls
                // below.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            // A1 with all bits set is -1 when read as a signed word.
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148535732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148535740u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // func_8001771C gets S1 and the constant 16.
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148535752u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The global word grows by one on each call of this method and wraps only on 32-bit
            // overflow.
            c.V0 = mem.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // Reloading S0 here also replaces the fixed base that the second phase loaded.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t21 = c.V0;
            c.V0 = (uint) (c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t21);
            mem.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            uint t22 = c.SP;
            // Adding 32 to SP releases the frame whose slots were just read, so SP must point at
            // that frame on entry.
            c.SP = (uint) (c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t22);
        }
    }
}
