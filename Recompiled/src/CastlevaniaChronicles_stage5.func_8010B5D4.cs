/*
 * Draws one entity's sprite or sprites by filling a sprite block in its own 120-byte stack frame
 * and passing it to the shared sort routines in CastlevaniaChronicles_main. The second argument is
 * read as a record whose fields choose the look, and the first argument is passed on as the second
 * argument of every draw call. First it copies two 12-byte tables onto the stack and calls
 * func_80028638 with the words at record offsets 88 and 92 and pointers to SP+88 and SP+92; the
 * halfwords read back from those two slots are the base position for all drawing. The byte at
 * record offset 8 then picks one of several paths: 1 may draw one 15x15 fast sprite, 0 may draw
 * one 32x31 flip sprite, 2 draws one flip sprite described by an 18-byte table entry, 4 draws
 * sixteen 16x16 fast sprites, and other values draw nothing. Each emulated step is followed by a
 * PGXP mirror call that runs only when CPU tracking is on, so any edit has to change both
 * together.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
/// <summary>
/// Registers arrive in c and memory in m, with arguments in A0 and A1 as in the MIPS calling
/// convention.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010B5D4(CpuContext c, IMemory m) {
    // The cast assumes m is a PSMemory; any other IMemory implementation throws
    // InvalidCastException here.
    PSMemory e = (PSMemory)m;
    // These locals keep a register's value from before an operation, so each PGXP call still sees
    // the inputs after the destination register has been overwritten, even when the destination is
    // also a source.
    uint src, lhs, rhs;

    // Prologue: opens a 120-byte frame. Offsets 16..43 hold the sprite block, 56..67 and 72..83
    // the two copied tables, 88 and 92 the position slots filled by the callee, and 96..116 the
    // saved S0–S4 and RA.
    src = c.SP;
    c.SP = c.SP - 120u;
    // PGXP calls use MIPS register numbers: 29 is SP, 31 RA, 16–20 S0–S4, 4–7 A0–A3, 2–3 V0–V1,
    // 8–11 T0–T3.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, src);
    e.WriteU32(c.SP + 112u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112u, c.S4);
    // S4 holds the caller's A0 across every call in this method, and each draw call gets it back
    // in A1.
    c.S4 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
    e.WriteU32(c.SP + 104u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
    // S2 holds the record pointer from the caller's A1. All record fields are read through S2:
    // bytes at 5, 6 and 8, halfwords at 84 and 86, and words at 88, 92, 116, 124 and 164.
    c.S2 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
    src = c.SP;
    // A2 is set this early and left untouched until the call at the end of the setup, where it is
    // the out pointer for SP+88. Any new code in between must not reuse A2.
    c.A2 = c.SP + 88u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 88, c.A2, src);
    c.V0 = 0x80100000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    e.WriteU32(c.SP + 116u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116u, c.RA);
    e.WriteU32(c.SP + 108u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108u, c.S3);
    e.WriteU32(c.SP + 100u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
    e.WriteU32(c.SP + 96u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);

    src = c.V0;
    // T3 points at the first 12-byte table at 0x80100000+2268. Each word is built from a
    // left/right unaligned read pair, so the source needs no word alignment. PGXP drops tracking
    // for T0–T2 because the merged values are not tracked.
    c.T3 = c.V0 + 2268u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2268, c.T3, src);
    c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = e.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    // The three words are stored with the same unaligned pairs at SP+56..67. This gives a stack
    // copy that is indexed by byte later, in mode 0.
    e.WriteWordLeft(c.SP + 59u, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
    e.WriteWordRight(c.SP + 56u, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
    e.WriteWordLeft(c.SP + 63u, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
    e.WriteWordRight(c.SP + 60u, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
    e.WriteWordLeft(c.SP + 67u, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
    e.WriteWordRight(c.SP + 64u, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);

    c.V0 = 0x80100000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    src = c.V0;
    // The second table starts at +2280, directly after the first (2268+12), and is copied the same
    // way to SP+72..83.
    c.T3 = c.V0 + 2280u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2280, c.T3, src);
    c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T0 = e.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
    c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
    c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
    e.WriteWordLeft(c.SP + 75u, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);
    e.WriteWordRight(c.SP + 72u, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);
    e.WriteWordLeft(c.SP + 79u, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T1);
    e.WriteWordRight(c.SP + 76u, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T1);
    e.WriteWordLeft(c.SP + 83u, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
    e.WriteWordRight(c.SP + 80u, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);

    // Call setup: A0 and A1 get the record words at 88 and 92, and A2/A3 point at SP+88/SP+92.
    // Nothing in this method writes those two slots, so the halfwords read from them later come
    // from this callee.
    c.A0 = e.ReadU32(c.S2 + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
    c.A1 = e.ReadU32(c.S2 + 92u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
    src = c.SP;
    c.A3 = c.SP + 92u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 92, c.A3, src);
    // RA is set to the guest return address before each call, so the mirrored state matches a real
    // jump-and-link.
    c.RA = 0x8010B67Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);

    src = c.SP;
    // S0 keeps the base of the first stack table. Mode 0 indexes it, and mode 4 replaces it with
    // its own pointer.
    c.S0 = c.SP + 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, src);
    c.V1 = e.ReadU8(c.S2 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    // A2 = 1 serves as the compare constant for mode 1 here. Mode 2 reads it again much later and
    // relies on it still being 1.
    c.A2 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

    // Mode 1 path: a single fast sprite of 15x15, sorted with A2 = 15.
    if (c.V1 == c.A2) {
        src = c.SP;
        c.S1 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 72, c.S1, src);

        // Block fields set first: word at +16 = 64, halfword +28 = 27, and halfwords +40 and +42
        // cleared.
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 27u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        e.WriteU16(c.SP + 42u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
        e.WriteU16(c.SP + 40u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
        // The record word at 116 picks the two bytes at +30/+31. If it is not 3, +30 = (n<<4)+48
        // truncated to a byte and +31 = 224. For example, n = 2 gives 80, and n = 13 gives 256,
        // stored as 0. If n is 3, +30 = 48 and +31 = 240.
        c.V1 = e.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            src = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 48, c.V0, src);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        // Fixed values 832 and 475 go to +32/+34, and 15 goes to both +24 and +26.
        c.V0 = 832u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 475u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        e.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        // Base position from the callee's slots, shifted by 8, which is about half of the 15 at
        // +24/+26. Results are stored as 16 bits, so a base below 8 wraps around.
        c.V0 = e.ReadU16(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
        c.V1 = e.ReadU16(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 92u, c.V1);
        src = c.V0;
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, src);
        src = c.V1;
        c.V1 = c.V1 - 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, src);
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        // Bit 0 of the record halfword at 84 decides the draw. When it is clear, the block is
        // still filled but no sort call is made.
        c.V0 = e.ReadU16(c.S2 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 84u, c.V0);
        src = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, src);
        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
        if (c.V0 != 0u) {
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8010B948u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
    } else {
        src = c.SP;
        // S1 takes the second table's base, which mode 0 indexes. The signed "less than 2" test
        // sends 0, or any negative value, to the inner block and 2 or more to the else part.
        c.S1 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 72, c.S1, src);
        src = c.V1;
        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, src);

        if (c.V0 != 0u) {
            // Mode 0 path. If the record byte at 5 is zero, it always draws. Otherwise bit 0 of
            // the halfword at 84 must be set, just as in mode 1.
            if (c.V1 == 0u) {
                c.V0 = e.ReadU8(c.S2 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool draw = true;
                if (c.V0 != 0u) {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = e.ReadU16(c.S2 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 84u, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, src);
                    draw = c.V0 != 0u;
                }
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                if (draw) {
                    // The word at +16 is written as 64 and then overwritten further down by the
                    // attribute chosen from bit 3.
                    e.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    e.WriteU16(c.SP + 42u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                    e.WriteU16(c.SP + 40u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                    // Bit 3 of the halfword at 84 picks the attribute word: clear gives 0x800040,
                    // set leaves plain 64.
                    c.V0 = e.ReadU16(c.S2 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 84u, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 & 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, src);
                    c.V1 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    if (c.V0 == 0u) {
                        c.V1 = 0x800000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        src = c.V1;
                        c.V1 = c.V1 | 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, src);
                    }
                    e.WriteU32(c.SP + 16u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                    // Range check in one unsigned compare: n-9 < 12 holds only for n from 9 to 20.
                    // For n = 8, n-9 wraps to 0xFFFFFFFF and fails, so the default values are
                    // used.
                    c.V0 = e.ReadU32(c.S2 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124u, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 - 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9, c.V0, src);
                    src = c.V0;
                    c.V0 = c.V0 < 12u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12, c.V0, src);

                    if (c.V0 != 0u) {
                        c.V0 = 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = e.ReadU32(c.S2 + 124u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124u, c.V0);
                        // Index n-9 into both stack tables: S0+n-9 gives the byte for +30, and
                        // S1+n-9 gives the byte for +31. For example, n = 9 reads SP+56 and SP+72,
                        // and n = 20 reads SP+67 and SP+83.
                        lhs = c.V0;
                        rhs = c.S0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                        c.V0 = e.ReadU8(c.V0 - 9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = e.ReadU32(c.S2 + 124u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124u, c.V0);
                        lhs = c.V0;
                        rhs = c.S1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                        c.V1 = e.ReadU8(c.V0 - 9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // In the table case, +28 = 28 and +32/+34 = 848/472. The default case
                        // below uses 27, 16, 224, 832 and 475 instead.
                        c.V0 = 848u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 472u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        e.WriteU8(c.SP + 31u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                    } else {
                        c.V0 = 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 27u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 224u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = 832u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 475u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    }

                    // Call setup shared by both table cases: size 32x31 at +24/+26, position
                    // shifted by 16, A2 = 13, then the flip-sprite sort.
                    src = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 13u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.V0 = e.ReadU16(c.SP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
                    c.V1 = e.ReadU16(c.SP + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 92u, c.V1);
                    src = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, src);
                    src = c.V1;
                    c.V1 = c.V1 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, src);
                    e.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    e.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    c.RA = 0x8010B8A4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
        } else {
            // Mode 2 path: one flip sprite whose fields all come from an 18-byte entry in a static
            // table, chosen by the low three bits of the record word at 164.
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                c.A1 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = e.ReadU32(c.S2 + 164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 164u, c.V0);
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                e.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                // The record byte at 6 is compared with A2, which still holds 1 from before the
                // mode test. When it equals 1, the attribute becomes 0x800040 instead of 64.
                c.V1 = e.ReadU8(c.S2 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                src = c.V0;
                c.A0 = c.V0 & 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 7, c.A0, src);
                if (c.V1 == c.A2) {
                    c.A1 = 0x800000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    src = c.A1;
                    c.A1 = c.A1 | 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 64, c.A1, src);
                }
                // Entry address = base (0x80110000 minus 4180) + (n&7)*18, with the multiply done
                // as ((i<<3)+i)<<1. For example, n = 13 gives i = 5 and offset 90. Only eight
                // entries can be reached.
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 4180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4180, c.V0, src);
                src = c.A0;
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, src);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                src = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                e.WriteU32(c.SP + 16u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16u, c.A1);
                // Entry layout as read: byte 0 goes to +28 (widened to a halfword), byte 6 to +30,
                // byte 8 to +31, and halfwords 14 and 16 to +32/+34.
                c.V0 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU16(c.SP + 42u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                e.WriteU16(c.SP + 40u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                e.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                c.V0 = e.ReadU8(c.V1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = e.ReadU8(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = e.ReadU16(c.V1 + 14u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 14u, c.V0);
                e.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = e.ReadU16(c.V1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                e.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // Halfwords 2 and 4 of the entry are added to the base position, and halfwords 10
                // and 12 become the size at +24/+26.
                c.V0 = e.ReadU16(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
                c.A0 = e.ReadU16(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 2u, c.A0);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = e.ReadU16(c.SP + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 92u, c.V0);
                c.A1 = e.ReadU16(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 4u, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.V0 = e.ReadU16(c.V1 + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 10u, c.V0);
                src = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = e.ReadU16(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 12u, c.V0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.RA = 0x8010B790u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            } else {
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // S1 is cleared before the mode-4 test and counts the sprites drawn by the loop.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);

                // Mode 4 path: sixteen 16x16 fast sprites. Each is placed at the base position
                // plus one offset pair from a static table of 8-byte records, of which only the
                // first 4 bytes are read.
                if (c.V1 == c.V0) {
                    c.S3 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    src = c.V0;
                    // S0 now points at that offset table and advances 8 bytes per pass. S3 = 16 is
                    // kept in a saved register so the size survives each call.
                    c.S0 = c.V0 - 19688u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -19688, c.S0, src);
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // +16, +28, +40 and +42 are written once. The loop does not rewrite them, so
                    // they carry over to all sixteen calls.
                    e.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.V0 = 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                    e.WriteU16(c.SP + 42u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                    e.WriteU16(c.SP + 40u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);

                    do {
                        // The runtime's interrupt poll runs at the start of every pass, before any
                        // drawing work.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // The frame value is (h>>2) mod 3, where h is the record halfword at 86.
                        // It is computed by multiplying with 0xAAAAAAAB and keeping the high word.
                        c.A3 = e.ReadU16(c.S2 + 86u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S2 + 86u, c.A3);
                        c.V0 = 0xAAAB0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 | 43691u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, src);
                        src = c.A3;
                        c.A3 = c.A3 >> 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 2, c.A3, src);
                        lhs = c.A3;
                        rhs = c.V0;
                        // The product is an unsigned 64-bit multiply. HI receives the upper 32
                        // bits, which is what the division trick needs.
                        ulong product = (ulong)lhs * rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, lhs, rhs, false);
                        src = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, src);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 112u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = 848u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 475u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        // HI>>1 equals q/3 rounded down, and q minus three times that gives the
                        // remainder. For example, h = 20 gives q = 5, HI = 3, q/3 = 1, and
                        // remainder 2.
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        src = c.T0;
                        c.V1 = c.T0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 1, c.V1, src);
                        src = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.A3;
                        rhs = c.V0;
                        c.A3 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                        src = c.A3;
                        c.A3 = c.A3 & 0xFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 65535, c.A3, src);
                        src = c.A3;
                        // remainder*16 - 64 is stored as a byte at +30: remainders 0, 1 and 2 give
                        // 192, 208 and 224.
                        c.A3 = c.A3 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, src);
                        c.V0 = e.ReadU16(c.SP + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
                        src = c.A3;
                        c.A3 = c.A3 - 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -64, c.A3, src);
                        e.WriteU8(c.SP + 30u, (byte)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A3);
                        // The offset pair is read before S0 advances, and S1 is incremented before
                        // the call. So the check after the call compares the count that already
                        // includes this pass.
                        c.V1 = e.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                        src = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, src);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        e.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = e.ReadU16(c.SP + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 92u, c.V0);
                        c.V1 = e.ReadU16(c.S0 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2u, c.V1);
                        src = c.S0;
                        c.S0 = c.S0 + 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, src);
                        // Both size halfwords come from S3, giving 16x16.
                        e.WriteU16(c.SP + 24u, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                        e.WriteU16(c.SP + 26u, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26u, c.S3);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        e.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        c.RA = 0x8010BA04u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        src = c.S1;
                        // A signed compare of the count with 16 stops the loop after sixteen
                        // passes, with S1 running from 1 to 16.
                        c.V0 = (int)c.S1 < 16 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, src);
                    } while (c.V0 != 0u);
                }
            }
        }
    }

    // Epilogue: restores RA and S0–S4 from the frame and releases the 120 bytes. Every path ends
    // here, including those that drew nothing.
    c.RA = e.ReadU32(c.SP + 116u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116u, c.RA);
    c.S4 = e.ReadU32(c.SP + 112u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112u, c.S4);
    c.S3 = e.ReadU32(c.SP + 108u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108u, c.S3);
    c.S2 = e.ReadU32(c.SP + 104u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
    c.S1 = e.ReadU32(c.SP + 100u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
    c.S0 = e.ReadU32(c.SP + 96u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
    src = c.SP;
    c.SP = c.SP + 120u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, src);
}
    }
}
