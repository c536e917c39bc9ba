/*
 * Fills most of a record at the address in V1, from offset 0x00 to 0x1D, using values from
 * registers and constants, then advances S1, A2 and A0 and passes control to the code at
 * 0x8010A94C. Memory goes through m cast to PSMemory. When Pgxp tracking is on, each load and
 * store is mirrored to the Pgxp CPU tracker. V0 and the advanced registers are left for the
 * continuation to use.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A900(CpuContext c, IMemory m) {
  var psMemory = (PSMemory)m;
  var t0 = 0u;
  var t1 = 0u;

  c.V0 = psMemory.ReadU32(c.A3 - 0x4880u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 0x4880u, c.V0);
  psMemory.WriteU32(c.V1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
  // V0 is not read again here, so this word reaches the continuation only through the register.
  c.V0 = psMemory.ReadU32(c.T4 + 0X4u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 0X4u, c.V0);
  t0 = c.S1;
  c.S1 = unchecked(c.S1 + 0x1u);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0X1), c.S1, t0);
  // Only the low 16 bits of A2 are stored, and this happens before the increment. For example, A2
  // = 0x100 stores 0x0100, and A2 then becomes 0x300.
  psMemory.WriteU16(c.V1 + 0X12u, (ushort)(c.A2));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 0X12u, c.A2);
  t1 = c.A2;
  c.A2 = unchecked(c.A2 + 0x200u);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0X200), c.A2, t1);
  psMemory.WriteU16(c.V1 + 0X16u, (ushort)(c.A0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 0X16u, c.A0);
  t1 = c.A0;
  c.A0 = unchecked(c.A0 + 0xC00u);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0XC00), c.A0, t1);
  psMemory.WriteU32(c.V1 + 0X8u, (uint)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0X8u, 0u);
  psMemory.WriteU32(c.V1 + 0Xcu, (uint)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0Xcu, 0u);
  psMemory.WriteU16(c.V1 + 0X10u, (ushort)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0X10u, 0u);
  psMemory.WriteU16(c.V1 + 0X14u, (ushort)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 0X14u, 0u);
  // Byte stores keep the low 8 bits of each register. For these bytes Pgxp only invalidates the
  // address and does not track a value.
  psMemory.WriteU8(c.V1 + 0X18u, (byte)(c.T3));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X18u, c.T3);
  psMemory.WriteU8(c.V1 + 0X19u, (byte)(c.T2));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X19u, c.T2);
  psMemory.WriteU8(c.V1 + 0X1Au, (byte)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X1Au, 0u);
  psMemory.WriteU8(c.V1 + 0X1Bu, (byte)(c.T1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X1Bu, c.T1);
  psMemory.WriteU8(c.V1 + 0X1Cu, (byte)(c.T0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X1Cu, c.T0);
  psMemory.WriteU8(c.V1 + 0X1Du, (byte)(0x0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0X1Du, 0u);
  // The call comes last, so every field has been written before the continuation runs.
  Dispatcher.Call(c, m, 0x8010A94Cu);
}
    }
}
