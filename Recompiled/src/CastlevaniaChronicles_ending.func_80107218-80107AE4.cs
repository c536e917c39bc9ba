/*
 * Two recompiled MIPS routines run against a shared CPU context and emulated memory, and each
 * register or memory step is mirrored into PgxpCpu when CpuTracking is on. The first is the tail
 * of a routine. It raises a word counter at 0x80100000 + 31540, raises the byte beside it once
 * that counter passes 640, and raises another word counter. It then restores RA and S0–S5 and pops
 * its 48-byte stack frame. The second loads a sign-extended byte into S0 and hands control to the
 * dispatcher.
 */
using System;
using System.Runtime.CompilerServices;
using RuntimeContext = RecompOne.Runtime.Context.CpuContext;
using RuntimeDispatch = RecompOne.Runtime.Dispatch.Dispatcher;
using RuntimeMemory = RecompOne.Runtime.Memory.IMemory;
using PS = RecompOne.Runtime.Memory.PSMemory;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Expects V0 and S0 to hold base addresses and SP to point at the frame that this routine
    /// tears down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107218_ending(RuntimeContext c, RuntimeMemory m) { unchecked { var mem = (PS)m;
    var address = c.V0 - 28048u;
    c.V0 = mem.ReadU32(address);
    if (CpuTracking) PgxpCpu.Lw(2, address, c.V0);
    // Only bit 0x40 of the loaded word decides whether 512 is stored; V0 becomes 512 on both
    // paths, so the mask result is not kept.
    var controller2 = c.V0; c.V0 = c.V0 & 64u;
    if (CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, controller2);
    if (c.V0 == 0) {
    c.V0 = 512u;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
    c.V0 = 512u;
    if (CpuTracking) PgxpCpu.Const(2, c.V0);
    // This store goes through S0, so it lands on the counter read below only when S0 equals
    // 0x80100000.
    mem.WriteU32(c.S0 + 31540u, c.V0);
    if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 31540u, c.V0);
    }
    c.V1 = 2148532224u;
    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = mem.ReadU32(c.V1 + 31540u);
    if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 31540u, c.V0);
    var controller3 = c.V0; c.V0 = c.V0 + 1u;
    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, controller3);
    mem.WriteU32(c.V1 + 31540u, c.V0);
    if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 31540u, c.V0);
    // The compare is signed on the incremented count: a count read as 639 becomes 640 and skips
    // the byte increment, while 640 becomes 641 and takes it.
    var controller4 = c.V0; c.V0 = (uint)((int)c.V0 < 641 ? 1 : 0);
    if (CpuTracking) PgxpCpu.Slti(2, 2, 641, c.V0, controller4);
    if (c.V0 != 0) {
    c.V1 = 2147876864u;
    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
    } else {
    c.V1 = 2147876864u;
    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = 2148532224u;
    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = mem.ReadU8(c.V1 + 31536u);
    if (CpuTracking) PgxpCpu.Invalidate(2);
    var controller5 = c.V0; c.V0 = c.V0 + 1u;
    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, controller5);
    // The byte store truncates, so a byte of 255 wraps to 0.
    mem.WriteU8(c.V1 + 31536u, (byte)c.V0);
    if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 31536u, c.V0);
    c.V1 = 2147876864u;
    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
    }
    // V1 holds 0x80060000 on both paths; this word is loaded before the saved registers are
    // restored and incremented after.
    c.V0 = mem.ReadU32(c.V1 - 27912u);
    if (CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
    // Restore RA, then S5 down to S0, from frame slots SP+40 through SP+16.
    c.RA = mem.ReadU32(c.SP + 40u);
    if (CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
    c.S5 = mem.ReadU32(c.SP + 36u);
    if (CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
    c.S4 = mem.ReadU32(c.SP + 32u);
    if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
    c.S3 = mem.ReadU32(c.SP + 28u);
    if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
    c.S2 = mem.ReadU32(c.SP + 24u);
    if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    var controller1 = c.V0; c.V0 = c.V0 + 1u;
    if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, controller1);
    mem.WriteU32(c.V1 - 27912u, c.V0);
    if (CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
    // Popping the frame must follow every SP-relative restore above.
    var controller6 = c.SP; c.SP = c.SP + 48u;
    if (CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, controller6);
    } }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107AE4(RuntimeContext c, RuntimeMemory m) { unchecked { var mem = (PS)m;
    // The byte is sign-extended, so 0x80 puts 0xFFFFFF80 in S0.
    c.S0 = (uint)(sbyte)mem.ReadU8(30624u);
    if (CpuTracking) PgxpCpu.Invalidate(16);
    // Control leaves through the dispatcher with target 0 and the new S0 in the context.
    RuntimeDispatch.Call(c, m, 0u);
    } }
}
