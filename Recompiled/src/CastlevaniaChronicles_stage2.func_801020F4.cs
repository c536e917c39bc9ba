/*
 * Builds one object's sprite record on the stack and queues it four times through GsSortSprite,
 * changing the texture and placement fields between calls. The object is reached through S0. Its
 * words at +88 and +92 go to func_80028638 together with the pointer SP+84. Its byte at +5 picks a
 * mode, and its word at +116 feeds a scaled value stored at SP+70. Colour, scale and rotation are
 * written once before the loops. Inside them, each sprite's texture page, CLUT position, UV and
 * offset come from a halfword table at SP+16, indexed by mode*4 plus the sprite number. Every
 * register or memory change is mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
/// <summary>
/// Function: func_801020F4_stage2
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801020F4_stage2(CpuContext c, IMemory m) {
    // The runtime's IMemory is cast to PSMemory for its typed reads and writes. The cast throws
    // InvalidCastException if another implementation is passed in.
    PSMemory mem = (PSMemory)m;
    // Each scratch local holds a register's old value before it is overwritten, so the PGXP trace
    // calls can be given both the source and the result.
    uint src, lhs, rhs;
    // The signed (product) and unsigned (uproduct) 64-bit products are split into the HI and LO
    // registers, as the MIPS multiply instructions require.
    long product;
    ulong uproduct;

    // A0 and A1 get the object's words at +88 and +92 as the first two arguments of func_80028638.
    // The PGXP register numbers used throughout are MIPS numbers: 4 is A0, 5 is A1, 29 is SP, 31
    // is RA.
    c.A0 = mem.ReadU32(c.S0 + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
    c.A1 = mem.ReadU32(c.S0 + 92u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
    // A3 = SP+84 is passed as a pointer argument. The loops below read the halfwords at SP+80 and
    // SP+84 as each sprite's base position.
    src = c.SP;
    c.A3 = c.SP + 84u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 84, c.A3, src);
    // RA is loaded with the guest return address before every call, so the called code sees the
    // register state it expects.
    c.RA = 2148540676u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);
    // V0 is the upper half of a global address, and the halfword at V0-27876 decides which colour
    // set the sprite gets.
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint address1 = c.V0 - 27876u;
    c.V0 = mem.ReadU16(address1);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
    // A zero flag gives r=g=b=128: V0 still holds 128 when the shared store at SP+62 runs after
    // the branch.
    if (c.V0 == 0u) {
        c.V0 = 151u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 60u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.V0);
        mem.WriteU8(c.SP + 61u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61u, c.V0);
    } else {
        // A nonzero flag gives the colour 151, 103, 64, with V0 left at 64 for the shared
        // third-byte store.
        c.V0 = 151u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 60u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.V0);
        c.V0 = 103u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 61u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61u, c.V0);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    // In the GsSPRITE record that GsSortSprite takes, starting at SP+40, the bytes at SP+60..62
    // are r, g and b. This store writes whichever third value the branch left in V0.
    mem.WriteU8(c.SP + 62u, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62u, c.V0);
    // 4096 is 1.0 in the 4.12 fixed-point format used for sprite scale.
    c.V0 = 4096u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The halfword at SP+64 (mx) is zeroed once and is not rewritten by the loops. The halfword at
    // SP+68 (scalex) gets the 1.0 scale.
    mem.WriteU16(c.SP + 64u, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 64u, 0u);
    mem.WriteU16(c.SP + 68u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68u, c.V0);
    // Reads the mode byte at S0+5. A byte load carries no tracked coordinate, so PGXP just
    // invalidates V1.
    c.V1 = mem.ReadU8(c.S0 + 5u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

    // Mode 0 takes a value from func_80014754 and mixes it with the object's word at +116. V0 is
    // set to 1 before the call.
    if (c.V1 == 0u) {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.RA = 2148540784u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The callee's result comes back in V0. Only its low six bits (0..63) are used below.
        CastlevaniaChronicles_main.func_80014754(c, m);
        c.A0 = mem.ReadU32(c.S0 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // Signed division by 16 that truncates toward zero: negative values get 15 added before
        // the arithmetic shift. For example, -20 becomes -5, which shifts to -1, while 100 shifts
        // to 6.
        if ((int)c.A0 < 0) {
            src = c.A0;
            c.A0 = c.A0 + 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 15, c.A0, src);
        }
        src = c.A0;
        c.V0 = (uint)((int)c.A0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, src);
        src = c.V1;
        // Masks the callee's result to six bits, then adds it to word/16. With a word of 100 and a
        // result of 70, that is 6 + 6 = 12.
        c.V1 = c.V1 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 63, c.V1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
    } else {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Mode 1 divides the word at +116 by 24, and any other mode divides it by 6, both by
        // multiplying with a reciprocal constant.
        if (c.V1 == c.V0) {
            c.V1 = 715784192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // After the OR below, V0 holds 0x2AAAAAAB, which is about 2^32/6.
            c.V0 = 715784192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            src = c.V0;
            c.V0 = c.V0 | 0xaaabu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xaaab, c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            // The high word of the signed 64-bit product is floor(x*0x2AAAAAAB / 2^32), which is
            // x/6 rounded down.
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            src = c.V1;
            // The sign mask is -1 for a negative word and 0 otherwise. Subtracting it adds 1 to
            // negative quotients, turning the floor into truncation toward zero.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, src);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            src = c.T0;
            // The extra shift by 2 turns x/6 into x/24. For x = 48, HI is 8, 8>>2 is 2, and
            // subtracting the mask 0 leaves 2.
            c.V0 = (uint)((int)c.T0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        } else {
            // Other modes use the same reciprocal without the extra shift, giving x/6. For x = 60
            // the result is 10. For x = -7, HI is -2 and the mask is -1, giving -1.
            c.V1 = 715784192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            src = c.V1;
            c.V1 = c.V1 | 0xaaabu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xaaab, c.V1, src);
            c.V0 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, src);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            lhs = c.T0;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs, rhs);
        }
    }

    // The mode-dependent result is stored at SP+70 (scaley), keeping only its low 16 bits. The
    // word at SP+72 (rotate) is zeroed.
    mem.WriteU16(c.SP + 70u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70u, c.V0);
    mem.WriteU32(c.SP + 72u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 72u, 0u);
    // The mode byte is read again because V1 was overwritten in the branches. S1 = mode*4 is the
    // table base index, and it lives in a saved register so it survives the GsSortSprite calls.
    c.V0 = mem.ReadU8(c.S0 + 5u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    src = c.V0;
    c.S1 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 2, c.S1, src);

    // The object pointer in S0 is no longer needed, so S0 becomes the sprite counter. Mode 0 draws
    // four sprites in one loop; other modes draw two pairs with different y and my values.
    if (c.V0 == 0u) {
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // V0 = mode*4 + i, the index of this sprite's halfword entry in the stack table.
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        while (true) {
            // Interrupts are polled once per sprite, at the top of each loop pass.
            Interrupts.Poll(c, m);
            src = c.V0;
            // A3 = SP+16 + 2*index is the address of this sprite's entry. A3 keeps it for the four
            // further reads of the same entry below.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            src = c.SP;
            c.A3 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, src);
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
            // ReadU16 gives the entry e as a value from 0 to 65535.
            c.A2 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A3, c.A2);
            // 0xBA2E8BA3 is about 2^35/11. The unsigned high word shifted right by 3 gives
            // (e>>6)/11.
            c.V0 = 3123576832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 35747u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 35747, c.V0, src);
            src = c.A2;
            c.A2 = c.A2 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, src);
            lhs = c.A2;
            rhs = c.V0;
            uproduct = (ulong)lhs * rhs;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, false);
            src = c.SP;
            // A0 = SP+40 is the sprite record pointer, GsSortSprite's first argument.
            c.A0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            src = c.T0;
            // A1 becomes q = (e>>6)/11.
            c.A1 = c.T0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 8, 3, c.A1, src);
            src = c.A1;
            // Starts the texture page value at SP+52 as 16*q + 4. The remainder is added after it
            // is computed below.
            c.V1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 65535, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, src);
            src = c.A1;
            // Builds 11*q as (2q + q)*4 - q. Subtracting that from e>>6 leaves r = (e>>6) mod 11.
            // For e>>6 = 25, q = 2 and r = 3, so the value at SP+52 is 32 + 4 + 3 = 39.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
            // A1 = S2 is GsSortSprite's second argument. This code never changes S2 until it is
            // restored at the end.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            mem.WriteU16(c.SP + 52u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 52u, c.V1);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            // A2 = 10 is GsSortSprite's third argument.
            c.A2 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            src = c.V0;
            // cx at SP+56 is (e>>9)*16 + 960. For e = 1613 that is 3*16 + 960 = 1008.
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 960, c.V0, src);
            mem.WriteU16(c.SP + 56u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            src = c.S0;
            // V1 = 32*i is taken before S0 is incremented below, and it feeds my.
            c.V1 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 5, c.V1, src);
            src = c.V0;
            // cy at SP+58 is e & 511. For e = 1613 that is 77.
            c.V0 = c.V0 & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, src);
            mem.WriteU16(c.SP + 58u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            src = c.S0;
            // S0 is incremented mid-body. The loop test therefore sees i+1, while V1 still holds
            // the old 32*i.
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
            src = c.V0;
            // u at SP+54 is (e & 7)*32. For e = 1613 that is 5*32 = 160.
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, src);
            mem.WriteU8(c.SP + 54u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // address2 keeps the entry address, because the load overwrites A3 itself.
            uint address2 = c.A3;
            c.A3 = mem.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, address2, c.A3);
            lhs = c.V0;
            rhs = c.V1;
            // my at SP+66 is 64 - 32*i, giving 64, 32, 0 and -32 across the four sprites.
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 66u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 66u, c.V0);
            // x at SP+44 is the halfword at SP+80 minus 16, and y at SP+46 is the halfword at
            // SP+84 unchanged.
            c.V0 = mem.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84u, c.V1);
            src = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            // Width 31 goes to SP+48 and height 32 to SP+50.
            c.V0 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            src = c.A3;
            // v at SP+55 is (e<<2) & 224, which is bits 3..5 of e times 32. For e = 1613 that is
            // 32.
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, src);
            src = c.A3;
            c.A3 = c.A3 & 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 224, c.A3, src);
            mem.WriteU16(c.SP + 46u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 46u, c.V1);
            mem.WriteU16(c.SP + 50u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50u, c.V0);
            mem.WriteU8(c.SP + 55u, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
            c.RA = 2148541128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Queues the record at SP+40 with the values just written. The same stack record is
            // rewritten for the next sprite.
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            src = c.S0;
            // The signed test S0 < 4 ends the loop after four sprites, using entries mode*4 to
            // mode*4+3.
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, src);
            if (c.V0 == 0u) break;
            lhs = c.S1;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            // Computes the next entry index from S1, which survived the call because it is a saved
            // register.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        }
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
    } else {
        // The first pair, i = 0 and 1, uses entries mode*4 and mode*4+1 and is placed 64 above the
        // base y.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        while (true) {
            Interrupts.Poll(c, m);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            src = c.SP;
            c.A3 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, src);
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
            c.A2 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A3, c.A2);
            c.V0 = 3123576832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 35747u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 35747, c.V0, src);
            src = c.A2;
            c.A2 = c.A2 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, src);
            lhs = c.A2;
            rhs = c.V0;
            uproduct = (ulong)lhs * rhs;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, false);
            src = c.SP;
            c.A0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            src = c.T0;
            c.A1 = c.T0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 8, 3, c.A1, src);
            src = c.A1;
            c.V1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 65535, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, src);
            src = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            mem.WriteU16(c.SP + 52u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 52u, c.V1);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            c.A2 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            src = c.V0;
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 960, c.V0, src);
            mem.WriteU16(c.SP + 56u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            // V1 = -i, which is shifted left by 5 below, so my becomes -32*i: 0, then -32.
            lhs = 0u;
            rhs = c.S0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 16, c.V1, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, src);
            mem.WriteU16(c.SP + 58u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            src = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
            src = c.V0;
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, src);
            mem.WriteU8(c.SP + 54u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
            uint address3 = c.A3;
            c.A3 = mem.ReadU16(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, address3, c.A3);
            // The halfword at SP+80 is read now, and x = that value minus 16 is stored further
            // down.
            c.V0 = mem.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80u, c.V0);
            src = c.V1;
            c.V1 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, src);
            mem.WriteU16(c.SP + 66u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 66u, c.V1);
            // y for this pair is the halfword at SP+84 minus 64.
            c.V1 = mem.ReadU16(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84u, c.V1);
            src = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
            src = c.V1;
            c.V1 = c.V1 - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -64, c.V1, src);
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            c.V0 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            src = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, src);
            src = c.A3;
            c.A3 = c.A3 & 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 224, c.A3, src);
            mem.WriteU16(c.SP + 46u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 46u, c.V1);
            mem.WriteU16(c.SP + 50u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50u, c.V0);
            mem.WriteU8(c.SP + 55u, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
            c.RA = 2148541372u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            src = c.S0;
            // The signed test S0 < 2 stops this loop after the first pair.
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, src);
            if (c.V0 == 0u) break;
            lhs = c.S1;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        }
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        // The second pair restarts the counter at 2, so it reads entries mode*4+2 and mode*4+3 and
        // can stop at the same bound of 4.
        c.S0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        while (true) {
            Interrupts.Poll(c, m);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, src);
            src = c.SP;
            c.A3 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, src);
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
            c.A2 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A3, c.A2);
            c.V0 = 3123576832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 | 35747u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 35747, c.V0, src);
            src = c.A2;
            c.A2 = c.A2 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, src);
            lhs = c.A2;
            rhs = c.V0;
            uproduct = (ulong)lhs * rhs;
            c.LO = (uint)uproduct;
            c.HI = (uint)(uproduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, false);
            src = c.SP;
            c.A0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 40, c.A0, src);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            src = c.T0;
            c.A1 = c.T0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 8, 3, c.A1, src);
            src = c.A1;
            c.V1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, 65535, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, src);
            src = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, src);
            src = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            mem.WriteU16(c.SP + 52u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 52u, c.V1);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            c.A2 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            src = c.V0;
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 960, c.V0, src);
            mem.WriteU16(c.SP + 56u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            src = c.S0;
            // V1 = 32*i is taken before the increment, and it feeds my.
            c.V1 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 5, c.V1, src);
            src = c.V0;
            c.V0 = c.V0 & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, src);
            mem.WriteU16(c.SP + 58u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
            c.V0 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            src = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
            src = c.V0;
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, src);
            mem.WriteU8(c.SP + 54u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
            // my for the second pair is 128 - 32*i, giving 64 for i = 2 and 32 for i = 3.
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint address4 = c.A3;
            c.A3 = mem.ReadU16(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, address4, c.A3);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 66u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 66u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84u, c.V1);
            src = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
            src = c.V1;
            // y for the second pair is the halfword at SP+84 plus 64, mirroring the first pair's
            // -64.
            c.V1 = c.V1 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, src);
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            c.V0 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            src = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, src);
            src = c.A3;
            c.A3 = c.A3 & 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 224, c.A3, src);
            mem.WriteU16(c.SP + 46u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 46u, c.V1);
            mem.WriteU16(c.SP + 50u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50u, c.V0);
            mem.WriteU8(c.SP + 55u, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
            c.RA = 2148541612u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            src = c.S0;
            // The signed test S0 < 4 ends the second pair after i = 3.
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, src);
            if (c.V0 == 0u) break;
            lhs = c.S1;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
        }
        lhs = c.S1;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, lhs, rhs);
    }

    // RA and S2..S0 are restored from the frame. This gives the caller back the S0 and S1 values
    // that the loops overwrote.
    c.RA = mem.ReadU32(c.SP + 100u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
    c.S2 = mem.ReadU32(c.SP + 96u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
    c.S1 = mem.ReadU32(c.SP + 92u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
    src = c.SP;
    // Releases the 104-byte stack frame, whose top held the saved registers at SP+88..100.
    c.SP = c.SP + 104u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, src);
}
}
