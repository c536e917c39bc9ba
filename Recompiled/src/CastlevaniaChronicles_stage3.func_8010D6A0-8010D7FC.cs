/*
 * Steps a countdown and a byte-table index kept in the structure at S1 and, in one branch, resets
 * the structure at S0 and positions it from S1. func_8010D6A0_stage3 runs the whole path, while
 * func_8010D6F8_stage3 and func_8010D7FC_stage3 enter it partway and expect registers already set
 * as the earlier steps leave them. Each path ends by restoring RA, S1 and S0 and popping a
 * 0x38-byte stack frame. When CpuTracking is on, each register or memory change is echoed to the
 * PGXP tracker so its shadow state matches.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Memory.PSMemory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Expects V0 as a flag (zero skips the S0 reset), S0 and S1 as structure pointers, and SP at a
    /// frame whose offset 0x10 holds the byte table. Bytes 1, 4 and 3 of S1 are cleared on both
    /// branches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D6A0_stage3(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        e.WriteU8(c.S1 + 0x00000001, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000001, 0); }
        e.WriteU8(c.S1 + 0x00000004, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000004, 0); }
        if (c.V0 == 0u) {
            e.WriteU8(c.S1 + 0x00000003, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000003, 0); }
        } else {
            e.WriteU8(c.S1 + 0x00000003, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000003, 0); }
            // 255 goes into V0 so its low byte can be stored at S0+0xA; register 2 in the tracker
            // calls is V0.
            c.V0 = 255u; if (CpuTracking) { Const(2, c.V0); }
            e.WriteU32(c.S1 + 0x00000078, 0u); if (CpuTracking) { Sw(0, c.S1 + 0x00000078, 0u); }
            e.WriteU8(c.S0 + 0x00000001, 0x00); if (CpuTracking) { InvalidateMem(c.S0 + 0x00000001, 0); }
            e.WriteU8(c.S0 + 0x00000004, 0x00); if (CpuTracking) { InvalidateMem(c.S0 + 0x00000004, 0); }
            e.WriteU8(c.S0 + 0x00000003, 0x00); if (CpuTracking) { InvalidateMem(c.S0 + 0x00000003, 0); }
            e.WriteU8(c.S0 + 0x0000000A, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 0x0000000A, c.V0); }
            c.V0 = e.ReadU32(c.S1 + 0x00000078); if (CpuTracking) { Lw(2, c.S1 + 0x00000078, c.V0); }
            // The copy below runs only when the word at S1+0x78 and the byte at S0+2 are both
            // nonzero.
            if (c.V0 != 0u) {
                c.V0 = e.ReadU8(c.S0 + 0x00000002); if (CpuTracking) { Invalidate(2); }
                if (c.V0 != 0u) {
                    c.V0 = e.ReadU8(c.S1 + 0x00000006); if (CpuTracking) { Invalidate(2); }
                    e.WriteU8(c.S0 + 0x00000006, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 0x00000006, c.V0); }
                    c.V0 = e.ReadU32(c.S1 + 0x00000058); if (CpuTracking) { Lw(2, c.S1 + 0x00000058, c.V0); }
                    // S0+0x58 gets S1's word minus 0x100, e.g. 0x5000 becomes 0x4F00. The uint
                    // subtraction wraps, so 0x80 becomes 0xFFFFFF80.
                    uint prevX = c.V0; c.V0 = c.V0 - 0x00000100; if (CpuTracking) { Addi(2, 2, -256, c.V0, prevX); }
                    e.WriteU32(c.S0 + 0x00000058, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x00000058, c.V0); }
                    c.V0 = e.ReadU32(c.S1 + 0x0000005C); if (CpuTracking) { Lw(2, c.S1 + 0x0000005C, c.V0); }
                    // S0+0x5C gets S1's word plus 0x1800, e.g. 0x2000 becomes 0x3800.
                    uint prevY = c.V0; c.V0 = c.V0 + 0x00001800; if (CpuTracking) { Addi(2, 2, 6144, c.V0, prevY); }
                    e.WriteU32(c.S0 + 0x0000005C, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x0000005C, c.V0); }
                }
            }
        }
        // The word at S1+0x74 is a countdown: each call decrements it, and only when it reaches
        // zero does the index advance, after which it restarts at 8.
        c.V0 = e.ReadU32(c.S1 + 0x00000074); if (CpuTracking) { Lw(2, c.S1 + 0x00000074, c.V0); }
        uint prevCount = c.V0; c.V0 = c.V0 - 0x00000001; if (CpuTracking) { Addi(2, 2, -1, c.V0, prevCount); }
        if (c.V0 != 0u) {
            e.WriteU32(c.S1 + 0x00000074, c.V0); if (CpuTracking) { Sw(2, c.S1 + 0x00000074, c.V0); }
        } else {
            // Zero is stored here and replaced by 8 a few lines later; the tracker sees both
            // stores in order.
            e.WriteU32(c.S1 + 0x00000074, c.V0); if (CpuTracking) { Sw(2, c.S1 + 0x00000074, c.V0); }
            c.V1 = 8u; if (CpuTracking) { Const(3, c.V1); }
            c.V0 = e.ReadU8(c.S1 + 0x00000008); if (CpuTracking) { Invalidate(2); }
            // A0 points at the byte table at SP+0x10; the same base is used for both table reads
            // below.
            c.A0 = c.SP + 0x00000010; if (CpuTracking) { Addi(4, 29, 16, c.A0, c.SP); }
            e.WriteU32(c.S1 + 0x00000074, c.V1); if (CpuTracking) { Sw(3, c.S1 + 0x00000074, c.V1); }
            // The index byte at S1+8 is advanced and stored before the end check. The mask keeps
            // the offset in 0..255, matching the stored byte, so an index of 255 advances to 0 in
            // both places.
            uint prevIndex = c.V0; c.V0 = c.V0 + 0x00000001; if (CpuTracking) { Addi(2, 2, 1, c.V0, prevIndex); }
            e.WriteU8(c.S1 + 0x00000008, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000008, c.V0); }
            uint unmasked = c.V0; c.V0 = c.V0 & 0x000000FF; if (CpuTracking) { Andi(2, 2, 255, c.V0, unmasked); }
            uint tableBase = c.A0; uint tableOffset = c.V0; c.V0 = tableBase + tableOffset; if (CpuTracking) { Add(2, 4, 2, c.V0, tableBase, tableOffset); }
            c.V1 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(3); }
            c.V0 = 255u; if (CpuTracking) { Const(2, c.V0); }
            // A table byte of 255 rewinds the index to 0. Example: index 2 becomes 3; if table[3]
            // is 255, the index is reset and S1+9 receives table[0].
            if (c.V1 == c.V0) {
                e.WriteU8(c.S1 + 0x00000008, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000008, 0); }
            }
            // The index is re-read from memory rather than taken from V0, so a rewound value is
            // the one used to fetch the entry.
            c.V0 = e.ReadU8(c.S1 + 0x00000008); if (CpuTracking) { Invalidate(2); }
            uint entryBase = c.A0; uint entryOffset = c.V0; c.V0 = entryBase + entryOffset; if (CpuTracking) { Add(2, 4, 2, c.V0, entryBase, entryOffset); }
            c.V0 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(2); }
            e.WriteU8(c.S1 + 0x00000009, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000009, c.V0); }
        }
        // RA, S1 and S0 are reloaded from frame offsets 0x30, 0x2C and 0x28, and SP rises by 0x38
        // (56) bytes, so S0 and S1 hold the caller's values after this.
        c.RA = e.ReadU32(c.SP + 0x00000030); if (CpuTracking) { Lw(31, c.SP + 0x00000030, c.RA); }
        c.S1 = e.ReadU32(c.SP + 0x0000002C); if (CpuTracking) { Lw(17, c.SP + 0x0000002C, c.S1); }
        c.S0 = e.ReadU32(c.SP + 0x00000028); if (CpuTracking) { Lw(16, c.SP + 0x00000028, c.S0); }
        uint prevSp = c.SP; c.SP = c.SP + 0x00000038; if (CpuTracking) { Addi(29, 29, 56, c.SP, prevSp); }
    }

    /// <summary>
    /// Enters at the S0 positioning step: V0 must already hold the word read from S1+0x58, with S0,
    /// S1 and SP set as in func_8010D6A0_stage3. The remaining steps and the epilogue match that
    /// method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D6F8_stage3(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint prevX = c.V0; c.V0 = c.V0 - 0x00000100; if (CpuTracking) { Addi(2, 2, -256, c.V0, prevX); }
        e.WriteU32(c.S0 + 0x00000058, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x00000058, c.V0); }
        c.V0 = e.ReadU32(c.S1 + 0x0000005C); if (CpuTracking) { Lw(2, c.S1 + 0x0000005C, c.V0); }
        uint prevY = c.V0; c.V0 = c.V0 + 0x00001800; if (CpuTracking) { Addi(2, 2, 6144, c.V0, prevY); }
        e.WriteU32(c.S0 + 0x0000005C, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x0000005C, c.V0); }
        // With no flag check here, the countdown always runs after positioning; a counter of 1
        // reaches zero and triggers a table step.
        c.V0 = e.ReadU32(c.S1 + 0x00000074); if (CpuTracking) { Lw(2, c.S1 + 0x00000074, c.V0); }
        uint prevCount = c.V0; c.V0 = c.V0 - 0x00000001; if (CpuTracking) { Addi(2, 2, -1, c.V0, prevCount); }
        if (c.V0 != 0u) {
            e.WriteU32(c.S1 + 0x00000074, c.V0); if (CpuTracking) { Sw(2, c.S1 + 0x00000074, c.V0); }
        } else {
            e.WriteU32(c.S1 + 0x00000074, c.V0); if (CpuTracking) { Sw(2, c.S1 + 0x00000074, c.V0); }
            c.V1 = 8u; if (CpuTracking) { Const(3, c.V1); }
            c.V0 = e.ReadU8(c.S1 + 0x00000008); if (CpuTracking) { Invalidate(2); }
            c.A0 = c.SP + 0x00000010; if (CpuTracking) { Addi(4, 29, 16, c.A0, c.SP); }
            e.WriteU32(c.S1 + 0x00000074, c.V1); if (CpuTracking) { Sw(3, c.S1 + 0x00000074, c.V1); }
            uint prevIndex = c.V0; c.V0 = c.V0 + 0x00000001; if (CpuTracking) { Addi(2, 2, 1, c.V0, prevIndex); }
            e.WriteU8(c.S1 + 0x00000008, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000008, c.V0); }
            uint unmasked = c.V0; c.V0 = c.V0 & 0x000000FF; if (CpuTracking) { Andi(2, 2, 255, c.V0, unmasked); }
            uint tableBase = c.A0; uint tableOffset = c.V0; c.V0 = tableBase + tableOffset; if (CpuTracking) { Add(2, 4, 2, c.V0, tableBase, tableOffset); }
            c.V1 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(3); }
            c.V0 = 255u; if (CpuTracking) { Const(2, c.V0); }
            if (c.V1 == c.V0) {
                e.WriteU8(c.S1 + 0x00000008, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000008, 0); }
            }
            c.V0 = e.ReadU8(c.S1 + 0x00000008); if (CpuTracking) { Invalidate(2); }
            uint entryBase = c.A0; uint entryOffset = c.V0; c.V0 = entryBase + entryOffset; if (CpuTracking) { Add(2, 4, 2, c.V0, entryBase, entryOffset); }
            c.V0 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(2); }
            e.WriteU8(c.S1 + 0x00000009, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000009, c.V0); }
        }
        c.RA = e.ReadU32(c.SP + 0x00000030); if (CpuTracking) { Lw(31, c.SP + 0x00000030, c.RA); }
        c.S1 = e.ReadU32(c.SP + 0x0000002C); if (CpuTracking) { Lw(17, c.SP + 0x0000002C, c.S1); }
        c.S0 = e.ReadU32(c.SP + 0x00000028); if (CpuTracking) { Lw(16, c.SP + 0x00000028, c.S0); }
        uint prevSp = c.SP; c.SP = c.SP + 0x00000038; if (CpuTracking) { Addi(29, 29, 56, c.SP, prevSp); }
    }

    /// <summary>
    /// Enters at the end check: V0 must hold the address of the newly indexed table byte and A0 the
    /// table base at SP+0x10. It applies the same rewind on 255, stores the selected entry into
    /// S1+9, and pops the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D7FC_stage3(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // Loaded into V1 so V0 can hold the 255 constant for the comparison.
        c.V1 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(3); }
        c.V0 = 255u; if (CpuTracking) { Const(2, c.V0); }
        if (c.V1 == c.V0) {
            e.WriteU8(c.S1 + 0x00000008, 0x00); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000008, 0); }
        }
        c.V0 = e.ReadU8(c.S1 + 0x00000008); if (CpuTracking) { Invalidate(2); }
        uint entryBase = c.A0; uint entryOffset = c.V0; c.V0 = entryBase + entryOffset; if (CpuTracking) { Add(2, 4, 2, c.V0, entryBase, entryOffset); }
        c.V0 = e.ReadU8(c.V0); if (CpuTracking) { Invalidate(2); }
        e.WriteU8(c.S1 + 0x00000009, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S1 + 0x00000009, c.V0); }
        c.RA = e.ReadU32(c.SP + 0x00000030); if (CpuTracking) { Lw(31, c.SP + 0x00000030, c.RA); }
        c.S1 = e.ReadU32(c.SP + 0x0000002C); if (CpuTracking) { Lw(17, c.SP + 0x0000002C, c.S1); }
        c.S0 = e.ReadU32(c.SP + 0x00000028); if (CpuTracking) { Lw(16, c.SP + 0x00000028, c.S0); }
        uint prevSp = c.SP; c.SP = c.SP + 0x00000038; if (CpuTracking) { Addi(29, 29, 56, c.SP, prevSp); }
    }
}
