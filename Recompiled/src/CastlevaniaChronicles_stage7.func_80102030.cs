/*
 * Calls a routine from the main module, then reads a byte from a fixed global address. Unless that
 * byte is 10, it runs a chain of main-module and dispatched calls that mostly take S1 as their
 * first argument, and then increments a 32-bit global counter. Both paths end by calling
 * func_80012640 with S1, restoring RA, S1 and S0 from the stack, and popping a 32-byte frame.
 * Arguments and results pass between calls through the registers in c, and most register writes
 * are also reported to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void func_80102030_stage7(CpuContext c, IMemory m)
   {
      // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
      var e = (PSMemory)m;
      // RA is set before every call, so any callee that saves or inspects it sees a consistent
      // return address.
      c.RA = 2148540472;
      if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
      CastlevaniaChronicles_main.func_800181D4(c, m);
      c.V0 = 2147876864u;
      if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
      // ReadU8 zero-extends the byte, and because the value is not tracked, register 3 is
      // invalidated instead.
      c.V1 = e.ReadU8((uint)(c.V0 - 28026));
      if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
      c.V0 = 10;
      if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      // Only a byte other than 10 runs this block; a value of exactly 10 goes straight to the
      // shared tail.
      if (c.V1 != c.V0)
      {
         c.V0 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
         c.A0 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
         // A0 becomes 2147876864 - 22520 = 2147854344, and A1 is the word loaded just above it.
         c.A1 = e.ReadU32((uint)(c.V0 - 28048));
         if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.V0 - 28048), c.A1); }
         var tp = c.A0;
         c.A0 = (uint)(c.A0 - 22520);
         if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-22520, c.A0, tp); }
         c.RA = 2148540508;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         CastlevaniaChronicles_main.func_8001CC04(c, m);
         // S1 is never assigned here and comes from the caller; it is reused after each call, so
         // it must still hold its value when each call returns.
         c.A0 = c.S1;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
         c.A1 = unchecked((uint)(-1));
         if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
         c.RA = 2148540520;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         CastlevaniaChronicles_main.func_8001E0F0(c, m);
         // The address goes in S0 rather than a temporary because it has to outlast the first
         // dispatched call and be passed again as A1.
         c.S0 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
         var tp2 = c.S0;
         c.S0 = (uint)(c.S0 - 22456);
         if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)-22456, c.S0, tp2); }
         c.A0 = c.S0;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
         c.RA = 2148540536;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         // The target is looked up by address at run time.
         Dispatcher.Call(c, m, 2148587256);
         c.A0 = c.S1;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
         c.A1 = c.S0;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
         c.RA = 2148540548;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         Dispatcher.Call(c, m, 2148587516);
         c.RA = 2148540556;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         CastlevaniaChronicles_main.func_80017CE0(c, m);
         c.A0 = c.S1;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
         c.RA = 2148540564;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         CastlevaniaChronicles_main.func_80019854(c, m);
         c.V0 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
         c.A1 = e.ReadU32((uint)(c.V0 - 28032));
         if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.V0 - 28032), c.A1); }
         c.A0 = c.S1;
         if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
         c.RA = 2148540584;
         if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
         CastlevaniaChronicles_main.func_8001771C(c, m);
         c.V1 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
         // This is a read-increment-write on a global counter; the uint cast wraps 4294967295 to
         // 0.
         c.V0 = e.ReadU32((uint)(c.V1 - 27912));
         if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V1 - 27912), c.V0); }
         var tp3 = c.V0;
         c.V0 = (uint)(c.V0 + 1);
         if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, tp3); }
         e.WriteU32((uint)(c.V1 - 27912), c.V0);
         if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.V1 - 27912), c.V0); }
      }
      else
      {
         // V0 ends up different on each path when func_80012640 runs: this upper half here, and
         // the incremented counter on the other path.
         c.V0 = 2147876864u;
         if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
      }
      c.A0 = c.S1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
      c.RA = 2148540640;
      if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
      CastlevaniaChronicles_main.func_80012640(c, m);
      // SP must point at a frame holding S0, S1 and RA at offsets 16, 20 and 24, and it is moved
      // only after all three loads because they are relative to it.
      c.RA = e.ReadU32((uint)(c.SP + 24));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA); }
      c.S1 = e.ReadU32((uint)(c.SP + 20));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); }
      c.S0 = e.ReadU32((uint)(c.SP + 16));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); }
      var tp4 = c.SP;
      c.SP = (uint)(c.SP + 32);
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, tp4); }
   }
}
