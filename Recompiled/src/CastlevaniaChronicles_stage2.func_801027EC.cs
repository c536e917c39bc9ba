/*
 * Tests two global words, at 0x8005A808 and 0x8005A80C, against windows built around the record
 * whose address comes in A0. When both words fall inside, it moves them and returns 0 in V0; any
 * miss returns 0xFFFFFFFF. The record's byte at +1 picks the rule: 0xA3, 0x93, 0x83 and 0x82 each
 * have their own windows and updates, and any other value misses. Windows for the first word are
 * centred on the record's word at +0x58, and windows for the second word on the value
 * func_800286E8 returns for the record's word at +0x5C. Hits under 0x93, 0x83 and 0x82 also run
 * Interrupts.Poll, and while Pgxp.CpuTracking is on every register step is reported to PgxpCpu
 * using MIPS register numbers (2 = V0, 4 = A0, 16–19 = S0–S3, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Takes the record address in A0 and returns 0 or 0xFFFFFFFF in V0. S0–S3 and RA are saved
        /// in a 0x28-byte stack frame and reloaded before returning, so the caller gets its values
        /// back even though the body and its calls overwrite them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801027EC_stage2(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory, so
            // this method only runs against that memory type.
            var ps = (PSMemory)m;
            // SP is kept from before the adjustment so the PGXP report can carry both the old and
            // the new stack pointer.
            uint __preSP4 = c.SP;
            
            // Reserves 0x28 bytes. Saved registers go at +0x10 through +0x20, and the same offsets
            // are used to reload them at the end.
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, __preSP4); }

            // S1 is stored before it is overwritten on the next step. It is reloaded from +0x14 in
            // the epilogue.
            ps.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }

            // S1 keeps the record address for the whole body, because A0 is reused as the argument
            // for func_800286E8 and rsin and for scratch values.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }

            // RA must be stored here because it is overwritten before each of the two calls. It is
            // reloaded from +0x20 just before the frame is released.
            ps.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x20, c.RA); }

            ps.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x1C, c.S3); }

            ps.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18, c.S2); }

            ps.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }

            // The record's word at +0x5C is the single argument passed to func_800286E8.
            c.A0 = ps.ReadU32(c.S1 + 0x5C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 0x5C, c.A0); }

            // RA is given the address that follows the call, so the callee sees the same
            // return-address value it would get from a real jump-and-link.
            c.RA = 0x80102814;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_800286E8(c, m);

            // S0 keeps the call's result. Every branch uses it, plus or minus a fixed offset, as
            // the centre of the window for the word at 0x8005A80C.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }

            // The record's byte at +1 selects the rule. The later tests compare it in turn against
            // 0xA3, 0x93, 0x83 and 0x82.
            c.V1 = ps.ReadU8(c.S1 + 0x01);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

            c.V0 = 0xA3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            // done means V0 already holds the final result and every later test is skipped. poll
            // marks a hit that must run Interrupts.Poll and then return 0.
            bool done = false;
            bool poll = false;

            // Both arms load 0x93, so the test at the 0x93 stage compares against 0x93 whichever
            // way this test goes.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x93;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 0x93;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                // Only the upper half of the address is built here. Subtracting 0x57F8 gives
                // 0x8005A808, and that same address plus 4 is 0x8005A80C.
                c.A2 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }

                c.V1 = ps.ReadU32(c.S1 + 0x58);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x58, c.V1); }

                c.A0 = ps.ReadU32(c.A2 - 0x57F8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 - 0x57F8, c.A0); }

                uint __preS;
                __preS = c.V1;
                // All window tests here use signed 32-bit comparisons through int casts. This
                // first one asks whether X − 0x1000 < G, where X is the record's word at +0x58 and
                // G is the word at 0x8005A808.
                c.V0 = c.V1 - 0x1000;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)0xF000), c.V0, __preS); }

                uint __preU, __preV;
                __preU = c.V0;
                __preV = c.A0;
                c.V0 = (uint)((int)__preU < (int)__preV ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, __preU, __preV); }

                // On a miss, A1 still gets the global's address, and control drops to the reload
                // below and then on to the later byte tests.
                if (c.V0 == 0)
                {
                    uint __preX = c.A2;
                    c.A1 = c.A2 - 0x57F8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, unchecked((short)0xA808), c.A1, __preX); }
                }
                else
                {
                    uint __preY = c.A2;
                    c.A1 = c.A2 - 0x57F8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, unchecked((short)0xA808), c.A1, __preY); }

                    uint __preAT;
                    __preAT = c.V1;
                    // Upper edge of the window for the word at 0x8005A808. With X = 0x10000, G
                    // must satisfy 0xF000 < G < 0x12000, so G = 0x10800 passes.
                    c.V0 = c.V1 + 0x2000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)0x2000), c.V0, __preAT); }

                    uint __preBW, __preBX;
                    __preBW = c.A0;
                    __preBX = c.V0;
                    c.V0 = (uint)((int)__preBW < (int)__preBX ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, __preBW, __preBX); }

                    if (c.V0 == 0)
                    {
                        uint __preCN;
                        __preCN = c.S0;
                        // Lower edge for the word at 0x8005A80C (called Y). It must exceed S0 −
                        // 0x2000.
                        c.V0 = c.S0 - 0x2000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE000), c.V0, __preCN); }
                    }
                    else
                    {
                        uint __preBQ;
                        __preBQ = c.S0;
                        c.V0 = c.S0 - 0x2000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE000), c.V0, __preBQ); }

                        // Y is read through A1 + 4, that is from 0x8005A80C.
                        c.V1 = ps.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 0x04, c.V1); }

                        uint __preCO, __preCP;
                        __preCO = c.V0;
                        __preCP = c.V1;
                        c.V0 = (uint)((int)__preCO < (int)__preCP ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __preCO, __preCP); }

                        if (c.V0 == 0)
                        {
                            uint __preCQ;
                            __preCQ = c.S0;
                            // Upper edge: Y must be below S0 − 0x1600. With S0 = 0x5000, Y must
                            // lie strictly between 0x3000 and 0x3A00.
                            c.V0 = c.S0 - 0x1600;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xEA00), c.V0, __preCQ); }
                        }
                        else
                        {
                            uint __preCR;
                            __preCR = c.S0;
                            c.V0 = c.S0 - 0x1600;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xEA00), c.V0, __preCR); }

                            uint __preCP2, __preCP3;
                            __preCP2 = c.V1;
                            __preCP3 = c.V0;
                            c.V0 = (uint)((int)__preCP2 < (int)__preCP3 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __preCP2, __preCP3); }

                            if (c.V0 == 0)
                            {
                                uint __preCS;
                                __preCS = c.S0;
                                // S0 − 0x1800 is computed on both sides, but it is stored only
                                // when the upper-edge test passes. With S0 = 0x5000, Y becomes
                                // 0x3800.
                                c.V1 = c.S0 - 0x1800;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, unchecked((short)0xE800), c.V1, __preCS); }
                            }
                            else
                            {
                                uint __preCT;
                                __preCT = c.S0;
                                c.V1 = c.S0 - 0x1800;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, unchecked((short)0xE800), c.V1, __preCT); }

                                // The record's halfword at +0x72 is sign-extended, so a value of
                                // 0xFFFE moves the word at 0x8005A808 back by 2 rather than
                                // forward.
                                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x72);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 0x72, c.V0); }

                                // Y is set to the fixed offset from S0 before the word at
                                // 0x8005A808 is moved. The two stores go to different addresses,
                                // so their order does not change the result.
                                ps.WriteU32(c.A1 + 4, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 0x04, c.V1); }

                                uint __preCP4, __preCP5;
                                __preCP4 = c.A0;
                                __preCP5 = c.V0;
                                c.V0 = __preCP4 + __preCP5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, __preCP4, __preCP5); }

                                ps.WriteU32(c.A2 - 0x57F8, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 - 0x57F8, c.V0); }

                                // The halfword at 0x8005A820 (A1 + 0x18) is compared with 8. Only
                                // when they are equal is the record's halfword at +0x52 cleared.
                                c.V1 = ps.ReadU16(c.A1 + 0x18);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 0x18, c.V1); }

                                c.V0 = 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                                // Both arms set V0 to 0, the result returned for a hit under byte
                                // 0xA3.
                                if (c.V1 != c.V0)
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                                }
                                else
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }

                                    ps.WriteU16(c.S1 + 0x52, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 0x52, 0u); }
                                }
                                // A hit under 0xA3 ends here with V0 = 0. Unlike the other rules,
                                // it does not call Interrupts.Poll.
                                done = true;
                            }
                        }
                    }
                }

                // Reached only on a miss under 0xA3. V1 was overwritten by the window loads, so
                // the selector byte is read again and V0 is reset to 0x93 for the next test.
                if (!done)
                {
                    c.V1 = ps.ReadU8(c.S1 + 0x01);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

                    c.V0 = 0x93;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
            }

            // The 0x93 stage runs both for a byte that never matched 0xA3 and after an 0xA3 miss.
            // In the latter case V1 holds 0xA3, which fails this test.
            if (!done)
            {
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                    // The byte at 0x80059274 chooses the margin M for the window around X. Zero
                    // gives 0x1800; any other value gives 0x2000, because the second assignment
                    // replaces the first.
                    c.V0 = ps.ReadU8(c.V0 - 0x6D8C);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                    if (c.V0 == 0)
                    {
                        c.V1 = 0x1800;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0x1800;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        c.V1 = 0x2000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                    uint __preDL = c.V0;
                    // A2 is loaded with 0x8005A808 so the word at 0x8005A80C can later be read and
                    // written through A2 + 4.
                    c.A2 = c.V0 - 0x57F8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)0xA808), c.A2, __preDL); }

                    c.A0 = ps.ReadU32(c.S1 + 0x58);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 0x58, c.A0); }

                    c.A1 = ps.ReadU32(c.V0 - 0x57F8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x57F8, c.A1); }

                    uint __preDM, __preDN;
                    __preDM = c.A0;
                    __preDN = c.V1;
                    // Window test: X − M < G. With M = 0x1800 and X = 0x10000, G must exceed
                    // 0xE800.
                    c.V0 = __preDM - __preDN;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, __preDM, __preDN); }

                    uint __preDO, __preDP;
                    __preDO = c.V0;
                    __preDP = c.A1;
                    c.V0 = (uint)((int)__preDO < (int)__preDP ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, __preDO, __preDP); }

                    if (c.V0 == 0)
                    {
                        uint __preDQ, __preDR;
                        __preDQ = c.A0;
                        __preDR = c.V1;
                        c.V0 = __preDQ + __preDR;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, __preDQ, __preDR); }
                    }
                    else
                    {
                        uint __preDS, __preDT;
                        __preDS = c.A0;
                        __preDT = c.V1;
                        // Upper edge: G < X + M. With the same numbers, G must stay below 0x11800.
                        c.V0 = __preDS + __preDT;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, __preDS, __preDT); }

                        uint __preDU, __preDV;
                        __preDU = c.A1;
                        __preDV = c.V0;
                        c.V0 = (uint)((int)__preDU < (int)__preDV ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, __preDU, __preDV); }

                        if (c.V0 == 0)
                        {
                            uint __preDW;
                            __preDW = c.S0;
                            // Y must be greater than S0 − 0x1A00.
                            c.V0 = c.S0 - 0x1A00;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE600), c.V0, __preDW); }
                        }
                        else
                        {
                            uint __preDX;
                            __preDX = c.S0;
                            c.V0 = c.S0 - 0x1A00;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE600), c.V0, __preDX); }

                            c.V1 = ps.ReadU32(c.A2 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 0x04, c.V1); }

                            uint __preDY, __preDZ;
                            __preDY = c.V0;
                            __preDZ = c.V1;
                            c.V0 = (uint)((int)__preDY < (int)__preDZ ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __preDY, __preDZ); }

                            if (c.V0 == 0)
                            {
                                uint __preDE;
                                __preDE = c.S0;
                                c.V0 = c.S0 - 0x1000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF000), c.V0, __preDE); }
                            }
                            else
                            {
                                uint __preDF;
                                __preDF = c.S0;
                                // Y must also be below S0 − 0x1000. With S0 = 0x5000, Y must lie
                                // strictly between 0x3600 and 0x4000.
                                c.V0 = c.S0 - 0x1000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF000), c.V0, __preDF); }

                                uint __preDG, __preDH;
                                __preDG = c.V1;
                                __preDH = c.V0;
                                c.V0 = (uint)((int)__preDG < (int)__preDH ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __preDG, __preDH); }

                                if (c.V0 == 0)
                                {
                                    uint __preDI;
                                    __preDI = c.S0;
                                    c.V0 = c.S0 - 0x1800;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE800), c.V0, __preDI); }
                                }
                                else
                                {
                                    uint __preDJ;
                                    __preDJ = c.S0;
                                    // On a hit, Y is set to S0 − 0x1800 (0x3800 in the example).
                                    // Only Y moves under this rule; the word at 0x8005A808 is left
                                    // as it is.
                                    c.V0 = c.S0 - 0x1800;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xE800), c.V0, __preDJ); }

                                    ps.WriteU32(c.A2 + 4, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 0x04, c.V0); }
                                    poll = true;
                                }
                            }
                        }
                    }
                }

                // Reached after any miss so far. The selector byte is read again because earlier
                // loads reused V1.
                if (!poll)
                {
                    c.V1 = ps.ReadU8(c.S1 + 0x01);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

                    c.V0 = 0x83;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                    // Both arms set V0 to 0x82. A byte that is not 0x83 then goes on to the 0x82
                    // test with V0 already loaded.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x82;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 0x82;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                        // The 0x83 rule also needs the record's byte at +5 to be zero. If it is
                        // nonzero, V1 stays 0x83 against V0 = 0x82, so the final test misses and
                        // the result is 0xFFFFFFFF.
                        c.V0 = ps.ReadU8(c.S1 + 0x05);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                        if (c.V0 != 0)
                        {
                            c.V0 = 0x82;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0x82;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                            uint __preEA = c.V0;
                            c.A1 = c.V0 - 0x57F8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, unchecked((short)0xA808), c.A1, __preEA); }

                            c.V1 = ps.ReadU32(c.S1 + 0x58);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x58, c.V1); }

                            c.A0 = ps.ReadU32(c.V0 - 0x57F8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 0x57F8, c.A0); }

                            uint __preED;
                            __preED = c.V1;
                            // The window around X is fixed at ±0x2000 here: X − 0x2000 < G < X +
                            // 0x2000.
                            c.V0 = c.V1 - 0x2000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)0xE000), c.V0, __preED); }

                            uint __preEE, __preEF;
                            __preEE = c.V0;
                            __preEF = c.A0;
                            c.V0 = (uint)((int)__preEE < (int)__preEF ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, __preEE, __preEF); }

                            if (c.V0 == 0)
                            {
                                uint __preEG;
                                __preEG = c.V1;
                                c.V0 = c.V1 + 0x2000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)0x2000), c.V0, __preEG); }
                            }
                            else
                            {
                                uint __preEG2;
                                __preEG2 = c.V1;
                                c.V0 = c.V1 + 0x2000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)0x2000), c.V0, __preEG2); }

                                uint __preEH, __preEI;
                                __preEH = c.A0;
                                __preEI = c.V0;
                                c.V0 = (uint)((int)__preEH < (int)__preEI ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, __preEH, __preEI); }

                                if (c.V0 == 0)
                                {
                                    uint __preEJ;
                                    __preEJ = c.S0;
                                    // Y must exceed S0 − 0x1000 and, below, be less than S0
                                    // itself.
                                    c.V0 = c.S0 - 0x1000;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF000), c.V0, __preEJ); }
                                }
                                else
                                {
                                    uint __preEK;
                                    __preEK = c.S0;
                                    c.V0 = c.S0 - 0x1000;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF000), c.V0, __preEK); }

                                    c.V1 = ps.ReadU32(c.A1 + 4);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 0x04, c.V1); }

                                    uint __preEL, __preEM;
                                    __preEL = c.V0;
                                    __preEM = c.V1;
                                    c.V0 = (uint)((int)__preEL < (int)__preEM ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __preEL, __preEM); }

                                    if (c.V0 == 0)
                                    {
                                        uint __preCW, __preCX;
                                        __preCW = c.V1;
                                        __preCX = c.S0;
                                        c.V0 = (uint)((int)__preCW < (int)__preCX ? 1 : 0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, __preCW, __preCX); }
                                    }
                                    else
                                    {
                                        uint __preEQ, __preER;
                                        __preEQ = c.V1;
                                        __preER = c.S0;
                                        c.V0 = (uint)((int)__preEQ < (int)__preER ? 1 : 0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, __preEQ, __preER); }

                                        if (c.V0 == 0)
                                        {
                                            uint __preES;
                                            __preES = c.S0;
                                            c.V0 = c.S0 - 0x800;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF800), c.V0, __preES); }
                                        }
                                        else
                                        {
                                            uint __preEN;
                                            __preEN = c.S0;
                                            c.V0 = c.S0 - 0x800;
                                            // On a hit, Y is set to S0 − 0x800, the midpoint of
                                            // the window. With S0 = 0x5000, the window is 0x4000
                                            // to 0x5000 and Y becomes 0x4800.
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, unchecked((short)0xF800), c.V0, __preEN); }

                                            ps.WriteU32(c.A1 + 4, c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0x04, c.V0); }
                                            poll = true;
                                        }
                                    }
                                }
                            }

                            // After a miss under 0x83, V0 is set to 0x82 while V1 reloads the
                            // byte. An 0x83 byte therefore fails the next test and returns
                            // 0xFFFFFFFF.
                            if (!poll)
                            {
                                c.V1 = ps.ReadU8(c.S1 + 0x01);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }

                                c.V0 = 0x82;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                        }
                    }

                    // Last rule, for byte 0x82. Any other byte, and any byte whose earlier rule
                    // missed, gets V0 = 0xFFFFFFFF here.
                    if (!poll)
                    {
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                            // S2 holds the upper address half across the rsin call for the reloads
                            // and stores that follow. It was saved in the prologue, so the
                            // caller's S2 is restored at the end.
                            c.S2 = 0x80060000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }

                            // The record's halfword at +0x12 is sign-extended (W), and the lower
                            // edge is X + W·256. With W = −2 (0xFFFE), the shift gives 0xFFFFFE00,
                            // so the edge is X − 0x200.
                            c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x12);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 0x12, c.A1); }

                            c.V1 = ps.ReadU32(c.S1 + 0x58);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x58, c.V1); }

                            c.A0 = ps.ReadU32(c.S2 - 0x57F8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 - 0x57F8, c.A0); }

                            uint __preEO;
                            __preEO = c.A1;
                            c.V0 = c.A1 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 8, c.V0, __preEO); }

                            uint __preEP, __preEQ2;
                            __preEP = c.V1;
                            __preEQ2 = c.V0;
                            c.V0 = __preEP + __preEQ2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, __preEP, __preEQ2); }

                            uint __preER2, __preES2;
                            __preER2 = c.V0;
                            __preES2 = c.A0;
                            c.V0 = (uint)((int)__preER2 < (int)__preES2 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, __preER2, __preES2); }

                            // If X + W·256 is not below G, nothing is written, and the test after
                            // the inner branches sets 0xFFFFFFFF.
                            if (c.V0 == 0)
                            {
                                uint __preFA2 = c.S2;
                                c.S3 = c.S2 - 0x57F8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 18, unchecked((short)0xA808), c.S3, __preFA2); }
                            }
                            else
                            {
                                uint __preFB2 = c.S2;
                                c.S3 = c.S2 - 0x57F8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 18, unchecked((short)0xA808), c.S3, __preFB2); }

                                // The halfword at +0x16 (H) widens the window, whose upper edge is
                                // X + (W + H)·256. With W = −2 and H = 4, G must lie strictly
                                // between X − 0x200 and X + 0x200.
                                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 0x16, c.V0); }

                                uint __preES3, __preET;
                                __preES3 = c.A1;
                                __preET = c.V0;
                                c.V0 = __preES3 + __preET;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, __preES3, __preET); }

                                uint __preSL = c.V0;
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __preSL); }

                                uint __preEU, __preEV;
                                __preEU = c.V1;
                                __preEV = c.V0;
                                c.V0 = __preEU + __preEV;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, __preEU, __preEV); }

                                uint __preEW, __preEX;
                                __preEW = c.A0;
                                __preEX = c.V0;
                                c.V0 = (uint)((int)__preEW < (int)__preEX ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, __preEW, __preEX); }

                                // G at or beyond the upper edge ends the rule at once with V0 =
                                // 0xFFFFFFFF.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0xFFFFFFFF;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    done = true;
                                }
                                else
                                {
                                    c.V0 = 0xFFFFFFFF;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                                    // The record's halfword at +0x70, sign-extended and multiplied
                                    // by 8, goes to rsin in A0. The call's result is taken from
                                    // V0.
                                    c.A0 = (uint)(short)ps.ReadU16(c.S1 + 0x70);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S1 + 0x70, c.A0); }

                                    uint __preSA = c.A0;
                                    c.A0 = c.A0 << 3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, __preSA); }

                                    c.RA = 0x801029E8;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    CastlevaniaChronicles_main.rsin(c, m);

                                    // G and X are read again after the call, which may have
                                    // changed the registers that held them.
                                    c.A1 = ps.ReadU32(c.S2 - 0x57F8);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 - 0x57F8, c.A1); }

                                    c.V1 = ps.ReadU32(c.S1 + 0x58);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x58, c.V1); }

                                    uint __preNZ, __preNV;
                                    __preNZ = 0;
                                    __preNV = c.V0;
                                    // Negates the rsin result (r). The product below is −r·(G −
                                    // X).
                                    c.V0 = __preNZ - __preNV;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __preNZ, __preNV); }

                                    uint __preSA1, __preSV1;
                                    __preSA1 = c.A1;
                                    __preSV1 = c.V1;
                                    c.V1 = __preSA1 - __preSV1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 5, 3, c.V1, __preSA1, __preSV1); }

                                    // Signed 32×32 multiply into HI:LO. Only the low 32 bits in LO
                                    // feed the offset that follows.
                                    c.LO = (uint)((long)(int)c.V0 * (int)(c.V1));
                                    c.HI = (uint)(((long)(int)c.V0 * (int)(c.V1)) >> 32);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }

                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }

                                    // Adding 0xFFF to a negative product before the arithmetic
                                    // shift makes the division by 4096 round toward zero. For
                                    // example, −5000 becomes −905 and shifts to −1, while −100
                                    // becomes 3995 and shifts to 0.
                                    if ((int)c.V0 < 0)
                                    {
                                        uint __preRD = c.V0;
                                        c.V0 = c.V0 + 0xFFF;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFFF), c.V0, __preRD); }
                                    }

                                    uint __preSR = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 12);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, __preSR); }

                                    uint __preAS0, __preAV0;
                                    __preAS0 = c.S0;
                                    __preAV0 = c.V0;
                                    // A0 = S0 + offset is the centre of this rule's window for Y.
                                    // With r = 0x800 and G − X = 0x1000, the product is −0x800000,
                                    // so the offset is −0x800.
                                    c.A0 = __preAS0 + __preAV0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 16, 2, c.A0, __preAS0, __preAV0); }

                                    c.V1 = ps.ReadU32(c.S3 + 0x04);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 0x04, c.V1); }

                                    uint __preEY;
                                    __preEY = c.A0;
                                    // Y must exceed A0 − 0x1400.
                                    c.V0 = c.A0 - 0x1400;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)0xEC00), c.V0, __preEY); }

                                    uint __preEZ, __preFA;
                                    __preEZ = c.V0;
                                    __preFA = c.V1;
                                    c.V0 = (uint)((int)__preEZ < (int)__preFA ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __preEZ, __preFA); }

                                    if (c.V0 == 0)
                                    {
                                        uint __preFB;
                                        __preFB = c.A0;
                                        c.V0 = c.A0 + 0x400;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)0x400), c.V0, __preFB); }
                                    }
                                    else
                                    {
                                        uint __preFC;
                                        __preFC = c.A0;
                                        // Y must also be below A0 + 0x400. This window is not
                                        // centred on A0.
                                        c.V0 = c.A0 + 0x400;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)0x400), c.V0, __preFC); }

                                        uint __preFD, __preFE;
                                        __preFD = c.V1;
                                        __preFE = c.V0;
                                        c.V0 = (uint)((int)__preFD < (int)__preFE ? 1 : 0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __preFD, __preFE); }

                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 0x80060000;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        }
                                        else
                                        {
                                            c.V0 = 0x80060000;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                                            // A is the sign-extended halfword at +0x70. The byte
                                            // at 0x80059243 decides how far G moves: nonzero gives
                                            // G − A, zero gives G − 3A.
                                            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x70);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 0x70, c.V1); }

                                            c.V0 = ps.ReadU8(c.V0 - 0x6DBD);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

                                            uint __preFY, __preFZ;
                                            __preFY = c.A1;
                                            __preFZ = c.V1;
                                            c.V1 = __preFY - __preFZ;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 5, 3, c.V1, __preFY, __preFZ); }

                                            if (c.V0 != 0)
                                            {
                                                ps.WriteU32(c.S2 - 0x57F8, c.V1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 - 0x57F8, c.V1); }
                                            }
                                            else
                                            {
                                                // G − A is stored first and then overwritten with (G
                                                // − A) − 2A. With A = 5, G falls by 15 instead of 5.
                                                ps.WriteU32(c.S2 - 0x57F8, c.V1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 - 0x57F8, c.V1); }

                                                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x70);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 0x70, c.V0); }

                                                uint __preSL1 = c.V0;
                                                c.V0 = c.V0 << 1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __preSL1); }

                                                uint __preGC, __preGD;
                                                __preGC = c.V1;
                                                __preGD = c.V0;
                                                c.V0 = __preGC - __preGD;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, __preGC, __preGD); }

                                                ps.WriteU32(c.S2 - 0x57F8, c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 - 0x57F8, c.V0); }
                                            }

                                            uint __preGE;
                                            __preGE = c.A0;
                                            // Y is set to A0 − 0xC00 under both flag cases. This
                                            // is the same address as 0x8005A80C, reached through
                                            // S3 + 4.
                                            c.V0 = c.A0 - 0xC00;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)0xF400), c.V0, __preGE); }

                                            ps.WriteU32(c.S3 + 0x04, c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 0x04, c.V0); }
                                            poll = true;
                                        }
                                    }
                                }
                            }

                            // Any miss under the 0x82 rule that did not already stop at the
                            // upper-edge test ends with 0xFFFFFFFF.
                            if (!done && !poll)
                            {
                                c.V0 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                        }
                    }
                }

                // Every hit under 0x93, 0x83 or 0x82 comes here. V0 is zeroed after
                // Interrupts.Poll, so the returned 0 does not depend on what the poll leaves in
                // V0.
                if (poll)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }

            // Saved registers are reloaded from the same frame offsets they were stored at. This
            // must happen before SP is raised, because the offsets are relative to the lowered SP.
            c.RA = ps.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x20, c.RA); }

            c.S3 = ps.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }

            c.S2 = ps.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }

            c.S1 = ps.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }

            c.S0 = ps.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }

            uint __preEnd = c.SP;
            // Releases the 0x28-byte frame, giving the caller back its original SP.
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, __preEnd); }
        }
    }
}
