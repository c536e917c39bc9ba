/*
 * Steps a state machine whose state byte sits at A0+5. If the word at A0+88 minus 32768 is below
 * the global word at 0x8005A808, table entries (84 slots of 180 bytes at 0x8005A848) whose byte at
 * +1 is 21, 22 or 34 go to func_80029498. State 0 waits until that word minus 16384 is below the
 * global, then processes the table, calls func_80015984, sets a 96 countdown at A0+86 and
 * advances. State 1 counts down, then calls func_80014B3C and advances. State 2 waits for the byte
 * at 0x80059286 to equal 15, then returns to state 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes the record pointer in A0. S0 to S4 and RA are saved on entry and restored before
    /// return, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101F50(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory, and every direct load and
        // store below goes through ram.
        PSMemory ram = (PSMemory)m;
        uint tmp;
        tmp = c.SP;
        // Opens a 40-byte frame. The saved registers sit at offsets 16 to 36, and the epilogue
        // reads the same offsets back, so the two must change together.
        c.SP -= 40;
        // Each guarded PgxpCpu call mirrors the preceding operation for the PGXP tracker, naming
        // registers by MIPS number (0x1D sp, 0x1F ra, 0x10 to 0x14 s0 to s4).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, unchecked((short)0xFFD8), c.SP, tmp);
        // S2 is saved before it takes the record pointer from A0, because the pointer must survive
        // the calls below and S2 is callee-saved under the MIPS convention.
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x12, c.SP + 24, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(0x12, 0x04, c.S2);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x03, c.V1);
        // 0xFFFF8000 is -32768 as a signed 32-bit value, so the addition below subtracts 32768.
        c.A0 = 4294934528;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x04, c.A0);
        ram.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x14, c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x13, c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x11, c.SP + 20, c.S1);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 16, c.S0);
        // The word at +88 and the global at 0x8005A808 (0x80060000 - 22520) are compared as signed
        // 32-bit values.
        c.V0 = ram.ReadU32(c.S2 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x02, c.S2 + 88, c.V0);
        uint address1 = c.V1 - 22520;
        c.V1 = ram.ReadU32(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x03, address1, c.V1);
        tmp = c.V0;
        c.V0 = tmp + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(0x02, 0x02, 0x04, c.V0, tmp, c.A0);
        tmp = c.V0;
        // With +88 = 100000 and the global = 90000, 100000 - 32768 = 67232 < 90000, so the table
        // scan runs. With the global at 60000 it is skipped.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(0x02, 0x02, 0x03, c.V0, tmp, c.V1);
        if (c.V0 == 0)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x00, c.S1);
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x00, c.S1);
            // S3 holds 34, the only selector above 22 that also picks an entry.
            c.S3 = 34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x13, c.S3);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
            // 0x80060000 - 22456 = 0x8005A848, the first table entry. S0 then walks the table 180
            // bytes at a time.
            c.S0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x02, unchecked((short)0xA848), c.S0, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // The selector byte at +1 is zero-extended, so the signed compares below see 0 to
                // 255.
                c.V1 = ram.ReadU8(c.S0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x03);
                tmp = c.V1;
                c.V0 = (int)c.V1 < 21 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x03, (short)21, c.V0, tmp);
                // Selectors below 21 only recompute V0 and make no call.
                if (c.V0 != 0)
                {
                    tmp = c.V1;
                    c.V0 = (int)c.V1 < 23 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x03, (short)23, c.V0, tmp);
                }
                else
                {
                    tmp = c.V1;
                    c.V0 = (int)c.V1 < 23 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x03, (short)23, c.V0, tmp);
                    // This is reached only for selectors of 21 or more, so it picks 21, 22 or 34.
                    if (c.V0 != 0 || c.V1 == c.S3)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(0x04, 0x10, c.A0);
                        c.RA = 2148540360u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        // A0 carries the entry address and RA the guest return address, matching a
                        // MIPS call.
                        CastlevaniaChronicles_main.func_80029498(c, m);
                    }
                }
                tmp = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x11, 0x11, (short)1, c.S1, tmp);
                tmp = c.S1;
                // S1 counts entries from 0, and the loop ends once it reaches 84, after all 84
                // slots have been visited.
                c.V0 = (int)c.S1 < 84 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x11, (short)84, c.V0, tmp);
                if (c.V0 == 0)
                {
                    break;
                }
                tmp = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)180, c.S0, tmp);
            }
            tmp = c.S0;
            c.S0 = c.S0 + 180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)180, c.S0, tmp);
        }
        // The state byte is read after the scan. Values of 3 or more match no branch below and
        // leave the record unchanged.
        c.V1 = ram.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x03);
        // S1 = 1 is both the state-1 test value and, in state 2, the byte stored to 0x80059294.
        c.S1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(0x11, c.S1);
        if (c.V1 == c.S1)
        {
            tmp = c.V1;
            c.V0 = (int)c.V1 < 2 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x03, (short)2, c.V0, tmp);
            // The countdown halfword at +86 is decremented and stored back, and only its low 16
            // bits are tested. Starting from 96, it reaches 0 on the 96th call. A stored 0 wraps
            // to 65535 instead of ending the count.
            c.V0 = ram.ReadU16(c.S2 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.S2 + 86, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, unchecked((short)0xFFFF), c.V0, tmp);
            ram.WriteU16(c.S2 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.S2 + 86, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(0x02, 0x02, (ushort)0xFFFF, c.V0, tmp);
            if (c.V0 == 0)
            {
                c.RA = 2148540596u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                CastlevaniaChronicles_main.func_80014B3C(c, m);
                // The state byte is re-read after the call, so any value the call stored there is
                // what gets incremented.
                c.V0 = ram.ReadU8(c.S2 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x02);
                tmp = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, (short)1, c.V0, tmp);
                ram.WriteU8(c.S2 + 5, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
            }
        }
        else
        {
            tmp = c.V1;
            c.V0 = (int)c.V1 < 2 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x03, (short)2, c.V0, tmp);
            // The byte is unsigned, so failing < 2 means state 2 or more, and passing means state
            // 0 here.
            if (c.V0 == 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                c.S0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x10, c.S0);
                if (c.V1 == c.V0)
                {
                    // 0x80060000 - 28026 = 0x80059286. State 2 does nothing until this byte equals
                    // 15.
                    c.V1 = ram.ReadU8(c.S0 - 28026);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x03);
                    c.V0 = 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2148540640u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        CastlevaniaChronicles_main.func_8001624C(c, m);
                        // 0x80180000 | 0x9000 = 0x80189000 goes to func_80016498 in A0, with A1 =
                        // 2.
                        c.A0 = 2149056512;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x04, c.A0);
                        tmp = c.A0;
                        c.A0 = c.A0 | 36864;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(0x04, 0x04, (ushort)0x9000, c.A0, tmp);
                        c.A1 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x05, c.A1);
                        c.RA = 2148540656u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        CastlevaniaChronicles_main.func_80016498(c, m);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                        // 0x80059294 gets the 1 still in S1, and 0x80059286 is set to 20. The
                        // state byte is then cleared, so the next call starts at state 0.
                        ram.WriteU8(c.V0 - 28012, (byte)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 28012, c.S1);
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                        ram.WriteU8(c.S0 - 28026, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 - 28026, c.V0);
                        ram.WriteU8(c.S2 + 5, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5, 0);
                    }
                }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(0x02, c.V0);
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                // This always holds here, since the unsigned state byte is below 2 and not 1.
                if (c.V1 == 0)
                {
                    c.V1 = ram.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x03, c.S2 + 88, c.V1);
                    uint address2 = c.V0 - 22520;
                    c.V0 = ram.ReadU32(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(0x02, address2, c.V0);
                    tmp = c.V1;
                    // This repeats the earlier test with a 16384 margin. With +88 = 100000 and the
                    // global = 90000, 83616 < 90000 and state 0 proceeds; with the global at 80000
                    // it keeps waiting.
                    c.V1 = c.V1 - 16384;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x03, 0x03, unchecked((short)0xC000), c.V1, tmp);
                    tmp = c.V1;
                    c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(0x03, 0x03, 0x02, c.V1, tmp, c.V0);
                    if (c.V1 == 0)
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x00, c.S1);
                    }
                    else
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(0x11, 0x00, c.S1);
                        // S4 = 45 and S3 = 86 are the selectors this pass skips. Unlike the first
                        // scan, every other entry goes to func_80029720.
                        c.S4 = 45;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x14, c.S4);
                        c.S3 = 86;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x13, c.S3);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                        c.S0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x02, unchecked((short)0xA848), c.S0, c.V0);
                        while (true)
                        {
                            // Interrupts are polled once per pass, as in the first scan.
                            Interrupts.Poll(c, m);
                            c.V0 = ram.ReadU8(c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x02);
                            if (c.V0 != c.S4 && c.V0 != c.S3)
                            {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x04, 0x10, c.A0);
                                c.RA = 2148540504u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.func_80029720(c, m);
                            }
                            tmp = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x11, 0x11, (short)1, c.S1, tmp);
                            tmp = c.S1;
                            c.V0 = (int)c.S1 < 84 ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x02, 0x11, (short)84, c.V0, tmp);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            tmp = c.S0;
                            c.S0 = c.S0 + 180;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)180, c.S0, tmp);
                        }
                        tmp = c.S0;
                        c.S0 = c.S0 + 180;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x10, 0x10, (short)180, c.S0, tmp);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x02, c.V0);
                        // Reads the word at 0x80059308, subtracts 256 and stores the result at
                        // 0x80059300, leaving the source word as it was.
                        uint address3 = c.V0 - 27896;
                        c.V0 = ram.ReadU32(address3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x02, address3, c.V0);
                        c.V1 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x03, c.V1);
                        tmp = c.V0;
                        c.V0 = c.V0 - 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, unchecked((short)0xFF00), c.V0, tmp);
                        ram.WriteU32(c.V1 - 27904, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x02, c.V1 - 27904, c.V0);
                        c.RA = 2148540544u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                        CastlevaniaChronicles_main.func_80015984(c, m);
                        c.V0 = ram.ReadU8(c.S2 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x02);
                        // 96 becomes the state-1 countdown. It is written before the state
                        // advances, so state 1 finds it set.
                        c.V1 = 96;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x03, c.V1);
                        ram.WriteU16(c.S2 + 86, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0x03, c.S2 + 86, c.V1);
                        // Increments the state byte as re-read after func_80015984.
                        tmp = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x02, 0x02, (short)1, c.V0, tmp);
                        ram.WriteU8(c.S2 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                    }
                }
            }
        }
        // Restores the saved registers from the offsets used in the prologue, then releases the
        // 40-byte frame.
        c.RA = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 36, c.RA);
        c.S4 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x14, c.SP + 32, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x13, c.SP + 28, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x12, c.SP + 24, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x11, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 16, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, (short)40, c.SP, tmp);
    }
}
