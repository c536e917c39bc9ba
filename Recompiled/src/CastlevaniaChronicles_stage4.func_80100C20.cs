/*
 * Reads a state byte at 0x800592D0 and, when it is 1 or 3, sets words at 0x8005930C and 0x80059300
 * from whether two halfwords at 0x8005A81C and 0x8005A81E fall under fixed limits. It then fills
 * halfwords in a block at 0x8010F0A0 from values near 0x80059248 and calls func_8004E8B8 with that
 * block, the caller's A0 and small constant arguments; the nonzero-state path also calls
 * func_8004E480 and uses a second address. All data moves through the emulated registers in c and
 * memory in m. The s registers S0–S4 and RA are spilled to a 40-byte frame on entry and reloaded
 * before return. When PGXP CPU tracking is on, each register change is mirrored to the tracker.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C20_stage4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)(object)m;
        var su = Pgxp.CpuTracking;
        // Reserves a 40-byte frame; slots 0x10 through 0x24 hold S0–S4 and RA and are read back
        // from the same slots at the end.
        uint prevSP = c.SP; c.SP -= unchecked(40u);
        // Each `if (su)` line after a register or memory change reports the same MIPS step to the
        // PGXP tracker by register number (29 is SP, 31 RA, 16–20 S0–S4); dropping one would leave
        // the tracker's value for that register stale.
        if (su) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, prevSP);
        e.WriteU32((c.SP + 32u) /* 0x20 */, c.S4);
        if (su) PgxpCpu.Sw(20, (c.SP + 32u) /* 0x20 */, c.S4);
        // S4 keeps the incoming A0 for the whole function because A0 is overwritten for every
        // call, and each call gets it back as A1.
        c.S4 = c.A0;
        if (su) PgxpCpu.Move(20, 4, c.S4);
        c.V0 = 2147876864u /* 0x80060000 */;
        if (su) PgxpCpu.Lui(2, c.V0);
        // V1 gets the state byte at 0x800592D0; the spills that follow are interleaved with the
        // test but don't depend on it.
        c.V1 = e.ReadU8((c.V0 - 27952u) /* 0x6D30 */);
        // A byte load carries no tracked value, so the tracker entry for V1 is dropped rather than
        // updated.
        if (su) PgxpCpu.Invalidate(3);
        c.V0 = 1u /* 0x1 */;
        if (su) PgxpCpu.Const(2, c.V0);
        e.WriteU32((c.SP + 36u) /* 0x24 */, c.RA);
        if (su) PgxpCpu.Sw(31, (c.SP + 36u) /* 0x24 */, c.RA);
        e.WriteU32((c.SP + 28u) /* 0x1C */, c.S3);
        if (su) PgxpCpu.Sw(19, (c.SP + 28u) /* 0x1C */, c.S3);
        e.WriteU32((c.SP + 24u) /* 0x18 */, c.S2);
        if (su) PgxpCpu.Sw(18, (c.SP + 24u) /* 0x18 */, c.S2);
        e.WriteU32((c.SP + 20u) /* 0x14 */, c.S1);
        if (su) PgxpCpu.Sw(17, (c.SP + 20u) /* 0x14 */, c.S1);
        // Only a state of 1 recomputes the word at 0x8005930C; both arms still save S0 before
        // going on.
        if (c.V1 != c.V0) {
            e.WriteU32((c.SP + 16u) /* 0x10 */, c.S0);
            if (su) PgxpCpu.Sw(16, (c.SP + 16u) /* 0x10 */, c.S0);
        } else {
            e.WriteU32((c.SP + 16u) /* 0x10 */, c.S0);
            if (su) { PgxpCpu.Sw(16, (c.SP + 16u) /* 0x10 */, c.S0); }
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            var baseHi = c.V0;
            // V1 = 0x8005A808, the base of a record whose halfwords at +0x14 and +0x16 are tested
            // against limits.
            c.V1 = (c.V0 - 22520u) /* 0x57F8 */;
            if (su) PgxpCpu.Addi(3, 2, unchecked((short)-22520), c.V1, baseHi);
            c.V0 = e.ReadU16((c.V1 + 20u) /* 0x14 */);
            if (su) PgxpCpu.Lh(2, (c.V1 + 20u) /* 0x14 */, c.V0);
            var fieldX = c.V0;
            // ReadU16 zero-extends, so this unsigned test fails for any halfword of 320 or more,
            // including ones with the top bit set.
            c.V0 = (uint)((fieldX < 320u) ? 1 : 0);
            if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)320), c.V0, fieldX);
            if (c.V0 != 0) {
                c.V0 = e.ReadU16((c.V1 + 22u) /* 0x16 */);
                if (su) PgxpCpu.Lh(2, (c.V1 + 22u) /* 0x16 */, c.V0);
                var fieldY = c.V0;
                c.V0 = (uint)((fieldY < 32u) ? 1 : 0);
                if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)32), c.V0, fieldY);
                // Both limits met (x under 320, y under 32) stores 256; otherwise 512 is stored.
                // For example x = 100, y = 40 fails the second test and stores 512.
                if (c.V0 == 0) {
                    c.V1 = 2147876864u /* 0x80060000 */;
                    if (su) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 2147876864u /* 0x80060000 */;
                    if (su) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 256u /* 0x100 */;
                    if (su) PgxpCpu.Const(2, c.V0);
                    goto L_80100D20;
                }
            }
            c.V1 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(3, c.V1);
            c.V0 = 512u /* 0x200 */;
            if (su) PgxpCpu.Const(2, c.V0);
            // V1 holds 0x80060000 on both incoming paths, so the word always lands at 0x8005930C.
            L_80100D20:
            e.WriteU32((c.V1 - 27892u) /* 0x6CF4 */, c.V0);
            if (su) PgxpCpu.Sw(2, (c.V1 - 27892u) /* 0x6CF4 */, c.V0);
        }
        c.V0 = 2147876864u /* 0x80060000 */;
        if (su) PgxpCpu.Lui(2, c.V0);
        // The state byte is read again because V1 was overwritten above; a state of 3 takes the
        // second block.
        c.V1 = e.ReadU8((c.V0 - 27952u) /* 0x6D30 */);
        if (su) PgxpCpu.Invalidate(3);
        c.V0 = 3u /* 0x3 */;
        if (su) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            var baseHi2 = c.V0;
            c.V1 = (c.V0 - 22520u) /* 0x57F8 */;
            if (su) PgxpCpu.Addi(3, 2, unchecked((short)-22520), c.V1, baseHi2);
            c.V0 = e.ReadU16((c.V1 + 20u) /* 0x14 */);
            if (su) PgxpCpu.Lh(2, (c.V1 + 20u) /* 0x14 */, c.V0);
            var fieldX2 = c.V0;
            // For state 3 the word at 0x80059300 becomes 0 when x < 108 and y < 26, or when y < 22
            // whatever x is; otherwise 768. E.g. x = 200, y = 20 gives 0; x = 50, y = 24 gives 0;
            // x = 50, y = 30 gives 768.
            c.V0 = (uint)((fieldX2 < 108u) ? 1 : 0);
            if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)108), c.V0, fieldX2);
            if (c.V0 != 0) {
                c.V0 = e.ReadU16((c.V1 + 22u) /* 0x16 */);
                if (su) PgxpCpu.Lh(2, (c.V1 + 22u) /* 0x16 */, c.V0);
                var fieldY2 = c.V0;
                c.V0 = (uint)((fieldY2 < 26u) ? 1 : 0);
                if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)26), c.V0, fieldY2);
                if (c.V0 != 0) {
                    c.V0 = 2147876864u /* 0x80060000 */;
                    if (su) { PgxpCpu.Lui(2, c.V0); }
                    goto L_80100DD4;
                }
                c.V0 = 2147876864u /* 0x80060000 */;
                if (su) PgxpCpu.Lui(2, c.V0);
            }
            // Reached when x fails its test or y is 26 or more; y is reloaded and tested against
            // the tighter bound 22.
            c.V0 = e.ReadU16((c.V1 + 22u) /* 0x16 */);
            if (su) PgxpCpu.Lh(2, (c.V1 + 22u) /* 0x16 */, c.V0);
            var fieldY3 = c.V0;
            c.V0 = (uint)((fieldY3 < 22u) ? 1 : 0);
            if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)22), c.V0, fieldY3);
            if (c.V0 == 0) {
                c.V0 = 2147876864u /* 0x80060000 */;
                if (su) { PgxpCpu.Lui(2, c.V0); }
                goto L_Store768;
            }
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            // V0 holds 0x80060000 on both jumps that reach here, so the zero goes to 0x80059300.
            L_80100DD4:
            e.WriteU32((c.V0 - 27904u) /* 0x6D00 */, 0u /* 0x0 */);
            if (su) { PgxpCpu.Sw(0, (c.V0 - 27904u) /* 0x6D00 */, 0u /* 0x0 */); }
            goto L_80100DE8;
            L_Store768:
            c.V1 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(3, c.V1);
            c.V0 = 768u /* 0x300 */;
            if (su) PgxpCpu.Const(2, c.V0);
            e.WriteU32((c.V1 - 27904u) /* 0x6D00 */, c.V0);
            if (su) PgxpCpu.Sw(2, (c.V1 - 27904u) /* 0x6D00 */, c.V0);
            L_80100DE8:
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            var baseHi3 = c.V0;
            c.V1 = (c.V0 - 22520u) /* 0x57F8 */;
            if (su) PgxpCpu.Addi(3, 2, unchecked((short)-22520), c.V1, baseHi3);
            c.V0 = e.ReadU16((c.V1 + 20u) /* 0x14 */);
            if (su) PgxpCpu.Lh(2, (c.V1 + 20u) /* 0x14 */, c.V0);
            var fieldX3 = c.V0;
            // Then 0x8005930C is set from the same x < 108 and y < 26 test: 256 when both hold,
            // 512 otherwise. States 1 and 3 exclude each other, so only one of the two blocks
            // writes this word per call.
            c.V0 = (uint)((fieldX3 < 108u) ? 1 : 0);
            if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)108), c.V0, fieldX3);
            if (c.V0 != 0) {
                c.V0 = e.ReadU16((c.V1 + 22u) /* 0x16 */);
                if (su) PgxpCpu.Lh(2, (c.V1 + 22u) /* 0x16 */, c.V0);
                var fieldY4 = c.V0;
                c.V0 = (uint)((fieldY4 < 26u) ? 1 : 0);
                if (su) PgxpCpu.Sltiu(2, 2, unchecked((ushort)26), c.V0, fieldY4);
                if (c.V0 == 0) {
                    c.V1 = 2147876864u /* 0x80060000 */;
                    if (su) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 2147876864u /* 0x80060000 */;
                    if (su) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 256u /* 0x100 */;
                    if (su) PgxpCpu.Const(2, c.V0);
                    goto L_80100E44;
                }
            }
            c.V1 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(3, c.V1);
            c.V0 = 512u /* 0x200 */;
            if (su) PgxpCpu.Const(2, c.V0);
            L_80100E44:
            e.WriteU32((c.V1 - 27892u) /* 0x6CF4 */, c.V0);
            if (su) PgxpCpu.Sw(2, (c.V1 - 27892u) /* 0x6CF4 */, c.V0);
            // V0 is reset to 0x80060000 so the shared read below finds the state byte whichever
            // path arrived.
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
        }
        // A third read of the state byte chooses between the zero-state sequence (two
        // func_8004E8B8 calls) and the nonzero sequence (func_8004E8B8, func_8004E480, then
        // func_8004E8B8).
        c.V0 = e.ReadU8((c.V0 - 27952u) /* 0x6D30 */);
        if (su) PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
            c.S0 = 2148597760u /* 0x80110000 */;
            if (su) PgxpCpu.Lui(16, c.S0);
        } else {
            c.S0 = 2148597760u /* 0x80110000 */;
            if (su) PgxpCpu.Lui(16, c.S0);
            var prevS0 = c.S0;
            // S0 = 0x8010F0A0, the block passed as A0 to the first call; S0 is still used after
            // the call, which relies on MIPS callees preserving s registers.
            c.S0 = (c.S0 - 3936u) /* 0xF60 */;
            if (su) PgxpCpu.Addi(16, 16, unchecked((short)-3936), c.S0, prevS0);
            c.A0 = c.S0;
            if (su) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S4;
            if (su) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 16u /* 0x10 */;
            if (su) PgxpCpu.Const(6, c.A2);
            c.S1 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(17, c.S1);
            c.S2 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(18, c.S2);
            c.V0 = 2147876864u /* 0x80060000 */;
            if (su) PgxpCpu.Lui(2, c.V0);
            c.A3 = 4u /* 0x4 */;
            if (su) PgxpCpu.Const(7, c.A3);
            // T0 is the byte at 0x80059252. It is added to the halfword at 0x8005924A to form the
            // value stored at +0xE, while the halfword at 0x80059248 goes to +0xC unchanged.
            // Example: 16 and 5 give 21; only the low 16 bits are kept on store.
            c.T0 = e.ReadU8((c.V0 - 28078u) /* 0x6DAE */);
            if (su) PgxpCpu.Invalidate(8);
            c.V0 = e.ReadU16((c.S2 - 28086u) /* 0x6DB6 */);
            if (su) PgxpCpu.Lh(2, (c.S2 - 28086u) /* 0x6DB6 */, c.V0);
            c.V1 = e.ReadU16((c.S1 - 28088u) /* 0x6DB8 */);
            if (su) PgxpCpu.Lh(3, (c.S1 - 28088u) /* 0x6DB8 */, c.V1);
            var sumLeft = c.V0;
            var sumRight = c.T0;
            c.V0 = (uint)(sumLeft + sumRight);
            if (su) PgxpCpu.Add(2, 2, 8, c.V0, sumLeft, sumRight);
            e.WriteU16((c.S0 + 12u) /* 0xC */, (ushort)c.V1);
            if (su) PgxpCpu.Sh(3, (c.S0 + 12u) /* 0xC */, c.V1);
            e.WriteU16((c.S0 + 14u) /* 0xE */, (ushort)c.V0);
            if (su) PgxpCpu.Sh(2, (c.S0 + 14u) /* 0xE */, c.V0);
            c.RA = 2148535700u /* 0x80100D94 */;
            if (su) PgxpCpu.Const(31, c.RA);
            // First call: A0 = block, A1 = caller's A0, A2 = 16, A3 = 4.
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            var prevS0b = c.S0;
            c.A0 = (c.S0 + 16436u) /* 0x4034 */;
            if (su) PgxpCpu.Addi(4, 16, (short)16436, c.A0, prevS0b);
            c.A1 = c.S4;
            if (su) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 17u /* 0x11 */;
            if (su) PgxpCpu.Const(6, c.A2);
            c.A3 = 4u /* 0x4 */;
            if (su) PgxpCpu.Const(7, c.A3);
            c.V1 = e.ReadU16((c.S2 - 28086u) /* 0x6DB6 */);
            if (su) PgxpCpu.Lh(3, (c.S2 - 28086u) /* 0x6DB6 */, c.V1);
            c.V0 = e.ReadU16((c.S1 - 28088u) /* 0x6DB8 */);
            if (su) PgxpCpu.Lh(2, (c.S1 - 28088u) /* 0x6DB8 */, c.V0);
            var shiftIn = c.V1;
            // Shifting left 16 and then arithmetic right 16 sign-extends the halfword from
            // 0x8005924A.
            c.V1 = c.V1 << 16;
            if (su) PgxpCpu.Sll(3, 3, 16, c.V1, shiftIn);
            e.WriteU16((c.S0 + 16448u) /* 0x4040 */, (ushort)c.V0);
            if (su) PgxpCpu.Sh(2, (c.S0 + 16448u) /* 0x4040 */, c.V0);
            var sraIn = c.V1;
            c.V0 = (uint)((int)c.V1 >> 16);
            if (su) PgxpCpu.Sra(2, 3, 16, c.V0, sraIn);
            var srlIn = c.V1;
            // Adding the sign bit before the arithmetic shift right by 1 halves toward zero: -5
            // becomes (-5 + 1) >> 1 = -2, where a plain shift would give -3; 7 becomes 3.
            c.V1 = c.V1 >> 31;
            if (su) PgxpCpu.Srl(3, 3, 31, c.V1, srlIn);
            var halfLeft = c.V0;
            var halfRight = c.V1;
            c.V0 = (uint)(halfLeft + halfRight);
            if (su) PgxpCpu.Add(2, 2, 3, c.V0, halfLeft, halfRight);
            var halfIn = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (su) PgxpCpu.Sra(2, 2, 1, c.V0, halfIn);
            e.WriteU16((c.S0 + 16450u) /* 0x4042 */, (ushort)c.V0);
            if (su) { PgxpCpu.Sh(2, (c.S0 + 16450u) /* 0x4042 */, c.V0); }
            // Skips the nonzero-state calls; the shared tail then calls func_8004E8B8 with A0 = S0
            // + 0x4034, A2 = 17, A3 = 4.
            goto L_80100F80;
        }
        // Nonzero-state path: the first block is set up and passed the same way as above, but the
        // second argument set uses A3 = 23 and adds more to the y value.
        var prevS0c = c.S0;
        c.S0 = (c.S0 - 3936u) /* 0xF60 */;
        if (su) PgxpCpu.Addi(16, 16, unchecked((short)-3936), c.S0, prevS0c);
        c.A0 = c.S0;
        if (su) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S4;
        if (su) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 16u /* 0x10 */;
        if (su) PgxpCpu.Const(6, c.A2);
        c.S1 = 2147876864u /* 0x80060000 */;
        if (su) PgxpCpu.Lui(17, c.S1);
        c.S2 = 2147876864u /* 0x80060000 */;
        if (su) PgxpCpu.Lui(18, c.S2);
        c.S3 = 2147876864u /* 0x80060000 */;
        if (su) PgxpCpu.Lui(19, c.S3);
        c.A3 = 4u /* 0x4 */;
        if (su) PgxpCpu.Const(7, c.A3);
        c.T0 = e.ReadU8((c.S3 - 28078u) /* 0x6DAE */);
        if (su) PgxpCpu.Invalidate(8);
        c.V0 = e.ReadU16((c.S2 - 28086u) /* 0x6DB6 */);
        if (su) PgxpCpu.Lh(2, (c.S2 - 28086u) /* 0x6DB6 */, c.V0);
        c.V1 = e.ReadU16((c.S1 - 28088u) /* 0x6DB8 */);
        if (su) PgxpCpu.Lh(3, (c.S1 - 28088u) /* 0x6DB8 */, c.V1);
        var sumLeft2 = c.V0;
        var sumRight2 = c.T0;
        c.V0 = (uint)(sumLeft2 + sumRight2);
        if (su) PgxpCpu.Add(2, 2, 8, c.V0, sumLeft2, sumRight2);
        e.WriteU16((c.S0 + 12u) /* 0xC */, (ushort)c.V1);
        if (su) PgxpCpu.Sh(3, (c.S0 + 12u) /* 0xC */, c.V1);
        e.WriteU16((c.S0 + 14u) /* 0xE */, (ushort)c.V0);
        if (su) PgxpCpu.Sh(2, (c.S0 + 14u) /* 0xE */, c.V0);
        c.RA = 2148535816u /* 0x80100E08 */;
        if (su) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E8B8(c, m);
        var prevS0d = c.S0;
        c.A0 = (c.S0 + 16436u) /* 0x4034 */;
        if (su) PgxpCpu.Addi(4, 16, (short)16436, c.A0, prevS0d);
        c.A1 = c.S4;
        if (su) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 17u /* 0x11 */;
        if (su) PgxpCpu.Const(6, c.A2);
        c.A3 = 23u /* 0x17 */;
        if (su) PgxpCpu.Const(7, c.A3);
        c.V1 = e.ReadU16((c.S2 - 28086u) /* 0x6DB6 */);
        if (su) PgxpCpu.Lh(3, (c.S2 - 28086u) /* 0x6DB6 */, c.V1);
        c.V0 = e.ReadU16((c.S1 - 28088u) /* 0x6DB8 */);
        if (su) PgxpCpu.Lh(2, (c.S1 - 28088u) /* 0x6DB8 */, c.V0);
        var shiftIn2 = c.V1;
        c.V1 = c.V1 << 16;
        if (su) PgxpCpu.Sll(3, 3, 16, c.V1, shiftIn2);
        e.WriteU16((c.S0 + 16448u) /* 0x4040 */, (ushort)c.V0);
        if (su) PgxpCpu.Sh(2, (c.S0 + 16448u) /* 0x4040 */, c.V0);
        var sraIn2 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 16);
        if (su) PgxpCpu.Sra(2, 3, 16, c.V0, sraIn2);
        var srlIn2 = c.V1;
        c.V1 = c.V1 >> 31;
        if (su) PgxpCpu.Srl(3, 3, 31, c.V1, srlIn2);
        var halfLeft2 = c.V0;
        var halfRight2 = c.V1;
        c.V0 = (uint)(halfLeft2 + halfRight2);
        if (su) PgxpCpu.Add(2, 2, 3, c.V0, halfLeft2, halfRight2);
        // The byte at 0x80059252 is reloaded after the call and, plus 16, added to the halved
        // value; e.g. half 10 and byte 5 store 31 at +0x4042.
        c.V1 = e.ReadU8((c.S3 - 28078u) /* 0x6DAE */);
        if (su) PgxpCpu.Invalidate(3);
        var halfIn2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (su) PgxpCpu.Sra(2, 2, 1, c.V0, halfIn2);
        var offsetIn = c.V1;
        c.V1 = (uint)(c.V1 + 16u);
        if (su) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, offsetIn);
        var yLeft = c.V0;
        var yRight = c.V1;
        c.V0 = (uint)(yLeft + yRight);
        if (su) PgxpCpu.Add(2, 2, 3, c.V0, yLeft, yRight);
        e.WriteU16((c.S0 + 16450u) /* 0x4042 */, (ushort)c.V0);
        if (su) PgxpCpu.Sh(2, (c.S0 + 16450u) /* 0x4042 */, c.V0);
        c.RA = 2148535884u /* 0x80100E4C */;
        if (su) PgxpCpu.Const(31, c.RA);
        // func_8004E480 gets the +0x4034 block with A2 = 17, A3 = 23, before the tail call with a
        // separate address.
        CastlevaniaChronicles_main.func_8004E480(c, m);
        c.A0 = 2148597760u /* 0x80110000 */;
        if (su) PgxpCpu.Lui(4, c.A0);
        var prevA0 = c.A0;
        // A0 = 0x80117108 for the tail call, with A2 = 18 and A3 = 26; nothing is stored into that
        // block here.
        c.A0 = (c.A0 + 28936u) /* 0x7108 */;
        if (su) PgxpCpu.Addi(4, 4, unchecked((short)28936), c.A0, prevA0);
        c.A1 = c.S4;
        if (su) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 18u /* 0x12 */;
        if (su) PgxpCpu.Const(6, c.A2);
        c.A3 = 26u /* 0x1A */;
        if (su) PgxpCpu.Const(7, c.A3);
        // Both paths end here with A0–A3 already set, so the arguments of this final func_8004E8B8
        // call depend on which path came in.
        L_80100F80:
        c.RA = 2148535912u /* 0x80100E68 */;
        if (su) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E8B8(c, m);
        // Restores RA and S0–S4 from the slots written on entry, then releases the 40-byte frame;
        // the reload order doesn't matter since none reads another.
        c.RA = e.ReadU32((c.SP + 36u) /* 0x24 */);
        if (su) PgxpCpu.Lw(31, (c.SP + 36u) /* 0x24 */, c.RA);
        c.S4 = e.ReadU32((c.SP + 32u) /* 0x20 */);
        if (su) PgxpCpu.Lw(20, (c.SP + 32u) /* 0x20 */, c.S4);
        c.S3 = e.ReadU32((c.SP + 28u) /* 0x1C */);
        if (su) PgxpCpu.Lw(19, (c.SP + 28u) /* 0x1C */, c.S3);
        c.S2 = e.ReadU32((c.SP + 24u) /* 0x18 */);
        if (su) PgxpCpu.Lw(18, (c.SP + 24u) /* 0x18 */, c.S2);
        c.S1 = e.ReadU32((c.SP + 20u) /* 0x14 */);
        if (su) PgxpCpu.Lw(17, (c.SP + 20u) /* 0x14 */, c.S1);
        c.S0 = e.ReadU32((c.SP + 16u) /* 0x10 */);
        if (su) PgxpCpu.Lw(16, (c.SP + 16u) /* 0x10 */, c.S0);
        var prevSP2 = c.SP;
        c.SP = (uint)(c.SP + 40u);
        if (su) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, prevSP2);
        return;
    }
}
