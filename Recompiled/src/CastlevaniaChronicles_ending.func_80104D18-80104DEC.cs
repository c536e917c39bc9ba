/*
 * Fills one 48-byte record in a table that A0 indexes, then runs the frame epilogue that reloads
 * RA and S0 and pops 32 bytes of stack. Most fields come from the V0 result of successive calls to
 * func_80014754, each result masked to a few bits and offset. Each MIPS-style step runs on the
 * CpuContext registers and PSMemory. When Pgxp.CpuTracking is set, the same step is also reported
 * to PgxpCpu with its MIPS register numbers (2=V0, 3=V1, 4=A0, 16=S0, 29=SP, 31=RA) and values.
 * func_80104DEC_ending performs only that epilogue, so both functions need a frame holding saved
 * RA at SP+28 and saved S0 at SP+24.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Expects A0 to hold the record index and SP to point at a 32-byte frame that already
        /// holds the saved RA and S0. On return those two registers are restored and SP is 32
        /// higher, while V0, V1 and A0 to A2 keep whatever the last steps left.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104D18_ending(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory e = (PSMemory)m;
            uint p = c.A0;
            // A0 * 48 is formed as ((A0 << 1) + A0) << 4; for A0 = 2 this gives 4, then 6, then
            // 96. The 32-bit arithmetic wraps silently for very large A0.
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 4, 1, c.V1, p);
            }

            uint s = c.V1;
            uint u = c.A0;
            c.V1 = s + u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 4, c.V1, s, u);
            }

            uint v = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 4, c.V1, v);
            }

            // The table base is built in two steps, an upper-half constant and then an add of
            // 11200. S0 becomes base + A0 * 48 and is the address behind every store below.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            uint x = c.V0;
            c.V0 = c.V0 + 11200u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 11200, c.V0, x);
            }

            uint y = c.V1;
            uint @as = c.V0;
            c.S0 = y + @as;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 3, 2, c.S0, y, @as);
            }

            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU8(c.S0, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0, c.V0);
            }

            // RA is loaded with a constant before each call. The final reload from the stack
            // overwrites it, so these values do not decide where the C# method returns.
            c.RA = 2148551996u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Only the V0 result of func_80014754 is used. Masking it bounds each stored field no
            // matter what it returns.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint by = c.V0;
            c.V1 = c.V0 & 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 2, 15, c.V1, by);
            }

            uint @do = c.V1;
            // Subtracting 8 and then 24 nets -32, so the nibble 0..15 becomes -32..-17. For 5 this
            // is -27, stored at offset 8 as 0xFFE50000 after the shift into the upper 16 bits.
            c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -8, c.V1, @do);
            }

            uint id = c.V1;
            c.V1 = c.V1 - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -24, c.V1, id);
            }

            uint @if = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 16, c.V0, @if);
            }

            e.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            }

            c.RA = 2148552020u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80014754(c, m);
            uint @in = c.V0;
            c.V1 = c.V0 & 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 2, 15, c.V1, @in);
            }

            uint @is = c.V1;
            // Nibble plus 120 gives 120..135, again placed in the upper 16 bits, this time at
            // offset 12.
            c.V1 = c.V1 + 120u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 120, c.V1, @is);
            }

            uint on = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 16, c.V0, on);
            }

            e.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            }

            c.RA = 2148552040u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80014754(c, m);
            uint @or = c.V0;
            c.A0 = c.V0 & 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 2, 15, c.A0, @or);
            }

            uint @add = c.A0;
            // Nibble plus 40 (40..55) is stored as a halfword at offset 4 and also stays in A0 as
            // the first argument of func_8001468C.
            c.A0 = c.A0 + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 40, c.A0, @add);
            }

            uint @and = c.SP;
            // A1 and A2 point at two halfword slots, SP+16 and SP+18, inside the current 32-byte
            // frame; both are read back after the call.
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, 16, c.A1, @and);
            }

            uint cpu = c.SP;
            c.A2 = c.SP + 18u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, 18, c.A2, cpu);
            }

            e.WriteU16(c.S0 + 4u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S0 + 4u, c.A0);
            }

            c.RA = 2148552064u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_8001468C(c, m);
            // Each halfword is sign-extended, doubled and stored as a word: SP+16 goes to offset
            // 16 and SP+18 to offset 20, so -3 becomes -6.
            c.V1 = (uint)(short)e.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 16u, c.V1);
            }

            // Offset 24 is cleared and offset 40 set to 6 between the two doublings; these targets
            // do not overlap, so their order relative to the doublings has no effect.
            e.WriteU32(c.S0 + 24u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 24u, 0u);
            }

            uint dzi = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 1, c.V1, dzi);
            }

            e.WriteU32(c.S0 + 16u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
            }

            c.V1 = (uint)(short)e.ReadU16(c.SP + 18u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.SP + 18u, c.V1);
            }

            c.V0 = 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU32(c.S0 + 40u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
            }

            uint dzj = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 1, c.V1, dzj);
            }

            e.WriteU32(c.S0 + 20u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
            }

            c.RA = 2148552104u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80014754(c, m);
            uint dzk = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 3, c.V0, dzk);
            }

            uint dzl = c.V0;
            // The two low bits minus 1, clamped at zero, map 0, 1, 2, 3 to 0, 0, 1, 2 for offset
            // 32, so two of the four inputs yield 0.
            c.V1 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, -1, c.V1, dzl);
            }

            // The comparison is signed, and only input 0 (giving -1) is caught and raised to 0.
            if ((int)c.V1 < 0)
            {
                c.V1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 0, c.V1);
                }
            }

            e.WriteU32(c.S0 + 32u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 32u, c.V1);
            }

            // The byte at offset 1 is cleared.
            e.WriteU8(c.S0 + 1u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
            }

            c.RA = 2148552136u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80014754(c, m);
            uint dzm = c.V0;
            c.V0 = c.V0 & 63u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 63, c.V0, dzm);
            }

            uint dzn = c.V0;
            // Offset 36 gets 704..767, and offset 44 is then fixed at 304.
            c.V0 = c.V0 + 704u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 704, c.V0, dzn);
            }

            e.WriteU32(c.S0 + 36u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
            }

            c.V0 = 304u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            e.WriteU32(c.S0 + 44u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
            }

            c.RA = 2148552160u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80014754(c, m);
            uint dzo = c.V0;
            c.V0 = c.V0 & 31u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 31, c.V0, dzo);
            }

            uint dzp = c.V0;
            // Offset 28 gets 32..63, the last field written through S0.
            c.V0 = c.V0 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 32, c.V0, dzp);
            }

            e.WriteU32(c.S0 + 28u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
            }

            // RA and S0 are reloaded only after the last store through S0. Moving a store below
            // this point would write relative to the restored S0 instead of the record.
            c.RA = e.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }

            c.S0 = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }

            uint dzq = c.SP;
            // Popping 32 bytes also releases the SP+16 and SP+18 slots filled by func_8001468C.
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, dzq);
            }
        }

        /// <summary>
        /// Performs only the epilogue that ends func_80104D18_ending: restores RA and S0 from the
        /// frame and releases 32 bytes of stack, writing no record fields.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104DEC_ending(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.RA = e.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }

            c.S0 = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }

            uint p = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, p);
            }
        }
    }
}
