/*
 * Selects one of three 564-byte entries at a fixed address, using a global word divided by 4 and
 * then taken modulo 3 with signed arithmetic, and passes that entry to GsSortFastBg along with the
 * caller's A0 and the value 9. CpuContext holds the MIPS register state and PSMemory holds guest
 * memory. When CPU tracking is on, every register step is also reported to PgxpCpu. A 24-byte
 * stack frame keeps the caller's return address safe across the call.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DF3C(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint old_sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, old_sp); }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = p.ReadU32((uint)(c.V0 - 27912));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 27912, c.V1); }
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            if ((int)c.V1 >= 0) {
                p.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            } else {
                p.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
                var old_v1_4 = c.V1;
                c.V1 = (uint)((int)c.V1 + 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 3, c.V1, old_v1_4); }
            }
            // 0x55555556 is the reciprocal multiplier for signed division by 3.
            c.V0 = 1431633920;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var old_v0_9 = c.V0;
            c.V0 = (uint)(c.V0 | 21846);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 21846, c.V0, old_v0_9); }
            var old_v1_10 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 2, c.A1, old_v1_10); }
            c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.V0) >> 32);
            c.LO = (uint)(((int)c.A1) * ((int)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true); }
            var old_v1_11 = c.V1;
            // V1 becomes 0 or -1, matching the sign of A1, since both come from the same adjusted
            // word.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, old_v1_11); }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
            var old_a3_14 = c.A3;
            var old_v1_15 = c.V1;
            c.V1 = (uint)(c.A3 - c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 7, 3, c.V1, old_a3_14, old_v1_15); }
            var old_v1_16 = c.V1;
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, old_v1_16); }
            var old_v0_17 = c.V0;
            var old_v1_18 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_17, old_v1_18); }
            var old_a1_19 = c.A1;
            var old_v0_20 = c.V0;
            // A1 minus three times the quotient leaves a remainder from -2 to 2. For example, a
            // word of 22 gives 5, then a quotient of 1, then a remainder of 2.
            c.A1 = (uint)(c.A1 - c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, old_a1_19, old_v0_20); }
            var old_a1_21 = c.A1;
            // This shift-and-add chain builds 9, 36, 35, 140, 141 and finally 564 times the
            // remainder, so a remainder of 2 becomes 1128.
            c.A0 = (uint)(c.A1 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 3, c.A0, old_a1_21); }
            var old_a0_22 = c.A0;
            var old_a1_23 = c.A1;
            c.A0 = (uint)(c.A0 + c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, old_a0_22, old_a1_23); }
            var old_a0_24 = c.A0;
            c.A0 = (uint)(c.A0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, old_a0_24); }
            var old_a0_25 = c.A0;
            var old_a1_26 = c.A1;
            c.A0 = (uint)(c.A0 - c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 5, c.A0, old_a0_25, old_a1_26); }
            var old_a0_27 = c.A0;
            c.A0 = (uint)(c.A0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, old_a0_27); }
            var old_a0_28 = c.A0;
            var old_a1_29 = c.A1;
            c.A0 = (uint)(c.A0 + c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, old_a0_28, old_a1_29); }
            var old_a0_30 = c.A0;
            c.A0 = (uint)(c.A0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, old_a0_30); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var old_v0_31 = c.V0;
            c.V0 = (uint)(c.V0 + 2100);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2100, c.V0, old_v0_31); }
            var old_a0_32 = c.A0;
            var old_v0_33 = c.V0;
            // The entry address is base plus 2100 plus the offset; a negative remainder lands
            // below that point.
            c.A0 = (uint)(c.A0 + c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, old_a0_32, old_v0_33); }
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
            // The third argument to GsSortFastBg is the constant 9.
            c.A2 = 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2148589492;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            CastlevaniaChronicles_main.GsSortFastBg(c, m);
            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            var old_sp0 = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, old_sp0); }
        }
    };
};
