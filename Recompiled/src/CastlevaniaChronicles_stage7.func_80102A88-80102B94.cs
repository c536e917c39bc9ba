/*
 * Draws a grid of sprites by walking an array of 16-bit entries at S0, one entry per sprite.
 * func_80102A88 fills a sprite record on the stack at SP+16. It derives the bytes at SP+30 and
 * SP+31 and the halfword at SP+28 from the entry, using multiply-high divisions by the values in
 * S3 and S5, then falls into func_80102B94. That method fills SP+32 and SP+34 from the same entry,
 * advances S0, and passes the record, the table in S7 and the constant 13 to GsSortSprite. An
 * inner loop repeats while S2 stays below 4, with S1 stepping down by 32, and an outer loop
 * repeats while S6 stays below 4, with S4 stepping down by 32; register and memory steps are
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Builds one sprite record for the current entry at S0, then continues in func_80102B94; it is
    /// re-entered through the dispatcher at 0x80102A88 for each further sprite in a row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102A88_stage7(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // The halfwords at SP+88 and SP+92 are copied unchanged into SP+20 and SP+22 on each pass,
        // so every sprite drawn here gets the same pair.
        c.V1 = e.ReadU16(c.SP + 88);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 88, c.V1);
        c.A0 = e.ReadU16(c.SP + 92);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, c.SP + 92, c.A0);
        // 32 goes to both SP+24 and SP+26, matching the step of 32 by which S1 and S4 are lowered
        // and the shift by 5 (times 32) applied to the byte fields.
        c.V0 = 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // S1 and S4 go into SP+40 and SP+42; S1 is lowered only after this store, so this sprite
        // gets the value from before the step.
        e.WriteU16(c.SP + 40, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 40, c.S1);
        e.WriteU16(c.SP + 42, (ushort)c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.SP + 42, c.S4);
        e.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        e.WriteU16(c.SP + 20, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20, c.V1);
        e.WriteU16(c.SP + 22, (ushort)c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(4, c.SP + 22, c.A0);
        // Take the entry h. q is the high word of h*S3 shifted right 4, and the next shifts and
        // adds build 49*q as ((q<<1)+q)<<4 plus q; for example q = 2 gives 6, then 96, then 98.
        // Subtracting leaves r = h - 49*q, masked to 16 bits.
        c.A0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, c.S0, c.A0);
        uint temp_a0 = c.A0;
        uint temp_s3 = c.S3;
        ulong mult2 = (ulong)temp_a0 * temp_s3;
        c.LO = (uint)mult2;
        c.HI = (uint)(mult2 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(4, 19, c.HI, c.LO, temp_a0, temp_s3, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint temp_v1 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(3, 3, 4, c.V1, temp_v1);
        uint temp_v1_2 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_2);
        uint temp_v0 = c.V0;
        uint temp_v1_3 = c.V1;
        c.V0 = temp_v0 + temp_v1_3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1_3);
        uint temp_v0_2 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_2);
        uint temp_v0_3 = c.V0;
        uint temp_v1_4 = c.V1;
        c.V0 = temp_v0_3 + temp_v1_4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1_4);
        uint temp_a0_2 = c.A0;
        uint temp_v0_4 = c.V0;
        c.A0 = temp_a0_2 - temp_v0_4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0_2, temp_v0_4);
        uint temp_a0_3 = c.A0;
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(4, 4, 65535, c.A0, temp_a0_3);
        // Second multiply-high: t is the high word of r*S5, then q2 = (t + ((r - t) >> 1)) >> 2.
        // Next 7*q2 is formed as (q2<<3) - q2, so q2 = 3 gives 24 - 3 = 21, and r - 7*q2 is kept.
        uint temp_a0_4 = c.A0;
        uint temp_s5 = c.S5;
        ulong mult2_2 = (ulong)temp_a0_4 * temp_s5;
        c.LO = (uint)mult2_2;
        c.HI = (uint)(mult2_2 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(4, 21, c.HI, c.LO, temp_a0_4, temp_s5, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint temp_a0_5 = c.A0;
        uint temp_v1_5 = c.V1;
        c.V0 = temp_a0_5 - temp_v1_5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 4, 3, c.V0, temp_a0_5, temp_v1_5);
        uint temp_v0_5 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0_5);
        uint temp_v1_6 = c.V1;
        uint temp_v0_6 = c.V0;
        c.V1 = temp_v1_6 + temp_v0_6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_6);
        uint temp_v1_7 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1_7);
        uint temp_v1_8 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_8);
        uint temp_v0_7 = c.V0;
        uint temp_v1_9 = c.V1;
        c.V0 = temp_v0_7 - temp_v1_9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_7, temp_v1_9);
        uint temp_a0_6 = c.A0;
        uint temp_v0_8 = c.V0;
        c.A0 = temp_a0_6 - temp_v0_8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0_6, temp_v0_8);
        uint temp_a0_7 = c.A0;
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(4, 4, 65535, c.A0, temp_a0_7);
        // Multiplying that remainder by 32 and storing only the low byte at SP+30 means a
        // remainder of 8 or more would wrap, since 8*32 = 256.
        uint temp_a0_8 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 5, c.A0, temp_a0_8);
        // For this byte store PGXP only drops tracking for the address instead of recording the
        // value.
        e.WriteU8(c.SP + 30, (byte)c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
        // Recomputes r the same way from a fresh read of the entry; this time q2 itself, not r -
        // 7*q2, is kept.
        c.V1 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.S0, c.V1);
        uint temp_v1_10 = c.V1;
        uint temp_s3_2 = c.S3;
        ulong mult2_3 = (ulong)temp_v1_10 * temp_s3_2;
        c.LO = (uint)mult2_3;
        c.HI = (uint)(mult2_3 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(3, 19, c.HI, c.LO, temp_v1_10, temp_s3_2, false);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        uint temp_t4 = c.T4;
        c.A0 = c.T4 >> 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(4, 12, 4, c.A0, temp_t4);
        uint temp_a0_9 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_9);
        uint temp_v0_9 = c.V0;
        uint temp_a0_10 = c.A0;
        c.V0 = temp_v0_9 + temp_a0_10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_9, temp_a0_10);
        uint temp_v0_10 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_10);
        uint temp_v0_11 = c.V0;
        uint temp_a0_11 = c.A0;
        c.V0 = temp_v0_11 + temp_a0_11;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_11, temp_a0_11);
        uint temp_v1_11 = c.V1;
        uint temp_v0_12 = c.V0;
        c.V1 = temp_v1_11 - temp_v0_12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_11, temp_v0_12);
        uint temp_v1_12 = c.V1;
        c.V1 = c.V1 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(3, 3, 65535, c.V1, temp_v1_12);
        uint temp_v1_13 = c.V1;
        uint temp_s5_2 = c.S5;
        ulong mult2_4 = (ulong)temp_v1_13 * temp_s5_2;
        c.LO = (uint)mult2_4;
        c.HI = (uint)(mult2_4 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(3, 21, c.HI, c.LO, temp_v1_13, temp_s5_2, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint temp_v1_14 = c.V1;
        uint temp_v0_13 = c.V0;
        c.V1 = temp_v1_14 - temp_v0_13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_14, temp_v0_13);
        uint temp_v1_15 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1_15);
        uint temp_v0_14 = c.V0;
        uint temp_v1_16 = c.V1;
        c.V0 = temp_v0_14 + temp_v1_16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_14, temp_v1_16);
        // q2 is masked to 16 bits and multiplied by 32, and its low byte is stored at SP+31.
        uint temp_v0_15 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(2, 2, 2, c.V0, temp_v0_15);
        uint temp_v0_16 = c.V0;
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 65535, c.V0, temp_v0_16);
        uint temp_v0_17 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_17);
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // Third read of the entry: only q, the high word of h*S3 shifted right 4 and masked to 16
        // bits, is needed here.
        c.V0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0, c.V0);
        uint temp_v0_18 = c.V0;
        uint temp_s3_3 = c.S3;
        ulong mult2_5 = (ulong)temp_v0_18 * temp_s3_3;
        c.LO = (uint)mult2_5;
        c.HI = (uint)(mult2_5 >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 19, c.HI, c.LO, temp_v0_18, temp_s3_3, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint temp_v1_17 = c.V1;
        c.V0 = c.V1 >> 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(2, 3, 4, c.V0, temp_v1_17);
        uint temp_v0_19 = c.V0;
        c.V1 = c.V0 & 65535;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(3, 2, 65535, c.V1, temp_v0_19);
        uint temp_v1_18 = c.V1;
        // The branch chooses the halfword later stored at SP+28: q below 12 gives q + 4, otherwise
        // q + 9. For example q = 3 gives 7 and q = 12 gives 21. The compare is signed, but the
        // 16-bit mask keeps q non-negative.
        c.V0 = (uint)(((int)c.V1 < 12) ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 3, 12, c.V0, temp_v1_18);
        if (c.V0 != 0) {
            uint temp_v1_19 = c.V1;
            c.A3 = c.V1 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 3, 4, c.A3, temp_v1_19);
        } else {
            uint temp_v1_20 = c.V1;
            c.A3 = c.V1 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 3, 4, c.A3, temp_v1_20);
            uint temp_v1_21 = c.V1;
            c.A3 = c.V1 + 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 3, 9, c.A3, temp_v1_21);
        }
        // Arguments for GsSortSprite: the record at SP+16, the table pointer held in S7, and 13 as
        // the third argument.
        uint temp_sp = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp);
        c.A1 = c.S7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        uint temp_s1 = c.S1;
        // S1 steps down by 32 for the next sprite in the row.
        c.S1 = c.S1 - 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 17, -32, c.S1, temp_s1);
        e.WriteU16(c.SP + 28, (ushort)c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(7, c.SP + 28, c.A3);
        // Control continues directly in func_80102B94, which completes the record and draws it.
        func_80102B94(c, m);
    }

    /// <summary>
    /// Completes the record, draws it, and advances the entry pointer and counters. It then picks
    /// the next step: another sprite, the next row via func_80102A80, or returning with the saved
    /// registers restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102B94(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // S2 counts sprites within the row; it is incremented before drawing, so the later test
        // sees a count that includes this sprite.
        c.V0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0, c.V0);
        uint temp_s2 = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(18, 18, 1, c.S2, temp_s2);
        // The bits above bit 8 of the entry become SP+32 as ((h >> 9) << 4) + 960; for example h =
        // 1024 gives 2, then 32, then 992.
        uint temp_v0 = c.V0;
        c.V0 = c.V0 >> 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(2, 2, 9, c.V0, temp_v0);
        uint temp_v0_2 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_2);
        uint temp_v0_3 = c.V0;
        c.V0 = c.V0 + 960;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, 960, c.V0, temp_v0_3);
        e.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 32, c.V0);
        // The low 9 bits of the entry go to SP+34, and S0 advances by 2 so the next pass reads the
        // next halfword.
        c.V0 = e.ReadU16(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0, c.V0);
        uint temp_s0 = c.S0;
        c.S0 = c.S0 + 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 2, c.S0, temp_s0);
        uint temp_v0_4 = c.V0;
        c.V0 = c.V0 & 511;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 511, c.V0, temp_v0_4);
        e.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 34, c.V0);
        // RA is set to the guest return address, as a guest call would set it; GsSortSprite
        // receives the A0, A1 and A2 prepared in func_80102A88.
        c.RA = 2148543424;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        Recompiled.CastlevaniaChronicles_main.GsSortSprite(c, m);
        uint temp_s2_2 = c.S2;
        // While S2 is below 4, the body is re-entered through the dispatcher at func_80102A88's
        // address to draw the next sprite in the same row.
        c.V0 = (uint)(((int)c.S2 < 4) ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(2, 18, 4, c.V0, temp_s2_2);
        if (c.V0 != 0) {
            Dispatcher.Call(c, m, 0x80102A88);
            return;
        }
        // At the end of a row, S6 counts rows; while it stays below 4, S4 moves down by 32 and
        // func_80102A80 starts the next row.
        uint temp_s6 = c.S6;
        c.S6 = c.S6 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(22, 22, 1, c.S6, temp_s6);
        uint temp_s6_2 = c.S6;
        c.V0 = (uint)(((int)c.S6 < 4) ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(2, 22, 4, c.V0, temp_s6_2);
        if (c.V0 != 0) {
            uint temp_s4 = c.S4;
            c.S4 = c.S4 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(20, 20, -32, c.S4, temp_s4);
            func_80102A80(c, m);
            return;
        }
        // After the last row, S4 still steps by 32. RA and S7 down to S0 are then reloaded from
        // SP+128 down to SP+96, and the 136-byte frame is released, restoring the caller's
        // registers.
        uint temp_s4_2 = c.S4;
        c.S4 = c.S4 - 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(20, 20, -32, c.S4, temp_s4_2);
        c.RA = e.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 128, c.RA);
        c.S7 = e.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 124, c.S7);
        c.S6 = e.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 120, c.S6);
        c.S5 = e.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 116, c.S5);
        c.S4 = e.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 112, c.S4);
        c.S3 = e.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.S2 = e.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 104, c.S2);
        c.S1 = e.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = e.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 96, c.S0);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 136;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 136, c.SP, temp_sp_2);
        return;
    }
}
