/*
 * Picks one entry from per-level lookup tables and returns a number built from it, working on
 * emulated MIPS registers in `c` and memory in `m`. The method first copies ten constant tables
 * from memory at 0x80100000 plus fixed offsets into its own 344-byte stack frame. It then reads a
 * flag word from the object at A0, a level halfword and two other globals near 0x80120000.
 * Depending on these, it either advances the level and reloads the globals from the tables, or
 * scans bits for a free slot, writes two table values out and returns a slot number in V0. Every
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// The caller passes the object pointer in A0, and the result comes back in V0. The result is 0
    /// on every early exit, and otherwise is the slot number computed at the end. S0 and RA are
    /// saved in the frame on entry and restored at L7 on every path, so callers see them unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106CF8(CpuContext c, IMemory m) {
        // Halfword and word access goes through the PSMemory methods, so the interface is cast to
        // PSMemory once here. This assumes every caller passes that type.
        PSMemory e = (PSMemory)m;
        // The old SP is kept only so PgxpCpu.Addi can record the source value of the stack
        // adjustment.
        uint p = c.SP;
        // A 344-byte frame holds the copied tables at SP+16 through SP+331, saved S0 at SP+336 and
        // saved RA at SP+340.
        c.SP = c.SP - 344u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-344)), c.SP, p); }
        // S0 is saved before it is reused as the result accumulator, and L7 reloads it from
        // SP+336.
        e.WriteU32(c.SP + 336u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 336u, c.S0); }
        // S0 starts at 0, and every exit that never reaches the slot computation returns this 0
        // through V0.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        uint s = c.SP;
        // A1 is the destination cursor for the first block copy, which starts at SP+112.
        c.A1 = c.SP + 112u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)112), c.A1, s); }
        // 2148532224 is 0x80100000, the base address of all the constant tables copied below.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint u = c.V0;
        c.V1 = c.V0 + 1832u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)1832), c.V1, u); }
        uint v = c.V1;
        c.A2 = c.V1 + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 3, (short)48, c.A2, v); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // RA is stored here, between the address setups, and is reloaded at L7 just before the
        // frame is released.
        e.WriteU32(c.SP + 340u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 340u, c.RA); }
        uint x = c.V0;
        c.T3 = c.V0 + 1736u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)1736), c.T3, x); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
        e.WriteU32(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 20u, c.T1); }
        e.WriteU32(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 24u, c.T2); }
        // The fourth word is loaded and stored separately, because only three of T0..T2 are used
        // per batch.
        c.T0 = e.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12u, c.T0); }
        e.WriteU32(c.SP + 28u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 28u, c.T0); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint y = c.V0;
        c.T3 = c.V0 + 1752u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)1752), c.T3, y); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 32u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 32u, c.T0); }
        e.WriteU32(c.SP + 36u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 36u, c.T1); }
        e.WriteU32(c.SP + 40u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 40u, c.T2); }
        c.T0 = e.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12u, c.T0); }
        e.WriteU32(c.SP + 44u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 44u, c.T0); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint @as = c.V0;
        c.T3 = c.V0 + 1768u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)1768), c.T3, @as); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 48u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 48u, c.T0); }
        e.WriteU32(c.SP + 52u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 52u, c.T1); }
        e.WriteU32(c.SP + 56u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 56u, c.T2); }
        c.T0 = e.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12u, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20u, c.T2); }
        e.WriteU32(c.SP + 60u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 60u, c.T0); }
        e.WriteU32(c.SP + 64u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 64u, c.T1); }
        e.WriteU32(c.SP + 68u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 68u, c.T2); }
        c.T0 = e.ReadU32(c.T3 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24u, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 28u, c.T1); }
        e.WriteU32(c.SP + 72u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 72u, c.T0); }
        e.WriteU32(c.SP + 76u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 76u, c.T1); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint by = c.V0;
        c.T3 = c.V0 + 1800u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)1800), c.T3, by); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 80u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 80u, c.T0); }
        e.WriteU32(c.SP + 84u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 84u, c.T1); }
        e.WriteU32(c.SP + 88u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 88u, c.T2); }
        c.T0 = e.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12u, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20u, c.T2); }
        e.WriteU32(c.SP + 92u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 92u, c.T0); }
        e.WriteU32(c.SP + 96u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 96u, c.T1); }
        e.WriteU32(c.SP + 100u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 100u, c.T2); }
        c.T0 = e.ReadU32(c.T3 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24u, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 28u, c.T1); }
        e.WriteU32(c.SP + 104u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 104u, c.T0); }
        e.WriteU32(c.SP + 108u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 108u, c.T1); }
        // Each pass copies 16 bytes from V1 to A1, so the 48-byte block at base+1832 takes exactly
        // three passes to fill SP+112..SP+159.
        while (true) {
 // Interrupts.Poll runs at the top of every loop pass, so pending interrupts are serviced during
 // long copies and scans.
 Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1, c.T0); }
            c.T1 = e.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 4u, c.T1); }
            c.T2 = e.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 8u, c.T2); }
            c.T3 = e.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 12u, c.T3); }
            e.WriteU32(c.A1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1, c.T0); }
            e.WriteU32(c.A1 + 4u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A1 + 4u, c.T1); }
            e.WriteU32(c.A1 + 8u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A1 + 8u, c.T2); }
            e.WriteU32(c.A1 + 12u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A1 + 12u, c.T3); }
            uint @do = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, @do); }
            // The test uses the advanced source pointer, so the loop stops right after the third
            // 16-byte chunk and A1 is not advanced on that pass.
            if (c.V1 == c.A2) {
                break;
            }
            uint id = c.A1;
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)16, c.A1, id); }
        }
        // A1 gets its final +16 after the loop ends. Nothing below reads this A1 value before A1
        // is reassigned.
        uint @if = c.A1;
        c.A1 = c.A1 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)16, c.A1, @if); }
        uint @in = c.SP;
        // The second 48-byte block, from base+1880, goes to SP+160..SP+207. Here V0 is the source
        // cursor, V1 is the destination and A1 holds the end.
        c.V1 = c.SP + 160u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)160), c.V1, @in); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint @is = c.V0;
        c.V0 = c.V0 + 1880u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1880), c.V0, @is); }
        uint on = c.V0;
        c.A1 = c.V0 + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)48, c.A1, on); }
        while (true) {
 Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = e.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4u, c.T1); }
            c.T2 = e.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8u, c.T2); }
            c.T3 = e.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12u, c.T3); }
            e.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            e.WriteU32(c.V1 + 4u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4u, c.T1); }
            e.WriteU32(c.V1 + 8u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8u, c.T2); }
            e.WriteU32(c.V1 + 12u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12u, c.T3); }
            uint @or = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, @or); }
            if (c.V0 == c.A1) {
                break;
            }
            uint @add = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, @add); }
        }
        uint @and = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, @and); }
        uint cpu = c.SP;
        c.V1 = c.SP + 208u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)208), c.V1, cpu); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint dzi = c.V0;
        c.V0 = c.V0 + 1928u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1928), c.V0, dzi); }
        uint dzj = c.V0;
        c.A1 = c.V0 + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)48, c.A1, dzj); }
        while (true) {
 Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = e.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4u, c.T1); }
            c.T2 = e.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8u, c.T2); }
            c.T3 = e.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12u, c.T3); }
            e.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            e.WriteU32(c.V1 + 4u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4u, c.T1); }
            e.WriteU32(c.V1 + 8u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8u, c.T2); }
            e.WriteU32(c.V1 + 12u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12u, c.T3); }
            uint dzk = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, dzk); }
            if (c.V0 == c.A1) {
                break;
            }
            uint dzl = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, dzl); }
        }
        uint dzm = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, dzm); }
        uint dzn = c.SP;
        c.V1 = c.SP + 256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)256), c.V1, dzn); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint dzo = c.V0;
        c.V0 = c.V0 + 1976u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1976), c.V0, dzo); }
        uint dzp = c.V0;
        c.A1 = c.V0 + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)48, c.A1, dzp); }
        while (true) {
 Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = e.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4u, c.T1); }
            c.T2 = e.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8u, c.T2); }
            c.T3 = e.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12u, c.T3); }
            e.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            e.WriteU32(c.V1 + 4u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4u, c.T1); }
            e.WriteU32(c.V1 + 8u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8u, c.T2); }
            e.WriteU32(c.V1 + 12u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12u, c.T3); }
            uint dzq = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, dzq); }
            if (c.V0 == c.A1) {
                break;
            }
            uint dzr = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, dzr); }
        }
        uint dzs = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, dzs); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint dzt = c.V0;
        c.T3 = c.V0 + 2024u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)2024), c.T3, dzt); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 304u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 304u, c.T0); }
        e.WriteU32(c.SP + 308u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 308u, c.T1); }
        e.WriteU32(c.SP + 312u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 312u, c.T2); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint dzu = c.V0;
        c.T3 = c.V0 + 2036u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)2036), c.T3, dzu); }
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = e.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4u, c.T1); }
        c.T2 = e.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8u, c.T2); }
        e.WriteU32(c.SP + 320u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 320u, c.T0); }
        e.WriteU32(c.SP + 324u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 324u, c.T1); }
        e.WriteU32(c.SP + 328u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 328u, c.T2); }
        // A0 is the object pointer passed in, and the word at offset 116 of that object is a flag
        // set that replaces A0 from here on.
        uint address1 = c.A0 + 116u;
        c.A0 = e.ReadU32(address1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, address1, c.A0); }
        uint dzv = c.A0;
        c.V0 = c.A0 & 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)32, c.V0, dzv); }
        if (c.V0 != 0u) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        } else {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The level halfword is read from 0x80120000-19526. It selects the table rows, and
            // values 1..4 are handled below.
            c.V1 = e.ReadU16(c.V0 - 19526u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19526u, c.V1); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                uint dzw = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, dzw); }
            } else {
                uint dzx = c.V1;
                c.V0 = c.V1 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, dzx); }
                uint dzy = c.V0;
                // This is an unsigned range check. (level-1) < 2 holds only for levels 1 and 2,
                // because level 0 wraps to 0xFFFFFFFF and fails it.
                c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, dzy); }
                if (c.V0 == 0u) {
                    uint dzz = c.A0;
                    c.V0 = c.A0 & 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)128, c.V0, dzz); }
                } else {
                    uint eaa = c.A0;
                    c.V0 = c.A0 & 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)128, c.V0, eaa); }
                    // For levels 1 and 2 only, a set flag 0x80 ends the call with a 0 result and
                    // no global changes.
                    if (c.V0 != 0u) {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        goto L7;
                    }
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                }
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.V0 = e.ReadU16(c.A1 - 19696u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 - 19696u, c.V0); }
                if (c.V0 != 0u) {
                    c.A0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                } else {
                    c.A0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    // The level is incremented and written back as a halfword before it is tested.
                    // For example, level 2 becomes 3 and is stored, and the method goes on to
                    // reload from row 3.
                    c.V0 = e.ReadU16(c.A0 - 19526u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 - 19526u, c.V0); }
                    c.V1 = 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    uint eab = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, eab); }
                    e.WriteU16(c.A0 - 19526u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 19526u, c.V0); }
                    uint eac = c.V0;
                    // The incremented value is masked to 16 bits to match the stored halfword.
                    // Reaching 4 ends the call with 0, with the new level left in memory and the
                    // other globals unchanged.
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, eac); }
                    if (c.V0 == c.V1) {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        goto L7;
                    }
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    // The level is reread from memory, so it is the freshly stored value. It is
                    // shifted left by 2 because each table row is one 4-byte word.
                    c.V1 = e.ReadU16(c.A0 - 19526u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 19526u, c.V1); }
                    uint ead = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, ead); }
                    uint eae = c.SP;
                    uint eaf = c.V1;
                    c.V0 = eae + eaf;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 3, c.V0, eae, eaf); }
                    // The low halfword of row `level` in the SP+16 table becomes the new value at
                    // -19696.
                    c.A0 = e.ReadU16(c.V0 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 16u, c.A0); }
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    uint eag = c.SP;
                    uint eah = c.V1;
                    c.V1 = eag + eah;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 3, c.V1, eag, eah); }
                    e.WriteU16(c.A1 - 19696u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 - 19696u, c.A0); }
                    // The low halfword of row `level` in the SP+32 table becomes the bit mask at
                    // -19500.
                    c.A0 = e.ReadU16(c.V1 + 32u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 32u, c.A0); }
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    e.WriteU16(c.V1 - 19500u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19500u, c.A0); }
                    // After the reload, the method returns 0 (S0 is still 0). The bit scan only
                    // runs on a later call, once -19696 is nonzero.
                    goto L7;
                }
                // RA is set to the return address before the call to func_80014754, and whatever
                // that call leaves in V0 seeds the bit scan.
                c.RA = 2148560836u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                uint address2 = c.V1 - 19500u;
                // V1 holds the bit mask at -19500, and only its bits 0..7 are examined.
                c.V1 = e.ReadU16(address2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address2, c.V1); }
                uint eai = c.V0;
                // The starting bit is V0 & 7. For example, a returned V0 of 11 starts the scan at
                // bit 3.
                c.A3 = c.V0 & 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 2, (ushort)7, c.A3, eai); }
                goto L1;
// L0 re-wraps the candidate bit with & 7, so a scan that passes bit 7 continues at bit 0.
L0:
                Interrupts.Poll(c, m);
                uint eaj = c.V0;
                c.A3 = c.V0 & 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 2, (ushort)7, c.A3, eaj); }
L1:
                uint eak = c.A3;
                uint eal = c.V1;
                // The arithmetic shift moves candidate bit A3 into position 0, and since A3 ≤ 7
                // the sign of the halfword never reaches the tested bit.
                c.V0 = (uint)((int)eal >> (int)(eak & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, (int)(eak & 31), c.V0, eal); }
                uint eam = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, eam); }
                // If the bit is clear, the scan tries A3+1. For mask 0x24 starting at 3, it tests
                // bit 3 (clear), then bit 4 (clear), then stops at bit 5. The loop only ends on a
                // set bit.
                if (c.V0 == 0u) {
                    uint ean = c.A3;
                    c.V0 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, (short)1, c.V0, ean); }
                    goto L0;
                }
                uint eao = c.A3;
                c.V0 = c.A3 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, (short)1, c.V0, eao); }
                c.A2 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                uint eap = c.A3;
                uint eaq = c.A1;
                // This builds the clear mask ~(1 << A3). The NOR with zero is a plain bitwise NOT,
                // so for bit 5 the result is 0xFFFFFFDF.
                c.V1 = eaq << (int)(eap & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, (int)(eap & 31), c.V1, eaq); }
                uint ear = 0u;
                uint eas = c.V1;
                c.V1 = ~(ear | eas);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 3, c.V1, ear, eas); }
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint address3 = c.V0 - 19500u;
                // The bit mask and the level are reread from memory at -19500 and -19526.
                c.V0 = e.ReadU16(address3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
                uint address4 = c.A0 - 19526u;
                c.A0 = e.ReadU16(address4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, address4, c.A0); }
                uint eat = c.V0;
                uint eau = c.V1;
                // The chosen bit is cleared. For example, 0x24 with bit 5 cleared becomes 0x04.
                // The result goes to -19540, and -19500 itself is left as it was.
                c.V0 = eat & eau;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, eat, eau); }
                if (c.A0 == c.A1) {
                    e.WriteU16(c.A2 - 19540u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 - 19540u, c.V0); }
                } else {
                    e.WriteU16(c.A2 - 19540u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 - 19540u, c.V0); }
                    uint eav = c.A0;
                    // The signed test splits levels below 2 (0 or negative) from levels of 2 and
                    // above.
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)2, c.V0, eav); }
                    if (c.V0 == 0u) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // For level 0, the output pair comes from the SP+48 and SP+80 tables, both
                        // indexed by bit×4.
                        if (c.A0 == 0u) {
                            c.V1 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            uint eaw = c.A3;
                            c.A0 = c.A3 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 2, c.A0, eaw); }
                            uint eax = c.SP;
                            uint eay = c.A0;
                            c.V0 = eax + eay;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, eax, eay); }
                            // The low halfword of entry A3 in the first table is written to
                            // -19538, and its partner is written to -19536 at L5.
                            c.V1 = e.ReadU16(c.V0 + 48u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 48u, c.V1); }
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            e.WriteU16(c.V0 - 19538u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19538u, c.V1); }
                            uint eaz = c.SP;
                            uint eba = c.A0;
                            c.V0 = eaz + eba;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, eaz, eba); }
                            c.V1 = e.ReadU16(c.V0 + 80u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 80u, c.V1); }
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            goto L5;
                        }
                        // A negative level selects no tables, so -19538 and -19536 are left
                        // unchanged and only the result is computed.
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        goto L6;
                    }
                    // V0 was preloaded with 2, so this tests for level 2, which uses the SP+208
                    // and SP+256 tables.
                    if (c.A0 == c.V0) {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        uint ebg = c.A3;
                        c.A0 = c.A3 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 2, c.A0, ebg); }
                        uint ebh = c.SP;
                        uint ebi = c.A0;
                        c.V0 = ebh + ebi;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebh, ebi); }
                        c.V1 = e.ReadU16(c.V0 + 208u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 208u, c.V1); }
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        e.WriteU16(c.V0 - 19538u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19538u, c.V1); }
                        uint ebj = c.SP;
                        uint ebk = c.A0;
                        c.V0 = ebj + ebk;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebj, ebk); }
                        c.V1 = e.ReadU16(c.V0 + 256u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 256u, c.V1); }
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        goto L5;
                    }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Level 3 uses the 12-byte SP+304 and SP+320 tables, with the same bit×4
                    // indexing.
                    if (c.A0 == c.V0) {
                        c.V1 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        uint ebl = c.A3;
                        c.A0 = c.A3 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 2, c.A0, ebl); }
                        uint ebm = c.SP;
                        uint ebn = c.A0;
                        c.V0 = ebm + ebn;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebm, ebn); }
                        c.V1 = e.ReadU16(c.V0 + 304u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 304u, c.V1); }
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        e.WriteU16(c.V0 - 19538u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19538u, c.V1); }
                        uint ebo = c.SP;
                        uint ebp = c.A0;
                        c.V0 = ebo + ebp;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebo, ebp); }
                        c.V1 = e.ReadU16(c.V0 + 320u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 320u, c.V1); }
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        goto L5;
                    }
                    // Levels above 3 write neither output halfword and go straight to the result
                    // computation.
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    goto L6;
                }
                // This is the level-1 path. The two values come from SP+112 and SP+160 at index
                // A3×4.
                uint ebb = c.A3;
                c.A0 = c.A3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 2, c.A0, ebb); }
                uint ebc = c.SP;
                uint ebd = c.A0;
                c.V0 = ebc + ebd;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebc, ebd); }
                c.V1 = e.ReadU16(c.V0 + 112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 112u, c.V1); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                e.WriteU16(c.V0 - 19538u, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19538u, c.V1); }
                uint ebe = c.SP;
                uint ebf = c.A0;
                c.V0 = ebe + ebf;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, ebe, ebf); }
                c.V1 = e.ReadU16(c.V0 + 160u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 160u, c.V1); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// L5 is shared by all four level paths. Each arrives with V1 holding the second table value, and
// that value goes to -19536.
L5:
                e.WriteU16(c.V0 - 19536u, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19536u, c.V1); }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
// L6 rereads the level to decide how many leading table words to add before the bit number.
L6:
                c.V0 = e.ReadU16(c.V1 - 19526u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 19526u, c.V0); }
                // At level 0 the result is simply bit+1. For example, a chosen bit 3 returns 4.
                if (c.V0 == 0u) {
                    uint ebq = c.A3;
                    c.S0 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 7, (short)1, c.S0, ebq); }
                } else {
                    if (c.V0 == 0u) {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    } else {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                        uint ebr = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, ebr); }
                        // The loop adds the first `level` words of the SP+16 table to S0. For
                        // level 2, S0 becomes word0 + word1 after two passes.
                        while (true) {
 Interrupts.Poll(c, m);
                            c.V0 = e.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                            uint ebs = c.V1;
                            c.V1 = c.V1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, ebs); }
                            uint ebt = c.S0;
                            uint ebu = c.V0;
                            c.S0 = ebt + ebu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, ebt, ebu); }
                            uint ebv = c.V1;
                            uint ebw = c.A1;
                            // The count compare is signed, and the loop body runs at least once
                            // because the level is nonzero here.
                            c.V0 = (uint)((int)ebv < (int)ebw ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, ebv, ebw); }
                            if (c.V0 == 0u) {
                                break;
                            }
                            uint ebx = c.A0;
                            c.A0 = c.A0 + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, ebx); }
                        }
                        // The final +4 on the pointer is not used afterwards.
                        uint eby = c.A0;
                        c.A0 = c.A0 + 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, eby); }
                    }
                    uint ebz = c.S0;
                    uint eca = c.A3;
                    // The bit number and 1 are added to the sum. For example, at level 2 with bit
                    // 5, the result is word0 + word1 + 5 + 1.
                    c.S0 = ebz + eca;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 7, c.S0, ebz, eca); }
                    uint ecb = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, ecb); }
                }
            }
            // The result is copied from S0 into V0 on every path that reaches here, including the
            // 0 results for flag 0x20 and level 4.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        }
L7:
        c.RA = e.ReadU32(c.SP + 340u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 340u, c.RA); }
        c.S0 = e.ReadU32(c.SP + 336u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 336u, c.S0); }
        uint ecc = c.SP;
        // Raising SP by 344 releases the frame exactly as it was allocated on entry, so the copied
        // tables go out of scope with it.
        c.SP = c.SP + 344u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)344), c.SP, ecc); }
    }
}
