/*
 * Runs one update of the record whose address arrives in A0 and stays in S1, branching first on
 * its byte at +2 and then on its state byte at +5, and rewriting the record's fields in guest
 * memory through PSMemory. With +2 set, state 255 drives a call counter that schedules timer
 * values, state 3 steps a timer pair, and the other states add the step words at +96 and +100 to
 * +88 and +92, clamp +88 against a signed halfword, and pick new steps or a new state through
 * func_80014754, func_80028638, func_80015C88 and func_8002921C. With +2 clear and byte +11 set,
 * the record's flag bytes are zeroed, a count in a 180-byte entry of a global table chosen by byte
 * +8 is decreased, and func_80029658 is called. Paths that keep the record in range end by setting
 * byte +6 from how +88 compares with a global word. Every register and memory step is mirrored to
 * PgxpCpu when tracking is on.
 */
using Recompiled;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Takes the record address in A0. S0, S1, S2 and RA are saved in a 56-byte frame and
        /// restored at L9, so every exit has to pass through L9. Frame words at SP+16 and SP+20
        /// form a two-word block passed by address to func_8002921C, SP+32 and SP+36 are slots
        /// whose addresses go to func_80028638, and SP+40 to SP+52 hold the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107EFC(CpuContext c, IMemory m) {
            // The cast gives access to the byte, halfword and word accessors used throughout; an
            // IMemory that is not a PSMemory makes the cast throw.
            PSMemory e = (PSMemory)m;
            // The incoming SP is kept because the tracker call below needs the source operand of
            // the subtraction after SP has changed.
            uint f = c.SP;
            // Reserves the frame; the add at the end of L9 uses the same 56, and the two must stay
            // equal or the caller gets a shifted stack pointer.
            c.SP = c.SP - 56u;
            // Each guarded PgxpCpu call repeats the step just made on the CpuContext so the
            // tracker's view of registers and memory stays in step. The leading integer is the
            // register index that pairs with the field written, as 29 with SP, 17 with S1 and 31
            // with RA. Dropping a tracker call while keeping the register write would leave the
            // tracker with a stale value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, f);
            // S1 is stored before it is overwritten, since the caller expects it back unchanged.
            e.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            // S1 carries the record address for the whole method; the field accesses use S1 rather
            // than A0 because A0 is reloaded as an argument before several calls.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // RA is saved because the calls below replace it; L9 reloads it from this slot.
            e.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
            e.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
            // S0 and S2 are saved too, since later branches keep a table index in S0 and a
            // distance in S2 across calls.
            e.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            // Byte +2 selects the update logic in the first arm; zero falls to the release code
            // after it.
            c.V0 = e.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                // 255 is loaded before the state byte is read so the test that follows checks for
                // state 255.
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = e.ReadU8(c.S1 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Any state other than 255 goes on to the state 3 test further down with V0
                // already holding 3.
                if (c.V1 != c.V0) {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // State 255 first checks the global word at base - 28084, where base is the
                    // 2147876864 loaded here; below 289 (signed) the method returns with the
                    // record untouched.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address1 = c.V0 - 28084u;
                    c.V0 = e.ReadU32(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                    // g keeps the loaded value for the tracker, which needs the compare's source
                    // operand after V0 has been replaced by the 0 or 1 result; the other short
                    // locals in this method serve the same purpose.
                    uint g = c.V0;
                    // The compare is signed, so a global word with its top bit set counts as
                    // negative and also returns here.
                    c.V0 = (int)c.V0 < 289 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)289, c.V0, g);
                    if (c.V0 != 0u) {
                        goto L9;
                    }
                    // The word at +124 counts calls made while that gate is open. It is
                    // incremented and written back on each of them, and while the new value is
                    // below 257 nothing more happens.
                    c.V0 = e.ReadU32(c.S1 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
                    uint h = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, h);
                    uint i = c.V1;
                    c.V0 = (int)c.V1 < 257 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)257, c.V0, i);
                    if (c.V0 != 0u) {
                        e.WriteU32(c.S1 + 124u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124u, c.V1);
                        goto L9;
                    }
                    // From 257 on, certain counter values schedule the timer at +128: 512 stores
                    // 1, 1024 stores 0 and sets +132 to 32, and 1408 stores 3. Other values leave
                    // +128 and +132 as they are. The call that raises +124 from 1023 to 1024 is
                    // the one that writes 0 and 32.
                    e.WriteU32(c.S1 + 124u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124u, c.V1);
                    c.V0 = 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // V1 holds the already incremented counter, so the match happens on the call
                    // that reaches 512, not on the one after it.
                    if (c.V1 != c.V0) {
                        c.V0 = 1024u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1024u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L0;
                    }
                    // V0 now holds 1024; when V1 differs it is reloaded with 1408 for the last
                    // test.
                    if (c.V1 != c.V0) {
                        c.V0 = 1408u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1408u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S1 + 128u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 128u, 0u);
                        e.WriteU32(c.S1 + 132u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132u, c.V0);
                        goto L1;
                    }
                    // No match with 1408 either: the +128 store at L0 is skipped.
                    if (c.V1 != c.V0) {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L1;
                    }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// L0 is shared by the 512 and 1408 cases, with V0 holding 1 or 3 respectively.
