/*
 * Builds two small tables in the caller's stack frame and, when a byte flag in the object at S4
 * equals 1, makes seven calls to func_80029658 that each fill one record in a 180-byte-stride
 * array. Twenty-four bytes from the address in T3 go to SP+16..39, and twelve bytes from a fixed
 * address go to SP+40..51. The loop reads the n-th halfword and the n-th byte of these tables on
 * pass n. S registers carry the loop state because they survive the calls. Each register or memory
 * step is mirrored into Pgxp when CpuTracking is on, so tracked values stay in step with the real
 * ones.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Expects the stack frame to be set up already, because its final block restores RA and S0
        /// to S5 from SP+56..80 and releases 88 bytes of stack. It also expects T3 to point at the
        /// 24-byte source and S4 to point at the object it updates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101840_stage5(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // Each Left/Right pair assembles one possibly unaligned 32-bit word by merging bytes
            // into the register's current value, so neither half works alone. The three pairs take
            // bytes 0..11 of the source at T3.
            c.T0 = ram.ReadWordLeft(c.T0, (uint)(c.T3 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ram.ReadWordRight(c.T0,(uint)(c.T3 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ram.ReadWordLeft(c.T1, (uint)(c.T3 + 7)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ram.ReadWordRight(c.T1,(uint)(c.T3 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ram.ReadWordLeft(c.T2, (uint)(c.T3 + 11)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ram.ReadWordRight(c.T2,(uint)(c.T3 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // The stores use the same Left/Right pairing, so the destination may be unaligned as
            // well.
            ram.WriteWordLeft(c.SP + 19, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
            ram.WriteWordRight(c.SP + 16, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
            ram.WriteWordLeft(c.SP + 23, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T1);
            ram.WriteWordRight(c.SP + 20, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
            ram.WriteWordLeft(c.SP + 27, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T2);
            ram.WriteWordRight(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T2);
            // Bytes 12..23 of the source are read the same way and end at SP+28..39. The loop
            // reads the first 14 bytes of this copy, SP+16..29, as seven halfwords.
            c.T0 = ram.ReadWordLeft(c.T0, (uint)(c.T3 + 15)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ram.ReadWordRight(c.T0,(uint)(c.T3 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ram.ReadWordLeft(c.T1, (uint)(c.T3 + 19)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ram.ReadWordRight(c.T1,(uint)(c.T3 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ram.ReadWordLeft(c.T2, (uint)(c.T3 + 23)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ram.ReadWordRight(c.T2,(uint)(c.T3 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            ram.WriteWordLeft(c.SP + 31, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
            ram.WriteWordRight(c.SP + 28, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T0);
            ram.WriteWordLeft(c.SP + 35, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.T1);
            ram.WriteWordRight(c.SP + 32, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.T1);
            ram.WriteWordLeft(c.SP + 39, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T2);
            ram.WriteWordRight(c.SP + 36, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T2);
            // T3 is pointed at a fixed address and reused as the source for the second, 12-byte
            // table.
            c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); uint dz1 = c.V0;
            c.T3 = c.V0 + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)72), c.T3, dz1);
            c.T0 = ram.ReadWordLeft(c.T0, (uint)(c.T3 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ram.ReadWordRight(c.T0,(uint)(c.T3 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ram.ReadWordLeft(c.T1, (uint)(c.T3 + 7)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ram.ReadWordRight(c.T1,(uint)(c.T3 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ram.ReadWordLeft(c.T2, (uint)(c.T3 + 11)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ram.ReadWordRight(c.T2,(uint)(c.T3 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // This table lands at SP+40..51, and S1 walks through it byte by byte in the loop.
            ram.WriteWordLeft(c.SP + 43, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T0);
            ram.WriteWordRight(c.SP + 40, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T0);
            ram.WriteWordLeft(c.SP + 47, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
            ram.WriteWordRight(c.SP + 44, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
            ram.WriteWordLeft(c.SP + 51, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51, c.T2);
            ram.WriteWordRight(c.SP + 48, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48, c.T2);
            // The flag byte at S4+8 is read before the fixed stores below, and it alone decides
            // whether the loop runs.
            c.V1 = ram.ReadU8(c.S4 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // These three fields are written whether the flag matches or not.
            ram.WriteU8((uint)(c.S4 + 4), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.S4 + 4, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16((uint)(c.S4 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)c.S4 + 86, c.V0);
            c.V0 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32((uint)(c.S4 + 116), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.S4 + 116, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both branches clear S4+3. Only when the flag equals 1 does the record-filling loop
            // run and func_80029498 get called.
            if (c.V1 != c.V0) {
                ram.WriteU8((uint)(c.S4 + 3), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.S4 + 3, 0u);
            }
            else {
                ram.WriteU8((uint)(c.S4 + 3), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.S4 + 3, 0u);
                // S3 begins as the word at S4+92. Each pass passes it to the call and then lowers
                // it.
                c.S3 = ram.ReadU32((uint)(c.S4 + 92));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)c.S4 + 92, c.S3);
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.S2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                // S5 is the base address of the record array that each call's result indexes.
                c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); uint dz3 = c.V0;
                c.S5 = c.V0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)(-22456)), c.S5, dz3);
                uint dz6 = c.SP;
                // S1 starts at the first byte of the 12-byte table.
                c.S1 = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)40), c.S1, dz6);
                // Runs seven passes, S2 = 0..6, and exits at the S2 < 7 test near the bottom.
                while (true) {
                    // Polls on every pass so pending interrupts are serviced while the loop runs.
                    Interrupts.Poll(c, m);
                    c.A0 = 118; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    // A1 is reloaded each pass because argument registers are not preserved across
                    // the call.
                    c.A1 = ram.ReadU32((uint)(c.S4 + 88));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)c.S4 + 88, c.A1);
                    c.A3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // RA holds the guest return address that the callee sees.
                    c.RA = 2148538668u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    // V1 becomes SP + 2*S2. For example, S2 = 3 reads the halfword at SP+22.
                    uint dz9 = c.S2; c.V1 = c.S2 << (int)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, dz9);
                    uint dz10 = c.SP; uint dz11 = c.V1;
                    c.V1 = c.SP + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 3, c.V1, dz10, dz11);
                    uint address = (uint)(c.V1 + 16);
                    c.V1 = ram.ReadU16(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1);
                    uint dz12 = c.S3; uint dz13 = c.V1;
                    // S3 is lowered only after the call, so the first call receives the unmodified
                    // S4+92 value.
                    c.S3 = c.S3 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 3, c.S3, dz12, dz13);
                    // V1 takes the call's result in V0 on both paths. The else path also adds the
                    // byte at S1 to S0 until S0 is no longer negative, and its last add and
                    // subtract leave S0 as that loop left it.
                    if ((int)c.S0 >= 0) {
                        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    }
                    else {
                        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        c.V0 = ram.ReadU8((uint)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint dz14 = c.S0; uint dz15 = c.V0;
                        c.S0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, dz14, dz15);
                        // This loop ends only when S0 becomes non-negative.
                        while (true) {
                            Interrupts.Poll(c, m);
                            if ((int)c.S0 >= 0) break;
                            uint dz16 = c.S0; uint dz17 = c.V0;
                            c.S0 = c.S0 + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, dz16, dz17);
                        }
                        uint dz18 = c.S0; uint dz19 = c.V0;
                        c.S0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, dz18, dz19);
                        uint dz20 = c.S0; uint dz21 = c.V0;
                        c.S0 = c.S0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, dz20, dz21);
                    }
                    // A result of -1 (all bits set) skips the record writes.
                    c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        uint dz22 = c.V1; c.V0 = c.V1 << (int)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dz22);
                    }
                    else {
                        // This computes V1 = result*180 + S5 as ((r*3)*16 - r*3)*4. For example, r
                        // = 2 gives 6, then 90, then 360.
                        uint dz23 = c.V1; c.V0 = c.V1 << (int)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dz23);
                        uint dz24 = c.V0; uint dz25 = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dz24, dz25);
                        uint dz26 = c.V0; c.V1 = c.V0 << (int)4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, dz26);
                        uint dz27 = c.V1; uint dz28 = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dz27, dz28);
                        uint dz29 = c.V1; c.V1 = c.V1 << (int)2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, dz29);
                        uint dz30 = c.V1; uint dz31 = c.S5;
                        c.V1 = c.V1 + c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, dz30, dz31);
                        // S0's current value goes into the record's halfword at +86.
                        ram.WriteU16((uint)(c.V1 + 86), (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (uint)c.V1 + 86, c.S0);
                        c.A0 = ram.ReadU8((uint)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The record is marked with 2 in its first byte, and this pass's table
                        // byte is stored as a full word at +116.
                        ram.WriteU8((uint)c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.V1, c.V0);
                        ram.WriteU32((uint)(c.V1 + 116), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)c.V1 + 116, c.A0);
                    }
                    // S0 steps down by 16 modulo 64, so its values run 0, 48, 32, 16, 0, 48, 32
                    // over the seven passes.
                    uint dz32 = c.S0; c.S0 = c.S0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-16)), c.S0, dz32);
                    // The mask keeps S0 in the range 0..63, so a step from 0 wraps to 48 instead
                    // of going negative.
                    uint dz33 = c.S0; c.S0 = (uint)((int)c.S0 & 0x3F);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, unchecked((ushort)0x3F), c.S0, dz33);
                    uint dz34 = c.S2; c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, dz34);
                    // The signed compare sets V0 to 0 once S2 reaches 7, which ends the loop.
                    uint dz35 = c.S2; c.V0 = (int)dz35 < 7 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)7), c.V0, dz35);
                    if (c.V0 == 0) break;
                    // S1 moves to the next table byte only when another pass follows.
                    uint dz38 = c.S1; c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, dz38);
                }
                uint dz36 = c.S1; c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, dz36);
                // After the loop, S4 is passed as the sole argument to func_80029498.
                c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.RA = 2148538804u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // The epilogue runs on both flag paths and returns the saved registers before the
            // frame is released.
            c.RA = ram.ReadU32((uint)(c.SP + 80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)c.SP + 80, c.RA);
            c.S5 = ram.ReadU32((uint)(c.SP + 76));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)c.SP + 76, c.S5);
            c.S4 = ram.ReadU32((uint)(c.SP + 72));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)c.SP + 72, c.S4);
            c.S3 = ram.ReadU32((uint)(c.SP + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)c.SP + 68, c.S3);
            c.S2 = ram.ReadU32((uint)(c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)c.SP + 64, c.S2);
            c.S1 = ram.ReadU32((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)c.SP + 60, c.S1);
            c.S0 = ram.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)c.SP + 56, c.S0);
            // Releasing 88 bytes returns SP to where the caller's frame expects it.
            uint dz37 = c.SP; c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, dz37);
        }
    }
}
