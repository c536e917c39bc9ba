/*
 * Picks one of two fixed byte tables by comparing a stored halfword, scaled by 256, with the word
 * at S1+92. It stores the table pointer and its first two bytes in fixed globals, and may flip a
 * flag byte in the record at S1. It then turns the record's words at S1+88 and S1+92 into whole
 * units by signed division by 256 and passes them, with two stored halfwords, to func_80012B8C;
 * that result goes to func_8001468C. It measures the absolute distances between the record and
 * those halfwords. If the larger distance is nonzero, execution continues through Dispatcher.Call;
 * if it is zero, record fields are reset and func_80109174 runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Works on emulated MIPS registers in CpuContext, so S1 must hold the record base on entry.
    /// Each Pgxp.CpuTracking block mirrors the step just before it into the precision-tracking
    /// state, using MIPS register numbers (2 is V0, 3 is V1, 4 to 7 are A0 to A3).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108F48(CpuContext c, IMemory m)
    {
        // The typed PSMemory is used for reads and writes, while the untyped m is what gets passed
        // on to callees.
        PSMemory e = (PSMemory)m;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // This is the same halfword that is later read into A3 and used as the second coordinate
        // the record is measured against.
        uint address = c.V0-19536u;
        c.V0 = e.ReadU16(address);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address, c.V0);
        }
        c.V1 = e.ReadU32((c.S1+92u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
        }
        uint vd = c.V0;
        // Shifting left by 8 puts the halfword on the same scale as the record word (whole units
        // times 256); for example, 3 becomes 768.
        c.V0 = (c.V0 << (int)(8 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, vd);
        }
        uint temp_a0 = c.V0;
        uint temp_v1 = c.V1;
        // This is a signed compare. With 768 against a record word of 1000, V0 becomes 1 and the
        // second table (offset -6824) is chosen; with a record word of 500, the first table
        // (offset -6820) is used.
        c.V0 = (uint)(((int)temp_a0 < (int)temp_v1) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 2, 3, c.V0, temp_a0, temp_v1);
        }
        if (c.V0 == 0) {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint vd_3 = c.V1;
            c.V0 = c.V1 - 6820u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, (short)(-6820), c.V0, vd_3);
            }
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            // Stores the chosen table pointer in a global word, which is read back below to index
            // the table.
            e.WriteU32((c.A2-19524u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
            }
            // V0 gets the table's first byte; bit 7 of that byte is tested below.
            c.V0 = e.ReadU8((c.V1-6820u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        } else {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint vd_2 = c.V1;
            c.V0 = c.V1 - 6824u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, (short)(-6824), c.V0, vd_2);
            }
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            e.WriteU32((c.A2-19524u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
            }
            c.V0 = e.ReadU8((c.V1-6824u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A0 is 1 on both paths, since it is the value stored to the halfword at -19516 either
            // way.
            c.A0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // Clears the table index halfword. It is read back below with no call in between, so the
        // table lookup there always uses entry 0.
        e.WriteU16((c.A1-19466u), (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
        }
        uint vd_4 = c.V0;
        // Only bit 7 of the table's first byte decides whether the flag byte at S1+6 is rewritten.
        c.V0 = (c.V0 & 128u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)128, c.V0, vd_4);
        }
        if (c.V0 == 0) {
            e.WriteU16((c.V1-19516u), (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            }
        } else {
            e.WriteU16((c.V1-19516u), (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            }
            c.V0 = e.ReadU8((c.S1+6u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint temp_v0_3 = c.V0;
            uint temp_a0_3 = c.A0;
            // An unsigned byte below 1 means exactly zero, so the flag byte becomes 1 if it was 0,
            // and 0 otherwise.
            c.V0 = (uint)((temp_v0_3 < temp_a0_3) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltu(2, 2, 4, c.V0, temp_v0_3, temp_a0_3);
            }
            e.WriteU8((c.S1+6u), (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }
        }
        c.V0 = (uint)(short)e.ReadU16((c.A1-19466u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
        }
        c.V1 = e.ReadU32((c.A2-19524u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
        }
        uint vd_7 = c.V0;
        // Entries are two bytes wide, so the index is doubled before it is added to the table
        // pointer.
        c.V0 = (c.V0 << (int)(1 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 1, c.V0, vd_7);
        }
        uint temp_v0_5 = c.V0;
        uint temp_v1_5 = c.V1;
        c.V0 = temp_v0_5 + temp_v1_5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1_5);
        }
        c.A0 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(4);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // The entry's first byte is stored as a halfword global, and its second byte is stored in
        // the next statements.
        e.WriteU16((c.V1-19532u), (ushort)c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
        }
        c.V1 = e.ReadU8((c.V0+1u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU16((c.V0-19518u), (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
        }
        c.A0 = e.ReadU32((c.S1+88u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
        }
        // Adding 255 before the arithmetic shift makes the division by 256 round toward zero. For
        // example, -1 becomes 254 and then 0, and -256 becomes -1 and then -1.
        if ((int)c.A0 < 0) {
            uint vd_8 = c.A0;
            c.A0 = c.A0 + 255u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)255, c.A0, vd_8);
            }
        }
        c.A1 = e.ReadU32((c.S1+92u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 92u, c.A1);
        }
        // Both branches shift A0. Only a negative Y word gets the +255 rounding before its own
        // shift below.
        if ((int)c.A1 >= 0) {
            uint vd_9 = c.A0;
            c.A0 = (uint)((int)c.A0 >> (int)(8 & 0b11111));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 8, c.A0, vd_9);
            }
        } else {
            uint vd_10 = c.A0;
            c.A0 = (uint)((int)c.A0 >> (int)(8 & 0b11111));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 8, c.A0, vd_10);
            }
            uint vd_11 = c.A1;
            c.A1 = c.A1 + 255u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, (short)255, c.A1, vd_11);
            }
        }
        c.S0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }
        c.S2 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(18, c.S2);
        }
        // A2 and A3 are the two stored coordinates, passed along with the record's X and Y in
        // whole units.
        c.A2 = e.ReadU16((c.S0-19538u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0 - 19538u, c.A2);
        }
        c.A3 = e.ReadU16((c.S2-19536u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(7, c.S2 - 19536u, c.A3);
        }
        uint vd_12 = c.A1;
        c.A1 = (uint)((int)c.A1 >> (int)(8 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 8, c.A1, vd_12);
        }
        // The return-address register is loaded before each call so the callee sees the expected
        // RA value.
        c.RA = 2148569128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        uint sp_1 = c.SP;
        // func_8001468C gets two stack addresses; the signed halfwords at SP+32 and SP+34 are read
        // back after it returns.
        c.A1 = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 29, (short)32, c.A1, sp_1);
        }
        uint sp_2 = c.SP;
        c.A2 = c.SP + 34u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, (short)34, c.A2, sp_2);
        }
        c.RA = 2148569144u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8001468C(c, m);
        c.V0 = e.ReadU32((c.S1+88u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
        }
        if ((int)c.V0 < 0) {
            uint vd_13 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)255, c.V0, vd_13);
            }
        }
        uint vd_14 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)(8 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 8, c.V0, vd_14);
        }
        c.V1 = e.ReadU16((c.S0-19538u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S0 - 19538u, c.V1);
        }
        c.A0 = e.ReadU32((c.S1+92u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
        }
        uint temp_v0_6 = c.V0;
        uint temp_v1_6 = c.V1;
        // dX is the record's X in whole units minus the stored halfword at -19538. The next branch
        // turns it into its absolute value in A1.
        c.V0 = temp_v0_6 - temp_v1_6;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_6, temp_v1_6);
        }
        if ((int)c.V0 >= 0) {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 2, c.A1);
            }
        } else {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 2, c.A1);
            }
            uint zero_1 = 0u;
            uint temp_a1 = c.A1;
            c.A1 = zero_1 - temp_a1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(5, 0, 5, c.A1, zero_1, temp_a1);
            }
        }
        if ((int)c.A0 < 0) {
            uint vd_15 = c.A0;
            c.A0 = c.A0 + 255u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short)255, c.A0, vd_15);
            }
        }
        c.V0 = e.ReadU16((c.S2-19536u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S2 - 19536u, c.V0);
        }
        uint vd_16 = c.A0;
        c.V1 = (uint)((int)c.A0 >> (int)(8 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 4, 8, c.V1, vd_16);
        }
        uint temp_v1_7 = c.V1;
        uint temp_v0_7 = c.V0;
        // dY is computed the same way against the halfword at -19536 and then made absolute. For
        // example, an X word of 20480 against 70 gives dX=10, and a Y word of 12800 against 58
        // gives dY=-8, so |dY|=8.
        c.V1 = temp_v1_7 - temp_v0_7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_7, temp_v0_7);
        }
        if ((int)c.V1 < 0) {
            uint zero_2 = 0u;
            uint temp_v1_8 = c.V1;
            c.V1 = zero_2 - temp_v1_8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 0, 3, c.V1, zero_2, temp_v1_8);
            }
        }
        uint temp_v1_9 = c.V1;
        uint temp_a1_2 = c.A1;
        // This keeps the larger absolute distance in A1 and loads the matching output halfword:
        // SP+32 when |dY| < |dX|, otherwise SP+34. With 8 against 10, A1 stays 10 and SP+32 is
        // read.
        c.V0 = (uint)(((int)temp_v1_9 < (int)temp_a1_2) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 3, 5, c.V0, temp_v1_9, temp_a1_2);
        }
        if (c.V0 != 0) {
            c.A0 = (uint)(short)e.ReadU16((c.SP+32u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.SP + 32u, c.A0);
            }
        } else {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 3, c.A1);
            }
            c.A0 = (uint)(short)e.ReadU16((c.SP+34u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.SP + 34u, c.A0);
            }
        }
        // A0 becomes the absolute value of the selected halfword, and V1 takes the larger
        // distance.
        if ((int)c.A0 >= 0) {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 5, c.V1);
            }
        } else {
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 5, c.V1);
            }
            uint zero_3 = 0u;
            uint temp_a0_4 = c.A0;
            c.A0 = zero_3 - temp_a0_4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4, 0, 4, c.A0, zero_3, temp_a0_4);
            }
        }
        // A nonzero distance is passed on with V0 set to the distance shifted left 16; 10 becomes
        // 655360. Execution then continues through the dispatcher, with this method returning
        // right after.
        if (c.V1 != 0) {
            uint vd_17 = c.V1;
            c.V0 = (c.V1 << (int)(16 & 0b11111));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 16, c.V0, vd_17);
            }
            Dispatcher.Call(c, m, 2148569308u);
            return;
        }
        uint vd_18 = c.V1;
        c.V0 = (c.V1 << (int)(16 & 0b11111));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 16, c.V0, vd_18);
        }
        c.V1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 0, c.V1);
        }
        // This point is reached only when both distances are zero. The words at S1+140 and S1+156
        // are cleared and the halfword at S1+86 is set to 1.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU32((c.S1+140u), 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S1 + 140u, 0u);
        }
        e.WriteU32((c.S1+156u), 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S1 + 156u, 0u);
        }
        e.WriteU16((c.S1+86u), (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
        }
        // This call follows on from the same registers and memory state.
        func_80109174(c, m);
    }
}
