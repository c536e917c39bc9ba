/*
 * Resets a group of fields in a memory area reached from one shared base constant, increments a
 * 16-bit counter, and trims the word at S1+116 to its low 14 bits. Bit 5 of that word chooses one
 * of two byte tables. The table's address is saved at base-19524, and its first byte can flip the
 * byte at S1+6. An index at base-19466 is then reset to 0, and the two-byte entry it selects is
 * copied into halfwords at base-19532 and base-19518. Finally S1 is passed in A0 to func_80107C60,
 * the halfword at base-19512 is cleared, and func_8010A6D4 is called.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        // func_80108520 (0x80108520)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108520(CpuContext c, IMemory m)
        {
            // Every read and write here goes through e, the PSMemory view of m, while m itself is
            // only handed on to the two calls at the end.
            var e = (PSMemory)m;
            // 2148663296 is the base for nearly every address below, and each field is reached by
            // subtracting a small offset from it.
            c.V0 = 2148663296u;
            // Each PgxpCpu call repeats the step just done, using the number of the slot written
            // (2 for V0, 3 for V1, 4 for A0), and only runs while CpuTracking is set.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // Two adjacent bytes are set: 0 at base-19484 and 4 at base-19483.
            e.WriteU8(c.V0 - 19484u, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
            }
            c.V0 = 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4u);
            }
            e.WriteU8(c.V1 - 19483u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 - 19483u, c.V0);
            }
            c.V1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4u);
            }
            c.A0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }
            // V0 still holds 4 from the step above, so the halfword at base-19530 also becomes 4.
            e.WriteU16(c.V1 - 19530u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 - 19530u, c.V0);
            }
            // The counter at base-19554 is read unsigned and written back plus one as a 16-bit
            // value, so 65535 wraps to 0 in memory.
            c.V0 = e.ReadU16(c.A0 - 19554u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 - 19554u, c.V0);
            }
            c.V1 = e.ReadU32(c.S1 + 116u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
            }
            {
                uint h_local = c.V0;
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, h_local);
                }
            }
            e.WriteU16(c.A0 - 19554u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 - 19554u, c.V0);
            }
            {
                uint h_local = c.V1;
                // Mask 16383 keeps bits 0 to 13 for storing back, while bit 5 (value 32) is
                // isolated into V1 to pick the table. For example, a word of 16418 gives 34 to
                // store and 32 in V1, which takes the else branch.
                c.V0 = c.V1 & 16383u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)16383, c.V0, h_local);
                }
            }
            {
                uint h_local = c.V1;
                c.V1 = c.V1 & 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, (ushort)32, c.V1, h_local);
                }
            }
            // Both branches write the same trimmed word back to S1+116, which drops bits 14 and up
            // but leaves bit 5 set. They differ only in which table offset they use.
            if (c.V1 == 0u)
            {
                e.WriteU32(c.S1 + 116u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                }
                c.V1 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                {
                    uint b_lui = c.V1;
                    // When bit 5 is clear, the table at 2148597760 - 6828 is chosen, and the else
                    // branch uses -6644 instead. The pointer is stored at base-19524 because the
                    // lookup after the branch reads it back from there.
                    c.V0 = c.V1 - 6828u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(-6828)), c.V0, b_lui);
                    }
                }
                c.A2 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                c.A1 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                }
                // A0 is 1 on both paths. It is the value written to base-19516 and the bound for
                // the comparison at S1+6.
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, 1u);
                }
                e.WriteU32(c.A2 - 19524u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
                }
                // Only bit 7 of this first table byte is used, at the test below.
                c.V0 = e.ReadU8(c.V1 - 6828u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
            }
            else
            {
                e.WriteU32(c.S1 + 116u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                }
                c.V1 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                {
                    uint b_lui = c.V1;
                    c.V0 = c.V1 - 6644u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(-6644)), c.V0, b_lui);
                    }
                }
                c.A2 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                c.A1 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                }
                e.WriteU32(c.A2 - 19524u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
                }
                c.V0 = e.ReadU8(c.V1 - 6644u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                // This matches the A0 = 1 in the other branch, so the code after the branch sees
                // the same A0 whichever table was chosen.
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, 1u);
                }
            }
            c.V1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // The index is zeroed before it is read back below, so the lookup that follows always
            // uses entry 0 of the chosen table.
            e.WriteU16(c.A1 - 19466u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
            }
            {
                uint h_local = c.V0;
                c.V0 = c.V0 & 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)128, c.V0, h_local);
                }
            }
            // Both outcomes write 1 to base-19516. The byte at S1+6 changes only when bit 7 of the
            // first table byte is set.
            if (c.V0 == 0u)
            {
                e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                }
            }
            else
            {
                e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                }
                c.V0 = e.ReadU8(c.S1 + 6u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                {
                    uint b_lt = c.V0;
                    uint c_reg = c.A0;
                    // An unsigned less-than against 1 gives 1 only when S1+6 held 0, so 0 and 1
                    // swap each time this path runs, and any other value, such as 5, becomes 0.
                    c.V0 = (((b_lt) < (c_reg)) ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 4, c.V0, b_lt, c_reg);
                    }
                }
                e.WriteU8(c.S1 + 6u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                }
            }
            // The index is read as a signed halfword and doubled because each entry is two bytes
            // wide. Index 3 would address table+6, but here it is the 0 just stored.
            c.V0 = (uint)(short)e.ReadU16(c.A1 - 19466u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
            }
            c.V1 = e.ReadU32(c.A2 - 19524u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
            }
            {
                uint h_local = c.V0;
                c.V0 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, h_local);
                }
            }
            {
                uint add_a = c.V0;
                uint add_b = c.V1;
                // V1 holds the table pointer saved at base-19524, so V0 becomes the address of the
                // selected entry.
                c.V0 = add_a + add_b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, add_a, add_b);
                }
            }
            // The entry's first byte goes to the halfword at base-19532 and its second byte, at
            // +1, goes to base-19518. Both are widened from single bytes.
            c.A0 = e.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            }
            c.V1 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU16(c.V1 - 19532u, (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
            }
            c.V1 = e.ReadU8(c.V0 + 1u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU16(c.V0 - 19518u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
            }
            // S1 is copied into A0 as the argument for func_80107C60, and RA is given a fixed
            // value just before that call.
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2148566516u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80107C60(c, m);
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // base-19512 is cleared only after func_80107C60 returns. func_8010A6D4 then runs with
            // the state as left here, and nothing follows it in this method.
            e.WriteU16(c.V0 - 19512u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.V0 - 19512u, 0u);
            }
            func_8010A6D4(c, m);
        }
    }
}
