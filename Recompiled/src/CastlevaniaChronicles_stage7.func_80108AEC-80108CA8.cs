/*
 * Five routines run over a shared CpuContext (registers) and PSMemory (addresses) and pass
 * arguments and results in registers: A0–A2 in, V0 out. One finishes a sprite record on the stack,
 * hands it to GsSortFastSprite and may raise a one-byte flag. The others store a table-derived
 * value into an object, compute a scaled distance, claim a free slot in a 36-entry table, and
 * clamp a signed value. After each step, when Pgxp.CpuTracking is on, a PgxpCpu call repeats that
 * step's effect by register number (29 is SP, 31 is RA), and Invalidate drops tracking for byte
 * loads.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108AEC(CpuContext c, IMemory m) { var M = (PSMemory)m;
            // Expects the caller to have set up an 80-byte frame holding S0–S2 and RA at
            // SP+64..76, since the end of this method restores them from there and pops the frame.
            uint t, u;
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU16((uint)((c.SP) + 22u), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // Both branches store A0's low byte at SP+31; only S0 == 5 also writes 2 into the word
            // at S1+116, which the flag test further down reads.
            if (c.S0 == c.V0) goto L_80108B58;
            M.WriteU8((uint)((c.SP) + 31u), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
            goto L_80108B64;
        L_80108B58:
            M.WriteU8((uint)((c.SP) + 31u), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU32((uint)((c.S1) + 116u), (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
        L_80108B64:
            t = c.SP;
            // A0 points at the record that starts at SP+16, so the halfwords at SP+32 and SP+34
            // (32 and 480) are its fields at offsets 16 and 18, and SP+22 and SP+31 are offsets 6
            // and 15.
            c.A0 = (uint)((c.SP) + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU16((uint)((c.SP) + 32u), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU16((uint)((c.SP) + 34u), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            // RA is set to the address that follows the call, so code that reads RA inside
            // GsSortFastSprite sees a normal return point.
            c.RA = 2148567940u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // A0 is reloaded after the call, so the flag byte at A0+30944 is reached through this
            // base and not through the record pointer.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = M.ReadU8((uint)((c.A0) + 30944u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // An already-set flag skips straight to the frame restore.
            if (c.V0 == 0u) goto L_80108B90;
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80108C3C;
        L_80108B90:
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var address1 = (uint)((c.V1) - 22520u);
            c.V1 = M.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
            t = c.V0;
            // 131072 | 30720 gives 161792. A word above that skips the flag: with 200000 the flag
            // is left alone, and with 100000 the S1+116 test runs.
            c.V0 = c.V0 | 30720u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)30720, c.V0, t);
            t = c.V0;
            u = c.V1;
            c.V0 = ((int)t < (int)u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t, u);
            if (c.V0 != 0u) goto L_80108C3C;
            c.V0 = M.ReadU32((uint)((c.S1) + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            // The flag is set to 1 only when the word at S1+116 is zero, which is never the case
            // after the S0 == 5 branch stored 2 there.
            if (c.V0 == 0u) goto L_80108BE8;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80108C3C;
        L_80108BE8:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            M.WriteU8((uint)((c.A0) + 30944u), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 30944u, c.V0);
        L_80108C3C:
            c.RA = M.ReadU32((uint)((c.SP) + 76u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
            c.S2 = M.ReadU32((uint)((c.SP) + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = M.ReadU32((uint)((c.SP) + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = M.ReadU32((uint)((c.SP) + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            t = c.SP;
            c.SP = (uint)((c.SP) + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, t);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108BDC(CpuContext c, IMemory m) { var M = (PSMemory)m;
            uint t;
            // A1 is stored at A0+132 on both paths. Only a non-negative A1 also updates offsets
            // 140 and 144.
            if ((int)c.A1 < 0) goto L_80108BF8;
            M.WriteU32((uint)((c.A0) + 132u), (uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 132u, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = (uint)((c.V0) + 30060u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)30060, c.V0, t);
            t = c.A1;
            // Table entries are two bytes wide and the second byte is the one read. For example,
            // A1 = 3 reads the byte at base+30060+7.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, t);
            t = c.V1;
            c.V1 = (uint)((c.V1) + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, c.V0);
            M.WriteU32((uint)((c.A0) + 140u), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140u, 0);
            c.V0 = M.ReadU8((uint)((c.V1) + 1u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            M.WriteU32((uint)((c.A0) + 144u), (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
            return;
        L_80108BF8:
            M.WriteU32((uint)((c.A0) + 132u), (uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 132u, c.A1);
         }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108C0C(CpuContext c, IMemory m) { var M = (PSMemory)m;
            uint t, u;
            c.V1 = M.ReadU32((uint)((c.A0) + 88u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88u, c.V1);
            // For a negative value, adding 255 before the arithmetic shift by 8 makes the division
            // by 256 round toward zero. For example, -300 becomes -45, which shifts to -1, and not
            // to -2.
            if ((int)c.V1 < 0) goto L_80108C38;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80108C3C;
        L_80108C38:
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V1;
            c.V1 = (uint)((c.V1) + 255u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, t);
        L_80108C3C:
            var address2 = (uint)((c.V0) - 22520u);
            c.V0 = M.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            // The word at V0-22520 gets the same rounding, so both operands are divided by 256 the
            // same way.
            if ((int)c.V0 < 0) goto L_80108C60;
            t = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
            goto L_80108C70;
        L_80108C60:
            t = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
            t = c.V0;
            c.V0 = (uint)((c.V0) + 255u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t);
        L_80108C70:
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            t = c.V1;
            u = c.V0;
            // The difference is stored at both A1 and A2. For example, -300 and 1000 give -1 - 3 =
            // -4, which goes into both.
            c.V0 = (uint)((c.V1) - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t, u);
            M.WriteU32((uint)c.A1, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            M.WriteU32((uint)c.A2, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.V0 = M.ReadU32((uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            // A negative result is replaced at A1 by its two's-complement negation (~x + 1). A1
            // then ends up holding the magnitude (4 in the example), while A2 keeps the signed
            // value.
            if ((int)c.V0 < 0) goto L_80108CB4;
            t = c.V0;
            c.V0 = ~(0 | c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0, t);
            return;
        L_80108CB4:
            t = c.V0;
            c.V0 = ~(0 | c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0, t);
            t = c.V0;
            c.V0 = (uint)((c.V0) + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t);
            M.WriteU32((uint)c.A1, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
         }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108C64(CpuContext c, IMemory m) { var M = (PSMemory)m;
            uint t;
            // -1 is the result when none of the 36 slots is free.
            c.A2 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            // The slots are 24 bytes apart starting at base+30080, and a zero word at offset 20
            // marks a slot as free. Slot 2's marker is therefore at base+30080+68.
            c.V1 = (uint)((c.V0) + 30080u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)30080, c.V1, t);
        L_80108C94:
            Interrupts.Poll(c, m);
            c.V0 = M.ReadU32((uint)((c.V1) + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
            if (c.V0 != 0u) goto L_80108CB0;
            // The first free slot is claimed by writing A0 into its marker, and its index is
            // returned. A0 should not be zero, or the slot would still look free to the next scan.
            M.WriteU32((uint)((c.V1) + 20u), (uint)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 20u, c.A0);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            goto L_80108CB4;
        L_80108CB0:
            t = c.A1;
            c.A1 = (uint)((c.A1) + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, t);
            t = c.A1;
            // The scan stops after index 35, so exactly 36 slots are checked.
            c.V0 = ((int)c.A1 < 36) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)36, c.V0, t);
            if (c.V0 == 0) goto L_80108CC4;
            t = c.V1;
            c.V1 = (uint)((c.V1) + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, t);
            goto L_80108C94;
        L_80108CC4:
            t = c.V1;
            c.V1 = (uint)((c.V1) + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, t);
        L_80108CB4:
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
         }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108CA8(CpuContext c, IMemory m) {
            uint t, u;
            // Clamps A0, read as a signed integer, to the range -65536..65536 and returns it in
            // V0. For example, 70000 gives 65536 and -70000 gives -65536.
            if ((int)c.A0 < 0) goto L_80108CBC;
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            u = c.A0;
            // The comparison is strict, so 65536 itself passes through unchanged.
            c.V0 = ((int)t < (int)u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t, u);
            if (c.V0 == 0u) goto L_80108CC4;
            c.A0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            goto L_80108CC4;
        L_80108CBC:
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.A0;
            u = c.V0;
            c.V0 = ((int)t < (int)u) ? 1u : 0u;
            // This branch only runs for negative A0, so values between -65536 and -1 are kept as
            // they are.
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, t, u);
            if (c.V0 == 0u) goto L_80108CC4;
            c.A0 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        L_80108CC4:
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
         }
        
    }
}
