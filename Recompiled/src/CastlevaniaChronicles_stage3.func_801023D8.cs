/*
 * Builds four 16-bit corner points of a rectangle 32 wide and 15 tall in the stack frame, plus two
 * bytes derived from the halfword at S0, then hands control to the code at 0x80102444. The base
 * point comes from the halfwords at SP+56 and SP+60, with S2 added to x. All values pass through
 * CpuContext registers, so the callee sees V0, A0, A1, V1 and the stack slots as left here. Each
 * memory access and arithmetic step is mirrored to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801023D8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory M = (PSMemory)m;
        c.V0 = M.ReadU16(c.SP + 56);
        // Each tracking call repeats the step just done, passing register numbers (2 V0, 3 V1, 4
        // A0, 5 A1, 18 S2) and the input and output values; byte stores invalidate the tracked
        // memory instead.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56, c.V0);
        }
        c.V1 = M.ReadU16(c.SP + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60, c.V1);
        }
        { uint __rt_in1 = c.V0; uint __rt_in2 = c.S2; c.V0 = __rt_in1 + __rt_in2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 18, c.V0, __rt_in1, __rt_in2);
        } }
        { uint __rt_in1 = c.V1; c.A0 = c.V1 + 25;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, (short)25, c.A0, __rt_in1);
        } }
        { uint __rt_in1 = c.V0; c.A1 = c.V0 + 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)32, c.A1, __rt_in1);
        } }
        { uint __rt_in1 = c.V1; c.V1 = c.V1 + 40;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)40, c.V1, __rt_in1);
        } }
        // Corners are stored in the order (x, y+25), (x+32, y+25), (x, y+40), (x+32, y+40), 8
        // bytes apart. Only the low 16 bits of each value are kept.
        M.WriteU16(c.SP + 24, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        M.WriteU16(c.SP + 26, (ushort)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.SP + 26, c.A0);
        }
        M.WriteU16(c.SP + 32, (ushort)c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.SP + 32, c.A1);
        }
        M.WriteU16(c.SP + 34, (ushort)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.SP + 34, c.A0);
        }
        M.WriteU16(c.SP + 40, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 40, c.V0);
        }
        M.WriteU16(c.SP + 42, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 42, c.V1);
        }
        M.WriteU16(c.SP + 48, (ushort)c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.SP + 48, c.A1);
        }
        M.WriteU16(c.SP + 50, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 50, c.V1);
        }
        c.V0 = M.ReadU16(c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0, c.V0);
        }
        { uint __rt_in1 = c.V0; c.V0 = c.V0 & 7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)7, c.V0, __rt_in1);
        } }
        { uint __rt_in1 = c.V0; c.V0 = c.V0 << 5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, __rt_in1);
        } }
        M.WriteU8(c.SP + 28, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 28, c.V0);
        }
        c.V0 = M.ReadU16(c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0, c.V0);
        }
        { uint __rt_in1 = c.V0; c.V0 = c.V0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __rt_in1);
        } }
        { uint __rt_in1 = c.V0; c.V0 = c.V0 & 224;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)224, c.V0, __rt_in1);
        } }
        { uint __rt_in1 = c.V0; c.V0 = c.V0 + 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16, c.V0, __rt_in1);
        } }
        M.WriteU8(c.SP + 29, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
        }
        // The halfword is read again so V0 holds it for the callee.
        c.V0 = M.ReadU16(c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0, c.V0);
        }
        // Execution continues at the target with the registers and stack slots set above, and the
        // method returns right after.
        Dispatcher.Call(c, m, 0x80102444);
        return;
    }
}
}
