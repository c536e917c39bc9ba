/*
 * Translated MIPS routines that work on one object. func_8010A6F8 takes an object pointer in A0.
 * It adds the words at +0x60 and +0x64 into +0x58 and +0x5C, and copies both results into a
 * 180-byte entry of the table at 0x8005A848 when +0xA0 holds an index. It then runs three
 * per-object callees and a block driven by byte flags. Each routine runs on the shared CpuContext
 * and memory the way the MIPS code does: registers carry arguments and results, S0 and RA are
 * saved on the emulated stack, and each register or memory step is echoed to PgxpCpu when
 * CpuTracking is on. func_8010A6D4 and func_8010A860_stage5 are bare frame epilogues that restore
 * registers and pop the stack without saving anything first, so they rely on a caller having laid
 * out a matching frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Restores RA and S5 down to S0 from SP+0x40 down to SP+0x28, then releases a 0x48-byte
        /// frame. It reads a frame it never built, so SP must already point at a frame holding
        /// those seven saves. The restored RA is not jumped to; control simply returns to the C#
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A6D4(CpuContext c, IMemory m)
        {
            // Cast to PSMemory for its typed reads and writes; an IMemory of any other type throws
            // InvalidCastException here.
            PSMemory e = (PSMemory)m;
            c.RA = e.ReadU32(c.SP + 0x40);
            // Each PgxpCpu call records the step just done under its MIPS register number (31 is
            // RA, 29 is SP, 16 to 21 are S0 to S5), and runs only when CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
            c.S5 = e.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x3C, c.S5);
            c.S4 = e.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
            c.S3 = e.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
            c.S2 = e.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            // The old SP is kept in p because the Addi record needs both the old and the new
            // value.
            uint p = c.SP;
            c.SP += 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x48, c.SP, p);
        }
        /// <summary>
        /// Expects an object pointer in A0 and keeps it in S0, which is saved on entry, so it
        /// survives the calls below. S0 and RA go to SP+0x10 and SP+0x14 of a new 0x18-byte frame
        /// and come back from the same slots at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A6F8(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint p = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x18, c.SP, p);
            e.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            e.WriteU32(c.SP + 0x14, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            c.V0 = e.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x58, c.V0);
            c.V1 = e.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x5C, c.V1);
            c.A1 = e.ReadU32(c.S0 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x64, c.A1);
            c.A0 = e.ReadU32(c.S0 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x60, c.A0);
            // Both sums wrap modulo 2^32 under unchecked: +0x58 = 100 with +0x60 = 0xFFFFFFFD
            // gives 97.
            var g1 = c.V1;
            var g2 = c.A1;
            c.V1 = unchecked(c.V1 + c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, g1, g2);
            // The word at +0xA0 is read before the stores. 0xFFFFFFFF there means no table entry,
            // so only the two sums are written back.
            c.A1 = e.ReadU32(c.S0 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0xA0, c.A1);
            var g3 = c.V0;
            var g4 = c.A0;
            c.V0 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, g3, g4);
            e.WriteU32(c.S0 + 0x58, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x58, c.V0);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A1 == c.V0)
            {
                e.WriteU32(c.S0 + 0x5C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x5C, c.V1);
            }
            else
            {
                e.WriteU32(c.S0 + 0x5C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x5C, c.V1);
                // Table base 0x80060000 + 0xFFFFA848 wraps to 0x8005A848.
                c.A0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var g5 = c.A0;
                c.A0 = unchecked(c.A0 + 0xFFFFA848);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x57B8, c.A0, g5);
                var g6 = c.A1;
                // Multiplies the index by 180 with shifts and adds: (i<<1)+i = 3i, shifted left 4
                // gives 48i, minus 3i gives 45i, shifted left 2 gives 180i. Index 2 gives 360
                // (0x168), so the entry starts at 0x8005A9B0.
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, g6);
                var g7 = c.V1;
                var g8 = c.A1;
                c.V1 = unchecked(c.V1 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, g7, g8);
                var g9 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, g9);
                var g = c.V0;
                var g10 = c.V1;
                c.V0 -= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, g, g10);
                var g11 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, g11);
                // Reads back the new +0x58 value just stored and copies it to offset 0x58 of the
                // table entry.
                c.V1 = e.ReadU32(c.S0 + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x58, c.V1);
                var g12 = c.V0;
                var g13 = c.A0;
                c.V0 = unchecked(c.V0 + c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, g12, g13);
                e.WriteU32(c.V0 + 0x58, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x58, c.V1);
                // Re-reads the index from +0xA0 and recomputes the same 180-byte stride, then
                // copies the new +0x5C value to offset 0x5C of the entry.
                c.V0 = e.ReadU32(c.S0 + 0xA0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xA0, c.V0);
                var g14 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, g14);
                var g15 = c.V1;
                var g16 = c.V0;
                c.V1 = unchecked(g15 + g16);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, g15, g16);
                var g17 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, g17);
                var g18 = c.V0;
                var g19 = c.V1;
                c.V0 -= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, g18, g19);
                var g20 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, g20);
                c.V1 = e.ReadU32(c.S0 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x5C, c.V1);
                var g21 = c.V0;
                var g22 = c.A0;
                c.V0 = unchecked(c.V0 + c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, g21, g22);
                e.WriteU32(c.V0 + 0x5C, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x5C, c.V1);
            }
            // A0 is reloaded from S0 before each call because a callee may change A0. RA is set to
            // the address just after the matching MIPS call site.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A78C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107138(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A794;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Goes through the dispatcher by address, so the target is resolved at run time rather
            // than by a direct C# call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80107EB8u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010A79C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106A34(c, m);
            // Byte 0xB picks the path. Zero goes straight to the byte-0x7 check. Nonzero with byte
            // 0x2 zero clears 0xB, zeroes the word at 0x80059280 and skips the byte-0x7 check.
            c.V0 = e.ReadU8(c.S0 + 0xB);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool skipTail = false;
            if (c.V0 != 0u)
            {
                c.V0 = e.ReadU8(c.S0 + 0x2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    // Clears byte 0xB so this block does not run again until byte 0xB is set
                    // nonzero again.
                    e.WriteU8(c.S0 + 0xB, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xB, 0);
                    c.V0 = e.ReadU8(c.S0 + 0x2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    var g23 = c.V0;
                    // Stores byte 0x2 shifted right by one at 0x80059280, but never less than 1.
                    // Byte 0x2 = 5 stores 2; byte 0x2 = 1 shifts to 0, which the else branch
                    // overwrites with 1. Since byte 0x2 is nonzero here, the stored value ranges
                    // from 1 to 127.
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, g23);
                    if (c.V0 != 0u)
                    {
                        e.WriteU32(c.V1 - 0x6D80, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6D80, c.V0);
                    }
                    else
                    {
                        e.WriteU32(c.V1 - 0x6D80, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6D80, c.V0);
                        c.V0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.V1 - 0x6D80, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6D80, c.V0);
                    }
                    // Byte 0x7 becomes 0x40, so the byte-0x7 check later in this same call sees
                    // neither 0 nor 1 and copies nothing back.
                    c.V0 = 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.S0 + 0x7, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7, c.V0);
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = e.ReadU32(c.S0 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x74, c.V1);
                    // Saves byte 0x3 as a halfword at 0x8011B3E6 (0x80120000 - 0x4C1A) before byte
                    // 0x3 is cleared below.
                    c.A0 = e.ReadU8(c.S0 + 0x3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    var g24 = c.V1;
                    c.V1 = c.V1 & 0x2000;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x2000, c.V1, g24);
                    e.WriteU16(c.V0 - 0x4C1A, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 0x4C1A, c.A0);
                    // func_80107D44 runs only when bit 0x2000 of the word at +0x74 is clear; byte
                    // 0x3 is cleared either way.
                    if (c.V1 != 0u)
                    {
                        e.WriteU8(c.S0 + 0x3, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0);
                    }
                    else
                    {
                        e.WriteU8(c.S0 + 0x3, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x8010A810;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80107D44(c, m);
                    }
                    // Calls the main-module routine func_80015C88 with 2 in A0; +0x74 and byte 0x2
                    // are read only after it returns.
                    c.A0 = 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8010A818;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.V0 = e.ReadU32(c.S0 + 0x74);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x74, c.V0);
                    c.V1 = e.ReadU8(c.S0 + 0x2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    var g25 = c.V0;
                    // The 0xBFFF mask zero-extends as andi does. It clears bit 0x4000 and also
                    // every bit above 15, so 0x12346000 becomes 0x00002000.
                    c.V0 = c.V0 & 0xBFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xBFFF, c.V0, g25);
                    var g26 = c.V1;
                    // Unsigned compare on the re-read byte 0x2: values 0 to 11 also store halfword
                    // 4 at 0x8011B3BA (0x80120000 - 0x4C46), while 12 and up store only +0x74.
                    c.V1 = (c.V1 < 0xC ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 0xC, c.V1, g26);
                    if (c.V1 == 0u)
                    {
                        e.WriteU32(c.S0 + 0x74, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                    }
                    else
                    {
                        e.WriteU32(c.S0 + 0x74, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x74, c.V0);
                        c.V1 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 0x4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.V1 - 0x4C46, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4C46, c.V0);
                    }
                }
                else
                {
                    e.WriteU8(c.S0 + 0xB, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xB, 0);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    e.WriteU32(c.V0 - 0x6D80, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x6D80, 0u);
                    skipTail = true;
                }
            }
            if (!skipTail)
            {
                // When byte 0x7 is exactly 1, byte 0x3 is reloaded from 0x8011B3E6, the address
                // where the flag path saves it. A value of 0, or anything above 1, leaves byte 0x3
                // untouched. V0 ends as 1, 0x80120000 or the copied byte depending on the branch.
                c.V1 = e.ReadU8(c.S0 + 0x7);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != 0u)
                {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = e.ReadU8(c.V0 - 0x4C1A);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU8(c.S0 + 0x3, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Both the early exit and the normal path end here, restoring S0 and RA from the entry
            // slots and popping the 0x18-byte frame.
            c.RA = e.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = e.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            p = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, p);
        }
        /// <summary>
        /// Repeats the restore-and-pop at the end of func_8010A6F8 without its body. SP must point
        /// at a 0x18-byte frame with RA at +0x14 and S0 at +0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A860_stage5(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.RA = e.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = e.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint p = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, p);
        }
    }
}
