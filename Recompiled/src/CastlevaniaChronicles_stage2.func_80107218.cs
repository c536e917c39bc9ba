/*
 * Updates one record per call: it gets the record's address in A0, a register context in c, and
 * emulated memory in m, and it mirrors a MIPS call. The entry sequence saves S0–S3 and RA in an
 * 80-byte stack frame, and the exit sequence restores them. Other records sit in a table of
 * 180-byte entries, and they are chained through a byte index at offset 8 of each record. When
 * byte +2 is zero, the record and the next five chain entries go to func_8002959C, and then flag
 * bytes are cleared. When byte +2 is set, either the word pair at +88/+92 is advanced until a
 * 16-bit counter at +84 runs out, or a three-state machine on byte +5 runs and then lays out the
 * chain from an anchor. Each register or memory update is also reported to PgxpCpu whenever
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Preconditions: c.A0 must hold the address of a record with at least 160 bytes of fields,
        /// and c.SP must have 80 writable bytes below it. A0, A1, A2, A3, V0, V1, T0–T2, T4, LO and
        /// HI are left holding scratch values on return. S0–S3, RA and SP come back as they were on
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107218_stage2(CpuContext c, IMemory m)
        {
            // The direct cast means any IMemory that is not a PSMemory throws InvalidCastException
            // before any register or memory is touched.
            PSMemory mem = (PSMemory)m;
            // prev, lhs and rhs hold operand values from before each update, so the PgxpCpu calls
            // receive the inputs as well as the result. product holds the full 64-bit signed
            // product of each multiply.
            uint prev;
            uint lhs;
            uint rhs;
            long product;
            // Reserves the 80-byte frame. Offsets 16–27 hold a parameter block for func_8002959C,
            // offsets 32–55 hold six chain indices, and offsets 56–75 hold the saved registers.
            prev = c.SP;
            c.SP = c.SP - 80u;
            // PgxpCpu calls take register numbers as the MIPS hardware numbers them: 29 is SP, 31
            // is RA, 16–19 are S0–S3, 4–7 are A0–A3, 2–3 are V0–V1, and 8–10 and 12 are T0–T2 and
            // T4.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, prev);
            // S1 is saved before it is overwritten with the record pointer. S0, S2 and S3 are
            // saved here too because later branches use them as loop state that must survive
            // calls.
            mem.WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            // The record pointer is kept in S1 because callees may overwrite A0. Every later field
            // access on the record goes through S1.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            mem.WriteU32(c.SP + 68u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            mem.WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            mem.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // Byte +2 chooses between the two halves of the method: zero takes the branch just
            // below, and anything else takes the larger branch further down. Byte loads are
            // reported with Invalidate rather than a load record.
            c.V0 = mem.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When byte +11 is also zero, only A3 is set and the method goes straight to the
                // exit sequence without touching memory.
                c.V0 = mem.ReadU8(c.S1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.A3 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                else
                {
                    c.A3 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    prev = c.SP;
                    // A0 points at the parameter block on the stack. Its fields are filled in
                    // before the first call: the word at +4 is 15, the byte at +10 is 15, and the
                    // byte at +11 is 31.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    // The byte store keeps only the low 8 bits of V0, so 15 is stored unchanged.
                    // The word at SP+20 and the byte at SP+26 receive the same value.
                    mem.WriteU8(c.SP + 26u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.SP + 27u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
                    // The first call passes the record's own word pair from +88/+92 in A1/A2, with
                    // A3 = 2. The chain entries follow in the loop below.
                    c.A1 = mem.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                    c.A2 = mem.ReadU32(c.S1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
                    // S2 counts the chain entries handled. It is kept in a saved register so its
                    // value survives the calls to func_8002959C.
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    // RA is loaded with a fixed link value before each call, as a jump-and-link
                    // would do. The callee sees the same RA the hardware call would have produced.
                    c.RA = 2148562836u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8002959C(c, m);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    // S3 holds the base of the 180-byte entry table at the fixed address V0 -
                    // 22456. It stays in a saved register for the whole loop.
                    c.S3 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -22456, c.S3, prev);
                    // The first chain index comes from byte +8 of the record itself. Each later
                    // index comes from byte +8 of the previous entry.
                    c.V1 = mem.ReadU8(c.S1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    while (true)
                    {
                        // Gives the runtime a chance to service pending interrupts once per loop
                        // pass.
                        Interrupts.Poll(c, m);
                        // A3 and A0 are set again on every pass because func_8002959C is free to
                        // overwrite argument registers.
                        c.A3 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        prev = c.V1;
                        // The entry offset is built from shifts and adds: idx*2 + idx gives 3*idx,
                        // shifting left by 4 gives 48*idx, subtracting 3*idx gives 45*idx, and the
                        // shift by 2 below gives 180*idx. For idx 3 the steps give 9, 144, 135 and
                        // then 540.
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.S0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, prev);
                        lhs = c.S0;
                        rhs = c.V0;
                        c.S0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                        lhs = c.A3;
                        prev = c.S0;
                        // The shift amount comes from A3, which holds 2 at this point, so this is
                        // the final multiply by 4 in the 180-byte stride.
                        c.S0 = prev << ((int)lhs & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, (int)lhs & 31, c.S0, prev);
                        lhs = c.S0;
                        rhs = c.S3;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, lhs, rhs);
                        // Each chain entry passes its own word pair at +88/+92 as A1/A2, with the
                        // same block and A3 = 2 as the record did.
                        c.A1 = mem.ReadU32(c.S0 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                        c.A2 = mem.ReadU32(c.S0 + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                        c.RA = 2148562896u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8002959C(c, m);
                        prev = c.S2;
                        // The signed test stops the loop after five entries, so func_8002959C is
                        // called six times in all: once for the record and once for each of five
                        // chain entries.
                        c.V0 = ((int)c.S2 < 5) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 5, c.V0, prev);
                        // The next link is read before the exit test. On the last pass the value
                        // is fetched but not followed.
                        c.V1 = mem.ReadU8(c.S0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        prev = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    // A0 is overwritten with 15 before the call, so func_80015C88 receives 15
                    // rather than the block address. func_800193B8 then receives 1000.
                    c.A0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148562920u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.A0 = 1000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148562928u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800193B8(c, m);
                    // Byte +10 is sampled before the clears below, and its value decides whether
                    // the 255 markers along the chain are reset.
                    c.V1 = mem.ReadU8(c.S1 + 10u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Bytes +1, +4 and +3 of the record are cleared on both paths after the calls.
                    mem.WriteU8(c.S1 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                    mem.WriteU8(c.S1 + 4u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                    if (c.V1 != c.V0)
                    {
                        mem.WriteU8(c.S1 + 3u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                    }
                    else
                    {
                        mem.WriteU8(c.S1 + 3u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                        // This walk starts at the record's byte +8 and uses A0 as a counter from 0
                        // to 4. A2 holds the table base, and A1 holds the marker value 255 to
                        // compare against.
                        c.V1 = mem.ReadU8(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.A2 = c.V0 - 22456u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -22456, c.A2, prev);
                        c.A1 = 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        prev = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        // This loop computes the stride in split form: V0 arrives holding idx*2,
                        // and the loop builds 180*idx from it. For idx 4: 8, then 12, then 192 -
                        // 12 = 180, then 720.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V1 = c.V0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                            prev = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.A2;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                            // A byte of 255 at offset +1 of an entry is reset to 0. Any other
                            // value is left as it is.
                            c.V0 = mem.ReadU8(c.V1 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A1)
                            {
                                mem.WriteU8(c.V1 + 1u, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, 0u);
                            }
                            // Reading byte +8 of the entry before the counter test keeps the chain
                            // order identical to the render loop above, so the same five entries
                            // are visited.
                            c.V1 = mem.ReadU8(c.V1 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            prev = c.A0;
                            c.A0 = c.A0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                            prev = c.A0;
                            c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 5, c.V0, prev);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        }
                        prev = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        // Byte +10 is cleared only after the walk, so the marker reset runs at
                        // most once until something sets byte +10 to 1 again.
                        mem.WriteU8(c.S1 + 10u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, 0u);
                    }
                }
            }
            else
            {
                c.V0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte +5 equal to 255 selects the branch that advances the word pair. Any other
                // value goes to the call and the state machine further down.
                c.V1 = mem.ReadU8(c.S1 + 5u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 == c.V0)
                {
                    // Each word of +88/+92 gets its partner word at +120/+124 added, with
                    // wraparound on 32-bit overflow. The sums are written back before
                    // func_80027134 runs.
                    c.V0 = mem.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    c.A1 = mem.ReadU32(c.S1 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 120u, c.A1);
                    c.V1 = mem.ReadU32(c.S1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                    c.A2 = mem.ReadU32(c.S1 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 124u, c.A2);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                    mem.WriteU32(c.S1 + 88u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    mem.WriteU32(c.S1 + 92u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    c.RA = 2148561528u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 still holds the record address passed in, because nothing on this path
                    // has changed it since entry.
                    CastlevaniaChronicles_main.func_80027134(c, m);
                    c.V1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // A result of all ones (-1) from func_80027134 clears bytes +1 and +2 at once.
                    // With byte +2 zero, the next call takes the first half of the method.
                    if (c.V0 != c.V1)
                    {
                        // The 16-bit counter at +84 is decremented, and its low 16 bits decide the
                        // outcome. Zero clears bytes +1 and +2; any other value is stored back.
                        // For example, 1 becomes 0 and clears the bytes, while 13 becomes 12.
                        c.V0 = mem.ReadU16(c.S1 + 84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                        prev = c.V0;
                        c.V1 = c.V0 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, prev);
                        if (c.V1 != 0)
                        {
                            mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                            c.V0 = 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // When the counter has just reached 12, word +116 is set to 7. Any
                            // other new value leaves +116 alone.
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.S1 + 116u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                            }
                            // The counter is read back after the store, and while it is below 8
                            // (unsigned) word +124 grows by 4. For a counter of 5 that became 4,
                            // +124 goes from 0 to 4.
                            c.V0 = mem.ReadU16(c.S1 + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                            prev = c.V0;
                            c.V0 = (c.V0 < 8u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 8, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                c.V0 = mem.ReadU32(c.S1 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, prev);
                                mem.WriteU32(c.S1 + 124u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                            }
                        }
                        else
                        {
                            // The counter is stored as 0, and bytes +1 and +2 are cleared, as on
                            // the -1 path.
                            mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                            mem.WriteU8(c.S1 + 1u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                            mem.WriteU8(c.S1 + 2u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                        }
                    }
                    else
                    {
                        mem.WriteU8(c.S1 + 1u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0u);
                        mem.WriteU8(c.S1 + 2u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                    }
                }
                else
                {
                    // This time the record address is passed explicitly in A0 before func_80027134
                    // is called.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2148561640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80027134(c, m);
                    c.V1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // active is true only when func_80027134 did not return -1 and the global word
                    // at V1 - 22516 is greater, as a signed value, than 196608 | 32767 = 229375.
                    bool active = false;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 196608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 196608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint address1 = c.V1 - 22516u;
                        c.V1 = mem.ReadU32(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 | 32767u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32767, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        // The comparison is signed, so a global word of 229376 makes active true,
                        // while 229375 or any negative value leaves it false.
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        active = c.V0 != 0;
                    }
                    // When active is false, bytes +11 and +2 are cleared. Byte +4 is then cleared,
                    // and if byte +10 was 1, the chain's 255 markers are reset as in the first
                    // half.
                    if (!active)
                    {
                        // Byte +10 is sampled before byte +11 and byte +2 are cleared, matching
                        // the order used in the first half.
                        c.V1 = mem.ReadU8(c.S1 + 10u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S1 + 11u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11u, 0u);
                        mem.WriteU8(c.S1 + 2u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                        if (c.V1 != c.V0)
                        {
                            mem.WriteU8(c.S1 + 4u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                        }
                        else
                        {
                            mem.WriteU8(c.S1 + 4u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                            // Same walk as in the first half: five entries starting from byte +8,
                            // with each byte +1 equal to 255 set to 0.
                            c.V1 = mem.ReadU8(c.S1 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.A2 = c.V0 - 22456u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -22456, c.A2, prev);
                            c.A1 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                prev = c.V0;
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                prev = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.A2;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                                c.V0 = mem.ReadU8(c.V1 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == c.A1)
                                {
                                    mem.WriteU8(c.V1 + 1u, (byte)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, 0u);
                                }
                                c.V1 = mem.ReadU8(c.V1 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                prev = c.A0;
                                c.A0 = c.A0 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                                prev = c.A0;
                                c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 5, c.V0, prev);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                prev = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                            }
                            prev = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                            // Clearing byte +10 after the walk means the marker reset needs byte
                            // +10 to be set to 1 again before it can repeat.
                            mem.WriteU8(c.S1 + 10u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, 0u);
                        }
                    }
                    else
                    {
                        // When active is true and byte +11 is nonzero, the record is reset: byte
                        // +7 becomes 12, word +156 becomes 12, bytes +11 and +3 are cleared, and
                        // func_80016348 is called with A0 = 18.
                        c.V0 = mem.ReadU8(c.S1 + 11u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            // A0 is 18 on both paths, but only the nonzero path makes a call that
                            // uses it.
                            c.A0 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.V0 = 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S1 + 7u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7u, c.V0);
                            c.V0 = 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S1 + 11u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11u, 0u);
                            mem.WriteU32(c.S1 + 156u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                            mem.WriteU8(c.S1 + 3u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                            c.RA = 2148561836u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80016348(c, m);
                        }
                        // Word +156 works as a delay. While it is nonzero it only counts down, and
                        // when it reaches zero byte +3 becomes 3. The state machine below runs
                        // only on calls that find the word already at zero.
                        c.V0 = mem.ReadU32(c.S1 + 156u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                        if (c.V0 == 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The state machine also needs the global halfword at V0 - 27876 to be
                            // zero. If it is not zero, the call does nothing more than
                            // func_80107068 does.
                            uint address2 = c.V0 - 27876u;
                            c.V0 = mem.ReadU16(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                            if (c.V0 == 0)
                            {
                                // writeTimer marks paths that store V0 into the counter at +84
                                // after the state switch. pointBuffer marks paths that set A1 to
                                // the index buffer at SP+32.
                                bool writeTimer = false;
                                bool pointBuffer = false;
                                // Byte +5 is the state: 0, 1 and 2 each have a branch, and any
                                // other value only points A1 at the buffer before the chain
                                // layout.
                                c.V1 = mem.ReadU8(c.S1 + 5u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                if (c.V1 == 0)
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // In state 0, a counter at +84 that is already zero means the
                                    // record waits for the distance check. A nonzero counter is
                                    // decremented first.
                                    c.V0 = mem.ReadU16(c.S1 + 84u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                                    if (c.V0 == 0)
                                    {
                                        prev = c.V0;
                                        c.V0 = c.V0 - 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                        // Word +152 counts down, and on reaching zero it is
                                        // reloaded with 8 and word +116 flips between 0 and 1. For
                                        // example, 1 becomes 0 and is reloaded with 8, and +116
                                        // flips.
                                        c.V0 = mem.ReadU32(c.S1 + 152u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 152u, c.V0);
                                        prev = c.V0;
                                        c.V0 = c.V0 - 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                        if (c.V0 != 0)
                                        {
                                            mem.WriteU32(c.S1 + 152u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                        }
                                        else
                                        {
                                            mem.WriteU32(c.S1 + 152u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                            // Only the flip from 0 to 1 calls func_80015C88 with
                                            // 9. The flip from 1 to 0 makes no call.
                                            c.V1 = mem.ReadU32(c.S1 + 116u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                                            c.V0 = 8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            if (c.V1 != 0)
                                            {
                                                mem.WriteU32(c.S1 + 152u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                                mem.WriteU32(c.S1 + 116u, 0u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116u, 0u);
                                            }
                                            else
                                            {
                                                mem.WriteU32(c.S1 + 152u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                                c.V0 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                mem.WriteU32(c.S1 + 116u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                                c.A0 = 9u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                c.RA = 2148562144u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                CastlevaniaChronicles_main.func_80015C88(c, m);
                                            }
                                        }
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        // The distance is taken as the absolute value of word +88
                                        // minus the global word at V0 - 22520. For example, 30000
                                        // and 12000 give 18000, and 12000 and 30000 give -18000,
                                        // which is negated to 18000.
                                        c.V1 = mem.ReadU32(c.S1 + 88u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                                        uint address3 = c.V0 - 22520u;
                                        c.V0 = mem.ReadU32(address3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                        if ((int)c.V1 < 0)
                                        {
                                            lhs = 0u;
                                            rhs = c.V1;
                                            c.V1 = lhs - rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                                        }
                                        prev = c.V1;
                                        // A distance of 20480 or more leaves the state unchanged.
                                        // A smaller one, such as 18000, switches to state 1 below.
                                        c.V1 = ((int)c.V1 < 20480) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 20480, c.V1, prev);
                                        if (c.V1 == 0)
                                        {
                                            c.A0 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                            pointBuffer = true;
                                        }
                                        else
                                        {
                                            // Entering state 1 sets byte +5 to 1 and the counter
                                            // at +84 to 4. func_80106D0C is called with A0 = the
                                            // record, then func_80015C88 with 18.
                                            c.A0 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                            c.V0 = 1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                            c.V0 = 4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                            c.RA = 2148562220u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80106D0C(c, m);
                                            c.A0 = 18u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                            c.RA = 2148562228u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            CastlevaniaChronicles_main.func_80015C88(c, m);
                                            prev = c.SP;
                                            // A1 is set to the buffer again here because the calls
                                            // above may have changed it. This path leaves
                                            // pointBuffer false.
                                            c.A1 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                        }
                                    }
                                    else
                                    {
                                        // The counter is decremented and stored, and the countdown
                                        // on +152/+116 runs only while its new low 16 bits are
                                        // below 32. For example, 40 becomes 39 and skips the
                                        // countdown, while 32 becomes 31 and runs it.
                                        prev = c.V0;
                                        c.V0 = c.V0 - 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                        mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                        prev = c.V0;
                                        c.V0 = c.V0 & 65535u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
                                        prev = c.V0;
                                        c.V0 = (c.V0 < 32u) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 32, c.V0, prev);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 2147876864u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 2147876864u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            c.V0 = mem.ReadU32(c.S1 + 152u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 152u, c.V0);
                                            prev = c.V0;
                                            c.V0 = c.V0 - 1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                            if (c.V0 != 0)
                                            {
                                                mem.WriteU32(c.S1 + 152u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                            }
                                            else
                                            {
                                                mem.WriteU32(c.S1 + 152u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                                c.V1 = mem.ReadU32(c.S1 + 116u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                                                c.V0 = 8u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                if (c.V1 != 0)
                                                {
                                                    mem.WriteU32(c.S1 + 152u, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                                    mem.WriteU32(c.S1 + 116u, 0u);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116u, 0u);
                                                }
                                                else
                                                {
                                                    mem.WriteU32(c.S1 + 152u, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                                                    c.V0 = 1u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                    mem.WriteU32(c.S1 + 116u, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                                    c.A0 = 9u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                                    c.RA = 2148561996u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                    CastlevaniaChronicles_main.func_80015C88(c, m);
                                                }
                                            }
                                            c.V0 = 2147876864u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        }
                                        // Byte +6 flips with a 20-unit margin around the global
                                        // word. It becomes 1 when word +88 plus 20 is below the
                                        // global, and 0 when the global is below word +88 minus
                                        // 20.
                                        c.V1 = mem.ReadU8(c.S1 + 6u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        c.A0 = mem.ReadU32(c.V0 - 22520u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520u, c.A0);
                                        if (c.V1 == 0)
                                        {
                                            // The test is signed. With +88 = 500, a global of 525
                                            // gives 520 < 525, so byte +6 becomes 1, and it
                                            // returns to 0 only once the global drops below 480.
                                            c.V0 = mem.ReadU32(c.S1 + 88u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                                            prev = c.V0;
                                            c.V0 = c.V0 + 20u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 20, c.V0, prev);
                                            lhs = c.V0;
                                            rhs = c.A0;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            }
                                            else
                                            {
                                                c.V0 = 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                                            }
                                            pointBuffer = true;
                                        }
                                        else
                                        {
                                            c.V0 = mem.ReadU32(c.S1 + 88u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                                            prev = c.V0;
                                            c.V0 = c.V0 - 20u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -20, c.V0, prev);
                                            lhs = c.A0;
                                            rhs = c.V0;
                                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                                            if (c.V0 == 0)
                                            {
                                                prev = c.SP;
                                                c.A1 = c.SP + 32u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                            }
                                            else
                                            {
                                                prev = c.SP;
                                                c.A1 = c.SP + 32u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                                mem.WriteU8(c.S1 + 6u, (byte)0);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0u);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // In state 1, word +116 is stepped by one every four calls
                                    // while it differs from word +136. The counter at +84 is
                                    // decremented each call and reloaded with 4 when it reaches
                                    // zero.
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V1 = mem.ReadU32(c.S1 + 116u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                                        c.V0 = mem.ReadU32(c.S1 + 136u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
                                        // Only inequality is tested, so +116 is incremented on
                                        // reload whether it is above or below +136. With +116 = 2
                                        // and +136 = 5, three increments bring them level.
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = mem.ReadU16(c.S1 + 84u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                                            prev = c.V0;
                                            c.V0 = c.V0 - 1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                            mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                            prev = c.V0;
                                            c.V0 = c.V0 & 65535u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.V1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                            }
                                            else
                                            {
                                                c.V0 = c.V1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                                c.V1 = 4u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                prev = c.V0;
                                                c.V0 = c.V0 + 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                                mem.WriteU16(c.S1 + 84u, (ushort)c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 84u, c.V1);
                                                mem.WriteU32(c.S1 + 116u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                            }
                                        }
                                        // Word +140 grows by 64 per call while it is at most 1152.
                                        // Once it is 1153 or more, the state becomes 2 and the
                                        // counter at +84 is set to 16.
                                        c.V1 = mem.ReadU32(c.S1 + 140u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 140u, c.V1);
                                        prev = c.V1;
                                        // The comparison is signed. For example, 1152 passes and
                                        // becomes 1216, and on the next call 1216 fails the test
                                        // and triggers the switch to state 2.
                                        c.V0 = ((int)c.V1 < 1153) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 1153, c.V0, prev);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 2u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            mem.WriteU8(c.S1 + 5u, (byte)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                            c.V0 = 16u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            writeTimer = true;
                                            pointBuffer = true;
                                        }
                                        else
                                        {
                                            c.V0 = 2u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            prev = c.V1;
                                            c.V0 = c.V1 + 64u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 64, c.V0, prev);
                                            mem.WriteU32(c.S1 + 140u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
                                            pointBuffer = true;
                                        }
                                    }
                                    else
                                    {
                                        // Any state other than 0, 1 or 2 only points A1 at the
                                        // buffer. The chain layout then runs with the current
                                        // field values.
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        if (c.V1 != c.V0)
                                        {
                                            prev = c.SP;
                                            c.A1 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                        }
                                        else
                                        {
                                            prev = c.SP;
                                            c.A1 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                            // In state 2, while word +116 is nonzero, the counter
                                            // at +84 counts down from 16. Each time it reaches
                                            // zero, it is reloaded with 16 and +116 is
                                            // decremented.
                                            c.V0 = mem.ReadU32(c.S1 + 116u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = mem.ReadU16(c.S1 + 84u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                                                prev = c.V0;
                                                c.V0 = c.V0 - 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                                mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                                prev = c.V0;
                                                c.V0 = c.V0 & 65535u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
                                                if (c.V0 != 0)
                                                {
                                                    c.V1 = 16u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                }
                                                else
                                                {
                                                    c.V1 = 16u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                                    c.V0 = mem.ReadU32(c.S1 + 116u);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                                                    mem.WriteU16(c.S1 + 84u, (ushort)c.V1);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 84u, c.V1);
                                                    prev = c.V0;
                                                    c.V0 = c.V0 - 1u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                                                    mem.WriteU32(c.S1 + 116u, c.V0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                                                }
                                            }
                                            // Word +140 shrinks by 16 per call. For example, it
                                            // takes 76 calls to bring 1216 to 0.
                                            c.V0 = mem.ReadU32(c.S1 + 140u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 140u, c.V0);
                                            if (c.V0 == 0)
                                            {
                                                prev = c.V0;
                                                c.V0 = c.V0 - 16u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
                                                c.V0 = 2147876864u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                // When +140 is already zero, the state returns to 0
                                                // and the counter at +84 becomes 192 minus 16 times
                                                // the global byte at V0 - 27924. For a byte of 3
                                                // that gives 192 - 48 = 144.
                                                mem.WriteU8(c.S1 + 5u, (byte)0);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, 0u);
                                                c.V0 = mem.ReadU8(c.V0 - 27924u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                prev = c.V0;
                                                c.V0 = c.V0 << 4;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                                lhs = 0u;
                                                rhs = c.V0;
                                                c.V0 = lhs - rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                                prev = c.V0;
                                                // A byte above 12 gives a negative result, which the
                                                // halfword store keeps as its low 16 bits. A byte of
                                                // 13 gives -16, stored as 65520.
                                                c.V0 = c.V0 + 192u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 192, c.V0, prev);
                                                writeTimer = true;
                                                pointBuffer = true;
                                            }
                                            else
                                            {
                                                prev = c.V0;
                                                c.V0 = c.V0 - 16u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
                                                mem.WriteU32(c.S1 + 140u, c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
                                                pointBuffer = true;
                                            }
                                        }
                                    }
                                }
                                // The pending value in V0 is written to the counter only on the
                                // two state changes that set writeTimer: into state 2 with 16, and
                                // back to state 0 with 192 - 16*byte.
                                if (writeTimer)
                                {
                                    mem.WriteU16(c.S1 + 84u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                                }
                                if (pointBuffer)
                                {
                                    prev = c.SP;
                                    c.A1 = c.SP + 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, prev);
                                }
                                // A3 and T0 start as the anchor words +104/+108, and T1 holds the
                                // scale from word +140. These accumulate as the chain is laid out
                                // below.
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                c.V1 = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.A3 = mem.ReadU32(c.S1 + 104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 104u, c.A3);
                                c.T0 = mem.ReadU32(c.S1 + 108u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 108u, c.T0);
                                c.T1 = mem.ReadU32(c.S1 + 140u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 140u, c.T1);
                                c.V0 = mem.ReadU8(c.S1 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = c.V1;
                                c.A2 = c.V1 - 22456u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, -22456, c.A2, prev);
                                // The buffer is filled with six indices: slot 0 gets the record's
                                // byte +8, and each later slot gets byte +8 of the entry named by
                                // the slot before it.
                                mem.WriteU32(c.SP + 32u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                                prev = c.A0;
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                                // Each pass reads slot A0, computes that entry's address as base +
                                // 180*idx, and writes the entry's next index into slot A0+1. The
                                // loop ends after slot 5 is written.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    lhs = c.A1;
                                    rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                                    prev = c.A0;
                                    // A0 is advanced before the store, so the write lands in the
                                    // next slot. This is what keeps slot 0 from being overwritten.
                                    c.V1 = c.A0 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 1, c.V1, prev);
                                    uint address4 = c.V0;
                                    c.V0 = mem.ReadU32(address4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
                                    c.A0 = c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                                    prev = c.V0;
                                    c.V1 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    prev = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.A2;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 6, c.V1, lhs, rhs);
                                    prev = c.A0;
                                    c.V0 = c.A0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                                    c.V1 = mem.ReadU8(c.V1 + 8u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    lhs = c.A1;
                                    rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                                    mem.WriteU32(c.V0, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                                    prev = c.A0;
                                    c.V0 = ((int)c.A0 < 5) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 5, c.V0, prev);
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    prev = c.A0;
                                    c.V0 = c.A0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                                }
                                prev = c.A0;
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                                // The second loop walks back from slot 4 to slot 0, with A2
                                // starting at SP+48 and A0 counting 4 down to -1. Slot 5 is filled
                                // but not visited here.
                                c.A0 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                prev = c.V0;
                                c.T2 = c.V0 - 22456u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -22456, c.T2, prev);
                                prev = c.A1;
                                c.A2 = c.A1 + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, 16, c.A2, prev);
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    // The table base is held in T2 here, so the stride arithmetic
                                    // for each slot matches the other loops without reusing A2,
                                    // which is now the slot pointer.
                                    c.V0 = mem.ReadU32(c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                                    prev = c.V0;
                                    c.V1 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    prev = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                    lhs = c.V0;
                                    rhs = c.T2;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 10, c.V1, lhs, rhs);
                                    // Each entry's words +120/+124 are multiplied, as signed
                                    // 32-bit values, by the scale from +140, and only the low 32
                                    // bits are kept. For example, 16 * 64 = 1024.
                                    c.V0 = mem.ReadU32(c.V1 + 120u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 120u, c.V0);
                                    lhs = c.V0;
                                    rhs = c.T1;
                                    product = (long)(int)lhs * (int)rhs;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, lhs, rhs, true);
                                    c.T4 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                                    c.V0 = mem.ReadU32(c.V1 + 124u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 124u, c.V0);
                                    lhs = c.V0;
                                    rhs = c.T1;
                                    product = (long)(int)lhs * (int)rhs;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, lhs, rhs, true);
                                    prev = c.A2;
                                    c.A2 = c.A2 - 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, prev);
                                    prev = c.A0;
                                    c.A0 = c.A0 - 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, prev);
                                    prev = c.T4;
                                    // Shifting the product right by 4 keeps its sign, so -1024
                                    // becomes -64 and 1024 becomes 64. The result is added to the
                                    // running A3.
                                    c.V0 = (uint)((int)c.T4 >> 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 4, c.V0, prev);
                                    lhs = c.A3;
                                    rhs = c.V0;
                                    c.A3 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
                                    // Each entry gets the running sums, so the positions
                                    // accumulate from the anchor. With anchor 1000 and a step of
                                    // 64 per entry, the entry in slot 4 gets 1064, slot 3 gets
                                    // 1128, and slot 0 gets 1320.
                                    mem.WriteU32(c.V1 + 88u, c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 88u, c.A3);
                                    c.A1 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                                    prev = c.A1;
                                    c.V0 = (uint)((int)c.A1 >> 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, prev);
                                    lhs = c.T0;
                                    rhs = c.V0;
                                    c.T0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, lhs, rhs);
                                    // The exit test sits between the two stores, so the last
                                    // entry's +92 is written after the loop ends.
                                    if ((int)c.A0 < 0)
                                    {
                                        break;
                                    }
                                    mem.WriteU32(c.V1 + 92u, c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 92u, c.T0);
                                }
                                // This completes the write for slot 0, which left the loop before
                                // its +92 store.
                                mem.WriteU32(c.V1 + 92u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 92u, c.T0);
                                // The record itself is placed last, one step beyond slot 0 and
                                // using its own +120/+124. In the example above, its +88 becomes
                                // 1320 + 64 = 1384.
                                c.V0 = mem.ReadU32(c.S1 + 120u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
                                lhs = c.V0;
                                rhs = c.T1;
                                product = (long)(int)lhs * (int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, lhs, rhs, true);
                                c.T2 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                                c.V0 = mem.ReadU32(c.S1 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
                                lhs = c.V0;
                                rhs = c.T1;
                                product = (long)(int)lhs * (int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, lhs, rhs, true);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                prev = c.T2;
                                c.V0 = (uint)((int)c.T2 >> 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 4, c.V0, prev);
                                lhs = c.A3;
                                rhs = c.V0;
                                c.A3 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
                                mem.WriteU32(c.S1 + 88u, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 88u, c.A3);
                                c.V1 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                prev = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 4, c.V0, prev);
                                lhs = c.T0;
                                rhs = c.V0;
                                c.T0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, lhs, rhs);
                                mem.WriteU32(c.S1 + 92u, c.T0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 92u, c.T0);
                                c.RA = 2148562764u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_80106F40 receives the record in A0 after the new word pair
                                // has been written to +88/+92.
                                func_80106F40(c, m);
                            }
                        }
                        else
                        {
                            // A nonzero +156 is decremented and stored. When the result is zero,
                            // byte +3 is also set to 3, so this happens once per countdown. For
                            // example, 1 becomes 0 and sets the byte.
                            prev = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                mem.WriteU32(c.S1 + 156u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                            }
                            else
                            {
                                mem.WriteU32(c.S1 + 156u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU8(c.S1 + 3u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
                            }
                        }
                        // func_80107068 runs on every active call, whether it counted down +156,
                        // was held by the global halfword, or ran the state machine and layout.
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148562772u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80107068(c, m);
                    }
                }
            }
            // The saved registers are reloaded from the same offsets they were written to at
            // entry, and then the frame is released. The caller gets RA, S0–S3 and SP back
            // unchanged.
            c.RA = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, prev);
        }
    }
}
