/*
 * Fills and updates records held in emulated PlayStation memory, with each MIPS instruction turned
 * into a C# step and followed by a PGXP tracking call that runs only while Pgxp.CpuTracking is
 * set. func_8010A034_stage7 blends a value from the caller into the word at S0+100, sets a flag
 * byte from the sign of the word at S0+96, and then pops a 32-byte stack frame. func_8010A0A8
 * builds a frame and initialises 14 records of 272 bytes each, starting at 0x8011FE00. It fills
 * each record's first two words from calls to func_80014754 and zeroes the rest of the record.
 * func_8010A0CC and func_8010A148_stage7 start in the middle of that loop and share its S0, S1, S2
 * and stack frame, so they are only valid once func_8010A0A8's prologue has run.
 * func_8010A148_stage7 calls func_8010A0CC for each further record.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects the caller to have set V0 to a value, S0 to a record and SP to a 32-byte frame
        /// that holds the saved S0 at offset 24 and the saved RA at 28. It returns with those two
        /// registers reloaded and SP 32 higher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A034_stage7(CpuContext c, IMemory m)
        {
        unsafe
        {
            var mem = (PSMemory)m;
            // A0 keeps the old word from S0+100; it is used both as the 31/32 weight and as the
            // value subtracted further down.
            c.A0 = mem.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 100, c.A0); }
            var v0Before = c.V0;
            // The next steps compute (8*V0 + 32*A0 - A0) >> 5, which is (8*V0 + 31*A0)/32. For
            // example, A0=320 and V0=64 give 512 + 9920 = 10432, and 10432 >> 5 = 326.
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, v0Before); }
            var a0Before = c.A0;
            c.V1 = c.A0 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 5, c.V1, a0Before); }
            var addLhs = c.V0;
            var addRhs = c.V1;
            c.V0 = addLhs + addRhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, addLhs, addRhs); }
            var subLhs = c.V0;
            var subRhs = c.A0;
            c.V0 = subLhs - subRhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, subLhs, subRhs); }
            var scaled = c.V0;
            // This is an arithmetic shift, so negative sums round toward minus infinity: -33 >> 5
            // gives -2, not -1.
            c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, scaled); }
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
            c.V0 = mem.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96, c.V0); }
            // The word is tested as signed. The flag byte at S0+6 becomes 1 when the word at S0+96
            // is zero or positive and 0 when it is negative. V0 ends as 1 on both paths.
            if ((int)(c.V0) >= 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.S0 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6, c.V0); }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.S0 + 6, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6, 0); }
            }
            // The saved RA and S0 are read back from the frame before it is released, so the
            // caller's registers are in place when control returns.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            var spBefore = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, spBefore); }
        }
        }

        /// <summary>
        /// Sets up a 32-byte frame and then fills a table of fourteen 272-byte records with one
        /// record per pass of the outer loop. On return it restores S0, S1, S2 and RA from the
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A0A8(CpuContext c, IMemory m)
        {
        unsafe
        {
            var mem = (PSMemory)m;
            // Frame layout is S0 at SP+16, S1 at +20, S2 at +24 and RA at +28.
            // func_8010A148_stage7 reads the same slots back.
            var spOnEntry = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, spOnEntry); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            // S1 holds the byte offset of the current record from the table base. It starts at 0
            // and steps by 272.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            var upperBase = c.V0;
            // S2 = 0x80120000 - 512 = 0x8011FE00, the table base. S0 is the record pointer and is
            // kept equal to S2 + S1.
            c.S2 = c.V0 - 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, -512, c.S2, upperBase); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 18, c.S0); }
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            while (true)
            {
                Interrupts.Poll(c, m);
                // RA is loaded with the address the MIPS code would return to, so a callee that
                // saves or inspects RA sees the same value.
                c.RA = 0x8010A0D4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                // The value is reduced to a signed remainder modulo 256 that is truncated toward
                // zero. In the negative branch the first shift is overwritten by the biased one.
                // For example, 700 gives 700>>8=2 and 700-512=188, while -300 gives
                // (-300+255)>>8=-1 and -300-(-256)=-44.
                if ((int)(c.V1) >= 0)
                {
                    var positive = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, positive); }
                }
                else
                {
                    var negative = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, negative); }
                    var toRound = c.V1;
                    c.V0 = c.V1 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, toRound); }
                    var rounded = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, rounded); }
                }
                var quotient = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, quotient); }
                var whole = c.V1;
                var truncated = c.V0;
                c.V0 = whole - truncated;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, whole, truncated); }
                var remainder = c.V0;
                // The remainder goes into the upper 16 bits: 188 becomes 0x00BC0000 and -44
                // becomes 0xFFD40000.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, remainder); }
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                c.RA = 0x8010A0FC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // A second call gets the value for offset +4, which goes through the same
                // reduction. On the non-negative path V0 still holds the returned value, so the
                // shift below uses it directly.
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                if ((int)(c.V1) >= 0)
                {
                    // A1 counts passes of the inner loop. A0 is set from S1 so that A0 + S2 gives
                    // the current record's address.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                }
                else
                {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    var secondToRound = c.V1;
                    c.V0 = c.V1 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, secondToRound); }
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                var secondValue = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, secondValue); }
                var secondQuotient = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, secondQuotient); }
                var secondWhole = c.V1;
                var secondTruncated = c.V0;
                c.V0 = secondWhole - secondTruncated;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, secondWhole, secondTruncated); }
                var secondRemainder = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, secondRemainder); }
                mem.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                // Words +8 and +12 are zeroed outright, so only the first two words depend on
                // func_80014754.
                mem.WriteU32(c.S0 + 8, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 8, 0); }
                mem.WriteU32(c.S0 + 12, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12, 0); }
                // Each pass zeroes the two words of one 8-byte slot at +16 and +20. The count is
                // tested after it is incremented, so the body runs for A1 = 1 through 32 and
                // clears bytes 16 to 271 of the record.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var slotOffset = c.A0;
                    var tableBase = c.S2;
                    c.V0 = slotOffset + tableBase;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 18, c.V0, slotOffset, tableBase); }
                    var countBefore = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, countBefore); }
                    mem.WriteU32(c.V0 + 16, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 16, 0); }
                    mem.WriteU32(c.V0 + 20, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 20, 0); }
                    var count = c.A1;
                    c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 32, c.V0, count); }
                    if (c.V0 == 0) break;
                    var nextOffset = c.A0;
                    c.A0 = c.A0 + 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 8, c.A0, nextOffset); }
                }
                // A0 takes the 8-byte step that the loop's break skipped.
                var lastOffset = c.A0;
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 8, c.A0, lastOffset); }
                var entry = c.S0;
                // Records are 272 bytes: 16 header bytes plus 32 slots of 8 bytes. The end is
                // S2+3808, and 3808/272 gives 14 records.
                c.S0 = c.S0 + 272;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 272, c.S0, entry); }
                var tableStart = c.S2;
                c.V0 = c.S2 + 3808;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, 3808, c.V0, tableStart); }
                var cursor = c.S0;
                var tableEnd = c.V0;
                // The comparison is signed. Both addresses lie in the 0x8011xxxx range, which is
                // negative as an int, and because they share a sign their order is kept.
                c.V0 = (uint)((int)cursor < (int)tableEnd ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, cursor, tableEnd); }
                if (c.V0 == 0) break;
                var index = c.S1;
                // S1 moves forward with S0 so that the next inner loop starts at the new record.
                c.S1 = c.S1 + 272;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 272, c.S1, index); }
            }
            var finalIndex = c.S1;
            c.S1 = c.S1 + 272;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 272, c.S1, finalIndex); }
            // The epilogue reloads every register saved in the prologue from the same offsets and
            // then frees the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var spOnExit = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, spOnExit); }
        }
        }

        /// <summary>
        /// Starts at the body of func_8010A0A8's outer loop, with no prologue. It relies on S0, S1
        /// and S2 and on the frame left by func_8010A0A8, and it fills one record before continuing
        /// at 0x8010A148.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A0CC(CpuContext c, IMemory m)
        {
        unsafe
        {
            var mem = (PSMemory)m;
            // The return address matches the one used by the loop in func_8010A0A8, so
            // func_80014754 sees the same RA on either path.
            c.RA = 0x8010A0D4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            if ((int)(c.V1) >= 0)
            {
                var positive = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, positive); }
            }
            else
            {
                var negative = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, negative); }
                var toRound = c.V1;
                c.V0 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, toRound); }
                var rounded = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, rounded); }
            }
            var quotient = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, quotient); }
            var whole = c.V1;
            var truncated = c.V0;
            c.V0 = whole - truncated;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, whole, truncated); }
            var remainder = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, remainder); }
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
            c.RA = 0x8010A0FC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            if ((int)(c.V1) >= 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            }
            else
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                var secondToRound = c.V1;
                c.V0 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 255, c.V0, secondToRound); }
            }
            // A0 starts at the record's offset, so the slot loop below writes inside the record
            // that S0 points to.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            var secondValue = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, secondValue); }
            var secondQuotient = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, secondQuotient); }
            var secondWhole = c.V1;
            var secondTruncated = c.V0;
            c.V0 = secondWhole - secondTruncated;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, secondWhole, secondTruncated); }
            var secondRemainder = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, secondRemainder); }
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            mem.WriteU32(c.S0 + 8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 8, 0); }
            mem.WriteU32(c.S0 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12, 0); }
            // This is the same 32-slot clear as in func_8010A0A8, writing zeros from byte 16 to
            // byte 271 of the current record.
            while (true)
            {
                Interrupts.Poll(c, m);
                var slotOffset = c.A0;
                var tableBase = c.S2;
                c.V0 = slotOffset + tableBase;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 18, c.V0, slotOffset, tableBase); }
                var countBefore = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, countBefore); }
                mem.WriteU32(c.V0 + 16, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 16, 0); }
                mem.WriteU32(c.V0 + 20, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 20, 0); }
                var count = c.A1;
                c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 32, c.V0, count); }
                if (c.V0 == 0) break;
                var nextOffset = c.A0;
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 8, c.A0, nextOffset); }
            }
            var lastOffset = c.A0;
            c.A0 = c.A0 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 8, c.A0, lastOffset); }
            // Control continues at 0x8010A148 through the dispatcher rather than by a direct call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8010A148);
        }
        }

        /// <summary>
        /// Moves to the next record and checks it against the table end at S2+3808. If records
        /// remain, it advances S1 and calls func_8010A0CC, so each further record adds nested C#
        /// calls instead of another loop pass. Otherwise it runs the shared epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A148_stage7(CpuContext c, IMemory m)
        {
        unsafe
        {
            var mem = (PSMemory)m;
            var entry = c.S0;
            c.S0 = c.S0 + 272;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 272, c.S0, entry); }
            var tableStart = c.S2;
            c.V0 = c.S2 + 3808;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, 3808, c.V0, tableStart); }
            var cursor = c.S0;
            var tableEnd = c.V0;
            c.V0 = (uint)((int)cursor < (int)tableEnd ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, cursor, tableEnd); }
            // The return right after the call keeps this level from also running the epilogue.
            if (c.V0 != 0)
            {
                var index = c.S1;
                c.S1 = c.S1 + 272;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 272, c.S1, index); }
                func_8010A0CC(c, m);
                return;
            }
            var finalIndex = c.S1;
            c.S1 = c.S1 + 272;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 272, c.S1, finalIndex); }
            // This reloads the registers from the frame that func_8010A0A8 built, which is why the
            // chain has to start there.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var spBefore = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, spBefore); }
        }
        }

    }
}
