/*
 * Finishes copying one 16-byte block from the source at V0 to the destination at V1. Control
 * passes to the copy loop through the dispatcher until V0 reaches A0. Once the copy ends, unless a
 * global byte equals 22, it prepares four records placed 16436 bytes apart. It calls func_80012E1C
 * four times and func_80013850 four times with constant addresses and sizes. It then rewrites
 * matching halfwords in a table of 8-byte entries, and writes fixed bytes into a number of records
 * given by another global byte. Every path that stays in this method restores RA and S0 to S4 and
 * releases a 336-byte stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101314_stage2(CpuContext c, IMemory m)
    {
        // Guest memory is accessed through m cast to PSMemory, so m must be a PSMemory or the cast
        // throws InvalidCastException.
        PSMemory mem = (PSMemory)m;
        // Loads words 8 and 12 of the current source block; words 0 and 4 come from T0 and T1 as
        // they stand on entry.
        c.T2 = mem.ReadU32(c.V0 + (uint)8);
        // Each PgxpCpu call passes the MIPS number of the register it mirrors (2 is V0, 3 is V1, 8
        // to 11 are T0 to T3, 29 is SP, 31 is RA), so tracking follows the same values as the
        // context.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (c.V0 + (uint)8), c.T2);
        c.T3 = mem.ReadU32(c.V0 + (uint)12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.V0 + (uint)12), c.T3);
        // The destination receives T0, T1 and then the two words just loaded, at offsets 0, 4, 8
        // and 12 of V1.
        mem.WriteU32(c.V1 + (uint)0, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.V1 + (uint)0), c.T0);
        mem.WriteU32(c.V1 + (uint)4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.V1 + (uint)4), c.T1);
        mem.WriteU32(c.V1 + (uint)8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (c.V1 + (uint)8), c.T2);
        mem.WriteU32(c.V1 + (uint)12, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (c.V1 + (uint)12), c.T3);
        var prevV0 = c.V0;
        // The expression (int)16 << 16 >> 16 sign-extends a 16-bit immediate; positive values
        // below 32768 such as 16 are unchanged, so V0 moves to the next source block.
        c.V0 = (uint)c.V0 + (uint)((int)16 << 16 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (int)16 << 16 >> 16, (uint)c.V0, prevV0);
        // While the advanced source pointer differs from the end address in A0, the destination
        // also advances by 16 and control continues at 0x8010130C through the dispatcher;
        // returning right after means none of the code below runs on that path.
        if (c.V0 != c.A0)
        {
            var prevV1_1 = c.V1;
            c.V1 = (uint)c.V1 + (uint)((int)16 << 16 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (int)16 << 16 >> 16, (uint)c.V1, prevV1_1);
            Dispatcher.Call(c, m, 0x8010130C);
            return;
        }
        // The destination pointer advances once more after the last block too, so V1 ends 16 bytes
        // past the final block written.
        var prevV1_2 = c.V1;
        c.V1 = (uint)c.V1 + (uint)((int)16 << 16 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (int)16 << 16 >> 16, (uint)c.V1, prevV1_2);
        c.V0 = (uint)(0x80060000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        // ReadU8 zero-extends the byte at 0x80060000 - 27916. When it equals 22, all of the record
        // setup is skipped and only the epilogue at the end runs.
        c.V1 = mem.ReadU8((c.V0 - 27916));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = (uint)22;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
        if (c.V1 == c.V0)
        {
            c.A0 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
        }
        else
        {
            // Addresses are built from an upper half plus an OR or add of the low half. Here A0
            // becomes 0x801A0000 | 30740, and A1 to A3 carry the other three arguments of the
            // call.
            c.A0 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            var prevA0_10 = c.A0;
            c.A0 = (uint)(c.A0 | 30740);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 30740, (uint)c.A0, prevA0_10);
            c.A1 = (uint)29;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
            c.A2 = (uint)48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)480;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
            // RA is loaded with the address that follows each call before the callee runs as a
            // direct C# call, so a callee that reads or saves RA sees the expected value.
            c.RA = (uint)0x80101360;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = (uint)(0x80130000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            c.A1 = (uint)23;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
            c.A2 = (uint)992;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, (uint)c.A3);
            c.RA = (uint)0x80101374;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = (uint)(0x80130000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            var prevA0_39 = c.A0;
            c.A0 = (uint)(c.A0 | 21088);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 21088, (uint)c.A0, prevA0_39);
            c.A1 = (uint)4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
            c.A2 = (uint)960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, (uint)c.A3);
            c.RA = (uint)0x8010138C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = (uint)(0x80170000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            var prevA0_45 = c.A0;
            c.A0 = (uint)(c.A0 | 58468);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 58468, (uint)c.A0, prevA0_45);
            c.A1 = (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
            c.A2 = (uint)1008;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, (uint)c.A3);
            c.RA = (uint)0x801013A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // S0 keeps 0x80110000 and S1 becomes 0x80110000 - 5560, the base of record 0. Both are
            // callee-saved under the MIPS convention, so they survive the calls below; their
            // caller's values are restored from the frame at the end.
            c.S0 = (uint)(0x80110000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, (uint)c.S0);
            var prevS0_56 = c.S0;
            c.S1 = (uint)c.S0 - (uint)5560;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (int)(-5560) << 16 >> 16, (uint)c.S1, prevS0_56);
            c.A0 = (uint)c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, (uint)c.A0);
            c.A1 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)c.A1);
            var prevA1_59 = c.A1;
            c.A1 = (uint)(c.A1 | 43192);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 43192, (uint)c.A1, prevA1_59);
            c.A2 = (uint)4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
            // func_80013850 takes a fifth argument from the stack slot at SP+16, past the 16 bytes
            // the MIPS convention reserves for the four register arguments. The slot holds 0 for
            // the first three calls and 1 for the fourth.
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + (uint)16), 0);
            c.RA = (uint)0x801013C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            var prevS1_65 = c.S1;
            // Record 1 starts at S1 + 16436, one record stride past record 0.
            c.A0 = (uint)c.S1 + (uint)16436;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (int)16436 << 16 >> 16, (uint)c.A0, prevS1_65);
            c.A1 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)c.A1);
            var prevA1_66 = c.A1;
            c.A1 = (uint)(c.A1 | 51388);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 51388, (uint)c.A1, prevA1_66);
            c.A2 = (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)1008;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + (uint)16), 0);
            c.RA = (uint)0x801013E4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            c.A0 = (uint)(0x80110000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            var prevA0_71 = c.A0;
            // Record 2: 0x80110000 + 27312 equals the record 0 base plus 2 × 16436, since -5560 +
            // 32872 = 27312.
            c.A0 = (uint)c.A0 + (uint)27312;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (int)((27312 << 16) >> 16), (uint)c.A0, prevA0_71);
            c.A1 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)c.A1);
            var prevA1_72 = c.A1;
            c.A1 = (uint)(c.A1 | 56000);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 56000, (uint)c.A1, prevA1_72);
            c.A2 = (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)1008;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
            mem.WriteU32(c.SP + (uint)16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + (uint)16), 0);
            c.RA = (uint)0x80101404;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            c.A0 = (uint)(0x80120000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            var prevA0_77 = c.A0;
            // Record 3: 0x80120000 - 21788 equals 0x80110000 + 43748, which is -5560 + 3 × 16436,
            // so the four calls cover four consecutive records.
            c.A0 = (uint)c.A0 - (uint)21788;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (int)(-21788) << 16 >> 16, (uint)c.A0, prevA0_77);
            c.A1 = (uint)(0x801A0000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)c.A1);
            var prevA1_78 = c.A1;
            c.A1 = (uint)(c.A1 | 42420);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 42420, (uint)c.A1, prevA1_78);
            c.A2 = (uint)23;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            c.A3 = (uint)992;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, (uint)c.A3);
            c.V0 = (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
            mem.WriteU32(c.SP + (uint)16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + (uint)16), c.V0);
            c.RA = (uint)0x80101428;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            // The halfwords at offsets 38 and 40 of record 0 are multiplied as signed 32-bit
            // values into a 64-bit result split across HI and LO. The low word, moved to T0, is
            // the number of 8-byte table entries the scan visits.
            c.V1 = mem.ReadU16(c.S1 + (uint)38);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + (uint)38), c.V1);
            c.V0 = mem.ReadU16(c.S1 + (uint)40);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + (uint)40), c.V0);
            var prevV1_91 = c.V1;
            var prevV0_91 = c.V0;
            var multRes_91 = (long)(int)prevV1_91 * (long)(int)prevV0_91;
            c.LO = (uint)multRes_91;
            c.HI = (uint)(multRes_91 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prevV1_91, prevV0_91, true);
            // S2 counts scanned entries. It is 0 both when the scan is skipped and after it ends,
            // and the record loop further down relies on that because it uses S2 as its index from
            // its current value.
            c.S2 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, (uint)c.S2);
            c.V0 = (uint)(0x40000000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, (uint)c.T0, c.LO);
            // A product of zero or less skips the scan. On either path, the first word of record 0
            // is set to 0x40000000 first.
            if (((int)c.T0) <= ((int)0))
            {
                mem.WriteU32((c.S0 - 5560), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 5560), c.V0);
            }
            else
            {
                mem.WriteU32((c.S0 - 5560), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 - 5560), c.V0);
                // S4 stays at record 0 so the entry count can be reread. S3 walks the table,
                // starting at record 0 and moving 8 bytes per entry.
                c.S4 = (uint)c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, (uint)c.S4);
                c.S3 = (uint)c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, (uint)c.S3);
                while (true)
                {
                    // Interrupts are polled once per pass of each loop, so a long scan still lets
                    // pending interrupts be handled.
                    Interrupts.Poll(c, m);
                    // For each entry, S1 takes the current S3 and S0 indexes 72 words kept on the
                    // stack from SP+24. The byte offset is S0 × 4, so index 5 reads the word at
                    // SP+44.
                    c.S0 = (uint)0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, (uint)c.S0);
                    c.S1 = (uint)c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, (uint)c.S1);
                    var prevCpu_104 = (uint)c.S0;
                    c.V0 = (uint)c.S0 << (int)2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)c.V0, prevCpu_104);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        var prevSP_106 = c.SP;
                        var prevV0_106 = c.V0;
                        c.V0 = (uint)((uint)c.SP + (uint)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, (uint)c.V0, prevSP_106, prevV0_106);
                        // The entry's halfword at offset 54 is zero-extended, so it can equal the
                        // stack word only when that word's upper 16 bits are zero. On a match, the
                        // halfword is replaced by the low 16 bits of what GetClut returns for
                        // arguments 960 and 10.
                        c.V1 = mem.ReadU16(c.S1 + (uint)54);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + (uint)54), c.V1);
                        var address = c.V0 + (uint)24;
                        c.V0 = mem.ReadU32(address);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.A0 = (uint)960;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, (uint)c.A0);
                        }
                        else
                        {
                            c.A0 = (uint)960;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, (uint)c.A0);
                            c.A1 = (uint)10;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
                            c.RA = (uint)0x80101480;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            mem.WriteU16((c.S1 + (uint)54), (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + (uint)54), c.V0);
                        }
                        // Every one of the 72 stack words is checked for each entry, even after a
                        // replacement, and later checks compare against the new halfword. The
                        // inner loop ends once S0 reaches 72.
                        var prevS0_116 = c.S0;
                        c.S0 = (uint)c.S0 + (uint)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (int)((int)1 << 16 >> 16), (uint)c.S0, prevS0_116);
                        var prevS0_117 = c.S0;
                        c.V0 = ((int)c.S0 < (int)72) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (int)((int)72 << 16 >> 16), (uint)c.V0, prevS0_117);
                        if (c.V0 == 0) break;
                        var prevCpu_118 = (uint)c.S0;
                        c.V0 = (uint)c.S0 << (int)2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)c.V0, prevCpu_118);
                    }
                    var prevCpu_119 = (uint)c.S0;
                    c.V0 = (uint)c.S0 << (int)2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)c.V0, prevCpu_119);
                    // The entry count is recomputed from record 0 on every pass rather than once.
                    // For example, values 4 and 5 give 20 passes, visiting the halfwords at record
                    // offsets 54, 62 and so on up to 54 + 8 × 19 = 206.
                    c.V1 = mem.ReadU16(c.S4 + (uint)38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S4 + (uint)38), c.V1);
                    c.V0 = mem.ReadU16(c.S4 + (uint)40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S4 + (uint)40), c.V0);
                    var prevV1_126 = c.V1;
                    var prevV0_126 = c.V0;
                    var multRes_126 = (long)(int)prevV1_126 * (long)(int)prevV0_126;
                    c.LO = (uint)multRes_126;
                    c.HI = (uint)(multRes_126 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prevV1_126, prevV0_126, true);
                    var prevS2_127 = c.S2;
                    c.S2 = (uint)c.S2 + (uint)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (int)((int)1 << 16 >> 16), (uint)c.S2, prevS2_127);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, (uint)c.T0, c.LO);
                    var prevS2_128 = c.S2;
                    var prevT0_128 = c.T0;
                    // S2 is incremented before this test, so a count of P gives exactly P passes;
                    // the first pass always runs because the count was checked as positive above.
                    c.V0 = ((int)prevS2_128 < (int)prevT0_128) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 8, (uint)c.V0, prevS2_128, prevT0_128);
                    if (c.V0 == 0) break;
                    var prevS3_129 = c.S3;
                    c.S3 = (uint)c.S3 + (uint)8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (int)((int)8 << 16 >> 16), (uint)c.S3, prevS3_129);
                }
                // These steps still run after the scan ends. They leave S3 one entry past the last
                // one visited and reset S2 to 0.
                var prevS3_130 = c.S3;
                c.S3 = (uint)c.S3 + (uint)8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (int)((int)8 << 16 >> 16), (uint)c.S3, prevS3_130);
                c.S2 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, (uint)c.S2);
            }
            c.A0 = (uint)(0x80060000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
            // Reads the count byte at 0x80060000 - 27951. The word 8 bytes before record 0, at
            // 0x80110000 - 5568, is cleared whether or not the count is zero.
            c.V1 = mem.ReadU8((c.A0 - 27951));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = (uint)(0x80110000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
            if (c.V1 == 0)
            {
                mem.WriteU32((c.V0 - 5568), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 - 5568), 0);
            }
            else
            {
                mem.WriteU32((c.V0 - 5568), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 - 5568), 0);
                // A2 keeps 0x80060000 so the count can be reread on each pass, and A3 is the base
                // for a flag byte. V1 walks the records from record 0 in steps of 16436.
                c.A1 = (uint)128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)c.A1);
                c.A3 = (uint)(0x80060000);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, (uint)c.A3);
                c.A2 = (uint)c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, (uint)c.A2);
                c.V0 = (uint)0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
                var prevV0_142 = c.V0;
                c.V1 = (uint)c.V0 - (uint)5560;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (int)(-5560) << 16 >> 16, (uint)c.V1, prevV0_142);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Bytes 16, 17 and 18 of each visited record are all set to 128.
                    mem.WriteU8(c.V1 + (uint)16, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 + (uint)16), c.A1);
                    mem.WriteU8(c.V1 + (uint)17, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 + (uint)17), c.A1);
                    mem.WriteU8(c.V1 + (uint)18, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V1 + (uint)18), c.A1);
                    // The flag byte at 0x80060000 - 28080 is reread for each record. It chooses
                    // the halfwords stored at offsets 6 and 10: 40 and 192 when nonzero, 16 and
                    // 232 when zero.
                    c.A0 = mem.ReadU8((c.A3 - 28080));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    if (c.A0 != 0)
                    {
                        c.V0 = (uint)40;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                    }
                    else
                    {
                        c.V0 = (uint)40;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                        c.V0 = (uint)16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                    }
                    mem.WriteU16(c.V1 + (uint)6, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1 + (uint)6), c.V0);
                    if (c.A0 != 0)
                    {
                        c.V0 = (uint)192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                    }
                    else
                    {
                        c.V0 = (uint)192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                        c.V0 = (uint)232;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                    }
                    mem.WriteU16(c.V1 + (uint)10, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1 + (uint)10), c.V0);
                    // The count byte is reread as the bound each pass, and S2 starts at 0. A count
                    // of 3 therefore writes records 0, 1 and 2.
                    c.V0 = mem.ReadU8((c.A2 - 27951));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var prevS2_154 = c.S2;
                    c.S2 = (uint)c.S2 + (uint)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (int)((int)1 << 16 >> 16), (uint)c.S2, prevS2_154);
                    var prevS2_155 = c.S2;
                    var prevV0_155 = c.V0;
                    c.V0 = ((int)c.S2 < (int)(int)c.V0) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, (uint)c.V0, prevS2_155, prevV0_155);
                    if (c.V0 == 0) break;
                    var prevV1_156 = c.V1;
                    c.V1 = (uint)c.V1 + (uint)16436;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (int)16436 << 16 >> 16, (uint)c.V1, prevV1_156);
                }
                // This step also runs after the loop exits, leaving V1 at the record that follows
                // the last one written.
                var prevV1_157 = c.V1;
                c.V1 = (uint)c.V1 + (uint)16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (int)16436 << 16 >> 16, (uint)c.V1, prevV1_157);
            }
        }
        // Restores RA and then S4 down to S0 from SP+332 through SP+312, and pops the 336-byte
        // frame. V0, V1 and A0 to A3 keep whatever values the code above left in them.
        c.RA = mem.ReadU32(c.SP + (uint)332);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + (uint)332), c.RA);
        c.S4 = mem.ReadU32(c.SP + (uint)328);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + (uint)328), c.S4);
        c.S3 = mem.ReadU32(c.SP + (uint)324);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + (uint)324), c.S3);
        c.S2 = mem.ReadU32(c.SP + (uint)320);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + (uint)320), c.S2);
        c.S1 = mem.ReadU32(c.SP + (uint)316);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + (uint)316), c.S1);
        c.S0 = mem.ReadU32(c.SP + (uint)312);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + (uint)312), c.S0);
        var prevSP_161 = c.SP;
        c.SP = (uint)c.SP + (uint)336;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (int)((int)336 << 16 >> 16), (uint)c.SP, prevSP_161);
    }
}
