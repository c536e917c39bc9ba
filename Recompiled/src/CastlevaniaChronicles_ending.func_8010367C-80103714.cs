/*
 * Steps through up to ten characters of a string, turning each one into a pair of bytes in a
 * shared record and passing that record to func_801034A0. func_8010367C runs the whole job as one
 * loop. Its prologue saves S0–S5 and RA in a 48-byte stack frame, points S1 at the record at
 * 0x80110000 + 11184 and seeds the record's bytes. func_801036E0 and func_80103714_ending split
 * the same loop body at its branch points, so they need that frame and those S registers exactly
 * as the prologue leaves them. func_80103714_ending restores the registers and releases the frame
 * itself when the count reaches ten.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010367C(CpuContext c, IMemory m)
    {
        // The cast assumes the caller passes a PSMemory; any other IMemory throws
        // InvalidCastException here.
        var mm = (PSMemory)m;
        uint _t;
        // sp keeps the old stack pointer so the PGXP shadow can record the Addi. When
        // Pgxp.CpuTracking is on, the PgxpCpu calls mirror each step and take MIPS register
        // numbers: 29 is SP, 21 is S5 and 31 is RA.
        uint sp = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, sp); }
        // S0 through S5 go to fixed slots from SP+16 to SP+36, with RA at SP+40; both epilogues
        // read back these same offsets, so the layouts must stay in step.
        mm.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36, c.S5); }
        // S5 keeps the caller's first argument so it can be passed again as A0 to func_801034A0 on
        // every pass.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
        mm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // S0 is the character index, starting at 0; it serves both as the offset into the string
        // and as the loop count.
        c.S0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.V0 = 2147942400;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mm.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
        _t = c.V0;
        // S4 = 0x80070000 - 7088 is the base of a table of 16-byte entries chosen by a slot byte;
        // the characters start 26 bytes into the chosen entry.
        c.S4 = c.V0 - 7088;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, -7088, c.S4, _t); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        // S2 and S3 both hold 0x80110000. S2 + 11184 addresses the record, which is kept in S1,
        // and S3 + 15120 is where the record's address is stored before each call.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
        _t = c.S2;
        c.V0 = c.S2 + 11184;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, 11184, c.V0, _t); }
        mm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        mm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        c.S3 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
        c.V0 = 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Seeds the record. Byte 0 starts at 64 and rises by 16 per character, bytes 1, 4 and 5
        // keep 60, 15 and 24 for every pass, and bytes 2 and 3 are rewritten for each character.
        mm.WriteU8(c.S2 + 11184, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11184, c.V0); }
        c.V0 = 60;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mm.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
        mm.WriteU8(c.S1 + 1, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 1, c.V0); }
        c.V0 = 15;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mm.WriteU8(c.S1 + 4, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 4, c.V0); }
        c.V0 = 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mm.WriteU8(c.S1 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 5, c.V0); }
        do
        {
            // Polling at the loop head lets pending interrupts be serviced between characters.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The slot byte is read again on every pass, so a change to it switches table entries
            // from the next character on.
            c.V0 = mm.ReadU8(c.V0 - 28028);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint slot = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, slot); }
            uint offset = c.S0;
            uint scaled = c.V0;
            c.V0 = offset + scaled;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, offset, scaled); }
            uint entry = c.V0;
            uint table = c.S4;
            // Worked example: slot 2 with S0 = 3 reads the byte at S4 + 32 + 3 + 26.
            c.V0 = entry + table;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, entry, table); }
            c.V0 = mm.ReadU8(c.V0 + 26);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A zero byte ends the string before ten characters, skipping both the call and the
            // increment for it.
            if (c.V0 == 0)
            {
                uint zeroChar = c.V0;
                c.V1 = c.V0 - 65;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -65, c.V1, zeroChar); }
                break;
            }
            else
            {
                uint ch = c.V0;
                c.V1 = c.V0 - 65;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -65, c.V1, ch); }
                uint rel = c.V1;
                // Subtracting 65 and keeping only the low byte folds values below 65 into
                // 191..255, so one unsigned compare against 26 accepts exactly 65 through 90. For
                // example, 32 gives -33, which masks to 223 and takes the outside path.
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, rel); }
                uint masked = c.V0;
                c.V0 = (c.V0 < 26 ? 1U : 0U);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 26, c.V0, masked); }
                if (c.V0 == 0)
                {
                    uint outside = c.V1;
                    c.V1 = c.V1 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, outside); }
                    // Any byte outside 65..90 gets the fixed pair 160 at offset 2 and 176 at
                    // offset 3.
                    c.V0 = 160;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mm.WriteU8(c.S1 + 2, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 2, c.V0); }
                    c.V0 = 176;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mm.WriteU8(c.S1 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3, c.V0); }
                }
                else
                {
                    uint inside = c.V1;
                    c.V1 = c.V1 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, inside); }
                    uint code = c.V1;
                    // The 0..25 index is laid out in rows of 16: offset 3 gets (index >> 4) * 32 +
                    // 80, and offset 2 gets (index & 15) * 16. For example, 82 gives index 17, row
                    // 1 and column 1, so offset 3 = 112 and offset 2 = 16; 67 gives 80 and 32.
                    c.V0 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, code); }
                    uint row = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, row); }
                    uint rowOffset = c.V0;
                    c.V0 = c.V0 + 80;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 80, c.V0, rowOffset); }
                    uint column = c.V1;
                    c.V1 = c.V1 & 15;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, column); }
                    uint columnBits = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, columnBits); }
                    mm.WriteU8(c.S1 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3, c.V0); }
                    mm.WriteU8(c.S1 + 2, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 2, c.V1); }
                }
            }
            // A0 is the saved first argument and A1 is 25 for every character, and the record's
            // address is written to S3 + 15120 before the call.
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
            c.A1 = 25;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            mm.WriteU32(c.S3 + 15120, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S3 + 15120, c.S1); }
            // RA is set to the guest return address 0x80103758 so callee code that reads RA sees
            // the guest call site's return address.
            c.RA = 2148546392;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The loop relies on S0–S5 keeping their values across this call, as the MIPS calling
            // convention requires of callees.
            func_801034A0(c, m);
            // Byte 0 is reloaded from memory after the call, and the sum is stored as a byte, so
            // it wraps modulo 256. Starting from 64, it reads 80, 96 and so on, up to 224 after
            // ten characters.
            c.V0 = mm.ReadU8(c.S2 + 11184);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint count = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, count); }
            uint shade = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, shade); }
            mm.WriteU8(c.S2 + 11184, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11184, c.V0); }
            uint counter = c.S0;
            // The signed compare of the incremented index ends the loop once S0 reaches 10.
            c.V0 = ((int)c.S0 < 10 ? 1U : 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 10, c.V0, counter); }
        } while (c.V0 != 0);
        // Restores each register from the offset the prologue used, then releases the 48-byte
        // frame.
        c.RA = mm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
        c.S5 = mm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
        c.S4 = mm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = mm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = mm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = mm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint frame = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, frame); }
    }

    /// <summary>
    /// Runs the loop head on its own. It expects SP to point at func_8010367C's frame with S0, S1,
    /// S4 and S5 as that prologue set them, and reads the next character the same way. It then
    /// hands off: a zero byte goes to func_80103774, a byte outside 65..90 to func_80103738, and a
    /// letter to guest address 0x80103714 with V1 already holding the character minus 65.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801036E0(CpuContext c, IMemory m)
    {
        var mm = (PSMemory)m;
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mm.ReadU8(c.V0 - 28028);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint slot = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, slot); }
        uint offset = c.S0;
        uint scaled = c.V0;
        c.V0 = offset + scaled;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, offset, scaled); }
        uint entry = c.V0;
        uint table = c.S4;
        c.V0 = entry + table;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, entry, table); }
        c.V0 = mm.ReadU8(c.V0 + 26);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0)
        {
            uint zeroChar = c.V0;
            c.V1 = c.V0 - 65;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -65, c.V1, zeroChar); }
            func_80103774(c, m);
        }
        else
        {
            uint ch = c.V0;
            c.V1 = c.V0 - 65;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -65, c.V1, ch); }
            uint rel = c.V1;
            c.V0 = c.V1 & 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 255, c.V0, rel); }
            uint masked = c.V0;
            c.V0 = (c.V0 < 26 ? 1U : 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 26, c.V0, masked); }
            if (c.V0 == 0)
            {
                func_80103738(c, m);
            }
            else
            {
                // The target is given as a guest address and reached through Dispatcher.Call
                // rather than by a direct C# call.
                Dispatcher.Call(c, m, 2148546324);
            }
        }
    }

    /// <summary>
    /// Finishes a letter pass. It expects V1 to hold the character minus 65, with its low byte in
    /// 0..25, plus the same frame and S registers. It writes the two coordinate bytes, calls
    /// func_801034A0, and advances byte 0 and S0 just as the loop body does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103714_ending(CpuContext c, IMemory m)
    {
        var mm = (PSMemory)m;
        uint rel = c.V1;
        c.V1 = c.V1 & 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 255, c.V1, rel); }
        uint code = c.V1;
        c.V0 = c.V1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, code); }
        uint row = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, row); }
        uint rowOffset = c.V0;
        c.V0 = c.V0 + 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 80, c.V0, rowOffset); }
        uint column = c.V1;
        c.V1 = c.V1 & 15;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, column); }
        uint columnBits = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, columnBits); }
        mm.WriteU8(c.S1 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3, c.V0); }
        mm.WriteU8(c.S1 + 2, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 2, c.V1); }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        c.A1 = 25;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        mm.WriteU32(c.S3 + 15120, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S3 + 15120, c.S1); }
        c.RA = 2148546392;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_801034A0(c, m);
        c.V0 = mm.ReadU8(c.S2 + 11184);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint count = c.S0;
        c.S0 = c.S0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, count); }
        uint shade = c.V0;
        c.V0 = c.V0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, shade); }
        mm.WriteU8(c.S2 + 11184, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11184, c.V0); }
        uint counter = c.S0;
        c.V0 = ((int)c.S0 < 10 ? 1U : 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 10, c.V0, counter); }
        // While the count is under ten, the next pass starts through func_801036E0 as a nested C#
        // call, so each character adds a host stack level; at ten, this method runs the epilogue
        // itself.
        if (c.V0 != 0)
        {
            func_801036E0(c, m);
        }
        else
        {
            // Mirrors func_8010367C's epilogue: it reads the prologue's slots and pops its 48
            // bytes, which happens only on the pass that reaches ten.
            c.RA = mm.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
            c.S5 = mm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = mm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = mm.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = mm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint frame = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, frame); }
        }
    }
}
