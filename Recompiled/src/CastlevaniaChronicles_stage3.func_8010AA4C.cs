/*
 * Advances a group of four members kept in a global table of 180-byte entries. The record whose
 * pointer arrives in A0 drives the group and stays in S2 for the whole call. Record bytes choose
 * the work: byte 10 equal to 1 skips everything, byte 2 picks between the phase update and a
 * branch that calls per-member helpers and clears flags, and byte 11 arms the group or releases
 * member 3. Byte 5 is a phase number: 0 counts down, 1 steps each member through states kept in
 * the member's byte 8, and 2 runs a timed sub-sequence held in the record's byte 8. After the
 * phase work, each member's word 152 is advanced and turned into signed values at offsets 148 and
 * 96 through func_8001468C, with three further helpers called on the record. Members are found
 * through index words at record offsets 116, 120, 124 and 128, and state is shared through the
 * record, the table, a few fixed global values and a 16-byte block copied onto the stack.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

using u8 = byte;
using u16 = ushort;
using u32 = uint;
using u64 = ulong;

using s8 = sbyte;
using s16 = short;
using s32 = int;
using s64 = long;

public static partial class CastlevaniaChronicles_stage3 {
/// <summary>
/// Takes the MIPS register file in c and memory in m, and A0 must point to the record. Results
/// travel only through memory and through RA and S0 to S4, which are restored before leaving. V0,
/// V1, A0 to A3 and the T registers are left holding whatever the last step put in them, so a
/// caller cannot read a return value from V0.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8010AA4C(CpuContext c, IMemory m) {
    // The cast goes through object to reach the concrete PSMemory type, so an IMemory of any other
    // type makes it throw InvalidCastException. Reads and writes in this method go through e,
    // while the callees are handed m itself.
    PSMemory e = (PSMemory)(object)m;
    // Holds a register's value from before an update so that the guarded Pgxp call can receive
    // both the old operand and the new result.
    u32 prev;
    //  Prologue 
    u32 __prev_sp = c.SP;
    // Reserves a 64-byte frame. Offsets 16 to 28 hold the copied 16-byte block, offsets 32 and 34
    // receive the two halfword outputs of func_8001468C, and offsets 40 to 60 hold the saved S0 to
    // S4 and RA. The epilogue adds the same 64 back, and the method has no return statement, so
    // every exit passes through it.
    c.SP = c.SP - 0x40;
    // Each statement guarded by Pgxp.CpuTracking passes the step just taken to the PGXP tracker.
    // It names MIPS registers by number: 29 is SP, 18 is S2, 17 is S1, 2 is V0 and 31 is RA. The
    // values the rest of the method uses come from the unguarded statement just before it.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-64), c.SP, __prev_sp); }
    // S2 is saved before it is overwritten with the record pointer. The other callee-saved
    // registers and RA follow, each in its own slot, so the order of these stores does not matter.
    e.WriteU32((c.SP + 48), c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48, c.S2); }
    // S2 keeps the record pointer for the whole call, because A0 is reused as an argument and as a
    // loop cursor. S2 is also a saved register, so under the MIPS convention the calls below hand
    // it back unchanged.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    // V0 gets the upper half of the address of a fixed 16-byte block, and T5 then points at it.
    // Its four words are copied to SP+16 through SP+28 on every call, even on paths that never
    // read them. Only the phase 2 start reads them, taking one word per member.
    c.V0 = 2148532224u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    e.WriteU32((c.SP + 60), c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60, c.RA); }
    e.WriteU32((c.SP + 56), c.S4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56, c.S4); }
    e.WriteU32((c.SP + 52), c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52, c.S3); }
    e.WriteU32((c.SP + 44), c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44, c.S1); }
    e.WriteU32((c.SP + 40), c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40, c.S0); }
    c.T5 = c.V0 + 2296;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, (short)2296, c.T5, c.V0); }
    // The first three words are loaded before any store so that T2, T3 and T4 carry them together.
    // The fourth word then reuses T2 after its first value has been stored.
    c.T2 = e.ReadU32(c.T5);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T5, c.T2); }
    c.T3 = e.ReadU32(c.T5 + 4);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.T5 + 4, c.T3); }
    c.T4 = e.ReadU32(c.T5 + 8);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.T5 + 8, c.T4); }
    e.WriteU32((c.SP + 16), c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 16, c.T2); }
    e.WriteU32((c.SP + 20), c.T3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 20, c.T3); }
    e.WriteU32((c.SP + 24), c.T4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 24, c.T4); }
    c.T2 = e.ReadU32(c.T5 + 12);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T5 + 12, c.T2); }
    e.WriteU32((c.SP + 28), c.T2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 28, c.T2); }
    // Byte 10 equal to 1 sends control straight to the epilogue, so that call leaves the record
    // and the table untouched.
    c.V0 = e.ReadU8(c.S2 + 10);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
    // S1 starts as the constant 1. It is compared with byte 10 and with byte 9, and the byte 11
    // clear branch writes it to member 3's byte 2. Later branches reuse S1 as a loop counter, so
    // these constant uses have to come first.
    c.S1 = 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
    if (c.V0 != c.S1) {
        // A nonzero byte 2 selects the phase update. A zero byte 2 falls to the block after this
        // one, which is chosen by byte 11.
        c.V0 = e.ReadU8(c.S2 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0) {
            // RA is loaded with the address a MIPS jal at this point would leave in it. A0 still
            // holds the record pointer from entry, because nothing above has changed it.
            c.RA = 2148575936u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // The result in V0 is tested against all ones, which is -1 as a signed word. On -1 the
            // record and the marked members are cleared and the call ends. Any other result
            // continues with the update below.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 != c.V1) {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                // Byte 9 is read before the clears so that its old value decides whether the
                // members get scanned. Bytes 11, 2, 4 and 3 of the record are then zeroed, so a
                // later call finds byte 2 zero and takes the branch at the byte 11 test further
                // down.
                c.V0 = 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = e.ReadU8(c.S2 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                e.WriteU8((c.S2 + 11), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11, 0u); }
                e.WriteU8((c.S2 + 2), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 2, 0u); }
                e.WriteU8((c.S2 + 4), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 4, 0u); }
                e.WriteU8((c.S2 + 3), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 3, 0u); }
                // Both outcomes store 255 in the halfword at offset 84. Only byte 9 equal to 1
                // walks the four members. The other case jumps to clearByte9, which zeroes byte 9
                // as well.
                if (c.V1 != c.S1) {
                    e.WriteU16((c.S2 + 84), (u16)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
                    goto clearByte9;
                }
                e.WriteU16((c.S2 + 84), (u16)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
                // Loop setup: S1 counts members 0 to 3 and A2 is the table base. A1 holds 171, the
                // marker compared with each member's byte 1, and A0 walks the record's four index
                // words, four bytes apart.
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A2 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)(-22456), c.A2, c.V0); }
                c.A1 = 171u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                while (true) {
                    // Poll, from the runtime's Interrupts class, is called at the top of each pass
                    // of this loop and of every other loop in the method, before the pass touches
                    // memory.
                    Poll(c, m);
                    // To find a member, its index is read as a signed halfword and multiplied by
                    // 180 using shifts and adds. i*2+i gives 3i, <<4 gives 48i, subtracting 3i
                    // gives 45i, and <<2 gives 180i. For index 2 the steps are 6, 96, 90 and 360.
                    // Every member lookup in this method uses the same sequence.
                    c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    // S0 is the member's address, and the fields it reads and writes are byte
                    // offsets from the start of that 180-byte entry.
                    c.S0 = c.V0 + c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 6, c.S0, c.V0, c.A2); }
                    c.V0 = e.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // Only members whose byte 1 equals 171 have bytes 2, 1, 4 and 3 zeroed; the
                    // others are left as they are. Byte 1 is among the cleared bytes, so the same
                    // member does not match again on a later scan.
                    if (c.V0 == c.A1) {
                        e.WriteU8((c.S0 + 2), (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, 0u); }
                        e.WriteU8((c.S0 + 1), (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, 0u); }
                        e.WriteU8((c.S0 + 4), (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, 0u); }
                        e.WriteU8((c.S0 + 3), (byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, 0u); }
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                    // The counter is compared before A0 moves on. A0 therefore steps three times
                    // inside the loop and once more after it, ending one slot past the last index
                    // word.
                    c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                }
                prev = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                // Byte 9 is cleared after the scan and the call ends, so the phase update is
                // skipped this time.
                e.WriteU8((c.S2 + 9), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, 0u); }
                goto epilogue;
            }
            // Here byte 2 is set and func_80027134 did not return -1. Byte 11 nonzero asks for
            // arming, and byte 6 decides which comparison against a global word must pass first.
            c.V0 = e.ReadU8(c.S2 + 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0) {
                c.A0 = e.ReadU8(c.S2 + 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                if (c.A0 != 0) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The global word, called G below, sits 64 bytes below the table base. With
                    // byte 6 zero, a record word 88 smaller than G (signed) cancels through
                    // clearByte2. For example, word 88 = 100 against G = 200 cancels, while 300
                    // continues.
                    c.V1 = e.ReadU32(c.V0 - 22520);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 22520, c.V1); }
                    c.V0 = e.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88, c.V0); }
                    prev = c.V0;
                    c.V0 = (s32)prev < (s32)c.V1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1); }
                    if (c.V0 != 0) {
                        goto clearByte2;
                    }
                }
                // With byte 6 equal to 1 the test is mirrored: a G smaller than word 88 cancels.
                // Any other byte 6 value skips both tests, and equal values pass in both
                // directions.
                if (c.A0 != c.S1) {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint address1 = c.V0 - 22520;
                    c.V0 = e.ReadU32(address1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
                    c.V1 = e.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 88, c.V1); }
                    prev = c.V0;
                    c.V0 = (s32)prev < (s32)c.V1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1); }
                    if (c.V0 != 0) {
                        goto clearByte2;
                    }
                }
                // Member 3 is looked up with its index read as a full word, while the byte 11 zero
                // branch reads the same index as a signed halfword. Both reads give the same
                // member only while the upper half of the word is the sign extension of the lower
                // half.
                c.V1 = e.ReadU32(c.S2 + 128);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 128, c.V1); }
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                // Arming needs member 3's byte 11 to be set. That byte is then cleared, the
                // member's byte 7 becomes 8, and A0 = 0 routes to arm. With byte 11 clear, A0
                // becomes 1 and control goes to clearByte2, which drops byte 2 without arming.
                c.V0 = e.ReadU8(c.V1 + 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0) {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                } else {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU8((c.V1 + 11), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 11, 0u); }
                    e.WriteU8((c.V1 + 7), (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 7, c.V0); }
                    goto slotChecked;
                }
                c.A0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // A0 carries the result of the member check: 0 means arm, and anything else means
            // cancel.
            slotChecked:
                if (c.A0 == 0) {
                    goto arm;
                }
            // Clearing byte 2 ends this call early. Later calls then take the byte 2 zero branch
            // until byte 2 is set again.
            clearByte2:
                e.WriteU8((c.S2 + 2), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 2, 0u); }
                goto epilogue;
            // Calls func_80016348 with 18 in A0, then clears the record's byte 11 and sets its
            // byte 7 to 8, matching what was just written to member 3. Control then carries on
            // into the phase update in the same call.
            arm:
                c.A0 = 18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148576272u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80016348(c, m);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU8((c.S2 + 11), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11, 0u); }
                e.WriteU8((c.S2 + 7), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 7, c.V0); }
            } else {
                // Byte 11 zero: member 3 (index read as a signed halfword) has its byte 11 cleared
                // and its byte 2 set to S1, which is still 1 at this point.
                c.V1 = (u32)(s32)(s16)e.ReadU16(c.S2 + 128);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 128, c.V1); }
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0); }
                e.WriteU8((c.S0 + 11), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 11, 0u); }
                e.WriteU8((c.S0 + 2), (byte)(c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, c.S1); }
            }
            // A nonzero halfword at a fixed global address skips the phase work and the position
            // work. A1 = 0 is set on both sides because the closing loop uses A1 as its counter
            // and writes 255 to byte 2 of the four members.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint address2 = c.V0 - 27876;
            c.V0 = e.ReadU16(address2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
            if (c.V0 != 0) {
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            } else {
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                // Byte 9 zero leaves straight away, skipping even the closing loop, so the members
                // keep their byte 2.
                c.V0 = e.ReadU8(c.S2 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0) {
                    goto epilogue;
                }
                // Byte 5 is the phase. Value 0 runs the countdown at offset 132 and the timer at
                // offset 136, 1 steps the members through their byte 8 states, and 2 runs the
                // record's own byte 8 sub-sequence. Any other value reaches only the position
                // work. A2 = 1 is loaded on both sides and serves as a constant below.
                c.A1 = e.ReadU8(c.S2 + 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                if (c.A1 != 0) {
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                } else {
                    c.A2 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    // Phase 0 countdown: word 132 is decremented and stored, and a nonzero result
                    // goes straight to updateTimer. A word that was already 0 wraps to 0xFFFFFFFF
                    // and keeps counting as nonzero.
                    c.V0 = e.ReadU32(c.S2 + 132);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 132, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                    if (c.V0 != 0) {
                        e.WriteU32((c.S2 + 132), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132, c.V0); }
                    } else {
                        e.WriteU32((c.S2 + 132), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132, c.V0); }
                        // When the countdown reaches zero it reloads from member 2's word 168,
                        // whichever way the tests below go. A0 is built as 0xD6600 (878080) from
                        // an upper and a lower half. If the record's word 88 is greater than that
                        // (signed), the members are started without the G comparison.
                        c.A0 = 851968u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.V1 = (u32)(s32)(s16)e.ReadU16(c.S2 + 124);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 124, c.V1); }
                        prev = c.A0;
                        c.A0 = c.A0 | 26112;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)(26112), c.A0, prev); }
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        prev = c.V0;
                        c.V0 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                        c.S0 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0); }
                        c.V1 = e.ReadU32(c.S2 + 88);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 88, c.V1); }
                        // V0 holds member 2's word 168 so that both sides of the next test can
                        // store it as the new countdown.
                        c.V0 = e.ReadU32(c.S0 + 168);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 168, c.V0); }
                        prev = c.A0;
                        c.A0 = (s32)prev < (s32)c.V1 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(4, 4, 3, c.A0, prev, c.V1); }
                        if (c.A0 != 0) {
                            e.WriteU32((c.S2 + 132), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132, c.V0); }
                        } else {
                            e.WriteU32((c.S2 + 132), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132, c.V0); }
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.A0 = e.ReadU32(c.V0 - 22520);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 22520, c.A0); }
                            // Otherwise the start depends on G and byte 6. Word 88 below G with
                            // byte 6 zero starts the members, and word 88 above G with byte 6
                            // equal to 1 starts them too. Equality, or any other byte 6, goes to
                            // updateTimer. Example: word 88 = 500 and G = 400 start with byte 6 =
                            // 1 but not with byte 6 = 0.
                            c.V0 = (s32)c.V1 < (s32)c.A0 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                            if (c.V0 == 0) {
                                c.V0 = (s32)c.A0 < (s32)c.V1 ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1); }
                            } else {
                                c.V0 = (s32)c.A0 < (s32)c.V1 ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1); }
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                if (c.V0 == 0) {
                                    c.V0 = (s32)c.A0 < (s32)c.V1 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1); }
                                    goto startEntries;
                                }
                                c.V0 = (s32)c.A0 < (s32)c.V1 ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1); }
                            }
                            if (c.V0 == 0) {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                goto updateTimer;
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V1 = e.ReadU8(c.S2 + 6);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            if (c.V1 != c.V0) {
                                goto updateTimer;
                            }
                        }
                    // Sets the record's byte 5 to 1 and prepares the four members. Each gets byte
                    // 5 = 1, byte 8 = 0, a start delay in word 124 and flag 32 in word 144. Word
                    // 148 gains 16383 when flag 16 is clear and loses 16383 when it is set, and
                    // word 156 then becomes word 148 shifted right by 5.
                    startEntries:
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        e.WriteU8((c.S2 + 5), (byte)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, c.V0); }
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                        c.S1 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A3 = c.V0 - 22456;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, (short)(-22456), c.A3, c.V0); }
                        // In this loop S1 counts members and A1 walks the index words. A0 is the
                        // delay written to word 124, growing by 16 per member to give 0, 16, 32
                        // and 48. A3 is the table base and A2 is the value 1 written to each
                        // member's byte 5.
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                        while (true) {
                            Poll(c, m);
                            c.V0 = (u32)(s32)(s16)e.ReadU16(c.A1 + 116);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 116, c.V0); }
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                            prev = c.V1;
                            c.V1 = c.V1 + c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                            c.S0 = c.V0 + c.A3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, c.V0, c.A3); }
                            // Word 144 is read before the member's other fields change, and the
                            // flag 16 test below uses this value with 32 added.
                            c.V0 = e.ReadU32(c.S0 + 144);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                            e.WriteU8((c.S0 + 5), (byte)(c.A2));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, c.A2); }
                            e.WriteU8((c.S0 + 8), (byte)0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, 0u); }
                            e.WriteU32((c.S0 + 124), c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 124, c.A0); }
                            prev = c.V0;
                            c.V0 = c.V0 | 32;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(32), c.V0, prev); }
                            e.WriteU32((c.S0 + 144), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                            prev = c.V0;
                            c.V0 = c.V0 & 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(16), c.V0, prev); }
                            // Flag 16 picks the direction. Example: word 148 = 1000 becomes 17383
                            // with the flag clear and -15383 with it set.
                            if (c.V0 == 0) {
                                c.V0 = e.ReadU32(c.S0 + 148);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148, c.V0); }
                                prev = c.V0;
                                c.V0 = c.V0 + 16383;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16383, c.V0, prev); }
                            } else {
                                c.V0 = e.ReadU32(c.S0 + 148);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148, c.V0); }
                                prev = c.V0;
                                c.V0 = c.V0 - 16383;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-16383), c.V0, prev); }
                            }
                            e.WriteU32((c.S0 + 148), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148, c.V0); }
                            prev = c.A0;
                            c.A0 = c.A0 + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, prev); }
                            prev = c.A1;
                            c.A1 = c.A1 + 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                            c.V0 = e.ReadU32(c.S0 + 148);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148, c.V0); }
                            c.V1 = e.ReadU32(c.S0 + 144);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144, c.V1); }
                            prev = c.V0;
                            // The arithmetic shift keeps the sign and rounds toward minus
                            // infinity: 17383 >> 5 = 543 and -15383 >> 5 = -481.
                            c.V0 = (u32)((s32)(c.V0) >> 5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, prev); }
                            prev = c.V1;
                            // Word 144 is cut to its low six bits. This keeps the flags 1 through
                            // 32 and clears 64, 128 and every higher bit. Inside the loop the
                            // masked value is stored only when another pass follows, so the last
                            // member gets it from the store after the loop.
                            c.V1 = c.V1 & 63;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)(63), c.V1, prev); }
                            e.WriteU32((c.S0 + 156), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156, c.V0); }
                            c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                            if (c.V0 == 0) {
                                break;
                            }
                            e.WriteU32((c.S0 + 144), c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                        }
                        e.WriteU32((c.S0 + 144), c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                    }
                // Word 136 of the record is a timer. While it is nonzero it is decremented and
                // stored through storeTimer, and the phase 2 checks below are skipped.
                updateTimer:
                    c.V0 = e.ReadU32(c.S2 + 136);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 136, c.V0); }
                    if (c.V0 != 0) {
                        prev = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                        goto storeTimer;
                    }
                    // At zero the timer is not written back, so it stays 0 and the checks below
                    // run on each such call until a branch reloads it. Phase 2 needs three things:
                    // word 88 within 16383 of G, byte 6 different from a global byte, and flag 128
                    // in member 3's word 144.
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A1 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)(-22456), c.A1, c.V0); }
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = e.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88, c.V0); }
                    c.A0 = e.ReadU32(c.V1 - 22520);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 - 22520, c.A0); }
                    prev = c.V0;
                    // The distance is word 88 minus G, made positive. A distance of 16384 or more
                    // goes to clearIndex. Example: 10000 - 30000 = -20000 becomes 20000, which is
                    // too far, while 20000 - 10000 = 10000 passes.
                    c.V0 = c.V0 - c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0); }
                    if ((s32)(c.V0) < 0) {
                        prev = c.V0;
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                    }
                    prev = c.V0;
                    c.V0 = (s32)(c.V0) < 16384 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)16384, c.V0, prev); }
                    if (c.V0 == 0) {
                        prev = c.V1;
                        c.V1 = c.V1 - 22520;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-22520), c.V1, prev); }
                        goto clearIndex;
                    }
                    prev = c.V1;
                    c.V1 = c.V1 - 22520;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-22520), c.V1, prev); }
                    // The global byte sits 36 bytes past G's address. When it equals the record's
                    // byte 6, phase 2 does not start.
                    c.V1 = e.ReadU8(c.V1 + 36);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = e.ReadU8(c.S2 + 6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V1 == c.V0) {
                        goto clearIndex;
                    }
                    // Member 3 (index read as a halfword) must have flag 128 in word 144. Without
                    // it control goes to clearIndex, and the 2 loaded on both sides is left
                    // unused.
                    c.V0 = (u32)(s32)(s16)e.ReadU16(c.S2 + 128);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 128, c.V0); }
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    c.S0 = c.V0 + c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 128;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(128), c.V0, prev); }
                    if (c.V0 == 0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        goto clearIndex;
                    }
                    // Phase 2 starts: byte 5 becomes 2 and the record's sub-state in byte 8
                    // becomes 0. startEntries may already have set byte 5 to 1 earlier in this
                    // same call, and this write replaces that value.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU8((c.S2 + 5), (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, c.V0); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    e.WriteU8((c.S2 + 8), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 8, 0u); }
                    // A2 decides how members get their words 156 and 100 below. It stays 0 when
                    // the global byte here is zero. Otherwise it becomes 1 when func_80014754's
                    // result is not a multiple of 3.
                    c.V0 = e.ReadU8(c.V0 - 27924);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0) {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    } else {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                        c.RA = 2148576884u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // This divides by 3 without a divide instruction. V0 times 0x55555556
                        // leaves the quotient in the high word, and subtracting V0's sign (0 or
                        // -1) rounds negatives toward zero. Example: 7 gives 2, remainder 1, so A2
                        // = 1. 9 gives 3, remainder 0, so A2 = 0. -7 gives -3 + 1 = -2 with
                        // remainder -1, and the unsigned test counts that as nonzero.
                        c.V1 = 1431633920u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        prev = c.V1;
                        c.V1 = c.V1 | 21846;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)(21846), c.V1, prev); }
                        s64 __result = (s64)(s32)c.V0 * (s64)(s32)c.V1;
                        c.LO = (u32)__result;
                        c.HI = (u32)(__result >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
                        c.A0 = (u32)((s32)(c.V0) >> 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 31, c.A0, c.V0); }
                        c.T2 = c.HI;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(10, c.T2, c.HI); }
                        prev = c.A0;
                        c.A0 = c.T2 - c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 10, 4, c.A0, c.T2, prev); }
                        c.V1 = c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, c.A0); }
                        prev = c.V1;
                        c.V1 = c.V1 + c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0); }
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                        c.A2 = 0u < c.V0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(6, 0, 2, c.A2, 0u, c.V0); }
                    }
                    // Member 0 is set up before the loop: word 120 = 1, word 132 = 8, word 116 =
                    // 0, word 136 = 4 and word 140 = 0. Word 144 is masked with 247, which clears
                    // flag 8 and every bit above 255. T1 = 2 is the byte 5 value written to each
                    // member.
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                    c.A3 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
                    c.T1 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                    c.T0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    // A1 points at the stack copy of the 16-byte block and moves on by one word
                    // per member.
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, c.SP); }
                    c.V0 = (u32)(s32)(s16)e.ReadU16(c.S2 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 116, c.V0); }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    // Shifting by T0 & 31 with T0 = 1 is a shift by 1, so this is the same
                    // times-180 lookup used everywhere else.
                    c.V1 = c.V0 << ((s32)(c.T0) & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, (s32)(c.T0) & 31, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    c.S0 = c.V0 + c.A3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, c.V0, c.A3); }
                    c.V1 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144, c.V1); }
                    c.V0 = c.T0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
                    e.WriteU32((c.S0 + 120), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 120, c.V0); }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 132), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 116), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116, 0u); }
                    e.WriteU32((c.S0 + 136), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 136, c.V0); }
                    e.WriteU32((c.S0 + 140), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0u); }
                    prev = c.V1;
                    c.V1 = c.V1 & 247;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)(247), c.V1, prev); }
                    e.WriteU32((c.S0 + 144), c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                    // Each member gets byte 5 = 2 and flag 32, and word 144 is stored on both
                    // sides before the choice. With A2 not equal to 1, words 156 and 100 both take
                    // that member's word from the stack copy (member i reads SP+16+4i). With A2 =
                    // 1 both are zeroed.
                    while (true) {
                        Poll(c, m);
                        c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.S0 = c.V0 + c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 7, c.S0, c.V0, c.A3); }
                        c.V0 = e.ReadU32(c.S0 + 144);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                        e.WriteU8((c.S0 + 5), (byte)(c.T1));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, c.T1); }
                        prev = c.V0;
                        c.V0 = c.V0 | 32;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(32), c.V0, prev); }
                        if (c.A2 != c.T0) {
                            e.WriteU32((c.S0 + 144), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                            c.V0 = e.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                            e.WriteU32((c.S0 + 156), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156, c.V0); }
                            e.WriteU32((c.S0 + 100), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
                        } else {
                            e.WriteU32((c.S0 + 144), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                            e.WriteU32((c.S0 + 156), 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 156, 0u); }
                            e.WriteU32((c.S0 + 100), 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0u); }
                        }
                        prev = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                        c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                        if (c.V0 == 0) {
                            break;
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                    // A2 goes back to 0 because advancePositions uses it as its first loop
                    // counter.
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    goto advancePositions;
                }
                // Phase 1: A1 holds byte 5, so equality with A2 = 1 selects the member-state loop.
                // Once that is known, A1 is reused as the table base.
                if (c.A1 != c.A2) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A1 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)(-22456), c.A1, c.V0); }
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, c.S1); }
                    // The loop visits members 0 to 3 by S1, rebuilding the index word address from
                    // S1 << 2 on each pass. A member's byte 8 is its state: 0 waits out the delay
                    // in word 124, 1 moves, and 2 has finished. Members in any other state are
                    // skipped.
                    while (true) {
                        Poll(c, m);
                        prev = c.V0;
                        c.V0 = c.S2 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, prev); }
                        uint address3 = c.V0 + 116;
                        c.V0 = (u32)(s32)(s16)e.ReadU16(address3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.S0 = c.V0 + c.A1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                        c.V1 = e.ReadU8(c.S0 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        if (c.V1 != 0) {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // State 0: word 124 counts down by one per call. The call that finds
                            // it already at 0 moves the member to state 1 and gives word 124 a run
                            // length of 63. With a delay of 16, member 1 enters state 1 on its
                            // 17th visit.
                            c.V0 = e.ReadU32(c.S0 + 124);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 124, c.V0); }
                            if (c.V0 != 0) {
                                prev = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                            } else {
                                prev = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                                c.V0 = 63u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                e.WriteU8((c.S0 + 8), (byte)(c.A2));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, c.A2); }
                                e.WriteU32((c.S0 + 124), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124, c.V0); }
                                goto nextEntry;
                            }
                            e.WriteU32((c.S0 + 124), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124, c.V0); }
                            goto nextEntry;
                        }
                        if (c.V1 != c.V0) {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // State 1: word 156 is subtracted from word 148 on each call. When
                            // that changes the sign of word 148, flag 16 in word 144 is flipped
                            // with XOR. That flag sets the direction of the offset and of the sign
                            // shaping later in the call.
                            c.A0 = e.ReadU32(c.S0 + 148);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 148, c.A0); }
                            c.V0 = e.ReadU32(c.S0 + 156);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156, c.V0); }
                            prev = c.V0;
                            c.V0 = c.A0 - c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, c.A0, prev); }
                            e.WriteU32((c.S0 + 148), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148, c.V0); }
                            // A sign change here means old positive and new negative, or old
                            // negative and new positive. Reaching or leaving exactly 0 does not
                            // count. Example: 100 - 300 = -200 flips the flag, while 100 - 100 = 0
                            // does not.
                            if (((s32)(c.V0) < 0 && (s32)(c.A0) > 0) || ((s32)(c.V0) > 0 && (s32)(c.A0) < 0)) {
                                c.V0 = e.ReadU32(c.S0 + 144);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                                prev = c.V0;
                                c.V0 = c.V0 ^ 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(16), c.V0, prev); }
                                e.WriteU32((c.S0 + 144), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                            }
                            // The run length in word 124 is decremented in state 1, and when it
                            // reaches 0 the member moves to state 2. A member that starts at 63
                            // therefore moves for 63 calls.
                            c.V0 = e.ReadU32(c.S0 + 124);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 124, c.V0); }
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                            if (c.V0 != 0) {
                                e.WriteU32((c.S0 + 124), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124, c.V0); }
                                goto nextEntry;
                            }
                            e.WriteU32((c.S0 + 124), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124, c.V0); }
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            e.WriteU8((c.S0 + 8), (byte)(c.V0));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, c.V0); }
                            goto nextEntry;
                        }
                        // State 2: members 0 to 2 just wait. When member 3 is found in state 2 the
                        // phase ends. Byte 5 becomes 0, word 132 reloads from member 2's word 168,
                        // and the four members lose byte 5, byte 8 and flag 32.
                        if (c.V1 != c.V0) {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // S1 is increased here, and the jump to checkEntry skips the increment
                            // at nextEntry, so the counter still rises by one per member.
                            if (c.S1 != c.V0) {
                                prev = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                                goto checkEntry;
                            }
                            // S1 is increased and then reset to 0 for the clearing loop. That loop
                            // leaves it at 4, and nextEntry then makes it 5, which ends the outer
                            // loop.
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                            c.V0 = (u32)(s32)(s16)e.ReadU16(c.S2 + 124);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 124, c.V0); }
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                            prev = c.V1;
                            c.V1 = c.V1 + c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                            c.S0 = c.V0 + c.A1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                            c.V0 = e.ReadU32(c.S0 + 168);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 168, c.V0); }
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            e.WriteU8((c.S2 + 5), (byte)0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, 0u); }
                            e.WriteU32((c.S2 + 132), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 132, c.V0); }
                            while (true) {
                                Poll(c, m);
                                c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                                prev = c.V1;
                                c.V1 = c.V1 + c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                                prev = c.V0;
                                c.V0 = c.V0 - c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                                c.S0 = c.V0 + c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                                c.V0 = e.ReadU32(c.S0 + 144);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                                prev = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                                e.WriteU8((c.S0 + 5), (byte)0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, 0u); }
                                e.WriteU8((c.S0 + 8), (byte)0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, 0u); }
                                prev = c.V0;
                                // The mask 223 clears flag 32 and every bit above 255 of word 144,
                                // keeping the other low flags.
                                c.V0 = c.V0 & 223;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(223), c.V0, prev); }
                                e.WriteU32((c.S0 + 144), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                                c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                                if (c.V0 == 0) {
                                    break;
                                }
                                prev = c.A0;
                                c.A0 = c.A0 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                            }
                            prev = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                            c.V0 = (u32)(s32)(s16)e.ReadU16(c.S2 + 116);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 116, c.V0); }
                            c.V1 = c.V0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                            prev = c.V1;
                            c.V1 = c.V1 + c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                            c.S0 = c.V0 + c.A1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                            // The record's byte 6 is set from member 0's flag 16: 1 if set (A2
                            // still holds 1) and 0 if clear. The phase 0 start test and the phase
                            // 2 global byte check both read this value later.
                            c.V0 = e.ReadU32(c.S0 + 144);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                            prev = c.V0;
                            c.V0 = c.V0 & 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(16), c.V0, prev); }
                            if (c.V0 != 0) {
                                e.WriteU8((c.S2 + 6), (byte)(c.A2));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, c.A2); }
                            } else {
                                e.WriteU8((c.S2 + 6), (byte)0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 6, 0u); }
                            }
                        }
                    // Shared step for the states: S1 moves to the next member. The state 2 branch
                    // for members 0 to 2 enters one label lower because it has already increased
                    // S1.
                    nextEntry:
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                    checkEntry:
                        c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, c.S1); }
                    }
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, c.S1); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    goto advancePositions;
                }
                // Phase 2 runs when byte 5 equals 2; any other value goes to clearIndex, so only
                // the position work runs. The record's byte 8 is the sub-state: 0 waits for flag 8
                // on member 0, 1 runs the timer in word 136, and 2 waits for flag 8 again and then
                // ends the phase.
                if (c.A1 != c.V0) {
                    goto clearIndex;
                }
                c.V0 = e.ReadU8(c.S2 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0) {
                    c.V1 = (u32)(s32)(s16)e.ReadU16(c.S2 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 116, c.V1); }
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.S3 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, (short)(-22456), c.S3, c.V0); }
                    c.S0 = c.V1 + c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 19, c.S0, c.V1, c.S3); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(8), c.V0, prev); }
                    // Without flag 8 on member 0 nothing changes this call. A0 = 19 is loaded on
                    // both sides and becomes the argument to func_80015C88 when the flag is set.
                    if (c.V0 == 0) {
                        c.A0 = 19u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        goto clearIndex;
                    }
                    c.A0 = 19u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Sub-state 1 begins, with A2 still 1. Before the call, member 0 gets word 132
                    // = 3, word 120 = 2 from A1, word 136 = 6 and word 140 = 0.
                    e.WriteU8((c.S2 + 8), (byte)(c.A2));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 8, c.A2); }
                    e.WriteU32((c.S0 + 132), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 120), c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 120, c.A1); }
                    e.WriteU32((c.S0 + 136), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 136, c.V0); }
                    e.WriteU32((c.S0 + 140), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0u); }
                    c.RA = 2148577692u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // After the call, S0 is used again as member 0 and S3 as the table base. Both
                    // are saved registers, so this relies on func_80015C88 preserving them as the
                    // MIPS convention requires.
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    prev = c.V0;
                    // Flag 4 is set and the record's timer is set to 80. Flag 8 is cleared
                    // afterwards, so sub-state 2 waits for the flag to be set again.
                    c.V0 = c.V0 | 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(4), c.V0, prev); }
                    e.WriteU32((c.S0 + 144), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    c.V0 = 80u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S2 + 136), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 136, c.V0); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 247;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(247), c.V0, prev); }
                    e.WriteU32((c.S0 + 144), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    // Clears word 100 of each of the four members. The counter is tested before
                    // the store inside the loop, so the last member's store is the one after the
                    // loop.
                    while (true) {
                        Poll(c, m);
                        c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                        prev = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.S0 = c.V0 + c.A1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                        c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                        if (c.V0 == 0) {
                            break;
                        }
                        e.WriteU32((c.S0 + 100), 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0u); }
                    }
                    e.WriteU32((c.S0 + 100), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0u); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    goto advancePositions;
                }
                // Sub-state 1: the timer set to 80 reaches 0 on the 80th call here, and until then
                // only the position work follows. At 0 the record's byte 8 becomes 2, taken from
                // A1.
                if (c.V0 == c.A2) {
                    c.V0 = e.ReadU32(c.S2 + 136);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 136, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
                    if (c.V0 != 0) {
                        e.WriteU32((c.S2 + 136), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 136, c.V0); }
                        goto clearIndex;
                    }
                    e.WriteU32((c.S2 + 136), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 136, c.V0); }
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                    c.V0 = (u32)(s32)(s16)e.ReadU16(c.S2 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 116, c.V0); }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    e.WriteU8((c.S2 + 8), (byte)(c.A1));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 8, c.A1); }
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    c.S0 = c.V0 + c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 6, c.S0, c.V0, c.A2); }
                    c.V1 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144, c.V1); }
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Member 0 is reset: word 116 = 6, word 120 = 3, word 132 = 8, word 136 = 4,
                    // word 140 = 0, and flag 8 is cleared. Then each member's word 100 becomes the
                    // negation of its word 156, so 511 gives -511.
                    e.WriteU32((c.S0 + 116), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116, c.V0); }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 120), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 120, c.V0); }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 132), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    e.WriteU32((c.S0 + 136), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 136, c.V0); }
                    e.WriteU32((c.S0 + 140), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0u); }
                    prev = c.V1;
                    c.V1 = c.V1 & 247;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)(247), c.V1, prev); }
                    e.WriteU32((c.S0 + 144), c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                    while (true) {
                        Poll(c, m);
                        c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                        prev = c.V1;
                        c.V1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.S0 = c.V0 + c.A2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 6, c.S0, c.V0, c.A2); }
                        c.V0 = e.ReadU32(c.S0 + 156);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156, c.V0); }
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                        prev = c.V0;
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                        e.WriteU32((c.S0 + 100), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
                        c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                        if (c.V0 == 0) {
                            break;
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    goto advancePositions;
                }
                // Sub-state values other than 0, 1 and 2 do nothing here, but A2 = 0 is still
                // needed as the advancePositions counter.
                if (c.V0 != c.A1) {
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    goto advancePositions;
                }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.V1 = (u32)(s32)(s16)e.ReadU16(c.S2 + 116);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 116, c.V1); }
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)(-22456), c.A0, c.V0); }
                c.S0 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 4, c.S0, c.V1, c.A0); }
                // Sub-state 2 ends the phase once member 0 shows flag 8. Member 0 is reset (words
                // 116 and 120 = 0, words 132 and 136 = 4, word 140 = 0, flag 8 cleared). Each
                // member then loses byte 5, byte 8, word 100 and flag 32, and the record returns
                // to byte 5 = 0 and byte 8 = 0.
                c.V0 = e.ReadU32(c.S0 + 144);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 & 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(8), c.V0, prev); }
                if (c.V0 == 0) {
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                    goto advancePositions;
                }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.V1 = e.ReadU32(c.S0 + 144);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144, c.V1); }
                c.V0 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU32((c.S0 + 116), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116, 0u); }
                e.WriteU32((c.S0 + 120), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 120, 0u); }
                e.WriteU32((c.S0 + 132), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                e.WriteU32((c.S0 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 136, c.V0); }
                e.WriteU32((c.S0 + 140), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0u); }
                prev = c.V1;
                c.V1 = c.V1 & 247;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)(247), c.V1, prev); }
                e.WriteU32((c.S0 + 144), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                while (true) {
                    Poll(c, m);
                    c.V0 = (u32)(s32)(s16)e.ReadU16(c.A0 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 116, c.V0); }
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    c.S0 = c.V0 + c.A1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    prev = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                    e.WriteU8((c.S0 + 5), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, 0u); }
                    e.WriteU8((c.S0 + 8), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, 0u); }
                    e.WriteU32((c.S0 + 100), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0u); }
                    prev = c.V0;
                    c.V0 = c.V0 & 223;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(223), c.V0, prev); }
                    e.WriteU32((c.S0 + 144), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                }
                prev = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
                // The record's timer in word 136 is reloaded from member 2's word 164 through
                // storeTimer, which puts phase 0's updateTimer back on a countdown.
                c.V1 = (u32)(s32)(s16)e.ReadU16(c.S2 + 124);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 124, c.V1); }
                e.WriteU8((c.S2 + 5), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 5, 0u); }
                e.WriteU8((c.S2 + 8), (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 8, 0u); }
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0); }
                c.V0 = e.ReadU32(c.S0 + 164);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 164, c.V0); }
            // Stores V0 as the record's timer. Two paths arrive here: the timer decrement and the
            // end of phase 2.
            storeTimer:
                e.WriteU32((c.S2 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 136, c.V0); }
            // A2 must be 0 before advancePositions, because its first loop counts with it.
            clearIndex:
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // Every path that passes the byte 9 test and the global halfword check ends up here.
            // Members without flag 32 move word 152 by a step, then words 148 and 96 are rebuilt
            // from it, with helper calls in between and after.
            advancePositions:
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev); }
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, c.T0); }
                // Member 2's index is read as a full word here, and that member's word 160 is the
                // step added to the members in this loop.
                c.A0 = e.ReadU32(c.S2 + 124);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 124, c.A0); }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, c.A0); }
                prev = c.V1;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0); }
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                c.V1 = c.V0 + c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 8, c.V1, c.V0, c.T0); }
                c.A3 = e.ReadU32(c.V1 + 160);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1 + 160, c.A3); }
                // Members carrying flag 32 are held still. startEntries and the phase 2 start set
                // that flag, and the ends of phases 1 and 2 clear it. Only the other members get
                // word 152 += step.
                while (true) {
                    Poll(c, m);
                    c.A0 = e.ReadU32(c.A1 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 116, c.A0); }
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, c.A0); }
                    prev = c.V0;
                    c.V0 = c.V0 + c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.T0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, prev, c.T0); }
                    c.V0 = e.ReadU32(c.V1 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 144, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 32;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(32), c.V0, prev); }
                    if (c.V0 == 0) {
                        c.V0 = e.ReadU32(c.V1 + 152);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 152, c.V0); }
                        prev = c.V0;
                        c.V0 = c.V0 + c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3); }
                        e.WriteU32((c.V1 + 152), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 152, c.V0); }
                    }
                    prev = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
                    c.V0 = (s32)(c.A2) < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)4, c.V0, c.A2); }
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.A1;
                    c.A1 = c.A1 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                }
                prev = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                // The second pass keeps its counter, cursor and table base in S registers because
                // it calls func_8001468C, and only saved registers are expected to survive that
                // call.
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.S4 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, (short)(-22456), c.S4, c.V0); }
                c.S1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                while (true) {
                    Poll(c, m);
                    c.V0 = e.ReadU32(c.S1 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116, c.V0); }
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                    c.S0 = c.V0 + c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 20, c.S0, c.V0, c.S4); }
                    c.V0 = e.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                    prev = c.V0;
                    c.V0 = c.V0 & 32;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(32), c.V0, prev); }
                    if (c.V0 != 0) {
                        c.A1 = c.SP + 32;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, c.SP); }
                    } else {
                        c.A1 = c.SP + 32;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, c.SP); }
                        // func_8001468C receives word 152 >> 8 in A0 and the stack addresses SP+32
                        // and SP+34 in A1 and A2. Only the halfword left at SP+32 is read back.
                        // Example: word 152 = 4660 passes 18.
                        c.A0 = e.ReadU32(c.S0 + 152);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 152, c.A0); }
                        c.A2 = c.SP + 34;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)34, c.A2, c.SP); }
                        prev = c.A0;
                        c.A0 = (u32)((s32)(c.A0) >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, prev); }
                        c.RA = 2148578448u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        c.V0 = e.ReadU32(c.S0 + 144);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 144, c.V0); }
                        prev = c.V0;
                        c.V0 = c.V0 & 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(16), c.V0, prev); }
                        // Flag 16 clear makes the halfword non-negative and flag 16 set makes it
                        // non-positive, by negating and storing only when the sign is wrong.
                        // Example: -300 becomes 300 with the flag clear, and 300 becomes -300 with
                        // it set, while -300 stays.
                        if (c.V0 == 0) {
                            c.V0 = (u32)(s32)(s16)e.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 32, c.V0); }
                            if ((s32)(c.V0) < 0) {
                                prev = c.V0;
                                c.V0 = 0u - c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                            }
                            e.WriteU16((c.SP + 32), (u16)(c.V0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
                        } else {
                            c.V0 = (u32)(s32)(s16)e.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 32, c.V0); }
                            if ((s32)(c.V0) <= 0) {
                                prev = c.V0;
                                c.V0 = 0u - c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                            } else {
                                prev = c.V0;
                                c.V0 = 0u - c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev); }
                                e.WriteU16((c.SP + 32), (u16)(c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
                            }
                        }
                        c.V0 = (u32)(s32)(s16)e.ReadU16(c.SP + 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 32, c.V0); }
                        // Word 148 takes the shaped halfword, sign-extended to a full word.
                        e.WriteU32((c.S0 + 148), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148, c.V0); }
                    }
                    prev = c.S3;
                    c.S3 = c.S3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, prev); }
                    c.V0 = (s32)(c.S3) < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)4, c.V0, c.S3); }
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, prev); }
                }
                prev = c.S1;
                c.S1 = c.S1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, prev); }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.RA = 2148578552u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_8010A1B8 runs with the record in A0, after word 148 is rebuilt and before
                // word 96 is derived from it.
                func_8010A1B8(c, m);
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.T0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-22456), c.T0, c.V0); }
                // A3 = 1 is compared with the record's byte 5 on each pass, T0 is the table base,
                // and A1 walks the index words.
                c.A3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                while (true) {
                    Poll(c, m);
                    c.A0 = e.ReadU32(c.A1 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 116, c.A0); }
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, c.A0); }
                    prev = c.V0;
                    c.V0 = c.V0 + c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0); }
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                    prev = c.V1;
                    c.V1 = c.V1 + c.T0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, prev, c.T0); }
                    c.V0 = e.ReadU8(c.S2 + 5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A0 = e.ReadU32(c.V1 + 148);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 148, c.A0); }
                    // In phase 1, word 96 is simply word 148 >> 4. In any other phase, word 148 is
                    // first moved up 16383 when flag 16 is clear, or down when it is set, and then
                    // shifted. Example: word 148 = 1000 gives 62 in phase 1 and (1000 + 16383) >>
                    // 4 = 1086 otherwise with the flag clear.
                    if (c.V0 == c.A3) {
                        c.V0 = (u32)((s32)(c.A0) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, c.A0); }
                    } else {
                        c.V0 = (u32)((s32)(c.A0) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, c.A0); }
                        c.V0 = e.ReadU32(c.V1 + 144);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 144, c.V0); }
                        prev = c.V0;
                        c.V0 = c.V0 & 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(16), c.V0, prev); }
                        if (c.V0 == 0) {
                            prev = c.A0;
                            c.A0 = c.A0 + 16383;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16383, c.A0, prev); }
                        } else {
                            prev = c.A0;
                            c.A0 = c.A0 - 16383;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-16383), c.A0, prev); }
                        }
                        c.V0 = (u32)((s32)(c.A0) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 4, c.V0, c.A0); }
                    }
                    e.WriteU32((c.V1 + 96), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 96, c.V0); }
                    prev = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, prev); }
                    c.V0 = (s32)(c.A2) < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)4, c.V0, c.A2); }
                    if (c.V0 == 0) {
                        break;
                    }
                    prev = c.A1;
                    c.A1 = c.A1 + 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                }
                prev = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, prev); }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.RA = 2148578684u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The three helpers run in this order, each given the record pointer. A0 is
                // reloaded from S2 before every call, since a call may change it.
                func_8010A300(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.RA = 2148578692u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A4BC(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.RA = 2148578700u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A774(c, m);
                // A1 = 0 starts the counter of the closing loop.
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            }
            // Closing loop: byte 2 of each of the four members is set to 255 from A2, with the
            // indices read as full words. It runs after the phase work, and also when the global
            // halfword check skipped that work.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A3 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, (short)(-22456), c.A3, c.V0); }
            c.A2 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            while (true) {
                Poll(c, m);
                c.V0 = e.ReadU32(c.A0 + 116);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 116, c.V0); }
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, prev); }
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                prev = c.V0;
                c.V0 = c.V0 + c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3); }
                e.WriteU8((c.V0 + 2), (byte)(c.A2));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 2, c.A2); }
                c.V0 = (s32)(c.A1) < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)4, c.V0, c.A1); }
                if (c.V0 == 0) {
                    break;
                }
                prev = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
            }
            prev = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, prev); }
            goto epilogue;
        }
        // Byte 2 zero: if byte 11 is also zero, nothing happens this call. Otherwise func_800193B8
        // gets 300 and func_80015C88 gets 15 in A0, and then byte 11, bytes 4 and 3 and the
        // halfword at 84 are reset.
        c.V0 = e.ReadU8(c.S2 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0) {
            goto epilogue;
        }
        c.A0 = 300u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2148578800u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_800193B8(c, m);
        c.A0 = 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2148578808u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80015C88(c, m);
        // Byte 9 is read only after both calls. As on the -1 path, the halfword at 84 ends at 255
        // on both branches even though 0 is stored first, and only byte 9 equal to 1 walks the
        // members.
        c.V1 = e.ReadU8(c.S2 + 9);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8((c.S2 + 11), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 11, 0u); }
        e.WriteU16((c.S2 + 84), (u16)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S2 + 84, 0u); }
        e.WriteU8((c.S2 + 4), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 4, 0u); }
        e.WriteU8((c.S2 + 3), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 3, 0u); }
        if (c.V1 != c.S1) {
            e.WriteU16((c.S2 + 84), (u16)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
        } else {
            e.WriteU16((c.S2 + 84), (u16)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 84, c.V0); }
            // S1 counts members, S3 walks the index words and S4 holds the table base. All three
            // are saved registers because every pass makes a call.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.S4 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, (short)(-22456), c.S4, c.V0); }
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 18, c.S3); }
            while (true) {
                Poll(c, m);
                c.V0 = (u32)(s32)(s16)e.ReadU16(c.S3 + 116);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 116, c.V0); }
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, c.V0); }
                prev = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0); }
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                c.S0 = c.V0 + c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 20, c.S0, c.V0, c.S4); }
                c.V0 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Members 0 to 2 go to func_80029658 with A0 = 15, A3 = 0, A1 set to their word 88
                // plus 2048 and A2 set to their word 92. Member 3 goes to func_80027CFC with the
                // record in A0 and its own words 88 (plus 2048) and 92. The 15 loaded first on
                // that side is replaced.
                if (c.S1 != c.V0) {
                    c.A0 = 15u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                    c.A1 = e.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 88, c.A1); }
                    c.A2 = e.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 92, c.A2); }
                    prev = c.A1;
                    c.A1 = c.A1 + 2048;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2048, c.A1, prev); }
                    c.RA = 2148578948u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80029658(c, m);
                } else {
                    c.A0 = 15u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.A1 = e.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 88, c.A1); }
                    c.A2 = e.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 92, c.A2); }
                    prev = c.A1;
                    c.A1 = c.A1 + 2048;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2048, c.A1, prev); }
                    c.RA = 2148578920u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80027CFC(c, m);
                }
                // After its call, a member whose byte 1 equals 171 has bytes 2, 1, 4 and 3
                // cleared, the same marker handling as on the -1 path.
                c.V1 = e.ReadU8(c.S0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 171u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    e.WriteU8((c.S0 + 2), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, 0u); }
                    e.WriteU8((c.S0 + 1), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1, 0u); }
                    e.WriteU8((c.S0 + 4), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, 0u); }
                    e.WriteU8((c.S0 + 3), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, 0u); }
                }
                prev = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, prev); }
                c.V0 = (s32)(c.S1) < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1); }
                if (c.V0 == 0) {
                    break;
                }
                prev = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, prev); }
            }
            prev = c.S3;
            c.S3 = c.S3 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, prev); }
        }
    // Byte 9 is cleared here on two paths: the byte 2 zero branch with byte 11 set, and the -1
    // path with byte 9 not equal to 1.
    clearByte9:
        e.WriteU8((c.S2 + 9), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 9, 0u); }
    }
// Single exit: RA and S0 to S4 are reloaded from the frame and SP is raised by 64, undoing the
// prologue. The caller gets its saved registers back whichever branch ran.
epilogue:
    c.RA = e.ReadU32(c.SP + 60);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60, c.RA); }
    c.S4 = e.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56, c.S4); }
    c.S3 = e.ReadU32(c.SP + 52);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52, c.S3); }
    c.S2 = e.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48, c.S2); }
    c.S1 = e.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44, c.S1); }
    c.S0 = e.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40, c.S0); }
    __prev_sp = c.SP;
    c.SP = c.SP + 0x40;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, __prev_sp); }
}
}
