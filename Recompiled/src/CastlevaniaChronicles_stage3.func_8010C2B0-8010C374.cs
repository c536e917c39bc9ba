/*
 * Two routines run guest MIPS code against a CpuContext register file and PSMemory. Each register
 * or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on, and the integer arguments
 * of those calls are MIPS register numbers (2 = V0, 29 = SP, 31 = RA). func_8010C2B0_stage3 builds
 * a sprite record in the current stack frame from constants, a 3-byte table entry and a stacked
 * position, passes it to GsSortFlipSprite, then restores S0 to S2 and RA and releases a 104-byte
 * frame. func_8010C374 takes an object pointer in A0 and runs two func_80028638 calls whose
 * outputs land in its own frame, then feeds them through func_80012B8C, func_80014754 and
 * func_8001468C, writing derived values into the object at offsets 96, 100 and 132. Both depend on
 * callees leaving SP unchanged, because every frame slot is addressed from SP after the calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Expects SP to point at a 104-byte frame that already holds saved S0, S1, S2 and RA at
    /// SP+88..100, a working word at SP+80, a halfword at SP+84, and 3-byte entries starting at
    /// SP+56 that are indexed by the byte at S0+6. The record at SP+16 is the sprite argument. In
    /// the libgs GsSPRITE layout its offsets +4/+6 are x/y, +8/+10 w/h, +12 tpage, +14/+15 u/v,
    /// +16/+18 cx/cy and +24 mx.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C2B0_stage3(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // V0 and V1 are compared as they arrive. Only when they are equal is the halfword at SP+40
        // (mx) cleared; otherwise it keeps whatever the frame already holds.
        if (c.V1 == c.V0)
        {
            ram.WriteU16(c.SP + 40, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
        }
        // The word at SP+80 is lowered by 8 in place. Its low halfword is reread later and lowered
        // by 8 again, so x ends 16 below the entry value: 100 becomes 92 here and 84 in the
        // record.
        c.V0 = ram.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 80, c.V0); }
        {
            uint __addi_op0 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __addi_op0); }
        }
        ram.WriteU32(c.SP + 80, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 80, c.V0); }
        // These are the constant fields of the record: 20 at +12, 48 at +16 and 483 at +18,
        // relative to SP+16.
        c.V0 = 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
        c.V0 = 483;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        // Each entry is 3 bytes, so the entry address is SP+56 + index*3, computed as (index << 1)
        // + index. For example, index 2 gives SP+62.
        c.V1 = ram.ReadU8(c.S0 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        {
            uint __addi_op3 = c.SP;
            c.A3 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 56, c.A3, __addi_op3); }
        }
        {
            uint __sll_op0 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __sll_op0); }
        }
        {
            uint __addu_op4 = c.V0;
            uint __addu_op5 = c.V1;
            c.V0 = __addu_op4 + __addu_op5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __addu_op4, __addu_op5); }
        }
        {
            uint __addu_op6 = c.A3;
            uint __addu_op7 = c.V0;
            c.V0 = __addu_op6 + __addu_op7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, __addu_op6, __addu_op7); }
        }
        // Byte 0 of the entry becomes u at SP+30.
        c.V0 = ram.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        {
            uint __addi_op8 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __addi_op8); }
        }
        ram.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
        // The index is read from S0+6 again for each field, since V0 and V1 are overwritten
        // between uses.
        c.V1 = ram.ReadU8(c.S0 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // A1 is loaded from S2 here, and no later step writes A1 before the call.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        {
            uint __sll_op1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __sll_op1); }
        }
        {
            uint __addu_op9 = c.V0;
            uint __addu_op10 = c.V1;
            c.V0 = __addu_op9 + __addu_op10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __addu_op9, __addu_op10); }
        }
        {
            uint __addu_op11 = c.A3;
            uint __addu_op12 = c.V0;
            c.V0 = __addu_op11 + __addu_op12;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, __addu_op11, __addu_op12); }
        }
        // Byte 1 of the entry becomes v at SP+31.
        c.A2 = ram.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        // The halfword at SP+80 (already lowered by 8) loses 8 more and becomes x at SP+20. The
        // halfword at SP+84 goes unchanged to y at SP+22, and only the low 16 bits of each are
        // stored.
        c.V0 = ram.ReadU16(c.SP + 80);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 80, c.V0); }
        c.V1 = ram.ReadU16(c.SP + 84);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 84, c.V1); }
        {
            uint __addi_op13 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __addi_op13); }
        }
        ram.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        ram.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        ram.WriteU8(c.SP + 31, (byte)(c.A2));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A2); }
        // This is the third pass over the same entry. A3 is moved onto the entry itself so that
        // byte 2 can be read at A3+2, and A2 = 13 is the third call argument.
        c.V1 = ram.ReadU8(c.S0 + 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.A2 = 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        {
            uint __sll_op2 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __sll_op2); }
        }
        {
            uint __addu_op13 = c.V0;
            uint __addu_op14 = c.V1;
            c.V0 = __addu_op13 + __addu_op14;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __addu_op13, __addu_op14); }
        }
        {
            uint __addu_op9 = c.A3;
            uint __addu_op10 = c.V0;
            c.A3 = __addu_op9 + __addu_op10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, __addu_op9, __addu_op10); }
        }
        c.V1 = ram.ReadU8(c.A3 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU16(c.SP + 26, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        // Byte 2 of the entry becomes the width at SP+24, while the height at SP+26 is fixed at
        // 32.
        ram.WriteU16(c.SP + 24, (ushort)(c.V1 & 0xFFFF));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 24, c.V1); }
        // RA receives the address a MIPS jal here would leave, so any callee that saves or
        // inspects RA sees a consistent value. A0, A1 and A2 follow the libgs GsSortFlipSprite
        // order: sprite record, ordering table, priority.
        c.RA = 0x8010C35C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // This epilogue reloads RA, S2, S1 and S0 from the top of the frame and releases all 104
        // bytes, giving the caller back its callee-saved registers.
        c.RA = ram.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100, c.RA); }
        c.S2 = ram.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 96, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 92, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 88, c.S0); }
        {
            uint __addi_op14 = c.SP;
            c.SP = c.SP + 104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 104, c.SP, __addi_op14); }
        }
        return;
    }
    /// <summary>
    /// Pushes a 56-byte frame with S0, S1 and RA saved at SP+40..48, and keeps the object pointer
    /// in S1 for the whole body. Scratch slots SP+16..28 receive four words from two func_80028638
    /// calls, and SP+32/34 receive two halfwords from func_8001468C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C374(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        {
            uint __addi_op15 = c.SP;
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, __addi_op15); }
        }
        ram.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44, c.S1); }
        // S1 is callee-saved and so survives the calls, which is why the pointer is copied there
        // before A0 is reused.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        {
            uint __addi_op16 = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 16, c.A2, __addi_op16); }
        }
        ram.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48, c.RA); }
        ram.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40, c.S0); }
        // The first func_80028638 call takes the object words at offsets 88 and 92 in A0/A1. A2/A3
        // point at SP+16 and SP+20, which are read back as arguments later without being written
        // in this method.
        c.A0 = ram.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 88, c.A0); }
        c.A1 = ram.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 92, c.A1); }
        {
            uint __addi_op17 = c.SP;
            c.A3 = c.SP + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 20, c.A3, __addi_op17); }
        }
        c.RA = 0x8010C39C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        {
            uint __addi_op18 = c.SP;
            c.A2 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 24, c.A2, __addi_op18); }
        }
        // The second call takes a word pair from a fixed address, 0x80060000 - 0x57F8 =
        // 0x8005A808, plus the word 4 bytes after it. Its A2/A3 point at SP+24 and SP+28.
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = ram.ReadU32(c.V0 - 0x57F8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 0x57F8, c.A0); }
        {
            uint __addi_op15 = c.V0;
            c.V0 = c.V0 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -22520, c.V0, __addi_op15); }
        }
        c.A1 = ram.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
        {
            uint __addi_op19 = c.SP;
            c.A3 = c.SP + 28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 28, c.A3, __addi_op19); }
        }
        c.RA = 0x8010C3B8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The four words at SP+16..28 become A0..A3 for func_80012B8C, and its V0 result is kept
        // in S0 across the next call.
        c.A0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16, c.A0); }
        c.A1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20, c.A1); }
        c.A2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 24, c.A2); }
        c.A3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 28, c.A3); }
        c.RA = 0x8010C3D0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 0x8010C3D8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_80014754 is called with A0..A3 as func_80012B8C left them.
        CastlevaniaChronicles_main.func_80014754(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        // Both branches subtract 32 from S0. Only negative results get A0 = V0 + 63, so the >> 6
        // below truncates toward zero instead of toward minus infinity.
        if ((int)c.V0 >= 0)
        {
            uint __addiu_op3 = c.S0;
            c.S0 = c.S0 - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -32, c.S0, __addiu_op3); }
        }
        else
        {
            uint __addiu_op4 = c.S0;
            c.S0 = c.S0 - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -32, c.S0, __addiu_op4); }
            uint __addiu_op5 = c.V0;
            c.A0 = c.V0 + 63;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 63, c.A0, __addiu_op5); }
        }
        {
            // (A0 >> 6) << 6 is V0 rounded toward zero to a multiple of 64, so V0 minus it is V0 %
            // 64 with C sign rules, in -63..63. For example, V0 = -70 gives -7 >> 6 = -1, then
            // -64, leaving -6; V0 = 70 gives 64, leaving 6.
            uint __sra_op0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 6, c.A0, __sra_op0); }
        }
        {
            uint __sll_op3 = c.A0;
            c.A0 = c.A0 << 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 6, c.A0, __sll_op3); }
        }
        {
            uint __subu_op0 = c.V0;
            uint __subu_op1 = c.A0;
            c.A0 = __subu_op0 - __subu_op1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, __subu_op0, __subu_op1); }
        }
        {
            // The remainder is added to S0 - 32, and the << 24 / >> 24 pair sign-extends the sum
            // from 8 bits, so A0 ends in -128..127. For example, a sum of 200 becomes -56.
            uint __addu_op10 = c.S0;
            uint __addu_op11 = c.A0;
            c.A0 = __addu_op10 + __addu_op11;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 16, 4, c.A0, __addu_op10, __addu_op11); }
        }
        {
            uint __sll_op4 = c.A0;
            c.A0 = c.A0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 24, c.A0, __sll_op4); }
        }
        {
            uint __sra_op1 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 24, c.A0, __sra_op1); }
        }
        {
            uint __addi_op20 = c.SP;
            // func_8001468C receives that value in A0 plus two halfword slots at SP+32 and SP+34,
            // which are read back as signed values.
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 32, c.A1, __addi_op20); }
        }
        {
            uint __addi_op21 = c.SP;
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 34, c.A2, __addi_op21); }
        }
        c.RA = 0x8010C40C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_8001468C(c, m);
        c.V0 = unchecked((uint)(short)ram.ReadU16(c.SP + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 32, c.V0); }
        c.V1 = unchecked((uint)(short)ram.ReadU16(c.SP + 34));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 34, c.V1); }
        {
            uint __sll_op5 = c.V0;
            // Each halfword is doubled, stored over the scratch slot at SP+24 or SP+28, and
            // shifted arithmetically right by 8 into the object at offsets 96 and 100. For
            // example, 300 doubles to 600 and stores 2, while -300 gives -600 and stores -3,
            // because the shift rounds down.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __sll_op5); }
        }
        {
            uint __sll_op6 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, __sll_op6); }
        }
        ram.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
        {
            uint __sra_op2 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __sra_op2); }
        }
        ram.WriteU32(c.SP + 28, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 28, c.V1); }
        {
            uint __sra_op3 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __sra_op3); }
        }
        ram.WriteU32(c.S1 + 96, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 96, c.V0); }
        ram.WriteU32(c.S1 + 100, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 100, c.V1); }
        c.RA = 0x8010C438;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The second func_80014754 call runs with A0..A3 as func_8001468C left them, and its
        // result is copied to V1 for the next remainder step.
        CastlevaniaChronicles_main.func_80014754(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        // This uses the same truncating-remainder pattern with 256: negative values are biased by
        // 255 before >> 8. For example, -300 gives -45 >> 8 = -1, then -256, leaving -44; 300
        // gives 1, then 256, leaving 44.
        if ((int)c.V1 >= 0)
        {
            uint __sra_op4 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __sra_op4); }
        }
        else
        {
            uint __sra_op5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __sra_op5); }
            uint __addiu_op6 = c.V1;
            c.V0 = c.V1 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, __addiu_op6); }
            uint __sra_op6 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __sra_op6); }
        }
        {
            uint __sll_op7 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __sll_op7); }
        }
        {
            uint __subu_op2 = c.V1;
            uint __subu_op3 = c.V0;
            c.V0 = __subu_op2 - __subu_op3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, __subu_op2, __subu_op3); }
        }
        {
            uint __addiu_op7 = c.V0;
            // Adding 64 keeps the value stored at offset 132 in -191..319, so the two examples
            // above store 20 and 108.
            c.V0 = c.V0 + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 64, c.V0, __addiu_op7); }
        }
        ram.WriteU32(c.S1 + 132, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 132, c.V0); }
        // This epilogue restores RA, S1 and S0 and releases the 56 bytes. On return, V0 still
        // holds the value just stored at offset 132.
        c.RA = ram.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48, c.RA); }
        c.S1 = ram.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40, c.S0); }
        {
            uint __addi_op22 = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, __addi_op22); }
        }
        return;
    }
}
