/*
 * Queues a group of sprites for the object that S2 points to, through GsSortFlipSprite, but only
 * when func_80027134 does not return -1 and bytes 9, 10 and 2 of the object allow it. Word S2+116
 * selects a 180-byte record. func_80028638 turns that record's words at +88 and +92 into a base x
 * and y at SP+72 and SP+76, and every sprite is then placed relative to that base. A sprite block
 * on the stack at SP+16 is filled and reused for each draw. The local helpers SetSpriteUv and
 * DrawSprite depend on V0 and on the base halfwords being current. An optional animated sprite and
 * up to four more may follow, chosen by S2+5, S2+8 and S2+136. The method then loops three times
 * over the records indexed by the following words, and ends by restoring S0-S4 and RA and popping
 * a 104-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B72C_stage3(CpuContext c, IMemory m)
    {
        // This is a hard cast: any IMemory that is not a PSMemory throws InvalidCastException
        // here, before any guest state changes.
        PSMemory mem = (PSMemory)m;
        // prev, lhs and rhs hold operand values before a register is overwritten. Several steps
        // write a register that is also their source, such as V1 = V1 << 2, and the Pgxp calls
        // need the values from before the operation.
        uint prev, lhs, rhs;
        long product;
        bool isSet, inRange;
        // draw becomes true only when all three gating checks below pass; otherwise control falls
        // straight to the register restore.
        bool draw = false;

        // The left/right unaligned store pair together writes all four bytes of T2 to SP+64..67.
        // Each guest write is mirrored to PGXP when CpuTracking is on, and the numeric arguments
        // are MIPS register numbers (2 = V0, 3 = V1, 29 = SP, and so on).
        mem.WriteWordLeft(c.SP + 67u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
        mem.WriteWordRight(c.SP + 64u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);

        // Bytes 12 and 13 of the structure at T3 are sign-extended into T0 and T1, but only their
        // low bytes are stored to SP+68 and SP+69.
        c.T0 = (uint)(sbyte)mem.ReadU8(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 13u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        mem.WriteU8(c.SP + 68u, (byte)c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
        mem.WriteU8(c.SP + 69u, (byte)c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 69u, c.T1);

        // A0 = S2 hands the object pointer to func_80027134.
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // Before each host call, RA is set to the guest return address a MIPS jal would leave, so
        // the callee sees the same link register.
        c.RA = 2148579148u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // A result of 0xFFFFFFFF (V0 == -1) skips all drawing and goes straight to the restore.
        if (c.V0 != c.V1)
        {
            c.V0 = mem.ReadU8(c.S2 + 9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            isSet = c.V0 != 0u;
            // V0 is set to 1 before the branch so it serves as the comparison value for byte 10
            // below. Drawing needs byte 9 nonzero, byte 10 not equal to 1, and byte 2 nonzero.
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (isSet)
            {
                c.V1 = mem.ReadU8(c.S2 + 10u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != c.V0)
                {
                    c.V0 = mem.ReadU8(c.S2 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    draw = c.V0 != 0u;
                }
            }
        }

        if (draw)
        {
            // Word S2+116 is an index into 180-byte records based at 2147876864 - 22456. The
            // shifts compute index*180 without a multiply: 2x, 3x, 48x, 45x, 180x. For index 2 the
            // steps give 4, 6, 96, 90, 360.
            c.V1 = mem.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
            mem.WriteU16(c.SP + 40u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            mem.WriteU16(c.SP + 42u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            c.A0 = mem.ReadU8(c.S2 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0; c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0; c.V0 = c.V0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev);
            lhs = c.V1; rhs = c.V0; c.S0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
            // Byte S2+6 chooses the attribute word: nonzero gives 8388608 | 64 and zero gives 64.
            // The same byte later picks the sign of the x offset in DrawSprite.
            if (c.A0 != 0u)
            {
                c.V0 = 8388608u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0; c.V0 = c.V0 | 64u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
            }
            else
            {
                c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The block at SP+16 is the A0 argument of every GsSortFlipSprite call here. It holds
            // the attribute word, x/y at SP+20/22, width/height at SP+24/26, and U/V bytes at
            // SP+30/31. SP+28, SP+32 and SP+34 are set once to 20, 48 and 481.
            mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            prev = c.SP; c.A2 = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, prev);
            c.V0 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 28u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 48u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 481u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            // func_80028638 receives the record's words +88 and +92 in A0/A1 and the addresses
            // SP+72 and SP+76 in A2/A3. The halfwords at those addresses are read afterwards as
            // base x and y.
            c.A0 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            prev = c.SP; c.A3 = c.SP + 76u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, prev);
            c.RA = 2148579324u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Word S0+116 selects a two-byte entry at SP+56 + 2*value, and its two bytes become
            // the U and V of the first sprite.
            c.V1 = mem.ReadU32(c.S0 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            prev = c.SP; c.V0 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)56, c.V0, prev);
            prev = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
            lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            c.V1 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            mem.WriteU8(c.SP + 30u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
            c.V0 = mem.ReadU8(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            // The first sprite is 16 wide, offset 4 in x (added when S2+6 is nonzero, subtracted
            // otherwise) and 8 up from the base.
            DrawSprite(16u, 4u, 8u, 2148579452u);

            c.V1 = mem.ReadU8(c.S2 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            isSet = c.V1 == c.V0;
            // S1 counts the final three sprites. It is 1 on both paths (here and after the extra
            // block), so the loop below always runs exactly three times.
            c.S1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // The extra block runs only when byte S2+5 is 2 and byte S2+8 is 1.
            if (isSet)
            {
                c.V1 = mem.ReadU8(c.S2 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 2147876864 - 27912 is turned into (value / 4) mod 3, using
                    // signed division that truncates toward zero. Adding 3 to a negative value
                    // before the arithmetic shift makes the shift round toward zero.
                    c.A0 = mem.ReadU32(c.V0 - 27912u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 27912u, c.A0);
                    c.V0 = 1431633920u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if ((int)c.A0 < 0)
                    {
                        prev = c.A0; c.A0 = c.A0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3, c.A0, prev);
                    }
                    // 1431655766 is the reciprocal multiplier for dividing by 3. The high word of
                    // the 64-bit product, minus the value's sign bit, gives the quotient q, and V1
                    // - 3q leaves the remainder in S1.
                    prev = c.V0; c.V0 = c.V0 | 21846u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)21846, c.V0, prev);
                    prev = c.A0; c.V1 = (uint)((int)c.A0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 2, c.V1, prev);
                    lhs = c.V1; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                    c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    prev = c.A0; c.V0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, prev);
                    c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    lhs = c.T0; rhs = c.V0; c.S1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 8, 2, c.S1, lhs, rhs);
                    prev = c.S1; c.V0 = c.S1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, prev);
                    lhs = c.V0; rhs = c.S1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                    lhs = c.V1; rhs = c.V0; c.S1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, lhs, rhs);
                    // U = remainder*16 - 80, truncated to a byte, so remainders 0, 1 and 2 give
                    // 176, 192 and 208. For a counter of 20: 20/4 = 5, 5 mod 3 = 2, 32 - 80 = -48,
                    // stored as 208.
                    prev = c.S1; c.V0 = c.S1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, prev);
                    prev = c.V0; c.V0 = c.V0 - 80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-80), c.V0, prev);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    // This sprite uses the U just computed and V = 16, placed 14 across and 13 up.
                    DrawSprite(16u, 14u, 13u, 2148579652u);

                    // Word S2+136 decides which further sprites follow. Each check subtracts a
                    // lower bound and compares unsigned, so values below the bound wrap high and
                    // fail. 61..70 or 10..19 give one sprite, 51..60 or 20..29 give three, 30..50
                    // gives four, and anything else gives none.
                    c.V1 = mem.ReadU32(c.S2 + 136u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
                    prev = c.V1; c.V0 = c.V1 - 61u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-61), c.V0, prev);
                    prev = c.V0; c.V0 = (uint)(c.V0 < 10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, prev);
                    inRange = c.V0 != 0u;
                    c.V0 = 224u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (!inRange)
                    {
                        prev = c.V1; c.V0 = c.V1 - 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-10), c.V0, prev);
                        prev = c.V0; c.V0 = (uint)(c.V0 < 10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, prev);
                        inRange = c.V0 != 0u;
                        c.V0 = 224u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // SetSpriteUv stores the current V0 (224 here) as U. That U stays in the block
                    // across later DrawSprite calls until SetSpriteUv runs again.
                    if (inRange)
                    {
                        SetSpriteUv();
                        DrawSprite(15u, 14u, 9u, 2148580544u);
                    }
                    else
                    {
                        prev = c.V1; c.V0 = c.V1 - 51u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-51), c.V0, prev);
                        prev = c.V0; c.V0 = (uint)(c.V0 < 10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, prev);
                        inRange = c.V0 != 0u;
                        c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (!inRange)
                        {
                            prev = c.V1; c.V0 = c.V1 - 20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-20), c.V0, prev);
                            prev = c.V0; c.V0 = (uint)(c.V0 < 10u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)10, c.V0, prev);
                            inRange = c.V0 != 0u;
                            c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        if (inRange)
                        {
                            // Both sprites drawn here share U 240, at x offsets 14 and 26.
                            SetSpriteUv();
                            DrawSprite(15u, 14u, 9u, 2148579924u);
                            DrawSprite(15u, 26u, 9u, 2148580020u);
                            // The closing sprite of each group switches back to U 224 and sits
                            // just past the 240 ones.
                            c.V0 = 224u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            SetSpriteUv();
                            DrawSprite(15u, 35u, 9u, 2148580544u);
                        }
                        else
                        {
                            prev = c.V1; c.V0 = c.V1 - 30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-30), c.V0, prev);
                            prev = c.V0; c.V0 = (uint)(c.V0 < 21u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)21, c.V0, prev);
                            inRange = c.V0 != 0u;
                            c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (inRange)
                            {
                                // Three sprites with U 240 are spaced at offsets 14, 29 and 44.
                                SetSpriteUv();
                                DrawSprite(15u, 14u, 9u, 2148580240u);
                                DrawSprite(15u, 29u, 9u, 2148580336u);
                                DrawSprite(15u, 44u, 9u, 2148580432u);
                                c.V0 = 224u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                SetSpriteUv();
                                DrawSprite(15u, 50u, 9u, 2148580544u);
                            }
                        }
                    }
                    // Resetting S1 to 1 discards the quotient the division left in it, so the loop
                    // count matches the path where this block is skipped.
                    c.S1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
            }
            // S4 keeps the record base for the loop. S2 advances by 4 per sprite, so the
            // iterations read S2+120, +124 and +128 relative to the incoming pointer.
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            prev = c.V0; c.S4 = c.V0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)(-22456), c.S4, prev);
            prev = c.S2; c.S2 = c.S2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, prev);
            do
            {
                // Interrupts are polled once per iteration.
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
                prev = c.SP; c.A2 = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, prev);
                prev = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0; c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                lhs = c.V1; rhs = c.S4; c.S0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 20, c.S0, lhs, rhs);
                c.A0 = mem.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                prev = c.SP; c.A3 = c.SP + 76u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, prev);
                c.RA = 2148580608u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // Bit 16 of record word +144 picks the attribute here (8388608 | 64 when set, 64
                // otherwise) in place of byte S2+6.
                c.V0 = mem.ReadU32(c.S0 + 144u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                prev = c.V0; c.V0 = c.V0 & 16u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, prev);
                isSet = c.V0 != 0u;
                c.V0 = 8388608u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (isSet)
                {
                    prev = c.V0; c.V0 = c.V0 | 64u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
                }
                else
                {
                    c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                prev = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                prev = c.S2; c.S2 = c.S2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, prev);
                prev = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                // Loop sprites are 15 by 16, drawn at the unmodified base x and 8 above base y. V
                // is 0 and U is (record word +116)*16 - 64 as a byte; for 6 that is 32.
                c.V1 = mem.ReadU32(c.S0 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
                c.A3 = mem.ReadU16(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 72u, c.A3);
                c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
                mem.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                prev = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                c.V1 = mem.ReadU16(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                prev = c.V0; c.V0 = c.V0 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-64), c.V0, prev);
                mem.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                mem.WriteU16(c.SP + 20u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
                prev = c.V1; c.V1 = c.V1 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-8), c.V1, prev);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148580724u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // S1 becomes 2, 3 and 4 on successive iterations, and the loop exits after the one
                // where it reaches 4.
                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1);
            } while (c.V0 != 0u);
        }

        // Restores RA and S0-S4 from SP+80..100 and pops 104 bytes. This also undoes the S2
        // advancement, so the caller gets its own S2 back.
        c.RA = mem.ReadU32(c.SP + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        prev = c.SP; c.SP = c.SP + 104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, prev);

        // Writes V0 as the U byte and 16 as the V byte of the sprite block, so callers must load
        // V0 with the wanted U (224 or 240) first.
        void SetSpriteUv()
        {
            mem.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        }

        // Fills size and position, then queues the block with GsSortFlipSprite (A0 = SP+16, A1 =
        // S3, A2 = 13). Height is always 16, because V0 is 16 whether or not width is. x is base
        // plus dx when S2+6 is nonzero, otherwise base minus dx; y is base minus dy. For base
        // (100, 80), dx 14, dy 9 and byte zero, the result is (86, 71). V0 and V1 are overwritten
        // here.
        void DrawSprite(uint width, uint dx, uint dy, uint returnAddress)
        {
            c.V0 = mem.ReadU8(c.S2 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool mirrored = c.V0 != 0u;
            c.V0 = width; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            if (width != 16u)
            {
                c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
            uint baseX = c.V0;
            if (mirrored)
            {
                c.V0 = baseX + dx; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)dx, c.V0, baseX);
            }
            else
            {
                c.V0 = baseX - dx; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-(int)dx), c.V0, baseX);
            }
            uint baseY = c.V1; c.V1 = baseY - dy; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-(int)dy), c.V1, baseY);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            uint frame = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, frame);
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = returnAddress; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
    }
}
