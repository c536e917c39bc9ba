/*
 * Adds S0 to the 16-bit counter at S3+0x54 and writes the sum back. When the stored 16-bit value
 * comes out as exactly 0x100, it calls func_80029720 with S3 as its argument. It then reloads RA
 * and S0–S4 from the stack frame and releases 0x58 bytes of stack.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101840_stage2(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 0x00000100;
        // Each Pgxp.CpuTracking block reports the same operation and register numbers to PgxpCpu,
        // so the tracked values stay in step with the real registers.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        c.V0 = mem.ReadU16(c.S3 + 0x54);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S3 + 0x54, c.V0);
        }
        uint p = c.V0;
        uint s = c.S0;
        c.V0 = p + s;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 16, c.V0, p, s);
        }
        mem.WriteU16(c.S3 + 0x54, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S3 + 0x54, c.V0);
        }
        uint u = c.V0;
        // The match uses only the low 16 bits, as written. Example: counter 0xF0 plus S0 0x10
        // gives 0x100 and triggers the call, and so does 0xFFF0 plus 0x110.
        c.V0 &= 0xFFFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, u);
        }
        if (c.V0 == c.V1) {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.RA = 0x800297E8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        // RA and S0–S4 are restored from SP+0x40..0x54 before SP moves.
        c.RA = mem.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x54, c.RA);
        }
        c.S4 = mem.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 0x50, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 0x4C, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
        }
        uint v = c.SP;
        c.SP += 0x58;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)0x58, c.SP, v);
        }
    }
}
