/*
 * Advances a small state machine for one object whose address arrives in A0, keeping the object's
 * fields and a shared two-word global in step. Every step runs on the CpuContext registers and
 * PSMemory, and when Pgxp.CpuTracking is on it reports the same operation to PgxpCpu with the
 * register numbers involved. First, the global pair at A2 - 22520 may be pushed to the edge of a
 * window around the object's +88 and +92 words. Then the byte at +5 picks a branch: 0 initialises
 * the fields, 1 counts down and updates positions, and 2 counts up until a limit, then calls out.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes the object pointer in A0 and returns nothing in registers that callers rely on. S0 and
    /// RA come back as they were on entry, and SP is restored after the 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108BD0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
        PSMemory mem = (PSMemory)m;
        // The old SP is kept only so PgxpCpu.Addi can be given the source value after SP changes.
        // The same capture-then-overwrite pattern is used for every temp__ variable below.
        uint temp__sp = c.SP;
        // Frame layout: S0 is saved at SP+16 and RA at SP+20. Both are reloaded from these slots
        // just before SP is raised again at the end, so the offsets must match.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, temp__sp);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // S0 holds the object pointer for the rest of the method, because A0 is reused for loads
        // and as an argument to func_80029498.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // A2 is the base for the global pair. A2 - 22520 is the first word (G0), compared against
        // the object's +88 word. A2 - 22520 + 4 is the second word (G1), compared against the +92
        // word.
        c.A2 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        uint temp__a2 = c.A2;
        c.V0 = c.A2 - 22520u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 6, -22520, c.V0, temp__a2);
        }
        // RA must be saved because the state-0 and state-2 branches overwrite c.RA before their
        // calls.
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        c.V1 = mem.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
        }
        // V0 now holds G1; V1 still holds the object's +92 word.
        uint address = c.V0 + 4u;
        c.V0 = mem.ReadU32(address);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, address, c.V0);
        }
        uint temp__v1 = c.V1;
        c.V1 = c.V1 - 2048u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -2048, c.V1, temp__v1);
        }
        uint temp__v1_2 = c.V1;
        uint temp__v0 = c.V0;
        // Signed test: is obj+92 - 2048 below G1? The G0 adjustment below runs only when this
        // holds.
        c.V1 = ((int)temp__v1_2 < (int)temp__v0) ? 1u : 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(3, 3, 2, c.V1, temp__v1_2, temp__v0);
        }
        // Pushes G0 out of the open window (obj88 - 6144, obj88 + 6144). It goes to the lower edge
        // if it was below obj88 and to the upper edge if above. G0 equal to obj88 is left alone.
        if (c.V1 != 0)
        {
            c.A0 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            }
            c.V1 = mem.ReadU32(c.A2 - 22520u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A2 - 22520u, c.V1);
            }
            uint temp__a0 = c.A0;
            // A1 = obj88 - 6144 is both the lower bound tested next and the value stored if G0
            // lies below obj88.
            c.A1 = c.A0 - 6144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 4, -6144, c.A1, temp__a0);
            }
            uint temp__a1 = c.A1;
            uint temp__v1_3 = c.V1;
            c.V0 = ((int)temp__a1 < (int)temp__v1_3) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 5, 3, c.V0, temp__a1, temp__v1_3);
            }
            if (c.V0 == 0)
            {
                uint temp__v1_4 = c.V1;
                uint temp__a0_2 = c.A0;
                c.V0 = ((int)temp__v1_4 < (int)temp__a0_2) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 3, 4, c.V0, temp__v1_4, temp__a0_2);
                }
            }
            else
            {
                uint temp__v1_5 = c.V1;
                uint temp__a0_3 = c.A0;
                c.V0 = ((int)temp__v1_5 < (int)temp__a0_3) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 3, 4, c.V0, temp__v1_5, temp__a0_3);
                }
                // Example: obj88 = 10000, G0 = 8000. Since 3856 < 8000 < 10000, G0 becomes 3856,
                // and the upper test that follows then fails because 10000 < 3856 is false.
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.A2 - 22520u, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.A2 - 22520u, c.A1);
                    }
                    // A0 and V1 are reloaded so the upper-edge test below sees the G0 just
                    // written. A2 is set again to the same base value.
                    c.A2 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(6, c.A2);
                    }
                    c.A0 = mem.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                    }
                    c.V1 = mem.ReadU32(c.A2 - 22520u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A2 - 22520u, c.V1);
                    }
                }
            }
            uint temp__a0_4 = c.A0;
            // A1 becomes obj88 + 6144, the upper bound and the value stored on the upper side.
            c.A1 = c.A0 + 6144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 4, 6144, c.A1, temp__a0_4);
            }
            uint temp__v1_6 = c.V1;
            uint temp__a1_2 = c.A1;
            c.V0 = ((int)temp__v1_6 < (int)temp__a1_2) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 5, c.V0, temp__v1_6, temp__a1_2);
            }
            if (c.V0 == 0)
            {
                uint temp__a0_5 = c.A0;
                uint temp__v1_7 = c.V1;
                c.V0 = ((int)temp__a0_5 < (int)temp__v1_7) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 3, c.V0, temp__a0_5, temp__v1_7);
                }
            }
            else
            {
                uint temp__a0_6 = c.A0;
                uint temp__v1_8 = c.V1;
                c.V0 = ((int)temp__a0_6 < (int)temp__v1_8) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 3, c.V0, temp__a0_6, temp__v1_8);
                }
                // Example: obj88 = 10000, G0 = 12000. The lower test fails, 12000 < 16144 and
                // 10000 < 12000 both hold, so G0 becomes 16144.
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.A2 - 22520u, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.A2 - 22520u, c.A1);
                    }
                }
            }
        }
        // The byte at +5 selects the branch: 1 here, otherwise 0, 2, or anything else below.
        c.V1 = mem.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // State 1: each call lowers the +92 word by the +100 word shifted left 8, and lowers the
        // 16-bit counter at +86 by the low halfword at +100.
        if (c.V1 == c.V0)
        {
            uint temp__v1_9 = c.V1;
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, 2, c.V0, temp__v1_9);
            }
            c.V1 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
            }
            c.A0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.S0 + 86u, c.A0);
            }
            // The same +100 location is read twice: as a full word for the shift and as its low
            // halfword for the counter step.
            c.A1 = mem.ReadU16(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(5, c.S0 + 100u, c.A1);
            }
            uint temp__v1_13 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 8, c.V1, temp__v1_13);
            }
            uint temp__v0_20 = c.V0;
            uint temp__v1_14 = c.V1;
            // Example: obj100 = 3 subtracts 3 << 8 = 768 from obj92, and 3 from the counter at
            // +86.
            c.V0 = temp__v0_20 - temp__v1_14;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, temp__v0_20, temp__v1_14);
            }
            uint temp__a0_14 = c.A0;
            uint temp__a1_3 = c.A1;
            c.A0 = temp__a0_14 - temp__a1_3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 4, 5, c.A0, temp__a0_14, temp__a1_3);
            }
            // Only 16 bits are stored, so a counter that goes below zero wraps to a large value.
            // For example, 2 - 3 is stored as 65535.
            mem.WriteU16(c.S0 + 86u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S0 + 86u, c.A0);
            }
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            mem.WriteU32(c.S0 + 92u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Bit 0 of the byte at base - 27912 is the value copied into the flag byte at base -
            // 28095.
            c.V0 = mem.ReadU8(c.V0 - 27912u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
            }
            uint temp__v0_21 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 1, c.V0, temp__v0_21);
            }
            uint temp__v1_15 = c.V1;
            // Unsigned test of the freshly stored counter: 0 to 256 stays in state 1, and 257 or
            // more, including any wrapped value, leaves it.
            c.V1 = (temp__v1_15 < 257u) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(3, 3, 257, c.V1, temp__v1_15);
            }
            // Both paths write the bit-0 value to the flag byte. The second path then raises the
            // state byte to 2 and overwrites the flag with 0, so after leaving state 1 the flag
            // ends at 0.
            if (c.V1 != 0)
            {
                mem.WriteU8(c.A0 - 28095u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 - 28095u, c.V0);
                }
            }
            else
            {
                mem.WriteU8(c.A0 - 28095u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 - 28095u, c.V0);
                }
                c.V0 = mem.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint temp__v0_22 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, temp__v0_22);
                }
                mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                }
                mem.WriteU8(c.A0 - 28095u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 - 28095u, 0u);
                }
            }
            // Second adjustment, on G1 this time. A1 points at the pair, V1 is obj88 and A0 is G0.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint temp__v0_23 = c.V0;
            c.A1 = c.V0 - 22520u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, -22520, c.A1, temp__v0_23);
            }
            c.V1 = mem.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
            }
            c.A0 = mem.ReadU32(c.V0 - 22520u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 - 22520u, c.A0);
            }
            uint temp__v1_16 = c.V1;
            c.V0 = c.V1 - 6144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, -6144, c.V0, temp__v1_16);
            }
            uint temp__v0_24 = c.V0;
            uint temp__a0_7 = c.A0;
            c.V0 = ((int)temp__v0_24 < (int)temp__a0_7) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 4, c.V0, temp__v0_24, temp__a0_7);
            }
            // The G1 change is considered only when G0 lies strictly inside (obj88 - 6144, obj88 +
            // 6144).
            if (c.V0 == 0)
            {
                uint temp__v1_17 = c.V1;
                c.V0 = c.V1 + 6144u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 6144, c.V0, temp__v1_17);
                }
            }
            else
            {
                uint temp__v1_18 = c.V1;
                c.V0 = c.V1 + 6144u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 6144, c.V0, temp__v1_18);
                }
                uint temp__a0_8 = c.A0;
                uint temp__v0_25 = c.V0;
                c.V0 = ((int)temp__a0_8 < (int)temp__v0_25) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 2, c.V0, temp__a0_8, temp__v0_25);
                }
                // Here G0 is inside the window, so the +92 word (A0) and G1 (V1) are compared
                // next.
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 92u, c.A0);
                    }
                    c.V1 = mem.ReadU32(c.A1 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
                    }
                    uint temp__a0_9 = c.A0;
                    c.V0 = c.A0 - 4096u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 4, -4096, c.V0, temp__a0_9);
                    }
                    uint temp__v0_26 = c.V0;
                    uint temp__v1_19 = c.V1;
                    c.V0 = ((int)temp__v0_26 < (int)temp__v1_19) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, temp__v0_26, temp__v1_19);
                    }
                    // G1 is rewritten only when it lies strictly between obj92 - 4096 and obj92.
                    if (c.V0 == 0)
                    {
                        uint temp__v1_20 = c.V1;
                        uint temp__a0_10 = c.A0;
                        c.V0 = ((int)temp__v1_20 < (int)temp__a0_10) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 4, c.V0, temp__v1_20, temp__a0_10);
                        }
                    }
                    else
                    {
                        uint temp__v1_21 = c.V1;
                        uint temp__a0_11 = c.A0;
                        c.V0 = ((int)temp__v1_21 < (int)temp__a0_11) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 4, c.V0, temp__v1_21, temp__a0_11);
                        }
                        if (c.V0 == 0)
                        {
                            uint temp__a0_12 = c.A0;
                            c.V0 = c.A0 - 2048u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 4, -2048, c.V0, temp__a0_12);
                            }
                        }
                        else
                        {
                            // Example: obj92 = 20000, G1 = 19000. Since 15904 < 19000 < 20000, G1
                            // becomes 17952.
                            uint temp__a0_13 = c.A0;
                            c.V0 = c.A0 - 2048u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 4, -2048, c.V0, temp__a0_13);
                            }
                            mem.WriteU32(c.A1 + 4u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Any state other than 1. The state is an unsigned byte, so a signed test below 2 here
            // leaves only state 0 on the taken path.
            uint temp__v1_10 = c.V1;
            c.V0 = ((int)c.V1 < 2) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, 2, c.V0, temp__v1_10);
            }
            if (c.V0 != 0)
            {
                // State 0 initialises the object's fields and then moves it to state 1.
                if (c.V1 == 0)
                {
                    uint temp__v0_4 = 0;
                    c.V1 = 61440;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(3, 0, 61440, c.V1, temp__v0_4);
                    }
                    c.V0 = mem.ReadU8(c.S0 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // 61440 is stored as the starting +92 word. State 2 later compares against the
                    // same constant.
                    mem.WriteU32(c.S0 + 92u, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
                    }
                    uint temp__v0_5 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 5, c.V0, temp__v0_5);
                    }
                    uint temp__v0_6 = c.V0;
                    // The +88 word is ((obj8 << 5) + 2576) << 8. Example: obj8 = 2 gives (64 +
                    // 2576) << 8 = 675840.
                    c.V0 = c.V0 + 2576u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 2576, c.V0, temp__v0_6);
                    }
                    uint temp__v0_7 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 8, c.V0, temp__v0_7);
                    }
                    mem.WriteU32(c.S0 + 88u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                    }
                    // c.RA is set to the return address value before each call, so the callee and
                    // PGXP see the same RA.
                    c.RA = 2148568228u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint temp__v0_8 = c.V0;
                    // Only the low 6 bits of func_80014754's V0 result are kept, so the counter at
                    // +86 starts between 80 and 143.
                    c.V0 = c.V0 & 63u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 63, c.V0, temp__v0_8);
                    }
                    uint temp__v0_9 = c.V0;
                    c.V0 = c.V0 + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 80, c.V0, temp__v0_9);
                    }
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    }
                    c.RA = 2148568244u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint temp__v0_10 = c.V0;
                    // The second call's low 2 bits plus 2 give the +100 step a value from 2 to 5.
                    // This sets how fast state 1 lowers both +86 and +92.
                    c.V0 = c.V0 & 3u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 3, c.V0, temp__v0_10);
                    }
                    // The state byte is read after the calls and incremented from its stored
                    // value, normally 0 to 1.
                    c.V1 = mem.ReadU8(c.S0 + 5u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    uint temp__v0_11 = c.V0;
                    c.V0 = c.V0 + 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 2, c.V0, temp__v0_11);
                    }
                    mem.WriteU32(c.S0 + 100u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    }
                    uint temp__v1_11 = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 1, c.V1, temp__v1_11);
                    }
                    mem.WriteU8(c.S0 + 5u, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                    }
                }
                else
                {
                    uint temp__v0_2 = 0;
                    c.V1 = 61440;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(3, 0, 61440, c.V1, temp__v0_2);
                    }
                }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // State 2: the +92 word rises by 64 on each call.
                if (c.V1 == c.V0)
                {
                    uint temp__v0_3 = 0;
                    c.V0 = 61440;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, 61440, c.V0, temp__v0_3);
                    }
                    c.V1 = mem.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
                    }
                    uint temp__v1_22 = c.V1;
                    c.V1 = c.V1 + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 64, c.V1, temp__v1_22);
                    }
                    uint temp__v0_27 = c.V0;
                    uint temp__v1_23 = c.V1;
                    // Signed test of 61440 < obj92 + 64. The new value is stored either way, and
                    // only crossing the limit does more.
                    c.V0 = ((int)temp__v0_27 < (int)temp__v1_23) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, temp__v0_27, temp__v1_23);
                    }
                    // Example: obj92 = 61376 gives 61440, which is not above the limit, so the
                    // value is just stored. obj92 = 61400 gives 61464, which triggers the call
                    // below.
                    if (c.V0 == 0)
                    {
                        mem.WriteU32(c.S0 + 92u, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
                        }
                    }
                    else
                    {
                        mem.WriteU32(c.S0 + 92u, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
                        }
                        // func_80029498 receives this object's pointer in A0.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148568476u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80029498(c, m);
                        // The byte at 2148597760 + 9948 + obj8 is cleared. obj8 is read as a byte,
                        // so the index is 0 to 255.
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V1 = mem.ReadU8(c.S0 + 8u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        uint temp__v0_28 = c.V0;
                        c.V0 = c.V0 + 9948u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 9948, c.V0, temp__v0_28);
                        }
                        uint temp__v1_24 = c.V1;
                        uint temp__v0_29 = c.V0;
                        c.V1 = temp__v1_24 + temp__v0_29;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, temp__v1_24, temp__v0_29);
                        }
                        mem.WriteU8(c.V1, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, 0u);
                        }
                    }
                }
                else
                {
                    // States 3 and above only load a constant into V0. The object and the globals
                    // are left unchanged.
                    uint temp__v0_12 = 0;
                    c.V0 = 61440;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 0, 61440, c.V0, temp__v0_12);
                    }
                }
            }
        }
        // Epilogue: RA and S0 come back from the slots written in the prologue, and then the
        // 24-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint temp__sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, temp__sp_2);
        }
    }
}
