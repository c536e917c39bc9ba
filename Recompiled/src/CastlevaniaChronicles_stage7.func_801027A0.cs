/*
 * Updates a structure whose address arrives in A0 (kept in S0) by reading and writing fields at
 * offsets 88 through 132. Two helpers are called, and each receives pointers to two 16-bit stack
 * slots, at SP+16 in A1 and SP+18 in A2; the code reads both slots back after each call. The first
 * result pair sets fields 120 and 124 and feeds an update of fields 116 and 132. The second pair
 * sets fields 88 and 92.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801027A0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint __old;
            uint __a;
            // Prologue: reserves 40 bytes of stack for the two halfword slots at SP+16 and SP+18
            // and the saved S0, S1, S2 and RA at SP+24 to SP+36. The epilogue restores them from
            // the same offsets.
            __old = c.SP;
            c.SP = c.SP - 40u;
            // Each operation is mirrored to PgxpCpu when tracking is on, using the register
            // numbers and the value from before the operation. __old must be captured before the
            // register is overwritten, and each mirror call must stay paired with its operation.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __old);
            mem.WriteU32((c.SP + 24u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 keeps the structure pointer across both calls, because A0 is reused as an
            // argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((c.SP + 32u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            __old = c.SP;
            // S2 and S1 hold the slot addresses in callee-saved registers, so A1 and A2 can be
            // reloaded after the first call.
            c.S2 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 16, c.S2, __old);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            mem.WriteU32((c.SP + 28u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            __old = c.SP;
            c.S1 = c.SP + 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 18, c.S1, __old);
            mem.WriteU32((c.SP + 36u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            c.A0 = mem.ReadU32((c.S0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            __old = c.A0;
            // The first helper's A0 is field 116 shifted right arithmetically by 7, so the sign is
            // kept: 300 gives 2 and -300 gives -3.
            c.A0 = (uint)((int)c.A0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 7, c.A0, __old);
            c.RA = 2148542420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800146C4(c, m);
            c.T2 = 1374355456u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            __old = c.T2;
            c.T2 = c.T2 | (uint)34079L;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 34079, c.T2, __old);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.T1 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            __old = 0 | 0;
            // 0x8000 is added to field 132 below before the difference is taken.
            c.A0 = 0 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 32768, c.A0, __old);
            c.A3 = mem.ReadU32((c.S0 + 96u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 96u, c.A3);
            c.V1 = mem.ReadU16((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16u, c.V1);
            c.T0 = mem.ReadU32((c.S0 + 132u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 132u, c.T0);
            c.V0 = mem.ReadU32((c.S0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            __old = c.T1;
            uint rhs_103 = c.A3;
            c.A3 = __old - rhs_103;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 9, 7, c.A3, __old, rhs_103);
            __old = c.V1;
            // The shift left by 16 and arithmetic shift right by 24 keep bits 8 to 15 of the
            // halfword at SP+16 as a signed byte. A value of 0xFD00 yields -3.
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __old);
            __old = c.T0;
            uint rhs_104 = c.A0;
            c.T0 = __old + rhs_104;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 4, c.T0, __old, rhs_104);
            __old = c.T0;
            uint rhs_105 = c.V0;
            c.T0 = __old - rhs_105;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, __old, rhs_105);
            __old = c.T0;
            c.V0 = (uint)((int)c.T0 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 12, c.V0, __old);
            __old = c.V0;
            // The next four steps compute A0 = 125 * (T0 >> 12) as 32v - v = 31v, then times 4 =
            // 124v, then plus v. With field132 = 0 and field116 = 0, T0 = 32768, v = 8 and A0 =
            // 1000.
            c.A0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 5, c.A0, __old);
            __old = c.A0;
            uint rhs_106 = c.V0;
            c.A0 = __old - rhs_106;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __old, rhs_106);
            __old = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __old);
            __old = c.A0;
            uint rhs_107 = c.V0;
            c.A0 = __old + rhs_107;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __old, rhs_107);
            __old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, __old);
            __old = c.A3;
            uint rhs_108 = c.V1;
            // Field 120 = 64 - field96 - the signed byte from SP+16. With field96 = 10 and a byte
            // of -3, the result is 57.
            c.A3 = __old - rhs_108;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, __old, rhs_108);
            __old = c.A0;
            long __p98;
            __p98 = (long)(int)__old * (long)(int)c.T2;
            c.LO = (uint)((ulong)(__p98));
            c.HI = (uint)((ulong)(__p98) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 10, c.HI, c.LO, __old, c.T2, true);
            c.V1 = mem.ReadU32((c.S0 + 100u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            mem.WriteU32((c.S0 + 120u), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 120u, c.A3);
            c.V0 = mem.ReadU16((c.SP + 18u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18u, c.V0);
            __old = c.T1;
            uint rhs_109 = c.V1;
            c.T1 = __old - rhs_109;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 3, c.T1, __old, rhs_109);
            __old = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __old);
            __a = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __a);
            __old = c.T1;
            uint rhs_110 = c.V0;
            // Field 124 is built the same way as field 120, from field 100 and the signed byte at
            // bits 8 to 15 of the halfword at SP+18.
            c.T1 = __old - rhs_110;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 2, c.T1, __old, rhs_110);
            c.V0 = mem.ReadU32((c.S0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            __old = c.A0;
            c.A0 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __old);
            mem.WriteU32((c.S0 + 132u), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 132u, c.T0);
            mem.WriteU32((c.S0 + 124u), c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 124u, c.T1);
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            __old = c.T2;
            c.V1 = (uint)((int)c.T2 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 5, c.V1, __old);
            __old = c.V1;
            uint rhs_111 = c.A0;
            c.V1 = __old - rhs_111;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, __old, rhs_111);
            __old = c.V0;
            uint rhs_112 = c.V1;
            // Field 116 grows by the scaled value. The second helper then receives the new field
            // 116, shifted right by 7 as before.
            c.V0 = __old + rhs_112;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old, rhs_112);
            __old = c.V0;
            c.A0 = (uint)((int)c.V0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 7, c.A0, __old);
            mem.WriteU32((c.S0 + 116u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            c.RA = 2148542580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            c.A0 = 1717960704u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Unlike the first pair, both halfwords are now read sign-extended in full rather than
            // as a high byte.
            c.V1 = (uint)(short)mem.ReadU16((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16u, c.V1);
            __old = c.A0;
            c.A0 = c.A0 | (uint)26215L;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26215, c.A0, __old);
            __old = c.V1;
            // V0 = 13 * h0 (2h + h = 3h, times 4 = 12h, plus h). For h0 = 10 this is 130.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __old);
            __old = c.V0;
            uint rhs_113 = c.V1;
            c.V0 = __old + rhs_113;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old, rhs_113);
            __old = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old);
            __old = c.V0;
            uint rhs_114 = c.V1;
            c.V0 = __old + rhs_114;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old, rhs_114);
            __old = c.V0;
            long __p99;
            __p99 = (long)(int)__old * (long)(int)c.A0;
            c.LO = (uint)((ulong)(__p99));
            c.HI = (uint)((ulong)(__p99) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, __old, c.A0, true);
            // A1 = 8 * h1 is the second operand multiplied by the constant in A0.
            c.A1 = (uint)(short)mem.ReadU16((c.SP + 18u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 18u, c.A1);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            __old = c.A1;
            c.A1 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, __old);
            __old = c.A1;
            long __p100;
            __p100 = (long)(int)__old * (long)(int)c.A0;
            c.LO = (uint)((ulong)(__p100));
            c.HI = (uint)((ulong)(__p100) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, __old, c.A0, true);
            __old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __old);
            __a = c.V1;
            c.A0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, __a);
            __old = c.A0;
            uint rhs_115 = c.V0;
            c.A0 = __old - rhs_115;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __old, rhs_115);
            __old = c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, __old);
            c.V1 = mem.ReadU32((c.S0 + 104u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104u, c.V1);
            c.V0 = mem.ReadU32((c.S0 + 108u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
            __old = c.V1;
            uint rhs_116 = c.A0;
            c.V1 = __old - rhs_116;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, __old, rhs_116);
            // Field 88 = field104 - the scaled 13 * h0 term.
            mem.WriteU32((c.S0 + 88u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            __a = c.A2;
            c.V1 = (uint)((int)c.A2 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 2, c.V1, __a);
            __old = c.V1;
            uint rhs_117 = c.A1;
            c.V1 = __old - rhs_117;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, __old, rhs_117);
            __old = c.V0;
            uint rhs_118 = c.V1;
            // Field 92 = field108 - the scaled 8 * h1 term + 16384.
            c.V0 = __old - rhs_118;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __old, rhs_118);
            __old = c.V0;
            c.V0 = c.V0 + 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16384, c.V0, __old);
            mem.WriteU32((c.S0 + 92u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
            // Restores RA and S0 to S2 from the offsets used in the prologue, then releases the 40
            // bytes.
            c.RA = mem.ReadU32((c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = mem.ReadU32((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = mem.ReadU32((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = mem.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            __old = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __old);
            return;
        }
    }
}
