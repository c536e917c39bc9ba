/*
 * Builds one sprite record on the stack and submits it five times: once as a 48×64 sprite through
 * GsSortFastSprite, then four times as 16×16 sprites through GsSortFlipSprite. The object pointer
 * in A1 (kept in S4) supplies a coordinate pair at +88/+92 and four 16-byte records from +116.
 * Each pair goes through func_80028638, and the halfwords it leaves at SP+72 and SP+76 become the
 * sprite position. A0 (kept in S6) is passed unchanged as the second argument of every sort call.
 * The texture column u comes either from a 16-entry byte table copied from 0x80100C48 or from each
 * record's own word, chosen by two flag bytes.
 */
namespace Recompiled;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010CF20(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory object is not a PSMemory, so this
        // routine only runs against the PS1 memory implementation.
        PSMemory _e = (PSMemory)m; //ps1
        var oldSp = c.SP;
        // The 112-byte frame holds RA at +108 and S6..S0 at +104 down to +80. The sprite record
        // sits at +16..+43, the copied byte table at +56..+71, and the two output slots of
        // func_80028638 at +72 and +76.
        c.SP -= 112u;
        // Each Pgxp.CpuTracking line mirrors the operation just before it into the Pgxp shadow
        // state. Invalidate calls follow byte and partial-word accesses, whose values it does not
        // carry.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-112)), c.SP, oldSp);
        _e.WriteU32(c.SP + 104u, c.S6); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104u, c.S6);
        // A0 is overwritten before the first call, so the caller's A0 is kept in callee-saved S6
        // for every sort call below.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6); //or
        _e.WriteU32(c.SP + 96u, c.S4); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
        // S4 keeps the object pointer across all five calls; every object field read below is
        // relative to it.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4); //or
        var oldSp2 = c.SP;
        // A2 and A3 are the two output addresses for func_80028638. Its results are read back as
        // halfwords from SP+72 and SP+76.
        c.A2 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, oldSp2);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); //lui
        _e.WriteU32(c.SP + 108u, c.RA); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108u, c.RA);
        _e.WriteU32(c.SP + 100u, c.S5); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
        _e.WriteU32(c.SP + 92u, c.S3); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        _e.WriteU32(c.SP + 88u, c.S2); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        _e.WriteU32(c.SP + 84u, c.S1); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        _e.WriteU32(c.SP + 80u, c.S0); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        var oldV02 = c.V0;
        // T3 becomes 0x80100C48, the source of the 16-byte table.
        c.T3 = c.V0 + 3144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)3144), c.T3, oldV02);
        // Each lwl/lwr pair assembles one word from a possibly unaligned address, and the swl/swr
        // pairs store it the same way. Four words (source +0, +4, +8, +12) land at SP+56..SP+71,
        // where single bytes are indexed later.
        c.T0 = _e.ReadWordLeft(c.T0, c.T3 + 3u); //lwl
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = _e.ReadWordRight(c.T0, c.T3); //lwr
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = _e.ReadWordLeft(c.T1, c.T3 + 7u); //lwl
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = _e.ReadWordRight(c.T1, c.T3 + 4u); //lwr
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = _e.ReadWordLeft(c.T2, c.T3 + 11u); //lwl
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = _e.ReadWordRight(c.T2, c.T3 + 8u); //lwr
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        _e.WriteWordLeft(c.SP + 59u, c.T0); //swl
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
        _e.WriteWordRight(c.SP + 56u, c.T0); //swr
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
        _e.WriteWordLeft(c.SP + 63u, c.T1); //swl
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
        _e.WriteWordRight(c.SP + 60u, c.T1); //swr
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
        _e.WriteWordLeft(c.SP + 67u, c.T2); //swl
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
        _e.WriteWordRight(c.SP + 64u, c.T2); //swr
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
        c.T0 = _e.ReadWordLeft(c.T0, c.T3 + 15u); //lwl
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = _e.ReadWordRight(c.T0, c.T3 + 12u); //lwr
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        _e.WriteWordLeft(c.SP + 71u, c.T0); //swl
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
        _e.WriteWordRight(c.SP + 68u, c.T0); //swr
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
        // The first position comes from the object's words at +88 and +92.
        c.A0 = _e.ReadU32(c.S4 + 88u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 88u, c.A0);
        c.A1 = _e.ReadU32(c.S4 + 92u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 92u, c.A1);
        var oldSp3 = c.SP;
        c.A3 = c.SP + 76u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)76), c.A3, oldSp3);
        // RA is loaded with the return address the callee uses, as a jal would set it.
        c.RA = 2148585388u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); //jal
        CastlevaniaChronicles_main.func_80028638(c, m);
        //nop
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU16(c.SP + 28u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU16(c.SP + 32u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        // A0 = 64 serves twice: as the attribute word at SP+16 and as the height at SP+26.
        c.A0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); //addiu
        _e.WriteU16(c.SP + 34u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); //lui
        // The global byte at 0x80120ED2 selects the path. Zero takes L0 with u = 0; nonzero picks
        // u from the byte table. Both paths store the attribute word 64 first.
        c.V0 = _e.ReadU8(c.V0 + 3794u); //lbu
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var oldSp4 = c.SP;
        c.S0 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, oldSp4);
        _e.WriteU16(c.SP + 42u, (ushort)0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
        _e.WriteU16(c.SP + 40u, (ushort)0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
        if (c.V0 == 0u) {
            _e.WriteU32(c.SP + 16u, c.A0); //sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
            goto L0;
        }
        _e.WriteU32(c.SP + 16u, c.A0); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); //lui
        var address1 = c.V0 + 3832u;
        // A global signed counter at 0x80120EF8 is divided by 4 with rounding toward zero. Adding
        // 3 to negative values before the arithmetic shift gives this rounding. For example, 37
        // becomes 9, and -5 becomes -2 >> 2 = -1.
        c.V0 = _e.ReadU32(address1); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        if ((int)(c.V0) < 0) {
            var oldV0 = c.V0;
            c.V0 = c.V0 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, oldV0);
        }
        var oldV010 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, oldV010);
        var oldV03 = c.V0;
        // Masking with 15 keeps the index inside the 16-byte table: 9 stays 9, and -1 becomes 15.
        c.V0 = c.V0 & 15u; //andi
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)15), c.V0, oldV03);
        var oldS02 = c.S0;
        var oldV04 = c.V0;
        c.V0 = oldS02 + oldV04;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, oldS02, oldV04);
        // The table entry is read from the stack copy at SP+56 plus the index.
        c.V1 = _e.ReadU8(c.V0); //lbu
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU8(c.SP + 31u, (byte)c.V0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU16(c.SP + 24u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        _e.WriteU16(c.SP + 26u, (ushort)c.A0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
        var oldV1 = c.V1;
        // u = entry × 3 × 16 = entry × 48, stored as its low byte. Entry 2 gives 96, while entry 6
        // gives 288, which is stored as 32.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, oldV1);
        var oldV05 = c.V0;
        var oldV13 = c.V1;
        c.V0 = oldV05 + oldV13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV05, oldV13);
        var oldV06 = c.V0;
        c.V0 = c.V0 << 4; //sll
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV06);
        _e.WriteU8(c.SP + 30u, (byte)c.V0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // The position comes back from func_80028638's output slots. x is the first value minus
        // 32; y, finished at L1, is the second value minus 40.
        c.V0 = _e.ReadU16(c.SP + 72u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
        c.V1 = _e.ReadU16(c.SP + 76u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
        var oldV07 = c.V0;
        c.V0 = c.V0 - 32u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, oldV07);
        goto L1;
        //nop

    L0:
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU8(c.SP + 31u, (byte)c.V0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU16(c.SP + 24u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        c.V0 = _e.ReadU16(c.SP + 72u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
        c.V1 = _e.ReadU16(c.SP + 76u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
        _e.WriteU8(c.SP + 30u, (byte)0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
        _e.WriteU16(c.SP + 26u, (ushort)c.A0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
        var oldV08 = c.V0;
        c.V0 = c.V0 - 32u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, oldV08);

    // Both paths join here to finish y, store x and y, and submit the record with
    // GsSortFastSprite(SP+16, S6, 13).
    L1:
        var oldV12 = c.V1;
        c.V1 = c.V1 - 40u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-40)), c.V1, oldV12);
        _e.WriteU16(c.SP + 20u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        _e.WriteU16(c.SP + 22u, (ushort)c.V1); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        var oldSp5 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, oldSp5);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1); //or
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); //addiu
        c.RA = 2148585600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); //jal
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The attribute word becomes 0x00800040. It is written once and kept for all four loop
        // sprites.
        c.V0 = 8388608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); //lui
        var oldV09 = c.V0;
        c.V0 = c.V0 | 64u; //ori
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, oldV09);
        _e.WriteU32(c.SP + 16u, c.V0); //sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // S3 counts iterations from 0. S2, S0 and S1 hold offsets 4, 8 and 12 into record i at
        // S4+116+16i, each advanced by 16 per pass. S5 holds 16, which is both the width and the
        // height.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3); //or
        c.S5 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5); //addiu
        c.S2 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2); //addiu
        c.S1 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1); //addiu
        c.S0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); //addiu
        var oldSp6 = c.SP;
        // A2 must point at SP+72 when func_80028638 runs; here it is set for the first pass.
        c.A2 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, oldSp6);

    L6:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        var oldS4 = c.S4;
        var oldS05 = c.S0;
        c.V0 = oldS4 + oldS05;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, oldS4, oldS05);
        // Record i's words at +8 and +12 (S4+124+16i and S4+128+16i) are the input pair for the
        // position call.
        c.A0 = _e.ReadU32(c.V0 + 116u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 116u, c.A0);
        var oldS42 = c.S4;
        var oldS12 = c.S1;
        c.V0 = oldS42 + oldS12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 17, c.V0, oldS42, oldS12);
        c.A1 = _e.ReadU32(c.V0 + 116u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 116u, c.A1);
        var oldSp7 = c.SP;
        c.A3 = c.SP + 76u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)76), c.A3, oldSp7);
        c.RA = 2148585660u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); //jal
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The object's flag byte at +2 selects u. If nonzero, u comes from the record's word at
        // +4; if zero, u is fixed at 80. v is 0 on both paths.
        c.V0 = _e.ReadU8(c.S4 + 2u); //lbu
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u) {
            var oldS43 = c.S4;
            var oldS23 = c.S2;
            c.V0 = oldS43 + oldS23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 18, c.V0, oldS43, oldS23);
            goto L2;
        }
        //nop
        var oldS44 = c.S4;
        var oldS24 = c.S2;
        c.V0 = oldS44 + oldS24;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 18, c.V0, oldS44, oldS24);
        c.V0 = 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); //addiu
        _e.WriteU8(c.SP + 30u, (byte)c.V0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        _e.WriteU8(c.SP + 31u, (byte)0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        goto L3;
        //nop

    L2:
        var address2 = c.V0 + 116u;
        c.V0 = _e.ReadU32(address2); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        _e.WriteU8(c.SP + 31u, (byte)0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        var oldV011 = c.V0;
        // u = word × 16 + 16, stored as its low byte. A word of 3 gives 64, and 15 gives 256,
        // which is stored as 0.
        c.V0 = c.V0 << 4; //sll
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, oldV011);
        var oldV012 = c.V0;
        c.V0 = c.V0 + 16u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, oldV012);
        _e.WriteU8(c.SP + 30u, (byte)c.V0); //sb
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);

    L3:
        var oldSp8 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, oldSp8);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1); //or
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); //addiu
        var oldS25 = c.S2;
        // The three offsets advance before the sort call because only the next pass reads them.
        c.S2 = c.S2 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)16), c.S2, oldS25);
        var oldS13 = c.S1;
        c.S1 = c.S1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, oldS13);
        var oldS03 = c.S0;
        c.S0 = c.S0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, oldS03);
        c.V0 = _e.ReadU16(c.SP + 72u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
        c.V1 = _e.ReadU16(c.SP + 76u); //lh
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
        var oldS3 = c.S3;
        c.S3 = c.S3 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, oldS3);
        // Width and height are both 16. x is the first output minus 8, and y is the second output
        // minus 16.
        _e.WriteU16(c.SP + 24u, (ushort)c.S5); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 24u, c.S5);
        _e.WriteU16(c.SP + 26u, (ushort)c.S5); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 26u, c.S5);
        var oldV013 = c.V0;
        c.V0 = c.V0 - 8u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, oldV013);
        var oldV14 = c.V1;
        c.V1 = c.V1 - 16u; //addiu
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-16)), c.V1, oldV14);
        _e.WriteU16(c.SP + 20u, (ushort)c.V0); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        _e.WriteU16(c.SP + 22u, (ushort)c.V1); //sh
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148585776u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); //jal
        // GsSortFlipSprite(SP+16, S6, 14) submits the updated record. tpage, cx, cy, mx and my
        // still hold the values set for the first sprite.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        var oldS32 = c.S3;
        // The loop continues while S3 < 4, so exactly four sprites are sorted, for records 0 to 3.
        c.V0 = ((int)(c.S3) < 4) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)4), c.V0, oldS32);
        if (c.V0 != 0u) {
            var oldSp9 = c.SP;
            // The sort call left A2 at 14, so A2 is set back to SP+72 before looping, since it is
            // the output pointer of the next func_80028638 call.
            c.A2 = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, oldSp9);
            goto L6;
        }
        //nop
        var oldSp10 = c.SP;
        c.A2 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, oldSp10);
        // The saved registers are restored from the same offsets used in the prologue.
        c.RA = _e.ReadU32(c.SP + 108u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
        c.S6 = _e.ReadU32(c.SP + 104u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        c.S5 = _e.ReadU32(c.SP + 100u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
        c.S4 = _e.ReadU32(c.SP + 96u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        c.S3 = _e.ReadU32(c.SP + 92u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = _e.ReadU32(c.SP + 88u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = _e.ReadU32(c.SP + 84u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = _e.ReadU32(c.SP + 80u); //lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        var oldSp11 = c.SP;
        // Releasing the 112-byte frame returns SP to its value on entry.
        c.SP = c.SP + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)112), c.SP, oldSp11);
        return;
        //nop
    }
}
