/*
 * Stores V0, V1 and the constant 40 into the structure at S1, and fills a set of fixed globals
 * with constants, an address and copied values. It then clears two halfword fields in a run of
 * 36-byte records starting at A2, restores the saved registers and pops the stack. Every access is
 * also reported to PgxpCpu when Pgxp.CpuTracking is on, so the tracked values stay in step with
 * memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106D68_stage4(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
            PSMemory e = (PSMemory)m;
            e.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            // The base is reloaded before each global access because V0 and V1 carry data in
            // between; negative offsets such as -19256 select the individual globals.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU16(c.V0 - 19256, (ushort)(c.V1 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19256, c.V1);
            c.V0 = 40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S1 + 168, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 168, c.V1);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            e.WriteU32(c.S1 + 176, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            c.V0 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only the low byte of 9 is stored, and the tracker drops what it held for that
            // address instead of recording a register.
            e.WriteU8(c.V1 - 19008, (byte)(c.V0 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19008, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.V1 - 19184, (ushort)(c.V0 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19184, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp_0 = c.V0;
            // Subtracting 4040 from the second base forms an address value, which is stored as a
            // word, not read through.
            c.V0 = c.V0 - 4040;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4040, c.V0, tmp_0);
            e.WriteU32(c.V1 - 19188, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 19188, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            e.WriteU16(c.V0 - 19192, (ushort)(0 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19192, 0);
            c.V0 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.V1 - 19182, (ushort)(c.V0 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19182, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This halfword is copied unchanged to the global at offset -19238.
            c.V1 = e.ReadU16(c.V0 - 19140);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19140, c.V1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU16(c.V0 - 19238, (ushort)(c.V1 >> 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19238, c.V1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.V0 - 19076, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 19076, c.A1);
            // Each pass clears A2+16 and A2+20, then increments A3 and moves A2 to the next record
            // while A3 stays below 12. With A3 starting at 0 there are 12 passes, and a start of
            // 11 or more gives exactly one.
            do {
                Interrupts.Poll(c, m);
                e.WriteU16(c.A2 + 16, (ushort)(0 >> 0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 16, 0);
                e.WriteU16(c.A2 + 20, (ushort)(0 >> 0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 20, 0);
                uint tmp_3 = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, tmp_3);
                uint tmp_4 = c.A3;
                c.V0 = (uint)(((int)c.A3 < 12) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 12, c.V0, tmp_4);
                if (c.V0 != 0) {
                    uint tmp_7 = c.A2;
                    c.A2 = c.A2 + 36;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 36, c.A2, tmp_7);
                } else {
                    break;
                }
            } while (true);
            // A2 advances once more after the exit, ending one record past the last one cleared.
            uint tmp_8 = c.A2;
            c.A2 = c.A2 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 36, c.A2, tmp_8);
            // SP must point at a 32-byte frame holding RA, S2, S1 and S0 at offsets 28 to 16,
            // which are reloaded before SP rises by 32.
            c.RA = e.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint tmp_10 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_10);
            return;
        }
    }
    
}
