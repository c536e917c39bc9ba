/*
 * Draws sprites by working on register state held in CpuContext, with every stack and global
 * access going through PSMemory. When Pgxp.CpuTracking is set, each register or memory change is
 * also reported to PgxpCpu, along with the register numbers involved. It first queues one sprite
 * through GsSortSprite. It then hands off to func_801023C8 or func_801023B8 while the counter S0
 * or S4 is still below 4. After that, a flag byte of 128 at S6+8 makes it draw a 3 by 3 grid of 32
 * by 32 sprites, each built in the block at SP+16 from one of nine bytes at SP+136. Every path
 * that does not hand off ends by reloading S0 to S7, FP and RA and releasing the 200-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// All inputs come from the register state: V1 for the first sprite byte, S0 and S4 as
        /// counters, S3 as a running offset, S6 as a record pointer, S7 passed on to every grid
        /// GsSortSprite call, and SP pointing at a 200-byte frame that already holds the saved
        /// registers at SP+160 to SP+196.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102448_stage5(CpuContext c, IMemory m)
        {
            // m must be a PSMemory, since the cast throws InvalidCastException otherwise; the
            // typed reference e is used for every byte, halfword and word access below.
            PSMemory e = (PSMemory)m;
            // Completes the pending sprite block by storing the low byte of V1 at SP+31 before it
            // is queued. A0 is not set here, so it must already hold the block address.
            e.WriteU8(c.SP + (uint)31, (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                // Byte stores are reported as an invalidation of the address rather than as a
                // tracked value, here and at every later WriteU8.
                PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V1);
            }
            // RA gets a fixed return address before each call, and the tracker records register 31
            // as a constant.
            c.RA = (uint)2148541520;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            // _unique holds the source value from before each update, so the tracker call gets the
            // operand rather than the result; the variable is reused for every such step.
            uint _unique;
            _unique = c.S0;
            // Signed compare, so S0 = 3 or any negative value takes the hand-off, while S0 = 4
            // continues.
            c.V0 = (int)c.S0 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 16, 4, c.V0, _unique);
            }
            if (c.V0 != 0u)
            {
                {
                    _unique = (uint)c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, _unique);
                    }
                    // Control passes on and this method returns right after, so the frame is not
                    // released on this path.
                    func_801023C8(c, m);
                    return;
                }
            }
            _unique = (uint)c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, _unique);
            }
            // S4 is incremented before the compare: an incoming 2 becomes 3 and hands off to
            // func_801023B8, while an incoming 3 becomes 4 and falls through.
            _unique = c.S4;
            c.S4 += 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 20, 1, c.S4, _unique);
            }
            _unique = c.S4;
            c.V0 = (int)c.S4 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 20, 4, c.V0, _unique);
            }
            if (c.V0 != 0u)
            {
                // S3 drops by 32 on both outcomes of the S4 test, so it changes by the same amount
                // whether control leaves or continues.
                _unique = c.S3;
                c.S3 -= (uint)32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 19, -32, c.S3, _unique);
                }
                func_801023B8(c, m);
                return;
            }
            _unique = c.S3;
            c.S3 -= (uint)32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 19, -32, c.S3, _unique);
            }
            // Flag byte 8 bytes into the record at S6. Only the exact value 128 draws the grid;
            // any other value goes straight to the teardown, and setting V0 to 960 is its only
            // other effect.
            c.V1 = e.ReadU8(c.S6 + (uint)8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // Byte loads report an invalidated destination register (3 here) instead of a tracked
            // value.
            c.V0 = (uint)128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)960;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = (uint)960;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Fills the parts of the block that stay fixed for all nine grid sprites: halfword
                // 960 at SP+32, word 0 at SP+16 and halfword 0 at SP+34.
                e.WriteU16(c.SP + (uint)32, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + (uint)32, c.V0);
                }
                c.V0 = (uint)2147876864;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Global word read through the upper-half address in V0 with a negative 16-bit
                // offset; it is multiplied by the word at S6+100 below.
                c.V1 = e.ReadU32(c.V0 - 27912);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
                }
                e.WriteU32(c.SP + (uint)16, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + (uint)16, 0u);
                }
                e.WriteU16(c.SP + (uint)34, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.SP + (uint)34, 0u);
                }
                c.V0 = e.ReadU32(c.S6 + (uint)100);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S6 + (uint)100, c.V0);
                }
                uint mult_temp_constant_39;
                mult_temp_constant_39 = c.V1;
                uint mult_temp_constant_40;
                mult_temp_constant_40 = c.V0;
                long mult_temp_constant_41;
                // Signed 32 by 32 multiply into a 64-bit value, split into LO and HI. Only LO is
                // kept, so a product that does not fit in 32 bits wraps.
                mult_temp_constant_41 = ((long)((int)(mult_temp_constant_39)) * (long)((int)(mult_temp_constant_40)));
                c.LO = (uint)mult_temp_constant_41;
                c.HI = (uint)(mult_temp_constant_41 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, mult_temp_constant_39, mult_temp_constant_40, true);
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                // The multiplier is built in two halves, the upper 16 bits first and then the
                // lower 16 by OR. The high word of the second product is then shifted and
                // sign-corrected to give the value stored at SP+48.
                c.V0 = (uint)715784192;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint _t_8_v0_tmp;
                _t_8_v0_tmp = c.V0;
                c.V0 = c.V0 | 43691u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, 43691, c.V0, _t_8_v0_tmp);
                }
                uint mult_temp_constant_44;
                mult_temp_constant_44 = c.V1;
                uint mult_temp_constant_45;
                mult_temp_constant_45 = c.V0;
                long mult_temp_constant_46;
                mult_temp_constant_46 = ((long)((int)(mult_temp_constant_44)) * (long)((int)(mult_temp_constant_45)));
                c.LO = (uint)mult_temp_constant_46;
                c.HI = (uint)(mult_temp_constant_46 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, mult_temp_constant_44, mult_temp_constant_45, true);
                }
                _unique = (uint)c.SP;
                // A2 and A3 point at SP+152 and SP+156, whose low halfwords the grid reads on
                // every pass. A0 and A1 are loaded from S6+88 and S6+92 just before the call.
                c.A2 = c.SP + 152u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 152, c.A2, _unique);
                }
                _unique = (uint)c.SP;
                c.A3 = c.SP + 156u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 156, c.A3, _unique);
                }
                // Grid state: S2 indexes the nine bytes at SP+136 and is reset only here, not per
                // row. S4 counts rows, and S5 = 44 is the start value for both the column value S1
                // and the row value S3.
                c.S2 = (uint)0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 0, c.S2);
                }
                c.S4 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(20, 18, c.S4);
                }
                c.S5 = (uint)44;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(21, c.S5);
                }
                _unique = c.V1;
                // V1 becomes 0 for a non-negative product and -1 for a negative one. Subtracting
                // it after the arithmetic shift adds 1 to negative results, so the quotient rounds
                // toward zero instead of down.
                c.V1 = (uint)((int)(c.V1) >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 31, c.V1, _unique);
                }
                c.T4 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(12, c.T4, c.HI);
                }
                uint subu_tmp_constant_54;
                subu_tmp_constant_54 = c.T4;
                c.V0 = (uint)((int)(c.T4) >> 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 12, 3, c.V0, subu_tmp_constant_54);
                }
                uint subu_tmp_constant_55;
                subu_tmp_constant_55 = c.V0;
                uint subu_tmp_constant_56;
                subu_tmp_constant_56 = c.V1;
                c.V0 = subu_tmp_constant_55 - subu_tmp_constant_56;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, subu_tmp_constant_55, subu_tmp_constant_56);
                }
                uint _t_15_v0_tmp;
                _t_15_v0_tmp = c.V0;
                // Example: a product of 96 gives HI = 16, then 16 >> 3 = 2, minus 0 = 2, and 2 <<
                // 14 = 32768 at SP+48. A product of -96 gives HI = -17, then -3, minus -1 = -2,
                // giving -32768.
                c.V0 = c.V0 << 14;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 14, c.V0, _t_15_v0_tmp);
                }
                e.WriteU32(c.SP + (uint)48, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + (uint)48, c.V0);
                }
                c.A0 = e.ReadU32(c.S6 + (uint)88);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S6 + (uint)88, c.A0);
                }
                c.A1 = e.ReadU32(c.S6 + (uint)92);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S6 + (uint)92, c.A1);
                }
                c.S3 = c.S5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 21, c.S3);
                }
                c.RA = (uint)2148541672;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Called once before the grid; the stack halfwords at SP+152 and SP+156 are read
                // only after this call returns.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // Outer loop, one pass per row. Each pass resets the column counter S0 to 0 and S1
                // to 44, while S3 carries the row value 44, 12, then -20.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S0 = (uint)0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                    c.S1 = c.S5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(17, 21, c.S1);
                    }
                    _unique = (uint)c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, _unique);
                    }
                    // Inner loop, one pass per column. Interrupts.Poll is called at the top of
                    // every pass of both loops, so its calls are interleaved with the nine sprite
                    // submissions.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // A1 gets S7 for every grid GsSortSprite call, and S7 is not changed
                        // anywhere in this method.
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 23, c.A1);
                        }
                        _unique = (uint)c.SP;
                        c.V1 = c.SP + 136u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 29, 136, c.V1, _unique);
                        }
                        _unique = c.V1;
                        // V1 = SP + 136 + S2 addresses this cell's byte. S2 is incremented right
                        // after, so the cells take bytes 0 to 8 in row order.
                        c.V1 = _unique + c.S2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 18, c.V1, _unique, c.S2);
                        }
                        c.A2 = (uint)16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = e.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        _unique = (uint)c.S2;
                        c.S2 += 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, 1, c.S2, _unique);
                        }
                        _unique = c.V0;
                        // The cell byte is read three times and split into fields: its top two
                        // bits plus 4 go to SP+28 (range 4 to 7), its low three bits times 32 go
                        // to SP+30, and bits 3 to 5 times 32 go to SP+31.
                        c.V0 = c.V0 >> 6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 6, c.V0, _unique);
                        }
                        _unique = c.V0;
                        c.V0 = unchecked(c.V0 + 4u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 4, c.V0, _unique);
                        }
                        e.WriteU16(c.SP + (uint)28, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + (uint)28, c.V0);
                        }
                        c.V0 = e.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // The halfword at SP+152 becomes SP+20 for every sprite, and the halfword
                        // at SP+156 plus 24 becomes SP+22. Across the grid, only SP+28 to SP+31,
                        // SP+40 and SP+42 change.
                        c.A3 = e.ReadU16(c.SP + (uint)152);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(7, c.SP + (uint)152, c.A3);
                        }
                        uint _v1_srlv_base;
                        _v1_srlv_base = c.V0;
                        c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 7, c.V0, _v1_srlv_base);
                        }
                        uint _t_34_v0_tmp;
                        _t_34_v0_tmp = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 5, c.V0, _t_34_v0_tmp);
                        }
                        e.WriteU8(c.SP + (uint)30, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.V0);
                        }
                        c.V1 = e.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = e.ReadU16(c.SP + (uint)156);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + (uint)156, c.V0);
                        }
                        _unique = (uint)c.S0;
                        c.S0 += 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, 1, c.S0, _unique);
                        }
                        // S1 is stored at SP+40 before it drops by 32, giving 44, 12 and -20
                        // across the columns. S3 is stored at SP+42 unchanged within a row.
                        e.WriteU16(c.SP + (uint)40, (ushort)c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(17, c.SP + (uint)40, c.S1);
                        }
                        _unique = (uint)c.S1;
                        c.S1 -= (uint)32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, -32, c.S1, _unique);
                        }
                        e.WriteU16(c.SP + (uint)42, (ushort)c.S3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(19, c.SP + (uint)42, c.S3);
                        }
                        e.WriteU16(c.SP + (uint)20, (ushort)c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(7, c.SP + (uint)20, c.A3);
                        }
                        _unique = c.V0;
                        // The addition is done in 32 bits, and the halfword store keeps only the
                        // low 16 bits.
                        c.V0 = unchecked(c.V0 + 24u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 24, c.V0, _unique);
                        }
                        e.WriteU16(c.SP + (uint)22, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
                        }
                        // Both SP+24 and SP+26 receive 32 on every pass.
                        c.V0 = (uint)32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        uint _t_45_v1_tmp;
                        _t_45_v1_tmp = c.V1;
                        // Example: byte 91 gives (91 >> 6) + 4 = 5 at SP+28, (91 & 7) << 5 = 96 at
                        // SP+30, and (91 << 2) & 224 = 364 & 224 = 96 at SP+31.
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 2, c.V1, _t_45_v1_tmp);
                        }
                        uint _v1_srlv_base_usage_1;
                        _v1_srlv_base_usage_1 = c.V1;
                        c.V1 = c.V1 & 224u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(3, 3, 224, c.V1, _v1_srlv_base_usage_1);
                        }
                        e.WriteU16(c.SP + (uint)24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + (uint)24, c.V0);
                        }
                        e.WriteU16(c.SP + (uint)26, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + (uint)26, c.V0);
                        }
                        e.WriteU8(c.SP + (uint)31, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V1);
                        }
                        c.RA = (uint)2148541804;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The arguments are A0 = SP+16, A1 = S7 and A2 = 16 (set near the top of
                        // the pass). A0 is set again before each call, since argument registers
                        // are not preserved across calls.
                        CastlevaniaChronicles_main.GsSortSprite(c, m);
                        _unique = c.S0;
                        // S0 was incremented before the call, so the test after the third sprite
                        // sees 3 and leaves the inner loop. The A0 reload below runs only when the
                        // loop repeats.
                        c.V0 = (int)c.S0 < 3 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 16, 3, c.V0, _unique);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        _unique = (uint)c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, _unique);
                        }
                    }
                    _unique = (uint)c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, _unique);
                    }
                    // S4 is incremented and then tested against 3, so rows 0, 1 and 2 are drawn,
                    // giving nine GsSortSprite calls in total. S3 drops by 32 only when another
                    // row follows.
                    _unique = c.S4;
                    c.S4 += 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(20, 20, 1, c.S4, _unique);
                    }
                    _unique = c.S4;
                    c.V0 = (int)c.S4 < 3 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 20, 3, c.V0, _unique);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    _unique = c.S3;
                    c.S3 -= (uint)32;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 19, -32, c.S3, _unique);
                    }
                }
                _unique = c.S3;
                c.S3 -= (uint)32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 19, -32, c.S3, _unique);
                }
            }
            // Teardown shared by both non-hand-off paths: RA, FP and S7 down to S0 are reloaded
            // from SP+196 down to SP+160. This must run after the grid, which still reads the
            // frame between SP+16 and SP+156.
            c.RA = e.ReadU32(c.SP + (uint)196);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + (uint)196, c.RA);
            }
            c.FP = e.ReadU32(c.SP + (uint)192);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + (uint)192, c.FP);
            }
            c.S7 = e.ReadU32(c.SP + (uint)188);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + (uint)188, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + (uint)184);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + (uint)184, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + (uint)180);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + (uint)180, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + (uint)176);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + (uint)176, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + (uint)172);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + (uint)172, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + (uint)168);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + (uint)168, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + (uint)164);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + (uint)164, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + (uint)160);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + (uint)160, c.S0);
            }
            _unique = (uint)c.SP;
            // Raising SP by 200 releases the frame, so nothing at SP+0 to SP+199 may be relied on
            // after this.
            c.SP = unchecked(c.SP + 200u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 200, c.SP, _unique);
            }
            return;
        }
    }
}
