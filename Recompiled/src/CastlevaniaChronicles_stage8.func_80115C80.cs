/*
 * Runs one update step for the object whose address arrives in A0, driven by a halfword countdown
 * at offset 86. While the countdown is non-zero it is decremented, and the step that brings it to
 * zero gives the object fixed values at offsets 100, 132, 136, 140 and 144, plus a value at offset
 * 96 derived from the gap between a global word and the word at offset 88. Once the countdown is
 * already zero, the sign of the word at offset 100 picks a branch; each branch queries
 * func_80028780 with offsets 88 and 92 divided by 2048, and may step offset 92 by 128 in a polled
 * loop until the query result changes, then rewrite the object's fields. After that, func_8011729C
 * is called with arguments chosen from the byte at offset 5, and offset 100 is raised by 8192,
 * with func_80116598 possibly called when that addition flips its sign. Registers live in the
 * CpuContext, memory goes through the PSMemory view, and every register or memory step is reported
 * to the Pgxp tracker when CpuTracking is on.
 */
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Reads the object pointer from A0 and works on the register file and memory; results land
        /// in the object's fields, two global halfwords and the registers rather than in a C#
        /// return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80115C80(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory, so any other implementation throws
            // InvalidCastException here before anything is written.
            var mem = (PSMemory)m;
            // These locals only hold an operand's value from before an operation so the Pgxp calls
            // can be given both old and new values; no state passes through them from one step to
            // the next.
            uint int_local;
            uint int_out2;
            uint int_out3;
            uint int_out0;
            uint int_out1;
            uint vt_1;
            uint vt_0;
            // The 40-byte frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32,
            // and the epilogue reads them back from the same offsets, so the layout and the
            // epilogue must change together. tp keeps the old SP only for the Pgxp record.
            var tp = c.SP;
            c.SP = unchecked(c.SP - 40);
            // Each guarded Pgxp call repeats the operation before it for the tracker, naming
            // registers by number: the calls here pair 29 with SP, 16 to 19 with S0 to S3, 31 with
            // RA, 2 and 3 with V0 and V1, and 4 to 7 with A0 to A3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-40), c.SP, tp);
            mem.WriteU32(unchecked(c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            // S0 keeps the object pointer for the whole call; A0 is reused for call arguments, so
            // every later field access goes through S0.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(unchecked(c.SP + 32), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 32), c.RA);
            mem.WriteU32(unchecked(c.SP + 28), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 28), c.S3);
            mem.WriteU32(unchecked(c.SP + 24), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 24), c.S2);
            mem.WriteU32(unchecked(c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 20), c.S1);
            // The halfword at offset 86 is read zero-extended; zero selects the main update, and
            // any other value selects the countdown branch further down.
            c.V0 = mem.ReadU16(unchecked(c.S0 + 86));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S0 + 86), c.V0);
            if (c.V0 == 0)
            {
                int_local = c.V0;
                c.V0 = unchecked(c.V0 - 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, int_local);
                // S3 = 1 is used twice: as the value compared with func_80028780's result in the
                // positive branch, and as a flag, because the final offset-100 block runs only
                // while S3 still equals 1 and the landing path clears it.
                c.S3 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                // V0 becomes the base 2148663296 and the global halfword at base minus 26312 is
                // cleared on every pass through this branch; V1 gets the same base for the
                // halfword at base minus 26310.
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU16(unchecked(c.V0 - 26312u), (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.V0 - 26312), 0u);
                // Offset 100 is tested as a signed word: zero or below takes the first branch,
                // above zero takes the second.
                c.V0 = mem.ReadU32(unchecked(c.S0 + 100));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 100), c.V0);
                c.V1 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                if ((int)c.V0 <= 0)
                {
                    // In this branch the global halfword at base minus 26310 is cleared and stays
                    // zero, while the positive branch sets it to 8192.
                    mem.WriteU16(unchecked(c.V1 - 26310u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.V1 - 26310), 0u);
                    // Offsets 88 and 92 are divided by 2048 with truncation toward zero: a
                    // negative value first gets 2047 added so that the arithmetic shift by 11
                    // rounds up. For example, minus 1 becomes 2046 and shifts to 0, where a plain
                    // shift would give minus 1; 5000 shifts straight to 2.
                    c.A0 = mem.ReadU32(unchecked(c.S0 + 88));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S0 + 88), c.A0);
                    if ((int)c.A0 >= 0)
                    {
                        c.V1 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                    }
                    else
                    {
                        c.V1 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                        int_out0 = c.A0;
                        c.V1 = unchecked(c.A0 + 2047u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, (short)2047, c.V1, int_out0);
                    }
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                    int_out1 = c.V1;
                    // A0 receives offset 88 divided by 2048, the first argument of the query.
                    c.A0 = (uint)((int)c.V1 >> 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 11, c.A0, int_out1);
                    if ((int)c.V0 >= 0)
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    }
                    else
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                        int_out2 = c.V0;
                        c.A1 = unchecked(c.V0 + 2047u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)2047, c.A1, int_out2);
                    }
                    int_out3 = c.A1;
                    // A1 receives offset 92 divided by 2048, the second argument.
                    c.A1 = (uint)((int)c.A1 >> 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, int_out3);
                    // RA is set to a fixed value before the call, standing for the return address
                    // the callee would see; the other calls below follow the same pattern.
                    c.RA = 2148622024u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_80028780 takes the two scaled values in A0 and A1 and its result is
                    // read from V0; this function only ever compares that result with 0 and 1.
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    // V1 keeps the result, and V0 is set to 1 on every path, so the test after
                    // these branches asks whether V1 equals 1.
                    if (c.V1 != 0)
                    {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // A zero result is also accepted when offset 92 is below 6145, by forcing
                        // V1 to 1. For example, 6144 passes; 6145 leaves V1 at 0 and the block is
                        // skipped.
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                        int_out0 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 6145 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)6145, c.V0, int_out0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            c.V1 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                        }
                    }
                    // Entered when the query returned 1, or returned 0 with offset 92 below 6145;
                    // any other result leaves the object's fields unchanged in this branch.
                    if (c.V1 == c.V0)
                    {
                        // S1 caches offset 88 divided by 2048 for the whole loop, because A0 is
                        // overwritten for each call; on the negative path the first shift is
                        // replaced by the rounded one.
                        c.A0 = mem.ReadU32(unchecked(c.S0 + 88));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S0 + 88), c.A0);
                        if ((int)c.A0 >= 0)
                        {
                            int_local = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_local);
                        }
                        else
                        {
                            int_out0 = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_out0);
                            int_out1 = c.A0;
                            c.A0 = unchecked(c.A0 + 2047u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)2047, c.A0, int_out1);
                            int_out2 = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_out2);
                        }
                        // S2 = 1 is the value each query result in the loop is compared against.
                        c.S2 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                        // Each iteration polls interrupts, queries with S1 and offset 92 divided
                        // by 2048, then raises offset 92 by 128 and stores it, so the next query
                        // sees the new value. The loop ends only when a result other than 1
                        // arrives while offset 92 has its low three bits clear.
                        while (true)
                        {
                            // Interrupts.Poll runs once per iteration so that pending interrupt
                            // work is serviced while this loop spins.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.A1 = mem.ReadU32(unchecked(c.S0 + 92));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.S0 + 92), c.A1);
                            if ((int)c.A1 >= 0)
                            {
                                c.A0 = c.S1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            }
                            else
                            {
                                c.A0 = c.S1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                                int_out0 = c.A1;
                                c.A1 = unchecked(c.A1 + 2047u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)2047, c.A1, int_out0);
                            }
                            int_out1 = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, int_out1);
                            c.RA = 2148622124u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            // A result other than 1 leads to the exit test; a result of 1 goes
                            // straight to the 128 step.
                            if (c.V0 != c.S2)
                            {
                                c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                                int_out0 = c.V0;
                                // The exit needs offset 92 ANDed with 7 to be zero; otherwise the
                                // step below runs and the loop continues.
                                c.V0 = c.V0 & 7;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)(7), c.V0, int_out0);
                                if (c.V0 == 0)
                                {
                                    // V1 = 4294963200, which is minus 4096 as a signed word, is
                                    // the value stored at offset 100 after the loop; it is set on
                                    // both the exit and the continue path, so it holds however the
                                    // loop ends.
                                    c.V1 = 4294963200u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                                    break;
                                }
                                c.V1 = 4294963200u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                            }
                            // Offset 92 rises by 128. Starting from 0 with results 1, 1 and then
                            // 0, it goes 0, 128, 256, and the loop ends at 256 because 256 has its
                            // low three bits clear.
                            c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                            int_out0 = c.V0;
                            c.V0 = unchecked(c.V0 + 128u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, int_out0);
                            mem.WriteU32(unchecked(c.S0 + 92), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 92), c.V0);
                        }
                        // After the loop, offset 100 becomes minus 4096 and offset 96 is halved
                        // with an arithmetic shift, which rounds toward minus infinity: minus 5
                        // becomes minus 3, 7 becomes 3.
                        c.V0 = mem.ReadU32(unchecked(c.S0 + 96));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 96), c.V0);
                        mem.WriteU32(unchecked(c.S0 + 100), c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.S0 + 100), c.V1);
                        int_out0 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, int_out0);
                        mem.WriteU32(unchecked(c.S0 + 96), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 96), c.V0);
                    }
                }
                else
                {
                    // In the positive branch the global halfword at base minus 26310 is cleared
                    // and then set to 8192.
                    mem.WriteU16(unchecked(c.V1 - 26310u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.V1 - 26310), 0u);
                    c.A0 = mem.ReadU32(unchecked(c.S0 + 88));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S0 + 88), c.A0);
                    c.V0 = 8192;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(unchecked(c.V1 - 26310u), (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.V1 - 26310), c.V0);
                    if ((int)c.A0 >= 0)
                    {
                        c.V0 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                    }
                    else
                    {
                        c.V0 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                        int_out0 = c.A0;
                        c.V0 = unchecked(c.A0 + 2047u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)2047, c.V0, int_out0);
                    }
                    // The second argument is offset 92 plus 8192, divided by 2048 with truncation
                    // toward zero; when that sum is negative, adding 10239 to the raw value equals
                    // the sum plus 2047. For example, minus 10000 gives a sum of minus 1808, then
                    // 239, then a shift result of 0.
                    c.V1 = mem.ReadU32(unchecked(c.S0 + 92));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.S0 + 92), c.V1);
                    int_out1 = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 11, c.A0, int_out1);
                    int_out2 = c.V1;
                    c.V0 = unchecked(c.V1 + 8192u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)8192, c.V0, int_out2);
                    if ((int)c.V0 >= 0)
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    }
                    else
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                        int_out3 = c.V1;
                        c.A1 = unchecked(c.V1 + 10239u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 3, (short)10239, c.A1, int_out3);
                    }
                    int_out0 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, int_out0);
                    c.RA = 2148621768u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    // Only a result equal to S3 (1) starts the second loop; any other result ends
                    // this branch with no further writes.
                    if (c.V0 == c.S3)
                    {
                        // S1 again caches offset 88 divided by 2048, with the same truncation
                        // toward zero as above.
                        c.A0 = mem.ReadU32(unchecked(c.S0 + 88));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S0 + 88), c.A0);
                        if ((int)c.A0 >= 0)
                        {
                            int_local = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_local);
                        }
                        else
                        {
                            int_out0 = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_out0);
                            int_out1 = c.A0;
                            c.A0 = unchecked(c.A0 + 2047u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)2047, c.A0, int_out1);
                            int_out2 = c.A0;
                            c.S1 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 4, 11, c.S1, int_out2);
                        }
                        c.S2 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                        // Works like the first loop but lowers offset 92 by 128 per step, and its
                        // exit test looks at offset 92 shifted right by 8 instead of the low three
                        // bits.
                        while (true)
                        {
                            // Interrupts are polled once per iteration here as well.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.A1 = mem.ReadU32(unchecked(c.S0 + 92));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.S0 + 92), c.A1);
                            if ((int)c.A1 >= 0)
                            {
                                c.A0 = c.S1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            }
                            else
                            {
                                c.A0 = c.S1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                                int_out0 = c.A1;
                                c.A1 = unchecked(c.A1 + 2047u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)2047, c.A1, int_out0);
                            }
                            int_out1 = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 11, c.A1, int_out1);
                            c.RA = 2148621832u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            // On a result other than 1, V1 = offset 92 shifted right by 8 is
                            // compared with itself rounded toward zero to a multiple of 8 (7 is
                            // added first when negative); the two match only when V1 is a multiple
                            // of 8. For example, 2048 gives 8 and exits; 2304 gives 9, which
                            // rounds to 8, so the loop goes on.
                            if (c.V0 != c.S2)
                            {
                                c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                                int_out0 = c.V0;
                                c.V1 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, int_out0);
                                if ((int)c.V1 >= 0)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    int_out1 = c.V1;
                                    c.V0 = unchecked(c.V1 + 7u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)7, c.V0, int_out1);
                                }
                                int_out2 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 3);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 3, c.V0, int_out2);
                                int_out3 = c.V0;
                                c.V0 = c.V0 << 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, int_out3);
                                if (c.V1 == c.V0)
                                {
                                    // A0 = 3 is set on both paths so it holds on exit; it is
                                    // stored into offsets 132 and 3 after the loop.
                                    c.A0 = 3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    break;
                                }
                                c.A0 = 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            }
                            // Offset 92 drops by 128 and is stored back before the next query
                            // reads it.
                            c.V0 = mem.ReadU32(unchecked(c.S0 + 92));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 92), c.V0);
                            int_out3 = c.V0;
                            c.V0 = unchecked(c.V0 - 128u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-128), c.V0, int_out3);
                            mem.WriteU32(unchecked(c.S0 + 92), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 92), c.V0);
                        }
                        // V0 becomes base minus 26372, a global byte table that is read at indices
                        // 6 and 7 here and at indices 4 and 5 in the countdown branch.
                        c.V0 = 2148663296u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        int_out0 = c.V0;
                        c.V0 = unchecked(c.V0 - 26372u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-26372), c.V0, int_out0);
                        // Offset 132 receives 3 here; the countdown branch stores 2 into the same
                        // field when the countdown expires.
                        mem.WriteU32(unchecked(c.S0 + 132), c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(c.S0 + 132), c.A0);
                        // Table bytes are loaded zero-extended, and the tracker is told only that
                        // V1 no longer holds a tracked value.
                        c.V1 = mem.ReadU8(unchecked(c.V0 + 6));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        // Clearing S3 keeps the final offset-100 block from running during this
                        // call.
                        c.S3 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                        mem.WriteU32(unchecked(c.S0 + 140), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.S0 + 140), 0u);
                        // Offset 136 receives table byte 6, and offset 140 has just been zeroed.
                        mem.WriteU32(unchecked(c.S0 + 136), c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.S0 + 136), c.V1);
                        c.V1 = mem.ReadU8(unchecked(c.V0 + 7));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        c.V0 = 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Offset 5 becomes 4 and the countdown at 86 restarts from 8, so the next
                        // eight calls take the countdown branch, the eighth bringing it to zero.
                        mem.WriteU8(unchecked(c.S0 + 5), (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.S0 + 5), c.V0);
                        c.V0 = 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(unchecked(c.S0 + 86), (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S0 + 86), c.V0);
                        c.V0 = 255;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // The byte at offset 3 receives the low byte of A0, which is 3.
                        mem.WriteU8(unchecked(c.S0 + 3), (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.S0 + 3), c.A0);
                        // Offsets 96 and 100 are both zeroed; the zero at offset 96 sends the code
                        // below down its path with no call.
                        mem.WriteU32(unchecked(c.S0 + 96), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.S0 + 96), 0u);
                        mem.WriteU32(unchecked(c.S0 + 100), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.S0 + 100), 0u);
                        // Offset 144 is written twice, and the second store leaves 255 there.
                        mem.WriteU32(unchecked(c.S0 + 144), c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.S0 + 144), c.V1);
                        mem.WriteU32(unchecked(c.S0 + 144), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 144), c.V0);
                    }
                }
                // With offset 96 at zero, no call is made; otherwise func_8011729C is called with
                // A1 = 0 and then possibly again, depending on the byte at offset 5. V0 ends as 1
                // on every path, so the test that follows depends only on S3.
                c.V0 = mem.ReadU32(unchecked(c.S0 + 96));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 96), c.V0);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2148622212u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // Offset 5 is read only after this call, so any change the call makes to it
                    // affects the choice below.
                    func_8011729C(c, m);
                    c.V1 = mem.ReadU8(unchecked(c.S0 + 5));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // When offset 5 is 2, func_8011729C is called twice more, first with 4096 and
                    // then with 4294963200, which is minus 4096 as a signed word.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 4096;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.RA = 2148622240u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_8011729C(c, m);
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 4294963200u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.RA = 2148622288u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_8011729C(c, m);
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // When offset 5 is 3, a positive offset 100 adds one call with 8192, and
                        // zero or below makes none; any value other than 2 or 3 makes no further
                        // call.
                        c.V0 = 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            c.V0 = mem.ReadU32(unchecked(c.S0 + 100));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 100), c.V0);
                            if ((int)c.V0 <= 0)
                            {
                                c.A0 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                            }
                            else
                            {
                                c.A0 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = 8192;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                c.RA = 2148622288u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                func_8011729C(c, m);
                            }
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                // Runs unless the landing path cleared S3, since V0 is 1 at this point on every
                // path.
                if (c.S3 == c.V0)
                {
                    // Offset 100 rises by 8192 and is stored in both branches; the XOR of the old
                    // and new values is negative exactly when the sign bit changed. For example,
                    // minus 4096 becomes 4096 and takes the second branch, while minus 20000
                    // becomes minus 11808 and keeps the first.
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 100));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 100), c.V0);
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                    int_out1 = c.V0;
                    c.V0 = unchecked(c.V0 + 8192u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)8192, c.V0, int_out1);
                    int_out2 = c.V1;
                    int_out3 = c.V0;
                    c.V1 = unchecked(int_out2 ^ int_out3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, int_out2, int_out3);
                    if ((int)c.V1 >= 0)
                    {
                        mem.WriteU32(unchecked(c.S0 + 100), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 100), c.V0);
                    }
                    else
                    {
                        mem.WriteU32(unchecked(c.S0 + 100), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 100), c.V0);
                        // Offset 88 is divided by 256 with truncation toward zero, then the signed
                        // halfword at 2147876864 minus 28088 is subtracted, and 272 more.
                        c.A0 = mem.ReadU32(unchecked(c.S0 + 88));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S0 + 88), c.A0);
                        if ((int)c.A0 >= 0)
                        {
                            c.V0 = 2147876864u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            int_out0 = c.A0;
                            c.A0 = unchecked(c.A0 + 255u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)255, c.A0, int_out0);
                        }
                        // The halfword is sign-extended, so stored values from 32768 up count as
                        // negative.
                        c.V1 = (uint)(short)mem.ReadU16(unchecked(c.V0 - 28088u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.V0 - 28088), c.V1);
                        int_out0 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 8, c.V0, int_out0);
                        vt_0 = c.V0;
                        vt_1 = c.V1;
                        c.V0 = unchecked(vt_0 - vt_1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, vt_0, vt_1);
                        int_out0 = c.V0;
                        c.V0 = unchecked(c.V0 - 272u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-272), c.V0, int_out0);
                        int_out1 = c.V0;
                        // func_80116598 is called with the object unless the result is below minus
                        // 287, which holds exactly when offset 88 divided by 256, minus the
                        // halfword, is at least minus 15. For example, offset 88 = 256000 gives
                        // 1000; with a halfword of 10, 1000 minus 10 minus 272 is 718, so the call
                        // happens.
                        c.V0 = (uint)((int)c.V0 < -287 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)(-287), c.V0, int_out1);
                        if (c.V0 == 0)
                        {
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148622384u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            func_80116598(c, m);
                        }
                    }
                }
            }
            else
            {
                // The countdown at 86 is decremented and stored; masking to 16 bits means only a
                // starting value of 1 reaches zero, and any other result does nothing more in this
                // call.
                int_out0 = c.V0;
                c.V0 = unchecked(c.V0 - 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, int_out0);
                mem.WriteU16(unchecked(c.S0 + 86), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S0 + 86), c.V0);
                int_out1 = c.V0;
                c.V0 = c.V0 & 0xFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, int_out1);
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // When the countdown expires, offset 132 becomes 2, offset 140 becomes 0,
                    // offset 136 becomes table byte 4 and offset 144 becomes table byte 5.
                    mem.WriteU32(unchecked(c.S0 + 132), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 132), c.V0);
                    c.V0 = 2148663296u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    int_out2 = c.V0;
                    c.V0 = unchecked(c.V0 - 26372u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-26372), c.V0, int_out2);
                    c.V1 = mem.ReadU8(unchecked(c.V0 + 4));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    // A0 is built in two steps, upper half 0xFFFA and then 0xE000 ORed into the
                    // low half, giving 0xFFFAE000, which is minus 335872 as a signed word, stored
                    // at offset 100.
                    c.A0 = 4294574080u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    mem.WriteU32(unchecked(c.S0 + 140), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.S0 + 140), 0u);
                    mem.WriteU32(unchecked(c.S0 + 136), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.S0 + 136), c.V1);
                    c.V0 = mem.ReadU8(unchecked(c.V0 + 5));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    int_out3 = c.A0;
                    c.A0 = c.A0 | 0xE000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, (ushort)(57344), c.A0, int_out3);
                    mem.WriteU32(unchecked(c.S0 + 100), c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(c.S0 + 100), c.A0);
                    mem.WriteU32(unchecked(c.S0 + 144), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 144), c.V0);
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // The word at 2147876864 minus 22520 and offset 88 are each divided by 256
                    // with truncation toward zero, and their difference, global minus offset 88,
                    // goes to A2 and V1.
                    c.V1 = mem.ReadU32(unchecked(c.V0 - 22520u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.V0 - 22520), c.V1);
                    if ((int)c.V1 >= 0)
                    {
                        // A3 = 80 is set on both paths; the negative path also adds 255 to the
                        // global word so the shift by 8 truncates toward zero.
                        c.A3 = 80;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }
                    else
                    {
                        c.A3 = 80;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                        int_out0 = c.V1;
                        c.V1 = unchecked(c.V1 + 255u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, int_out0);
                    }
                    c.V0 = mem.ReadU32(unchecked(c.S0 + 88));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 88), c.V0);
                    if ((int)c.V0 >= 0)
                    {
                        int_out1 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, int_out1);
                    }
                    else
                    {
                        int_out2 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, int_out2);
                        int_out3 = c.V0;
                        c.V0 = unchecked(c.V0 + 255u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, int_out3);
                    }
                    int_local = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, int_local);
                    vt_0 = c.V1;
                    vt_1 = c.V0;
                    c.V1 = unchecked(vt_0 - vt_1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, vt_0, vt_1);
                    c.A2 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 3, c.A2);
                    int_local = c.V1;
                    c.V0 = c.V1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, c.V0, int_local);
                    int_local = c.V0;
                    // A1 is the difference sign-extended from its low 16 bits. Its sign picks A3 =
                    // 80 for zero or above, or 4294967216 (minus 80) for negative, and A0 becomes
                    // the magnitude.
                    c.A1 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, int_local);
                    if ((int)c.A1 >= 0)
                    {
                        c.A0 = c.V1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                    }
                    else
                    {
                        c.A0 = c.V1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                        c.A3 = 4294967216u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                        int_local = 0;
                        int_out0 = c.V1;
                        // NOR with zero gives the bitwise complement of V1, and adding 1 yields
                        // minus V1.
                        c.V0 = unchecked(~(int_local | int_out0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 3, c.V0, int_local, int_out0);
                        int_local = c.V0;
                        c.A0 = unchecked(c.V0 + 1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)1, c.A0, int_local);
                    }
                    int_local = c.A0;
                    c.V0 = c.A0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, int_local);
                    int_local = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, int_local);
                    int_local = c.V0;
                    // A magnitude below 128 keeps the difference; otherwise it is clamped to 127
                    // or to 4294967169 (minus 127) with the same sign. A3 is then subtracted,
                    // moving the value 80 toward zero. Examples: 100 gives 20, 10 gives minus 70,
                    // minus 100 gives minus 20, 300 gives 127 minus 80 = 47.
                    c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)128, c.V0, int_local);
                    if (c.V0 != 0)
                    {
                        int_local = c.A2;
                        int_out0 = c.A3;
                        c.V0 = unchecked(int_local - int_out0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 7, c.V0, int_local, int_out0);
                    }
                    else
                    {
                        int_local = c.A2;
                        int_out0 = c.A3;
                        c.V0 = unchecked(int_local - int_out0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 7, c.V0, int_local, int_out0);
                        if ((int)c.A1 >= 0)
                        {
                            c.A0 = 127;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 127;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            c.A0 = 4294967169u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        }
                        c.A2 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, c.A2);
                        int_local = c.A2;
                        int_out0 = c.A3;
                        c.V0 = unchecked(int_local - int_out0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 7, c.V0, int_local, int_out0);
                    }
                    int_local = c.V0;
                    // Shifting left by 16 and then arithmetic right by 4 sign-extends the low 16
                    // bits and multiplies by 4096: 47 becomes 192512 and minus 70 becomes minus
                    // 286720, which is stored at offset 96.
                    c.V1 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 16, c.V1, int_local);
                    int_local = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 4, c.V1, int_local);
                    mem.WriteU32(unchecked(c.S0 + 96), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(c.S0 + 96), c.V1);
                }
            }
            // The epilogue restores RA and S0 to S3 from the same frame slots the prologue used
            // and releases the 40 bytes; every branch above falls through to here, since there is
            // no early return.
            c.RA = mem.ReadU32(unchecked(c.SP + 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 32), c.RA);
            c.S3 = mem.ReadU32(unchecked(c.SP + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 28), c.S3);
            c.S2 = mem.ReadU32(unchecked(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 24), c.S2);
            c.S1 = mem.ReadU32(unchecked(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 20), c.S1);
            c.S0 = mem.ReadU32(unchecked(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
            // tn keeps the pre-release SP only for the Pgxp record of the final stack adjustment.
            var tn = c.SP;
            c.SP = unchecked(c.SP + 40);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, tn);
        }
    }
}
