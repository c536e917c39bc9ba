/*
 * Walks a list of 10-byte records through a MIPS-style register context and turns each visible
 * record into a sprite draw or a per-type handler call. For each record, two signed halfwords are
 * shifted left by 11 and added to a pair of words read from S5, and the sums go to func_80028638,
 * which leaves two results on the stack. Only records whose two results both fall in -16..256 go
 * further. Those records get a pair of 0..2 cell indices derived from a global word, then either
 * hand off through a 14-entry jump table chosen by record type or are queued with
 * GsSortFastSprite, using a sprite block built on this method's stack at SP+0x10. Nearly every
 * step also reports its register or memory change to PgxpCpu while Pgxp.CpuTracking is set, and a
 * normal exit restores the saved registers and raises SP by 0x60.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Register contract: S2 points at the first record and advances by 10 per record; S5 is a base
    /// whose words at +0x58 and +0x5C supply the added offsets; S6 passes through unchanged as
    /// GsSortFastSprite's second argument. Stack layout used: SP+0x10..0x2B is the sprite block,
    /// SP+0x38 and SP+0x3C receive func_80028638's results, and SP+0x40..0x5C hold saved registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801025DC_stage5(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here, before anything is written.
        var e = (PSMemory)m;
        // The flag read below sits at 0x80060000 - 0x6CE4 = 0x8005931C.
        c.V0 = 0x80060000u; // Lui
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // This halfword is widened without sign extension, but only whether it is zero is used
        // (the tests at the two branches below), so the widening does not change any result.
        c.V1 = e.ReadU16(c.V0 - 0x6CE4u); // Lh
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 0x6CE4u, c.V1);
        }
        // 0x30 stays in V0 across the register saves, which do not touch V0, and is stored as a
        // halfword at SP+0x20.
        c.V0 = 0x30u; // Addiu
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // RA, S4, S3, S1 and S0 are saved because this method overwrites them: RA for each call,
        // S0, S3 and S4 with constants, and S1 as the record cursor. The epilogue reads them back
        // from these same slots.
        e.WriteU32(c.SP + 0x5C, c.RA); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x5C, (uint)c.RA);
        }
        e.WriteU32(c.SP + 0x50, c.S4); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 0x50, (uint)c.S4);
        }
        e.WriteU32(c.SP + 0x4C, c.S3); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 0x4C, (uint)c.S3);
        }
        e.WriteU32(c.SP + 0x44, c.S1); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 0x44, (uint)c.S1);
        }
        e.WriteU32(c.SP + 0x40, c.S0); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x40, (uint)c.S0);
        }
        // Begins filling the block at SP+0x10 that becomes GsSortFastSprite's first argument: a
        // zero word at +0x10, 0x30 at +0x20, zero halfwords at +0x28 and +0x2A, and three bytes at
        // +0x24..+0x26 chosen below.
        e.WriteU32(c.SP + 0x10, 0x0); // Sw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 0x10, 0);
        }
        e.WriteU16(c.SP + 0x20, (ushort)c.V0); // Sh
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
        }
        e.WriteU16(c.SP + 0x2A, (ushort)0); // Sh
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.SP + 0x2A, 0);
        }
        // The flag at 0x8005931C picks the byte triple written at SP+0x24..0x26. When it is
        // nonzero the bytes are 0x97, 0x67 and 0x40; when it is zero all three are 0x80. Both
        // branches store zero at SP+0x28.
        if (c.V1 == 0)
        {
            e.WriteU16(c.SP + 0x28, (ushort)0); // Sh
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.SP + 0x28, 0);
            }
        }
        else
        {
            e.WriteU16(c.SP + 0x28, (ushort)0); // Sh
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.SP + 0x28, 0);
            }
            c.V0 = 0x97u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.SP + 0x24, (byte)c.V0); // Sb
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 0x24, c.V0);
            }
            c.V0 = 0x67u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.SP + 0x25, (byte)c.V0); // Sb
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);
            }
            // 0x40 is not stored yet; it stays in V0 and becomes the third byte at SP+0x26.
            c.V0 = 0x40u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // V1 is unchanged since the previous test, so this branch runs exactly when the first
        // branch took its zero path.
        if (c.V1 == 0)
        {
            c.V0 = 0x80u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.SP + 0x24, (byte)c.V0); // Sb
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 0x24, c.V0);
            }
            e.WriteU8(c.SP + 0x25, (byte)c.V0); // Sb
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);
            }
        }
        // V0 holds 0x80 on the zero path and 0x40 on the nonzero path, so this byte finishes
        // whichever triple was chosen.
        e.WriteU8(c.SP + 0x26, (byte)c.V0); // Sb
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 0x26, c.V0);
        }
        // This load sign-extends, so the terminator 0x00FF compares equal to 255. A halfword of
        // 0xFFFF becomes 0xFFFFFFFF and does not end the list.
        c.V1 = (uint)(short)e.ReadU16(c.S2); // Lh
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S2, c.V1);
        }
        c.V0 = 0xFFu; // Addiu
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the first record is already the terminator, the loop is skipped entirely and control
        // goes straight to the register restore. S3 is set to 0x20 either way.
        if (c.V1 == c.V0)
        {
            c.S3 = 0x20u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
        }
        else
        {
            // S3, S0 and S4 get 0x20, 8 and 0x10 before the loop. Because their caller values were
            // saved on entry, those values come back at exit.
            c.S3 = 0x20u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
            c.S0 = 0x8u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            c.S4 = 0x10u; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }
            uint _S2a = c.S2;
            // S1 starts at S2+4 and keeps that distance, since both advance by 10 per record. So
            // S1-2, S1, S1+2 and S1+4 address record bytes +2, +4, +6 and +8.
            c.S1 = c.S2 + 0x4; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 18, 0x4, c.S1, _S2a);
            }
            while (true)
            {
                // Interrupts are polled once per record, before any of that record's work.
                Interrupts.Poll(c, m);
                uint _SP = c.SP;
                // A2 and A3 are the output addresses for func_80028638. The words it leaves there
                // are read back as the two results that get range-tested.
                c.A2 = c.SP + 0x38; // Addiu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 0x38, c.A2, _SP);
                }
                uint _SP1 = c.SP;
                c.A3 = c.SP + 0x3C; // Addiu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 0x3C, c.A3, _SP1);
                }
                // The halfword at record +6 is sign-extended, shifted left by 11, and added to the
                // word at S5+0x58 to form A0. For example, 3 adds 0x1800, while -1 subtracts
                // 0x800.
                c.A0 = (uint)(short)e.ReadU16(c.S1 + 0x2); // Lh
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.S1 + 0x2, c.A0);
                }
                c.V0 = e.ReadU32(c.S5 + 0x58); // Lw
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S5 + 0x58, c.V0);
                }
                c.A1 = (uint)(short)e.ReadU16(c.S1 + 0x4); // Lh
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.S1 + 0x4, c.A1);
                }
                uint _A = c.A0;
                c.A0 = c.A0 << 11; // Sll
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 0xB, c.A0, _A);
                }
                uint _V = c.V0;
                uint _A_ = c.A0;
                c.A0 = _V + _A_; // Addu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 2, 4, c.A0, _V, _A_);
                }
                // The same steps apply to the halfword at record +8 and the word at S5+0x5C,
                // giving A1.
                c.V0 = e.ReadU32(c.S5 + 0x5C); // Lw
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S5 + 0x5C, c.V0);
                }
                uint _A1 = c.A1;
                c.A1 = c.A1 << 11; // Sll
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 0xB, c.A1, _A1);
                }
                uint _V1 = c.V0;
                uint _A1_ = c.A1;
                c.A1 = _V1 + _A1_; // Addu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 2, 5, c.A1, _V1, _A1_);
                }
                // RA gets the continuation address before the call, as a jump-and-link would set
                // it.
                c.RA = 0x80102680u; // Pseudo-Jal
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The first result must satisfy -16 <= x <= 256. For x = -20, the first slti is
                // true and that branch only recomputes V0, so the record is skipped. For x = 300,
                // both tests fail and the record is also skipped.
                c.V1 = e.ReadU32(c.SP + 0x38); // Lw
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 0x38, c.V1);
                }
                uint _V1_ = c.V1;
                c.V0 = ((int)c.V1 < -16) ? 1u : 0u; // Slti
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, -16, c.V0, _V1_);
                }
                // This branch only recomputes V0 and does nothing else, so a first result below
                // -16 skips the record.
                if (c.V0 != 0)
                {
                    uint _V1__ = c.V1;
                    c.V0 = ((int)c.V1 < 0x101) ? 1u : 0u; // Slti
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 0x101, c.V0, _V1__);
                    }
                }
                else
                {
                    uint _V1__1 = c.V1;
                    c.V0 = ((int)c.V1 < 0x101) ? 1u : 0u; // Slti
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 0x101, c.V0, _V1__1);
                    }
                    if (c.V0 != 0)
                    {
                        // The second result faces the same -16..256 window. A record goes on only
                        // when both results pass.
                        c.V1 = e.ReadU32(c.SP + 0x3C); // Lw
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.SP + 0x3C, c.V1);
                        }
                        uint _V11 = c.V1;
                        c.V0 = ((int)c.V1 < -16) ? 1u : 0u; // Slti
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, -16, c.V0, _V11);
                        }
                        if (c.V0 != 0)
                        {
                            uint _V12 = c.V1;
                            c.V0 = ((int)c.V1 < 0x101) ? 1u : 0u; // Slti
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, 0x101, c.V0, _V12);
                            }
                        }
                        else
                        {
                            uint _V12_ = c.V1;
                            c.V0 = ((int)c.V1 < 0x101) ? 1u : 0u; // Slti
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, 0x101, c.V0, _V12_);
                            }
                            // A second result above 256 lands here and only reloads V0, so the
                            // record is skipped.
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x80060000u; // Lui
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 0x80060000u; // Lui
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // The word at 0x80060000 - 0x6D08 = 0x800592F8 is the source for
                                // the cell indices computed next.
                                uint _address = c.V0 - 0x6D08u;
                                c.V0 = e.ReadU32(_address); // Lw
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, _address, c.V0);
                                }
                                // An arithmetic shift right by 2 rounds toward minus infinity, so
                                // 3 is added to negative values first to make the division
                                // truncate. For -5: -5 + 3 = -2, and -2 >> 2 = -1, not -2.
                                if ((int)c.V0 >= 0)
                                {
                                    c.A0 = 0x55550000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = 0x55550000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                    uint _V2 = c.V0;
                                    c.V0 = c.V0 + 0x3; // Addiu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 0x3, c.V0, _V2);
                                    }
                                }
                                uint _A0 = c.A0;
                                // A0 becomes 0x55555556. The high word of the signed product,
                                // minus the dividend's sign word, gives the dividend divided by 3,
                                // truncated. Trace for a source word of 28: A1 = 7, HI = 2, and A2
                                // = 7 - 3*2 = 1.
                                c.A0 = c.A0 | 0x5556; // Ori
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(4, 4, 0x5556, c.A0, _A0);
                                }
                                uint _V0a = c.V0;
                                c.A1 = (uint)((int)c.V0 >> 2); // Sra
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(5, 2, 0x2, c.A1, _V0a);
                                }
                                uint _A1m = c.A1;
                                uint _A0m = c.A0;
                                // CPU pure mult path
                                long _prod = (long)(int)_A1m * (int)_A0m;
                                c.LO = (uint)_prod;
                                c.HI = (uint)(_prod >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(5, 4, c.HI, c.LO, _A1m, _A0m, true);
                                }
                                uint _V0b = c.V0;
                                // The sign word is 0 or -1. Subtracting it from HI corrects the
                                // quotient toward zero for negative dividends: with A1 = -1, HI is
                                // -1 and the sign is -1, so the quotient is 0.
                                c.V0 = (uint)((int)c.V0 >> 0x1F); // Sra
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 0x1F, c.V0, _V0b);
                                }
                                c.T0 = c.HI; // Mfhi
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                                }
                                uint _T0a = c.T0;
                                uint _V0c = c.V0;
                                c.A2 = _T0a - _V0c; // Subu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(6, 8, 2, c.A2, _T0a, _V0c);
                                }
                                c.V1 = c.A2; // Move (composited addu/jr/move)
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(3, 6, c.V1);
                                }
                                // The quotient in V1 is divided by 3 again, and A1 = V1 -
                                // 3*(V1/3). For the word 28, V1 = 2 and A1 = 2. So A2 is (word/4)
                                // mod 3 and A1 is (word/12) mod 3. For negative words these
                                // remainders can be negative, for example A2 = -1 when word/4 is
                                // -1.
                                uint _V1m = c.V1;
                                uint _A0m2 = c.A0;
                                // CPU pure mult path
                                long _prod2 = (long)(int)_V1m * (int)_A0m2;
                                c.LO = (uint)_prod2;
                                c.HI = (uint)(_prod2 >> 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mult(3, 4, c.HI, c.LO, _V1m, _A0m2, true);
                                }
                                uint _V1a = c.V1;
                                c.V0 = c.V1 << 1; // Sll
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, 0x1, c.V0, _V1a);
                                }
                                uint _V0d = c.V0;
                                uint _V1b = c.V1;
                                c.V0 = _V0d + _V1b; // Addu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, _V0d, _V1b);
                                }
                                uint _A1a = c.A1;
                                uint _V0e = c.V0;
                                c.A2 = _A1a - _V0e; // Subu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(6, 5, 2, c.A2, _A1a, _V0e);
                                }
                                uint _V1c = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 0x1F); // Sra
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 3, 0x1F, c.V0, _V1c);
                                }
                                // The record type is loaded between the multiply and the mfhi. It
                                // does not touch HI, so the quotient read next is unaffected.
                                c.A0 = (uint)(short)e.ReadU16(c.S2); // Lh
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(4, c.S2, c.A0);
                                }
                                c.T0 = c.HI; // Mfhi
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                                }
                                uint _T0b = c.T0;
                                uint _V0f = c.V0;
                                c.A1 = _T0b - _V0f; // Subu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(5, 8, 2, c.A1, _T0b, _V0f);
                                }
                                uint _A1b = c.A1;
                                c.V0 = c.A1 << 1; // Sll
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 5, 0x1, c.V0, _A1b);
                                }
                                uint _V0g = c.V0;
                                uint _A1c = c.A1;
                                c.V0 = _V0g + _A1c; // Addu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 5, c.V0, _V0g, _A1c);
                                }
                                uint _V1d = c.V1;
                                uint _V0h = c.V0;
                                c.A1 = _V1d - _V0h; // Subu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(5, 3, 2, c.A1, _V1d, _V0h);
                                }
                                uint _A0b = c.A0;
                                // The comparison is unsigned, so a negative type, sign-extended to
                                // a large value, fails it and takes the default sprite path. Types
                                // 0..13 dispatch.
                                c.V0 = (uint)((c.A0 < 0xE) ? 1 : 0); // Sltiu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 4, 0xE, c.V0, _A0b);
                                }
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x80100000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x80100000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    uint _V0i = c.V0;
                                    // The jump table starts at 0x801000DC with 4-byte entries, so
                                    // type 5 reads 0x801000F0. After Dispatcher.Call runs the
                                    // target, the return skips the rest of the list and this
                                    // method's register restore.
                                    c.V0 = c.V0 + 0xDC; // Addiu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 0xDC, c.V0, _V0i);
                                    }
                                    uint _A0c = c.A0;
                                    c.V1 = c.A0 << 2; // Sll
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 4, 0x2, c.V1, _A0c);
                                    }
                                    uint _V1e = c.V1;
                                    uint _V0j = c.V0;
                                    c.V1 = _V1e + _V0j; // Addu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, _V1e, _V0j);
                                    }
                                    c.V0 = e.ReadU32(c.V1); // Lw
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.V1, c.V0);
                                    }
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                }
                                // A nonzero halfword at record +2 mirrors both cell indices as 2 -
                                // index, which swaps 0 and 2 and leaves 1 unchanged.
                                c.V0 = (uint)(short)e.ReadU16(c.S1 - 0x2); // Lh
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S1 - 0x2, c.V0);
                                }
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x2u; // Ori (zero-rs, const)
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x2u; // Ori (zero-rs, const)
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    uint _V0k = c.V0;
                                    uint _A2a = c.A2;
                                    c.A2 = _V0k - _A2a; // Subu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(6, 2, 6, c.A2, _V0k, _A2a);
                                    }
                                    uint _V0l = c.V0;
                                    uint _A1d = c.A1;
                                    c.A1 = _V0l - _A1d; // Subu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(5, 2, 5, c.A1, _V0l, _A1d);
                                    }
                                }
                                // The halfword at record +4 selects the value stored at SP+0x22:
                                // 0x1E7 when it is nonzero and 0x1E6 when it is zero.
                                c.V0 = (uint)(short)e.ReadU16(c.S1); // Lh
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S1, c.V0);
                                }
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x1E7u; // Ori
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x1E7u; // Ori
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.V0 = 0x1E6u; // Ori
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                e.WriteU16(c.SP + 0x22, (ushort)c.V0); // Sh
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                                }
                                // The type is read again from S2. The second table at 0x80100114
                                // begins 0x38 = 14*4 bytes after the first, directly after its 14
                                // entries, and is used only when the value read now is below 14.
                                c.V1 = (uint)(short)e.ReadU16(c.S2); // Lh
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.S2, c.V1);
                                }
                                uint _V1f = c.V1;
                                c.V0 = (uint)((c.V1 < 0xE) ? 1 : 0); // Sltiu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, 0xE, c.V0, _V1f);
                                }
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x80100000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x80100000u; // Lui
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    uint _V0m = c.V0;
                                    c.V0 = c.V0 + 0x114; // Addiu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 0x114, c.V0, _V0m);
                                    }
                                    uint _V1g = c.V1;
                                    c.V1 = c.V1 << 2; // Sll
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 3, 0x2, c.V1, _V1g);
                                    }
                                    uint _V1h = c.V1;
                                    uint _V0n = c.V0;
                                    c.V1 = _V1h + _V0n; // Addu
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, _V1h, _V0n);
                                    }
                                    c.V0 = e.ReadU32(c.V1); // Lw
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.V1, c.V0);
                                    }
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                }
                                uint _SP2 = c.SP;
                                // GsSortFastSprite receives the stack block at SP+0x10 in A0, S6
                                // in A1 and 0x12 in A2. These arguments replace the cell indices
                                // that were in A1 and A2.
                                c.A0 = c.SP + 0x10; // Addiu
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 29, 0x10, c.A0, _SP2);
                                }
                                c.A1 = c.S6; // Move (composited addu/jr/move)
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 22, c.A1);
                                }
                                c.A2 = 0x12u; // Ori
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                // RA again gets the continuation address ahead of the call.
                                c.RA = 0x8010295Cu; // Pseudo-Jal
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            }
                        }
                    }
                }
                // Skipped records and drawn records both arrive here. S2 moves to the next 10-byte
                // record.
                uint _S2 = c.S2;
                c.S2 = c.S2 + 0xA; // Addiu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 0xA, c.S2, _S2);
                }
                c.V1 = (uint)(short)e.ReadU16(c.S2); // Lh
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S2, c.V1);
                }
                c.V0 = 0xFFu; // Addiu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The terminator test runs on the new record. Breaking here leaves S1 one step
                // behind S2.
                if (c.V1 == c.V0)
                {
                    break;
                }
                uint _S1 = c.S1;
                c.S1 = c.S1 + 0xA; // Addiu
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 0xA, c.S1, _S1);
                }
            }
            // This step restores the S1 = S2+4 spacing after the break. The restore below then
            // reloads S1 from its stack slot.
            uint _S1a = c.S1;
            c.S1 = c.S1 + 0xA; // Addiu
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 0xA, c.S1, _S1a);
            }
        }
        // RA and S0..S6 are reloaded from SP+0x40..0x5C. These are the same slots used for the
        // entry saves of RA, S4, S3, S1 and S0.
        c.RA = e.ReadU32(c.SP + 0x5C); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x5C, c.RA);
        }
        c.S6 = e.ReadU32(c.SP + 0x58); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 0x58, c.S6);
        }
        c.S5 = e.ReadU32(c.SP + 0x54); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x54, c.S5);
        }
        c.S4 = e.ReadU32(c.SP + 0x50); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x50, c.S4);
        }
        c.S3 = e.ReadU32(c.SP + 0x4C); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x4C, c.S3);
        }
        c.S2 = e.ReadU32(c.SP + 0x48); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
        }
        c.S1 = e.ReadU32(c.SP + 0x44); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
        }
        c.S0 = e.ReadU32(c.SP + 0x40); // Lw
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
        }
        uint _SPend = c.SP;
        // Raising SP by 0x60 ends the frame whose slots at SP+0x10..0x5C this method used.
        c.SP = c.SP + 0x60; // Addiu
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 0x60, c.SP, _SPend);
        }
    }
}
