/*
 * Runs a stage set-up step chosen by S1. When S1 equals the incoming V0 or is 3, it calls
 * func_800131DC and func_80013A44 to fill one or three 16436-byte records that start at 0x80110000
 * - 3504. A byte count at 0x80060000 - 27951 then drives a loop over that many records, giving
 * each fixed bytes and two halfwords chosen by a flag byte. If S1 is 3, a further chain of calls
 * in CastlevaniaChronicles_main runs and two status bytes are set. Each register change is
 * mirrored into PGXP tracking when it is enabled.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Precondition: SP points at a 40-byte frame whose slots 24, 28, 32 and 36 already hold
        /// the caller's S0, S1, S2 and RA, because the end of this method reloads them and pops the
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101184_stage5(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; every direct load and store below goes through
            // ps.
            var ps = (PSMemory)m;
            // These two flags pick the branch: the three-record load when S1 equals the incoming
            // V0, the one-record load when S1 is 3, and no loading otherwise.
            bool loadStage = true;
            bool altLoad = false;
            // The compare uses the V0 passed in by the caller, before V0 is set to 3.
            if (c.S1 == c.V0)
            {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When S1 was equal to the incoming V0 this test never runs, so a value of 3 in
                // that case still takes the three-record path.
                altLoad = c.S1 == c.V0;
                loadStage = altLoad;
                // V1 becomes 0x80060000 here so the count read after the loading block has a base
                // even when no loading runs.
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            if (loadStage)
            {
                if (!altLoad)
                {
                    // 0x800E0000 | 0x010C; the same A0, A1 = 4 and A2 = 960 are also used by the
                    // first call on the one-record path.
                    c.A0 = 2149056512;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint __pgxpOldA0 = c.A0; c.A0 = (c.A0 | 0x010C); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x010C, c.A0, __pgxpOldA0); }
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    // RA is set to the value a hardware call would leave, so any callee that reads
                    // or saves RA sees the same value.
                    c.RA = 2148537080;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800131DC(c, m);
                    c.A0 = 2149122048;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint __pgxpOldA0 = c.A0; c.A0 = (c.A0 | 0xF8F0); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xF8F0, c.A0, __pgxpOldA0); }
                    c.A1 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 976;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148537104;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800131DC(c, m);
                    // S0 is a callee-saved register, so it still holds the first record's base
                    // when the next func_80013A44 call has returned; the loop later starts from
                    // this same base.
                    c.S0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    { uint __pgxpOldS0 = c.S0; c.S0 = (uint)((int)c.S0 + (-3504)); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-3504)), c.S0, __pgxpOldS0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 2149187584;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    { uint __pgxpOldA1 = c.A1; c.A1 = (c.A1 | 0x4FE0); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x4FE0, c.A1, __pgxpOldA1); }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 976;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // Under the MIPS O32 convention the fifth argument goes at SP+16; the first
                    // two func_80013A44 calls pass S2 there.
                    ps.WriteU32(c.SP + 16, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                    c.RA = 2148537140;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80013A44(c, m);
                    { uint __pgxpOldS0 = c.S0; c.A0 = (uint)((int)c.S0 + 16436); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)16436), c.A0, __pgxpOldS0); }
                    c.A1 = 2149187584;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    { uint __pgxpOldA1 = c.A1; c.A1 = (c.A1 | 0x55E4); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x55E4, c.A1, __pgxpOldA1); }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 976;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    ps.WriteU32(c.SP + 16, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                    c.RA = 2148537168;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80013A44(c, m);
                    // 0x80110000 + 29368 is the first base plus two strides: -3504 + 2 × 16436 =
                    // 29368. The three calls therefore fill consecutive records.
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint __pgxpOldA0 = c.A0; c.A0 = (uint)((int)c.A0 + 29368); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)29368), c.A0, __pgxpOldA0); }
                    c.A1 = 2149187584;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    { uint __pgxpOldA1 = c.A1; c.A1 = (c.A1 | 0x49DC); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x49DC, c.A1, __pgxpOldA1); }
                    c.A2 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // The third record gets 0 as its fifth argument. Its func_80013A44 call is the
                    // shared one after this if/else.
                    ps.WriteU32(c.SP + 16, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                else
                {
                    // This branch makes one func_800131DC call and then loads only the first
                    // record, with the arguments used for the third record on the other branch.
                    c.A0 = 2149056512;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint __pgxpOldA0 = c.A0; c.A0 = (c.A0 | 0x010C); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x010C, c.A0, __pgxpOldA0); }
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148537224;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800131DC(c, m);
                    // The fifth argument is stored before the registers are loaded. This branch
                    // makes no call in between, so the zero is still there at the shared call.
                    ps.WriteU32(c.SP + 16, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint __pgxpOldA0 = c.A0; c.A0 = (uint)((int)c.A0 + (-3504)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-3504)), c.A0, __pgxpOldA0); }
                    c.A1 = 2149187584;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    { uint __pgxpOldA1 = c.A1; c.A1 = (c.A1 | 0x49DC); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x49DC, c.A1, __pgxpOldA1); }
                    c.A2 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                c.RA = 2148537260;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This call loads the last record on both branches, using the A0–A3 and SP+16
                // values left by whichever branch ran.
                CastlevaniaChronicles_main.func_80013A44(c, m);
                // V1 is set again because the calls above may change it, and the count read below
                // needs it.
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The unsigned byte read is used as a record count: 0 skips the loop, 1–255 runs it
            // that many times.
            c.V0 = ps.ReadU8(c.V1 - 27951u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            if (c.V0 != 0)
            {
                c.A2 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // T0 is the base for the flag byte; A3 keeps 0x80060000 for rereading the count,
                // because V1 is about to become the record pointer.
                c.T0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                // The loop starts at the first record filled above and steps by 16436, the record
                // size.
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint __pgxpOldV0 = c.V0; c.V1 = (uint)((int)c.V0 + (-3504)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-3504)), c.V1, __pgxpOldV0); }
                while (true)
                {
                    // Pending interrupts are polled on every pass so they are serviced during a
                    // long loop.
                    Interrupts.Poll(c, m);
                    // Bytes 16, 17 and 18 of each record are all set to 128.
                    ps.WriteU8(c.V1 + 16, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A2);
                    ps.WriteU8(c.V1 + 17, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A2);
                    ps.WriteU8(c.V1 + 18, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A2);
                    // The flag at 0x80060000 - 28080 is reread on each pass, so a change made
                    // during the loop affects later records.
                    c.A0 = ps.ReadU8(c.T0 - 28080u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Flag nonzero gives 40 at offset 6 and 192 at offset 10; flag zero gives 16
                    // and 232.
                    if (c.A0 == 0)
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    ps.WriteU16(c.V1 + 6, (ushort)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 == 0)
                    {
                        c.V0 = 232;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    ps.WriteU16(c.V1 + 10, (ushort)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
                    // The count is reread on each pass, so a count changed by an interrupt handler
                    // or callee takes effect at once.
                    c.V0 = ps.ReadU8(c.A3 - 27951u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { uint __pgxpOldA1 = c.A1; c.A1 = (uint)((int)c.A1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, __pgxpOldA1); }
                    var __cmp = c.A1;
                    var __cmpOther = c.V0;
                    // Signed compare of the incremented index with the count; both stay within
                    // 0–255, so signed and unsigned agree. Example: count 3 processes records at
                    // base, base + 16436 and base + 32872, then stops when A1 reaches 3.
                    c.V0 = (uint)((int)__cmp < (int)__cmpOther ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, __cmp, __cmpOther);
                    // The step below only runs when the loop continues; the step after the loop
                    // runs once on exit, so V1 ends one record past the last record processed.
                    if (c.V0 == 0) break;
                    { uint __pgxpOldV1 = c.V1; c.V1 = (uint)((int)c.V1 + 16436); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16436), c.V1, __pgxpOldV1); }
                }
                { uint __pgxpOldV1 = c.V1; c.V1 = (uint)((int)c.V1 + 16436); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16436), c.V1, __pgxpOldV1); }
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // This block runs only when S1 is 3, whether or not the records were loaded above.
            if (c.S1 == c.V0)
            {
                c.RA = 2148537392;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014B3C(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 20;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The byte at 0x80060000 - 28026 is set to 20 between func_80014B3C and
                // func_8001624C; V1 is loaded again first because func_80014B3C may change it.
                ps.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                c.RA = 2148537408;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001624C(c, m);
                // func_80016498 and, after func_800149AC, func_80016508 receive the same A0
                // (0x80130000 | 0xAFF4) and A1 = 4, so A0 is rebuilt after each call.
                c.A0 = 2149187584;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { uint __pgxpOldA0 = c.A0; c.A0 = (c.A0 | 0xAFF4); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xAFF4, c.A0, __pgxpOldA0); }
                c.A1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148537424;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016498(c, m);
                c.RA = 2148537432;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800149AC(c, m);
                c.A0 = 2149187584;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { uint __pgxpOldA0 = c.A0; c.A0 = (c.A0 | 0xAFF4); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xAFF4, c.A0, __pgxpOldA0); }
                c.A1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148537448;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016508(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The byte at 0x80060000 - 28012 is set to 1 only after the whole call chain has
                // returned.
                ps.WriteU8(c.V1 - 28012u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28012u, c.V0);
            }
            // Reloads RA, S2, S1 and S0 from their frame slots, so the caller gets its
            // callee-saved registers back whichever branches ran.
            c.RA = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = ps.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            { uint __pgxpOldSP = c.SP; c.SP = (uint)((int)c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, __pgxpOldSP); }
        }
    }
}
