/*
 * Takes an object pointer in A0, kept in S0 for the whole call, and turns the signed fixed-point
 * fields at +88 and +92 into 2048-unit cells, rounding toward zero. It then passes one cell to
 * func_80028780: the column from +88 and a row from +92 with 8192 added. If that call returns 1, a
 * loop lowers +92 in 128-unit steps until a second test passes, then resets several object fields
 * and copies two bytes from a global table. Otherwise it compares a global word with +92, may set
 * one bit in the word at +148 and call func_80116D3C, and adds 8192 to +100. When Pgxp.CpuTracking
 * is on, every step is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{    public static partial class CastlevaniaChronicles_stage8    {        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80116F74(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory, so a different implementation would throw
            // InvalidCastException here. spOnEntry keeps SP from before the frame is made, for the
            // tracking call.
            PSMemory e = (PSMemory)m;            uint spOnEntry = c.SP;
            // Makes a 32-byte frame. S0, S1, S2 and RA are saved at offsets 16, 20, 24 and 28 and
            // are read back from the same slots before returning.
            c.SP = c.SP - 32u;
            // Each PgxpCpu call repeats the step just done. It uses MIPS register numbers (29 is
            // SP, 31 is RA, 16 to 18 are S0 to S2) and passes the value from before the step.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, spOnEntry);
            e.WriteU32(c.SP + 16u, c.S0);            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the object pointer so that later accesses to +88, +92, +100 and +148 still
            // find it after the calls, which may overwrite A0.
            c.S0 = c.A0;            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2148663296u;            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 28u, c.RA);            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            e.WriteU32(c.SP + 24u, c.S2);            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            e.WriteU32(c.SP + 20u, c.S1);            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.A0 = e.ReadU32(c.S0 + 88u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.V1 = 2148663296u;            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Two adjacent 16-bit globals are reset on every call, before any branch: the first to
            // 0 and the one 2 bytes higher to 8192.
            e.WriteU16(c.V0 - 26312u, (ushort)0);            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 26312u, 0u);
            c.V0 = 8192u;            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.V1 - 26310u, (ushort)c.V0);            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 26310u, c.V0);
            // This divides +88 by 2048, rounding toward zero. A negative value gets 2047 added
            // before the arithmetic shift by 11. Example: -1 becomes 2046, which shifts to 0; -1
            // >> 11 on its own would give -1.
            uint a0ForRound;            if ((int )c.A0 >= 0)
                {                    c.V0 = c.A0;                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }            else
            {
                c.V0 = c.A0;                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                a0ForRound = c.A0;
                c.V0 = c.A0 + 2047u;                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)2047, c.V0, a0ForRound);
            }
            c.V1 = e.ReadU32(c.S0 + 92u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
            uint v0ForShift = c.V0;            c.A0 = (uint )((int )c.V0 >> 11);            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, v0ForShift);
            uint v1ForOffset = c.V1;
            // The row passed to the call is (+92 + 8192) / 2048, rounded toward zero, which is
            // four cells away from the row of +92 itself. Example: for +92 = -10000 the sum is
            // -1808, which is negative, so the else arm adds 10239 (8192 + 2047) to +92. That
            // gives 239, and 239 >> 11 is 0.
            c.V0 = c.V1 + 8192u;            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)8192, c.V0, v1ForOffset);
            uint v1ForRound;            if ((int )c.V0 >= 0)
                {                    c.A1 = c.V0;                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                }            else
            {
                c.A1 = c.V0;                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                v1ForRound = c.V1;
                c.A1 = c.V1 + 10239u;                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)10239, c.A1, v1ForRound);
            }
            uint a1ForShift = c.A1;            c.A1 = (uint )((int )c.A1 >> 11);            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, a1ForShift);
            // RA is loaded with this call site's return address before the call, so the callee
            // sees the value it expects.
            c.RA = 2148626384u;            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80028780 gets the column in A0 and the row in A1. Its result, returned in V0,
            // picks the branch below.
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1u;            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The long declaration list holds copies from before each step, which the tracking
            // calls need. Only a result of exactly 1 leads into the search loop.
            uint a0ForShiftPos, a0ForShiftNeg, a0ForRound2, a0ForShiftRounded, a1ForRound, a1ForShift2, v0ForRowShift, v1ForRound8, v0ForAlign, v0ForScale, v0ForStep, v0ForBase, v0ForRound255, v0ForShiftPos, v0ForShiftNeg, v1ForRound255, v1ForShift8, a0BeforeSub, v1BeforeSub, a0BeforeSub2, v1BeforeSub2, flagsForBit12, flagsForBit11a, flagsForBit11b, a0ForLimit80, flagsForSet12a, flagsForSet12b, a1ForMinA, a1ForMinB, a0ForLimit64a, a0ForLimit64b, flagsForSet11a, flagsForSet11b, flagsForBit10, flagsForBit9a, flagsForBit9b, levelForMinA, flagsForBit9c, flagsForBit9d, a0ForLimit48, flagsForSet10a, flagsForSet10b, levelForMinB, a0ForLimit32a, a0ForLimit32b, flagsForSet9a, flagsForSet9b, v0ForAdvance;            if (c.V0 == c.V1)
                {
                    // The column is worked out again from +88 and stored in S1, which keeps it
                    // through the calls in the loop. In the negative arm, the rounded shift
                    // replaces the first one.
                    c.A0 = e.ReadU32(c.S0 + 88u);                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                    if ((int )c.A0 >= 0)
                    {
                        a0ForShiftPos = c.A0;                        c.S1 = (uint )((int )c.A0 >> 11);                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, a0ForShiftPos);
                    }                    else
                    {
                        a0ForShiftNeg = c.A0;                        c.S1 = (uint )((int )c.A0 >> 11);                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, a0ForShiftNeg);
                        a0ForRound2 = c.A0;
                        c.A0 = c.A0 + 2047u;                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, a0ForRound2);
                        a0ForShiftRounded = c.A0;                        c.S1 = (uint )((int )c.A0 >> 11);                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, a0ForShiftRounded);
                    }
                    // S2 holds the constant 1 to compare with each result, because V1 is reused
                    // inside the loop.
                    c.S2 = 1u;                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    // Each pass checks the object's own cell, with no 8192 offset, and then lowers
                    // +92 by 128. That is 16 passes per 2048-unit cell. The loop ends only through
                    // the break, which needs both a result other than 1 and an aligned position.
                    while (true)
                    {                        Interrupts.Poll(c, m);
                        c.A1 = e.ReadU32(c.S0 + 92u);                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                        if ((int )c.A1 >= 0)
                        {
                            c.A0 = c.S1;                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        }                        else
                        {
                            c.A0 = c.S1;                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            a1ForRound = c.A1;
                            c.A1 = c.A1 + 2047u;                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2047, c.A1, a1ForRound);
                        }
                        // The row is +92 / 2048, rounded toward zero in the same way as the
                        // column.
                        a1ForShift2 = c.A1;                        c.A1 = (uint )((int )c.A1 >> 11);                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, a1ForShift2);
                        c.RA = 2148626452u;                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        // When the result is no longer 1, the loop tests whether +92 >> 8 is a
                        // multiple of 8, that is, whether bits 8 to 10 of +92 are all clear.
                        if (c.V0 != c.S2)
                        {
                            c.V0 = e.ReadU32(c.S0 + 92u);                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                            v0ForRowShift = c.V0;                            c.V1 = (uint )((int )c.V0 >> 8);                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, v0ForRowShift);
                            // V0 becomes V1 rounded toward zero to a multiple of 8. A negative
                            // value gets 7 added before the shift right by 3, and the shift left
                            // by 3 restores the scale. Examples: 24 stays 24 and matches; 23 gives
                            // 16, no match; -3 gives (4 >> 3) << 3 = 0, no match; -8 gives -8 and
                            // matches.
                            if ((int )c.V1 >= 0)
                            {
                                c.V0 = c.V1;                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            }                            else
                            {
                                c.V0 = c.V1;                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                v1ForRound8 = c.V1;
                                c.V0 = c.V1 + 7u;                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)7, c.V0, v1ForRound8);
                            }
                            v0ForAlign = c.V0;                            c.V0 = (uint )((int )c.V0 >> 3);                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, v0ForAlign);
                            v0ForScale = c.V0;                            c.V0 = c.V0 << 3;                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, v0ForScale);
                            if (c.V1 == c.V0)
                            {
                                // The 16 left in V0 at the break is the value later stored as the
                                // byte at +5.
                                c.V0 = 16u;                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                break;
                            }                            else
                            {
                                c.V0 = 16u;                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        // Both a result of 1 and an unaligned position reach this point. +92 is
                        // lowered by 128 and written back, so the next pass checks the new
                        // position.
                        c.V0 = e.ReadU32(c.S0 + 92u);                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                        v0ForStep = c.V0;                        c.V0 = c.V0 - 128u;                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-128, c.V0, v0ForStep);
                        e.WriteU32(c.S0 + 92u, c.V0);                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                    }
                    // Because the loop leaves only through the break, the byte written at +5 is
                    // always 16.
                    e.WriteU8(c.S0 + 5u, (byte)c.V0);                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    c.V0 = 32u;                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // After a successful search, +86 gets the halfword 32 and +132 gets the word
                    // 3.
                    e.WriteU16(c.S0 + 86u, (ushort)c.V0);                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    c.V0 = 3u;                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.S0 + 132u, c.V0);                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                    c.V0 = 2148663296u;                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // V0 now points into a global table. Its bytes at offsets 6 and 7 are copied,
                    // zero-extended, into the words at +136 and +144, and +100 and +140 are
                    // cleared.
                    v0ForBase = c.V0;                    c.V0 = c.V0 - 26372u;                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-26372, c.V0, v0ForBase);
                    e.WriteU32(c.S0 + 100u, 0u);                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);
                    c.V1 = e.ReadU8(c.V0 + 6u);                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    e.WriteU32(c.S0 + 140u, 0u);                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                    e.WriteU32(c.S0 + 136u, c.V1);                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                    c.V0 = e.ReadU8(c.V0 + 7u);                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    e.WriteU32(c.S0 + 144u, c.V0);                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                }
            else
            {
                // This branch reads a global word and divides it by 256, rounding toward zero: a
                // negative value gets 255 added before the shift by 8.
                c.V0 = 2147876864u;                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint address = c.V0 - 22516u; c.V0 = e.ReadU32(address);                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0); }
                if ((int )c.V0 < 0)
                {                        v0ForRound255 = c.V0;                        c.V0 = c.V0 + 255u;                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, v0ForRound255);
                }                c.V1 = e.ReadU32(c.S0 + 92u);                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
                // +92 is divided by 256 in the same way, giving V1. Only +92's rounding depends on
                // its own sign; the global's shift is identical in both arms. Example: +92 = -100
                // becomes 155, and 155 >> 8 = 0, whereas -100 >> 8 alone would give -1.
                if ((int )c.V1 >= 0)
                {
                    v0ForShiftPos = c.V0;                    c.A0 = (uint )((int )c.V0 >> 8);                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, v0ForShiftPos);
                }                else
                {
                    v0ForShiftNeg = c.V0;                    c.A0 = (uint )((int )c.V0 >> 8);                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, v0ForShiftNeg);
                    v1ForRound255 = c.V1;
                    c.V1 = c.V1 + 255u;                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, v1ForRound255);
                }
                v1ForShift8 = c.V1;                c.V1 = (uint )((int )c.V1 >> 8);                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, v1ForShift8);
                c.V0 = 2147876864u;                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // This byte is zero-extended, so the "<= 0" test holds only when it is 0. In that
                // case only the difference is computed, and +148 and func_80116D3C are left alone.
                c.A1 = e.ReadU8(c.V0 - 27924u);                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                if ((int )c.A1 <= 0)
                {
                    a0BeforeSub = c.A0;                    v1BeforeSub = c.V1;                    c.A0 = a0BeforeSub - v1BeforeSub;                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a0BeforeSub, v1BeforeSub);
                }                else
                {
                    // A0 becomes the global value minus +92, both in 256 units. This difference is
                    // what the thresholds below test.
                    a0BeforeSub2 = c.A0;                    v1BeforeSub2 = c.V1;                    c.A0 = a0BeforeSub2 - v1BeforeSub2;                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a0BeforeSub2, v1BeforeSub2);
                    // The word at +148 holds bits 12, 11, 10 and 9, which are checked from highest
                    // to lowest. The first clear bit whose gate passes is set if the difference is
                    // at most its limit: 80, 64, 48 or 32. If the difference is larger, checking
                    // stops with no change. At most one bit is set per call.
                    c.V1 = e.ReadU32(c.S0 + 148u);                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148u, c.V1);
                    flagsForBit12 = c.V1;                    c.V0 = c.V1 & 4096u;                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)4096, c.V0, flagsForBit12);
                    // settled stops the checks of lower bits once a stage has decided.
                    // updateNeeded records that +148 was written, which triggers the call to
                    // func_80116D3C.
                    bool settled = false;                    bool updateNeeded = false;
                    // If bit 12 is already set, this stage is passed over and V0 holds bit 11 for
                    // the next stage. If bit 12 is clear, this stage decides the outcome whichever
                    // way the comparison goes.
                    if (c.V0 != 0u)
                    {
                        flagsForBit11a = c.V1;                        c.V0 = c.V1 & 2048u;                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)2048, c.V0, flagsForBit11a);
                    }                    else
                    {
                        flagsForBit11b = c.V1;                        c.V0 = c.V1 & 2048u;                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)2048, c.V0, flagsForBit11b);
                        // Comparing against 81 means the test is difference <= 80. Example: a
                        // difference of 80 sets bit 12 and stores it. A difference of 81 leaves
                        // +148 unchanged, because the ORed value in that arm is never written.
                        a0ForLimit80 = c.A0;                        c.V0 = (uint )((int )c.A0 < 81 ? 1 : 0);                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)81, c.V0, a0ForLimit80);
                        if (c.V0 == 0u)
                        {
                            flagsForSet12a = c.V1;                            c.V0 = c.V1 | 4096u;                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)4096, c.V0, flagsForSet12a);
                        }                        else
                        {
                            flagsForSet12b = c.V1;                            c.V0 = c.V1 | 4096u;                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)4096, c.V0, flagsForSet12b);
                            e.WriteU32(c.S0 + 148u, c.V0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            updateNeeded = true;
                        }
                        settled = true;
                    }
                    if (!settled)
                    {
                        // This is the bit 11 stage, reached only when bit 12 is set. If bit 11 is
                        // set, or the gate byte in A1 is below 2, it only computes comparisons and
                        // leaves the decision to the bit 10 stage.
                        if (c.V0 != 0u)
                        {
                            a1ForMinA = c.A1;                            c.V0 = (uint )(c.A1 < 2u ? 1 : 0);                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, (ushort)2, c.V0, a1ForMinA);
                        }                        else
                        {
                            a1ForMinB = c.A1;                            c.V0 = (uint )(c.A1 < 2u ? 1 : 0);                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, (ushort)2, c.V0, a1ForMinB);
                            if (c.V0 != 0u)
                            {
                                a0ForLimit64a = c.A0;                                c.V0 = (uint )((int )c.A0 < 65 ? 1 : 0);                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)65, c.V0, a0ForLimit64a);
                            }                            else
                            {
                                // When the byte is 2 or more, a difference of 64 or less sets bit
                                // 11. A difference of 65 or more settles the check with no change.
                                a0ForLimit64b = c.A0;                                c.V0 = (uint )((int )c.A0 < 65 ? 1 : 0);                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)65, c.V0, a0ForLimit64b);
                                if (c.V0 == 0u)
                                {
                                    flagsForSet11a = c.V1;                                    c.V0 = c.V1 | 2048u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)2048, c.V0, flagsForSet11a);
                                }                                else
                                {
                                    flagsForSet11b = c.V1;                                    c.V0 = c.V1 | 2048u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)2048, c.V0, flagsForSet11b);
                                    e.WriteU32(c.S0 + 148u, c.V0);                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                    updateNeeded = true;
                                }
                                settled = true;
                            }
                        }
                    }
                    if (!settled)
                    {
                        // This is the bit 10 stage. +148 is loaded again and bit 10 is tested; the
                        // gate byte is read again from the same global address.
                        c.V1 = e.ReadU32(c.S0 + 148u);                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148u, c.V1);
                        flagsForBit10 = c.V1;                        c.V0 = c.V1 & 1024u;                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1024, c.V0, flagsForBit10);
                        if (c.V0 != 0u)
                        {
                            flagsForBit9a = c.V1;                            c.V0 = c.V1 & 512u;                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)512, c.V0, flagsForBit9a);
                        }                        else
                        {
                            flagsForBit9b = c.V1;                            c.V0 = c.V1 & 512u;                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)512, c.V0, flagsForBit9b);
                            c.V0 = 2147876864u;                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = e.ReadU8(c.V0 - 27924u);                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // The gate for bits 10 and 9 is the byte being 4 or more. A smaller
                            // byte leaves V0 holding bit 9 and moves on without a decision.
                            levelForMinA = c.V0;                            c.V0 = (uint )(c.V0 < 4u ? 1 : 0);                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, levelForMinA);
                            if (c.V0 != 0u)
                            {
                                flagsForBit9c = c.V1;                                c.V0 = c.V1 & 512u;                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)512, c.V0, flagsForBit9c);
                            }                            else
                            {
                                flagsForBit9d = c.V1;                                c.V0 = c.V1 & 512u;                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)512, c.V0, flagsForBit9d);
                                // When bit 10 is clear and the byte is 4 or more, a difference of
                                // 48 or less sets bit 10. Larger values settle the check with no
                                // change.
                                a0ForLimit48 = c.A0;                                c.V0 = (uint )((int )c.A0 < 49 ? 1 : 0);                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)49, c.V0, a0ForLimit48);
                                if (c.V0 == 0u)
                                {
                                    flagsForSet10a = c.V1;                                    c.V0 = c.V1 | 1024u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)1024, c.V0, flagsForSet10a);
                                }                                else
                                {
                                    flagsForSet10b = c.V1;                                    c.V0 = c.V1 | 1024u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)1024, c.V0, flagsForSet10b);
                                    e.WriteU32(c.S0 + 148u, c.V0);                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                    updateNeeded = true;
                                }
                                settled = true;
                            }
                        }
                    }
                    if (!settled)
                    {
                        // This is the bit 9 stage; V0 holds bit 9 of +148 from the previous stage.
                        // It acts only when bit 9 is clear and the byte is 4 or more. A difference
                        // of 32 or less sets bit 9; otherwise nothing is stored.
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2147876864u;                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }                        else
                        {
                            c.V0 = 2147876864u;                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = e.ReadU8(c.V0 - 27924u);                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            levelForMinB = c.V0;                            c.V0 = (uint )(c.V0 < 4u ? 1 : 0);                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, levelForMinB);
                            if (c.V0 != 0u)
                            {
                                a0ForLimit32a = c.A0;                                c.V0 = (uint )((int )c.A0 < 33 ? 1 : 0);                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)33, c.V0, a0ForLimit32a);
                            }                            else
                            {
                                a0ForLimit32b = c.A0;                                c.V0 = (uint )((int )c.A0 < 33 ? 1 : 0);                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)33, c.V0, a0ForLimit32b);
                                if (c.V0 == 0u)
                                {
                                    flagsForSet9a = c.V1;                                    c.V0 = c.V1 | 512u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)512, c.V0, flagsForSet9a);
                                }                                else
                                {
                                    flagsForSet9b = c.V1;                                    c.V0 = c.V1 | 512u;                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, (ushort)512, c.V0, flagsForSet9b);
                                    e.WriteU32(c.S0 + 148u, c.V0);                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                    updateNeeded = true;
                                }
                            }
                        }
                    }

                    // func_80116D3C receives the object pointer in A0. It runs only after one of
                    // the four bits has been stored to +148.
                    if (updateNeeded)
                    {
                        c.A0 = c.S0;                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148626828u;                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80116D3C(c, m);
                    }
                }
                // Every call that takes this branch adds 8192 to +100, whether or not a bit
                // changed; the search branch sets it back to 0 instead.
                c.V0 = e.ReadU32(c.S0 + 100u);                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                v0ForAdvance = c.V0;
                c.V0 = c.V0 + 8192u;                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8192, c.V0, v0ForAdvance);
                e.WriteU32(c.S0 + 100u, c.V0);                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
            }
            // The saved registers are reloaded from their frame slots, and the 32 bytes are
            // released, so SP ends as it was on entry.
            c.RA = e.ReadU32(c.SP + 28u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = e.ReadU32(c.SP + 24u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = e.ReadU32(c.SP + 20u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = e.ReadU32(c.SP + 16u);            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spOnExit = c.SP;
            c.SP = c.SP + 32u;            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spOnExit);
        }    }
}
