/*
 * Fills fields of the record at A0 using the word at A1+140 as an index or multiplier, and stores
 * offset copies of the incoming A2/A3 as halfwords at +4 and +6. The first three methods differ in
 * where the halfwords at +8/+10 and the bytes at +14/+15 come from. In the first two they are
 * fixed values plus one byte that is either computed or read from a table with a two-byte stride.
 * In the third, all four come from an eight-byte table record that also shifts the position. Every
 * register or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is set, passing MIPS
 * register numbers (2 V0, 3 V1, 5 A1, 6 A2, 7 A3, 8 T0, 9 T1) plus the values before and after.
 * Registers stay changed in the context on return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Offsets A2 by 16 but A3 by only 8 before storing them, so the two position halfwords
        /// move by different amounts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117E08(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory; the typed reference
            // supplies the ReadU32, WriteU8 and WriteU16 calls below.
            PSMemory mem = (PSMemory)m;
            c.V0 = 72;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The value before the subtraction is kept so PgxpCpu.Addi can relate source and
            // result; the immediate 0xFFF0 is the signed -16 just applied.
            uint PGXP_VAL_A2_1 = c.A2;
            c.A2 -= 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, unchecked((short)0xFFF0), c.A2, PGXP_VAL_A2_1);
            }
            c.V1 = mem.ReadU32(c.A1 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1 + 140, c.V1);
            }
            uint PGXP_VAL_A3_1 = c.A3;
            c.A3 -= 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)0xFFF8), c.A3, PGXP_VAL_A3_1);
            }
            // Byte stores have no typed PGXP record, so the tracker is told to invalidate that
            // address instead.
            mem.WriteU8(c.A0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 15, c.V0);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 8, c.V0);
            }
            // V0 is loaded with 40 here but only stored at +10 after the position halfwords, and
            // still holds 40 on return.
            c.V0 = 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Only the low 16 bits of A2 and A3 are kept, so an offset result below zero is stored
            // as a value near 0xFFFF.
            mem.WriteU16(c.A0 + 4, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.A0 + 4, c.A2);
            }
            mem.WriteU16(c.A0 + 6, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.A0 + 6, c.A3);
            }
            mem.WriteU16(c.A0 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 10, c.V0);
            }
            // Computes (n << 5) + 48, truncated to a byte at +14: n = 2 gives 112, while n = 7
            // gives 272, which stores 16, so any n of 7 or more overflows the byte.
            uint PGXP_VAL_V1_SLL = c.V1;
            c.V1 <<= 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 5, c.V1, PGXP_VAL_V1_SLL);
            }
            uint PGXP_VAL_V1_2 = c.V1;
            c.V1 += 48;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)48), c.V1, PGXP_VAL_V1_2);
            }
            mem.WriteU8(c.A0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 14, c.V1);
            }
        }

        /// <summary>
        /// Applies the same -16 offset to both A2 and A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117E44(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // 0x80120000 minus 26248 is the table base 0x80119978; the 0x9978 passed to PGXP is
            // the same subtraction written as a signed 16-bit immediate.
            uint PGXP_VAL_V1_3 = c.V1;
            c.V1 -= 26248u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)0x9978), c.V1, PGXP_VAL_V1_3);
            }
            uint PGXP_VAL_A2_2 = c.A2;
            c.A2 -= 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, unchecked((short)0xFFF0), c.A2, PGXP_VAL_A2_2);
            }
            c.V0 = mem.ReadU32(c.A1 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1 + 140, c.V0);
            }
            uint PGXP_VAL_A3_2 = c.A3;
            c.A3 -= 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)0xFFF0), c.A3, PGXP_VAL_A3_2);
            }
            // Index n is doubled and added to the base, so n = 3 reads the byte at 0x8011997E;
            // only the first byte of each two-byte entry is read.
            uint PGXP_VAL_V0_SLL = c.V0;
            c.V0 <<= 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, PGXP_VAL_V0_SLL);
            }
            uint PGXP_VAL_V0_3 = c.V0;
            uint PGXP_VAL_V1_4 = c.V1;
            c.V0 = PGXP_VAL_V0_3 + PGXP_VAL_V1_4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, PGXP_VAL_V0_3, PGXP_VAL_V1_4);
            }
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                // The loaded byte is not tracked, so V1's PGXP state is cleared rather than
                // carried over.
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 80;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Same layout as func_80117E08, but with 80 at +15, 48 at +10, the +14 byte from the
            // table, and both offsets 16.
            mem.WriteU8(c.A0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 15, c.V0);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 8, c.V0);
            }
            c.V0 = 48;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A0 + 4, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.A0 + 4, c.A2);
            }
            mem.WriteU16(c.A0 + 6, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.A0 + 6, c.A3);
            }
            mem.WriteU16(c.A0 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 10, c.V0);
            }
            mem.WriteU8(c.A0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 14, c.V1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117E8C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = mem.ReadU32(c.A1 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A1 + 140, c.V0);
            }
            // 0x80120000 minus 26152 gives the table base 0x801199D8.
            uint PGXP_VAL_V1_5 = c.V1;
            c.V1 -= 26152u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)0x99D8), c.V1, PGXP_VAL_V1_5);
            }
            // Records are eight bytes of four halfwords, so n = 2 starts at 0x801199E8.
            uint PGXP_VAL_V0_SLL2 = c.V0;
            c.V0 <<= 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, PGXP_VAL_V0_SLL2);
            }
            uint PGXP_VAL_V0_6 = c.V0;
            uint PGXP_VAL_V1_6 = c.V1;
            c.V0 = PGXP_VAL_V0_6 + PGXP_VAL_V1_6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, PGXP_VAL_V0_6, PGXP_VAL_V1_6);
            }
            // lhu
            c.V1 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0, c.V1);
            }
            // lhu
            c.A1 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(5, c.V0 + 2, c.A1);
            }
            // lhu
            c.T0 = mem.ReadU16(c.V0 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(8, c.V0 + 4, c.T0);
            }
            // lhu
            c.T1 = mem.ReadU16(c.V0 + 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(9, c.V0 + 6, c.T1);
            }
            // These steps divide the third halfword, taken as signed, by two with rounding toward
            // zero. The shifts by 16 sign-extend it, and adding the sign bit corrects negative
            // values before the final shift. 33 gives 16; 0xFFFD (-3) gives (-3 + 1) >> 1 = -1.
            uint PGXP_VAL_V0_SLL3 = c.T0;
            c.V0 = c.T0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 8, 16, c.V0, PGXP_VAL_V0_SLL3);
            }
            mem.WriteU8(c.A0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 14, c.V1);
            }
            uint PGXP_VAL_V1_SRA = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 2, 16, c.V1, PGXP_VAL_V1_SRA);
            }
            uint PGXP_VAL_V0_SRL = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 31, c.V0, PGXP_VAL_V0_SRL);
            }
            uint PGXP_VAL_V1_7 = c.V1;
            uint PGXP_VAL_V0_7 = c.V0;
            c.V1 = PGXP_VAL_V1_7 + PGXP_VAL_V0_7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, PGXP_VAL_V1_7, PGXP_VAL_V0_7);
            }
            uint PGXP_VAL_V1_SRA2 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 1, c.V1, PGXP_VAL_V1_SRA2);
            }
            // A2 is reduced by half of the third halfword, so that halfword's span is centred on
            // the incoming A2.
            uint PGXP_VAL_A2_3 = c.A2;
            uint PGXP_VAL_V1_8 = c.V1;
            c.A2 = PGXP_VAL_A2_3 - PGXP_VAL_V1_8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(6, 6, 3, c.A2, PGXP_VAL_A2_3, PGXP_VAL_V1_8);
            }
            // A3 becomes A3 - (h3 - 32): a fourth halfword of 48 lowers it by 16, and 32 leaves it
            // unchanged. Because the subtraction is unsigned, values under 32 raise it.
            uint PGXP_VAL_T1_3 = c.T1;
            c.V0 = c.T1 - 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 9, unchecked((short)0xFFE0), c.V0, PGXP_VAL_T1_3);
            }
            uint PGXP_VAL_A3_3 = c.A3;
            uint PGXP_VAL_V0_8 = c.V0;
            c.A3 = PGXP_VAL_A3_3 - PGXP_VAL_V0_8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(7, 7, 2, c.A3, PGXP_VAL_A3_3, PGXP_VAL_V0_8);
            }
            // Only the low byte of the second halfword is kept, while the third and fourth
            // halfwords are copied unchanged to +8 and +10.
            mem.WriteU8(c.A0 + 15, (byte)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 15, c.A1);
            }
            mem.WriteU16(c.A0 + 4, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.A0 + 4, c.A2);
            }
            mem.WriteU16(c.A0 + 6, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.A0 + 6, c.A3);
            }
            mem.WriteU16(c.A0 + 8, (ushort)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(8, c.A0 + 8, c.T0);
            }
            mem.WriteU16(c.A0 + 10, (ushort)c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(9, c.A0 + 10, c.T1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80118844(CpuContext c, IMemory m)
        {
            // Passes the context and memory unchanged to Dispatcher.Call with 0 as the third
            // argument and does no work of its own.
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80118DC8(CpuContext c, IMemory m)
        {
            // Same forwarding as func_80118844, with the same 0 argument.
            Dispatcher.Call(c, m, 0u);
        }
    }
}
