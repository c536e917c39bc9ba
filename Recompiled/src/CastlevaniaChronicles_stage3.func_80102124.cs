/*
 * Keeps a halfword counter at offset 84 of the structure passed in A0. On every fourth value it
 * rewrites four runs of halfwords in one buffer, then calls LoadImage with that buffer and an
 * 8-byte record copied onto the stack. Each run is either copied from a second buffer at the same
 * offsets or lowered by 2 per halfword, and the choice flips every four counts. A flag byte at a
 * fixed address lets func_800429F8 run once for each buffer before the flag is set. Every register
 * and memory step is also passed to the Pgxp tracker when Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// The only input is the structure pointer in A0. S0, S1, S2 and RA are saved on entry and
    /// restored on exit, so the caller gets them back unchanged. The stack frame, the two buffers,
    /// the flag byte and the counter field are what this method writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102124_stage3(CpuContext c, IMemory m)
    {
        var p = (PSMemory)(m);
        var oldSp = c.SP;
        // Opens a 40-byte frame. S0, S1, S2 and RA sit at offsets 24, 28, 32 and 36, and bytes 16
        // to 23 hold the copied 8-byte record.
        c.SP = c.SP - 40;
        // Each Pgxp call repeats the operation just done on the tracker's shadow state, using MIPS
        // register numbers (29 is SP, 18 is S2 and so on). Loads and stores the tracker can't
        // follow are marked invalid instead.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        p.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // A0 is copied into S2 because A0 is reused for call arguments below, and the counter at
        // S2+84 is read again after those calls.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // S1 holds the base for the flag byte at S1+9936, which is read before the setup calls and
        // written after them.
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        p.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        p.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        var oldV0 = c.V0;
        c.T2 = (c.V0 + 532);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 532, c.T2, oldV0);
        // Each left/right load pair builds a 32-bit word from an address that need not be 4-byte
        // aligned. The +3/+0 pair reads the word at T2, and the +7/+4 pair reads the word at T2+4.
        c.A3 = p.ReadWordLeft(c.A3, c.T2 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = p.ReadWordRight(c.A3, c.T2 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = p.ReadWordLeft(c.T0, c.T2 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = p.ReadWordRight(c.T0, c.T2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        // The matching left/right stores write those 8 bytes to SP+16 through SP+23 without
        // needing alignment. This stack copy is the A0 argument for both func_800429F8 calls and
        // for LoadImage.
        p.WriteWordLeft(c.SP + 19u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.A3);
        p.WriteWordRight(c.SP + 16u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.A3);
        p.WriteWordLeft(c.SP + 23u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T0);
        p.WriteWordRight(c.SP + 20u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T0);
        c.V0 = p.ReadU8(c.S1 + 9936u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // When the flag byte is nonzero the setup calls are skipped. Both branches still set S0 to
        // SP+16.
        if (c.V0 != 0u)
        {
            var stackBase = c.SP;
            c.S0 = (c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, stackBase);
        }
        else
        {
            var stackBase = c.SP;
            c.S0 = (c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, stackBase);
            // First setup call: A0 is the stack record and A1 is the buffer at offset -22424,
            // which is the one the loops below edit and LoadImage receives.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var firstHi = c.A1;
            c.A1 = (c.A1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -22424, c.A1, firstHi);
            // RA gets the return address a native call would set, so any callee code that reads RA
            // sees the expected value.
            c.RA = 2148540808;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800429F8(c, m);
            // A0 is reloaded from S0 because the first call may have changed it. The second call
            // gets the buffer at offset -22296, which the copy branch of the loops reads from.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var secondHi = c.A1;
            c.A1 = (c.A1 - 22296);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -22296, c.A1, secondHi);
            c.RA = 2148540824;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800429F8(c, m);
            // The flag is written only after both calls return. From then on the setup branch is
            // skipped for as long as the byte stays nonzero.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 9936u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9936u, c.V0);
        }
        // The counter is read as an unsigned halfword. Its low two bits gate the buffer work, so
        // the runs are changed only when the counter is a multiple of 4, such as 0, 4 or 8.
        c.V1 = p.ReadU16(c.S2 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 84u, c.V1);
        var counter = c.V1;
        c.V0 = (c.V1 & 3);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, counter);
        // If the low bits are nonzero, only the shift is done and control goes straight to the
        // counter update. No buffer is touched and LoadImage is not called.
        if (c.V0 != 0u)
        {
            var flags = c.V1;
            c.V0 = (c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 2, c.V0, flags);
        }
        else
        {
            var flags = c.V1;
            c.V0 = (c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 2, c.V0, flags);
            var shifted = c.V0;
            // A2 is bit 2 of the counter and picks the loop body for all four runs. For counter 8,
            // (8>>2)&1 = 0, so the runs are copied. For counter 4 it is 1, so each halfword is
            // lowered by 2. The mode therefore alternates on each qualifying count.
            c.A2 = (c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 1, c.A2, shifted);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var dstHi1 = c.V1;
            c.V1 = (c.V1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22424, c.V1, dstHi1);
            var dstBase1 = c.V1;
            // A0 walks the edited buffer and A1 walks the source buffer at the same offset, with
            // V1 as the exclusive end. This first run covers offsets 18 through 30, 7 halfwords.
            c.A0 = (c.V1 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 18, c.A0, dstBase1);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var srcHi1 = c.V0;
            c.V0 = (c.V0 - 22296);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22296, c.V0, srcHi1);
            var srcBase1 = c.V0;
            c.A1 = (c.V0 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 18, c.A1, srcBase1);
            var dstEnd1 = c.V1;
            c.V1 = (c.V1 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 32, c.V1, dstEnd1);
            // Each pass handles the halfword at A0, steps A0 by 2 and stops once A0 reaches V1. A1
            // is stepped only when another pass follows, so it stays at the same offset as A0.
            // Interrupts.Poll runs once per pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.A2 == 0u)
                {
                    // Copy mode: the edited buffer takes the source buffer's value at the same
                    // offset.
                    c.V0 = p.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                else
                {
                    // Subtract mode works on the edited buffer alone. Values below 2 wrap through
                    // the ushort cast, so 0 - 2 is stored as 65534 and 1 - 2 as 65535.
                    c.V0 = p.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    var oldValue = c.V0;
                    c.V0 = (c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, oldValue);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                var oldA0 = c.A0;
                c.A0 = (c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, oldA0);
                var left = c.A0;
                var right = c.V1;
                // The addresses are compared as signed ints. Both come from the same base plus
                // small offsets, so they fall on the same side of the sign bit and the result
                // matches an unsigned compare.
                c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, left, right);
                if (c.V0 == 0u) break;
                var oldA1 = c.A1;
                c.A1 = (c.A1 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, oldA1);
            }
            var srcLast1 = c.A1;
            c.A1 = (c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, srcLast1);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var dstHi2 = c.V1;
            c.V1 = (c.V1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22424, c.V1, dstHi2);
            var dstBase2 = c.V1;
            // Second run: A0 and A1 are rebuilt from the two bases at offset 34, and the end is
            // offset 52. That covers offsets 34 through 50, 9 halfwords.
            c.A0 = (c.V1 + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 34, c.A0, dstBase2);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var srcHi2 = c.V0;
            c.V0 = (c.V0 - 22296);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22296, c.V0, srcHi2);
            var srcBase2 = c.V0;
            c.A1 = (c.V0 + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 34, c.A1, srcBase2);
            var dstEnd2 = c.V1;
            c.V1 = (c.V1 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 52, c.V1, dstEnd2);
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.A2 == 0u)
                {
                    c.V0 = p.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                else
                {
                    c.V0 = p.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    var oldValue = c.V0;
                    c.V0 = (c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, oldValue);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                var oldA0 = c.A0;
                c.A0 = (c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, oldA0);
                var left = c.A0;
                var right = c.V1;
                c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, left, right);
                if (c.V0 == 0u) break;
                var oldA1 = c.A1;
                c.A1 = (c.A1 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, oldA1);
            }
            var srcLast2 = c.A1;
            c.A1 = (c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, srcLast2);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var dstHi3 = c.V1;
            c.V1 = (c.V1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22424, c.V1, dstHi3);
            var dstBase3 = c.V1;
            // Third run: offsets 86 through 94, 5 halfwords. Halfwords between the runs are never
            // touched.
            c.A0 = (c.V1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 86, c.A0, dstBase3);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var srcHi3 = c.V0;
            c.V0 = (c.V0 - 22296);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22296, c.V0, srcHi3);
            var srcBase3 = c.V0;
            c.A1 = (c.V0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 86, c.A1, srcBase3);
            var dstEnd3 = c.V1;
            c.V1 = (c.V1 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 96, c.V1, dstEnd3);
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.A2 == 0u)
                {
                    c.V0 = p.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                else
                {
                    c.V0 = p.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    var oldValue = c.V0;
                    c.V0 = (c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, oldValue);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                var oldA0 = c.A0;
                c.A0 = (c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, oldA0);
                var left = c.A0;
                var right = c.V1;
                c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, left, right);
                if (c.V0 == 0u) break;
                var oldA1 = c.A1;
                c.A1 = (c.A1 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, oldA1);
            }
            var srcLast3 = c.A1;
            c.A1 = (c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, srcLast3);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var dstHi4 = c.V1;
            c.V1 = (c.V1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22424, c.V1, dstHi4);
            var dstBase4 = c.V1;
            // Fourth run: offsets 114 through 126, 7 halfwords, the same body as the earlier
            // three.
            c.A0 = (c.V1 + 114);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 114, c.A0, dstBase4);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var srcHi4 = c.V0;
            c.V0 = (c.V0 - 22296);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22296, c.V0, srcHi4);
            var srcBase4 = c.V0;
            c.A1 = (c.V0 + 114);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 114, c.A1, srcBase4);
            var dstEnd4 = c.V1;
            c.V1 = (c.V1 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 128, c.V1, dstEnd4);
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.A2 == 0u)
                {
                    c.V0 = p.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                else
                {
                    c.V0 = p.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                    var oldValue = c.V0;
                    c.V0 = (c.V0 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, oldValue);
                    p.WriteU16(c.A0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                }
                var oldA0 = c.A0;
                c.A0 = (c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, oldA0);
                var left = c.A0;
                var right = c.V1;
                c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, left, right);
                if (c.V0 == 0u) break;
                var oldA1 = c.A1;
                c.A1 = (c.A1 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, oldA1);
            }
            var srcLast4 = c.A1;
            c.A1 = (c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, srcLast4);
            var imageSp = c.SP;
            // LoadImage receives the stack record in A0 and the start of the edited buffer in A1.
            // It is called only on counts where the four runs were just rewritten.
            c.A0 = (c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, imageSp);
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var imageHi = c.A1;
            c.A1 = (c.A1 - 22424);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -22424, c.A1, imageHi);
            c.RA = 2148541192;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.LoadImage(c, m);
        }
        // The counter is read again from memory because V1 was overwritten by the loops. It is
        // incremented, stored, masked to 16 bits and compared with 2049. For example, a stored
        // 2048 takes the copy branch, becomes 2049 and is then reset to 0, so stored values cycle
        // from 0 to 2048.
        c.V0 = p.ReadU16(c.S2 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 84u, c.V0);
        var oldCount = c.V0;
        c.V0 = (c.V0 + 1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldCount);
        p.WriteU16(c.S2 + 84u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 84u, c.V0);
        var newCount = c.V0;
        c.V0 = (c.V0 & 65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, newCount);
        var maskedCount = c.V0;
        c.V0 = (c.V0 < 2049u) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2049, c.V0, maskedCount);
        if (c.V0 == 0u)
        {
            // The reset writes register zero (number 0 in the Pgxp call), so the stored halfword
            // is 0.
            p.WriteU16(c.S2 + 84u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 84u, 0);
        }
        // RA, S2, S1 and S0 are reloaded from the slots written in the prologue, and the 40-byte
        // frame is released, leaving SP as the caller passed it.
        c.RA = p.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S2 = p.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = p.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = p.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        var oldSpEnd = c.SP;
        c.SP = (c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, oldSpEnd);
    }
}
