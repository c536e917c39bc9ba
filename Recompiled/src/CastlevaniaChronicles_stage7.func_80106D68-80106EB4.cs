/*
 * Steps through records laid out 40 bytes apart in emulated memory, running on a MIPS register
 * state held in CpuContext. func_80106D68_stage7 fills four halfwords at A1 from a scaled
 * difference, then hands off to func_80106DA0. That method bumps the record counter S5 and returns
 * to func_80106A00 while S5 is below 10; otherwise it walks records 10 to 13 of one block in a
 * polled loop. It then points A1 at a second block, and func_80106E5C, func_80106EA8 and
 * func_80106EB4 tail-call each other over two records before restoring saved registers and popping
 * the 64-byte frame. Each register or memory step is mirrored to PgxpCpu, using MIPS register
 * numbers, when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Interrupts = RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7 {

    /// <summary>
    /// Writes a four-halfword block at A1: the incoming V0, a scaled value, and 10 twice. It reads
    /// words at S2+4 and A2+92, so the caller must have set V0, A1, S2 and A2. It ends by
    /// tail-calling func_80106DA0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106D68_stage7(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        // Only the low 16 bits of V0 are stored; higher bits are dropped by the cast.
        pm.WriteU16(c.A1, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1, c.V0);
        }
        c.V0 = pm.ReadU32(c.S2 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 4, c.V0);
        }
        // V1 is the amount subtracted after the word at S2+4 has been shifted down by 8.
        c.V1 = pm.ReadU32(c.A2 + 92);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A2 + 92, c.V1);
        }
        {
            uint reg_old = c.V0;
            c.V0 = (uint)((int)(c.V0) >> (int)(8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, reg_old);
            }
        }
        {
            uint reg_in1 = c.V0; uint reg_in2 = c.V1;
            c.V0 = reg_in1 - reg_in2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, reg_in1, reg_in2);
            }
        }
        // Adding 255 before the second arithmetic shift makes the divide by 256 round toward zero
        // for negative values. For example, 291 - 600 = -309; -309 + 255 = -54, and -54 >> 8 = -1,
        // where a plain -309 >> 8 would give -2.
        if ((int)(c.V0) < 0) {
            {
                uint reg_old = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)255, c.V0, reg_old);
                }
            }
        }
        {
            uint reg_old = c.V0;
            c.V0 = (uint)((int)(c.V0) >> (int)(8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, reg_old);
            }
        }
        {
            // Positive example: a word of 0x12345 at S2+4 shifts to 291; minus 35 gives 256; >> 8
            // gives 1; minus 5 gives -4, which is stored as 0xFFFC.
            uint reg_old = c.V0;
            c.V0 = c.V0 - 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-5), c.V0, reg_old);
            }
        }
        pm.WriteU16(c.A1 + 2, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 2, c.V0);
        }
        // V0 keeps the constant 10 across both stores, so A1+4 and A1+6 receive the same value.
        c.V0 = 10;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        pm.WriteU16(c.A1 + 4, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 4, c.V0);
        }
        pm.WriteU16(c.A1 + 6, (ushort)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A1 + 6, c.V0);
        }
        func_80106DA0(c, m);
        return;
    }

    /// <summary>
    /// Advances the record counter S5 and the record pointer S2 by one 40-byte step. Below 10 it
    /// goes back to func_80106A00; otherwise it runs the update loop over records 10 to 13 and sets
    /// up the second block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106DA0(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        {
            uint reg_old = c.S5;
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 21, (short)1, c.S5, reg_old);
            }
        }
        {
            uint reg_old = c.S5;
            c.V0 = (uint)((int)(c.S5) < 10 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 21, (short)10, c.V0, reg_old);
            }
        }
        // Both branches add 40 to S2, so S2 always moves past the record just handled whichever
        // way the count goes.
        if (c.V0 != 0) {
            {
                uint reg_old = c.S2;
                c.S2 = c.S2 + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, (short)40, c.S2, reg_old);
                }
            }
            func_80106A00(c, m);
            return;
        }
        {
            uint reg_old = c.S2;
            c.S2 = c.S2 + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18, 18, (short)40, c.S2, reg_old);
            }
        }
        // S5 is pinned at 10, so the loop below counts 10, 11, 12 and 13 and stops once S5 reaches
        // 14.
        c.S5 = 10;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(21, c.S5);
        }
        // These are the loop constants. T1 is -1, matched against the sign-extended halfword at
        // +18. T0 is the 0xFF0000 limit for the word at +4. A3 is -4, stored as 0xFFFC into +18
        // once a record passes that limit.
        c.T1 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(9, c.T1);
        }
        c.T0 = 16711680;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        c.A3 = 4294967292;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        // The base is 0x80120000 - 1120. A2 starts 400 bytes further on, which is ten 40-byte
        // records and matches S5 starting at 10.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            uint reg_old = c.V0;
            c.V0 = c.V0 - 1120;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-1120), c.V0, reg_old);
            }
        }
        {
            uint reg_old = c.V0;
            c.A2 = c.V0 + 400;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 2, (short)400, c.A2, reg_old);
            }
        }
        while (true) {
            // Interrupts get a chance to run once per record visited.
            Interrupts.Poll(c, m);
            // The halfword load sign-extends, so a stored 0xFFFF becomes 0xFFFFFFFF and equals T1.
            // Any other value skips the update for that record.
            c.V0 = (uint)(short)pm.ReadU16(c.A2 + 18);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A2 + 18, c.V0);
            }
            if (c.V0 == c.T1) {
                c.V0 = pm.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                }
                {
                    uint reg_in1 = c.T0; uint reg_in2 = c.V0;
                    // The comparison is signed. Once the word at +4 exceeds 0xFF0000, the record
                    // gets the -4 marker instead of an update, after which the -1 test at +18 no
                    // longer selects it.
                    c.V0 = (uint)((int)reg_in1 < (int)reg_in2 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 8, 2, c.V0, reg_in1, reg_in2);
                    }
                }
                if (c.V0 != 0) {
                    pm.WriteU16(c.A2 + 18, (ushort)(c.A3));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(7, c.A2 + 18, c.A3);
                    }
                } else {
                    // The word at +0 grows by the word at +8. The word at +4 grows by the word at
                    // +12 as it was before this pass, and only then does +12 grow by 16384. For
                    // example, +4 = 0x100000 and +12 = 0x8000 become 0x108000 and 0xC000.
                    c.V0 = pm.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A2, c.V0);
                    }
                    c.A0 = pm.ReadU32(c.A2 + 8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.A2 + 8, c.A0);
                    }
                    c.V1 = pm.ReadU32(c.A2 + 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.A2 + 4, c.V1);
                    }
                    c.A1 = pm.ReadU32(c.A2 + 12);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.A2 + 12, c.A1);
                    }
                    {
                        uint reg_in1 = c.V0; uint reg_in2 = c.A0;
                        c.V0 = reg_in1 + reg_in2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 4, c.V0, reg_in1, reg_in2);
                        }
                    }
                    {
                        uint reg_in1 = c.V1; uint reg_in2 = c.A1;
                        c.V1 = reg_in1 + reg_in2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 5, c.V1, reg_in1, reg_in2);
                        }
                    }
                    pm.WriteU32(c.A2, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2, c.V0);
                    }
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 5, c.V0);
                    }
                    pm.WriteU32(c.A2 + 4, (uint)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.A2 + 4, c.V1);
                    }
                    // The halfword at +16 is read without sign extension. After adding 1, masking
                    // with 15 wraps it through 0..15, so 15 steps to 0.
                    c.V1 = pm.ReadU16(c.A2 + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.A2 + 16, c.V1);
                    }
                    {
                        uint reg_old = c.V0;
                        c.V0 = c.V0 + (uint)(int)(short)16384;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)16384, c.V0, reg_old);
                        }
                    }
                    pm.WriteU32(c.A2 + 12, (uint)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 12, c.V0);
                    }
                    {
                        uint reg_old = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)1, c.V1, reg_old);
                        }
                    }
                    {
                        uint reg_old = c.V1;
                        c.V1 = c.V1 & (uint)15;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 3, (ushort)15, c.V1, reg_old);
                        }
                    }
                    pm.WriteU16(c.A2 + 16, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.A2 + 16, c.V1);
                    }
                }
            }
            {
                // The counter check comes before the pointer step, so A2 moves forward only when
                // another record follows.
                uint reg_old = c.S5;
                c.S5 = c.S5 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(21, 21, (short)1, c.S5, reg_old);
                }
            }
            {
                uint reg_old = c.S5;
                c.V0 = (uint)((int)(c.S5) < 14 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 21, (short)14, c.V0, reg_old);
                }
            }
            if (c.V0 == 0) {
                break;
            }
            {
                uint reg_old = c.A2;
                c.A2 = c.A2 + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, (short)40, c.A2, reg_old);
                }
            }
        }
        {
            uint reg_old = c.A2;
            c.A2 = c.A2 + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, (short)40, c.A2, reg_old);
            }
        }
        // Second block setup: S5 restarts at 0. T0 is -1 for the +18 test, A3 is the 0xDF0000
        // limit and A2 is the -4 marker. A1 starts at 0x80120000 - 1208.
        c.S5 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 0, c.S5);
        }
        c.T0 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(8, c.T0);
        }
        c.A3 = 14614528;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(7, c.A3);
        }
        c.A2 = 4294967292;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            uint reg_old = c.V0;
            c.A1 = c.V0 - 1208;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 2, (short)(-1208), c.A1, reg_old);
            }
        }
        func_80106E5C(c, m);
        return;
    }

    /// <summary>
    /// Handles one record of the second block at A1. It relies on T0, A3, A2 and S5 as set by
    /// func_80106DA0 and kept by func_80106EA8 and func_80106EB4. Unselected or over-limit records
    /// go to func_80106EB4. Records being updated go to func_80106EA8, which finishes the stores
    /// started here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106E5C(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        c.V0 = (uint)(short)pm.ReadU16(c.A1 + 18);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A1 + 18, c.V0);
        }
        // A halfword at +18 other than -1 means no update; func_80106EB4 only counts the record
        // and moves on.
        if (c.V0 != c.T0) {
            func_80106EB4(c, m);
            return;
        }
        c.V0 = pm.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        }
        {
            uint reg_in1 = c.A3; uint reg_in2 = c.V0;
            c.V0 = (uint)((int)reg_in1 < (int)reg_in2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 7, 2, c.V0, reg_in1, reg_in2);
            }
        }
        // Past the 0xDF0000 limit (signed), the record is marked with 0xFFFC and skipped in the
        // same way.
        if (c.V0 != 0) {
            pm.WriteU16(c.A1 + 18, (ushort)(c.A2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(6, c.A1 + 18, c.A2);
            }
            func_80106EB4(c, m);
            return;
        }
        // This performs the same update as the first loop, but without the +16 counter, and it is
        // split across two methods. At the hand-off, V0 holds the word at +4, A0 the old word at
        // +12, and V1 that old value plus 16384.
        c.V0 = pm.ReadU32(c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A1, c.V0);
        }
        c.V1 = pm.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A1 + 8, c.V1);
        }
        c.A0 = pm.ReadU32(c.A1 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.A1 + 12, c.A0);
        }
        {
            uint reg_in1 = c.V0; uint reg_in2 = c.V1;
            c.V0 = reg_in1 + reg_in2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, reg_in1, reg_in2);
            }
        }
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 4, c.V1);
        }
        pm.WriteU32(c.A1, (uint)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A1, c.V0);
        }
        c.V0 = pm.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        }
        {
            uint reg_old = c.V1;
            c.V1 = c.V1 + (uint)(int)(short)16384;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)16384, c.V1, reg_old);
            }
        }
        func_80106EA8(c, m);
        return;
    }

    /// <summary>
    /// Finishes a record started by func_80106E5C, so it is only correct when entered from there
    /// with V0, V1, A0 and A1 still intact. It stores the grown +12 and adds the old +12 to +4,
    /// then counts, steps and exits exactly as func_80106EB4 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106EA8(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        pm.WriteU32(c.A1 + 12, (uint)(c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.A1 + 12, c.V1);
        }
        {
            uint reg_in1 = c.V0; uint reg_in2 = c.A0;
            c.V0 = reg_in1 + reg_in2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, reg_in1, reg_in2);
            }
        }
        pm.WriteU32(c.A1 + 4, (uint)(c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A1 + 4, c.V0);
        }
        {
            uint reg_old = c.S5;
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 21, (short)1, c.S5, reg_old);
            }
        }
        {
            uint reg_old = c.S5;
            c.V0 = (uint)((int)(c.S5) < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 21, (short)2, c.V0, reg_old);
            }
        }
        // While S5 is below 2, another record follows. Each one is handled by a nested call back
        // into func_80106E5C, so the chain runs over two records in all.
        if (c.V0 != 0) {
            {
                uint reg_old = c.A1;
                c.A1 = c.A1 + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)40, c.A1, reg_old);
                }
            }
            func_80106E5C(c, m);
            return;
        }
        {
            uint reg_old = c.A1;
            c.A1 = c.A1 + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, (short)40, c.A1, reg_old);
            }
        }
        // Epilogue: RA, FP and S7 down to S0 are reloaded from offsets 60 down to 24 of the
        // 64-byte stack frame, and SP then moves up by 64. This also puts back the caller's S2 and
        // S5, which these methods used as pointer and counter.
        c.RA = pm.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 60, c.RA);
        }
        c.FP = pm.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 56, c.FP);
        }
        c.S7 = pm.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 52, c.S7);
        }
        c.S6 = pm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 48, c.S6);
        }
        c.S5 = pm.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 44, c.S5);
        }
        c.S4 = pm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 40, c.S4);
        }
        c.S3 = pm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 36, c.S3);
        }
        c.S2 = pm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32, c.S2);
        }
        c.S1 = pm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        {
            uint reg_old = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)64, c.SP, reg_old);
            }
        }
        return;
    }

    /// <summary>
    /// The skip path for a record of the second block: it counts the record, steps A1 by 40, and
    /// either loops into func_80106E5C or unwinds the frame, without touching memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106EB4(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;
        {
            uint reg_old = c.S5;
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 21, (short)1, c.S5, reg_old);
            }
        }
        {
            uint reg_old = c.S5;
            c.V0 = (uint)((int)(c.S5) < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 21, (short)2, c.V0, reg_old);
            }
        }
        // The same two-record limit as in func_80106EA8, checked after the count has been
        // incremented.
        if (c.V0 != 0) {
            {
                uint reg_old = c.A1;
                c.A1 = c.A1 + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)40, c.A1, reg_old);
                }
            }
            func_80106E5C(c, m);
            return;
        }
        {
            uint reg_old = c.A1;
            c.A1 = c.A1 + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, (short)40, c.A1, reg_old);
            }
        }
        // This is the same frame restore as in func_80106EA8, so the chain can end on either path.
        c.RA = pm.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 60, c.RA);
        }
        c.FP = pm.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 56, c.FP);
        }
        c.S7 = pm.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 52, c.S7);
        }
        c.S6 = pm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 48, c.S6);
        }
        c.S5 = pm.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 44, c.S5);
        }
        c.S4 = pm.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 40, c.S4);
        }
        c.S3 = pm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 36, c.S3);
        }
        c.S2 = pm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32, c.S2);
        }
        c.S1 = pm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        {
            uint reg_old = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)64, c.SP, reg_old);
            }
        }
        return;
    }

}
