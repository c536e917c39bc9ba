/*
 * Submits eight 16x16 sprites around a base point by filling one sprite record on the stack and
 * passing it to GsSortFastSprite eight times, with a new x and y each time. The routine keeps its
 * first argument in S2 and its second, an object pointer, in S0 so both survive the calls. It
 * first asks func_80027134 about the object, and a result of -1 skips all drawing. Otherwise
 * func_80028638 gets the object's words at +88 and +92 plus two stack slots, and the halfwords
 * later read from those slots serve as base x and base y. A halfword k at object+84 that is below
 * 128 then sets how far the sprites spread, through k>>3 horizontally and squared terms
 * vertically; when k is 128 or more, nothing is drawn.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// NoInlining keeps this long routine as a separate method, so the JIT does not inline it into
    /// the code that calls it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101AD8(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory; the callees still receive
        // the original m.
        var mem = (PSMemory)m;
// Opens an 80-byte frame. SP+16 onward holds the sprite record, SP+56 and SP+60 hold base x and
// base y, and SP+64 to SP+76 hold the saved S0, S1, S2 and RA. p_0 and every later p_ local
// capture a value before it is overwritten, so the tracking call can be given both the old and the
// new value.
uint p_0 = c.SP;
            c.SP = c.SP - 80;
            // Tracking calls run only when CpuTracking is set and use MIPS register numbers: 2 for
            // V0, 3 for V1, 4 to 7 for A0 to A3, 8 for T0, 16 to 18 for S0 to S2, 29 for SP and 31
            // for RA.
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)-80, c.SP, p_0); }
// S2, S0, S1 and RA are saved before being reused, because under the MIPS convention the caller
// expects S registers unchanged and this routine overwrites all of them. Each is reloaded from the
// same slot in the epilogue.
mem.WriteU32(c.SP + 72, c.S2);
            if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 72, c.S2); }
            // Argument registers are not preserved across calls, while S registers are preserved
            // by the callees. That is why A0 moves to S2, which feeds A1 of each sprite call, and
            // A1 moves to S0, the base for every object field read below.
            c.S2 = c.A0;
            if (CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            mem.WriteU32(c.SP + 64, c.S0);
            if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); }
            c.S0 = c.A1;
            if (CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            // func_80027134 receives the object pointer in A0, and only its V0 result is used
            // afterward.
            c.A0 = c.S0;
            if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            mem.WriteU32(c.SP + 76, c.RA);
            if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 76, c.RA); }
            mem.WriteU32(c.SP + 68, c.S1);
            if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 68, c.S1); }
            // RA is loaded with the guest address just after the call site, as a MIPS jal would
            // set it. The same step comes before every call in this routine, so each callee sees
            // the RA it expects.
            c.RA = 0x80101AFC;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A V0 of 0xFFFFFFFF (-1) from func_80027134 sends control straight to the epilogue.
            // No other call is made and nothing is drawn.
            c.V1 = 0xFFFFFFFF;
            if (CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 == c.V1) {
                uint p_1 = c.SP;
                    c.A2 = c.SP + 56;
                    if (CpuTracking) { PgxpCpu.Addi(6, 29, (short)56, c.A2, p_1); }
            }
            else {
                uint p_2 = c.SP;
                    // func_80028638 gets the object's words at +88 and +92 in A0 and A1, and the
                    // stack addresses SP+56 and SP+60 in A2 and A3. Nothing else in this routine
                    // writes those two slots. The halfwords read from them below, bx at SP+56 and
                    // by at SP+60, are therefore whatever is stored there after this call.
                    c.A2 = c.SP + 56;
                    if (CpuTracking) { PgxpCpu.Addi(6, 29, (short)56, c.A2, p_2); }
                    c.A0 = mem.ReadU32(c.S0 + 88);
                    if (CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
                    c.A1 = mem.ReadU32(c.S0 + 92);
                    if (CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
                    uint p_3 = c.SP;
                    c.A3 = c.SP + 60;
                    if (CpuTracking) { PgxpCpu.Addi(7, 29, (short)60, c.A3, p_3); }
                    c.RA = 0x80101B18;
                    if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // The constant part of the record at SP+16 is filled once: the word at +0 is
                    // 0x40, the halfword at +12 is 30, the byte at +14 is 0, the byte at +15 is
                    // 0xD0, the halfword at +16 is 16 and the halfword at +18 is 482. In the libgs
                    // GsSPRITE order these are the attribute, tpage, u, v, cx and cy. None of them
                    // is rewritten before the later calls.
                    c.V0 = 0x00000040;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                    c.V0 = 0x0000001E;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // S1 = 16 sits in a callee-saved register, so it survives every
                    // GsSortFastSprite call. It fills the +16 halfword here, and the width and
                    // height halfwords at +8 and +10 before each call.
                    c.S1 = 0x00000010;
                    if (CpuTracking) { PgxpCpu.Const(17, c.S1); }
                    mem.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFFU));
                    if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
                    c.V0 = 0x000001E2;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFFU));
                    if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                    c.V0 = 0x000000D0;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.SP + 32, (ushort)(c.S1 & 0xFFFFU));
                    if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 32, c.S1); }
                    // The two byte stores are reported to the tracker through InvalidateMem rather
                    // than a store call. The u byte is written as the constant 0.
                    mem.WriteU8(c.SP + 30, (byte)(0x00U & 0xFFU));
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, 0x00U); }
                    mem.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFFU));
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                    // k is the halfword at object+84, and ReadU16 zero-extends it to 0..65535. The
                    // unsigned compare lets only 0..127 through. For 128 or more, V0 becomes 0 and
                    // all eight sprite submissions are skipped.
                    c.V0 = mem.ReadU16(c.S0 + 84);
                    if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                    uint p_4 = c.V0;
                    c.V0 = (uint)(p_4 < 128 ? 1 : 0);
                    if (CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, p_4); }
                    if (c.V0 != 0) {
                        // Sprite 1 has x = bx - ((k>>3) + 6). k is read again from object+84
                        // before each use rather than kept in a register, so each read reflects
                        // memory as it stands at that point, including after the preceding sprite
                        // calls.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_5 = c.V0;
                        // A logical shift by 3 gives floor(k/8). With k below 128, s = k>>3 is in
                        // 0..15, and s sets the horizontal spread of every sprite.
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_5); }
                        uint p_6 = c.V0;
                            c.V0 = c.V0 + 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)6, c.V0, p_6); }
                        uint p_7 = c.V1;
                            uint p_8 = c.V0;
                            // The 32-bit subtraction wraps, and only the low 16 bits are stored.
                            // For example, bx = 5 and k = 40 give 5 - 11 = 0xFFFFFFFA, stored as
                            // 0xFFFA, which reads as -6 as a signed short.
                            c.V1 = p_7 - p_8;
                            if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p_7, p_8); }
                        // SP+20 is offset +4 of the record, the x position. It is rewritten before
                        // every call.
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        // The y of sprites 1 to 4 starts from d = k - 16. d*d is formed as a
                        // signed 64-bit product, with the low word in LO and the high word in HI,
                        // as MIPS mult does. Only LO is used. With k in 0..127, d is -16..111 and
                        // d*d is at most 12321, so LO holds the exact square.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_9 = c.V0;
                            c.V0 = c.V0 - 16;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-16, c.V0, p_9); }
                        uint p_10 = c.V0;
                        uint p_11 = c.V0;
                        long res_1 = (long)(int)p_10 * (int)p_11;
                        c.LO = (uint)(res_1 & 0xFFFFFFFF);
                        c.HI = (uint)((res_1 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_10, p_11, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        // This step is a signed divide by 16 that rounds toward zero: a negative
                        // value gets +15 before the arithmetic shift by 4. For k below 128 the
                        // square is never negative, so the first arm runs. Both arms set A0 =
                        // SP+16, the record address passed to GsSortFastSprite.
                        if ((int)c.V0 >= 0) {
                            uint p_12 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_12); }
                        }
                        else {
                            uint p_13 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_13); }
                            uint p_14 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_14); }
                        }
                        // The call arguments are the same for all eight calls: A0 = the record, A1
                        // = the routine's first argument kept in S2, and A2 = 18. Only the
                        // record's x and y differ between calls.
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_15 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_15); }
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        // y = by + ((k-16)*(k-16) >> 4) - 24. Worked example: k = 40 gives d = 24,
                        // 576>>4 = 36, so y = by + 12. With k = 16, d = 0, so y = by - 24.
                        uint p_16 = c.V0;
                            c.V0 = c.V0 - 24;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-24, c.V0, p_16); }
                        // Width and height at +8 and +10 are set to 16 before this call and before
                        // each later one.
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_17 = c.V1;
                        uint p_18 = c.V0;
                        c.V1 = p_17 + p_18;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_17, p_18); }
                        // SP+22 is offset +6 of the record, the y position, truncated to 16 bits
                        // like x.
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101BB8;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 2 has x = bx + s - 6. For k = 40 that is bx - 1, mirrored by
                        // sprite 3 at bx + 1.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_19 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_19); }
                        uint p_20 = c.V0;
                            c.V0 = c.V0 - 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-6, c.V0, p_20); }
                        uint p_21 = c.V1;
                            uint p_22 = c.V0;
                            c.V1 = p_21 + p_22;
                            if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_21, p_22); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        // Sprite 2 has y = by - 24 + ((k-16)^2 >> 4) + s, which is sprite 1's y
                        // shifted down by s. T0 holds by - 24, A3 holds the square, and V1 keeps k
                        // for the s term. For k = 40: by - 24 + 36 + 5 = by + 17.
                        c.V1 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.S0 + 84, c.V1); }
                        uint p_23 = c.V1;
                            c.V0 = c.V1 - 16;
                            if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-16, c.V0, p_23); }
                        uint p_24 = c.V0;
                        uint p_25 = c.V0;
                        long res_2 = (long)(int)p_24 * (int)p_25;
                        c.LO = (uint)(res_2 & 0xFFFFFFFF);
                        c.HI = (uint)((res_2 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_24, p_25, true); }
                        c.V0 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
                        c.A3 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        // This is the same divide-by-16 rounding, applied to A3. T0 gets by - 24
                        // in both arms, so it is ready for the sum below either way.
                        if ((int)c.A3 >= 0) {
                            uint p_26 = c.V0;
                                c.T0 = c.V0 - 24;
                                if (CpuTracking) { PgxpCpu.Addi(8, 2, (short)-24, c.T0, p_26); }
                        }
                        else {
                            uint p_27 = c.V0;
                                c.T0 = c.V0 - 24;
                                if (CpuTracking) { PgxpCpu.Addi(8, 2, (short)-24, c.T0, p_27); }
                            uint p_28 = c.A3;
                                c.A3 = c.A3 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(7, 7, (short)15, c.A3, p_28); }
                        }
                        uint p_29 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_29); }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_30 = c.A3;
                        c.V0 = (uint)(((int)c.A3) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, p_30); }
                        uint p_31 = c.T0;
                        uint p_32 = c.V0;
                        c.V0 = p_31 + p_32;
                        if (CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, p_31, p_32); }
                        // V1 still holds k from the read at object+84 above, so V1>>3 is s, the
                        // term that moves this sprite below sprite 1.
                        uint p_33 = c.V1;
                        c.V1 = (c.V1 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, p_33); }
                        uint p_34 = c.V0;
                        uint p_35 = c.V1;
                        c.V0 = p_34 + p_35;
                        if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p_34, p_35); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        c.RA = 0x80101C20;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Second submission; the record now carries sprite 2's x and y.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 3 has x = bx - (s - 6) = bx - s + 6 and the same y as sprite 1.
                        // For k = 40 this is x = bx + 1, y = by + 12.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_36 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_36); }
                        uint p_37 = c.V0;
                            c.V0 = c.V0 - 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-6, c.V0, p_37); }
                        uint p_38 = c.V1;
                            uint p_39 = c.V0;
                            c.V1 = p_38 - p_39;
                            if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p_38, p_39); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        // Same d = k - 16 square as sprite 1, rebuilt from a fresh read of
                        // object+84.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_40 = c.V0;
                            c.V0 = c.V0 - 16;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-16, c.V0, p_40); }
                        uint p_41 = c.V0;
                        uint p_42 = c.V0;
                        long res_3 = (long)(int)p_41 * (int)p_42;
                        c.LO = (uint)(res_3 & 0xFFFFFFFF);
                        c.HI = (uint)((res_3 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_41, p_42, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        if ((int)c.V0 >= 0) {
                            uint p_43 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_43); }
                        }
                        else {
                            uint p_44 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_44); }
                            uint p_45 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_45); }
                        }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_46 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_46); }
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        uint p_47 = c.V0;
                            c.V0 = c.V0 - 24;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-24, c.V0, p_47); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_48 = c.V1;
                        uint p_49 = c.V0;
                        c.V1 = p_48 + p_49;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_48, p_49); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101C80;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Third submission.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 4 has x = bx + s + 6 and the same y as sprite 2. Across sprites 1
                        // to 4, x is bx-s-6, bx+s-6, bx-s+6 and bx+s+6. At k = 0 these collapse to
                        // two columns, bx-6 and bx+6, and they spread apart as k grows.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_50 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_50); }
                        uint p_51 = c.V0;
                            c.V0 = c.V0 + 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)6, c.V0, p_51); }
                        uint p_52 = c.V1;
                            uint p_53 = c.V0;
                            c.V1 = p_52 + p_53;
                            if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_52, p_53); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        // V1 keeps k so that s can be added to y later, as in sprite 2.
                        c.V1 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.S0 + 84, c.V1); }
                        uint p_54 = c.V1;
                            c.V0 = c.V1 - 16;
                            if (CpuTracking) { PgxpCpu.Addi(2, 3, (short)-16, c.V0, p_54); }
                        uint p_55 = c.V0;
                        uint p_56 = c.V0;
                        long res_4 = (long)(int)p_55 * (int)p_56;
                        c.LO = (uint)(res_4 & 0xFFFFFFFF);
                        c.HI = (uint)((res_4 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_55, p_56, true); }
                        c.V0 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.SP + 60, c.V0); }
                        c.A3 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        if ((int)c.A3 >= 0) {
                            uint p_57 = c.V0;
                                c.T0 = c.V0 - 24;
                                if (CpuTracking) { PgxpCpu.Addi(8, 2, (short)-24, c.T0, p_57); }
                        }
                        else {
                            uint p_58 = c.V0;
                                c.T0 = c.V0 - 24;
                                if (CpuTracking) { PgxpCpu.Addi(8, 2, (short)-24, c.T0, p_58); }
                            uint p_59 = c.A3;
                                c.A3 = c.A3 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(7, 7, (short)15, c.A3, p_59); }
                        }
                        uint p_60 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_60); }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_61 = c.A3;
                        c.V0 = (uint)(((int)c.A3) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, p_61); }
                        uint p_62 = c.T0;
                        uint p_63 = c.V0;
                        c.V0 = p_62 + p_63;
                        if (CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, p_62, p_63); }
                        uint p_64 = c.V1;
                        c.V1 = (c.V1 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(3, 3, 3, c.V1, p_64); }
                        uint p_65 = c.V0;
                        uint p_66 = c.V1;
                        c.V0 = p_65 + p_66;
                        if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, p_65, p_66); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        c.RA = 0x80101CE8;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Fourth submission; the upper group of four is complete.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 5 has the same x as sprite 1. Its y is squared from k itself
                        // rather than from k - 16, which starts the lower group.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_67 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_67); }
                        uint p_68 = c.V0;
                            c.V0 = c.V0 + 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)6, c.V0, p_68); }
                        uint p_69 = c.V1;
                            uint p_70 = c.V0;
                            c.V1 = p_69 - p_70;
                            if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p_69, p_70); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        // The square here is k*k. k up to 127 gives at most 16129, so LO is exact
                        // and nonnegative.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_72 = c.V0;
                        uint p_73 = c.V0;
                        long res_5 = (long)(int)p_72 * (int)p_73;
                        c.LO = (uint)(res_5 & 0xFFFFFFFF);
                        c.HI = (uint)((res_5 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_72, p_73, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        if ((int)c.V0 >= 0) {
                            uint p_74 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_74); }
                        }
                        else {
                            uint p_75 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_75); }
                            uint p_76 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_76); }
                        }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_77 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_77); }
                        // Sprites 5 to 8 all use y = by + (k*k >> 4) - 8. For k = 40, 1600>>4 =
                        // 100, so y = by + 92. For k = 0, y = by - 8, the same y that sprites 1 to
                        // 4 get at k = 0 (256>>4 - 24 = -8). At k = 0 all eight sprites therefore
                        // share one row.
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        uint p_78 = c.V0;
                            c.V0 = c.V0 - 8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, p_78); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_79 = c.V1;
                        uint p_80 = c.V0;
                        c.V1 = p_79 + p_80;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_79, p_80); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101D44;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Fifth submission.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 6 has x = bx + s - 6, like sprite 2, and the y of sprite 5.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_81 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_81); }
                        uint p_82 = c.V0;
                            c.V0 = c.V0 - 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-6, c.V0, p_82); }
                        uint p_83 = c.V1;
                            uint p_84 = c.V0;
                            c.V1 = p_83 + p_84;
                            if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_83, p_84); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_85 = c.V0;
                        uint p_86 = c.V0;
                        long res_6 = (long)(int)p_85 * (int)p_86;
                        c.LO = (uint)(res_6 & 0xFFFFFFFF);
                        c.HI = (uint)((res_6 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_85, p_86, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        if ((int)c.V0 >= 0) {
                            uint p_87 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_87); }
                        }
                        else {
                            uint p_88 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_88); }
                            uint p_89 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_89); }
                        }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_90 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_90); }
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        uint p_91 = c.V0;
                            c.V0 = c.V0 - 8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, p_91); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_92 = c.V1;
                        uint p_93 = c.V0;
                        c.V1 = p_92 + p_93;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_92, p_93); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101DA0;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Sixth submission.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 7 has x = bx - s + 6, like sprite 3, and the y of sprite 5.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_94 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_94); }
                        uint p_95 = c.V0;
                            c.V0 = c.V0 - 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-6, c.V0, p_95); }
                        uint p_96 = c.V1;
                            uint p_97 = c.V0;
                            c.V1 = p_96 - p_97;
                            if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, p_96, p_97); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_98 = c.V0;
                        uint p_99 = c.V0;
                        long res_7 = (long)(int)p_98 * (int)p_99;
                        c.LO = (uint)(res_7 & 0xFFFFFFFF);
                        c.HI = (uint)((res_7 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_98, p_99, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        if ((int)c.V0 >= 0) {
                            uint p_100 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_100); }
                        }
                        else {
                            uint p_101 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_101); }
                            uint p_102 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_102); }
                        }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_103 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_103); }
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        uint p_104 = c.V0;
                            c.V0 = c.V0 - 8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, p_104); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_105 = c.V1;
                        uint p_106 = c.V0;
                        c.V1 = p_105 + p_106;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_105, p_106); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101DFC;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Seventh submission.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Sprite 8 has x = bx + s + 6, like sprite 4, and the y of sprite 5. For k
                        // = 40 the lower row is bx-11, bx-1, bx+1 and bx+11 at by + 92.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        c.V1 = mem.ReadU16(c.SP + 56);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 56, c.V1); }
                        uint p_107 = c.V0;
                        c.V0 = (c.V0 >> 3);
                        if (CpuTracking) { PgxpCpu.Srl(2, 2, 3, c.V0, p_107); }
                        uint p_108 = c.V0;
                            c.V0 = c.V0 + 6;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)6, c.V0, p_108); }
                        uint p_109 = c.V1;
                            uint p_110 = c.V0;
                            c.V1 = p_109 + p_110;
                            if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_109, p_110); }
                        mem.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if (CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
                        uint p_111 = c.V0;
                        uint p_112 = c.V0;
                        long res_8 = (long)(int)p_111 * (int)p_112;
                        c.LO = (uint)(res_8 & 0xFFFFFFFF);
                        c.HI = (uint)((res_8 >> 32) & 0xFFFFFFFF);
                        if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, p_111, p_112, true); }
                        c.V0 = c.LO;
                        if (CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        if ((int)c.V0 >= 0) {
                            uint p_113 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_113); }
                        }
                        else {
                            uint p_114 = c.SP;
                                c.A0 = c.SP + 16;
                                if (CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, p_114); }
                            uint p_115 = c.V0;
                                c.V0 = c.V0 + 15;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)15, c.V0, p_115); }
                        }
                        c.A1 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        c.A2 = 0x00000012;
                        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        uint p_116 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 4);
                        if (CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, p_116); }
                        c.V1 = mem.ReadU16(c.SP + 60);
                        if (CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
                        uint p_117 = c.V0;
                            c.V0 = c.V0 - 8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, p_117); }
                        mem.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 24, c.S1); }
                        mem.WriteU16(c.SP + 26, (ushort)(c.S1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26, c.S1); }
                        uint p_118 = c.V1;
                        uint p_119 = c.V0;
                        c.V1 = p_118 + p_119;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, p_118, p_119); }
                        mem.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFFU));
                        if (CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                        c.RA = 0x80101E58;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Eighth and last submission; the record is not touched after this.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
            }
            // All three paths end here: the -1 skip, k of 128 or more, and the eight submissions.
            // V0 is not set for a return value, so it is -1 on the first skip path, 0 when k is
            // 128 or more, and otherwise whatever the last GsSortFastSprite call left.
            c.RA = mem.ReadU32(c.SP + 76);
            if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 76, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 72);
            if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 68);
            if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 64);
            if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
            uint p_128 = c.SP;
            // Popping the 80 bytes returns SP to its entry value, so the caller's stack view
            // matches what it had before the call.
            c.SP = c.SP + 80;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, p_128); }
    }
}
