/*
 * Runs one update step for the argument passed in A0, choosing its work by a signed halfword
 * selector read at 2147876864 - 28034. Selector 2 drives a timeline from the counter word at
 * 2148597760 - 4108, with one-time setup at zero and actions tied to counter ranges. Selectors 8,
 * 12 and 11 each advance that counter at their own rate and reset it past a limit. The selector is
 * re-read from memory before each of its four tests. After those tests, three calls always run on
 * the argument and a word at 2147876864 - 27912 is incremented. Registers live in c, memory goes
 * through m cast to PSMemory, and each change is mirrored into PgxpCpu when Pgxp.CpuTracking is
 * set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Takes its argument in c.A0 and returns nothing in a register the caller relies on: V0, V1
    /// and A0 to A2 are scratch here, while S0, S1, RA and SP are put back to their entry values
    /// before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101034_stage4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is some other IMemory. Direct loads and
        // stores go through m_ps, but every callee is passed the original m, so both views reach
        // the same object.
        PSMemory m_ps = (PSMemory)m;

        // The value of SP before the change is kept because PgxpCpu.Addi is given both the result
        // and the source register value.
        uint a_before = c.SP;
        // Opens a 32-byte stack frame. Slots SP+16, SP+20 and SP+24 receive S0, S1 and RA, and the
        // same slots are read back just before the matching SP += 32 at the end.
        c.SP = c.SP - 32u;

        // PGXP addiu track
        if (Pgxp.CpuTracking)
        {
            // Register index 29 is paired with SP here, as the later index 17 is with S1, 16 with
            // S0, 31 with RA and 2 to 6 with V0, V1 and A0 to A2, matching the values passed
            // beside them.
            PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, a_before);
        }
        // The caller's S1 is stored before S1 is overwritten with the argument, so it can be
        // restored at the end.
        m_ps.WriteU32(c.SP + 20u, c.S1);

        // PGXP sw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // S1 keeps the argument for the whole method because A0 is reused for many other call
        // arguments; the three tail calls and the 8, 12 and 11 branches pass S1 on again.
        c.S1 = c.A0;

        // PGXP move track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        // V0 holds the base 2147876864 that most addresses below are formed from; the selector
        // halfword sits at base - 28034, which is 2147848830.
        c.V0 = 2147876864u;

        // PGXP lui track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The halfword is sign-extended through short before widening. A stored 65535 therefore
        // reads as 4294967295, not 65535, and matches none of the selector values 2, 8, 12 or 11.
        c.V1 = (uint)((short)m_ps.ReadU16(c.V0 - 28034u));

        // PGXP lh track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        }
        // Selector value 2 picks the counter-driven timeline in the else arm below.
        c.V0 = 2u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // RA must be saved because every call below loads a new RA constant first; the saved copy
        // is reloaded from SP+24 before return.
        m_ps.WriteU32(c.SP + 24u, c.RA);

        // PGXP sw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        uint a_598;
        uint a_700;
        // Both arms store S0 at SP+16, so the caller's S0 is saved on every path before any arm
        // overwrites it. The non-2 arm only reloads the base into V0, which the selector re-read
        // after this block needs.
        if (c.V1 != c.V0)
        {
            m_ps.WriteU32(c.SP + 16u, c.S0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.V0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            m_ps.WriteU32(c.SP + 16u, c.S0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // RA is loaded with a fixed constant before each call, so the callee sees that value
            // in RA.
            c.RA = 2148536416u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 still holds the incoming argument at this point, since only S1 was copied from
            // it, so func_80022118 receives the argument.
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.V0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The counter word lives at 2148597760 - 4108. Every later read and write of it uses
            // S0 - 4108 with S0 set to that same base.
            uint address = c.V0 - 4108u;
            c.V0 = m_ps.ReadU32(address);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, address, c.V0);
            }
            // A zero counter means this is the first step of a run: the else arm does one-time
            // setup before the range checks. The counter is put back to 0 when it reaches 320, so
            // the setup repeats on the following call.
            if (c.V0 != 0u)
            {
                // S0 is set to the counter base in both arms, so the reads at S0 - 4108 below work
                // whichever arm ran.
                c.S0 = 2148597760u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
            }
            else
            {
                c.S0 = 2148597760u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // This halfword is read with ReadU16 and no sign extension, so any nonzero pattern
                // takes the else arm.
                c.V0 = m_ps.ReadU16(c.V1 - 27876u);

                // PGXP lh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 - 27876u, c.V0);
                }
                // A zero halfword at base - 27876 stays zero; any nonzero value is replaced by 1.
                // Both arms leave V0 = 1, and it is stored only in the nonzero case.
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;

                    // PGXP const track
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 1u;

                    // PGXP const track
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // V1 still holds the base, so this writes the same address that was just read.
                    m_ps.WriteU16(c.V1 - 27876u, (ushort)c.V0);

                    // PGXP sh track
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.V1 - 27876u, c.V0);
                    }
                }
                // func_8001BF80 is called with A0 = 2147876864 - 7200, which is 2147869664.
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // The value of A0 before the subtraction is kept only for the tracking call.
                a_598 = c.A0;
                c.A0 = c.A0 - 7200u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)(-7200)), c.A0, a_598);
                }
                c.RA = 2148536472u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // RA gets the next constant after this call, because the callee may change it.
                CastlevaniaChronicles_main.func_8001BF80(c, m);
                c.S0 = 2148597760u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }
                c.RA = 2148536480u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80028744 is called with the registers as they stand after func_8001BF80
                // returns; no arguments are set up for it here.
                CastlevaniaChronicles_main.func_80028744(c, m);
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // V0 becomes the record base 2147876864 - 22520. The record is also reached later
                // through offset +29 and through the absolute address base - 22491, which is the
                // same byte.
                a_598 = c.V0;
                c.V0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-22520)), c.V0, a_598);
                }
                c.V1 = 1u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // Setup values for the record: halfword +24 becomes 1, halfwords +34 and +32 and
                // bytes +45 and +38 become 0.
                m_ps.WriteU16(c.V0 + 24u, (ushort)c.V1);

                // PGXP sh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.V0 + 24u, c.V1);
                }
                // The stores of zero pass register index 0 and value 0 to tracking, because the
                // value written is the constant zero.
                m_ps.WriteU16(c.V0 + 34u, (ushort)0);

                // PGXP sh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V0 + 34u, 0u);
                }
                m_ps.WriteU16(c.V0 + 32u, (ushort)0);

                // PGXP sh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V0 + 32u, 0u);
                }
                // Byte stores are reported through InvalidateMem rather than a value-tracking
                // call.
                m_ps.WriteU8(c.V0 + 45u, (byte)0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 45u, 0u);
                }
                m_ps.WriteU8(c.V0 + 38u, (byte)0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 38u, 0u);
                }
            }
            // From here on, A0 and later V0 hold the counter value from before this call's
            // increment, so every range test below sees the same value. The increment happens near
            // the end of this branch.
            c.A0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
            }
            a_598 = c.A0;
            // The test is signed. A counter whose top bit is set, for example 4294967295 read as
            // -1, counts as below 128 and gets the decrement.
            c.V0 = ((int)c.A0 < 128) ? 1u : 0u;

            // PGXP slti track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, unchecked((short)(128)), c.V0, a_598);
            }
            // V1 is reloaded with the base in both arms, so the arm that skips the decrement still
            // leaves the same base in V1.
            if (c.V0 == 0u)
            {
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // While the counter is 0 to 127, the halfword at base - 28088 goes down by one
                // each call. It is decremented again in the 192 to 319 window.
                c.V0 = m_ps.ReadU16(c.V1 - 28088u);

                // PGXP lh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 - 28088u, c.V0);
                }
                a_598 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, a_598);
                }
                m_ps.WriteU16(c.V1 - 28088u, (ushort)c.V0);

                // PGXP sh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 - 28088u, c.V0);
                }
            }
            // A0 still holds the counter, and exactly at 144 func_80015C88 is called with A0 = 7.
            // The same call happens again at exactly 192.
            c.V0 = 144u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The compare is done on A0 before A0 is overwritten with 7, so the counter copy in A0
            // is lost here. That is why the counter is read from memory again just below.
            if (c.A0 == c.V0)
            {
                c.A0 = 7u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2148536568u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Because the callee may change any register, the counter is re-read from S0 -
                // 4108 afterwards instead of reusing a register copy.
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            // Subtracting 144 and then comparing unsigned against 3 tests 144 <= counter <= 146 in
            // one comparison. For example, 145 gives 1, which passes, while 143 wraps to
            // 4294967295, which fails.
            c.V0 = c.V0 - 144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(-144)), c.V0, a_598);
            }
            a_700 = c.V0;
            // a_700 keeps the difference only so that PgxpCpu.Sltiu gets the source value.
            c.V0 = (c.V0 < 3u) ? 1u : 0u;

            // PGXP sltiu track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)(3), c.V0, a_700);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Loop setup: A0 counts entries from 0, A1 is the byte value 12 to match, and V1
                // points at the first of 84 entries spaced 180 bytes apart, starting at 2147876864
                // - 22456.
                c.A0 = 0u;

                // PGXP move addr track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.A1 = 12u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                // V0 still holds the base when the first entry address is formed from it.
                uint a_746 = c.V0;
                c.V1 = c.V0 - 22456u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, unchecked((short)(-22456)), c.V1, a_746);
                }
                // This loop runs on each of the three calls where the counter is 144, 145 or 146,
                // so each matching entry's halfword goes up by one on each of those calls.
                while (true)
                {
                    // Interrupts.Poll runs at the top of every pass.
                    Interrupts.Poll(c, m);
                    // The byte at entry offset 1 is compared with 12; only matching entries are
                    // changed.
                    c.V0 = m_ps.ReadU8(c.V1 + 1u);

                    // PGXP invalidate track (lbu)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // For a matching entry, the halfword at entry offset 84 is incremented and
                    // stored back truncated to 16 bits, so 65535 becomes 0.
                    if (c.V0 == c.A1)
                    {
                        c.V0 = m_ps.ReadU16(c.V1 + 84u);

                        // PGXP lh track
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1 + 84u, c.V0);
                        }
                        a_598 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_598);
                        }
                        // Tracking gets the full 32-bit V0, while memory receives only its low 16
                        // bits.
                        m_ps.WriteU16(c.V1 + 84u, (ushort)c.V0);

                        // PGXP sh track
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.V1 + 84u, c.V0);
                        }
                    }
                    // The index is incremented before the test, so entry 83 is processed and then
                    // A0 = 84 ends the loop. Entries 0 to 83 are each visited once.
                    a_700 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, a_700);
                    }
                    uint a_736 = c.A0;
                    c.V0 = ((int)c.A0 < 84) ? 1u : 0u;

                    // PGXP slti track
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, unchecked((short)(84)), c.V0, a_736);
                    }
                    // The stride is added only when another entry follows, which keeps V1 on entry
                    // A0 at the top of each pass.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint a_722 = c.V1;
                    c.V1 = c.V1 + 180u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, unchecked((short)(180)), c.V1, a_722);
                    }
                }
                uint a_716 = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(180)), c.V1, a_716);
                }
            }
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            // S0 was just reloaded with the counter base, so this read does not depend on what the
            // earlier callees left in S0.
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 - 144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(-144)), c.V0, a_598);
            }
            uint a_798 = c.V0;
            // Unsigned range test for 144 <= counter <= 191. For example, counter 191 gives 47,
            // which passes, and 192 gives 48, which fails.
            c.V0 = (c.V0 < 48u) ? 1u : 0u;

            // PGXP sltiu track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)(48), c.V0, a_798);
            }
            if (c.V0 == 0u)
            {
                // Both arms set A0 = 256. Only the in-range arm uses it, as the first argument to
                // func_8001ADB0.
                c.A0 = 256u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 256u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                uint a_778 = 0u;
                // A1 = 32768 is built by OR-ing the constant onto zero, which is what the Ori
                // tracking call records.
                c.A1 = 32768u;

                // PGXP ori track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(5, 0, (ushort)(32768), c.A1, a_778);
                }
                c.A2 = 0u;

                // PGXP move addr track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 2148536692u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_8001ADB0 is called with A0 = 256, A1 = 32768 and A2 = 0 on each call while
                // the counter is 144 to 191.
                CastlevaniaChronicles_main.func_8001ADB0(c, m);
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The record base 2147876864 - 22520 is recomputed in V1 because the call may have
                // changed it.
                uint a_780 = c.V1;
                c.V1 = c.V1 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(-22520)), c.V1, a_780);
                }
                // Record byte +29 goes up by one on each call in the 144 to 191 window, up to 48
                // increments per run. The (byte) store wraps 255 to 0.
                c.V0 = m_ps.ReadU8(c.V1 + 29u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint a_784 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_784);
                }
                // Byte stores pass the new value to InvalidateMem.
                m_ps.WriteU8(c.V1 + 29u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 29u, c.V0);
                }
            }
            // The counter is read into V1 because V0 is needed for the constant 192.
            c.V1 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 - 4108u, c.V1);
            }
            c.V0 = 192u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // At exactly 192, func_80015C88 is called with A0 = 7, the same call made at 144.
            if (c.V1 == c.V0)
            {
                c.A0 = 7u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2148536740u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            // The counter is read again because func_80015C88 may have changed registers.
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 - 192u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(-192)), c.V0, a_598);
            }
            a_700 = c.V0;
            // Unsigned test for 192 <= counter <= 319; counter 319 gives 127, which passes.
            c.V0 = (c.V0 < 128u) ? 1u : 0u;

            // PGXP sltiu track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)(128), c.V0, a_700);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The halfword at base - 28088 is read before the byte clear and decremented after
                // it. The two touch different addresses, so the order does not change the result.
                c.V1 = m_ps.ReadU16(c.V0 - 28088u);

                // PGXP lh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                }
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // Address 2147876864 - 22491 equals record base - 22520 + 29, so this clears the
                // same byte that was incremented during 144 to 191. It is cleared on each call in
                // this window.
                m_ps.WriteU8(c.A0 - 22491u, (byte)0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 - 22491u, 0u);
                }
                uint a_886 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, a_886);
                }
                // This is the same halfword decremented while the counter was below 128.
                m_ps.WriteU16(c.V0 - 28088u, (ushort)c.V1);

                // PGXP sh track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.V0 - 28088u, c.V1);
                }
            }
            // The counter is re-read from memory rather than taken from a register copy.
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 - 192u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(-192)), c.V0, a_598);
            }
            uint a_884 = c.V0;
            // Unsigned test for 192 <= counter <= 194: three calls, mirroring the 144 to 146
            // window.
            c.V0 = (c.V0 < 3u) ? 1u : 0u;

            // PGXP sltiu track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)(3), c.V0, a_884);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Second loop setup, over the same 84 entries from 2147876864 - 22456 with the
                // same match value 12.
                c.A0 = 0u;

                // PGXP move addr track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.A1 = 12u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                uint a_930 = c.V0;
                c.V0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, a_930);
                }
                uint a_916 = c.V0;
                // Here V1 starts at entry + 84, so the halfword is read at V1 itself and the match
                // byte at V1 - 83, which is entry offset 1. These are the same fields as in the
                // first loop.
                c.V1 = c.V0 + 84u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, unchecked((short)(84)), c.V1, a_916);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Interrupts.Poll has already run at the top of this pass, as in the first
                    // loop, and this reads the match byte at V1 - 83.
                    c.V0 = m_ps.ReadU8(c.V1 - 83u);

                    // PGXP invalidate track (lbu)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == c.A1)
                    {
                        // For a matching entry, this decrements the halfword that the 144 to 146
                        // loop incremented. Entries whose byte still reads 12 get back to where
                        // they started.
                        c.V0 = m_ps.ReadU16(c.V1);

                        // PGXP lh track
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1, c.V0);
                        }
                        a_598 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, a_598);
                        }
                        // The store truncates to 16 bits, so a halfword of 0 becomes 65535.
                        m_ps.WriteU16(c.V1, (ushort)c.V0);

                        // PGXP sh track
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                    }
                    a_700 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, a_700);
                    }
                    uint a_956 = c.A0;
                    // Same exit rule as the first loop: A0 is incremented before the test, and 84
                    // ends the loop after entry 83.
                    c.V0 = ((int)c.A0 < 84) ? 1u : 0u;

                    // PGXP slti track
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, unchecked((short)(84)), c.V0, a_956);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint a_942 = c.V1;
                    c.V1 = c.V1 + 180u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, unchecked((short)(180)), c.V1, a_942);
                    }
                }
                uint a_936 = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(180)), c.V1, a_936);
                }
            }
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            // This is the first and only write of the counter in this branch, using the value the
            // range tests above saw.
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_598);
            }
            // The counter is stored incremented before the limit test, so a value below 320 simply
            // carries to the next call.
            m_ps.WriteU32(c.S0 - 4108u, c.V0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
            }
            a_700 = c.V0;
            // Signed limit test. For example, 318 becomes 319 and is kept, while 319 becomes 320,
            // fails the test, and the else arm runs.
            c.V0 = ((int)c.V0 < 320) ? 1u : 0u;

            // PGXP slti track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, unchecked((short)(320)), c.V0, a_700);
            }
            // Both arms reload the base into V0 so that the selector re-read after this branch
            // addresses the same halfword.
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // On reaching the limit, the byte at base - 27952 is incremented and the byte at
                // base - 27964 is read into A0 as the first argument.
                c.V0 = m_ps.ReadU8(c.V1 - 27952u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A0 is loaded after V1's base was used for the other byte; each address is built
                // from its own register.
                c.A0 = m_ps.ReadU8(c.A0 - 27964u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint a_756 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_756);
                }
                // The (byte) store wraps the incremented value, so 255 becomes 0 in memory.
                m_ps.WriteU8(c.V1 - 27952u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                }
                uint a_758 = c.V0;
                // A1 is the incremented byte masked to 8 bits, matching what was stored. For
                // example, 255 + 1 = 256 gives A1 = 0.
                c.A1 = c.V0 & 255u;

                // PGXP andi track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, a_758);
                }
                c.RA = 2148536936u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80018720 is called with A0 = byte at base - 27964 and A1 = the new byte at
                // base - 27952.
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 15u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The byte at base - 28026 is set to 15 here and in the selector-8 reset; the 12
                // and 11 resets set it to 18.
                m_ps.WriteU8(c.V1 - 28026u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                }
                // Putting the counter back to 0 means the next selector-2 call repeats the
                // one-time setup.
                m_ps.WriteU32(c.S0 - 4108u, 0u);

                // PGXP sw track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                }
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // The selector is re-read from memory, not reused from V1. If an earlier branch's callees
        // wrote it, this test sees the new value, and more than one branch can run in one call.
        c.V1 = (uint)((short)m_ps.ReadU16(c.V0 - 28034u));

        // PGXP lh track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        }
        // Selector value 8 advances the counter by 8 per call.
        c.V0 = 8u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Both arms reload the base into V0 for the next selector read.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            // The counter as it stood before this step is passed in A0 to func_80014240.
            c.A0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
            }
            // The argument goes to func_80014240 in A1.
            c.A1 = c.S1;

            // PGXP move addr track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            c.RA = 2148536988u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // S0 holds the counter base across this call and the next, so both later counter
            // accesses use S0 - 4108.
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = c.S1;

            // PGXP move addr track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2148536996u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80022118 gets the argument in A0, as in the selector-2 path.
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            // The step is 8 per call. For example, a counter at 248 becomes 256, fails the signed
            // test against 255 and resets; 240 becomes 248 and is kept.
            c.V0 = c.V0 + 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(8)), c.V0, a_598);
            }
            m_ps.WriteU32(c.S0 - 4108u, c.V0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
            }
            a_700 = c.V0;
            // The limit compare is signed, as in the selector-2 branch.
            c.V0 = ((int)c.V0 < 255) ? 1u : 0u;

            // PGXP slti track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, unchecked((short)(255)), c.V0, a_700);
            }
            // The reset path below is the same as the selector-2 one except for the thresholds.
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // Same reset sequence: bump the byte at base - 27952, read the byte at base -
                // 27964, and call func_80018720.
                c.V0 = m_ps.ReadU8(c.V1 - 27952u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.A0 = m_ps.ReadU8(c.A0 - 27964u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint a_1030 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_1030);
                }
                m_ps.WriteU8(c.V1 - 27952u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                }
                uint a_1032 = c.V0;
                c.A1 = c.V0 & 255u;

                // PGXP andi track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, a_1032);
                }
                c.RA = 2148537056u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // A0 and A1 are the byte at base - 27964 and the masked new byte, as before.
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 15u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The byte at base - 28026 becomes 15 on this reset.
                m_ps.WriteU8(c.V1 - 28026u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                }
                // The counter is set to 0 so the next selector-8 call starts from zero.
                m_ps.WriteU32(c.S0 - 4108u, 0u);

                // PGXP sw track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                }
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // The selector is read again for value 12.
        c.V1 = (uint)((short)m_ps.ReadU16(c.V0 - 28034u));

        // PGXP lh track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        }
        c.V0 = 12u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Both arms leave the base in V0 for the final selector read.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            // A0 gets the counter, which is shifted left by 2 before the call.
            c.A0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
            }
            c.A1 = c.S1;

            // PGXP move addr track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            uint a_1082 = c.A0;
            // Shifting left by 2 multiplies the counter by 4. For example, 10 becomes 40, and the
            // largest value passed before reset, 63, becomes 252.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, a_1082);
            }
            c.RA = 2148537112u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            a_598 = c.A0;
            // func_8001CC04 is called with A0 = the record base 2147876864 - 22520 and A1 = 16384.
            // The 11 branch makes the same call with 4096.
            c.A0 = c.A0 - 22520u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, a_598);
            }
            // The second argument to func_8001CC04 is 16384 here.
            c.A1 = 16384u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148537128u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // S0 still holds the counter base, and the counter is re-read after this call.
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_598);
            }
            m_ps.WriteU32(c.S0 - 4108u, c.V0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
            }
            a_700 = c.V0;
            // The step is 1 per call with limit 64. For example, 63 becomes 64, fails the signed
            // test and resets; counter values 0 to 63 are passed before the shift.
            c.V0 = ((int)c.V0 < 64) ? 1u : 0u;

            // PGXP slti track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, unchecked((short)(64)), c.V0, a_700);
            }
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = m_ps.ReadU8(c.V1 - 27952u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.A0 = m_ps.ReadU8(c.A0 - 27964u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint a_1138 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_1138);
                }
                m_ps.WriteU8(c.V1 - 27952u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                }
                uint a_1140 = c.V0;
                c.A1 = c.V0 & 255u;

                // PGXP andi track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, a_1140);
                }
                c.RA = 2148537188u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 18u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Selector 12's reset sets the byte at base - 28026 to 18 instead of 15.
                m_ps.WriteU8(c.V1 - 28026u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                }
                // The counter is set back to 0 after func_80018720 returns.
                m_ps.WriteU32(c.S0 - 4108u, 0u);

                // PGXP sw track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                }
                c.V0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // The selector is read one last time for value 11.
        c.V1 = (uint)((short)m_ps.ReadU16(c.V0 - 28034u));

        // PGXP lh track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
        }
        c.V0 = 11u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S0 is reloaded with the counter base in both arms; it is restored from the stack before
        // return.
        if (c.V1 != c.V0)
        {
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
        }
        else
        {
            c.S0 = 2148597760u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            c.A0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 - 4108u, c.A0);
            }
            c.A1 = c.S1;

            // PGXP move addr track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            uint a_1172 = c.A0;
            // Shifting left by 3 multiplies the counter by 8. For example, 31, the largest value
            // before reset, becomes 248.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 3, c.A0, a_1172);
            }
            c.RA = 2148537240u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864u;

            // PGXP lui track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            a_598 = c.A0;
            c.A0 = c.A0 - 22520u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, a_598);
            }
            // The same func_8001CC04 call as for selector 12, but with A1 = 4096.
            c.A1 = 4096u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148537256u;

            // PGXP const track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The counter is re-read from memory after the call before it is incremented.
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = m_ps.ReadU32(c.S0 - 4108u);

            // PGXP lw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 - 4108u, c.V0);
            }
            a_598 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_598);
            }
            m_ps.WriteU32(c.S0 - 4108u, c.V0);

            // PGXP sw track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 - 4108u, c.V0);
            }
            a_700 = c.V0;
            // The limit is 32 here. For example, 31 becomes 32, fails the signed test and resets.
            c.V0 = ((int)c.V0 < 32) ? 1u : 0u;

            // PGXP slti track
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, unchecked((short)(32)), c.V0, a_700);
            }
            if (c.V0 != 0u)
            {
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A0 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.V0 = m_ps.ReadU8(c.V1 - 27952u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.A0 = m_ps.ReadU8(c.A0 - 27964u);

                // PGXP invalidate track (lbu)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                uint a_1244 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_1244);
                }
                m_ps.WriteU8(c.V1 - 27952u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                }
                uint a_1246 = c.V0;
                c.A1 = c.V0 & 255u;

                // PGXP andi track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, a_1246);
                }
                c.RA = 2148537312u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864u;

                // PGXP lui track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 18u;

                // PGXP const track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Selector 11's reset also sets the byte at base - 28026 to 18.
                m_ps.WriteU8(c.V1 - 28026u, (byte)c.V0);

                // PGXP invalidate track (sb)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                }
                m_ps.WriteU32(c.S0 - 4108u, 0u);

                // PGXP sw track
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 - 4108u, 0u);
                }
            }
        }
        // The tail runs on every call whatever the selector was, passing the argument from S1 to
        // three callees in order.
        c.A0 = c.S1;

        // PGXP move addr track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        // A1 = uint.MaxValue, all 32 bits set, which reads as -1 when taken as signed.
        c.A1 = uint.MaxValue;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2148537340u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_8001E0F0 is called with A0 = argument and A1 = uint.MaxValue.
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1;

        // PGXP move addr track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2148537348u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_80019854 is called with only the argument set in A0.
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1;

        // PGXP move addr track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.A1 = 16u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2148537360u;

        // PGXP const track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // func_8001771C is called with A0 = argument and A1 = 16.
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 2147876864u;

        // PGXP lui track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // The word at 2147876864 - 27912 is loaded before the saved registers are reloaded and
        // stored incremented after. It rises by one on every call, wrapping from uint.MaxValue to
        // 0 in uint arithmetic.
        c.V0 = m_ps.ReadU32(c.V1 - 27912u);

        // PGXP lw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
        }
        // The saved RA, S1 and S0 are reloaded from the same slots written at entry; V0 and V1 are
        // not touched by these loads.
        c.RA = m_ps.ReadU32(c.SP + 24u);

        // PGXP lw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        c.S1 = m_ps.ReadU32(c.SP + 20u);

        // PGXP lw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = m_ps.ReadU32(c.SP + 16u);

        // PGXP lw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint a_1424 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, a_1424);
        }
        // V1 still holds the base loaded before the restores, so the store goes to the same
        // address that was read.
        m_ps.WriteU32(c.V1 - 27912u, c.V0);

        // PGXP sw track
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
        }
        uint a_1426 = c.SP;
        // Adds back the 32 bytes taken at entry, so SP on return equals SP on entry.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, a_1426);
        }
        return;
    }
}
