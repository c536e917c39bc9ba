/*
 * Draws two sprites through GsSortFlipSprite using one parameter record built on the stack at
 * SP+16, then restores the saved registers and releases a 1896-byte stack frame. The first draw
 * takes its fields from the structure at the incoming V1 and from the low byte of the incoming V0.
 * The second draw takes them from the 14-byte entry number S2+1 of the table at S0, and a flag
 * byte at S7+6 picks which of two halfwords in that entry is used. Every register and memory step
 * is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers such as 2 for
 * v0, 29 for sp and 31 for ra. func_80106570 holds only the shared restore sequence, and the
 * second call's return address points at it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Expects V0, V1, S0, S1, S2, S6, S7 and SP to be set already, with the frame already
        /// allocated and RA and S0 to S7 saved at SP+1856 to SP+1888. On return SP is 1896 higher
        /// and those registers hold their saved values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801062E8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is some other IMemory implementation, so
            // this method only works with PSMemory.
            PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            // The var_ locals hold operand values from before each assignment, so the tracker
            // receives both the old value and the new value.
            uint var_v0;
            uint var_v1;
            uint var_a0;
            uint var_a1;
            uint var_s0;
            uint var_s2;
            uint var_s3;
            // SP+30 is a one-byte field of the record. It is filled from the incoming V0 here and
            // overwritten at 144 for the second draw.
            e.WriteU8((c.SP + 30u), (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            // The halfwords at SP+1848 and SP+1852 are base values that both draws offset. They
            // are read again at 171 and 186 because V0 and V1 are reused in between.
            c.V0 = e.ReadU16(c.SP + 1848u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
            }
            c.A0 = e.ReadU8(c.V1 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            var_v0 = c.V0;
            // Gives base minus 16. For example, a base of 100 stores 84 at SP+20, keeping only the
            // low 16 bits.
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-0x10), c.V0, var_v0);
            }
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = e.ReadU16(c.SP + 1852u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
            }
            e.WriteU8((c.SP + 31u), (byte)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
            }
            c.A1 = e.ReadU16(c.V1 + 10u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.V1 + 10u, c.A1);
            }
            // The third argument is 13. It is set again at 238 before the second call instead of
            // being relied on to survive the first.
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            var_v0 = c.V0;
            var_a1 = c.A1;
            // SP+22 gets base2 plus the halfword at V1+10, minus 48. For example, 50 + 30 - 48
            // gives 32.
            c.V0 = var_v0 + var_a1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, var_v0, var_a1);
            }
            var_v1 = c.V0;
            c.V0 = c.V0 - 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-0x30), c.V0, var_v1);
            }
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = e.ReadU16(c.V1 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
            }
            // A0 points at the record start, SP+16, so the fields written at SP+20 to SP+35 sit at
            // offsets 4 to 19 of the record.
            var_a0 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, var_a0);
            }
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            c.V0 = e.ReadU16(c.V1 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 22, c.A1);
            }
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            // RA is set to the point after the call before the call is made. The callee gets it
            // through c, the same way as a linked jump.
            c.RA = 0x80106334U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // First draw, using the record as built so far. SP+32 and SP+34 are not written before
            // this call, so they keep whatever the record already held.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // 499 and the low half of S1 fill SP+34 and SP+32, but only for the second draw.
            c.V0 = 499U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            var_s2 = c.S2;
            // These steps add 14*(S2+1) to S0 as ((x<<3)-x)<<1. For S2=2: x=3, then 24, then 21,
            // then 42. S0 is changed here but is restored from the stack at 279, so the caller
            // never sees the moved pointer.
            c.V1 = c.S2 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 18, unchecked((short)0x1), c.V1, var_s2);
            }
            e.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
            var_s3 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 3, c.V0, var_s3);
            }
            var_v0 = c.V0;
            var_v1 = c.V1;
            c.V0 = var_v0 - var_v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, var_v0, var_v1);
            }
            var_v0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, var_v0);
            }
            var_s0 = c.S0;
            var_v0 = c.V0;
            c.S0 = var_s0 + var_v0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 2, c.S0, var_s0, var_v0);
            }
            e.WriteU16(c.SP + 32u, (ushort)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(17, c.SP + 32u, c.S1);
            }
            // Bytes at offsets 0 and 2 of the chosen entry replace the SP+30 and SP+31 bytes from
            // the first draw.
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            e.WriteU8((c.SP + 30u), (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = e.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            e.WriteU8((c.SP + 31u), (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = e.ReadU8(c.S7 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A zero flag byte at S7+6 selects the halfword at offset 8 of the entry. Any nonzero
            // value selects offset 12.
            if (c.V0 == 0) {
                c.V0 = e.ReadU16(c.S0 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                }
            } else {
                c.V0 = e.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                }
            }
            c.V1 = e.ReadU16(c.SP + 1848u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
            }
            var_v0 = c.V0;
            // SP+20 becomes base1 minus (selected value + 16). For example, 100 - (20 + 16) = 64,
            // where the first draw only subtracted 16.
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)0x10), c.V0, var_v0);
            }
            var_v1 = c.V1;
            var_v0 = c.V0;
            c.V1 = var_v1 - var_v0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, var_v1, var_v0);
            }
            c.V0 = e.ReadU16(c.SP + 1852u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
            }
            e.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            }
            c.V1 = e.ReadU16(c.S0 + 10u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S0 + 10u, c.V1);
            }
            var_v0 = c.V0;
            var_v1 = c.V1;
            // Same formula as the first draw's SP+22, but taking offset 10 from the table entry
            // instead of V1+10.
            c.V0 = var_v0 + var_v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, var_v0, var_v1);
            }
            var_v0 = c.V0;
            c.V0 = c.V0 - 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-0x30), c.V0, var_v0);
            }
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            // Offsets 4 and 6 are copied unchanged into SP+24 and SP+26, the same way V1+4 and
            // V1+6 were for the first draw.
            c.V0 = e.ReadU16(c.S0 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
            }
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            c.V0 = e.ReadU16(c.S0 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
            }
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            var_a0 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, var_a0);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 22, c.A1);
            }
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            // This return address is the entry point of func_80106570, so the call's return target
            // is the same restore sequence that follows inline here.
            c.RA = 0x80106570U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Restores RA and S7 down to S0 from the slots at SP+1888 down to SP+1856. These slots
            // must have been filled by whatever set up this frame.
            c.RA = e.ReadU32(c.SP + 1888u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 1888u, c.RA);
            }
            c.S7 = e.ReadU32(c.SP + 1884u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 1884u, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + 1880u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 1880u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 1876u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 1876u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 1872u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 1872u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 1868u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 1868u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 1864u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 1864u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 1860u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 1860u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 1856u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 1856u, c.S0);
            }
            var_v0 = c.SP;
            // Releases the 1896-byte (0x768) frame. This has to come last, because every restore
            // above addresses through the old SP.
            c.SP = c.SP + 1896u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)0x768), c.SP, var_v0);
            }
        }

        /// <summary>
        /// Only restores RA and S0 to S7 from SP+1856 to SP+1888 and pops the 1896-byte frame,
        /// exactly like the end of func_801062E8. It relies on SP still pointing at that frame when
        /// entered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106570(CpuContext c, IMemory m) {
            PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            uint var_v0;
            c.RA = e.ReadU32(c.SP + 1888u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 1888u, c.RA);
            }
            c.S7 = e.ReadU32(c.SP + 1884u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 1884u, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + 1880u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 1880u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 1876u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 1876u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 1872u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 1872u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 1868u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 1868u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 1864u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 1864u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 1860u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 1860u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 1856u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 1856u, c.S0);
            }
            var_v0 = c.SP;
            // As in func_801062E8, SP moves only after all the loads, because they read through
            // the old SP.
            c.SP = c.SP + 1896u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)0x768), c.SP, var_v0);
            }
        }
    }
}
