/*
 * Draws one sprite by running a MIPS routine against a CpuContext register set and PSMemory. Each
 * PgxpCpu call repeats the operation before it for precision tracking, using MIPS register
 * numbers, and only runs when Pgxp.CpuTracking is on. func_8010C130 copies a 36-byte table into
 * its stack frame and calls func_80028638 to fill two position slots. It then builds a sprite
 * record whose texture coordinates and height come from one 3-byte table entry, and passes that
 * record to GsSortFastSprite. func_8010C2B0_stage8 uses the same frame layout and only unwinds it.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CA1720
public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes A0, which is handed on unchanged as GsSortFastSprite's second argument, and A1, an
    /// object whose byte at +9 picks a table entry and whose words at +0x58 and +0x5C go to
    /// func_80028638. The 0x78-byte frame holds the sprite record at 0x10–0x2B, the table copy at
    /// 0x38–0x5B, two result slots at 0x60 and 0x64, and saved S0, S1 and RA at 0x68, 0x6C and
    /// 0x70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C130(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // SP is lowered before any save, so every store below lands inside the new frame.
        uint stack_addr = c.SP; c.SP -= 0x78u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, stack_addr);
        mem.WriteU32(c.SP + 0x6Cu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x6Cu, c.S1);
        // Both arguments are moved into S0 and S1 because those registers survive the call to
        // func_80028638. Their old values are saved first so they can be restored on exit.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 0x68u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x68u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // A0 is the destination of the table copy, at frame offset 0x38.
        stack_addr = c.SP; c.A0 = c.SP + 0x38u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x38, c.A0, stack_addr);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The table's source address is 0x80100B80.
        stack_addr = c.V0; c.V1 = c.V0 + 0xB80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0xB80, c.V1, stack_addr);
        // The low two bits of the source decide the copy loop. A nonzero value uses the left/right
        // partial-word reads and writes, and zero uses plain 32-bit loads and stores.
        stack_addr = c.V1; c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x3, c.V0, stack_addr);
        if (c.V0 != 0u)
        {
            // RA is saved in both branches before func_80028638 overwrites it.
            mem.WriteU32(c.SP + 0x70u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x70u, c.RA);
            // V0 marks the end of the source, 32 bytes past its start. Each pass copies 16 bytes.
            stack_addr = c.V1; c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x20, c.V0, stack_addr);
            while (true)
            {
                // Interrupts are polled once per pass.
                Interrupts.Poll(c, m);
                // Each ReadWordLeft at offset+3 paired with a ReadWordRight at offset+0 fills all
                // four bytes of one register from a possibly unaligned address. The writes below
                // use the same pairing.
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 0x00000003u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0x00000000u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 0x00000007u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 0x00000004u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 0x0000000Bu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0x00000008u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 0x0000000Fu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = mem.ReadWordRight(c.T3, c.V1 + 0x0000000Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                mem.WriteWordLeft(c.A0 + 0x00000003u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000003u, c.T0);
                mem.WriteWordRight(c.A0 + 0x00000000u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000000u, c.T0);
                mem.WriteWordLeft(c.A0 + 0x00000007u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000007u, c.T1);
                mem.WriteWordRight(c.A0 + 0x00000004u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000004u, c.T1);
                mem.WriteWordLeft(c.A0 + 0x0000000Bu, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Bu, c.T2);
                mem.WriteWordRight(c.A0 + 0x00000008u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000008u, c.T2);
                mem.WriteWordLeft(c.A0 + 0x0000000Fu, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Fu, c.T3);
                mem.WriteWordRight(c.A0 + 0x0000000Cu, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x0000000Cu, c.T3);
                stack_addr = c.V1; c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, stack_addr);
                // On the first pass V1 reaches start+16, which is not the end, so A0 advances. On
                // the second pass V1 reaches start+32 and the loop breaks before A0 moves, so A0
                // is advanced after the loop. That leaves A0 at SP+0x58 and V1 at start+32.
                if (c.V1 == c.V0) break;
                stack_addr = c.A0; c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, stack_addr);
            }
            stack_addr = c.A0; c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, stack_addr);
            // A2 points at the first result slot for func_80028638. It is set in both branches.
            stack_addr = c.SP; c.A2 = c.SP + 0x60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x60, c.A2, stack_addr);
        }
        else
        {
            mem.WriteU32(c.SP + 0x70u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x70u, c.RA);
            stack_addr = c.V1; c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x20, c.V0, stack_addr);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1 + 0x00000000u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 0x00000000u, c.T0);
                c.T1 = mem.ReadU32(c.V1 + 0x00000004u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 0x00000004u, c.T1);
                c.T2 = mem.ReadU32(c.V1 + 0x00000008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 0x00000008u, c.T2);
                c.T3 = mem.ReadU32(c.V1 + 0x0000000Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 0x0000000Cu, c.T3);
                mem.WriteU32(c.A0 + 0x00000000u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 0x00000000u, c.T0);
                mem.WriteU32(c.A0 + 0x00000004u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 0x00000004u, c.T1);
                mem.WriteU32(c.A0 + 0x00000008u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 0x00000008u, c.T2);
                mem.WriteU32(c.A0 + 0x0000000Cu, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 0x0000000Cu, c.T3);
                stack_addr = c.V1; c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x10, c.V1, stack_addr);
                if (c.V1 == c.V0) break;
                stack_addr = c.A0; c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, stack_addr);
            }
            stack_addr = c.A0; c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, stack_addr);
            stack_addr = c.SP; c.A2 = c.SP + 0x60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x60, c.A2, stack_addr);
        }
        // The last 4 bytes are copied from start+32 to SP+0x58, for 36 bytes in total, or twelve
        // 3-byte entries. This copy uses partial-word operations whichever branch ran, and those
        // operations also work on aligned addresses.
        c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 0x00000003u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        mem.WriteWordLeft(c.A0 + 0x00000003u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000003u, c.T0);
        mem.WriteWordRight(c.A0 + 0x00000000u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000000u, c.T0);
        // func_80028638 gets the object's words at +0x58 and +0x5C in A0 and A1. It also gets
        // pointers to the 0x60 and 0x64 slots in A2 and A3, which are read back below as
        // halfwords.
        c.A0 = mem.ReadU32(c.S0 + 0x00000058u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x00000058u, c.A0);
        c.A1 = mem.ReadU32(c.S0 + 0x0000005Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x0000005Cu, c.A1);
        stack_addr = c.SP; c.A3 = c.SP + 0x64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x64, c.A3, stack_addr);
        c.RA = 0x8010C20Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Fills the fixed fields of the record at SP+0x10 in GsSPRITE order. These are attribute
        // 0x40 at +0, tpage 0x1A at +0xC, cx 0x3E0 at +0x10, cy 6 at +0x12, and zero at +0x18 and
        // +0x1A.
        c.V0 = 0x00000040u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x10u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        c.V0 = 0x0000001Au;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x1Cu, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Cu, c.V0);
        c.V0 = 0x000003E0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x20u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20u, c.V0);
        // V0 is loaded with 6 here but stored only after the two zero halfwords, which come from
        // register 0 rather than V0.
        c.V0 = 0x00000006u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x2Au, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2Au, 0u);
        mem.WriteU16(c.SP + 0x28u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28u, 0u);
        mem.WriteU16(c.SP + 0x22u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22u, c.V0);
        // The entry offset is index×3, computed as (i<<1)+i. For example, index 4 gives 12, so u
        // is the byte at SP+0x44, v the byte at SP+0x45, and height the byte at SP+0x46. The index
        // is read again from S0+9 for each field.
        c.V1 = mem.ReadU8(c.S0 + 0x00000009u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        stack_addr = c.SP; c.A2 = c.SP + 0x38u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x38, c.A2, stack_addr);
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        stack_addr = c.V0; c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, stack_addr, c.V1);
        stack_addr = c.V0; c.V0 = c.A2 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, c.A2, stack_addr);
        c.V0 = mem.ReadU8(c.V0 + 0x00000000u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The entry's first byte becomes u at record offset +0xE.
        mem.WriteU8(c.SP + 0x1Eu, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.V0);
        c.V1 = mem.ReadU8(c.S0 + 0x00000009u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        stack_addr = c.SP; c.A0 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, stack_addr);
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        stack_addr = c.V0; c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, stack_addr, c.V1);
        stack_addr = c.V0; c.V0 = c.A2 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, c.A2, stack_addr);
        c.A1 = mem.ReadU8(c.V0 + 0x00000001u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // x is the 0x60 slot plus 4 and y is the 0x64 slot minus 16. For example, 100 and 80 give
        // 104 and 64. Both are stored as 16-bit values, so a y of 10 becomes 0xFFFA.
        c.V0 = mem.ReadU16(c.SP + 0x60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x60u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 0x64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x64u, c.V1);
        stack_addr = c.V0; c.V0 = c.V0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, stack_addr);
        stack_addr = c.V1; c.V1 = c.V1 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, stack_addr);
        mem.WriteU16(c.SP + 0x14u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14u, c.V0);
        // The width is fixed at 16 for every entry.
        c.V0 = 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x16u, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16u, c.V1);
        mem.WriteU16(c.SP + 0x18u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18u, c.V0);
        // The entry's second byte becomes v at +0xF.
        mem.WriteU8(c.SP + 0x1Fu, (byte)(c.A1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.A1);
        c.V1 = mem.ReadU8(c.S0 + 0x00000009u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The call's arguments are A0 pointing at the record at SP+0x10, A1 set to the caller's
        // first argument, and A2 set to 12.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        stack_addr = c.V0; c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, stack_addr, c.V1);
        stack_addr = c.A2; c.A2 = c.A2 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, stack_addr, c.V0);
        c.V0 = mem.ReadU8(c.A2 + 0x00000002u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A2 = 0x0000000Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // The entry's third byte becomes the height at +0xA. It can be stored after A2 is
        // reassigned because the value is already in V0.
        mem.WriteU16(c.SP + 0x1Au, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Au, c.V0);
        c.RA = 0x8010C2B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The saved registers are reloaded from the same offsets they were stored at, and SP is
        // raised last so those reads still address the frame.
        c.RA = mem.ReadU32(c.SP + 0x70u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x70u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x6Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x6Cu, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x68u, c.S0);
        stack_addr = c.SP; c.SP = c.SP + 0x78u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x78, c.SP, stack_addr);
        return;
    }
    /// <summary>
    /// Expects SP to already point at a 0x78-byte frame laid out as func_8010C130's, with RA, S1
    /// and S0 at 0x70, 0x6C and 0x68. It stores V0 as the height halfword at 0x1A, then restores
    /// those registers and releases the frame without calling GsSortFastSprite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C2B0_stage8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU16(c.SP + 0x1Au, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Au, c.V0);
        c.RA = mem.ReadU32(c.SP + 0x70u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x70u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x6Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x6Cu, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x68u, c.S0);
        uint stack_addr = c.SP; c.SP = c.SP + 0x78u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x78, c.SP, stack_addr);
        return;
    }
}
