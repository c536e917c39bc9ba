/*
 * Two static methods that run the same setup sequence on an emulated CPU context. Each stores two
 * addresses into memory words, calls four routines in CastlevaniaChronicles_main with hand-loaded
 * argument registers, and then picks a final call from a status byte. Arguments and results pass
 * only through CpuContext registers and PSMemory. When Pgxp.CpuTracking is on, each register write
 * is mirrored to PgxpCpu, tagged with the MIPS register number (2 V0, 3 V1, 4–7 A0–A3, 29 SP, 31
 * RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Runs the setup calls, then either clears a nonzero flag byte or maps a selector byte through
    /// a nine-entry address table to a code for one last func_80014818 call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102444_stage7(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory makes the cast throw
        // InvalidCastException.
        var mem = (PSMemory)m;
        // SP drops by 24 to open a frame; prev keeps the old SP so the Pgxp record can link old
        // and new values.
        uint prev = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        // Addresses are built as an upper-half load followed by an OR of the low half, e.g.
        // 0x800F0000 | 0xFE68 = 0x800FFE68.
        c.V1 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V1 = c.V1 | 0xFE68;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xFE68, c.V1, prev);
        c.A2 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 = c.A2 | 0x5E6C;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x5E6C, c.A2, prev);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x7670, c.A0, prev);
        c.A1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Both words at 0x80117AA0 and 0x80117AA4 are written before func_80016070 runs.
        mem.WriteU32(c.V0 + 0x7AA0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x7AA0, c.V1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // RA is saved at SP+16 before any call overwrites it, and reloaded at the end so the
        // caller's return address survives the nested calls.
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        mem.WriteU32(c.V0 + 0x7AA4, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0x7AA4, c.A2);
        // Before each call, RA is set to the address just past the call site, so a callee that
        // saves or inspects RA sees what a jump-and-link would leave.
        c.RA = 0x8010247C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = 0x800F7670 and A1 = 6.
        CastlevaniaChronicles_main.func_80016070(c, m);
        c.A0 = 0x36;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        prev = c.A1;
        c.A1 = c.A1 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x7670, c.A1, prev);
        c.RA = 0x8010248C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 = 0x36 and A1 = 0x800F7670, the same address func_80016070 received in
        // A0.
        CastlevaniaChronicles_main.func_80014818(c, m);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x7670, c.A0, prev);
        c.A1 = 0x19;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x801024A4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First of two func_80012E1C calls. Both pass A2 = 0x30 and differ in A0 (0x800F7670 vs
        // 0x800FCF14), A1 (0x19 vs 0x1B) and A3 (0x1E0 vs 0x1F0).
        CastlevaniaChronicles_main.func_80012E1C(c, m);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0xCF14;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xCF14, c.A0, prev);
        c.A1 = 0x1B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0x1F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x801024BC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);
        c.RA = 0x801024C4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // No arguments are set here; A0–A3 hold whatever the previous call left.
        CastlevaniaChronicles_main.func_80014168(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The byte at 0x80060000 - 0x6DC0 = 0x80059240 decides the path. When it is nonzero, it is
        // cleared and the final call is skipped.
        c.V0 = mem.ReadU8(c.V1 - 0x6DC0);
        // A byte load gives V0 no tracked source, so its Pgxp state is invalidated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V1 - 0x6DC0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6DC0, 0);
        }
        else
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The selector byte b is lowered by 3 and tested unsigned, so one compare covers both
            // ends. b = 2 gives 0xFFFFFFFF and b = 12 gives 9, both failing < 9; only b in 3..11
            // reaches the table.
            c.V0 = mem.ReadU8(c.V0 - 0x1BAC);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V1 = c.V0 - 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, prev);
            prev = c.V1;
            c.V0 = c.V1 < 9 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 9, c.V0, prev);
            if (c.V0 == 0)
            {
                // Out-of-range selector: the final call gets A0 = 0x15.
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // The table base is 0x80100024 and entries are 4 bytes. For b = 5 the index is 2,
                // read from 0x80100024 + 8 = 0x8010002C.
                c.V0 = c.V0 + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 36, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                uint offset = c.V1;
                uint table = c.V0;
                c.V1 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, table);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // The loaded entry is a code address. The three listed targets map to A0 codes
                // 0x12, 0x13 and 0x14 and continue to the shared call below. Any other address
                // goes to Dispatcher.Call, and the method returns at once without the RA reload
                // and SP restore at the end.
                switch (c.V0)
                {
                    case 0x80102514:
                        c.A0 = 0x12;
                        break;
                    case 0x8010251C:
                        c.A0 = 0x13;
                        break;
                    case 0x80102524:
                        c.A0 = 0x14;
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // A0 is recorded as a constant only for the three handled targets.
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // Shared tail for both selector outcomes: func_80014818 with the chosen code in A0 and
            // A1 = 0x80130000.
            c.A1 = 0x80130000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.RA = 0x80102538;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
        }
        // RA comes back from the frame before SP rises by 24, mirroring the entry steps in
        // reverse.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        prev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
    }

    /// <summary>
    /// Same sequence as func_80102444_stage7, with two differences: SP is not lowered on entry, and
    /// every selector in 3..11 is dispatched through the table address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102448_stage7(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint prev = c.V1;
        c.V1 = c.V1 | 0xFE68;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xFE68, c.V1, prev);
        c.A2 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 = c.A2 | 0x5E6C;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x5E6C, c.A2, prev);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x7670, c.A0, prev);
        c.A1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 + 0x7AA0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x7AA0, c.V1);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // RA is stored at the current SP+16, since no frame is opened here.
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        mem.WriteU32(c.V0 + 0x7AA4, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 0x7AA4, c.A2);
        c.RA = 0x8010247C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80016070(c, m);
        c.A0 = 0x36;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        prev = c.A1;
        c.A1 = c.A1 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x7670, c.A1, prev);
        c.RA = 0x8010248C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014818(c, m);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0x7670;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x7670, c.A0, prev);
        c.A1 = 0x19;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0x1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x801024A4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);
        c.A0 = 0x800F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 = c.A0 | 0xCF14;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xCF14, c.A0, prev);
        c.A1 = 0x1B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0x1F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x801024BC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);
        c.RA = 0x801024C4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014168(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Same flag byte as in func_80102444_stage7: nonzero means clear it and skip the final
        // call.
        c.V0 = mem.ReadU8(c.V1 - 0x6DC0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V1 - 0x6DC0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x6DC0, 0);
        }
        else
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 - 0x1BAC);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V1 = c.V0 - 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3, c.V1, prev);
            prev = c.V1;
            // b = 3 reads index 0 and b = 11 reads index 8; anything else falls through to code
            // 0x15.
            c.V0 = c.V1 < 9 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 9, c.V0, prev);
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 36, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                uint offset = c.V1;
                uint table = c.V0;
                c.V1 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, offset, table);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // The entry address is always dispatched here, with no switch on known targets,
                // and the method returns without running the tail below.
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            // Reached only for selectors outside 3..11, which get code 0x15 with A1 = 0x80130000.
            c.A0 = 0x15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0x80130000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.RA = 0x80102538;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
        }
        // On the way out, RA is reloaded from SP+16 and 24 is added to SP.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        prev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
    }
}
