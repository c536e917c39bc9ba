/*
 * Builds one sprite record in its own stack frame and, unless a flag byte in the object passed in
 * A1 is non-zero or the halfword at offset 84 of that object (k below) is 128 or more, submits it
 * four times to GsSortFastSprite at different positions. The four positions form two pairs whose
 * spacing and height follow k. First, func_80028638 is called with the words at offsets 88 and 92
 * of the object and the addresses of two stack slots. The halfwords read back from those slots
 * afterwards are the base x and y (bx, by) of every sprite. The object pointer and the first
 * argument stay in S0 and S2 across every call. Each register or memory step is followed by a Pgxp
 * call that replays it into the precision tracker only while Pgxp.CpuTracking is on, so each step
 * and its Pgxp call must be changed together.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Uses MIPS conventions on the shared CpuContext: A0 and A1 carry the two arguments. The
    /// 80-byte frame holds the sprite record at SP+16, the two slots at SP+56 and SP+60, and saved
    /// S0, S1, S2 and RA at SP+64 to SP+76, all restored before return. Register numbers passed to
    /// PgxpCpu are MIPS numbers: 2 V0, 3 V1, 4 to 7 A0 to A3, 8 T0, 16 to 18 S0 to S2, 29 SP, 31
    /// RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104110_stage5(CpuContext c, IMemory m)
    {
        // This is an explicit cast, so an IMemory that is not a PSMemory throws
        // InvalidCastException here. Reads and writes in this method go through mem, while callees
        // receive the original m.
        var mem = (PSMemory)m;
        uint __old_sp = c.SP;
        // The frame must be allocated before any store below, since every slot address is relative
        // to the new SP. The matching add of 80 in the epilogue gives SP back its entry value.
        c.SP = c.SP - 80u;
        // The Pgxp call gets the destination and source register numbers, the immediate, and the
        // new and old values. Dropping one of these calls would leave the tracker's view of that
        // register or slot out of step with the real value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-80), c.SP, __old_sp);
        // S2 is saved before it is overwritten because the caller expects S0 to S2 unchanged; each
        // is restored from the same slot at the end.
        mem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        // S2 keeps the first argument for the whole body because argument registers are not
        // preserved across calls. A1 is rebuilt from it before each GsSortFastSprite call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        // S0 keeps the object pointer. Offsets 2, 84, 88 and 92 are read through it, and offset 84
        // is read again after each draw call.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        {
            uint __old_value = c.SP;
            // A2 and A3 become the addresses of the stack halfwords at SP+56 and SP+60, which are
            // read back as bx and by after func_80028638 returns.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, __old_value);
        }
        // RA must be saved because each call below overwrites it with a new return address.
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        // Reads go through S0, not A1, because A1 is about to be replaced by the word at offset
        // 92.
        c.A0 = mem.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = mem.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        {
            uint __old_value = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, __old_value);
        }
        // RA is set to the guest address just after the call before every call, so the callee sees
        // the return address it would have on the console. Control still comes back here through
        // the ordinary C# call.
        c.RA = 0x80104140;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The byte at offset 2 of the object gates everything: any non-zero value skips the record
        // and all four draws and goes straight to the epilogue. ReadU8 zero-extends, so a value
        // such as 0x80 also counts as set.
        c.V0 = mem.ReadU8(c.S0 + 2u);
        // Unlike the word and halfword loads, this byte load is reported with Invalidate for V0
        // rather than with a load entry.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            // On this path only V0 is set; nothing is written to the stack record.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // This path and the SLTIU below fill the record at SP+16 once, and all four draws
            // reuse it. In the libgs GsSPRITE layout, SP+16 is the attribute word, SP+20 and SP+22
            // are x and y, SP+24 and SP+26 are width and height, SP+28 is tpage, SP+30 and SP+31
            // are u and v, and SP+32 and SP+34 are cx and cy.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SW: [SP + 16] = V0
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // Constants go into tpage, cy, cx, u and v in turn. S1 gets 16 and, because it is
            // callee-saved, still holds 16 after each draw call, so it rewrites width and height
            // before every call without being reloaded.
            c.V0 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // ADDIU: S1 = ZERO + (16 ushort)
            c.S1 = 0u + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // SH: [SP + 28] = V0
            mem.WriteU16(c.SP + 28u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 482u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SH: [SP + 34] = V0
            mem.WriteU16(c.SP + 34u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            // ORI: V0 = ZERO | 208
            c.V0 = 0u | 208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SH: [SP + 32] = S1
            mem.WriteU16(c.SP + 32u, unchecked((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32u, c.S1);
            // SB: [SP + 30] = ZERO
            mem.WriteU8(c.SP + 30u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            // SB: [SP + 31] = V0
            mem.WriteU8(c.SP + 31u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            // LH: V0 = [S0 + 84]
            c.V0 = mem.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            // SLTIU: V0 = (V0 < 128 ushort) ? 1 : 0
            {
                // k is read with ReadU16, so it is zero-extended, and this unsigned test lets
                // drawing run only for k from 0 to 127. For k of 128 or more the record is built
                // but never submitted.
                uint __old_value = c.V0;
                c.V0 = (uint)(((uint)(c.V0) < 128u) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, __old_value);
            }
            // Each of the four draws follows the same pattern. It reloads k and a base coordinate
            // from memory, writes x to SP+20 and y to SP+22, and rewrites width and height from
            // S1. It then sets A0 to the record, A1 to S2 and A2 to 16, matching
            // GsSortFastSprite(sprite, ordering table, priority). Values are reloaded because a
            // call may change any register that is not callee-saved.
            if (c.V0 != 0u)
            {
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // LH: V1 = [SP + 56]
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                // SRL: V0 = V0 >> 3
                {
                    // The first x is bx minus (k/8 + 6). A logical shift is enough because k is
                    // never negative. For example, k=32 and bx=100 give 100 - (4 + 6) = 90.
                    uint __old_value = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, __old_value);
                }
                // ADDIU: V0 = V0 + (6 ushort)
                {
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)6), c.V0, __old_value);
                }
                // SUBU: V1 = V1 - V0
                {
                    // The subtraction wraps in 32 bits and only the low 16 bits are stored. A bx
                    // smaller than the offset therefore becomes a large halfword, which reads as a
                    // negative short.
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 20] = V1
                mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // ADDIU: V0 = V0 - 16
                {
                    // The first y follows the curve (k-16)^2/16 - 24 around by. For k=32 the
                    // square is 256 and the quotient is 16, so with by=50, y = 50 + 16 - 24 = 42.
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 - 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, __old_value);
                }
                // MULT: LO:HI = V0 * V0
                {
                    uint __old_a = c.V0;
                    uint __old_b = c.V0;
                    {
                        // The operands are sign-extended and multiplied into a 64-bit product
                        // split into LO (low 32 bits) and HI (high 32 bits), as MULT does. Only LO
                        // is used here.
                        long __mul_result = (long)(int)__old_a * (long)(int)__old_b;
                        c.LO = unchecked((uint)__mul_result);
                        c.HI = unchecked((uint)(__mul_result >> 32));
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, __old_a, __old_b, true);
                }
                // MFLO: V0 = LO
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // A negative product would get 15 added before the arithmetic shift by 4, so the
                // shift rounds toward zero like a signed division by 16. For example, -17 + 15 =
                // -2 and -2 >> 4 = -1, which equals -17/16 truncated, while -17 >> 4 alone would
                // be -2. A0 is pointed at the record on both arms.
                if ((int)c.V0 >= 0)
                {
                    uint __old_value = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                }
                else
                {
                    {
                        uint __old_value = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                    }
                    // ADDIU: V0 = V0 + (15 ushort)
                    {
                        uint __old_value = c.V0;
                        c.V0 = unchecked(c.V0 + 15u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, __old_value);
                    }
                }
                // OR: A1 = S2 | ZERO = S2
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // ADDIU: A2 = ZERO + (16 ushort)
                c.A2 = 0u + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // SRA: V0 = V0 >> 4 (signed)
                {
                    uint __old_value = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __old_value);
                }
                // LH: V1 = [SP + 60]
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                // ADDIU: V0 = V0 - 24
                {
                    // The first y is by + sq/16 - 24. Because the arithmetic is wrapping 32-bit,
                    // the order of the additions does not change the stored 16 bits.
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 - 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-24), c.V0, __old_value);
                }
                // SH: [SP + 24] = S1
                mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                // SH: [SP + 26] = S1
                mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // ADDU: V1 = V1 + V0
                {
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 22] = V1
                mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                // First submission. Only the x and y fields differ between this call and the next
                // three.
                c.RA = 0x801041EC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // LH: V1 = [SP + 56]
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                // SRL: V0 = V0 >> 3
                {
                    // The second x is bx + k/8 - 6. For k=32 and bx=100 this gives 98, which is 8
                    // units right of the first sprite. The gap is 2*(k/8), so the pair spreads as
                    // k grows.
                    uint __old_value = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, __old_value);
                }
                // ADDIU: V0 = V0 - 6
                {
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 - 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-6), c.V0, __old_value);
                }
                // ADDU: V1 = V1 + V0
                {
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 20] = V1
                mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // LH: V1 = [S0 + 84]
                c.V1 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                // ADDIU: V0 = V1 - 16
                {
                    // V1 keeps k here and is reused after the multiply for the k/8 term. The
                    // second y is therefore by - 24 + (k-16)^2/16 + k/8; for k=32 and by=50 that
                    // is 50 - 24 + 16 + 4 = 46.
                    uint __old_value = c.V1;
                    c.V0 = unchecked(c.V1 - 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-16), c.V0, __old_value);
                }
                // MULT: LO:HI = V0 * V0
                {
                    uint __old_a = c.V0;
                    uint __old_b = c.V0;
                    {
                        long __mul_result = (long)(int)__old_a * (long)(int)__old_b;
                        c.LO = unchecked((uint)__mul_result);
                        c.HI = unchecked((uint)(__mul_result >> 32));
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, __old_a, __old_b, true);
                }
                // LH: V0 = [SP + 60]
                c.V0 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                // MFLO: A3 = LO
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                // The same rounding as in the first draw, applied to A3. T0 = by - 24 is computed
                // on both arms before V0 is overwritten by the shifted square.
                if ((int)c.A3 >= 0)
                {
                    uint __old_value = c.V0;
                    c.T0 = c.V0 - 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)-24), c.T0, __old_value);
                }
                else
                {
                    {
                        uint __old_value = c.V0;
                        c.T0 = c.V0 - 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)-24), c.T0, __old_value);
                    }
                    // ADDIU: A3 = A3 + (15 ushort)
                    {
                        uint __old_value = c.A3;
                        c.A3 = unchecked(c.A3 + 15u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)15), c.A3, __old_value);
                    }
                }
                {
                    // In this draw, A0 is set after the rounding branch rather than inside it as
                    // in the first draw.
                    uint __old_value = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                }
                // OR: A1 = S2 | ZERO = S2
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // ADDIU: A2 = ZERO + (16 ushort)
                c.A2 = 0u + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // SRA: V0 = A3 >> 4 (signed)
                {
                    uint __old_value = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, __old_value);
                }
                // ADDU: V0 = T0 + V0
                {
                    uint __old_lhs = c.T0;
                    uint __old_rhs = c.V0;
                    c.V0 = c.T0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, __old_lhs, __old_rhs);
                }
                // SRL: V1 = V1 >> 3
                {
                    uint __old_value = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, __old_value);
                }
                // ADDU: V0 = V0 + V1
                {
                    uint __old_lhs = c.V0;
                    uint __old_rhs = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_lhs, __old_rhs);
                }
                // SH: [SP + 22] = V0
                mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                // SH: [SP + 24] = S1
                mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                // SH: [SP + 26] = S1
                mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // Second submission. The record again carries width and height 16 from S1.
                c.RA = 0x80104254;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // LH: V1 = [SP + 56]
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                // SRL: V0 = V0 >> 3
                {
                    // The third x repeats the first: bx - (k/8 + 6), which is 90 for k=32 and
                    // bx=100.
                    uint __old_value = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, __old_value);
                }
                // ADDIU: V0 = V0 + (6 ushort)
                {
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)6), c.V0, __old_value);
                }
                // SUBU: V1 = V1 - V0
                {
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 20] = V1
                mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // MULT: LO:HI = V0 * V0
                {
                    // The second pair drops the offset of 16 before squaring and uses -8 instead
                    // of -24. The third y is by + k^2/16 - 8, so for k=32 and by=50 it is 50 + 64
                    // - 8 = 106. At k=0 both pairs start at by - 8, since 256/16 - 24 = -8.
                    uint __old_a = c.V0;
                    uint __old_b = c.V0;
                    {
                        long __mul_result = (long)(int)__old_a * (long)(int)__old_b;
                        c.LO = unchecked((uint)__mul_result);
                        c.HI = unchecked((uint)(__mul_result >> 32));
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, __old_a, __old_b, true);
                }
                // MFLO: V0 = LO
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 >= 0)
                {
                    uint __old_value = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                }
                else
                {
                    {
                        uint __old_value = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                    }
                    // ADDIU: V0 = V0 + (15 ushort)
                    {
                        uint __old_value = c.V0;
                        c.V0 = unchecked(c.V0 + 15u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, __old_value);
                    }
                }
                // OR: A1 = S2 | ZERO = S2
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // ADDIU: A2 = ZERO + (16 ushort)
                c.A2 = 0u + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // SRA: V0 = V0 >> 4 (signed)
                {
                    uint __old_value = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __old_value);
                }
                // LH: V1 = [SP + 60]
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                // ADDIU: V0 = V0 - 8
                {
                    // This -8 takes the place of the -24 used in the first pair.
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 - 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, __old_value);
                }
                // SH: [SP + 24] = S1
                mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                // SH: [SP + 26] = S1
                mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // ADDU: V1 = V1 + V0
                {
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 22] = V1
                mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                // Third submission.
                c.RA = 0x801042B0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // LH: V0 = [S0 + 84]
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // LH: V1 = [SP + 56]
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                // SRL: V0 = V0 >> 3
                {
                    // The fourth x repeats the second: bx + k/8 - 6.
                    uint __old_value = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, __old_value);
                }
                // ADDIU: V0 = V0 - 6
                {
                    uint __old_value = c.V0;
                    c.V0 = unchecked(c.V0 - 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-6), c.V0, __old_value);
                }
                // ADDU: V1 = V1 + V0
                {
                    uint __old_lhs = c.V1;
                    uint __old_rhs = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old_lhs, __old_rhs);
                }
                // SH: [SP + 20] = V1
                mem.WriteU16(c.SP + 20u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // LH: V1 = [S0 + 84]
                c.V1 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                // MULT: LO:HI = V1 * V1
                {
                    // V1 keeps k for the final k/8 term. The fourth y is by - 8 + k^2/16 + k/8;
                    // for k=32 and by=50 that is 50 - 8 + 64 + 4 = 110.
                    uint __old_a = c.V1;
                    uint __old_b = c.V1;
                    {
                        long __mul_result = (long)(int)__old_a * (long)(int)__old_b;
                        c.LO = unchecked((uint)__mul_result);
                        c.HI = unchecked((uint)(__mul_result >> 32));
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, __old_a, __old_b, true);
                }
                // LH: V0 = [SP + 60]
                c.V0 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                // MFLO: A3 = LO
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                // The same round-toward-zero adjustment as in the other draws. T0 = by - 8 is set
                // on both arms.
                if ((int)c.A3 >= 0)
                {
                    uint __old_value = c.V0;
                    c.T0 = c.V0 - 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)-8), c.T0, __old_value);
                }
                else
                {
                    {
                        uint __old_value = c.V0;
                        c.T0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)-8), c.T0, __old_value);
                    }
                    // ADDIU: A3 = A3 + (15 ushort)
                    {
                        uint __old_value = c.A3;
                        c.A3 = unchecked(c.A3 + 15u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)15), c.A3, __old_value);
                    }
                }
                {
                    uint __old_value = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __old_value);
                }
                // OR: A1 = S2 | ZERO = S2
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // ADDIU: A2 = ZERO + (16 ushort)
                c.A2 = 0u + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // SRA: V0 = A3 >> 4 (signed)
                {
                    uint __old_value = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, __old_value);
                }
                // ADDU: V0 = T0 + V0
                {
                    uint __old_lhs = c.T0;
                    uint __old_rhs = c.V0;
                    c.V0 = c.T0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, __old_lhs, __old_rhs);
                }
                // SRL: V1 = V1 >> 3
                {
                    uint __old_value = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, __old_value);
                }
                // ADDU: V0 = V0 + V1
                {
                    uint __old_lhs = c.V0;
                    uint __old_rhs = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old_lhs, __old_rhs);
                }
                // SH: [SP + 22] = V0
                mem.WriteU16(c.SP + 22u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                // SH: [SP + 24] = S1
                mem.WriteU16(c.SP + 24u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                // SH: [SP + 26] = S1
                mem.WriteU16(c.SP + 26u, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // Last submission. After it, both paths meet at the epilogue.
                c.RA = 0x80104314;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // LW: RA = [SP + 76]
        c.RA = mem.ReadU32(c.SP + 76u);
        // The epilogue runs on every path. RA, S2, S1 and S0 come back from the slots the prologue
        // wrote, so the caller sees them unchanged, including S1, which this method used for the
        // constant 16.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        // LW: S2 = [SP + 72]
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        // LW: S1 = [SP + 68]
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        // LW: S0 = [SP + 64]
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            // The frame is released only after every SP-relative read, which gives SP back its
            // entry value.
            uint __old_value = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, __old_value);
        }
        // Control returns through C#. The restored RA only keeps the guest register state as the
        // caller expects it.
        return;
    }
}
