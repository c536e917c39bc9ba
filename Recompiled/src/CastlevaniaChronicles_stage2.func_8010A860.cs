/*
 * Draws a short row or arc of 16-by-16 sprites around a position taken from an object, or hands
 * control to an entry in one of two address tables. Work is done on a MIPS register context `c`
 * and guest memory `m`. Each statement guarded by `Pgxp.CpuTracking` reports the preceding
 * register or memory operation to the PGXP precision tracker, using MIPS register numbers (4 = A0,
 * 16–21 = S0–S5, 29 = SP, 31 = RA). The first argument (A0, kept in S5) is passed through
 * unchanged to every `GsSortFastSprite` call. The second argument (A1, kept in S2) is the object
 * whose fields choose the branch and the angle.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Arguments arrive in A0 and A1. Results are the stack-built sprite records passed to
    /// `GsSortFastSprite`, or a tail transfer through `Dispatcher.Call`. Callee-saved registers are
    /// written to SP+64..88 and reloaded at the end, and SP is raised by 96 on the normal exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010A860_stage2(CpuContext c, IMemory m) {
        // The direct `mem` view is used for all reads and writes in the body, while the calls
        // receive the original `m`.
        var mem = (PSMemory)m;
        uint previous;
        // S5 keeps the first argument across the calls below, because A0 is overwritten as an
        // argument register before each call.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        // These stores save the caller's S0–S4 and RA so the body can reuse those registers; the
        // epilogue reloads them from the same slots.
        mem.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
        // S2 holds the object pointer for the rest of the method. It is also copied into A0 as the
        // only argument to the next call.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        mem.WriteU32(c.SP + 88, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
        mem.WriteU32(c.SP + 80, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
        mem.WriteU32(c.SP + 76, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
        mem.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        mem.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        // RA is set to the guest return address before every call, so a callee that saves or
        // inspects RA sees the address after its call site.
        c.RA = 0x8010A888;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The result in V0 decides whether anything is drawn.
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // A result of -1 (0xFFFFFFFF) skips all drawing and falls straight to the epilogue. A2 is
        // still set to SP+56 on this path, matching the other path.
        if (c.V0 == c.V1) {
            previous = c.SP;
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, previous);
        } else {
            previous = c.SP;
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, previous);
            // Arguments for `func_80028638` are the words at object offsets 88 and 92, plus two
            // stack addresses. The halfwords at SP+56 and SP+60 are later read as the base X and Y
            // for every sprite.
            c.A0 = mem.ReadU32(c.S2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92, c.A1);
            previous = c.SP;
            c.A3 = c.SP + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, previous);
            c.RA = 0x8010A8A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // These stores build the sprite record at SP+16 that each `GsSortFastSprite` call
            // receives in A0. The values are the word 64 at +0, the halfword 29 at +12, the bytes
            // 224 at +14 and +15, 48 at +16 and 0x1EB at +18. Offsets +4, +6, +8 and +10 are
            // filled per sprite below.
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 29;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            mem.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            // V0 holds 0x1EB while A0 still holds 224. The two byte stores that follow use A0, and
            // the halfword store at SP+34 uses V0.
            c.V0 = 0x1EB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 30, (byte)(c.A0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
            mem.WriteU8(c.SP + 31, (byte)(c.A0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
            mem.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // A non-zero byte at object offset 8 selects the fixed five-sprite loop. Zero selects
            // the table-driven path.
            c.V0 = mem.ReadU8(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S3 = 16 is the width and height written at SP+24 and SP+26 for every sprite in
                // this loop.
                c.S3 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                // S0 counts 0..4, so exactly five sprites are drawn, each offset from the base by
                // a multiple of S0-2.
                do {
                    // Gives the runtime a chance to service pending interrupts once per iteration.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The angle is the signed halfword at object offset 112, plus 128, shifted
                    // left by 3. For example, 0 gives (0+128)<<3 = 1024, and -128 gives 0.
                    c.A0 = (uint)(short)mem.ReadU16(c.S2 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                    previous = c.A0;
                    c.A0 = c.A0 + 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, previous);
                    previous = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, previous);
                    c.RA = 0x8010AC0C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    previous = c.S0;
                    // S1 runs -2, -1, 0, 1, 2 across the five passes. The middle sprite (S0 = 2)
                    // therefore sits exactly at the base offsets.
                    c.S1 = c.S0 - 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -2, c.S1, previous);
                    previous = c.V0;
                    uint _tmp0 = c.S1;
                    // The signed 64-bit product is split into LO and HI as a MIPS `mult` would do,
                    // and only LO is used.
                    long _m0 = (long)(int)previous * (long)(int)_tmp0;
                    c.LO = (uint)_m0;
                    c.HI = (uint)(_m0 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, previous, _tmp0, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // Adding 255 to a negative product before the arithmetic shift by 8 makes the
                    // division by 256 round toward zero. For example, -300 gives -45>>8 = -1,
                    // where a plain shift would give -2.
                    if ((int)c.V1 < 0) {
                        previous = c.V1;
                        c.V1 = c.V1 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, previous);
                    }
                    c.V0 = mem.ReadU16(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    previous = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, previous);
                    previous = c.V0;
                    uint _tmp1 = c.V1;
                    c.V0 = previous + _tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, _tmp1);
                    previous = c.V0;
                    // The X offset of -8 is half the 16-pixel width, applied after the scaled sine
                    // term. It is stored as the halfword at SP+20.
                    c.V0 = c.V0 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, previous);
                    mem.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = (uint)(short)mem.ReadU16(c.S2 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                    previous = c.A0;
                    c.A0 = c.A0 + 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, previous);
                    previous = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, previous);
                    c.RA = 0x8010AC4C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The same angle is recomputed because A0 was overwritten by the `rsin` call.
                    // The cosine result is scaled by the same S1.
                    CastlevaniaChronicles_main.rcos(c, m);
                    previous = c.V0;
                    uint _tmp2 = c.S1;
                    long _m1 = (long)(int)previous * (long)(int)_tmp2;
                    c.LO = (uint)_m1;
                    c.HI = (uint)(_m1 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, previous, _tmp2, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    if ((int)c.V1 >= 0) {
                        previous = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                    } else {
                        previous = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                        previous = c.V1;
                        c.V1 = c.V1 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, previous);
                    }
                    // `GsSortFastSprite` receives the record address (A0), the first argument of
                    // this method (A1) and the constant 13 (A2).
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    previous = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, previous);
                    c.V0 = mem.ReadU16(c.SP + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                    previous = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, previous);
                    // Width and height are rewritten on every pass from S3, which stays 16
                    // throughout the loop.
                    mem.WriteU16(c.SP + 24, (ushort)(c.S3 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                    mem.WriteU16(c.SP + 26, (ushort)(c.S3 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                    previous = c.V0;
                    uint _tmp3 = c.V1;
                    c.V0 = previous + _tmp3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, _tmp3);
                    previous = c.V0;
                    // The Y position is the base at SP+60 plus the scaled cosine term minus 4,
                    // stored as the halfword at SP+22.
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, previous);
                    mem.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    c.RA = 0x8010AC8C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The loop ends after the pass where S0 becomes 5.
                    c.V0 = (int)c.S0 < 5 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, c.V0, c.S0);
                } while (c.V0 != 0);
            } else {
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _address = c.V0 - 5308;
                c.V0 = mem.ReadU32(_address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);
                previous = c.V0;
                c.V0 = (int)c.V0 < 16 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, previous);
                if (c.V0 == 0) {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 - 5760);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
                    c.V0 = 240;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 30, (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    previous = c.V1;
                    c.V1 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, previous);
                    // Subtracting 1 and then doing an unsigned compare with 5 accepts only
                    // selector values 1..5. A selector of 0 wraps to 0xFFFFFFFF and fails the
                    // test.
                    c.V0 = c.V1 < 5 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, c.V1);
                    if (c.V0 == 0) {
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        previous = c.V0;
                        // The table starts at 0x80100000+2124 with 4-byte entries indexed by
                        // selector-1. For example, selector 3 reads the word at 0x80100000+2124+8.
                        c.V0 = c.V0 + 2124;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2124, c.V0, previous);
                        previous = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, previous);
                        previous = c.V1;
                        uint _tmp4 = c.V0;
                        c.V1 = previous + _tmp4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, previous, _tmp4);
                        c.V0 = mem.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // The method returns as soon as the dispatched code does. It skips the
                        // register reloads and the SP adjustment at the end of this method.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The same word that passed the below-16 test sets the angle. For example, 3
                    // gives (3+12)<<7 = 1920.
                    c.A0 = mem.ReadU32(c.V0 - 5308);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                    c.V0 = 224;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 30, (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    mem.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    previous = c.A0;
                    c.A0 = c.A0 + 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, previous);
                    previous = c.A0;
                    c.A0 = c.A0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, previous);
                    previous = c.V0;
                    uint _tmp5 = c.S1;
                    // S1 and S0 are not assigned anywhere on this path, so the X position is the
                    // base at SP+56 plus whatever the caller left in those registers.
                    c.V0 = previous + _tmp5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, previous, _tmp5);
                    previous = c.V0;
                    uint _tmp6 = c.S0;
                    c.V0 = previous + _tmp6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, previous, _tmp6);
                    mem.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.RA = 0x8010AA20;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    // The cosine result is used without a multiply. It is only divided by 256
                    // toward zero and added to the base Y.
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    if ((int)c.V1 >= 0) {
                        previous = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                    } else {
                        previous = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                        previous = c.V1;
                        c.V1 = c.V1 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, previous);
                    }
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A fixed 16-by-16 size is stored, since S3 was never set on this path.
                    mem.WriteU16(c.SP + 24, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    mem.WriteU16(c.SP + 26, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                    previous = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, previous);
                    previous = c.V0;
                    uint _tmp7 = c.V1;
                    c.V0 = previous + _tmp7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, _tmp7);
                    previous = c.V0;
                    // Unlike the loops, this single sprite is offset by +4 in Y rather than -4.
                    c.V0 = c.V0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, previous);
                    mem.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    c.RA = 0x8010AA5C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This second selector test is reached after the single-sprite draw, or directly
                // when the word at 0x80120000-5308 was 16 or more.
                c.V1 = mem.ReadU32(c.V0 - 5760);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
                // Here the unsigned compare accepts selector values 0..4 with no subtraction, so
                // the indexing differs from the first table.
                c.V0 = c.V1 < 5 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, c.V1);
                if (c.V0 == 0) {
                    c.V0 = 0x80100000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80100000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    previous = c.V0;
                    // The second table starts at 0x80100000+2148 with 4-byte entries. For example,
                    // selector 0 reads the first entry and selector 4 reads the one at +16.
                    c.V0 = c.V0 + 2148;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2148, c.V0, previous);
                    previous = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, previous);
                    previous = c.V1;
                    uint _tmp8 = c.V0;
                    c.V1 = previous + _tmp8;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, previous, _tmp8);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                // S0 starts from S3 before S3 is reset to 16. On this path S3 and S4 are never
                // assigned before this point, so both still hold the caller's values and act as
                // the start and end of the loop.
                c.S0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                // The signed test means no sprites are drawn when the start value is not below S4.
                // When it is below, the loop runs S4 minus the start times.
                c.V0 = (int)c.S0 < (int)c.S4 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, c.S0, c.S4);
                if (c.V0 == 0) {
                    c.S3 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                } else {
                    c.S3 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = (uint)(short)mem.ReadU16(c.S2 + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                        previous = c.A0;
                        c.A0 = c.A0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, previous);
                        previous = c.A0;
                        c.A0 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, previous);
                        c.RA = 0x8010AB5C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rsin(c, m);
                        previous = c.S0;
                        // The offset multiplier here is S0-3 rather than S0-2, so a pass with S0 =
                        // 3 lands exactly at the base offsets.
                        c.S1 = c.S0 - 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -3, c.S1, previous);
                        previous = c.V0;
                        uint _tmp9 = c.S1;
                        long _m2 = (long)(int)previous * (long)(int)_tmp9;
                        c.LO = (uint)_m2;
                        c.HI = (uint)(_m2 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, previous, _tmp9, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        if ((int)c.V1 < 0) {
                            previous = c.V1;
                            c.V1 = c.V1 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, previous);
                        }
                        c.V0 = mem.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        previous = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, previous);
                        previous = c.V0;
                        uint _tmp10 = c.V1;
                        c.V0 = previous + _tmp10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, _tmp10);
                        previous = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, previous);
                        mem.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        c.A0 = (uint)(short)mem.ReadU16(c.S2 + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                        previous = c.A0;
                        c.A0 = c.A0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, previous);
                        previous = c.A0;
                        c.A0 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, previous);
                        c.RA = 0x8010AB9C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rcos(c, m);
                        previous = c.V0;
                        uint _tmp11 = c.S1;
                        long _m3 = (long)(int)previous * (long)(int)_tmp11;
                        c.LO = (uint)_m3;
                        c.HI = (uint)(_m3 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, previous, _tmp11, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        if ((int)c.V1 >= 0) {
                            previous = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                        } else {
                            previous = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, previous);
                            previous = c.V1;
                            c.V1 = c.V1 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, previous);
                        }
                        c.A1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        previous = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, previous);
                        c.V0 = mem.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                        previous = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, previous);
                        mem.WriteU16(c.SP + 24, (ushort)(c.S3 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                        mem.WriteU16(c.SP + 26, (ushort)(c.S3 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                        previous = c.V0;
                        uint _tmp12 = c.V1;
                        c.V0 = previous + _tmp12;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, previous, _tmp12);
                        previous = c.V0;
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, previous);
                        mem.WriteU16(c.SP + 22, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        c.RA = 0x8010ABDC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        c.V0 = (int)c.S0 < (int)c.S4 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, c.S0, c.S4);
                    } while (c.V0 != 0);
                }
            }
        }
        // These reloads restore RA and S0–S5 from the frame slots on every path that does not
        // leave through `Dispatcher.Call`, including the early skip when the first call returns
        // -1.
        c.RA = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S5 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        previous = c.SP;
        // Raising SP by 96 releases the frame whose slots at SP+16..88 were used above. No stack
        // access may follow this line.
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, previous);
    }
}
