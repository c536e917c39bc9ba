/*
 * Fills one table slot, chosen by a byte of the structure passed in A0, from that structure's
 * fields. A byte index of 255 leaves the table alone. If bit 0x8000 of the word at +136 is clear,
 * the slot's bytes at +4 and +16 are zeroed. If the bit is set, two words are copied into the
 * slot, those bytes become 1 and 3, and then the words at +156 and +128 pick one constant set of
 * halfwords for slot offsets 18 to 40. On some paths the trailing stores are split by
 * Interrupts.Poll calls made from small local helpers that read the A1, V0 and V1 registers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Takes the structure pointer in A0 and works only through the CPU context registers and
    /// memory. On the 255 path it returns 510 in V0; on every other path the registers hold
    /// whatever the last branch left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80112374(CpuContext c, IMemory m) {
    // The byte, halfword and word accessors below come from PSMemory, so the memory passed in must
    // be that type or the cast throws.
    PSMemory mem = (PSMemory)m;
    // A2 keeps the structure pointer because A0 is reused below to build the slot offset.
    c.A2 = c.A0;

    // When tracking is on, each register or memory step is mirrored into PgxpCpu using MIPS
    // register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2), so the mirror stays in step with
    // the real values.
    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
    // The byte at +10 is the slot index; it is zero-extended, so it ranges from 0 to 255.
    c.V1 = mem.ReadU8(c.A2 + 10u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
    c.V0 = 255u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

    // Index 255 means there is no slot, and the method returns before any table address is formed.
    if (c.V1 == c.V0) {
        uint tmp1 = c.V1;
        // The left shift is still carried out, so V0 is 510 on this return.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp1); }
        return;
    }

    uint tmp2 = c.V1;
    // These steps compute the index times 180 with shifts, an add and a subtract: 2i, then 3i,
    // then 48i - 3i = 45i, then shifted left by 2 to give 180i. For index 2: 4, 6, 96 - 6 = 90, 90
    // << 2 = 360.
    c.V0 = c.V1 << 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp2); }
    uint tmp3 = c.V0;
    uint tmp4 = c.V1;
    c.V0 = tmp3 + tmp4;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp3, tmp4); }
    uint tmp5 = c.V0;
    c.A0 = c.V0 << 4;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 4, c.A0, tmp5); }
    uint tmp6 = c.A0;
    uint tmp7 = c.V0;
    c.A0 = tmp6 - tmp7;
    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, tmp6, tmp7); }
    uint tmp8 = c.A0;
    c.A0 = c.A0 << 2;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, tmp8); }
    // The table base is this upper-half constant plus the sign-extended immediate -22456. Adding
    // it to the scaled index gives the slot address in A1.
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    uint tmp9 = c.V0;
    c.V0 = c.V0 - 22456u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, tmp9); }
    // Only bit 0x8000 of the word at +136 is tested. It decides whether the slot is cleared or
    // filled.
    c.V1 = mem.ReadU32(c.A2 + 136u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 136u, c.V1); }
    uint tmp10 = c.V1;
    c.V1 = c.V1 & 32768u;
    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)(32768u), c.V1, tmp10); }
    // With the bit clear, the only writes are 0 to the slot's bytes at +4 and +16. The halfword
    // fields and the copied words keep their old values.
    if (c.V1 == 0u) {
        uint tmp11 = c.A0;
        uint tmp12 = c.V0;
        c.A1 = tmp11 + tmp12;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 4, 2, c.A1, tmp11, tmp12); }
        // Byte stores are not mirrored as typed stores. Tracking just invalidates the target
        // address.
        mem.WriteU8(c.A1 + 4u, (byte)(0u));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 4u, 0u); }
        mem.WriteU8(c.A1 + 16u, (byte)(0u));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 16u, 0u); }
        return;
    }

    uint tmp13 = c.A0;
    uint tmp14 = c.V0;
    // With the bit set, A1 is formed the same way, and the rest of the method writes relative to
    // it.
    c.A1 = tmp13 + tmp14;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 4, 2, c.A1, tmp13, tmp14); }
    // The words at +88 and +92 are copied to the same offsets in the slot. The +92 value is held
    // in V1 across the two byte stores and written after them.
    c.V0 = mem.ReadU32(c.A2 + 88u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 88u, c.V0); }
    mem.WriteU32(c.A1 + 88u, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 88u, c.V0); }
    c.V1 = mem.ReadU32(c.A2 + 92u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 92u, c.V1); }
    c.V0 = 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // A filled slot gets 1 at +4 and 3 at +16, where a cleared slot gets 0 in both.
    mem.WriteU8(c.A1 + 4u, (byte)(c.V0));
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 4u, c.V0); }
    c.V0 = 3u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    mem.WriteU8(c.A1 + 16u, (byte)(c.V0));
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 16u, c.V0); }
    mem.WriteU32(c.A1 + 92u, c.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 92u, c.V1); }
    // The word at +156 chooses between two groups of constant sets: 3 is handled here, and 5 is
    // handled after this block.
    c.V1 = mem.ReadU32(c.A2 + 156u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 156u, c.V1); }
    c.V0 = 3u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // For any value other than 3, only V0 is set, and control falls through to the check of the
    // same word against 5.
    if (c.V1 != c.V0) {
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    } else {
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The word at +128 chooses the set within the group: 7 and 6 each have one, and any other
        // value writes no halfwords.
        c.V1 = mem.ReadU32(c.A2 + 128u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 128u, c.V1); }
        if (c.V1 != c.V0) {
            c.V0 = 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                // The byte at +6 chooses between two variants of each set. Only offsets 18, 26 and
                // 34 differ, and the value used when the byte is nonzero is always -16 minus the
                // value used when it is zero: -46 becomes 30, -40 becomes 24 and -32 becomes 16.
                c.V0 = mem.ReadU8(c.A2 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0u) {
                    c.V0 = 30u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The large unsigned constants keep only their low 16 bits when stored, so
                    // 4294967250 lands as the signed halfword -46.
                    c.V0 = 4294967250u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
                    c.V0 = 4294967246u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // V1 holds 16 on every path that writes halfwords. The helpers store it at
                    // offsets 22, 24, 30, 32, 38, 40 and sometimes 34.
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    c.A0 = 4294967256u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
                    c.V0 = 4294967248u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
                    c.V0 = 4294967264u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 22u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 22u, c.V1); }
                    mem.WriteU16(c.A1 + 24u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 24u, c.V1); }
                    mem.WriteU16(c.A1 + 26u, (ushort)(c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 26u, c.A0); }
                    mem.WriteU16(c.A1 + 30u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 30u, c.V1); }
                    mem.WriteU16(c.A1 + 32u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 32u, c.V1); }
                    mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
                    mem.WriteU16(c.A1 + 36u, (ushort)(c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 36u, c.A0); }
                } else {
                    c.V0 = 30u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
                    c.V0 = 4294967246u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V1 = 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
                    c.V0 = 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
                    c.V0 = 4294967248u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
                    c.V0 = 4294967256u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.A1 + 22u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 22u, c.V1); }
                    mem.WriteU16(c.A1 + 24u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 24u, c.V1); }
                    mem.WriteU16(c.A1 + 30u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 30u, c.V1); }
                    mem.WriteU16(c.A1 + 32u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 32u, c.V1); }
                    mem.WriteU16(c.A1 + 34u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 34u, c.V1); }
                    mem.WriteU16(c.A1 + 36u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 36u, c.V0); }
                }
                // Both variants end by writing V1 (16) to offsets 38 and 40. In this group no
                // interrupt poll comes between the stores.
                StoreTail();
            }
        } else {
            // This is the +128 equals 6 set of the +156 equals 3 group. A0 (-14) goes to offsets
            // 20 and 28, and V0 (-16) goes to 36.
            c.V0 = 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = mem.ReadU8(c.A2 + 6u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Zero byte gives -64, -52 and -38 at offsets 18, 26 and 34. A nonzero byte gives 48,
            // 36 and 22.
            if (c.V0 == 0u) {
                c.V0 = 48u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 4294967232u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 4294967282u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.V1 = 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
                c.V0 = 4294967244u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
                c.V0 = 4294967258u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
                c.V0 = 4294967280u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 48u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 4294967282u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.V1 = 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
                c.V0 = 36u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
                c.V0 = 22u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
                c.V0 = 4294967280u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // These stores are shared by both variants, so A0, V0 and V1 must already hold their
            // per-set values at this point.
            mem.WriteU16(c.A1 + 20u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 20u, c.A0); }
            mem.WriteU16(c.A1 + 22u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 22u, c.V1); }
            mem.WriteU16(c.A1 + 24u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 24u, c.V1); }
            mem.WriteU16(c.A1 + 28u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 28u, c.A0); }
            mem.WriteU16(c.A1 + 30u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 30u, c.V1); }
            mem.WriteU16(c.A1 + 32u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 32u, c.V1); }
            mem.WriteU16(c.A1 + 36u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 36u, c.V0); }
            StoreTail();
        }
    }

    // The word at +156 is read again. When the block above ran on a value of 3, this check fails
    // and the method returns, so that group's writes are final.
    c.A0 = mem.ReadU32(c.A2 + 156u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 156u, c.A0); }
    c.V0 = 5u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    if (c.A0 != c.V0) {
        return;
    }
    // A0 still holds 5 here, so the compare that follows tests the word at +128 against 5.
    c.V1 = mem.ReadU32(c.A2 + 128u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 128u, c.V1); }
    // Set +128 equals 5: offset 20 is -56, offset 28 is -42 and offset 36 is -34. The +6 byte
    // selects -50 and -42 for offsets 18 and 26 against 34 and 26, and -32 against 16 for offset
    // 34.
    if (c.V1 == c.A0) {
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V0 = mem.ReadU8(c.A2 + 6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // Zero byte: offset 34 is written directly, so the poll chain is entered at offset 36, and
        // this path polls twice instead of three times.
        if (c.V0 == 0u) {
            c.V0 = 34u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 4294967246u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 4294967240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
            c.V0 = 4294967254u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
            mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
            c.V0 = 4294967264u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
            // V0 is set to -34 before the helpers run because PollStoreFrom36 stores V0 at offset
            // 36.
            c.V0 = 4294967262u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            StoreSideWords();
            PollStoreFrom36();
        } else {
            // Nonzero byte: offset 34 is left to PollStoreFrom22, which writes V1 (16) there.
            c.V0 = 34u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 4294967240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
            c.V0 = 26u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
            c.V0 = 4294967254u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
            c.V0 = 4294967262u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // This path polls before the side words, before offset 36 and before the tail, so
            // interrupts can see the slot partly written.
            PollStoreFrom22();
        }
        return;
    }

    // Set +128 equals 6: A0 (-22) goes to offsets 20, 28 and 36. The byte selects -66, -52 and -38
    // against 50, 36 and 22 for offsets 18, 26 and 34.
    c.V0 = 6u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    if (c.V1 == c.V0) {
        c.V0 = 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V0 = mem.ReadU8(c.A2 + 6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0u) {
            c.V0 = 50u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 is set to -38 here and written to offset 34 by the shared stores below.
            c.V0 = 4294967230u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A0 = 4294967274u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 4294967244u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
            c.V0 = 4294967258u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 50u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A0 = 4294967274u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 36u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
            c.V0 = 22u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // All fields up to offset 36 are written before the single poll in PollStoreFrom38. Only
        // offsets 38 and 40 are stored after it.
        mem.WriteU16(c.A1 + 20u, (ushort)(c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 20u, c.A0); }
        mem.WriteU16(c.A1 + 22u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 22u, c.V1); }
        mem.WriteU16(c.A1 + 24u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 24u, c.V1); }
        mem.WriteU16(c.A1 + 28u, (ushort)(c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 28u, c.A0); }
        mem.WriteU16(c.A1 + 30u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 30u, c.V1); }
        mem.WriteU16(c.A1 + 32u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 32u, c.V1); }
        mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
        mem.WriteU16(c.A1 + 36u, (ushort)(c.A0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 + 36u, c.A0); }
        PollStoreFrom38();
        return;
    }

    c.V0 = 7u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // Any +128 value other than 5, 6 or 7 returns after the header writes and the copied words,
    // with no halfwords stored.
    if (c.V1 != c.V0) {
        return;
    }
    // Set +128 equals 7: offset 20 is 10, offset 28 is -2 and offset 36 is -5. The byte selects
    // -50, -38 and -32 against 34, 22 and 16 for offsets 18, 26 and 34.
    c.V0 = mem.ReadU8(c.A2 + 6u);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    if (c.V0 == 0u) {
        c.V0 = 34u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V0 = 4294967246u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
        c.V0 = 10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
        c.V0 = 4294967258u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
        c.V0 = 4294967264u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 34u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 34u, c.V0); }
        // V0 is -5 for the store at offset 36 made inside PollStoreFrom36.
        c.V0 = 4294967291u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        StoreSideWords();
        PollStoreFrom36();
    } else {
        c.V0 = 34u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 18u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
        c.V0 = 10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.V1 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        mem.WriteU16(c.A1 + 20u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
        c.V0 = 22u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 26u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 26u, c.V0); }
        c.V0 = 4294967294u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.A1 + 28u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 28u, c.V0); }
        c.V0 = 4294967291u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // As in the +128 equals 5 case, the nonzero variant gets its offset 34 value (16) from
        // this helper chain.
        PollStoreFrom22();
    }
    return;

    // Writes V1 to offsets 22, 24, 30 and 32 of the slot at A1. It reads the registers when
    // called, so callers must set A1 and V1 first.
    void StoreSideWords() {
        mem.WriteU16(c.A1 + 22u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 22u, c.V1); }
        mem.WriteU16(c.A1 + 24u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 24u, c.V1); }
        mem.WriteU16(c.A1 + 30u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 30u, c.V1); }
        mem.WriteU16(c.A1 + 32u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 32u, c.V1); }
    }

    // Writes V1 to offsets 38 and 40, the last two halfwords of the set.
    void StoreTail() {
        mem.WriteU16(c.A1 + 38u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 38u, c.V1); }
        mem.WriteU16(c.A1 + 40u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 40u, c.V1); }
    }

    // Polls interrupts, writes the side words and offset 34 from V1, then continues into the
    // offset 36 step. The complete chain polls three times.
    void PollStoreFrom22() {
        Interrupts.Poll(c, m);
        StoreSideWords();
        mem.WriteU16(c.A1 + 34u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 34u, c.V1); }
        PollStoreFrom36();
    }

    // Polls, stores V0 at offset 36, then continues with the tail step. Because a poll runs
    // between stores, V0 and V1 are read after each poll and must still hold the set's values.
    void PollStoreFrom36() {
        Interrupts.Poll(c, m);
        mem.WriteU16(c.A1 + 36u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 36u, c.V0); }
        PollStoreFrom38();
    }

    // Final step of the chain: one more poll, then the stores at offsets 38 and 40.
    void PollStoreFrom38() {
        Interrupts.Poll(c, m);
        StoreTail();
    }
    }
}
}
