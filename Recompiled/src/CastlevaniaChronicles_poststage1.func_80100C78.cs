/*
 * Builds one polygon record and two sprite records in the current stack frame, hands each to the
 * GsSortPoly or GsSortFastSprite routine, then restores saved registers and releases a 512-byte
 * frame. The polygon's four points come from the 32-byte entry that A2 selects in a table at
 * SP+96; the first halfword of each point is reduced by the halfword at S4+4348. Two bytes of that
 * record are the byte at A3 plus V0 plus 24 and the byte at A0 plus 24. Both sprites share the
 * record at SP+16; their offset 4 is 256 or 512 minus the same S4+4348 halfword. The code depends
 * on the caller's V0, A0, A2, A3, S4 and S5 and on saved registers at SP+480 to SP+504.
 */
namespace Recompiled;

using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
public static partial class CastlevaniaChronicles_poststage1 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100C78_poststage1(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory cm = (PSMemory)m;
        c.V1 = cm.ReadU8(c.A3);
        // The first argument of each PgxpCpu call is a MIPS register number (2 V0, 3 V1, 4 A0, 5
        // A1, 6 A2, 7 A3, 16 to 21 S0 to S5, 29 SP, 31 RA), mirroring the register step just
        // above.
        if (CpuTracking) { PgxpCpu.Invalidate(3); }
        // A3 is overwritten only after its byte was read; the halfword here is subtracted from
        // each point's first coordinate below.
        c.A3 = cm.ReadU16(c.S4 + 4348u);
        if (CpuTracking) { PgxpCpu.Lh(7, c.S4 + 4348u, c.A3); }
        uint temp_t6 = c.V1;
        uint temp_v0 = c.V0;
        // Byte at old A3 plus caller's V0 plus 24, kept to 8 bits at SP+92; e.g. 10 + 5 + 24 = 39,
        // while 240 + 0 + 24 wraps to 8.
        c.V1 = temp_t6 + temp_v0;
        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_t6, temp_v0); }
        uint temp_v1 = c.V1;
        c.V1 = c.V1 + 24;
        if (CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, temp_v1); }
        cm.WriteU8(c.SP + 92u, (byte)(c.V1));
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 92u, c.V1); }
        c.V0 = cm.ReadU8(c.A0);
        if (CpuTracking) { PgxpCpu.Invalidate(2); }
        uint temp_a0 = c.SP;
        // V1 stays the table base at SP+96 until the last point address is formed.
        c.V1 = c.SP + 96;
        if (CpuTracking) { PgxpCpu.Addi(3, 29, 96, c.V1, temp_a0); }
        uint temp_v0_2 = c.V0;
        c.V0 = c.V0 + 24;
        if (CpuTracking) { PgxpCpu.Addi(2, 2, 24, c.V0, temp_v0_2); }
        cm.WriteU8(c.SP + 93u, (byte)(c.V0));
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 93u, c.V0); }
        uint temp_a2 = c.A2;
        // A2 * 32 selects the entry; A2 = 2 gives SP+160.
        c.V0 = c.A2 << 5;
        if (CpuTracking) { PgxpCpu.Sll(2, 6, 5, c.V0, temp_a2); }
        uint temp_v1_2 = c.V1;
        uint temp_v0_3 = c.V0;
        c.V0 = temp_v1_2 + temp_v0_3;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_2, temp_v0_3); }
        uint address1 = c.V0;
        c.V0 = cm.ReadU16(address1);
        if (CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
        uint temp_a2_2 = c.A2;
        // With A2 now times 8, (A2 + k) * 4 equals the old A2 * 32 + 4k, so slot k of the entry
        // sits 4k bytes in.
        c.A2 = c.A2 << 3;
        if (CpuTracking) { PgxpCpu.Sll(6, 6, 3, c.A2, temp_a2_2); }
        uint temp_v0_4 = c.V0;
        uint temp_a3 = c.A3;
        // Slot 0 first halfword minus A3; e.g. 100 - 40 = 60 at SP+64. Only 16 bits are stored, so
        // a result below zero lands as its two's-complement halfword.
        c.V0 = temp_v0_4 - temp_a3;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_4, temp_a3); }
        cm.WriteU16(c.SP + 64u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 64u, c.V0); }
        uint temp_a2_3 = c.A2;
        c.V0 = c.A2 + 0x1;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 1, c.V0, temp_a2_3); }
        uint temp_v0_5 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_5); }
        uint temp_v1_3 = c.V1;
        uint temp_v0_6 = c.V0;
        c.V0 = temp_v1_3 + temp_v0_6;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_3, temp_v0_6); }
        uint address2 = c.V0;
        // Second halfword of each slot is copied unchanged; output pairs sit 8 bytes apart at
        // 64/66, 72/74, 80/82 and 88/90.
        c.V0 = cm.ReadU16(address2);
        if (CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
        cm.WriteU16(c.SP + 66u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 66u, c.V0); }
        uint temp_a2_4 = c.A2;
        c.V0 = c.A2 + 0x2;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 2, c.V0, temp_a2_4); }
        uint temp_v0_7 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_7); }
        uint temp_v1_4 = c.V1;
        uint temp_v0_8 = c.V0;
        c.V0 = temp_v1_4 + temp_v0_8;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_4, temp_v0_8); }
        uint address3 = c.V0;
        c.V0 = cm.ReadU16(address3);
        if (CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
        uint temp_v0_9 = c.V0;
        uint temp_a3_2 = c.A3;
        c.V0 = temp_v0_9 - temp_a3_2;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_9, temp_a3_2); }
        cm.WriteU16(c.SP + 72u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 72u, c.V0); }
        uint temp_a2_5 = c.A2;
        c.V0 = c.A2 + 0x3;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 3, c.V0, temp_a2_5); }
        uint temp_v0_10 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_10); }
        uint temp_v1_5 = c.V1;
        uint temp_v0_11 = c.V0;
        c.V0 = temp_v1_5 + temp_v0_11;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_5, temp_v0_11); }
        uint address4 = c.V0;
        c.V0 = cm.ReadU16(address4);
        if (CpuTracking) { PgxpCpu.Lh(2, address4, c.V0); }
        cm.WriteU16(c.SP + 74u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 74u, c.V0); }
        uint temp_a2_6 = c.A2;
        c.V0 = c.A2 + 0x4;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 4, c.V0, temp_a2_6); }
        uint temp_v0_12 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_12); }
        uint temp_v1_6 = c.V1;
        uint temp_v0_13 = c.V0;
        c.V0 = temp_v1_6 + temp_v0_13;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_6, temp_v0_13); }
        uint address5 = c.V0;
        c.V0 = cm.ReadU16(address5);
        if (CpuTracking) { PgxpCpu.Lh(2, address5, c.V0); }
        // A1 is set early; nothing before the call writes A1 again.
        c.A1 = c.S5;
        if (CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        uint temp_v0_14 = c.V0;
        uint temp_a3_3 = c.A3;
        c.V0 = temp_v0_14 - temp_a3_3;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_14, temp_a3_3); }
        cm.WriteU16(c.SP + 80u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 80u, c.V0); }
        uint temp_a2_7 = c.A2;
        c.V0 = c.A2 + 0x5;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 5, c.V0, temp_a2_7); }
        uint temp_v0_15 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_15); }
        uint temp_v1_7 = c.V1;
        uint temp_v0_16 = c.V0;
        c.V0 = temp_v1_7 + temp_v0_16;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_7, temp_v0_16); }
        uint address6 = c.V0;
        c.V0 = cm.ReadU16(address6);
        if (CpuTracking) { PgxpCpu.Lh(2, address6, c.V0); }
        uint temp_a0_2 = c.SP;
        // A0 = SP+56 puts the points at record offsets 8 to 34 and the two bytes at offsets 36 and
        // 37.
        c.A0 = c.SP + 56;
        if (CpuTracking) { PgxpCpu.Addi(4, 29, 56, c.A0, temp_a0_2); }
        cm.WriteU16(c.SP + 82u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 82u, c.V0); }
        uint temp_a2_8 = c.A2;
        c.V0 = c.A2 + 0x6;
        if (CpuTracking) { PgxpCpu.Addi(2, 6, 6, c.V0, temp_a2_8); }
        uint temp_v0_17 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_17); }
        uint temp_v1_8 = c.V1;
        uint temp_v0_18 = c.V0;
        c.V0 = temp_v1_8 + temp_v0_18;
        if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_8, temp_v0_18); }
        uint temp_a2_9 = c.A2;
        // Slot 7 is the last; V1 is advanced in place to its address instead of using V0.
        c.A2 = c.A2 + 0x7;
        if (CpuTracking) { PgxpCpu.Addi(6, 6, 7, c.A2, temp_a2_9); }
        uint temp_a2_10 = c.A2;
        c.A2 = c.A2 << 2;
        if (CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, temp_a2_10); }
        uint address7 = c.V0;
        c.V0 = cm.ReadU16(address7);
        if (CpuTracking) { PgxpCpu.Lh(2, address7, c.V0); }
        uint temp_v1_9 = c.V1;
        uint temp_a2_11 = c.A2;
        c.V1 = temp_v1_9 + temp_a2_11;
        if (CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, temp_v1_9, temp_a2_11); }
        uint temp_v0_19 = c.V0;
        uint temp_a3_4 = c.A3;
        c.V0 = temp_v0_19 - temp_a3_4;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, temp_v0_19, temp_a3_4); }
        cm.WriteU16(c.SP + 88u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 88u, c.V0); }
        c.V0 = cm.ReadU16(c.V1);
        if (CpuTracking) { PgxpCpu.Lh(2, c.V1, c.V0); }
        // Third argument for GsSortPoly.
        c.A2 = 16;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        cm.WriteU16(c.SP + 90u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 90u, c.V0); }
        // RA takes the address after the call, as a jal would leave it.
        c.RA = 0x80100D68;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        // 0x01000040 becomes the word at record offset 0; it is written once and shared by both
        // sprites.
        c.V0 = 16777216;
        if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint temp_v0_20 = c.V0;
        c.V0 = c.V0 | 0x40;
        if (CpuTracking) { PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_20); }
        uint temp_a0_3 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, temp_a0_3); }
        c.A1 = c.S5;
        if (CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        c.A2 = 31;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        cm.WriteU32(c.SP + 16u, (uint)(c.V0));
        if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        c.V0 = 7;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // S0 to S3 are callee-saved under the MIPS convention, so these constants survive the
        // first sprite call and are reused for the second.
        c.S3 = 448;
        if (CpuTracking) { PgxpCpu.Const(19, c.S3); }
        c.S1 = 224;
        if (CpuTracking) { PgxpCpu.Const(17, c.S1); }
        c.S2 = 32;
        if (CpuTracking) { PgxpCpu.Const(18, c.S2); }
        cm.WriteU16(c.SP + 28u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        c.V0 = cm.ReadU16(c.S4 + 4348u);
        if (CpuTracking) { PgxpCpu.Lh(2, c.S4 + 4348u, c.V0); }
        c.S0 = 256;
        if (CpuTracking) { PgxpCpu.Const(16, c.S0); }
        // Offsets 14 and 15 are zeroed only here; the second sprite keeps whatever these bytes
        // hold after the first call.
        cm.WriteU8(c.SP + 30u, (byte)(0));
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, 0); }
        cm.WriteU8(c.SP + 31u, (byte)(0));
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, 0); }
        // Offsets 16, 18, 6, 8 and 10 receive 448, 224, 32, 256 and 224.
        cm.WriteU16(c.SP + 32u, (ushort)(c.S3));
        if (CpuTracking) { PgxpCpu.Sh(19, c.SP + 32u, c.S3); }
        cm.WriteU16(c.SP + 34u, (ushort)(c.S1));
        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 34u, c.S1); }
        cm.WriteU16(c.SP + 22u, (ushort)(c.S2));
        if (CpuTracking) { PgxpCpu.Sh(18, c.SP + 22u, c.S2); }
        cm.WriteU16(c.SP + 24u, (ushort)(c.S0));
        if (CpuTracking) { PgxpCpu.Sh(16, c.SP + 24u, c.S0); }
        cm.WriteU16(c.SP + 26u, (ushort)(c.S1));
        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        uint temp_s0 = c.S0;
        uint temp_v0_21 = c.V0;
        // Offset 4 = 256 minus the S4+4348 halfword; 40 gives 216, and 300 gives 0xFFD4 after
        // 16-bit truncation.
        c.V0 = temp_s0 - temp_v0_21;
        if (CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, temp_s0, temp_v0_21); }
        cm.WriteU16(c.SP + 20u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        c.RA = 0x80100DC4;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Argument registers are not preserved across a call, so A0, A1 and A2 are set again for
        // the second sprite.
        uint temp_a0_4 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, temp_a0_4); }
        c.A1 = c.S5;
        if (CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        c.A2 = 31;
        if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // The halfword is read again from memory, not kept in a register across the call.
        c.V1 = cm.ReadU16(c.S4 + 4348u);
        if (CpuTracking) { PgxpCpu.Lh(3, c.S4 + 4348u, c.V1); }
        // The second sprite differs in offset 12 (9 instead of 7) and offset 18 (225 instead of
        // 224).
        c.V0 = 9;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        cm.WriteU16(c.SP + 28u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        c.V0 = 225;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        cm.WriteU16(c.SP + 34u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        c.V0 = 512;
        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // The other fields are stored again with the same callee-saved values.
        cm.WriteU16(c.SP + 32u, (ushort)(c.S3));
        if (CpuTracking) { PgxpCpu.Sh(19, c.SP + 32u, c.S3); }
        cm.WriteU16(c.SP + 22u, (ushort)(c.S2));
        if (CpuTracking) { PgxpCpu.Sh(18, c.SP + 22u, c.S2); }
        cm.WriteU16(c.SP + 24u, (ushort)(c.S0));
        if (CpuTracking) { PgxpCpu.Sh(16, c.SP + 24u, c.S0); }
        cm.WriteU16(c.SP + 26u, (ushort)(c.S1));
        if (CpuTracking) { PgxpCpu.Sh(17, c.SP + 26u, c.S1); }
        uint temp_v0_22 = c.V0;
        uint temp_v1_10 = c.V1;
        // Offset 4 = 512 minus the halfword, always 256 more than the first sprite; 40 gives 472.
        c.V0 = temp_v0_22 - temp_v1_10;
        if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_22, temp_v1_10); }
        cm.WriteU16(c.SP + 20u, (ushort)(c.V0));
        if (CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        c.RA = 0x80100E04;
        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Saved RA and S0 to S5 are read relative to the current SP, so these loads must come
        // before SP moves.
        c.RA = cm.ReadU32(c.SP + 504u);
        if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 504u, c.RA); }
        c.S5 = cm.ReadU32(c.SP + 500u);
        if (CpuTracking) { PgxpCpu.Lw(21, c.SP + 500u, c.S5); }
        c.S4 = cm.ReadU32(c.SP + 496u);
        if (CpuTracking) { PgxpCpu.Lw(20, c.SP + 496u, c.S4); }
        c.S3 = cm.ReadU32(c.SP + 492u);
        if (CpuTracking) { PgxpCpu.Lw(19, c.SP + 492u, c.S3); }
        c.S2 = cm.ReadU32(c.SP + 488u);
        if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 488u, c.S2); }
        c.S1 = cm.ReadU32(c.SP + 484u);
        if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 484u, c.S1); }
        c.S0 = cm.ReadU32(c.SP + 480u);
        if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 480u, c.S0); }
        uint temp_sp = c.SP;
        // Releases the 512-byte frame, restoring the caller's SP.
        c.SP = c.SP + 512;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, 512, c.SP, temp_sp); }
        return;
    }
}
