/*
 * Draws an object's small sprites by filling one sprite record in its stack frame and passing it
 * to GsSortFlipSprite, which is called once or twice. It first copies two 4-byte tables from
 * 0x80080ABC and 0x80080AC0 into the frame. It then calls func_80027134 on the object, and a
 * result of 0xFFFFFFFF ends the function with nothing drawn. Otherwise func_80028638 gets the
 * object's words at +88 and +92 plus two result slots in the frame. The object's bytes at +5, +6
 * and +10 then choose the texture coordinates, size and offset of the sprite. Every path restores
 * the saved registers and the frame at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BBD4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // Each local holds a register's value from before an operation, so the tracking call after
        // it receives both the old and the new value.
        uint t3;
        uint v0;
        uint v1;
        uint sp;
        // Cleared by every path that builds its own last sprite, so that only the remaining paths
        // fill in the default sprite before the shared final draw.
        bool drawDefault = true;
        sp = c.SP;
        c.SP = c.SP - 0x60u;
        if (CpuTracking) Addi(29, 29, unchecked((short)0xffa0), c.SP, sp);
        // S0 through S2 and RA are saved here and reloaded at the end. The body keeps values in
        // S0–S2 across calls, and the calls overwrite RA.
        e.WriteU32(c.SP + 88u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 88u, c.S2);
        // The arguments move into S2 and S1 because the nested calls overwrite A0 and A1. The
        // object (S1) and the value passed to the sort routine (S2) are both needed after those
        // calls.
        c.S2 = c.A0;
        if (CpuTracking) Move(18, 4, c.S2);
        e.WriteU32(c.SP + 84u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 84u, c.S1);
        c.S1 = c.A1;
        if (CpuTracking) Move(17, 5, c.S1);
        c.V0 = 0x80080000u;
        if (CpuTracking) Lui(2, c.V0);
        e.WriteU32(c.SP + 92u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 92u, c.RA);
        e.WriteU32(c.SP + 80u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 80u, c.S0);
        v0 = c.V0;
        c.T3 = c.V0 + 0xabcu;
        if (CpuTracking) Addi(11, 2, unchecked((short)0x0abc), c.T3, v0);
        // The left/right load pair, then the left/right store pair, copies the four bytes at
        // 0x80080ABC to SP+56..SP+59 without needing either address to be aligned.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (CpuTracking) Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) Invalidate(8);
        e.WriteWordLeft(c.SP + 59u, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 59u, c.T0);
        e.WriteWordRight(c.SP + 56u, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 56u, c.T0);
        c.V0 = 0x80080000u;
        if (CpuTracking) Lui(2, c.V0);
        t3 = c.V0;
        c.T3 = c.V0 + 0xac0u;
        if (CpuTracking) Addi(11, 2, unchecked((short)0x0ac0), c.T3, t3);
        // The same copy for the four bytes at 0x80080AC0, which land at SP+64..SP+67. The 8..11
        // path indexes both copies by the byte at object+10.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (CpuTracking) Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (CpuTracking) Invalidate(8);
        e.WriteWordLeft(c.SP + 67u, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 67u, c.T0);
        e.WriteWordRight(c.SP + 64u, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 64u, c.T0);
        // The object pointer is passed as A0. The return value in V0 decides whether anything is
        // drawn.
        c.A0 = c.S1;
        if (CpuTracking) Move(4, 17, c.A0);
        c.RA = 0x8010BC30u;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xffffffffu;
        if (CpuTracking) Const(3, c.V1);
        // A result of exactly 0xFFFFFFFF skips the whole drawing block and goes straight to the
        // register restore.
        if (c.V0 == c.V1) {
            v0 = c.SP;
            c.A2 = c.SP + 0x48u;
            if (CpuTracking) Addi(6, 29, unchecked((short)0x0048), c.A2, v0);
        } else {
            v0 = c.SP;
            c.A2 = c.SP + 0x48u;
            if (CpuTracking) Addi(6, 29, unchecked((short)0x0048), c.A2, v0);
            // A2 and A3 point at SP+72 and SP+76. Every later path reads those two slots as the
            // sprite's base x and y.
            c.A0 = e.ReadU32(c.S1 + 88u);
            if (CpuTracking) Lw(4, c.S1 + 88u, c.A0);
            c.A1 = e.ReadU32(c.S1 + 92u);
            if (CpuTracking) Lw(5, c.S1 + 92u, c.A1);
            v0 = c.SP;
            c.A3 = c.SP + 0x4cu;
            if (CpuTracking) Addi(7, 29, unchecked((short)0x004c), c.A3, v0);
            c.RA = 0x8010BC4Cu;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Base y is lowered by 8 once, before any branch. For example, a stored 100 becomes
            // 92, so the default sprite's y ends up at 92+16 = 108.
            c.V0 = e.ReadU32(c.SP + 76u);
            if (CpuTracking) Lw(2, c.SP + 76u, c.V0);
            v0 = c.V0;
            c.V0 = c.V0 - 8u;
            if (CpuTracking) Addi(2, 2, unchecked((short)0xfff8), c.V0, v0);
            e.WriteU32(c.SP + 76u, c.V0);
            if (CpuTracking) Sw(2, c.SP + 76u, c.V0);
            c.V1 = e.ReadU8(c.S1 + 6u);
            if (CpuTracking) Invalidate(3);
            // These fields are the same for every sprite drawn here: halfwords 0x1B at SP+28, 0x30
            // at SP+32 and 0x1E9 at SP+34, and zeros at SP+40 and SP+42. No later step changes
            // them, so the second draw in the 7 case reuses them.
            c.V0 = 0x1bu;
            if (CpuTracking) Const(2, c.V0);
            e.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 28u, c.V0);
            c.V0 = 0x30u;
            if (CpuTracking) Const(2, c.V0);
            e.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 32u, c.V0);
            c.V0 = 0x1e9u;
            if (CpuTracking) Const(2, c.V0);
            e.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.SP + 34u, c.V0);
            e.WriteU16(c.SP + 42u, 0);
            if (CpuTracking) Sh(0, c.SP + 42u, 0);
            e.WriteU16(c.SP + 40u, 0);
            if (CpuTracking) Sh(0, c.SP + 40u, 0);
            // The attribute word at SP+16 is object byte 6 shifted left by 23 bits, ORed with
            // 0x40. For example, byte 6 = 1 gives 0x00800040, and byte 6 = 0 gives 0x40.
            v1 = c.V1;
            c.V1 = c.V1 << 23;
            if (CpuTracking) Sll(3, 3, 23, c.V1, v1);
            v1 = c.V1;
            c.V1 = c.V1 | 0x40u;
            if (CpuTracking) Ori(3, 3, 64, c.V1, v1);
            e.WriteU32(c.SP + 16u, c.V1);
            if (CpuTracking) Sw(3, c.SP + 16u, c.V1);
            // Object byte 10 selects the layout. The default sprite is used when it is 0, when
            // object byte 5 is 0, or when it is 12 or more. Values 1–6, 7 and 8–11 each have their
            // own path.
            c.V1 = e.ReadU8(c.S1 + 10u);
            if (CpuTracking) Invalidate(3);
            if (c.V1 == 0u) {
                v0 = c.SP;
                c.A0 = c.SP + 16u;
                if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
            } else {
                v0 = c.SP;
                c.A0 = c.SP + 16u;
                if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                c.V0 = e.ReadU8(c.S1 + 5u);
                if (CpuTracking) Invalidate(2);
                if (c.V0 == 0u) {
                    v0 = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (CpuTracking) Addi(2, 3, unchecked((short)0xffff), c.V0, v0);
                } else {
                    v0 = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (CpuTracking) Addi(2, 3, unchecked((short)0xffff), c.V0, v0);
                    // The subtract-then-unsigned-compare accepts only byte 10 values 1 through 6.
                    // Byte 10 = 0 never reaches here, and if it did, 0−1 would wrap to 0xFFFFFFFF
                    // and fail the test.
                    v0 = c.V0;
                    c.V0 = (uint)((c.V0 < 6) ? 1 : 0);
                    if (CpuTracking) Sltiu(2, 2, 6, c.V0, v0);
                    if (c.V0 != 0u) {
                        // Path for byte 10 in 1..6: a 16×32 sprite at the unmodified base
                        // position, with v = 0xD0 and u taken from byte 10.
                        c.A1 = c.S2;
                        if (CpuTracking) Move(5, 18, c.A1);
                        c.A2 = 13;
                        if (CpuTracking) Const(6, c.A2);
                        c.V1 = e.ReadU8(c.S1 + 10u);
                        if (CpuTracking) Invalidate(3);
                        c.V0 = 0xd0u;
                        if (CpuTracking) Const(2, c.V0);
                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = 0x10u;
                        if (CpuTracking) Const(2, c.V0);
                        e.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (CpuTracking) Sh(2, c.SP + 24u, c.V0);
                        c.V0 = 0x20u;
                        if (CpuTracking) Const(2, c.V0);
                        e.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (CpuTracking) Sh(2, c.SP + 26u, c.V0);
                        c.V0 = e.ReadU16(c.SP + 72u);
                        if (CpuTracking) Lh(2, c.SP + 72u, c.V0);
                        c.A3 = e.ReadU16(c.SP + 76u);
                        if (CpuTracking) Lh(7, c.SP + 76u, c.A3);
                        // u = byte10*16 − 0x90, truncated to a byte. Byte 10 = 1 gives 16−144 =
                        // −128, stored as 0x80; byte 10 = 6 gives 96−144 = −48, stored as 0xD0. So
                        // the six values give u 0x80, 0x90, …, 0xD0.
                        v1 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (CpuTracking) Sll(3, 3, 4, c.V1, v1);
                        v1 = c.V1;
                        c.V1 = c.V1 - 0x90u;
                        if (CpuTracking) Addi(3, 3, unchecked((short)0xff70), c.V1, v1);
                        e.WriteU8(c.SP + 30u, (byte)c.V1);
                        if (CpuTracking) InvalidateMem(c.SP + 30u, c.V1);
                        // x and y are the low halfwords of the results at SP+72 and SP+76; only
                        // the low 16 bits are stored.
                        e.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (CpuTracking) Sh(2, c.SP + 20u, c.V0);
                        e.WriteU16(c.SP + 22u, (ushort)c.A3);
                        if (CpuTracking) Sh(7, c.SP + 22u, c.A3);
                        // A0 still points at SP+16 from the earlier setup, and A1/A2 were set just
                        // above, so the shared call at the end draws this record.
                        drawDefault = false;
                    } else {
                        // Byte 10 is 7 or more here. A0 keeps the byte value itself; the 8..11
                        // path later compares it with 8.
                        c.A1 = c.S2;
                        if (CpuTracking) Move(5, 18, c.A1);
                        v1 = c.V1;
                        c.A0 = c.V1 & 0xffu;
                        if (CpuTracking) Andi(4, 3, 255, c.A0, v1);
                        c.V0 = 7u;
                        if (CpuTracking) Const(2, c.V0);
                        // Byte 10 = 7 draws two 16×16 sprites. The first sits at the base position
                        // with u = v = 0xD0. The second uses u = v = 0xE0, is shifted 16 down, and
                        // moves 4 pixels left or right depending on object byte 6.
                        if (c.A0 == c.V0) {
                            v1 = c.V1;
                            c.V0 = c.V1 - 8u;
                            if (CpuTracking) Addi(2, 3, unchecked((short)0xfff8), c.V0, v1);
                            v0 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                            c.A1 = c.S2;
                            if (CpuTracking) Move(5, 18, c.A1);
                            c.A2 = 13;
                            if (CpuTracking) Const(6, c.A2);
                            c.V0 = 0xd0u;
                            if (CpuTracking) Const(2, c.V0);
                            e.WriteU8(c.SP + 30u, (byte)c.V0);
                            if (CpuTracking) InvalidateMem(c.SP + 30u, c.V0);
                            e.WriteU8(c.SP + 31u, (byte)c.V0);
                            if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                            c.V0 = e.ReadU16(c.SP + 72u);
                            if (CpuTracking) Lh(2, c.SP + 72u, c.V0);
                            c.V1 = e.ReadU16(c.SP + 76u);
                            if (CpuTracking) Lh(3, c.SP + 76u, c.V1);
                            // The size 16 goes in S0, which is saved across calls, so it can be
                            // written again after the first sort call without being reloaded.
                            c.S0 = 0x10u;
                            if (CpuTracking) Const(16, c.S0);
                            e.WriteU16(c.SP + 24u, (ushort)c.S0);
                            if (CpuTracking) Sh(16, c.SP + 24u, c.S0);
                            e.WriteU16(c.SP + 26u, (ushort)c.S0);
                            if (CpuTracking) Sh(16, c.SP + 26u, c.S0);
                            e.WriteU16(c.SP + 20u, (ushort)c.V0);
                            if (CpuTracking) Sh(2, c.SP + 20u, c.V0);
                            e.WriteU16(c.SP + 22u, (ushort)c.V1);
                            if (CpuTracking) Sh(3, c.SP + 22u, c.V1);
                            c.RA = 0x8010BD40u;
                            if (CpuTracking) Const(31, c.RA);
                            // First of the two draws in the 7 case. The shared call at the end
                            // draws the second, with the record changed below.
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            c.V0 = 0xe0u;
                            if (CpuTracking) Const(2, c.V0);
                            e.WriteU8(c.SP + 30u, (byte)c.V0);
                            if (CpuTracking) InvalidateMem(c.SP + 30u, c.V0);
                            e.WriteU8(c.SP + 31u, (byte)c.V0);
                            if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                            // Object byte 6 selects the horizontal shift for the second sprite. 0
                            // gives base x + 4, any other value gives base x − 4. For example,
                            // base x 50 gives 54 or 46.
                            c.V0 = e.ReadU8(c.S1 + 6u);
                            if (CpuTracking) Invalidate(2);
                            if (c.V0 == 0u) {
                                c.V0 = e.ReadU16(c.SP + 72u);
                                if (CpuTracking) Lh(2, c.SP + 72u, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76u);
                                if (CpuTracking) Lh(3, c.SP + 76u, c.V1);
                                // Width and height are written again as 16 after the first draw,
                                // before the record is reused.
                                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                                if (CpuTracking) Sh(16, c.SP + 24u, c.S0);
                                e.WriteU16(c.SP + 26u, (ushort)c.S0);
                                if (CpuTracking) Sh(16, c.SP + 26u, c.S0);
                                v0 = c.V0;
                                c.V0 = c.V0 + 4u;
                                if (CpuTracking) Addi(2, 2, unchecked((short)0x0004), c.V0, v0);
                            } else {
                                c.V0 = e.ReadU16(c.SP + 72u);
                                if (CpuTracking) Lh(2, c.SP + 72u, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76u);
                                if (CpuTracking) Lh(3, c.SP + 76u, c.V1);
                                e.WriteU16(c.SP + 24u, (ushort)c.S0);
                                if (CpuTracking) Sh(16, c.SP + 24u, c.S0);
                                e.WriteU16(c.SP + 26u, (ushort)c.S0);
                                if (CpuTracking) Sh(16, c.SP + 26u, c.S0);
                                v0 = c.V0;
                                c.V0 = c.V0 - 4u;
                                if (CpuTracking) Addi(2, 2, unchecked((short)0xfffc), c.V0, v0);
                            }
                            // The second sprite is placed 16 below the base y. For example, a base
                            // y of 92 puts it at 108.
                            v1 = c.V1;
                            c.V1 = c.V1 + 16u;
                            if (CpuTracking) Addi(3, 3, 16, c.V1, v1);
                            e.WriteU16(c.SP + 20u, (ushort)c.V0);
                            if (CpuTracking) Sh(2, c.SP + 20u, c.V0);
                            e.WriteU16(c.SP + 22u, (ushort)c.V1);
                            if (CpuTracking) Sh(3, c.SP + 22u, c.V1);
                            // A0–A2 are set again because the first sort call may have overwritten
                            // the argument registers.
                            v0 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                            c.A1 = c.S2;
                            if (CpuTracking) Move(5, 18, c.A1);
                            c.A2 = 13;
                            if (CpuTracking) Const(6, c.A2);
                            drawDefault = false;
                        } else {
                            // Subtracting 8 and comparing unsigned below 4 accepts byte 10 values
                            // 8..11. For example, 12 gives 4 and fails, so it falls to the default
                            // sprite.
                            v1 = c.V1;
                            c.V0 = c.V1 - 8u;
                            if (CpuTracking) Addi(2, 3, unchecked((short)0xfff8), c.V0, v1);
                            v0 = c.V0;
                            c.V0 = (uint)((c.V0 < 4) ? 1 : 0);
                            if (CpuTracking) Sltiu(2, 2, 4, c.V0, v0);
                            if (c.V0 == 0u) {
                                c.V0 = 1u;
                                if (CpuTracking) Const(2, c.V0);
                                v0 = c.SP;
                                c.A0 = c.SP + 16u;
                                if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                            } else {
                                c.V0 = 1u;
                                if (CpuTracking) Const(2, c.V0);
                                // Object byte 6 must equal 1, and byte 10 must equal 8, for the
                                // base x to be lowered by 8 before the sprite is placed. Every
                                // other combination keeps the base x unchanged.
                                c.V1 = e.ReadU8(c.S1 + 6u);
                                if (CpuTracking) Invalidate(3);
                                if (c.V1 != c.V0) {
                                    c.V0 = 8u;
                                    if (CpuTracking) Const(2, c.V0);
                                    v0 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                                } else {
                                    c.V0 = 8u;
                                    if (CpuTracking) Const(2, c.V0);
                                    if (c.A0 != c.V0) {
                                        v0 = c.SP;
                                        c.A0 = c.SP + 16u;
                                        if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                                    } else {
                                        v0 = c.SP;
                                        c.A0 = c.SP + 16u;
                                        if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                                        // The whole word at SP+72 is decremented, and the low
                                        // halfword is read again below. For example, a base x of
                                        // 40 becomes 32.
                                        c.V0 = e.ReadU32(c.SP + 72u);
                                        if (CpuTracking) Lw(2, c.SP + 72u, c.V0);
                                        v0 = c.V0;
                                        c.V0 = c.V0 - 8u;
                                        if (CpuTracking) Addi(2, 2, unchecked((short)0xfff8), c.V0, v0);
                                        e.WriteU32(c.SP + 72u, c.V0);
                                        if (CpuTracking) Sw(2, c.SP + 72u, c.V0);
                                        v0 = c.SP;
                                        c.A0 = c.SP + 16u;
                                        if (CpuTracking) Addi(4, 29, unchecked((short)0x0010), c.A0, v0);
                                    }
                                }
                                c.A1 = c.S2;
                                if (CpuTracking) Move(5, 18, c.A1);
                                c.V0 = e.ReadU8(c.S1 + 10u);
                                if (CpuTracking) Invalidate(2);
                                c.A2 = e.ReadU16(c.SP + 72u);
                                if (CpuTracking) Lh(6, c.SP + 72u, c.A2);
                                c.V1 = e.ReadU16(c.SP + 76u);
                                if (CpuTracking) Lh(3, c.SP + 76u, c.V1);
                                // u is read from SP + byte10 + 48. Byte 10 is 8..11 here, so this
                                // reads one byte of the table copied to SP+56..SP+59. For example,
                                // byte 10 = 10 reads SP+58, the third byte of that table.
                                v0 = c.V0;
                                sp = c.SP;
                                c.V0 = v0 + sp;
                                if (CpuTracking) Add(2, 2, 29, c.V0, v0, sp);
                                c.A3 = e.ReadU8(c.V0 + 48u);
                                if (CpuTracking) Invalidate(7);
                                // v is fixed at 0x90 for all four values of byte 10 in this path.
                                c.V0 = 0x90u;
                                if (CpuTracking) Const(2, c.V0);
                                // The sprite sits 16 above the base y. Zero-extended halfword
                                // reads wrap safely because only the low 16 bits are stored: a y
                                // of 5 gives 0xFFFFFFF5, stored as 0xFFF5.
                                v1 = c.V1;
                                c.V1 = c.V1 - 16u;
                                if (CpuTracking) Addi(3, 3, unchecked((short)0xfff0), c.V1, v1);
                                e.WriteU8(c.SP + 31u, (byte)c.V0);
                                if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                                e.WriteU16(c.SP + 20u, (ushort)c.A2);
                                if (CpuTracking) Sh(6, c.SP + 20u, c.A2);
                                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                                if (CpuTracking) Sh(3, c.SP + 22u, c.V1);
                                e.WriteU8(c.SP + 30u, (byte)c.A3);
                                if (CpuTracking) InvalidateMem(c.SP + 30u, c.A3);
                                // The width comes from SP + byte10 + 56, which is the matching
                                // byte of the second table at SP+64..SP+67. For example, byte 10 =
                                // 10 reads SP+66. The height is fixed at 0x30.
                                c.V0 = e.ReadU8(c.S1 + 10u);
                                if (CpuTracking) Invalidate(2);
                                c.A2 = 13;
                                if (CpuTracking) Const(6, c.A2);
                                v0 = c.V0;
                                sp = c.SP;
                                c.V0 = v0 + sp;
                                if (CpuTracking) Add(2, 2, 29, c.V0, v0, sp);
                                c.V1 = e.ReadU8(c.V0 + 56u);
                                if (CpuTracking) Invalidate(3);
                                c.V0 = 0x30u;
                                if (CpuTracking) Const(2, c.V0);
                                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                if (CpuTracking) Sh(2, c.SP + 26u, c.V0);
                                e.WriteU16(c.SP + 24u, (ushort)c.V1);
                                if (CpuTracking) Sh(3, c.SP + 24u, c.V1);
                                drawDefault = false;
                            }
                        }
                    }
                }
            }
            // Default 31×16 sprite with u = 0xE0 and v = 0xC0, placed 8 left of and 16 below the
            // base position. A0 already points at SP+16 on every path that reaches here.
            if (drawDefault) {
                c.A1 = c.S2;
                if (CpuTracking) Move(5, 18, c.A1);
                c.A2 = 13;
                if (CpuTracking) Const(6, c.A2);
                c.V0 = 0xe0u;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = 0xc0u;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = 0x1fu;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 24u, c.V0);
                c.V0 = 0x10u;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 26u, c.V0);
                c.V0 = e.ReadU16(c.SP + 72u);
                if (CpuTracking) Lh(2, c.SP + 72u, c.V0);
                c.V1 = e.ReadU16(c.SP + 76u);
                if (CpuTracking) Lh(3, c.SP + 76u, c.V1);
                // For example, base x 5 gives 5−8 = 0xFFFFFFFD, stored as halfword 0xFFFD. Base y
                // 92 gives 108.
                v0 = c.V0;
                c.V0 = c.V0 - 8u;
                if (CpuTracking) Addi(2, 2, unchecked((short)0xfff8), c.V0, v0);
                v1 = c.V1;
                c.V1 = c.V1 + 16u;
                if (CpuTracking) Addi(3, 3, 16, c.V1, v1);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (CpuTracking) Sh(3, c.SP + 22u, c.V1);
            }
            // The one sort call that every non-failing path reaches. It draws the record at SP+16
            // with priority 13 in A2 and the first argument of this function in A1.
            c.RA = 0x8010BE78u;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Reloads RA, S2, S1 and S0 from the slots written at entry; the early-exit path for
        // 0xFFFFFFFF also arrives here.
        c.RA = e.ReadU32(c.SP + 92u);
        if (CpuTracking) Lw(31, c.SP + 92u, c.RA);
        c.S2 = e.ReadU32(c.SP + 88u);
        if (CpuTracking) Lw(18, c.SP + 88u, c.S2);
        c.S1 = e.ReadU32(c.SP + 84u);
        if (CpuTracking) Lw(17, c.SP + 84u, c.S1);
        c.S0 = e.ReadU32(c.SP + 80u);
        if (CpuTracking) Lw(16, c.SP + 80u, c.S0);
        // Popping the 0x60 bytes restores the caller's SP. It must match the entry adjustment, or
        // the caller's frame would be misread.
        sp = c.SP;
        c.SP = c.SP + 0x60u;
        if (CpuTracking) Addi(29, 29, unchecked((short)0x0060), c.SP, sp);
    }
}
