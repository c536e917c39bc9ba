/*
 * Copies a 12-word table from a fixed guest address into the stack frame, then, for each of 48
 * rows (S1) and 4 columns (S2), builds a record at SP+16 from one table word and hands it to
 * GsSortFastSprite twice. The prologue reserves a 160-byte guest frame, saves RA, FP and S0–S7,
 * and parks the caller's A0 and A1 in the caller's argument slots at SP+160 and SP+164; the
 * epilogue restores them all in reverse. For each row and column, a table word selected by S1/16
 * and S2 is split into halfwords and bytes using signed division by 49 and by 7. rsin, called with
 * (S1 + A1) * 128, supplies a horizontal offset that is the same across a row; the second
 * submission uses a y value 2 larger and adds A1*8 to x where the first subtracts it. Every guest
 * operation is followed by a PgxpCpu call that mirrors it with MIPS register numbers (2 = V0, 29 =
 * SP, 31 = RA) only while Pgxp.CpuTracking is set, and Interrupts.Poll runs at the top of every
 * loop iteration.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes the caller's A0 and A1 in the context, returns nothing meaningful in V0, and leaves
    /// SP, RA, FP and S0–S7 as they were on entry; every other register, HI/LO and the frame
    /// contents below the entry SP are clobbered, including by the called rsin and
    /// GsSortFastSprite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107D54(CpuContext c, IMemory m)
    { var e = (PSMemory)m;
        // Scratch locals shared by all the mirror calls: old keeps a register's value before it is
        // overwritten, lhs and rhs keep the operands of two-operand steps, and product holds the
        // 64-bit signed result that is split into LO and HI.
        uint old;
        uint lhs;
        uint rhs;
        long product;
        // Frame layout used below: SP+16 holds the record passed to GsSortFastSprite,
        // SP+56..SP+103 the copied table, SP+104 A1*8, SP+108 S1*2, SP+112 the second y value,
        // SP+120..SP+156 the saved registers.
        old = c.SP;
        c.SP = unchecked(c.SP - 160u);
        {
            // Each block like this mirrors the step above it; here 29,29 are SP as destination and
            // source, -160 is the immediate, and old is SP before the subtraction, so the mirror
            // must be passed the pre-step value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -160, c.SP, old);
        }
        old = c.SP;
        // V1 is the copy destination, the start of the 48-byte table area at SP+56.
        c.V1 = unchecked(c.SP + 56u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 56, c.V1, old);
        }
        // The source address is built in two steps, an upper part followed by a 2140 add, as a
        // lui/addi pair would; V0 then walks the source table.
        c.V0 = 2148532224u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        old = c.V0;
        c.V0 = unchecked(c.V0 + 2140u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2140, c.V0, old);
        }
        // The caller's A0 is kept in its argument slot above this frame and reloaded into A1
        // before every GsSortFastSprite call, because the A and T registers do not survive those
        // calls.
        e.WriteU32(unchecked(c.SP + 160u), c.A0);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 160u), c.A0);
        }
        old = c.V0;
        // A0 becomes the end of the source, 48 bytes past its start; the copy loop stops when V0
        // reaches it.
        c.A0 = unchecked(c.V0 + 48u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 48, c.A0, old);
        }
        // RA, FP and S0–S7 are saved because this method uses all of them; the matching restores
        // run just before SP is released at the end.
        e.WriteU32(unchecked(c.SP + 156u), c.RA);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 156u), c.RA);
        }
        e.WriteU32(unchecked(c.SP + 152u), c.FP);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, unchecked(c.SP + 152u), c.FP);
        }
        e.WriteU32(unchecked(c.SP + 148u), c.S7);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 148u), c.S7);
        }
        e.WriteU32(unchecked(c.SP + 144u), c.S6);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 144u), c.S6);
        }
        e.WriteU32(unchecked(c.SP + 140u), c.S5);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 140u), c.S5);
        }
        e.WriteU32(unchecked(c.SP + 136u), c.S4);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 136u), c.S4);
        }
        e.WriteU32(unchecked(c.SP + 132u), c.S3);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 132u), c.S3);
        }
        e.WriteU32(unchecked(c.SP + 128u), c.S2);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 128u), c.S2);
        }
        e.WriteU32(unchecked(c.SP + 124u), c.S1);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 124u), c.S1);
        }
        e.WriteU32(unchecked(c.SP + 120u), c.S0);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 120u), c.S0);
        }
        // The caller's A1 is parked at SP+164 and read back twice: once for the A1*8 x offset and
        // once per row for the rsin argument.
        e.WriteU32(unchecked(c.SP + 164u), c.A1);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked(c.SP + 164u), c.A1);
        }
        // Copies 16 bytes (four words) per pass, so the 48-byte table takes three passes and fills
        // SP+56..SP+103 in order.
        while (true)
        {
            // Polls for pending interrupts on every pass of every loop, letting them be serviced
            // during long runs.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A3 = e.ReadU32(c.V0);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
            }
            c.T0 = e.ReadU32(unchecked(c.V0 + 4u));
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.V0 + 4u), c.T0);
            }
            c.T1 = e.ReadU32(unchecked(c.V0 + 8u));
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.V0 + 8u), c.T1);
            }
            c.T2 = e.ReadU32(unchecked(c.V0 + 12u));
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.V0 + 12u), c.T2);
            }
            e.WriteU32(c.V1, c.A3);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1, c.A3);
            }
            e.WriteU32(unchecked(c.V1 + 4u), c.T0);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.V1 + 4u), c.T0);
            }
            e.WriteU32(unchecked(c.V1 + 8u), c.T1);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, unchecked(c.V1 + 8u), c.T1);
            }
            e.WriteU32(unchecked(c.V1 + 12u), c.T2);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.V1 + 12u), c.T2);
            }
            old = c.V0;
            c.V0 = unchecked(c.V0 + 16u);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, old);
            }
            // The exit test sits between the V0 advance and the V1 advance, so on the last pass V1
            // is advanced only by the step after the loop; both paths advance V1 exactly once per
            // pass.
            if (c.V0 == c.A0) break;
            old = c.V1;
            c.V1 = unchecked(c.V1 + 16u);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, old);
            }
        }
        // Leaves V1 at SP+104; V1 is assigned again at the table lookup before it is next read.
        old = c.V1;
        c.V1 = unchecked(c.V1 + 16u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, old);
        }
        // 64 is stored once into the first word of the record at SP+16 (see the store below), and
        // nothing in this method writes that word again.
        c.V0 = 64u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // S1 is the row counter, running 0 to 47; it selects the table row, the v-byte offset, the
        // first y value and the rsin argument.
        c.S1 = 0u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        // S3 is the multiplier for signed division by 49: taking HI of x*S3, shifting it right by
        // 4 and subtracting x>>31 gives x/49 rounded toward zero.
        c.S3 = 1402404864u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        }
        old = c.S3;
        c.S3 = unchecked(c.S3 | 33437u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 33437, c.S3, old);
        }
        // S5 is the multiplier for signed division by 7: HI of x*S5 plus x, shifted right by 2,
        // minus x>>31, gives x/7 rounded toward zero.
        c.S5 = 2454257664u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
        }
        old = c.S5;
        c.S5 = unchecked(c.S5 | 9363u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, 9363, c.S5, old);
        }
        // The caller's A1 times 8 is stored at SP+104 and used as the x offset, subtracted for the
        // first sprite and added for the second.
        c.A3 = e.ReadU32(unchecked(c.SP + 164u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked(c.SP + 164u), c.A3);
        }
        // 54 is the starting value of the word at SP+112, the y value for the second sprite; it
        // grows by 2 per row, so at row S1 it is 54 + 2*S1.
        c.T0 = 54u;
        {
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        }
        e.WriteU32(unchecked(c.SP + 16u), c.V0);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
        }
        old = c.A3;
        c.A3 = unchecked(c.A3 << 3);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, old);
        }
        e.WriteU32(unchecked(c.SP + 104u), c.A3);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked(c.SP + 104u), c.A3);
        }
        e.WriteU32(unchecked(c.SP + 112u), c.T0);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.SP + 112u), c.T0);
        }
        // Outer loop over rows S1 = 0..47; each row runs the inner column loop once.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // S2 is the column counter, 0 to 3, reset at the start of every row.
            c.S2 = 0u;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            old = c.S1;
            // FP = (S1 & 15) * 2 is added to the v byte; for S1 = 19 it is 3*2 = 6, and it cycles
            // through 0..30 every 16 rows.
            c.V0 = c.S1 & 15u;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 15, c.V0, old);
            }
            old = c.V0;
            c.FP = unchecked(c.V0 << 1);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sll(30, 2, 1, c.FP, old);
            }
            c.T1 = e.ReadU32(unchecked(c.SP + 164u));
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 164u), c.T1);
            }
            old = c.S1;
            // S1*2 is kept at SP+108 because T registers are not preserved across the calls; the
            // first sprite's y is this plus 52.
            c.T2 = unchecked(c.S1 << 1);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 17, 1, c.T2, old);
            }
            e.WriteU32(unchecked(c.SP + 108u), c.T2);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, unchecked(c.SP + 108u), c.T2);
            }
            // S7 = (S1 + A1) << 7 is the argument passed to rsin for every column of this row;
            // with A1 = 2 and S1 = 5 it is 7*128 = 896.
            lhs = c.S1;
            rhs = c.T1;
            c.V0 = unchecked(lhs + rhs);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 9, c.V0, lhs, rhs);
            }
            old = c.V0;
            c.S7 = unchecked(c.V0 << 7);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 2, 7, c.S7, old);
            }
            // Inner loop over the four columns; each pass submits two records and then tests S2 <
            // 4.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // S1/16 is formed with a +15 bias for negative S1 so that the arithmetic shift
                // rounds toward zero; S1 is never negative here, so the first branch is taken.
                if ((int)(c.S1) >= 0)
                {
                    c.V0 = c.S1;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.S1;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                    old = c.S1;
                    c.V0 = unchecked(c.S1 + 15u);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 15, c.V0, old);
                    }
                }
                old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, old);
                }
                old = c.V0;
                // Word index = (S1/16)*4 + S2, turned into a byte offset by the next shift; for S1
                // = 19 and S2 = 2 this is 1*4 + 2 = 6, offset 24, address SP+80.
                c.V0 = c.V0 << 2;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.S2;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 2;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                }
                old = c.SP;
                c.V1 = unchecked(c.SP + 56u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 56, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                // S0 is the address of the selected table word, kept in a saved register so it can
                // be reread after each call.
                c.S0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                }
                c.V1 = e.ReadU32(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                }
                lhs = c.V1;
                rhs = c.S3;
                // Signed 64-bit multiply as MULT does: LO receives the low 32 bits and HI the high
                // 32, and only HI is used afterwards.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, lhs, rhs, true);
                }
                // 960 is stored as the halfword at SP+32, which is record offset 16.
                c.V0 = 960u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(unchecked(c.SP + 32u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 32u), c.V0);
                }
                old = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, old);
                }
                // Reading HI after the multiply gives the high product for the divide-by-49 step
                // described at S3.
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                old = c.A3;
                c.V0 = (uint)((int)c.A3 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                // Subtracting w>>31 (0 or -1) rounds the quotient toward zero for negative words;
                // for w = 60 the quotient is 1.
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                old = c.V0;
                // Quotient plus 4 is stored as the halfword at SP+28 (record offset 12); for w =
                // 60 this is 5. This halfword and those at SP+32 and SP+34 are written only here,
                // so the second submission reuses them.
                c.V0 = unchecked(c.V0 + 4u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, old);
                }
                e.WriteU16(unchecked(c.SP + 28u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 28u), c.V0);
                }
                // The halfword at the table entry's address is copied unchanged to SP+34 (record
                // offset 18).
                c.V0 = e.ReadU16(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                }
                e.WriteU16(unchecked(c.SP + 34u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 34u), c.V0);
                }
                // The word is reread and divided by 49 again so that the remainder can be formed.
                c.A0 = e.ReadU32(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                }
                lhs = c.A0;
                rhs = c.S3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                old = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V0 = c.V1 << 1;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                // q*2 + q = 3q, shifted left 4 = 48q, plus q = 49q, built with shifts and adds
                // instead of a multiply.
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 4;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.V0;
                // A0 = w - 49q = w mod 49, carrying the sign of w; for w = 60 it is 11.
                c.A0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.S5;
                // Divides the remainder by 7 using S5.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                lhs = c.A3;
                rhs = c.A0;
                // Adding x back after the multiply is part of the divide-by-7 sequence, because S5
                // read as a signed value is negative.
                c.V1 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 4, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V1 = (uint)((int)c.V1 >> 2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                // (q << 3) - q = 7q, so the subtraction that follows leaves (w mod 49) mod 7.
                c.V0 = c.V1 << 3;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
                old = c.A0;
                // The remainder mod 7 times 32 is stored as the byte at SP+30 (record offset 14);
                // for w = 60, 11 mod 7 = 4 gives 128, and remainders 0..6 give 0..192, so the byte
                // never wraps for non-negative words.
                c.A0 = unchecked(c.A0 << 5);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, old);
                }
                e.WriteU8(unchecked(c.SP + 30u), (byte)c.A0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.A0);
                }
                // The word is reread to compute the quotient (w mod 49)/7 for the next byte.
                c.A1 = e.ReadU32(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                }
                lhs = c.A1;
                rhs = c.S3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 19, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A1;
                c.V0 = (uint)((int)c.A1 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                old = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V0 = c.V1 << 1;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 4;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.S5;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 21, c.HI, c.LO, lhs, rhs, true);
                }
                // A0 gets the rsin argument here, between the multiply and the read of HI; nothing
                // from here to the call changes A0.
                c.A0 = c.S7;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                lhs = c.A3;
                rhs = c.A1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 5, c.V0, lhs, rhs);
                }
                // V0 = (w mod 49)/7, at most 6 for non-negative words; for w = 60 it is 11/7 = 1.
                old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, old);
                }
                old = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, old);
                }
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 5;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.FP;
                // Quotient * 32 + FP is stored as the byte at SP+31 (record offset 15); for w = 60
                // and S1 = 19 this is 32 + 6 = 38, with a maximum of 6*32 + 30 = 222.
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                }
                e.WriteU8(unchecked(c.SP + 31u), (byte)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.V0);
                }
                // RA is set to the guest return address before the call, as a JAL would, so that
                // callees see a consistent RA.
                c.RA = 2148564776u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // rsin reads its argument from A0 and returns its result in V0; A, T and V
                // registers and HI/LO cannot be relied on afterwards.
                CastlevaniaChronicles_main.rsin(c, m);
                // For a negative result, adding 63 before the >>6 makes the shift round toward
                // zero: -100 gives -37>>6 = -1, where -100>>6 alone would give -2.
                if ((int)(c.V0) >= 0)
                {
                    old = c.S2;
                    // S4 = S2*32 is placed in a saved register so that it survives both
                    // GsSortFastSprite calls of this column; the two branches compute it
                    // identically.
                    c.S4 = unchecked(c.S2 << 5);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 18, 5, c.S4, old);
                    }
                }
                else
                {
                    old = c.S2;
                    c.S4 = unchecked(c.S2 << 5);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 18, 5, c.S4, old);
                    }
                    old = c.V0;
                    c.V0 = unchecked(c.V0 + 63u);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, old);
                    }
                }
                old = c.SP;
                // A0 points at the record at SP+16, and A2 = 16 is the third argument passed to
                // GsSortFastSprite.
                c.A0 = unchecked(c.SP + 16u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                }
                c.A2 = 16u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old);
                }
                old = c.V0;
                // x base = rsin/64 + 64 + S2*32; with rsin = -100 and S2 = 1 this is -1 + 64 + 32
                // = 95.
                c.V0 = unchecked(c.V0 + 64u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, old);
                }
                lhs = c.S4;
                rhs = c.V0;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
                }
                c.T2 = 32u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                }
                // A1 is the caller's original A0, reloaded from SP+160 because earlier calls may
                // have clobbered it.
                c.A1 = e.ReadU32(unchecked(c.SP + 160u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.SP + 160u), c.A1);
                }
                c.T0 = e.ReadU32(unchecked(c.SP + 104u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 104u), c.T0);
                }
                c.T1 = e.ReadU32(unchecked(c.SP + 108u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 108u), c.T1);
                }
                // S6 = 1 is kept in a saved register so the second submission can store it again
                // without reloading.
                c.S6 = 1u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                }
                // 32 and 1 go into the halfwords at SP+24 and SP+26 (record offsets 8 and 10);
                // both submissions write the same values.
                e.WriteU16(unchecked(c.SP + 24u), (ushort)c.T2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, unchecked(c.SP + 24u), c.T2);
                }
                e.WriteU16(unchecked(c.SP + 26u), (ushort)c.S6);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, unchecked(c.SP + 26u), c.S6);
                }
                lhs = c.V0;
                rhs = c.T0;
                // The first x subtracts A1*8; with the base 95 and A1 = 2 the halfword at SP+20
                // becomes 79.
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
                }
                e.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                }
                old = c.T1;
                // First y = S1*2 + 52, stored at SP+22; for S1 = 5 this is 62.
                c.V0 = unchecked(c.T1 + 52u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, 52, c.V0, old);
                }
                e.WriteU16(unchecked(c.SP + 22u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 22u), c.V0);
                }
                c.RA = 2148564856u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // First submission of the record. The second submission changes only x, y, the two
                // bytes and the two size halfwords, so the halfwords at offsets 12, 16 and 18 and
                // the first word come from the first submission or earlier.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The offset-14 byte is recomputed from a fresh read of the table word, using the
                // same mod-49 and mod-7 steps as before.
                c.A0 = e.ReadU32(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                }
                lhs = c.A0;
                rhs = c.S3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                old = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V0 = c.V1 << 1;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 4;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.S5;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A0;
                c.V0 = (uint)((int)c.A0 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                lhs = c.A3;
                rhs = c.A0;
                c.V1 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 4, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V1 = (uint)((int)c.V1 >> 2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V0 = c.V1 << 3;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
                old = c.A0;
                c.A0 = unchecked(c.A0 << 5);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, old);
                }
                e.WriteU8(unchecked(c.SP + 30u), (byte)c.A0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.A0);
                }
                c.A1 = e.ReadU32(c.S0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                }
                lhs = c.A1;
                rhs = c.S3;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 19, c.HI, c.LO, lhs, rhs, true);
                }
                old = c.A1;
                c.V0 = (uint)((int)c.A1 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 31, c.V0, old);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                old = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, old);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                old = c.V1;
                c.V0 = c.V1 << 1;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 4;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.S5;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 21, c.HI, c.LO, lhs, rhs, true);
                }
                c.A0 = c.S7;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                }
                c.A3 = c.HI;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                lhs = c.A3;
                rhs = c.A1;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 5, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, old);
                }
                old = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, old);
                }
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = unchecked(lhs - rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                }
                old = c.V0;
                c.V0 = c.V0 << 5;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                }
                lhs = c.V0;
                rhs = c.FP;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                }
                old = c.V0;
                // The second sprite's byte at SP+31 is 2 more than the first's; for w = 60 and S1
                // = 19 it is 40.
                c.V0 = unchecked(c.V0 + 2u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, old);
                }
                e.WriteU8(unchecked(c.SP + 31u), (byte)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.V0);
                }
                c.RA = 2148565044u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // rsin is called again with the same S7 argument, and its result is rounded the
                // same way as the first.
                CastlevaniaChronicles_main.rsin(c, m);
                if ((int)(c.V0) >= 0)
                {
                    old = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                    }
                }
                else
                {
                    old = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old);
                    }
                    old = c.V0;
                    c.V0 = unchecked(c.V0 + 63u);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, old);
                    }
                }
                c.A2 = 16u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, old);
                }
                old = c.V0;
                c.V0 = unchecked(c.V0 + 64u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, old);
                }
                lhs = c.S4;
                rhs = c.V0;
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
                }
                c.A1 = e.ReadU32(unchecked(c.SP + 160u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.SP + 160u), c.A1);
                }
                c.T0 = e.ReadU32(unchecked(c.SP + 104u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 104u), c.T0);
                }
                // The second y comes from the row counter at SP+112, equal to 54 + 2*S1, which is
                // always the first y plus 2.
                c.T1 = e.ReadU16(unchecked(c.SP + 112u));
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, unchecked(c.SP + 112u), c.T1);
                }
                c.T2 = 32u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                }
                e.WriteU16(unchecked(c.SP + 24u), (ushort)c.T2);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, unchecked(c.SP + 24u), c.T2);
                }
                e.WriteU16(unchecked(c.SP + 26u), (ushort)c.S6);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, unchecked(c.SP + 26u), c.S6);
                }
                lhs = c.V0;
                rhs = c.T0;
                // The second x adds A1*8 where the first subtracted it; in the example above 95 +
                // 16 = 111.
                c.V0 = unchecked(lhs + rhs);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                }
                e.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                }
                e.WriteU16(unchecked(c.SP + 22u), (ushort)c.T1);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, unchecked(c.SP + 22u), c.T1);
                }
                c.RA = 2148565112u;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // Second submission of the record for this column; A1 and A2 were set up as for
                // the first.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                old = c.S2;
                c.S2 = unchecked(c.S2 + 1u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, old);
                }
                old = c.S2;
                // SLTI-style compare: V0 becomes 1 while S2 < 4, so the column loop runs exactly 4
                // times per row.
                c.V0 = ((int)c.S2 < 4 ? 1u : 0u);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, old);
                }
            }
            while (c.V0 != 0u);
            old = c.S1;
            // Next row. Together with the four columns this makes 48*4 = 192 inner passes and 384
            // GsSortFastSprite calls.
            c.S1 = unchecked(c.S1 + 1u);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, old);
            }
            // The y counter at SP+112 is advanced by 2 in A3 before the exit test, and is stored
            // back on both paths.
            c.A3 = e.ReadU32(unchecked(c.SP + 112u));
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked(c.SP + 112u), c.A3);
            }
            old = c.S1;
            c.V0 = ((int)c.S1 < 48 ? 1u : 0u);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 48, c.V0, old);
            }
            old = c.A3;
            c.A3 = unchecked(c.A3 + 2u);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 2, c.A3, old);
            }
            // Exits once S1 reaches 48; on the continue path the new y value is stored here, and
            // on the exit path it is stored after the loop.
            if (c.V0 == 0u) break;
            e.WriteU32(unchecked(c.SP + 112u), c.A3);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked(c.SP + 112u), c.A3);
            }
        }
        // Final store of the y counter; after 48 rows it holds 54 + 96 = 150.
        e.WriteU32(unchecked(c.SP + 112u), c.A3);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked(c.SP + 112u), c.A3);
        }
        // Restores RA, FP and S7..S0 from the slots written in the prologue; each restore must
        // read the same offset its save used.
        c.RA = e.ReadU32(unchecked(c.SP + 156u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 156u), c.RA);
        }
        c.FP = e.ReadU32(unchecked(c.SP + 152u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, unchecked(c.SP + 152u), c.FP);
        }
        c.S7 = e.ReadU32(unchecked(c.SP + 148u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, unchecked(c.SP + 148u), c.S7);
        }
        c.S6 = e.ReadU32(unchecked(c.SP + 144u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 144u), c.S6);
        }
        c.S5 = e.ReadU32(unchecked(c.SP + 140u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 140u), c.S5);
        }
        c.S4 = e.ReadU32(unchecked(c.SP + 136u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 136u), c.S4);
        }
        c.S3 = e.ReadU32(unchecked(c.SP + 132u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 132u), c.S3);
        }
        c.S2 = e.ReadU32(unchecked(c.SP + 128u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 128u), c.S2);
        }
        c.S1 = e.ReadU32(unchecked(c.SP + 124u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 124u), c.S1);
        }
        c.S0 = e.ReadU32(unchecked(c.SP + 120u));
        {
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 120u), c.S0);
        }
        old = c.SP;
        // Releases the 160-byte frame and returns SP to its entry value; this must come after the
        // restores, which are addressed relative to SP.
        c.SP = unchecked(c.SP + 160u);
        {
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 160, c.SP, old);
        }
        return;
    }
}
