/*
 * Two methods carry out MIPS-style code against a CpuContext register file and PSMemory, and after
 * each register or memory step a Pgxp call mirrors it when CPU tracking is on.
 * func_80103764_stage2 only restores the saved RA, S2, S1 and S0 from the stack and releases the
 * 40-byte frame. func_801038F8_stage2 updates fields of the record at S1, calls func_80028638, and
 * calls func_80015C88 when a byte field is below a saved stack word. It then ends with the same
 * restore and frame release, so both methods depend on a caller having set up that 40-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103764_stage2(CpuContext c, IMemory m) {
            PSMemory _p = (PSMemory)m;
            // V0 receives a fixed upper-half constant, as a lui would, and is left in V0 when the
            // method returns.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.RA = _p.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA);
            c.S2 = _p.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2);
            c.S1 = _p.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = _p.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            // The old SP is kept only so the Pgxp Addi record can see the value before the change.
            uint _old = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _old);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801038F8_stage2(CpuContext c, IMemory m) {
            PSMemory _p = (PSMemory)m;
            // V1 arrives from the caller and is not set here before it is added to the word at
            // S1+124.
            c.V0 = _p.ReadU32((uint)(c.S1 + 124));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 124), c.V0);
            c.A0 = _p.ReadU32((uint)(c.S1 + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 88), c.A0);
            uint _old = c.V1;
            uint _old2 = c.V0;
            c.V1 = (uint)(_old + _old2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _old, _old2);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            _p.WriteU32((uint)(c.S1 + 92), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S1 + 92), c.V1);
            uint _old3 = c.V1;
            uint _old4 = c.A1;
            // V1 now holds the incoming V1 plus twice the word at S1+124. For example, V1=100 and
            // a field of 10 give 110, then 120, and the field becomes 42.
            c.V1 = (uint)(_old3 + _old4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _old3, _old4);
            uint _old5 = c.V0;
            c.V0 = (uint)(c.V0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, _old5);
            _p.WriteU32((uint)(c.S1 + 92), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S1 + 92), c.V1);
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            _p.WriteU32((uint)(c.S1 + 124), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 124), c.V0);
            // RA is loaded with a fixed return address before each call, as a jal would set it.
            c.RA = 2148546852;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = _p.ReadU8((uint)(c.S1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = _p.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 20), c.V1);
            uint _old6 = c.V0;
            uint _old7 = c.V1;
            // The comparison is signed. The byte at S1+8 is 0 to 255 and is tested against the
            // word saved at SP+20. If the byte is not below it, only V0=3 is set.
            c.V0 = (int)_old6 < (int)_old7 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _old6, _old7);
            if (c.V0 == 0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A0 and V1 get the same base constant, and the global halfword and word are read
                // at negative offsets from it.
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                _p.WriteU8((uint)(c.S1 + 5), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 5), c.V0);
                // The halfword is sign-extended and stays in A1 as an argument to func_80015C88.
                c.A1 = (uint)(short)_p.ReadU16((uint)(c.V1 - 28086));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.V1 - 28086), c.A1);
                c.V1 = _p.ReadU32((uint)(c.A0 - 27928));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 - 27928), c.V1);
                c.A0 = 21;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = _p.ReadU8((uint)(c.S1 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _old8 = c.V1;
                uint _old9 = c.A1;
                c.V1 = (uint)(_old8 - _old9);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, _old8, _old9);
                _p.WriteU32((uint)(c.SP + 20), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                uint _old10 = c.V0;
                uint _old11 = c.V1;
                c.V0 = (uint)(_old10 - _old11);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _old10, _old11);
                uint _old12 = c.V0;
                // Worked example: byte 5, word 10 and halfword 4 give V1=6, then V0=5-6=-1, and
                // the shift makes 0xFFFFFF00 (-256).
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _old12);
                _p.WriteU32((uint)(c.SP + 20), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                _p.WriteU32((uint)(c.S1 + 92), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 92), c.V0);
                c.RA = 2148546936;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call is made with A0=21, A1 holding the halfword, and the shifted value
                // stored at SP+20 and S1+92.
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            // This restore matches func_80103764_stage2 and runs on both paths.
            c.RA = _p.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA);
            c.S2 = _p.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2);
            c.S1 = _p.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = _p.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            uint _old13 = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _old13);
            return;
        }
    }
}
