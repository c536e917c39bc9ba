/*
 * Draws up to three sprites for an object whose pointer arrives in A1. A0 is passed unchanged as
 * the second argument of every GsSortFlipSprite call. func_80028638 receives the object's words at
 * offsets 88 and 92 and two frame pointers; the halfwords later read from those two slots give the
 * base position of every sprite. One GsSPRITE-shaped block at SP+16 is filled, submitted, partly
 * rewritten and submitted again. Object bytes 2, 5, 6 and 8 and bit 0 of the halfword at offset 86
 * choose whether anything is drawn and which layout is used, and the word at offset 116 indexes
 * byte tables copied into the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Uses the MIPS register convention: A0 and A1 are the inputs, and S0, S1, S2, RA and SP
        /// hold their entry values again on return. The only visible effects are the
        /// GsSortFlipSprite submissions and the stores made by func_80028638.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80110AC8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory object passed in is a
            // PSMemory, so callers must always pass the PlayStation memory implementation.
            PSMemory mem = (PSMemory)m;
            // old, lhs and rhs keep register values from before an operation so the PGXP tracker
            // can be told both the inputs and the result; they have no effect on the emulated
            // computation.
            uint old;
            uint lhs;
            uint rhs;
            // Opens a 96-byte frame. Sprite block at 16..43, copied byte tables at 56..59 and
            // 64..71, func_80028638 output slots at 72 and 76, saved S0, S1, S2 and RA at 80, 84,
            // 88 and 92.
            old = c.SP;
            c.SP = c.SP - 96u;
            // Each guarded Pgxp line mirrors the operation just above it, using standard MIPS
            // register numbers (2 V0, 3 V1, 4–7 A0–A3, 16–18 S0–S2, 29 SP, 31 RA). Moving or
            // reordering an emulated step without its mirror desynchronises the tracker.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, old);
            // S2 must be saved before it is overwritten on the next line, because the caller
            // expects it preserved and the epilogue reloads it from SP+88.
            mem.WriteU32(c.SP + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
            // The first argument moves into a saved register because A0 is reused for every call's
            // sprite pointer and is not preserved across calls. Each GsSortFlipSprite call later
            // copies it back into A1.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 80u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            // S0 becomes the object pointer for the rest of the function. Keeping it in a saved
            // register lets the object's fields be re-read after each call.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            old = c.SP;
            // A2 points at the first output slot (SP+72). func_80028638 is the only call before
            // the first read of this slot, and this function never stores to it.
            c.A2 = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 72, c.A2, old);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA is saved because every call below overwrites it. The epilogue restores it from
            // SP+92.
            mem.WriteU32(c.SP + 92u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92u, c.RA);
            mem.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            old = c.V0;
            // Address of a fixed 4-byte source block; the next block starts 4 bytes later.
            c.T4 = c.V0 + 3776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 3776, c.T4, old);
            // The ReadWordLeft/ReadWordRight pair assembles one word that may be unaligned. T1 is
            // passed in as the old value so each half merges into it; both halves are needed for
            // all four bytes to be correct.
            c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The WriteWordLeft/WriteWordRight pair stores the word to SP+56..59 byte by byte.
            // This works whatever the alignment, so these four bytes become a local table read
            // later as the v coordinate of the first sprite.
            mem.WriteWordLeft(c.SP + 59u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T1);
            mem.WriteWordRight(c.SP + 56u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T1);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.T4 = c.V0 + 3780u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 3780, c.T4, old);
            // Eight bytes from the following fixed block are read as two words (T1 from +0..3, T2
            // from +4..7). Both loads finish before either store.
            c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // The eight bytes land at SP+64..71. Later code uses SP+64 and SP+68 as two 4-byte
            // signed-offset tables inside this copy, chosen by object byte 6.
            mem.WriteWordLeft(c.SP + 67u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T1);
            mem.WriteWordRight(c.SP + 64u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T1);
            mem.WriteWordLeft(c.SP + 71u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T2);
            mem.WriteWordRight(c.SP + 68u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T2);
            // The object's words at offsets 88 and 92 become func_80028638's first two arguments.
            // A2 and A3 (set above and below) point at the frame slots 72 and 76.
            c.A0 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            old = c.SP;
            c.A3 = c.SP + 76u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 76, c.A3, old);
            // RA is loaded with a fixed return address before the call, as the MIPS jal
            // instruction would set it.
            c.RA = 2148600636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Afterwards the low halfwords at SP+72 and SP+76 serve as the base x and y of every
            // sprite. This call must run before any sprite field that depends on them is built.
            global::Recompiled.CastlevaniaChronicles_main.func_80028638(c, m);
            // Byte 2 of the object gates all drawing. When it is zero, control goes straight to
            // the epilogue and nothing is submitted.
            c.V0 = mem.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                // Byte 6 selects the attribute word here and, in the three-sprite layouts, also
                // the x offsets and which offset table is read.
                c.V0 = mem.ReadU8(c.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    // The high constant loaded here is replaced on the next step, so with byte 6
                    // zero the attribute is exactly 64.
                    c.V0 = 8388608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // With byte 6 non-zero, the attribute is 8388608 | 64 = 8388672.
                    c.V0 = 8388608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 | 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, old);
                }

                // Attribute is stored at sprite offset 0. It is written only here, so every sprite
                // submitted below shares it.
                mem.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                // The halfword at sprite offset 12 (SP+28) is set to 28 once and is never
                // rewritten, so all sprites share it.
                c.V0 = 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                // Byte 5 equal to 255 selects the single-sprite layout. Any other value selects
                // the three-sprite layouts.
                c.V1 = mem.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // Single-sprite fields: cx 48, cy 495, u 80, v 216, w 16, h 8, mx 8, my 4,
                    // placed exactly at the base position.
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 495u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // ReadU16 zero-extends while the tracker is told Lh. Only the low 16 bits are
                    // ever stored back, so the sprite receives the same halfword either way.
                    c.V1 = mem.ReadU16(c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 72u, c.V1);
                    c.A0 = mem.ReadU16(c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 76u, c.A0);
                    c.A1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                    c.V0 = 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = 216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 40u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 40u, c.A1);
                    mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    mem.WriteU16(c.SP + 26u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 26u, c.A1);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    mem.WriteU16(c.SP + 22u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 22u, c.A0);
                    // Bit 0 of the object's halfword at offset 86 suppresses this sprite. When it
                    // is set, A0 is loaded but no call follows, so nothing is drawn on this path.
                    c.V0 = mem.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, old);
                    if (c.V0 != 0u)
                    {
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                    }
                    else
                    {
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        // Call arguments match libgs GsSortFlipSprite(sprite, ordering table,
                        // priority): sprite block at SP+16, the caller's first argument, and
                        // priority 13.
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148601600u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
                else
                {
                    // The constant loaded here is overwritten by the next load.
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // S1 (word 116 of the object) is the byte index into the frame tables. It sits
                    // in a saved register so it survives the GsSortFlipSprite calls. Only index
                    // values 0 to 3 stay within the copied table bytes.
                    c.S1 = mem.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 116u, c.S1);
                    // Byte 8 picks between two three-sprite layouts. Both draw a 32×16 sprite
                    // offset from the base, a 16×8 sprite shifted by a table value, and a final
                    // sprite at the base position; they differ in offsets, sizes, mx/my and u/v.
                    if (c.V0 == 0u)
                    {
                        // First sprite of the byte-8-zero layout: cx 48, cy 492, u 16, with mx and
                        // my cleared.
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 492u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        // v comes from the first table. For example, S1 = 2 reads SP+58, the third
                        // byte copied from the first fixed block.
                        lhs = c.SP;
                        rhs = c.S1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                        mem.WriteU16(c.SP + 42u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        mem.WriteU16(c.SP + 40u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        c.V0 = mem.ReadU8(c.V0 + 56u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Byte 6 chooses the x shift of the first sprite: base x minus 30 when
                        // zero, minus 2 otherwise. w = 32 and h = 16 in both cases.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            c.V0 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                            c.V1 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                            old = c.V0;
                            // Arithmetic runs on 32-bit values and only the low half is stored.
                            // For example, base x 10 gives 4294967276, stored as 65516, which is
                            // -20 read as a signed 16-bit x.
                            c.V0 = c.V0 - 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -30, c.V0, old);
                        }
                        else
                        {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            c.V0 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                            c.V1 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                            old = c.V0;
                            c.V0 = c.V0 - 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, old);
                        }

                        old = c.V1;
                        // Both byte-6 cases share y = base y − 16 here. For example, base y 120
                        // gives a sprite at y 104.
                        c.V1 = c.V1 - 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old);
                        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        // A0, A1 and A2 are rebuilt before each call because argument registers
                        // are not preserved across GsSortFlipSprite.
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148600968u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // Second sprite: cx 48, cy 495, u 80, v 216, mx 8, my 0. Fields not
                        // rewritten (attribute and the value at SP+28) carry over from the block's
                        // earlier contents.
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 495u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 216u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 40u, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 40u, c.A0);
                        mem.WriteU16(c.SP + 42u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Byte 6 again chooses the table and the correction: the table at SP+64
                        // with +2 when zero, the table at SP+68 with −2 otherwise.
                        if (c.V0 == 0u)
                        {
                            lhs = c.SP;
                            rhs = c.S1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                            // w is set to 16 here. h takes the 8 still held in A0 before A0 is
                            // reused for base y.
                            c.V0 = mem.ReadU8(c.V0 + 64u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                            c.V1 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 72u, c.V1);
                            mem.WriteU16(c.SP + 26u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
                            c.A0 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 76u, c.A0);
                            old = c.V0;
                            // Shifting left then arithmetically right by 24 sign-extends the table
                            // byte. For example, 0xFE becomes −2 and 0x05 stays 5.
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, old);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);
                            old = c.V0;
                            // Example: base x 100 and table byte 0xFE give 100 − 2 + 2 = 100 for
                            // the final x.
                            c.V0 = c.V0 + 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, old);
                        }
                        else
                        {
                            lhs = c.SP;
                            rhs = c.S1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                            c.V0 = mem.ReadU8(c.V0 + 68u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                            c.V1 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 72u, c.V1);
                            mem.WriteU16(c.SP + 26u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
                            c.A0 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 76u, c.A0);
                            old = c.V0;
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, old);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);
                            old = c.V0;
                            // Mirror case: base x 100 with table byte 0x03 gives 100 + 3 − 2 =
                            // 101.
                            c.V0 = c.V0 - 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, old);
                        }

                        // The second sprite's x is base x plus the adjusted table value, and its y
                        // is base y − 15. For example, base y 120 gives 105.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        old = c.A0;
                        c.A0 = c.A0 - 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -15, c.A0, old);
                        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        mem.WriteU16(c.SP + 22u, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 22u, c.A0);
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148601136u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The third sprite's arguments are set up here but the call happens at the
                        // shared submission after the inner branches. The base position is re-read
                        // because V1 and A3 were overwritten by the previous call.
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = mem.ReadU16(c.SP + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 72u, c.V1);
                        c.A3 = mem.ReadU16(c.SP + 76u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 76u, c.A3);
                        // Third sprite of this layout: cx 48, cy 491, mx 16, my 24, u 64, v 136, w
                        // 32, h 56, placed exactly at the base position. It does not depend on the
                        // table or on byte 6.
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 491u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                        c.V0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 136u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        mem.WriteU16(c.SP + 22u, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
                    }
                    else
                    {
                        // Byte-8-non-zero layout. The first sprite uses the same cx, cy, u, v
                        // table lookup, size and x shifts as above, but its y is base y − 1
                        // instead of −16.
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 492u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        lhs = c.SP;
                        rhs = c.S1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                        mem.WriteU16(c.SP + 42u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        mem.WriteU16(c.SP + 40u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        c.V0 = mem.ReadU8(c.V0 + 56u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0u)
                        {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            c.V0 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                            c.V1 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                            old = c.V0;
                            c.V0 = c.V0 - 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -30, c.V0, old);
                        }
                        else
                        {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            c.V0 = mem.ReadU16(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                            c.V1 = mem.ReadU16(c.SP + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                            old = c.V0;
                            c.V0 = c.V0 - 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, old);
                        }

                        old = c.V1;
                        // Example: base y 120 gives y 119 for this first sprite.
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, old);
                        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148601372u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // Second sprite of this layout: cx 48, cy 495, u 80, v 216, mx 8, my 0. h
                        // 8 is written from V1 below, after the table lookup.
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 495u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 216u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 40u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 40u, c.V1);
                        mem.WriteU16(c.SP + 42u, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Byte 6 picks the table at SP+64 (zero) or SP+68 (non-zero). Both arms
                        // set w = 16, and unlike the byte-8-zero layout no ±2 correction follows.
                        if (c.V0 == 0u)
                        {
                            lhs = c.SP;
                            rhs = c.S1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                            c.A0 = mem.ReadU8(c.V0 + 64u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            lhs = c.SP;
                            rhs = c.S1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                            c.A0 = mem.ReadU8(c.V0 + 68u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }

                        mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                        mem.WriteU16(c.SP + 26u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                        c.V1 = mem.ReadU16(c.SP + 76u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                        old = c.A0;
                        // The table byte is sign-extended and added to base x. For example, base x
                        // 50 with byte 0xFD gives x 47; y is base y − 1.
                        c.A0 = c.A0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, old);
                        old = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, old);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        old = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, old);
                        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148601508u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The third sprite is prepared for the shared call below. Base position is
                        // loaded into A3 and T0 because V0 and V1 are reused for constants.
                        old = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // Third sprite: cx 48 (from V1), cy 491, mx 24, my 16, u 8, v 128, w 48, h
                        // 48 (both from V1), at the base position.
                        c.V1 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.A3 = mem.ReadU16(c.SP + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 72u, c.A3);
                        c.T0 = mem.ReadU16(c.SP + 76u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 76u, c.T0);
                        c.V0 = 491u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32u, c.V1);
                        mem.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        mem.WriteU16(c.SP + 24u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                        mem.WriteU16(c.SP + 26u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                        mem.WriteU16(c.SP + 20u, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
                        mem.WriteU16(c.SP + 22u, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 22u, c.T0);
                    }

                    // A single submission serves the third sprite of both byte-8 layouts, using
                    // the arguments loaded just before each layout ended.
                    c.RA = 2148601600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }

            // Epilogue: each saved register is reloaded from the offsets used in the prologue.
            // These reads must happen before SP is raised by 96, since they are addressed relative
            // to the frame.
            c.RA = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            old = c.SP;
            // Releasing exactly 96 bytes returns SP to its entry value. Callers rely on this, as
            // on the restored S0–S2 and RA.
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, old);
        }
    }
}
