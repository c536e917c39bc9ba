using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
#pragma warning disable CS0219, CS8600, CS8601, CS8602, CS8603, CS8604, CS8605, CS8618

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

/// <summary>RECOMP FUNCTION ENTRY — virtual address 0x80113254</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80113254(CpuContext c, IMemory m) {
    // Draws one status element for the object whose base address arrives in A1. The first argument
    // (A0) is never read here except to be forwarded to every GsSortFlipSprite call. The object's
    // byte +5 selects the mode: 255 draws a counter of up to four glyphs, 254 draws a single icon,
    // and any other value draws a list of sprite parts. Byte +2 equal to zero draws nothing.
    var mem = (PSMemory)m;
    uint d = c.SP;
    // The 544-byte frame is laid out as follows. SP+16 is the sprite record handed to
    // GsSortFlipSprite. SP+56 holds a 180-byte glyph table and SP+240 a 124-byte table of
    // part-list pointers. SP+368..446 hold eight small byte arrays, and SP+448 seven pointers into
    // the first seven of them. SP+480 is staging for those pointers, SP+512/516 are the anchor
    // outputs, and SP+520..540 are the saved S0..S4 and RA.
    c.SP -= 544;
    if (Pgxp.CpuTracking) Addi(29, 29, -544, c.SP, d);
    /* sw $s4, 0x218($sp) */
    mem.WriteU32(c.SP + 536, c.S4);
    if (Pgxp.CpuTracking) Sw(20, c.SP + 536, c.S4);
    /* move $s4, $a0 */
    c.S4 = c.A0;
    if (Pgxp.CpuTracking) Move(20, 4, c.S4);
    /* sw $s1, 0x20C($sp) */
    mem.WriteU32(c.SP + 524, c.S1);
    if (Pgxp.CpuTracking) Sw(17, c.SP + 524, c.S1);
    /* move $s1, $a1 */
    c.S1 = c.A1;
    // S1 holds the object base until the counter branch reuses it as a loop count. After that
    // point no object field can be read in that branch.
    if (Pgxp.CpuTracking) Move(17, 5, c.S1);
    /* addiu $a0, $sp, 0x38 */
    uint e = c.SP;
    c.A0 = c.SP + 56;
    if (Pgxp.CpuTracking) Addi(4, 29, 56, c.A0, e);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $v1, $v0, 0xFE8 */
    uint f = c.V0;
    // Source of the glyph table: 0x80100000 + 0xFE8 = 0x80100FE8. V0 is set just below to source +
    // 176, the end of the 16-byte block loop.
    c.V1 = c.V0 + 4072;
    if (Pgxp.CpuTracking) Addi(3, 2, 4072, c.V1, f);
    /* andi $v0, $v1, 3 */
    uint g = c.V1;
    // The low two address bits pick the copy method. Word loads and stores need a 4-byte-aligned
    // address, and lwl/lwr pairs are used otherwise.
    c.V0 = c.V1 & 3;
    if (Pgxp.CpuTracking) Andi(2, 3, 3, c.V0, g);
    /* sw $ra, 0x21C($sp) */
    mem.WriteU32(c.SP + 540, c.RA);
    if (Pgxp.CpuTracking) Sw(31, c.SP + 540, c.RA);
    /* sw $s3, 0x214($sp) */
    mem.WriteU32(c.SP + 532, c.S3);
    if (Pgxp.CpuTracking) Sw(19, c.SP + 532, c.S3);
    /* sw $s2, 0x210($sp) */
    mem.WriteU32(c.SP + 528, c.S2);
    if (Pgxp.CpuTracking) Sw(18, c.SP + 528, c.S2);
    /* beqz $v0 */
    bool aligned = c.V0 == 0;
    /* sw $s0, 0x208($sp) */
    mem.WriteU32(c.SP + 520, c.S0);
    if (Pgxp.CpuTracking) Sw(16, c.SP + 520, c.S0);
    /* addiu $v0, $v1, 0xB0 */
    uint h = c.V1;
    c.V0 = c.V1 + 176;
    if (Pgxp.CpuTracking) Addi(2, 3, 176, c.V0, h);
    // The loop is bottom-tested and moves 16 bytes per pass, so it runs 176 / 16 = 11 times and
    // leaves V1 and A0 pointing just past the copied region.
    if (aligned) {
        while (true) {
            /* lw $t0, ($v1) */
            Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) Lw(8, c.V1, c.T0);
            /* lw $t1, 4($v1) */
            c.T1 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) Lw(9, c.V1 + 4, c.T1);
            /* lw $t2, 8($v1) */
            c.T2 = mem.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) Lw(10, c.V1 + 8, c.T2);
            /* lw $t3, 0xC($v1) */
            c.T3 = mem.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) Lw(11, c.V1 + 12, c.T3);
            /* sw $t0, ($a0) */
            mem.WriteU32(c.A0, c.T0);
            if (Pgxp.CpuTracking) Sw(8, c.A0, c.T0);
            /* sw $t1, 4($a0) */
            mem.WriteU32(c.A0 + 4, c.T1);
            if (Pgxp.CpuTracking) Sw(9, c.A0 + 4, c.T1);
            /* sw $t2, 8($a0) */
            mem.WriteU32(c.A0 + 8, c.T2);
            if (Pgxp.CpuTracking) Sw(10, c.A0 + 8, c.T2);
            /* sw $t3, 0xC($a0) */
            mem.WriteU32(c.A0 + 12, c.T3);
            if (Pgxp.CpuTracking) Sw(11, c.A0 + 12, c.T3);
            /* addiu $v1, $v1, 0x10 */
            uint i = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) Addi(3, 3, 16, c.V1, i);
            /* bne $v1, $v0 */
            bool again = c.V1 != c.V0;
            /* addiu $a0, $a0, 0x10 */
            uint j = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) Addi(4, 4, 16, c.A0, j);
            if (!again) break;
        }
    } else {
        while (true) {
            /* lwl $t0, 3($v1) */
            Interrupts.Poll(c, m);
            c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
            // Partial-word loads and stores have no single tracked value, so the precision shadow
            // for the register or memory word is dropped instead of being copied.
            if (Pgxp.CpuTracking) Invalidate(8);
            /* lwr $t0, ($v1) */
            c.T0 = mem.ReadWordRight(c.T0, c.V1);
            if (Pgxp.CpuTracking) Invalidate(8);
            /* lwl $t1, 7($v1) */
            c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7);
            if (Pgxp.CpuTracking) Invalidate(9);
            /* lwr $t1, 4($v1) */
            c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4);
            if (Pgxp.CpuTracking) Invalidate(9);
            /* lwl $t2, 0xB($v1) */
            c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11);
            if (Pgxp.CpuTracking) Invalidate(10);
            /* lwr $t2, 8($v1) */
            c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8);
            if (Pgxp.CpuTracking) Invalidate(10);
            /* lwl $t3, 0xF($v1) */
            c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 15);
            if (Pgxp.CpuTracking) Invalidate(11);
            /* lwr $t3, 0xC($v1) */
            c.T3 = mem.ReadWordRight(c.T3, c.V1 + 12);
            if (Pgxp.CpuTracking) Invalidate(11);
            /* swl $t0, 3($a0) */
            mem.WriteWordLeft(c.A0 + 3, c.T0);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 3, c.T0);
            /* swr $t0, ($a0) */
            mem.WriteWordRight(c.A0, c.T0);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0, c.T0);
            /* swl $t1, 7($a0) */
            mem.WriteWordLeft(c.A0 + 7, c.T1);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 7, c.T1);
            /* swr $t1, 4($a0) */
            mem.WriteWordRight(c.A0 + 4, c.T1);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 4, c.T1);
            /* swl $t2, 0xB($a0) */
            mem.WriteWordLeft(c.A0 + 11, c.T2);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 11, c.T2);
            /* swr $t2, 8($a0) */
            mem.WriteWordRight(c.A0 + 8, c.T2);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 8, c.T2);
            /* swl $t3, 0xF($a0) */
            mem.WriteWordLeft(c.A0 + 15, c.T3);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 15, c.T3);
            /* swr $t3, 0xC($a0) */
            mem.WriteWordRight(c.A0 + 12, c.T3);
            if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 12, c.T3);
            /* addiu $v1, $v1, 0x10 */
            uint k = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) Addi(3, 3, 16, c.V1, k);
            /* bne $v1, $v0 */
            bool more = c.V1 != c.V0;
            /* addiu $a0, $a0, 0x10 */
            uint l = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) Addi(4, 4, 16, c.A0, l);
            if (!more) break;
        }
    }
    /* lwl $t0, 3($v1) */
    c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($v1) */
    c.T0 = mem.ReadWordRight(c.T0, c.V1);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* swl $t0, 3($a0) */
    mem.WriteWordLeft(c.A0 + 3, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 3, c.T0);
    /* swr $t0, ($a0) */
    mem.WriteWordRight(c.A0, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.A0, c.T0);
    /* addiu $v1, $sp, 0xF0 */
    uint n = c.SP;
    // The second table is copied from 0x80100000 + 0x109C = 0x8010109C to SP+240. The loop stops
    // when the source reaches start + 112, after 7 blocks.
    c.V1 = c.SP + 240;
    if (Pgxp.CpuTracking) Addi(3, 29, 240, c.V1, n);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $v0, $v0, 0x109C */
    uint o = c.V0;
    c.V0 = c.V0 + 4252;
    if (Pgxp.CpuTracking) Addi(2, 2, 4252, c.V0, o);
    /* addiu $a0, $v0, 0x70 */
    uint p = c.V0;
    c.A0 = c.V0 + 112;
    if (Pgxp.CpuTracking) Addi(4, 2, 112, c.A0, p);
    while (true) {
        /* lw $t0, ($v0) */
        Interrupts.Poll(c, m);
        c.T0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) Lw(8, c.V0, c.T0);
        /* lw $t1, 4($v0) */
        c.T1 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) Lw(9, c.V0 + 4, c.T1);
        /* lw $t2, 8($v0) */
        c.T2 = mem.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) Lw(10, c.V0 + 8, c.T2);
        /* lw $t3, 0xC($v0) */
        c.T3 = mem.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) Lw(11, c.V0 + 12, c.T3);
        /* sw $t0, ($v1) */
        mem.WriteU32(c.V1, c.T0);
        if (Pgxp.CpuTracking) Sw(8, c.V1, c.T0);
        /* sw $t1, 4($v1) */
        mem.WriteU32(c.V1 + 4, c.T1);
        if (Pgxp.CpuTracking) Sw(9, c.V1 + 4, c.T1);
        /* sw $t2, 8($v1) */
        mem.WriteU32(c.V1 + 8, c.T2);
        if (Pgxp.CpuTracking) Sw(10, c.V1 + 8, c.T2);
        /* sw $t3, 0xC($v1) */
        mem.WriteU32(c.V1 + 12, c.T3);
        if (Pgxp.CpuTracking) Sw(11, c.V1 + 12, c.T3);
        /* addiu $v0, $v0, 0x10 */
        uint q = c.V0;
        c.V0 = c.V0 + 16;
        if (Pgxp.CpuTracking) Addi(2, 2, 16, c.V0, q);
        /* beq $v0, $a0 */
        bool copied = c.V0 == c.A0;
        /* addiu $v1, $v1, 0x10 */
        uint r = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) Addi(3, 3, 16, c.V1, r);
        if (copied) break;
    }
    /* lw $t0, ($v0) */
    c.T0 = mem.ReadU32(c.V0);
    if (Pgxp.CpuTracking) Lw(8, c.V0, c.T0);
    /* lw $t1, 4($v0) */
    c.T1 = mem.ReadU32(c.V0 + 4);
    if (Pgxp.CpuTracking) Lw(9, c.V0 + 4, c.T1);
    /* lw $t2, 8($v0) */
    c.T2 = mem.ReadU32(c.V0 + 8);
    if (Pgxp.CpuTracking) Lw(10, c.V0 + 8, c.T2);
    /* sw $t0, ($v1) */
    mem.WriteU32(c.V1, c.T0);
    if (Pgxp.CpuTracking) Sw(8, c.V1, c.T0);
    /* sw $t1, 4($v1) */
    mem.WriteU32(c.V1 + 4, c.T1);
    if (Pgxp.CpuTracking) Sw(9, c.V1 + 4, c.T1);
    /* sw $t2, 8($v1) */
    mem.WriteU32(c.V1 + 8, c.T2);
    if (Pgxp.CpuTracking) Sw(10, c.V1 + 8, c.T2);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1118 */
    uint t = c.V0;
    // Eight byte arrays are copied to the stack. Their sizes are 8 bytes to SP+368, 5 to SP+376, 5
    // to SP+384, 9 to SP+392, 3 to SP+408, 9 to SP+416, 4 to SP+432 and 7 to SP+440. Odd sizes are
    // moved as an lwl/lwr word plus single lb/sb bytes.
    c.T3 = c.V0 + 4376;
    if (Pgxp.CpuTracking) Addi(11, 2, 4376, c.T3, t);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwl $t1, 7($t3) */
    c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lwr $t1, 4($t3) */
    c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* swl $t0, 0x173($sp) */
    mem.WriteWordLeft(c.SP + 371, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 371, c.T0);
    /* swr $t0, 0x170($sp) */
    mem.WriteWordRight(c.SP + 368, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 368, c.T0);
    /* swl $t1, 0x177($sp) */
    mem.WriteWordLeft(c.SP + 375, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 375, c.T1);
    /* swr $t1, 0x174($sp) */
    mem.WriteWordRight(c.SP + 372, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 372, c.T1);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1120 */
    uint u = c.V0;
    c.T3 = c.V0 + 4384;
    if (Pgxp.CpuTracking) Addi(11, 2, 4384, c.T3, u);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lb $t1, 4($t3) */
    c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* swl $t0, 0x17B($sp) */
    mem.WriteWordLeft(c.SP + 379, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 379, c.T0);
    /* swr $t0, 0x178($sp) */
    mem.WriteWordRight(c.SP + 376, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 376, c.T0);
    /* sb $t1, 0x17C($sp) */
    mem.WriteU8(c.SP + 380, (byte)c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 380, c.T1);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1128 */
    uint v = c.V0;
    c.T3 = c.V0 + 4392;
    if (Pgxp.CpuTracking) Addi(11, 2, 4392, c.T3, v);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lb $t1, 4($t3) */
    c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* swl $t0, 0x183($sp) */
    mem.WriteWordLeft(c.SP + 387, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 387, c.T0);
    /* swr $t0, 0x180($sp) */
    mem.WriteWordRight(c.SP + 384, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 384, c.T0);
    /* sb $t1, 0x184($sp) */
    mem.WriteU8(c.SP + 388, (byte)c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 388, c.T1);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1130 */
    uint w = c.V0;
    c.T3 = c.V0 + 4400;
    if (Pgxp.CpuTracking) Addi(11, 2, 4400, c.T3, w);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwl $t1, 7($t3) */
    c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lwr $t1, 4($t3) */
    c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lb $t2, 8($t3) */
    c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 8);
    if (Pgxp.CpuTracking) Invalidate(10);
    /* swl $t0, 0x18B($sp) */
    mem.WriteWordLeft(c.SP + 395, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 395, c.T0);
    /* swr $t0, 0x188($sp) */
    mem.WriteWordRight(c.SP + 392, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 392, c.T0);
    /* swl $t1, 0x18F($sp) */
    mem.WriteWordLeft(c.SP + 399, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 399, c.T1);
    /* swr $t1, 0x18C($sp) */
    mem.WriteWordRight(c.SP + 396, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 396, c.T1);
    /* sb $t2, 0x190($sp) */
    mem.WriteU8(c.SP + 400, (byte)c.T2);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 400, c.T2);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x113C */
    uint x = c.V0;
    c.T3 = c.V0 + 4412;
    if (Pgxp.CpuTracking) Addi(11, 2, 4412, c.T3, x);
    /* lb $t0, ($t3) */
    c.T0 = (uint)(sbyte)mem.ReadU8(c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lb $t1, 1($t3) */
    c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 1);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lb $t2, 2($t3) */
    c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 2);
    if (Pgxp.CpuTracking) Invalidate(10);
    /* sb $t0, 0x198($sp) */
    mem.WriteU8(c.SP + 408, (byte)c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 408, c.T0);
    /* sb $t1, 0x199($sp) */
    mem.WriteU8(c.SP + 409, (byte)c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 409, c.T1);
    /* sb $t2, 0x19A($sp) */
    mem.WriteU8(c.SP + 410, (byte)c.T2);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 410, c.T2);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1140 */
    uint y = c.V0;
    c.T3 = c.V0 + 4416;
    if (Pgxp.CpuTracking) Addi(11, 2, 4416, c.T3, y);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwl $t1, 7($t3) */
    c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lwr $t1, 4($t3) */
    c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lb $t2, 8($t3) */
    c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 8);
    if (Pgxp.CpuTracking) Invalidate(10);
    /* swl $t0, 0x1A3($sp) */
    mem.WriteWordLeft(c.SP + 419, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 419, c.T0);
    /* swr $t0, 0x1A0($sp) */
    mem.WriteWordRight(c.SP + 416, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 416, c.T0);
    /* swl $t1, 0x1A7($sp) */
    mem.WriteWordLeft(c.SP + 423, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 423, c.T1);
    /* swr $t1, 0x1A4($sp) */
    mem.WriteWordRight(c.SP + 420, c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 420, c.T1);
    /* sb $t2, 0x1A8($sp) */
    mem.WriteU8(c.SP + 424, (byte)c.T2);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 424, c.T2);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x114C */
    uint z = c.V0;
    c.T3 = c.V0 + 4428;
    if (Pgxp.CpuTracking) Addi(11, 2, 4428, c.T3, z);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* swl $t0, 0x1B3($sp) */
    mem.WriteWordLeft(c.SP + 435, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 435, c.T0);
    /* swr $t0, 0x1B0($sp) */
    mem.WriteWordRight(c.SP + 432, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 432, c.T0);
    /* lui $v0, 0x8010 */
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) Lui(2, c.V0);
    /* addiu $t3, $v0, 0x1150 */
    uint aa = c.V0;
    // The 7-byte array at SP+440 gets no pointer slot. The counter and icon modes index it
    // directly as SP+440 + (object word +0x74).
    c.T3 = c.V0 + 4432;
    if (Pgxp.CpuTracking) Addi(11, 2, 4432, c.T3, aa);
    /* lwl $t0, 3($t3) */
    c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lwr $t0, ($t3) */
    c.T0 = mem.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* lb $t1, 4($t3) */
    c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(9);
    /* lb $t2, 5($t3) */
    c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 5);
    if (Pgxp.CpuTracking) Invalidate(10);
    /* swl $t0, 0x1BB($sp) */
    mem.WriteWordLeft(c.SP + 443, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 443, c.T0);
    /* swr $t0, 0x1B8($sp) */
    mem.WriteWordRight(c.SP + 440, c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 440, c.T0);
    /* sb $t1, 0x1BC($sp) */
    mem.WriteU8(c.SP + 444, (byte)c.T1);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 444, c.T1);
    /* sb $t2, 0x1BD($sp) */
    mem.WriteU8(c.SP + 445, (byte)c.T2);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 445, c.T2);
    /* lb $t0, 6($t3) */
    c.T0 = (uint)(sbyte)mem.ReadU8(c.T3 + 6);
    if (Pgxp.CpuTracking) Invalidate(8);
    /* sb $t0, 0x1BE($sp) */
    mem.WriteU8(c.SP + 446, (byte)c.T0);
    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 446, c.T0);
    /* addiu $a2, $sp, 0x200 */
    uint bb = c.SP;
    // A2 is not touched again before the func_80028638 call, so it still carries SP+512 as that
    // call's third argument.
    c.A2 = c.SP + 512;
    if (Pgxp.CpuTracking) Addi(6, 29, 512, c.A2, bb);
    /* addiu $v0, $sp, 0x170 */
    uint cc = c.SP;
    // The seven staging slots at SP+480..504 receive the addresses of the first seven arrays, in
    // order 0x170, 0x178, 0x180, 0x188, 0x198, 0x1A0, 0x1B0.
    c.V0 = c.SP + 368;
    if (Pgxp.CpuTracking) Addi(2, 29, 368, c.V0, cc);
    /* sw $v0, 0x1E0($sp) */
    mem.WriteU32(c.SP + 480, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 480, c.V0);
    /* addiu $v0, $sp, 0x178 */
    uint dd = c.SP;
    c.V0 = c.SP + 376;
    if (Pgxp.CpuTracking) Addi(2, 29, 376, c.V0, dd);
    /* sw $v0, 0x1E4($sp) */
    mem.WriteU32(c.SP + 484, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 484, c.V0);
    /* addiu $v0, $sp, 0x180 */
    uint ee = c.SP;
    c.V0 = c.SP + 384;
    if (Pgxp.CpuTracking) Addi(2, 29, 384, c.V0, ee);
    /* sw $v0, 0x1E8($sp) */
    mem.WriteU32(c.SP + 488, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 488, c.V0);
    /* addiu $v0, $sp, 0x188 */
    uint ff = c.SP;
    c.V0 = c.SP + 392;
    if (Pgxp.CpuTracking) Addi(2, 29, 392, c.V0, ff);
    /* sw $v0, 0x1EC($sp) */
    mem.WriteU32(c.SP + 492, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 492, c.V0);
    /* addiu $v0, $sp, 0x198 */
    uint gg = c.SP;
    c.V0 = c.SP + 408;
    if (Pgxp.CpuTracking) Addi(2, 29, 408, c.V0, gg);
    /* sw $v0, 0x1F0($sp) */
    mem.WriteU32(c.SP + 496, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 496, c.V0);
    /* addiu $v0, $sp, 0x1A0 */
    uint hh = c.SP;
    c.V0 = c.SP + 416;
    if (Pgxp.CpuTracking) Addi(2, 29, 416, c.V0, hh);
    /* sw $v0, 0x1F4($sp) */
    mem.WriteU32(c.SP + 500, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 500, c.V0);
    /* addiu $v0, $sp, 0x1B0 */
    uint ii = c.SP;
    c.V0 = c.SP + 432;
    if (Pgxp.CpuTracking) Addi(2, 29, 432, c.V0, ii);
    /* sw $v0, 0x1F8($sp) */
    mem.WriteU32(c.SP + 504, c.V0);
    if (Pgxp.CpuTracking) Sw(2, c.SP + 504, c.V0);
    /* lw $t0, 0x1E0($sp) */
    c.T0 = mem.ReadU32(c.SP + 480);
    if (Pgxp.CpuTracking) Lw(8, c.SP + 480, c.T0);
    /* lw $t1, 0x1E4($sp) */
    c.T1 = mem.ReadU32(c.SP + 484);
    if (Pgxp.CpuTracking) Lw(9, c.SP + 484, c.T1);
    /* lw $t2, 0x1E8($sp) */
    c.T2 = mem.ReadU32(c.SP + 488);
    if (Pgxp.CpuTracking) Lw(10, c.SP + 488, c.T2);
    /* lw $t3, 0x1EC($sp) */
    c.T3 = mem.ReadU32(c.SP + 492);
    if (Pgxp.CpuTracking) Lw(11, c.SP + 492, c.T3);
    /* sw $t0, 0x1C0($sp) */
    mem.WriteU32(c.SP + 448, c.T0);
    if (Pgxp.CpuTracking) Sw(8, c.SP + 448, c.T0);
    /* sw $t1, 0x1C4($sp) */
    mem.WriteU32(c.SP + 452, c.T1);
    if (Pgxp.CpuTracking) Sw(9, c.SP + 452, c.T1);
    /* sw $t2, 0x1C8($sp) */
    mem.WriteU32(c.SP + 456, c.T2);
    if (Pgxp.CpuTracking) Sw(10, c.SP + 456, c.T2);
    /* sw $t3, 0x1CC($sp) */
    mem.WriteU32(c.SP + 460, c.T3);
    if (Pgxp.CpuTracking) Sw(11, c.SP + 460, c.T3);
    /* lw $t0, 0x1F0($sp) */
    c.T0 = mem.ReadU32(c.SP + 496);
    if (Pgxp.CpuTracking) Lw(8, c.SP + 496, c.T0);
    /* lw $t1, 0x1F4($sp) */
    c.T1 = mem.ReadU32(c.SP + 500);
    if (Pgxp.CpuTracking) Lw(9, c.SP + 500, c.T1);
    /* lw $t2, 0x1F8($sp) */
    c.T2 = mem.ReadU32(c.SP + 504);
    if (Pgxp.CpuTracking) Lw(10, c.SP + 504, c.T2);
    /* sw $t0, 0x1D0($sp) */
    mem.WriteU32(c.SP + 464, c.T0);
    if (Pgxp.CpuTracking) Sw(8, c.SP + 464, c.T0);
    /* sw $t1, 0x1D4($sp) */
    mem.WriteU32(c.SP + 468, c.T1);
    if (Pgxp.CpuTracking) Sw(9, c.SP + 468, c.T1);
    /* sw $t2, 0x1D8($sp) */
    mem.WriteU32(c.SP + 472, c.T2);
    if (Pgxp.CpuTracking) Sw(10, c.SP + 472, c.T2);
    /* lw $a0, 0x58($s1) */
    c.A0 = mem.ReadU32(c.S1 + 88);
    if (Pgxp.CpuTracking) Lw(4, c.S1 + 88, c.A0);
    /* lw $a1, 0x5C($s1) */
    c.A1 = mem.ReadU32(c.S1 + 92);
    if (Pgxp.CpuTracking) Lw(5, c.S1 + 92, c.A1);
    /* addiu $a3, $sp, 0x204 */
    uint ll = c.SP;
    c.A3 = c.SP + 516;
    if (Pgxp.CpuTracking) Addi(7, 29, 516, c.A3, ll);
    /* jal func_80028638 */
    c.RA = 0x80113538;
    if (Pgxp.CpuTracking) Const(31, c.RA);
    func_80028638(c, m);
    /* lbu $v0, 2($s1) */
    c.V0 = mem.ReadU8(c.S1 + 2);
    if (Pgxp.CpuTracking) Invalidate(2);
    /* beqz $v0 */
    bool hidden = c.V0 == 0;
    /* addiu $s0, $sp, 0x1C0 */
    uint mm = c.SP;
    c.S0 = c.SP + 448;
    if (Pgxp.CpuTracking) Addi(16, 29, 448, c.S0, mm);
    if (!hidden) {
        /* li $a0, 64 */
        c.A0 = 64;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        /* li $v0, 26 */
        c.V0 = 26;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        /* sw $a0, 0x10($sp) */
        mem.WriteU32(c.SP + 16, c.A0);
        if (Pgxp.CpuTracking) Sw(4, c.SP + 16, c.A0);
        /* sh $v0, 0x1C($sp) */
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) Sh(2, c.SP + 28, c.V0);
        /* sh $zero, 0x2A($sp) */
        mem.WriteU16(c.SP + 42, (ushort)0);
        if (Pgxp.CpuTracking) Sh(0, c.SP + 42, 0);
        /* sh $zero, 0x28($sp) */
        mem.WriteU16(c.SP + 40, (ushort)0);
        if (Pgxp.CpuTracking) Sh(0, c.SP + 40, 0);
        /* lbu $v1, 5($s1) */
        c.V1 = mem.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) Invalidate(3);
        /* li $v0, 255 */
        c.V0 = 255;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        /* bne $v1, $v0 */
        bool counter = c.V1 == c.V0;
        /* li $v0, 254 */
        c.V0 = 254;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        if (counter) {
            /* lbu $v0, 6($s1) */
            c.V0 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) Invalidate(2);
            /* beqz $v0 */
            bool plain = c.V0 == 0;
            /* lui $v0, 0x80 */
            c.V0 = 8388608;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // A zero byte +6 leaves the attribute at 64. Any nonzero value gives 0x800000 | 64,
            // setting bit 23 as well.
            if (plain) {
                /* sw $a0, 0x10($sp) */
                mem.WriteU32(c.SP + 16, c.A0);
                if (Pgxp.CpuTracking) Sw(4, c.SP + 16, c.A0);
            } else {
                /* or $v0, $v0, $a0 */
                uint oo = c.V0;
                uint pp = c.A0;
                c.V0 = oo | pp;
                if (Pgxp.CpuTracking) Bitwise(2, 2, 4, c.V0, oo, pp);
                /* sw $v0, 0x10($sp) */
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
            }
            /* li $v0, 48 */
            c.V0 = 48;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            /* sh $v0, 0x20($sp) */
            mem.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 32, c.V0);
            /* li $v0, 485 */
            c.V0 = 485;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            /* sh $v0, 0x22($sp) */
            mem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 34, c.V0);
            /* lw $v0, 0x60($s1) */
            c.V0 = mem.ReadU32(c.S1 + 96);
            if (Pgxp.CpuTracking) Lw(2, c.S1 + 96, c.V0);
            /* lw $s0, 0x74($s1) */
            c.S0 = mem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking) Lw(16, c.S1 + 116, c.S0);
            /* bltz $v0 */
            bool negative = (int)c.V0 < 0;
            /* lh $v0, 0x56($s1) */
            c.V0 = mem.ReadU16(c.S1 + 86);
            if (Pgxp.CpuTracking) Lh(2, c.S1 + 86, c.V0);
            // The step magnitude is halfword +0x56 shifted right by 12. It is positive when +0x60
            // is negative and negated otherwise. For example, +0x56 = 0x3000 gives 3, so each
            // glyph moves by -3 when +0x60 >= 0 and by +3 when it is negative.
            if (negative) {
                /* srl $s2, $v0, 12 */
                uint qq = c.V0;
                c.S2 = c.V0 >> 12;
                if (Pgxp.CpuTracking) Srl(18, 2, 12, c.S2, qq);
            } else {
                /* srl $v0, $v0, 12 */
                uint rr = c.V0;
                c.V0 = c.V0 >> 12;
                if (Pgxp.CpuTracking) Srl(2, 2, 12, c.V0, rr);
                /* subu $s2, $zero, $v0 */
                uint ss = 0;
                uint tt = c.V0;
                c.S2 = ss - tt;
                if (Pgxp.CpuTracking) Sub(18, 0, 2, c.S2, ss, tt);
            }
            /* move $s1, $zero */
            c.S1 = 0;
            if (Pgxp.CpuTracking) Move(17, 0, c.S1);
            /* addu $v0, $sp, $s0 */
            uint uu = c.SP;
            uint vv = c.S0;
            c.V0 = uu + vv;
            if (Pgxp.CpuTracking) Add(2, 29, 16, c.V0, uu, vv);
            while (true) {
                /* lbu $a0, 0x1B8($v0) */
                Interrupts.Poll(c, m);
                // Each glyph index comes from the SP+440 array at offset S0, so glyphs are taken
                // from the highest index down to 0.
                c.A0 = mem.ReadU8(c.V0 + 440);
                if (Pgxp.CpuTracking) Invalidate(4);
                /* addiu $v0, $sp, 0x38 */
                uint ww = c.SP;
                c.V0 = c.SP + 56;
                if (Pgxp.CpuTracking) Addi(2, 29, 56, c.V0, ww);
                /* sll $v1, $a0, 2 */
                uint xx = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) Sll(3, 4, 2, c.V1, xx);
                /* addu $a1, $v0, $v1 */
                uint yy = c.V0;
                uint zz = c.V1;
                c.A1 = yy + zz;
                if (Pgxp.CpuTracking) Add(5, 2, 3, c.A1, yy, zz);
                /* lbu $v0, 0($a1) */
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sb $v0, 0x1E($sp) */
                mem.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                /* lbu $v0, 1($a1) */
                c.V0 = mem.ReadU8(c.A1 + 1);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sb $v0, 0x1F($sp) */
                mem.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, c.V0);
                /* slti $v0, $a0, 0x1C */
                uint aaa = c.A0;
                // Glyph indices of 28 and above are drawn 16 higher (y - 16). Every glyph is also
                // placed 8 left of the current anchor x.
                c.V0 = (uint)((int)c.A0 < 28 ? 1 : 0);
                if (Pgxp.CpuTracking) Slti(2, 4, 28, c.V0, aaa);
                /* bnez $v0 */
                bool small = c.V0 != 0;
                /* lh $v0, 0x200($sp) */
                c.V0 = mem.ReadU16(c.SP + 512);
                if (Pgxp.CpuTracking) Lh(2, c.SP + 512, c.V0);
                /* lh $v1, 0x204($sp) */
                c.V1 = mem.ReadU16(c.SP + 516);
                if (Pgxp.CpuTracking) Lh(3, c.SP + 516, c.V1);
                /* addiu $v0, $v0, -8 */
                uint bbb = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) Addi(2, 2, -8, c.V0, bbb);
                if (!small) {
                    /* addiu $v1, $v1, -0x10 */
                    uint ccc = c.V1;
                    c.V1 = c.V1 - 16;
                    if (Pgxp.CpuTracking) Addi(3, 3, -16, c.V1, ccc);
                }
                /* sh $v0, 0x14($sp) */
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 20, c.V0);
                /* sh $v1, 0x16($sp) */
                mem.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) Sh(3, c.SP + 22, c.V1);
                /* lbu $v0, 2($a1) */
                c.V0 = mem.ReadU8(c.A1 + 2);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sh $v0, 0x18($sp) */
                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 24, c.V0);
                /* lbu $v0, 3($a1) */
                c.V0 = mem.ReadU8(c.A1 + 3);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sh $v0, 0x1A($sp) */
                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 26, c.V0);
                /* addiu $a0, $sp, 0x10 */
                uint eee = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, eee);
                /* move $a1, $s4 */
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) Move(5, 20, c.A1);
                /* li $a2, 13 */
                c.A2 = 13;
                if (Pgxp.CpuTracking) Const(6, c.A2);
                /* jal GsSortFlipSprite */
                c.RA = 0x80113658;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                // Each glyph is submitted immediately. The record at SP+16 is rewritten in place
                // before the next call, so only x, y, u, v, w and h change between glyphs.
                GsSortFlipSprite(c, m);
                /* addiu $s0, $s0, -1 */
                uint fff = c.S0;
                // The loop ends as soon as S0 goes negative or four glyphs are done. With +0x74 =
                // 2, glyphs 2, 1 and 0 are drawn (three). With +0x74 = 6, glyphs 6, 5, 4 and 3 are
                // drawn, and S1 reaching 4 stops it.
                c.S0 = c.S0 - 1;
                if (Pgxp.CpuTracking) Addi(16, 16, -1, c.S0, fff);
                /* bltz $s0 */
                bool lastDigit = (int)c.S0 < 0;
                /* addiu $s1, $s1, 1 */
                uint hhh = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) Addi(17, 17, 1, c.S1, hhh);
                if (lastDigit) break;
                /* lw $v0, 0x200($sp) */
                c.V0 = mem.ReadU32(c.SP + 512);
                if (Pgxp.CpuTracking) Lw(2, c.SP + 512, c.V0);
                /* addu $v0, $v0, $s2 */
                uint iii = c.V0;
                uint jjj = c.S2;
                c.V0 = iii + jjj;
                if (Pgxp.CpuTracking) Add(2, 2, 18, c.V0, iii, jjj);
                /* sw $v0, 0x200($sp) */
                mem.WriteU32(c.SP + 512, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.SP + 512, c.V0);
                /* slti $v0, $s1, 4 */
                uint kkk = c.S1;
                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) Slti(2, 17, 4, c.V0, kkk);
                /* beqz $v0 */
                bool moreDigits = c.V0 != 0;
                /* addu $v0, $sp, $s0 */
                uint lll = c.SP;
                uint mmm = c.S0;
                c.V0 = lll + mmm;
                if (Pgxp.CpuTracking) Add(2, 29, 16, c.V0, lll, mmm);
                if (!moreDigits) break;
            }
        } else {
            /* bne $v1, $v0 */
            bool single = c.V1 == c.V0;
            /* lui $s3, 0x80 */
            c.S3 = 8388608;
            if (Pgxp.CpuTracking) Lui(19, c.S3);
            // The icon mode sets the same attribute values as the counter mode: 64, or 0x800040
            // when byte +6 is nonzero.
            if (single) {
                /* lbu $v0, 6($s1) */
                c.V0 = mem.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* beqz $v0 */
                bool plainIcon = c.V0 == 0;
                /* lui $v0, 0x80 */
                c.V0 = 8388608;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                if (plainIcon) {
                    /* sw $a0, 0x10($sp) */
                    mem.WriteU32(c.SP + 16, c.A0);
                    if (Pgxp.CpuTracking) Sw(4, c.SP + 16, c.A0);
                } else {
                    /* ori $v0, $v0, 0x40 */
                    uint nnn = c.V0;
                    c.V0 = c.V0 | 64;
                    if (Pgxp.CpuTracking) Ori(2, 2, 64, c.V0, nnn);
                    /* sw $v0, 0x10($sp) */
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
                }
                /* li $v0, 48 */
                c.V0 = 48;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                /* sh $v0, 0x20($sp) */
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 32, c.V0);
                /* li $v0, 485 */
                c.V0 = 485;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                /* sh $v0, 0x22($sp) */
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 34, c.V0);
                /* lw $s0, 0x74($s1) */
                c.S0 = mem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) Lw(16, c.S1 + 116, c.S0);
                /* addu $v0, $sp, $s0 */
                uint ppp = c.SP;
                uint qqq = c.S0;
                c.V0 = ppp + qqq;
                if (Pgxp.CpuTracking) Add(2, 29, 16, c.V0, ppp, qqq);
                /* lbu $a0, 0x1B8($v0) */
                c.A0 = mem.ReadU8(c.V0 + 440);
                if (Pgxp.CpuTracking) Invalidate(4);
                /* addiu $v1, $sp, 0x38 */
                uint rrr = c.SP;
                c.V1 = c.SP + 56;
                if (Pgxp.CpuTracking) Addi(3, 29, 56, c.V1, rrr);
                /* sll $v0, $a0, 2 */
                uint sss = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 4, 2, c.V0, sss);
                /* addu $v1, $v1, $v0 */
                uint ttt = c.V1;
                uint uuu = c.V0;
                c.V1 = ttt + uuu;
                if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, ttt, uuu);
                /* lbu $v0, 0($v1) */
                c.V0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* lh $a0, 0x200($sp) */
                c.A0 = mem.ReadU16(c.SP + 512);
                if (Pgxp.CpuTracking) Lh(4, c.SP + 512, c.A0);
                /* sb $v0, 0x1E($sp) */
                mem.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                /* lbu $a1, 1($v1) */
                c.A1 = mem.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) Invalidate(5);
                /* lh $v0, 0x204($sp) */
                c.V0 = mem.ReadU16(c.SP + 516);
                if (Pgxp.CpuTracking) Lh(2, c.SP + 516, c.V0);
                /* sh $a0, 0x14($sp) */
                mem.WriteU16(c.SP + 20, (ushort)c.A0);
                if (Pgxp.CpuTracking) Sh(4, c.SP + 20, c.A0);
                /* sh $v0, 0x16($sp) */
                mem.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 22, c.V0);
                /* sb $a1, 0x1F($sp) */
                mem.WriteU8(c.SP + 31, (byte)c.A1);
                if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, c.A1);
                /* lbu $v0, 2($v1) */
                c.V0 = mem.ReadU8(c.V1 + 2);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sh $v0, 0x18($sp) */
                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 24, c.V0);
                /* lbu $v0, 3($v1) */
                c.V0 = mem.ReadU8(c.V1 + 3);
                if (Pgxp.CpuTracking) Invalidate(2);
                /* sh $v0, 0x1A($sp) */
                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.SP + 26, c.V0);
                /* lw $v1, 0x80($s1) */
                c.V1 = mem.ReadU32(c.S1 + 128);
                if (Pgxp.CpuTracking) Lw(3, c.S1 + 128, c.V1);
                /* beqz $v1 */
                bool draw = c.V1 == 0;
                /* li $v0, 1 */
                c.V0 = 1;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                /* bne $v1, $v0 */
                if (!draw && c.V1 == c.V0) {
                    /* lh $v0, 0x54($s1) */
                    c.V0 = mem.ReadU16(c.S1 + 84);
                    if (Pgxp.CpuTracking) Lh(2, c.S1 + 84, c.V0);
                    /* andi $v0, $v0, 1 */
                    uint vvv = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) Andi(2, 2, 1, c.V0, vvv);
                    /* beqz $v0 */
                    draw = c.V0 != 0;
                }
                if (draw) {
                    /* addiu $a0, $sp, 0x10 */
                    uint www = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, www);
                    /* move $a1, $s4 */
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) Move(5, 20, c.A1);
                    /* li $a2, 13 */
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) Const(6, c.A2);
                    /* jal GsSortFlipSprite */
                    c.RA = 0x80113750;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    GsSortFlipSprite(c, m);
                }
            } else {
                /* lw $a0, 0x9C($s1) */
                c.A0 = mem.ReadU32(c.S1 + 156);
                if (Pgxp.CpuTracking) Lw(4, c.S1 + 156, c.A0);
                /* sll $v0, $a0, 2 */
                uint xxx = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 4, 2, c.V0, xxx);
                /* addu $v0, $s0, $v0 */
                uint yyy = c.S0;
                uint zzz = c.V0;
                c.V0 = yyy + zzz;
                if (Pgxp.CpuTracking) Add(2, 16, 2, c.V0, yyy, zzz);
                /* lw $a0, 0x74($s1) */
                c.A0 = mem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) Lw(4, c.S1 + 116, c.A0);
                /* lw $v0, ($v0) */
                uint address = c.V0;
                c.V0 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) Lw(2, address, c.V0);
                /* addu $v0, $v0, $a0 */
                uint aaaa = c.V0;
                uint bbbb = c.A0;
                c.V0 = aaaa + bbbb;
                if (Pgxp.CpuTracking) Add(2, 2, 4, c.V0, aaaa, bbbb);
                /* lbu $s0, ($v0) */
                c.S0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) Invalidate(16);
                /* sll $v0, $s0, 2 */
                uint cccc = c.S0;
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 16, 2, c.V0, cccc);
                /* addu $v0, $sp, $v0 */
                uint dddd = c.SP;
                uint eeee = c.V0;
                c.V0 = dddd + eeee;
                if (Pgxp.CpuTracking) Add(2, 29, 2, c.V0, dddd, eeee);
                /* lw $s2, 0xF0($v0) */
                c.S2 = mem.ReadU32(c.V0 + 240);
                if (Pgxp.CpuTracking) Lw(18, c.V0 + 240, c.S2);
                /* move $s0, $s2 */
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) Move(16, 18, c.S0);
                // Each part record is 6 bytes: signed x offset, signed y offset, glyph index, flag
                // byte, then a halfword. S2 keeps the list start so the walk can be bounded.
                while (true) {
                    /* lh $v1, ($s0) */
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) Lh(3, c.S0, c.V1);
                    /* ori $v0, $zero, 0xFFFF */
                    uint ffff = 0;
                    c.V0 = 65535;
                    if (Pgxp.CpuTracking) Ori(2, 0, 65535, c.V0, ffff);
                    /* beq $v1, $v0 */
                    if (c.V1 == c.V0) break;
                    /* lbu $v0, 6($s1) */
                    c.V0 = mem.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* beqz $v0 */
                    bool plainPart = c.V0 == 0;
                    /* lui $v0, 0x80 */
                    c.V0 = 8388608;
                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                    // Every part starts from the object's own attribute, 64 or 0x800040 from byte
                    // +6, before its own flags are applied.
                    if (plainPart) {
                        /* li $v0, 64 */
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) Const(2, c.V0);
                    } else {
                        /* ori $v0, $v0, 0x40 */
                        uint gggg = c.V0;
                        c.V0 = c.V0 | 64;
                        if (Pgxp.CpuTracking) Ori(2, 2, 64, c.V0, gggg);
                    }
                    /* sw $v0, 0x10($sp) */
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
                    /* lbu $v0, 3($s0) */
                    c.V0 = mem.ReadU8(c.S0 + 3);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* andi $v0, $v0, 1 */
                    uint hhhh = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) Andi(2, 2, 1, c.V0, hhhh);
                    // Bit 0 of the part's flag byte XORs bit 23 (S3 = 0x800000). A part with this
                    // bit set is therefore drawn with the opposite bit-23 state to the object.
                    if (c.V0 != 0) {
                        /* lw $v0, 0x10($sp) */
                        c.V0 = mem.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) Lw(2, c.SP + 16, c.V0);
                        /* xor $v0, $v0, $s3 */
                        uint iiii = c.V0;
                        uint jjjj = c.S3;
                        c.V0 = iiii ^ jjjj;
                        if (Pgxp.CpuTracking) Bitwise(2, 2, 19, c.V0, iiii, jjjj);
                        /* sw $v0, 0x10($sp) */
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
                    }
                    /* lbu $v0, 3($s0) */
                    c.V0 = mem.ReadU8(c.S0 + 3);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* andi $v0, $v0, 2 */
                    uint kkkk = c.V0;
                    c.V0 = c.V0 & 2;
                    if (Pgxp.CpuTracking) Andi(2, 2, 2, c.V0, kkkk);
                    /* beqz $v0 */
                    bool blended = c.V0 != 0;
                    /* lui $v1, 0x40 */
                    c.V1 = 4194304;
                    if (Pgxp.CpuTracking) Lui(3, c.V1);
                    // Bit 1 of the flag byte ORs in bit 22 (0x400000). It is only ever set here,
                    // never cleared.
                    if (blended) {
                        /* lw $v0, 0x10($sp) */
                        c.V0 = mem.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) Lw(2, c.SP + 16, c.V0);
                        /* or $v0, $v0, $v1 */
                        uint llll = c.V0;
                        uint mmmm = c.V1;
                        c.V0 = llll | mmmm;
                        if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, llll, mmmm);
                        /* sw $v0, 0x10($sp) */
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
                    }
                    /* li $v0, 48 */
                    c.V0 = 48;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    /* sh $v0, 0x20($sp) */
                    mem.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.SP + 32, c.V0);
                    /* lh $v0, 4($s0) */
                    c.V0 = mem.ReadU16(c.S0 + 4);
                    if (Pgxp.CpuTracking) Lh(2, c.S0 + 4, c.V0);
                    /* sh $v0, 0x22($sp) */
                    mem.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.SP + 34, c.V0);
                    /* lbu $a0, 2($s0) */
                    c.A0 = mem.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) Invalidate(4);
                    /* lw $v0, 0x10($sp) */
                    c.V0 = mem.ReadU32(c.SP + 16);
                    if (Pgxp.CpuTracking) Lw(2, c.SP + 16, c.V0);
                    /* lb $a1, ($s0) */
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) Invalidate(5);
                    /* lb $a2, 1($s0) */
                    c.A2 = (uint)(sbyte)mem.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking) Invalidate(6);
                    /* and $v0, $v0, $s3 */
                    uint nnnn = c.V0;
                    uint oooo = c.S3;
                    c.V0 = nnnn & oooo;
                    if (Pgxp.CpuTracking) Bitwise(2, 2, 19, c.V0, nnnn, oooo);
                    /* beqz $v0 */
                    bool flipped = c.V0 != 0;
                    /* sll $v1, $a0, 2 */
                    uint pppp = c.A0;
                    c.V1 = c.A0 << 2;
                    if (Pgxp.CpuTracking) Sll(3, 4, 2, c.V1, pppp);
                    bool tableReady = false;
                    // When the resulting attribute has bit 23 set, glyphs 0, 4, 5, 6 and 12 get 16
                    // added to their x offset. All other glyphs keep their offset unchanged.
                    if (flipped) {
                        /* beqz $a0 */
                        bool offset = c.A0 == 0;
                        /* li $v0, 4 */
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) Const(2, c.V0);
                        if (!offset) {
                            /* beq $a0, $v0 */
                            offset = c.A0 == c.V0;
                            /* li $v0, 5 */
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        if (!offset) {
                            /* beq $a0, $v0 */
                            offset = c.A0 == c.V0;
                            /* li $v0, 6 */
                            c.V0 = 6;
                            if (Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        if (!offset) {
                            /* beq $a0, $v0 */
                            offset = c.A0 == c.V0;
                            /* li $v0, 12 */
                            c.V0 = 12;
                            if (Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        if (!offset) {
                            /* bne $a0, $v0 */
                            offset = c.A0 == c.V0;
                            /* addiu $v0, $sp, 0x38 */
                            uint qqqq = c.SP;
                            c.V0 = c.SP + 56;
                            if (Pgxp.CpuTracking) Addi(2, 29, 56, c.V0, qqqq);
                            tableReady = !offset;
                        }
                        if (offset) {
                            /* addiu $a1, $a1, 0x10 */
                            uint rrrr = c.A1;
                            c.A1 = c.A1 + 16;
                            if (Pgxp.CpuTracking) Addi(5, 5, 16, c.A1, rrrr);
                            /* sll $v1, $a0, 2 */
                            uint ssss = c.A0;
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) Sll(3, 4, 2, c.V1, ssss);
                        }
                    }
                    // Both paths end with V0 = SP+56 and V1 = glyph * 4. The entry address is
                    // computed the same way whether or not the +16 shift applied.
                    if (!tableReady) {
                        /* addiu $v0, $sp, 0x38 */
                        uint tttt = c.SP;
                        c.V0 = c.SP + 56;
                        if (Pgxp.CpuTracking) Addi(2, 29, 56, c.V0, tttt);
                    }
                    /* addu $a0, $v0, $v1 */
                    uint uuuu = c.V0;
                    uint vvvv = c.V1;
                    c.A0 = uuuu + vvvv;
                    if (Pgxp.CpuTracking) Add(4, 2, 3, c.A0, uuuu, vvvv);
                    /* lbu $v0, 0($a0) */
                    c.V0 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* sb $v0, 0x1E($sp) */
                    mem.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                    /* lbu $v0, 1($a0) */
                    c.V0 = mem.ReadU8(c.A0 + 1);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* sb $v0, 0x1F($sp) */
                    mem.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, c.V0);
                    /* lbu $v0, 6($s1) */
                    c.V0 = mem.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* beqz $v0 */
                    bool mirrored = c.V0 != 0;
                    /* lh $v0, 0x200($sp) */
                    c.V0 = mem.ReadU16(c.SP + 512);
                    if (Pgxp.CpuTracking) Lh(2, c.SP + 512, c.V0);
                    /* lh $v1, 0x204($sp) */
                    c.V1 = mem.ReadU16(c.SP + 516);
                    if (Pgxp.CpuTracking) Lh(3, c.SP + 516, c.V1);
                    // When mirrored, x = anchor - offset - 14. Otherwise x = anchor + offset. For
                    // example, with anchor x 100, offset 4, glyph 5 and byte +6 nonzero: bit 23 is
                    // set, the offset becomes 20, and x = 100 - 20 - 14 = 66. With byte +6 zero
                    // and part flag bit 0 set, x = 100 + 20 = 120.
                    if (mirrored) {
                        /* subu $v0, $v0, $a1 */
                        uint wwww = c.V0;
                        uint xxxx = c.A1;
                        c.V0 = wwww - xxxx;
                        if (Pgxp.CpuTracking) Sub(2, 2, 5, c.V0, wwww, xxxx);
                        /* addiu $v0, $v0, -0xE */
                        uint yyyy = c.V0;
                        c.V0 = c.V0 - 14;
                        if (Pgxp.CpuTracking) Addi(2, 2, -14, c.V0, yyyy);
                    } else {
                        /* addu $v0, $v0, $a1 */
                        uint zzzz = c.V0;
                        uint abbb = c.A1;
                        c.V0 = zzzz + abbb;
                        if (Pgxp.CpuTracking) Add(2, 2, 5, c.V0, zzzz, abbb);
                    }
                    /* addu $v1, $v1, $a2 */
                    uint accc = c.V1;
                    uint addd = c.A2;
                    c.V1 = accc + addd;
                    if (Pgxp.CpuTracking) Add(3, 3, 6, c.V1, accc, addd);
                    /* addiu $v1, $v1, 1 */
                    uint aeee = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) Addi(3, 3, 1, c.V1, aeee);
                    /* sh $v0, 0x14($sp) */
                    mem.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.SP + 20, c.V0);
                    /* sh $v1, 0x16($sp) */
                    mem.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) Sh(3, c.SP + 22, c.V1);
                    /* lbu $v0, 2($a0) */
                    c.V0 = mem.ReadU8(c.A0 + 2);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* sh $v0, 0x18($sp) */
                    mem.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.SP + 24, c.V0);
                    /* lbu $v0, 3($a0) */
                    c.V0 = mem.ReadU8(c.A0 + 3);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    /* sh $v0, 0x1A($sp) */
                    mem.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) Sh(2, c.SP + 26, c.V0);
                    /* addiu $a0, $sp, 0x10 */
                    uint afff = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) Addi(4, 29, 16, c.A0, afff);
                    /* move $a1, $s4 */
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) Move(5, 20, c.A1);
                    /* li $a2, 13 */
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) Const(6, c.A2);
                    /* jal GsSortFlipSprite */
                    c.RA = 0x801138F4;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    GsSortFlipSprite(c, m);
                    /* addiu $s0, $s0, 6 */
                    uint aggg = c.S0;
                    // The walk stops at the 0xFFFF terminator or after 120 bytes, that is 20
                    // records, whichever comes first. A list without a terminator therefore reads
                    // at most 20 parts.
                    c.S0 = c.S0 + 6;
                    if (Pgxp.CpuTracking) Addi(16, 16, 6, c.S0, aggg);
                    /* addiu $v0, $s2, 0x78 */
                    uint ahhh = c.S2;
                    c.V0 = c.S2 + 120;
                    if (Pgxp.CpuTracking) Addi(2, 18, 120, c.V0, ahhh);
                    /* slt $v0, $s0, $v0 */
                    uint aiii = c.S0;
                    uint ajjj = c.V0;
                    c.V0 = (uint)((int)aiii < (int)ajjj ? 1 : 0);
                    if (Pgxp.CpuTracking) Slt(2, 16, 2, c.V0, aiii, ajjj);
                    /* bnez $v0 */
                    if (c.V0 == 0) break;
                }
            }
        }
    }
    /* lw $ra, 0x21C($sp) */
    c.RA = mem.ReadU32(c.SP + 540);
    if (Pgxp.CpuTracking) Lw(31, c.SP + 540, c.RA);
    /* lw $s4, 0x218($sp) */
    c.S4 = mem.ReadU32(c.SP + 536);
    if (Pgxp.CpuTracking) Lw(20, c.SP + 536, c.S4);
    /* lw $s3, 0x214($sp) */
    c.S3 = mem.ReadU32(c.SP + 532);
    if (Pgxp.CpuTracking) Lw(19, c.SP + 532, c.S3);
    /* lw $s2, 0x210($sp) */
    c.S2 = mem.ReadU32(c.SP + 528);
    if (Pgxp.CpuTracking) Lw(18, c.SP + 528, c.S2);
    /* lw $s1, 0x20C($sp) */
    c.S1 = mem.ReadU32(c.SP + 524);
    if (Pgxp.CpuTracking) Lw(17, c.SP + 524, c.S1);
    /* lw $s0, 0x208($sp) */
    c.S0 = mem.ReadU32(c.SP + 520);
    if (Pgxp.CpuTracking) Lw(16, c.SP + 520, c.S0);
    /* jr $ra */
    /* addiu $sp, $sp, 0x220 */
    uint akkk = c.SP;
    c.SP = c.SP + 544;
    if (Pgxp.CpuTracking) Addi(29, 29, 544, c.SP, akkk);
    return;
}

    }
}
