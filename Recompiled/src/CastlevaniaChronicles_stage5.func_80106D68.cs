/*
 * Builds a 344-byte stack frame of lookup tables copied from fixed memory, then, unless flag bits
 * stop it, either picks the next set bit of a mask and publishes table entries and a computed
 * result, or advances a counter and reloads two shared halfwords. All registers live in the
 * CpuContext c, and all loads and stores go through PSMemory. Other routines see this state only
 * through those registers and a few halfwords at offsets from 2148663296. When Pgxp.CpuTracking is
 * on, each register or memory step is repeated to PgxpCpu using MIPS register numbers. Every path
 * returns its result in V0, equal to S0 at exit, then restores RA and S0 from the frame and
 * releases it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// NoInlining keeps this routine a separate call target, so its body is never folded into a
    /// caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106D68_stage5(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory instance; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (PSMemory)(object)m;
        uint previous;
        uint left;
        uint right;
        // Saves the incoming T0 into frame slot 44 before T0 is reused as a scratch register for
        // the table copies.
        mem.WriteU32(c.SP + 44, c.T0);
        // Each guarded PgxpCpu call repeats the step just done for the tracking layer. It passes
        // MIPS register numbers (2 = V0, 8 = T0, 16 = S0, 29 = SP, 31 = RA) and the values
        // involved.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 44, c.T0); }
        // Fixed base for the constant tables; the copies below read from it at offsets 1768, 1800,
        // 1880, 1928, 1976, 2024 and 2036.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        // Copies eight words from base+1768 into SP+48..SP+79, moving three at a time through T0
        // to T2. This is the table read at offset 48 when the -19526 halfword is 0.
        c.T3 = c.V0 + 1768;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 1768, c.T3, previous); }
        c.T0 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
        mem.WriteU32(c.SP + 48, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 48, c.T0); }
        mem.WriteU32(c.SP + 52, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 52, c.T1); }
        mem.WriteU32(c.SP + 56, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 56, c.T2); }
        c.T0 = mem.ReadU32(c.T3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20, c.T2); }
        mem.WriteU32(c.SP + 60, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 60, c.T0); }
        mem.WriteU32(c.SP + 64, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 64, c.T1); }
        mem.WriteU32(c.SP + 68, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 68, c.T2); }
        c.T0 = mem.ReadU32(c.T3 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 28, c.T1); }
        mem.WriteU32(c.SP + 72, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 72, c.T0); }
        mem.WriteU32(c.SP + 76, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 76, c.T1); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        // Second eight-word table, base+1800 to SP+80..SP+111; it pairs with the first, and one
        // index reads the same entry from both.
        c.T3 = c.V0 + 1800;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 1800, c.T3, previous); }
        c.T0 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
        mem.WriteU32(c.SP + 80, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 80, c.T0); }
        mem.WriteU32(c.SP + 84, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 84, c.T1); }
        mem.WriteU32(c.SP + 88, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 88, c.T2); }
        c.T0 = mem.ReadU32(c.T3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 12, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 16, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 20, c.T2); }
        mem.WriteU32(c.SP + 92, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 92, c.T0); }
        mem.WriteU32(c.SP + 96, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 96, c.T1); }
        mem.WriteU32(c.SP + 100, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 100, c.T2); }
        c.T0 = mem.ReadU32(c.T3 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3 + 24, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 28, c.T1); }
        mem.WriteU32(c.SP + 104, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 104, c.T0); }
        mem.WriteU32(c.SP + 108, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 108, c.T1); }

        // Copies 16-byte blocks from V1 to A1 and stops once V1 equals A2. The body runs before
        // the test, so at least one block is always copied. A2 must be V1 plus a multiple of 16
        // for the loop to end.
        while (true) {
            // Polls on each pass so the runtime's interrupt handling keeps running during a long
            // copy.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1, c.T0); }
            c.T1 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 4, c.T1); }
            c.T2 = mem.ReadU32(c.V1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 8, c.T2); }
            c.T3 = mem.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 12, c.T3); }
            mem.WriteU32(c.A1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1, c.T0); }
            mem.WriteU32(c.A1 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A1 + 4, c.T1); }
            mem.WriteU32(c.A1 + 8, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A1 + 8, c.T2); }
            mem.WriteU32(c.A1 + 12, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A1 + 12, c.T3); }
            previous = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
            // The exit test is exact equality on the advanced source pointer. A1 is advanced only
            // on passes that continue, which is why one more 16-byte step follows the loop.
            if (c.V1 == c.A2) {
                break; // bnel
            }
            previous = c.A1;
            c.A1 = c.A1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, previous); }
        }
        previous = c.A1;
        c.A1 = c.A1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 16, c.A1, previous); }
        previous = c.SP;
        // Copies the 48 bytes at base+1880 into SP+160..SP+207. A1 is set to base+1928, so the
        // test V0 == A1 ends the loop after the third 16-byte block.
        c.V1 = c.SP + 160;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 160, c.V1, previous); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        c.V0 = c.V0 + 1880;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1880, c.V0, previous); }
        previous = c.V0;
        c.A1 = c.V0 + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 48, c.A1, previous); }

        // The destination V1 is advanced only when the source has not yet reached A1, so source
        // and destination stay in step block for block.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4, c.T1); }
            c.T2 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8, c.T2); }
            c.T3 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12, c.T3); }
            mem.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            mem.WriteU32(c.V1 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4, c.T1); }
            mem.WriteU32(c.V1 + 8, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8, c.T2); }
            mem.WriteU32(c.V1 + 12, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12, c.T3); }
            previous = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, previous); }
            if (c.V0 == c.A1) {
                break; // bnel
            }
            previous = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        }
        previous = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        previous = c.SP;
        // Same three-block copy, from base+1928 into SP+208..SP+255; this is the first table of
        // the pair used when the -19526 halfword is 2.
        c.V1 = c.SP + 208;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 208, c.V1, previous); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        c.V0 = c.V0 + 1928;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1928, c.V0, previous); }
        previous = c.V0;
        c.A1 = c.V0 + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 48, c.A1, previous); }

        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4, c.T1); }
            c.T2 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8, c.T2); }
            c.T3 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12, c.T3); }
            mem.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            mem.WriteU32(c.V1 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4, c.T1); }
            mem.WriteU32(c.V1 + 8, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8, c.T2); }
            mem.WriteU32(c.V1 + 12, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12, c.T3); }
            previous = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, previous); }
            if (c.V0 == c.A1) {
                break; // bnel
            }
            previous = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        }
        previous = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        previous = c.SP;
        // Same three-block copy, from base+1976 into SP+256..SP+303, the second table of that
        // pair.
        c.V1 = c.SP + 256;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 256, c.V1, previous); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        c.V0 = c.V0 + 1976;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1976, c.V0, previous); }
        previous = c.V0;
        c.A1 = c.V0 + 48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 48, c.A1, previous); }

        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 4, c.T1); }
            c.T2 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 8, c.T2); }
            c.T3 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 12, c.T3); }
            mem.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            mem.WriteU32(c.V1 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 4, c.T1); }
            mem.WriteU32(c.V1 + 8, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 8, c.T2); }
            mem.WriteU32(c.V1 + 12, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 12, c.T3); }
            previous = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, previous); }
            if (c.V0 == c.A1) {
                break; // bnel
            }
            previous = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        }
        previous = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, previous); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        // Copies two 12-byte tables word by word: base+2024 goes to SP+304..SP+315 and base+2036
        // goes to SP+320..SP+331. Each holds three 4-byte entries, read when the -19526 halfword
        // is 3.
        c.T3 = c.V0 + 2024;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 2024, c.T3, previous); }
        c.T0 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
        mem.WriteU32(c.SP + 304, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 304, c.T0); }
        mem.WriteU32(c.SP + 308, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 308, c.T1); }
        mem.WriteU32(c.SP + 312, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 312, c.T2); }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        previous = c.V0;
        c.T3 = c.V0 + 2036;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 2036, c.T3, previous); }
        c.T0 = mem.ReadU32(c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T3, c.T0); }
        c.T1 = mem.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
        c.T2 = mem.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
        mem.WriteU32(c.SP + 320, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 320, c.T0); }
        mem.WriteU32(c.SP + 324, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 324, c.T1); }
        mem.WriteU32(c.SP + 328, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 328, c.T2); }
        // Loads the flag word at offset 116 of the record A0 points to. From here A0 holds the
        // flags, not the pointer, for the bit tests below.
        uint address1 = c.A0 + 116;
        c.A0 = mem.ReadU32(address1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, address1, c.A0); }
        previous = c.A0;
        c.V0 = c.A0 & 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 32, c.V0, previous); }
        // Flag bit 32 ends the routine at once. It returns the incoming S0 unchanged and writes
        // none of the shared halfwords.
        if (c.V0 != 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        } else {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            // Reads the -19526 halfword, called H below. It is zero-extended, so H ranges from 0
            // to 65535. H selects the table pair and indexes the SP+16 and SP+32 tables.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mem.ReadU16(c.V0 - 19526);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19526, c.V1); }
            c.V0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // H equal to 4 returns S0 with no other effect.
            if (c.V1 == c.V0) {
                previous = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, previous); }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            } else {
                previous = c.V1;
                c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, previous); }
                previous = c.V0;
                // Unsigned H - 1 < 2 holds only when H is 1 or 2; H = 0 wraps to 4294967295 and
                // fails the test. Only for those two values can flag bit 128 end the routine
                // early. For any other H, the bit-128 result is discarded and the code falls
                // through.
                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, previous); }
                bool skipToEnd = false;
                if (c.V0 == 0) {
                    previous = c.A0;
                    c.V0 = c.A0 & 128;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 128, c.V0, previous); }
                } else {
                    previous = c.A0;
                    c.V0 = c.A0 & 128;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 128, c.V0, previous); }
                    // With H of 1 or 2 and flag bit 128 set, the routine returns S0 and writes no
                    // shared halfword.
                    if (c.V0 != 0) {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        skipToEnd = true;
                    } else {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    }
                }
                if (!skipToEnd) {
                    c.A1 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    // The -19696 halfword chooses the path. A nonzero value runs the bit-mask
                    // selection; zero advances H and reloads this halfword and the mask.
                    c.V0 = mem.ReadU16(c.A1 - 19696);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 - 19696, c.V0); }
                    if (c.V0 != 0) {
                        // Sets A0 = 2148663296 and RA before the call. Only the callee's V0 result
                        // is used afterwards, as the starting bit position for the scan.
                        c.A0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.RA = 2148560836;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // Loads the -19500 halfword, called M below; the scan tests its bits 0 to
                        // 7.
                        uint address2 = c.V1 - 19500;
                        c.V1 = mem.ReadU16(address2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address2, c.V1); }
                        previous = c.V0;
                        // The scan starts at bit V0 & 7, so any callee result maps to a position
                        // from 0 to 7.
                        c.A3 = c.V0 & 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 2, 7, c.A3, previous); }
                        // Scans M cyclically from the start bit for the first set bit, wrapping
                        // from 7 to 0. For example, start 5 with M = 3 tests bits 5, 6 and 7, then
                        // stops at bit 0, leaving A3 = 0. The loop ends only when a set bit is
                        // found. Since M is zero-extended, the arithmetic shift acts as a logical
                        // one here.
                        while (true) {
                            left = c.A3;
                            right = c.V1;
                            c.V0 = (uint)((int)right >> ((int)left & 31));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, (int)left & 31, c.V0, right); }
                            previous = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, previous); }
                            if (c.V0 != 0) {
                                break;
                            }
                            previous = c.A3;
                            c.V0 = c.A3 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, 1, c.V0, previous); }
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            previous = c.V0;
                            // Masking with 7 makes the step from bit 7 wrap to bit 0 instead of
                            // reaching bit 8.
                            c.A3 = c.V0 & 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 2, 7, c.A3, previous); }
                        }
                        previous = c.A3;
                        c.V0 = c.A3 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, 1, c.V0, previous); }
                        c.A2 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        left = c.A3;
                        right = c.A1;
                        // Builds the mask that clears bit A3. For A3 = 3, 1 << 3 = 8, and the nor
                        // with zero gives 0xFFFFFFF7.
                        c.V1 = right << ((int)left & 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, (int)left & 31, c.V1, right); }
                        left = 0u;
                        right = c.V1;
                        c.V1 = ~(left | right);
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 0, 3, c.V1, left, right); }
                        c.A0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        // Rereads M and H. Every branch below stores M with bit A3 cleared into
                        // the -19540 halfword, while M at -19500 keeps the bit.
                        uint address3 = c.V0 - 19500;
                        c.V0 = mem.ReadU16(address3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
                        uint address4 = c.A0 - 19526;
                        c.A0 = mem.ReadU16(address4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, address4, c.A0); }
                        left = c.V0;
                        right = c.V1;
                        c.V0 = left & right;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, left, right); }
                        // copyPair and the two offsets carry the branch's choice to one shared
                        // copy step. Offsets name frame positions of 4-byte-entry tables.
                        bool copyPair = true;
                        uint firstOffset = 0;
                        uint secondOffset = 0;
                        // Selects the table pair for H: 0 gives 48/80, 1 gives 112/160, 2 gives
                        // 208/256 and 3 gives 304/320. Any H of 4 or more skips the pair copy.
                        if (c.A0 == c.A1) {
                            mem.WriteU16(c.A2 - 19540, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 - 19540, c.V0); }
                            firstOffset = 112;
                            secondOffset = 160;
                        } else {
                            mem.WriteU16(c.A2 - 19540, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 - 19540, c.V0); }
                            previous = c.A0;
                            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 2, c.V0, previous); }
                            if (c.V0 == 0) {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.A0 == c.V0) {
                                    c.V0 = 3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    firstOffset = 208;
                                    secondOffset = 256;
                                } else {
                                    c.V0 = 3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    if (c.A0 == c.V0) {
                                        c.V1 = 2148663296;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                        firstOffset = 304;
                                        secondOffset = 320;
                                    } else {
                                        c.V1 = 2148663296;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                        copyPair = false;
                                    }
                                }
                            } else {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (c.A0 == 0) {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                    firstOffset = 48;
                                    secondOffset = 80;
                                } else {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                    copyPair = false;
                                }
                            }
                        }
                        if (copyPair) {
                            previous = c.A3;
                            // Each table entry is 4 bytes, so index A3 becomes byte offset A3*4,
                            // and only the first halfword of each entry is read. For H = 2 and A3
                            // = 3, SP+220 goes to the -19538 halfword and SP+268 to the -19536
                            // halfword.
                            c.A0 = c.A3 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 2, c.A0, previous); }
                            left = c.SP;
                            right = c.A0;
                            c.V0 = left + right;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, left, right); }
                            c.V1 = mem.ReadU16(c.V0 + firstOffset);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + firstOffset, c.V1); }
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            mem.WriteU16(c.V0 - 19538, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19538, c.V1); }
                            left = c.SP;
                            right = c.A0;
                            c.V0 = left + right;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, left, right); }
                            c.V1 = mem.ReadU16(c.V0 + secondOffset);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + secondOffset, c.V1); }
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            mem.WriteU16(c.V0 - 19536, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 19536, c.V1); }
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        }
                        // Every branch above leaves V1 at 2148663296, so this rereads H from the
                        // -19526 halfword.
                        c.V0 = mem.ReadU16(c.V1 - 19526);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 - 19526, c.V0); }
                        // With H = 0 the result becomes A3 + 1, and the incoming S0 is discarded
                        // rather than added to.
                        if (c.V0 == 0) {
                            previous = c.A3;
                            c.S0 = c.A3 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 7, 1, c.S0, previous); }
                        } else {
                            c.V1 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                            previous = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, previous); }
                            // For H above 0, adds the first H words of the SP+16 table to S0, then
                            // adds A3 + 1. For example, H = 2, words 8 and 8, A3 = 3 and S0 = 10
                            // give 10 + 16 + 4 = 30. One word is read before each test, and the
                            // loop stops when the count reaches H by signed comparison.
                            while (true) {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                                previous = c.V1;
                                c.V1 = c.V1 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, previous); }
                                left = c.S0;
                                right = c.V0;
                                c.S0 = left + right;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, left, right); }
                                left = c.V1;
                                right = c.A1;
                                c.V0 = (uint)((int)left < (int)right ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, left, right); }
                                if (c.V0 == 0) {
                                    break; // bnez
                                }
                                previous = c.A0;
                                c.A0 = c.A0 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, previous); }
                            }
                            previous = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, previous); }
                            left = c.S0;
                            right = c.A3;
                            c.S0 = left + right;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 7, c.S0, left, right); }
                            previous = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, previous); }
                        }
                        // The result leaves in V0; S0 itself is restored from the frame at exit.
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    } else {
                        c.A0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        // Increments H and stores it back. If the new value is 4, the routine
                        // returns S0 without writing the -19696 halfword or M.
                        c.V0 = mem.ReadU16(c.A0 - 19526);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 - 19526, c.V0); }
                        c.V1 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        previous = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, previous); }
                        mem.WriteU16(c.A0 - 19526, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 19526, c.V0); }
                        previous = c.V0;
                        // The compare uses the low 16 bits, matching what the halfword store kept.
                        c.V0 = c.V0 & 65535;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, previous); }
                        if (c.V0 == c.V1) {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        } else {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                            c.V1 = mem.ReadU16(c.A0 - 19526);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 19526, c.V1); }
                            previous = c.V1;
                            // Otherwise, the new H indexes the 4-byte-entry tables at SP+16 and
                            // SP+32. The first halfword of SP+16+4H goes to the -19696 halfword;
                            // A1 still holds 2148663296 from the earlier read. The first halfword
                            // of SP+32+4H goes to M at -19500. For example, H moving from 1 to 2
                            // reads SP+24 and SP+40.
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, previous); }
                            left = c.SP;
                            right = c.V1;
                            c.V0 = left + right;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 3, c.V0, left, right); }
                            c.A0 = mem.ReadU16(c.V0 + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 16, c.A0); }
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                            left = c.SP;
                            right = c.V1;
                            c.V1 = left + right;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 3, c.V1, left, right); }
                            mem.WriteU16(c.A1 - 19696, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1 - 19696, c.A0); }
                            c.A0 = mem.ReadU16(c.V1 + 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 32, c.A0); }
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            mem.WriteU16(c.V1 - 19500, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 19500, c.A0); }
                        }
                    }
                }
            }
        }
        // Every path joins here with V0 equal to S0. RA and S0 come back from frame slots 340 and
        // 336, and SP rises by 344. The frame must therefore have been lowered by 344 and those
        // slots filled before entry.
        c.RA = mem.ReadU32(c.SP + 340);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 340, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 336);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 336, c.S0); }
        previous = c.SP;
        c.SP = c.SP + 344;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 344, c.SP, previous); }
    }
}
