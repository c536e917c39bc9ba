/*
 * Fills an argument block on the stack and hands it to CastlevaniaChronicles_main.GsSortFastSprite
 * eight times in a row. Most of the block is written once, including a byte at offset 0x1E derived
 * from the 32-bit word at 0x800592F8. Only the halfword at offset 0x14 changes per pass, taking 0,
 * 32, ... 224 from the counter in S0. The incoming A0 is kept in S3 and passed as A1 on every
 * call, with A2 fixed at 16. func_80101674 and func_80101684_stage5 run the same loop from its
 * midpoint, and func_801016AC_stage5 is the tail of the epilogue; all three read the 80-byte frame
 * that func_801015E4_stage5 fills.
 */
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// MIPS 0x801015E4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801015E4_stage5(CpuContext c, IMemory m)
        {
            // The cast is needed for the sized ReadU32, WriteU16 and WriteU8 calls; an IMemory
            // that is not a PSMemory throws InvalidCastException here.
            var ps = (PSMemory)m;
            // S3 keeps the incoming A0 so it can be reloaded into A1 before each call. Each
            // PgxpCpu call repeats the step with MIPS register numbers (19 is S3, 4 is A0), and
            // only while Pgxp.CpuTracking is on.
            c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            c.V0 = 1073741824u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 becomes 0x80060000, so the load below reads the word at 0x800592F8.
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { var __address = c.V1 - 0x6D08u; c.V1 = ps.ReadU32(__address); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, __address, c.V1); }
            var __pgxp__ = c.V0;
            // V0 becomes 0x40000040, which is written as the block's first word at SP+0x10.
            c.V0 |= 64u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64u, c.V0, __pgxp__);
            ps.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
            c.V0 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA, S2, S1 and S0 go to frame offsets 0x38 to 0x48, where every epilogue below
            // reloads them.
            ps.WriteU32(c.SP + 0x48u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x48u, c.RA);
            ps.WriteU32(c.SP + 0x40u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x40u, c.S2);
            ps.WriteU32(c.SP + 0x3Cu, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x3Cu, c.S1);
            ps.WriteU32(c.SP + 0x38u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38u, c.S0);
            // Both branches store halfword 20 at SP+0x1C. A negative word also gets 3 added so the
            // arithmetic shift by 2 below rounds toward zero: -5 becomes -2, then -1, not -2.
            if ((int)c.V1 >= 0)
            {
                ps.WriteU16(c.SP + 0x1Cu, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Cu, c.V0);
            }
            else
            {
                ps.WriteU16(c.SP + 0x1Cu, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Cu, c.V0);
                var __pgxp__1 = c.V1;
                c.V1 += 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3u, c.V1, __pgxp__1);
            }
            c.V0 = 1431633920u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __pgxp__2 = c.V0;
            // V0 becomes 0x55555556. Multiplying by it and keeping the high word, with the sign
            // correction below, gives A0 divided by 3.
            c.V0 |= 21846u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)21846u, c.V0, __pgxp__2);
            var __pgxp__3 = c.V1;
            c.A0 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, __pgxp__3);
            {
                var __src1 = c.A0; var __src2 = c.V0;
                var __product = (long)(int)__src1 * (long)(int)__src2;
                // The signed 64-bit product is split into HI and LO as MIPS MULT does; only HI is
                // read, at the move into A3.
                c.LO = (uint)__product; c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, __src1, __src2, true);
            }
            c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // S2 = 192 and S1 = 32 stay fixed through the loop and are stored at 0x16, 0x18 and
            // 0x1A on each pass.
            c.S2 = 192u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S1 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte stores report InvalidateMem to the tracker rather than a typed store.
            ps.WriteU8(c.SP + 0x1Fu, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.V0);
            c.V0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 0x20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20u, c.V0);
            c.V0 = 496u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var __pgxp__4 = c.V1;
            // V1 becomes 0 or 0xFFFFFFFF, with the same sign as A0. Subtracting it from HI adds 1
            // for negative A0, turning the floored quotient into one truncated toward zero: A0 =
            // -5 gives HI = -2, so the quotient is -1.
            c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, __pgxp__4);
            ps.WriteU16(c.SP + 0x22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22u, c.V0);
            c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
            var __pgxp__5 = c.A3; var __pgxp__5b = c.V1;
            c.V1 = __pgxp__5 - __pgxp__5b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 3, c.V1, __pgxp__5, __pgxp__5b);
            var __pgxp__6 = c.V1;
            // 2q + q forms 3q, so A0 - 3q is A0 mod 3, carrying A0's sign.
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __pgxp__6);
            var __pgxp__7 = c.V0; var __pgxp__7b = c.V1;
            c.V0 = __pgxp__7 + __pgxp__7b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __pgxp__7, __pgxp__7b);
            var __pgxp__8 = c.A0; var __pgxp__8b = c.V0;
            c.A0 = __pgxp__8 - __pgxp__8b; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __pgxp__8, __pgxp__8b);
            var __pgxp__9 = c.A0;
            // The remainder times 32, minus 96: a word of 20 gives A0 = 5, quotient 1, remainder
            // 2, then 64 - 96 = -32, stored as byte 0xE0. Remainders 0 and 1 give 0xA0 and 0xC0.
            c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, __pgxp__9);
            var __pgxp__10 = c.A0;
            c.A0 -= 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-96, c.A0, __pgxp__10);
            ps.WriteU8(c.SP + 0x1Eu, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.A0);
            // Eight passes for S0 = 0 to 7, with the body running before the test. Interrupts.Poll
            // runs once per pass.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = c.S0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, c.S0);
                c.A0 = c.SP + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16u, c.A0, c.SP);
                c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The halfword at 0x14 is S0 * 32, giving 0, 32, ... 224.
                ps.WriteU16(c.SP + 0x14u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14u, c.V0);
                ps.WriteU16(c.SP + 0x16u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x16u, c.S2);
                ps.WriteU16(c.SP + 0x18u, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18u, c.S1);
                ps.WriteU16(c.SP + 0x1Au, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1);
                // RA gets 0x80101698, the return address of this call site; the epilogue reloads
                // RA from the frame afterward.
                c.RA = 0x80101698u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                var __pgxp__11 = c.S0;
                c.S0 += 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1u, c.S0, __pgxp__11);
                var __pgxp__12 = c.S0;
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8u, c.V0, __pgxp__12);
            } while (c.V0 != 0u);
            // Epilogue: reload the saved registers and release the 80-byte frame.
            c.RA = ps.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48u, c.RA);
            c.S3 = ps.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x3Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3Cu, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38u, c.S0);
            var __pgxp__13 = c.SP;
            c.SP += 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80u, c.SP, __pgxp__13);
            return;
        }
        
        /// <summary>
        /// MIPS 0x80101674
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101674(CpuContext c, IMemory m)
        {
            // This entry expects S0 to S3 and the frame to be set already. It builds this pass's
            // value and the call arguments, then continues at 0x80101684 through Dispatcher.Call.
            c.V0 = c.S0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, c.S0);
            c.A0 = c.SP + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16u, c.A0, c.SP);
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            Dispatcher.Call(c, m, 0x80101684u);
            return;
        }
        
        /// <summary>
        /// MIPS 0x80101684
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101684_stage5(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Expects V0 = S0 * 32 and A0 to A2 from func_80101674. It stores the per-pass
            // halfwords, makes the call and advances S0.
            ps.WriteU16(c.SP + 0x14u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14u, c.V0);
            ps.WriteU16(c.SP + 0x16u, (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x16u, c.S2);
            ps.WriteU16(c.SP + 0x18u, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18u, c.S1);
            ps.WriteU16(c.SP + 0x1Au, (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1);
            c.RA = 0x80101698u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            var __pgxp__ = c.S0;
            c.S0 += 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1u, c.S0, __pgxp__);
            var __pgxp__2 = c.S0;
            c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8u, c.V0, __pgxp__2);
            // Each remaining pass re-enters through func_80101674 as a nested call, one C# stack
            // level per pass. Only the innermost call runs the epilogue below, and each outer call
            // returns right after it.
            if (c.V0 != 0u) { func_80101674(c, m); return; }
            c.RA = ps.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48u, c.RA);
            c.S3 = ps.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x3Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3Cu, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38u, c.S0);
            var __pgxp__3 = c.SP;
            c.SP += 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80u, c.SP, __pgxp__3);
            return;
        }
        
        /// <summary>
        /// MIPS 0x801016AC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801016AC_stage5(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // This tail reloads S0 to S3 from 0x38 to 0x44 and pops the frame, but never reloads
            // RA, so RA must already hold the return address on entry.
            c.S3 = ps.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x3Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3Cu, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38u, c.S0);
            var __pgxp__ = c.SP;
            c.SP += 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80u, c.SP, __pgxp__);
            return;
        }
    }
}
