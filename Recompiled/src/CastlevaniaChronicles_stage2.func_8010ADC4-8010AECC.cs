/*
 * Three routines that mirror MIPS code over emulated memory. Each register and memory effect is
 * also reported to the PGXP tracker whenever Pgxp.CpuTracking is set. func_8010ADC4 takes a record
 * pointer in A0 and branches on the record's byte at offset 8 to fill halfword fields and flags.
 * For value 0 it also copies 8 bytes of static data into its stack frame and passes that copy to
 * func_800429F8. func_8010AE68_stage2 repeats the tail of that value-0 path inside a frame its
 * caller must already have built. func_8010AECC walks 84 consecutive 180-byte records and calls
 * func_80029720 for each one whose byte at offset 1 passes a filter.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Uses a 32-byte stack frame. Bytes 16 to 23 hold a local copy of 8 bytes read from
    /// 0x801007FC, and offset 24 holds RA, which must be saved because the value-0 path overwrites
    /// RA before calling func_800429F8. The record pointer arrives in A0 and is moved to A1 so that
    /// A0 is free to carry the call argument later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ADC4(CpuContext c, IMemory m)
    {
        // This is an explicit cast, so an IMemory that is not a PSMemory makes it throw
        // InvalidCastException. The left and right word accessors used below come from PSMemory.
        var e = (PSMemory)m;
        uint num = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking)
        {
            // Each PgxpCpu call repeats the operation just performed, using MIPS register numbers:
            // 29 is SP, 4 is A0, 5 is A1, 2 is V0 and 31 is RA.
            PgxpCpu.Addi(29, 29, -32, c.SP, num);
        }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 4, c.A1);
        }
        // 2148532224 is 0x80100000, loaded as an upper half. Adding 2044 gives the source address
        // 0x801007FC used by the loads below.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        uint v = c.V0;
        c.T2 = c.V0 + 2044;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(10, 2, 2044, c.T2, v);
        }
        // Each left/right pair forms one unaligned 32-bit load. A3 receives the bytes at
        // 0x801007FC to 0x801007FF and T0 the next four. Each half merges into the register's
        // previous value, so both halves must run for the word to be complete.
        c.A3 = e.ReadWordLeft(c.A3, c.T2 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(7);
        }
        c.A3 = e.ReadWordRight(c.A3, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(7);
        }
        c.T0 = e.ReadWordLeft(c.T0, c.T2 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T2 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        // Matching unaligned stores place the two words at SP+16 to SP+23. The address of this
        // 8-byte copy, SP+16, is what later goes into A2 and A0.
        e.WriteWordLeft(c.SP + 19, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 19, c.A3);
        }
        e.WriteWordRight(c.SP + 16, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 16, c.A3);
        }
        e.WriteWordLeft(c.SP + 23, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 23, c.T0);
        }
        e.WriteWordRight(c.SP + 20, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 20, c.T0);
        }
        // The byte at record offset 8 selects the path. Value 0 does the full setup and the call,
        // value 1 writes a smaller set of fields, and any other value only leaves -8 in V0.
        c.V1 = e.ReadU8(c.A1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        if (c.V1 == 0)
        {
            uint num2 = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, 16, c.A2, num2);
            }
            // 4294967256 and 4294967272 are -40 and -24 as 32-bit values. Truncating them to
            // ushort stores the signed halfwords 0xFFD8 and 0xFFE8.
            c.A0 = 4294967256u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.V1 = 4294967272u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            c.V0 = 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // In offset order, the halfwords at 18 to 32 end up as -40, -24, 40, 48, -24, -40, 24
            // and 16. The stores are interleaved because V0 is reloaded for each new constant
            // while A0 and V1 keep -40 and -24.
            e.WriteU16(c.A1 + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A1 + 22, c.V0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A1 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A1 + 24, c.V0);
            }
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A1 + 30, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A1 + 30, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.A1 + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A1 + 32, c.V0);
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte 3 gets 3 and byte 2 gets 1. These two bytes are set on the value-1 path as
            // well.
            e.WriteU8(c.A1 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 3, c.V0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.A1 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 2, c.V0);
            }
            // V0 becomes 0x80060000 and is not changed again before the store at 232. That store
            // uses it as a base: 0x80060000 - 28084 clears the global word at 0x8005924C.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU16(c.A1 + 18, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.A1 + 18, c.A0);
            }
            e.WriteU16(c.A1 + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.A1 + 20, c.V1);
            }
            e.WriteU16(c.A1 + 26, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.A1 + 26, c.V1);
            }
            e.WriteU16(c.A1 + 28, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.A1 + 28, c.A0);
            }
            // Clears byte 5, halfword 86 and the words at 116, 120 and 132 of the record.
            // func_8010AE68_stage2 runs exactly this sequence from here on.
            e.WriteU8(c.A1 + 5, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 5, 0u);
            }
            e.WriteU16(c.A1 + 86, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A1 + 86, 0u);
            }
            e.WriteU32(c.A1 + 116, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A1 + 116, 0u);
            }
            e.WriteU32(c.A1 + 120, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A1 + 120, 0u);
            }
            e.WriteU32(c.A1 + 132, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A1 + 132, 0u);
            }
            // These set the arguments for func_800429F8. A1 becomes 0x80120000 - 5344 =
            // 0x8011EB20, and A0 and A2 both point at the stack copy at SP+16. A1 no longer points
            // at the record after this, so every record store must come before it.
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A0 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 6, c.A0);
            }
            uint num4 = c.A1;
            c.A1 -= 5344u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, -5344, c.A1, num4);
            }
            e.WriteU32(c.V0 - 28084, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V0 - 28084, 0u);
            }
            // RA gets the guest return address 0x8010AE90 before the call, as a jump-and-link
            // would set it. It is restored from SP+24 afterwards.
            c.RA = 2148576912u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_800429F8(c, m);
        }
        else
        {
            uint num3 = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, 16, c.A2, num3);
            }
            // V0 = 1 exists only for the comparison. On the value-1 path it is reloaded, and on
            // the other path it becomes -8.
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0)
            {
                // -8 goes to offsets 18 and 20, and 16 goes to offsets 22 and 24. Byte 2 receives
                // V1, which is 1 on this path. Unlike the value-0 path, no call is made and
                // offsets 5, 116, 120 and 132 are left as they were.
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.A1 + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 + 18, c.V0);
                }
                e.WriteU16(c.A1 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 + 20, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.A1 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 + 22, c.V0);
                }
                e.WriteU16(c.A1 + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 + 24, c.V0);
                }
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.A1 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A1 + 3, c.V0);
                }
                e.WriteU8(c.A1 + 2, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A1 + 2, c.V1);
                }
                e.WriteU16(c.A1 + 86, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.A1 + 86, 0u);
                }
            }
            else
            {
                // For any value other than 0 or 1, the record is not modified and V0 = -8 is what
                // remains for the caller.
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
        }
        // Every path reaches this point, so RA is restored and the 32-byte frame is popped whether
        // or not func_800429F8 ran.
        c.RA = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        uint num5 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, num5);
        }
    }

    /// <summary>
    /// Pushes no frame, yet it reloads RA from SP+24 and adds 32 to SP. The caller must therefore
    /// already hold the 32-byte frame of func_8010ADC4 with RA saved, A1 pointing at the record, A2
    /// at the argument buffer and V0 holding the store base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AE68_stage2(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        e.WriteU8(c.A1 + 5, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A1 + 5, 0u);
        }
        e.WriteU16(c.A1 + 86, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.A1 + 86, 0u);
        }
        e.WriteU32(c.A1 + 116, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A1 + 116, 0u);
        }
        e.WriteU32(c.A1 + 120, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A1 + 120, 0u);
        }
        e.WriteU32(c.A1 + 132, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A1 + 132, 0u);
        }
        // Sets the same arguments as the value-0 path: A1 = 0x8011EB20, and A0 takes its value
        // from the caller's A2.
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        c.A0 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 6, c.A0);
        }
        uint num = c.A1;
        c.A1 -= 5344u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -5344, c.A1, num);
        }
        // With V0 = 0x80060000 this clears 0x8005924C, but the target moves with whatever V0 the
        // caller left.
        e.WriteU32(c.V0 - 28084, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 - 28084, 0u);
        }
        c.RA = 2148576912u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_800429F8(c, m);
        c.RA = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        uint num2 = c.SP;
        c.SP += 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, num2);
        }
    }

    /// <summary>
    /// Saves S0 to S3 and RA in a 40-byte frame because these registers carry the loop state across
    /// calls to func_80029720. S0 is the current record pointer starting at A0, S1 the index, S2
    /// the constant 144 and S3 the constant 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AECC(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        uint num = c.SP;
        c.SP -= 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, num);
        }
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        e.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        c.S1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 0, c.S1);
        }
        e.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        c.S3 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(19, c.S3);
        }
        e.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        c.S2 = 144u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(18, c.S2);
        }
        e.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        while (true)
        {
            // Interrupts are polled once per iteration, before the record byte is read.
            Interrupts.Poll(c, m);
            // The byte at offset 1 decides whether the record is processed. Values of 132 and
            // above are processed unless equal to 144, and values below 130 are processed unless
            // equal to 16, so 130 and 131 are always skipped. For example, 0, 129 and 200 are
            // processed, while 16, 130, 131 and 144 are not.
            c.V1 = e.ReadU8(c.S0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint num2 = c.V1;
            // The int casts follow the signed compare. V1 is a zero-extended byte from 0 to 255,
            // so the sign never changes the outcome.
            c.V0 = (((int)c.V1 < 132) ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, 132, c.V0, num2);
            }
            bool update;
            if (c.V0 == 0)
            {
                uint num3 = c.V1;
                c.V0 = (((int)c.V1 < 130) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 130, c.V0, num3);
                }
                update = c.V1 != c.S2;
            }
            else
            {
                uint num4 = c.V1;
                c.V0 = (((int)c.V1 < 130) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 130, c.V0, num4);
                }
                update = c.V0 != 0 && c.V1 != c.S3;
            }
            if (update)
            {
                // func_80029720 receives the record pointer in A0, with RA set to the guest return
                // address 0x8010AF30.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148577072u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            // S1 counts visited records, and the loop ends once it reaches 84. Records 0 to 83 are
            // visited at A0 + 180 * i, so the last one is at A0 + 14940.
            uint num5 = c.S1;
            c.S1++;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 1, c.S1, num5);
            }
            uint num6 = c.S1;
            c.V0 = (((int)c.S1 < 84) ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 17, 84, c.V0, num6);
            }
            if (c.V0 == 0)
            {
                break;
            }
            uint num7 = c.S0;
            c.S0 += 180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 180, c.S0, num7);
            }
        }
        // On exit S0 advances by 180 once more, just as between iterations, and is then reloaded
        // from the frame below.
        uint num8 = c.S0;
        c.S0 += 180u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, 180, c.S0, num8);
        }
        // Restoring RA and S0 to S3 from the frame hands the caller its own register values back
        // before the 40-byte frame is popped.
        c.RA = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S3 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint num9 = c.SP;
        c.SP += 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, num9);
        }
    }
}
