/*
 * Draws a vertical run of 14 sprites with GsSortFastSprite and, when the object's word at +120
 * equals 1, two more with GsSortFlipSprite. It fills one sprite record in its own stack frame and
 * passes it to each sort call, along with the caller's first argument and priority 13. The object
 * pointer in A1 supplies the inputs. Its words at +88 and +92 go through func_80028638, and the
 * halfwords that call leaves at SP+64 and SP+68 serve as base x and y. Its byte +9 picks the
 * stack's u value, x shift and width, and its bytes +2 and +6, together with a global byte, choose
 * the extra sprites. Between calls the record is only rewritten field by field, so a value stored
 * early, such as tpage 26 at SP+28, carries into every later draw.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801073B0(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory? psMem = (PSMemory)m;
        var startingSp = c.SP;
        ulong tmp;
        // Reserves a 96-byte frame. SP+16 to SP+43 hold the sprite record and SP+56 to SP+61 a
        // copy of a six-byte table. SP+64 and SP+68 receive func_80028638's results, and SP+72 to
        // SP+91 keep the saved S0 to S3 and RA.
        c.SP = (uint)(c.SP - 96);
        // Each PgxpCpu call mirrors the operation just performed into the PGXP tracker. It runs
        // only while Pgxp.CpuTracking is set, after c or memory has already been updated.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-96, c.SP, startingSp);
        psMem!.WriteU32((uint)(c.SP + 84), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84u, c.S3);
        // S3 keeps the first argument across all the calls; it is passed as A1 to every sort call
        // below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        psMem!.WriteU32((uint)(c.SP + 72), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72u, c.S0);
        // S0 keeps the object pointer so its fields can be read after func_80028638 returns; it
        // stays valid only until it is reused for the constant 16.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // SP+64 (here) and SP+68 (A3, below) are given to func_80028638 as result locations; the
        // code later reads halfwords from both as the base x and y.
        c.A2 = (uint)(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)64, c.A2, c.SP);
        uint prevV0;
        // V0 = 0x80100000, so T3 becomes 0x8010093C, the start of the six-byte table copied below.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        psMem!.WriteU32((uint)(c.SP + 88), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        psMem!.WriteU32((uint)(c.SP + 80), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80u, c.S2);
        psMem!.WriteU32((uint)(c.SP + 76), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76u, c.S1);
        prevV0 = c.V0;
        c.T3 = (uint)(c.V0 + 2364);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)2364, c.T3, prevV0);
        // The left/right pair assembles an unaligned 32-bit load of bytes T3 to T3+3 into T0.
        // ReadWordLeft takes the +3 address and ReadWordRight the +0 address.
        c.T0 = psMem!.ReadWordLeft(c.T0, (uint)(c.T3 + 3));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = psMem!.ReadWordRight(c.T0, (uint)(c.T3 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        // The last two table bytes are loaded sign-extended, but only their low bytes are stored,
        // so the copy is byte-exact.
        c.T1 = (uint)(sbyte)psMem!.ReadU8((uint)(c.T3 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)(sbyte)psMem!.ReadU8((uint)(c.T3 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // Writes the four bytes back with the matching unaligned store pair at SP+56 to SP+59,
        // then the two single bytes at SP+60 and SP+61. The table can then be indexed relative to
        // SP.
        psMem!.WriteWordLeft((uint)(c.SP + 59), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        psMem!.WriteWordRight((uint)(c.SP + 56), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        psMem!.WriteU8((uint)(c.SP + 60), (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        psMem!.WriteU8((uint)(c.SP + 61), (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61, c.T2);
        // The object's words at +88 and +92 are the two inputs to func_80028638.
        c.A0 = psMem!.ReadU32((uint)(c.S0 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        c.A1 = psMem!.ReadU32((uint)(c.S0 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        c.A3 = (uint)(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)68, c.A3, c.SP);
        // RA is set to the return address the MIPS call would have used; the caller's RA was saved
        // at SP+88 and is reloaded at the end.
        c.RA = 2148561932u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Fields that stay fixed for the whole stack loop, using the GsSPRITE layout the sort
        // calls take: attribute 64 at record offset 0, tpage 26 at offset 12, and cx 992 and cy 3
        // at offsets 16 and 18.
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psMem!.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 26u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psMem!.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psMem!.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psMem!.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // Byte +9 of the object indexes the copied table. For example, with +9 equal to 2, V0
        // becomes SP+58, and the third copied byte is stored as u at SP+30; values 0 to 5 select
        // one of the six copied bytes.
        c.V1 = psMem!.ReadU8((uint)(c.S0 + 9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = (uint)(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)56, c.V0, c.SP);
        tmp = c.V0;
        prevV0 = c.V0;
        c.V0 = (uint)(tmp + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prevV0, c.V1);
        c.V1 = psMem!.ReadU8((uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // v is 192 for every sprite in the stack.
        c.V0 = 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psMem!.WriteU8((uint)(c.SP + 31), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        psMem!.WriteU8((uint)(c.SP + 30), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
        // S2 becomes 8 when byte +9 is 0, 1 or 2 and 0 otherwise: sltiu yields 1 or 0, and the
        // shift by 3 turns that into the x shift added on every pass.
        c.V0 = psMem!.ReadU8((uint)(c.S0 + 9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S1 is the pass counter, starting at 0.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        prevV0 = c.V0;
        c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, prevV0);
        prevV0 = c.V0;
        c.S2 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 3, c.S2, prevV0);
        // One sprite per pass, S1 running 0 to 13; each pass moves y up by 16 while x stays fixed.
        while (true) {
            // Polls the runtime for pending interrupts once per pass.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // x = base x from SP+64 plus S2; only the low 16 bits are stored.
            c.V0 = psMem!.ReadU16((uint)(c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64u, c.V0);
            var prevS1 = c.S1;
            // Shifting S1 left 16 and then arithmetically right 12 gives S1 times 16 as a signed
            // 16-bit value. With S1 = 3 that is 48, so y = base y - 48 + 24 = base y - 24.
            c.V1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, prevS1);
            prevV0 = c.V0;
            ulong tmp64;
            tmp64 = c.V0;
            tmp64 += (uint)c.S2;
            c.V0 = (uint)tmp64;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, prevV0, c.S2);
            psMem!.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V0 = psMem!.ReadU16((uint)(c.SP + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 68u, c.V0);
            var prevV1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, prevV1);
            prevV0 = c.V0;
            ulong tmp64_2;
            tmp64_2 = c.V0;
            tmp64_2 -= (uint)c.V1;
            c.V0 = (uint)tmp64_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prevV0, c.V1);
            prevV0 = c.V0;
            ulong tmp64_3;
            tmp64_3 = c.V0;
            tmp64_3 += 24u;
            c.V0 = (uint)tmp64_3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, prevV0);
            psMem!.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            // Width comes from byte +9 (n): the high word of n times 0xAAAAAAAB is floor(2n/3),
            // and shifting that left 3 and masking with 0xFF0 gives floor(n/3) times 16, plus 16.
            // Example n = 4: HI = 2, 2 << 3 = 16, 16 & 0xFF0 = 16, width 32. With n = 2, HI = 1
            // gives 8, and 8 & 0xFF0 = 0, so the width is 16.
            c.V1 = psMem!.ReadU8((uint)(c.S0 + 9));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2863267840u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prevV0 = c.V0;
            ulong tmp64_4;
            tmp64_4 = c.V0;
            tmp64_4 |= 43691u;
            c.V0 = (uint)tmp64_4;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, prevV0);
            // Both factors are zero-extended, so this is the unsigned 64-bit product; only its
            // high word is used.
            ulong mlo, mhi;
            ulong tmp64_5;
            tmp64_5 = c.V1;
            tmp64_5 *= c.V0;
            mlo = (uint)tmp64_5;
            mhi = (uint)(tmp64_5 >> 32);
            c.LO = (uint)mlo;
            c.HI = (uint)mhi;
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            c.A0 = (uint)(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // Priority 13 is used for every sort call; A0 points at the record at SP+16.
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // h is 16 for every sprite in the stack.
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psMem!.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            prevV0 = c.V0;
            c.V0 = (uint)(c.T0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, c.T0);
            prevV0 = c.V0;
            ulong tmp64_8;
            tmp64_8 = c.V0;
            tmp64_8 &= 4080u;
            c.V0 = (uint)tmp64_8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4080, c.V0, prevV0);
            prevV0 = c.V0;
            ulong tmp64_9;
            tmp64_9 = c.V0;
            tmp64_9 += 16u;
            c.V0 = (uint)tmp64_9;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prevV0);
            psMem!.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.RA = 2148562104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal GsSortFastSprite
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The counter is compared as a sign-extended 16-bit value, so the loop ends after the
            // pass with S1 = 13.
            prevV0 = c.V0;
            c.V0 = (uint)(c.S1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, c.S1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            prevV0 = c.V0;
            tmp = c.V0;
            c.V0 = (uint)(tmp << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prevV0);
            prevV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prevV0);
            prevV0 = c.V0;
            c.V0 = (uint)((int)c.V0 < 14 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)14, c.V0, prevV0);
            if (c.V0 == 0) {
                break;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // The extra sprites are drawn only when the object's word at +120 equals 1. For any other
        // value, only V1 is loaded and the function goes straight to its epilogue.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = psMem!.ReadU32((uint)(c.S0 + 120));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 120, c.A0);
        if (c.A0 != c.V0) {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            uint prevV1;
            // V1 = 0x80060000, so the byte read below comes from the fixed address 0x80059243; its
            // value picks between the two layouts.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = psMem!.ReadU8((uint)(c.S0 + 6));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = psMem!.ReadU8((uint)(c.V1 - 28093));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // S1 becomes the first flip sprite's x offset; it stays 0 unless a branch sets it.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // Zeroes record offsets 24 and 26 (SP+40 and SP+42) before the flip calls; the stack
            // loop never wrote them.
            psMem!.WriteU16((uint)(c.SP + 42), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            psMem!.WriteU16((uint)(c.SP + 40), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            // Both layouts use this attribute: byte +6 shifted into bit 23 and up, combined with
            // 64. With byte +6 = 1 the value is 0x00800040.
            prevV0 = c.V0;
            ulong tmp64_10;
            tmp64_10 = c.V0;
            tmp64_10 <<= 23;
            c.V0 = (uint)tmp64_10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, prevV0);
            prevV0 = c.V0;
            ulong tmp64_11;
            tmp64_11 = c.V0;
            tmp64_11 |= 64u;
            c.V0 = (uint)tmp64_11;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prevV0);
            // A nonzero global byte selects the first layout: the first sprite is at y - 57, and
            // the second is 32 by 96 at y - 56. Zero selects the second layout: the first sprite
            // is at y - 56, and the second is 40 by 88 at y - 48.
            if (c.V1 != 0) {
                psMem!.WriteU32((uint)(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = psMem!.ReadU8((uint)(c.S0 + 6));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The first flip sprite's x offset is 6 when byte +6 is nonzero and 11 when it is
                // zero.
                if (c.V0 != 0) {
                    c.S1 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                } else {
                    c.S1 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.S1 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                // The first flip sprite uses cx 992 and cy 5.
                c.V0 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // u is 128 when byte +2 is below 31, compared unsigned, and 96 otherwise; v is
                // 208.
                c.V0 = psMem!.ReadU8((uint)(c.S0 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prevV0 = c.V0;
                c.V0 = (uint)(c.V0 < 31u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)31, c.V0, prevV0);
                if (c.V0 != 0) {
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psMem!.WriteU8((uint)(c.SP + 30), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU8((uint)(c.SP + 31), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = psMem!.ReadU16((uint)(c.SP + 64));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64u, c.V0);
                c.V1 = psMem!.ReadU16((uint)(c.SP + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68u, c.V1);
                // S0 is reused for the constant 16 (w, h and later u), so the object pointer is
                // lost from here on. Every read of the object has to happen before this line.
                c.S0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                psMem!.WriteU16((uint)(c.SP + 24), (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                psMem!.WriteU16((uint)(c.SP + 26), (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                prevV0 = c.V0;
                tmp = c.V0;
                // x = base x + S1, giving base + 6 or base + 11; y = base y - 57.
                c.V0 = (uint)(tmp + c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prevV0, c.S1);
                prevV1 = c.V1;
                ulong tmp64_14;
                tmp64_14 = c.V1;
                tmp64_14 -= 57u;
                c.V1 = (uint)tmp64_14;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-57, c.V1, prevV1);
                psMem!.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                psMem!.WriteU16((uint)(c.SP + 22), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148562516u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // jal GsSortFlipSprite
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // A3 and V1 carry the second sprite's x and y to the stores after this branch: x
                // is the plain base x and y becomes base y - 56.
                c.A3 = psMem!.ReadU16((uint)(c.SP + 64));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64u, c.A3);
                c.V1 = psMem!.ReadU16((uint)(c.SP + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68u, c.V1);
                c.V0 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // The second sprite uses cy 1, w 32, h 96, u 16 (from S0) and v 0; the 96 loaded
                // into V0 before the u store is what goes to h.
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU8((uint)(c.SP + 30), (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                psMem!.WriteU8((uint)(c.SP + 31), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0u);
                psMem!.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                prevV1 = c.V1;
                ulong tmp64_16;
                tmp64_16 = c.V1;
                tmp64_16 -= 56u;
                c.V1 = (uint)tmp64_16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-56, c.V1, prevV1);
            } else {
                // The same attribute store as in the first layout, before byte +6 is read again.
                psMem!.WriteU32((uint)(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = psMem!.ReadU8((uint)(c.S0 + 6));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 still holds the word from +120, which is 1 on this path. When byte +6 is also
                // 1, the first sprite's x offset becomes 24 and the base x is lowered by 8 for
                // both sprites.
                if (c.V0 != c.A0) {
                    c.V0 = 992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Updates SP+64 as a whole word. The later halfword reads see base x minus 8:
                    // a base of 100 becomes 92, placing the first sprite at 92 + 24 = 116 and the
                    // second at 92.
                    c.V0 = psMem!.ReadU32((uint)(c.SP + 64));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                    c.S1 = 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    prevV0 = c.V0;
                    ulong tmp64_12;
                    tmp64_12 = c.V0;
                    tmp64_12 -= 8u;
                    c.V0 = (uint)tmp64_12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, prevV0);
                    psMem!.WriteU32((uint)(c.SP + 64), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                    c.V0 = 992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psMem!.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // The u rule matches the first layout: 128 below 31, otherwise 96, with v 208.
                c.V0 = psMem!.ReadU8((uint)(c.S0 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prevV0 = c.V0;
                c.V0 = (uint)(c.V0 < 31u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)31, c.V0, prevV0);
                if (c.V0 != 0) {
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psMem!.WriteU8((uint)(c.SP + 30), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU8((uint)(c.SP + 31), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = psMem!.ReadU16((uint)(c.SP + 64));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64u, c.V0);
                c.V1 = psMem!.ReadU16((uint)(c.SP + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68u, c.V1);
                // S0 is reused for 16 here too (w, h and the second sprite's u).
                c.S0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                psMem!.WriteU16((uint)(c.SP + 24), (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                psMem!.WriteU16((uint)(c.SP + 26), (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                prevV0 = c.V0;
                tmp = c.V0;
                // x = base x + S1, where S1 is 0 or 24; y = base y - 56.
                c.V0 = (uint)(tmp + c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prevV0, c.S1);
                prevV1 = c.V1;
                ulong tmp64_13;
                tmp64_13 = c.V1;
                tmp64_13 -= 56u;
                c.V1 = (uint)tmp64_13;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-56, c.V1, prevV1);
                psMem!.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                psMem!.WriteU16((uint)(c.SP + 22), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148562320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // jal GsSortFlipSprite
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The second sprite in this layout is at the base x (possibly lowered by 8), with
                // cy 1, v 8, w 40, u 16, h 88, and y = base y - 48.
                c.A3 = psMem!.ReadU16((uint)(c.SP + 64));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64u, c.A3);
                c.V1 = psMem!.ReadU16((uint)(c.SP + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68u, c.V1);
                c.V0 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU8((uint)(c.SP + 31), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psMem!.WriteU8((uint)(c.SP + 30), (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                psMem!.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                prevV1 = c.V1;
                ulong tmp64_15;
                tmp64_15 = c.V1;
                tmp64_15 -= 48u;
                c.V1 = (uint)tmp64_15;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-48, c.V1, prevV1);
            }
            // Both layouts join here: x is taken from A3 and y from V1, and the second flip sprite
            // is sorted with the A0 to A2 values set before the field stores.
            psMem!.WriteU16((uint)(c.SP + 20), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
            psMem!.WriteU16((uint)(c.SP + 22), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 2148562592u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal GsSortFlipSprite
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Restores RA and S0 to S3 from the frame and releases the 96 bytes, so SP matches its
        // value on entry.
        c.RA = psMem!.ReadU32((uint)(c.SP + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        c.S3 = psMem!.ReadU32((uint)(c.SP + 84));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        c.S2 = psMem!.ReadU32((uint)(c.SP + 80));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80u, c.S2);
        c.S1 = psMem!.ReadU32((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);
        c.S0 = psMem!.ReadU32((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        var _epilogueSp = c.SP;
        c.SP = (uint)(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, _epilogueSp);
        return;
    }
}
