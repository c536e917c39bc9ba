/*
 * Five routines work on 180-byte records in a table whose base is a lui constant minus 22456.
 * func_80106C80, func_80106CFC and func_80106D88 call func_80029768 for a record index. When that
 * index is non-negative, each computes the record address and fills fixed fields with its own
 * values; on a negative index, func_80106CFC and func_80106D88 leave V0 as all ones.
 * func_80106D68_ending is a tail that finishes a record and pops a frame its caller pushed, while
 * func_80106DEC counts down the 16-bit field at offset 86 of a record passed in A1. With
 * Pgxp.CpuTracking on, register and memory operations are mirrored into PgxpCpu by MIPS register
 * number (29 sp, 31 ra, 2 v0, 3 v1, 4 a0, 5 a1).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_ending {
    /// <summary>
    /// Resets one record chosen by func_80029768: it writes 1 and 6 into the bytes at offsets 4 and
    /// 1, clears the halfword countdown at 86 and the byte at 5, then zeroes fifteen words from
    /// offset 116 to 172. A negative index skips every write. c.SP must point at guest stack memory
    /// with room for a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106C80(CpuContext c, IMemory m)
    {
        // The sized reads and writes need the concrete PSMemory; any other IMemory makes this cast
        // throw InvalidCastException.
        PSMemory e = (PSMemory) m;
        uint oldSp = c.SP;
        // Pushes a 24-byte frame and keeps the caller's RA at SP+16, because the nested call below
        // overwrites RA; the epilogue reloads it and pops the same 24 bytes, so both sizes must
        // stay equal.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // RA gets the guest address just after the call, as a MIPS jal would set it, before
        // func_80029768 runs.
        c.RA = 2148560016;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c, m);
        // The result of func_80029768 in V0 becomes the record index; it is tested as a signed
        // value, so any value with the top bit set counts as negative.
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 2, c.V1);
        }
        uint shiftIn1;
        uint addLhs1;
        uint addRhs1;
        uint shiftIn2;
        uint subLhs;
        uint subRhs;
        uint shiftIn3;
        uint luiBase;
        uint addLhs2;
        uint addRhs2;
        uint entryBase;
        uint oldCount;
        uint oldCursor;
        uint lastCursor;
        if ((int) c.V1 >= 0) {
            // A1 is the loop counter; starting at 14, it allows fifteen stores before it drops
            // below zero.
            c.A1 = 14;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            shiftIn1 = c.V1;
            // Multiplies the index by 180 using shifts and adds: 2i, then 3i, then 48i, then 45i,
            // then 180i. For index 2 the steps give 4, 6, 96, 90 and 360, so the record starts 360
            // bytes past the table base.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftIn1);
            }
            addLhs1 = c.V0;
            addRhs1 = c.V1;
            c.V0 = addLhs1 + addRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, addLhs1, addRhs1);
            }
            shiftIn2 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 4, c.V1, shiftIn2);
            }
            subLhs = c.V1;
            subRhs = c.V0;
            c.V1 = subLhs - subRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, subLhs, subRhs);
            }
            shiftIn3 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, shiftIn3);
            }
            // The table base is this lui constant minus 22456; the record address is that base
            // plus 180 times the index.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            luiBase = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -22456, c.V0, luiBase);
            }
            addLhs2 = c.V1;
            addRhs2 = c.V0;
            c.V1 = addLhs2 + addRhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, addLhs2, addRhs2);
            }
            entryBase = c.V1;
            // A0 starts 56 bytes into the record so that A0+116 first lands on offset 172.
            c.A0 = c.V1 + 56;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 3, 56, c.A0, entryBase);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1 + 4, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);
            }
            c.V0 = 6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1 + 1, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            }
            // Clears the halfword countdown that func_80106DEC decrements.
            e.WriteU16(c.V1 + 86, (ushort) (0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.V1 + 86, 0);
            }
            e.WriteU8(c.V1 + 5, (byte) (0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 5, 0);
            }
            // Each pass polls interrupts, zeroes the word at A0+116 and then steps A0 down by 4.
            // Offsets 172, 168 and so on down to 116 are cleared while A1 runs from 14 down to 0;
            // at -1 the loop exits before moving A0 inside the loop.
            while (true) {
                Interrupts.Poll(c, m);
                e.WriteU32(c.A0 + 116, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.A0 + 116, 0);
                }
                oldCount = c.A1;
                c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, -1, c.A1, oldCount);
                }
                if ((int) c.A1 < 0) {
                    break;
                }
                oldCursor = c.A0;
                c.A0 = c.A0 - 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, -4, c.A0, oldCursor);
                }
            }
            // This step down by 4 also runs on exit, so A0 ends at the record address minus 4.
            lastCursor = c.A0;
            c.A0 = c.A0 - 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, -4, c.A0, lastCursor);
            }
        }
        // Reloads the caller's RA saved by the prologue; this has to follow the nested call, since
        // that call is what replaced RA.
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
    }
    
    /// <summary>
    /// Sets up a record chosen by func_80029768 with its own values: 1 at offset 4, 3 at offset 1,
    /// words 16384 and 36864 at 88 and 92, a countdown of 96 at 86, and words 1, 16 and 0 at 116,
    /// 120 and 132. On a negative index nothing is written and V0 ends as all ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106CFC(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.RA = 2148560140;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 2, c.V1);
        }
        uint shiftInPos;
        uint shiftInNeg;
        if ((int) c.V1 >= 0) {
            shiftInPos = c.V1;
            // Same 180-byte stride as func_80106C80: index 1 steps through 2, 3, 48, 45 and 180.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftInPos);
            }
            uint addLhs1 = c.V0;
            uint addRhs1 = c.V1;
            c.V0 = addLhs1 + addRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, addLhs1, addRhs1);
            }
            uint shiftIn2 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 4, c.V1, shiftIn2);
            }
            uint subLhs = c.V1;
            uint subRhs = c.V0;
            c.V1 = subLhs - subRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, subLhs, subRhs);
            }
            uint shiftIn3 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, shiftIn3);
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint luiBase = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -22456, c.V0, luiBase);
            }
            uint addLhs2 = c.V1;
            uint addRhs2 = c.V0;
            c.V1 = addLhs2 + addRhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, addLhs2, addRhs2);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1 + 4, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1 + 1, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            }
            c.V0 = 16384;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.V1 + 88, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 88, c.V0);
            }
            uint zeroReg = 0;
            // 36864 is built by ori from the zero register, so the tracker records it as derived
            // from register 0 rather than as a constant.
            c.V0 = 36864;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 0, 36864, c.V0, zeroReg);
            }
            e.WriteU32(c.V1 + 92, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 92, c.V0);
            }
            c.V0 = 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A countdown of 96 means func_80106DEC calls func_80029498 on its 96th call for this
            // record.
            e.WriteU16(c.V1 + 86, (ushort) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.V1 + 86, c.V0);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The last three stores match the body of func_80106D68_ending.
            e.WriteU32(c.V1 + 116, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 116, c.V0);
            }
            c.V0 = 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.V1 + 120, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 120, c.V0);
            }
            e.WriteU32(c.V1 + 132, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V1 + 132, 0);
            }
        } else {
            shiftInNeg = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftInNeg);
            }
            // On a negative index V0 ends as 0xFFFFFFFF, which is -1 as a signed value.
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
    }
    
    /// <summary>
    /// Finishes a record and returns through a frame it never built. It stores V0 at offset 116 of
    /// the record in V1, writes 16 at 120 and 0 at 132, then reloads RA from SP+16 and pops 24
    /// bytes. The caller must already have pushed a 24-byte frame with RA saved at SP+16 and loaded
    /// V1 with the record address, as func_80106CFC does before its matching stores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106D68_ending(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        e.WriteU32(c.V1 + 116, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 116, c.V0);
        }
        c.V0 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU32(c.V1 + 120, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 120, c.V0);
        }
        e.WriteU32(c.V1 + 132, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.V1 + 132, 0);
        }
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
    }
    
    /// <summary>
    /// Sets up a record chosen by func_80029768 by writing 1 into the bytes at offsets 4 and 1 and
    /// a countdown of 224 at 86. A negative index writes nothing and leaves V0 as all ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106D88(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.RA = 2148560280;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 2, c.V1);
        }
        uint shiftInPos;
        uint shiftInNeg;
        if ((int) c.V1 >= 0) {
            shiftInPos = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftInPos);
            }
            uint addLhs1 = c.V0;
            uint addRhs1 = c.V1;
            c.V0 = addLhs1 + addRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, addLhs1, addRhs1);
            }
            uint shiftIn2 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 4, c.V1, shiftIn2);
            }
            uint subLhs = c.V1;
            uint subRhs = c.V0;
            c.V1 = subLhs - subRhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, subLhs, subRhs);
            }
            uint shiftIn3 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, shiftIn3);
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint luiBase = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -22456, c.V0, luiBase);
            }
            uint addLhs2 = c.V1;
            uint addRhs2 = c.V0;
            c.V1 = addLhs2 + addRhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, addLhs2, addRhs2);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.V1 + 4, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);
            }
            // V0 still holds 1, so the byte at offset 1 gets the same value as the byte at offset
            // 4.
            e.WriteU8(c.V1 + 1, (byte) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            }
            c.V0 = 224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // With 224 stored here, func_80106DEC reaches zero and calls func_80029498 on its
            // 224th call for this record.
            e.WriteU16(c.V1 + 86, (ushort) (c.V0 >> 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.V1 + 86, c.V0);
            }
        } else {
            shiftInNeg = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftInNeg);
            }
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
    }
    
    /// <summary>
    /// Takes a record address in A1 and decrements its 16-bit countdown at offset 86. While the new
    /// value is non-zero, it decrements the word at a fixed address plus 11168 and advances the
    /// word at plus 11176 by 8. When the value reaches zero, it calls func_80029498 instead, with
    /// the record in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106DEC(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        }
        // The record pointer arrives in A1 and is copied to A0, where it stays untouched into the
        // zero branch as the argument to func_80029498.
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 5, c.A0);
        }
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // The stored halfword is zero-extended here; the decrement works on 32 bits and only the
        // low 16 bits are written back.
        c.V0 = e.ReadU16(c.A0 + 86);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 86, c.V0);
        }
        uint oldTimer = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -1, c.V0, oldTimer);
        }
        e.WriteU16(c.A0 + 86, (ushort) (c.V0 >> 0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 86, c.V0);
        }
        uint newTimer = c.V0;
        // Masking lets the test see only the 16-bit value. A stored 1 becomes 0 and takes the call
        // branch, while a stored 0 becomes 0xFFFFFFFF, masks to 65535 and keeps counting.
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65535, c.V0, newTimer);
        }
        if (c.V0 != 0) {
            // A0 and A1 get the same upper-half address constant; the two words used below sit 8
            // bytes apart from it.
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = e.ReadU32(c.A0 + 11168);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 11168, c.V0);
            }
            c.V1 = e.ReadU32(c.A1 + 11176);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A1 + 11176, c.V1);
            }
            // Both words are read before either is written back: the word at +11168 goes down by 1
            // and the word at +11176 goes up by 8.
            uint oldCounter = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -1, c.V0, oldCounter);
            }
            uint oldPointer = c.V1;
            c.V1 = c.V1 + 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 8, c.V1, oldPointer);
            }
            e.WriteU32(c.A0 + 11168, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0 + 11168, c.V0);
            }
            e.WriteU32(c.A1 + 11176, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A1 + 11176, c.V1);
            }
        } else {
            // Only the upper-half constant reaches A1 here; A0 still holds the record, so
            // func_80029498 receives both.
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            // RA is set to the guest address after the call, as in the other routines.
            c.RA = 2148560412;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        // Both branches join here to reload the saved RA and pop the 24-byte frame.
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
    }
}
