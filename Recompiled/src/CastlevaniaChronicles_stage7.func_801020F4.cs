/*
 * Runs one guest routine against emulated MIPS registers and memory. The mode arrives in A0.
 * Depending on the mode and a status byte, it calls func_800131DC and func_80013A44 with one of
 * two argument sets, or skips both. For modes 4 and up it also calls func_80012E1C. It then walks
 * a table of 16436-byte records and writes fixed byte and halfword values into each one. When CPU
 * tracking is on, every register and memory change is followed by a matching PGXP shadow update in
 * the same order.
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
    /// The mode is copied from A0 into S0, a register callees must preserve, so the later mode
    /// tests still see it after the calls; A0 itself is reused for arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801020F4_stage7(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint oldSp = c.SP;
        // Opens a 32-byte frame. SP+24 holds the caller's S0, SP+28 holds the caller's RA, and
        // SP+16 is the stack argument slot zeroed before each func_80013A44 call.
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, oldSp);
        ps.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint modeBelowFive = c.S0;
        // This is a signed compare, so a negative mode also counts as below five and is then sent
        // to the fallback by the sign test below.
        c.V0 = (int)c.S0 < 5 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)5, c.V0, modeBelowFive);
        // useFallback stays true for any mode outside 0..4. runFinish is cleared only when the
        // status byte matches one of the skip values.
        bool useFallback = true;
        bool runFinish = true;
        ps.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        if (c.V0 != 0)
        {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if ((int)c.S0 >= 0)
            {
                useFallback = false;
                // Reads the status byte at 0x800592F4 (0x80060000 - 27916). Byte loads give PGXP
                // no precise value, so register 3 is invalidated.
                c.V1 = ps.ReadU8(c.V0 - 27916);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool matched = false;
                // Compares V1 with 1, 2, 16, 17 and 18. Each pass compares with the current V0 and
                // only then loads the next value, so the array's last entry, 19, is left in V0 for
                // the test after the loop. For example, V1 = 17 matches on the fourth pass and
                // breaks.
                foreach (uint next in new uint[] { 2, 16, 17, 18, 19 })
                {
                    matched = c.V1 == c.V0;
                    c.V0 = next;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (matched)
                    {
                        break;
                    }
                }
                if (!matched)
                {
                    // Compares with 19. A match on any of the six values skips both calls, though
                    // A0 is still loaded.
                    matched = c.V1 == c.V0;
                    c.A0 = 0x80130000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    if (!matched)
                    {
                        // With no match, func_800131DC gets A0 = 0x80130000, A1 = 4, A2 = 960 and
                        // A3 = 0.
                        c.A1 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 960;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.RA = 0x8010215C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_800131DC(c, m);
                        // Zeroes the stack argument, then sets A0 = 0x80117AA8 (0x80110000 +
                        // 31400), A1 = 0x8019E060 and A2 = 4. The shared block below adds A3 =
                        // 960.
                        ps.WriteU32(c.SP + 16, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                        c.A0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint baseA0 = c.A0;
                        c.A0 += 31400;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31400, c.A0, baseA0);
                        c.A1 = 0x80190000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint baseA1 = c.A1;
                        c.A1 |= 57440;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)57440, c.A1, baseA1);
                        c.A2 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                }
                runFinish = !matched;
            }
        }
        // Modes 5 and up, and negative modes, use the same call pair. Here func_800131DC gets A0 =
        // 0x80180938, A1 = 14, A2 = 976 and A3 = 174, and func_80013A44 gets A1 = 0x8019F864 and
        // A2 = 0.
        if (useFallback)
        {
            c.A0 = 0x80180000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint fallbackA0 = c.A0;
            c.A0 |= 2360;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)2360, c.A0, fallbackA0);
            c.A1 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 976;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 174;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x80102190;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800131DC(c, m);
            ps.WriteU32(c.SP + 16, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tableA0 = c.A0;
            c.A0 += 31400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31400, c.A0, tableA0);
            c.A1 = 0x80190000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tableA1 = c.A1;
            c.A1 |= 63588;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)63588, c.A1, tableA1);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        }
        // Shared tail for both argument sets: A3 = 960 completes the func_80013A44 arguments
        // prepared above.
        if (runFinish)
        {
            c.A3 = 960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x801021B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
        }
        uint modeBelowFour = c.S0;
        // Modes 4 and up also call func_80012E1C, with A0 = 0x801967F8, A1 = 27, A2 = 32 and A3 =
        // 480. The compare is signed, so negative modes skip it.
        c.V0 = (int)c.S0 < 4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)4, c.V0, modeBelowFour);
        if (c.V0 != 0)
        {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80190000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint extraA0 = c.A0;
            c.A0 |= 26616;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)26616, c.A0, extraA0);
            c.A1 = 27;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 480;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x801021D4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // V1 is reloaded after the call because callees may change it, and the count read
            // below is based on it.
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        // The count byte at 0x800592D1 sets how many records are written; zero skips the loop.
        c.V0 = ps.ReadU8(c.V1 - 27951);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // T0 and A3 keep the 0x80060000 base for the flag and count bytes. V1 walks the
            // records starting at 0x80117AA8, and A1 counts them.
            c.T0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint entryBase = c.V0;
            c.V1 = c.V0 + 31400;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)31400, c.V1, entryBase);
            while (true)
            {
                // Polls emulated interrupts once per record, before that record's writes.
                Interrupts.Poll(c, m);
                ps.WriteU8(c.V1 + 16, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A2);
                ps.WriteU8(c.V1 + 17, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A2);
                ps.WriteU8(c.V1 + 18, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A2);
                // The flag byte at 0x80059250 is re-read every pass. Nonzero stores 40 at +6 and
                // 192 at +10; zero stores 16 and 232.
                c.A0 = ps.ReadU8(c.T0 - 28080);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 != 0)
                {
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // V0 ends as 16. The earlier load of 40 is overwritten and only reaches the
                    // PGXP record.
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                ps.WriteU16(c.V1 + 6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
                if (c.A0 != 0)
                {
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 232;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                ps.WriteU16(c.V1 + 10, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
                // The count is re-read each pass, so the value in memory at that moment decides
                // the exit. For example, a count of 3 writes records at offsets 0, 16436 and
                // 32872, then stops when A1 reaches 3.
                c.V0 = ps.ReadU8(c.A3 - 27951);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint oldA1 = c.A1;
                c.A1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, oldA1);
                uint count = c.A1;
                uint limit = c.V0;
                c.V0 = (int)count < (int)limit ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, count, limit);
                if (c.V0 == 0)
                {
                    break;
                }
                uint oldV1 = c.V1;
                c.V1 += 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, oldV1);
            }
            // One more stride after the exit leaves V1 past the last record; nothing below reads
            // it.
            uint lastV1 = c.V1;
            c.V1 += 16436;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, lastV1);
        }
        // Restores the caller's RA and S0 from the frame and releases the 32 bytes, leaving SP as
        // it was on entry.
        c.RA = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S0 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint frameSp = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
    }
}
