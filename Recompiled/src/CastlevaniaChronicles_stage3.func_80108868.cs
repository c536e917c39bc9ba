/*
 * Queues graphics for one record, whose address arrives in A1; the byte at offset 5 of that record
 * picks what is drawn. When that byte is 128, four flat-coloured quads are built with SetPolyF4
 * and queued with GsSortPoly. When it is 0, a 16-byte table is copied to the stack and nothing is
 * drawn. Any other value queues five sprites through GsSortFlipSprite. Both drawing paths first
 * call func_80028638 with two words from the record and the stack addresses SP+96 and SP+100, then
 * read halfwords back from those addresses to position every primitive. The caller's A0 goes as
 * the second argument to every draw call, with 14 as the third.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Math = System.Math;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108868(CpuContext c, IMemory m) {
        // The cast gives access to the unaligned word accessors used for the table copy. An
        // IMemory that is not a PSMemory makes this line throw InvalidCastException.
        PSMemory ev = (PSMemory)m;
        uint _prePrologueSP = c.SP;
        // Frame layout of the 144 bytes: the sprite record is at SP+16..49, the 16-byte table at
        // SP+56..71, the quad primitive at SP+72..95, the two halfword results of func_80028638 at
        // SP+96 and SP+100, and the saved registers at SP+104..139.
        c.SP = c.SP - 144;
        // Each guarded PgxpCpu call repeats the operation above it for the precision tracker,
        // using MIPS register numbers (29 is SP, 31 is RA). Each call also takes the values
        // involved. These calls run only while Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -144, c.SP, _prePrologueSP);
        // The callee-saved registers are stored here so that the epilogue can return them
        // unchanged, because the body overwrites all of them.
        ev.WriteU32(c.SP + 132, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 132), c.S7);
        ev.WriteU32(c.SP + 120, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 120), c.S4);
        // The record pointer moves to S4 because A registers are reused as arguments for every
        // call below, while S registers survive those calls.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        ev.WriteU32(c.SP + 136, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 136), c.RA);
        ev.WriteU32(c.SP + 128, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 128), c.S6);
        ev.WriteU32(c.SP + 124, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 124), c.S5);
        ev.WriteU32(c.SP + 116, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 116), c.S3);
        ev.WriteU32(c.SP + 112, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 112), c.S2);
        ev.WriteU32(c.SP + 108, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 108), c.S1);
        ev.WriteU32(c.SP + 104, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 104), c.S0);
        // Mode test: the byte at record offset 5 equal to 128 takes the quad path at the final
        // else. Any other value copies the table first.
        c.V1 = ev.ReadU8(c.S4 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            // S7 keeps the caller's A0 for use after each call, because A1 is reloaded with S7
            // before every draw.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            // V0 holds the upper half of a global address, and T4 points 2188 bytes past it at the
            // start of a 16-byte table.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _preT4V0 = c.V0;
            c.T4 = c.V0 + 2188;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 2188, c.T4, _preT4V0);
            c.T1 = ev.ReadWordLeft(c.T1, c.T4 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ev.ReadWordRight(c.T1, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ev.ReadWordLeft(c.T2, c.T4 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ev.ReadWordRight(c.T2, c.T4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ev.ReadWordLeft(c.T3, c.T4 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ev.ReadWordRight(c.T3, c.T4 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            // The words are stored with the same left/right pairing, so SP+56..71 ends up as a
            // byte-for-byte copy of the global table. Later code indexes it with values 0–15.
            ev.WriteWordLeft(c.SP + 59, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T1);
            ev.WriteWordRight(c.SP + 56, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T1);
            ev.WriteWordLeft(c.SP + 63, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T2);
            ev.WriteWordRight(c.SP + 60, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T2);
            ev.WriteWordLeft(c.SP + 67, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T3);
            ev.WriteWordRight(c.SP + 64, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T3);
            c.T1 = ev.ReadWordLeft(c.T1, c.T4 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ev.ReadWordRight(c.T1, c.T4 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            ev.WriteWordLeft(c.SP + 71, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T1);
            ev.WriteWordRight(c.SP + 68, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T1);
            // The mode byte is read again. A value of 0 only sets A0 and falls through to the
            // epilogue, so no draw call happens.
            c.V0 = ev.ReadU8(c.S4 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                uint _preA0SP = c.SP;
                c.A0 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, _preA0SP);
            } else {
                uint _preA0SP2 = c.SP;
                c.A0 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, _preA0SP2);
                uint _preA2SP = c.SP;
                // A2 and A3 are the addresses of the two stack slots that func_80028638 receives.
                // They are read back as halfwords after each call.
                c.A2 = c.SP + 96;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP);
                uint _preA3SP = c.SP;
                c.A3 = c.SP + 100;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, _preA3SP);
                // S2 counts sprites drawn in the loop, and S6 holds 16, used as both width and
                // height of each sprite.
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.S6 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ev.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                c.V0 = 23;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ev.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0);
                c.V0 = 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 4096 is 1.0 in the 4.12 fixed-point format used for scalex and scaley, so the
                // sprites are drawn unscaled.
                ev.WriteU16(c.SP + 46, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 46), c.V0);
                ev.WriteU16(c.SP + 44, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 44), c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // mx and my get 8, which is half of the 16-pixel width and height.
                ev.WriteU16(c.SP + 40, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 40), c.V0);
                ev.WriteU16(c.SP + 42, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 42), c.V0);
                c.V0 = ev.ReadU8(c.S4 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = 448;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ev.WriteU16(c.SP + 32, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 32), c.V1);
                c.V1 = 449;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ev.WriteU16(c.SP + 34, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 34), c.V1);
                // Bit 7 of the byte at record offset 8 moves to bit 23 of the attribute, and 64 is
                // ORed in. For example, a byte of 147 gives 147>>7 = 1, then 1<<23 | 64 =
                // 0x800040.
                uint _preV0Srl = c.V0;
                c.V0 = c.V0 >> 7;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 7, c.V0, _preV0Srl);
                uint _preV0Sll = c.V0;
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, _preV0Sll);
                uint _preV0Ori = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, _preV0Ori);
                ev.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                // The high nibble of the same byte picks a table entry. For 147, 147>>4 = 9, so u
                // becomes the byte at SP+56+9. The index is always 0–15 because the byte is read
                // unsigned.
                c.V0 = ev.ReadU8(c.S4 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.S5 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                uint _preShiftS5 = c.S5;
                uint _preV0Srlv = c.V0;
                c.V0 = _preV0Srlv >> ((int)_preShiftS5 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)_preShiftS5 & 31, c.V0, _preV0Srlv);
                uint _preAddA0 = c.A0;
                uint _preAddV0 = c.V0;
                c.V0 = _preAddA0 + _preAddV0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _preAddA0, _preAddV0);
                c.V1 = ev.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 112;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The first sprite uses v = 112. The three loop sprites use 128, and the last
                // sprite uses 144.
                ev.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                ev.WriteU8(c.SP + 30, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                // Record words 88 and 92 are the inputs of the first func_80028638 call. S3 = 12
                // is set now because S registers keep their value across that call.
                c.A0 = ev.ReadU32(c.S4 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S4 + 88), c.A0);
                c.A1 = ev.ReadU32(c.S4 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S4 + 92), c.A1);
                c.S3 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                // Before each call, RA is loaded with the return address a MIPS jal would have
                // left, so callees see the same RA as on hardware.
                c.RA = 2148567436;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint _preA0SP3 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _preA0SP3);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                c.A2 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // x and y come from the halfwords written by func_80028638. They are read
                // zero-extended but stored back as 16 bits, so the sign does not matter.
                c.V1 = ev.ReadU16(c.SP + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 96), c.V1);
                c.A3 = ev.ReadU16(c.SP + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 100), c.A3);
                c.V0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                ev.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
                ev.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0);
                ev.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 20), c.V1);
                ev.WriteU16(c.SP + 22, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (uint)(c.SP + 22), c.A3);
                c.RA = 2148567480;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The record at SP+16 is reused for every later sprite. Only x, y, w, h, u and v
                // are rewritten, so attribute, tpage, cx, cy, mx, my and the scales carry over
                // from this first sprite.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // Loop setup: S0 walks the position words from record offset 116 in steps of 16,
                // S5 starts at 4 for the matching word at offset 120, and V0 = S4+12 selects the
                // value word at offset 128.
                c.S0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                c.V0 = c.S4 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 19, c.V0, c.S4, c.S3);
                // The loop runs three passes (S2 = 0, 1, 2). Pass k reads the value at S4+128+16k
                // and the position words at S4+116+16k and S4+120+16k. Interrupts.Poll runs at the
                // top of each pass.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint _address1 = c.V0 + 116;
                    c.V0 = ev.ReadU32(_address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address1, c.V0);
                    // Adding 15 to a negative value before the arithmetic shift makes the shift
                    // round toward zero, like a signed divide by 16. For example, -20 gives
                    // (-20+15)>>4 = -1, then &15 = 15. Without the adjustment it would give -2,
                    // then 14.
                    if ((int)(c.V0) >= 0) {
                        uint _preA2SP2 = c.SP;
                        c.A2 = c.SP + 96;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP2);
                    } else {
                        uint _preA2SP3 = c.SP;
                        c.A2 = c.SP + 96;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP3);
                        uint _preV0Round = c.V0;
                        c.V0 = c.V0 + 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _preV0Round);
                    }
                    uint _preA3SP2 = c.SP;
                    c.A3 = c.SP + 100;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, _preA3SP2);
                    // A1 takes S4+S5 before S5 is advanced, so this pass reads offset 120 and the
                    // next pass reads offset 136.
                    c.A1 = c.S4 + c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 21, c.A1, c.S4, c.S5);
                    uint _preS5 = c.S5;
                    c.S5 = c.S5 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 16, c.S5, _preS5);
                    uint _preS3 = c.S3;
                    c.S3 = c.S3 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, _preS3);
                    uint _preS2 = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _preS2);
                    uint _preV0Sra = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _preV0Sra);
                    uint _preV0Andi = c.V0;
                    c.V0 = c.V0 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, _preV0Andi);
                    uint _preS1SP = c.SP;
                    // S1 is set to the table address inside the loop, and the fourth sprite after
                    // the loop relies on this value.
                    c.S1 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, _preS1SP);
                    uint _preV0Index = c.V0;
                    c.V0 = c.S1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, _preV0Index);
                    c.V1 = ev.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The loop sprites use v = 128, and u is the table entry at the index computed
                    // above.
                    ev.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    ev.WriteU8(c.SP + 30, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                    c.A0 = ev.ReadU32(c.S0 + 116);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 116), c.A0);
                    uint _address2 = c.A1 + 116;
                    c.A1 = ev.ReadU32(_address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _address2, c.A1);
                    uint _preS0 = c.S0;
                    c.S0 = c.S0 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, _preS0);
                    c.RA = 2148567576;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    uint _preA0SP4 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _preA0SP4);
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                    c.V0 = ev.ReadU16(c.SP + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 96), c.V0);
                    c.V1 = ev.ReadU16(c.SP + 100);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 100), c.V1);
                    c.A2 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    ev.WriteU16(c.SP + 24, (ushort)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, (uint)(c.SP + 24), c.S6);
                    ev.WriteU16(c.SP + 26, (ushort)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, (uint)(c.SP + 26), c.S6);
                    ev.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0);
                    ev.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1);
                    c.RA = 2148567616;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The loop ends once S2 reaches 3. The next pass first rebuilds V0 from the
                    // advanced S3.
                    c.V0 = ((int)c.S2 < 3 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 3, c.V0, c.S2);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.S4 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 19, c.V0, c.S4, c.S3);
                }
                c.V0 = c.S4 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 19, c.V0, c.S4, c.S3);
                // The fourth sprite uses the next 16-byte step after the loop. Offset 176 is
                // 128+48, read through the same rounding and table lookup as in the loop.
                c.V0 = ev.ReadU32(c.S4 + 176);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S4 + 176), c.V0);
                if ((int)(c.V0) >= 0) {
                    uint _preA2SP4 = c.SP;
                    c.A2 = c.SP + 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP4);
                } else {
                    uint _preA2SP5 = c.SP;
                    c.A2 = c.SP + 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP5);
                    uint _preV0Round2 = c.V0;
                    c.V0 = c.V0 + 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _preV0Round2);
                }
                uint _preV0Sra2 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _preV0Sra2);
                uint _preV0Andi2 = c.V0;
                c.V0 = c.V0 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, _preV0Andi2);
                uint _preV0Index2 = c.V0;
                c.V0 = c.S1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, _preV0Index2);
                c.V1 = ev.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The last sprite uses v = 144.
                c.V0 = 144;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ev.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                ev.WriteU8(c.SP + 30, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                // Offsets 164 and 168 are 116+48 and 120+48, the fourth pair of position words at
                // the same 16-byte stride.
                c.A0 = ev.ReadU32(c.S4 + 164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S4 + 164), c.A0);
                c.A1 = ev.ReadU32(c.S4 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S4 + 168), c.A1);
                uint _preA3SP4 = c.SP;
                c.A3 = c.SP + 100;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, _preA3SP4);
                c.RA = 2148567692;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint _preA0SP5 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _preA0SP5);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                c.A2 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = ev.ReadU16(c.SP + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 96), c.V1);
                c.A3 = ev.ReadU16(c.SP + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 100), c.A3);
                // The constant 16 equals S6, so this sprite has the same width and height as the
                // others.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ev.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
                ev.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0);
                ev.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 20), c.V1);
                ev.WriteU16(c.SP + 22, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (uint)(c.SP + 22), c.A3);
                c.RA = 2148567736;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
        } else {
            // Quad path, taken when the mode byte is 128. One func_80028638 call fixes an origin,
            // then four quads are placed relative to it.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            uint _preA2SP6 = c.SP;
            c.A2 = c.SP + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, _preA2SP6);
            uint _preA3SP5 = c.SP;
            c.A3 = c.SP + 100;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, _preA3SP5);
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.A0 = ev.ReadU32(c.S4 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S4 + 88), c.A0);
            c.A1 = ev.ReadU32(c.S4 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S4 + 92), c.A1);
            // S1 = 4 is the offset of the y word relative to the x word. It is kept in an S
            // register so that it survives the call.
            c.S1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.RA = 2148567772;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint _preA0SP6 = c.SP;
            // The quad primitive is prepared at SP+72 before any of its colour or vertex fields
            // are written.
            c.A0 = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 72, c.A0, _preA0SP6);
            c.RA = 2148567780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.SetPolyF4(c, m);
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            // In POLY_F4 order, SP+76..78 are r, g and b, set to 255, 255 and 127. The vertices
            // follow at SP+80..94 as x0,y0 through x3,y3.
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ev.WriteU8(c.SP + 76, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.V0);
            ev.WriteU8(c.SP + 77, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77, c.V0);
            c.V0 = 127;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ev.WriteU8(c.SP + 78, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
            // T0 points four bytes past S0, so each pass pairs the x halfword at S0+116 with the y
            // halfword at T0+116.
            c.T0 = c.S4 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 20, 17, c.T0, c.S4, c.S1);
            // The loop runs four passes with an 8-byte stride. Pass k reads x from S4+116+8k and y
            // from S4+120+8k. All four vertices are the origin plus that point, with 1 added to x
            // for vertices 1 and 3 and to y for vertices 2 and 3.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = ev.ReadU16(c.SP + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 96), c.V1);
                c.V0 = ev.ReadU16(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
                c.A3 = ev.ReadU16(c.SP + 100);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 100), c.A3);
                uint _preV0X0 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, _preV0X0);
                // Worked example: with origin (100, 60) and point (5, -3), the vertices are
                // (105,57), (106,57), (105,58) and (106,58). The -3 is read as 65533, but 60+65533
                // truncated to 16 bits is 57.
                ev.WriteU16(c.SP + 80, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 80), c.V0);
                c.V0 = ev.ReadU16(c.T0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.T0 + 116), c.V0);
                uint _preV0Y0 = c.V0;
                c.V0 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, c.A3, _preV0Y0);
                ev.WriteU16(c.SP + 82, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 82), c.V0);
                c.V0 = ev.ReadU16(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
                uint _preA0SP7 = c.SP;
                c.A0 = c.SP + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 72, c.A0, _preA0SP7);
                uint _preV0X1 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, _preV0X1);
                uint _preV0X1Inc = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _preV0X1Inc);
                ev.WriteU16(c.SP + 84, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 84), c.V0);
                c.V0 = ev.ReadU16(c.T0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.T0 + 116), c.V0);
                c.A1 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                uint _preV0Y1 = c.V0;
                c.V0 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, c.A3, _preV0Y1);
                ev.WriteU16(c.SP + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 86), c.V0);
                c.V0 = ev.ReadU16(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
                c.A2 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint _preV0X2 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, _preV0X2);
                ev.WriteU16(c.SP + 88, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 88), c.V0);
                c.V0 = ev.ReadU16(c.T0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.T0 + 116), c.V0);
                uint _preS1 = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, _preS1);
                uint _preV0Y2 = c.V0;
                c.V0 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, c.A3, _preV0Y2);
                uint _preV0Y2Inc = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _preV0Y2Inc);
                ev.WriteU16(c.SP + 90, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 90), c.V0);
                c.V0 = ev.ReadU16(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
                uint _preS2Poly = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _preS2Poly);
                uint _preV1X3 = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _preV1X3, c.V0);
                uint _preV1X3Inc = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _preV1X3Inc);
                ev.WriteU16(c.SP + 92, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 92), c.V1);
                c.V0 = ev.ReadU16(c.T0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.T0 + 116), c.V0);
                uint _preS0Poly = c.S0;
                c.S0 = c.S0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _preS0Poly);
                uint _preA3Y3 = c.A3;
                c.A3 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, _preA3Y3, c.V0);
                uint _preA3Y3Inc = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _preA3Y3Inc);
                ev.WriteU16(c.SP + 94, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (uint)(c.SP + 94), c.A3);
                c.RA = 2148567960;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The primitive at SP+72 goes out with A1 = S7 and A2 = 14, the same arguments as
                // the sprite draws. The same stack buffer is overwritten on the next pass.
                CastlevaniaChronicles_main.GsSortPoly(c, m);
                // The loop ends once S2 reaches 4.
                c.V0 = ((int)c.S2 < 4 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, c.S2);
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.S4 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 20, 17, c.T0, c.S4, c.S1);
            }
            c.T0 = c.S4 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 20, 17, c.T0, c.S4, c.S1);
        }
        // The epilogue runs on every path: it restores RA and S7–S0 from the slots written in the
        // prologue, then releases the 144-byte frame.
        c.RA = ev.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 136), c.RA);
        c.S7 = ev.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 132), c.S7);
        c.S6 = ev.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 128), c.S6);
        c.S5 = ev.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 124), c.S5);
        c.S4 = ev.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 120), c.S4);
        c.S3 = ev.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 116), c.S3);
        c.S2 = ev.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 112), c.S2);
        c.S1 = ev.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 108), c.S1);
        c.S0 = ev.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 104), c.S0);
        uint _preEpilogueSP = c.SP;
        c.SP = c.SP + 144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 144, c.SP, _preEpilogueSP);
    }
}