L0: ;
                    e.WriteU32(c.S1 + 128u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
// L1 is reached for every counter value of 257 or more, matched or not.
L1: ;
                    // The halfword at +84 is a countdown. While nonzero it is decreased by one,
                    // stored back, and the method returns. Only when it is already zero are +120
                    // and +116 compared, and if +120 is smaller (signed), func_80107C44 is called
                    // with the record in A0.
                    c.V0 = e.ReadU16(c.S1 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                    if (c.V0 != 0u) {
                        uint j = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, j);
                    } else {
                        // In this arm the decremented value is never stored, so the countdown
                        // stays at zero and the +120 versus +116 test repeats on every later call.
                        uint k = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, k);
                        c.V0 = e.ReadU32(c.S1 + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
                        c.V1 = e.ReadU32(c.S1 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                        uint l = c.V0;
                        uint m2 = c.V1;
                        c.V0 = (int)l < (int)m2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, l, m2);
                        if (c.V0 == 0u) {
                            goto L9;
                        }
                        // The record goes in A0 as the only argument set up here; RA is loaded
                        // with a fixed return address so the callee sees the register state it
                        // would on a jump-and-link.
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148564940u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80107C44(c, m);
                        goto L9;
                    }
                    // Reached only from the nonzero arm: the decremented countdown is written back
                    // as 16 bits.
                    e.WriteU16(c.S1 + 84u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                    goto L9;
                }
                // States other than 255 and 3 continue at the shared code below with V0 already
                // holding base, which the next global read needs.
                if (c.V1 != c.V0) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // State 3 returns at once when the halfword at base - 27876 is nonzero,
                    // setting only A0 and leaving the record as it is.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = c.V0 - 27876u;
                    c.V0 = e.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    if (c.V0 != 0u) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        goto L9;
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // The step at +96 is added to +88 with wrapping 32-bit arithmetic, and the sum
                    // is stored before func_80027134 runs with the record in A0.
                    c.V0 = e.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    c.V1 = e.ReadU32(c.S1 + 96u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96u, c.V1);
                    uint n = c.V0;
                    uint o = c.V1;
                    c.V0 = n + o;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, n, o);
                    e.WriteU32(c.S1 + 88u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    c.RA = 2148565004u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Only a result of -1 (4294967295) in V0 is handled apart from the rest.
                    CastlevaniaChronicles_main.func_80027134(c, m);
                    c.V1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    if (c.V0 != c.V1) {
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    } else {
                        // Result -1: byte +8 selects an entry in a global table at base - 22456,
                        // the word at offset 136 of that entry is decreased by one, byte +1 is
                        // cleared and the method returns.
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.S0 = e.ReadU8(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        uint p = c.A0;
                        c.A0 = c.A0 - 22456u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, p);
                        uint q = c.S0;
                        // The index is multiplied by 180 with shifts and adds: x*2 + x = 3x, 3x*16
                        // - 3x = 45x, then 45x*4 = 180x. An index of 2 gives 360, so that entry
                        // starts 360 bytes past the table base. Every table lookup in this method
                        // uses this same sequence.
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, q);
                        uint r = c.V1;
                        uint s = c.S0;
                        c.V1 = r + s;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, r, s);
                        uint t = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t);
                        uint u = c.V0;
                        uint v = c.V1;
                        c.V0 = u - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, u, v);
                        uint w = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, w);
                        uint x = c.V0;
                        uint y = c.A0;
                        c.V0 = x + y;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x, y);
                        c.V1 = e.ReadU32(c.V0 + 136u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 136u, c.V1);
                        uint z = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, z);
                        e.WriteU32(c.V0 + 136u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 136u, c.V1);
                        e.WriteU8(c.S1 + 1u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                        goto L9;
                    }
                    // Any other result steps the timer at +128 down by one and returns while it is
                    // nonzero. A timer of 0 on entry wraps to 4294967295 and keeps counting from
                    // there.
                    c.V0 = e.ReadU32(c.S1 + 128u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                    uint aa = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, aa);
                    if (c.V0 != 0u) {
                        e.WriteU32(c.S1 + 128u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                        goto L9;
                    }
                    // On reaching zero the timer is reloaded with 4 and +116 is toggled: a +116 of
                    // 4 becomes 5, any other value becomes 4. So a +116 of 4 turns to 5 on this
                    // call and back to 4 four calls later.
                    e.WriteU32(c.S1 + 128u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                    c.V0 = e.ReadU32(c.S1 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                    c.V1 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    if (c.V0 != c.V1) {
                        e.WriteU32(c.S1 + 128u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 128u, c.V1);
                    } else {
                        e.WriteU32(c.S1 + 128u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 128u, c.V1);
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        goto L9;
                    }
                    e.WriteU32(c.S1 + 116u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 116u, c.V1);
                    goto L9;
                }
                // Remaining states test the halfword at base - 27876 again. Nonzero skips the
                // per-state logic and only advances +92 by a global word, after this block; zero
                // runs the state logic below.
                uint address3 = c.V0 - 27876u;
                c.V0 = e.ReadU16(address3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                if (c.V0 != 0u) {
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    // 65536 | 8192 gives 73728, the upper limit for +92 checked a few lines down.
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The +96 and +100 steps are copied to the SP+32 and SP+36 slots; the state 1
                    // branch later passes the addresses of these slots to func_80028638 and reads
                    // them back afterwards.
                    c.A2 = e.ReadU32(c.S1 + 96u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 96u, c.A2);
                    c.A1 = e.ReadU32(c.S1 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
                    uint m4 = c.A0;
                    c.A0 = c.A0 | 8192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)8192, c.A0, m4);
                    e.WriteU32(c.SP + 32u, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 32u, c.A2);
                    e.WriteU32(c.SP + 36u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 36u, c.A1);
                    // Bits 14 and 15 of the flags word at +144 are cleared on every pass (mask
                    // 16383); the clamp below sets one of them again only when +88 hits a limit,
                    // so they reflect the current pass alone.
                    c.V0 = e.ReadU32(c.S1 + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                    c.V1 = e.ReadU32(c.S1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                    uint n4 = c.V0;
                    c.V0 = c.V0 & 16383u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, n4);
                    uint o4 = c.V1;
                    uint p4 = c.A1;
                    // +92 is advanced by the +100 step, and the signed compare checks the sum
                    // against the 73728 limit.
                    c.V1 = o4 + p4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, o4, p4);
                    uint q4 = c.A0;
                    uint r4 = c.V1;
                    c.A0 = (int)q4 < (int)r4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, q4, r4);
                    // The masked flags are stored before the limit test so both outcomes keep the
                    // cleared clamp bits.
                    e.WriteU32(c.S1 + 144u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                    if (c.A0 == 0u) {
                        e.WriteU32(c.S1 + 92u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    } else {
                        // Past the limit the new +92 is kept, the word at offset 120 of the table
                        // entry for byte +8 is decreased by one, byte +1 is cleared, and the
                        // method returns without running any state logic.
                        e.WriteU32(c.S1 + 92u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.S0 = e.ReadU8(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        uint s4 = c.A0;
                        c.A0 = c.A0 - 22456u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, s4);
                        uint t4 = c.S0;
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, t4);
                        uint u4 = c.V1;
                        uint v4 = c.S0;
                        c.V1 = u4 + v4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, u4, v4);
                        uint w4 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, w4);
                        uint x4 = c.V0;
                        uint y4 = c.V1;
                        c.V0 = x4 - y4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, x4, y4);
                        uint z4 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, z4);
                        uint aa2 = c.V0;
                        uint ba = c.A0;
                        c.V0 = aa2 + ba;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, aa2, ba);
                        c.V1 = e.ReadU32(c.V0 + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 120u, c.V1);
                        uint ca = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, ca);
                        e.WriteU32(c.V0 + 120u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 120u, c.V1);
                        e.WriteU8(c.S1 + 1u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                        goto L9;
                    }
                    // +88 is advanced by the +96 step still held in A2 and stored as is.
                    c.V0 = e.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    uint da = c.V0;
                    uint ea = c.A2;
                    c.V0 = da + ea;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, da, ea);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    if ((int)c.V1 >= 0) {
                        e.WriteU32(c.S1 + 88u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
                    } else {
                        // Adding 255 to a negative copy makes the arithmetic shift by 8 below
                        // round toward zero like a signed division by 256: -300 becomes -45, and
                        // -45 >> 8 gives -1, whereas -300 >> 8 would give -2.
                        e.WriteU32(c.S1 + 88u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
                        uint fa = c.V1;
                        c.V1 = c.V1 + 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, fa);
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The halfword H at base - 28088 is sign-extended, so it may be negative; S0
                    // becomes the integer part of +88 minus H, the offset the clamp works on.
                    c.A0 = (uint)(short)e.ReadU16(c.V0 - 28088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 28088u, c.A0);
                    uint ga = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, ga);
                    uint ha = c.V0;
                    uint ia = c.A0;
                    c.S0 = ha - ia;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 4, c.S0, ha, ia);
                    uint ja = c.S0;
                    // Lower clamp: an offset below 17 sets +88 to (H + 17) << 8 and bit 14 (16384)
                    // in +144. With H = 100 and +88 = 4096 the offset is 16 - 100 = -84, so +88
                    // becomes 117 << 8 = 29952.
                    c.V0 = (int)c.S0 < 17 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)17, c.V0, ja);
                    if (c.V0 == 0u) {
                        uint ka = c.A0;
                        c.V0 = c.A0 + 17u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)17, c.V0, ka);
                    } else {
                        uint la = c.A0;
                        c.V0 = c.A0 + 17u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)17, c.V0, la);
                        c.V1 = e.ReadU32(c.S1 + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 144u, c.V1);
                        uint ma = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, ma);
                        e.WriteU32(c.S1 + 88u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                        uint na = c.V1;
                        c.V1 = c.V1 | 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)16384, c.V1, na);
                        goto L2;
                    }
                    uint oa = c.S0;
                    // Upper clamp: an offset of 240 or more sets +88 to (H + 239) << 8 and bit 15
                    // (32768); offsets from 17 to 239 leave +88 and +144 alone and jump to L3.
                    c.V0 = (int)c.S0 < 240 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)240, c.V0, oa);
                    if (c.V0 != 0u) {
                        uint pa = c.A0;
                        c.V0 = c.A0 + 239u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)239, c.V0, pa);
                        goto L3;
                    }
                    uint qa = c.A0;
                    c.V0 = c.A0 + 239u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)239, c.V0, qa);
                    c.V1 = e.ReadU32(c.S1 + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 144u, c.V1);
                    uint ra = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, ra);
                    e.WriteU32(c.S1 + 88u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    uint sa = c.V1;
                    c.V1 = c.V1 | 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)32768, c.V1, sa);
