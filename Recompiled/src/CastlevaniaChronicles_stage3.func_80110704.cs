/*
 * Draws a group of sprites for the object passed in A1 into the ordering table passed in A0,
 * through the libgs sort calls GsSortFlipSprite and GsSortFastSprite. First func_80027134 is given
 * the object, and a result of -1 ends the call with nothing drawn. Otherwise func_80028638 gets
 * the addresses of two stack words, which are then read back as base x and base y. Bytes at object
 * offsets 0x2, 0x8 and 0x9 choose among four paths: a flip-sprite chain with extra parts gated by
 * the word at 0xB0, a pair of fast sprites, a func_800273D0 check that can clear object fields, or
 * one 16x16 fast sprite. Every sprite reuses one record at SP+0x10 and reads its u, v, w and h
 * from the stack area at SP+0x38 onward. When Pgxp.CpuTracking is on, each step is echoed to
 * PgxpCpu so its tracking follows the same register and memory changes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80110704(CpuContext c, IMemory m) {
        // e is the same object as m, viewed as PSMemory. Every load and store in this body goes
        // through e, while the callees receive m.
        PSMemory e = (PSMemory)m;
        // tmp and tmp2 hold operand values from before an update, so the PGXP call still gets the
        // inputs when the destination register is also a source.
        uint tmp;
        uint tmp2;
        // A 0x98-byte frame holds four regions. 0x10–0x33 is the sprite record, 0x38–0x77 is the
        // entry table area, 0x78 and 0x7C are the x and y words, and 0x80–0x94 save S0–S4 and RA.
        tmp = c.SP;
        c.SP = c.SP - 0x98;
        // Each PgxpCpu call repeats the operation just done, here register 29 receiving SP-0x98
        // from the old SP in tmp. Byte loads only call Invalidate on their target register, or
        // InvalidateMem on the stored byte.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x98, c.SP, tmp);
        // Callee-saved registers are stored before reuse. Their stores are interleaved with the
        // moves below, but each slot is reloaded from the same offset in the epilogue.
        e.WriteU32(c.SP + 0x90, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x90, c.S4);
        // S4 keeps the first argument because A0 is overwritten before every call. It is moved
        // into A1, the GsOT argument, for every sort call.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        e.WriteU32(c.SP + 0x84, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x84, c.S1);
        // S1 keeps the object pointer. All object field reads below are offsets from it.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        e.WriteU32(c.SP + 0x8C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x8C, c.S3);
        // S3 is the amount subtracted from y on the flip-sprite path. It stays 0 unless obj[9]
        // falls into one of the bands chosen below.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        e.WriteU32(c.SP + 0x94, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x94, c.RA);
        e.WriteU32(c.SP + 0x88, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x88, c.S2);
        e.WriteU32(c.SP + 0x80, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x80, c.S0);
        // RA receives the address after the call before each call, so a callee that saves or reads
        // RA sees the value the call instruction would have left. The epilogue reloads the
        // caller's RA from the frame.
        c.RA = 0x80110734;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80027134 receives the object pointer in A0. Only its V0 result is used, compared
        // with -1 just below.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // S0 = 0xFFFFFFFF (-1) is the sentinel for this test and, on the obj[2]==0 path, for the
        // func_800273D0 result. It is replaced by obj[9] only on the flip and fast-sprite path.
        c.S0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // A result of -1 goes straight to the epilogue, so nothing is drawn and no object field is
        // written.
        if (c.V0 == c.S0) {
            tmp = c.SP;
            c.A2 = c.SP + 0x78;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x78, c.A2, tmp);
        } else {
            tmp = c.SP;
            c.A2 = c.SP + 0x78;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x78, c.A2, tmp);
            // func_80028638 gets the words at obj+0x58 and obj+0x5C in A0/A1, and the addresses
            // SP+0x78 and SP+0x7C in A2/A3. Those two stack words are read afterwards as base x
            // and base y.
            c.A0 = e.ReadU32((c.S1 + 0x58));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58, c.A0);
            c.A1 = e.ReadU32((c.S1 + 0x5C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5C, c.A1);
            tmp = c.SP;
            c.A3 = c.SP + 0x7C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x7C, c.A3, tmp);
            c.RA = 0x80110750;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // A2 keeps y as loaded, before the -8 applied next. The obj[2]==0 path passes A2-16 to
            // func_800273D0, so for y=100 that callee gets 84 while the stored y becomes 92.
            c.A2 = e.ReadU32((c.SP + 0x7C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x7C, c.A2);
            tmp = c.A2;
            // Base y is lowered by 8 in place, so every later halfword read of SP+0x7C sees y-8.
            // The comments below call this the stored y.
            c.V0 = c.A2 + 0xFFFFFFF8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -0x8, c.V0, tmp);
            e.WriteU32(c.SP + 0x7C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x7C, c.V0);
            // obj[2] splits the work. Nonzero leads to the table-driven sprite paths, and zero
            // leads to the func_800273D0 check.
            c.V0 = e.ReadU8((c.S1 + 0x2));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // done becomes true only when obj[2] is nonzero and obj[8] is 0 or 1. It keeps the
            // final 16x16 sprite block from running after the table-driven sprites.
            bool done = false;
            if (c.V0 != 0) {
                c.V0 = e.ReadU8((c.S1 + 0x8));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The unsigned compare accepts obj[8] of 0 or 1 only. A larger value leaves done
                // false and falls through to the final block, which draws only for obj[8] of 2 or
                // 3.
                tmp = c.V0; c.V0 = (c.V0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp);
                if (c.V0 != 0) {
                    done = true;
                    tmp = c.SP;
                    // SP+0x38 is handed to func_80110DB8. Afterwards that area is read as 4-byte
                    // entries whose bytes are used as u, v, w and h, with entry n at SP+0x38+n*4.
                    c.A0 = c.SP + 0x38;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x38, c.A0, tmp);
                    c.RA = 0x8011078C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80110DB8(c, m);
                    c.V0 = e.ReadU32((c.SP + 0x78));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x78, c.V0);
                    // obj[9] picks the layout. The value 3 selects the two fast sprites in the
                    // else branch, and any other value goes through the flip-sprite chain.
                    c.S0 = e.ReadU8((c.S1 + 0x9));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    // Base x is lowered by 8 and stored back, on this path only. From here the
                    // word at SP+0x78 is the stored x. The final 16x16 block never sees this shift
                    // because done is true here.
                    tmp = c.V0; c.V0 = c.V0 + 0xFFFFFFF8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x8, c.V0, tmp);
                    e.WriteU32(c.SP + 0x78, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x78, c.V0);
                    c.V0 = (uint)((int)3);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S0 != c.V0) {
                        // Values 0–2 take the else branch with S3 = -16. Values 4–10 pass the next
                        // test (S0-4 unsigned below 7), are incremented and get S3 = 16. Values of
                        // 11 and above keep S0 as is, with S3 still 0.
                        tmp = c.S0; c.V0 = (c.S0 < 4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 4, c.V0, tmp);
                        if (c.V0 == 0) {
                            tmp = c.S0; c.V0 = c.S0 + 0xFFFFFFFC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -0x4, c.V0, tmp);
                            tmp = c.V0; c.V0 = (c.V0 < 7) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 7, c.V0, tmp);
                            if (c.V0 != 0) {
                                // Incrementing shifts the table index by one, which is how
                                // obj[9]=7 reaches index 8 and the extra parts below. For example,
                                // obj[9]=7 gives S0=8, and the first entry is read at SP+0x38+32 =
                                // SP+0x58.
                                tmp = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x1, c.S0, tmp);
                                c.S3 = (uint)((int)16);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                            }
                        } else {
                            tmp = c.S0; c.V0 = c.S0 + 0xFFFFFFFC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, -0x4, c.V0, tmp);
                            // 0xFFFFFFF0 is -16. The later y - S3 wraps in 32 bits and then
                            // truncates to 16 bits, giving stored y + 16; for example, 92 becomes
                            // 108.
                            c.S3 = 4294967280;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                        }
                        // obj[6] is used here only through the attribute word built below, shifted
                        // left by 23.
                        c.V1 = e.ReadU8((c.S1 + 0x6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // The record at SP+0x10 follows the libgs GsSPRITE layout: attribute +0, x
                        // +4, y +6, w +8, h +0xA, tpage +0xC, u +0xE, v +0xF, cx +0x10, cy +0x12,
                        // mx/my +0x18/+0x1A, scalex/scaley +0x1C/+0x1E, rotate +0x20. tpage, cx
                        // and cy get fixed values here.
                        c.V0 = (uint)((int)20);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                        c.V0 = (uint)((int)48);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                        c.V0 = (uint)((int)484);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                        // S0*4 is the byte offset of the chosen 4-byte entry inside the SP+0x38
                        // table.
                        tmp = c.S0; c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, tmp);
                        c.A1 = e.ReadU16((c.SP + 0x78));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 0x78, c.A1);
                        // Attribute = (obj[6] << 23) | 64. For example, obj[6]=1 gives 0x00800040
                        // and obj[6]=0 gives 0x40.
                        tmp = c.V1; c.V1 = c.V1 << 23; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, tmp);
                        tmp = c.V1; c.V1 = c.V1 | (64); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, tmp);
                        e.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
                        // V1 now points at entry S0, at SP+0x38+S0*4. Its bytes 0, 1, 2 and 3
                        // become u, v, w and h of the first flip sprite.
                        tmp = c.SP; c.V1 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 0x38, c.V1, tmp);
                        tmp = c.V1; tmp2 = c.V0; c.V1 = tmp + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp, tmp2);
                        c.V0 = e.ReadU8((c.V1 + 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                        c.A2 = e.ReadU8((c.V1 + 0x1));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        c.V0 = e.ReadU16((c.SP + 0x7C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x7C, c.V0);
                        tmp = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                        e.WriteU16(c.SP + 0x14, (ushort)c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 0x14, c.A1);
                        // A1 is moved to S4 only after the stored x it held has been written into
                        // the record at +4.
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        // y = stored y - S3. An S3 of 16 subtracts 16, -16 adds 16, and 0 leaves y
                        // unchanged. For example, stored y 92 with S3=16 gives 76.
                        tmp = c.V0; tmp2 = c.S3; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tmp, tmp2);
                        e.WriteU16(c.SP + 0x16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                        e.WriteU8(c.SP + 0x1F, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.A2);
                        c.V0 = e.ReadU8((c.V1 + 0x2));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // 13 is the third argument of every sort call in this method, the ordering
                        // priority in the libgs calls.
                        c.A2 = (uint)((int)13);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                        c.V1 = e.ReadU8((c.V1 + 0x3));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // mx, my and rotate are zeroed, and scalex/scaley are set to 4096, libgs's
                        // fixed-point one. Later GsSortFlipSprite calls rewrite only x, y, u, v, w
                        // and h, so these values, the attribute, tpage, cx and cy carry over to
                        // every part.
                        c.V0 = (uint)((int)4096);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 42, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                        e.WriteU16(c.SP + 40, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                        e.WriteU16(c.SP + 46, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
                        e.WriteU16(c.SP + 44, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
                        e.WriteU32(c.SP + 48, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0);
                        e.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1A, c.V1);
                        c.RA = 0x80110910;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The first flip sprite is drawn at stored x and stored y - S3. Later
                        // parts reuse this record unchanged apart from the fields they overwrite.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // Only S0 of 8 or more goes on to the extra parts. Below that, for example
                        // obj[9]=2 (S0=2) or obj[9]=5 (S0=6), the call ends after the single
                        // sprite.
                        tmp = c.S0; c.V0 = ((int)c.S0 < 8) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 8, c.V0, tmp);
                        if (c.V0 != 0) {
                            c.V0 = (uint)((int)8);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            // This chain sets S2 from S0: 8 gives 1, 9 gives 0, 10 gives -1 and 11
                            // gives 0. V0 only carries the constant for each following compare.
                            c.V0 = (uint)((int)8);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S0 != c.V0) {
                                c.V0 = (uint)((int)9);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = (uint)((int)9);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.S2 = (uint)((int)1);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                            }
                            if (c.S0 == c.V0) {
                                c.V0 = (uint)((int)11);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.S2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                c.V0 = (uint)((int)10);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = (uint)((int)11);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.S0 != c.V0) {
                                    c.V0 = (uint)((int)10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = (uint)((int)10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.S2 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                    c.V0 = (uint)((int)10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            if (c.S0 == c.V0) {
                                // S2 = 0xFFFFFFFF is -1. It acts as a signed x shift through
                                // 32-bit wraparound and the 16-bit store, so stored x - S2 becomes
                                // x + 1.
                                c.S2 = 4294967295;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                            }
                            // Mask 8 (bit 3) of the word at obj+0xB0 adds a part built from the
                            // bytes at SP+0x70..0x73, used as u, v, w and h.
                            c.V0 = e.ReadU32((c.S1 + 0xB0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xB0, c.V0);
                            tmp = c.V0; c.V0 = c.V0 & (8u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, tmp);
                            if (c.V0 != 0) {
                                c.V0 = e.ReadU8((c.SP + 0x70));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = e.ReadU8((c.SP + 0x71));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                                e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                                // obj[6] picks the x rule. Nonzero puts this part at stored x + S2
                                // + 16, and zero at stored x - S2. Both use y = stored y - S3 + 8.
                                // For example, x 40 with S2=1 gives 57 or 39.
                                c.V0 = e.ReadU8((c.S1 + 0x6));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 != 0) {
                                    tmp = c.S2; c.A0 = c.S2 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 0x10, c.A0, tmp);
                                    c.V0 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                    c.V1 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x7C, c.V1);
                                    tmp = c.V0; tmp2 = c.A0; c.V0 = tmp + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp, tmp2);
                                    tmp = c.V1; tmp2 = c.S3; c.V1 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                    c.V0 = e.ReadU8((c.SP + 0x72));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.A0 = e.ReadU8((c.SP + 0x73));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V1; c.V1 = c.V1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x8, c.V1, tmp);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                } else {
                                    tmp = c.S2; c.A0 = c.S2 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 0x10, c.A0, tmp);
                                    c.V0 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                    c.V1 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x7C, c.V1);
                                    c.A0 = e.ReadU8((c.SP + 0x73));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V0; tmp2 = c.S2; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, tmp, tmp2);
                                    tmp = c.V1; tmp2 = c.S3; c.V1 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                    c.V0 = e.ReadU8((c.SP + 0x72));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    tmp = c.V1; c.V1 = c.V1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x8, c.V1, tmp);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                                }
                                // The part is sorted into the same ordering table with priority
                                // 13. The attribute, tpage, cx/cy and scale set for the first
                                // sprite are still in the record.
                                tmp = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.A2 = (uint)((int)13);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.RA = 0x801109EC;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            }
                            // Mask 4 (bit 2) adds a part from SP+0x74..0x77 with the x rule
                            // mirrored. Nonzero obj[6] gives stored x - S2, zero gives stored x +
                            // S2 + 16, and y is stored y - S3 with no +8. For example, x 40 with
                            // S2=-1 gives 41 or 55.
                            c.V0 = e.ReadU32((c.S1 + 0xB0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xB0, c.V0);
                            tmp = c.V0; c.V0 = c.V0 & (4u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, tmp);
                            if (c.V0 != 0) {
                                c.V0 = e.ReadU8((c.SP + 0x74));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = e.ReadU8((c.SP + 0x75));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                                e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                                c.V0 = e.ReadU8((c.S1 + 0x6));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 != 0) {
                                    tmp = c.S2; c.V1 = c.S2 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, 0x10, c.V1, tmp);
                                    c.V0 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                    c.V1 = e.ReadU8((c.SP + 0x76));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A0 = e.ReadU8((c.SP + 0x77));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V0; tmp2 = c.S2; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                    c.V0 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x7C, c.V0);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                    tmp = c.V0; tmp2 = c.S3; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                                } else {
                                    tmp = c.S2; c.V1 = c.S2 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, 0x10, c.V1, tmp);
                                    c.V0 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                    c.A0 = e.ReadU8((c.SP + 0x77));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V0; tmp2 = c.V1; c.V0 = tmp + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                    c.V0 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x7C, c.V0);
                                    c.V1 = e.ReadU8((c.SP + 0x76));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                    tmp = c.V0; tmp2 = c.S3; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                                }
                                tmp = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.A2 = (uint)((int)13);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.RA = 0x80110A84;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            }
                            // Mask 2 (bit 1) adds a part from SP+0x68..0x6B at stored x + 8 and
                            // stored y - S3 - 8, whatever obj[6] holds. For example, x 40 and y 92
                            // with S3=16 give (48, 68).
                            c.V0 = e.ReadU32((c.S1 + 0xB0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xB0, c.V0);
                            tmp = c.V0; c.V0 = c.V0 & (2u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, tmp);
                            if (c.V0 == 0) {
                                tmp = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                            } else {
                                tmp = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                                // u and v come from SP+0x68/0x69, w is read later from SP+0x6A,
                                // and h comes from SP+0x6B.
                                c.V0 = e.ReadU8((c.SP + 0x68));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = e.ReadU8((c.SP + 0x69));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A3 = e.ReadU8((c.SP + 0x6B));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                                c.V0 = e.ReadU16((c.SP + 0x78));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                                c.V1 = e.ReadU16((c.SP + 0x7C));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x7C, c.V1);
                                c.A2 = (uint)((int)13);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                e.WriteU16(c.SP + 0x1A, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x1A, c.A3);
                                tmp = c.V0; c.V0 = c.V0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x8, c.V0, tmp);
                                tmp = c.V1; tmp2 = c.S3; c.V1 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, tmp, tmp2);
                                e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                c.V0 = e.ReadU8((c.SP + 0x6A));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                tmp = c.V1; c.V1 = c.V1 + 0xFFFFFFF8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0x8, c.V1, tmp);
                                e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                                e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                                c.RA = 0x80110AE0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            }
                            // The last part is drawn only when the whole word at obj+0xB0 is zero,
                            // so it never joins the three flag parts above. Its u and v come from
                            // SP+0x6C/0x6D.
                            c.V0 = e.ReadU32((c.S1 + 0xB0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0xB0, c.V0);
                            if (c.V0 == 0) {
                                c.V0 = e.ReadU8((c.SP + 0x6C));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = e.ReadU8((c.SP + 0x6D));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                                // S2 is recomputed for this part: S0 of 8 or 10 gives 1, and 9 or
                                // 11 gives 0. V0 always ends as 9 before the next compare, so the
                                // tests that follow depend on S0 alone.
                                c.V0 = (uint)((int)8);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.S0 == c.V0) {
                                    e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                                    c.S2 = (uint)((int)1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                    c.V0 = (uint)((int)9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                                    c.V0 = (uint)((int)10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.S0 != c.V0) {
                                        c.V0 = (uint)((int)9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = (uint)((int)9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.S2 = (uint)((int)1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                        c.V0 = (uint)((int)9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                if (c.S0 == c.V0) {
                                    c.V0 = (uint)((int)11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.S2 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                } else {
                                    c.V0 = (uint)((int)11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.S0 == c.V0) {
                                        c.S2 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                    }
                                }
                                // A zero obj[6] puts the part at stored x + 16, and a nonzero one
                                // at stored x. In both cases y is stored y - S3 + S2, and w and h
                                // come from SP+0x6E/0x6F. For example, y 92 with S3=16 and S2=1
                                // gives 77.
                                c.V0 = e.ReadU8((c.S1 + 0x6));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0) {
                                    c.V0 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                                    c.V1 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x7C, c.V1);
                                    c.A0 = e.ReadU8((c.SP + 0x6F));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x10, c.V0, tmp);
                                    tmp = c.V1; tmp2 = c.S3; c.V1 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                                    c.V0 = e.ReadU8((c.SP + 0x6E));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    tmp = c.V1; tmp2 = c.S2; c.V1 = tmp + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                                } else {
                                    c.V1 = e.ReadU16((c.SP + 0x78));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x78, c.V1);
                                    c.V0 = e.ReadU16((c.SP + 0x7C));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x7C, c.V0);
                                    c.A0 = e.ReadU8((c.SP + 0x6F));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    tmp = c.V0; tmp2 = c.S3; c.V0 = tmp - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x14, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
                                    c.V1 = e.ReadU8((c.SP + 0x6E));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    tmp = c.V0; tmp2 = c.S2; c.V0 = tmp + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, tmp, tmp2);
                                    e.WriteU16(c.SP + 0x16, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                                    e.WriteU16(c.SP + 0x1A, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1A, c.A0);
                                    e.WriteU16(c.SP + 0x18, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                                }
                                tmp = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.A2 = (uint)((int)13);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.RA = 0x80110BA8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // This is the last sort on the flip path. Control then reaches the
                                // epilogue, because done is true and skips the final block.
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            }
                        }
                    } else {
                        tmp = c.S0; c.V0 = (c.S0 < 4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 4, c.V0, tmp);
                        tmp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                        // For obj[9] = 3 the record gets the same attribute, tpage, cx and cy as
                        // on the flip path, and two GsSortFastSprite calls then draw from it.
                        c.V1 = e.ReadU8((c.S1 + 0x6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = (uint)((int)20);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                        c.V0 = (uint)((int)48);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                        c.V0 = 484;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                        // The first part uses the bytes at SP+0x44..0x47, entry 3 of the table, as
                        // u, v, w and h.
                        c.V0 = e.ReadU8((c.SP + 0x44));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A3 = e.ReadU8((c.SP + 0x45));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        c.T0 = e.ReadU8((c.SP + 0x47));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        tmp = c.V1; c.V1 = c.V1 << 23; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, tmp);
                        e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                        c.V0 = e.ReadU16((c.SP + 0x78));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                        tmp = c.V1; c.V1 = c.V1 | (64); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, tmp);
                        e.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
                        c.V1 = e.ReadU16((c.SP + 0x7C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x7C, c.V1);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        e.WriteU8(c.SP + 0x1F, (byte)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.A3);
                        c.A3 = e.ReadU8((c.SP + 0x46));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        c.A2 = (uint)((int)13);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        e.WriteU16(c.SP + 0x1A, (ushort)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 0x1A, c.T0);
                        // The first part sits at stored x + 8 and stored y.
                        tmp = c.V0; c.V0 = c.V0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, tmp);
                        e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                        e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
                        e.WriteU16(c.SP + 0x18, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x18, c.A3);
                        c.RA = 0x80110814;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // The second part uses entry 4 at SP+0x48..0x4B and sits at stored x and
                        // stored y + 16. For example, x 40 and y 92 place the two parts at (48,
                        // 92) and (40, 108).
                        c.V0 = e.ReadU8((c.SP + 0x48));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = e.ReadU8((c.SP + 0x49));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A3 = e.ReadU16((c.SP + 0x78));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 0x78, c.A3);
                        tmp = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                        e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                        c.V0 = e.ReadU16((c.SP + 0x7C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x7C, c.V0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        e.WriteU8(c.SP + 0x1F, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
                        c.V1 = e.ReadU8((c.SP + 0x4A));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A2 = (uint)((int)13);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        e.WriteU16(c.SP + 0x14, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x14, c.A3);
                        c.A3 = e.ReadU8((c.SP + 0x4B));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        tmp = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x10, c.V0, tmp);
                        e.WriteU16(c.SP + 0x16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                        e.WriteU16(c.SP + 0x18, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                        e.WriteU16(c.SP + 0x1A, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x1A, c.A3);
                        c.RA = 0x80110C84;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
            } else {
                // With obj[2] zero, an obj[8] of 0 or 1 leads to func_800273D0. Larger values only
                // set A0 and continue to the final block.
                c.V0 = e.ReadU8((c.S1 + 0x8));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                tmp = c.V0; c.V0 = (c.V0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp);
                if (c.V0 == 0) {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                } else {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    // The arguments are A0 = first argument, A1 = the x word minus 8, A2 = y
                    // before the -8 adjust minus 16, and A3 = the halfword at obj+0x54 shifted
                    // right by 2. For example, x 48, y 100 and a halfword of 40 give 40, 84 and
                    // 10.
                    tmp = c.A2; c.A2 = c.A2 + 0xFFFFFFF0; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -0x10, c.A2, tmp);
                    c.A1 = e.ReadU32((c.SP + 0x78));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x78, c.A1);
                    c.A3 = e.ReadU16((c.S1 + 0x54));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 0x54, c.A3);
                    tmp = c.A1; c.A1 = c.A1 + 0xFFFFFFF8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -0x8, c.A1, tmp);
                    // The shift is logical on the zero-extended halfword, so values from 0x8000 up
                    // stay positive; 0xFFFF gives 0x3FFF.
                    tmp = c.A3; c.A3 = c.A3 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 2, c.A3, tmp);
                    c.RA = 0x80110BDC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800273D0(c, m);
                    // S0 is still -1 on this path. When func_800273D0 returns -1, the byte at
                    // obj+0x1, the halfword at obj+0x54 and the byte at obj+0x4 are all cleared.
                    if (c.V0 == c.S0) {
                        e.WriteU8(c.S1 + 0x1, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x1, 0);
                        e.WriteU16(c.S1 + 0x54, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 0x54, 0);
                        e.WriteU8(c.S1 + 0x4, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x4, 0);
                    }
                }
            }
            // This block is reached when done is false: obj[2] nonzero with obj[8] of 2 or more,
            // or obj[2] zero with any obj[8].
            if (!done) {
                c.V0 = e.ReadU8((c.S1 + 0x8));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // obj[8]-2 unsigned below 2 admits only obj[8] of 2 or 3. The values 0 and 1 wrap
                // to 0xFFFFFFFE and 0xFFFFFFFF and fail the test.
                tmp = c.V0; c.V0 = c.V0 + 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x2, c.V0, tmp);
                tmp = c.V0; c.V0 = (c.V0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp);
                if (c.V0 != 0) {
                    // The word at obj+0x7C must be 0 or 1 for the 16x16 sprite to be drawn. Any
                    // other value draws nothing.
                    c.A0 = e.ReadU32((c.S1 + 0x7C));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x7C, c.A0);
                    tmp = c.A0; c.V0 = (c.A0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 2, c.V0, tmp);
                    if (c.V0 == 0) {
                        c.V0 = (uint)((int)64);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = (uint)((int)64);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The attribute here is the plain constant 64, without the obj[6] bits
                        // used on the table-driven paths.
                        e.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        c.V0 = (uint)((int)20);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                        c.V0 = (uint)((int)48);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 0x20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                        c.V0 = 484;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // u is 224 when the word is 1 and 208 when it is 0. v is fixed at 128, and
                        // w and h at 16.
                        if (c.A0 != 0) {
                            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                            c.V0 = (uint)((int)224);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                            c.V0 = (uint)((int)208);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                        c.V0 = (uint)((int)128);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 0x1F, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                        tmp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = (uint)((int)13);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The position is the x word without the -8 shift, which only the done
                        // path applies, and the stored y already lowered by 8. For example, x 48
                        // and y 100 put the sprite at (48, 92).
                        c.V0 = e.ReadU16((c.SP + 0x78));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x78, c.V0);
                        c.A3 = e.ReadU16((c.SP + 0x7C));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 0x7C, c.A3);
                        c.V1 = (uint)((int)16);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        e.WriteU16(c.SP + 0x18, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x18, c.V1);
                        e.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1A, c.V1);
                        e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
                        e.WriteU16(c.SP + 0x16, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x16, c.A3);
                        c.RA = 0x80110C84;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
            }
        }
        // The epilogue reloads RA and S0–S4 from the slots the prologue wrote, then pops the
        // 0x98-byte frame. All paths pass through here, including the early exit for -1.
        c.RA = e.ReadU32((c.SP + 0x94));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x94, c.RA);
        c.S4 = e.ReadU32((c.SP + 0x90));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x90, c.S4);
        c.S3 = e.ReadU32((c.SP + 0x8C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x8C, c.S3);
        c.S2 = e.ReadU32((c.SP + 0x88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x88, c.S2);
        c.S1 = e.ReadU32((c.SP + 0x84));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x84, c.S1);
        c.S0 = e.ReadU32((c.SP + 0x80));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x80, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 0x98;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x98, c.SP, tmp);
    }
}
