/*
 * Draws up to two sprites for the record passed in A1 through GsSortFlipSprite, into the target
 * passed in A0 at priority 13. It first copies three small byte tables from static memory into its
 * frame and asks func_80027134 about the record; a result of -1 ends the routine. Otherwise
 * func_80028638 fills two frame slots that serve as base x and y, and byte and word fields of the
 * record decide whether to draw. The first sprite's rectangle comes from table one and a signed
 * offset from table two or three, while the second is a fixed-size rectangle whose u depends on
 * another record word. S0 to S4 and RA are saved at entry and restored in the single epilogue that
 * every path reaches.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010457C(CpuContext c, IMemory m) {
        // PSMemory provides the sized and unaligned partial-word accesses used below; m itself is
        // what gets passed to each callee.
        var p = (PSMemory)m;
        var __old_sp = c.SP;
    // The 144-byte frame holds the saved registers at SP+120..140, the copied tables at
    // SP+56..107, the func_80028638 result slots at SP+112 and SP+116, and the sprite block at
    // SP+16..43.
    c.SP = c.SP - 144u;
        // The immediate is the two's-complement negation of 144, so the tracker records an add of
        // -144 to register 29.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(~144u + 1u)), c.SP, __old_sp);
    p.WriteU32(c.SP + 136u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 136u, c.S4);
    // S4 keeps the first argument across calls; it becomes the second argument of both
    // GsSortFlipSprite calls.
    c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
    p.WriteU32(c.SP + 120u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120u, c.S0);
    // S0 keeps the second argument, the record whose fields at +2, +5, +8, +88, +92, +124 and +136
    // are read below.
    c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
    // Upper half of a static base; the three tables start at base+820, base+844 and base+856.
    c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    p.WriteU32(c.SP + 140u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140u, c.RA);
    p.WriteU32(c.SP + 132u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 132u, c.S3);
    p.WriteU32(c.SP + 128u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 128u, c.S2);
    p.WriteU32(c.SP + 124u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 124u, c.S1);
    var __old_v0_1 = c.V0;
        c.T3 = c.V0 + 820u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)820u), c.T3, __old_v0_1);
    // Each ReadWordLeft/ReadWordRight pair together reads the four bytes from offset to offset+3
    // whatever their alignment, and each paired write stores them the same way; this block moves
    // bytes 0..11 of table one to SP+56..67.
    c.T0 = p.ReadWordLeft(c.T0, c.T3 + 3u);
        // Each Pgxp line mirrors the change just made into precision tracking when it is on; after
        // partial-word loads and stores the tracked value is only invalidated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = p.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = p.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = p.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = p.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = p.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    p.WriteWordLeft(c.SP + 59u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
    p.WriteWordRight(c.SP + 56u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
    p.WriteWordLeft(c.SP + 63u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
    p.WriteWordRight(c.SP + 60u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
    p.WriteWordLeft(c.SP + 67u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
    p.WriteWordRight(c.SP + 64u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
    // Bytes 12..23 of table one go to SP+68..79, so table one is six four-byte entries at SP+56.
    c.T0 = p.ReadWordLeft(c.T0, c.T3 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = p.ReadWordRight(c.T0, c.T3 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = p.ReadWordLeft(c.T1, c.T3 + 19u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = p.ReadWordRight(c.T1, c.T3 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = p.ReadWordLeft(c.T2, c.T3 + 23u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = p.ReadWordRight(c.T2, c.T3 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    p.WriteWordLeft(c.SP + 71u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
    p.WriteWordRight(c.SP + 68u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
    p.WriteWordLeft(c.SP + 75u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T1);
    p.WriteWordRight(c.SP + 72u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T1);
    p.WriteWordLeft(c.SP + 79u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T2);
    p.WriteWordRight(c.SP + 76u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T2);
    c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var __old_v0_2 = c.V0;
        c.T3 = c.V0 + 844u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)844u), c.T3, __old_v0_2);
    // Table two, 12 bytes, goes to SP+80..91 as six two-byte entries of signed x and y offsets,
    // used when the byte at S0+8 is zero.
    c.T0 = p.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = p.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = p.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = p.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = p.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = p.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    p.WriteWordLeft(c.SP + 83u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T0);
    p.WriteWordRight(c.SP + 80u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T0);
    p.WriteWordLeft(c.SP + 87u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 87u, c.T1);
    p.WriteWordRight(c.SP + 84u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T1);
    p.WriteWordLeft(c.SP + 91u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 91u, c.T2);
    p.WriteWordRight(c.SP + 88u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88u, c.T2);
    c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var __old_v0_3 = c.V0;
        c.T3 = c.V0 + 856u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)856u), c.T3, __old_v0_3);
    // Table three, same shape, goes to SP+96..107 and is used when the byte at S0+8 is non-zero.
    c.T0 = p.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = p.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = p.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = p.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = p.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = p.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    p.WriteWordLeft(c.SP + 99u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 99u, c.T0);
    p.WriteWordRight(c.SP + 96u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 96u, c.T0);
    p.WriteWordLeft(c.SP + 103u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 103u, c.T1);
    p.WriteWordRight(c.SP + 100u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 100u, c.T1);
    p.WriteWordLeft(c.SP + 107u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 107u, c.T2);
    p.WriteWordRight(c.SP + 104u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 104u, c.T2);
    c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    // RA is given the address of this call site's return point, as the callee would see it.
    c.RA = 2148550272u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80027134(c, m);
    var __old_sp_1 = c.SP;
    // S1 and S2 point at the copied tables one and two for the indexing below.
    c.S1 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)56u), c.S1, __old_sp_1);
    var __old_sp_2 = c.SP;
    c.S2 = c.SP + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, unchecked((short)80u), c.S2, __old_sp_2);
    c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // V1 is all ones, so this tests for a return of -1; that path only sets S3 and goes straight
    // to the epilogue without drawing.
    if (c.V0 == c.V1) {
            var __old_sp_3 = c.SP;
    c.S3 = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, unchecked((short)96u), c.S3, __old_sp_3);
    } else {
            var __old_sp_4 = c.SP;
    c.S3 = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, unchecked((short)96u), c.S3, __old_sp_4);
    var __old_sp_5 = c.SP;
    // A2 and A3 carry the addresses of the slots at SP+112 and SP+116, which are read after the
    // call as the base x and y of both sprites; A0 and A1 carry the words at S0+88 and S0+92.
    c.A2 = c.SP + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)112u), c.A2, __old_sp_5);
    c.A0 = p.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
    c.A1 = p.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
    var __old_sp_6 = c.SP;
    c.A3 = c.SP + 116u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)116u), c.A3, __old_sp_6);
    c.RA = 2148550312u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);
    // A zero byte at S0+2 ends the routine without drawing.
    c.V0 = p.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    if (c.V0 == 0) {
            c.V0 = 21u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
            c.V0 = 21u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The block at SP+16 follows the libgs GsSPRITE layout: attribute at +16, x and y at +20 and
    // +22, w and h at +24 and +26, tpage at +28, u and v at +30 and +31, cx and cy at +32 and +34,
    // mx and my at +40 and +42; tpage, cx and cy written here serve both sprites.
    p.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
    c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
    c.V0 = 492u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
    // Drawing continues only when the byte at S0+5 equals 1.
    c.V1 = p.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
            c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
            c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // A value of 5 in the word at S0+124 also ends the routine; any other value indexes the copied
    // tables below.
    c.V1 = p.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
    c.V0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 == c.V0) {
            c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
            c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The first sprite is sorted with mx and my of 0; the second later gets 24 and 48.
    p.WriteU16(c.SP + 40u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
    p.WriteU16(c.SP + 42u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
    c.V1 = p.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
    var __old_v1 = c.V1;
    // Table one entries are four bytes: bytes 0 and 1 become u and v, bytes 2 and 3 become w and
    // h; for example index 2 reads SP+64..67.
    c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __old_v1);
    var __old_s1 = c.S1;
    var __old_v0_4 = c.V0;
    c.A1 = __old_s1 + __old_v0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __old_s1, __old_v0_4);
    c.V0 = p.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    p.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
    c.V0 = p.ReadU8(c.A1 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    p.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
    // The byte at S0+8 picks both the attribute and the offset table; the second sprite later
    // takes the opposite attribute.
    c.V0 = p.ReadU8(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    if (c.V0 == 0) {
            // The upper-half load is overwritten at once, so this branch stores an attribute of
            // plain 64, while the other keeps 8388608 | 64.
            c.V0 = 8388608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    var __old_v1_3 = c.V1;
    // Tables two and three have two-byte entries, so the index is doubled; A0 keeps the entry
    // address for the y-offset read after the branch.
    c.A0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, __old_v1_3);
    var __old_s2 = c.S2;
    var __old_a0_1 = c.A0;
    c.A0 = __old_s2 + __old_a0_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, __old_s2, __old_a0_1);
    p.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
    c.V0 = p.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = p.ReadU16(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 112u, c.V1);
    var __old_v0_9 = c.V0;
    // Shifting left and then arithmetic right by 24 sign-extends the byte, so a stored 253 becomes
    // -3.
    c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __old_v0_9);
    var __old_v0_10 = c.V0;
    c.V0 = unchecked((uint)((int)c.V0 >> 24));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __old_v0_10);
    var __old_v1_4 = c.V1;
    var __old_v0_11 = c.V0;
    // With a zero byte at S0+8 the x offset is subtracted: base 100 and offset -3 give x 103.
    c.V1 = __old_v1_4 - __old_v0_11;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __old_v1_4, __old_v0_11);
    } else {
            c.V0 = 8388608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var __old_v0_5 = c.V0;
    c.V0 = c.V0 | 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64u, c.V0, __old_v0_5);
    var __old_v1_1 = c.V1;
    c.A0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, __old_v1_1);
    var __old_s3 = c.S3;
    var __old_a0 = c.A0;
    c.A0 = __old_s3 + __old_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, __old_s3, __old_a0);
    p.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
    c.V0 = p.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = p.ReadU16(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 112u, c.V1);
    var __old_v0_6 = c.V0;
    c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __old_v0_6);
    var __old_v0_7 = c.V0;
    c.V0 = unchecked((uint)((int)c.V0 >> 24));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __old_v0_7);
    var __old_v1_2 = c.V1;
    var __old_v0_8 = c.V0;
    // With a non-zero byte the offset is added instead: base 100 and offset -3 give x 97.
    c.V1 = __old_v1_2 + __old_v0_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_v1_2, __old_v0_8);
    }
    // Only the low 16 bits of the sum are kept as x.
    p.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
    // The y offset, the second byte of the chosen entry, is added in both cases.
    c.V0 = p.ReadU8(c.A0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = p.ReadU16(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116u, c.V1);
    var __old_v0_12 = c.V0;
    c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __old_v0_12);
    var __old_v0_13 = c.V0;
    c.V0 = unchecked((uint)((int)c.V0 >> 24));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __old_v0_13);
    var __old_v1_5 = c.V1;
    var __old_v0_14 = c.V0;
    c.V1 = __old_v1_5 + __old_v0_14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_v1_5, __old_v0_14);
    p.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    // w and h come zero-extended from bytes 2 and 3 of the table-one entry.
    c.V0 = p.ReadU8(c.A1 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    p.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
    c.V0 = p.ReadU8(c.A1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    p.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
    var __old_sp_7 = c.SP;
    c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16u), c.A0, __old_sp_7);
    c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
    // The target from S4 and priority 13 are the same for both sorts.
    c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 2148550588u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    // V0 is set again after the call, and this 24 is stored as the second sprite's mx.
    c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    }
    p.WriteU16(c.SP + 40u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
    c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU16(c.SP + 42u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
    // The attribute is inverted for the second sprite: a zero byte at S0+8 gives 8388608 | 64, and
    // a non-zero byte gives 64.
    c.V0 = p.ReadU8(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    if (c.V0 == 0) {
            c.V1 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V1 = 8388608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // The base x is read as a full word, decreased by 3 in the zero case or increased by 3
    // otherwise, and written back before its low half becomes x.
    c.V0 = p.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0);
    var __old_v1_6 = c.V1;
    c.V1 = c.V1 | 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64u, c.V1, __old_v1_6);
    p.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
    var __old_v0_16 = c.V0;
    c.V0 = c.V0 - 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(~3u + 1u)), c.V0, __old_v0_16);
    } else {
            c.V1 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    c.V0 = p.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0);
    p.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
    var __old_v0_15 = c.V0;
    c.V0 = c.V0 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3u), c.V0, __old_v0_15);
    }
    p.WriteU32(c.SP + 112u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 112u, c.V0);
    var __old_sp_8 = c.SP;
    c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16u), c.A0, __old_sp_8);
    c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
    c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // The word at S0+136 sets u to 48 × value + 16, computed as ((value × 2 + value) << 4) + 16;
    // value 2 gives 96 + 16 = 112, and only the low byte is stored.
    c.V1 = p.ReadU32(c.S0 + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136u, c.V1);
    c.A3 = p.ReadU16(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 116u, c.A3);
    // v is fixed at 112, w at 48 and h at 64, while tpage, cx and cy keep the first sprite's
    // values.
    c.V0 = 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
    c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
    c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    p.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
    var __old_v1_7 = c.V1;
    c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __old_v1_7);
    var __old_v0_17 = c.V0;
    var __old_v1_8 = c.V1;
    c.V0 = __old_v0_17 + __old_v1_8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_v0_17, __old_v1_8);
    var __old_v0_18 = c.V0;
    c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __old_v0_18);
    c.V1 = p.ReadU16(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 112u, c.V1);
    var __old_v0_19 = c.V0;
    c.V0 = c.V0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16u), c.V0, __old_v0_19);
    p.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
    // y is the unmodified base y from SP+116.
    p.WriteU16(c.SP + 22u, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
    p.WriteU16(c.SP + 20u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
    c.RA = 2148550740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
    }
    }
    // Restores RA and S0..S4 from the slots written at entry and releases the 144-byte frame; the
    // early exits reach this point too.
    c.RA = p.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140u, c.RA);
    c.S4 = p.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 136u, c.S4);
    c.S3 = p.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 132u, c.S3);
    c.S2 = p.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 128u, c.S2);
    c.S1 = p.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 124u, c.S1);
    c.S0 = p.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120u, c.S0);
    var __old_sp_9 = c.SP;
    c.SP = c.SP + 144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)144u), c.SP, __old_sp_9);
    }
}
