/*
 * Runs one update step for an object whose address arrives in A0, and branches first on the
 * object's byte at +2. When that byte is zero and byte +11 is set, it fills a stack block and
 * calls func_8002959C and then func_80015C88. It then clears a group of fields in the object and
 * in a 180-byte table entry chosen by byte +10. When byte +2 is nonzero, it runs a countdown in
 * word +132 and then, unless a global halfword is nonzero, takes one of two branches on byte +5,
 * ending with a call to func_80111054. The first branch compares object words +88 and +92 with a
 * global record to start a sequence; the second steps that sequence through words +116 to +136.
 */
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Uses the MIPS calling convention on the emulated CpuContext: arguments go in A0–A3, and
        /// S0, S1 and RA are kept in a 48-byte frame in emulated memory. The object pointer is
        /// moved from A0 into S0 so it survives the nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801112A0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if the memory is not a PSMemory; every read and
            // write below goes through p.
            RecompOne.Runtime.Memory.PSMemory p = (RecompOne.Runtime.Memory.PSMemory)m;
            // spEntry keeps the SP from before the frame is allocated, and is used only to pass
            // the old value to the PGXP tracker.
            uint spEntry = c.SP;
            // Frame layout: SP+16..SP+31 is the scratch block passed to func_8002959C, SP+32 holds
            // S0, SP+36 holds S1 and SP+40 holds RA. The exit at L2 reads the same offsets back.
            c.SP = c.SP - 48u;
            // Each PgxpCpu call passes standard MIPS register numbers (29 = SP, 16 = S0, 17 = S1,
            // 31 = RA, 2–7 = V0–A3) together with the values just computed. Byte loads and byte
            // stores call Invalidate or InvalidateMem instead of recording a value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, spEntry); }
            p.WriteU32(c.SP + 32u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            // From here on S0 is the object pointer, and A0 is free to be reused for call
            // arguments.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
            p.WriteU32(c.SP + 40u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
            p.WriteU32(c.SP + 36u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
            // Byte +10 indexes the table entry, and byte +2 chooses between the two main paths
            // below.
            c.V1 = p.ReadU8(c.S0 + 10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            c.A0 = p.ReadU8(c.S0 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
            uint shiftSrc1 = c.V1;
            // The index is multiplied by 180 using shifts: x*2+x = 3x, then 3x*16-3x = 45x, then
            // 45x*4 = 180x. For x = 2 the offset is 360.
            c.V0 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, shiftSrc1); }
            uint sumA = c.V0;
            uint sumB = c.V1;
            c.V0 = sumA + sumB;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, sumA, sumB); }
            uint shiftSrc4 = c.V0;
            c.V1 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, shiftSrc4); }
            uint subA = c.V1;
            uint subB = c.V0;
            c.V1 = subA - subB;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, subA, subB); }
            uint shiftSrc2 = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, shiftSrc2); }
            // V0 becomes the table base 0x80060000 - 22456. The same high half 0x80060000 is
            // loaded again later for the globals at -22520 and -27876.
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint baseHi = c.V0;
            c.V0 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-22456), c.V0, baseHi); }
            // S1 = base + 180*index is computed on both sides, so either path can reach the table
            // entry. The code relies on S1 being preserved across the calls below, as the MIPS
            // convention for S registers requires.
            if (c.A0 == 0)
            {
                uint entryOffsetA = c.V1;
                uint entryBaseA = c.V0;
                c.S1 = entryOffsetA + entryBaseA;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, entryOffsetA, entryBaseA); }
            }
            else
            {
                uint entryOffsetB = c.V1;
                uint entryBaseB = c.V0;
                c.S1 = entryOffsetB + entryBaseB;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, entryOffsetB, entryBaseB); }
                // When byte +11 is nonzero, this branch clears it, sets byte +7 and word +132 to
                // 10, clears byte +3 and calls func_80016348 with A0 = 18.
                c.V0 = p.ReadU8(c.S0 + 11u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                if (c.V0 == 0)
                {
                    c.A0 = 18u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                }
                else
                {
                    c.A0 = 18u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                    c.V0 = 10u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    p.WriteU8(c.S0 + 7u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0); }
                    c.V0 = 10u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    p.WriteU8(c.S0 + 11u, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11u, 0u); }
                    p.WriteU32(c.S0 + 132u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132u, c.V0); }
                    p.WriteU8(c.S0 + 3u, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3u, 0u); }
                    // RA is loaded with a fixed return address before the call, as a MIPS jal
                    // would, so the callee sees a consistent RA.
                    c.RA = 2148602636u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80016348(c, m);
                }
                // Word +132 is a countdown. A nonzero value is decremented, stored and the
                // function returns at once; only when it was already zero on entry does the rest
                // run. Example: 10 on entry becomes 9 and the function returns.
                c.V0 = p.ReadU32(c.S0 + 132u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 132u, c.V0); }
                if (c.V0 == 0)
                {
                    uint counterZero = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, counterZero); }
                }
                else
                {
                    uint counterNonZero = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, counterNonZero); }
                    if (c.V0 != 0)
                    {
                        // The store happens before the early return, so the decremented count
                        // persists to the next call.
                        p.WriteU32(c.S0 + 132u, c.V0);
                        if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { goto L2; }
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                        goto L2;
                    }
                    // When the countdown reaches zero here, byte +3 is set to 3 and the function
                    // still returns. The checks below start on the next call, because +132 is then
                    // 0. Example: 1 on entry gives 0, byte +3 = 3, then a return.
                    p.WriteU32(c.S0 + 132u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132u, c.V0); }
                    c.V0 = 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    p.WriteU8(c.S0 + 3u, (byte)c.V0);
                    if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { goto L2; }
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                    goto L2;
                }
                // A nonzero halfword at 0x80060000 - 27876 skips all remaining work, including the
                // call to func_80111054.
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                uint address1 = c.V0 - 27876u;
                c.V0 = p.ReadU16(address1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address1, c.V0); }
                if (c.V0 != 0)
                {
                    goto L2;
                }
                // Byte +5 chooses the branch. Zero runs the range check that follows; any nonzero
                // value jumps to the sequence handling further down, with V0 = 1.
                c.V1 = p.ReadU8(c.S0 + 5u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                if (c.V1 != 0)
                {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    // Byte +6 is set to 1 when the object's word at +88 is not greater than the
                    // global word at 0x80060000 - 22520 (signed compare), and to 0 when it is
                    // greater.
                    c.V1 = p.ReadU32(c.S0 + 88u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 88u, c.V1); }
                    uint address2 = c.V0 - 22520u;
                    c.V0 = p.ReadU32(address2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0); }
                    uint sltLhs = c.V0;
                    uint sltRhs = c.V1;
                    c.V0 = (int)sltLhs < (int)sltRhs ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, sltLhs, sltRhs); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU8(c.S0 + 6u, 0);
                        if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { goto L0; }
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
                        goto L0;
                    }
                    p.WriteU8(c.S0 + 6u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0); }
                L0:
                    c.A0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    uint addrHi = c.A0;
                    c.V0 = c.A0 - 22520u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)-22520), c.V0, addrHi); }
                    // V0 = the global word at -22520+4 minus object word +92, then divided by 256
                    // rounding toward zero: negative values get 255 added before the arithmetic
                    // shift. Example: -300 gives -45 >> 8 = -1, where a plain shift would give -2.
                    c.V1 = p.ReadU32(c.V0 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
                    c.V0 = p.ReadU32(c.S0 + 92u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
                    uint diffA = c.V1;
                    uint diffB = c.V0;
                    c.V0 = diffA - diffB;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 2, c.V0, diffA, diffB); }
                    if ((int)c.V0 >= 0)
                    {
                        uint sraSrcPos = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, sraSrcPos); }
                    }
                    else
                    {
                        uint sraSrcNeg = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, sraSrcNeg); }
                        uint roundSrc = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, roundSrc); }
                        uint sraSrcRounded = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 8, c.V1, sraSrcRounded); }
                    }
                    uint rangeSrc = c.V1;
                    // Adding 87 and comparing unsigned against 119 accepts quotients from -87 to
                    // 31 in one test, because negatives wrap to large unsigned values. Example: 31
                    // gives 118 and passes, 32 gives 119 and fails, -88 gives 0xFFFFFFFF and
                    // fails; failures go straight to func_80111054.
                    c.V0 = c.V1 + 87u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)87), c.V0, rangeSrc); }
                    uint rangeCheck = c.V0;
                    c.V0 = c.V0 < 119u ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, unchecked((ushort)119), c.V0, rangeCheck); }
                    if (c.V0 == 0)
                    {
                        goto L1;
                    }
                    // Halfword +86 is a delay. While it is nonzero it drops by one per in-range
                    // call and is stored back below; only at zero are word +124 and the distance
                    // checked.
                    c.V0 = p.ReadU16(c.S0 + 86u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                    if (c.V0 != 0)
                    {
                        uint timerNonZero = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, timerNonZero); }
                    }
                    else
                    {
                        uint timerZero = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, timerZero); }
                        // A nonzero word +124 prevents the sequence from starting; it starts only
                        // when +124 is 0.
                        c.V0 = p.ReadU32(c.S0 + 124u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 124u, c.V0); }
                        if (c.V0 != 0)
                        {
                            goto L1;
                        }
                        // The absolute difference between object word +88 and the global word at
                        // -22520 must be below 28672 (signed compare) for the sequence to start.
                        // Otherwise nothing is written and only func_80111054 runs. Example: a
                        // difference of -20000 gives 20000 and starts; 30000 does not.
                        c.V0 = p.ReadU32(c.S0 + 88u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88u, c.V0); }
                        c.V1 = p.ReadU32(c.A0 - 22520u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 - 22520u, c.V1); }
                        uint distA = c.V0;
                        uint distB = c.V1;
                        c.V0 = distA - distB;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, distA, distB); }
                        if ((int)c.V0 < 0)
                        {
                            uint negZero = 0u;
                            uint negSrc = c.V0;
                            c.V0 = negZero - negSrc;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, negZero, negSrc); }
                        }
                        uint distCheck = c.V0;
                        c.V0 = (int)c.V0 < 28672 ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)28672), c.V0, distCheck); }
                        if (c.V0 == 0)
                        {
                            c.A0 = 18u;
                            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { goto L1; }
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            goto L1;
                        }
                        // Starting sets byte +5 to 1, so the next call takes the sequence branch.
                        // Words +116, +120, +128, +124 and +136 get 4, 9, 6, 0 and 1, then
                        // func_80015C88 runs with A0 = 18.
                        c.A0 = 18u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU8(c.S0 + 5u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                        c.V0 = 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S0 + 116u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                        c.V0 = 9u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S0 + 120u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120u, c.V0); }
                        c.V0 = 6u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S0 + 128u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 128u, c.V0); }
                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        p.WriteU32(c.S0 + 124u, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
                        p.WriteU32(c.S0 + 136u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136u, c.V0); }
                        c.RA = 2148602924u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        goto L1;
                    }
                    // Only the nonzero-delay case reaches this store, and the decremented value is
                    // truncated to 16 bits.
                    p.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { goto L1; }
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    goto L1;
                }
                // Reached from the byte +5 test with V1 = byte +5 and V0 = 1, so this checks byte
                // +5 == 1. Any other nonzero value falls straight through to func_80111054.
                if (c.V1 == c.V0)
                {
                    // The step needs word +128 == 1. Then byte +3 of the table entry is set to 2
                    // only when word +124 is also 1.
                    c.A0 = p.ReadU32(c.S0 + 128u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 128u, c.A0); }
                    if (c.A0 == c.V1)
                    {
                        c.V0 = p.ReadU32(c.S0 + 124u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 124u, c.V0); }
                        if (c.V0 != c.A0)
                        {
                            c.V0 = 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            p.WriteU8(c.S1 + 3u, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0); }
                        }
                        // When word +124 equals 8 the sequence ends. Table byte +3 and object byte
                        // +5 are cleared, so the next call returns to the range check.
                        c.V1 = p.ReadU32(c.S0 + 124u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 124u, c.V1); }
                        c.V0 = 8u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 2147876864u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                            p.WriteU8(c.S1 + 3u, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3u, 0u); }
                            c.V1 = p.ReadU32(c.S0 + 88u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 88u, c.V1); }
                            p.WriteU8(c.S0 + 5u, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, 0u); }
                            // Halfword +86 is loaded with |object +88 - global -22520| / 256,
                            // which the range-check branch counts down before the sequence can
                            // start again. Example: a difference of -1000 gives 1000 >> 8 = 3.
                            uint address3 = c.V0 - 22520u;
                            c.V0 = p.ReadU32(address3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address3, c.V0); }
                            uint offsetA = c.V1;
                            uint offsetB = c.V0;
                            c.V1 = offsetA - offsetB;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, offsetA, offsetB); }
                            if ((int)c.V1 >= 0)
                            {
                                c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0); }
                            }
                            else
                            {
                                c.V0 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0); }
                                uint absZero = 0u;
                                uint absSrc = c.V0;
                                c.V0 = absZero - absSrc;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, absZero, absSrc); }
                            }
                            // After negation the value is negative only when the difference was
                            // int.MinValue, whose negation wraps to itself. The 255 bias then
                            // makes the shift round that case toward zero.
                            if ((int)c.V0 < 0)
                            {
                                uint roundSrcAbs = c.V0;
                                c.V0 = c.V0 + 255u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, roundSrcAbs); }
                            }
                            uint sraSrcAbs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, sraSrcAbs); }
                            // Words +116, +120, +124, +128 and +136 become 2, 4, 2, 5 and 0; V1 =
                            // 2 supplies both +116 and +124.
                            c.V1 = 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
                            p.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                            c.V0 = 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            p.WriteU32(c.S0 + 120u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120u, c.V0); }
                            c.V0 = 5u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            p.WriteU32(c.S0 + 116u, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 116u, c.V1); }
                            p.WriteU32(c.S0 + 124u, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 124u, c.V1); }
                            p.WriteU32(c.S0 + 128u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 128u, c.V0); }
                            p.WriteU32(c.S0 + 136u, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 136u, 0u); }
                        }
                    }
                }
            // Every path past the global halfword test ends here, passing the object pointer to
            // func_80111054 in A0.
            L1:
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2148603096u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                func_80111054(c, m);
                goto L2;
            }
            // Reached when byte +2 is zero. If byte +11 is also zero, the function returns without
            // writing anything; otherwise the reset below runs.
            c.V0 = p.ReadU8(c.S0 + 11u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            if (c.V0 == 0)
            {
                c.V0 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                // A0 points at the scratch block at SP+16 in this frame. Its word +4 gets 15 and
                // its bytes +10 and +11 get 15 and 31. A1 and A2 carry object words +88 and +92,
                // and A3 = 2, into func_8002959C.
                uint spBase = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, spBase); }
                p.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                p.WriteU8(c.SP + 26u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 26u, c.V0); }
                c.V0 = 31u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                p.WriteU8(c.SP + 27u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 27u, c.V0); }
                c.A1 = p.ReadU32(c.S0 + 88u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 88u, c.A1); }
                c.A2 = p.ReadU32(c.S0 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 + 92u, c.A2); }
                c.A3 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3); }
                c.RA = 2148603156u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8002959C(c, m);
                // func_80015C88 is called with A0 = 1 here, while the sequence start passes 18.
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                c.RA = 2148603164u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // After both calls the object's byte +11, halfword +84 and bytes +2 and +3 are
                // cleared, along with bytes +1, +16, +4 and +3 of the table entry in S1. With +2
                // and +11 both zero, later calls take the early return above until something sets
                // them again.
                p.WriteU8(c.S0 + 11u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11u, 0u); }
                p.WriteU16(c.S0 + 84u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84u, 0u); }
                p.WriteU8(c.S0 + 2u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2u, 0u); }
                p.WriteU8(c.S0 + 3u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3u, 0u); }
                p.WriteU8(c.S1 + 1u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1u, 0u); }
                p.WriteU8(c.S1 + 16u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 16u, 0u); }
                p.WriteU8(c.S1 + 4u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4u, 0u); }
                p.WriteU8(c.S1 + 3u, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3u, 0u); }
            }
        // L2 is the single exit: RA, S1 and S0 are read back from their prologue offsets and SP is
        // raised by 48, so the caller's registers are intact on every return path.
        L2:
            c.RA = p.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
            c.S1 = p.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
            c.S0 = p.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
            uint spExit = c.SP;
            c.SP = c.SP + 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, spExit); }
        }
    }
}
