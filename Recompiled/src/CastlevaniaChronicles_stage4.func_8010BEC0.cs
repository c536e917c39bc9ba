/*
 * Copies one 16-byte record from the address in V0 to the address in V1. It then either hands off
 * to func_8010BEB8 while V0 has not reached the end address in A0, or, once it has, finishes the
 * copy and fills six table entries. Entry i (0 to 5) is built from the word at SP+16+4*i: a
 * halfword of word/64 + 23, a halfword returned by GetClut, and two bytes derived from word%64.
 * All state lives in the CpuContext registers and emulated memory, and each register operation is
 * mirrored into PGXP when CPU tracking is on. The end branch closes by restoring S0–S3 and RA and
 * releasing an 80-byte stack frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BEC0_stage4(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory for the typed reads and writes, so a different
            // IMemory implementation makes this cast throw.
            var mem = (PSMemory)m;
            // Words 2 and 3 of the source record are loaded here, while the first two destination
            // words are written straight from A2 and A3 as they stand on entry.
            c.T0 = mem.ReadU32(c.V0 + 8);
            // Each PGXP call repeats the preceding operation by register number (2 is V0, 3 is V1,
            // 8 is T0, 9 is T1, 17 is S1, 29 is SP) along with the result and source values, so
            // precision tracking follows the integer result.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8, c.T0);
            c.T1 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 12, c.T1);
            mem.WriteU32(c.V1, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
            mem.WriteU32(c.V1 + 4, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 4, c.A3);
            mem.WriteU32(c.V1 + 8, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 8, c.T0);
            mem.WriteU32(c.V1 + 12, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 12, c.T1);
            uint index = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, index);
            uint index1;
            // A0 holds the end address and the test is equality, so the end branch is reached only
            // when the end lies a whole number of 16-byte steps from the starting V0.
            if (c.V0 != c.A0)
            {
                index1 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, index1);
                // The hand-off receives V0 and V1 both advanced by 16 and A0 unchanged, so
                // func_8010BEB8 starts at the next record position.
                func_8010BEB8(c, m);
            }
            else
            {
                // On the last record the destination still advances by 16, and one more word, read
                // from the end address itself, is copied just past the record.
                uint index2 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, index2);
                c.A2 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                mem.WriteU32(c.V1, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                // S1 is the loop counter i, running from 0 through 5.
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // S3 becomes a fixed table base, the upper constant minus 3936; every entry
                // address in S0 is this base plus an offset computed from i.
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint index3 = c.V0;
                c.S3 = c.V0 - 3936;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)(-3936), c.S3, index3);
                uint index4 = c.S1;
                // V1 = i*4 is the byte offset of word i in the stack array at SP+16; the bottom of
                // each pass recomputes it for the next one.
                c.V1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, index4);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint index5 = c.SP;
                    // S2 addresses word i of the stack array, and the word is read through S2
                    // again after each use because GetClut and the arithmetic overwrite A1, V0 and
                    // V1.
                    c.V0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, index5);
                    uint index6 = c.V0;
                    uint index7 = c.V1;
                    c.S2 = index6 + index7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 2, 3, c.S2, index6, index7);
                    c.A1 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                    uint index8 = c.S1;
                    // These steps compute i/2 with truncation toward zero: the sign bit is added
                    // before the arithmetic shift, which only matters for negative values. A0 then
                    // becomes i - 2*(i/2), that is, i%2.
                    c.V1 = c.S1 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 17, 31, c.V1, index8);
                    uint index9 = c.S1;
                    uint index10 = c.V1;
                    c.V1 = index9 + index10;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, index9, index10);
                    uint index11 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, index11);
                    uint index12 = c.V1;
                    c.A0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, index12);
                    uint index13 = c.S1;
                    uint index14 = c.A0;
                    c.A0 = index13 - index14;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 4, c.A0, index13, index14);
                    uint index15 = c.V1;
                    // The offset is 8*(i%2 + 96*(i/2+3) + 27), since 3*(i/2+3) shifted left by 5
                    // is 96*(i/2+3). For i=0 this gives 8*315 = 2520, for i=1 2528, and for i=2
                    // 8*411 = 3288, so entries come in pairs 8 bytes apart with 768 bytes between
                    // pairs.
                    c.V1 = c.V1 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, index15);
                    uint index16 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, index16);
                    uint index17 = c.V0;
                    uint index18 = c.V1;
                    c.V0 = index17 + index18;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, index17, index18);
                    uint index19 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, index19);
                    uint index20 = c.V0;
                    c.V0 = c.V0 + 27;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 27, c.V0, index20);
                    uint index21 = c.A0;
                    uint index22 = c.V0;
                    c.A0 = index21 + index22;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, index21, index22);
                    uint index23 = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, index23);
                    // Both branches set S0 = base + offset; a negative word is first raised by 63
                    // so that the shift by 6 divides toward zero.
                    if ((int)c.A1 >= 0)
                    {
                        uint index24 = c.A0;
                        uint index25 = c.S3;
                        c.S0 = index24 + index25;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 19, c.S0, index24, index25);
                    }
                    else
                    {
                        uint index26 = c.A0;
                        uint index27 = c.S3;
                        c.S0 = index26 + index27;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 19, c.S0, index26, index27);
                        uint index28 = c.A1;
                        c.A1 = c.A1 + 63;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 63, c.A1, index28);
                    }

                    uint index29 = c.A1;
                    // The halfword stored at entry+16494 is word/64 + 23; for a word of 83 that is
                    // 1 + 23 = 24.
                    c.V0 = (uint)((int)c.A1 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 6, c.V0, index29);
                    uint index30 = c.V0;
                    c.V0 = c.V0 + 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23, c.V0, index30);
                    mem.WriteU16(c.S0 + 16494, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16494, c.V0);
                    c.A1 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                    // GetClut is called with A0 = 992 and A1 = the freshly reloaded word, with RA
                    // set to a constant return address first.
                    c.A0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148581216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    // GetClut's result in V0 is stored as the halfword at entry+16490; S0 and S2
                    // are saved registers under the MIPS calling convention, so they still address
                    // the entry and the word.
                    mem.WriteU16(c.S0 + 16490, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16490, c.V0);
                    c.V1 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                    // This block takes r = word%64 by subtracting trunc(word/64)*64, so r keeps
                    // the word's sign and lies in -63..63.
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                    else
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        uint index31 = c.V1;
                        c.V0 = c.V1 + 63;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 63, c.V0, index31);
                    }

                    uint index32 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, index32);
                    uint index33 = c.V0;
                    c.V0 = c.V0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, index33);
                    uint index34 = c.V1;
                    uint index35 = c.V0;
                    c.V1 = index34 - index35;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, index34, index35);
                    // Next r%8 is found the same way, with a +7 bias for a negative r, and shifted
                    // left by 5. For a word of 83, r = 19 and 19%8 = 3, so 96 goes to entry+16488.
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                    else
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        uint index36 = c.V1;
                        c.V0 = c.V1 + 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, index36);
                    }

                    uint index37 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, index37);
                    uint index38 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, index38);
                    uint index39 = c.V1;
                    uint index40 = c.V0;
                    c.V0 = index39 - index40;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, index39, index40);
                    uint index41 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, index41);
                    // Only the low 8 bits of V0 are stored; for a nonnegative word the value is at
                    // most 7*32 = 224, so it fits.
                    mem.WriteU8(c.S0 + 16488, (byte)c.V0);
                    // Byte stores get no PGXP store record here; the tracked value at that address
                    // is invalidated instead.
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16488, c.V0);
                    // The word is read a fourth time to produce trunc(r/8)*32 for the byte at
                    // entry+16489; for a word of 83, 19/8 = 2 gives 64.
                    c.A1 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                    if ((int)c.A1 >= 0)
                    {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    }
                    else
                    {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                        uint index42 = c.A1;
                        c.V0 = c.A1 + 63;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 63, c.V0, index42);
                    }

                    uint index43 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, index43);
                    uint index44 = c.V0;
                    c.V0 = c.V0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, index44);
                    uint index45 = c.A1;
                    uint index46 = c.V0;
                    c.V0 = index45 - index46;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, index45, index46);
                    // Unlike the earlier blocks, V0 is biased in place here, so the +7 applies
                    // only when the remainder is negative, before the shift by 3.
                    if ((int)c.V0 < 0)
                    {
                        uint index47 = c.V0;
                        c.V0 = c.V0 + 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, index47);
                    }

                    uint index48 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, index48);
                    uint index49 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, index49);
                    mem.WriteU8(c.S0 + 16489, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16489, c.V0);
                    uint index50 = c.S1;
                    // i is incremented and the loop exits once it reaches 6, so exactly six
                    // entries are written.
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, index50);
                    uint index51 = c.S1;
                    c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 6, c.V0, index51);
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    uint index53 = c.S1;
                    // V1 = i*4 is prepared here because the loop top uses it directly to address
                    // the next word.
                    c.V1 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, index53);
                }

                uint index54 = c.S1;
                // After the loop V1 is left at 24, which is 6*4.
                c.V1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, index54);
                // The epilogue reloads RA and S3 through S0 from SP+72 down to SP+56, then
                // releases the 80-byte frame before the method returns to its C# caller.
                c.RA = mem.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
                c.S3 = mem.ReadU32(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
                c.S2 = mem.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
                c.S1 = mem.ReadU32(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
                c.S0 = mem.ReadU32(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
                uint index55 = c.SP;
                c.SP = c.SP + 80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, index55);
            }
        }
    }
}
