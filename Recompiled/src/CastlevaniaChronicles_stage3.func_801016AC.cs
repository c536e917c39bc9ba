/*
 * Runs one routine of the stage code against the shared CpuContext registers and PSMemory,
 * mirroring register and memory updates into PgxpCpu whenever CpuTracking is on. Unless a status
 * byte equals 14, it calls func_80012E1C twice and func_80013850 twice with the argument pairs (4,
 * 960) and (11, 992). It then scans the 8-byte cells of the first of two records that lie 16436
 * bytes apart, replacing matching halfwords with GetClut results. Last, it resets a few fields in
 * each record up to a count byte, writes a flag-dependent halfword into the second record,
 * restores the saved registers and releases a 496-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// All inputs come through c and m. V0 must hold a base address on entry. SP must point at
        /// a frame that already holds the saved registers at SP+472 to SP+492 and two five-word
        /// tables at SP+24 and SP+48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801016AC_stage3(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            // Reads the status byte at V0 - 27916 using the caller's V0. A value of 14 skips the
            // setup calls and the cell scan and goes straight to the record reset at the bottom.
            c.V1 = mem.ReadU8(c.V0 - 27916);
            // Byte loads are not tracked as values, so register 3 (V1) is marked invalid instead
            // of being given a value.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 14;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0)
            {
                c.A1 = 4; // Branch delay slot
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            else
            {
                // First setup call: A0 is the word at 2148597760 + 10224, A1 = 4, A2 = 960 and A3
                // = 0.
                c.A1 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 960;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = mem.ReadU32(c.V0 + 10224);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 10224, c.A0); }
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                c.RA = 2148538064;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                // The second call uses the next word, at base + 10228, with the (11, 992) pair.
                // The same two pairs are reused, in reverse order, for the func_80013850 calls
                // below.
                c.A1 = 11;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 992;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = mem.ReadU32(c.V0 + 10228);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 10228, c.A0); }
                c.A3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                c.RA = 2148538088;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                // S0 = base + 26676 is the second record. func_80013850 gets it in A0, the word at
                // base + 10204 in A1, 11 and 992 in A2 and A3, and a fifth argument of 0 in the
                // stack slot at SP+16.
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                uint baseS0 = c.S0;
                c.S0 = c.S0 + 26676;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)26676), c.S0, baseS0); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A2 = 11;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A1 = mem.ReadU32(c.V0 + 10204);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 10204, c.A1); }
                c.A3 = 992;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
                c.RA = 2148538124;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The code after this call reads S0 and expects it unchanged, so func_80013850
                // must preserve S0.
                CastlevaniaChronicles_main.func_80013850(c, m);
                uint tableS0 = c.S0;
                // 26676 - 16436 = 10240, so S0 now points at the first record, base + 10240. 16436
                // is the same record stride the reset loop below uses.
                c.S0 = c.S0 - 16436;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)-16436), c.S0, tableS0); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A2 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A1 = mem.ReadU32(c.V0 + 10200);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 10200, c.A1); }
                c.A3 = 960;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // The fifth-argument slot is written again before this call rather than assumed to
                // still hold 0.
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
                c.RA = 2148538156;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80013850(c, m);
                // Reads the halfwords at record + 38 and + 40 and multiplies them as signed
                // values. Only the low 32 bits (LO) are kept as the cell count in T0.
                c.V1 = mem.ReadU16(c.S0 + 38);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 38, c.V1); }
                c.V0 = mem.ReadU16(c.S0 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 40, c.V0); }
                uint rows = c.V1;
                uint cols = c.V0;
                // Example: 3 and 4 give T0 = 12, so the loop visits 12 cells at record + 0, + 8,
                // ..., + 88. ReadU16 zero-extends, so a product above 2147483647, such as 65535 ×
                // 65535, is negative in LO and skips the scan.
                long cellCount = (long)((int)rows) * (long)((int)cols);
                c.LO = (uint)cellCount;
                c.HI = (uint)(cellCount >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, rows, cols, true); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                // A count of zero or less skips the scan. S3 is cleared on both paths.
                if ((int) c.T0 <= 0)
                {
                    c.S3 = 0; // Branch delay slot
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                }
                else
                {
                    c.S3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                    // S4 keeps the record address for re-reading the dimensions, while S2 walks
                    // the cells in 8-byte steps.
                    c.S4 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 16, c.S4); }
                    c.S2 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
                    while (true)
                    {
                        // Interrupts.Poll runs at the head of every loop iteration in this method.
                        Interrupts.Poll(c, m);
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        // S1 stays on the current cell for the whole inner loop. All five
                        // comparisons therefore test the same halfword at cell + 54, and only the
                        // stack slot changes.
                        c.S1 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                        uint firstStartIndex = c.S0;
                        // V0 = index × 4 is the byte offset of the index-th word of the table. For
                        // example, index 3 reads SP + 24 + 12.
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, firstStartIndex); }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            uint stackBase = c.SP;
                            uint slotOffset = c.V0;
                            c.V0 = stackBase + slotOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, stackBase, slotOffset); }
                            // The halfword is re-read on each pass, so after a replacement later
                            // slots are compared with the new value and can trigger a further
                            // replacement.
                            c.V1 = mem.ReadU16(c.S1 + 54);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 54, c.V1); }
                            uint address1 = c.V0 + 24;
                            c.V0 = mem.ReadU32(address1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
                            // A match replaces the halfword with the low 16 bits of GetClut(960,
                            // 236). A mismatch leaves it unchanged.
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 960; // Branch delay slot
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            }
                            else
                            {
                                c.A0 = 960;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.A1 = 236;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148538236;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.GetClut(c, m);
                                mem.WriteU16(c.S1 + 54, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 54, c.V0); }
                            }
                            uint prevIndex = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prevIndex); }
                            uint nextIndex = c.S0;
                            // The signed compare with 5 ends the loop after indices 0 through 4.
                            c.V0 = (uint)(((int)c.S0 < (int)5) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)5), c.V0, nextIndex); }
                            if (c.V0 == 0) break;
                            uint loopIndex = c.S0;
                            c.V0 = c.S0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, loopIndex); }
                        }
                        uint firstEndIndex = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, firstEndIndex); }
                        // The second pass repeats the check on the same cell against the table at
                        // SP + 48, using GetClut(960, 240) for matches. It runs after the first
                        // pass, so a value the first pass produced can be replaced here too.
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        c.S1 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                        uint secondStartIndex = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, secondStartIndex); }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            uint stackBase = c.SP;
                            uint slotOffset = c.V0;
                            c.V0 = stackBase + slotOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, stackBase, slotOffset); }
                            c.V1 = mem.ReadU16(c.S1 + 54);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 54, c.V1); }
                            uint address2 = c.V0 + 48;
                            c.V0 = mem.ReadU32(address2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address2, c.V0); }
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 960; // Branch delay slot
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            }
                            else
                            {
                                c.A0 = 960;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.A1 = 240;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148538300;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.GetClut(c, m);
                                mem.WriteU16(c.S1 + 54, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 54, c.V0); }
                            }
                            uint prevIndex = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prevIndex); }
                            uint nextIndex = c.S0;
                            c.V0 = (uint)(((int)c.S0 < (int)5) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)5), c.V0, nextIndex); }
                            if (c.V0 == 0) break;
                            uint loopIndex = c.S0;
                            c.V0 = c.S0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, loopIndex); }
                        }
                        uint secondEndIndex = c.S0;
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, secondEndIndex); }
                        // The dimensions are re-read from S4 for every cell, so the loop limit
                        // follows any change to record + 38 or + 40 made during the scan.
                        c.V1 = mem.ReadU16(c.S4 + 38);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S4 + 38, c.V1); }
                        c.V0 = mem.ReadU16(c.S4 + 40);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S4 + 40, c.V0); }
                        uint rowsAgain = c.V1;
                        uint colsAgain = c.V0;
                        long cellCountAgain = (long)((int)rowsAgain) * (long)((int)colsAgain);
                        c.LO = (uint)cellCountAgain;
                        c.HI = (uint)(cellCountAgain >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, rowsAgain, colsAgain, true); }
                        uint prevCount = c.S3;
                        // S3 counts finished cells. The loop exits once S3 is no longer below the
                        // fresh count, for example after the 12th cell of a 3 × 4 record.
                        c.S3 = c.S3 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prevCount); }
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                        uint countNow = c.S3;
                        uint cellLimit = c.T0;
                        c.V0 = (uint)(((int)countNow < (int)cellLimit) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 8, c.V0, countNow, cellLimit); }
                        if (c.V0 == 0) break;
                        uint prevCellPtr = c.S2;
                        // Moves to the next 8-byte cell. The exit path below also adds 8, matching
                        // the branch delay slot, and S2 is reloaded from the stack before return.
                        c.S2 = c.S2 + 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, prevCellPtr); }
                    }
                    uint lastCellPtr = c.S2;
                    c.S2 = c.S2 + 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, lastCellPtr); }
                }
            }
            // The record reset reads a count byte at 2147876864 - 27951. A value of zero skips the
            // loop.
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = mem.ReadU8(c.V1 - 27951);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0)
            {
                c.S3 = 0; // Branch delay slot
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            }
            else
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                // Loop setup: A1 = 128 for the three byte stores, A3 and A2 keep the high base for
                // re-reading the flag and count bytes, and V1 starts at the first record, base +
                // 10240.
                c.A1 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A3 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 3, c.A2); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint entryBase = c.V0;
                c.V1 = c.V0 + 10240;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)10240), c.V1, entryBase); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Bytes + 16, + 17 and + 18 of each record are set to 128.
                    mem.WriteU8(c.V1 + 16, (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 16, c.A1); }
                    mem.WriteU8(c.V1 + 17, (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 17, c.A1); }
                    mem.WriteU8(c.V1 + 18, (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 18, c.A1); }
                    // The flag byte at 2147876864 - 28080 picks the values. Nonzero gives 40 at +
                    // 6 and 192 at + 10. Zero gives 16 and 232, overwriting the delay-slot values.
                    c.A0 = mem.ReadU8(c.A3 - 28080);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    if (c.A0 != 0)
                    {
                        c.V0 = 40; // Branch delay slot
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 40;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    mem.WriteU16(c.V1 + 6, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 6, c.V0); }
                    if (c.A0 != 0)
                    {
                        c.V0 = 192; // Branch delay slot
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 192;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 232;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    mem.WriteU16(c.V1 + 10, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 10, c.V0); }
                    // The count byte is re-read every iteration. With a count of 2, the loop
                    // resets the records at base + 10240 and base + 26676 and then stops.
                    c.V0 = mem.ReadU8(c.A2 - 27951);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint prevEntryCount = c.S3;
                    c.S3 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prevEntryCount); }
                    uint entryCount = c.S3;
                    uint entryLimit = c.V0;
                    c.V0 = (uint)(((int)entryCount < (int)entryLimit) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, entryCount, entryLimit); }
                    if (c.V0 == 0) break;
                    uint prevEntryPtr = c.V1;
                    c.V1 = c.V1 + 16436;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)16436), c.V1, prevEntryPtr); }
                }
                uint lastEntryPtr = c.V1;
                c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)16436), c.V1, lastEntryPtr); }
            }
            // The halfword at base + 10240 + 16442 = base + 26682, which is + 6 of the second
            // record, gets 8 when the flag byte is nonzero and 0xFFF0 (−16 as a signed halfword)
            // when it is zero. This store comes last, so it overrides the 40 or 16 the loop may
            // have written there.
            c.A0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mem.ReadU8(c.V1 - 28080);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            if (c.V1 != 0)
            {
                uint flagBase = c.V0;
                c.V0 = c.V0 + 10240; // Branch delay slot
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)10240), c.V0, flagBase); }
            }
            else
            {
                uint plainBase = c.V0;
                c.V0 = c.V0 + 10240;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)10240), c.V0, plainBase); }
                c.A0 = 4294967280;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            }
            mem.WriteU16(c.V0 + 16442, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V0 + 16442, c.A0); }
            // Restores RA and S0 through S4 from SP + 472 to SP + 492, then releases the 496-byte
            // frame. This happens on every path, whichever branches ran above.
            c.RA = mem.ReadU32(c.SP + 492);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 492, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 488);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 488, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 484);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 484, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 480);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 480, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 476);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 476, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 472);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 472, c.S0); }
            uint prevSP = c.SP;
            c.SP = c.SP + 496;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)496), c.SP, prevSP); }
        }
    }
}
