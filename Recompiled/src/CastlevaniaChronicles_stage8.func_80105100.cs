/*
 * Initialises an object whose address arrives in A0. A0 is copied to A3, which is the base for
 * every access. The byte at offset 8 picks the path. Values below 160 get a full setup of
 * halfwords, bytes and words, including copies of the words at +104 and +108 into +88 and +92.
 * Values 160 and up set only three fields and return early. When Pgxp.CpuTracking is on, each
 * register or memory step is mirrored to PgxpCpu using the MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105100(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // A3 holds the base for the whole function, because A0 is overwritten later with the
            // word read from +108.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 4, c.A3);
            }
            c.V0 = mem.ReadU8(c.A3 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            uint pgxp_reg_v0 = c.V0;
            // Unsigned compare: a byte of 159 gives 1 and takes the full setup, while 160 through
            // 255 give 0 and take the short path.
            c.V0 = (c.V0 < 160) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)160, c.V0, pgxp_reg_v0);
            }
            // Both paths store 1 at +4 first, so that byte is set whatever the byte at +8 holds.
            if (c.V0 != 0u) {
                mem.WriteU8(c.A3 + 4, (byte)(c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A3 + 4, c.V1);
                }
            } else {
                mem.WriteU8(c.A3 + 4, (byte)(c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A3 + 4, c.V1);
                }
                // Short path: it clears +3 and sets the halfword at +86 to 32, where the full path
                // clears +86 instead.
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.A3 + 3, (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A3 + 3, 0u);
                }
                mem.WriteU16(c.A3 + 86, (ushort)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.A3 + 86, c.V0);
                }
                return;
            }
            // These four loads feed the copies stored at the end of the function into +88, +92,
            // +116 and +164.
            c.V1 = mem.ReadU32(c.A3 + 104);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A3 + 104, c.V1);
            }
            c.A0 = mem.ReadU32(c.A3 + 108);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A3 + 108, c.A0);
            }
            c.A1 = mem.ReadU8(c.A3 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            // The byte is sign-extended, so 0xFE becomes 0xFFFFFFFE and -2 is stored as a word at
            // +164.
            c.A2 = (uint)(sbyte)(mem.ReadU8(c.A3 + 9));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            // 4294967280 is 0xFFFFFFF0. The halfword stores keep only its low 16 bits, 0xFFF0,
            // which reads as -16 when signed.
            c.V0 = 4294967280u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A3 + 18, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A3 + 18, c.V0);
            }
            mem.WriteU16(c.A3 + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A3 + 20, c.V0);
            }
            c.V0 = 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.A3 + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A3 + 22, c.V0);
            }
            mem.WriteU16(c.A3 + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A3 + 24, c.V0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.A3 + 3, (byte)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 3, c.V0);
            }
            c.V0 = 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.A3 + 2, (byte)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 2, c.V0);
            }
            // Zeroes four words here, and the byte at +5 and the halfword at +86 just after.
            mem.WriteU32(c.A3 + 96, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A3 + 96, 0u);
            }
            mem.WriteU32(c.A3 + 100, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A3 + 100, 0u);
            }
            mem.WriteU32(c.A3 + 132, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A3 + 132, 0u);
            }
            mem.WriteU32(c.A3 + 148, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A3 + 148, 0u);
            }
            mem.WriteU8(c.A3 + 5, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A3 + 5, 0u);
            }
            mem.WriteU16(c.A3 + 86, (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.A3 + 86, 0u);
            }
            mem.WriteU32(c.A3 + 88, (uint)(c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A3 + 88, c.V1);
            }
            mem.WriteU32(c.A3 + 92, (uint)(c.A0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.A3 + 92, c.A0);
            }
            // The byte from +8 is already known to be below 160 and is stored zero-extended as a
            // full word.
            mem.WriteU32(c.A3 + 116, (uint)(c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.A3 + 116, c.A1);
            }
            mem.WriteU32(c.A3 + 164, (uint)(c.A2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(6, c.A3 + 164, c.A2);
            }
        }
    }
}
