/*
 * Sets up a record whose address arrives in A0, then derives two signed 16-bit offsets in it from
 * a small byte table, working on an emulated CPU context and memory image. func_80105758 fills
 * fixed fields and copies one byte from a global table, indexed by a global byte, into +116 and
 * +120. It also sets the flag at +6 from the byte at +8. func_80105814 reads +116 and +6 back and
 * uses them to pick a byte pair from a 30-byte table that it copies onto the stack. Each register
 * or memory change is echoed to the PGXP tracker when CPU tracking is on, with registers given by
 * their MIPS numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 29 = SP).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Fills the record at A0 with constants, a looked-up byte and a box of four 16-bit values,
    /// choosing two of them from the byte at +8. Nothing is returned; all results land in memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105758(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // The record pointer is kept in A1 because A0 is reused at the read of +8 to hold that
        // byte.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8((uint)(c.A1 + 4u), (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 4u, c.V0); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8((uint)(c.A1 + 3u), (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 3u, c.V0); }
        c.V0 = 20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.A2 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // Upper half of the lookup table base; adding 9940 below gives 0x801126D4.
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        e.WriteU8((uint)(c.A1 + 2u), (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 2u, c.V0); }
        // Upper half of a global byte's address; subtracting 27924 gives 0x800592EC.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        e.WriteU8((uint)(c.A1 + 5u), (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 5u, 0u); }
        e.WriteU8((uint)(c.A1 + 11u), (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 11u, 0u); }
        // The global byte read here is the table index, used unchecked; values 0 to 255 reach up
        // to 255 bytes past the base.
        c.V0 = e.ReadU8((uint)(c.V0 - 27924u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = e.ReadU8((uint)(c.A1 + 8u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        uint savED = c.V1;
        c.V1 = c.V1 + 9940u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)9940, c.V1, savED); }
        e.WriteU32((uint)(c.A1 + 96u), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 96u, 0u); }
        e.WriteU32((uint)(c.A1 + 100u), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 100u, 0u); }
        e.WriteU16((uint)(c.A1 + 86u), (ushort)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.A1 + 86u, c.A2); }
        uint savEF = c.V0;
        uint savEF2 = c.V1;
        // Table base plus index, so an index of 5 reads the byte at 0x801126D9.
        c.V0 = savEF + savEF2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, savEF, savEF2); }
        c.V1 = e.ReadU8((uint)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32((uint)(c.A1 + 124u), (uint)0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 124u, 0u); }
        e.WriteU32((uint)(c.A1 + 128u), (uint)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 128u, c.V0); }
        e.WriteU8((uint)(c.A1 + 16u), (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 16u, c.A2); }
        // The looked-up byte goes to +116 here and to +120 in both branches below; func_80105814
        // later uses only its low four bits from +116.
        e.WriteU32((uint)(c.A1 + 116u), (uint)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 116u, c.V1); }
        // The byte at +8 selects the layout. When it is nonzero, +18 = -4 (0xFFFC) and +6 = 1.
        // When it is zero, +18 = -12 (0xFFF4) and +6 = 0. Both cases set +20 = -24, +22 = 18 and
        // +24 = 38.
        if (c.A0 != 0u) {
            e.WriteU32((uint)(c.A1 + 120u), (uint)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 120u, c.V1); }
            c.V0 = 0xFFFFFFFCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 18u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 0xFFFFFFE8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 20u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
            c.V0 = 0x00000012u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 22u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 22u, c.V0); }
            // 38 is loaded before the +6 store, but that store takes its byte from A2 (1), so the
            // order does not change either field.
            c.V0 = 0x00000026u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8((uint)(c.A1 + 6u), (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 6u, c.A2); }
            e.WriteU16((uint)(c.A1 + 24u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 24u, c.V0); }
        } else {
            e.WriteU32((uint)(c.A1 + 120u), (uint)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 120u, c.V1); }
            c.V0 = 0xFFFFFFF4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 18u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 18u, c.V0); }
            c.V0 = 0xFFFFFFE8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 20u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
            c.V0 = 0x00000012u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16((uint)(c.A1 + 22u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 22u, c.V0); }
            c.V0 = 0x00000026u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Clearing +6 here is what later makes func_80105814 skip its negation.
            e.WriteU8((uint)(c.A1 + 6u), (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 6u, 0u); }
            e.WriteU16((uint)(c.A1 + 24u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 24u, c.V0); }
        }
        return;
    }
    
    /// <summary>
    /// Builds a 30-byte table of signed byte pairs in a 32-byte stack frame. It indexes that table
    /// with the low four bits of +116, mirrors the first byte when +6 is nonzero, and stores both
    /// bytes minus 4 into +18 and +20. Both +22 and +24 are set to 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105814(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // The frame must be released by the matching +32 at the end; the table lives at SP+0 to
        // SP+29 only while the frame exists.
        uint savEF = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-32, c.SP, savEF); }
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint savED = c.V0;
        // Source table address, 0x80100000 + 932 = 0x801003A4.
        c.T0 = c.V0 + 932u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)932, c.T0, savED); }
        // Each left/right pair assembles one four-byte word from T0+k to T0+k+3 without needing
        // word alignment. The old A1 value only supplies bytes that the pair then overwrites.
        c.A1 = e.ReadWordLeft((uint)(c.A1), (uint)(c.T0 + 3u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A1 = e.ReadWordRight((uint)(c.A1), (uint)(c.T0));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A2 = e.ReadWordLeft((uint)(c.A2), (uint)(c.T0 + 7u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A2 = e.ReadWordRight((uint)(c.A2), (uint)(c.T0 + 4u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = e.ReadWordLeft((uint)(c.A3), (uint)(c.T0 + 11u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A3 = e.ReadWordRight((uint)(c.A3), (uint)(c.T0 + 8u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        // Stores use the same left/right pairing, so the copy works whatever the alignment of SP
        // and T0.
        e.WriteWordLeft((uint)(c.SP + 3u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 3u, c.A1); }
        e.WriteWordRight((uint)(c.SP + 0u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0u, c.A1); }
        e.WriteWordLeft((uint)(c.SP + 7u), (uint)(c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 7u, c.A2); }
        e.WriteWordRight((uint)(c.SP + 4u), (uint)(c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 4u, c.A2); }
        e.WriteWordLeft((uint)(c.SP + 11u), (uint)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 11u, c.A3); }
        e.WriteWordRight((uint)(c.SP + 8u), (uint)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 8u, c.A3); }
        c.A1 = e.ReadWordLeft((uint)(c.A1), (uint)(c.T0 + 15u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A1 = e.ReadWordRight((uint)(c.A1), (uint)(c.T0 + 12u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A2 = e.ReadWordLeft((uint)(c.A2), (uint)(c.T0 + 19u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A2 = e.ReadWordRight((uint)(c.A2), (uint)(c.T0 + 16u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = e.ReadWordLeft((uint)(c.A3), (uint)(c.T0 + 23u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A3 = e.ReadWordRight((uint)(c.A3), (uint)(c.T0 + 20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        e.WriteWordLeft((uint)(c.SP + 15u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 15u, c.A1); }
        e.WriteWordRight((uint)(c.SP + 12u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 12u, c.A1); }
        e.WriteWordLeft((uint)(c.SP + 19u), (uint)(c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.A2); }
        e.WriteWordRight((uint)(c.SP + 16u), (uint)(c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.A2); }
        e.WriteWordLeft((uint)(c.SP + 23u), (uint)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23u, c.A3); }
        e.WriteWordRight((uint)(c.SP + 20u), (uint)(c.A3)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.A3); }
        c.A1 = e.ReadWordLeft((uint)(c.A1), (uint)(c.T0 + 27u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.A1 = e.ReadWordRight((uint)(c.A1), (uint)(c.T0 + 24u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        // The final two bytes are copied singly. Their sign extension does not affect the stored
        // bytes, because only the low eight bits are written.
        c.A2 = (uint)(sbyte)e.ReadU8((uint)(c.T0 + 28u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = (uint)(sbyte)e.ReadU8((uint)(c.T0 + 29u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        e.WriteWordLeft((uint)(c.SP + 27u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27u, c.A1); }
        e.WriteWordRight((uint)(c.SP + 24u), (uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24u, c.A1); }
        e.WriteU8((uint)(c.SP + 28u), (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28u, c.A2); }
        e.WriteU8((uint)(c.SP + 29u), (byte)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29u, c.A3); }
        // Reads the selector written at +116 and the mirror flag at +6.
        c.V1 = e.ReadU32((uint)(c.A0 + 116u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 116u, c.V1); }
        c.V0 = e.ReadU8((uint)(c.A0 + 6u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0u) {
            uint savAA = c.V1;
            // Masking keeps the index in 0 to 15; doubling makes it a byte offset of 0 to 30 into
            // the pair table. For example, 0x23 becomes 3 and then offset 6.
            c.V1 = c.V1 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, savAA); }
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            uint savE4 = c.SP;
            uint savE5 = c.V0;
            c.V1 = savE4 + savE5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, savE4, savE5); }
            c.V0 = e.ReadU8((uint)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint savND = c.V0;
            // Shifting left 24 and then arithmetic-shifting right 24 sign-extends the byte, so
            // 0xFA becomes -6 and 0x05 stays 5.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, savND); }
            uint savOH = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, savOH); }
            uint savXG = 0u;
            uint savXD4 = c.V0;
            // Negates the first byte when +6 is set, so 5 becomes -5.
            c.V0 = savXG - savXD4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, savXG, savXD4); }
        } else {
            uint savAB = c.V1;
            c.V1 = c.V1 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, savAB); }
            uint savOR = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, savOR); }
            uint savED2 = c.SP;
            uint savED3 = c.V0;
            c.V1 = savED2 + savED3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, savED2, savED3); }
            c.V0 = e.ReadU8((uint)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint savDA = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, savDA); }
            uint saveZF = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, saveZF); }
        }
        uint savAF = c.V0;
        // Subtracting 4 and storing the low 16 bits: -5 becomes -9, written as 0xFFF7 at +18.
        c.V0 = c.V0 - 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-4, c.V0, savAF); }
        e.WriteU16((uint)(c.A0 + 18u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18u, c.V0); }
        // V1 still points at the chosen pair, so this reads its second byte before V1 is reused
        // for the constant 8.
        c.V0 = e.ReadU8((uint)(c.V1 + 1u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // Both +22 and +24 become 8 whatever the table holds, replacing the 18 and 38 that
        // func_80105758 writes.
        e.WriteU16((uint)(c.A0 + 22u), (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 22u, c.V1); }
        e.WriteU16((uint)(c.A0 + 24u), (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 24u, c.V1); }
        uint savYI = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, savYI); }
        uint saveZA = c.V0;
        // The second byte is sign-extended but never negated, so only +18 depends on +6. For
        // example, 0xFA gives -6, then -10, stored as 0xFFF6 at +20.
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, saveZA); }
        uint saveZB = c.V0;
        c.V0 = c.V0 - 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-4, c.V0, saveZB); }
        e.WriteU16((uint)(c.A0 + 20u), (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 20u, c.V0); }
        uint saveZC = c.SP;
        // Releases the 32-byte frame; the copied table is left behind in memory below SP.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, saveZC); }
        return;
    }
}
