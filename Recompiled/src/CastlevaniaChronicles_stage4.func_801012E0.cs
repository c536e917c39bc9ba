/*
 * Steps a timed sequence in guest memory, driven by a signed halfword mode at 0x80060000-28034 and
 * a word counter at offset -4108 from S0. On entry it sets the byte at 0x80060000-28026 to 15 and
 * clears the counter at whatever S0 holds. In mode 12 or mode 11 it passes the scaled counter to
 * func_80014240, calls func_8001CC04 and advances the counter. When the counter reaches 64 or 32,
 * it bumps a byte index, hands that index to func_80018720, sets the state byte to 18 and clears
 * the counter. It then runs three calls on S1, increments a word at 0x80060000-27912, restores RA,
 * S1 and S0 and releases a 32-byte stack frame.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0109 // Member has the same name that is present in its base class or interface.

namespace Recompiled;


public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Works on the guest registers in c and guest memory m. The cast below throws if m is not a
    /// PSMemory. S0, S1 and SP are used as found on entry, and SP+16, SP+20 and SP+24 must hold the
    /// saved S0, S1 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SuppressMessage("Info Code Smell", "S1481:Unused local variables should be removed", Justification = "Generated code")]
    [SuppressMessage("Usage", "CS0219:Variable is assigned but its value is never used", Justification = "Generated code")]
    [SuppressMessage("Minor Code Smell", "S1854:Unused assignments should be removed", Justification = "Generated code")]
    public static void func_801012E0_stage4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Holds a register's value before an arithmetic step, so the PGXP tracker can relate the
        // old value to the new one.
        uint previous;
        c.V1 = 0x80060000;
        // Each Pgxp.CpuTracking line mirrors the step above into PGXP shadow state, naming
        // registers by MIPS number: 2 V0, 3 V1, 4 A0, 5 A1, 16 S0, 17 S1, 29 SP, 31 RA.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.V1 - 28026, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
        // The counter is cleared through S0 as passed in, but the branches below set S0 to
        // 0x80110000 before using the same offset. The two addresses match only when S0 already
        // held that value.
        mem.WriteU32(c.S0 - 4108, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The mode is read as a signed halfword and sign-extended, then compared with 12 here and
        // with 11 further down.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
        c.V0 = 12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            // Both arms leave V0 at 0x80060000, so the mode can be re-read at the shared check
            // below.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = mem.ReadU32(c.S0 - 4108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            previous = c.A0;
            // The argument is the counter before its increment, times 4: a counter of 5 passes 20,
            // and the last step before the limit passes 63 × 4 = 252.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, previous);
            // RA gets the guest return address a jal would leave, so a callee that reads or saves
            // RA sees that value. Control still comes back through the C# call.
            c.RA = 0x80101318;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            previous = c.A0;
            // Both branches pass this same address, 0x80060000 - 22520, to func_8001CC04. Only A1
            // differs: 16384 here and 4096 in mode 11.
            c.A0 = (uint)(c.A0 + -22520);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, previous);
            c.A1 = 16384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101328;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // The counter is re-read from memory after the calls rather than kept in a register,
            // so any change the callees made to it is picked up.
            c.V0 = mem.ReadU32(c.S0 - 4108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
            previous = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previous);
            mem.WriteU32(c.S0 - 4108, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
            previous = c.V0;
            // The test is signed, so the branch fires once the stored counter reaches 64: 63
            // becomes 64 and fails the < 64 test.
            c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, previous);
            if (c.V0 != 0) {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // V0 takes the byte to advance, and A0 takes the byte at 0x80060000-27964, which
                // becomes func_80018720's first argument.
                c.V0 = mem.ReadU8(c.V1 - 27952);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = mem.ReadU8(c.A0 - 27964);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                previous = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previous);
                // The increment is stored as a byte, so 255 wraps to 0. Masking A1 with 0xFF
                // passes that wrapped 0, not 256.
                mem.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                previous = c.V0;
                c.A1 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0xFF, c.A1, previous);
                c.RA = 0x80101364;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Afterwards the state byte holds 18 instead of the 15 written on entry, and the
                // counter restarts at 0.
                mem.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                mem.WriteU32(c.S0 - 4108, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
        c.V0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.S0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        } else {
            c.S0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = mem.ReadU32(c.S0 - 4108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            previous = c.A0;
            // Mode 11 scales by 8 and stops at 32, so its arguments run 0, 8, … 248. This covers
            // the same 0–256 span as mode 12 in half the steps.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, previous);
            c.RA = 0x80101398;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            previous = c.A0;
            c.A0 = (uint)(c.A0 + -22520);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, previous);
            c.A1 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x801013A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = mem.ReadU32(c.S0 - 4108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
            previous = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previous);
            mem.WriteU32(c.S0 - 4108, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
            previous = c.V0;
            // The same signed limit test as in mode 12, with 32 in place of 64.
            c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, previous);
            if (c.V0 != 0)
            {
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.V1 - 27952);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = mem.ReadU8(c.A0 - 27964);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                previous = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previous);
                mem.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                previous = c.V0;
                c.A1 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0xFF, c.A1, previous);
                c.RA = 0x801013E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                mem.WriteU32(c.S0 - 4108, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
            }
        }
        // Whichever branch ran, these three calls follow with S1 as first argument. func_8001E0F0
        // gets A1 = 0xFFFFFFFF (-1 as a signed word), and func_8001771C gets 16.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801013FC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80101404;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101410;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x80060000-27912 is incremented on every pass. Its load comes before the
        // register restores and its store after them, which leaves the result unchanged because V0
        // and V1 are not restored.
        c.V0 = mem.ReadU32(c.V1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        // Restores the caller's RA, S1 and S0 from the frame. SP is raised by 32 only after all
        // frame reads.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        previous = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previous);
        mem.WriteU32(c.V1 - 27912, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        previous = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, previous);
    }
    
#pragma warning restore CS0109
}