// L2 stores the flags word with the clamp bit just set; the in-range path skips it because +144
// was already written above.
L2: ;
                    e.WriteU32(c.S1 + 144u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 144u, c.V1);
// L3 reloads the state byte and dispatches on it: 0 here, then 1, 2 and 4 further down; any other
// value goes straight to L8.
L3: ;
                    c.V1 = e.ReadU8(c.S1 + 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 != 0u) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // State 0: when the global word at base - 28084 equals exactly 256, the
                        // state becomes 4 and the rest of this arm is skipped by jumping to L7.
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = e.ReadU32(c.V0 - 28084u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28084u, c.V1);
                        c.V0 = 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.S1 + 5u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                            goto L7;
                        }
                        // S2 gets the distance between the global word at base - 22520 and +88:
                        // the difference is made absolute and shifted right by 8.
                        uint address4 = c.V0 - 22520u;
                        c.V0 = e.ReadU32(address4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
                        c.V1 = e.ReadU32(c.S1 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                        uint ta = c.V0;
                        uint ua = c.V1;
                        c.V0 = ta - ua;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ta, ua);
                        if ((int)c.V0 < 0) {
                            uint va = 0u;
                            uint wa = c.V0;
                            c.V0 = va - wa;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, va, wa);
                        }
                        if ((int)c.V0 >= 0) {
                            uint xa = c.V0;
                            c.S2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, xa);
                        } else {
                            // This arm runs only when negation could not make the difference
                            // non-negative; it rounds toward zero as elsewhere.
                            uint ya = c.V0;
                            c.S2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, ya);
                            uint za = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, za);
                            uint ab = c.V0;
                            c.S2 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 8, c.S2, ab);
                        }
                        // A +92 above 64000 (signed) only decreases the +100 step by 6; at or
                        // below it the code picks new steps and may change the state.
                        uint bb = 0u;
                        c.V0 = 64000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)64000, c.V0, bb);
                        c.V1 = e.ReadU32(c.S1 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                        c.S0 = e.ReadU8(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        uint cb = c.V0;
                        uint db = c.V1;
                        c.V0 = (int)cb < (int)db ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, cb, db);
                        if (c.V0 == 0u) {
                            c.RA = 2148565492u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_80014754 runs with no arguments prepared here. Its V0 result is
                            // ANDed with the word at offset 128 of the table entry for byte +8;
                            // the lookup relies on S0 still holding that byte after the call.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.A1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            uint eb = c.A1;
                            c.A1 = c.A1 - 22456u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-22456), c.A1, eb);
                            uint fb = c.S0;
                            c.A0 = c.S0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 1, c.A0, fb);
                            uint gb = c.A0;
                            uint hb = c.S0;
                            c.A0 = gb + hb;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, gb, hb);
                            uint ib = c.A0;
                            c.V1 = c.A0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, ib);
                            uint jb = c.V1;
                            uint kb = c.A0;
                            c.V1 = jb - kb;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, jb, kb);
                            uint lb = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lb);
                            uint mb = c.V1;
                            uint nb = c.A1;
                            c.V1 = mb + nb;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, mb, nb);
                            uint address5 = c.V1 + 128u;
                            c.V1 = e.ReadU32(address5);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address5, c.V1);
                            uint ob = c.V0;
                            uint pb = c.V1;
                            c.V0 = ob & pb;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ob, pb);
                            // A nonzero AND, or a distance in S2 below 33, leads to picking new
                            // steps below. Otherwise the state becomes 1 with +100 = -2048
                            // (4294965248), +96 = 0 and +116 = 2, and control goes to L5.
                            if (c.V0 != 0u) {
                                uint qb = c.S2;
                                c.V0 = (int)c.S2 < 33 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)33, c.V0, qb);
                            } else {
                                uint rb = c.S2;
                                c.V0 = (int)c.S2 < 33 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)33, c.V0, rb);
                                if (c.V0 != 0u) {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    e.WriteU8(c.S1 + 5u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                    c.V0 = 4294965248u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    e.WriteU32(c.S1 + 100u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    e.WriteU32(c.S1 + 96u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                                    e.WriteU32(c.S1 + 116u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                    goto L5;
                                }
                            }
                            // func_80014754 is called again and bit 0 of its result picks the new
                            // +100 step: 128 when set, 256 when clear.
                            c.RA = 2148565588u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint sb = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, sb);
                            if (c.V0 != 0u) {
                                c.V0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 256u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU32(c.S1 + 100u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                            // The sign of the new +96 step first comes from the clamp bits: bit 15
                            // set gives 128, bit 14 alone gives -128. With neither bit set the
                            // distance to the global word at base - 22520 decides, below.
                            c.V1 = e.ReadU32(c.S1 + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 144u, c.V1);
                            uint tb = c.V1;
                            c.V0 = c.V1 & 49152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)49152, c.V0, tb);
                            if (c.V0 == 0u) {
                                c.S0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            } else {
                                c.S0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                uint ub = c.V1;
                                c.V0 = c.V1 & 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)32768, c.V0, ub);
                                if (c.V0 != 0u) {
                                    goto L4;
                                }
                                c.S0 = 4294967168u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                goto L4;
                            }
                            // The signed difference +88 minus that global word is rounded toward
                            // zero, shifted by 8 and made absolute.
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = e.ReadU32(c.S1 + 88u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                            c.V1 = e.ReadU32(c.V0 - 22520u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
                            uint vb = c.A0;
                            uint wb = c.V1;
                            c.V0 = vb - wb;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, vb, wb);
                            if ((int)c.V0 < 0) {
                                uint xb = c.V0;
                                c.V0 = c.V0 + 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, xb);
                            }
                            uint yb = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, yb);
                            if ((int)c.V0 < 0) {
                                uint zb = 0u;
                                uint ac = c.V0;
                                c.V0 = zb - ac;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zb, ac);
                            }
                            uint bc = c.V0;
                            c.V0 = (int)c.V0 < 64 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)64, c.V0, bc);
                            // Under 64, another func_80014754 call decides, and bit 0 set gives
                            // -128. From 64 up the step is -128 when the global word is less than
                            // +88 (signed), so +88, which gains +96 each pass, moves toward it.
                            // With +88 = 51200 and the global word at 25600 the distance is 100
                            // and the step becomes -128.
                            if (c.V0 != 0u) {
                                c.RA = 2148565716u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint cc = c.V0;
                                c.V0 = c.V0 & 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, cc);
                            } else {
                                uint dc = c.V1;
                                uint ec = c.A0;
                                c.V0 = (int)dc < (int)ec ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, dc, ec);
                            }
                            if (c.V0 != 0u) {
                                c.S0 = 4294967168u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            }
