/*
 * Updates a record addressed by S1 on each call. It sets offset 140 to the difference of offsets
 * 140 and 156, derives a scaled value from offset 124 into offset 100, and decrements a 16-bit
 * countdown at offset 86. While the countdown stays nonzero, control goes straight on to
 * func_8010A6D4. When it reaches zero, the code reloads offsets 88 and 92 from globals, bumps a
 * global byte counter, sets the flag byte at offset 6, copies two bytes from a fixed table into
 * globals and adjusts the flag words at 116 and 176. Each register step is mirrored to PgxpCpu
 * only when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109238(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Services pending interrupts before any field of the record is read.
        Poll(c, m);
        c.V1 = mem.ReadU32(c.S1 + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 140, c.V1);
        c.V0 = mem.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
        c.A0 = mem.ReadU32(c.S1 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 124, c.A0);
        uint dz_t0 = c.V1;
        uint dz_t1 = c.V0;
        // The new offset 140 is [140]-[156]. For example, 1000-24 gives 976, and 976<<6 = 62464 is
        // then subtracted from [124].
        c.V1 = dz_t0 - dz_t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dz_t0, dz_t1);
        uint dz_t2 = c.V1;
        c.V0 = c.V1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, dz_t2);
        uint dz_t3 = c.A0;
        uint dz_t4 = c.V0;
        c.A0 = dz_t3 - dz_t4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, dz_t3, dz_t4);
        uint dz_t5;
        // Both branches store V1 to offset 140. Only a negative result gets 255 added, so the
        // arithmetic shift by 8 below rounds toward zero instead of down: -300 becomes -45, which
        // shifts to -1 rather than the -2 that -300>>8 gives.
        if ((int)c.A0 >= 0) {
            mem.WriteU32(c.S1 + 140, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140, c.V1);
        } else {
            mem.WriteU32(c.S1 + 140, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140, c.V1);
            dz_t5 = c.A0;
            c.A0 = c.A0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, dz_t5);
        }

        c.V0 = mem.ReadU16(c.S1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint dz_t6 = c.A0;
        // Offset 100 receives ([124]-(new [140]<<6))/256, truncated toward zero.
        c.V1 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, dz_t6);
        mem.WriteU32(c.S1 + 100, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100, c.V1);
        uint dz_t7 = c.V0;
        // Only the low 16 bits of the decremented countdown are tested. So 1 goes to 0 and takes
        // the reload path, while 0 wraps to 65535 and leaves early.
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, dz_t7);
        mem.WriteU16(c.S1 + 86, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        uint dz_t8 = c.V0;
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, dz_t8);
        // While the countdown is still running, nothing else changes and control continues in
        // func_8010A6D4.
        if (c.V0 != 0) {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            func_8010A6D4(c, m);
            return;
        }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Two global halfwords at 0x80120000-19538 and -19536 are scaled by 256 into offsets 88
        // and 92, and offsets 96 and 100 are cleared.
        uint address1 = c.V0 - 19538;
        c.V0 = mem.ReadU16(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
        uint address2 = c.V1 - 19536;
        c.V1 = mem.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
        c.A1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        mem.WriteU32(c.S1 + 96, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
        mem.WriteU32(c.S1 + 100, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100, 0);
        uint dz_tt0 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, dz_tt0);
        uint dz_tt1 = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, dz_tt1);
        mem.WriteU32(c.S1 + 92, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.S1 + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
        // The global byte counter is incremented and written back on both branches, and the byte
        // store wraps 255 to 0.
        c.V0 = mem.ReadU8(c.A1 - 19484);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint address3 = c.V1 - 22520;
        c.V1 = mem.ReadU32(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address3, c.V1);
        c.A0 = mem.ReadU32(c.S1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88, c.A0);
        uint dz_tt2 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, dz_tt2);
        uint dz_tt3 = c.V1;
        uint dz_tt4 = c.A0;
        c.V1 = dz_tt3 - dz_tt4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, dz_tt3, dz_tt4);
        // Offset 6 becomes 1 only when the global word exceeds the new offset 88 as a signed
        // difference. For example, 600 against 512 gives 88 > 0, so it is set to 1.
        if ((int)c.V1 <= 0) {
            mem.WriteU8(c.A1 - 19484, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 19484, c.V0);
            mem.WriteU8(c.S1 + 6, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, 0);
        } else {
            mem.WriteU8(c.A1 - 19484, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 19484, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S1 + 6, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
        }
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint dz_tt5 = c.V1;
        // Stores the address 0x80110000-6812 into a global pointer and reads the first byte of
        // that table. It also zeroes the global halfword index at -19466 and sets the halfword at
        // -19516 to 4.
        c.V0 = c.V1 - 6812;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -6812, c.V0, dz_tt5);
        c.A2 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        mem.WriteU32(c.A2 - 19524, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
        c.V0 = mem.ReadU8(c.V1 - 6812);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU16(c.A1 - 19466, (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466, 0);
        uint dz_tt6 = c.V0;
        c.V0 = c.V0 & 128;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, dz_tt6);
        uint dz_tt7;
        // When bit 0x80 of the table's first byte is set, offset 6 is replaced by its logical
        // negation: 0 becomes 1 and any nonzero value becomes 0.
        if (c.V0 == 0) {
            mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
        } else {
            mem.WriteU16(c.V1 - 19516, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
            c.V0 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            dz_tt7 = c.V0;
            c.V0 = c.V0 < 1 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, dz_tt7);
            mem.WriteU8(c.S1 + 6, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
        }

        // The table is indexed by twice the halfword just zeroed, so this fetches its first two
        // bytes and stores each one into its own global halfword.
        c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 19466, c.V0);
        c.V1 = mem.ReadU32(c.A2 - 19524);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
        uint dz_tt8 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, dz_tt8);
        uint dz_tt9 = c.V0;
        uint dz_tt10 = c.V1;
        c.V0 = dz_tt9 + dz_tt10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dz_tt9, dz_tt10);
        c.A0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU16(c.V1 - 19532, (ushort)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
        c.V1 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 - 19518, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
        c.V0 = mem.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = mem.ReadU8(c.S1 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint dz_tt11 = c.V0;
        // Mask 49151 clears bit 14 and every bit above 15 of the word at offset 116, and the
        // masked word is stored on both of the following paths.
        c.V0 = c.V0 & 49151;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 49151, c.V0, dz_tt11);
        // When byte offset 7 is zero, only the masked word is stored. Otherwise offset 176 also
        // gets bits 8 and 9 (768) set before the same call.
        if (c.V1 == 0) {
            mem.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            func_8010A6D4(c, m);
            return;
        }
        mem.WriteU32(c.S1 + 116, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 176);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
        uint dz_tt12 = c.V0;
        c.V0 = c.V0 | 768;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 768, c.V0, dz_tt12);
        mem.WriteU32(c.S1 + 176, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
        func_8010A6D4(c, m);
    }
    
}
