/*
 * Walks 84 consecutive 180-byte records that start at the address passed in A0. For each record
 * whose byte at offset 4 equals 1, it may count down the byte at offset 7, then dispatches on the
 * byte at offset 1. Codes 15, 43, 56, 129 and 130 each call a handler with the record address in
 * A0. Code 156 updates the record in place from a table that uses the same 180-byte stride, and
 * any other code does nothing. Loop state lives in S0–S4, which the prologue saves and the
 * epilogue restores. When CpuTracking is on, each register and memory step is mirrored into the
 * PGXP tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Reads A0 as the address of the first record. On return, SP, RA and S0–S4 are back to
        /// their entry values, while V0, V1 and A0 keep whatever the last step or call left in
        /// them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010D4DC_stage2(CpuContext c, IMemory m)
        {
            // Reads and writes go through the concrete PSMemory, while the plain IMemory is still
            // passed to Poll and to every callee; a cast of any other IMemory type throws
            // InvalidCastException.
            PSMemory e = (PSMemory)m;
            // Function prologue
            uint sp_before_prologue = c.SP;
            // The 40-byte frame holds S0 at 16, S1 at 20, S2 at 24, S3 at 28, S4 at 32 and RA at
            // 36; this function never writes the lowest 16 bytes.
            c.SP = c.SP - 40;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp_before_prologue);
            e.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 24, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 is the record index, counting 0 through 83.
            c.S2 = 0;
            if (CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            e.WriteU32(c.SP + 32, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            // S4 holds 56 for two uses: it is the dispatch code that calls func_80026E90, and the
            // value of the 16-bit counter at offset 86 that triggers func_80029720.
            c.S4 = 56;
            if (CpuTracking) PgxpCpu.Const(20, c.S4);
            c.V0 = 2147876864;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 28, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            uint temp_v0 = c.V0;
            // 2147876864 is 0x80060000, the upper half loaded by a lui; subtracting 22456 gives
            // the base of the table that the code-156 branch indexes in 180-byte rows.
            c.S3 = c.V0 - 22456;
            if (CpuTracking) PgxpCpu.Addi(19, 2, -22456, c.S3, temp_v0);
            e.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            uint temp_s1 = c.S1;
            // S0 stays at S1 + 86 so fields are reached relative to it: S0-85 is offset 1, S0-82
            // is offset 4, S0-79 is offset 7, S0 is offset 86, S0+2 is offset 88, S0+6 is offset
            // 92 and S0+30 is offset 116.
            c.S0 = c.S1 + 86;
            if (CpuTracking) PgxpCpu.Addi(16, 17, 86, c.S0, temp_s1);
            // RA must be on the stack because each handler call below overwrites it with its own
            // return value.
            e.WriteU32(c.SP + 36, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            // The loop runs exactly 84 times; its exit test sits at the bottom, after both
            // pointers and the index advance.
            while (true)
            {
                // Poll from the Interrupts runtime runs at the top of every iteration, before the
                // record is read.
                Poll(c, m);
                c.V1 = e.ReadU8(c.S0 - 82);
                // Byte loads invalidate the tracked value of V1 instead of recording a tracked
                // load.
                if (CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V1 = e.ReadU8(c.S0 - 79);
                    if (CpuTracking) PgxpCpu.Invalidate(3);
                    // A countdown byte at offset 7 that is already zero is left alone, so it never
                    // wraps below zero.
                    if (c.V1 == 0)
                    {
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2147876864;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The global word at 0x80060000 - 27912 gates the countdown through its
                        // bit 0.
                        uint address1 = c.V0 - 27912;
                        c.V0 = e.ReadU32(address1);
                        if (CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                        uint temp_v0_1 = c.V0;
                        c.V0 = c.V0 & 1;
                        if (CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_1);
                        // With bit 0 set, count minus one is computed but never stored, so the
                        // byte only decreases while bit 0 is clear. For example, a byte of 3
                        // becomes 2 when the word is even and stays 3 when it is odd.
                        if (c.V0 != 0)
                        {
                            uint temp_v1 = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, temp_v1);
                        }
                        else
                        {
                            uint temp_v1_2 = c.V1;
                            c.V0 = c.V1 - 1;
                            if (CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, temp_v1_2);
                            e.WriteU8(c.S0 - 79, (byte)c.V0);
                            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 - 79, c.V0);
                        }
                    }
                    // The dispatch code at offset 1 is tested as a tree: first 56, then below 57
                    // (15 or 43), then 130, then 131 and up (156), and what remains (57–129) is
                    // checked for 129. For example, 129 fails the 56, below-57, 130 and 131-and-up
                    // tests and reaches func_8010CBFC.
                    c.V1 = e.ReadU8(c.S0 - 85);
                    if (CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 == c.S4)
                    {
                        uint temp_v1_6 = c.V1;
                        c.V0 = ((int)c.V1 < 57) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slti(2, 3, 57, c.V0, temp_v1_6);
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148586968;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Code 56 is handled by func_80026E90, which gets the record address in
                        // A0.
                        CastlevaniaChronicles_main.func_80026E90(c, m);
                    }
                    else
                    {
                        uint temp_v1_3 = c.V1;
                        c.V0 = ((int)c.V1 < 57) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slti(2, 3, 57, c.V0, temp_v1_3);
                        // Codes of 57 and above take this branch; the signed compare treats the
                        // loaded byte as a non-negative value 0–255.
                        if (c.V0 == 0)
                        {
                            c.V0 = 15;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 130;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Code 130 is handled by func_8010A6B8.
                            if (c.V1 == c.V0)
                            {
                                uint temp_v1_4 = c.V1;
                                c.V0 = ((int)c.V1 < 131) ? 1u : 0u;
                                if (CpuTracking) PgxpCpu.Slti(2, 3, 131, c.V0, temp_v1_4);
                                c.A0 = c.S1;
                                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 2148586952;
                                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8010A6B8(c, m);
                            }
                            else
                            {
                                uint temp_v1_5 = c.V1;
                                c.V0 = ((int)c.V1 < 131) ? 1u : 0u;
                                if (CpuTracking) PgxpCpu.Slti(2, 3, 131, c.V0, temp_v1_5);
                                // Among codes of 131 and above, only 156 does anything.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 129;
                                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = 156;
                                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        // The index at offset 116 is loaded twice, into V0 and A0,
                                        // because the two table lookups below each compute the row
                                        // offset independently.
                                        c.V0 = e.ReadU32(c.S0 + 30);
                                        if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 30, c.V0);
                                        c.A0 = e.ReadU32(c.S0 + 30);
                                        if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 30, c.A0);
                                        uint cpu_149 = c.V0;
                                        // The row offset idx*180 is built from shifts: idx*2+idx =
                                        // 3·idx, then times 16 minus 3·idx gives 45·idx, then
                                        // times 4 gives 180·idx. For example, idx 2 gives 6, then
                                        // 96-6 = 90, then 360.
                                        c.V1 = c.V0 << 1;
                                        if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, cpu_149);
                                        uint dzi = c.V1; uint dzj = c.V0;
                                        c.V1 = dzi + dzj;
                                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dzi, dzj);
                                        uint dzk = c.V1;
                                        c.V0 = c.V1 << 4;
                                        if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzk);
                                        uint dzl = c.V0; uint dzm = c.V1;
                                        c.V0 = dzl - dzm;
                                        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzl, dzm);
                                        uint dzn = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzn);
                                        uint dzo = c.V0; uint dzp = c.S3;
                                        c.V0 = dzo + dzp;
                                        if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, dzo, dzp);
                                        uint dzq = c.A0;
                                        // The second lookup repeats the same 180·idx computation
                                        // from A0, interleaved with the first one, to reach
                                        // row+92.
                                        c.V1 = c.A0 << 1;
                                        if (CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, dzq);
                                        // The word at row+88, minus 8192, is written to the
                                        // record's offset 88 (S0+2).
                                        uint address2 = c.V0 + 88;
                                        c.V0 = e.ReadU32(address2);
                                        if (CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                                        uint dzr = c.V1; uint dzs = c.A0;
                                        c.V1 = dzr + dzs;
                                        if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, dzr, dzs);
                                        uint dzt = c.V0;
                                        c.V0 = c.V0 - 8192;
                                        if (CpuTracking) PgxpCpu.Addi(2, 2, -8192, c.V0, dzt);
                                        e.WriteU32(c.S0 + 2, c.V0);
                                        if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 2, c.V0);
                                        uint dzu = c.V1;
                                        c.V0 = c.V1 << 4;
                                        if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzu);
                                        uint dzv = c.V0; uint dzw = c.V1;
                                        c.V0 = dzv - dzw;
                                        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzv, dzw);
                                        uint dzx = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzx);
                                        uint dzy = c.V0; uint dzz = c.S3;
                                        c.V0 = dzy + dzz;
                                        if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, dzy, dzz);
                                        // The halfword at offset 86 is incremented and stored back
                                        // as 16 bits, so 65535 wraps to 0.
                                        c.V1 = e.ReadU16(c.S0);
                                        if (CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                                        uint address3 = c.V0 + 92;
                                        c.V0 = e.ReadU32(address3);
                                        if (CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                                        uint temp_v1_7 = c.V1;
                                        c.V1 = c.V1 + 1;
                                        if (CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, temp_v1_7);
                                        uint temp_v0_2 = c.V0;
                                        // The word at row+92, plus 12288, is written to offset 92
                                        // (S0+6) on both sides of the test below.
                                        c.V0 = c.V0 + 12288;
                                        if (CpuTracking) PgxpCpu.Addi(2, 2, 12288, c.V0, temp_v0_2);
                                        e.WriteU16(c.S0, (ushort)c.V1);
                                        if (CpuTracking) PgxpCpu.Sh(3, c.S0, c.V1);
                                        uint temp_v1_8 = c.V1;
                                        // Masking to 16 bits makes the comparison see the value
                                        // that was actually stored. For example, a counter going
                                        // from 55 to 56 triggers the call, while 56 going to 57
                                        // does not.
                                        c.V1 = c.V1 & 65535;
                                        if (CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, temp_v1_8);
                                        if (c.V1 != c.S4)
                                        {
                                            e.WriteU32(c.S0 + 6, c.V0);
                                            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 6, c.V0);
                                        }
                                        else
                                        {
                                            e.WriteU32(c.S0 + 6, c.V0);
                                            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 6, c.V0);
                                            c.A0 = c.S1;
                                            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                            c.RA = 2148587100;
                                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // func_80029720 runs only on the step where the
                                            // counter becomes exactly 56, and only after offset 92
                                            // has been updated.
                                            CastlevaniaChronicles_main.func_80029720(c, m);
                                        }
                                    }
                                }
                                else
                                {
                                    c.V0 = 129;
                                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.A0 = c.S1;
                                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                        c.RA = 2148586984;
                                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                        // Code 129 is handled by func_8010CBFC.
                                        func_8010CBFC(c, m);
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 15;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Code 15 calls func_80026468 with V0 set to 43 at the moment of the
                            // call.
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 43;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S1;
                                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 2148586936;
                                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80026468(c, m);
                            }
                            else
                            {
                                c.V0 = 43;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Code 43 calls func_80028038; any other code below 57, apart from
                                // 15 and 43, does nothing.
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = c.S1;
                                    if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    c.RA = 2148587116;
                                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80028038(c, m);
                                }
                            }
                        }
                    }
                }
                uint temp_s0 = c.S0;
                c.S0 = c.S0 + 180;
                if (CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, temp_s0);
                uint temp_s2 = c.S2;
                c.S2 = c.S2 + 1;
                if (CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, temp_s2);
                // The loop exits once S2 reaches 84, so the last record handled starts at base +
                // 83·180 = base + 14940.
                c.V0 = ((int)c.S2 < 84) ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 18, 84, c.V0, c.S2);
                if (c.V0 == 0)
                {
                    break;
                }
                uint temp_s1_1 = c.S1;
                c.S1 = c.S1 + 180;
                if (CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, temp_s1_1);
            }
            uint temp_s1_2 = c.S1;
            c.S1 = c.S1 + 180;
            if (CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, temp_s1_2);
            // Function epilogue
            c.RA = e.ReadU32(c.SP + 36);
            // The epilogue reloads RA and S0–S4 from the same slots the prologue used, and only
            // then releases the 40-byte frame. It must follow every handler call.
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = e.ReadU32(c.SP + 32);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = e.ReadU32(c.SP + 28);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = e.ReadU32(c.SP + 24);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = e.ReadU32(c.SP + 20);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32(c.SP + 16);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint sp_before_epilogue = c.SP;
            c.SP = c.SP + 40;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_before_epilogue);
        }
    }
}
