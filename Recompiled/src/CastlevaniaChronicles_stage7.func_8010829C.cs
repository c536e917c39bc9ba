/*
 * Updates the object at the address in A0, kept in S5, through PSMemory, and mirrors each step to
 * PgxpCpu when Pgxp.CpuTracking is on. A one-time call guarded by the byte at 0x80117910 comes
 * first, and the update stops unless byte +4 is nonzero and func_80027134 returns something other
 * than -1. It then either runs a setup sequence, or adds +96/+100 into +88/+92, checks their range
 * and dispatches on byte +5 through the table at 0x80100C88. Paths through L_1 to L_6 end in a
 * countdown at +144 that steps +140. Blocks past the epilogue are reached only through that table
 * and work on S0 and S1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// All input arrives in registers: A0 carries the object address on entry. Under the MIPS
        /// calling convention the argument registers are not preserved across calls, so the address
        /// is copied to S5 and reloaded into A0 before each callee that takes it. S0 to S5 and RA
        /// are saved on entry and restored on the normal exit at L_8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010829C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any other IMemory implementation, before
            // any register has changed. m itself is passed unchanged to every callee and to
            // Dispatcher.Call.
            PSMemory e = (PSMemory)(object)m;

            // V1 gets the upper half 0x80110000 so that V1 + 30992 addresses the byte at
            // 0x80117910. Nothing writes V1 between here and the flag store in the zero-flag arm,
            // and that store reuses the same address.
            c.V1 = 0x80110000u;
            // Each PgxpCpu call comes right after the operation it mirrors and runs only when
            // tracking is on. It passes MIPS register numbers: 2 is V0, 3 is V1, 4 to 7 are A0 to
            // A3, 16 to 21 are S0 to S5, 29 is SP and 31 is RA. When steps are moved, each
            // operation and its mirror call must move together.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // The flag byte is read before the frame is built. Its value decides, after the
            // register saves, whether the one-time call runs.
            c.V0 = e.ReadU8(c.V1 + 30992u);
            if (Pgxp.CpuTracking)
            {
                // Byte loads are mirrored by invalidating the destination register rather than by
                // a load record, and the same pattern follows every ReadU8 below.
                PgxpCpu.Invalidate(2);
            }
            // Builds a 56-byte frame. S0 to S5 go to SP+24 through SP+44 and RA goes to SP+48.
            // SP+16 and SP+20 are left free and serve further down as scratch words. L_8 undoes
            // exactly this layout.
            uint __sp1 = c.SP;
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking)
            {
                // __sp1 keeps SP from before the subtraction because the mirror call takes both
                // the new and the old value of register 29.
                PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, __sp1);
            }
            // Each save slot must match the reload at L_8: S5 at +44, RA at +48, S4 at +40, S3 at
            // +36, S2 at +32, S1 at +28 and S0 at +24.
            e.WriteU32(c.SP + 44u, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            }
            // S5 takes A0 only after the caller's S5 has been stored at SP+44. Swapping these two
            // steps would lose the caller's value.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 4, c.S5);
            }
            e.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            }
            e.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            }
            e.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            }
            e.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            }
            e.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                // The S0 save sits in the branch delay slot, so it appears in both arms and runs
                // whatever the flag holds. Only the else arm goes on to the one-time call. The
                // same doubling of the step after a branch recurs at every Delay slot mark below.
                e.WriteU32(c.SP + 24u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                }
            }
            else
            {
                e.WriteU32(c.SP + 24u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                }
                // Arguments for the one-time call are A0 = 0x8a, A1 and A2 = the object's words at
                // +88 and +92, and A3 = 0xfe. V0 = 1 is the value the flag receives just below.
                c.A0 = 0x8au;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // +88 and +92 are read before the flag store and the call, so the callee sees them
                // as they were on entry.
                c.A1 = e.ReadU32(c.S5 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S5 + 88u, c.A1);
                }
                c.A2 = e.ReadU32(c.S5 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.S5 + 92u, c.A2);
                }
                c.A3 = 0xfeu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                // The flag is set to 1 before calling, and only V0's low byte is stored. While the
                // byte stays nonzero, later calls to this method skip the whole block.
                e.WriteU8(c.V1 + 30992u, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 30992u, c.V0);
                }
                // RA receives the guest address that follows the call, as a jump-and-link would
                // set it. Every call site below does the same with its own return address.
                c.RA = 0x801082E8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029658(c, m);
            }
            // Byte +4 gates the rest of the update. When it is zero, control drops straight to
            // L_8, and only the one-time call may have happened.
            c.V0 = e.ReadU8(c.S5 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                // func_80027134 gets the object in A0. Its V0 result is compared with the full
                // 32-bit 0xFFFFFFFF, so only an exact -1 ends the update here. Any other value
                // lets it continue.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 21, c.A0);
                }
                c.RA = 0x80108300u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80027134(c, m);
                c.V1 = 0xffffffffu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                if (c.V0 != c.V1)
                {
                    // Byte +2 picks the branch. Zero selects the setup sequence, and nonzero
                    // selects the motion code that starts at the halfword test below.
                    c.V0 = e.ReadU8(c.S5 + 2u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // Delay slot
                    if (c.V0 != 0u)
                    {
                        // V0 = 0x80060000 is the delay-slot step, so both arms load it. The
                        // nonzero arm keeps it as the base for the halfword at 0x80060000 - 27876
                        // = 0x8005931C.
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // Setup: byte +5 decides which sequence runs. Value 5 calls func_80016348
                        // with 0x12 and ends in func_80029498. Any other value calls func_80015C88
                        // with 9 and ends in func_80027CFC and func_80029720. Both arms share the
                        // same global writes and the two dispatcher calls.
                        c.V1 = e.ReadU8(c.S5 + 5u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0x12u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.RA = 0x80108334u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80016348(c, m);
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 21, c.A0);
                            }
                            // Shared setup writes the word at 0x80120000 - 552 (0x8011FDD8) = 2,
                            // the word at 0x8011FDD4 = 3 and the word at 0x8011FDD0 = 0, and
                            // clears +96 and +100. S0 holds the 0x80120000 base so it survives the
                            // dispatcher calls, which a V register does not have to under the
                            // calling convention.
                            c.V1 = 0x80120000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU32(c.V1 - 552u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.V1 - 552u, c.V0);
                            }
                            c.V1 = 0x80120000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.S0 = 0x80120000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(16, c.S0);
                            }
                            // With +96 and +100 zeroed, the next motion step adds nothing to +88
                            // and +92 unless a callee here writes them again.
                            e.WriteU32(c.S5 + 96u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.S5 + 96u, 0u);
                            }
                            e.WriteU32(c.S5 + 100u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.S5 + 100u, 0u);
                            }
                            e.WriteU32(c.V1 - 556u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.V1 - 556u, c.V0);
                            }
                            // The word at 0x8011FDD0 is 0 for the first call to 0x80107218 and is
                            // set to 1 only after that call returns. The two calls therefore run
                            // with the values 0 then 1.
                            e.WriteU32(c.S0 - 560u, 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.S0 - 560u, 0u);
                            }
                            c.RA = 0x80108364u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The routine at 0x80107218 is entered through the dispatcher with the
                            // object in A0. A0 is reloaded from S5 before the second call because
                            // the callee may leave something else there.
                            Dispatcher.Call(c, m, 0x80107218u);
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 21, c.A0);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU32(c.S0 - 560u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 - 560u, c.V0);
                            }
                            c.RA = 0x80108374u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Dispatcher.Call(c, m, 0x80107218u);
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 21, c.A0);
                            }
                            c.RA = 0x8010837Cu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // func_80029498 closes the state-5 setup, and the jump to L_8 skips
                            // all motion, range checks and state-machine code for this call.
                            CastlevaniaChronicles_main.func_80029498(c, m);
                            goto L_8;
                        }
                        // Other byte +5 values: func_80015C88 is called with A0 = 9, followed by
                        // the same global writes and dispatcher pair. The two setup arms differ
                        // only in their first and closing calls.
                        c.A0 = 9u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 0x8010838Cu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU32(c.V1 - 552u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.V1 - 552u, c.V0);
                        }
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.S0 = 0x80120000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(16, c.S0);
                        }
                        e.WriteU32(c.S5 + 96u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.S5 + 96u, 0u);
                        }
                        e.WriteU32(c.S5 + 100u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.S5 + 100u, 0u);
                        }
                        e.WriteU32(c.V1 - 556u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.V1 - 556u, c.V0);
                        }
                        e.WriteU32(c.S0 - 560u, 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.S0 - 560u, 0u);
                        }
                        c.RA = 0x801083BCu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Dispatcher.Call(c, m, 0x80107218u);
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU32(c.S0 - 560u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 - 560u, c.V0);
                        }
                        c.RA = 0x801083CCu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Dispatcher.Call(c, m, 0x80107218u);
                        // func_80027CFC gets the object in A0 and its +88 and +92 words in A1 and
                        // A2. They are read after both dispatcher calls, so the values passed are
                        // those current at this point.
                        c.A1 = e.ReadU32(c.S5 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.S5 + 88u, c.A1);
                        }
                        c.A2 = e.ReadU32(c.S5 + 92u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.S5 + 92u, c.A2);
                        }
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.RA = 0x801083DCu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80027CFC(c, m);
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.RA = 0x801083E4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // func_80029720 is the last call of this arm. As in the state-5 arm,
                        // control then leaves through L_8.
                        CastlevaniaChronicles_main.func_80029720(c, m);
                        goto L_8;
                    }
                    // Motion path, reached when byte +2 is nonzero. The halfword at 0x8005931C
                    // must be zero for anything further to happen, and any nonzero value ends the
                    // update at L_8. Only zero against nonzero is tested.
                    uint __address1 = c.V0 - 27876u;
                    c.V0 = e.ReadU16(__address1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, __address1, c.V0);
                    }
                    if (c.V0 == 0u)
                    {
                        // Integrates motion as +88 += (+96 >> 8) and +92 += (+100 >> 8), both with
                        // arithmetic shifts. With +88 = 10000 and +96 = 640 the result is 10002.
                        // With +96 = -640 it is 9997, because the shift rounds toward minus
                        // infinity (-2.5 becomes -3).
                        c.V0 = e.ReadU32(c.S5 + 96u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S5 + 96u, c.V0);
                        }
                        c.V1 = e.ReadU32(c.S5 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S5 + 88u, c.V1);
                        }
                        uint __x23 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, __x23);
                        }
                        uint __x24 = c.V1;
                        uint __y25 = c.V0;
                        c.V1 = __x24 + __y25;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, __x24, __y25);
                        }
                        c.V0 = e.ReadU32(c.S5 + 100u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S5 + 100u, c.V0);
                        }
                        // +88 is written back before +92 is read. The new +92 is held in A3.
                        e.WriteU32(c.S5 + 88u, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.S5 + 88u, c.V1);
                        }
                        c.V1 = e.ReadU32(c.S5 + 92u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S5 + 92u, c.V1);
                        }
                        uint __x32 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, __x32);
                        }
                        uint __x33 = c.V1;
                        uint __y34 = c.V0;
                        // A3 keeps the new +92 for the store after the byte +5 test, and the
                        // state-5 check uses it for the second axis.
                        c.A3 = __x33 + __y34;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(7, 3, 2, c.A3, __x33, __y34);
                        }
                        // Byte +5 value 0xF0 only stores +92 and goes to L_8. Both range checks
                        // and the state machine sit in the else arm, so they are skipped for that
                        // value.
                        c.V1 = e.ReadU8(c.S5 + 5u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 0xf0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Delay slot
                        if (c.V1 == c.V0)
                        {
                            e.WriteU32(c.S5 + 92u, c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(7, c.S5 + 92u, c.A3);
                            }
                        }
                        else
                        {
                            // The +92 store is the delay-slot step, so it runs on every value of
                            // byte +5.
                            e.WriteU32(c.S5 + 92u, c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(7, c.S5 + 92u, c.A3);
                            }
                            // Value 5 runs a two-axis range check and then goes to L_0. Every
                            // other value except 0xF0 runs a wider check on +88 alone, which can
                            // clear byte +4 and clamp +88.
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Delay slot
                            if (c.V1 != c.V0)
                            {
                                // A1 starts at 0 in both arms and is set to 1 when an axis falls
                                // outside its range.
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 0, c.A1);
                                }
                            }
                            else
                            {
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 0, c.A1);
                                }
                                // x = +88 / 256 rounded toward zero: negative values get 255 added
                                // before the arithmetic shift. For -300 that gives -45, and -45 >>
                                // 8 = -1, whereas -300 >> 8 alone would give -2.
                                c.A0 = e.ReadU32(c.S5 + 88u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.S5 + 88u, c.A0);
                                }
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.A0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 4, c.A2);
                                    }
                                }
                                else
                                {
                                    c.A2 = c.A0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 4, c.A2);
                                    }
                                    uint __x70 = c.A0;
                                    c.A2 = c.A0 + 255u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(6, 4, unchecked((short)255), c.A2, __x70);
                                    }
                                }
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // The halfword is sign-extended through short, so 0xFFF0 counts as
                                // -16. It is subtracted from x, making the check relative to it.
                                // L_20 adds the same halfword back, times 256, when it rebuilds
                                // +88.
                                c.V1 = unchecked((uint)unchecked((short)e.ReadU16(c.V0 - 28088u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                                }
                                uint __x76 = c.A2;
                                c.V0 = (uint)((int)c.A2 >> 8);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 6, 8, c.V0, __x76);
                                }
                                uint __x77 = c.V0;
                                uint __y78 = c.V1;
                                c.V1 = __x77 - __y78;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 2, 3, c.V1, __x77, __y78);
                                }
                                uint __x79 = c.V1;
                                // A1 becomes 1 when x - h < -16 or x - h >= 273, so the accepted
                                // range is -16 through 272. The second compare is made in both
                                // arms, and a zero result sets A1. For x = 48 and h = 100 the
                                // difference is -52, which is below -16 and sets A1.
                                c.V0 = (uint)((int)c.V1 < -16 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, unchecked((short)-16), c.V0, __x79);
                                }
                                // Delay slot
                                if (c.V0 == 0u)
                                {
                                    uint __x80 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 273 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)273), c.V0, __x80);
                                    }
                                }
                                else
                                {
                                    uint __x81 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 273 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)273), c.V0, __x81);
                                    }
                                    c.A1 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                }
                                if (c.V0 == 0u)
                                {
                                    c.A1 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                }
                                // The same test for the second axis uses A3 (the new +92), rounded
                                // toward zero by 256, and the halfword at 0x8005924A two bytes
                                // further on.
                                if ((int)c.A3 >= 0)
                                {
                                    c.A0 = c.A3;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 7, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = c.A3;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 7, c.A0);
                                    }
                                    uint __x89 = c.A3;
                                    c.A0 = c.A3 + 255u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 7, unchecked((short)255), c.A0, __x89);
                                    }
                                }
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.V1 = unchecked((uint)unchecked((short)e.ReadU16(c.V0 - 28086u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.V0 - 28086u, c.V1);
                                }
                                uint __x95 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 8);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 4, 8, c.V0, __x95);
                                }
                                uint __x96 = c.V0;
                                uint __y97 = c.V1;
                                c.V1 = __x96 - __y97;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 2, 3, c.V1, __x96, __y97);
                                }
                                uint __x98 = c.V1;
                                // The accepted range for the second axis is 8 through 264. A value
                                // of 7 or 265 sets A1.
                                c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, unchecked((short)8), c.V0, __x98);
                                }
                                // Delay slot
                                if (c.V0 == 0u)
                                {
                                    uint __x99 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 265 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)265), c.V0, __x99);
                                    }
                                }
                                else
                                {
                                    uint __x100 = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 265 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)265), c.V0, __x100);
                                    }
                                    c.A1 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                }
                                if (c.V0 == 0u)
                                {
                                    c.A1 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                }
                                // func_80029720 gets the object only when an axis was out of
                                // range. Both routes then continue at L_0, where byte +4 and byte
                                // +5 decide what runs next.
                                if (c.A1 == 0u)
                                {
                                    goto L_0;
                                }
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                                c.RA = 0x801084C4u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80029720(c, m);
                                goto L_0;
                            }
                            // Other byte +5 values check only +88 over the wider range -96 through
                            // 352. It uses the same divide-by-256 toward zero and subtracts the
                            // halfword at 0x80059248. A1 is already 0 from the delay slot of the
                            // state-5 test.
                            c.A0 = e.ReadU32(c.S5 + 88u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.S5 + 88u, c.A0);
                            }
                            // Delay slot
                            if ((int)c.A0 >= 0)
                            {
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(3, 4, c.V1);
                                }
                            }
                            else
                            {
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(3, 4, c.V1);
                                }
                                uint __x121 = c.A0;
                                c.V1 = c.A0 + 255u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 4, unchecked((short)255), c.V1, __x121);
                                }
                            }
                            // A2 keeps 0x80060000 past this point so the clamp can read the same
                            // halfword again without reloading the base.
                            c.A2 = 0x80060000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(6, c.A2);
                            }
                            c.V0 = unchecked((uint)unchecked((short)e.ReadU16(c.A2 - 28088u)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.A2 - 28088u, c.V0);
                            }
                            uint __x127 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(3, 3, 8, c.V1, __x127);
                            }
                            uint __x128 = c.V1;
                            uint __y129 = c.V0;
                            c.V1 = __x128 - __y129;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 2, c.V1, __x128, __y129);
                            }
                            uint __x130 = c.V1;
                            // For x = 400 and h = 0 the difference is 400. That is not below 353,
                            // so A1 becomes 1.
                            c.V0 = (uint)((int)c.V1 < -96 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, unchecked((short)-96), c.V0, __x130);
                            }
                            // Delay slot
                            if (c.V0 == 0u)
                            {
                                uint __x131 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 353 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, unchecked((short)353), c.V0, __x131);
                                }
                            }
                            else
                            {
                                uint __x132 = c.V1;
                                c.V0 = (uint)((int)c.V1 < 353 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, unchecked((short)353), c.V0, __x132);
                                }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(5, c.A1);
                                }
                            }
                            if (c.V0 == 0u)
                            {
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(5, c.A1);
                                }
                            }
                            // Out of range here clears byte +4. The read right after catches this:
                            // any byte +4 other than 1 ends the update at L_8, so the clamp and
                            // the state machine are skipped.
                            if (c.A1 != 0u)
                            {
                                e.WriteU8(c.S5 + 4u, unchecked((byte)0));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S5 + 4u, 0u);
                                }
                            }
                            c.V1 = e.ReadU8(c.S5 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                goto L_8;
                            }
                            // +88 / 256 rounded toward zero is stored in the scratch word at
                            // SP+16. A value below 4632 (0x1218) triggers the clamp. The scratch
                            // word is only written on this path, never read back.
                            c.V0 = e.ReadU32(c.S5 + 88u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S5 + 88u, c.V0);
                            }
                            if ((int)c.V0 < 0)
                            {
                                uint __x137 = c.V0;
                                c.V0 = c.V0 + 255u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __x137);
                                }
                            }
                            uint __x138 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 8, c.V0, __x138);
                            }
                            e.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            }
                            uint __x139 = c.V0;
                            c.V0 = (uint)((int)c.V0 < 4632 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, unchecked((short)4632), c.V0, __x139);
                            }
                            // Delay slot
                            if (c.V0 == 0u)
                            {
                                // V0 = 0x1218 is the delay-slot step. When no clamp is needed it
                                // is simply left behind.
                                c.V0 = 0x1218u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 0x1218u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // V0 ends up as 0x1218 whatever the halfword holds, because the
                                // halfword is subtracted and then added back. The difference is
                                // only parked at SP+16.
                                c.V1 = unchecked((uint)unchecked((short)e.ReadU16(c.A2 - 28088u)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.A2 - 28088u, c.V1);
                                }
                                e.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                }
                                uint __x149 = c.V0;
                                uint __y150 = c.V1;
                                c.V0 = __x149 - __y150;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, __x149, __y150);
                                }
                                e.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                }
                                uint __x152 = c.V0;
                                uint __y153 = c.V1;
                                c.V0 = __x152 + __y153;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, __x152, __y153);
                                }
                                c.V1 = e.ReadU32(c.S5 + 96u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.S5 + 96u, c.V1);
                                }
                                uint __x156 = c.V0;
                                // +88 becomes 0x1218 << 8 = 0x121800 (1185792), which is the
                                // smallest word whose divide by 256 reaches 4632.
                                c.V0 = c.V0 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 8, c.V0, __x156);
                                }
                                e.WriteU32(c.S5 + 88u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S5 + 88u, c.V0);
                                }
                                c.V0 = e.ReadU32(c.S5 + 124u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S5 + 124u, c.V0);
                                }
                                // ~(0 | v) + 1 is -v in 32-bit arithmetic, so +96 = 512 becomes
                                // -512. 0x80000000 stays as it is.
                                uint __x161 = 0u;
                                uint __y162 = c.V1;
                                c.V1 = ~(__x161 | __y162);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(3, 0, 3, c.V1, __x161, __y162);
                                }
                                uint __x163 = c.V1;
                                c.V1 = c.V1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, __x163);
                                }
                                e.WriteU32(c.S5 + 96u, c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(3, c.S5 + 96u, c.V1);
                                }
                                // The clamp also sets bit 0x4000 in the word at +124, which other
                                // bits there keep. The exclusive OR with 1 further down flips bit
                                // 0 of byte +6 on every clamp, so two clamps restore it.
                                c.V1 = e.ReadU8(c.S5 + 6u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint __x166 = c.V0;
                                c.V0 = c.V0 | 0x4000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(2, 2, unchecked((ushort)0x4000), c.V0, __x166);
                                }
                                e.WriteU32(c.S5 + 124u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S5 + 124u, c.V0);
                                }
                                uint __x169 = c.V1;
                                c.V1 = c.V1 ^ 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(3, 3, unchecked((ushort)1), c.V1, __x169);
                                }
                                e.WriteU8(c.S5 + 6u, unchecked((byte)c.V1));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S5 + 6u, c.V1);
                                }
                            }
                            // L_0: the state machine runs only while byte +4 is exactly 1. Any
                            // other value leaves through L_8 without touching +132, +140 or +144.
                            L_0:
                            c.V1 = e.ReadU8(c.S5 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 == c.V0)
                            {
                                c.V1 = e.ReadU8(c.S5 + 5u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint __x177 = c.V1;
                                // The unsigned compare accepts states 0 to 5. Any larger byte +5
                                // skips the table and goes straight to the countdown at L_7.
                                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 3, unchecked((ushort)6), c.V0, __x177);
                                }
                                // Delay slot
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x80100000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x80100000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // The entry address is 0x80100C88 + state * 4, so state 3
                                    // reads the word at 0x80100C94. Each entry is a 32-bit code
                                    // address.
                                    uint __x181 = c.V0;
                                    c.V0 = c.V0 + 3208u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, unchecked((short)3208), c.V0, __x181);
                                    }
                                    uint __x182 = c.V1;
                                    c.V1 = c.V1 << 2;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(3, 3, 2, c.V1, __x182);
                                    }
                                    uint __x183 = c.V1;
                                    uint __y184 = c.V0;
                                    c.V1 = __x183 + __y184;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 3, 2, c.V1, __x183, __y184);
                                    }
                                    c.V0 = e.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.V1, c.V0);
                                    }
                                    // Addresses in the list become jumps to blocks of this method.
                                    // Because the entries come from memory, any of the eleven
                                    // listed addresses can be taken, whatever index selected it.
                                    // Any other entry goes to Dispatcher.Call, and the method
                                    // returns right after without passing through L_8.
                                    switch (c.V0)
                                    {
                                        case 0x801085D4u:
                                            goto L_1;
                                        case 0x801086B4u:
                                            goto L_2;
                                        case 0x80108780u:
                                            goto L_3;
                                        case 0x80108790u:
                                            goto L_4;
                                        case 0x801087A0u:
                                            goto L_5;
                                        case 0x801087E8u:
                                            goto L_6;
                                        case 0x801092D0u:
                                            goto L_9;
                                        case 0x801092ECu:
                                            goto L_10;
                                        case 0x8010936Cu:
                                            goto L_11;
                                        case 0x80109540u:
                                            goto L_17;
                                        case 0x80109588u:
                                            goto L_18;
                                        default:
                                            Dispatcher.Call(c, m, c.V0);
                                            return;
                                    }

                                    // L_1 compares the object's x (+88 / 256 toward zero) with the
                                    // word at 0x8005A808, divided the same way. A distance of 104
                                    // or more leaves byte +5 unchanged, and only the countdown
                                    // runs.
                                    L_1:
                                    c.V1 = e.ReadU32(c.S5 + 88u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S5 + 88u, c.V1);
                                    }
                                    // Delay slot
                                    if ((int)c.V1 >= 0)
                                    {
                                        c.V0 = 0x80060000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 0x80060000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        uint __x204 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __x204);
                                        }
                                    }
                                    uint __address2 = c.V0 - 22520u;
                                    c.V0 = e.ReadU32(__address2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, __address2, c.V0);
                                    }
                                    // Delay slot
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint __x208 = c.V1;
                                        // Both values are divided by 256 rounding toward zero. The
                                        // +255 adjustment for a negative reference is done in the
                                        // else arm, after the shift of x, which is the delay-slot
                                        // step.
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __x208);
                                        }
                                    }
                                    else
                                    {
                                        uint __x210 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __x210);
                                        }
                                        uint __x211 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __x211);
                                        }
                                    }
                                    uint __x213 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(2, 2, 8, c.V0, __x213);
                                    }
                                    uint __x214 = c.V1;
                                    uint __y215 = c.V0;
                                    c.V0 = __x214 - __y215;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 3, 2, c.V0, __x214, __y215);
                                    }
                                    // SP+20 keeps the signed difference, and SP+16 ends up holding
                                    // its absolute value. For x = 1600 and a reference of 1700 the
                                    // difference is -100, so SP+16 holds 100, which is under 104
                                    // and starts the change of state.
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                    // Delay slot
                                    if ((int)c.V0 >= 0)
                                    {
                                        e.WriteU32(c.SP + 20u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        e.WriteU32(c.SP + 20u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                        }
                                        uint __x224 = 0u;
                                        uint __y225 = c.V0;
                                        c.V0 = ~(__x224 | __y225);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(2, 0, 2, c.V0, __x224, __y225);
                                        }
                                        uint __x226 = c.V0;
                                        c.V0 = c.V0 + 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __x226);
                                        }
                                        e.WriteU32(c.SP + 16u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                        }
                                    }
                                    c.V0 = e.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                    }
                                    uint __x229 = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 104 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 2, unchecked((short)104), c.V0, __x229);
                                    }
                                    // Delay slot
                                    if (c.V0 == 0u)
                                    {
                                        // V0 = 1 is the delay-slot step. With a distance of 104 or
                                        // more it goes unused.
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        goto L_7;
                                    }
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    // The change to state 1 sets byte +5 = 1 and sets +100 =
                                    // 0xFFFE0000, which is -131072 as a signed word.
                                    e.WriteU8(c.S5 + 5u, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S5 + 5u, c.V0);
                                    }
                                    c.V0 = 0xfffe0000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // S1 = 2, S3 = 1 and S4 = 3 hold the constants written around
                                    // the dispatcher calls. S2 and S0 hold the base 0x80120000. S
                                    // registers survive calls under the calling convention, so the
                                    // constants do not need reloading between calls.
                                    c.S1 = 2u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(17, c.S1);
                                    }
                                    e.WriteU32(c.S5 + 100u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S5 + 100u, c.V0);
                                    }
                                    c.V0 = 0x80120000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    c.S3 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(19, c.S3);
                                    }
                                    c.S2 = 0x80120000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(18, c.S2);
                                    }
                                    c.S4 = 3u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(20, c.S4);
                                    }
                                    e.WriteU32(c.V0 - 556u, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(19, c.V0 - 556u, c.S3);
                                    }
                                    c.V0 = 0x80110000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // +132 = 2 and +140 = 0. +144 then takes the byte at
                                    // 0x80117571, which is the second byte of entry 2 in the
                                    // two-byte table at 0x8011756C that L_7 uses, so the countdown
                                    // starts from the reload value for index 2.
                                    e.WriteU32(c.S5 + 132u, c.S1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(17, c.S5 + 132u, c.S1);
                                    }
                                    e.WriteU32(c.S5 + 140u, 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.S5 + 140u, 0u);
                                    }
                                    c.V0 = e.ReadU8(c.V0 + 30065u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    c.S0 = 0x80120000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(16, c.S0);
                                    }
                                    // The word at 0x8011FDD8 is 3 for the first dispatcher call
                                    // and 2 for the other three. The word at 0x8011FDD4 was set to
                                    // 1 above.
                                    e.WriteU32(c.S2 - 552u, c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(20, c.S2 - 552u, c.S4);
                                    }
                                    e.WriteU32(c.S0 - 560u, 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.S0 - 560u, 0u);
                                    }
                                    e.WriteU32(c.S5 + 144u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S5 + 144u, c.V0);
                                    }
                                    c.RA = 0x8010867Cu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // The routine at 0x80107218 runs four times with the object in
                                    // A0. The word at 0x8011FDD0 steps through 0, 1, 2 and 3, and
                                    // each value is written before the call it belongs to.
                                    Dispatcher.Call(c, m, 0x80107218u);
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    e.WriteU32(c.S2 - 552u, c.S1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(17, c.S2 - 552u, c.S1);
                                    }
                                    e.WriteU32(c.S0 - 560u, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(19, c.S0 - 560u, c.S3);
                                    }
                                    c.RA = 0x8010868Cu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x80107218u);
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    e.WriteU32(c.S0 - 560u, c.S1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(17, c.S0 - 560u, c.S1);
                                    }
                                    c.RA = 0x80108698u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x80107218u);
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    e.WriteU32(c.S0 - 560u, c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(20, c.S0 - 560u, c.S4);
                                    }
                                    c.RA = 0x801086A4u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x80107218u);
                                    // After the four calls, func_80015C88 is called with A0 =
                                    // 0x11, and then the countdown at L_7 runs.
                                    c.A0 = 0x11u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(4, c.A0);
                                    }
                                    c.RA = 0x801086ACu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.func_80015C88(c, m);
                                    goto L_7;

                                    // L_2 builds column indexes for func_80028780. x is (+88 +
                                    // 2048) >> 11; when that sum is negative, +88 + 4095 is used
                                    // instead so the shift rounds toward zero. For +88 = 5000,
                                    // (5000 + 2048) >> 11 = 3.
                                    L_2:
                                    c.V0 = e.ReadU32(c.S5 + 88u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S5 + 88u, c.V0);
                                    }
                                    uint __x232 = c.V0;
                                    c.A0 = c.V0 + 2048u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 2, unchecked((short)2048), c.A0, __x232);
                                    }
                                    if ((int)c.A0 < 0)
                                    {
                                        uint __x233 = c.V0;
                                        c.A0 = c.V0 + 4095u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 2, unchecked((short)4095), c.A0, __x233);
                                        }
                                    }
                                    // y is +92 / 2048 rounded toward zero: 2047 is added when +92
                                    // is negative. The x shift into S0 is the delay-slot step, so
                                    // S0 keeps the x index across every call below.
                                    c.A1 = e.ReadU32(c.S5 + 92u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.S5 + 92u, c.A1);
                                    }
                                    // Delay slot
                                    if ((int)c.A1 >= 0)
                                    {
                                        uint __x235 = c.A0;
                                        c.S0 = (uint)((int)c.A0 >> 11);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(16, 4, 11, c.S0, __x235);
                                        }
                                    }
                                    else
                                    {
                                        uint __x236 = c.A0;
                                        c.S0 = (uint)((int)c.A0 >> 11);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(16, 4, 11, c.S0, __x236);
                                        }
                                        uint __x237 = c.A1;
                                        c.A1 = c.A1 + 2047u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 5, unchecked((short)2047), c.A1, __x237);
                                        }
                                    }
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    uint __x238 = c.A1;
                                    c.A1 = (uint)((int)c.A1 >> 11);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(5, 5, 11, c.A1, __x238);
                                    }
                                    c.RA = 0x801086ECu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // A result other than 1 adds 8192 to +100 and ends this state
                                    // step. A result of 1 enters the loop that walks +92 downward.
                                    CastlevaniaChronicles_main.func_80028780(c, m);
                                    c.V1 = 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(3, c.V1);
                                    }
                                    // Delay slot
                                    if (c.V0 != c.V1)
                                    {
                                        c.S1 = c.V1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 3, c.S1);
                                        }
                                    }
                                    else
                                    {
                                        c.S1 = c.V1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(17, 3, c.S1);
                                        }
                                        // Each pass checks again with the same x index in S0 and
                                        // the current +92. The loop stops only when the result
                                        // differs from S1 (1) and +92 >> 8 is a multiple of 8.
                                        // Otherwise +92 drops by 128 and the loop repeats, so it
                                        // has no fixed bound.
                                        while (true)
                                        {
                                            // Interrupts.Poll runs at the top of every pass,
                                            // because the number of passes depends on memory and
                                            // on the call results.
                                            Interrupts.Poll(c, m);
                                            c.A1 = e.ReadU32(c.S5 + 92u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(5, c.S5 + 92u, c.A1);
                                            }
                                            // Delay slot
                                            if ((int)c.A1 >= 0)
                                            {
                                                c.A0 = c.S0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(4, 16, c.A0);
                                                }
                                            }
                                            else
                                            {
                                                c.A0 = c.S0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(4, 16, c.A0);
                                                }
                                                uint __x261 = c.A1;
                                                c.A1 = c.A1 + 2047u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 5, unchecked((short)2047), c.A1, __x261);
                                                }
                                            }
                                            uint __x262 = c.A1;
                                            c.A1 = (uint)((int)c.A1 >> 11);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sra(5, 5, 11, c.A1, __x262);
                                            }
                                            c.RA = 0x80108714u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80028780(c, m);
                                            if (c.V0 != c.S1)
                                            {
                                                c.V0 = e.ReadU32(c.S5 + 92u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.S5 + 92u, c.V0);
                                                }
                                                uint __x276 = c.V0;
                                                c.V1 = (uint)((int)c.V0 >> 8);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sra(3, 2, 8, c.V1, __x276);
                                                }
                                                // Delay slot
                                                if ((int)c.V1 >= 0)
                                                {
                                                    c.V0 = c.V1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Move(2, 3, c.V0);
                                                    }
                                                }
                                                else
                                                {
                                                    c.V0 = c.V1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Move(2, 3, c.V0);
                                                    }
                                                    uint __x282 = c.V1;
                                                    c.V0 = c.V1 + 7u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(2, 3, unchecked((short)7), c.V0, __x282);
                                                    }
                                                }
                                                // Rounds +92 >> 8 toward zero to a multiple of 8 and
                                                // compares the result with the unrounded value. For
                                                // +92 = 4352 the shift gives 17, which does not
                                                // match, so 128 is taken off. Then 4224 gives 16,
                                                // which matches, and the loop ends.
                                                uint __x283 = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 3);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sra(2, 2, 3, c.V0, __x283);
                                                }
                                                uint __x284 = c.V0;
                                                c.V0 = c.V0 << 3;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 3, c.V0, __x284);
                                                }
                                                // Delay slot
                                                if (c.V1 == c.V0)
                                                {
                                                    // V0 = 2 is set on both routes out of this test.
                                                    // Only the break route uses it, as the new byte +5.
                                                    c.V0 = 2u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Const(2, c.V0);
                                                    }
                                                    break;
                                                }
                                                c.V0 = 2u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                            }
                                            c.V0 = e.ReadU32(c.S5 + 92u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S5 + 92u, c.V0);
                                            }
                                            uint __x286 = c.V0;
                                            c.V0 = c.V0 - 128u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, unchecked((short)-128), c.V0, __x286);
                                            }
                                            e.WriteU32(c.S5 + 92u, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S5 + 92u, c.V0);
                                            }
                                        }
                                        // After the loop, byte +5 becomes 2 from V0, the halfword
                                        // at +86 becomes 0x10, and +100 is cleared, so the next
                                        // motion step adds nothing on the second axis.
                                        e.WriteU8(c.S5 + 5u, unchecked((byte)c.V0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S5 + 5u, c.V0);
                                        }
                                        c.V0 = 0x10u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        e.WriteU16(c.S5 + 86u, unchecked((ushort)c.V0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(2, c.S5 + 86u, c.V0);
                                        }
                                        e.WriteU32(c.S5 + 100u, 0u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S5 + 100u, 0u);
                                        }
                                        goto L_7;
                                    }
                                    // 8192 (0x2000) is added to +100 on each state-1 step where
                                    // the check does not return 1. The next motion step then adds
                                    // 32 more per step to +92.
                                    c.V0 = e.ReadU32(c.S5 + 100u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S5 + 100u, c.V0);
                                    }
                                    uint __x289 = c.V0;
                                    c.V0 = c.V0 + 8192u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, unchecked((short)8192), c.V0, __x289);
                                    }
                                    e.WriteU32(c.S5 + 100u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S5 + 100u, c.V0);
                                    }
                                    goto L_7;

                                    // L_3 passes the object to the routine at 0x8010756C through
                                    // the dispatcher, then runs the countdown.
                                    L_3:
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    c.RA = 0x80108788u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x8010756Cu);
                                    goto L_7;

                                    // L_4 passes the object to the routine at 0x80107754 through
                                    // the dispatcher, then runs the countdown.
                                    L_4:
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    c.RA = 0x80108798u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x80107754u);
                                    goto L_7;

                                    // L_5 waits for +140 to reach exactly 3, and until then only
                                    // the countdown runs. At 3 it sets byte +5 = 2, the halfword
                                    // at +86 = 0x10 and +132 = 2. It restarts +140 at 0, reloads
                                    // +144 from 0x80117571 as L_1 does, and sets bit 0x8000 in
                                    // +124.
                                    L_5:
                                    c.V1 = e.ReadU32(c.S5 + 140u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S5 + 140u, c.V1);
                                    }
                                    c.V0 = 3u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Delay slot
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        goto L_7;
                                    }
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU8(c.S5 + 5u, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S5 + 5u, c.V0);
                                    }
                                    c.V0 = 0x10u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.S5 + 86u, unchecked((ushort)c.V0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.S5 + 86u, c.V0);
                                    }
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU32(c.S5 + 132u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S5 + 132u, c.V0);
                                    }
                                    c.V0 = 0x80110000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    e.WriteU32(c.S5 + 140u, 0u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.S5 + 140u, 0u);
                                    }
                                    c.V1 = e.ReadU8(c.V0 + 30065u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    c.V0 = e.ReadU32(c.S5 + 124u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S5 + 124u, c.V0);
                                    }
                                    uint __x347 = c.V0;
                                    c.V0 = c.V0 | 0x8000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 2, unchecked((ushort)0x8000), c.V0, __x347);
                                    }
                                    e.WriteU32(c.S5 + 144u, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(3, c.S5 + 144u, c.V1);
                                    }
                                    e.WriteU32(c.S5 + 124u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S5 + 124u, c.V0);
                                    }
                                    goto L_7;

                                    // L_6 passes the object to the routine at 0x801078F4 through
                                    // the dispatcher and falls through into L_7.
                                    L_6:
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 21, c.A0);
                                    }
                                    c.RA = 0x801087F0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    Dispatcher.Call(c, m, 0x801078F4u);
                                }
                                // L_7 runs a countdown on +144 for the table index in +132. An
                                // index of -1 disables it completely. A count of exactly 0xFF
                                // holds the count and +140 where they are. Otherwise a positive
                                // count drops by one, and a count of 0 or less advances +140.
                                L_7:
                                c.V1 = e.ReadU32(c.S5 + 132u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.S5 + 132u, c.V1);
                                }
                                c.V0 = 0xffffffffu;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // Delay slot
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = 0xffu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0xffu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.A0 = e.ReadU32(c.S5 + 144u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S5 + 144u, c.A0);
                                    }
                                    if (c.A0 != c.V0)
                                    {
                                        // Delay slot
                                        if ((int)c.A0 > 0)
                                        {
                                            // With A0 = 5, +144 becomes 4 in the shared store
                                            // below. The subtraction is also computed in the else
                                            // arm, where V0 is then overwritten.
                                            uint __x515 = c.A0;
                                            c.V0 = c.A0 - 1u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 4, unchecked((short)-1), c.V0, __x515);
                                            }
                                        }
                                        else
                                        {
                                            uint __x516 = c.A0;
                                            c.V0 = c.A0 - 1u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 4, unchecked((short)-1), c.V0, __x516);
                                            }
                                            // The entries at 0x8011756C are two bytes wide and are
                                            // chosen by +132 * 2. The first byte is where +140
                                            // wraps, and the second is the value reloaded into
                                            // +144. For +132 = 2 the entry starts at 0x80117570.
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            uint __x517 = c.V0;
                                            c.V0 = c.V0 + 30060u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, unchecked((short)30060), c.V0, __x517);
                                            }
                                            uint __x518 = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 3, 1, c.V1, __x518);
                                            }
                                            uint __x519 = c.V1;
                                            uint __y520 = c.V0;
                                            c.V1 = __x519 + __y520;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, __x519, __y520);
                                            }
                                            c.A0 = e.ReadU32(c.S5 + 140u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(4, c.S5 + 140u, c.A0);
                                            }
                                            c.V0 = e.ReadU8(c.V1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(2);
                                            }
                                            uint __x526 = c.A0;
                                            c.A0 = c.A0 + 1u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, __x526);
                                            }
                                            uint __x527 = c.A0;
                                            uint __y528 = c.V0;
                                            // +140 + 1 is kept only if it is below the first byte,
                                            // in a signed compare. With a limit of 3 the sequence
                                            // is 0, 1, 2, 0. A limit of 0 or 1 keeps +140 at 0.
                                            c.V0 = (uint)((int)__x527 < (int)__y528 ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slt(2, 4, 2, c.V0, __x527, __y528);
                                            }
                                            if (c.V0 != 0u)
                                            {
                                                e.WriteU32(c.S5 + 140u, c.A0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(4, c.S5 + 140u, c.A0);
                                                }
                                            }
                                            else
                                            {
                                                e.WriteU32(c.S5 + 140u, 0u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(0, c.S5 + 140u, 0u);
                                                }
                                            }
                                            // +132 is read again, and the reload value comes from
                                            // the entry's second byte at base + 2 * index + 1.
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            c.V1 = e.ReadU32(c.S5 + 132u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(3, c.S5 + 132u, c.V1);
                                            }
                                            uint __x539 = c.V0;
                                            c.V0 = c.V0 + 30060u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, unchecked((short)30060), c.V0, __x539);
                                            }
                                            uint __x540 = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 3, 1, c.V1, __x540);
                                            }
                                            uint __x541 = c.V1;
                                            uint __y542 = c.V0;
                                            c.V1 = __x541 + __y542;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, __x541, __y542);
                                            }
                                            c.V0 = e.ReadU8(c.V1 + 1u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(2);
                                            }
                                        }
                                        // One store serves both arms: it writes either the
                                        // decremented count or the reload value after +140 has
                                        // stepped.
                                        e.WriteU32(c.S5 + 144u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S5 + 144u, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // L_8 is the normal exit. It restores RA and S0 to S5 from the slots they were saved
            // to at entry and pops the 56-byte frame.
            L_8:
            c.RA = e.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            }
            c.S5 = e.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }
            uint __sp575 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, __sp575);
            }
            // Code below this return runs only when the jump table at L_0 selects one of its
            // addresses. Between entry and the switch, nothing in this method writes S0 or S1, so
            // they hold their entry values. Fields here are written through S0, and some are
            // copied from S1.
            return;
            // L_9 copies +156 and +160 from S1 into S0 and clears S0+116. It then rebuilds +88 and
            // +92 at L_19.
            L_9:
            c.V0 = e.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
            }
            e.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            }
            c.V0 = e.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
            }
            e.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 116u, 0u);
            }
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            }
            goto L_19;
            // L_10 copies +156 and +160 from S1 and sets S0+116 to S1+116 plus one. That new value
            // indexes four-byte entries at 0x80117958 + index * 4, so index 2 reads 0x80117960 to
            // 0x80117963.
            L_10:
            c.V0 = e.ReadU32(c.S1 + 156u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
            }
            e.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            }
            c.V0 = e.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
            }
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            }
            c.V0 = e.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            }
            uint __x581 = c.V1;
            c.V1 = c.V1 + 31064u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)31064), c.V1, __x581);
            }
            uint __x582 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __x582);
            }
            e.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            }
            uint __x585 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, __x585);
            }
            uint __x588 = c.V0;
            uint __y589 = c.V1;
            c.V0 = __x588 + __y589;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __x588, __y589);
            }
            // The four bytes are read unsigned and sign-extended later by shifting left 24 and
            // arithmetically right 24, so 0xFE becomes -2. Byte 0 goes to V1, byte 1 to A0, byte 2
            // to A2 and byte 3 to A1.
            c.A3 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(7);
            }
            c.A0 = e.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            c.A2 = e.ReadU8(c.V0 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(6);
            }
            c.V1 = e.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.A1 = e.ReadU8(c.V0 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            // A nonzero byte at S1+6 takes the mirrored form at L_15, and zero takes the plain
            // form that follows. The shift of byte 2 left by 24 is done first on both routes.
            if (c.V1 != 0u)
            {
                uint __x597 = c.A2;
                c.V0 = c.A2 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 6, 24, c.V0, __x597);
                }
                goto L_15;
            }
            uint __x598 = c.A2;
            c.V0 = c.A2 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 6, 24, c.V0, __x598);
            }
            // Halves byte 2 toward zero by adding the sign bit before shifting right by one. The
            // shift is logical, but only the low 16 bits are stored, and those match an arithmetic
            // shift: byte 2 = -5 gives (-5 + 1) >> 1, whose low 16 bits read -2.
            uint __x599 = c.V0;
            c.A2 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 2, 24, c.A2, __x599);
            }
            uint __x600 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 31, c.V0, __x600);
            }
            uint __x601 = c.A2;
            uint __y602 = c.V0;
            c.V0 = __x601 + __y602;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 6, 2, c.V0, __x601, __y602);
            }
            uint __x603 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 1, c.V0, __x603);
            }
            uint __x920 = c.A3;
            c.V1 = c.A3 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 7, 24, c.V1, __x920);
            }
            uint __x604 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, __x604);
            }
            uint __x605 = c.A0;
            c.A0 = c.A0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 24, c.A0, __x605);
            }
            uint __x606 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 24, c.A0, __x606);
            }
            uint __x607 = c.A1;
            c.A1 = c.A1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 24, c.A1, __x607);
            }
            uint __x608 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 24, c.A1, __x608);
            }
            // S0+18 = byte 0 - byte 2 / 2. For the bytes 10, 3, 6, 2 that gives 10 - 3 = 7. L_16
            // then stores 3, 6 and 2 into +20, +22 and +24, with byte 2 at full size in +22.
            uint __x609 = c.V1;
            uint __y610 = c.V0;
            c.V1 = __x609 - __y610;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, __x609, __y610);
            }
            e.WriteU16(c.S0 + 18u, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S0 + 18u, c.V1);
            }
            goto L_16;
            // L_11 counts S0+116 up and wraps it at 12. Reaching 12 calls func_80015C88 with A0 =
            // 7 and then stores 0, so the stored value cycles 1 to 11 and then 0.
            L_11:
            c.V0 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            }
            c.V1 = 0xcu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            uint __x614 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __x614);
            }
            // Delay slot
            if (c.V0 != c.V1)
            {
                e.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
            }
            else
            {
                e.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
                c.A0 = 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 0x80109378u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                e.WriteU32(c.S0 + 116u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 116u, 0u);
                }
            }
            // S0+144 acts as a phase. Phases 0 and 1 count +86 down to reach the next phase, and
            // higher phases act only while byte S1+2 is nonzero. A0 = 1 comes from the delay slot
            // and serves as the phase step and as a stored value.
            c.V0 = e.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            else
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // Phase 0 decrements +86 as an unsigned halfword, so a value of 0 wraps to 0xFFFF
                // rather than stopping. When the count reaches 0, +86 is reset to 16 and +144
                // becomes 0 + 1 = 1.
                c.V0 = e.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                }
                uint __x629 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __x629);
                }
                e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                uint __x632 = c.V0;
                c.V0 = c.V0 & 0xffffu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, unchecked((ushort)0xffff), c.V0, __x632);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = e.ReadU32(c.S0 + 144u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                    }
                    c.V1 = 0x10u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V1));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    }
                    uint __x637 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __x637);
                    }
                    e.WriteU32(c.S0 + 144u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                    }
                }
                // Phase 0 moves the position against the velocity: +156 - +96 and +160 - +100,
                // both stored at L_12.
                c.V0 = e.ReadU32(c.S0 + 156u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                }
                c.A0 = e.ReadU32(c.S0 + 96u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 96u, c.A0);
                }
                c.V1 = e.ReadU32(c.S0 + 160u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 160u, c.V1);
                }
                c.A1 = e.ReadU32(c.S0 + 100u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 100u, c.A1);
                }
                uint __x649 = c.V0;
                uint __y650 = c.A0;
                c.V0 = __x649 - __y650;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 4, c.V0, __x649, __y650);
                }
                uint __x651 = c.V1;
                uint __y652 = c.A1;
                c.V1 = __x651 - __y652;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 5, c.V1, __x651, __y652);
                }
                goto L_12;
            }
            // In phase 1, when +86 reaches 0 it is reset to 0x20 and +144 becomes 1 + A0 = 2. Both
            // routes skip L_12, so phase 1 never moves +156 or +160.
            if (c.V0 == c.A0)
            {
                c.V0 = e.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                }
                uint __x656 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __x656);
                }
                e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                uint __x659 = c.V0;
                c.V0 = c.V0 & 0xffffu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, unchecked((ushort)0xffff), c.V0, __x659);
                }
                // Delay slot
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    goto L_14;
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = e.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
                }
                c.V1 = 0x20u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                }
                uint __x664 = c.V0;
                uint __y665 = c.A0;
                c.V0 = __x664 + __y665;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 4, c.V0, __x664, __y665);
                }
                e.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                }
                goto L_13;
            }
            // Phase 2 and above: a zero byte at S1+2 skips straight to L_14 without moving.
            // Otherwise +86 counts down and the position moves with the velocity.
            c.V0 = e.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // Delay slot
            if (c.V0 == 0u)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L_14;
            }
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // In these phases a count that reaches 0 is not reloaded, so the next pass wraps +86
            // to 0xFFFF.
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            uint __x670 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __x670);
            }
            e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            }
            uint __x673 = c.V0;
            c.V0 = c.V0 & 0xffffu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, unchecked((ushort)0xffff), c.V0, __x673);
            }
            // When +86 reaches 0, S0's +156 and +160 are copied from S1, +148 becomes 2, byte +3
            // becomes 0 and the halfword at 0x8011FDF2 becomes 1 from A0. The velocity add below
            // then starts from the copied position.
            if (c.V0 == 0u)
            {
                c.V0 = e.ReadU32(c.S1 + 156u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                }
                e.WriteU32(c.S0 + 156u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                }
                c.V1 = e.ReadU32(c.S1 + 160u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
                }
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.S0 + 148u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                e.WriteU8(c.S0 + 3u, unchecked((byte)0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                }
                e.WriteU16(c.V0 - 526u, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V0 - 526u, c.A0);
                }
                e.WriteU32(c.S0 + 160u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
                }
            }
            // Adds +96 to +156 and +100 to +160. L_12 stores both without clamping.
            c.V0 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
            }
            c.A0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 96u, c.A0);
            }
            c.V1 = e.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 160u, c.V1);
            }
            c.A1 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 100u, c.A1);
            }
            uint __x686 = c.V0;
            uint __y687 = c.A0;
            c.V0 = __x686 + __y687;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, __x686, __y687);
            }
            uint __x688 = c.V1;
            uint __y689 = c.A1;
            c.V1 = __x688 + __y689;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, __x688, __y689);
            }
            L_12:
            e.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            }
            e.WriteU32(c.S0 + 160u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
            }
            // L_13 is entered only from phase 1 after a reset. It restores the 0x80110000 base in
            // V0, which the other routes bring into L_14 already set.
            L_13:
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // L_14 repeats L_10's four-byte lookup from 0x8011796C, indexed by S0+116 as L_11 left
            // it. Every route arrives with V0 = 0x80110000, and the first step turns it into the
            // table base.
            L_14:
            c.V1 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            }
            uint __x741 = c.V0;
            c.V0 = c.V0 + 31084u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)31084), c.V0, __x741);
            }
            uint __x742 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, __x742);
            }
            uint __x743 = c.V1;
            uint __y744 = c.V0;
            c.V1 = __x743 + __y744;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, __x743, __y744);
            }
            c.A3 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(7);
            }
            c.A0 = e.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            c.A2 = e.ReadU8(c.V1 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(6);
            }
            // The mirror byte is read from S1+6 between the entry bytes. The V0 test that follows
            // therefore decides on S1's byte, not on an entry byte.
            c.V0 = e.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.A1 = e.ReadU8(c.V1 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                uint __x753 = c.A2;
                c.V0 = c.A2 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 6, 24, c.V0, __x753);
                }
            }
            else
            {
                // The plain form here matches L_10's: each byte is sign-extended, byte 2 is halved
                // toward zero, and +18 = byte 0 - byte 2 / 2.
                uint __x754 = c.A2;
                c.V0 = c.A2 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 6, 24, c.V0, __x754);
                }
                uint __x755 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(6, 2, 24, c.A2, __x755);
                }
                uint __x756 = c.V0;
                c.V0 = c.V0 >> 31;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(2, 2, 31, c.V0, __x756);
                }
                uint __x757 = c.A2;
                uint __y758 = c.V0;
                c.V0 = __x757 + __y758;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 6, 2, c.V0, __x757, __y758);
                }
                uint __x759 = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(2, 2, 1, c.V0, __x759);
                }
                uint __x760 = c.A3;
                c.V1 = c.A3 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 7, 24, c.V1, __x760);
                }
                uint __x761 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 24, c.V1, __x761);
                }
                uint __x762 = c.A0;
                c.A0 = c.A0 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 24, c.A0, __x762);
                }
                uint __x763 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, 24, c.A0, __x763);
                }
                uint __x764 = c.A1;
                c.A1 = c.A1 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 24, c.A1, __x764);
                }
                uint __x765 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(5, 5, 24, c.A1, __x765);
                }
                uint __x766 = c.V1;
                uint __y767 = c.V0;
                c.V1 = __x766 - __y767;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, __x766, __y767);
                }
                e.WriteU16(c.S0 + 18u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.S0 + 18u, c.V1);
                }
                goto L_16;
            }
            // L_15 is the mirrored form: S0+18 = -(byte 2 / 2) - byte 0. For the bytes 10, 3, 6, 2
            // that gives -3 - 10 = -13 instead of 7. +20, +22 and +24 are filled the same way as
            // in the plain form.
            L_15:
            uint __x768 = c.V0;
            c.A2 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 2, 24, c.A2, __x768);
            }
            uint __x769 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 31, c.V0, __x769);
            }
            uint __x770 = c.A2;
            uint __y771 = c.V0;
            c.V0 = __x770 + __y771;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 6, 2, c.V0, __x770, __y771);
            }
            uint __x772 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(2, 2, 1, c.V0, __x772);
            }
            uint __x773 = c.A3;
            c.V1 = c.A3 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 7, 24, c.V1, __x773);
            }
            uint __x774 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 24, c.V1, __x774);
            }
            uint __x775 = c.A0;
            c.A0 = c.A0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 24, c.A0, __x775);
            }
            uint __x776 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 24, c.A0, __x776);
            }
            uint __x777 = c.A1;
            c.A1 = c.A1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 24, c.A1, __x777);
            }
            uint __x778 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 24, c.A1, __x778);
            }
            uint __x779 = 0u;
            uint __y780 = c.V0;
            c.V0 = __x779 - __y780;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, __x779, __y780);
            }
            uint __x781 = c.V0;
            uint __y782 = c.V1;
            c.V0 = __x781 - __y782;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, __x781, __y782);
            }
            e.WriteU16(c.S0 + 18u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            // L_16 stores byte 1, byte 2 (not halved) and byte 3, all sign-extended, in the
            // halfwords at +20, +22 and +24. Only their low 16 bits are kept.
            L_16:
            e.WriteU16(c.S0 + 20u, unchecked((ushort)c.A0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S0 + 20u, c.A0);
            }
            e.WriteU16(c.S0 + 22u, unchecked((ushort)c.A2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.S0 + 22u, c.A2);
            }
            e.WriteU16(c.S0 + 24u, unchecked((ushort)c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(5, c.S0 + 24u, c.A1);
            }
            goto L_19;
            // L_17 adds 4096 to +100 and then adds the new +100 to +160. While +160 >> 16 stays
            // below 185, nothing more happens. At 185 or above, +100 is replaced by -(+100) >> 3,
            // and the halfword counter at 0x8011FDF2 goes up by one.
            L_17:
            c.V1 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
            }
            c.V0 = e.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 160u, c.V0);
            }
            uint __x697 = c.V1;
            c.V1 = c.V1 + 4096u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)4096), c.V1, __x697);
            }
            uint __x698 = c.V0;
            uint __y699 = c.V1;
            c.V0 = __x698 + __y699;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __x698, __y699);
            }
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            }
            uint __x702 = c.V0;
            // The limit is 185 << 16 = 0xB90000, so +160 = 0xB8FFFF still passes and 0xB90000 does
            // not.
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 16, c.V0, __x702);
            }
            uint __x703 = c.V0;
            c.V0 = (uint)((int)c.V0 < 185 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, unchecked((short)185), c.V0, __x703);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                e.WriteU32(c.S0 + 100u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
                }
                goto L_19;
            }
            e.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The counter is read and stored as an unsigned halfword, so 0xFFFF wraps to 0.
            c.V1 = e.ReadU16(c.V0 - 526u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 526u, c.V1);
            }
            c.A0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
            }
            uint __x713 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, __x713);
            }
            // The bounce keeps one eighth of the speed, reversed, so +100 = 65536 becomes -8192.
            // The arithmetic shift rounds toward minus infinity, so +100 = 20 gives -20 >> 3 = -3.
            uint __x714 = 0u;
            uint __y715 = c.A0;
            c.A0 = __x714 - __y715;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 0, 4, c.A0, __x714, __y715);
            }
            uint __x716 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 3, c.A0, __x716);
            }
            e.WriteU16(c.V0 - 526u, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 - 526u, c.V1);
            }
            e.WriteU32(c.S0 + 100u, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S0 + 100u, c.A0);
            }
            goto L_19;
            // L_18 builds 0x017F0000 | 0xFFFF = 0x017FFFFF. While +160 is at most that value,
            // meaning +160 >> 16 is at most 383, +100 grows by 4096 and is added to +160. Once
            // +160 is above it, nothing moves and control goes to L_20.
            L_18:
            c.V0 = 0x017F0000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 160u, c.V1);
            }
            uint __x724 = c.V0;
            c.V0 = c.V0 | 0xffffu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, unchecked((ushort)0xffff), c.V0, __x724);
            }
            uint __x726 = c.V0;
            uint __y727 = c.V1;
            // The compare is signed, so a negative +160 always counts as within the limit and
            // keeps accelerating.
            c.V0 = (uint)((int)__x726 < (int)__y727 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, __x726, __y727);
            }
            // Delay slot
            if (c.V0 != 0u)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                goto L_20;
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
            }
            uint __x734 = c.V0;
            c.V0 = c.V0 + 4096u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)4096), c.V0, __x734);
            }
            uint __x735 = c.V1;
            uint __y736 = c.V0;
            c.V1 = __x735 + __y736;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, __x735, __y736);
            }
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
            }
            e.WriteU32(c.S0 + 160u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
            }
            // L_19 only loads the 0x80060000 base into V0. L_18's early exit enters at L_20 with
            // V0 already set.
            L_19:
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // L_20 rebuilds +88 as (+156 >> 8) + (signed halfword at 0x80059248 << 8). For +156 =
            // 327680 and a halfword of 10 that gives 1280 + 2560 = 3840.
            L_20:
            c.V1 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
            }
            uint __address3 = c.V0 - 28088u;
            c.V0 = unchecked((uint)unchecked((short)e.ReadU16(__address3)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, __address3, c.V0);
            }
            uint __x790 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, __x790);
            }
            uint __x791 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, __x791);
            }
            uint __x792 = c.V1;
            uint __y793 = c.V0;
            c.V1 = __x792 + __y793;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, __x792, __y793);
            }
            // V0 is reloaded with the base because it has just held the shifted halfword for +88.
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU32(c.S0 + 88u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
            }
            // +92 is built the same way from +160 and the signed halfword at 0x8005924A.
            c.V1 = e.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 160u, c.V1);
            }
            uint __address4 = c.V0 - 28086u;
            c.V0 = unchecked((uint)unchecked((short)e.ReadU16(__address4)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, __address4, c.V0);
            }
            uint __x798 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, __x798);
            }
            uint __x799 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, __x799);
            }
            uint __x800 = c.V1;
            uint __y801 = c.V0;
            c.V1 = __x800 + __y801;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, __x800, __y801);
            }
            e.WriteU32(c.S0 + 92u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
            }
            // Reloads RA, S1 and S0 from SP+24, SP+20 and SP+16 and adds 32 to SP. The method then
            // returns by reaching its end.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint __sp802 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __sp802);
            }
        }
    }
}
