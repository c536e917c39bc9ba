/*
 * Runs a per-object phase machine kept in a memory block. It also has a sprite-submission tail and
 * a block initializer. All of them work on a CpuContext register set and PSMemory using MIPS
 * conventions: arguments in A0–A3, the return address in RA, and saved registers on the stack at
 * SP. func_801033DC reads a phase byte at offset 5 of the block passed in A0 and bumps a 16-bit
 * counter at offset 84. It moves a word at offset 92 up by 768 or down by 192 until limits taken
 * from offsets 8 and 108 switch the phase. func_80103438_stage7 and func_801034B8_stage7 repeat
 * two of its branch endings, and they rely on the 24-byte frame and the S0 it sets up.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{

    /// <summary>
    /// Adds T0, A3 shifted right by 4 and V1 shifted right by 3, then stores the low 16 bits of the
    /// sum at SP+22 and S1 at both SP+24 and SP+26 before calling GsSortFastSprite. Example: A3=80,
    /// T0=100, V1=24 gives 5+100+3 = 108. It then restores RA, S2, S1 and S0 and drops 80 bytes of
    /// stack, so the caller must already have built that frame with those saves at offsets 76, 72,
    /// 68 and 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103364_stage7(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The shift is arithmetic, so a negative A3 stays negative: -32 becomes -2.
        var prev_a3 = c.A3; c.V0 = (uint)((int)c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, prev_a3);
        var prev_t0 = c.T0; var prev_v0 = c.V0; c.V0 = prev_t0 + prev_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, prev_t0, prev_v0);
        // The shift is logical: V1 is treated as unsigned, so its high bits fill with zeros.
        var prev_v1 = c.V1; c.V1 = c.V1 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, prev_v1);
        var prev_v0_2 = c.V0; var prev_v1_2 = c.V1; c.V0 = prev_v0_2 + prev_v1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev_v0_2, prev_v1_2);
        // Only the low 16 bits of the sum are kept; a sum of 0x10005 is stored as 5.
        mem.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        mem.WriteU16(c.SP + 24, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
        mem.WriteU16(c.SP + 26, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
        c.RA = 0x80103384;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The saved slots are read only after GsSortFastSprite returns, because that call clobbers
        // RA and may change the S registers.
        c.RA = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var prev_sp = c.SP; c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, prev_sp);
    }


    /// <summary>
    /// Leaf routine that fills fixed fields of the block at A0 with constants; it uses no stack and
    /// changes no register besides V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010339C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // 4294967288 is -8 as a 32-bit value; the 16-bit stores below keep 0xFFF8, which reads
        // back as -8 when taken as signed.
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 18, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 18, c.V0);
        mem.WriteU16(c.A0 + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20, c.V0);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22, c.V0);
        mem.WriteU16(c.A0 + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The three single-byte fields at offsets 4, 3 and 2 get 1, 2 and 255.
        mem.WriteU8(c.A0 + 4, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.A0 + 2, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);
        c.V0 = 23552;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
        // The word at offset 132 is cleared straight from the zero register.
        mem.WriteU32(c.A0 + 132, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 132, 0);
    }


    /// <summary>
    /// Saves S0 and RA in a 24-byte frame and keeps the block pointer in S0 across the call to
    /// func_80027134. When that call returns -1, the block is left untouched. Otherwise the byte at
    /// offset 5 picks the phase: 0 counts up, 1 raises the word at offset 92, and any other value
    /// lowers it. Every phase increments the 16-bit counter at offset 84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801033DC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var prev_sp = c.SP; c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev_sp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x801033F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 4294967295 is -1, so only a result of exactly 0xFFFFFFFF skips the phase logic.
        if (c.V0 != c.V1) {
            c.V1 = mem.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == 0) {
                // This value is overwritten by the load on the next line before being used.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                var prev_v0 = c.V0; c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_v0);
                mem.WriteU16(c.S0 + 84, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                // The counter is compared as unsigned 16 bits. Going from 16 to 17 fails the "<
                // 17" test and leaves phase 0; values up to 16 just keep counting.
                var prev_v0_2 = c.V0; c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev_v0_2);
                var prev_v0_3 = c.V0; c.V0 = (uint)(c.V0 < 17 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 17, c.V0, prev_v0_3);
                if (c.V0 != 0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    // Moves to phase 1 and calls func_80015C88 with 10 in A0. The counter is not
                    // reset, so phase 1 continues from 17.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 5, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    c.A0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80103448;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
            else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    // Phase 1 computes the new offset-92 value as old + 768, and a limit as word
                    // 108 + byte 8 × 192. The byte-8 multiply is done as (b·2 + b) << 6.
                    c.A0 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 92, c.A0);
                    c.V1 = mem.ReadU8(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    var prev_v0_4 = c.V0; c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_v0_4);
                    var prev_a0 = c.A0; c.A0 = c.A0 + 768;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 768, c.A0, prev_a0);
                    mem.WriteU16(c.S0 + 84, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    var prev_v1 = c.V1; c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1);
                    var prev_v0_5 = c.V0; var prev_v1_2 = c.V1; c.V0 = prev_v0_5 + prev_v1_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev_v0_5, prev_v1_2);
                    c.V1 = mem.ReadU32(c.S0 + 108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108, c.V1);
                    var prev_v0_6 = c.V0; c.V0 = c.V0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, prev_v0_6);
                    var prev_v1_3 = c.V1; var prev_v0_7 = c.V0; c.V1 = prev_v1_3 + prev_v0_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev_v1_3, prev_v0_7);
                    // This is a signed compare. Example: byte 8 = 2, word 108 = 1000 gives a limit
                    // of 1384. Word 92 = 500 becomes 1268, which is not above 1384, so the phase
                    // stays 1. Next time it becomes 2036, passes the limit, and phase 2 is set.
                    var prev_v1_4 = c.V1; c.V1 = (uint)((int)prev_v1_4 < (int)c.A0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, prev_v1_4, c.A0);
                    // Both outcomes store the raised word; only the phase byte differs.
                    if (c.V1 == 0) {
                        mem.WriteU32(c.S0 + 92, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92, c.A0);
                    }
                    else {
                        mem.WriteU32(c.S0 + 92, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92, c.A0);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    }
                }
                else {
                    // Any phase other than 0 or 1 lowers word 92 by 192 each call while still
                    // counting at offset 84.
                    c.V0 = mem.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    var prev_v0_8 = c.V0; c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev_v0_8);
                    mem.WriteU16(c.S0 + 84, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108, c.V1);
                    var prev_v0_9 = c.V0; c.V0 = c.V0 - 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -192, c.V0, prev_v0_9);
                    // The test is exact equality with word 108. Phase and counter return to 0 only
                    // when the lowered value lands exactly on it; otherwise lowering continues.
                    if (c.V0 != c.V1) {
                        mem.WriteU32(c.S0 + 92, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                    }
                    else {
                        mem.WriteU32(c.S0 + 92, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        mem.WriteU8(c.S0 + 5, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                        mem.WriteU16(c.S0 + 84, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
                    }
                }
            }
        }
        // Undoes the prologue: RA and S0 come back from SP+20 and SP+16, and the 24 bytes are
        // released.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var prev_sp_2 = c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp_2);
    }


    /// <summary>
    /// Same steps as the phase 0 to 1 switch in func_801033DC: sets byte 5 of the block in S0 to 1,
    /// then calls func_80015C88 with A0 = 10. It then pops a 24-byte frame whose RA and S0 saves
    /// sit at SP+20 and SP+16, so S0 and that frame must already be set up as func_801033DC's
    /// prologue leaves them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103438_stage7(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.S0 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
        c.A0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80103448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var prev_sp = c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }


    /// <summary>
    /// Same ending as the phase-2 reset in func_801033DC: clears byte 5 and the counter at offset
    /// 84 of the block in S0, then restores RA and S0 from SP+20 and SP+16 and releases the 24-byte
    /// frame, which must already exist.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034B8_stage7(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        mem.WriteU8(c.S0 + 5, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
        mem.WriteU16(c.S0 + 84, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var prev_sp = c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

}
