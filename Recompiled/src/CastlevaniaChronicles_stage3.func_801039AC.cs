/*
 * Tests up to four position windows built from the record at A0, a shared record at a fixed base
 * minus 22520, and the caller's V0, V1, A1, A2 and A3, and stops at the first window that matches.
 * The checks run in order: one from the incoming registers, one only when the byte at A0+8 is 1,
 * one only when the byte at A0+1 is 82, and one only when that byte is 112. A match writes a new
 * value into a word at A3+4 and then calls func_80103954, whose V0 becomes the result. The first
 * two windows store the word at A0+92 plus a halved difference, less 2560. The last two store the
 * word at A0+92 less 2048, and the 82 window also advances the shared first word and may clear the
 * halfword at A0+82. When nothing matches, no memory is written and V0 is set to 0xFFFFFFFF.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes its inputs from the CpuContext registers and uses A0 as the base of a record. Returns
    /// through V0: either whatever func_80103954 leaves there, or 0xFFFFFFFF when no window
    /// matches.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801039AC_stage3(CpuContext c, IMemory m)
    {
        // The double cast assumes m is really a PSMemory; any other IMemory implementation throws
        // InvalidCastException here, before any register is changed.
        PSMemory ps = (PSMemory)(object)m;
        // t_saved and a_saved keep each step's source values from before the destination is
        // written. The destination is often also a source (V0 = V0 + A1), and the tracker calls
        // need the old inputs.
        uint t_saved;
        uint a_saved;
        t_saved = c.V0;
        a_saved = c.A1;
        // First window, upper bound: V0 = (V0 + A1) * 256 + A2. With V0 = 2, A1 = 1 and A2 = 1000
        // this is 768 + 1000 = 1768. unchecked lets every sum wrap at 32 bits instead of throwing.
        c.V0 = unchecked(c.V0 + c.A1);
        // The integer arguments to PgxpCpu are register indices that match the C# fields: 2 is V0,
        // 3 is V1, 4 is A0, 5 is A1, 6 is A2, 7 is A3 and 8 is T0. For example, Add(2, 2, 5) pairs
        // with V0 = V0 + A1.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 5, c.V0, t_saved, a_saved);
        }

        t_saved = c.V0;
        // Masking with 0x1F keeps the shift count in 0..31. The count is fixed at 8 here, so this
        // multiplies by 256.
        c.V0 = c.V0 << (int)(8 & 0x1F);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 8, c.V0, t_saved);
        }

        t_saved = c.A2;
        a_saved = c.V0;
        c.V0 = unchecked(c.A2 + c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 6, 2, c.V0, t_saved, a_saved);
        }

        t_saved = c.V0;
        a_saved = c.V1;
        // The int casts make this a signed compare, so negative coordinates sort below positive
        // ones.
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 3, c.V0, t_saved, a_saved);
        }

        // When the bound is below V1, the first window fails and control goes on to the A0+8 byte
        // check.
        if (c.V0 != 0)
        {
            t_saved = c.V1;
            a_saved = c.A2;
            c.V0 = unchecked(c.V1 - c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 3, 6, c.V0, t_saved, a_saved);
            }
        }
        else
        {
            t_saved = c.V1;
            a_saved = c.A2;
            // V1 - A2 is the difference that is halved toward zero in the next three steps.
            c.V0 = unchecked(c.V1 - c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 3, 6, c.V0, t_saved, a_saved);
            }

            t_saved = c.V0;
            // A logical shift right by 31 isolates the sign bit: 1 when the difference is
            // negative, 0 otherwise.
            c.V1 = c.V0 >> (int)(31 & 0x1F);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 2, 31, c.V1, t_saved);
            }

            t_saved = c.V0;
            a_saved = c.V1;
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero.
            // -5 becomes -4 and then -2, while 5 stays 5 and becomes 2. Without the correction, -5
            // >> 1 would give -3.
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, t_saved, a_saved);
            }

            t_saved = c.V0;
            // Casting to int before shifting makes this an arithmetic shift, so negative values
            // keep their sign.
            c.V0 = (uint)((int)c.V0 >> (int)(1 & 0x1F));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 1, c.V0, t_saved);
            }

            // The word at A0+92 plus the half difference gives the centre used for the window test
            // on the word at A3+4.
            c.V1 = ps.ReadU32(c.A0 + 92);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 92, c.V1);
            }

            // In this first window A3 is still the caller's pointer, so A1 is the current word
            // that may be replaced.
            c.A1 = ps.ReadU32(c.A3 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A3 + 4, c.A1);
            }

            t_saved = c.V1;
            a_saved = c.V0;
            c.V1 = unchecked(c.V1 + c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, t_saved, a_saved);
            }

            t_saved = c.V1;
            // The lower edge is centre - 6656. The window continues only if that edge is below A1.
            c.V0 = unchecked(c.V1 - 6656);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, -6656, c.V0, t_saved);
            }

            t_saved = c.V0;
            a_saved = c.A1;
            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 5, c.V0, t_saved, a_saved);
            }

            if (c.V0 == 0)
            {
                t_saved = c.V1;
                // A2 is set to centre - 2560 on both sides of the test, but it is stored only when
                // both edges pass.
                c.A2 = unchecked(c.V1 - 2560);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 3, -2560, c.A2, t_saved);
                }
            }
            else
            {
                t_saved = c.V1;
                c.A2 = unchecked(c.V1 - 2560);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 3, -2560, c.A2, t_saved);
                }

                t_saved = c.V1;
                // The upper edge is centre + 1536, so the full test is centre - 6656 < A1 < centre
                // + 1536. Example: a word of 20000 and a half difference of -500 give centre
                // 19500. Any A1 from 12845 to 21035 then stores 16940.
                c.V0 = unchecked(c.V1 + 1536);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 1536, c.V0, t_saved);
                }

                t_saved = c.A1;
                a_saved = c.V0;
                c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 5, 2, c.V0, t_saved, a_saved);
                }

                if (c.V0 != 0)
                {
                    // Match: the helper stores A2 at A3+4 and runs func_80103954. Returning right
                    // after keeps the later windows from running.
                    StoreA2AndContinue_801039AC(c, m, ps);
                    return;
                }
            }
        }

        // The second window runs only when the byte at A0+8 equals 1. Invalidate drops the
        // tracker's value for V1 because it came from a byte load.
        c.V1 = ps.ReadU8(c.A0 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }

        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        if (c.V1 != c.V0)
        {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            t_saved = c.V1;
            // From here A3 points at the shared record at the fixed base minus 22520, so A3+4 is
            // its second word, not the caller's.
            c.A3 = unchecked(c.V1 - 22520);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 3, -22520, c.A3, t_saved);
            }

            // The byte at A0+9 plus 1 (A1) scales both edges of this window, so a zero byte gives
            // scale 1.
            c.V0 = ps.ReadU8(c.A0 + 9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            // The reference is the word at A0+88, and the value tested is the shared record's
            // first word.
            c.A2 = ps.ReadU32(c.A0 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.A0 + 88, c.A2);
            }

            uint address1 = c.V1 - 22520;
            c.V1 = ps.ReadU32(address1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, address1, c.V1);
            }

            t_saved = c.V0;
            c.A1 = unchecked(c.V0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, 1, c.A1, t_saved);
            }

            t_saved = c.A1;
            // These steps form A1 * 4 + A1 = 5*A1, then 5*A1 * 4 + A1 = 21*A1, then shift left by
            // 8 to get 5376*A1. With the byte at A0+9 equal to 0, the lower edge is A2 - 5376.
            c.V0 = c.A1 << (int)(2 & 0x1F);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 2, c.V0, t_saved);
            }

            t_saved = c.V0;
            a_saved = c.A1;
            c.V0 = unchecked(c.V0 + c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, t_saved, a_saved);
            }

            t_saved = c.V0;
            c.V0 = c.V0 << (int)(2 & 0x1F);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, t_saved);
            }

            t_saved = c.V0;
            a_saved = c.A1;
            c.V0 = unchecked(c.V0 + c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, t_saved, a_saved);
            }

            t_saved = c.V0;
            c.V0 = c.V0 << (int)(8 & 0x1F);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, t_saved);
            }

            t_saved = c.A2;
            a_saved = c.V0;
            c.V0 = unchecked(c.A2 - c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 6, 2, c.V0, t_saved, a_saved);
            }

            t_saved = c.V1;
            a_saved = c.V0;
            // The window fails when the shared first word is below A2 - 5376*A1.
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 2, c.V0, t_saved, a_saved);
            }

            if (c.V0 != 0)
            {
                t_saved = c.A1;
                // The upper edge uses A1 << 12 = 4096*A1. With A1 = 2 it is A2 + 8192.
                c.V0 = c.A1 << (int)(12 & 0x1F);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 12, c.V0, t_saved);
                }
            }
            else
            {
                t_saved = c.A1;
                c.V0 = c.A1 << (int)(12 & 0x1F);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 12, c.V0, t_saved);
                }

                t_saved = c.A2;
                a_saved = c.V0;
                c.V0 = unchecked(c.A2 + c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 6, 2, c.V0, t_saved, a_saved);
                }

                t_saved = c.V0;
                a_saved = c.V1;
                // The window fails when A2 + 4096*A1 is below the shared word. Otherwise the
                // shared word lies in [A2 - 5376*A1, A2 + 4096*A1], inclusive at both ends.
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, t_saved, a_saved);
                }

                if (c.V0 != 0)
                {
                    t_saved = c.A2;
                    a_saved = c.V1;
                    c.V0 = unchecked(c.A2 - c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 6, 3, c.V0, t_saved, a_saved);
                    }
                }
                else
                {
                    t_saved = c.A2;
                    a_saved = c.V1;
                    // This difference is reference minus shared word (A2 - V1), the reverse order
                    // from the first window. It is halved toward zero as before.
                    c.V0 = unchecked(c.A2 - c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 6, 3, c.V0, t_saved, a_saved);
                    }

                    t_saved = c.V0;
                    c.V1 = c.V0 >> (int)(31 & 0x1F);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(3, 2, 31, c.V1, t_saved);
                    }

                    t_saved = c.V0;
                    a_saved = c.V1;
                    c.V0 = unchecked(c.V0 + c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, t_saved, a_saved);
                    }

                    t_saved = c.V0;
                    c.V0 = (uint)((int)c.V0 >> (int)(1 & 0x1F));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 1, c.V0, t_saved);
                    }

                    // The centre is again the word at A0+92 plus the half difference.
                    c.V1 = ps.ReadU32(c.A0 + 92);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 92, c.V1);
                    }

                    // A1 now reads the shared record's second word, because A3 was repointed
                    // above.
                    c.A1 = ps.ReadU32(c.A3 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.A3 + 4, c.A1);
                    }

                    t_saved = c.V1;
                    a_saved = c.V0;
                    c.V1 = unchecked(c.V1 + c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, t_saved, a_saved);
                    }

                    t_saved = c.V1;
                    c.V0 = unchecked(c.V1 - 6656);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -6656, c.V0, t_saved);
                    }

                    t_saved = c.V0;
                    a_saved = c.A1;
                    // These are the same edges as the first window: centre - 6656 < A1 < centre +
                    // 1536.
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 5, c.V0, t_saved, a_saved);
                    }

                    if (c.V0 == 0)
                    {
                        t_saved = c.V1;
                        c.A2 = unchecked(c.V1 - 2560);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 3, -2560, c.A2, t_saved);
                        }
                    }
                    else
                    {
                        t_saved = c.V1;
                        // centre - 2560 is what gets stored when both edges pass.
                        c.A2 = unchecked(c.V1 - 2560);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 3, -2560, c.A2, t_saved);
                        }

                        t_saved = c.V1;
                        c.V0 = unchecked(c.V1 + 1536);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 3, 1536, c.V0, t_saved);
                        }

                        t_saved = c.A1;
                        a_saved = c.V0;
                        c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 5, 2, c.V0, t_saved, a_saved);
                        }

                        if (c.V0 != 0)
                        {
                            // Match for the second window: same tail as the first, storing into
                            // the shared record's second word.
                            StoreA2AndContinue_801039AC(c, m, ps);
                            return;
                        }
                    }
                }
            }
        }

        // The third window is gated on the byte at A0+1 equal to 82. The 112 that both branches
        // load into V0 is what the fourth window's test compares against.
        c.V1 = ps.ReadU8(c.A0 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }

        c.V0 = 82;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        if (c.V1 != c.V0)
        {
            c.V0 = 112;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 112;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // T0 keeps the fixed base, so the read of the shared first word and its later update
            // both use T0 - 22520.
            c.T0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(8, c.T0);
            }

            c.V1 = ps.ReadU32(c.A0 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 88, c.V1);
            }

            c.A2 = ps.ReadU32(c.T0 - 22520);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.T0 - 22520, c.A2);
            }

            t_saved = c.V1;
            // Horizontal test: word at A0+88 - 6144 < shared first word (A2) < word at A0+88 +
            // 6144, exclusive at both ends.
            c.V0 = unchecked(c.V1 - 6144);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, -6144, c.V0, t_saved);
            }

            t_saved = c.V0;
            a_saved = c.A2;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 6, c.V0, t_saved, a_saved);
            }

            if (c.V0 == 0)
            {
                t_saved = c.T0;
                c.A3 = unchecked(c.T0 - 22520);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 8, -22520, c.A3, t_saved);
                }
            }
            else
            {
                t_saved = c.T0;
                c.A3 = unchecked(c.T0 - 22520);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 8, -22520, c.A3, t_saved);
                }

                t_saved = c.V1;
                // The upper edge, at the same 6144 distance above the reference.
                c.V0 = unchecked(c.V1 + 6144);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 6144, c.V0, t_saved);
                }

                t_saved = c.A2;
                a_saved = c.V0;
                c.V0 = ((int)c.A2 < (int)c.V0) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 6, 2, c.V0, t_saved, a_saved);
                }

                if (c.V0 != 0)
                {
                    c.V1 = ps.ReadU32(c.A0 + 92);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 92, c.V1);
                    }

                    // A1 is the shared second word. The vertical test compares it against the word
                    // at A0+92 held in V1.
                    c.A1 = ps.ReadU32(c.A3 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.A3 + 4, c.A1);
                    }

                    t_saved = c.V1;
                    // The vertical window is one-sided: word at A0+92 - 4096 < A1 < word at A0+92.
                    // With 30000 it accepts 25905 through 29999.
                    c.V0 = unchecked(c.V1 - 4096);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, -4096, c.V0, t_saved);
                    }

                    t_saved = c.V0;
                    a_saved = c.A1;
                    c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 5, c.V0, t_saved, a_saved);
                    }

                    if (c.V0 == 0)
                    {
                        t_saved = c.A1;
                        a_saved = c.V1;
                        c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 5, 3, c.V0, t_saved, a_saved);
                        }
                    }
                    else
                    {
                        t_saved = c.A1;
                        a_saved = c.V1;
                        c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 5, 3, c.V0, t_saved, a_saved);
                        }

                        // The stores happen only when A1 is also below the A0+92 word; any other
                        // result falls through to the reloaded byte check.
                        if (c.V0 == 0)
                        {
                            t_saved = c.V1;
                            c.V0 = unchecked(c.V1 - 2048);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 3, -2048, c.V0, t_saved);
                            }
                        }
                        else
                        {
                            t_saved = c.V1;
                            // The new second word is the A0+92 word minus 2048; for 30000 that is
                            // 27952.
                            c.V0 = unchecked(c.V1 - 2048);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 3, -2048, c.V0, t_saved);
                            }

                            ps.WriteU32(c.A3 + 4, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.A3 + 4, c.V0);
                            }

                            // The shared first word is advanced by the word at A0+116, and the sum
                            // wraps at 32 bits.
                            c.V0 = ps.ReadU32(c.A0 + 116);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.A0 + 116, c.V0);
                            }

                            t_saved = c.A2;
                            a_saved = c.V0;
                            c.V0 = unchecked(c.A2 + c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 6, 2, c.V0, t_saved, a_saved);
                            }

                            ps.WriteU32(c.T0 - 22520, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.T0 - 22520, c.V0);
                            }

                            // The halfword at offset 24 of the shared record gates a reset: when
                            // it equals 8, the halfword at A0+82 is cleared to 0.
                            c.V1 = ps.ReadU16(c.A3 + 24);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.A3 + 24, c.V1);
                            }

                            c.V0 = 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            if (c.V1 == c.V0)
                            {
                                ps.WriteU16(c.A0 + 82, 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.A0 + 82, 0);
                                }
                            }

                            // Unlike the first two windows, this path calls func_80103954
                            // directly, without Interrupts.Poll.
                            func_80103954(c, m);
                            return;
                        }
                    }
                }
            }

            // When the 82 window fails, the byte at A0+1 is read again and compared with 112
            // below. No memory was written on the way here.
            c.V1 = ps.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }

            c.V0 = 112;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        // The fourth window runs only when the byte equals 112. Otherwise control goes straight to
        // the 0xFFFFFFFF result.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            // The byte at the fixed base minus 28012 selects the horizontal half width: 8192 when
            // it is zero, 6656 otherwise.
            c.V0 = ps.ReadU8(c.V0 - 28012);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            if (c.V0 == 0)
            {
                c.V1 = 8192;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else
            {
                c.V1 = 8192;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }

                c.V1 = 6656;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }

            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            t_saved = c.V0;
            // A3 is repointed at the shared record so that A3+4 is its second word, as in the 82
            // window.
            c.A3 = unchecked(c.V0 - 22520);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 2, -22520, c.A3, t_saved);
            }

            // A1 is the word at A0+88 and A2 is the shared first word, and the test is A1 - V1 <
            // A2 < A1 + V1. Example: with half width 8192 and A1 = 40000, A2 must be from 31809 to
            // 48191.
            c.A1 = ps.ReadU32(c.A0 + 88);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A0 + 88, c.A1);
            }

            c.A2 = ps.ReadU32(c.V0 - 22520);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.V0 - 22520, c.A2);
            }

            t_saved = c.A1;
            a_saved = c.V1;
            c.V0 = unchecked(c.A1 - c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 5, 3, c.V0, t_saved, a_saved);
            }

            t_saved = c.V0;
            a_saved = c.A2;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 6, c.V0, t_saved, a_saved);
            }

            if (c.V0 == 0)
            {
                t_saved = c.A1;
                a_saved = c.V1;
                c.V0 = unchecked(c.A1 + c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 5, 3, c.V0, t_saved, a_saved);
                }
            }
            else
            {
                t_saved = c.A1;
                a_saved = c.V1;
                c.V0 = unchecked(c.A1 + c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 5, 3, c.V0, t_saved, a_saved);
                }

                t_saved = c.A2;
                a_saved = c.V0;
                c.V0 = ((int)c.A2 < (int)c.V0) ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 6, 2, c.V0, t_saved, a_saved);
                }

                if (c.V0 != 0)
                {
                    // A0 is overwritten with the word at A0+92, so the record pointer is gone from
                    // here on. address2 keeps the address for the tracker call.
                    uint address2 = c.A0 + 92;
                    c.A0 = ps.ReadU32(address2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, address2, c.A0);
                    }

                    c.V1 = ps.ReadU32(c.A3 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A3 + 4, c.V1);
                    }

                    t_saved = c.A0;
                    c.V0 = unchecked(c.A0 - 4096);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 4, -4096, c.V0, t_saved);
                    }

                    // This is the same one-sided vertical test as the 82 window: A0 - 4096 <
                    // shared second word < A0.
                    t_saved = c.V0;
                    a_saved = c.V1;
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, t_saved, a_saved);
                    }

                    if (c.V0 == 0)
                    {
                        t_saved = c.V1;
                        a_saved = c.A0;
                        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 4, c.V0, t_saved, a_saved);
                        }
                    }
                    else
                    {
                        t_saved = c.V1;
                        a_saved = c.A0;
                        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 4, c.V0, t_saved, a_saved);
                        }

                        if (c.V0 == 0)
                        {
                            t_saved = c.A0;
                            c.V0 = unchecked(c.A0 - 2048);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 4, -2048, c.V0, t_saved);
                            }
                        }
                        else
                        {
                            t_saved = c.A0;
                            // A match stores the A0+92 word minus 2048 into the shared second
                            // word. Unlike the 82 window, the shared first word and A0+82 are left
                            // untouched.
                            c.V0 = unchecked(c.A0 - 2048);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 4, -2048, c.V0, t_saved);
                            }

                            ps.WriteU32(c.A3 + 4, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.A3 + 4, c.V0);
                            }

                            func_80103954(c, m);
                            return;
                        }
                    }
                }
            }
        }

        // No window matched and nothing was written. V0 = 0xFFFFFFFF, which is -1 when the caller
        // reads it as signed.
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
    }

    /// <summary>
    /// Shared tail of the first two windows: it polls interrupts, stores the prepared A2 into the
    /// word at A3+4, then runs func_80103954. Callers must set A2 and A3 before calling.
    /// </summary>
    private static void StoreA2AndContinue_801039AC(CpuContext c, IMemory m, PSMemory ps)
    {
        // The poll runs before the store, so anything it touches still sees the old word at A3+4.
        Interrupts.Poll(c, m);
        ps.WriteU32(c.A3 + 4, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.A3 + 4, c.A2);
        }

        // func_80103954 runs with A3 and A2 as left here, and its V0 becomes the result of the
        // method that called this helper.
        func_80103954(c, m);
    }
}
