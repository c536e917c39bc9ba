/*
 * Loads sixteen bytes from address V1 into T0 through T3, each word built from a left and a right
 * partial read, so V1 need not be word-aligned. It then stores T0 and the left part of T1 at A0
 * with the same pairing, and passes control to the code at 0x80106D68.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80106D3C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The left read at offset n+3 and the right read at offset n each merge into the
            // register's old value, so together they give bytes n to n+3; for example, V1+3 and
            // V1+0 give bytes V1 to V1+3.
            c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.V1 + 3));
            // With PGXP tracking on, register 8 (T0) drops its precision data because its value
            // was rebuilt from memory bytes.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, (uint)(c.V1 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, (uint)(c.V1 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, (uint)(c.V1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, (uint)(c.V1 + 11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, (uint)(c.V1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = mem.ReadWordLeft(c.T3, (uint)(c.V1 + 15));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, (uint)(c.V1 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            // The same left/right pairing writes T0 to A0 through A0+3, and each partial store
            // also drops PGXP data for that address.
            mem.WriteWordLeft((uint)(c.A0 + 3), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T0);
            mem.WriteWordRight((uint)(c.A0 + 0), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 0), c.T0);
            mem.WriteWordLeft((uint)(c.A0 + 7), c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7), c.T1);
            // Control goes to 0x80106D68 with the same context, so T1 to T3 keep the loaded values
            // there.
            Dispatcher.Call(c, m, 0x80106D68u);
        }
    }
}
