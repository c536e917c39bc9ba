/*
 * Updates and initializes one record in emulated memory, with the CPU register context carrying
 * the record pointer in A0 and all reads and writes going through PSMemory. func_8010DEF4 clears a
 * 16-word block in the record and fills its fields with fixed values, values copied from offsets
 * 104 and 108, and values derived from global memory. Offsets 84, 96 and 100 are zeroed there, and
 * offsets 88 and 92 are set there; func_8010DE34 then reads all of these. On each call,
 * func_8010DE34 increments the halfword at offset 84 and either hands the words at 88 and 92 to a
 * helper or adds the words at 96 and 100 into them. It then calls func_80027134 and may call
 * func_80029720 depending on that result and on a threshold test. Each emulated operation is also
 * reported to the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Works on the record pointed to by A0, which is kept in S0 for the whole method, so A0 is
    /// free to pass the record to each callee. func_80029720 is called from up to three separate
    /// places, so one pass can reach it more than once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DE34(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory.
        var p = (PSMemory)m;
        var old_sp = c.SP;
        // Opens a 24-byte frame. S0 goes to SP+16 and RA to SP+20, and both are restored in
        // reverse before returning.
        c.SP = c.SP - 24;
        // When Pgxp.CpuTracking is set, each operation is mirrored to PgxpCpu using MIPS register
        // numbers (29 SP, 16 S0, 31 RA, 4 A0, 2 V0, 3 V1, 5 A1, 6 A2) and its operand values.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, old_sp); }
        p.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
        p.WriteU32(c.SP + 20, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA); }
        // This read zero-extends even though the tracker is told Lh. The value is only incremented
        // and stored back as 16 bits, so the sign has no effect, and 0xFFFF wraps to 0.
        c.V0 = p.ReadU16(c.S0 + 84);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
        c.V1 = p.ReadU8(c.S0 + 2);
        // A byte load gives the tracker no value to follow, so register 3's tracked value is
        // dropped.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        var __old_2 = c.V0;
        c.V0 = c.V0 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __old_2); }
        // The byte at offset 2 picks the path. When it is zero, the words at 88 and 92 go to a
        // helper. When it is nonzero, they are advanced by the words at 96 and 100. The counter
        // store happens on both paths.
        if (c.V1 == 0)
        {
            // Branch happens
            p.WriteU16(c.S0 + 84, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 84, c.V0); }
            // A1 and A2 carry the words at offsets 88 and 92 as arguments to func_80027EDC, with
            // A0 holding the record.
            c.A1 = p.ReadU32(c.S0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 88, c.A1); }
            c.A2 = p.ReadU32(c.S0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 + 92, c.A2); }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            // RA is loaded with the return address that a call at this point carries, so a callee
            // that saves RA sees the expected value.
            c.RA = 0x8010DE8C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027EDC(c, m);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010DE94;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        else
        {
            p.WriteU16(c.S0 + 84, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 84, c.V0); }
            // Adds word 96 into word 88 and word 100 into word 92. For example, 88=0x1000 and
            // 96=0x80 leave 0x1080 at offset 88.
            c.V0 = p.ReadU32(c.S0 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
            c.A0 = p.ReadU32(c.S0 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 96, c.A0); }
            c.V1 = p.ReadU32(c.S0 + 92);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 92, c.V1); }
            c.A1 = p.ReadU32(c.S0 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 100, c.A1); }
            var __old_8 = c.V0;
            var __old_9 = c.A0;
            c.V0 = c.V0 + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, __old_8, __old_9); }
            var __old_10 = c.V1;
            var __old_11 = c.A1;
            c.V1 = c.V1 + c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, __old_10, __old_11); }
            p.WriteU32(c.S0 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0); }
            p.WriteU32(c.S0 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 92, c.V1); }
        }
        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x8010DE9C;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // func_80027134 runs on both paths, and its result comes back in V0.
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 4294967295 is 0xFFFFFFFF, which is -1 as a signed word. A -1 result from func_80027134
        // leads to a call to func_80029720.
        c.V1 = 4294967295;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        if (c.V0 == c.V1)
        {
            // Branch happens
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010DEB0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        // Word 92 is reread after the calls, so any change the callees made to it is included in
        // the test below.
        c.V1 = p.ReadU32(c.S0 + 92);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 92, c.V1); }
        // Adding 255 to negative values before the arithmetic shift by 8 makes the division by 256
        // round toward zero. For example, -300 becomes -45 and then -1, where a plain shift would
        // give -2. 0x4000 gives 64.
        if ((int)(c.V1) >= 0)
        {
            // Branch happens
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var __old_24 = c.V1;
            c.V1 = c.V1 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __old_24); }
        }
        // 0x80060000 - 28086 is the fixed address 0x8005924A. A signed halfword is read from it.
        var __address1 = c.V0 - 28086;
        c.V0 = (uint)((short)(p.ReadU16(__address1)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, __address1, c.V0); }
        var __old_27 = c.V1;
        c.V1 = (uint)((int)(c.V1) >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, __old_27); }
        var __old_28 = c.V0;
        // The test is whether word92/256 < global - 128, using signed comparison. For example, a
        // global of 200 and word 92 = 0x4000 give 64 < 72, so func_80029720 is called.
        c.V0 = c.V0 - 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-128), c.V0, __old_28); }
        var __old_29 = c.V1;
        var __old_30 = c.V0;
        c.V1 = (int)(__old_29) < (int)(__old_30) ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 3, 2, c.V1, __old_29, __old_30); }
        if (c.V1 != 0)
        {
            // Branch happens
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010DEE4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        // Restores RA and S0 from the frame and releases the same 24 bytes taken at entry.
        c.RA = p.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        c.S0 = p.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var __old_37 = c.SP;
        c.SP = c.SP + 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __old_37); }
        return;
    }

    /// <summary>
    /// Sets up the record pointed to by A0 without opening a stack frame; A1 holds the pointer
    /// throughout. Beyond what func_8010DE34 reads, it also sets header halfwords and bytes at
    /// offsets 2 to 24 and the words at offsets 132 to 152.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DEF4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var p = (PSMemory)m;
        c.A1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1); }
        c.V1 = 15;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        var __old_5 = c.A1;
        // V0 starts at record+60 and V1 counts down from 15. Each pass stores zero at V0+116 and
        // steps V0 down by 4.
        c.V0 = c.A1 + 60;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)60), c.V0, __old_5); }
        // The loop runs 16 times, until V1 drops below 0. It clears words from record+176 down to
        // record+116, which is 64 bytes, and calls Interrupts.Poll once per pass.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            p.WriteU32(c.V0 + 116, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 116, 0); }
            var __old_6 = c.V1;
            c.V1 = c.V1 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, __old_6); }
            if ((int)(c.V1) < 0)
            {
                // Branch happens
            }
            else
            {
                var __old_7 = c.V0;
                c.V0 = c.V0 - 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, __old_7); }
                continue;
            }
            break;
        }
        var __old_8 = c.V0;
        c.V0 = c.V0 - 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, __old_8); }
        // The words at offsets 104 and 108 are loaded before any field is written. They become the
        // starting values for offsets 88 and 92.
        c.V1 = p.ReadU32(c.A1 + 104);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 104, c.V1); }
        c.A0 = p.ReadU32(c.A1 + 108);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 108, c.A0); }
        // 0xFFFFFFF8 is stored as the halfword 0xFFF8, which is -8 signed, at offsets 18 and 20.
        // Offsets 22 and 24 get 16.
        c.V0 = 4294967288;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU16(c.A1 + 18, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A1 + 18, c.V0); }
        p.WriteU16(c.A1 + 20, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A1 + 20, c.V0); }
        c.V0 = 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU16(c.A1 + 22, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A1 + 22, c.V0); }
        p.WriteU16(c.A1 + 24, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A1 + 24, c.V0); }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU8(c.A1 + 4, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 4, c.V0); }
        c.V0 = 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // Offset 2 is set to 4, which is nonzero. Unless something changes it in between,
        // func_8010DE34 will take its accumulating path for this record.
        p.WriteU8(c.A1 + 2, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 2, c.V0); }
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU8(c.A1 + 5, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 5, c.V0); }
        // Byte 8 is loaded here and tested against 1 further down.
        c.V0 = p.ReadU8(c.A1 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        // Resets the counter at offset 84 that func_8010DE34 increments. It also zeroes the words
        // at 96 and 100 that func_8010DE34 adds in, so no change builds up until they are set
        // again.
        p.WriteU16(c.A1 + 84, (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A1 + 84, 0); }
        p.WriteU8(c.A1 + 11, (byte)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 11, 0); }
        p.WriteU8(c.A1 + 3, (byte)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 3, 0); }
        p.WriteU16(c.A1 + 86, (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.A1 + 86, 0); }
        p.WriteU32(c.A1 + 96, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 96, 0); }
        p.WriteU32(c.A1 + 100, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 100, 0); }
        // Offset 92 takes the value from offset 108 for now. It is overwritten below when byte 8
        // is 1.
        p.WriteU32(c.A1 + 92, c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.A1 + 92, c.A0); }
        c.A0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        // If byte 8 is not 1, offset 88 keeps the value copied from offset 104. If it is 1,
        // offsets 88 and 92 are overwritten with 0x58100 and 0xE800.
        if (c.V0 != c.A0)
        {
            // Branch happens
            p.WriteU32(c.A1 + 88, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 88, c.V1); }
        }
        else
        {
            p.WriteU32(c.A1 + 88, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 88, c.V1); }
            // 327680 | 33024 is 0x50000 | 0x8100, which gives 0x58100.
            c.V0 = 327680;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var __old_21 = c.V0;
            c.V0 = c.V0 | 33024;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)33024), c.V0, __old_21); }
            p.WriteU32(c.A1 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 88, c.V0); }
            c.V0 = 0u | 59392;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, unchecked((ushort)59392), c.V0, 0u); }
            p.WriteU32(c.A1 + 92, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 92, c.V0); }
        }
        // Word 88 is divided by 256 rounding toward zero, using the same add-255-then-shift step
        // as in func_8010DE34.
        c.V1 = p.ReadU32(c.A1 + 88);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 88, c.V1); }
        if ((int)(c.V1) >= 0)
        {
            // Branch happens
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var __old_26 = c.V1;
            c.V1 = c.V1 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __old_26); }
        }
        // 0x80060000 - 22520 is 0x8005A808. The word read there is also divided by 256 rounding
        // toward zero before the comparison.
        var __address2 = c.V0 - 22520;
        c.V0 = (uint)(p.ReadU32(__address2));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, __address2, c.V0); }
        if ((int)(c.V0) >= 0)
        {
            // Branch happens
            var __old_28 = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, __old_28); }
        }
        else
        {
            var __old_29 = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, __old_29); }
            var __old_30 = c.V0;
            c.V0 = c.V0 + 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __old_30); }
        }
        var __old_31 = c.V0;
        c.V0 = (uint)((int)(c.V0) >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, __old_31); }
        var __old_32 = c.V1;
        var __old_33 = c.V0;
        c.V0 = (int)(__old_32) < (int)(__old_33) ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, __old_32, __old_33); }
        // If word88/256 is less than global/256 (signed), byte 6 is set to 1, the value A0 has
        // held since the compare with byte 8. Otherwise byte 6 keeps whatever it held before. Both
        // paths reload 0x80060000 for the next read.
        if (c.V0 == 0)
        {
            // Branch happens
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            p.WriteU8(c.A1 + 6, (byte)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 6, c.A0); }
        }
        // Reads the unsigned byte at 0x80060000 - 27924, which is 0x800592EC. V1 takes that byte
        // plus 1.
        c.V0 = p.ReadU8(c.V0 - 27924);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        var __old_39 = c.V0;
        c.V1 = c.V0 + 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)1), c.V1, __old_39); }
        var __old_40 = c.V0;
        // The test is unsigned, so offset 132 ends up as min(byte + 1, 6). For example, byte 2
        // gives 3, byte 5 gives 6, and byte 9 is capped to 6.
        c.V0 = (uint)(c.V0 < 6 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)6), c.V0, __old_40); }
        if (c.V0 != 0)
        {
            // Branch happens
            p.WriteU32(c.A1 + 132, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 132, c.V1); }
        }
        else
        {
            p.WriteU32(c.A1 + 132, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 132, c.V1); }
            c.V0 = 6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            p.WriteU32(c.A1 + 132, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 132, c.V0); }
        }
        // Offset 140 is set to 12, offset 152 to 4, and offset 148 is cleared. None of these
        // values depend on the record's earlier contents.
        c.V0 = 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU32(c.A1 + 140, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 140, c.V0); }
        c.V0 = 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        p.WriteU32(c.A1 + 152, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 152, c.V0); }
        p.WriteU32(c.A1 + 148, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 148, 0); }
        return;
    }

}
