/*
 * Drives per-entry work over a fixed table of records in emulated PlayStation memory, plus two
 * small field updaters for another record type. The walker steps through 36 entries of 0x18 bytes
 * starting at 0x80117580. For each entry that is live and has a matching type byte, it calls
 * func_80107C40 or func_80107A78 to fill a scratch record on its stack frame. When that call
 * returns 1, it hands the record and its own A0 argument to GsSortFlipSprite. func_80108F28 resets
 * fields of the object at A0 and, when that object's byte at +8 is zero, also clears the byte just
 * past the table's end; func_80108F60 increments the 16-bit field at +0x54, which func_80108F28
 * zeroes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// The cursor is kept in S0, the caller's A0 in S4 and the constant 1 in S2 for
        /// comparisons. S0–S4 and RA are saved at frame offsets 0x38–0x4C and reloaded from the
        /// same slots before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108E3C_stage7(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint entryType;
            uint otherType;
            uint oldSp;
            uint baseAddr;
            uint argSp;
            uint prev;
            int handler;
            bool below;

            uint cursor;
            uint end;

            // The 0x50-byte frame holds the scratch record from SP+0x10 upward, below the saved
            // registers.
            c.SP = c.SP - 0x50;
            // When tracking is on, each Pgxp call records the instruction just above it by
            // register number (29 is SP, 16–20 are S0–S4, 31 is RA) and the resulting values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (unchecked((short)0xFFB0)), c.SP, c.SP + 80);
            mem.WriteU32(c.SP + 0x48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x48, c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            mem.WriteU32(c.SP + 0x40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x40, c.S2);
            c.S2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 0x44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x44, c.S3);
            prev = c.V0;
            // S3 = 0x80117580 stays fixed as the table base and is used to recompute the end bound
            // on every pass.
            c.S3 = c.V0 + 0x7580;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (unchecked((short)0x7580)), c.S3, prev);
            mem.WriteU32(c.SP + 0x38, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
            c.S0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
            mem.WriteU32(c.SP + 0x4C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
            mem.WriteU32(c.SP + 0x3C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x3C, c.S1);
            while (true) {
            // Polled once per entry, so interrupts are serviced during the walk.
            Interrupts.Poll(c, m);
            // A zero word at entry offset 0x14 means the entry is skipped. Nothing is called or
            // written for it, and control goes straight to the advance.
            c.V0 = mem.ReadU32(c.S0 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x14, c.V0);
            if (c.V0 == 0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU8(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                handler = 0;
                // Dispatch on the type byte: types 3 and 1 go to func_80107C40, type 8 goes to
                // func_80107A78, and any other type calls nothing. For example, type 8 fails the
                // signed less-than-4 test, then equals V0 = 8, giving handler 2.
                if (c.V1 == c.V0) {
                    entryType = c.V1;
                    c.V0 = (int)c.V1 < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, entryType);
                    handler = 1;
                } else {
                    otherType = c.V1;
                    c.V0 = (int)c.V1 < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, otherType);
                    below = c.V0 != 0;
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (below) {
                        // S2 is 1 for the whole loop, so this matches type 1 only.
                        if (c.V1 == c.S2) handler = 1;
                    } else if (c.V1 == c.V0) {
                        handler = 2;
                    }
                    c.V0 = 0x1A;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Both handlers get the entry address in A0 and the scratch record SP+0x10 in A1.
                // Their V0 result is kept in S1 and decides whether a draw follows. RA is set to
                // the fixed return address the callee sees.
                if (handler == 1) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    argSp = c.SP;
                    c.A1 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (unchecked((short)0x10)), c.A1, argSp);
                    c.RA = 0x80108ECC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80107C40(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                } else if (handler == 2) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    argSp = c.SP;
                    c.A1 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (unchecked((short)0x10)), c.A1, argSp);
                    c.RA = 0x80108EB8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80107A78(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                }
                // Every path reaching the store leaves V0 at 0x1A, so record offset 0xC (SP+0x1C)
                // always receives 0x1A.
                if (handler != 0) {
                    c.V0 = 0x1A;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                // Record offsets 0x1A and 0x18 are zeroed on both branches, before any draw call.
                mem.WriteU16(c.SP + 0x2A, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0u);
                // Only a result of exactly 1 draws. When no handler ran for this entry, S1 still
                // holds its earlier value and is tested as is.
                if (c.S1 != c.S2) {
                    mem.WriteU16(c.SP + 0x28, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0u);
                } else {
                    mem.WriteU16(c.SP + 0x28, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0u);
                    oldSp = c.SP;
                    // A0 is the scratch record, A1 is the A0 this function was entered with (kept
                    // in S4), and A2 is 0xD.
                    c.A0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (unchecked((short)0x10)), c.A0, oldSp);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 0xD;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x80108EF4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
            prev = c.S0;
            // Steps by the 0x18-byte stride with an end of base + 0x360, so 0x360 / 0x18 = 36
            // entries are visited. The signed compare still orders correctly because both
            // addresses have the top bit set.
            c.S0 = c.S0 + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x18, c.S0, prev);
            baseAddr = c.S3;
            c.V0 = c.S3 + 0x360;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 0x360, c.V0, baseAddr);
            cursor = c.S0;
            end = c.V0;
            c.V0 = (int)cursor < (int)end ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, cursor, end);
            if (c.V0 != 0) continue; else break;
            }
            // Restores the registers from the slots written in the prologue, then releases the
            // 80-byte frame.
            c.RA = mem.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
            c.S4 = mem.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x48, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x50, c.SP, oldSp);
        }

        /// <summary>
        /// Resets the object at A0: byte +4 = 1, byte +2 = 0xFF, halfword +0x54 = 0, bytes +5 and
        /// +3 = 0, and word +0x74 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108F28(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Byte +8 is read before any store, so the branch below tests the value present on
            // entry.
            c.V1 = mem.ReadU8(c.A0 + 0x8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 0x4, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x4, c.V0);
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 0x2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2, c.V0);
            // This is the counter that func_80108F60 increments.
            mem.WriteU16(c.A0 + 0x54, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x54, 0);
            mem.WriteU8(c.A0 + 0x5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5, 0);
            mem.WriteU8(c.A0 + 0x3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x3, 0);
            // Both branches clear word +0x74. Only a zero byte at +8 also clears the global byte
            // at 0x80110000 + 0x78E0 = 0x801178E0, which equals 0x80117580 + 0x360, the first
            // address past the table walked above.
            if (c.V1 != 0) {
                mem.WriteU32(c.A0 + 0x74, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x74, 0);
            } else {
                mem.WriteU32(c.A0 + 0x74, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x74, 0);
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8(c.V0 + 0x78E0, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 30944, 0);
            }
        }

        /// <summary>
        /// Adds one to the halfword at A0+0x54 and stores it back. V0 is left holding the new
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108F60(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU16(c.A0 + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x54, c.V0);
            uint prev = c.V0;
            c.V0 = c.V0 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, prev);
            // The value is written back as 16 bits, so 0xFFFF wraps to 0, while V0 keeps the
            // unmasked sum (0x10000 in that case).
            mem.WriteU16(c.A0 + 0x54, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x54, c.V0);
        }
    }
}
