/*
 * Runs one per-call update step for the object whose pointer arrives in A0, working on the
 * emulated register context c and memory m. The pointer is kept in S2 throughout, and the step
 * drives three counters stored in that object. A halfword counter at +84 wraps after 256 and
 * triggers an image load on every fourth value. A 7-bit counter at +132 triggers two calls each
 * time it wraps. When the byte at +2 is zero, the word at +120 acts as a staged state machine that
 * runs scene-wide resets at values 14, 15 and 16. S0–S4 and RA are saved to a 48-byte stack frame
 * on entry and restored in reverse on exit, so callers see them unchanged.
 */
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Each PgxpCpu call that follows mirrors the preceding register or memory operation into the
    /// Pgxp tracker, and only when Pgxp.CpuTracking is on. It is passed the register numbers, the
    /// result and the prior source value, so that tracked precision data follows the same data
    /// flow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801099F4(CpuContext c, IMemory m) {
        // The concrete PSMemory type is needed for the unaligned ReadWordLeft/Right and
        // WriteWordLeft/Right helpers used below.
        PSMemory mem = (PSMemory)m;
        // dz_ holds a source register's value before it is overwritten, so each Pgxp call can
        // receive both the old input and the new result.
        uint dz_ = c.SP;
        c.SP -= 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, dz_); };
        // S2 must be saved before it is reused, because it holds the object pointer for the rest
        // of the routine and is restored from SP+32 at the end.
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); };
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); };
        // V0 is a fixed base address, and T3 = base + 2044 points at an 8-byte block that is
        // copied next.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); };
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40u, c.S4); };
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); };
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); };
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); };
        dz_ = c.V0;
        c.T3 = c.V0 + 2044u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)(2044)), c.T3, dz_); };
        // Each Left/Right pair assembles one 32-bit word from an address that may not be 4-byte
        // aligned. Two pairs read bytes T3..T3+7 into T0 and T1, and the tracker marks both
        // registers invalid because it cannot follow merged partial loads.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); };
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); };
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); };
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); };
        // The same unaligned pairs store T0 at SP+16..19 and T1 at SP+20..23, leaving a stack copy
        // of the 8-byte block that A0 points at for LoadImage.
        mem.WriteWordLeft(c.SP + 19u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.T0); };
        mem.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.T0); };
        mem.WriteWordLeft(c.SP + 23u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23u, c.T1); };
        mem.WriteWordRight(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T1); };
        // Only the low two bits of the +84 counter are tested, so the else branch runs when the
        // counter is a multiple of 4, for example 0, 4, 8 or 256.
        c.V0 = mem.ReadU16(c.S2 + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 84u, c.V0); };
        dz_ = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(3)), c.V0, dz_); };
        // On this path A0 is set but no call follows.
        if (c.V0 != 0) {
            dz_ = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, dz_); };
        } else {
            dz_ = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, dz_); };
            // A1 = fixed base − 5344 selects a small record whose halfwords at +12, +24 and +26
            // are rotated below.
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); };
            dz_ = c.A1;
            c.A1 = c.A1 - 5344u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5344)), c.A1, dz_); };
            c.V0 = mem.ReadU16(c.A1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 12u, c.V0); };
            c.A2 = mem.ReadU16(c.A1 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A1 + 24u, c.A2); };
            c.V1 = mem.ReadU16(c.A1 + 26u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 26u, c.V1); };
            // All three values are read before any write, so the rotation is exact: new +24 = old
            // +12, new +12 = old +26, new +26 = old +24. With old values (a, b, c) at (+12, +24,
            // +26), the record becomes (c, a, b).
            mem.WriteU16(c.A1 + 24u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 24u, c.V0); };
            mem.WriteU16(c.A1 + 12u, unchecked((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1 + 12u, c.V1); };
            mem.WriteU16(c.A1 + 26u, unchecked((ushort)(c.A2)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.A1 + 26u, c.A2); };
            // RA is loaded with the guest return address before each call, so the callee sees the
            // same link value it would on the guest CPU.
            c.RA = 2148571764u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // LoadImage receives A0 = SP+16, the stack copy of the 8-byte block, and A1 = the
            // rotated record's address.
            CastlevaniaChronicles_main.LoadImage(c, mem);
        }
        // The word at +132 is advanced modulo 128. A stored 127 becomes 128 & 127 = 0, so the else
        // branch runs once every 128 calls, and the wrapped value is written back in both
        // branches.
        c.V0 = mem.ReadU32(c.S2 + 132u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 132u, c.V0); };
        dz_ = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, dz_); };
        dz_ = c.V0;
        c.V0 = c.V0 & 127;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(127)), c.V0, dz_); };
        if (c.V0 != 0) {
            mem.WriteU32(c.S2 + 132u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132u, c.V0); };
        } else {
            mem.WriteU32(c.S2 + 132u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132u, c.V0); };
            // func_80015C88 is called with A0 = 22.
            c.A0 = 22u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.RA = 2148571796u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            CastlevaniaChronicles_main.func_80015C88(c, mem);
            c.A0 = 27u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); };
            // The arguments for func_80029658 are A0 = 27, A1 = word at +88 minus 2048, A2 = word
            // at +92, and A3 = 0. The loads come after func_80015C88 returns, so they read
            // whatever values are current at that point.
            c.A1 = mem.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 88u, c.A1); };
            c.A2 = mem.ReadU32(c.S2 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S2 + 92u, c.A2); };
            dz_ = c.A1;
            c.A1 = c.A1 - 2048u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-2048)), c.A1, dz_); };
            c.RA = 2148571820u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            CastlevaniaChronicles_main.func_80029658(c, mem);
        }
        // The state machine below runs only while the byte at +2 is zero. Because the tracker
        // cannot follow byte loads, V0 is marked invalid.
        c.V0 = mem.ReadU8(c.S2 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
        if (c.V0 == 0) {
            c.V1 = mem.ReadU32(c.S2 + 120u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 120u, c.V1); };
            dz_ = c.V1;
            // Values below 14 are simply incremented at +120 in the outer else branch, so the
            // state counts 0 → 14 across successive calls before any stage action runs.
            c.V0 = ((int)c.V1 < 14) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(14)), c.V0, dz_); };
            if (c.V0 == 0) {
                dz_ = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, dz_); };
                c.V0 = 14u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                // From 14 upward, exact matches select a stage: 14 and 15 each advance the state
                // to the next value, and 16 resets it to 0. Any value above 16 matches none of the
                // three tests and changes nothing.
                if (c.V1 != c.V0) {
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                    if (c.V1 != c.V0) {
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                        // Stage 16 calls func_80109934 with the object pointer and then
                        // func_80015C88 with A0 = 19. It then zeroes +120 so the count restarts,
                        // and sets the byte at +5 to 1.
                        if (c.V1 == c.V0) {
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); };
                            c.RA = 2148572096u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            func_80109934(c, mem);
                            c.A0 = 19u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                            c.RA = 2148572104u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            CastlevaniaChronicles_main.func_80015C88(c, mem);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                            mem.WriteU32(c.S2 + 120u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 120u, 0u); };
                            mem.WriteU8(c.S2 + 5u, unchecked((byte)(c.V0)));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0); };
                        }
                    } else {
                        // Stage 15 advances +120 to 16, calls func_8010DEAC, and then stores 3840
                        // to the word at fixed base − 27904.
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                        mem.WriteU32(c.S2 + 120u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 120u, c.V0); };
                        c.RA = 2148572064u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        func_8010DEAC(c, mem);
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
                        c.V0 = 3840u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                        mem.WriteU32(c.V1 - 27904u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 27904u, c.V0); };
                    }
                } else {
                    // Stage 14 advances +120 to 15 first, then clears several pieces of state
                    // before walking the entity table. A0 = 6 is set here as the argument for the
                    // func_80019348 call.
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                    c.A0 = 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                    mem.WriteU32(c.S2 + 120u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 120u, c.V0); };
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
                    // The byte at +3, the global word at base − 28084, and the object words at
                    // +132, +124 and +140 are zeroed. The +132 write resets the 7-bit counter
                    // above.
                    mem.WriteU8(c.S2 + 3u, unchecked((byte)(0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 3u, 0u); };
                    mem.WriteU32(c.V0 - 28084u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 28084u, 0u); };
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                    mem.WriteU32(c.S2 + 132u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 132u, 0u); };
                    mem.WriteU32(c.S2 + 124u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 124u, 0u); };
                    mem.WriteU32(c.S2 + 140u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 140u, 0u); };
                    // The global byte at base − 27952 is set to 2 just before func_80019348 is
                    // called.
                    mem.WriteU8(c.V1 - 27952u, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0); };
                    c.RA = 2148571924u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                    CastlevaniaChronicles_main.func_80019348(c, mem);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                    dz_ = c.V0;
                    // S0 walks a table of 84 entries, 180 bytes apart, starting at base − 22456.
                    // S1 is the entry index, and S4 = 16 and S3 = 144 are the type values that are
                    // excluded from the update.
                    c.S0 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-22456)), c.S0, dz_); };
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                    c.S4 = 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); };
                    c.S3 = 144u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); };
                    while (true) {
                        // Polling once per iteration lets pending interrupts be serviced during
                        // this long loop.
                        Interrupts.Poll(c, mem);
                        c.V1 = mem.ReadU8(c.S0 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
                        dz_ = c.V1;
                        // The byte at entry+1 decides whether the entry is updated. At 132 or
                        // above, every value except 144 calls func_80029720. Below 132, only
                        // values under 130 other than 16 do. So 16, 130, 131 and 144 are skipped:
                        // for example, 20 calls, 131 skips and 200 calls.
                        c.V0 = ((int)c.V1 < 132) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(132)), c.V0, dz_); };
                        bool callUpdate;
                        if (c.V0 == 0) {
                            dz_ = c.V1;
                            c.V0 = ((int)c.V1 < 130) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(130)), c.V0, dz_); };
                            callUpdate = c.V1 != c.S3;
                        } else {
                            dz_ = c.V1;
                            c.V0 = ((int)c.V1 < 130) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(130)), c.V0, dz_); };
                            callUpdate = c.V0 != 0 && c.V1 != c.S4;
                        }
                        // func_80029720 is called with A0 = the entry's address.
                        if (callUpdate) {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
                            c.RA = 2148572004u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                            CastlevaniaChronicles_main.func_80029720(c, mem);
                        }
                        // S1 is incremented and tested before S0 advances, so the loop breaks
                        // after index 83 without stepping past the last entry.
                        dz_ = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, dz_); };
                        dz_ = c.S1;
                        c.V0 = ((int)c.S1 < 84) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)(84)), c.V0, dz_); };
                        if (c.V0 == 0) {
                            break;
                        }
                        dz_ = c.S0;
                        c.S0 = c.S0 + 180u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(180)), c.S0, dz_); };
                    }
                    dz_ = c.S0;
                    c.S0 = c.S0 + 180u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(180)), c.S0, dz_); };
                    // After the walk, func_80029658 is called with A0 = 155, A1 = 983040 and A2 =
                    // A3 = 0.
                    c.A0 = 155u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); };
                    c.A1 = 983040u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); };
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); };
                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); };
                    c.RA = 2148572040u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                    CastlevaniaChronicles_main.func_80029658(c, mem);
                }
            } else {
                // Below 14, the state simply advances by one each call.
                dz_ = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, dz_); };
                mem.WriteU32(c.S2 + 120u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 120u, c.V0); };
            }
        }
        // The +84 counter increments as a 16-bit value and wraps to 0 once it reaches 257. For
        // example, 256 + 1 = 257, which fails the < 257 test, so 0 is stored. The counter
        // therefore cycles through 0..256, which is 257 steps.
        c.V0 = mem.ReadU16(c.S2 + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 84u, c.V0); };
        dz_ = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, dz_); };
        mem.WriteU16(c.S2 + 84u, unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84u, c.V0); };
        dz_ = c.V0;
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, dz_); };
        dz_ = c.V0;
        c.V0 = (c.V0 < 257u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)(257)), c.V0, dz_); };
        if (c.V0 == 0) {
            mem.WriteU16(c.S2 + 84u, unchecked((ushort)(0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 84u, 0u); };
        }
        // The saved registers are restored from the same offsets they were saved to, and SP is
        // raised by 48 so the caller's frame is left intact.
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); };
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4); };
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); };
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); };
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); };
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); };
        dz_ = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, dz_); };
    }
}
