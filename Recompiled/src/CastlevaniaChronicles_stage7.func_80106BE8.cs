/*
 * Updates a record addressed by S2 from a new coordinate pair and then, unless a global halfword
 * reads as -1 or S5 is below 2, writes four halfwords into a table with a 180-byte stride before
 * continuing in func_80106DA0. T0 and T1 (V1 + A3) replace the pair at S2+0 and S2+4. The change
 * in each coordinate is scaled by 15/64, added to the values at S2+8 and S2+12, scaled by 3/4, and
 * averaged with the previous results kept at S2+32 and S2+36. Bit 15 of the halfword at S2+20
 * decides between two outcomes: the record keeps only an eighth of those averages, or it keeps
 * them in full and an eighth is also added into the record at S4. Results travel only through
 * CpuContext registers and memory, and each operation is also reported to PgxpCpu with its MIPS
 * register numbers while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Takes every input from registers: S2 and S4 are record addresses, T0, V1 and A3 supply
        /// the new coordinates, S1 is added to T0 for S2+24, and S5 selects an 8-byte slot. All
        /// three exits call func_80106DA0, so callers also get that routine's effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106BE8_stage7(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var mem = (PSMemory)m;
            c.T1 = unchecked(c.V1 + c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 3, 7, c.T1, c.V1, c.A3);
            // The old pair must be read before the stores below overwrite it, because the deltas
            // at S0 and S3 are formed from these old values.
            c.V0 = mem.ReadU32(c.S2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 0), c.V0);
            c.V1 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S2 + 4), c.V1);
            mem.WriteU32(c.S2 + 0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.S2 + 0), c.T0);
            mem.WriteU32(c.S2 + 4, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.S2 + 4), c.T1);
            // Deltas wrap as 32-bit values and are treated as signed from here on.
            c.S0 = unchecked(c.T0 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 8, 2, c.S0, c.T0, c.V0);
            c.S3 = unchecked(c.T1 - c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 9, 3, c.S3, c.T1, c.V1);
            // S0 * 15 is built from a shift and a subtract, so a delta of 64 gives 960.
            c.V0 = unchecked(c.S0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, c.S0);
            c.A0 = unchecked(c.V0 - c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 16, c.A0, c.V0, c.S0);
            c.V0 = unchecked(c.S1 + c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 8, c.V0, c.S1, c.T0);
            // A3 still holds its input here and is reloaded from S2+12 further down, so S2+28 must
            // be computed first.
            mem.WriteU32(c.S2 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 24), c.V0);
            c.V0 = unchecked(c.A3 + c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 9, c.V0, c.A3, c.T1);
            // This is a signed divide by 64 that truncates toward zero: negatives get a bias of 63
            // before the shift. For example, 960 becomes 15, and -960 becomes -897, which shifts
            // to -15 instead of -15.0 rounded down past it.
            if ((int)(c.A0) >= 0) {
                mem.WriteU32(c.S2 + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 28), c.V0);
            } else {
                mem.WriteU32(c.S2 + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 28), c.V0);
                {
                    uint tmp = c.A0;
                    c.A0 = unchecked(c.A0 + 63);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 63, c.A0, tmp);
                }
            }
            // The second delta gets the same times-15, divide-by-64 treatment, with the same bias
            // of 63 when negative.
            c.V0 = unchecked(c.S3 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, c.S3);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 - c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tmp, c.S3);
            }
            if ((int)(c.V0) >= 0) {
                c.S0 = unchecked((uint)((int)c.A0 >> 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 6, c.S0, c.A0);
            } else {
                c.S0 = unchecked((uint)((int)c.A0 >> 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 6, c.S0, c.A0);
                {
                    uint tmp = c.V0;
                    c.V0 = unchecked(c.V0 + 63);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, tmp);
                }
            }
            c.S3 = unchecked((uint)((int)c.V0 >> 6));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 6, c.S3, c.V0);
            // These two prior values receive the scaled deltas before the 3/4 scaling.
            c.S1 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.S2 + 8), c.S1);
            c.A3 = mem.ReadU32(c.S2 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.S2 + 12), c.A3);
            {
                uint tmp = c.S1;
                c.S1 = unchecked(c.S1 + c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, tmp, c.S0);
            }
            // Times 3, then a divide by 4 toward zero with a bias of 3 for negatives: 10 becomes
            // 30 and then 7, while -10 becomes -27 and then -7.
            c.V0 = unchecked(c.S1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 + c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, tmp, c.S1);
            }
            if ((int)(c.V0) >= 0) {
                uint tmpA3 = c.A3;
                c.A3 = unchecked(c.A3 + c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, tmpA3, c.S3);
            } else {
                uint tmpA3 = c.A3;
                c.A3 = unchecked(c.A3 + c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, tmpA3, c.S3);
                {
                    uint tmp = c.V0;
                    c.V0 = unchecked(c.V0 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, tmp);
                }
            }
            c.S1 = unchecked((uint)((int)c.V0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 2, c.S1, c.V0);
            c.V0 = unchecked(c.A3 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, c.A3);
            c.V1 = unchecked(c.V0 + c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 7, c.V1, c.V0, c.A3);
            if ((int)(c.V1) >= 0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                {
                    uint tmp = c.V1;
                    c.V1 = unchecked(c.V1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, tmp);
                }
            }
            c.A3 = unchecked((uint)((int)c.V1 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 3, 2, c.A3, c.V1);
            c.V0 = mem.ReadU32(c.S2 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 32), c.V0);
            c.V1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
            {
                uint tmp = c.S1;
                // This averages with the previous call's value. The arithmetic shift rounds toward
                // negative infinity, unlike the biased divides above: 7 + -2 gives 2, and a sum of
                // -3 gives -2.
                c.S1 = unchecked(c.S1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, tmp, c.V0);
            }
            {
                uint tmp = c.S1;
                c.S1 = unchecked((uint)((int)c.S1 >> 1));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, c.S1, tmp);
            }
            c.V0 = mem.ReadU32(c.S2 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 36), c.V0);
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            {
                uint tmp = c.A3;
                c.A3 = unchecked(c.A3 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, tmp, c.V0);
            }
            {
                uint tmp = c.A3;
                c.A3 = unchecked((uint)((int)c.A3 >> 1));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 1, c.A3, tmp);
            }
            // The halfword is sign-extended, so masking with 32768 tests whether the 16-bit value
            // is negative.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.S2 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 20), c.V0);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 & 32768);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, tmp);
            }
            // With bit 15 set, both averages are cut by an arithmetic shift of 3, which floors: 20
            // becomes 2 and -20 becomes -3.
            if ((c.V0) == 0) {
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            } else {
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                c.S0 = unchecked((uint)((int)c.S1 >> 3));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 17, 3, c.S0, c.S1);
                c.S3 = unchecked((uint)((int)c.A3 >> 3));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 7, 3, c.S3, c.A3);
            }
            mem.WriteU32(c.S2 + 12, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.S2 + 12), c.S3);
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            mem.WriteU32(c.S2 + 36, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S2 + 36), c.V1);
            // The flag halfword is loaded again because V1 was reused for the second coordinate in
            // the meantime.
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S2 + 20), c.V1);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 + 16384);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, tmp);
            }
            // S2+8 gets the full average when bit 15 is clear, or an eighth of it when bit 15 is
            // set.
            mem.WriteU32(c.S2 + 8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.S2 + 8), c.S0);
            mem.WriteU32(c.S2 + 32, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S2 + 32), c.A0);
            {
                uint tmp = c.V1;
                c.V1 = unchecked(c.V1 & 32768);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 32768, c.V1, tmp);
            }
            // Both arms store S3 + 16384. Only the clear-bit arm also adds an eighth of each
            // average into S4+8 and S4+12, flooring as it shifts.
            if ((c.V1) != 0) {
                mem.WriteU32(c.S2 + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 12), c.V0);
            } else {
                mem.WriteU32(c.S2 + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 12), c.V0);
                {
                    uint tmp = c.S1;
                    c.S1 = unchecked((uint)((int)c.S1 >> 3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 3, c.S1, tmp);
                }
                {
                    uint tmp = c.A3;
                    c.A3 = unchecked((uint)((int)c.A3 >> 3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 3, c.A3, tmp);
                }
                c.V0 = mem.ReadU32(c.S4 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S4 + 8), c.V0);
                c.V1 = mem.ReadU32(c.S4 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S4 + 12), c.V1);
                {
                    uint tmp = c.V0;
                    c.V0 = unchecked(c.V0 + c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, tmp, c.S1);
                }
                {
                    uint tmp = c.V1;
                    c.V1 = unchecked(c.V1 + c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, tmp, c.A3);
                }
                mem.WriteU32(c.S4 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S4 + 8), c.V0);
                mem.WriteU32(c.S4 + 12, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S4 + 12), c.V1);
            }
            // The halfword at 0x800FFB28 is sign-extended, so a stored 0xFFFF equals uint.MaxValue
            // and the table write is skipped. V0 is left as the S5 < 2 test result for
            // func_80106DA0.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0 - 1240));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1240, c.V1);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if ((c.V1) == c.V0) {
                c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, c.S5);
                func_80106DA0(c, m);
                return;
            }
            // This is a signed comparison, so any negative S5 also skips the table. On this exit,
            // V0 is set to the flag halfword times 2.
            c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 2, c.V0, c.S5);
            if ((c.V0) != 0) {
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                func_80106DA0(c, m);
                return;
            }
            // The flag halfword becomes a byte offset of 180 per record: times 3, then times 15
            // (making 45), then times 4. A value of 2 gives 360.
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 + c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp, c.V1);
            }
            c.V1 = unchecked(c.V0 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
            {
                uint tmp = c.V1;
                c.V1 = unchecked(c.V1 - c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp, c.V0);
            }
            {
                uint tmp = c.V1;
                c.V1 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp);
            }
            // T2 is 0x800F0000 - 22456 = 0x800EA848, and A2 becomes the start of the selected
            // 180-byte record.
            c.T2 = 0x800F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            {
                uint tmp = c.T2;
                c.T2 = unchecked(c.T2 - 22456);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -22456, c.T2, tmp);
            }
            c.A2 = unchecked(c.V1 + c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 10, c.A2, c.V1, c.T2);
            // The second base is 2 bytes higher, so A1 = 0x800EA84A + index * 180 + S5 * 8.
            c.T2 = 0x800F0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            {
                uint tmp = c.T2;
                c.T2 = unchecked(c.T2 - 22454);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -22454, c.T2, tmp);
            }
            // The first coordinate is shifted right 8 with sign, and the 32-bit field at A2+88 is
            // subtracted from it.
            c.V0 = mem.ReadU32(c.S2 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 0), c.V0);
            c.A0 = mem.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 + 88), c.A0);
            {
                uint tmp = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            }
            {
                uint tmp = c.A0;
                c.A0 = unchecked(c.V0 - c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, c.V0, tmp);
            }
            c.V0 = unchecked(c.S5 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 3, c.V0, c.S5);
            {
                uint tmp = c.V1;
                c.V1 = unchecked(c.V1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp, c.V0);
            }
            // That difference is divided by 256 toward zero and then reduced by 5. For example,
            // 25600 >> 8 = 100, and 100 - 40 = 60, which gives 0 and then -5, stored as 0xFFFB.
            if ((int)(c.A0) >= 0) {
                c.A1 = unchecked(c.V1 + c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 10, c.A1, c.V1, c.T2);
            } else {
                c.A1 = unchecked(c.V1 + c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 10, c.A1, c.V1, c.T2);
                {
                    uint tmp = c.A0;
                    c.A0 = unchecked(c.A0 + 255);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, tmp);
                }
            }
            c.V0 = unchecked((uint)((int)c.A0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, c.A0);
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 - 5);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, tmp);
            }
            // Only the low 16 bits are written, so results outside the short range wrap.
            mem.WriteU16(c.A1 + 0, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 0), c.V0);
            // The second coordinate goes through the same steps, using the field at A2+92, and the
            // result is stored at A1+2.
            c.V0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 4), c.V0);
            c.V1 = mem.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 92), c.V1);
            {
                uint tmp = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            }
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 - c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp, c.V1);
            }
            if ((int)(c.V0) < 0) {
                {
                    uint tmp = c.V0;
                    c.V0 = unchecked(c.V0 + 255);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp);
                }
            }
            {
                uint tmp = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp);
            }
            {
                uint tmp = c.V0;
                c.V0 = unchecked(c.V0 - 5);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5, c.V0, tmp);
            }
            mem.WriteU16(c.A1 + 2, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 2), c.V0);
            // The constant 10 fills both remaining halfwords of the 8-byte slot.
            c.V0 = unchecked(10);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A1 + 4, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 4), c.V0);
            mem.WriteU16(c.A1 + 6, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1 + 6), c.V0);
            // func_80106DA0 is entered with V0 = 10 on this path.
            func_80106DA0(c, m);
        }
    }
}
