/*
 * Doubles V0 and adds it to the stack pointer plus 16, leaving the resulting address in A3. PGXP
 * is told of each register change when tracking is on. Control then passes through the dispatcher
 * to 0x801022F0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        // func_801022E4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801022E4(CpuContext c, IMemory m) {
            // [801022E4] sll v0, v0, 0x1
            {
                uint _old = c.V0;
                // V0 is doubled in place, so the add below sees the doubled value; for example, 3
                // becomes 6.
                c.V0 = (c.V0 << 1);
                // The pre-instruction value is kept only for PGXP.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 1, c.V0, _old);
                }
            }
            // [801022E8] addiu a3, sp, 0x10
            {
                uint _old = c.SP;
                c.A3 = (uint)((c.SP + 16));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 16, c.A3, _old);
                }
            }
            // [801022EC] addu a3, a3, v0
            {
                uint _old = c.A3;
                // With SP = 0x1000 and original V0 = 3, A3 = 0x1010 + 6 = 0x1016.
                c.A3 = (uint)((c.A3 + c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(7, 7, 2, c.A3, _old, c.V0);
                }
            }
            // Execution continues at the next instruction address.
            Dispatcher.Call(c, m, 0x801022F0);
        }
    }
}
