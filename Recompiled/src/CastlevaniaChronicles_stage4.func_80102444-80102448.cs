/*
 * Draws up to two sprites from an 8-byte-per-entry table kept in the caller's stack frame, then
 * unwinds a 640-byte frame whose saved RA, S2, S1 and S0 sit at SP+624..636. Before the loop, the
 * byte at S0+3 is set to 2 if V0 is nonzero and to 0 otherwise. Each pass builds a sprite record
 * at SP+16 and hands it to GsSortFlipSprite with S2 and priority 15. The two methods share one
 * body: func_80102444 first loads V0 from the word at A0, while func_80102448 expects V0 already
 * loaded. The PgxpCpu calls mirror each step by MIPS register number (2 is V0, 16 is S0, 29 is SP)
 * whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Entry that loads V0 from the 32-bit word at A0; the rest matches func_80102448 step for
    /// step, so a change to one body must be copied to the other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102444_stage4(CpuContext c, IMemory m) {
        PSMemory psMem = (PSMemory)m;
        c.V0 = psMem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // V0 ends up as 2 on both paths, so only the byte stored at S0+3 depends on the loaded
        // word: 2 when it is nonzero, 0 when it is zero.
        if (c.V0 != 0u) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
        } else {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.S0 + 3u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
        }
        // S0 is reused as the loop counter, which is why the caller's S0 is restored from SP+624
        // at the end.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // A2 is the absolute table index, S1 plus the counter; with S1 = 3 the two passes use
        // indices 3 and 4.
        c.A2 = c.S1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        do {
            // Polling at the top of each pass lets pending emulated interrupts run during the
            // loop.
            Interrupts.Poll(c, m);
            // Entries are 8 bytes, so T0 = SP+136 + A2*8; with A2 = 3 this is SP+160.
            c.V0 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, c.A2);
            c.V1 = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 136, c.V1, c.SP);
            c.T0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, c.V1, c.V0);
            c.V0 = psMem.ReadU16(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4u, c.V0);
            // A zero halfword at entry offset 4 skips the draw for that entry, but the counter
            // still advances, so at most two sprites are drawn.
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            } else {
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                c.V0 = psMem.ReadU16(c.T0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 6u, c.V0);
                c.V1 = psMem.ReadU16(c.SP + 616u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 616u, c.V1);
                uint preShift = c.V0;
                // The halfword at entry offset 6 shifted left by 23 becomes the 32-bit word at
                // SP+16, the first field of the record passed in A0.
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, preShift);
                psMem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                // The bytes for SP+30 and SP+31 come from two further per-index byte tables at
                // SP+56 and SP+96, indexed by A2 directly rather than by A2*8.
                c.V0 = c.SP + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, c.SP, c.A2);
                c.V0 = psMem.ReadU8(c.V0 + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                psMem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = c.SP + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, c.SP, c.A2);
                c.V0 = psMem.ReadU8(c.V0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A2 is overwritten with the third argument 15 only after its last use as an
                // index, so this ordering must be kept; the loop recomputes A2 from S1 and S0 for
                // the next pass.
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                psMem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = psMem.ReadU16(c.SP + 620u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 620u, c.V0);
                c.A3 = psMem.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T0, c.A3);
                // The halfword at SP+20 is the base at SP+616 plus the entry's offset-0 halfword,
                // and the one at SP+22 is the base at SP+620 minus 8; both are truncated to 16
                // bits when stored.
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                c.V1 = c.V1 + c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, c.V1 - c.A3, c.A3);
                psMem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                psMem.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                c.V1 = psMem.ReadU16(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 4u, c.V1);
                // Offset 4 of the entry, already known to be nonzero, becomes the halfword at
                // SP+24, and SP+26 is fixed at 16.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                psMem.WriteU16(c.SP + 24u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                // RA is set to the emulated return address as a MIPS jal would, so code that reads
                // RA sees the expected value.
                c.RA = 0x801024E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0 = SP+16, A1 = S2 and A2 = 15; the record fills SP+16..31 to match
                // the library's sprite layout, with the word at +0, x at +4, y at +6, w at +8, h
                // at +10 and the two bytes at +14 and +15.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
            // The signed test against 2 ends the loop after counter values 0 and 1, leaving S0 =
            // 2.
            c.V0 = (int)c.S0 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, c.S0);
            if (c.V0 == 0u) break;
            c.A2 = c.S1 + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        } while (true);
        // A2 is set to S1 + 2 once more after the loop, matching the register state the emulated
        // code leaves behind.
        c.A2 = c.S1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        // Restores RA and S2..S0 from the top of the 640-byte frame; these slots must already hold
        // the caller's values before either entry runs.
        c.RA = psMem.ReadU32(c.SP + 636u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 636u, c.RA);
        c.S2 = psMem.ReadU32(c.SP + 632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 632u, c.S2);
        c.S1 = psMem.ReadU32(c.SP + 628u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 628u, c.S1);
        c.S0 = psMem.ReadU32(c.SP + 624u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 624u, c.S0);
        // Popping 640 bytes releases the frame that holds the tables at SP+56, SP+96 and SP+136
        // and the base values at SP+616 and SP+620.
        c.SP = c.SP + 640u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 640, c.SP, c.SP - 640);
    }

    /// <summary>
    /// Entry for callers that have already loaded V0; it runs the same store, two-pass draw loop
    /// and frame restore as func_80102444 without reading A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102448_stage4(CpuContext c, IMemory m) {
        PSMemory psMem = (PSMemory)m;
        // As in the other entry, only the byte stored at S0+3 depends on V0, and V0 leaves this
        // branch as 2.
        if (c.V0 != 0u) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
        } else {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.S0 + 3u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
        }
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.A2 = c.S1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        // Same two-pass loop: counter S0 runs 0 then 1, the entry address is SP+136 + (S1+S0)*8,
        // and entries with a zero halfword at offset 4 draw nothing.
        do {
            Interrupts.Poll(c, m);
            c.V0 = c.A2 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, c.A2);
            c.V1 = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 136, c.V1, c.SP);
            c.T0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, c.V1, c.V0);
            c.V0 = psMem.ReadU16(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 4u, c.V0);
            if (c.V0 == 0u) {
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            } else {
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                c.V0 = psMem.ReadU16(c.T0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 6u, c.V0);
                c.V1 = psMem.ReadU16(c.SP + 616u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 616u, c.V1);
                uint preShift = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, preShift);
                psMem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = c.SP + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, c.SP, c.A2);
                c.V0 = psMem.ReadU8(c.V0 + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                psMem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = c.SP + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, c.V0, c.SP, c.A2);
                c.V0 = psMem.ReadU8(c.V0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                psMem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = psMem.ReadU16(c.SP + 620u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 620u, c.V0);
                c.A3 = psMem.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T0, c.A3);
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                c.V1 = c.V1 + c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, c.V1 - c.A3, c.A3);
                psMem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                psMem.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                c.V1 = psMem.ReadU16(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 4u, c.V1);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                psMem.WriteU16(c.SP + 24u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                c.RA = 0x801024E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // S2 and the record at SP+16 are passed unchanged from the other entry, so both
                // entries draw identically.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
            c.V0 = (int)c.S0 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, c.S0);
            if (c.V0 == 0u) break;
            c.A2 = c.S1 + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        } while (true);
        // After this the registers are restored from the frame, so the S0, S1 and S2 values used
        // in the loop are not kept.
        c.A2 = c.S1 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, c.A2, c.S1, c.S0);
        c.RA = psMem.ReadU32(c.SP + 636u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 636u, c.RA);
        c.S2 = psMem.ReadU32(c.SP + 632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 632u, c.S2);
        c.S1 = psMem.ReadU32(c.SP + 628u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 628u, c.S1);
        c.S0 = psMem.ReadU32(c.SP + 624u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 624u, c.S0);
        // Once SP moves back by 640, the sprite record and the tables in the frame are no longer
        // valid.
        c.SP = c.SP + 640u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 640, c.SP, c.SP - 640);
    }
}
