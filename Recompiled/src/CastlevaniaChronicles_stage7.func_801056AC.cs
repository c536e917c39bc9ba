/*
 * Continues a sprite-drawing sequence that runs on an emulated CPU register context and memory. It
 * first finishes one item by filling the block at SP+16 from stack tables and calling
 * GsSortFlipSprite. While the S2 count stays below 14 it then passes control to func_80105624;
 * otherwise it walks two 3-byte records that start at address S3 - 1232. Each record is either
 * switched on from a bit in the word just before the table or, if already on, moved through a tick
 * and frame counter and drawn with GsSortFastSprite from a 12-byte frame entry at SP+56. The
 * method then sets S0, S2, S3, S4 and S5 for record 2 and passes control to func_80105B04.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Relies on registers as they are on entry. The halfword at S0+16 selects a stack entry, S2 is
    /// a pass count, S6 goes to both sort calls in A1, and S7 points at words at +88 and +92 passed
    /// to func_80028638. A0 is never written before the first call, so GsSortFlipSprite receives A0
    /// unchanged from entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801056AC(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException if the IMemory is not a PSMemory. The
        // callees still receive the original m.
        var mem = (PSMemory)m;

        c.A1 = c.S6;
        // When tracking is on, each step reports its destination and source registers by MIPS
        // number (here 5 is A1 and 22 is S6) together with the values involved. Byte loads and
        // stores report an invalidation instead.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }

        // The (short) cast sign-extends the halfword, so a stored 0xFFFF becomes -1 and the sum
        // with SP below lands one byte lower.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16, c.V0); }

        c.A2 = 13;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

        uint inArg122 = c.SP;
        uint inArg123 = c.V0;
        // V0 becomes SP plus that signed index, so S1 is the byte at SP + 1800 + index; an index
        // of 3 reads SP+1803.
        c.V0 = inArg122 + inArg123;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, inArg122, inArg123); }

        c.S1 = mem.ReadU8(c.V0 + 1800);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }

        uint inArg124 = c.SP;
        c.V1 = c.SP + 744;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)744, c.V1, inArg124); }

        // S1 indexes a table of 4-byte entries at SP+744: S1 << 2 is the byte offset, so S1 = 5
        // gives V1 = SP+764.
        uint inArg125 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, inArg125); }

        uint inArg126 = c.V1;
        uint inArg127 = c.V0;
        c.V1 = inArg126 + inArg127;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, inArg126, inArg127); }

        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

        // S0 is advanced by 40 only after the halfword at S0+16 has been read, so that read still
        // uses the old address.
        uint inArg128 = c.S0;
        c.S0 = c.S0 + 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)40, c.S0, inArg128); }

        uint inArg129 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, inArg129); }

        // Entry byte 0 plus one is stored at SP+30; the byte cast wraps 255 + 1 to 0.
        mem.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, inArg129 + 1); }

        // Entry byte 2 plus one goes to SP+31 and also stays in A3 for the call below.
        c.A3 = mem.ReadU8(c.V1 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }

        // The halfwords at SP+1848 and SP+1852 are copied unchanged to SP+20 and SP+22. The loop
        // below adds per-frame offsets to these same two halfwords.
        c.V0 = mem.ReadU16(c.SP + 1848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1848, c.V0); }

        c.V1 = mem.ReadU16(c.SP + 1852);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 1852, c.V1); }

        uint inArg130 = c.S2;
        // S2 counts finished items and is tested against 14 after the call.
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, inArg130); }

        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }

        // The same 14 is written to both SP+24 and SP+26.
        c.V0 = 14;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        uint inArg131 = c.A3;
        c.A3 = c.A3 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)1, c.A3, inArg131); }

        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }

        mem.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }

        mem.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }

        mem.WriteU8(c.SP + 31, (byte)(c.A3));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, inArg131 + 1); }

        // RA is loaded with a fixed constant before each call, so the callee sees a set
        // return-address register even though control comes back through the C# call.
        c.RA = 2148554508;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

        // Register arguments: A1 = S6, A2 = 13, A3 = entry byte 2 plus one, and A0 as it was on
        // entry.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

        uint inArg132 = c.S2;
        // The compare is signed. If S2 was 12 on entry it is now 13, so control goes to
        // func_80105624; if it was 13 it is now 14, and the two-record pass begins.
        c.V0 = (int)c.S2 < 14 ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)14, c.V0, inArg132); }

        if (c.V0 != 0)
        {
            uint inArg133 = c.SP;
            c.A2 = c.SP + 1848;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1848, c.A2, inArg133); }

            // func_80105624 runs with A2 = SP+1848, and this method returns right after it without
            // changing any register.
            func_80105624(c, m);
            return;
        }
        else
        {
            uint inArg134 = c.SP;
            c.A2 = c.SP + 1848;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1848, c.A2, inArg134); }

            // S2 restarts at 0 and selects the record. S0 points at the first 3-byte record at S3
            // - 1232, and the 32-bit word at S3 - 1236, four bytes below it, serves as a bit mask.
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }

            c.S3 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            uint inArg135 = c.V0;
            c.S0 = c.V0 - 1232;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)-1232, c.S0, inArg135); }
        }

        while (true)
        {
            // Each pass calls Interrupts.Poll and then reads byte 0 of the current record; zero
            // marks the record as idle.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

            if (c.V0 == 0)
            {
                // The 3 placed in V1 is overwritten by the mask load two steps later.
                c.V1 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

                c.V0 = 1024;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                c.V1 = mem.ReadU32(c.S3 - 1236);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 - 1236, c.V1); }

                // The mask bit for record S2 is 1024 << S2, which is bit 10 for record 0 and bit
                // 11 for record 1. A set bit switches the record on by writing 1 to byte 0. Either
                // way the idle path draws nothing on this pass.
                uint inArg161 = c.S2;
                uint inArg162 = c.V0;
                c.V0 = inArg162 << ((int)inArg161 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)inArg161 & 31, c.V0, inArg162); }

                uint inArg163 = c.V1;
                uint inArg164 = c.V0;
                c.V1 = inArg163 & inArg164;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, inArg163, inArg164); }

                if (c.V1 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                    mem.WriteU8(c.S0, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
                }
            }
            else
            {
                c.V1 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

                // Byte 2 counts ticks. It is incremented, masked to 8 bits and compared with the 3
                // in V1. Ticks 1 and 2 leave the frame as it is; tick 3 resets the counter to 0
                // and advances byte 1.
                c.V0 = mem.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                uint inArg136 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, inArg136); }

                mem.WriteU8(c.S0 + 2, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, inArg136 + 1); }

                uint inArg137 = c.V0;
                c.V0 = c.V0 & 255U;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, inArg137); }

                if (c.V0 != c.V1)
                {
                    uint inArg170 = c.SP;
                    c.A2 = c.SP + 1848;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1848, c.A2, inArg170); }
                }
                else
                {
                    uint inArg138 = c.SP;
                    c.A2 = c.SP + 1848;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1848, c.A2, inArg138); }

                    // Byte 1 is the frame number. After the increment it is compared with 8, so
                    // frames shown run from 0 to 7, each lasts three ticks, and a full run takes
                    // 24 ticks.
                    c.V0 = mem.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                    mem.WriteU8(c.S0 + 2, (byte)(0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, 0); }

                    uint inArg139 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, inArg139); }

                    mem.WriteU8(c.S0 + 1, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, inArg139 + 1); }

                    uint inArg140 = c.V0;
                    c.V1 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 255, c.V1, inArg140); }

                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                    if (c.V1 != c.V0)
                    {
                        c.V0 = 1024;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 1024;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                        // When the frame reaches 8 it is reset to 0 and the record is switched off
                        // by clearing byte 0. The mask word is then either cleared entirely or
                        // reduced to its bit 0, depending on whether 1024 << S2 is nonzero.
                        uint inArg141 = c.S2;
                        uint inArg142 = c.V0;
                        c.V0 = inArg142 << ((int)inArg141 & 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)inArg141 & 31, c.V0, inArg142); }

                        mem.WriteU8(c.S0 + 1, (byte)(0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, 0); }

                        if (c.V0 != 0)
                        {
                            mem.WriteU8(c.S0, (byte)(0));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, 0); }

                            mem.WriteU32(c.S3 - 1236, 0U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S3 - 1236, 0); }

                            uint inArg171 = c.SP;
                            c.A2 = c.SP + 1848;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1848, c.A2, inArg171); }
                        }
                        else
                        {
                            mem.WriteU8(c.S0, (byte)(0));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, 0); }

                            c.V0 = mem.ReadU32(c.S3 - 1236);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 - 1236, c.V0); }

                            uint inArg143 = c.V0;
                            c.V0 = c.V0 & 1U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, inArg143); }

                            mem.WriteU32(c.S3 - 1236, (uint)(c.V0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 - 1236, c.V0); }
                        }
                    }
                }

                // Every path reaching this point has set A2 to SP+1848. func_80028638 is called
                // with A0 and A1 loaded from S7+88 and S7+92 and with A3 = SP+1852. The halfwords
                // at SP+1848 and SP+1852 are read back only after this call.
                c.A0 = mem.ReadU32(c.S7 + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 88, c.A0); }

                c.A1 = mem.ReadU32(c.S7 + 92);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 92, c.A1); }

                uint inArg144 = c.SP;
                c.A3 = c.SP + 1852;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)1852, c.A3, inArg144); }

                c.RA = 2148555280;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

                CastlevaniaChronicles_main.func_80028638(c, m);

                // The block at SP+16 gets fixed fields: the word 64 at +0, 27 at +12, 48 at +16,
                // 496 at +18, and zeros at +24 and +26 (SP+40 and SP+42).
                c.V0 = 64;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                mem.WriteU32(c.SP + 16, (uint)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }

                c.V0 = 27;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                mem.WriteU16(c.SP + 28, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }

                c.V0 = 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                mem.WriteU16(c.SP + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }

                c.V0 = 496;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                mem.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }

                uint inArg145 = c.S2;
                c.V0 = c.S2 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 3, c.V0, inArg145); }

                mem.WriteU16(c.SP + 42, (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }

                mem.WriteU16(c.SP + 40, (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }

                c.V1 = mem.ReadU8(c.S0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

                uint inArg146 = c.SP;
                c.A2 = c.SP + 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)56, c.A2, inArg146); }

                uint inArg147 = c.V1;
                uint inArg148 = c.V0;
                c.S1 = inArg147 + inArg148;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, inArg147, inArg148); }

                // The frame entry index is frame + S2*8, and each entry is 12 bytes long starting
                // at SP+56. S1*2 + S1 gives 3*S1, and shifting left by 2 gives 12*S1. For S2 = 1
                // and frame 3 the index is 11, the offset is 132, and A2 = SP+188.
                uint inArg149 = c.S1;
                c.V0 = c.S1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 1, c.V0, inArg149); }

                uint inArg150 = c.V0;
                uint inArg151 = c.S1;
                c.V0 = inArg150 + inArg151;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, inArg150, inArg151); }

                uint inArg152 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, inArg152); }

                uint inArg153 = c.A2;
                uint inArg154 = c.V0;
                c.A2 = inArg153 + inArg154;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, inArg153, inArg154); }

                c.V0 = mem.ReadU8(c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                // Entry bytes +0 and +2 are copied to SP+30 and SP+31 unchanged, unlike the first
                // sprite, where one was added to each.
                mem.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }

                c.V0 = mem.ReadU8(c.A2 + 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                mem.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }

                // The X value at SP+20 is the halfword at SP+1848 plus the entry's halfword at +8.
                // Both are read unsigned, but only the low 16 bits are stored, so the result
                // matches a signed 16-bit sum: 100 + 0xFFFE stores 98.
                c.V0 = mem.ReadU16(c.SP + 1848);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1848, c.V0); }

                c.V1 = mem.ReadU16(c.A2 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 8, c.V1); }

                uint inArg155 = c.V0;
                uint inArg156 = c.V1;
                c.V0 = inArg155 + inArg156;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, inArg155, inArg156); }

                mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }

                c.V0 = mem.ReadU16(c.SP + 1852);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1852, c.V0); }

                // The Y value at SP+22 is built the same way from SP+1852 and the entry's halfword
                // at +10.
                c.V1 = mem.ReadU16(c.A2 + 10);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 10, c.V1); }

                uint inArg157 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, inArg157); }

                uint inArg158 = c.V0;
                uint inArg159 = c.V1;
                c.V0 = inArg158 + inArg159;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, inArg158, inArg159); }

                mem.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }

                // Entry halfwords +4 and +6 fill SP+24 and SP+26.
                c.V0 = mem.ReadU16(c.A2 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 4, c.V0); }

                c.A1 = c.S6;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }

                mem.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }

                c.V0 = mem.ReadU16(c.A2 + 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 6, c.V0); }

                // A2 is overwritten with 13 only after its last use as the entry address.
                c.A2 = 13;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }

                mem.WriteU16(c.SP + 26, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }

                c.RA = 2148555444;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

                // GsSortFastSprite receives A0 = SP+16, A1 = S6 and A2 = 13.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }

            // Records are 3 bytes apart: byte 0 is the on flag, byte 1 the frame and byte 2 the
            // tick.
            uint inArg160 = c.S0;
            c.S0 = c.S0 + 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)3, c.S0, inArg160); }

            uint inArg165 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, inArg165); }

            uint inArg166 = c.S2;
            // Only records 0 and 1 are handled here; S2 reaching 2 ends the loop.
            c.V0 = (int)c.S2 < 2 ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)2, c.V0, inArg166); }

            if (c.V0 == 0)
            {
                break;
            }

            c.S4 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
        }

        // S4 is set here as well as at the end of each pass that continues, so it holds the base
        // constant on exit either way.
        c.S4 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }

        // The next stage starts at record 2. S0 = base - 1232 + 6 is the third 3-byte record, S2 =
        // 2 matches it, S3 is cleared, and S5 points at SP+248 before control passes to
        // func_80105B04.
        c.S2 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }

        uint inArg167 = c.SP;
        c.S5 = c.SP + 248;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 29, (short)248, c.S5, inArg167); }

        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

        uint inArg168 = c.V0;
        c.V0 = c.V0 - 1232;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1232, c.V0, inArg168); }

        uint inArg169 = c.V0;
        c.S0 = c.V0 + 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)6, c.S0, inArg169); }

        c.S3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }

        func_80105B04(c, m);
    }
}
