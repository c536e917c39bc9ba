/*
 * Copies data in 16-byte blocks from the address in V1 to the address in A0, using the four words
 * held in T4–T7. When V1 reaches the end address in V0, it copies a 5-byte tail and then runs a
 * step of a state machine keyed by the byte at S0+5. In state 1 the step counts frames and toggles
 * a global flag byte. In state 0 the step checks two position windows and, if both match, resets a
 * record and copies a 12×9 byte block from the stack into a global grid. State 2 counts up to 127
 * before it advances the state and notifies func_80018720. All of this works through the shared
 * CpuContext registers and memory, and every register and memory operation is mirrored to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// On entry the method expects A0 to be the destination, V1 the source, V0 the source end,
    /// T4–T7 the block just loaded and S0 the object. It also expects a 152-byte stack frame to
    /// already exist, because the method only releases it and never creates it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E94_stage3(CpuContext c, IMemory m)
    {
        // The method needs the concrete PSMemory for the unaligned word reads and writes further
        // down. The cast throws InvalidCastException if m is some other IMemory implementation.
        var mem = (PSMemory)m;
        // The four words go to A0, A0+4, A0+8 and A0+12 in order. A0 itself is only advanced after
        // the end test below.
        mem.WriteU32(c.A0 + 0u, c.T4);

        // Each tracker call passes MIPS register numbers (12 is T4, 13 is T5 and so on) along with
        // the address and value, so it can follow the operation just done. Byte loads, byte stores
        // and the unaligned accesses are reported through Invalidate or InvalidateMem instead.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(12, c.A0 + 0u, c.T4);

        mem.WriteU32(c.A0 + 4u, c.T5);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(13, c.A0 + 4u, c.T5);

        mem.WriteU32(c.A0 + 8u, c.T6);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(14, c.A0 + 8u, c.T6);

        mem.WriteU32(c.A0 + 12u, c.T7);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(15, c.A0 + 12u, c.T7);

        {
            // The source advances by one block, and t1 keeps the old value for the tracker. The
            // comparison with V0 is an exact match, so the block count must line up with V0. For
            // example, V1=0x100 and V0=0x120 needs two calls to reach the end.
            uint t1 = c.V1;
            c.V1 = c.V1 + 16u;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 16, c.V1, t1);
        }

        // If more blocks remain, A0 moves past the block just written and control passes to
        // func_80102E84. This path returns without running the register restore and frame release
        // at the end of the method.
        if (c.V1 != c.V0)
        {
            {
                uint t0 = c.A0;
                c.A0 = c.A0 + 16u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 16, c.A0, t0);
            }

            func_80102E84(c, m);
            return;
        }

        {
            // A0 is advanced on the last block too, so the 5-byte tail lands directly after it.
            uint t2 = c.A0;
            c.A0 = c.A0 + 16u;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 16, c.A0, t2);
        }

        // The left and right unaligned reads each merge part of the word at V1..V1+3 into the
        // current T4. Together they yield all four bytes whatever the alignment of V1. Both reads
        // are needed, because either one alone leaves stale bytes from the block data.
        c.T4 = mem.ReadWordLeft(c.T4, c.V1 + 3u);

        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(12);

        c.T4 = mem.ReadWordRight(c.T4, c.V1 + 0u);

        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(12);

        // This reads the fifth tail byte. The sign extension has no effect on the result, because
        // only its low byte is stored at A0+4.
        c.T5 = (uint)(sbyte)(mem.ReadU8(c.V1 + 4u));

        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(13);

        // The paired unaligned writes store the four bytes at A0..A0+3 at any alignment. With the
        // byte at A0+4, the tail comes to exactly 5 bytes.
        mem.WriteWordLeft(c.A0 + 3u, c.T4);

        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 3u, c.T4);

        mem.WriteWordRight(c.A0 + 0u, c.T4);

        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 0u, c.T4);

        mem.WriteU8(c.A0 + 4u, (byte)c.T5);

        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 4u, c.T5);

        // The byte at S0+5 selects the branch below. Value 1 selects the frame counter, 0 the
        // window check, 2 the second counter, and any other value only sets V1 to 127.
        c.V1 = mem.ReadU8(c.S0 + 5u);

        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);

        // S2 serves both as the state-1 comparison value and, later, as the halfword stored at
        // S1+24. Its caller's value is reloaded from the stack before the method ends.
        c.S2 = 1u;

        if (Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);

        // This is state 1. The counter at S0+84 advances once per call until it reaches 144.
        if (c.V1 == c.S2)
        {
            {
                uint t0 = c.V1;
                c.V0 = (int)c.V1 < 2 ? 1u : 0u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 2, c.V0, t0);
            }

            c.A0 = 0x80060000u;

            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);

            // The counter is read twice. The copy in V0 becomes the flag bit, and the copy in V1
            // is incremented and written back.
            c.V0 = mem.ReadU16(c.S0 + 84u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S0 + 84u, c.V0);

            c.V1 = mem.ReadU16(c.S0 + 84u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.S0 + 84u, c.V1);

            {
                uint t0 = c.V0;
                // The flag is bit 2 of the count before the increment, so it flips every four
                // calls. For example, a count of 5 gives 5>>2=1, and 1&1=1. A count of 8 gives
                // 2&1=0.
                c.V0 = c.V0 >> 2;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(2, 2, 2, c.V0, t0);
            }

            {
                uint t0 = c.V0;
                c.V0 = c.V0 & 1u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 1, c.V0, t0);
            }

            {
                uint t0 = c.V1;
                c.V1 = c.V1 + 1u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, 1, c.V1, t0);
            }

            // The write keeps 16 bits, and the mask makes V1 equal to what was stored. For
            // example, a count of 65535 wraps to 0 in both.
            mem.WriteU16(c.S0 + 84u, (ushort)c.V1);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.S0 + 84u, c.V1);

            {
                uint t0 = c.V1;
                c.V1 = c.V1 & 65535u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 3, 65535, c.V1, t0);
            }

            // The flag byte is written to this global on every call in state 1, before the 144
            // test.
            mem.WriteU8(c.A0 - 28094u, (byte)c.V0);

            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 - 28094u, c.V0);

            c.V0 = 144u;

            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

            // The state moves from 1 to 2 when the count reaches 144 after the increment, which is
            // entry value 143. The flag byte is then forced to 0. The counter at S0+84 is not
            // reset here.
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU8(c.S0 + 5u);

                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);

                {
                    uint t1 = c.V0;
                    c.V0 = c.V0 + 1u;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 1, c.V0, t1);
                }

                mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);

                mem.WriteU8(c.A0 - 28094u, (byte)0);

                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.A0 - 28094u, 0u);
            }
        }
        else
        {
            {
                // The state byte was read unsigned, so a value below 2 that is not 1 can only be
                // 0. The zero test below therefore passes whenever it is reached.
                uint t0 = c.V1;
                c.V0 = (int)c.V1 < 2 ? 1u : 0u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 2, c.V0, t0);
            }

            if (c.V0 != 0u)
            {
                if (c.V1 == 0u)
                {
                    // func_800286E8 receives the word at S0+92 in A0. Its V0 result is kept in A1
                    // for the second window test.
                    c.A0 = mem.ReadU32(c.S0 + 92u);

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.S0 + 92u, c.A0);

                    // RA holds the address after the call site before each call, the same way a
                    // jump-and-link would leave it.
                    c.RA = 0x80102F10u;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);

                    CastlevaniaChronicles_main.func_800286E8(c, m);

                    c.A1 = c.V0;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 2, c.A1);

                    c.V0 = 0x80060000u;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);

                    {
                        uint t2 = c.V0;
                        // The base of the global record is kept in S1 so it can still be used
                        // after the calls further down.
                        c.S1 = c.V0 - 22520u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(17, 2, -22520, c.S1, t2);
                    }

                    c.V1 = mem.ReadU32(c.V0 - 22520u);

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);

                    c.A0 = mem.ReadU32(c.S0 + 88u);

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.S0 + 88u, c.A0);

                    {
                        uint t1 = c.V1;
                        // The first window requires V1-2048 < A0 < V1+2048 under signed
                        // comparison, where V1 is the record word and A0 is the word at S0+88. For
                        // example, V1=10000 passes for A0=11000 (7952<11000<12048) and fails for
                        // A0=12048. If the lower bound fails, only V1+2048 is computed and nothing
                        // else happens.
                        c.V0 = c.V1 - 2048u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 3, -2048, c.V0, t1);
                    }

                    {
                        uint t0 = c.V0;
                        uint t1 = c.A0;
                        c.V0 = (int)t0 < (int)t1 ? 1u : 0u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 2, 4, c.V0, t0, t1);
                    }

                    if (c.V0 == 0u)
                    {
                        {
                            uint t0 = c.V1;
                            c.V0 = c.V1 + 2048u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, 2048, c.V0, t0);
                        }
                    }
                    else
                    {
                        {
                            uint t0 = c.V1;
                            c.V0 = c.V1 + 2048u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, 2048, c.V0, t0);
                        }

                        {
                            uint t0 = c.A0;
                            uint t1 = c.V0;
                            c.V0 = (int)t0 < (int)t1 ? 1u : 0u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slt(2, 4, 2, c.V0, t0, t1);
                        }

                        if (c.V0 != 0u)
                        {
                            // The second window requires V1-8192 < A1 < V1, with V1 taken from
                            // S1+4 and A1 being the func_800286E8 result. The window lies entirely
                            // below V1. For example, V1=20000 passes for A1=15000 but fails for
                            // A1=20000 or 11808.
                            c.V1 = mem.ReadU32(c.S1 + 4u);

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.S1 + 4u, c.V1);

                            {
                                uint t0 = c.V1;
                                c.V0 = c.V1 - 8192u;

                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(2, 3, -8192, c.V0, t0);
                            }

                            {
                                uint t0 = c.V0;
                                uint t1 = c.A1;
                                c.V0 = (int)t0 < (int)t1 ? 1u : 0u;

                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Slt(2, 2, 5, c.V0, t0, t1);
                            }

                            // When the lower bound fails, the upper comparison is still evaluated,
                            // but no action depends on it.
                            if (c.V0 == 0u)
                            {
                                {
                                    uint t0 = c.A1;
                                    uint t1 = c.V1;
                                    c.V0 = (int)t0 < (int)t1 ? 1u : 0u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slt(2, 5, 3, c.V0, t0, t1);
                                }
                            }
                            else
                            {
                                {
                                    uint t0 = c.A1;
                                    uint t1 = c.V1;
                                    c.V0 = (int)t0 < (int)t1 ? 1u : 0u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slt(2, 5, 3, c.V0, t0, t1);
                                }
                                if (c.V0 != 0u)
                                {
                                    // Both windows matched. func_80015C88 is called with 0x10, the
                                    // state byte advances from 0 to 1, and then func_80028744
                                    // runs.
                                    c.A0 = 0x10u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(4, c.A0);

                                    c.RA = 0x80102F68u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);

                                    CastlevaniaChronicles_main.func_80015C88(c, m);

                                    c.V0 = mem.ReadU8(c.S0 + 5u);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Invalidate(2);

                                    {
                                        uint t1 = c.V0;
                                        c.V0 = c.V0 + 1u;

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(2, 2, 1, c.V0, t1);
                                    }

                                    mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);

                                    c.RA = 0x80102F7Cu;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);

                                    CastlevaniaChronicles_main.func_80028744(c, m);

                                    c.V1 = 0x80060000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);

                                    // The record fields are reset. The halfword at +24 becomes 1,
                                    // the halfwords at +32 and +34 become 0, and the bytes at +38
                                    // and +45 become 0.
                                    mem.WriteU16(c.S1 + 24u, (ushort)c.S2);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sh(18, c.S1 + 24u, c.S2);

                                    mem.WriteU16(c.S1 + 34u, (ushort)0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sh(0, c.S1 + 34u, 0u);

                                    mem.WriteU16(c.S1 + 32u, (ushort)0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sh(0, c.S1 + 32u, 0u);

                                    mem.WriteU8(c.S1 + 45u, (byte)0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.InvalidateMem(c.S1 + 45u, 0u);

                                    mem.WriteU8(c.S1 + 38u, (byte)0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.InvalidateMem(c.S1 + 38u, 0u);

                                    // A0 gets the word at S0+88 again, which is the first window's
                                    // value. It becomes the column origin of the grid copy below.
                                    c.A0 = mem.ReadU32(c.S0 + 88u);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(4, c.S0 + 88u, c.A0);

                                    c.V0 = 19u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);

                                    // The same global byte is set to 19 here and to 18 when state
                                    // 2 finishes.
                                    mem.WriteU8(c.V1 - 28026u, (byte)c.V0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);

                                    c.V1 = mem.ReadU8(c.S0 + 9u);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Invalidate(3);

                                    c.V0 = 0x80060000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);

                                    // This clears the counter that state 2 increments, so that
                                    // count always starts from 0.
                                    mem.WriteU16(c.S0 + 86u, (ushort)0);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sh(0, c.S0 + 86u, 0u);

                                    // The byte at S0+9 is copied into a global byte and, read
                                    // again, into a global halfword.
                                    mem.WriteU8(c.V0 - 27916u, (byte)c.V1);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.InvalidateMem(c.V0 - 27916u, c.V1);

                                    c.V1 = mem.ReadU8(c.S0 + 9u);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Invalidate(3);

                                    c.V0 = 0x80060000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);

                                    // This is signed division by 2048, rounded toward zero: a
                                    // negative value gets 2047 added before the arithmetic shift
                                    // by 11. For example, -1 becomes 2046, and 2046>>11 gives 0,
                                    // whereas a plain shift would give -1. 5000>>11 gives 2. The
                                    // halfword store is the same in both branches.
                                    if ((int)c.A0 >= 0)
                                    {
                                        mem.WriteU16(c.V0 - 28034u, (ushort)c.V1);

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(3, c.V0 - 28034u, c.V1);
                                    }
                                    else
                                    {
                                        mem.WriteU16(c.V0 - 28034u, (ushort)c.V1);

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(3, c.V0 - 28034u, c.V1);

                                        {
                                            uint t0 = c.A0;
                                            c.A0 = c.A0 + 2047u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(4, 4, 2047, c.A0, t0);
                                        }
                                    }

                                    c.V0 = mem.ReadU32(c.S0 + 92u);

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.S0 + 92u, c.V0);

                                    // The word at S0+92 is divided by 2048 the same way. T0
                                    // becomes the column origin and T3 the row origin.
                                    if ((int)c.V0 >= 0)
                                    {
                                        {
                                            uint t0 = c.A0;
                                            c.T0 = (uint)((int)t0 >> 11);

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sra(8, 4, 11, c.T0, t0);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint t0 = c.A0;
                                            c.T0 = (uint)((int)t0 >> 11);

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sra(8, 4, 11, c.T0, t0);
                                        }

                                        {
                                            uint t0 = c.V0;
                                            c.V0 = c.V0 + 2047u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(2, 2, 2047, c.V0, t0);
                                        }
                                    }

                                    {
                                        uint t0 = c.V0;
                                        c.T3 = (uint)((int)t0 >> 11);

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sra(11, 2, 11, c.T3, t0);
                                    }

                                    {
                                        uint t0 = c.SP;
                                        // The source bytes are read one after another from SP+16
                                        // inside the current frame, 9 per row for 12 rows, for 108
                                        // bytes in all.
                                        c.A1 = c.SP + 16u;

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(5, 29, 16, c.A1, t0);
                                    }

                                    c.A2 = 0u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(6, 0, c.A2);

                                    c.V0 = 0x80060000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);

                                    {
                                        uint t2 = c.V0;
                                        // T2 is the base of the destination grid, and T1 is the
                                        // base for the address of the row-stride halfword.
                                        c.T2 = c.V0 - 7088u;

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(10, 2, -7088, c.T2, t2);
                                    }

                                    c.T1 = 0x80060000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(9, c.T1);

                                    c.A0 = 0u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(4, 0, c.A0);

                                    // The outer loop covers rows A2 = 0..11, and each target row
                                    // is T3+A2-2. The rows therefore run from T3-2 to T3+9.
                                    do
                                    {
                                        // Interrupts.Poll is called at the top of every pass of
                                        // each loop in this method.
                                        Interrupts.Poll(c, m);

                                        {
                                            uint t1 = c.T3;
                                            uint t2 = c.A2;
                                            c.V0 = t1 + t2;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Add(2, 11, 6, c.V0, t1, t2);
                                        }

                                        {
                                            uint t2 = c.V0;
                                            c.A3 = c.V0 - 2u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(7, 2, -2, c.A3, t2);
                                        }

                                        do
                                        {
                                            Interrupts.Poll(c, m);

                                            // The row stride is read again from the global
                                            // halfword on every inner pass.
                                            c.V0 = mem.ReadU16(c.T1 - 27884u);

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Lh(2, c.T1 - 27884u, c.V0);

                                            {
                                                uint t0 = c.A3;
                                                uint t1 = c.V0;
                                                // The 64-bit signed product is split into LO and HI.
                                                // Only LO is used, so a row offset past 32 bits
                                                // would wrap.
                                                long product = (long)(int)t0 * (long)(int)t1;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mult(7, 2, c.HI, c.LO, t0, t1, true);
                                            }

                                            c.V1 = mem.ReadU8(c.A1 + 0u);

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Invalidate(3);

                                            c.T4 = c.LO;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Mflo(12, c.T4, c.LO);

                                            {
                                                uint t1 = c.T4;
                                                uint t2 = c.T0;
                                                c.V0 = t1 + t2;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 12, 8, c.V0, t1, t2);
                                            }

                                            {
                                                // The column index A0 is added before it is
                                                // incremented, so columns run from 0 to 8 relative
                                                // to T0.
                                                uint t1 = c.V0;
                                                uint t2 = c.A0;
                                                c.V0 = t1 + t2;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 2, 4, c.V0, t1, t2);
                                            }

                                            {
                                                uint t0 = c.A0;
                                                c.A0 = c.A0 + 1u;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Addi(4, 4, 1, c.A0, t0);
                                            }

                                            {
                                                uint t1 = c.V0;
                                                uint t2 = c.T2;
                                                c.V0 = t1 + t2;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 2, 10, c.V0, t1, t2);
                                            }

                                            // The byte goes to T2 + row*stride + T0 + column + 1.
                                            // For example, T3=5, A2=0, stride 40, T0=3 and column
                                            // 0 give row 3: 3*40+3 = 123, so the byte is written
                                            // at T2+124.
                                            mem.WriteU8(c.V0 + 1u, (byte)c.V1);

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.InvalidateMem(c.V0 + 1u, c.V1);

                                            {
                                                uint t0 = c.A0;
                                                c.V0 = (int)t0 < 9 ? 1u : 0u;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Slti(2, 4, 9, c.V0, t0);
                                            }

                                            // The inner loop stops once A0 reaches 9, before A1 is
                                            // advanced. The increment after the loop supplies the
                                            // ninth advance, so A1 moves exactly 9 bytes per row
                                            // with no gap.
                                            if (c.V0 == 0u)
                                                break;

                                            {
                                                uint t0 = c.A1;
                                                c.A1 = c.A1 + 1u;

                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Addi(5, 5, 1, c.A1, t0);
                                            }
                                        } while (true);

                                        {
                                            uint t0 = c.A1;
                                            c.A1 = c.A1 + 1u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(5, 5, 1, c.A1, t0);
                                        }

                                        {
                                            uint t0 = c.A2;
                                            c.A2 = c.A2 + 1u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 1, c.A2, t0);
                                        }

                                        {
                                            uint t0 = c.A2;
                                            c.V0 = (int)t0 < 12 ? 1u : 0u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Slti(2, 6, 12, c.V0, t0);
                                        }

                                        // The loop stops after 12 rows. Otherwise the column index
                                        // is reset for the next row.
                                        if (c.V0 == 0u)
                                            break;

                                        c.A0 = 0u;

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Move(4, 0, c.A0);

                                    } while (true);

                                    c.A0 = 0u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(4, 0, c.A0);

                                    // The last loop writes 0x10000 to four words at S0+0x74+V1,
                                    // with V1 taking the values 4, 20, 36 and 52. These are
                                    // offsets 120, 136, 152 and 168 from S0.
                                    c.A1 = 0x10000u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(5, c.A1);

                                    c.V1 = 4u;

                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(3, c.V1);

                                    do
                                    {
                                        Interrupts.Poll(c, m);

                                        {
                                            uint t1 = c.S0;
                                            uint t2 = c.V1;
                                            c.V0 = t1 + t2;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Add(2, 16, 3, c.V0, t1, t2);
                                        }

                                        mem.WriteU32(c.V0 + 0x74u, c.A1);

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(5, c.V0 + 0x74u, c.A1);

                                        {
                                            uint t0 = c.A0;
                                            c.A0 = c.A0 + 1u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(4, 4, 1, c.A0, t0);
                                        }

                                        {
                                            uint t0 = c.A0;
                                            c.V0 = (int)t0 < 4 ? 1u : 0u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Slti(2, 4, 4, c.V0, t0);
                                        }

                                        if (c.V0 == 0u)
                                            break;

                                        {
                                            uint t0 = c.V1;
                                            c.V1 = c.V1 + 16u;

                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(3, 3, 16, c.V1, t0);
                                        }
                                    } while (true);

                                    {
                                        // After the break, V1 is advanced once more and ends at
                                        // 68.
                                        uint t0 = c.V1;
                                        c.V1 = c.V1 + 16u;

                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(3, 3, 16, c.V1, t0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                c.V0 = 2u;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);

                // This is state 2. The counter at S0+86, cleared when state 1 was entered, is
                // incremented, masked to 16 bits and compared with the 127 already in V1.
                if (c.V1 == c.V0)
                {
                    c.V1 = 127u;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, c.V1);

                    c.V0 = mem.ReadU16(c.S0 + 86u);

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.S0 + 86u, c.V0);

                    {
                        uint t1 = c.V0;
                        c.V0 = c.V0 + 1u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, 1, c.V0, t1);
                    }

                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S0 + 86u, c.V0);

                    {
                        uint t0 = c.V0;
                        c.V0 = c.V0 & 65535u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 65535, c.V0, t0);
                    }

                    // Both outcomes load 0x80060000 into V1. Only a count of exactly 127 does
                    // further work, so for example an entry value of 126 triggers it.
                    if (c.V0 != c.V1)
                    {
                        c.V1 = 0x80060000u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 0x80060000u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);

                        // The state byte advances from 2 to 3.
                        c.V0 = mem.ReadU8(c.S0 + 5u);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);

                        c.A0 = 0x80060000u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, c.A0);

                        {
                            uint t1 = c.V0;
                            c.V0 = c.V0 + 1u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 1, c.V0, t1);
                        }

                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);

                        // The global byte at V1-27952 is incremented, and the byte at A0-27964
                        // becomes the first argument. A1 is the new value masked to 8 bits, which
                        // matches the stored byte. For example, 255+1 gives V0=256, which is
                        // stored as 0, and A1 is also 0.
                        c.V0 = mem.ReadU8(c.V1 - 27952u);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);

                        c.A0 = mem.ReadU8(c.A0 - 27964u);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(4);

                        {
                            uint t1 = c.V0;
                            c.V0 = c.V0 + 1u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 1, c.V0, t1);
                        }

                        mem.WriteU8(c.V1 - 27952u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);

                        {
                            uint t0 = c.V0;
                            c.A1 = c.V0 & 255u;

                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(5, 2, 255, c.A1, t0);
                        }

                        c.RA = 0x801030F4u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);

                        // func_80018720 receives the two global bytes in A0 and A1.
                        CastlevaniaChronicles_main.func_80018720(c, m);

                        c.V1 = 0x80060000u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);

                        c.V0 = 18u;

                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);

                        // Writes 18 to the global that the state-0 window path sets to 19.
                        mem.WriteU8(c.V1 - 28026u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                    }
                }
                else
                {
                    // Any other state does no work beyond setting V1 to 127.
                    c.V1 = 127u;

                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, c.V1);
                }
            }
        }

        {
            // The restore reloads RA and S2, S1 and S0 from offsets 148, 144, 140 and 136 of the
            // frame. The early return to func_80102E84 skips this block.
            c.RA = mem.ReadU32(c.SP + 148u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 148u, c.RA);
        }

        {
            c.S2 = mem.ReadU32(c.SP + 144u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 144u, c.S2);
        }

        {
            c.S1 = mem.ReadU32(c.SP + 140u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 140u, c.S1);
        }

        {
            c.S0 = mem.ReadU32(c.SP + 136u);

            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 136u, c.S0);
        }

        {
            // This releases the 152-byte frame. SP then returns to its value from before that
            // frame was created.
            uint t0 = c.SP;
            c.SP = c.SP + 152u;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 152, c.SP, t0);
        }
    }
}
