/*
 * Scans a run of records, replacing a halfword field in each with a value from GetClut when it
 * matches a table of words kept in the stack frame; three entry points share state only through
 * CpuContext registers. S2 points at the current record, S1 copies it, S0 indexes five stack
 * slots, and the halfword at S1+54 is checked against the slots at SP+24 and then at SP+48. S3
 * counts records up to the product of the halfwords at S4+38 and S4+40, and S2 advances by 8 for
 * each record. After the last record, a table at 0x80112800 is filled using a count byte and a
 * flag byte, one more halfword is written, and the saved registers are restored from the 496-byte
 * frame.
 */
#pragma warning disable CA1822

namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Starts the first pass for the record at S2. S0 is reset to 0, S1 is set to S2, and the
    /// record's halfword at S1+54 is compared with the word at SP+24. A mismatch continues in
    /// func_80101780; a match reaches 0x80101770 through the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101750(CpuContext c, IMemory m)
    {
        // The cast requires the memory to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        var p = (PSMemory)m;
        c.S0 = 0u;
        // Each PgxpCpu call mirrors the update just made into PGXP tracking state, using MIPS
        // register numbers (16 = S0, 17 = S1, 18 = S2, 29 = SP), and runs only while CPU tracking
        // is on.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.S1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 18, c.S1);
        }
        { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
        { var rs = c.SP; var rt = c.V0; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, rs, rt); }
        c.V1 = p.ReadU16(c.S1 + 54u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S1 + 54u, c.V1);
        }
        // V0 holds SP + S0*4, so slot 0 is SP+24 and slot 4 is SP+40; with S0 = 2 the word comes
        // from SP+32.
        var address1 = c.V0 + 24u;
        c.V0 = p.ReadU32(address1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, address1, c.V0);
        }
        if (c.V1 != c.V0)
        {
            func_80101780(c, m);
            return;
        }
        // On a match this does not call func_80101770_stage3 directly; it hands address 0x80101770
        // to the dispatcher.
        Dispatcher.Call(c, m, 0x80101770u);
    }

    /// <summary>
    /// Resumes the first pass at a later slot. It expects V0 to already hold S0*4, as
    /// func_80101770_stage3 sets it before jumping here, and it skips the S0 and S1 resets so the
    /// same record is compared with the next stack word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010175C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        { var rs = c.SP; var rt = c.V0; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, rs, rt); }
        c.V1 = p.ReadU16(c.S1 + 54u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S1 + 54u, c.V1);
        }
        var address2 = c.V0 + 24u;
        c.V0 = p.ReadU32(address2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, address2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            func_80101780(c, m);
            return;
        }
        Dispatcher.Call(c, m, 0x80101770u);
    }

    /// <summary>
    /// Replaces the record's halfword with GetClut(0x3C0, 0xEC) and continues the first pass. It
    /// then runs a second five-slot pass, advances to the next record or finishes, and ends with
    /// the table fill and frame teardown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101770_stage3(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.A0 = 0x3C0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.A1 = 0xECu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // RA receives the return address the machine call would leave; the C# call returns here
        // directly, so this only keeps the register state in step.
        c.RA = 0x8010177Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GetClut(c, m);
        // Only the low 16 bits of the V0 returned by GetClut are stored.
        p.WriteU16(c.S1 + 54u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S1 + 54u, c.V0);
        }
        { var rs = c.S0; c.S0 = rs + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, rs); }
        { var rs = c.S0; c.V0 = (int)rs < 5 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)5, c.V0, rs); }
        // S0 runs from 1 to 4 here; with S0 = 3, V0 becomes 12 and func_8010175C reads SP+36. At
        // S0 = 5 the first pass ends.
        if (c.V0 != 0u)
        {
            { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
            func_8010175C(c, m);
            return;
        }
        { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
        // The second pass resets S0 and S1, so the same record is checked against the five words
        // from SP+48 to SP+64.
        c.S0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.S1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 18, c.S1);
        }
        { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
        while (true)
        {
            // The runtime polls interrupts once on each iteration of the loop.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            { var rs = c.SP; var rt = c.V0; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, rs, rt); }
            c.V1 = p.ReadU16(c.S1 + 54u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S1 + 54u, c.V1);
            }
            var address3 = c.V0 + 48u;
            c.V0 = p.ReadU32(address3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, address3, c.V0);
            }
            // On a mismatch only A0 is loaded and the halfword is left unchanged; on a match it
            // becomes GetClut(0x3C0, 0xF0).
            if (c.V1 != c.V0)
            {
                c.A0 = 0x3C0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 0x3C0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 0xF0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.RA = 0x801017BCu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GetClut(c, m);
                p.WriteU16(c.S1 + 54u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S1 + 54u, c.V0);
                }
            }
            { var rs = c.S0; c.S0 = rs + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, rs); }
            { var rs = c.S0; c.V0 = (int)rs < 5 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)5, c.V0, rs); }
            // The loop exits once S0 reaches 5; otherwise V0 becomes S0*4 for the next slot's
            // address.
            if (c.V0 == 0u)
            {
                break;
            }
            { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
        }
        { var rs = c.S0; c.V0 = rs << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, rs); }
        // The record count is the signed product of the halfwords at S4+38 and S4+40; for 4 and 3,
        // twelve records are covered. Both halfwords are read zero-extended, so each factor lies
        // in 0 to 65535.
        c.V1 = p.ReadU16(c.S4 + 38u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S4 + 38u, c.V1);
        }
        c.V0 = p.ReadU16(c.S4 + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S4 + 40u, c.V0);
        }
        {
            var rs = c.V1;
            var rt = c.V0;
            // The 64-bit product is split into LO and HI like the MIPS mult instruction; only LO
            // is used as the count.
            long product = (long)(int)rs * (int)rt;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, rs, rt, true);
        }
        { var rs = c.S3; c.S3 = rs + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, rs); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(8, c.T0, c.LO);
        }
        { var rs = c.S3; var rt = c.T0; c.V0 = (int)rs < (int)rt ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 8, c.V0, rs, rt); }
        // S3 is incremented once per finished record. While it is below the count, S2 moves to the
        // next 8-byte record and func_80101750 begins that record's passes.
        if (c.V0 != 0u)
        {
            { var rs = c.S2; c.S2 = rs + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)8, c.S2, rs); }
            func_80101750(c, m);
            return;
        }
        { var rs = c.S2; c.S2 = rs + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)8, c.S2, rs); }
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // The byte at 0x80060000 - 0x6D2F = 0x800592D1 is the number of table entries to fill;
        // zero skips the fill loop and leaves S3 at 0.
        c.V0 = p.ReadU8(c.V1 - 0x6D2Fu);
        // Byte loads carry no tracked value, so PGXP only invalidates the destination register.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 == 0u)
        {
            c.S3 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 0, c.S3);
            }
        }
        else
        {
            // S3 counts filled entries. A2 keeps 0x80060000 so the count byte can be re-read on
            // each iteration, and V1 starts at 0x80110000 + 10240 = 0x80112800.
            c.S3 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 0, c.S3);
            }
            c.A1 = 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A3 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }
            c.A2 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 3, c.A2);
            }
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            { var rs = c.V0; c.V1 = rs + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10240, c.V1, rs); }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Bytes 16, 17 and 18 of every entry are set to 128.
                p.WriteU8(c.V1 + 16u, (byte)c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 16u, c.A1);
                }
                p.WriteU8(c.V1 + 17u, (byte)c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 17u, c.A1);
                }
                p.WriteU8(c.V1 + 18u, (byte)c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 18u, c.A1);
                }
                // The flag byte at 0x80060000 - 0x6DB0 = 0x80059250 chooses two halfwords. Nonzero
                // writes 40 at +6 and 192 at +10; zero writes 16 and 232.
                c.A0 = p.ReadU8(c.A3 - 0x6DB0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                if (c.A0 != 0u)
                {
                    c.V0 = 40u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 40u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                p.WriteU16(c.V1 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
                }
                if (c.A0 != 0u)
                {
                    c.V0 = 192u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 192u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 232u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                p.WriteU16(c.V1 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 + 10u, c.V0);
                }
                // The count is re-read from memory on each iteration, so the bound is whatever
                // value the byte holds at each check.
                c.V0 = p.ReadU8(c.A2 - 0x6D2Fu);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                { var rs = c.S3; c.S3 = rs + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, rs); }
                { var rs = c.S3; var rt = c.V0; c.V0 = (int)rs < (int)rt ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, rs, rt); }
                // Entries are 16436 bytes apart; with a count of 2, they start at 0x80112800 and
                // 0x80116834.
                if (c.V0 == 0u)
                {
                    break;
                }
                { var rs = c.V1; c.V1 = rs + 16436u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, rs); }
            }
            { var rs = c.V1; c.V1 = rs + 16436u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, rs); }
        }
        // A0 defaults to 8. If the flag byte at 0x80059250 is zero, it becomes 0xFFFFFFF0, which
        // is stored as the halfword 0xFFF0 (-16).
        c.A0 = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = p.ReadU8(c.V1 - 0x6DB0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        if (c.V1 != 0u)
        {
            { var rs = c.V0; c.V0 = rs + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, rs); }
        }
        else
        {
            { var rs = c.V0; c.V0 = rs + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, rs); }
            c.A0 = 0xFFFFFFF0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
        }
        // The address is 0x80112800 + 16442 = 0x8011683A, which is offset 6 of the entry 16436
        // bytes past the table start.
        p.WriteU16(c.V0 + 16442u, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.V0 + 16442u, c.A0);
        }
        // RA and S4 through S0 are restored from SP+472 to SP+492, and the 496-byte frame is
        // released, so the caller gets its saved registers back.
        c.RA = p.ReadU32(c.SP + 492u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 492u, c.RA);
        }
        c.S4 = p.ReadU32(c.SP + 488u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 488u, c.S4);
        }
        c.S3 = p.ReadU32(c.SP + 484u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 484u, c.S3);
        }
        c.S2 = p.ReadU32(c.SP + 480u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 480u, c.S2);
        }
        c.S1 = p.ReadU32(c.SP + 476u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 476u, c.S1);
        }
        c.S0 = p.ReadU32(c.SP + 472u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 472u, c.S0);
        }
        { var rs = c.SP; c.SP = rs + 496u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)496, c.SP, rs); }
    }
}
