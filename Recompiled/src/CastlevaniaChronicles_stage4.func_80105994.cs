// Overlay identifier: CastlevaniaChronicles_stage4
// Language: C#

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Fills seven consecutive 16-bit slots from 0x8011B534 with the seven halfwords of row A0
        /// in a table of 14-byte rows based at 0x80100924. The byte at 0x800592EC picks the mode.
        /// When it is zero, the row is copied unchanged. Otherwise twice that byte is subtracted
        /// from each row value, and the result is stored only when the signed difference is
        /// positive, so other slots keep whatever they held before. The caller must pass a row
        /// index in range, since A0 goes straight into the address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105994(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A1 keeps this upper half through the first part, and the flag byte is read through
            // it twice: here and again on the nonzero path.
            c.A1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // Unsigned byte load, so the flag is 0 to 255 and any nonzero value takes the
            // subtracting path.
            c.V0 = mem.ReadU8(c.A1-0x6D14);
            // A byte load carries no tracked value, so PGXP drops what it knew about V0 rather
            // than keep a stale one.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Both arms load 0x80100000 into V1. On the nonzero path that upper half is completed
            // after the branch; on the zero path V1 is overwritten by the row arithmetic below.
            if (c.V0 != 0)
            {
                c.V1 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var tmp_R2 = c.V0;
                c.V0 += 0x924;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x924, c.V0, tmp_R2);
                var tmp_R5 = c.A0;
                // The row offset is built without a multiply: (A0 << 3) - A0 = 7 * A0, then << 1
                // gives 14 * A0. For A0 = 3: 24 - 3 = 21, then 42 = 0x2A, so the row starts at
                // 0x8010094E. The arithmetic is 32-bit unsigned and wraps for very large A0.
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, tmp_R5);
                var tmp_R6 = c.V1;
                var tmp_R7 = c.A0;
                c.V1 = tmp_R6 - tmp_R7;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, tmp_R6, tmp_R7);
                var tmp_R8 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, tmp_R8);
                var tmp_R9 = c.V1;
                var tmp_R10 = c.V0;
                c.V1 = tmp_R9 + tmp_R10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_R9, tmp_R10);
                // Plain copy: each halfword goes to the matching slot unchanged. The load is
                // zero-extended, but only the low 16 bits are stored, so sign does not matter on
                // this path.
                c.A0 = mem.ReadU16(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Slots are 0x80120000 minus 0x4ACC down to minus 0x4AC0 in steps of 2, that is
                // 0x8011B534 through 0x8011B540, one per row halfword in the same order.
                mem.WriteU16(c.V0-0x4ACC, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4ACC, c.A0);
                c.A0 = mem.ReadU16(c.V1+2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+2, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0-0x4ACA, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4ACA, c.A0);
                c.A0 = mem.ReadU16(c.V1+4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+4, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0-0x4AC8, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4AC8, c.A0);
                c.A0 = mem.ReadU16(c.V1+6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+6, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0-0x4AC6, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4AC6, c.A0);
                c.A0 = mem.ReadU16(c.V1+8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+8, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0-0x4AC4, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4AC4, c.A0);
                c.A0 = mem.ReadU16(c.V1+10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+10, c.A0);
                // The last row address is captured before V1 is reused to hold the seventh value;
                // reading through V1 after that load would treat the value as an address.
                var address = c.V1+12;
                c.V1 = mem.ReadU16(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Halfwords five and six are both loaded before either is stored, so A0 and V1
                // carry them into the last two slots.
                mem.WriteU16(c.V0-0x4AC2, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0-0x4AC2, c.A0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(c.V0-0x4AC0, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0-0x4AC0, c.V1);
                // On this path the caller sees A0 and V1 holding the last two row values, V0 at
                // 0x80120000 and A1 at 0x80060000.
                return;
            }
            // Nonzero path: completes V1 as the table base 0x80100924 and repeats the same 14 * A0
            // row arithmetic, keeping the row address in A2 for the seven reads below.
            var tmp_R13 = c.V1;
            c.V1 += 0x924;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x924, c.V1, tmp_R13);
            var tmp_R14 = c.A0;
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, tmp_R14);
            var tmp_R15 = c.V0;
            var tmp_R16 = c.A0;
            c.V0 = tmp_R15 - tmp_R16;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R15, tmp_R16);
            var tmp_R17 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_R17);
            var tmp_R18 = c.V0;
            var tmp_R19 = c.V1;
            c.A2 = tmp_R18 + tmp_R19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, tmp_R18, tmp_R19);
            // The flag byte is loaded again through A1, because V0 no longer holds it after the
            // offset arithmetic.
            c.V1 = mem.ReadU8(c.A1-0x6D14);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Each row value is read twice: V0 gets it sign-extended for the comparison, and A1
            // gets it zero-extended for the stored result. Both differences agree in their low 16
            // bits, so the stored halfword is the same either way.
            c.V0 = (uint)(short)mem.ReadU16(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
            c.A1 = mem.ReadU16(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2, c.A1);
            var tmp_R20 = c.V1;
            // A0 = flag * 2 is the single amount subtracted from every row value; a flag of 5
            // gives 10.
            c.A0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, tmp_R20);
            var tmp_R21 = c.V0;
            var tmp_R22 = c.A0;
            c.V0 = tmp_R21 - tmp_R22;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R21, tmp_R22);
            // Signed test, traced with A0 = 10: a value of 48 stores 38, a value of 10 gives 0 and
            // is skipped, and 0xFFF0 (-16) is skipped even though it is large as unsigned.
            if ((int)c.V0 <= 0)
            {
                // V1 ends as 0x80120000 on both arms, so the next slot address can be formed
                // whichever way the test went.
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R23 = c.A1;
                var tmp_R24 = c.A0;
                c.V0 = tmp_R23 - tmp_R24;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R23, tmp_R24);
                // Only the low 16 bits of the difference reach the first slot, 0x8011B534.
                mem.WriteU16(c.V1-0x4ACC, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4ACC, c.V0);
            }
            // The same test and store for the second halfword, into 0x8011B536. A0 does not change
            // between rows, so every value is compared against the same amount.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+2, c.V0);
            c.A1 = mem.ReadU16(c.A2+2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+2, c.A1);
            var tmp_R27 = c.V0;
            var tmp_R28 = c.A0;
            c.V0 = tmp_R27 - tmp_R28;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R27, tmp_R28);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R29 = c.A1;
                var tmp_R30 = c.A0;
                c.V0 = tmp_R29 - tmp_R30;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R29, tmp_R30);
                mem.WriteU16(c.V1-0x4ACA, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4ACA, c.V0);
            }
            // Third halfword, row offset 4, into slot 0x8011B538 under the same positive-only
            // rule.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+4, c.V0);
            c.A1 = mem.ReadU16(c.A2+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+4, c.A1);
            var tmp_R31 = c.V0;
            var tmp_R32 = c.A0;
            c.V0 = tmp_R31 - tmp_R32;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R31, tmp_R32);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R33 = c.A1;
                var tmp_R34 = c.A0;
                c.V0 = tmp_R33 - tmp_R34;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R33, tmp_R34);
                mem.WriteU16(c.V1-0x4AC8, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4AC8, c.V0);
            }
            // Fourth halfword, row offset 6, into slot 0x8011B53A.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+6, c.V0);
            c.A1 = mem.ReadU16(c.A2+6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+6, c.A1);
            var tmp_R35 = c.V0;
            var tmp_R36 = c.A0;
            c.V0 = tmp_R35 - tmp_R36;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R35, tmp_R36);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R37 = c.A1;
                var tmp_R38 = c.A0;
                c.V0 = tmp_R37 - tmp_R38;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R37, tmp_R38);
                mem.WriteU16(c.V1-0x4AC6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4AC6, c.V0);
            }
            // Fifth halfword, row offset 8, into slot 0x8011B53C.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+8, c.V0);
            c.A1 = mem.ReadU16(c.A2+8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+8, c.A1);
            var tmp_R39 = c.V0;
            var tmp_R40 = c.A0;
            c.V0 = tmp_R39 - tmp_R40;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R39, tmp_R40);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R41 = c.A1;
                var tmp_R42 = c.A0;
                c.V0 = tmp_R41 - tmp_R42;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R41, tmp_R42);
                mem.WriteU16(c.V1-0x4AC4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4AC4, c.V0);
            }
            // Sixth halfword, row offset 10, into slot 0x8011B53E.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+10, c.V0);
            c.A1 = mem.ReadU16(c.A2+10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+10, c.A1);
            var tmp_R43 = c.V0;
            var tmp_R44 = c.A0;
            c.V0 = tmp_R43 - tmp_R44;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R43, tmp_R44);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R45 = c.A1;
                var tmp_R46 = c.A0;
                c.V0 = tmp_R45 - tmp_R46;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R45, tmp_R46);
                mem.WriteU16(c.V1-0x4AC2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4AC2, c.V0);
            }
            // Seventh halfword, at offset 12 (the end of the 14-byte row), goes to 0x8011B540.
            c.V0 = (uint)(short)mem.ReadU16(c.A2+12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2+12, c.V0);
            c.A1 = mem.ReadU16(c.A2+12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2+12, c.A1);
            var tmp_R47 = c.V0;
            var tmp_R48 = c.A0;
            c.V0 = tmp_R47 - tmp_R48;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp_R47, tmp_R48);
            if ((int)c.V0 <= 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tmp_R49 = c.A1;
                var tmp_R50 = c.A0;
                c.V0 = tmp_R49 - tmp_R50;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 4, c.V0, tmp_R49, tmp_R50);
                // After this last slot the method returns with A0 still twice the flag, A2 at the
                // row address and V1 at 0x80120000.
                mem.WriteU16(c.V1-0x4AC0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x4AC0, c.V0);
            }
        }
    }
}
