/*
 * Takes V0, forms a quotient from the signed product of V0 and S0, adds that quotient times 256 to
 * the word at S1+108, and stores the sum at S1+92. It then copies a 9 by 9 block of bytes from a
 * stack buffer at SP+16 into a byte grid. Block row r lands on grid row (word92 / 2048 + r), and
 * column c lands on grid column (word88 / 2048 + c). The row width comes from a halfword, and grid
 * rows of 20 or more are skipped. If the halfword at S1+114 is nonzero, it then walks 84 records
 * of 180 bytes and zeroes the word at offset 128 of each one whose bytes at offsets 1 and 8 are 34
 * and 1. Finally it restores S0, S1 and RA and pops a 120-byte frame; loops poll interrupts on
 * every pass, and most steps are mirrored to the PgxpCpu tracker when Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801034B8_stage5(RecompOne.Runtime.Context.CpuContext ctx, RecompOne.Runtime.Memory.IMemory _mem)
        {
            // The cast throws InvalidCastException if _mem is any other IMemory implementation, so
            // callers must pass a PSMemory.
            var mem = (RecompOne.Runtime.Memory.PSMemory)_mem;
            {
                uint __lhs = ctx.V0;
                uint __rhs = ctx.S0;
                // Both operands are cast to int before widening, so this is a signed 64-bit
                // product; LO gets the low 32 bits and HI the high 32. Only HI is read later, in
                // the quotient steps below.
                long __product_raw = (long)(int)__lhs * (long)(int)__rhs;
                ctx.LO = (uint)(__product_raw);
                ctx.HI = (uint)(__product_raw >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 16, ctx.HI, ctx.LO, __lhs, __rhs, true);
            }
            // A2 counts block rows 0 to 8 in the outer loop and is also added to the starting grid
            // row.
            ctx.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, ctx.A2);
            // 2147876864 is 0x80060000, the upper value shared by T3 here, T2 below and the record
            // table at the end.
            ctx.V1 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, ctx.V1);
            {
                uint __rhs = ctx.V1;
                // T3 is the grid base; each write lands at T3 + offset - 4, so the effective base
                // is 0x80060000 - 7092.
                ctx.T3 = (uint)((int)ctx.V1 + -7088);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 3, (short)(-7088), ctx.T3, __rhs);
            }
            // T2 keeps the same upper value so the row-width halfword can be read at T2 - 27884
            // inside the inner loop.
            ctx.T2 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, ctx.T2);
            {
                uint __rhs = ctx.SP;
                // T1 points at the 81-byte source block on the stack, read as SP+16 + 9*row +
                // column.
                ctx.T1 = (uint)((int)ctx.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 29, (short)16, ctx.T1, __rhs);
            }
            // T0 holds 9 * A2, the offset of the current source row; it starts at 0 and rises by 9
            // per outer pass.
            ctx.T0 = ctx.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 6, ctx.T0);
            // From here V0 is turned into a quotient q = ((HI + V0) >> 5) - (V0 >> 31), with HI
            // supplied by the multiply above.
            ctx.T4 = ctx.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(12, ctx.T4, ctx.HI);
            {
                uint __lhs = ctx.T4;
                uint __rhs = ctx.V0;
                ctx.V1 = (uint)((int)__lhs + (int)__rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 12, 2, ctx.V1, __lhs, __rhs);
            }
            {
                uint __rhs = ctx.V1;
                // The arithmetic shift keeps the sign of the sum, so a negative sum stays
                // negative.
                ctx.V1 = (uint)((int)ctx.V1 >> 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 5, ctx.V1, __rhs);
            }
            {
                uint __rhs = ctx.V0;
                // V0 >> 31 is -1 for negative V0 and 0 otherwise, so the subtraction below adds 1
                // to the shifted value only when V0 was negative.
                ctx.V0 = (uint)((int)ctx.V0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, ctx.V0, __rhs);
            }
            {
                uint __lhs = ctx.V1;
                uint __rhs = ctx.V0;
                ctx.V1 = (uint)((int)__lhs - (int)__rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, __lhs, __rhs);
            }
            // The word at S1+108 is the base to which the scaled quotient is added.
            ctx.V0 = mem.ReadU32(ctx.S1 + 108);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.S1 + 108, ctx.V0);
            {
                uint __rhs = ctx.V1;
                // Scales the quotient by 256; for example q = 3 adds 768 and q = -2 subtracts 512.
                ctx.V1 = ctx.V1 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, ctx.V1, __rhs);
            }
            {
                uint __lhs = ctx.V0;
                uint __rhs = ctx.V1;
                ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, ctx.V0, __lhs, __rhs);
            }
            // The sum is stored at S1+92, and both loops below reread it from there rather than
            // keeping it in a register.
            mem.WriteU32(ctx.S1 + 92, ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, ctx.S1 + 92, ctx.V0);
            // Outer loop over block rows A2 = 0..8; its only exit is the A2 < 9 test at the
            // bottom, so it always makes 9 passes.
            while (true)
            {
                // Polling at the head of each pass lets pending interrupts be serviced during the
                // copy.
                RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                ctx.V0 = mem.ReadU32(ctx.S1 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.S1 + 92, ctx.V0);
                // Divides the word at S1+92 by 2048 rounding toward zero: negative values get 2047
                // added before the arithmetic shift by 11. For example 4096 gives 2, -1 gives 2046
                // >> 11 = 0 and -2048 gives -1, where a plain shift of -1 would give -1.
                if ((int)ctx.V0 >= 0)
                {
                    uint __rhs = ctx.V0;
                    ctx.V0 = (uint)((int)ctx.V0 >> 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, ctx.V0, __rhs);
                }
                else
                {
                    {
                        uint __rhs = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 + 2047);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)2047, ctx.V0, __rhs);
                    }
                    {
                        uint __rhs = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 >> 11);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, ctx.V0, __rhs);
                    }
                }
                {
                    uint __lhs = ctx.V0;
                    uint __rhs = ctx.A2;
                    // V0 becomes the grid row this block row would land on: the scaled start row
                    // plus A2.
                    ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, ctx.V0, __lhs, __rhs);
                }
                {
                    uint __rhs = ctx.V0;
                    // Only the upper bound is tested: a grid row of 20 or more skips the whole
                    // inner copy for this block row, while A2 and T0 still advance.
                    ctx.V0 = ((int)ctx.V0 < 20) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)20, ctx.V0, __rhs);
                }
                if (ctx.V0 != 0)
                {
                    ctx.A1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, ctx.A1);
                    // A3 keeps this pass's source row offset (9 * A2) while A1 walks columns 0 to
                    // 8.
                    ctx.A3 = ctx.T0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 8, ctx.A3);
                    // The inner loop copies one source row of 9 bytes, recomputing the grid row
                    // from the word at S1+92 for every column instead of reusing the value tested
                    // above.
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                        ctx.V0 = mem.ReadU32(ctx.S1 + 92);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, ctx.S1 + 92, ctx.V0);
                        // Same division by 2048, rounding toward zero, as before the inner loop.
                        if ((int)ctx.V0 >= 0)
                        {
                            {
                                uint __rhs = ctx.V0;
                                ctx.V0 = (uint)((int)ctx.V0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, ctx.V0, __rhs);
                            }
                        }
                        else
                        {
                            {
                                uint __rhs = ctx.V0;
                                ctx.V0 = (uint)((int)ctx.V0 + 2047);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)2047, ctx.V0, __rhs);
                            }
                            {
                                uint __rhs = ctx.V0;
                                ctx.V0 = (uint)((int)ctx.V0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, ctx.V0, __rhs);
                            }
                        }
                        // The halfword at T2 - 27884 is multiplied by the grid row below, so it
                        // acts as the width of one grid row in bytes.
                        ctx.V1 = mem.ReadU16(ctx.T2 - 27884);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, ctx.T2 - 27884, ctx.V1);
                        {
                            uint __lhs = ctx.V0;
                            uint __rhs = ctx.A2;
                            ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, ctx.V0, __lhs, __rhs);
                        }
                        {
                            uint __lhs = ctx.V0;
                            uint __rhs = ctx.V1;
                            {
                                // Row times width is formed as a signed 64-bit product, but only
                                // LO is used, so only the low 32 bits of the product reach the
                                // address.
                                long __product_raw = (long)(int)__lhs * (long)(int)__rhs;
                                ctx.LO = (uint)(__product_raw);
                                ctx.HI = (uint)(__product_raw >> 32);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, __lhs, __rhs, true);
                            }
                        }
                        // The word at S1+88 supplies the starting grid column and is divided by
                        // 2048 the same way as the row.
                        ctx.A0 = mem.ReadU32(ctx.S1 + 88);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, ctx.S1 + 88, ctx.A0);
                        ctx.V1 = ctx.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, ctx.V1, ctx.LO);
                        // The column start is rounded toward zero as well; for example -3000
                        // becomes (-3000 + 2047) >> 11 = -953 >> 11 = -1.
                        if ((int)ctx.A0 >= 0)
                        {
                            {
                                uint __rhs = ctx.A0;
                                ctx.V0 = (uint)((int)ctx.A0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 11, ctx.V0, __rhs);
                            }
                        }
                        else
                        {
                            {
                                uint __rhs = ctx.A0;
                                ctx.V0 = (uint)((int)ctx.A0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 11, ctx.V0, __rhs);
                            }
                            {
                                uint __rhs = ctx.A0;
                                ctx.A0 = (uint)((int)ctx.A0 + 2047);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)2047, ctx.A0, __rhs);
                            }
                            {
                                uint __rhs = ctx.A0;
                                ctx.V0 = (uint)((int)ctx.A0 >> 11);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 11, ctx.V0, __rhs);
                            }
                        }
                        {
                            // The grid offset is row * width + column start; A1 is added next to
                            // reach the current column.
                            uint __lhs = ctx.V1;
                            uint __rhs = ctx.V0;
                            ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, ctx.V0, __lhs, __rhs);
                        }
                        {
                            uint __lhs = ctx.V0;
                            uint __rhs = ctx.A1;
                            ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, ctx.V0, __lhs, __rhs);
                        }
                        {
                            uint __lhs = ctx.A3;
                            uint __rhs = ctx.A1;
                            // The source index 9 * A2 + A1 is formed before A1 is incremented, so
                            // across the whole copy it runs from 0 to 80.
                            ctx.V1 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 7, 5, ctx.V1, __lhs, __rhs);
                        }
                        {
                            uint __rhs = ctx.A1;
                            // A1 is bumped between forming the indices and the loop test, so both
                            // indices above use the old column and the test at the bottom uses the
                            // new one.
                            ctx.A1 = (uint)((int)ctx.A1 + 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, ctx.A1, __rhs);
                        }
                        {
                            uint __lhs = ctx.T1;
                            uint __rhs = ctx.V1;
                            ctx.V1 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 3, ctx.V1, __lhs, __rhs);
                        }
                        // Reads one block byte from SP+16 + index; the tracker is told through
                        // Invalidate(3) that V1 no longer holds a tracked value.
                        ctx.V1 = mem.ReadU8(ctx.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        {
                            uint __lhs = ctx.V0;
                            uint __rhs = ctx.T3;
                            ctx.V0 = (uint)((int)__lhs + (int)__rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 11, ctx.V0, __lhs, __rhs);
                        }
                        // Stores at T3 + offset - 4. For example, with width 32, start row 2, A2 =
                        // 1, start column 5 and A1 = 3, the offset is 3*32 + 5 + 3 = 104 and the
                        // byte goes to T3 + 100.
                        mem.WriteU8(ctx.V0 - 4, (byte)ctx.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(ctx.V0 - 4, ctx.V1);
                        {
                            uint __rhs = ctx.A1;
                            // The loop continues while the incremented column is below 9, giving
                            // exactly 9 bytes per copied row.
                            ctx.V0 = ((int)ctx.A1 < 9) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)9, ctx.V0, __rhs);
                        }
                    } while (ctx.V0 != 0);
                }
                {
                    uint __rhs = ctx.A2;
                    // A2 advances whether the row was copied or skipped, and T0 keeps pace with
                    // it, so a skipped row still uses up its 9 source bytes.
                    ctx.A2 = (uint)((int)ctx.A2 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)1, ctx.A2, __rhs);
                }
                {
                    uint __rhs = ctx.A2;
                    ctx.V0 = ((int)ctx.A2 < 9) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, (short)9, ctx.V0, __rhs);
                }
                // Leaves after the ninth pass; T0 is advanced inside the loop only when another
                // pass follows.
                if (ctx.V0 == 0)
                    break;
                {
                    uint __rhs = ctx.T0;
                    ctx.T0 = (uint)((int)ctx.T0 + 9);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)9, ctx.T0, __rhs);
                }
            }
            {
                // Applies the step the break skipped, leaving T0 at 81 after the loop.
                uint __rhs = ctx.T0;
                ctx.T0 = (uint)((int)ctx.T0 + 9);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)9, ctx.T0, __rhs);
            }
            // The halfword at S1+114 is sign-extended, and any nonzero value, positive or
            // negative, enables the record pass below.
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 114);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, ctx.S1 + 114, ctx.V0);
            if (ctx.V0 != 0)
            {
                ctx.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, ctx.A1);
                // A2 and A0 hold the two byte values a record must match: 34 at offset 1 and 1 at
                // offset 8.
                ctx.A2 = 34;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, ctx.A2);
                ctx.A0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, ctx.A0);
                ctx.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
                // V1 points at the first of 84 records spaced 180 bytes apart, starting at
                // 0x80060000 - 22456; the last one starts 83 * 180 = 14940 bytes further on.
                ctx.V1 = (ctx.V0 - 22456);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)(-22456), ctx.V1, ctx.V0);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                    // The byte at offset 1 is tested first, and the byte at offset 8 is read only
                    // when the first one equals 34.
                    ctx.V0 = mem.ReadU8(ctx.V1 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (ctx.V0 == ctx.A2)
                    {
                        ctx.V0 = mem.ReadU8(ctx.V1 + 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        if (ctx.V0 == ctx.A0)
                        {
                            // Only the word at offset 128 is cleared and the rest of the record is
                            // left as is; any number of records can be cleared in one pass.
                            mem.WriteU32(ctx.V1 + 128, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, ctx.V1 + 128, 0);
                        }
                    }
                    {
                        uint __rhs = ctx.A1;
                        ctx.A1 = (uint)((int)ctx.A1 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, ctx.A1, __rhs);
                    }
                    {
                        uint __rhs = ctx.A1;
                        // A1 counts records, and the loop ends once it reaches 84, before V1 steps
                        // past the last record.
                        ctx.V0 = ((int)ctx.A1 < 84) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)84, ctx.V0, __rhs);
                    }
                    if (ctx.V0 == 0)
                        break;
                    {
                        uint __rhs = ctx.V1;
                        ctx.V1 = (uint)((int)ctx.V1 + 180);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)180, ctx.V1, __rhs);
                    }
                }
                {
                    // Repeats the 180-byte step the break skipped, so V1 ends one record past the
                    // last one.
                    uint __rhs = ctx.V1;
                    ctx.V1 = (uint)((int)ctx.V1 + 180);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)180, ctx.V1, __rhs);
                }
            }
            // Restores RA, S1 and S0 from frame slots 112, 108 and 104; S1 is overwritten only
            // here, after every access through S1+88, +92, +108 and +114 has finished.
            ctx.RA = mem.ReadU32(ctx.SP + 112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 112, ctx.RA);
            ctx.S1 = mem.ReadU32(ctx.SP + 108);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, ctx.SP + 108, ctx.S1);
            ctx.S0 = mem.ReadU32(ctx.SP + 104);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ctx.SP + 104, ctx.S0);
            {
                uint __rhs = ctx.SP;
                // Pops the 120-byte frame, whose lower part also held the copy source at SP+16, so
                // the block bytes are no longer reserved after return.
                ctx.SP = (uint)((int)ctx.SP + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)120, ctx.SP, __rhs);
            }
            return;
        }
    }
}
