/*
 * Runs one update step for an object whose address arrives in c.A0, reading and writing its fields
 * at fixed byte offsets through PSMemory. When the byte at 0x80110000 - 5624 is zero, it first
 * gets an index from func_80029658, fills four words of a 180-byte record from a byte table,
 * stores the record's address at object +132 and sets that byte to 1. Each step then writes the
 * object's +88/+92 less +156/+160 into that record, adds +96/+100 to +88/+92, counts down the
 * timers at +176 and +86, and dispatches on the state byte at +5 through a word table to handlers
 * that change timers, limits, flags and the state itself. It then advances a counter at +124 that
 * toggles bit 0 of +136. While bit 0x80 of +128 is set, it also writes four pairs of words into
 * the 8-byte entries at 0x80120000 - 5272, which the handler at L_loc_8010B740 later scans.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B348(CpuContext c, IMemory m) {
        // m is cast once to PSMemory, and every read and write in this method goes through p. A
        // memory object of another type makes the cast throw InvalidCastException before anything
        // is written.
        var p = (PSMemory)m;
        // The byte at 0x80110000 - 5624 guards the setup block below. Zero runs the block; any
        // other value skips it. Both arms of the block end by storing 1 there, so the block does
        // not run again while that byte stays nonzero.
        c.V0 = 0x80110000u;
        // This pattern follows almost every step. When Pgxp.CpuTracking is true, PgxpCpu receives
        // the operands and result of the step just done. When it is false, these calls are
        // skipped.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU8(c.V0 - 5624);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
            // Lowering c.SP by 64 reserves space for the five values saved at +40..+56, the block
            // passed to func_8002959C at c.SP+16, and the two halfwords filled by func_8001468C at
            // c.SP+32 and +34. The epilogue adds the 64 back.
            var pre = c.SP;
            c.SP = c.SP - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, pre);
        }
        // c.S1 is saved before it takes the object address. The object pointer must stay in c.S1
        // across every call below, while the value held on entry is reloaded from c.SP+44 in the
        // epilogue.
        p.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // c.RA, c.S3 and c.S2 are saved here, and c.S0 is saved in both arms of the next branch.
        // The handlers overwrite c.S0, c.S2 and c.S3, and each call sets c.RA, so the epilogue
        // reloads all four.
        p.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        p.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
        p.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
        // old, lhs and rhs keep an operand's value from before it is overwritten, so that each
        // PgxpCpu call can receive both the inputs and the result. product holds the full signed
        // 64-bit result of each multiply.
        uint old, lhs, rhs;
        long product;
        // A nonzero guard byte means only c.S0 is saved here, and the record setup is skipped
        // entirely.
        if (c.V0 != 0u) {
            p.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        } else {
            p.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
            // Arguments for func_80029658: 0x99 in c.A0, the object's words at +88 and +92 in c.A1
            // and c.A2, and 0xFE in c.A3.
            c.A0 = 0x99u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = p.ReadU32(c.S1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
            c.A2 = p.ReadU32(c.S1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
            c.A3 = 0xFEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x8010B384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);
            // The result of func_80029658 is kept in c.A0. A result of 0xFFFFFFFF (-1) selects the
            // arm that passes the object to func_80029720. Any other result is used as a record
            // index.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == c.V0) {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x8010B484u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // On -1, the object is passed to func_80029720 with c.A1 = 0, and no record
                // address is written at +132. The guard byte is still set to 1 after this arm.
                CastlevaniaChronicles_main.func_80029720(c, m);
                // c.V1 is loaded with 0x80110000 in both arms, so the shared store after the
                // branch can reach the guard byte as c.V1 - 5624.
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                old = c.V0;
                // Bases for the setup loop. c.T4 is a byte table read as rows of four bytes. c.T3
                // is a word table indexed by a byte value less 2. c.T1 is a base whose bytes at
                // +37 and +46 are compared. c.T0 = 9 is the value stored on a match.
                c.T4 = c.V0 - 5620;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)(-5620)), c.T4, old);
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                old = c.V0;
                c.T3 = c.V0 + 2168;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)2168), c.T3, old);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                old = c.V0;
                c.T1 = c.V0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)(-22520)), c.T1, old);
                c.T0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                old = c.A0;
                // The shifts and adds up to the final add compute index * 180 without a multiply:
                // 2r + r = 3r, then 48r - 3r = 45r, then 45r << 2 = 180r. For r = 2 this gives 6,
                // 96, 90 and 360, so the record starts 360 bytes past 0x80060000 - 22456.
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, old);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                old = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, old);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                old = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                old = c.V1;
                c.V1 = c.V1 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-22456)), c.V1, old);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // c.A3 keeps the record start for the split case. c.A0 starts at the same address
                // and moves 4 bytes per pass, so c.A0 + 116 walks the record's words at +116,
                // +120, +124 and +128.
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                c.A0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                // The word at object +164 chooses the table row. The refresh path further down
                // advances this same word modulo 8 and reloads the slots from the new row.
                c.T2 = p.ReadU32(c.S1 + 164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 164, c.T2);
                c.A2 = 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The record address is stored at object +132. Every later call reloads it into
                // c.S2, and the refresh path writes the same four slots through it.
                p.WriteU32(c.S1 + 132, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 132, c.A3);
                // Each pass handles column c.A1 = 0..3 of the chosen row. c.A2 = 16 + 4 * column
                // is the distance from the record start to the slot 16 bytes past the current one.
                while (true) {
                    Interrupts.Poll(c, m);
                    old = c.T2;
                    // Byte address = c.T4 + column + row * 4; for row 2 and column 1 that is c.T4
                    // + 9. The byte is zero-extended and stored in the current slot before any
                    // case logic runs, so an unmatched value stays in the slot as read.
                    c.V0 = c.T2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 2, c.V0, old);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.T4;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, lhs, rhs);
                    c.V0 = p.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    old = c.V0;
                    // Subtracting 2 and then comparing unsigned against 62 accepts only byte
                    // values 2..63. Values 0 and 1 wrap to very large numbers and fail, as does
                    // anything from 64 up; those bytes skip the case logic.
                    c.V1 = c.V0 - 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-2)), c.V1, old);
                    p.WriteU32(c.A0 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
                    old = c.V1;
                    c.V0 = (uint)((c.V1 < 62) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(62)), c.V0, old);
                    if (c.V0 == 0u) {
                        old = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                    } else {
                        old = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                        lhs = c.V0;
                        rhs = c.T3;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, lhs, rhs);
                        // The table word at c.T3 + (value - 2) * 4 is read and matched against the
                        // labels below; a byte of 5, for example, reads c.T3 + 12.
                        var address1 = c.V0;
                        c.V0 = p.ReadU32(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                        switch (c.V0) {
                            case 0x8010B420u: goto L_loc_8010B420;
                            case 0x8010B42Cu: goto L_loc_8010B42C;
                            case 0x8010B440u: goto L_loc_8010B440;
                            case 0x8010B448u: goto L_loc_8010B448;
                            case 0x8010B460u: goto L_loc_8010B460;
                            case 0x8010B5B0u: goto L_loc_8010B5B0;
                            case 0x8010B61Cu: goto L_loc_8010B61C;
                            case 0x8010B658u: goto L_loc_8010B658;
                            case 0x8010B684u: goto L_loc_8010B684;
                            case 0x8010B740u: goto L_loc_8010B740;
                            case 0x8010B898u: goto L_loc_8010B898;
                            case 0x8010B92Cu: goto L_loc_8010B92C;
                            case 0x8010B95Cu: goto L_loc_8010B95C;
                            case 0x8010BA58u: goto L_loc_8010BA58;
                            case 0x8010BA64u: goto L_loc_8010BA64;
                            case 0x8010BA78u: goto L_loc_8010BA78;
                            case 0x8010BA80u: goto L_loc_8010BA80;
                            case 0x8010BA98u: goto L_loc_8010BA98;
                            case 0x8010BAE8u: goto L_loc_8010BAE8;
                            case 0x8010BB4Cu: goto L_loc_8010BB4C;
                        }
                        // A table word that matches none of the listed labels is passed to
                        // Dispatcher.Call, and the method returns right after it.
                        Dispatcher.Call(c, m, (uint)c.V0);
                        return;
                        // This case compares the byte at c.T1 + 46 with the constant 2. The slot
                        // is replaced by 9 only when they are equal; otherwise the stored byte
                        // stays.
                        L_loc_8010B420:
                        c.V1 = p.ReadU8(c.T1 + 46);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_compareFirst;
                        // This case compares the byte at c.T1 + 37 with the value just stored in
                        // the slot, and replaces the slot with 9 when they are equal.
                        L_loc_8010B42C:
                        c.V1 = p.ReadU8(c.T1 + 37);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = p.ReadU32(c.A0 + 116);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
                        L_compareFirst:
                        if (c.V1 != c.V0) {
                            goto L_loc_8010B460;
                        }
                        // Reached after a successful comparison or straight from the table: the
                        // current slot becomes 9.
                        L_loc_8010B440:
                        p.WriteU32(c.A0 + 116, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 116, c.T0);
                        goto L_loc_8010B460;
                        // The split case. The slot 16 bytes further on (record + 132 + 4 * column)
                        // gets the slot value shifted right by 4, and the current slot becomes 15.
                        // Because the value is 2..63 here, the shifted part is 0..3; a stored 0x35
                        // leaves 3 in the far slot. The handler at L_loc_8010B740 treats 15 as the
                        // sign to read that far byte.
                        L_loc_8010B448:
                        c.V0 = p.ReadU32(c.A0 + 116);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
                        lhs = c.A3;
                        rhs = c.A2;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 6, c.V1, lhs, rhs);
                        old = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old);
                        p.WriteU32(c.V1 + 116, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 116, c.V0);
                        c.V0 = 0xFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU32(c.A0 + 116, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
                    }
                    // Moves to the next slot and column. The loop leaves after column 3, so
                    // exactly four slots are written per setup.
                    L_loc_8010B460:
                    old = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, old);
                    old = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, old);
                    old = c.A1;
                    c.V0 = (uint)(((int)c.A1 < 4) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)4), c.V0, old);
                    if (c.V0 == 0u) {
                        break;
                    }
                    old = c.A2;
                    c.A2 = c.A2 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, old);
                }
                old = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, old);
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // Both arms reach this store, so the guard byte becomes 1 whether func_80029658
            // returned an index or -1.
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.V1 - 5624, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 5624, c.V0);
        }
        // A byte of 0xFE at object +8 sends the call straight to the epilogue. This skips the
        // position copy, the dispatch, the counter at +124 and the four-entry update.
        c.V1 = p.ReadU8(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0xFEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            goto L_epilogue;
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8010B4A8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80027134 receives the object. A result of -1 also ends the call at the epilogue,
        // with nothing else changed.
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1) {
            goto L_epilogue;
        }
        c.V0 = p.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        c.V1 = p.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
        // c.S2 holds the record address stored at object +132. The reset block, the handlers and
        // the position copy all use it until it is reused for the entry array near the end.
        c.S2 = p.ReadU32(c.S1 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S1 + 132, c.S2);
        // The record's +88 and +92 receive the object's +88 and +92 less its +156 and +160. This
        // happens before +96 and +100 are added below, so the record gets the values from before
        // this call's step.
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        p.WriteU32(c.S2 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 88, c.V0);
        c.V0 = p.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
        c.V1 = p.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        p.WriteU32(c.S2 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 92, c.V0);
        // A nonzero byte at object +11 triggers a one-shot reset. It clears that byte and the
        // bytes at object +3 and record +3, then sets the fields listed below and state 7. Because
        // this runs before the countdown and the dispatch, the countdown takes +86 from 0x20 to
        // 0x1F, and the table entry for state 7 runs in the same call.
        c.V0 = p.ReadU8(c.S1 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) {
            c.V0 = 0x1Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x1Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 11, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11, 0u);
            p.WriteU8(c.S1 + 3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0u);
            p.WriteU8(c.S2 + 3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, 0u);
            // Byte +7 takes the 0x1F loaded in both arms just above.
            p.WriteU8(c.S1 + 7, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7, c.V0);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // +168 becomes 16 and +176 becomes 0, so the next countdown starts on +86 immediately.
            p.WriteU32(c.S1 + 168, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
            c.V0 = p.ReadU32(c.S1 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            c.V1 = 0x7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            p.WriteU32(c.S1 + 176, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 176, 0u);
            p.WriteU8(c.S1 + 5, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V1);
            old = c.V0;
            // Only bit 0x40 is added to +128; its other bits are kept.
            c.V0 = c.V0 | 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x40)), c.V0, old);
            p.WriteU32(c.S1 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        }
        // Each call adds +96 to +88 and +100 to +92. The handlers change +96 and +100, and that
        // change takes effect through this step on the next call.
        c.V0 = p.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
        c.V1 = p.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
        c.A1 = p.ReadU32(c.S1 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100, c.A1);
        c.A0 = p.ReadU32(c.S1 + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 96, c.A0);
        lhs = c.V1;
        rhs = c.A1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
        p.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
        c.V1 = p.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        p.WriteU32(c.S1 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
        // The shared countdown is skipped in state 8. While the signed word at +176 is positive,
        // it drops by 1. Once it is 0 or below, the halfword at +86 drops by 1 per call until it
        // reaches 0, then stays there. With +176 = 2 and +86 = 3, three calls give (1, 3), (0, 3)
        // and (0, 2).
        c.V0 = 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = p.ReadU32(c.S1 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if ((int)c.V0 <= 0) {
                old = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
                c.V0 = p.ReadU16(c.S1 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                // A halfword already at 0 is not written, so +86 stops at 0 rather than wrapping.
                if (c.V0 == 0u) {
                    old = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
                } else {
                    old = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
                    p.WriteU16(c.S1 + 86, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                }
            } else {
                old = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
                p.WriteU32(c.S1 + 176, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            }
        }
        // The state byte is read again because the reset block may have changed it. The unsigned
        // comparison with 10 sends every value from 10 to 255 straight to L_stateEnd without
        // calling any handler.
        c.V1 = p.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        old = c.V1;
        c.V0 = (uint)((c.V1 < 10) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(10)), c.V0, old);
        if (c.V0 == 0u) {
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_stateEnd;
        }
        // Handler word = word at 0x80100000 + 2416 + state * 4; state 3 reads the word at +2428.
        // Every handler ends at L_stateEnd, some of them through L_callRelease.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.V0 = c.V0 + 2416;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2416), c.V0, old);
        old = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        c.V0 = p.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        switch (c.V0) {
            case 0x8010B5B0u: goto L_loc_8010B5B0;
            case 0x8010B61Cu: goto L_loc_8010B61C;
            case 0x8010B658u: goto L_loc_8010B658;
            case 0x8010B684u: goto L_loc_8010B684;
            case 0x8010B740u: goto L_loc_8010B740;
            case 0x8010B898u: goto L_loc_8010B898;
            case 0x8010B92Cu: goto L_loc_8010B92C;
            case 0x8010B95Cu: goto L_loc_8010B95C;
            case 0x8010BA58u: goto L_loc_8010BA58;
            case 0x8010BA64u: goto L_loc_8010BA64;
            case 0x8010BA78u: goto L_loc_8010BA78;
            case 0x8010BA80u: goto L_loc_8010BA80;
            case 0x8010BA98u: goto L_loc_8010BA98;
            case 0x8010BAE8u: goto L_loc_8010BAE8;
            case 0x8010BB4Cu: goto L_loc_8010BB4C;
        }
        // As in setup, a word that matches no label goes to Dispatcher.Call, and the method
        // returns at once.
        Dispatcher.Call(c, m, (uint)c.V0);
        return;
        // This handler compares positions along +88. The object's +88 and the word at 0x80060000 -
        // 22520 are each divided by 256, truncating toward zero: a negative value gets 255 added
        // before the arithmetic shift. So -300 becomes -45 >> 8 = -1 rather than -2.
        L_loc_8010B5B0:
        c.V1 = p.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
        if ((int)c.V1 >= 0) {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V1;
            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, old);
        }
        var address2 = c.V0 - 22520;
        c.V0 = p.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        if ((int)c.V0 >= 0) {
            old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, old);
        } else {
            old = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, old);
            old = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, old);
        }
        old = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, old);
        lhs = c.V1;
        rhs = c.V0;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, lhs, rhs);
        // The difference is made non-negative, since ~x + 1 equals -x. The test is therefore
        // |difference| < 116; 0x5000 against 0x1000 gives 80 - 16 = 64, which passes.
        if ((int)c.A1 >= 0) {
            old = c.A1;
            c.V0 = (uint)(((int)c.A1 < 116) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, old);
        } else {
            old = c.A1;
            c.V0 = (uint)(((int)c.A1 < 116) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, old);
            lhs = 0u;
            rhs = c.A1;
            c.V0 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 5, c.V0, lhs, rhs);
            old = c.V0;
            c.A1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)1), c.A1, old);
            old = c.A1;
            c.V0 = (uint)(((int)c.A1 < 116) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, old);
        }
        // A distance of 116 or more leaves every field as it was for this call.
        if (c.V0 == 0u) {
            c.V0 = 0xFFFFFF00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        // In range: +96 becomes -256 (0xFFFFFF00), the state becomes 1, +86 becomes 0x30 and +176
        // becomes 16. The countdown therefore uses up +176 before it starts on +86.
        c.V0 = 0xFFFFFF00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        c.V0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        goto L_stateEnd;
        // This handler waits for +176 to reach 0. While +86 is still counting, +96 is held at 0.
        // When both are 0, +96 becomes -384 (0xFFFFFE80), the state becomes 2 and +86 is reloaded
        // with 16.
        L_loc_8010B61C:
        c.V0 = p.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        if (c.V0 != 0u) {
            goto L_stateEnd;
        }
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0u) {
            p.WriteU32(c.S1 + 96, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
            goto L_stateEnd;
        }
        p.WriteU32(c.S1 + 96, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        c.V0 = 0xFFFFFE80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        c.V0 = 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        goto L_stateEnd;
        // This handler waits for +86 to reach 0. It then sets state 3, +86 = 0x20, +176 = 12 and
        // +96 = 0.
        L_loc_8010B658:
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 0x3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        c.V0 = 0x3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 0xCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        p.WriteU32(c.S1 + 96, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        goto L_stateEnd;
        // Once +176 is 0, this handler runs every call. It sets bit 0 of byte +3 and bit 0x80 of
        // +128, then raises four values with caps: +116 by 2 up to 64, +120 by 4 up to 128, +156
        // by 256 up to 0x2000, and +160 by 768 up to 0x4F00. These are the scales and offsets used
        // by the four-entry update at the end.
        L_loc_8010B684:
        c.V0 = p.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        if (c.V0 != 0u) {
            goto L_stateEnd;
        }
        c.V0 = p.ReadU8(c.S1 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = p.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
        old = c.V0;
        c.V0 = c.V0 | 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x1)), c.V0, old);
        p.WriteU8(c.S1 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
        c.V0 = p.ReadU32(c.S1 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
        old = c.V1;
        // Each cap is checked after the add. If +116 was 63, it becomes 65, fails the < 65 test,
        // and is set to 64.
        c.V1 = c.V1 + 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2), c.V1, old);
        p.WriteU32(c.S1 + 116, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 116, c.V1);
        old = c.V1;
        c.V1 = (uint)(((int)c.V1 < 65) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, unchecked((short)65), c.V1, old);
        old = c.V0;
        c.V0 = c.V0 | 0x80u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x80)), c.V0, old);
        if (c.V1 != 0u) {
            p.WriteU32(c.S1 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        } else {
            p.WriteU32(c.S1 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            c.V0 = 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        }
        // +120 follows the same rule with 129: 126 + 4 = 130 is stored as 128.
        c.V0 = p.ReadU32(c.S1 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
        old = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, old);
        p.WriteU32(c.S1 + 120, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
        old = c.V0;
        c.V0 = (uint)(((int)c.V0 < 129) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)129), c.V0, old);
        if (c.V0 != 0u) {
            c.V0 = 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
        }
        c.V0 = p.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
        old = c.V0;
        c.V0 = c.V0 + 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)256), c.V0, old);
        p.WriteU32(c.S1 + 156, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
        old = c.V0;
        c.V0 = (uint)(((int)c.V0 < 8193) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)8193), c.V0, old);
        if (c.V0 != 0u) {
            c.V0 = 0x2000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x2000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
        }
        c.V0 = p.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        old = c.V0;
        c.V0 = c.V0 + 768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)768), c.V0, old);
        p.WriteU32(c.S1 + 160, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
        old = c.V0;
        c.V0 = (uint)(((int)c.V0 < 20225) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)20225), c.V0, old);
        if (c.V0 != 0u) {
            c.V0 = 0x4F00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 0x4F00u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
        }
        // The state becomes 4 only when +86 has also counted down to 0. Until then, the raising
        // above repeats on each call.
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        c.V0 = 0x4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        goto L_stateEnd;
        // This handler checks the byte at record +11. If it is zero, only the test at L_checkAngle
        // runs. If it is nonzero, the byte is cleared, and the four 8-byte entries at 0x80120000 -
        // 5272 are scanned for the largest signed word at entry +4; those entries are written by
        // the loop at the end of this method.
        L_loc_8010B740:
        c.V0 = p.ReadU8(c.S2 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            goto L_checkAngle;
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        p.WriteU8(c.S2 + 11, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 11, 0u);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.A2 = c.V0 - 5272;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(-5272)), c.A2, old);
        old = c.A1;
        c.V1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, old);
        // c.A1 holds the best index so far and c.S0 + 1 the candidate. Only a strictly greater
        // second word moves c.A1, so ties keep the earlier entry. With second words 10, 40, 40 and
        // 5, the result is 1.
        while (true) {
            Interrupts.Poll(c, m);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
            old = c.S0;
            c.A0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)1), c.A0, old);
            old = c.A0;
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, old);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
            var address3 = c.V1 + 4;
            c.V1 = p.ReadU32(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address3, c.V1);
            var address4 = c.V0 + 4;
            c.V0 = p.ReadU32(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
            if (c.V1 == 0u) {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            } else {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            }
            old = c.S0;
            c.V0 = (uint)(((int)c.S0 < 3) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)3), c.V0, old);
            // The loop leaves when c.S0 reaches 3, after comparing the candidates 1, 2 and 3.
            if (c.V0 == 0u) {
                break;
            }
            old = c.A1;
            c.V1 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, old);
        }
        old = c.A1;
        c.V1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, old);
        // Winning index 0, 1, 2 or 3 sets bit 1, 2, 4 or 8 of +128 without clearing earlier bits.
        // c.S0 takes that index for the call below.
        if (c.A1 == 0u) {
            c.V0 = p.ReadU32(c.S1 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            old = c.V0;
            c.V0 = c.V0 | 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x1)), c.V0, old);
        } else {
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A1 == c.V0) {
                c.V0 = p.ReadU32(c.S1 + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                old = c.V0;
                c.V0 = c.V0 | 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x2)), c.V0, old);
            } else {
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A1 == c.V0) {
                    c.V0 = p.ReadU32(c.S1 + 128);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 | 0x4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x4)), c.V0, old);
                } else {
                    c.V0 = 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 != c.V0) {
                        c.S0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                        goto L_flagsDone;
                    }
                    c.S0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                    c.V0 = p.ReadU32(c.S1 + 128);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 | 0x8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x8)), c.V0, old);
                }
            }
        }
        p.WriteU32(c.S1 + 128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        L_flagsDone:
        c.V0 = 0xEu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        old = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, old);
        lhs = c.S2;
        rhs = c.V0;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 18, 2, c.A3, lhs, rhs);
        p.WriteU8(c.SP + 26, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, 0u);
        c.V1 = p.ReadU32(c.A3 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 116, c.V1);
        c.V0 = 0xFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A slot equal to 15 is the marker left by the split case in setup or refresh. In that
        // case, the first byte of the slot 16 bytes further on, holding the shifted value, goes
        // into byte +26 of the block.
        if (c.V1 != c.V0) {
            old = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, old);
        } else {
            old = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, old);
            old = c.S0;
            // (index + 4) * 4 equals index * 4 + 16, which reaches the far slot written by the
            // split case.
            c.V0 = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)4), c.V0, old);
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
            lhs = c.S2;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
            c.V0 = p.ReadU8(c.V0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            p.WriteU8(c.SP + 26, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
        }
        // Arguments for func_8002959C: c.A0 is the block, c.A1 is the record's +88, c.A2 is the
        // record's +92 plus 2048, and c.A3 is the slot value itself.
        c.A1 = p.ReadU32(c.S2 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 88, c.A1);
        c.A2 = p.ReadU32(c.S2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 92, c.A2);
        var address5 = c.A3 + 116;
        c.A3 = p.ReadU32(address5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, address5, c.A3);
        old = c.A2;
        c.A2 = c.A2 + 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)2048), c.A2, old);
        c.RA = 0x8010B850u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002959C(c, m);
        // After the call, the state becomes 5, +86 = 0x20, +176 = 0 and object byte +3 is cleared.
        // The shared tail then clears record +3.
        c.V0 = 0x5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        p.WriteU32(c.S1 + 176, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 176, 0u);
        p.WriteU8(c.S1 + 3, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0u);
        // Both the path through func_8002959C and a failing L_checkAngle test end here with record
        // byte +3 cleared.
        L_clearChildFlag:
        Interrupts.Poll(c, m);
        p.WriteU8(c.S2 + 3, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, 0u);
        goto L_stateEnd;
        // Takes the top byte of the halfword at +84, adds 20 and keeps the low 6 bits. Results
        // 0..40 set record +3 to 1, and 41..63 clear it. For 0x2C00: 44 + 20 = 64, and 64 & 63 =
        // 0, so it is set. For 0x1800: 24 + 20 = 44, so it is cleared. The four-entry update at
        // the end advances +84 by 784 each call.
        L_checkAngle:
        c.V0 = p.ReadU16(c.S1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
        old = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, old);
        old = c.V0;
        c.V0 = c.V0 + 20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)20), c.V0, old);
        old = c.V0;
        c.V0 = c.V0 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x3F)), c.V0, old);
        old = c.V0;
        c.V0 = (uint)((c.V0 < 41) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(41)), c.V0, old);
        if (c.V0 == 0u) {
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_clearChildFlag;
        }
        c.V0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S2 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, c.V0);
        goto L_stateEnd;
        // This handler lowers the four values raised earlier by the same steps (2, 4, 256 and
        // 768). Each is clamped to 0 when the signed result goes negative, so a +116 of 1 ends at
        // 0, not -1. The value is first written and then overwritten with 0.
        L_loc_8010B898:
        c.V0 = p.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-2)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        } else {
            p.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            p.WriteU32(c.S1 + 116, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
        } else {
            p.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            p.WriteU32(c.S1 + 120, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-256)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
        } else {
            p.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            p.WriteU32(c.S1 + 156, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-768)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
        } else {
            p.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            p.WriteU32(c.S1 + 160, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 160, 0u);
        }
        // When +86 reaches 0, the state becomes 6, +86 = 0x28 and +176 = 16. +128 keeps only bits
        // 0..6, which clears bit 0x80 and stops the four-entry update at the end.
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 0x6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        c.V0 = 0x6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = p.ReadU32(c.S1 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
        c.V1 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        p.WriteU32(c.S1 + 176, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 176, c.V1);
        old = c.V0;
        c.V0 = c.V0 & 0x7Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x7F)), c.V0, old);
        p.WriteU32(c.S1 + 128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        goto L_stateEnd;
        // After +176 runs out, +96 is set to 0x100 on each call. Once +86 is also 0, the object
        // and then the record (c.S2) are passed to func_80029720. This handler writes no state
        // value itself.
        L_loc_8010B92C:
        c.V0 = p.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        c.V0 = 0x100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
        if (c.V1 != 0u) {
            p.WriteU32(c.S1 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            goto L_stateEnd;
        }
        p.WriteU32(c.S1 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8010B954u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029720(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        goto L_callRelease;
        // Clears record +11, then lowers the same four values with the same clamping as the
        // handler at L_loc_8010B898. When +86 reaches 0, it keeps only bits 0..6 of +128 and
        // advances the row counter at +164.
        L_loc_8010B95C:
        p.WriteU8(c.S2 + 11, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 11, 0u);
        c.V0 = p.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-2)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        } else {
            p.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            p.WriteU32(c.S1 + 116, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
        } else {
            p.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            p.WriteU32(c.S1 + 120, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-256)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
        } else {
            p.WriteU32(c.S1 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            p.WriteU32(c.S1 + 156, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0u);
        }
        c.V0 = p.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-768)), c.V0, old);
        if ((int)c.V0 >= 0) {
            p.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
        } else {
            p.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            p.WriteU32(c.S1 + 160, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 160, 0u);
        }
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0u) {
            goto L_stateEnd;
        }
        c.V0 = p.ReadU32(c.S1 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
        c.V1 = p.ReadU32(c.S1 + 164);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 164, c.V1);
        old = c.V0;
        c.V0 = c.V0 & 0x7Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x7F)), c.V0, old);
        old = c.V1;
        // The row counter is incremented and masked with 7 before being stored, so it cycles
        // through 0..7.
        c.V1 = c.V1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, old);
        p.WriteU32(c.S1 + 128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        old = c.V1;
        c.V0 = c.V1 & 0x7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x7)), c.V0, old);
        // 7 + 1 = 8, and 8 & 7 = 0: the counter is stored as 0 and control goes to L_refreshDone.
        // Any nonzero row instead reloads the record's four slots from that row of the byte table.
        if (c.V0 == 0u) {
            p.WriteU32(c.S1 + 164, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 164, c.V0);
            goto L_refreshDone;
        }
        p.WriteU32(c.S1 + 164, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 164, c.V0);
        // Same roles as the first-call loop under other names: c.T3 is the byte table, c.T2 a
        // second word table at 0x80100000 + 2456, c.T0 the compare base, c.A3 = 9, c.A0 walks the
        // record from c.S2, and c.A2 starts at 16.
        c.T1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.T3 = c.V0 - 5620;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(-5620)), c.T3, old);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.T2 = c.V0 + 2456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)2456), c.T2, old);
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.T0 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(-22520)), c.T0, old);
        c.A3 = 0x9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A2 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Four passes, one per column. This loop uses a label because its case blocks are entered
        // from the switch and rejoin at L_loc_8010BA98.
        L_refreshLoop:
        Interrupts.Poll(c, m);
        old = c.T1;
        c.V0 = c.T1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 2, c.V0, old);
        lhs = c.A1;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, lhs, rhs);
        // The byte for this column is stored in the slot before the range test, as in setup.
        c.V0 = p.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        old = c.V0;
        c.V1 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-2)), c.V1, old);
        p.WriteU32(c.A0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
        old = c.V1;
        c.V0 = (uint)((c.V1 < 62) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(62)), c.V0, old);
        // Bytes outside 2..63 skip the case logic and go straight to the step at L_loc_8010BA98.
        if (c.V0 == 0u) {
            old = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
            goto L_loc_8010BA98;
        }
        old = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
        lhs = c.V0;
        rhs = c.T2;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
        var address6 = c.V0;
        c.V0 = p.ReadU32(address6);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address6, c.V0);
        // Only five handler words are accepted here. They behave like the first-call cases, except
        // that the split case adds c.A2 to c.S2 rather than to c.A3; both hold the record start.
        switch (c.V0) {
            case 0x8010BA58u: goto L_loc_8010BA58;
            case 0x8010BA64u: goto L_loc_8010BA64;
            case 0x8010BA78u: goto L_loc_8010BA78;
            case 0x8010BA80u: goto L_loc_8010BA80;
            case 0x8010BA98u: goto L_loc_8010BA98;
        }
        Dispatcher.Call(c, m, (uint)c.V0);
        return;
        L_loc_8010BA58:
        c.V1 = p.ReadU8(c.T0 + 46);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_compareSecond;
        L_loc_8010BA64:
        c.V1 = p.ReadU8(c.T0 + 37);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = p.ReadU32(c.A0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
        // A match stores 9. A mismatch leaves the table byte in the slot.
        L_compareSecond:
        if (c.V1 != c.V0) {
            goto L_loc_8010BA98;
        }
        L_loc_8010BA78:
        p.WriteU32(c.A0 + 116, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 116, c.A3);
        goto L_loc_8010BA98;
        L_loc_8010BA80:
        c.V0 = p.ReadU32(c.A0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
        lhs = c.S2;
        rhs = c.A2;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 6, c.V1, lhs, rhs);
        old = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old);
        p.WriteU32(c.V1 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 116, c.V0);
        c.V0 = 0xFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.A0 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
        // Moves to the next slot and column, looping while the column is below 4.
        L_loc_8010BA98:
        old = c.A0;
        c.A0 = c.A0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, old);
        old = c.A1;
        c.A1 = c.A1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, old);
        old = c.A1;
        c.V0 = (uint)(((int)c.A1 < 4) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)4), c.V0, old);
        if (c.V0 != 0u) {
            old = c.A2;
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, old);
            goto L_refreshLoop;
        }
        old = c.A2;
        c.A2 = c.A2 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, old);
        // After the reload, the state becomes 3, +86 = 0x20 and +176 = 8.
        c.V0 = 0x3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        goto L_stateEnd;
        // When the counter wraps to 0, the state becomes 8, which the shared countdown skips. +86
        // and +176 both become 0x30, and the record is passed to func_80029720.
        L_refreshDone:
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.V0 = 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        goto L_callRelease;
        // This handler counts +176 itself. While it is positive, it drops by 1; on reaching 0,
        // +100 becomes 0x100 and +168 becomes 0x30.
        L_loc_8010BAE8:
        c.V0 = p.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        if ((int)c.V0 <= 0) {
            old = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
        } else {
            old = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
            if (c.V0 != 0u) {
                p.WriteU32(c.S1 + 176, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
                goto L_stateEnd;
            }
            p.WriteU32(c.S1 + 176, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            c.V0 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
            c.V0 = 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 168, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
            goto L_stateEnd;
        }
        // With +176 at 0 or below, +86 is decremented instead. The test uses the same low 16 bits
        // that were stored, so it matches the stored halfword.
        c.V0 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        old = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, old);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        old = c.V0;
        c.V0 = c.V0 & 0xFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0xFFFF)), c.V0, old);
        if (c.V0 != 0u) {
            c.V0 = 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        // When +86 hits 0, the state becomes 9, +86 = 8, +100 = 0 and +176 = 0x28.
        c.V0 = 0x9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.V0 = 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.S1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.S1 + 100, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100, 0u);
        p.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        goto L_stateEnd;
        // After +176 runs out, +100 is set to 0x200 on each call. When +86 also reaches 0, the
        // object is passed to func_80029720.
        L_loc_8010BB4C:
        c.V0 = p.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        if (c.V0 != 0u) {
            c.V0 = 0x200u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_stateEnd;
        }
        c.V0 = 0x200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = p.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
        if (c.V1 != 0u) {
            p.WriteU32(c.S1 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
            goto L_stateEnd;
        }
        p.WriteU32(c.S1 + 100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // Shared call site. c.A0 already holds the object or the record, set by whichever path
        // jumped here.
        L_callRelease:
        c.RA = 0x8010BB78u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029720(c, m);
        // Every handler path that does not leave through Dispatcher.Call ends here, as does a
        // state of 10 or more. The counter at +124 is incremented, and bit 0 of +136 flips when
        // the new count is a multiple of 16. While bit 0x20 of the count is set, it flips on
        // multiples of 8 instead. Counts 16 and 40 flip it; 36 does not.
        L_stateEnd:
        c.V0 = p.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        c.A0 = 0xFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        old = c.V0;
        c.V1 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)1), c.V1, old);
        old = c.V1;
        c.V0 = c.V1 & 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x20)), c.V0, old);
        if (c.V0 == 0u) {
            p.WriteU32(c.S1 + 124, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
        } else {
            p.WriteU32(c.S1 + 124, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
            c.A0 = 0x7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        lhs = c.V1;
        rhs = c.A0;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 4, c.V0, lhs, rhs);
        // Only bit 0 of +136 changes; the other bits are written back unchanged.
        if (c.V0 == 0u) {
            c.V0 = p.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136, c.V0);
            old = c.V0;
            c.V0 = c.V0 ^ 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x1)), c.V0, old);
            p.WriteU32(c.S1 + 136, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 136, c.V0);
        }
        // Bit 0x80 of +128, set by the raising handler and cleared wherever +128 is masked to 7
        // bits, enables the four-entry update. Without it, c.S0 is zeroed and the method goes to
        // the epilogue.
        c.V0 = p.ReadU32(c.S1 + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
        old = c.V0;
        c.V0 = c.V0 & 0x80u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x80)), c.V0, old);
        if (c.V0 == 0u) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // c.S2 now walks the 8-byte entries at 0x80120000 - 5272. +84 is advanced by 784 and
            // stored truncated to 16 bits, while c.S3 takes the full sum >> 8. With 0xFF00 + 784 =
            // 0x10210, c.S3 is 0x102, and the & 0xFF in the loop reduces it to 2.
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = p.ReadU16(c.S1 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            old = c.V1;
            c.S2 = c.V1 - 5272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, unchecked((short)(-5272)), c.S2, old);
            old = c.V0;
            c.V0 = c.V0 + 784;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)784), c.V0, old);
            old = c.V0;
            c.S3 = c.V0 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(19, 2, 8, c.S3, old);
            p.WriteU16(c.S1 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            // Four passes. c.S3 grows by 64 each time, so the low bytes passed are 64 apart:
            // starting at 0x10, they are 0x10, 0x50, 0x90 and 0xD0.
            while (true) {
                Interrupts.Poll(c, m);
                old = c.S3;
                c.A0 = c.S3 & 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 19, unchecked((ushort)(0xFF)), c.A0, old);
                old = c.SP;
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, old);
                old = c.SP;
                c.A2 = c.SP + 34;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)34), c.A2, old);
                c.RA = 0x8010BBECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_8001468C receives the byte in c.A0 and the addresses c.SP+32 and c.SP+34.
                // The two halfwords there are read back afterwards as signed values.
                CastlevaniaChronicles_main.func_8001468C(c, m);
                c.A1 = p.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 116, c.A1);
                c.V0 = (uint)(short)p.ReadU16(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32, c.V0);
                lhs = c.A1;
                rhs = c.V0;
                // Each halfword is multiplied as a signed 32-bit value by the object's +116 or
                // +120, and only the low 32 bits (c.LO) are kept. The shift right by 8 below is
                // arithmetic. +116 = 64 and a halfword of 4096 give 262144 >> 8 = 1024.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
                c.A0 = p.ReadU32(c.S1 + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                c.V0 = (uint)(short)p.ReadU16(c.SP + 34);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                old = c.S3;
                c.S3 = c.S3 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)64), c.S3, old);
                old = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, old);
                c.V0 = p.ReadU32(c.S1 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                old = c.A1;
                // Entry word 0 = (product >> 8) + object +88 - object +156. Entry word 4 = (second
                // product >> 8) + object +92 - object +160. The scan in L_loc_8010B740 compares
                // these second words.
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, old);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                c.V0 = p.ReadU32(c.S1 + 156);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
                c.V1 = p.ReadU32(c.S1 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                old = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, old);
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
                c.V1 = p.ReadU32(c.S1 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
                old = c.S0;
                c.V0 = (uint)(((int)c.S0 < 4) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)4), c.V0, old);
                p.WriteU32(c.S2, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2, c.A1);
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                p.WriteU32(c.S2 + 4, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 4, c.A0);
                // The exit test comes after both stores, so entries 0..3 are all written before
                // the loop ends.
                if (c.V0 == 0u) {
                    break;
                }
                old = c.S2;
                c.S2 = c.S2 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, old);
            }
            old = c.S2;
            c.S2 = c.S2 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, old);
        }
        // Reloads the values saved at entry. The early exits for a 0xFE byte or a -1 from
        // func_80027134 arrive here directly, skipping the counter at +124 and the four-entry
        // update.
        L_epilogue:
        c.RA = p.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        c.S3 = p.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = p.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = p.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = p.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        {
            var pre = c.SP;
            // Gives back the 64 bytes reserved at entry, returning c.SP to its value on entry.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, pre);
        }
    }

}
