/*
 * Builds a parameter block on the stack at SP+16 and hands it three times to
 * CastlevaniaChronicles_main.GsSortFlipSprite. It works on an emulated MIPS register set
 * (CpuContext) and PSMemory, with S0 pointing at an object record whose bytes steer the values. A
 * global byte at 0x80059243 picks one of two similar paths, which differ in the S1/S2 constants,
 * the vertical offsets, and which caller-filled stack tables (SP+56/SP+80 or SP+88/SP+112) feed
 * the later calls. Both paths may rewrite fields S0+16..24 and clear S0+82, and the tail bumps the
 * byte at S0+5 when the word at S0+116 is -1. It expects a 160-byte frame already on the stack,
 * with saved RA and S0–S4 at SP+136..156, and restores and pops it at the end.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107840_stage8(CpuContext c, IMemory m) {
        // The cast needs PSMemory for the typed reads and writes. Any other IMemory implementation
        // would throw InvalidCastException here.
        var mem = (PSMemory)m;

        // The low 16 bits of the incoming V0 go into the halfword at SP+28, inside the block at
        // SP+16. Bytes SP+30 and SP+31 are overwritten later, so only SP+28..29 keep this value.
        mem.WriteU16(c.SP + 28, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        // The two steps form the address 0x80060000 - 28093 = 0x80059243 and load the global byte
        // there. Zero takes the first path and any other value takes the second.
        c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU8((c.V0 - 28093)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S3 takes S2's entry value before either path changes S2. Unless the S0+82 test below
        // sets S3 to 2 or -2, every horizontal sum therefore adds the original S2 through S3.
        c.S3 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 18, c.S3);
        // Halfwords SP+40 and SP+42 are zeroed, and nothing later in this routine writes them, so
        // they stay zero for all three calls.
        mem.WriteU16(c.SP + 42, (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
        mem.WriteU16(c.SP + 40, (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
        // Each temp_ variable keeps a register's old value. This lets the Pgxp tracker, when
        // Pgxp.CpuTracking is set, receive both the source and the result after the register is
        // overwritten in place. The tracker calls use MIPS register numbers (2 = V0, 3 = V1, 18 =
        // S2, 29 = SP).
        var temp_a0 = c.V1;
        // The block's first word is (V1 << 23) | 0x40. For example, V1 = 1 gives 0x00800040. Bits
        // of V1 above bit 8 are shifted out of the 32-bit value.
        c.V1 = c.V1 << 23; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, temp_a0);
        var temp_a0_2 = c.V1;
        c.V1 = c.V1 | 0x40; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x40, c.V1, temp_a0_2);
        // Both arms store the same first word at SP+16 before branching further.
        if (c.V0 == 0) {
            mem.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            // When byte S0+6 is 1, S2 becomes 24 and S1 becomes 10. The word at SP+128 is also
            // lowered by 8 in place, so every later read of SP+128 in this call sees the reduced
            // value. For other values, S1 and S2 keep their entry contents.
            c.V0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (c.V0 == c.A0) {
                c.S2 = 24; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.V0 = mem.ReadU32(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 128, c.V0);
                c.S1 = 10; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                var temp_a0_3 = c.V0;
                c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, temp_a0_3);
                mem.WriteU32(c.SP + 128, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128, c.V0);
            }
            // The fields at S0+16..24 are written only when byte S0+3 equals 3.
            c.V1 = mem.ReadU8((c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                var temp_a0_4 = c.S1;
                c.V0 = c.S1 - 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)-5, c.V0, temp_a0_4);
            } else {
                var temp_a0_5 = c.S1;
                c.V0 = c.S1 - 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)-5, c.V0, temp_a0_5);
                var temp_a0_6 = c.S2;
                var temp_v1 = c.V0;
                // S0+18 gets S2 - (S1 - 5). With S2 = 24 and S1 = 10 from the S0+6 == 1 case, this
                // is 24 - 5 = 19.
                c.V0 = temp_a0_6 - temp_v1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, temp_a0_6, temp_v1);
                mem.WriteU16(c.S0 + 18, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                // Only the low 16 bits, 0xFFCD, are stored, which reads back as -51 when treated
                // as a signed halfword.
                c.V0 = 0xFFFFFFCD; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                c.V0 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A0 still holds the 1 loaded for the S0+6 comparison, so byte S0+16 becomes 1.
                mem.WriteU8(c.S0 + 16, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.A0);
                mem.WriteU16(c.S0 + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            }
            // The halfword at S0+82 matches only when bits 4–7 are all set. For example, 0x00F3 &
            // 0xF0 = 0xF0 matches, while 0x0070 does not. On a match, S3 becomes -2 if byte S0+6
            // is nonzero and 2 otherwise, and S0+82 is cleared so the match is used once. Either
            // way, V0 ends as 0x3E0.
            c.V0 = mem.ReadU16((c.S0 + 82)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82, c.V0);
            c.V1 = 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var temp_a0_7 = c.V0;
            c.V0 = c.V0 & 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xF0, c.V0, temp_a0_7);
            if (c.V0 != c.V1) {
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.S3 = 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                } else {
                    c.S3 = 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                mem.WriteU16(c.S0 + 82, (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0);
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // For the first call, the block's halfwords at SP+32 and SP+34 get 0x3E0 and 5.
            mem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // Sltiu compares unsigned. Byte S0+2 from 0 to 30 puts 0x80 at SP+30, and 31 to 255
            // puts 0x60. SP+31 is 0xD0 for this first call in either case.
            c.V0 = mem.ReadU8((c.S0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_a0_8 = c.V0;
            c.V0 = (uint)(c.V0 < 31 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x1F, c.V0, temp_a0_8);
            if (c.V0 != 0) {
                c.V0 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 0xD0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            var temp_a1 = c.SP;
            // Arguments follow the MIPS convention: A0 points at the block at SP+16, A1 carries S4
            // and A2 is 13.
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_a1);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // SP+20 is the halfword at SP+128 plus S2 plus S3. Only the low 16 bits are stored, so
            // the zero-extended load gives the same result a sign-extended one would. For example,
            // 100 + 24 + 2 = 126. SP+22 is the halfword at SP+132 minus 56, and SP+24 and SP+26
            // are both 16.
            c.V1 = mem.ReadU16(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = mem.ReadU16(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            var temp_v1_2 = c.V1;
            var temp_a2 = c.S2;
            c.V1 = temp_v1_2 + temp_a2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, temp_v1_2, temp_a2);
            var temp_v1_3 = c.V1;
            var temp_a2_2 = c.S3;
            c.V1 = temp_v1_3 + temp_a2_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, temp_v1_3, temp_a2_2);
            var temp_a3 = c.V0;
            c.V0 = c.V0 - 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-56, c.V0, temp_a3);
            mem.WriteU16(c.SP + 20, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // RA is set to the address after the call site, so the called routine sees the return
            // address a jal would give. The caller's own RA is restored from SP+156 at the end.
            c.RA = 0x80107958; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // S2 is replaced only when byte S0+6 is 1. The new value is a sign-extended byte from
            // the table at SP+80, indexed by byte S0+9; for example, index 2 reads SP+82.
            // Otherwise S2 keeps its earlier value.
            c.V0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // V1 = 1 serves both this comparison and the value written to SP+34 for the second
            // call.
            c.V1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var temp_v0 = c.SP;
                var temp_a0_9 = c.V0;
                c.V0 = temp_v0 + temp_a0_9; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, temp_v0, temp_a0_9);
                c.S2 = (uint)(sbyte)mem.ReadU8((c.V0 + 80)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            }
            // For the second call, SP+32 stays 0x3E0 and SP+34 becomes 1.
            c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            mem.WriteU16(c.SP + 34, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
            // The table at SP+56 holds 3-byte entries indexed by byte S0+9. The offset is computed
            // as (i << 1) + i = 3i, so i = 4 reaches SP+68. Entry byte 0 goes to SP+30, byte 1 to
            // SP+31, and byte 2 becomes SP+24 at the shared tail.
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var temp_a3_2 = c.SP;
            c.A3 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)56, c.A3, temp_a3_2);
            var temp_v1_4 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_4);
            var temp_a0_10 = c.V0;
            var temp_v1_5 = c.V1;
            c.V0 = temp_a0_10 + temp_v1_5; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_10, temp_v1_5);
            var temp_a3_3 = c.A3;
            var temp_v0_2 = c.V0;
            c.V0 = temp_a3_3 + temp_v0_2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_3, temp_v0_2);
            c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_a0_11 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_a0_11);
            mem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            var temp_v1_6 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_6);
            var temp_a0_12 = c.V0;
            var temp_v1_7 = c.V1;
            c.V0 = temp_a0_12 + temp_v1_7; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_12, temp_v1_7);
            var temp_a3_4 = c.A3;
            var temp_v0_3 = c.V0;
            c.V0 = temp_a3_4 + temp_v0_3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_4, temp_v0_3);
            // The horizontal value is recomputed with the possibly new S2: the SP+128 halfword
            // plus S2 plus S3. The vertical value is the SP+132 halfword minus 48, which is 8 more
            // than for the first call.
            c.V1 = mem.ReadU16(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.A2 = mem.ReadU8((c.V0 + 1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = mem.ReadU16(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            var temp_v1_8 = c.V1;
            var temp_a2_3 = c.S2;
            c.V1 = temp_v1_8 + temp_a2_3; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, temp_v1_8, temp_a2_3);
            var temp_v1_9 = c.V1;
            var temp_a2_4 = c.S3;
            c.V1 = temp_v1_9 + temp_a2_4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, temp_v1_9, temp_a2_4);
            var temp_a3_5 = c.V0;
            c.V0 = c.V0 - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-48, c.V0, temp_a3_5);
            mem.WriteU16(c.SP + 20, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            mem.WriteU8(c.SP + 31, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            // A3 is advanced to the entry itself. V1 (entry byte 2) and V0 = 88 are written to
            // SP+24 and SP+26 after the paths join, and A2 is reset to 13 for the third call.
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            var temp_v1_10 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_10);
            var temp_a0_13 = c.V0;
            var temp_v1_11 = c.V1;
            c.V0 = temp_a0_13 + temp_v1_11; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_13, temp_v1_11);
            var temp_a3_6 = c.A3;
            var temp_v0_4 = c.V0;
            c.A3 = temp_a3_6 + temp_v0_4; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, temp_a3_6, temp_v0_4);
            c.V1 = mem.ReadU8((c.A3 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 88; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            // This second path is taken when the global byte is nonzero.
            mem.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            // Byte S0+6 of 0 sets S2 = 11 and leaves S1 as passed in. Any other value sets S2 = 6
            // and S1 = 10.
            c.V0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.S2 = 11; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            } else {
                c.S2 = 11; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S1 = 10; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            // When byte S0+3 is 3, byte S0+16 is set to 1, and S0+18 depends on S0+6. Zero gives
            // S2 - (S1 - 3), for example 11 - (10 - 3) = 4. Nonzero gives S2 - S1 + 15 = 6 - 10 +
            // 15 = 11. S0+20..24 then get -51, 7 and 12.
            c.V1 = mem.ReadU8((c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 == 0) {
                    mem.WriteU8(c.S0 + 16, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
                    var temp_a0_14 = c.S1;
                    c.V0 = c.S1 - 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)-3, c.V0, temp_a0_14);
                    var temp_a0_15 = c.S2;
                    var temp_v0_5 = c.V0;
                    c.V0 = temp_a0_15 - temp_v0_5; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, temp_a0_15, temp_v0_5);
                } else {
                    mem.WriteU8(c.S0 + 16, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
                    var temp_a0_16 = c.S2;
                    var temp_a1_2 = c.S1;
                    c.V0 = temp_a0_16 - temp_a1_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 17, c.V0, temp_a0_16, temp_a1_2);
                    var temp_v0_6 = c.V0;
                    c.V0 = c.V0 + 15; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, temp_v0_6);
                }
                mem.WriteU16(c.S0 + 18, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                c.V0 = 0xFFFFFFCD; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                c.V0 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            }
            // This is the same S0+82 test and SP+30..34 setup as the first path, so S3 and the
            // flag field behave identically here.
            c.V0 = mem.ReadU16((c.S0 + 82)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82, c.V0);
            c.V1 = 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var temp_a0_17 = c.V0;
            c.V0 = c.V0 & 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xF0, c.V0, temp_a0_17);
            if (c.V0 != c.V1) {
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.S3 = 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                } else {
                    c.S3 = 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                mem.WriteU16(c.S0 + 82, (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0);
                c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = mem.ReadU8((c.S0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_a3_7 = c.V0;
            c.V0 = (uint)(c.V0 < 31 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x1F, c.V0, temp_a3_7);
            if (c.V0 != 0) {
                c.V0 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 0xD0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            var temp_a3_8 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_a3_8);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = mem.ReadU16(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = mem.ReadU16(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            var temp_v1_12 = c.V1;
            var temp_a2_5 = c.S2;
            c.V1 = temp_v1_12 + temp_a2_5; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, temp_v1_12, temp_a2_5);
            var temp_v1_13 = c.V1;
            var temp_a2_6 = c.S3;
            c.V1 = temp_v1_13 + temp_a2_6; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, temp_v1_13, temp_a2_6);
            var temp_a3_9 = c.V0;
            // The vertical value here is the SP+132 halfword minus 57, one less than for the first
            // path's first call.
            c.V0 = c.V0 - 57; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-57, c.V0, temp_a3_9);
            mem.WriteU16(c.SP + 20, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 0x80107AFC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // S2 is always reloaded here, as a sign-extended byte from a table at SP+112 with
            // 7-byte rows. The row is byte S0+6 and the column is byte S0+9, with the offset
            // computed as (row << 3) - row + column. For example, row 1, column 2 reads SP+121.
            c.A0 = mem.ReadU8((c.S0 + 6)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var temp_a0_18 = c.A0;
            c.V0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, temp_a0_18);
            var temp_v0_7 = c.V0;
            var temp_a0_19 = c.A0;
            c.V0 = temp_v0_7 - temp_a0_19; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0_7, temp_a0_19);
            var temp_v1_14 = c.V1;
            var temp_v0_8 = c.V0;
            c.V1 = temp_v1_14 + temp_v0_8; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_14, temp_v0_8);
            var temp_a3_10 = c.SP;
            var temp_v1_15 = c.V1;
            c.V0 = temp_a3_10 + temp_v1_15; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, temp_a3_10, temp_v1_15);
            c.S2 = (uint)(sbyte)mem.ReadU8((c.V0 + 112)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            c.V0 = 0x3E0; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // This uses the same 3-byte entry layout as the SP+56 table, but based at SP+88; for
            // example, index 4 reads SP+100..102.
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var temp_a3_11 = c.SP;
            c.A3 = c.SP + 88; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)88, c.A3, temp_a3_11);
            var temp_v1_16 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_16);
            var temp_a0_20 = c.V0;
            var temp_v1_17 = c.V1;
            c.V0 = temp_a0_20 + temp_v1_17; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_20, temp_v1_17);
            var temp_a3_12 = c.A3;
            var temp_v0_9 = c.V0;
            c.V0 = temp_a3_12 + temp_v0_9; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_12, temp_v0_9);
            c.V0 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            mem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var temp_a3_13 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_a3_13);
            var temp_v1_18 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_18);
            var temp_a0_21 = c.V0;
            var temp_v1_19 = c.V1;
            c.V0 = temp_a0_21 + temp_v1_19; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_21, temp_v1_19);
            var temp_a3_14 = c.A3;
            var temp_v0_10 = c.V0;
            c.V0 = temp_a3_14 + temp_v0_10; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3_14, temp_v0_10);
            // For the second call, the horizontal value is the SP+128 halfword plus S2 plus S3,
            // and the vertical value is the SP+132 halfword minus 56.
            c.V1 = mem.ReadU16(c.SP + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.A2 = mem.ReadU8((c.V0 + 1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = mem.ReadU16(c.SP + 132); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            var temp_v1_20 = c.V1;
            var temp_a2_7 = c.S2;
            c.V1 = temp_v1_20 + temp_a2_7; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, temp_v1_20, temp_a2_7);
            var temp_v1_21 = c.V1;
            var temp_a2_8 = c.S3;
            c.V1 = temp_v1_21 + temp_a2_8; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, temp_v1_21, temp_a2_8);
            var temp_a3_15 = c.V0;
            c.V0 = c.V0 - 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-56, c.V0, temp_a3_15);
            mem.WriteU16(c.SP + 20, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            mem.WriteU8(c.SP + 31, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            c.V1 = mem.ReadU8((c.S0 + 9)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            var temp_v1_22 = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_22);
            var temp_a0_22 = c.V0;
            var temp_v1_23 = c.V1;
            c.V0 = temp_a0_22 + temp_v1_23; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_a0_22, temp_v1_23);
            var temp_a3_16 = c.A3;
            var temp_v0_11 = c.V0;
            c.A3 = temp_a3_16 + temp_v0_11; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, temp_a3_16, temp_v0_11);
            c.V1 = mem.ReadU8((c.A3 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // V0 is 0x60 here instead of 88, so SP+26 differs between the paths for the third
            // call.
            c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // In the shared tail, SP+24 takes the selected entry's byte 2 and SP+26 takes the path's
        // constant. The block is then passed a third time, with A0 = SP+16, A1 = S4 and A2 = 13
        // already set by either path.
        mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        mem.WriteU16(c.SP + 24, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
        c.RA = 0x80107BA8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // If the word at S0+116 is -1 (0xFFFFFFFF), the byte at S0+5 is incremented, and the byte
        // store wraps 255 to 0.
        c.V1 = mem.ReadU32(c.S0 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
        c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = mem.ReadU8((c.S0 + 5)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var temp_a0_23 = c.V0;
            c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_a0_23);
            mem.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
        }
        // RA and S0–S4 are restored from the frame before SP moves, because these reads are
        // addressed from SP. Adding 160 then pops the frame.
        c.RA = mem.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156, c.RA);
        c.S4 = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 152, c.S4);
        c.S3 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 148, c.S3);
        c.S2 = mem.ReadU32(c.SP + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144, c.S2);
        c.S1 = mem.ReadU32(c.SP + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140, c.S1);
        c.S0 = mem.ReadU32(c.SP + 136); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136, c.S0);
        var temp_v0_12 = c.SP;
        c.SP = c.SP + 160; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)160, c.SP, temp_v0_12);
    }
}
