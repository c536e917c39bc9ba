/*
 * Draws seven sprites through GsSortFastSprite into the table passed in A0, with values taken from
 * the record passed in A1. It saves S0–S3 and RA in a 120-byte frame and copies small byte tables
 * from fixed global addresses into that frame. It then fills a sprite record at SP+16 in the libgs
 * GsSPRITE layout. Its colour bytes depend on whether a global halfword is zero. After
 * func_80028638 is passed two words from the A1 record and the addresses SP+88 and SP+92, the
 * halfwords in those slots serve as base x and y, while the halfword at A1+84, halved, picks the
 * entry of each four-byte table used for the x offset, u and width. The loop submits the record
 * seven times, stepping y by 16, and then restores the saved registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102C44_stage3(CpuContext c, IMemory m)
    {
        // The cast gives access to the unaligned left/right word accessors used for the table
        // copies; callees still receive m itself.
        PSMemory psMem = (PSMemory)m;
        var localSP = c.SP;
        // Reserves the 120-byte frame: SP+96..SP+115 hold saved registers, SP+16 onward the sprite
        // record, and SP+56..SP+95 the copied tables and the two coordinate slots. The epilogue
        // adds the same 120 back, so both must change together.
        c.SP = c.SP - 120u;
        // Each CpuTracking block passes the step just done to the Pgxp tracker using MIPS register
        // numbers (29 is SP, 31 RA, 16–19 S0–S3, 4–7 A0–A3); the emulated registers and memory
        // here never read anything back from it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) -120, c.SP, localSP);
        // S3 and S2 are saved before being overwritten with the two arguments, because both must
        // survive the three calls below and so need callee-saved registers.
        psMem.WriteU32(c.SP + 108U, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 108U, c.S3);
        // S3 keeps the first argument, which goes out as A1 (the ordering-table argument of
        // GsSortFastSprite) on every loop pass.
        c.S3 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
        psMem.WriteU32(c.SP + 104U, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 104U, c.S2);
        // S2 keeps the second argument, a record whose halfword at +84 and words at +88 and +92
        // are read below.
        c.S2 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
        var localSP1 = c.SP;
        // Arguments for func_80046350: A0 = SP+64 (a four-byte block the loop indexes later), A1 =
        // 0, A2 = 4. They can be set this early because the table copy in between uses only T
        // registers.
        c.A0 = c.SP + 64U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short) 64, c.A0, localSP1);
        c.A1 = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        // V0 takes the upper half of a global base address; T3 = base+600 is the source of a
        // seven-byte copy.
        c.V0 = 2148532224U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        psMem.WriteU32(c.SP + 112U, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 112U, c.RA);
        psMem.WriteU32(c.SP + 100U, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 100U, c.S1);
        psMem.WriteU32(c.SP + 96U, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 96U, c.S0);
        var localV0 = c.V0;
        c.T3 = c.V0 + 600U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short) 600, c.T3, localV0);
        // ReadWordLeft then ReadWordRight reproduce an unaligned 32-bit load of bytes T3..T3+3.
        // The old T0 is passed to each so that the bytes one half doesn't cover are kept, and only
        // after both does T0 hold the whole word.
        c.T0 = psMem.ReadWordLeft(c.T0, c.T3 + 3U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        c.T0 = psMem.ReadWordRight(c.T0, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        // Bytes +4 and +5 are loaded sign-extended, but only their low 8 bits are stored, so the
        // sign has no effect.
        c.T1 = (uint) (sbyte) psMem.ReadU8(c.T3 + 4U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        c.T2 = (uint) (sbyte) psMem.ReadU8(c.T3 + 5U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        // The left/right pair stores the word to SP+56..SP+59 regardless of alignment. With the
        // bytes at SP+60..SP+62, this builds a seven-entry table, one entry per loop pass (S0 =
        // 0..6).
        psMem.WriteWordLeft(c.SP + 59U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 59U, c.T0);
        psMem.WriteWordRight(c.SP + 56U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 56U, c.T0);
        psMem.WriteU8(c.SP + 60U, (byte) c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 60U, c.T1);
        psMem.WriteU8(c.SP + 61U, (byte) c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 61U, c.T2);
        c.T0 = (uint) (sbyte) psMem.ReadU8(c.T3 + 6U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        psMem.WriteU8(c.SP + 62U, (byte) c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 62U, c.T0);
        c.A2 = 4U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        // RA is set to a fixed link address before each call, as a jal at this point would leave
        // it.
        c.RA = 2148543656U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80046350(c, m);
        c.V0 = 8U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // This store comes after func_80046350 returns, so the last byte of the SP+64 block is 8
        // whatever the call left there. When the halfword at A1+84 is 6 or 7, the index is 3 and
        // the loop's x offset is this 8.
        psMem.WriteU8(c.SP + 67U, (byte) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 67U, c.V0);
        c.V0 = 2148532224U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        var localV01 = c.V0;
        // Copies four bytes from base+608 to SP+72..SP+75. The same halved index into this copy
        // supplies the sprite's u coordinate.
        c.T3 = c.V0 + 608U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short) 608, c.T3, localV01);
        c.T0 = psMem.ReadWordLeft(c.T0, c.T3 + 3U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        c.T0 = psMem.ReadWordRight(c.T0, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        psMem.WriteWordLeft(c.SP + 75U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 75U, c.T0);
        psMem.WriteWordRight(c.SP + 72U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 72U, c.T0);
        c.V0 = 2147876864U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // The global halfword is only tested against zero below. ReadU16 zero-extends where the
        // load was signed, which doesn't change a zero test.
        c.V1 = psMem.ReadU16(c.V0 - 27876U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 27876U, c.V1);
        c.V0 = 2148532224U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        var localV02 = c.V0;
        // Copies four bytes from base+612 to SP+80..SP+83. The loop uses this copy for the sprite
        // width.
        c.T3 = c.V0 + 612U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short) 612, c.T3, localV02);
        c.T0 = psMem.ReadWordLeft(c.T0, c.T3 + 3U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        c.T0 = psMem.ReadWordRight(c.T0, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        psMem.WriteWordLeft(c.SP + 83U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 83U, c.T0);
        psMem.WriteWordRight(c.SP + 80U, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 80U, c.T0);
        // Picks the three colour bytes at SP+36..SP+38: all 128 when the global halfword is zero,
        // otherwise 151, 103 and 64. Both branches first clear the attribute word at SP+16.
        if (c.V1 == 0U)
        {
            psMem.WriteU32(c.SP + 16U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16U, 0U);
            c.V0 = 128U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.SP + 36U, (byte) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
            psMem.WriteU8(c.SP + 37U, (byte) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
        }
        else
        {
            psMem.WriteU32(c.SP + 16U, 0U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16U, 0U);
            c.V0 = 151U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.SP + 36U, (byte) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
            c.V0 = 103U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psMem.WriteU8(c.SP + 37U, (byte) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
            // V0 carries 64 out of this branch so that the shared store below writes it to SP+38.
            // In the zero branch, V0 still holds 128 there.
            c.V0 = 64U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        psMem.WriteU8(c.SP + 38U, (byte) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 38U, c.V0);
        var localSP2 = c.SP;
        // A2 = SP+88 is the third argument to func_80028638. The loop later reads the halfword at
        // this slot as base x.
        c.A2 = c.SP + 88U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short) 88, c.A2, localSP2);
        c.V0 = 22U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Fixed sprite fields: tpage (SP+28) = 22, cx (SP+32) = 48, cy (SP+34) = 495. They stay
        // the same for all seven sprites.
        psMem.WriteU16(c.SP + 28U, (ushort) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28U, c.V0);
        c.V0 = 48U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        psMem.WriteU16(c.SP + 32U, (ushort) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32U, c.V0);
        c.V0 = 495U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        psMem.WriteU16(c.SP + 34U, (ushort) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34U, c.V0);
        // The halfword at A1+84 is shifted right by one to index the four-byte tables. For
        // example, 5 gives index 2, so u comes from SP+74. Because ReadU16 zero-extends and the
        // shift is logical, the index is never negative.
        c.V0 = psMem.ReadU16(c.S2 + 84U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 84U, c.V0);
        // S0 counts the passes from 0. It also indexes the seven-entry table at SP+56.
        c.S0 = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        var localV03 = c.V0;
        c.V0 = c.V0 >> 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, localV03);
        var localSP3 = c.SP;
        var localV04 = c.V0;
        c.V0 = localSP3 + localV04;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, localSP3, localV04);
        c.V0 = psMem.ReadU8(c.V0 + 72U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // S1 starts at -88 in two's complement and grows by 16 each pass, giving y offsets -88,
        // -72, … up to 8 on the seventh pass.
        c.S1 = 4294967208U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
        psMem.WriteU8(c.SP + 30U, (byte) c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
        // func_80028638 receives the words at A1+88 and A1+92 plus the slot addresses SP+88 and
        // SP+92. The loop reads halfwords from those slots as base x and y.
        c.A0 = psMem.ReadU32(c.S2 + 88U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 88U, c.A0);
        c.A1 = psMem.ReadU32(c.S2 + 92U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 92U, c.A1);
        var localSP4 = c.SP;
        c.A3 = c.SP + 92U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short) 92, c.A3, localSP4);
        c.RA = 2148543848U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        var localSP5 = c.SP;
        // A0 = SP+16, the sprite record, is the first argument of GsSortFastSprite.
        c.A0 = c.SP + 16U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short) 16, c.A0, localSP5);
        while (true)
        {
            // Poll is called at the top of every pass, before any sprite field of that pass is
            // written.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
            var localSP6 = c.SP;
            var localS0 = c.S0;
            c.V0 = localSP6 + localS0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 16, c.V0, localSP6, localS0);
            // v (SP+31) is this pass's entry from the seven-byte table shifted left by 4; for
            // example, entry 3 gives 48. The byte cast keeps only the low 8 bits, so entries of 16
            // or more wrap.
            c.V0 = psMem.ReadU8(c.V0 + 56U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            // Priority 15 is the third argument to GsSortFastSprite on every pass.
            c.A2 = 15U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            var localV05 = c.V0;
            c.V0 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, localV05);
            psMem.WriteU8(c.SP + 31U, (byte) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            c.V0 = psMem.ReadU16(c.S2 + 84U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 84U, c.V0);
            var localS01 = c.S0;
            // S0 is incremented mid-pass, so the exit test after the sprite call compares the
            // number of finished passes with 7.
            c.S0 = c.S0 + 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short) 1, c.S0, localS01);
            var localV06 = c.V0;
            c.V0 = c.V0 >> 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, localV06);
            var localSP7 = c.SP;
            var localV07 = c.V0;
            c.V0 = localSP7 + localV07;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, localSP7, localV07);
            c.A3 = psMem.ReadU8(c.V0 + 64U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
            // y = base y + S1 and x = base x + the table-selected offset. The uint sums may wrap,
            // but only the low 16 bits are stored, which matches signed 16-bit arithmetic. For
            // example, a base y of 120 gives 32 on the first pass and 128 on the last.
            c.V0 = psMem.ReadU16(c.SP + 92U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 92U, c.V0);
            c.V1 = psMem.ReadU16(c.SP + 88U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 88U, c.V1);
            var localV08 = c.V0;
            var localS11 = c.S1;
            c.V0 = localV08 + localS11;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 17, c.V0, localV08, localS11);
            var localV11 = c.V1;
            var localA3 = c.A3;
            c.V1 = localV11 + localA3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 7, c.V1, localV11, localA3);
            psMem.WriteU16(c.SP + 22U, (ushort) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22U, c.V0);
            psMem.WriteU16(c.SP + 20U, (ushort) c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20U, c.V1);
            c.V0 = psMem.ReadU16(c.S2 + 84U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 84U, c.V0);
            var localS12 = c.S1;
            // S1 advances by 16 here, so the next sprite sits 16 below this one, the same as the
            // fixed height written below.
            c.S1 = c.S1 + 16U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short) 16, c.S1, localS12);
            var localV09 = c.V0;
            c.V0 = c.V0 >> 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, localV09);
            var localSP8 = c.SP;
            var localV010 = c.V0;
            c.V0 = localSP8 + localV010;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, localSP8, localV010);
            // The width (SP+24) is the selected byte from the SP+80 table. The height (SP+26) is
            // fixed at 16.
            c.V1 = psMem.ReadU8(c.V0 + 80U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 16U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psMem.WriteU16(c.SP + 26U, (ushort) c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26U, c.V0);
            psMem.WriteU16(c.SP + 24U, (ushort) c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 24U, c.V1);
            c.RA = 2148543956U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The same record is submitted on each pass, with v, x, y, w and h rewritten before
            // each call.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // This is a signed compare: the loop exits once S0 reaches 7, so seven sprites are
            // sorted in all.
            c.V0 = (int) c.S0 < 7 ? 1U : 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, 7, c.V0, c.S0);
            if (c.V0 == 0U)
                break;
            var localSP9 = c.SP;
            // A0 is caller-saved under the MIPS convention, so the record address is reloaded
            // before the next call.
            c.A0 = c.SP + 16U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short) 16, c.A0, localSP9);
        }
        var localSP10 = c.SP;
        c.A0 = c.SP + 16U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short) 16, c.A0, localSP10);
        // Restores RA and S0–S3 from the same slots the prologue used, before the frame is
        // released.
        c.RA = psMem.ReadU32(c.SP + 112U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 112U, c.RA);
        c.S3 = psMem.ReadU32(c.SP + 108U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 108U, c.S3);
        c.S2 = psMem.ReadU32(c.SP + 104U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 104U, c.S2);
        c.S1 = psMem.ReadU32(c.SP + 100U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 100U, c.S1);
        c.S0 = psMem.ReadU32(c.SP + 96U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 96U, c.S0);
        var localSP11 = c.SP;
        // Releases the 120-byte frame, undoing the subtraction at entry.
        c.SP = c.SP + 120U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) 120, c.SP, localSP11);
    }
}
