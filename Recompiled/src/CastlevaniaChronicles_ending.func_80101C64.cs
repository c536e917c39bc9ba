/*
 * Updates the object whose address arrives in A0, choosing one of three paths from a signed
 * compare of a global word against 448. Below 448 nothing changes. At exactly 448 the object's
 * fields are reset, a countdown of 64 is armed at offset 86, and func_80015C88 is called. Above
 * 448, either func_80029720 takes the object or the countdown is decremented. Every eighth tick
 * sets new values at offsets 148 to 160, claims a free slot in an 80-entry table and calls a
 * routine through the dispatcher; when the countdown reaches zero, 28 is stored at offset 100. All
 * paths end at L1, which restores S0, RA and SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101C64(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory, so callers must pass that
        // implementation.
        PSMemory e = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The value read here alone selects the path; it is formed as the loaded upper constant
        // minus 27912.
        c.V1 = e.ReadU32((c.V0) - 27912u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0) - 27912u, c.V1);
        // A 24-byte frame holds S0 at SP+16 and RA at SP+20. Every path must reach L1 so both are
        // restored and SP is rebalanced.
        uint u24=c.SP;c.SP = (c.SP) - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, u24);
        e.WriteU32((c.SP) + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP) + 16u, c.S0);
        // S0 keeps the object pointer across the calls below, because A0 is overwritten before
        // each call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // The compare is signed, so a global with its top bit set counts as negative and takes the
        // early exit.
        uint u76=c.V1;c.V0 = (((int)(c.V1)) < 448) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(448)), c.V0, u76);
        // Below 448 only RA is saved, and control falls straight to the epilogue.
        if (c.V0 != 0u) {
            e.WriteU32((c.SP) + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 20u, c.RA);
        }
        else {
            e.WriteU32((c.SP) + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 20u, c.RA);
            c.V0 = 448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else {
                // Exactly 448: the fields are reset, the countdown at +86 is set to 64, and bit
                // 128 of the word at +172 is set.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32((c.S0) + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 140u, c.V0);
                c.V0 = e.ReadU32((c.S0) + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0) + 172u, c.V0);
                c.V1 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                e.WriteU32((c.S0) + 132u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0) + 132u, 0u);
                e.WriteU16((c.S0) + 84u, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0) + 84u, 0u);
                e.WriteU16((c.S0) + 86u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S0) + 86u, c.V1);
                uint u216=c.V0;
                // OR sets bit 128 and leaves every other bit of the +172 word unchanged.
                c.V0 = c.V0 | 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(128)), c.V0, u216);
                e.WriteU32((c.S0) + 172u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 172u, c.V0);
                // RA is loaded with a fixed return address before each direct call, so the callee
                // sees the value it expects. Here the callee receives A0 = 0.
                c.RA = 2148539576u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // Skips the countdown logic entirely for the 448 case.
                goto L1;
            }
            c.V0 = e.ReadU32((c.S0) + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0) + 92u, c.V0);
            // Signed compare of the word at +92. At 28672 or above, the object goes to
            // func_80029720 and the countdown is left alone.
            uint u275=c.V0;c.V0 = (((int)(c.V0)) < 28672) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(28672)), c.V0, u275);
            if (c.V0 == 0u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148539612u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            else {
                // ReadU16 zero-extends, so the test is simply whether the halfword is zero. At
                // zero only the register is decremented; no field changes and the final check at
                // +86 is not reached.
                c.V0 = e.ReadU16((c.S0) + 86u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 86u, c.V0);
                if (c.V0 == 0u) {
                    uint u302=c.V0;c.V0 = (c.V0) - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, u302);
                }
                else {
                    uint u309=c.V0;c.V0 = (c.V0) - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, u309);
                    // The decremented count is stored back before the low-bit test, so the test
                    // sees the new value.
                    e.WriteU16((c.S0) + 86u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0) + 86u, c.V0);
                    uint u318=c.V0;c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, u318);
                    // Only when the new count is a multiple of 8 does the spawn block run. For
                    // example, 64 becomes 63 and is skipped, while 56 enters.
                    if (c.V0 != 0u) {
                        uint u325=0u;c.V0 = 50176u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(50176)), c.V0, u325);
                    }
                    else {
                        uint u338=0u;c.V0 = 50176u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(50176)), c.V0, u338);
                        // +148 and +156 get fixed base values, which the random-looking offsets
                        // below are added to.
                        e.WriteU32((c.S0) + 148u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 148u, c.V0);
                        c.V0 = 18944u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32((c.S0) + 156u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 156u, c.V0);
                        c.RA = 2148539668u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // Only the low 3 bits of the call's V0 are used. (n−3)<<8 ranges from −768
                        // to 1024; for n = 5, +152 = 50176 + 512 = 50688.
                        uint u371=c.V0;c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, u371);
                        uint u378=c.V0;c.V1 = (c.V0) - 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-3)), c.V1, u378);
                        c.V0 = e.ReadU32((c.S0) + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0) + 148u, c.V0);
                        uint u389=c.V1;c.V1 = c.V1 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, u389);
                        uint u395=c.V0;uint u400=c.V1;c.V0 = (u395) + (u400);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u395, u400);
                        e.WriteU32((c.S0) + 152u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 152u, c.V0);
                        c.RA = 2148539696u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // This time the low 2 bits are used, so (n−1)<<8 ranges from −256 to 512.
                        // For n = 0, +160 = 18944 − 256 = 18688.
                        uint u416=c.V0;c.V0 = c.V0 & 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(3)), c.V0, u416);
                        uint u423=c.V0;c.V1 = (c.V0) - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, u423);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A0 walks the table from its base, A1 counts the index, and A2 holds the
                        // free-slot marker 255.
                        uint u449=c.V0;c.A0 = (c.V0) + 11200u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(11200)), c.A0, u449);
                        c.V0 = e.ReadU32((c.S0) + 156u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0) + 156u, c.V0);
                        uint u461=c.V1;c.V1 = c.V1 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, u461);
                        uint u466=c.V0;uint u470=c.V1;c.V0 = (u466) + (u470);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u466, u470);
                        e.WriteU32((c.S0) + 160u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 160u, c.V0);
                        // Each pass polls interrupts, then reads the first byte of the 48-byte
                        // entry at A0. A match exits with A1 holding its index; otherwise the
                        // index and address advance, and the scan stops after entry 79.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = e.ReadU8(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A2) {
                                c.V0 = 4294967295u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto B;
                            }
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint u508=c.A1;c.A1 = (c.A1) + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, u508);
                            uint u512=c.A1;c.V0 = (((int)(c.A1)) < 80) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, u512);
                            if (c.V0 == 0u) {
                                break;
                            }
                            uint u519=c.A0;c.A0 = (c.A0) + 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, u519);
                        }
                        uint u524=c.A0;c.A0 = (c.A0) + 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 48, c.A0, u524);
                        // No free entry was found, so A1 = −1 makes the test at B skip the claim
                        // and the dispatch.
                        c.A1 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    B:
                        if (c.A1 == c.V0) {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint u548=c.V0;c.V0 = (c.V0) + 11200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(11200)), c.V0, u548);
                            // The entry offset is A1*48, computed as ((A1<<1)+A1)<<4. For index 2
                            // that is 6<<4 = 96 bytes past the table base.
                            uint u553=c.A1;c.V1 = (c.A1) << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, u553);
                            uint u558=c.V1;uint u563=c.A1;c.V1 = (u558) + (u563);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, u558, u563);
                            uint u567=c.V1;c.V1 = (c.V1) << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, u567);
                            uint u572=c.V1;uint u576=c.V0;c.V1 = (u572) + (u576);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, u572, u576);
                            c.V0 = 80u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Writing 80 over the 255 marker claims the entry, so later scans pass
                            // over it.
                            e.WriteU8(c.V1, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148539820u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The indirect call goes through the dispatcher at the given address,
                            // with A0 = S0 passing the object.
                            Dispatcher.Call(c, m, 2148535112u);
                        }
                    }
                    // The count is re-read after the store, so it is zero only on the call that
                    // made the final decrement.
                    c.V0 = e.ReadU16((c.S0) + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0) + 86u, c.V0);
                    if (c.V0 != 0u) {
                        c.V0 = 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        c.V0 = 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Counting down from 64 passes through the spawn block at 56, 48, …, 8 and
                        // 0 (eight times), then stores 28 at +100.
                        e.WriteU32((c.S0) + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0) + 100u, c.V0);
                    }
                }
            }
        }
    L1:
        c.RA = e.ReadU32((c.SP) + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP) + 20u, c.RA);
        c.S0 = e.ReadU32((c.SP) + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP) + 16u, c.S0);
        uint u632=c.SP;c.SP = (c.SP) + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, u632);
    }
}
