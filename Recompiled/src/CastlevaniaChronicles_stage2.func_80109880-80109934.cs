/*
 * Two routines work on 180-byte slots of one table. The table's address is V0 minus 22456, after
 * V0 is loaded with a fixed upper value. All values pass through CpuContext registers and
 * PSMemory, not C# parameters. func_80109880 takes a record pointer in A0, resets a fixed set of
 * its fields and writes marker bytes 155 and 255 at offsets 1 and 5. It then scans up to 84 slots
 * for the first one holding those markers and stores that slot number at offset 8. func_80109934
 * takes a record pointer in A0 and, for sixteen passes, asks func_80029658 for a slot index, then
 * fills that slot with values from two func_80014754 calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109880(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory memory = (PSMemory)m;
        // A1 keeps the record pointer for the whole routine, because A0 is reused below as the
        // constant 1.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // T1 and T0 hold the marker values 155 and 255. Both are written into the record and
        // compared against each table slot in the search loop.
        c.T1 = 155;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        {
            uint _prevV0 = c.V0; 
            // A2 starts at slot 0 of the table and moves 180 bytes per slot in the loop.
            c.A2 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -22456, c.A2, _prevV0);
        }
        c.V0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 9, c.V0);
        // The markers go into the record before the scan. If the record lies in the table, the
        // scan stops at its slot at the latest, or at an earlier slot that already holds both
        // markers.
        memory.WriteU8(c.A1 + 1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 1, c.V0);
        c.V0 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        memory.WriteU8(c.A1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5, c.V0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU32(c.A1 + 128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 128, c.V0);
        {
            // V0 is reloaded with the same upper value, so the byte read below comes from 27924
            // bytes under it.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        memory.WriteU8(c.A1 + 2, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2, c.A0);
        // Offset 6 is cleared here and again after the scan.
        memory.WriteU8(c.A1 + 6, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, 0);
        {
            uint _addr = c.V0 - 27924;
            // V1 is one unsigned byte from the table region; with 4 added it becomes the word at
            // offset 116, so that word ranges from 4 to 259.
            c.V1 = memory.ReadU8(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        }
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These stores zero the halfwords at 82 and 84 and the words at 88, 92, 120, 124 and 136,
        // while word 132 gets the 64 now in V0. Each call resets all of them.
        memory.WriteU16(c.A1 + 84, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84, 0);
        memory.WriteU32(c.A1 + 88, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 88, 0);
        memory.WriteU32(c.A1 + 92, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 92, 0);
        memory.WriteU16(c.A1 + 82, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 82, 0);
        memory.WriteU32(c.A1 + 120, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 120, 0);
        memory.WriteU32(c.A1 + 124, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 124, 0);
        memory.WriteU32(c.A1 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132, c.V0);
        memory.WriteU32(c.A1 + 136, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 136, 0);
        memory.WriteU8(c.A1 + 4, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4, c.A0);
        memory.WriteU8(c.A1 + 3, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3, 0);
        {
            {
                uint _prevV1 = c.V1; 
                c.V1 = c.V1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, _prevV1);
            }
            memory.WriteU32(c.A1 + 116, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 116, c.V1);
        }
        bool found = false;
        // A3 counts slots from 0 and A2 points at the current slot. A slot matches only when its
        // byte 1 equals 155 and its byte 5 equals 255.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            {
                uint _addr = c.A2 + 1;
                c.V0 = memory.ReadU8(_addr);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            }
            if (c.V0 == c.T1)
            {
                {
                    uint _addr = c.A2 + 5;
                    c.V0 = memory.ReadU8(_addr);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                // Both bytes must match; 155 at offset 1 alone does not end the search.
                if (c.V0 == c.T0)
                {
                    found = true;
                    break;
                }
            }
            {
                {
                    uint _prevA3 = c.A3; 
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, _prevA3);
                }
                uint _CPU_CONDITION_114 = c.A3;
                // The counter is incremented before this signed compare, so indices 0 to 83 are
                // checked. A3 is left at 84 when no slot matched.
                c.V0 = ((int)c.A3 < 84) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 84, c.V0, _CPU_CONDITION_114);
            }
            if (c.V0 == 0)
            {
                break;
            }
            {
                {
                    uint _prevA2 = c.A2; 
                    c.A2 = c.A2 + 180;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 180, c.A2, _prevA2);
                }
            }
        }
        // On the not-found exit the loop broke before its last advance, so A2 is stepped once more
        // to the position just past slot 83.
        if (!found)
        {
            {
                uint _prevA2 = c.A2; 
                c.A2 = c.A2 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 180, c.A2, _prevA2);
            }
        }
        // Only the low byte is stored: the matched index 0 to 83, or 84 when none matched. For
        // example, a record at the third slot, with no earlier slot holding the markers, gets 2.
        memory.WriteU8(c.A1 + 8, (byte)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8, c.A3);
        memory.WriteU8(c.A1 + 6, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, 0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109934(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        {
            uint _prevSP = c.SP; 
            // A 40-byte frame saves S0 to S3 and RA at offsets 16 to 32. The loop keeps its state
            // in these registers across the calls below.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _prevSP);
        }
        memory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 holds the record pointer, S1 the pass counter and S3 the table base. All are saved
        // registers, so they hold their values across func_80029658 and func_80014754.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        memory.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        {
            uint _prevV0 = c.V0; 
            c.S3 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -22456, c.S3, _prevV0);
        }
        memory.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A0 is the first argument for func_80029658. It is set to 131 before every call, and
        // again after the loop, so the routine returns with A0 at 131.
        c.A0 = 131;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            {
                uint _addr = c.S2 + 88;
                // The record's words at 88 and 92 go into A1 and A2 on each pass. func_80109880
                // sets both to zero.
                c.A1 = memory.ReadU32(_addr);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 88, c.A1);
            }
            {
                uint _addr = c.S2 + 92;
                c.A2 = memory.ReadU32(_addr);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 92, c.A2);
            }
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148571504;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);
            // The slot index comes back in V0. A result of -1 (0xFFFFFFFF) skips the slot setup
            // for this pass.
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                {
                    uint _paraResult52 = c.V1 << 1;
                    c.V0 = _paraResult52;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                }
            }
            else
            {
                {
                    // The slot offset, index times 180, is built with shifts and adds: V0 becomes
                    // 2i then 3i, and S0 becomes 48i, 45i, then 180i before the table base is
                    // added. For i = 2 the steps give 4, 6, 96, 90 and 360.
                    uint _paraResult52 = c.V1 << 1;
                    c.V0 = _paraResult52;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                }
                {
                    uint _prevV0 = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _prevV0, c.V1);
                }
                {
                    uint _paraResult54 = c.V0 << 4;
                    c.S0 = _paraResult54;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, c.V0);
                }
                {
                    {
                        uint _prevS0 = c.S0; 
                        c.S0 = c.S0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _prevS0, c.V0);
                    }
                }
                {
                    uint _prevS0 = c.S0;
                    c.S0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, _prevS0);
                }
                {
                    uint _prevS0 = c.S0;
                    c.S0 = c.S0 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, _prevS0, c.S3);
                }
                memory.WriteU8(c.S0 + 3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                memory.WriteU8(c.S0 + 2, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                c.RA = 2148571552;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                {
                    {
                        uint _prevV0 = c.V0; 
                        // Only the low byte of func_80014754's result is kept, then 256 is
                        // subtracted, so word 96 of the slot ranges from -256 to -1. A result byte
                        // of 16 gives -240.
                        c.V0 = c.V0 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, _prevV0);
                    }
                }
                {
                    {
                        uint _prevV0 = c.V0; 
                        c.V0 = c.V0 - 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, _prevV0);
                    }
                }
                memory.WriteU32(c.S0 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                c.RA = 2148571568;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                {
                    {
                        uint _prevV0 = c.V0; 
                        // The second result's low byte times 4 is stored at word 100. That is a
                        // multiple of 4 from 0 to 1020; a byte of 200 gives 800.
                        c.V0 = c.V0 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, _prevV0);
                    }
                }
                {
                    {
                        uint _prevV0 = c.V0; 
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _prevV0);
                    }
                }
                memory.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Offset 5 of the slot is set to 1, not the 255 that func_80109880 looks for
                // there. So a slot set up here does not match that scan until offset 5 changes.
                memory.WriteU8(c.S0 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                memory.WriteU16(c.S0 + 86, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
            }
            {
                {
                    uint _prevS1 = c.S1; 
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _prevS1);
                }
                uint _CPU_CONDITION_515 = c.S1;
                // Sixteen passes run no matter how many calls return -1. S1 is incremented before
                // the signed compare, so passes 0 to 15 execute.
                c.V0 = ((int)c.S1 < 16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, _CPU_CONDITION_515);
            }
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = 131;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.A0 = 131;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        {
            uint _addr = c.SP + 32;
            // Each saved register is reloaded from the frame before SP is released, so the caller
            // gets S0 to S3 and RA back unchanged.
            c.RA = memory.ReadU32(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        {
            uint _addr = c.SP + 28;
            c.S3 = memory.ReadU32(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        {
            uint _addr = c.SP + 24;
            c.S2 = memory.ReadU32(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        {
            uint _addr = c.SP + 20;
            c.S1 = memory.ReadU32(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        {
            uint _addr = c.SP + 16;
            c.S0 = memory.ReadU32(_addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        {
            uint _prevSP = c.SP; 
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _prevSP);
        }
    }
}
