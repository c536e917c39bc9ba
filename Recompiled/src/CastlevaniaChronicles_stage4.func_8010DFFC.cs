/*
 * Runs one update step for an object whose address arrives in A0 and stays in S0 for the whole
 * call, reading and writing it through PSMemory at fixed offsets. When the state byte at +8 is 1,
 * a shared word at 0x80110000 − 0xF98 and a signed halfword at 0x80060000 − 0x6DB8 are checked
 * first, and the method may only update that word and return. Otherwise func_80027134 decides
 * whether to continue, and byte +2 picks a setup path or an update path. The update path adds the
 * words at +96/+100, shifted right by 8, into +88/+92. It clears byte +2 when the result leaves a
 * window around the shared halfword, or else dispatches on byte +5 to a sibling handler and bumps
 * a counter at +84.
 */
#pragma warning disable CS0649
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8603
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Takes its input only through registers in c: A0 holds the object address on entry, and the
    /// caller's S0 and RA are restored before return, while other registers keep whatever the last
    /// step put in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DFFC(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any other IMemory, so callers must pass a
        // PSMemory.
        PSMemory ps = (PSMemory)m;
        uint t;
        uint t1;
        bool proceed;
        // Reserves a 24-byte frame and saves S0 at SP+16 and RA at SP+20, so both survive the
        // nested calls and are reloaded at the end.
        t = c.SP;          // 0x8010DFFC
        c.SP = t - 24;
        // When Pgxp.CpuTracking is set, each step is echoed to PgxpCpu with its register numbers
        // (29 is SP, 16 S0, 31 RA, 2 V0) and values, keeping that tracker in step with c.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        ps.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object address for the whole method, because the calls below may change A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // Only a state byte of 1 takes the shared-word checks; any other value goes straight to
        // the proceed path.
        c.A0 = ps.ReadU8(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Both arms set A1, but only the state-1 arm uses it here, as the base of the shared word
        // at A1 − 0xF98.
        if (c.A0 != c.V0) {
            c.A1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            proceed = true;
        } else {
            c.A1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // A0 still equals 1 here, so the test below compares the shared word with 1.
            c.V1 = ps.ReadU32(c.A1 - 0xF98);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 0xF98, c.V1);
            // Word is 1: this path never proceeds; it may only promote the word to 2 before
            // returning through the epilogue.
            if (c.V1 == c.A0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address1 = c.V0 - 0x6DB8;
                c.V0 = (uint)(short)ps.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                t = c.V0;
                // Signed compare on the sign-extended halfword: at 1213 the word stays 1, while at
                // 1214 or more (say 1300) it becomes 2.
                c.V0 = (uint)((int)c.V0 < 1214 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1214, c.V0, t);
                if (c.V0 != 0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU32(c.A1 - 0xF98, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 0xF98, c.V0);
                }
                proceed = false;
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A word that is neither 1 nor 2 (for example 0) falls through to the proceed
                // path; a word of 2 only checks the halfword and returns.
                if (c.V1 != c.V0) {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    proceed = true;
                } else {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = c.V0 - 0x6DB8;
                    c.V0 = ps.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    t = c.V0;
                    c.V0 = c.V0 - 1200;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1200, c.V0, t);
                    t = c.V0;
                    // Subtracting 1200 and then comparing unsigned against 11 accepts exactly 1200
                    // to 1210. For example, 1205 gives 5, which passes, while 1199 wraps to
                    // 0xFFFFFFFF and fails.
                    c.V0 = (uint)(c.V0 < 11u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 11, c.V0, t);
                    if (c.V0 != 0) {
                        // Resetting the word to 0 means the next state-1 call takes the proceed
                        // path.
                        ps.WriteU32(c.A1 - 0xF98, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 - 0xF98, 0);
                    }
                    proceed = false;
                }
            }
        }

        // Reached when the state is not 1, or when the state is 1 and the shared word is neither 1
        // nor 2.
        if (proceed) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // RA is set to the address after each call before making it, as a jump-and-link would,
            // so the callee can save and return to it.
            c.RA = 0x8010E07Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80027134 gets the object in A0. A V0 result of 0xFFFFFFFF skips all remaining
            // work and goes straight to the epilogue.
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) {
                // A zero byte at +2 runs the setup calls; a nonzero byte runs the per-step update.
                c.V0 = ps.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8010E0A0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 = 9; its result is not read.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.A1 = ps.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                    c.A2 = ps.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8010E0B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80027CFC gets the object in A0 and the words at +88 and +92 in A1 and
                    // A2, which are read after func_80015C88 returns.
                    CastlevaniaChronicles_main.func_80027CFC(c, m);
                    c.V1 = ps.ReadU8(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Byte +4 is cleared on every pass through the setup path, before the state
                    // test.
                    ps.WriteU8(c.S0 + 4, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                    // The state byte is reread after the calls. Only state 1 stores into the
                    // shared word and makes the two further calls.
                    if (c.V1 == c.V0) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Stores V1, which equals 1 here, so the next state-1 call sees a word of
                        // 1 and stops in the first branch.
                        ps.WriteU32(c.V0 - 0xF98, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0xF98, c.V1);
                        c.RA = 0x8010E0D0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                        c.A0 = 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = ps.ReadU32(c.S0 + 104);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 104, c.A1);
                        c.A2 = ps.ReadU32(c.S0 + 108);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 108, c.A2);
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 0x8010E0E4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_80029658 gets A0 = 32, the words at +104 and +108 in A1 and A2, and
                        // A3 = 1.
                        CastlevaniaChronicles_main.func_80029658(c, m);
                    }
                } else {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A nonzero halfword at 0x80060000 − 0x6CE4 skips the whole update path for
                    // this call.
                    uint address3 = c.V0 - 0x6CE4;
                    c.V0 = ps.ReadU16(address3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                    if (c.V0 == 0) {
                        // A nonzero byte at +11 acts as a one-shot request: it is handled here and
                        // cleared below.
                        c.V0 = ps.ReadU8(c.S0 + 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A1 serves both as the second argument and as the out-of-range flag,
                        // where 0 means stay in range.
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        if (c.V0 != 0) {
                            c.A0 = 18;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 0x8010E114u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80016348 is called with A0 = 18 and A1 = 0.
                            CastlevaniaChronicles_main.func_80016348(c, m);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // After the call the object is reset: byte +5 = 1, byte +7 = 16, byte
                            // +11 cleared, and the words at +96 and +100 zeroed, so the additions
                            // below change nothing this step.
                            ps.WriteU8(c.S0 + 5, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.S0 + 7, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
                            ps.WriteU8(c.S0 + 11, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                            ps.WriteU32(c.S0 + 96, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                            ps.WriteU32(c.S0 + 100, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                            // A1 is cleared again because the call may have changed it, and the
                            // flag must start at 0.
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        }
                        c.V1 = ps.ReadU32(c.S0 + 96);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                        c.V0 = ps.ReadU32(c.S0 + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        c.A0 = ps.ReadU32(c.S0 + 100);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 100, c.A0);
                        t = c.V1;
                        // An arithmetic shift by 8 floors the value divided by 256: 384 adds 1,
                        // while −384 adds −2.
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
                        t = c.V0;
                        t1 = c.V1;
                        c.V0 = t + t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, t1);
                        t = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, t);
                        // Storing the sums back makes +88 and +92 accumulate across calls; the
                        // addition wraps at 32 bits.
                        ps.WriteU32(c.S0 + 88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                        c.V0 = ps.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                        // Byte +6 picks which bound is tested: 0 tests the lower bound and 1 the
                        // upper; any other value tests neither.
                        c.V1 = ps.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        t = c.V0;
                        t1 = c.A0;
                        c.V0 = t + t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t, t1);
                        ps.WriteU32(c.S0 + 92, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        if (c.V1 == 0) {
                            c.A0 = ps.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                            c.V0 = 0x80060000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // Adding 255 to a negative value before the shift turns it into
                            // division by 256 rounded toward zero. For example, −300 becomes −45
                            // and shifts to −1, where a plain shift gives −2.
                            if ((int)c.A0 < 0) {
                                t = c.A0;
                                c.A0 = c.A0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, t);
                            }
                            // The scaled value is compared relative to the same signed halfword
                            // tested at the top of the method.
                            c.V1 = (uint)(short)ps.ReadU16(c.V0 - 0x6DB8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x6DB8, c.V1);
                            t = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, t);
                            t = c.V0;
                            t1 = c.V1;
                            c.V0 = t - t1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, t1);
                            t = c.V0;
                            // A difference below −80 (for example −81) sets the flag; −80 itself
                            // does not.
                            c.V0 = (uint)((int)c.V0 < -80 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -80, c.V0, t);
                            if (c.V0 != 0) {
                                c.A1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            }
                        }
                        c.V1 = ps.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.A0 = ps.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                            c.V0 = 0x80060000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            if ((int)c.A0 < 0) {
                                t = c.A0;
                                c.A0 = c.A0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, t);
                            }
                            c.V1 = (uint)(short)ps.ReadU16(c.V0 - 0x6DB8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 0x6DB8, c.V1);
                            t = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, t);
                            t = c.V0;
                            t1 = c.V1;
                            c.V0 = t - t1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, t1);
                            t = c.V0;
                            // On this side the flag is set when the difference is 337 or more; 336
                            // stays in range.
                            c.V0 = (uint)((int)c.V0 < 337 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 337, c.V0, t);
                            if (c.V0 == 0) {
                                c.A1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            }
                        }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Out of range: clearing byte +2 sends the next call through the setup
                        // path, and the handlers and counter are skipped.
                        if (c.A1 != 0) {
                            ps.WriteU8(c.S0 + 2, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                        } else {
                            c.V1 = ps.ReadU8(c.S0 + 5);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // V0 is 1 from just above, so the word at +148 is set to 1 on every
                            // in-range step.
                            ps.WriteU32(c.S0 + 148, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            // Byte +5 selects the handler: 1 calls func_8010E510, 0 calls
                            // func_8010E268 and 2 calls func_8010E570. The signed < 2 test below
                            // splits 0 from values of 2 and up, and any value other than 0, 1 or 2
                            // calls none.
                            if (c.V1 == c.V0) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x8010E238u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_8010E510(c, m);
                            } else {
                                t = c.V1;
                                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t);
                                if (c.V0 != 0) {
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == 0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        c.RA = 0x8010E228u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8010E268(c, m);
                                    }
                                } else {
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        c.RA = 0x8010E248u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_8010E570(c, m);
                                    }
                                }
                            }
                            // The counter at +84 is incremented after the handler, whichever one
                            // ran, and storing it as a ushort wraps 0xFFFF to 0.
                            c.V0 = ps.ReadU16(c.S0 + 84);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                            t = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t);
                            ps.WriteU16(c.S0 + 84, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                        }
                    }
                }
            }
        }

        // Every path, including the early returns in the state-1 checks, ends here by reloading RA
        // and S0 and releasing the 24-byte frame.
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t = c.SP;
        c.SP = t + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
    }
}
}
#pragma warning restore CS0649
#pragma warning restore CS8600
#pragma warning restore CS8602
#pragma warning restore CS8603
