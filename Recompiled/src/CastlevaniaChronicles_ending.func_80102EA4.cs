/*
 * Runs one stretch of a MIPS routine against the shared CPU context and emulated memory. When V1
 * equals 0x12, it fills a record on the stack at SP+0x10 and calls GsSortFastSprite with A0
 * pointing at that record. On either path it then reloads the saved registers and releases a
 * 0x60-byte stack frame. Each register or memory change is also reported to PgxpCpu when CPU
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102EA4_ending(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x12;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Only V1 == 0x12 leads to the GsSortFastSprite call; any other value goes straight to the
        // epilogue.
        if (c.V1 != c.V0) {
          // A0 gets SP+0x10 on both paths, so it holds the same value whichever branch runs.
          uint _t0 = c.SP; c.A0 = c.SP + 0x10;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, c.A0, _t0); }
        } else {
          uint _t1 = c.SP; c.A0 = c.SP + 0x10;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, c.A0, _t1); }
          c.A1 = c.S5;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
          c.A2 = 0xD;
          if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
          c.V0 = 0x28;
          if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
          // Bytes 0x1e and 0x1f get 0 and 0x28; the 16-bit fields at 0x14 to 0x1a are filled
          // below.
          mem.WriteU8(c.SP + 0x1f, (byte)c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1f, c.V0); }
          uint _t2 = c.S2;
          // Example: S2 = 100 stores 92 at SP+0x14, and S3 = 50 stores 38 at SP+0x16; only the low
          // 16 bits of each result are kept.
          c.V0 = c.S2 - 0x8;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, -0x8, c.V0, _t2); }
          mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
          uint _t3 = c.S3;
          c.V0 = c.S3 - 0xC;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, -0xC, c.V0, _t3); }
          mem.WriteU16(c.SP + 0x16, (ushort)c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x16, c.V0); }
          c.V0 = 0x18;
          if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
          mem.WriteU8(c.SP + 0x1e, (byte)0);
          if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1e, 0); }
          mem.WriteU16(c.SP + 0x18, (ushort)c.S0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 0x18, c.S0); }
          mem.WriteU16(c.SP + 0x1a, (ushort)c.V0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1a, c.V0); }
          // RA is set before the call so the callee sees the return address.
          c.RA = 0x80102EE4;
          if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
          CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Epilogue
        c.RA = mem.ReadU32(c.SP + 0x5C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x5C, c.RA); }
        // RA was reloaded first, and the rest follow from the frame slots 0x58 down to 0x38,
        // undoing any register changes made above.
        c.FP = mem.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 0x58, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x54, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x50, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x4C, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x48, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x44, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x40, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x3C, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x38, c.S0); }
        // SP moves only after every load, because each load addresses the frame through the old
        // SP.
        uint _t240 = c.SP; c.SP = c.SP + 0x60;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x60, c.SP, _t240); }
    }
}