// L4 stores the chosen step; each path through this arm that does not change state writes +96
// here.
L4: ;
                            e.WriteU32(c.S1 + 96u, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 96u, c.S0);
                        } else {
                            // Above 64000 the +100 step shrinks by 6 on each such pass.
                            c.V0 = e.ReadU32(c.S1 + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                            uint fc = c.V0;
                            c.V0 = c.V0 - 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-6), c.V0, fc);
                            e.WriteU32(c.S1 + 100u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                        }
// L5: the +128 timer counts down, and on reaching zero it is reloaded from +132 while bit 0 of
// +116 is flipped with an exclusive or, so 2 becomes 3 and 3 becomes 2. A timer of 0 on entry
// wraps to 4294967295.
L5: ;
                        c.V0 = e.ReadU32(c.S1 + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                        uint gc = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, gc);
                        if (c.V0 != 0u) {
                            e.WriteU32(c.S1 + 128u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                            goto L7;
                        }
                        e.WriteU32(c.S1 + 128u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                        c.V0 = e.ReadU32(c.S1 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                        c.V1 = e.ReadU32(c.S1 + 132u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 132u, c.V1);
                        uint hc = c.V0;
                        c.V0 = c.V0 ^ 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, hc);
                        e.WriteU32(c.S1 + 128u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 128u, c.V1);
                        e.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        goto L7;
                    }
                    // State 1: func_80028638 gets the global word at base - 22520 and the word
                    // after it in A0 and A1, plus the addresses of the SP+32 and SP+36 slots in A2
                    // and A3; both slots are read back after the call.
                    if (c.V1 != c.V0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        uint sp1 = c.SP;
                        c.A2 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)32, c.A2, sp1);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = e.ReadU32(c.V0 - 22520u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520u, c.A0);
                        uint hi1 = c.V0;
                        c.V0 = c.V0 - 22520u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, hi1);
                        c.A1 = e.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4u, c.A1);
                        uint sp2 = c.SP;
                        c.A3 = c.SP + 36u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)36, c.A3, sp2);
                        c.RA = 2148565844u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        // +88 is rounded toward zero and shifted by 8, then H is subtracted; S2
                        // becomes the SP+32 value minus that result.
                        c.A0 = e.ReadU32(c.S1 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                        if ((int)c.A0 < 0) {
                            uint ic = c.A0;
                            c.A0 = c.A0 + 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, ic);
                        }
                        uint jc = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, jc);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint address6 = c.V0 - 28088u;
                        c.V0 = (uint)(short)e.ReadU16(address6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
                        c.V1 = e.ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                        uint kc = c.A0;
                        uint lc = c.V0;
                        c.S0 = kc - lc;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 2, c.S0, kc, lc);
                        uint mc = c.V1;
                        uint nc = c.S0;
                        c.S2 = mc - nc;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 16, c.S2, mc, nc);
                        // V1 becomes the SP+36 value minus +92 >> 8; this shift has no rounding
                        // step, so a negative +92 rounds down.
                        c.V0 = e.ReadU32(c.S1 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                        c.V1 = e.ReadU32(c.SP + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                        uint oc = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oc);
                        // Only S2 is made absolute; V1 keeps its sign, so a negative V1 always
                        // passes the under-32 test below.
                        if ((int)c.S2 >= 0) {
                            uint pc = c.V1;
                            uint qc = c.V0;
                            c.V1 = pc - qc;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, pc, qc);
                        } else {
                            uint rc = c.V1;
                            uint sc = c.V0;
                            c.V1 = rc - sc;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rc, sc);
                            uint tc = 0u;
                            uint uc = c.S2;
                            c.S2 = tc - uc;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 18, c.S2, tc, uc);
                        }
                        // A +100 step of zero or less goes straight to the bit 12 check. A
                        // positive step changes to state 2 only when S2 is at least 49, V1 is
                        // below 32, and the byte at base - 27924 is not less than the word at
                        // offset 136 of the table entry for byte +8.
                        c.V0 = e.ReadU32(c.S1 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                        c.S0 = e.ReadU8(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                        if ((int)c.V0 <= 0) {
                            uint vc = c.S2;
                            c.V0 = (int)c.S2 < 49 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)49, c.V0, vc);
                        } else {
                            uint wc = c.S2;
                            c.V0 = (int)c.S2 < 49 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)49, c.V0, wc);
                            if (c.V0 != 0u) {
                                uint xc = c.V1;
                                c.V0 = (int)c.V1 < 32 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)32, c.V0, xc);
                            } else {
                                uint yc = c.V1;
                                c.V0 = (int)c.V1 < 32 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)32, c.V0, yc);
                                if (c.V0 == 0u) {
                                    c.A0 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                } else {
                                    c.A0 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    uint zc = c.A0;
                                    c.A0 = c.A0 - 22456u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, zc);
                                    uint ad = c.S0;
                                    c.V1 = c.S0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, ad);
                                    uint bd = c.V1;
                                    uint cd = c.S0;
                                    c.V1 = bd + cd;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, bd, cd);
                                    uint dd = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dd);
                                    uint ed = c.V0;
                                    uint fd = c.V1;
                                    c.V0 = ed - fd;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ed, fd);
                                    uint gd = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, gd);
                                    uint hd = c.V0;
                                    uint id2 = c.A0;
                                    c.V0 = hd + id2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, hd, id2);
                                    c.V1 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = e.ReadU8(c.V1 - 27924u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    uint address7 = c.V0 + 136u;
                                    c.V0 = e.ReadU32(address7);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address7, c.V0);
                                    uint jd = c.V1;
                                    uint kd = c.V0;
                                    c.V1 = (int)jd < (int)kd ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, jd, kd);
                                    if (c.V1 != 0u) {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // Entering state 2 sets +5 to 2, the +84 countdown to 6
                                        // and +116 to 3, and clears bit 12 (4096) of +144 with the
                                        // mask 4294963199, so the bit 12 step can run again later.
                                        e.WriteU8(c.S1 + 5u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                        c.V0 = 6u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        e.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                        c.V0 = 3u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        e.WriteU32(c.S1 + 116u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                        c.V0 = e.ReadU32(c.S1 + 144u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                                        c.V1 = 4294963199u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                        uint ld = c.V0;
                                        uint md = c.V1;
                                        c.V0 = ld & md;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ld, md);
                                        e.WriteU32(c.S1 + 144u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                                        goto L6;
                                    }
                                }
                            }
                        }
                        // Bit 12 (4096) of +144 lets the following step run once until cleared.
                        // When the bit is clear and +92 exceeds 57343 (signed), the bit is set and
                        // func_80015C88 is called with 17.
                        c.A1 = e.ReadU32(c.S1 + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 144u, c.A1);
                        uint nd = c.A1;
                        c.V0 = c.A1 & 4096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)4096, c.V0, nd);
                        if (c.V0 != 0u) {
                            uint od = 0u;
                            c.V0 = 57343u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)57343, c.V0, od);
                            goto L6;
                        }
                        uint pd = 0u;
                        c.V0 = 57343u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)57343, c.V0, pd);
                        c.V1 = e.ReadU32(c.S1 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                        uint qd = c.V0;
                        uint rd = c.V1;
                        c.V0 = (int)qd < (int)rd ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, qd, rd);
                        if (c.V0 == 0u) {
                            c.A0 = 17u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            goto L6;
                        }
                        c.A0 = 17u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        uint sd = c.A1;
                        c.V0 = c.A1 | 4096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, (ushort)4096, c.V0, sd);
                        e.WriteU32(c.S1 + 144u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                        c.RA = 2148566092u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        // The two-word block at SP+16 holds +88 >> 8, rounded toward zero,
                        // followed by 56, and its address is passed in A0 to func_8002921C.
                        c.V0 = 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        c.V0 = e.ReadU32(c.S1 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                        if ((int)c.V0 < 0) {
                            uint td = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, td);
                        }
                        uint ud = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ud);
                        e.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        uint sp3 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp3);
                        c.RA = 2148566136u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A result of -1 skips the write. Any other result is used as a table
                        // index, and offset 92 of that 180-byte entry receives this record's +92
                        // minus 8192. S0 holds the returned index here, not byte +8.
                        CastlevaniaChronicles_main.func_8002921C(c, m);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S0 == c.V0) {
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            goto L6;
                        }
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint vd = c.A0;
                        c.A0 = c.A0 - 22456u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, vd);
                        uint wd = c.S0;
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, wd);
                        uint xd = c.V1;
                        uint yd = c.S0;
                        c.V1 = xd + yd;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, xd, yd);
                        uint zd = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, zd);
                        uint ae = c.V0;
                        uint be = c.V1;
                        c.V0 = ae - be;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ae, be);
                        uint ce = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ce);
                        c.V1 = e.ReadU32(c.S1 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                        uint de = c.V0;
                        uint ee = c.A0;
                        c.V0 = de + ee;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, de, ee);
                        uint fe = c.V1;
                        // With +92 = 60000 the value written is 51808.
                        c.V1 = c.V1 - 8192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-8192), c.V1, fe);
                        e.WriteU32(c.V0 + 92u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92u, c.V1);
                        goto L6;
                    }
                    // State 2 runs the +84 countdown: while nonzero it is decreased and stored,
                    // and reaching zero calls func_80107DB8 with the record. When it is already
                    // zero on entry, the same bit 12 step as in state 1 runs, with an offset of
                    // 4096 instead of 8192, and the countdown stays at zero.
                    if (c.V1 != c.V0) {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = e.ReadU16(c.S1 + 84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                        if (c.V0 != 0u) {
                            uint ge = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, ge);
                        } else {
                            uint he = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, he);
                            c.A1 = e.ReadU32(c.S1 + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 144u, c.A1);
                            uint ie = c.A1;
                            c.V0 = c.A1 & 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)4096, c.V0, ie);
                            if (c.V0 != 0u) {
                                uint je = 0u;
                                c.V0 = 57343u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)57343, c.V0, je);
                                goto L6;
                            }
                            uint ke = 0u;
                            c.V0 = 57343u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)57343, c.V0, ke);
                            c.V1 = e.ReadU32(c.S1 + 92u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                            uint le = c.V0;
                            uint me = c.V1;
                            c.V0 = (int)le < (int)me ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, le, me);
                            if (c.V0 == 0u) {
                                c.A0 = 17u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                goto L6;
                            }
                            c.A0 = 17u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            uint ne = c.A1;
                            c.V0 = c.A1 | 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, (ushort)4096, c.V0, ne);
                            e.WriteU32(c.S1 + 144u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                            c.RA = 2148566272u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            c.V0 = 56u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                            c.V0 = e.ReadU32(c.S1 + 88u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                            if ((int)c.V0 < 0) {
                                uint oe = c.V0;
                                c.V0 = c.V0 + 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, oe);
                            }
                            uint pe = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pe);
                            e.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            uint sp4 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp4);
                            c.RA = 2148566316u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8002921C(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S0 == c.V0) {
                                c.A0 = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                goto L6;
                            }
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            uint qe = c.A0;
                            c.A0 = c.A0 - 22456u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, qe);
                            uint re = c.S0;
                            c.V1 = c.S0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, re);
                            uint se = c.V1;
                            uint te = c.S0;
                            c.V1 = se + te;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, se, te);
                            uint ue = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ue);
                            uint ve = c.V0;
                            uint we = c.V1;
                            c.V0 = ve - we;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ve, we);
                            uint xe = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, xe);
                            c.V1 = e.ReadU32(c.S1 + 92u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                            uint ye = c.V0;
                            uint ze = c.A0;
                            c.V0 = ye + ze;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ye, ze);
                            uint af = c.V1;
                            // With +92 = 60000 the value written is 55904.
                            c.V1 = c.V1 - 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-4096), c.V1, af);
                            e.WriteU32(c.V0 + 92u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92u, c.V1);
                            goto L6;
                        }
                        e.WriteU16(c.S1 + 84u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                        uint bf = c.V0;
                        // The stored value is masked to 16 bits before the zero test, so a
                        // countdown going from 1 to 0 triggers func_80107DB8 on that same call.
                        c.V0 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, bf);
                        if (c.V0 != 0u) {
                            goto L6;
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148566400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80107DB8(c, m);
                        goto L6;
                    }
                    // Any state other than 0, 1, 2 and 4 that gets this far jumps to L8 and skips
                    // the +56 adjustment.
                    if (c.V1 != c.V0) {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L8;
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// L6 is shared by states 1, 2 and 4: the +100 step grows by 56 on every pass. State 0 reaches L7
// without it.
L6: ;
                    c.V0 = e.ReadU32(c.S1 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                    uint cf = c.V0;
                    c.V0 = c.V0 + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)56, c.V0, cf);
                    e.WriteU32(c.S1 + 100u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                    goto L7;
                }
                // Gate set: +92 is advanced by the global word at base - 28084 instead of by +100,
                // and the same 73728 limit applies.
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                uint address8 = c.A0 - 28084u;
                c.A0 = e.ReadU32(address8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, address8, c.A0);
                uint df = c.V1;
                c.V1 = c.V1 | 8192u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)8192, c.V1, df);
                uint ef = c.V0;
                uint ff = c.A0;
                c.V0 = ef + ff;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ef, ff);
                uint gf = c.V1;
                uint hf = c.V0;
                c.V1 = (int)gf < (int)hf ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, gf, hf);
                if (c.V1 == 0u) {
                    e.WriteU32(c.S1 + 92u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                } else {
                    // Past the limit the new +92 is kept, the table count at offset 120 for byte
                    // +8 is decreased, bytes +1 and +4 are cleared, and the method returns.
                    e.WriteU32(c.S1 + 92u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.S0 = e.ReadU8(c.S1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    uint if2 = c.A0;
                    c.A0 = c.A0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, if2);
                    uint jf = c.S0;
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, jf);
                    uint kf = c.V1;
                    uint lf = c.S0;
                    c.V1 = kf + lf;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, kf, lf);
                    uint mf = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, mf);
                    uint nf = c.V0;
                    uint of = c.V1;
                    c.V0 = nf - of;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, nf, of);
                    uint pf = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pf);
                    uint qf = c.V0;
                    uint rf = c.A0;
                    c.V0 = qf + rf;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, qf, rf);
                    c.V1 = e.ReadU32(c.V0 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 120u, c.V1);
                    uint sf = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, sf);
                    e.WriteU32(c.V0 + 120u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 120u, c.V1);
                    e.WriteU8(c.S1 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                    e.WriteU8(c.S1 + 4u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                    goto L9;
                }
// L7 and L8 meet with V0 holding base; L7 reloads it because the paths that reach it may have
// changed V0.
L7: ;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
L8: ;
                // Byte +6 becomes 0 when the global word at base - 22520 is less than +88 (signed)
                // and 1 otherwise; a global word of 25600 and +88 of 30000 give 0.
                c.V1 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                uint address9 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address9);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address9, c.V0);
                uint tf = c.V0;
                uint uf = c.V1;
                c.V0 = (int)tf < (int)uf ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tf, uf);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.S1 + 6u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0u);
                    goto L9;
                }
                e.WriteU8(c.S1 + 6u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                goto L9;
            }
            // Release path. State 3 and any other state differ only in which table count is
            // decreased (offset 136 versus 120), in A3 (0 versus 1), and in A2: state 3 passes +92
            // unchanged, the others +92 + 4096.
            c.V1 = e.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                // A zero byte +11 returns with the record untouched; since +11 is cleared below,
                // later calls return here unless something sets it again.
                c.V0 = e.ReadU8(c.S1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    goto L9;
                }
                // func_80015C88 is called with A0 = 1, the routine the bit 12 step calls with 17.
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148566616u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // S0 is loaded after the call, so the table index reflects byte +8 as it stands
                // once func_80015C88 has returned.
                c.S0 = e.ReadU8(c.S1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                uint uf2 = c.A0;
                c.A0 = c.A0 - 22456u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, uf2);
                e.WriteU8(c.S1 + 11u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11u, 0u);
                e.WriteU16(c.S1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0u);
                uint vf = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, vf);
                uint wf = c.V1;
                uint xf = c.S0;
                c.V1 = wf + xf;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, wf, xf);
                uint yf = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, yf);
                uint zf = c.V0;
                uint ag = c.V1;
                c.V0 = zf - ag;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, zf, ag);
                uint bg = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, bg);
                uint cg = c.V0;
                uint dg = c.A0;
                c.V0 = cg + dg;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cg, dg);
                c.V1 = e.ReadU32(c.V0 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 136u, c.V1);
                // A3 must survive until func_80029658; no call is made in between, so the argument
                // registers set from here on are still intact at that call.
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                uint eg = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, eg);
                e.WriteU32(c.V0 + 136u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 136u, c.V1);
                // A1 and A2 take +88 and +92 as they are now and A0 takes 15, completing the four
                // arguments for func_80029658.
                c.A1 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                c.A2 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
                c.A0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                e.WriteU8(c.S1 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                e.WriteU8(c.S1 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                e.WriteU8(c.S1 + 3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
            } else {
                // Same gate as the state 3 arm: byte +11 must be nonzero.
                c.V0 = e.ReadU8(c.S1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    goto L9;
                }
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148566728u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.S0 = e.ReadU8(c.S1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                uint egf = c.A0;
                c.A0 = c.A0 - 22456u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, egf);
                uint fg = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, fg);
                uint gg = c.V1;
                uint hg = c.S0;
                c.V1 = gg + hg;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, gg, hg);
                uint ig = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ig);
                uint jg = c.V0;
                uint kg = c.V1;
                c.V0 = jg - kg;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, jg, kg);
                uint lg = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lg);
                uint mg = c.V0;
                uint ng = c.A0;
                c.V0 = mg + ng;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, mg, ng);
                c.V1 = e.ReadU32(c.V0 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 120u, c.V1);
                // A3 = 1 here, against 0 in the state 3 arm.
                c.A3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                uint og = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), c.V1, og);
                e.WriteU32(c.V0 + 120u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 120u, c.V1);
                c.A1 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                c.A2 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
                c.A0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                e.WriteU8(c.S1 + 11u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11u, 0u);
                e.WriteU16(c.S1 + 84u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0u);
                e.WriteU8(c.S1 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                e.WriteU8(c.S1 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                e.WriteU8(c.S1 + 3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                uint pg = c.A2;
                // Only this arm raises the +92 argument by 4096; the record's own +92 keeps its
                // value.
                c.A2 = c.A2 + 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4096, c.A2, pg);
            }
            // Both release arms end here with A0 to A3 prepared.
            c.RA = 2148566824u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);
// L9 is the single exit: the saved registers come back from the slots they were stored in, and RA
// is restored before SP is released.
L9: ;
            c.RA = e.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
            c.S2 = e.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
            c.S1 = e.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            c.S0 = e.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            // The add matches the 56 subtracted at entry, returning SP to the caller's value.
            uint qg = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, qg);
        }
    }
}
