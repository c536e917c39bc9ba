/*
 * Two routines run on an emulated MIPS CPU state and memory. They share a record at 2147876864 -
 * 22520 and a word at 2147876864 - 27912, and each routine increments that word by one just before
 * returning. The first routine scales the record's leading word down by 2048 and passes the record
 * to func_8001CC04 with 8192 or 16384, chosen from that result. It then runs a fixed call sequence
 * on the object held in S2. The second routine is entered with its object in A0 and, when a gating
 * halfword equals 13, advances a step counter at 2148597760 + 9932 that moves the record through
 * counting, one field rewrite and a reset, before running a similar call sequence on its object.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using MemoryUnit = RecompOne.Runtime.Memory.IMemory;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// There is no prologue: the routine restores RA, S2, S1 and S0 from SP+44, +40, +36 and
        /// +32 and pops 48 bytes. It must therefore be entered with that frame already built by its
        /// caller, and with S2 holding the object the later calls work on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101184_stage3(CpuContext c, MemoryUnit m)
        {
            // The cast requires the memory unit to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2147876864u;
            // When PGXP tracking is on, each register write is reported with its MIPS register
            // number (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 18 = S2, 29 = SP, 31 = RA) so
            // tracked precision follows the value; byte stores call InvalidateMem instead.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The record's first word is read as signed. Both branches below point A0 at the
            // record, and only the negative branch adds 2047.
            c.V1 = mem.ReadU32(c.V0 - 22520u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
            if ((int)c.V1 >= 0)
            {
                uint baseV0 = c.V0;
                c.A0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-22520), c.A0, baseV0);
            }
            else
            {
                uint baseV0 = c.V0;
                c.A0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-22520), c.A0, baseV0);
                uint unroundedV1 = c.V1;
                // Adding 2047 before the arithmetic shift by 11 makes the division by 2048 round
                // toward zero instead of down. For example, -4096 becomes -2049 and shifts to -2,
                // and -1 becomes 2046 and shifts to 0, while 5000 shifts straight to 2.
                c.V1 = c.V1 + 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, unroundedV1);
            }
            uint shiftSource = c.V1;
            c.V0 = (uint)((int)c.V1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, shiftSource);
            uint compareSource = c.V0;
            // Quotients below 600 choose 8192 for A1, while 600 or more keep 16384. For positive
            // raw values, the cut falls at 600 * 2048 = 1228800, and every negative value takes
            // the 8192 path.
            c.V0 = ((int)c.V0 < 600 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)600, c.V0, compareSource);
            if (c.V0 == 0u)
            {
                c.A1 = 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                // 16384 is loaded on both paths and then replaced here, so only the below-600 path
                // ends with 8192.
                c.A1 = 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A1 = 8192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            // Before each direct call, RA gets the address following the call site, as the MIPS
            // jal instruction would leave it.
            c.RA = 2148536760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The call receives A0 = record address and A1 = 8192 or 16384.
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // The next three calls take the S2 object in A0. func_8001E0F0 also gets -1 (all bits
            // set) in A1, and func_8001771C gets 16.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148536772u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148536780u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148536792u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The shared word is loaded before the saved registers come back and stored after. Its
            // increment wraps modulo 2^32 and changes no other state.
            c.V0 = mem.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            c.RA = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            uint frameCount = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, frameCount);
            mem.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            uint savedSp = c.SP;
            // Releasing the 48-byte frame last hands SP back to the caller at its pre-frame value.
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, savedSp);
        }
        
        /// <summary>
        /// The routine builds its own 24-byte frame, saving S0 at SP+16 and RA at SP+20. It keeps
        /// its A0 argument in S0 because A0 is overwritten long before the tail calls need the
        /// argument again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101200(CpuContext c, MemoryUnit m)
        {
            PSMemory mem = (PSMemory)m;
            uint entrySp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, entrySp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword is sign-extended before the compare. Any value other than 13 skips the
            // counter logic and only writes 15 to the byte at 2147876864 - 28026.
            c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 28026u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The counter is checked here: while it is still zero, the record's first two
                // words are scaled into halfwords before counting begins; once nonzero, that step
                // is skipped.
                uint address = c.V0 + 9932u;
                c.V0 = mem.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                if (c.V0 != 0u)
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 - 22520u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
                    // This is the same round-toward-zero division by 2048 as in
                    // func_80101184_stage3. The first word goes to record+52 and the word at
                    // record+4 goes to record+54, each truncated to 16 bits.
                    if ((int)c.V1 >= 0)
                    {
                        uint tableBase = c.V0;
                        c.A1 = c.V0 - 22520u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22520), c.A1, tableBase);
                    }
                    else
                    {
                        uint tableBase = c.V0;
                        c.A1 = c.V0 - 22520u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22520), c.A1, tableBase);
                        uint unroundedX = c.V1;
                        c.V1 = c.V1 + 2047u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, unroundedX);
                    }
                    c.A0 = mem.ReadU32(c.A1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
                    uint xSource = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, xSource);
                    if ((int)c.A0 >= 0)
                    {
                        mem.WriteU16(c.A1 + 52u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 52u, c.V0);
                    }
                    else
                    {
                        // The +52 store uses the already-shifted first value, so performing it
                        // before rounding A0 leaves both results unchanged.
                        mem.WriteU16(c.A1 + 52u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 52u, c.V0);
                        uint unroundedY = c.A0;
                        c.A0 = c.A0 + 2047u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, unroundedY);
                    }
                    uint ySource = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, ySource);
                    mem.WriteU16(c.A1 + 54u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 54u, c.V0);
                    // A0 is reset to the counter's base so the zero and nonzero paths read the
                    // counter from the same address.
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = mem.ReadU32(c.A0 + 9932u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 9932u, c.V0);
                uint countBefore = c.V0;
                // The incremented count is stored on every path, and the new value picks the
                // action. A count below 40 passes the record to func_8001CC04 with 16384, exactly
                // 40 rewrites record fields, and 41 or more resets the sequence. For example, a
                // stored 39 becomes 40 and rewrites fields, and the next call reaches 41 and
                // resets.
                c.V1 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, countBefore);
                uint countAfter = c.V1;
                c.V0 = ((int)c.V1 < 40 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)40, c.V0, countAfter);
                if (c.V0 != 0u)
                {
                    mem.WriteU32(c.A0 + 9932u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 9932u, c.V1);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint listBase = c.A0;
                    c.A0 = c.A0 - 22520u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, listBase);
                    c.A1 = 16384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148536980u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                }
                else
                {
                    mem.WriteU32(c.A0 + 9932u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 9932u, c.V1);
                    uint limitSource = c.V1;
                    c.V0 = ((int)c.V1 < 41 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)41, c.V0, limitSource);
                    // Only a new count of exactly 40 gets here, since it already failed the test
                    // against 40.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint entryBase = c.V0;
                        c.V0 = c.V0 - 22520u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, entryBase);
                        // This branch sets halfword 16 at record+24, byte 36 at record+44 and byte
                        // 6 at record+29, then copies the word at record+4 into record+8.
                        c.A0 = mem.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
                        c.V1 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU16(c.V0 + 24u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 24u, c.V1);
                        c.V1 = 36u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU8(c.V0 + 44u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 44u, c.V1);
                        c.V1 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU8(c.V0 + 29u, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 29u, c.V1);
                        mem.WriteU32(c.V0 + 8u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 8u, c.A0);
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // For the reset, clearing the halfword tested against 13 sends the next
                        // call down the non-13 path. 15 is written to the byte at 2147876864 -
                        // 28026 as on that path, the counter returns to 0, and the byte at
                        // record+49 (2147876864 - 22471) is cleared.
                        mem.WriteU16(c.V0 - 28034u, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 28034u, 0u);
                        c.V0 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.V1 - 28026u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        mem.WriteU32(c.A0 + 9932u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 9932u, 0u);
                        mem.WriteU8(c.V0 - 22471u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 22471u, 0u);
                    }
                }
            }
            // Every path reaches this tail with the entry argument in S0, which is passed as A0 to
            // each of the four calls. func_8001E0F0 also gets -1 and func_8001771C gets 16.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148537108u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148537116u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call goes through the runtime dispatcher by target address rather than through
            // a direct method call.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148535576u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The shared word at 2147876864 - 27912 gets the same increment as in the first
            // routine, interleaved with restoring RA and S0.
            c.V0 = mem.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameCount = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, frameCount);
            mem.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            uint savedSp = c.SP;
            // Popping 24 bytes undoes the prologue's adjustment.
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, savedSp);
        }
    }
}
