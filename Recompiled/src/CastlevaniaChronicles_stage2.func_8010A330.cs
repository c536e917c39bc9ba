/*
 * Advances one object whose base address arrives in A0, choosing its behaviour from the state byte
 * at offset 5. In states 1 and 2 it adds the word at +96 to +88 and the word at +100 to +92,
 * raises +100 by 8, and steps the 16-bit counter at +86, calling func_80029498 once the counter
 * passes 48 or 32 and again whenever +92 exceeds 0x10000. In state 0 it runs a one-shot block
 * guarded by the flag word at +116, may call func_80029720 when +92 exceeds 0x10000, and then adds
 * a global word to +92. Any other state leaves the object untouched. S0 and RA are kept in a
 * 24-byte stack frame and restored on every path.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010A330(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory type, since every access
        // below goes through PSMemory.
        PSMemory memory = (PSMemory)m;
        // These temporaries hold register values from before each step so PgxpCpu receives the
        // source operands after the destination register has been overwritten.
        uint btmp;
        uint gtmp;
        uint htmp;
        uint itmp;
        uint jtmp;
        uint ktmp;
        uint ltmp;
        uint mtmp;
        uint ntmp;
        uint otmp;
        uint ptmp;
        uint qtmp;
        uint stmp;
        uint ttmp;
        uint utmp;
        uint vtmp;
        uint wtmp;
        uint xtmp;
        uint ytmp;
        uint ztmp;
        uint atmp;
        uint ctmp;
        bool skipCall;
        // Set only by the state 1 and state 2 arms, so the counter store and the threshold calls
        // after the if-chain run for those two states alone.
        bool step = false;
        // Prologue: S0 goes to SP+16 and RA to SP+20, so the caller gets S0 back unchanged even
        // though it holds the object pointer for the whole call.
        btmp = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, btmp);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The object pointer moves to S0 because A0 is overwritten with arguments for the calls
        // below.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // ReadU8 gives 0..255, so the signed "less than 2" tests below hold only for states 0 and
        // 1.
        c.V1 = memory.ReadU8(c.S0 + 5);
        // A byte load carries no tracked precision, so the tracked value of register 3 is dropped.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            gtmp = c.V1;
            c.V0 = (uint)((int)(c.V1) < 0x2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, gtmp);
            // +92 gains the old +100, and only then is +100 raised by 8, so each call moves +92 by
            // a larger step. Example: +92 = 0 and +100 = 16 give +92 = 16 and +100 = 24.
            c.V0 = memory.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            c.A0 = memory.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 96, c.A0);
            c.V1 = memory.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            c.A1 = memory.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 100, c.A1);
            stmp = c.V0;
            ttmp = c.A0;
            c.V0 = stmp + ttmp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, stmp, ttmp);
            utmp = c.V1;
            vtmp = c.A1;
            c.V1 = utmp + vtmp;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, utmp, vtmp);
            memory.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            memory.WriteU32(c.S0 + 92, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            // The counter at +86 is 16 bits wide: the store in the tail writes only the low half
            // of V0, so 65535 plus one wraps to 0.
            c.V1 = memory.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
            wtmp = c.V0;
            c.V0 = c.V0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, wtmp);
            memory.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            xtmp = c.V1;
            c.V0 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, xtmp);
            ytmp = c.V1;
            c.V1 = c.V1 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, ytmp);
            ztmp = c.V1;
            // The old counter is compared, not the new one. Example: 48 stores 49 with no call,
            // and 49 stores 50 and then calls func_80029498.
            c.V1 = (uint)(c.V1 < 49 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 49, c.V1, ztmp);
            step = true;
        } else {
            gtmp = c.V1;
            c.V0 = (uint)((int)(c.V1) < 0x2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, gtmp);
            if (c.V0 != 0) {
                // State 0. The one-shot block runs only while the flag word at +116 is zero.
                if (c.V1 == 0) {
                    c.V0 = memory.ReadU32(c.S0 + 116);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                    if (c.V0 != 0) {
                        htmp = 0;
                        // Both arms load 53248, but only the zero-flag arm compares it with +92,
                        // as a signed value.
                        c.V0 = 53248;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 53248, c.V0, htmp);
                    } else {
                        itmp = 0;
                        c.V0 = 53248;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 53248, c.V0, itmp);
                        c.A2 = memory.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                        jtmp = c.V0;
                        ktmp = c.A2;
                        // The block needs +92 strictly above 53248, e.g. 53249. Otherwise the flag
                        // stays 0 and the test repeats on the next call.
                        c.V0 = (uint)((int)(jtmp) < (int)(ktmp) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, jtmp, ktmp);
                        if (c.V0 == 0) {
                            c.A0 = 0x38;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        } else {
                            c.A0 = 0x38;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // func_80029658 receives A0 = 0x38, A1 = +88, A2 = +92 (loaded above)
                            // and A3 = 0.
                            c.A1 = memory.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                            c.A3 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            // RA gets the address this call would return to, because the callee
                            // may save or read it.
                            c.RA = 0x8010A3AC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029658(c, m);
                            c.A0 = 0x11;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 0x8010A3B4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            // The second func_80015C88 call runs when the low nibble of byte +8 is
                            // nonzero or the byte is exactly 0x10. Example: 0x23 calls, 0x20
                            // skips, 0x10 calls.
                            c.V1 = memory.ReadU8(c.S0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            otmp = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, otmp);
                            skipCall = false;
                            if (c.V0 != 0) {
                                c.V0 = 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                skipCall = c.V1 != c.V0;
                                // This 1 reaches +116 on the skipping path, so the flag is set
                                // whether or not the second call runs.
                                c.V0 = 0x1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            if (!skipCall) {
                                c.A0 = 0xD;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 0x8010A3D8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                                // Increments the global word at 0x8010E980 (0x80110000 - 5760) and
                                // clears the one at 0x8011EB44 (0x80120000 - 5308).
                                c.V0 = 0x80110000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = memory.ReadU32(c.V0 - 5760);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
                                c.A0 = 0x80120000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                memory.WriteU32(c.A0 - 5308, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 - 5308, 0);
                                ptmp = c.V1;
                                c.V1 = c.V1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, ptmp);
                                memory.WriteU32(c.V0 - 5760, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 5760, c.V1);
                                c.V0 = 0x1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // Every route through the block leaves V0 at 1, so later calls skip
                            // the block while +116 stays nonzero.
                            memory.WriteU32(c.S0 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                        }
                    }
                    // Reloaded because V1 was overwritten in the block above and both flag paths
                    // join here.
                    c.V1 = memory.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    c.V0 = 0x10000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    ltmp = c.V0;
                    mtmp = c.V1;
                    // This is a signed test: +92 must be above 0x10000, e.g. 0x10001. A word with
                    // its top bit set counts as negative and never qualifies.
                    c.V0 = (uint)((int)(ltmp) < (int)(mtmp) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, ltmp, mtmp);
                    if (c.V0 == 0) {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x8010A414;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_80029720 gets the object pointer, so +92 is read again afterwards
                        // instead of reusing the earlier value.
                        CastlevaniaChronicles_main.func_80029720(c, m);
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = memory.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    }
                    // The address is 0x8005924C (0x80060000 - 28084). Its word is added to +92 on
                    // every state-0 call, wrapping modulo 2^32.
                    uint address = c.V0 - 28084;
                    c.V0 = memory.ReadU32(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                    ntmp = c.V1;
                    qtmp = c.V0;
                    c.V1 = ntmp + qtmp;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ntmp, qtmp);
                    memory.WriteU32(c.S0 + 92, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                }
            } else {
                // States 2 and above land here. Only state 2 acts, and any higher state falls
                // through with step still false.
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = memory.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                    c.A0 = memory.ReadU32(c.S0 + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 96, c.A0);
                    c.V1 = memory.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    c.A1 = memory.ReadU32(c.S0 + 100);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 100, c.A1);
                    stmp = c.V0;
                    ttmp = c.A0;
                    c.V0 = stmp + ttmp;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, stmp, ttmp);
                    utmp = c.V1;
                    vtmp = c.A1;
                    c.V1 = utmp + vtmp;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, utmp, vtmp);
                    memory.WriteU32(c.S0 + 88, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    memory.WriteU32(c.S0 + 92, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                    c.V1 = memory.ReadU16(c.S0 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                    wtmp = c.V0;
                    c.V0 = c.V0 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, wtmp);
                    memory.WriteU32(c.S0 + 100, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    xtmp = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, xtmp);
                    ytmp = c.V1;
                    c.V1 = c.V1 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, ytmp);
                    ztmp = c.V1;
                    // Same update as state 1, but with a threshold of 33. Example: 32 stores 33
                    // with no call, and 33 stores 34 and then calls.
                    c.V1 = (uint)(c.V1 < 33 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 33, c.V1, ztmp);
                    step = true;
                }
            }
        }
        // On entry V0 holds the counter plus one and V1 holds the below-threshold result.
        if (step) {
            if (c.V1 != 0) {
                memory.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            } else {
                // The store happens before the call, so func_80029498 sees the new counter.
                memory.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010A4BC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // Reloaded because func_80029498 may have changed +92. A single invocation can reach
            // func_80029498 twice: once for the counter and once here.
            c.V1 = memory.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            c.V0 = 0x10000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            atmp = c.V0;
            ctmp = c.V1;
            c.V0 = (uint)((int)(atmp) < (int)(ctmp) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, atmp, ctmp);
            // The same signed test against 0x10000 as in state 0, e.g. +92 = 0x10001 calls and
            // 0x10000 does not.
            if (c.V0 != 0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010A4D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
        }
        // Epilogue: RA and S0 come back from the frame and the 24 bytes are released. A0, V0 and
        // V1 are left as the last step set them.
        c.RA = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        btmp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, btmp);
        return;
    }
}
