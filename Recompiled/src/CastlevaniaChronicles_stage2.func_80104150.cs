/*
 * Draws a row of eight 16-by-16 sprites with GsSortFlipSprite, working on emulated CPU registers
 * and on stack memory. The method first copies 16 unaligned bytes from T4 into a byte table at
 * SP+56. It draws only when V1 is less than A0 (signed) and the byte at A1+2 is nonzero. It builds
 * one sprite record at SP+16 and calls func_80028638 to get a base position into SP+72 and SP+76.
 * If the byte at A1+10 equals 1, each sprite gets its own position, attribute and table byte;
 * otherwise eight sprites are stacked down a column 12 units apart. All paths end by restoring the
 * saved registers and releasing a 112-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104150_stage2(CpuContext c, IMemory m)
    {
        // The cast gives access to the partial-word reads and writes used below, while the plain
        // IMemory is what gets passed on to the called functions.
        var mem = (PSMemory)m;

        // Only the right-hand part of the word at T4 is merged here, into T1 as it stands on
        // entry. The next three Left/Right pairs each load one full unaligned word, so T1 through
        // T3 together span T4 to T4+11.
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        // Each Pgxp.CpuTracking block repeats the preceding operation for the precision tracker,
        // naming registers by their MIPS numbers (9 is T1, 16 is S0, 29 is SP, 31 is RA). Partial
        // and byte loads only invalidate the destination's tracked value.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        
        // Left at T4+7 and Right at T4+4 together fill T2 with the four bytes T4+4 through T4+7,
        // whatever their alignment.
        c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        
        c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        
        // The same pairing fills T3 from T4+8 through T4+11.
        c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        
        c.T3 = mem.ReadWordRight(c.T3, c.T4 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        
        // Each Left/Right store pair writes one register to four stack bytes, so T1 lands at
        // SP+56..59, T2 at SP+60..63 and T3 at SP+64..67.
        mem.WriteWordLeft(c.SP + 59, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 59, c.T1);
        }
        
        mem.WriteWordRight(c.SP + 56, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 56, c.T1);
        }
        
        mem.WriteWordLeft(c.SP + 63, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 63, c.T2);
        }
        
        mem.WriteWordRight(c.SP + 60, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 60, c.T2);
        }
        
        mem.WriteWordLeft(c.SP + 67, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 67, c.T3);
        }
        
        mem.WriteWordRight(c.SP + 64, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 64, c.T3);
        }
        
        // T1 can be reused for the fourth word only because its first value has already been
        // stored. Moving these loads above the stores would put the wrong bytes at SP+56.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 15);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        
        c.T1 = mem.ReadWordRight(c.T1, c.T4 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        
        // This store completes the 16-byte table at SP+56..71. The first loop later reads one byte
        // from it with an index from 0 to 15.
        mem.WriteWordLeft(c.SP + 71, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 71, c.T1);
        }
        
        mem.WriteWordRight(c.SP + 68, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 68, c.T1);
        }
        
        // The comparison is signed. For example, V1 = -1 and A0 = 0 give 1, so drawing goes ahead;
        // V1 = 5 and A0 = 5 give 0, and the method goes straight to the register restore.
        var temp_v1 = c.V1;
        var temp_a0 = c.A0;
        c.V1 = (int)temp_v1 < (int)temp_a0 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(3, 3, 4, c.V1, temp_v1, temp_a0);
        }
        if (c.V1 == 0)
        {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
        }
        else
        {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            // S0 now holds the record pointer that came in as A1. A zero byte at offset 2 of that
            // record skips all drawing.
            c.V0 = mem.ReadU8(c.S0 + 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0)
            {
                var temp_v0_4 = c.SP;
                c.A2 = c.SP + 72;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 72, c.A2, temp_v0_4);
                }
            }
            else
            {
                var temp_v0_5 = c.SP;
                c.A2 = c.SP + 72;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 72, c.A2, temp_v0_5);
                }
                // The record's words at offsets 88 and 92 go in as the first two arguments. A2 and
                // A3 point at SP+72 and SP+76, and the code reads halfwords back from those slots
                // after the call as the base position.
                c.A0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                }
                var temp_v0_6 = c.SP;
                c.A3 = c.SP + 76;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 76, c.A3, temp_v0_6);
                }
                // RA is loaded with a constant return address before each call, as the emulated
                // call convention expects.
                c.RA = 2148549052u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // These constant halfwords fill record offsets 24, 26, 12, 16 and 18 (SP+40, 42,
                // 28, 32 and 34). In the libgs GsSPRITE layout these are mx, my, tpage, cx and cy.
                // Neither loop rewrites them, so they hold for all eight sprites.
                c.V0 = 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 42, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 42, c.V0);
                }
                mem.WriteU16(c.SP + 40, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 40, c.V0);
                }
                c.V0 = 29;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 483;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                // The byte at offset 10 of the record picks the drawing mode. A value of exactly 1
                // runs the per-entry loop below, and any other value runs the column loop.
                c.V1 = mem.ReadU8(c.S0 + 10);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = 64;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S2 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                    // S5 becomes a fixed base address (upper half minus 22456). Entries of 180
                    // bytes are indexed from it.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    var temp_v0_7 = c.V0;
                    c.S5 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(21, 2, -22456, c.S5, temp_v0_7);
                    }
                    // S3 holds the default attribute 64, which is stored whenever the column test
                    // below does not pick the flagged value.
                    c.S3 = 64;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(19, c.S3);
                    }
                    // S1 walks the caller's record. Each pass reads a signed halfword at S1+18 and
                    // then moves S1 on by 8 bytes, so passes read offsets 18, 26, 34 and so on.
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(17, 16, c.S1);
                    }
                    // S2 counts the sprites drawn. The loop exits once eight have been drawn.
                    do
                    {
                        Interrupts.Poll(c, m);
                        // The signed halfword selects an entry in the table at S5. Sign extension
                        // means a negative index addresses memory below S5.
                        c.S0 = (uint)(short)mem.ReadU16(c.S1 + 18);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(16, c.S1 + 18, c.S0);
                        }
                        var temp_v1_2 = c.S0;
                        // The shifts and adds compute 180 times the index: V1 = 3*S0, then V0 =
                        // 48*S0 - 3*S0 = 45*S0, then shifted left by 2. For index 2 that gives 6,
                        // 96, 90 and then 360.
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 16, 1, c.V1, temp_v1_2);
                        }
                        var temp_v1_3 = c.V1;
                        var temp_v0_9 = c.S0;
                        c.V1 = (uint)((int)(temp_v1_3 + temp_v0_9));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 16, c.V1, temp_v1_3, temp_v0_9);
                        }
                        var temp_v1_4 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_4);
                        }
                        var temp_v0_10 = c.V0;
                        var temp_v1_5 = c.V1;
                        c.V0 = (uint)((int)(temp_v0_10 - temp_v1_5));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_10, temp_v1_5);
                        }
                        var temp_v0_shift = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_shift);
                        }
                        var temp_v1_6 = c.V0;
                        var temp_s5 = c.S5;
                        // V1 is the entry's address. Its halfword at +86 and its words at +88 and
                        // +92 are read below.
                        c.V1 = (uint)((int)(temp_v1_6 + temp_s5));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 2, 21, c.V1, temp_v1_6, temp_s5);
                        }
                        // The halfword goes through (value - 68) >> 3 and then & 15, giving a
                        // column from 0 to 15. For example, 100 gives 32, then 4. A value of 60
                        // gives -8, then -1 through the arithmetic shift, then 15.
                        c.V0 = mem.ReadU16(c.V1 + 86);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1 + 86, c.V0);
                        }
                        var temp_v0_11 = c.V0;
                        c.V0 = (uint)((int)(temp_v0_11 - 68));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -68, c.V0, temp_v0_11);
                        }
                        var temp_v0_12 = c.V0;
                        c.V0 = (uint)((int)temp_v0_12 >> 3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 3, c.V0, temp_v0_12);
                        }
                        var temp_v0_13 = c.V0;
                        c.S0 = c.V0 & 15;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(16, 2, 15, c.S0, temp_v0_13);
                        }
                        c.V0 = 7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The attribute stored at SP+16 is 8388608 | 64 (bit 23 plus 64) only when
                        // the column is 0 to 6. Columns 7 and 8 to 15 all store S3, which is 64.
                        var storeV0 = false;
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 15;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 15;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Equality with 15 is captured before V0 is overwritten by the
                            // less-than-7 test, because both results are needed afterwards.
                            var isFifteen = c.S0 == c.V0;
                            var temp_s0_4 = c.S0;
                            c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 16, 7, c.V0, temp_s0_4);
                            }
                            if (!isFifteen)
                            {
                                var belowSeven = c.V0 != 0;
                                c.V0 = 8388608u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                if (belowSeven)
                                {
                                    var temp_v0_14 = c.V0;
                                    c.V0 = c.V0 | 64;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_14);
                                    }
                                    storeV0 = true;
                                }
                            }
                        }
                        // The attribute is written before func_80028638 runs. The code relies on
                        // that call leaving SP+16 intact, since the sprite record is passed as it
                        // stands.
                        if (storeV0)
                        {
                            mem.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 16, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.SP + 16, c.S3);
                            }
                        }
                        var temp_v0_17 = c.SP;
                        c.A2 = c.SP + 72;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 29, 72, c.A2, temp_v0_17);
                        }
                        var temp_v0_18 = c.SP;
                        c.A3 = c.SP + 76;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(7, 29, 76, c.A3, temp_v0_18);
                        }
                        // S1 advances before the call, but the loads that follow use V1, so this
                        // pass still reads the entry it selected.
                        var temp_s1 = c.S1;
                        c.S1 = (uint)((int)(temp_s1 + 8));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, 8, c.S1, temp_s1);
                        }
                        c.A0 = mem.ReadU32(c.V1 + 88);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.V1 + 88, c.A0);
                        }
                        c.A1 = mem.ReadU32(c.V1 + 92);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.V1 + 92, c.A1);
                        }
                        // S2 is incremented before the call. After drawing, the test S2 < 8 sees
                        // the number of sprites done, so the passes run for S2 = 1 through 8.
                        var temp_v1_18 = c.S2;
                        c.S2 = (uint)((int)(temp_v1_18 + 1));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, 1, c.S2, temp_v1_18);
                        }
                        c.RA = 2148549344u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // This call returns the sprite's own position through the SP+72 and SP+76
                        // pointers set just above. Its inputs are the selected entry's words at
                        // +88 and +92.
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        var temp_v0_19 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_19);
                        }
                        // The ordering argument is S4 as it stands, since this method never writes
                        // S4 before this point. The value 13 is passed as the third argument.
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 20, c.A1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // The column in S0 indexes the 16-byte table copied to SP+56. This reuse
                        // of S0 after the call assumes func_80028638 preserves S0.
                        var temp_sp_2 = c.SP;
                        var temp_s0_5 = c.S0;
                        c.V0 = temp_sp_2 + temp_s0_5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 29, 16, c.V0, temp_sp_2, temp_s0_5);
                        }
                        c.T0 = mem.ReadU8(c.V0 + 56);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(8);
                        }
                        // Both halfwords are zero-extended here, then stored at offsets 4 and 6 of
                        // the record.
                        c.V1 = mem.ReadU16(c.SP + 72);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.SP + 72, c.V1);
                        }
                        c.A3 = mem.ReadU16(c.SP + 76);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(7, c.SP + 76, c.A3);
                        }
                        // Offset 15 gets 176, and offsets 8 and 10 both get 16, in every pass of
                        // this loop.
                        c.V0 = 176;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        }
                        c.V0 = 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        mem.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        // The table byte goes to offset 14, so each sprite's byte at that offset
                        // comes from its column.
                        mem.WriteU8(c.SP + 30, (byte)c.T0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.T0);
                        }
                        mem.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.SP + 20, c.V1);
                        }
                        mem.WriteU16(c.SP + 22, (ushort)c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(7, c.SP + 22, c.A3);
                        }
                        c.RA = 2148549408u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The same stack record is resubmitted on every pass, with only the
                        // attribute, table byte and position changed in between.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        var temp_s2 = c.S2;
                        // The V0 result is the loop's continue flag, evaluated after the draw.
                        c.V0 = (int)c.S2 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 18, 8, c.V0, temp_s2);
                        }
                    }
                    while (c.V0 != 0);
                }
                else
                {
                    // This mode stores attribute 64 once before the loop, and the loop never
                    // rewrites it.
                    c.V0 = 64;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    c.S0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                    // S3 and S2 hold the constants stored at offsets 15, 8 and 10 on each pass. S1
                    // is the vertical offset, starting at 8.
                    c.S3 = 176;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(19, c.S3);
                    }
                    c.S2 = 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                    c.S1 = 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                    while (true)
                    {
                        // Each pass polls interrupts before building the next sprite.
                        Interrupts.Poll(c, m);
                        var temp_sp_3 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_3);
                        }
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 20, c.A1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // The base position is reread from the slots filled by the single
                        // func_80028638 call made before the mode test. Nothing in this loop
                        // changes those slots.
                        c.V1 = mem.ReadU16(c.SP + 72);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.SP + 72, c.V1);
                        }
                        c.V0 = mem.ReadU16(c.SP + 76);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 76, c.V0);
                        }
                        // S0 counts the sprites. It is incremented before the draw, so the break
                        // after the draw comes once it reaches 8.
                        var temp_s0_6 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, 1, c.S0, temp_s0_6);
                        }
                        // Offset 14 is always 0 in this mode, so the SP+56 table is not used here.
                        mem.WriteU8(c.SP + 30, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30, 0u);
                        }
                        mem.WriteU8(c.SP + 31, (byte)c.S3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.S3);
                        }
                        mem.WriteU16(c.SP + 24, (ushort)c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(18, c.SP + 24, c.S2);
                        }
                        mem.WriteU16(c.SP + 26, (ushort)c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(18, c.SP + 26, c.S2);
                        }
                        // The second position halfword is the base plus S1. With a base of 100,
                        // the eight sprites get 108, 120, 132 and so on up to 192, while the first
                        // halfword stays the same.
                        var temp_v0_20 = c.V0;
                        var temp_s1_3 = c.S1;
                        c.V0 = temp_v0_20 + temp_s1_3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 17, c.V0, temp_v0_20, temp_s1_3);
                        }
                        mem.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.SP + 20, c.V1);
                        }
                        mem.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.RA = 2148549180u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        var temp_s0_7 = c.S0;
                        c.V0 = (int)c.S0 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 16, 8, c.V0, temp_s0_7);
                        }
                        // The loop leaves before the increment below, so each of the eight sprites
                        // is drawn with S1 at 8 + 12k.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        var temp_s1_2 = c.S1;
                        c.S1 = c.S1 + 12;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, 12, c.S1, temp_s1_2);
                        }
                    }
                    var temp_s1_4 = c.S1;
                    c.S1 = c.S1 + 12;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, 12, c.S1, temp_s1_4);
                    }
                }
            }
        }
        // All three paths meet here. RA and S5 through S0 are reloaded from SP+104 down to SP+80,
        // which also undoes the uses of S0 to S3 and S5 above.
        c.RA = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 104, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 100, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 96, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 92, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 88, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 84, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 80, c.S0);
        }
        var temp_sp = c.SP;
        // Adding 112 releases the stack frame. SP must still point at the frame base here, which
        // holds because this method never changes SP elsewhere.
        c.SP = c.SP + 112;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 112, c.SP, temp_sp);
        }
    }
}
