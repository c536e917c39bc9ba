/*
 * Runs a routine for the emulated MIPS CPU on the shared CpuContext and PSMemory. It saves
 * callee-saved registers and, when asked, rewrites two words near base 2147876864 from a halfword,
 * a mode byte and a pair of words in that same area. It then picks one of several call sequences
 * to GsSortBg, GsSortFastBg, func_8004E694, func_8004E480 and func_8010DF3C, using the byte at
 * base-28026 and the mode byte at base-27952. Arguments pass through A0–A3, with S3 given to every
 * call. When Pgxp.CpuTracking is on, each register or memory effect is mirrored to PgxpCpu right
 * after it, so the tracker stays in step with the integer state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C90_stage2(CpuContext c, IMemory m) {
            // The IMemory argument must really be a PSMemory; otherwise this cast throws before
            // any guest state changes.
            var memory = (PSMemory)m;
            // prev, lhs and rhs hold operand values from before each operation, so the PGXP calls
            // see both the inputs and the result.
            uint prev, lhs, rhs;
            long product;
            bool valueChosen;
// S4, S2, S1 and S0 go to frame slots SP+32, +24, +20 and +16. The epilogue reloads them from the
// same offsets, so these offsets must stay matched.
memory.WriteU32((c.SP + 32u), c.S4);
if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
memory.WriteU32((c.SP + 24u), c.S2);
if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
memory.WriteU32((c.SP + 20u), c.S1);
if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
// The incoming V0 acts as a flag. Nonzero skips this setting. Zero stores 240 or 512 at
// base-27900, depending on whether the signed halfword at base-28088 is below 128: 100 gives 240,
// 128 gives 512, -5 gives 240.
if (c.V0 != 0u) {
    memory.WriteU32((c.SP + 16u), c.S0);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
} else {
    memory.WriteU32((c.SP + 16u), c.S0);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var address1 = c.V0 - 28088u;
    // The cast through short sign-extends the halfword, so negative values stay negative in the
    // signed compare below.
    c.V0 = (uint)((short)memory.ReadU16(address1));
    if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
    // Emulates SLTI: a signed compare leaves 1 or 0 in V0, and the branch then tests that flag.
    prev = c.V0;c.V0 = (((int)c.V0 < (long)128u) ? 1U : 0U);
    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)128, c.V0, prev);
    if (c.V0 != 0u) {
        c.V1 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 240;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V1 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 512;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    // When the mode byte equals 1, base-27900 is written again at the end of the next block, and
    // that later store replaces this one.
    memory.WriteU32((c.V1 - 27900u), c.V0);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27900u, c.V0);
}
c.V0 = 2147876864;
if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// Byte loads carry no tracked value, so register 3 is invalidated in PGXP rather than updated.
c.V1 = memory.ReadU8((c.V0 - 27952u));
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 1u;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Only a mode byte equal to 1 makes the routine read the words at base-22520 and base-22516 to set
// base-27892 and base-27900.
if (c.V1 != c.V0) {
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
} else {
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    var address2 = c.V0 - 22520u;
    c.V0 = memory.ReadU32(address2);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
    // Signed division by 2048, rounded toward zero: 2047 is added to negatives before the
    // arithmetic shift. For example, -1 becomes 2046 >> 11 = 0, -4096 becomes -2049 >> 11 = -2,
    // and 5000 gives 2.
    if ((int)c.V0 < 0) {
        prev = c.V0;c.V0 = (uint)((long)c.V0 + 2047L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
    }
    prev = c.V0;c.V0 = (uint)((int)c.V0 >> 11);
    if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
    // A quotient below 350 stores 1024 at base-27892; anything else stores 1280. For example, the
    // word 700000 gives 341 and so 1024.
    prev = c.V0;c.V0 = (((int)c.V0 < (long)350u) ? 1U : 0U);
    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)350, c.V0, prev);
    if (c.V0 != 0u) {
        c.V1 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 1024;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V1 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 1280;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    memory.WriteU32((c.V1 - 27892u), c.V0);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27892u, c.V0);
    c.V1 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // V0 becomes the address of the first word, so address3 names the second word just after it.
    prev = c.V1;c.V0 = c.V1 - 22520u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-22520), c.V0, prev);
    var address3 = c.V0 + 4u;
    c.V0 = memory.ReadU32(address3);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
    if ((int)c.V0 < 0) {
        prev = c.V0;c.V0 = (uint)((long)c.V0 + 2047L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
    }
    prev = c.V0;c.V0 = (uint)((int)c.V0 >> 11);
    if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
    // The tree for base-27900 works on quotients by 2048. If second < 120 and first < 408, it
    // stores 512. Otherwise first < 480 gives 768, and anything else gives 1024. For example,
    // first 900000 (439) and second 100000 (48) fail 408 but pass 480, giving 768.
    prev = c.V0;c.V0 = (((int)c.V0 < (long)120u) ? 1U : 0U);
    if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)120, c.V0, prev);
    // valueChosen records that the 512 case has already set V0 and V1, so the 480 test is skipped.
    // On the other paths V0 is left holding the base, so address4 resolves to the first word.
    valueChosen = false;
    if (c.V0 != 0u) {
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Rereads the first word through V1, which still holds base 2147876864.
        c.V0 = memory.ReadU32((c.V1 - 22520u));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 22520u, c.V0);
        if ((int)c.V0 < 0) {
            prev = c.V0;c.V0 = (uint)((long)c.V0 + 2047L);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
        }
        prev = c.V0;c.V0 = (uint)((int)c.V0 >> 11);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
        prev = c.V0;c.V0 = (((int)c.V0 < (long)408u) ? 1U : 0U);
        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)408, c.V0, prev);
        if (c.V0 != 0u) {
            c.V1 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 512;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            valueChosen = true;
        } else {
            c.V1 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
    } else {
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }
    if (!valueChosen) {
        var address4 = c.V0 - 22520u;
        c.V0 = memory.ReadU32(address4);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
        if ((int)c.V0 < 0) {
            prev = c.V0;c.V0 = (uint)((long)c.V0 + 2047L);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
        }
        prev = c.V0;c.V0 = (uint)((int)c.V0 >> 11);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
        prev = c.V0;c.V0 = (((int)c.V0 < (long)480u) ? 1U : 0U);
        if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)480, c.V0, prev);
        if (c.V0 != 0u) {
            c.V1 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 768;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V1 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1024;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
    }
    // Every arm leaves V1 at the base, so this store always lands at base-27900.
    memory.WriteU32((c.V1 - 27900u), c.V0);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27900u, c.V0);
    // V0 is reset to the base whether or not the block ran, because the byte at base-28026 below
    // is addressed from it.
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
}
// A byte equal to 21 takes the short GsSortBg path at the end. Any other value goes on to the
// paths chosen by the mode byte.
c.V1 = memory.ReadU8((c.V0 - 28026u));
if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 21u;
if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0) {
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = memory.ReadU8((c.V0 - 27952u));
    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // Emulates SLTIU. The unsigned compare sends mode bytes 0 and 1 to the arm starting at the
    // record built from 2148597760-5560 with func_8004E694. Values 2 and up take this arm.
    prev = c.V0;c.V0 = (((uint)c.V0 < (long)(2u)) ? 1U : 0U);
    if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
    if (c.V0 == 0u) {
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address5 = c.V0 - 5568u;
        // The word at 2148597760-5568 picks the first call. Zero copies the halfwords into the
        // record at that base-5560 and calls GsSortFastBg with A2 = 9. Nonzero calls func_8010DF3C
        // with S3 in A0.
        c.V0 = memory.ReadU32(address5);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address5, c.V0);
        if (c.V0 == 0u) {
            c.A0 = 2148597760;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;c.A0 = (uint)((long)c.A0 - 5560L);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-5560), c.A0, prev);
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.V0 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2147876864;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var address6 = c.V0 - 28088u;
            c.V0 = memory.ReadU16(address6);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
            var address7 = c.V1 - 28086u;
            c.V1 = memory.ReadU16(address7);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, address7, c.V1);
            c.A2 = 9u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The halfwords at base-28088 and base-28086 go to offsets 12 and 14 of the A0 record.
            // ReadU16 zero-extends and the store truncates back, so no sign handling is needed for
            // this copy.
            memory.WriteU16((c.A0 + 12u), (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
            memory.WriteU16((c.A0 + 14u), (ushort)(c.V1));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
            // RA is loaded with the emulated return address before each call, the same value a jal
            // would leave there.
            c.RA = 2148536164u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastBg(c, m);
            // V1 is set only after the call returns, because the callee may overwrite V0 and V1.
            // With the ORI at 218 it becomes 1717986919.
            c.V1 = 1717960704;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.A0 = 2148597760;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 2148536116u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010DF3C(c, m);
            c.V1 = 1717960704;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        prev = c.V1;c.V1 = (uint)((uint)c.V1 | 26215UL);
        if(Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, prev);
        c.T0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // T0 keeps the record at base-5560, and A0 points to T0+16436. The halfwords computed next
        // go to T0+16448 and T0+16450, which are offsets 12 and 14 of that A0 record.
        prev = c.T0;c.T0 = (uint)((long)c.T0 - 5560L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-5560), c.T0, prev);
        prev = c.T0;c.A0 = (uint)((long)c.T0 + 16436L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, (short)16436, c.A0, prev);
        c.A3 = memory.ReadU16((c.V0 - 28086u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 - 28086u, c.A3);
        c.A1 = c.S3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // ReadU16 zero-extends, so shifting left 16 then arithmetic right 16 sign-extends the
        // halfword y. A3 keeps the shifted copy so its sign can be taken at 261.
        prev = c.A3;c.A3 = (uint)(c.A3 << 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, prev);
        prev = c.A3;c.V0 = (uint)((int)c.A3 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 16, c.V0, prev);
        // HI of y times 1717986919, shifted right one, minus the sign word (-1 if negative), gives
        // y divided by 5 toward zero. For y=23: HI=9, 9>>1=4, minus 0 gives 4. For y=-23: HI=-10,
        // -10>>1=-5, minus -1 gives -4.
        lhs = c.V0;rhs = c.V1;product = (long)(int)lhs * (long)(int)rhs;c.LO = (uint)product;c.HI = (uint)(product >> 32);
        if(Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = memory.ReadU16((c.V0 - 28088u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
        c.A2 = 18u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        prev = c.V1;c.V1 = (uint)(c.V1 << 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
        prev = c.V1;c.V0 = (uint)((int)c.V1 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
        // Adding the sign bit before the shift halves x toward zero. For example, -7 becomes -6 >>
        // 1 = -3, and 7 gives 3.
        prev = c.V1;c.V1 = (uint)(c.V1 >> 31);
        if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
        lhs = c.V0;rhs = c.V1;c.V0 = (uint)((long)lhs + (long)rhs);
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;c.V0 = (uint)((int)c.V0 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
        memory.WriteU16((c.T0 + 16448u), (ushort)(c.V0));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 16448u, c.V0);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address8 = c.V0 - 5568u;
        c.V0 = memory.ReadU32(address8);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address8, c.V0);
        prev = c.A3;c.A3 = (uint)((int)c.A3 >> 31);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, prev);
        // The word at base-5568 is shifted down 8 and 54 is added, then the result is subtracted
        // from y/5. For example, y=100 and word=2560 give 20 - (10+54) = -44 at T0+16450.
        prev = c.V0;c.V0 = (uint)((int)c.V0 >> 8);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        prev = c.V0;c.V0 = (uint)((long)c.V0 + 54L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)54, c.V0, prev);
        c.T1 = c.HI;
        if(Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        prev = c.T1;c.V1 = (uint)((int)c.T1 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 1, c.V1, prev);
        lhs = c.V1;rhs = c.A3;c.V1 = (uint)((long)lhs - (long)rhs);
        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, lhs, rhs);
        lhs = c.V1;rhs = c.V0;c.V1 = (uint)((long)lhs - (long)rhs);
        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        memory.WriteU16((c.T0 + 16450u), (ushort)(c.V1));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 16450u, c.V1);
        c.RA = 2148536292u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastBg(c, m);
    } else {
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1 holds the record at base-5560 across the calls below. S registers are saved at entry
        // and restored at exit, so the callees are expected to keep them.
        prev = c.V0;c.S1 = (uint)((long)c.V0 - 5560L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-5560), c.S1, prev);
        c.A0 = c.S1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = 9u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 4u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // S2 and S0 hold base 2147876864 so the halfwords at base-28088 and base-28086 can be
        // reread after each call.
        c.S2 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = memory.ReadU16((c.S2 - 28088u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28088u, c.V0);
        c.V1 = memory.ReadU16((c.S0 - 28086u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 28086u, c.V1);
        // Only the upper half of S4 is set before the call. The ORI after it completes S4 as
        // 1717986919 for the two later divide-by-5 steps.
        c.S4 = 1717960704;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        memory.WriteU16((c.S1 + 12u), (ushort)(c.V0));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 12u, c.V0);
        memory.WriteU16((c.S1 + 14u), (ushort)(c.V1));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 14u, c.V1);
        c.RA = 2148535848u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E694(c, m);
        prev = c.S4;c.S4 = (uint)((uint)c.S4 | 26215UL);
        if(Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (ushort)26215, c.S4, prev);
        c.T0 = memory.ReadU16((c.S0 - 28086u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 - 28086u, c.T0);
        prev = c.S1;c.A0 = (uint)((long)c.S1 + 16436L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)16436, c.A0, prev);
        prev = c.T0;c.T0 = (uint)(c.T0 << 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 16, c.T0, prev);
        prev = c.T0;c.V0 = (uint)((int)c.T0 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 16, c.V0, prev);
        lhs = c.V0;rhs = c.S4;product = (long)(int)lhs * (long)(int)rhs;c.LO = (uint)product;c.HI = (uint)(product >> 32);
        if(Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, lhs, rhs, true);
        c.A1 = c.S3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = 18u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V1 = memory.ReadU16((c.S2 - 28088u));
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
        c.A3 = 24u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        prev = c.V1;c.V1 = (uint)(c.V1 << 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
        prev = c.V1;c.V0 = (uint)((int)c.V1 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
        prev = c.V1;c.V1 = (uint)(c.V1 >> 31);
        if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
        lhs = c.V0;rhs = c.V1;c.V0 = (uint)((long)lhs + (long)rhs);
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        prev = c.V0;c.V0 = (uint)((int)c.V0 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
        prev = c.T0;c.T0 = (uint)((int)c.T0 >> 31);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 31, c.T0, prev);
        memory.WriteU16((c.S1 + 16448u), (ushort)(c.V0));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16448u, c.V0);
        c.T1 = c.HI;
        if(Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        prev = c.T1;c.V0 = (uint)((int)c.T1 >> 1);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, prev);
        lhs = c.V0;rhs = c.T0;c.V0 = (uint)((long)lhs - (long)rhs);
        if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
        // On this path a fixed 54 is subtracted: y=100 gives 20-54 = -34 at S1+16450. The record
        // at S1+16436 then goes to func_8004E480 with A2 = 18 and A3 = 24.
        prev = c.V0;c.V0 = (uint)((long)c.V0 - 54L);
        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-54), c.V0, prev);
        memory.WriteU16((c.S1 + 16450u), (ushort)(c.V0));
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16450u, c.V0);
        c.RA = 2148535940u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E480(c, m);
        // With the ORI, V1 becomes 937983. If the first word at base-22520 is greater than that,
        // the path ends after one func_8004E480 call. Otherwise a second record is filled and two
        // more calls follow.
        c.V1 = 917504;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address9 = c.V0 - 22520u;
        c.V0 = memory.ReadU32(address9);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address9, c.V0);
        prev = c.V1;c.V1 = (uint)((uint)c.V1 | 20479UL);
        if(Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)20479, c.V1, prev);
        lhs = c.V1;rhs = c.V0;c.V1 = (((int)lhs < (int)rhs) ? 1U : 0U);
        if(Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
        if (c.V1 != 0u) {
            prev = 0u;c.V0 = 32768u;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, prev);
        } else {
            prev = 0u;c.V0 = 32768u;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, prev);
            c.V1 = (uint)((short)memory.ReadU16((c.S2 - 28088u)));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
            // Both arms add 32768 to S1. Only a negative x also gets 3 added, so the shift by 2 at
            // 397 divides by four toward zero: -5 becomes -2 >> 2 = -1, and 5 gives 1.
            if ((int)c.V1 >= 0) {
                lhs = c.S1;rhs = c.V0;c.S1 = (uint)((long)lhs + (long)rhs);
                if(Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
            } else {
                lhs = c.S1;rhs = c.V0;c.S1 = (uint)((long)lhs + (long)rhs);
                if(Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                prev = c.V1;c.V1 = (uint)((long)c.V1 + 3L);
                if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, prev);
            }
            // S0 becomes the A0 record at base+27312 for this func_8004E480 call. The shifted S1
            // receives x/4 at +116 and the constant 32 at +118.
            c.S0 = 2148597760;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            prev = c.S0;c.S0 = (uint)((long)c.S0 + 27312L);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)27312, c.S0, prev);
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 19u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 24u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            prev = c.V1;c.V0 = (uint)((int)c.V1 >> 2);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, prev);
            memory.WriteU16((c.S1 + 116u), (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 116u, c.V0);
            c.V0 = 32u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16((c.S1 + 118u), (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 118u, c.V0);
            c.RA = 2148536032u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E480(c, m);
            c.V1 = memory.ReadU16((c.S2 - 28088u));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
            prev = c.V1;c.V1 = (uint)(c.V1 << 16);
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
            prev = c.V1;c.V0 = (uint)((int)c.V1 >> 16);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
            // x is multiplied by the S4 constant so that HI, corrected by the sign, gives x
            // divided by 5 toward zero. The result is stored at S1+16552.
            lhs = c.V0;rhs = c.S4;product = (long)(int)lhs * (long)(int)rhs;c.LO = (uint)product;c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, lhs, rhs, true);
            prev = c.S0;c.A0 = (uint)((long)c.S0 + 16436L);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)16436, c.A0, prev);
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // A2 = 31 serves twice: as the third argument to GsSortFastBg, and as the shift count
            // that turns V1 into the sign word (-1 or 0) used at 428.
            c.A2 = 31u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            rhs = c.A2;lhs = c.V1;c.V1 = (uint)((int)lhs >> ((int)rhs & 31));
            if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)rhs & 31, c.V1, lhs);
            c.T1 = c.HI;
            if(Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            prev = c.T1;c.V0 = (uint)((int)c.T1 >> 1);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, prev);
            lhs = c.V0;rhs = c.V1;c.V0 = (uint)((long)lhs - (long)rhs);
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            memory.WriteU16((c.S1 + 16552u), (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16552u, c.V0);
            c.RA = 2148536292u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastBg(c, m);
        }
    }
} else {
    // When the byte equals 21, GsSortBg gets the record at 2148597760+10876, S3 and 18.
    // func_8010DF3C then runs with S3 in A0.
    c.V0 = 2147876864;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = 2148597760;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    prev = c.A0;c.A0 = (uint)((long)c.A0 + 10876L);
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)10876, c.A0, prev);
    c.A1 = c.S3;
    if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
    c.A2 = 18u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 2148535760u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.GsSortBg(c, m);
    c.A0 = c.S3;
    if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
    c.RA = 2148535768u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010DF3C(c, m);
}
// SP on entry must point at a 40-byte frame whose +28 and +36 slots already hold S3 and RA. The
// epilogue reloads them along with the four saved registers, then raises SP by 40.
c.RA = memory.ReadU32((c.SP + 36u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
c.S4 = memory.ReadU32((c.SP + 32u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
c.S3 = memory.ReadU32((c.SP + 28u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
c.S2 = memory.ReadU32((c.SP + 24u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
c.S1 = memory.ReadU32((c.SP + 20u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
c.S0 = memory.ReadU32((c.SP + 16u));
if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
prev = c.SP;c.SP = (uint)((long)c.SP + 40L);
if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
return;
    }
}
}
