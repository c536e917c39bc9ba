/*
 * Updates the record addressed by S2, taking one of two paths chosen by the signed halfword at
 * S2+18. When that halfword is zero, an index read from a fixed global selects entries in two
 * tables: a 4-byte table based at S7 and a byte table at 0x80117554. The byte at FP+6 can negate
 * the values taken from them. These values set the 16.16 words at S2+0 and S2+4, feed and decay
 * the accumulators at S2+8 and S2+12, and drive a call to func_8001468C. The results are stored at
 * S2+16, S2+24 and S2+28, and control then passes to func_80106DA0. Otherwise the words are
 * combined into clamped integer values and an entry address in S4, and control goes on to
 * func_80106B90.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
using static Recompiled.CastlevaniaChronicles_stage7;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Works entirely through the CpuContext registers, so the caller must already have set S2,
        /// S7, FP, SP, S5 and S6. Each PgxpCpu call below repeats the register operation beside it
        /// for the tracker, and only while Pgxp.CpuTracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A00(CpuContext c, IMemory m) {
            // Entry: 80106A00 | Address: 00106A00
            PSMemory mem = (PSMemory)m;
            // The halfword is sign-extended, but only its zero or nonzero state is tested.
            c.V0 = unchecked((uint)(short)mem.ReadU16(c.S2 + 18));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 18, c.V0); }
            // A nonzero value skips the whole else block and continues at the integer path further
            // down. The zero path returns on its own after calling func_80106DA0.
            if (unchecked((short)(c.V0)) != 0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // A0 is the table index, used for both tables. It is scaled by 4 for the S7 table
                // and unscaled for the byte table.
                c.A0 = mem.ReadU16(c.V0 - 1254);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 - 1254, c.A0); }
                // This byte flag picks between the negated and the plain reading of the two table
                // entries.
                c.V1 = mem.ReadU8(c.FP + 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                uint val = c.A0;
                // Address S7 + A0*4 + 2 is the second halfword of the entry; for example, A0 = 5
                // reads S7+22.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, val); }
                uint val2 = c.V0;
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 2, c.V0, val2); }
                uint val3 = c.V0;
                uint val4 = c.S7;
                c.V0 = val3 + val4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, val3, val4); }
                c.T1 = unchecked((uint)(short)mem.ReadU16(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.V0, c.T1); }
                // A nonzero flag negates both the first halfword of the entry and the byte-table
                // value. A zero flag takes them as they are.
                if (c.V1 != 0) {
                    uint val5 = c.A0;
                    c.V1 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, val5); }
                    uint val12 = c.V1;
                    uint val13 = c.S7;
                    c.V1 = val12 + val13;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 23, c.V1, val12, val13); }
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint ni2 = c.V0;
                    // 0x80110000 + 30036 gives 0x80117554, the base of the byte table, which is
                    // indexed by A0 directly.
                    c.V0 = c.V0 + 30036;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 30036, c.V0, ni2); }
                    uint val14 = c.A0;
                    uint val15 = c.V0;
                    c.V0 = val14 + val15;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, val14, val15); }
                    uint address = c.V1;
                    c.V1 = unchecked((uint)(short)mem.ReadU16(address));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address, c.V1); }
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint val16 = 0;
                    uint val17 = c.V1;
                    // Subtracting from zero gives the two's-complement negation. For example, byte
                    // 10 becomes 0xFFFFFFF6 in S1, which later masks to 246 for the call argument
                    // and to 118 for the S2+16 field.
                    c.T0 = val16 - val17;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 0, 3, c.T0, val16, val17); }
                    uint val18 = 0;
                    uint val19 = c.V0;
                    c.S1 = val18 - val19;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 0, 2, c.S1, val18, val19); }
                } else {
                    uint val6 = c.A0;
                    c.V1 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, val6); }
                    uint val7 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, val7); }
                    uint val8 = c.V0;
                    uint val9 = c.S7;
                    c.V0 = val8 + val9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, val8, val9); }
                    // With the flag clear, T0 is the first halfword of the entry, unnegated.
                    c.T0 = unchecked((uint)(short)mem.ReadU16(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.V0, c.T0); }
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint ni = c.V0;
                    c.V0 = c.V0 + 30036;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 30036, c.V0, ni); }
                    uint val10 = c.A0;
                    uint val11 = c.V0;
                    c.V0 = val10 + val11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, val10, val11); }
                    // S1 keeps the raw byte, in the range 0..255.
                    c.S1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                }
                c.V0 = mem.ReadU32(c.FP + 88);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 88, c.V0); }
                // Adding 255 before a negative value is shifted makes the shift round toward zero
                // like a signed division by 256. For example, -300 becomes -45, and shifting that
                // right by 8 gives -1. Without the 255, the shift would give -2.
                if (unchecked((int)c.V0) < 0) {
                    uint val20 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, val20); }
                }
                uint val21 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, val21); }
                uint val22 = c.T0;
                uint val23 = c.V0;
                // The scaled word from FP+88 is added onto the first offset only; the second
                // offset in T1 is left unchanged.
                c.T0 = val22 + val23;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, val22, val23); }
                uint val24 = c.S1;
                // Only the low byte of S1 is passed, so a negated value such as -10 arrives as
                // 246.
                c.A0 = c.S1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 17, 255, c.A0, val24); }
                uint val25 = c.SP;
                // A1 and A2 point at two halfword stack slots. These slots are read back after
                // func_8001468C returns.
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, val25); }
                uint val26 = c.SP;
                c.A2 = c.SP + 18;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 18, c.A2, val26); }
                // The signed halfword at S2+2 is later subtracted from both offsets before they
                // are added into the accumulators.
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 2));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 2, c.V1); }
                c.A3 = mem.ReadU32(c.S2 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2 + 12, c.A3); }
                uint val27 = c.T0;
                c.V0 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, val27); }
                // Shifting left by 16 puts the integer offset in the upper half of the 16.16 word,
                // with a zero fraction.
                mem.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                uint val28 = c.T1;
                c.V0 = c.T1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 16, c.V0, val28); }
                mem.WriteU32(c.S2 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
                uint val29 = c.T0;
                uint val30 = c.V1;
                c.T0 = val29 - val30;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 3, c.T0, val29, val30); }
                uint val31 = c.T1;
                uint val32 = c.V1;
                c.T1 = val31 - val32;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(9, 9, 3, c.T1, val31, val32); }
                uint val33 = c.T1;
                c.V0 = c.T1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 16, c.V0, val33); }
                uint val34 = c.A3;
                uint val35 = c.V0;
                // A3 accumulates (T1 - halfword at S2+2) << 16 onto the previous S2+12 word.
                c.A3 = val34 + val35;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, val34, val35); }
                uint val36 = c.A3;
                // A3 minus A3>>2 keeps roughly three quarters of the sum. For example, 0x40000
                // gives 0x10000, which leaves 0x30000.
                c.T1 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 7, 2, c.T1, val36); }
                uint val37 = c.T0;
                c.V1 = c.T0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 16, c.V1, val37); }
                c.V0 = mem.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 8, c.V0); }
                uint val38 = c.A3;
                uint val39 = c.T1;
                c.S3 = val38 - val39;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 7, 9, c.S3, val38, val39); }
                mem.WriteU32(c.S2 + 12, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S2 + 12, c.A3); }
                // This store overwrites the one just before it, so S2+12 ends up holding the
                // reduced value S3.
                mem.WriteU32(c.S2 + 12, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S2 + 12, c.S3); }
                uint val40 = c.V0;
                uint val41 = c.V1;
                // S2+8 receives the same treatment: it adds (T0 - halfword at S2+2) << 16 and then
                // loses a quarter of the sum, and the later store leaves the reduced value.
                c.V0 = val40 + val41;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val40, val41); }
                mem.WriteU32(c.S2 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 8, c.V0); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                uint val42 = c.S0;
                c.T0 = (uint)((int)c.S0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 16, 2, c.T0, val42); }
                uint val43 = c.S0;
                uint val44 = c.T0;
                c.S0 = val43 - val44;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 8, c.S0, val43, val44); }
                mem.WriteU32(c.S2 + 8, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S2 + 8, c.S0); }
                // RA is loaded with the return address the call would use, before the call is
                // made.
                c.RA = 2148559608;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8001468C(c, mem);
                // S1 is used again after the call, so this depends on func_8001468C leaving S1
                // unchanged.
                uint val45 = c.S1;
                c.V0 = c.S1 & 127;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 127, c.V0, val45); }
                c.A3 = unchecked((uint)(short)mem.ReadU16(c.SP + 16));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 16, c.A3); }
                c.T0 = unchecked((uint)(short)mem.ReadU16(c.SP + 18));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 18, c.T0); }
                uint val46 = c.V0;
                // (S1 & 127) >> 3 always lies in 0..15; for example, 118 gives 14. It is stored as
                // the halfword at S2+16.
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, val46); }
                mem.WriteU16(c.S2 + 16, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 16, c.V0); }
                c.V0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                uint val47 = c.A3;
                // Each stack halfword written by the call is scaled by 16 and added to the
                // matching 16.16 word. Offset 0 plus the SP+16 slot goes to S2+24, and offset 4
                // plus the SP+18 slot goes to S2+28.
                c.V1 = c.A3 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 4, c.V1, val47); }
                uint val48 = c.V0;
                uint val49 = c.V1;
                c.V0 = val48 + val49;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val48, val49); }
                mem.WriteU32(c.S2 + 24, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 24, c.V0); }
                c.V0 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 4, c.V0); }
                uint val50 = c.T0;
                c.V1 = c.T0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 4, c.V1, val50); }
                uint val51 = c.V0;
                uint val52 = c.V1;
                c.V0 = val51 + val52;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val51, val52); }
                mem.WriteU32(c.S2 + 28, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 28, c.V0); }
                // The return keeps the zero path from running into the integer path below.
                func_80106DA0(c, mem);
                return;
            }
            // The integer path reads the two 16.16 words and their accumulators: S2+0 plus S2+8,
            // and S2+4 plus S2+12.
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2, c.A1); }
            c.V1 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 8, c.V1); }
            c.A0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4, c.A0); }
            c.V0 = mem.ReadU32(c.S2 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 12, c.V0); }
            uint val53 = c.A1;
            uint val54 = c.V1;
            c.S1 = val53 + val54;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 5, 3, c.S1, val53, val54); }
            uint val55 = c.A0;
            uint val56 = c.V0;
            c.A3 = val55 + val56;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 4, 2, c.A3, val55, val56); }
            uint val57 = c.S1;
            uint val58 = c.S6;
            // Adding S6 and then shifting right by 16 arithmetically keeps the signed integer
            // part. For example, 0x00648000 plus 0x8000 gives 0x650000, which becomes 101.
            c.V0 = val57 + val58;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 22, c.V0, val57, val58); }
            uint val59 = c.V0;
            c.S1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, c.S1, val59); }
            uint val60 = c.A3;
            uint val61 = c.S6;
            c.V0 = val60 + val61;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 22, c.V0, val60, val61); }
            uint val62 = c.V0;
            c.A3 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 2, 16, c.A3, val62); }
            uint val63 = c.A3;
            // The second integer has an upper limit: 223 or more is clamped to 222.
            c.V0 = (uint)((int)c.A3 < 223 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 223, c.V0, val63); }
            if (c.V0 != 0) {
                // Below the limit, the halfword at S2+20 is simply cleared.
                mem.WriteU16(c.S2 + 20, unchecked((ushort)(0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 20, 0); }
            } else {
                // The zero store is immediately overwritten. S2+20 ends as the low 16 bits of
                // 0xFFFF8000, which is 0x8000.
                mem.WriteU16(c.S2 + 20, unchecked((ushort)(0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 20, 0); }
                c.A3 = 222;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.V0 = 4294934528;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.S2 + 20, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 20, c.V0); }
            }
            // A2 carries the first integer onward, and A3 carries the possibly clamped second one.
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            uint val64 = c.S5;
            // V1*4 + V1, shifted left by 3, is V1*40, which selects a 40-byte entry numbered S5-1.
            // For example, S5 = 3 gives an offset of 80. S5 = 0 gives an address 40 bytes below
            // the base at 0x80120000 - 1120.
            c.V1 = c.S5 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 21, -1, c.V1, val64); }
            uint val65 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, val65); }
            uint val66 = c.V0;
            uint val67 = c.V1;
            c.V0 = val66 + val67;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, val66, val67); }
            uint val68 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, val68); }
            c.T2 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            uint ni3 = c.T2;
            c.T2 = c.T2 - 1120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, -1120, c.T2, ni3); }
            uint val69 = c.V0;
            uint val70 = c.T2;
            c.S4 = val69 + val70;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 2, 10, c.S4, val69, val70); }
            // func_80106B90 continues with A2, A3 and S4 as prepared here; this method does
            // nothing further after it.
            func_80106B90(c, mem);
        }
    }
}
