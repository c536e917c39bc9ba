/*
 * Two entry points work on a shared register context and memory. The first copies two words from
 * the record at S1 to the one at S3, but only when the byte at S1+10 is not 255. It then copies
 * twelve bytes to the stack and uses them to look up a signed byte. From that byte it fills four
 * halfwords, either in a table entry picked by the S1+10 byte or in S1 itself. The second entry
 * point repeats that last S1 write, then both increment a counter, restore saved registers and
 * release the 80-byte frame.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Memory.PSMemory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Needs S1, S3 and SP set by the caller, and an 80-byte stack frame holding saved RA and
        /// S3..S0 at SP+72 down to SP+56. T0..T2 are overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104E1C_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.V1 = e.ReadU8(c.S1 + 10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The value 255 in the byte at S1+10 marks the case with no table entry. Then the S3
            // copy is skipped and, further on, the halfwords go into S1 instead of the table.
            if (c.V1 == c.V0)
            {
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                // Both branches leave the same constant in V0, so the address computed below does
                // not depend on which way the test went.
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 88 + c.S1, c.V0); }
                e.WriteU32(c.S3 + 88u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 88 + c.S3, c.V0); }
                c.V0 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 92 + c.S1, c.V0); }
                e.WriteU32(c.S3 + 92u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 92 + c.S3, c.V0); }
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // T3 is the source address of a 12-byte block read as three words.
            c.T3 = c.V0 + 1824u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)1824, c.T3, c.V0); }
            // Each Left/Right pair builds one 32-bit word from an address that need not be
            // aligned. The old register value is passed in because each half replaces only some of
            // its bytes.
            c.T0 = e.ReadWordLeft(c.T0, 3 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = e.ReadWordRight(c.T0, 0 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = e.ReadWordLeft(c.T1, 7 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = e.ReadWordRight(c.T1, 4 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = e.ReadWordLeft(c.T2, 11 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = e.ReadWordRight(c.T2, 8 + c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            // Stores the three words to SP+32..SP+43 with matching Left/Right pairs. The indexed
            // byte read below can then address them relative to SP+32.
            e.WriteWordLeft(35 + c.SP, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 35u, c.T0); }
            e.WriteWordRight(32 + c.SP, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 32u, c.T0); }
            e.WriteWordLeft(39 + c.SP, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 39u, c.T1); }
            e.WriteWordRight(36 + c.SP, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36u, c.T1); }
            e.WriteWordLeft(43 + c.SP, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 43u, c.T2); }
            e.WriteWordRight(40 + c.SP, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 40u, c.T2); }
            // The byte at S1+6 is scaled by 6 (shift by 1, add itself, shift by 1) and added to
            // the word at S1+116. For example, a byte of 2 with a word of 1 gives offset 13.
            c.V1 = e.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            uint oldV0 = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, oldV0, c.V1); }
            c.V1 = e.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, 116 + c.S1, c.V1); }
            oldV0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, oldV0); }
            uint oldV1 = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, oldV1, c.V0); }
            c.V0 = c.SP + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 3, c.V0, c.SP, c.V1); }
            // Sign-extends the byte read at SP+32 plus that offset. A stored 0xFD becomes -3, so
            // A0 below becomes 1.
            c.V0 = (uint)(sbyte)e.ReadU8(32 + c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Re-reads the S1+10 byte because V1 was overwritten by the index arithmetic above.
            c.V1 = e.ReadU8(c.S1 + 10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)4, c.A0, c.V0); }
            c.V0 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
                // Multiplies the index by 180: times 3, then times 15 (shift by 4, subtract the
                // value), then times 4. Index 2 gives 6, then 90, then 360 bytes past the table
                // base.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                oldV0 = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, oldV0, c.V1); }
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                oldV1 = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, oldV1, c.V0); }
                oldV1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, oldV1); }
                // The table base is this constant minus 22456. The entry address is the base plus
                // the scaled index, and the four halfwords start 18 bytes into the entry.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                oldV0 = c.V0;
                c.V0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, oldV0); }
                oldV1 = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, oldV1, c.V0); }
                c.V0 = 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Writes A0, 0, 8 and 8 to four consecutive halfwords. Only the low 16 bits of A0
                // are kept.
                e.WriteU16(18 + c.V1, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, 18 + c.V1, c.A0); }
                e.WriteU16(20 + c.V1, (ushort)0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, 20 + c.V1, 0); }
                e.WriteU16(22 + c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 22 + c.V1, c.V0); }
                e.WriteU16(24 + c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 24 + c.V1, c.V0); }
            }
            else
            {
                // Same four halfword values as the table branch, written to S1+26..S1+33 instead.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                c.V0 = 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU16(26 + c.S1, (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, 26 + c.S1, c.A0); }
                e.WriteU16(28 + c.S1, (ushort)0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, 28 + c.S1, 0); }
                e.WriteU16(30 + c.S1, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 30 + c.S1, c.V0); }
                e.WriteU16(32 + c.S1, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 32 + c.S1, c.V0); }
            }
            // Increments the 16-bit counter at S1+86. The ushort cast makes 65535 wrap to 0.
            c.V0 = e.ReadU16(c.S1 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, 86 + c.S1, c.V0); }
            oldV0 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, oldV0); }
            e.WriteU16(86 + c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 86 + c.S1, c.V0); }
            // S1 is still needed for the counter update above, so it is restored only afterwards.
            // The frame is released last, once every saved slot has been read.
            c.RA = e.ReadU32(72 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, 72 + c.SP, c.RA); }
            c.S3 = e.ReadU32(68 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, 68 + c.SP, c.S3); }
            c.S2 = e.ReadU32(64 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, 64 + c.SP, c.S2); }
            c.S1 = e.ReadU32(60 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, 60 + c.SP, c.S1); }
            c.S0 = e.ReadU32(56 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, 56 + c.SP, c.S0); }
            uint oldSP = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, oldSP); }
        }

        /// <summary>
        /// Runs the tail of the first method's 255 branch on its own. It takes V1, A0, S1 and SP as
        /// already set, writes A0, 0, 8 and 8 at S1+26..S1+33, and bumps the S1+86 counter. It
        /// restores RA and S3..S0 from the same frame slots and releases the same 80 bytes, so the
        /// frame layout must match the first method's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104EDC_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16(26 + c.S1, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, 26 + c.S1, c.A0); }
            e.WriteU16(28 + c.S1, (ushort)0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, 28 + c.S1, 0); }
            e.WriteU16(30 + c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 30 + c.S1, c.V0); }
            e.WriteU16(32 + c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 32 + c.S1, c.V0); }
            // Same wrapping 16-bit increment as in the first method.
            c.V0 = e.ReadU16(c.S1 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, 86 + c.S1, c.V0); }
            uint oldV0 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, oldV0); }
            e.WriteU16(86 + c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 86 + c.S1, c.V0); }
            // Restore order and offsets match the first method exactly. Changing the frame layout
            // in one place means changing it in both.
            c.RA = e.ReadU32(72 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, 72 + c.SP, c.RA); }
            c.S3 = e.ReadU32(68 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, 68 + c.SP, c.S3); }
            c.S2 = e.ReadU32(64 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, 64 + c.SP, c.S2); }
            c.S1 = e.ReadU32(60 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, 60 + c.SP, c.S1); }
            c.S0 = e.ReadU32(56 + c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, 56 + c.SP, c.S0); }
            uint oldSP = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, oldSP); }
        }
    }
}
