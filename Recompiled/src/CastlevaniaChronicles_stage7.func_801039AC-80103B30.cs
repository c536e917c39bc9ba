/*
 * Works on the CpuContext registers and PSMemory through three routines. func_801039AC_stage7 may
 * write three bytes into the structure at S0, then hands off to func_80103C48. func_80103B18 and
 * func_80103B30 call each other to fill consecutive 40-byte records at A0, using A1 as a signed
 * counter that stops the chain once it reaches 14. After the last record, func_80103B30 builds a
 * small stack block from the words at S0+88 and S0+92 and passes it to
 * CastlevaniaChronicles_main.func_8002921C. Unless that call returns -1, it uses the result as an
 * index into a table of 180-byte entries, then restores RA and S0 and pops 40 bytes. Each register
 * or memory change is paired with a PgxpCpu call that runs only when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    /// <summary>
    /// Auto-generated C# recompilation of MIPS functions.
    /// Functions: func_801039AC_stage7, func_80103B18, func_80103B30
    /// </summary>
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Compares V1 with 1. Only when V1 is exactly 1 does it store 3 at S0+3, V1 at S0+4 and
        /// 255 at S0+2. Any other value skips these writes. Both paths continue in func_80103C48,
        /// with V0 left as 3 on the skip path and as 255 on the write path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801039AC_stage7(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = ((uint)1);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
                c.V0 = ((uint)3);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                func_80103C48(c, m);
                return;
            }

            c.V0 = ((uint)3);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.S0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
            c.V0 = ((uint)255);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 is known to be 1 here, so this byte is 1, while V0 already holds the 255 that the
            // next store writes at S0+2.
            mem.WriteU8(c.S0 + 4, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, c.V1); }
            mem.WriteU8(c.S0 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, c.V0); }
            func_80103C48(c, m);
        }

        /// <summary>
        /// Writes the first half of one 40-byte record at A0: the current A1 as a halfword at +18,
        /// A2 at +4, zero at +8 and T1 at +12. It then continues into func_80103B30, which finishes
        /// the same record. The word it loads from S0+88 into V0 is what func_80103B30 shifts left
        /// by 8 and stores at offset 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B18(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
            mem.WriteU16(c.A0 + 18, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.A0 + 18, c.A1); }
            {
                uint __p = c.A1;
                // A1 is incremented after it is stored, so the record holds its own index while
                // the counter tested in func_80103B30 is already the next one. For example, A1 =
                // 13 writes 13 here and leaves 14, which ends the chain.
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, __p); }
            }
            mem.WriteU32(c.A0 + 4, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 4, c.A2); }
            mem.WriteU32(c.A0 + 8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 8, 0); }
            mem.WriteU32(c.A0 + 12, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 12, c.T1); }
            func_80103B30(c, m);
        }

        /// <summary>
        /// Completes the record at A0. It writes T0 at +16, a zero halfword at +20, V0&lt;&lt;8 at
        /// +0, A2 at +28, zero at +32, A3 at +36 and the S0+88 word shifted left by 8 at +24. It
        /// then either steps A0 by 40 and recurses through func_80103B18, or, once A1 is 14 or
        /// more, runs the stack-block call and table update below. Each extra record nests two more
        /// C# calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B30(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            mem.WriteU16(c.A0 + 16, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.A0 + 16, c.T0); }
            mem.WriteU16(c.A0 + 20, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 20, 0); }
            {
                uint __p = c.V0;
                c.V0 = ((uint)(c.V0 << 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __p); }
            }
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 88, c.V1); }
            // As a signed value this constant is -786432. After the store at +28, each following
            // record therefore receives an A2 that is 786432 lower; a first A2 of 0 gives 0,
            // -786432, -1572864 in successive records.
            c.V0 = ((uint)(4294180864UL));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.A0 + 28, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 28, c.A2); }
            {
                uint __s = c.A2;
                uint __t = c.V0;
                c.A2 = __s + __t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, __s, __t); }
            }
            {
                uint __p = c.A1;
                // The comparison is signed, so a negative A1 also counts as below 14 and keeps the
                // chain going.
                c.V0 = ((uint)((int)c.A1 < (int)((uint)(14)) ? 1 : 0));
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)14, c.V0, __p); }
            }
            mem.WriteU32(c.A0 + 32, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 32, 0); }
            mem.WriteU32(c.A0 + 36, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A0 + 36, c.A3); }
            {
                uint __p = c.V1;
                c.V1 = ((uint)(c.V1 << 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, __p); }
            }
            mem.WriteU32(c.A0 + 24, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 24, c.V1); }
            // A nonzero V0 means A1 is still below 14, so another record is written.
            if (c.V0 != 0)
            {
                {
                    uint __p = c.A0;
                    c.A0 = c.A0 + 40;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)40, c.A0, __p); }
                }
                func_80103B18(c, m);
                return;
            }

            {
                uint __p = c.A0;
                c.A0 = c.A0 + 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)40, c.A0, __p); }
            }
            c.V0 = ((uint)(134));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Builds a parameter block from SP+16 to SP+25: the word 134 at +20, a derived word at
            // +16 and bytes at +24 and +25. A0 is pointed at SP+16 before the call.
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
            // Adding 255 before the arithmetic shift makes the divide by 256 round toward zero for
            // negative values. For example, 0x1200 gives 18 and, after subtracting 12, stores 6;
            // -300 gives -45>>8 = -1 and stores -13.
            if ((int)c.V0 < 0)
            {
                {
                    uint __p = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, __p); }
                }
            }
            {
                uint __p = c.V0;
                c.V0 = ((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __p); }
            }
            {
                uint __p = c.V0;
                c.V0 = c.V0 - 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-12, c.V0, __p); }
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
            // Applies the same round-toward-zero divide by 256 to the word at S0+92. A0 is set to
            // SP+16 on both sides of the branch.
            if ((int)c.V0 >= 0)
            {
                {
                    uint __p = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __p); }
                }
            }
            else
            {
                {
                    uint __p = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __p); }
                }
                {
                    uint __p = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, __p); }
                }
            }
            {
                uint __p = c.V0;
                c.V0 = ((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __p); }
            }
            {
                uint __p = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-4, c.V0, __p); }
            }
            {
                uint __p = c.V0;
                // V1 is the sign bit, and adding it before the shift right by 1 makes the halving
                // round toward zero. For example, S0+92 = 0x900 gives 9, minus 4 is 5, halved to
                // 2; an intermediate -7 becomes (-7+1)>>1 = -3.
                c.V1 = ((uint)(c.V0 >> 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, __p); }
            }
            {
                uint __s = c.V0;
                uint __t = c.V1;
                c.V0 = __s + __t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __s, __t); }
            }
            {
                uint __p = c.V0;
                c.V0 = ((uint)((int)c.V0 >> 1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, __p); }
            }
            // Only the low byte of the halved value is kept.
            mem.WriteU8(c.SP + 24, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24, c.V0); }
            c.V0 = ((uint)(1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.SP + 25, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 25, c.V0); }
            c.RA = 2148547532u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 = SP+16 and with A1 holding the final counter, which is 14 or more on
            // this path. Its V0 result decides which branch below runs.
            CastlevaniaChronicles_main.func_8002921C(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            c.V0 = ((uint)(4294967295UL));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A result of -1 is stored as 0xFFFF in the halfword at A1-1240, and no table entry is
            // touched.
            if (c.V1 == c.V0)
            {
                c.A1 = ((uint)(2148663296UL));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.V0 = ((uint)(2148663296UL));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                mem.WriteU16(c.V0 - 1240, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 1240, c.V1); }
            }
            else
            {
                c.A1 = ((uint)(2148663296UL));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                // A0 becomes the base of a table whose entries are 180 bytes apart.
                c.A0 = ((uint)(2147876864UL));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                {
                    uint __p = c.A0;
                    c.A0 = c.A0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-22456, c.A0, __p); }
                }
                {
                    uint __p = c.V1;
                    // The result is sign-extended from 16 bits and then multiplied by 180 using
                    // shifts and adds: x*3, then times 16 minus itself (x*45), then times 4. For
                    // an index of 2 this gives 6, 90 and 360.
                    c.V0 = ((uint)(c.V1 << 16));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, __p); }
                }
                {
                    uint __p = c.V0;
                    c.V0 = ((uint)((int)c.V0 >> 16));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __p); }
                }
                // The raw result is saved as a halfword at A1-1240, the same location the -1
                // branch writes.
                mem.WriteU16(c.A1 - 1240, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 - 1240, c.V1); }
                {
                    uint __p = c.V0;
                    c.V1 = ((uint)(c.V0 << 1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, __p); }
                }
                {
                    uint __s = c.V1;
                    uint __t = c.V0;
                    c.V1 = __s + __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __s, __t); }
                }
                {
                    uint __p = c.V1;
                    c.V0 = ((uint)(c.V1 << 4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __p); }
                }
                {
                    uint __s = c.V0;
                    uint __t = c.V1;
                    c.V0 = __s - __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __s, __t); }
                }
                {
                    uint __p = c.V0;
                    c.V0 = ((uint)(c.V0 << 2));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p); }
                }
                {
                    uint __s = c.V0;
                    uint __t = c.A0;
                    c.V0 = __s + __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __s, __t); }
                }
                // Clears byte +16 of the selected entry.
                mem.WriteU8(c.V0 + 16, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 16, 0); }
                // The index is read back from A1-1240, and the entry address is recomputed the
                // same way before the two words are copied.
                c.V0 = ((uint)((short)mem.ReadU16(c.A1 - 1240)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 - 1240, c.V0); }
                {
                    uint __p = c.V0;
                    c.V1 = ((uint)(c.V0 << 1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, __p); }
                }
                {
                    uint __s = c.V1;
                    uint __t = c.V0;
                    c.V1 = __s + __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __s, __t); }
                }
                {
                    uint __p = c.V1;
                    c.V0 = ((uint)(c.V1 << 4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __p); }
                }
                {
                    uint __s = c.V0;
                    uint __t = c.V1;
                    c.V0 = __s - __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __s, __t); }
                }
                {
                    uint __p = c.V0;
                    c.V0 = ((uint)(c.V0 << 2));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p); }
                }
                c.V1 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 88, c.V1); }
                {
                    uint __s = c.V0;
                    uint __t = c.A0;
                    c.V0 = __s + __t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __s, __t); }
                }
                // Copies the words at S0+88 and S0+92 into offsets +88 and +92 of the selected
                // entry.
                mem.WriteU32(c.V0 + 88, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 88, c.V1); }
                c.V1 = mem.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 92, c.V1); }
                mem.WriteU32(c.V0 + 92, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 92, c.V1); }
            }
            // Restores RA and S0 from SP+36 and SP+32 and releases 40 bytes of stack. This runs
            // after both the -1 branch and the table branch.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            {
                uint __p = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, __p); }
            }
        }
    }
}
