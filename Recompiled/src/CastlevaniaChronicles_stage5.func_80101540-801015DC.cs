/*
 * Two routines on the emulated MIPS register state, each saving the callee-saved registers it uses
 * in a stack frame and restoring them before returning, with register and memory steps paired with
 * PgxpCpu calls when Pgxp.CpuTracking is on. func_80101540 calls func_800181D4, then, unless the
 * byte at 0x80059286 equals 10, runs a fixed chain of calls on its argument and increments the
 * word at 0x800592F8. func_801015DC reads that same word to derive a byte value that steps through
 * three settings, then queues eight 32-wide sprites in a row through GsSortFastSprite using the
 * table passed in A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101540(CpuContext c, IMemory m) {
        var rdram = (PSMemory) m;
        uint old = c.SP;
        // The 24-byte frame holds S0 at SP+16 and RA at SP+20, since the nested calls below
        // overwrite both.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old);
        rdram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        rdram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The argument is kept in S0 because each call may overwrite A0; it is handed again to
        // func_8001E0F0, func_80022118, the dispatched routine and func_8001771C.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the address after each call site before the call, so the callee sees
        // the return address it would expect.
        c.RA = 0x80101554;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800181D4(c, m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80060000 - 0x6d7a = 0x80059286; equality of this unsigned byte with 10 skips all the
        // work below, including the counter increment.
        c.V1 = rdram.ReadU8(c.V0 - 0x6d7a);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0xa;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A1 is the word at 0x80059270 and A0 becomes 0x80060000 - 0x57f8 = 0x8005A808, the
            // two arguments for func_8001CC04.
            c.A1 = rdram.ReadU32(c.V0 - 0x6d90);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0x6d90, c.A1);
            old = c.A0;
            c.A0 -= 0x57f8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x57f8, c.A0, old);
            c.RA = 0x80101578;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001CC04(c, m);
            c.RA = 0x80101580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017CE0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0xffffffff is -1 as a signed second argument.
            c.A1 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8010158c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001E0F0(c, m);
            c.RA = 0x80101594;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80021E80(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010159c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80022118(c, m);
            c.RA = 0x801015a4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80017CE0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801015ac;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This target is reached through the dispatcher by address rather than by a direct
            // method call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80100904);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x801015b8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001771C(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Increments the word at 0x800592F8, the counter func_801015DC reads; it advances only
            // on calls that take this branch.
            c.V0 = rdram.ReadU32(c.V1 - 0x6d08);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 0x6d08, c.V0);
            old = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old);
            rdram.WriteU32(c.V1 - 0x6d08, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6d08, c.V0);
        } else {
            // On this path V0 holds 0x80060000 on return, instead of the new counter value left by
            // the other branch.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.RA = rdram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = rdram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        old = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801015DC(CpuContext c, IMemory m) {
        var rdram = (PSMemory) m;
        uint old = c.SP;
        // The 80-byte frame holds the sprite record at SP+16 to SP+35, and S0 to S3 plus RA at
        // SP+56 to SP+72.
        c.SP -= 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, old);
        rdram.WriteU32(c.SP + 68, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
        // The caller's A0 is kept in S3 and passed as A1 on every GsSortFastSprite call.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // V0 becomes 0x40000040, stored as the first word of the record at SP+16.
        c.V0 = 0x40000000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint address = c.V1 - 0x6d08;
        c.V1 = rdram.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1);
        old = c.V0;
        c.V0 |= 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x40, c.V0, old);
        rdram.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 0x14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU32(c.SP + 72, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
        rdram.WriteU32(c.SP + 64, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
        rdram.WriteU32(c.SP + 60, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
        rdram.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
        // Both paths store 0x14 at SP+28; a negative counter also gets +3 so the arithmetic shift
        // by 2 divides toward zero, e.g. -5 becomes -2 and shifts to -1 rather than -2.
        if ((int) c.V1 >= 0) {
            rdram.WriteU16(c.SP + 28, (ushort) (c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        } else {
            rdram.WriteU16(c.SP + 28, (ushort) (c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            old = c.V1;
            c.V1 = c.V1 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, old);
        }
        // 0x55555556 is the standard multiplier for signed division by 3: the high word of the
        // product is the quotient, adjusted for negatives below.
        c.V0 = 0x55550000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.V0 |= 0x5556;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x5556, c.V0, old);
        c.A0 = (uint)((int) c.V1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, c.V1);
        long product = (long)(int)c.A0 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
        // S0 is the sprite index starting at 0; S2 = 0xc0 and S1 = 0x20 are written into every
        // record in the loop.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.S2 = 0xc0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S1 = 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Fixed record fields: byte 0x40 at +31, halfword 0x30 at +32 and halfword 0x1f0 at +34.
        rdram.WriteU8(c.SP + 31, (byte) (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.V0 = 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        rdram.WriteU16(c.SP + 32, (ushort) (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 0x1f0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        old = c.V1;
        // V1 becomes the sign word of the adjusted counter (0 or -1); subtracting it from HI turns
        // the floored quotient into one truncated toward zero.
        c.V1 = (uint)((int) c.V1 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, old);
        rdram.WriteU16(c.SP + 34, (ushort) (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        old = c.V1;
        c.V1 = c.A3 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 3, c.V1, c.A3, old);
        // V0 = 3 * quotient, so A0 - V0 is A0 mod 3.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        old = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old, c.V1);
        old = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, old, c.V0);
        old = c.A0;
        // The remainder r gives 32*r - 96, stored as a byte at SP+30: counter 9 gives A0 = 2, HI =
        // 0, r = 2, so -32 and byte 0xE0; counter 12 gives A0 = 3, HI = 1, r = 0, byte 0xA0. The
        // value changes every 4 counts and repeats every 12.
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, old);
        old = c.A0;
        c.A0 -= 0x60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x60, c.A0, old);
        rdram.WriteU8(c.SP + 30, (byte) (c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
        // Eight passes with S0 = 0..7 reuse the same stack record; only the halfword at SP+20
        // changes, 32*S0, from 0 to 224, so the fields set above must stay untouched inside the
        // loop.
        do {
            // Interrupts are polled once per pass.
            Interrupts.Poll(c, m);
            c.V0 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, c.S0);
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // GsSortFastSprite receives the record at SP+16, the caller's table from S3, and 0x10
            // as its third argument.
            c.A2 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            rdram.WriteU16(c.SP + 20, (ushort) (c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            // The halfword at +22 is 0xc0 and both halfwords at +24 and +26 are 0x20 on every
            // pass.
            rdram.WriteU16(c.SP + 22, (ushort) (c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22, c.S2);
            rdram.WriteU16(c.SP + 24, (ushort) (c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            rdram.WriteU16(c.SP + 26, (ushort) (c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            c.RA = 0x80101698;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFastSprite(c, m);
            old = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, old);
            // The set-less-than against 8 ends the loop once S0 reaches 8.
            c.V0 = (uint)((int) c.S0 < 0x8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 8, c.V0, c.S0);
        } while (c.V0 != 0);
        // Restores RA and S0 to S3 from the frame before releasing its 80 bytes.
        c.RA = rdram.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
        c.S3 = rdram.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
        c.S2 = rdram.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
        c.S1 = rdram.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
        c.S0 = rdram.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
        old = c.SP;
        c.SP += 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, old);
        return;
    }
}
