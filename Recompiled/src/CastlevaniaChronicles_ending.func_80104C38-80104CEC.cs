/*
 * Runs a timed spawner for an object whose pointer arrives in A1, working directly on a
 * CpuContext's registers and on PSMemory. func_80104C38_ending keeps a one-byte phase at offset 5
 * and a 16-bit countdown at offset 86. In phase 0 it claims a slot on every 16th call, then
 * switches to phase 1 with a 256-call countdown; when that expires it calls func_80029720 and
 * claims one more slot. A claimed slot comes from a fixed table of 80 entries of 48 bytes, where a
 * first byte of 255 means free, and its fields are filled from successive func_80014754 results.
 * The two small methods load A0 or V0 the same way the main method does and then hand control to a
 * fixed address through Dispatcher.Call.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_ending {

    /// <summary>
    /// Reserves 32 bytes of stack, saves RA at SP+28 and S0 at SP+24, and restores both before
    /// returning, so the caller sees SP, RA and S0 unchanged. The flags checkState and spawn stand
    /// in for jumps: checkState joins the phase test, and spawn joins the slot search.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104C38_ending(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Assumes m is a PSMemory; any other IMemory makes this cast throw InvalidCastException.
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        bool checkState = false;
        bool spawn = false;
        prev = c.SP;
        c.SP = c.SP - 32;
        // When Pgxp.Pgxp.CpuTracking is set, each register or memory update is followed by the
        // matching PgxpCpu call, with the register number of its operands (29 for SP here, 4 for
        // A0, 31 for RA). Keep each pair together when editing.
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, prev);
        // The object pointer comes in through A1; from here on A0 addresses it.
        c.A0 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // The phase byte at offset 5 selects the path: 0 is the periodic phase and 1 is the final
        // countdown. Any other value reaches neither path, so the method only builds and releases
        // its frame.
        c.V1 = mem.ReadU8(c.A0 + 5);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 == 0) {
            c.V0 = 1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Decrements the countdown at +86, and the masked copy in V0 picks the branch. A
            // stored 0 wraps to 65535 here instead of reaching zero.
            c.V0 = mem.ReadU16(c.A0 + 86);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
            prev = c.V0;
            c.V1 = c.V0 - 1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-1, c.V1, prev);
            prev = c.V1;
            c.V0 = c.V1 & 65535;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, prev);
            mem.WriteU16(c.A0 + 86, (ushort)c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 86, c.V1);
            if (c.V0 != 0) {
                prev = c.V1;
                // Only every 16th value spawns. For example, 33 becomes 32, and 32 & 15 is 0, so
                // checkState is set with V1 = 0 and V0 = 1; because they differ, the spawn path
                // runs.
                c.V0 = c.V1 & 15;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)15, c.V0, prev);
                if (c.V0 == 0) {
                    c.V1 = mem.ReadU8(c.A0 + 5);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    checkState = true;
                }
            } else {
                // The countdown has reached zero, so the object switches to phase 1 and the
                // counter is reloaded with 256. No slot is claimed on this call.
                c.V0 = 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.A0 + 5, (byte)c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
                c.V0 = 256;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.A0 + 86, (ushort)c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
            }
        } else {
            c.V0 = 1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // In phase 1, checkState is entered with V1 equal to V0, which leads to the countdown
            // branch below.
            checkState = c.V1 == c.V0;
        }
        if (checkState) {
            // Unequal values only come from phase 0, which spawns at once. V1 is reset because it
            // becomes the slot index for the search.
            if (c.V1 != c.V0) {
                c.V1 = 0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                spawn = true;
            } else {
                c.V1 = 0;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                // Phase 1 counts down from 256. At 0 it runs func_80029720 and claims one last
                // slot. The phase stays 1 and the counter stays 0, so the next call wraps it to
                // 65535, and it takes 65535 more calls to trigger again.
                c.V0 = mem.ReadU16(c.A0 + 86);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, prev);
                mem.WriteU16(c.A0 + 86, (ushort)c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
                prev = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                if (c.V0 == 0) {
                    // Each call below first loads RA with a fixed return address.
                    c.RA = 2148551900;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                    c.V1 = 0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    spawn = true;
                }
            }
        }
        if (spawn) {
            // Linear search for a free slot: A1 holds the free marker 255, A0 walks the table from
            // its base in 48-byte steps, and V1 counts the index. Interrupts.Poll runs on every
            // iteration.
            c.A1 = 255;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 2148597760;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.A0 = c.V0 + 11200;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11200, c.A0, prev);
            bool found = false;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A1) {
                    found = true;
                    break;
                }
                prev = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                // Signed compare on the index after it is incremented. Once entry 79 fails, V1
                // becomes 80 and the search ends without a match.
                c.V0 = (uint)(((int)c.V1 < 80) ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)80, c.V0, c.V1);
                if (c.V0 == 0) {
                    break;
                }
                prev = c.A0;
                c.A0 = c.A0 + 48;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, prev);
            }
            if (found) {
                Interrupts.Poll(c, m);
                // A slot was found, so A0 becomes its index, for example 2 for the third entry.
                c.A0 = c.V1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            } else {
                prev = c.A0;
                c.A0 = c.A0 + 48;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, prev);
                // No slot was found, so A0 gets -1 as a sentinel. The extra 48-byte step just
                // before has no effect, since A0 is overwritten.
                c.A0 = uint.MaxValue;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.V0 = uint.MaxValue;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // -1 means every entry is taken, so no slot is written and only V1 changes.
            if (c.A0 == c.V0) {
                prev = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, prev);
            } else {
                prev = c.A0;
                // Slot address = base + index * 48, built as ((index << 1) + index) << 4. For
                // example, index 2 gives 4 + 2 = 6, then 96 bytes past the base.
                c.V1 = c.A0 << 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                c.V0 = 2148597760;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 11200;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11200, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                // S0 keeps the slot pointer through the calls below; the caller's S0 waits at
                // SP+24.
                c.S0 = lhs + rhs;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                c.V0 = 3;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writing 3 to the first byte takes the slot out of the free state (255) before
                // any other field is filled.
                mem.WriteU8(c.S0, (byte)c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
                c.RA = 2148551996;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Each func_80014754 result in V0 is masked and offset to fill one field. Here (V0
                // & 15) - 32, in the range -32..-17, goes into the upper 16 bits of the word at
                // +8; for example, 5 gives -27 << 16.
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                c.V1 = c.V0 & 15;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)15, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 - 8;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 - 24;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-24, c.V1, prev);
                prev = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, prev);
                mem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                c.RA = 2148552020;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The word at +12 gets (V0 & 15) + 120, in the range 120..135, also shifted into
                // the upper half.
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                c.V1 = c.V0 & 15;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)15, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 + 120;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)120, c.V1, prev);
                prev = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, prev);
                mem.WriteU32(c.S0 + 12, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                c.RA = 2148552040;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                // (V0 & 15) + 40, in the range 40..55, is stored as the halfword at +4 and also
                // passed in A0 to func_8001468C. A1 and A2 point at halfwords at SP+16 and SP+18
                // in this frame, which are read back after the call.
                c.A0 = c.V0 & 15;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)15, c.A0, prev);
                prev = c.A0;
                c.A0 = c.A0 + 40;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)40, c.A0, prev);
                prev = c.SP;
                c.A1 = c.SP + 16;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, prev);
                prev = c.SP;
                c.A2 = c.SP + 18;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)18, c.A2, prev);
                mem.WriteU16(c.S0 + 4, (ushort)c.A0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 4, c.A0);
                c.RA = 2148552064;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // Both halfwords are read sign-extended and doubled into the words at +16 and +20.
                // Between them, +24 is cleared and +40 is set to 6.
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 16);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
                mem.WriteU32(c.S0 + 24, 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24, 0);
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                mem.WriteU32(c.S0 + 16, c.V1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 18);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 18, c.V1);
                c.V0 = 6;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 40, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40, c.V0);
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                mem.WriteU32(c.S0 + 20, c.V1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20, c.V1);
                c.RA = 2148552104;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, prev);
                prev = c.V0;
                // (V0 & 3) - 1 is clamped at 0, so +32 gets 0, 0, 1 or 2 for masked values 0..3.
                c.V1 = c.V0 - 1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-1, c.V1, prev);
                if ((int)c.V1 < 0) {
                    c.V1 = 0;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                mem.WriteU32(c.S0 + 32, c.V1);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 32, c.V1);
                // The byte at +1 is cleared.
                mem.WriteU8(c.S0 + 1, 0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                c.RA = 2148552136;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                // The word at +36 gets (V0 & 63) + 704, in the range 704..767, and the word at +44
                // is fixed at 304.
                c.V0 = c.V0 & 63;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 704;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)704, c.V0, prev);
                mem.WriteU32(c.S0 + 36, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                c.V0 = 304;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 44, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                c.RA = 2148552160;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                prev = c.V0;
                // The word at +28 gets (V0 & 31) + 32, in the range 32..63.
                c.V0 = c.V0 & 31;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 32;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, prev);
                mem.WriteU32(c.S0 + 28, c.V0);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
            }
        }
        // The epilogue runs on every path, including a full table or no spawn. It restores RA and
        // S0 from the frame and releases the 32 bytes.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        prev = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
        return;
    }

    /// <summary>
    /// Copies V1 into A0, as the found-slot branch does, then continues at a fixed address through
    /// Dispatcher.Call. It changes no other register itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104C94(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.A0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        Dispatcher.Call(c, m, 2148551952);
        return;
    }

    /// <summary>
    /// Loads the byte at the address in A0 into V0, the same read the slot search makes. It then
    /// continues at a fixed address through Dispatcher.Call and returns once that call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104CEC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        Dispatcher.Call(c, m, 2148551924);
        return;
    }
}
