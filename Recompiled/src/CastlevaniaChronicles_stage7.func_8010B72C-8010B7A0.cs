/*
 * Resets a set of fields in the structure at S2 and several fixed globals just under 0x80120000,
 * then runs a shared update tail. Both public methods work on the CpuContext registers and the
 * PSMemory view as a MIPS routine would. func_8010B72C_stage7 does the full reset and then calls
 * UpdateState. func_8010B7A0 starts at the last store of that reset, so a caller can enter there
 * with V0, A2 and S2 already set. UpdateState sets the byte at S2+6 from a signed comparison,
 * bumps a counter, calls three helpers with A0 = S2, copies bit 0x1000 of the flags word into a
 * global byte, and restores saved registers before popping a 56-byte frame. Every change is echoed
 * to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 18
 * = S2, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Requires S2 to hold the structure base, A1 and A2 the bases for offsets 3324 and 3300,
        /// and SP pointing at the frame that UpdateState restores.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B72C_stage7(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
            PSMemory em = (PSMemory)m;
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
            // V0 - 526 wraps to 0x8011FDF2; the other negative offsets here also address globals
            // just below 0x80120000.
            em.WriteU16(c.V0 - 526U, (ushort)0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V0 - 526U, 0U);
            c.V0 = 128U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.V1 - 544U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.V1 - 544U, c.V0);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x10000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
            em.WriteU8(c.S2 + 5U, (byte)0);
            if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S2 + 5U, 0U);
            // 0x10000 is stored into both words at 0x80120D00 and 0x80120D04.
            em.WriteU32(c.V0 + 3328U, c.V1);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.V0 + 3328U, c.V1);
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
            em.WriteU32(c.V0 + 3332U, c.V1);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.V0 + 3332U, c.V1);
            // The flags word at S2+144 is read here and written back below with bit 0x2000 added,
            // so all of its other bits are kept.
            c.V0 = em.ReadU32(c.S2 + 144U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S2 + 144U, c.V0);
            c.V1 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
            em.WriteU16(c.V1 - 524U, (ushort)0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.V1 - 524U, 0U);
            c.V1 = 0x80120000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
            em.WriteU16(c.S2 + 86U, (ushort)0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.S2 + 86U, 0U);
            // A1 and A2 come from the caller; this method never sets them.
            em.WriteU16(c.A1 + 3324U, (ushort)0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.A1 + 3324U, 0U);
            uint temp_V0 = c.V0;
            c.V0 = c.V0 | 0x2000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 2, (ushort)0x2000, c.V0, temp_V0);
            em.WriteU32(c.S2 + 144U, c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 144U, c.V0);
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
            // A0 is loaded as a pointer from the word at 0x8011794C, and the two bytes it points
            // to are copied next.
            c.A0 = em.ReadU32(c.V0 + 31052U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.V0 + 31052U, c.A0);
            c.V0 = 4U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.V1 - 538U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.V1 - 538U, c.V0);
            // A byte load has no PGXP value to mirror, so the target register's tracking is
            // invalidated instead.
            c.V0 = em.ReadU8(c.A0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
            // The first byte is zero-extended and stored as a full word at S2+116.
            em.WriteU32(c.S2 + 116U, c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 116U, c.V0);
            c.V0 = em.ReadU8(c.A0 + 1U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
            em.WriteU32(c.S2 + 148U, 0U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.S2 + 148U, 0U);
            // The second byte, read from A0+1, is stored as a halfword at A2+3300; func_8010B7A0
            // begins with this same store.
            em.WriteU16(c.A2 + 3300U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.A2 + 3300U, c.V0);
            // V0 becomes the byte at S2+5, which was cleared above; UpdateState uses it to decide
            // whether to consult S2+10.
            c.V0 = em.ReadU8(c.S2 + 5U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
            UpdateState(c, em);
        }

        /// <summary>
        /// Re-entry at the tail of the reset: the caller supplies V0 (the halfword to store), A2,
        /// S2, and the 56-byte stack frame that UpdateState pops.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B7A0(CpuContext c, IMemory m) {
            PSMemory em = (PSMemory)m;
            em.WriteU16(c.A2 + 3300U, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.A2 + 3300U, c.V0);
            c.V0 = em.ReadU8(c.S2 + 5U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
            UpdateState(c, em);
        }

        /// <summary>
        /// Expects V0 to hold the byte read from S2+5.
        /// </summary>
        private static void UpdateState(CpuContext c, PSMemory em) {
            IMemory m = em;
            uint temp_V0 = c.V0;
            // Subtracting 2 and then testing unsigned < 2 matches V0 values 2 and 3 in one
            // compare: 3 gives 1, which passes; 0 wraps to 0xFFFFFFFE, which fails, as does any
            // value above 3.
            c.V0 = c.V0 - 2U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(-2), c.V0, temp_V0);
            temp_V0 = c.V0;
            c.V0 = c.V0 < 2U ? 1U : 0U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, temp_V0);
            bool compareTimer = true;
            if (c.V0 == 0U) {
                c.V0 = 1U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
                c.V1 = em.ReadU8(c.S2 + 10U);
                if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
                // For V0 of 2 or 3, the comparison is skipped only when the byte at S2+10 equals
                // 1.
                compareTimer = c.V1 != c.V0;
            }
            if (compareTimer) {
                c.V0 = 0x80060000U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
                c.V1 = em.ReadU32(c.S2 + 88U);
                if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 88U, c.V1);
                // 0x80060000 - 22520 is 0x8005A808, a global word that is compared with the word
                // at S2+88.
                uint address = c.V0 - 22520U;
                c.V0 = em.ReadU32(address);
                if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, address, c.V0);
                temp_V0 = c.V0;
                uint temp_V1 = c.V1;
                // This is a signed compare. S2+6 becomes 0 when the global is below S2+88 and 1
                // otherwise, so equal values give 1. For example, a global of 5 against a field of
                // 7 gives 0.
                c.V0 = (int)temp_V0 < (int)temp_V1 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, c.V0, temp_V0, temp_V1);
                if (c.V0 == 0U) {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.S2 + 6U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S2 + 6U, c.V0);
                } else {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.S2 + 6U, (byte)0);
                    if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S2 + 6U, 0U);
                }
            }
            // The word at S2+176 goes up by one on every pass and wraps from 0xFFFFFFFF to 0.
            c.V0 = em.ReadU32(c.S2 + 176U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S2 + 176U, c.V0);
            temp_V0 = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_V0);
            em.WriteU32(c.S2 + 176U, c.V0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 176U, c.V0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);
            // Before each helper runs, RA is set to the address that follows its call. The three
            // helpers run in this order, each with A0 = S2.
            c.RA = 0x8010BE50U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
            func_80109264(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010BE58U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
            func_801090C0(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x8010BE60U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
            func_8010A174(c, m);
            // The flags word is read again after the helpers, so any change they made to bit
            // 0x1000 is reflected here.
            c.V0 = em.ReadU32(c.S2 + 144U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S2 + 144U, c.V0);
            temp_V0 = c.V0;
            c.V0 = c.V0 & 0x1000U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)0x1000, c.V0, temp_V0);
            // The byte at 0x8011FDEC is set to 1 when bit 0x1000 is set and to 0 when it is clear;
            // V1 ends as 0x80120000 on both paths.
            if (c.V0 == 0U) {
                c.V1 = 0x80120000U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
                em.WriteU8(c.V0 - 532U, (byte)0);
                if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 - 532U, 0U);
            } else {
                c.V1 = 0x80120000U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
                c.V0 = 1U;
                if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.V1 - 532U, (byte)c.V0);
                if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 - 532U, c.V0);
            }
            // RA and S0 through S5 are restored from SP+24 through SP+48, and then SP rises by 56.
            // Neither entry point pushes this frame, so the caller must have set it up.
            c.RA = em.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 48U, c.RA);
            c.S5 = em.ReadU32(c.SP + 44U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 44U, c.S5);
            c.S4 = em.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 40U, c.S4);
            c.S3 = em.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 36U, c.S3);
            c.S2 = em.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 32U, c.S2);
            c.S1 = em.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 28U, c.S1);
            c.S0 = em.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24U, c.S0);
            uint temp_SP = c.SP;
            c.SP = c.SP + 56U;
            if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)56, c.SP, temp_SP);
        }
    }
}
