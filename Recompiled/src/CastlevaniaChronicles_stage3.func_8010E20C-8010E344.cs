/*
 * Each method updates fields of one game object whose address arrives in A0 and leaves any result
 * in V0. Every register step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so the tracker
 * stays in step with the values. Two of the methods (func_8010E20C and func_8010E25C) turn 32-bit
 * indices stored on the object into addresses in a table of 180-byte records based at 0x8005A848.
 * Two others (func_8010E2A4 and func_8010E2F4) reset the object's small status bytes and state
 * words. func_8010E2A4 and func_8010E344 build a 24-byte stack frame so that S0 and RA survive
 * their calls.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E20C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint before, lhs, rhs;

        c.V1 = mem.ReadU32(c.A0 + 0x80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x80u, c.V1);

        // The shift/add/shift/subtract/shift chain multiplies the index by 180 without a multiply:
        // x*2+x = 3x, 3x*16-3x = 45x, 45x*4 = 180x. Index 2 gives 360.
        before = c.V1;
        c.V0 = before << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, before);

        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);

        before = c.V0;
        c.V1 = before << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, before);

        lhs = c.V1; rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);

        before = c.V1;
        c.V1 = before << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, before);

        // The high half plus the -0x57B8 adjustment gives the table base 0x8005A848. Index 2
        // therefore lands at 0x8005A9B0.
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        before = c.V0;
        c.V0 = before - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x57B8), c.V0, before);

        lhs = c.V1; rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, lhs, rhs);

        c.V0 = mem.ReadU8(c.A0 + 0xBu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // The test is taken before V0 is reset to 0, because that reset discards the loaded byte.
        bool flagSet = c.V0 != 0u;

        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

        // When the flag byte is zero the method leaves the record unchanged and returns 1.
        if (!flagSet)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }

        c.V1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        // Clearing byte 0xB means a second call on the same record takes the return-1 path, until
        // something else sets the byte again.
        mem.WriteU8(c.A0 + 0xBu, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0xBu, 0u);

        mem.WriteU8(c.A0 + 0x7u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x7u, c.V1);
    }

    /// <summary>
    /// Writes 0xFF into byte 2 of the records named by the four consecutive words at A0+0x74,
    /// +0x78, +0x7C and +0x80. Each word goes through the same 180-byte indexing as func_8010E20C.
    /// On exit A0 has moved 16 bytes past its entry value and A1 holds 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E25C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint before, lhs, rhs;

        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        before = c.V0;
        c.A3 = before - 0x57B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)(-0x57B8), c.A3, before);

        c.A2 = 0xFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

        // Interrupts.Poll runs once per pass, so pending interrupts are serviced inside this loop.
        while (true)
        {
            Interrupts.Poll(c, m);

            c.V0 = mem.ReadU32(c.A0 + 0x74u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x74u, c.V0);

            // A1 is incremented before the test, so the passes see A1 = 1, 2, 3, 4 and the fourth
            // pass breaks. The record is written on every pass, including the last.
            before = c.A1;
            c.A1 = before + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, before);

            before = c.V0;
            c.V1 = before << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, before);

            lhs = c.V1; rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);

            before = c.V1;
            c.V0 = before << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, before);

            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);

            before = c.V0;
            c.V0 = before << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, before);

            lhs = c.V0; rhs = c.A3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);

            mem.WriteU8(c.V0 + 0x2u, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x2u, c.A2);

            before = c.A1;
            // The comparison is signed, but A1 only ever takes the values 1 to 4.
            c.V0 = (int)before < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)4, c.V0, before);

            if (c.V0 == 0u)
            {
                break;
            }

            before = c.A0;
            c.A0 = before + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, before);
        }

        // This final step mirrors the in-loop advance that the break skips, so A0 still moves 4
        // bytes per pass, 16 bytes in total.
        before = c.A0;
        c.A0 = before + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, before);
    }

    /// <summary>
    /// Resets the object at A0: byte 2 becomes 12, byte 4 becomes 1, bytes 3, 5 and 6 become 0, and
    /// the halfwords at 0x52 and 0x54 become 0. It then calls func_8010BDA0 with A0 still pointing
    /// at the object, and afterwards sets the halfword at 0x16 to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E2A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint before;

        before = c.SP;
        c.SP = before - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);

        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        // The object pointer is kept in S0 because the halfword store after func_8010BDA0 still
        // needs it. That store reaches the right object only as long as the callee restores S0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        c.V0 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

        mem.WriteU8(c.S0 + 0x2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2u, c.V0);

        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU8(c.S0 + 0x5u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, 0u);

        mem.WriteU16(c.S0 + 0x54u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x54u, 0u);

        mem.WriteU16(c.S0 + 0x52u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x52u, 0u);

        mem.WriteU8(c.S0 + 0x6u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6u, 0u);

        mem.WriteU8(c.S0 + 0x4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4u, c.V0);

        mem.WriteU8(c.S0 + 0x3u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3u, 0u);

        // RA is set to the address just after the call site before control passes to
        // func_8010BDA0.
        c.RA = 0x8010E2DCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        func_8010BDA0(c, m);

        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU16(c.S0 + 0x16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x16u, c.V0);

        // Restoring RA and S0 from the frame before releasing the 24 bytes undoes the saves at the
        // start of the method.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);

        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        before = c.SP;
        c.SP = before + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, before);
    }

    /// <summary>
    /// Resets the object at A0 without making any calls. Byte 1 becomes 0x6D, bytes 2 and 4 become
    /// 1, and bytes 3, 5, 6 and 0x10 become 0. The halfword at 0x56 is cleared, the words at 0x68
    /// and 0x6C are copied to 0x58 and 0x5C, and the word at 0x74 is derived from a global byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E2F4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint before;

        c.V0 = 0x6Du;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Both words are loaded into A1 and A2 here and only stored near the end, so the copy
        // always uses their values on entry.
        c.A1 = mem.ReadU32(c.A0 + 0x68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x68u, c.A1);

        c.A2 = mem.ReadU32(c.A0 + 0x6Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 0x6Cu, c.A2);

        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        mem.WriteU8(c.A0 + 0x1u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x1u, c.V0);

        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        mem.WriteU8(c.A0 + 0x5u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5u, 0u);

        mem.WriteU8(c.A0 + 0x2u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2u, c.V1);

        // The global byte is read from 0x80060000-0x6D14.
        c.V0 = mem.ReadU8(c.V0 - 0x6D14u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        mem.WriteU8(c.A0 + 0x6u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x6u, 0u);

        mem.WriteU16(c.A0 + 0x56u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x56u, 0u);

        mem.WriteU8(c.A0 + 0x4u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x4u, c.V1);

        mem.WriteU8(c.A0 + 0x3u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x3u, 0u);

        mem.WriteU8(c.A0 + 0x10u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x10u, 0u);

        // The stored value is byte*8+8, so it ranges from 8 to 2048. A byte of 2 gives 24.
        before = c.V0;
        c.V0 = before << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, before);

        before = c.V0;
        c.V0 = before + 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, before);

        mem.WriteU32(c.A0 + 0x58u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 0x58u, c.A1);

        mem.WriteU32(c.A0 + 0x5Cu, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x5Cu, c.A2);

        mem.WriteU32(c.A0 + 0x74u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x74u, c.V0);
    }

    /// <summary>
    /// Sets byte 5 of the object to 10 and then calls func_80014754. Bit 0 of that call's result
    /// chooses between two pairs of values for the words at 0x84 and 0x88. The words at 0x60 and
    /// 0x64 are cleared, and half of the word at 0x84 is stored at 0x74.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E344(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint before;

        before = c.SP;
        c.SP = before - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);

        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        c.V0 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

        mem.WriteU8(c.S0 + 0x5u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.V0);

        c.RA = 0x8010E360u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        CastlevaniaChronicles_main.func_80014754(c, m);

        before = c.V0;
        c.V0 = before & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, before);

        // Bit 0 clear gives 0x84 = 13 and 0x88 = -1 (0xFFFFFFFF). Bit 0 set gives 0x84 = 0 and
        // 0x88 = 1.
        if (c.V0 == 0u)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            mem.WriteU32(c.S0 + 0x84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x84u, c.V0);

            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            mem.WriteU32(c.S0 + 0x84u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x84u, 0u);
        }

        mem.WriteU32(c.S0 + 0x88u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x88u, c.V0);

        // The word at 0x84 is read back from memory rather than taken from a register, because
        // both branches have just stored it.
        c.V0 = mem.ReadU32(c.S0 + 0x84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x84u, c.V0);

        mem.WriteU32(c.S0 + 0x64u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64u, 0u);

        mem.WriteU32(c.S0 + 0x60u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x60u, 0u);

        // The arithmetic shift halves the value, rounding down, so 0x74 ends up as 6 (from 13) or
        // 0.
        before = c.V0;
        c.V0 = (uint)((int)before >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, before);

        mem.WriteU32(c.S0 + 0x74u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x74u, c.V0);

        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);

        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        before = c.SP;
        c.SP = before + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, before);
    }
}
