/*
 * Draws a group of sprite entries for one object by building a parameter block in its own stack
 * frame and passing it to GsSortFlipSprite several times, with the caller's A0 and the constant 13
 * as the other two arguments. First it copies a 14-byte table of byte pairs into the frame. It
 * then calls func_80027134 and goes on only if the object passed in A1 passes several flag-byte
 * checks. Four 180-byte records, chosen by consecutive index words starting at object+116, each
 * get a position pair from func_80028638 and one entry each. Between the first record and the
 * other three, up to four more entries may be added, chosen by a counter word at object+136, and
 * their lookup bytes step with a word at 0x800592F8. A byte at object+6 sets the sign of every x
 * offset and the attribute for the first record's entries, while each later record sets its own
 * attribute from a flag bit.
 */
#pragma warning disable CS0219
#pragma warning disable CS0162

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {

        /// <summary>
        /// NoInlining keeps this large body as a separate method with its own frame, so the JIT
        /// never copies it into the callers that dispatch to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B6D8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory object is not a PSMemory. The
            // unaligned word helpers and typed reads below go through e, while m is passed on
            // unchanged to every callee.
            PSMemory e = (PSMemory)m;
            // old, lhs and rhs hold copies of operand values taken before a register is
            // overwritten. The guest result is computed from these copies and the PGXP calls can
            // still be given the inputs next to the result.
            uint old, lhs, rhs;
            // product holds the full 64-bit signed result of the one multiply in this function;
            // its low and high halves become LO and HI, and only HI is read afterwards.
            long product;
            // Opens a 104-byte frame. SP+80..SP+100 hold saved registers and SP+56..SP+69 the
            // copied table. SP+72 and SP+76 receive the outputs of func_80028638, and SP+16..SP+43
            // hold the block passed to GsSortFlipSprite.
            old = c.SP;
            c.SP -= 104;
            // Each if (Pgxp.CpuTracking) line repeats the step before it into PGXP's shadow state,
            // using MIPS register numbers: 0x1D is sp, 0x1F ra, 0x2/0x3 v0/v1, 0x4–0x7 a0–a3,
            // 0x8–0xB t0–t3, 0x10–0x14 s0–s4. They run only when tracking is enabled.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, -104, c.SP, old);
            // S3 is saved before it is reused to hold the caller's A0. The register has to outlive
            // every call below, and the epilogue reloads the caller's own value from SP+92.
            e.WriteU32(c.SP + 92, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x13, c.SP + 92u, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x13, 0x4, c.S3);
            // S2 is saved the same way before taking the object pointer from A1. S2 later moves
            // forward by 4 per record, so only the copy at SP+88 keeps the caller's value.
            e.WriteU32(c.SP + 88, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x12, c.SP + 88u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x12, 0x5, c.S2);
            // V0 is the upper half of the source table address. The stores of RA, S4, S1 and S0
            // that follow it are independent of V0 and only fill the save area.
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // RA must be saved because each call below overwrites it. The restore at SP+100 is
            // what lets this function return to its own caller.
            e.WriteU32(c.SP + 100, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 100u, c.RA);
            e.WriteU32(c.SP + 96, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x14, c.SP + 96u, c.S4);
            e.WriteU32(c.SP + 84, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x11, c.SP + 84u, c.S1);
            e.WriteU32(c.SP + 80, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 80u, c.S0);
            old = c.V0;
            // T3 = 0x80100000 + 2312 = 0x80100908, the start of a 14-byte table that is copied
            // into the frame before any branching.
            c.T3 = c.V0 + 2312;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0xB, 0x2, 2312, c.T3, old);
            // Each left/right pair merges a word from a possibly unaligned address into the
            // register. The left half at +3 is combined with the register's previous contents, and
            // the right half at +0 fills the rest. Together the pairs read table bytes 0–3, 4–7
            // and 8–11.
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
            // PGXP cannot follow the merged load, so it drops its tracking for T0 instead of
            // modelling it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x8);
            c.T0 = e.ReadWordRight(c.T0, c.T3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x8);
            // Second pair: bytes 4–7 of the table into T1, merged the same way as T0.
            c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x9);
            c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x9);
            // Third pair: bytes 8–11 into T2. All three words are loaded before any store, so the
            // copy does not depend on the order of the writes below.
            c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0xA);
            c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0xA);
            // The unaligned left/right stores put the twelve bytes at SP+56..SP+67 in the same
            // byte order they had in the table, so entry k of the table is found at SP+56 + 2k.
            e.WriteWordLeft(c.SP + 59, c.T0);
            // InvalidateMem marks those stack bytes as untracked in PGXP, matching the registers
            // they came from.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
            e.WriteWordRight(c.SP + 56, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
            e.WriteWordLeft(c.SP + 63, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T1);
            e.WriteWordRight(c.SP + 60, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
            e.WriteWordLeft(c.SP + 67, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T2);
            e.WriteWordRight(c.SP + 64, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T2);
            // Table bytes 12 and 13 finish the copy at SP+68 and SP+69. Sign-extending them has no
            // effect because only the low byte is stored back.
            c.T0 = (uint)(sbyte)e.ReadU8(c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x8);
            c.T1 = (uint)(sbyte)e.ReadU8(c.T3 + 13);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x9);
            e.WriteU8(c.SP + 68, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T0);
            e.WriteU8(c.SP + 69, (byte)c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 69, c.T1);
            // func_80027134 receives the object pointer (the caller's A1) in A0. Its V0 result is
            // the only value this function looks at.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x12, c.A0);
            // RA is set to the guest address just after the call site, the same link value a jal
            // would leave, so a callee that saves or inspects RA sees a consistent value.
            c.RA = 0x8010B74C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // V1 = 0xFFFFFFFF is -1. Only that exact result from func_80027134 skips all drawing
            // and falls through to the epilogue.
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x3, c.V1);
            if (c.V0 != c.V1)
            {
                // The byte at object+9 must be nonzero. If it is zero, every nested block is
                // skipped and the function only restores registers.
                c.V0 = e.ReadU8(c.S2 + 9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                if (c.V0 == 0)
                {
                    // Both arms load 1 into V0. In the else arm it is the constant that object+10
                    // is compared against, and the then arm's copy is never read.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                    // Drawing also needs object+10 to differ from 1. A value of exactly 1 skips
                    // all drawing, and any other byte value goes on.
                    c.V1 = e.ReadU8(c.S2 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
                    if (c.V1 != c.V0)
                    {
                        // Last gate: object+2 must be nonzero. Past this test, at least the first
                        // record's entry and the three loop entries are always submitted.
                        c.V0 = e.ReadU8(c.S2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                        if (c.V0 != 0)
                        {
                            // V1 = index word at object+116, which selects the first 180-byte
                            // record.
                            c.V1 = e.ReadU32(c.S2 + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S2 + 116, c.V1);
                            // The halfwords at SP+40 and SP+42 are zeroed here and never written
                            // again, so every GsSortFlipSprite call in this function sees zero at
                            // those offsets.
                            e.WriteU16(c.SP + 40, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x0, c.SP + 40, 0);
                            e.WriteU16(c.SP + 42, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x0, c.SP + 42, 0);
                            // A0 temporarily holds the byte at object+6 for the attribute choice
                            // below. It is overwritten before the call, and the same byte is read
                            // again from memory each time it is needed later.
                            c.A0 = e.ReadU8(c.S2 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x4);
                            old = c.V1;
                            // Multiplies the index by 180 with shifts and adds instead of a
                            // multiply: 2i, 3i, 48i, 45i, then 180i. For i = 2 the steps give 4,
                            // 6, 96, 90 and 360, which is 180 × 2.
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x3, 1, c.V0, old);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, lhs, rhs);
                            old = c.V0;
                            c.V1 = c.V0 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x2, 4, c.V1, old);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(0x3, 0x3, 0x2, c.V1, lhs, rhs);
                            old = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, old);
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                            old = c.V0;
                            // 0x80060000 − 22456 = 0x8005A848, the base of the array of 180-byte
                            // records. Adding 180i gives the selected record.
                            c.V0 = c.V0 - 22456;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -22456, c.V0, old);
                            // object+6 nonzero gives the attribute word 0x00800040, and zero gives
                            // 0x40. Both arms compute the same S0 = base + 180i, so only the
                            // attribute differs.
                            if (c.A0 != 0)
                            {
                                lhs = c.V1;
                                rhs = c.V0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(0x10, 0x3, 0x2, c.S0, lhs, rhs);
                                c.V0 = 0x800000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                old = c.V0;
                                // Setting 0x40 into 0x800000 gives 0x00800040, the attribute with
                                // bit 23 also set.
                                c.V0 = c.V0 | 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, 0x40, c.V0, old);
                            }
                            else
                            {
                                lhs = c.V1;
                                rhs = c.V0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(0x10, 0x3, 0x2, c.S0, lhs, rhs);
                                // With object+6 zero, the attribute is only bit 6 (0x40).
                                c.V0 = 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            }
                            // SP+16 is the first word of the block whose address goes to
                            // GsSortFlipSprite. Everything written between SP+16 and SP+43 is read
                            // through that one pointer.
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.SP + 16, c.V0);
                            old = c.SP;
                            // A2 and A3 point at SP+72 and SP+76. After the call, halfwords read
                            // back from these two slots form the base position for every entry of
                            // this record.
                            c.A2 = c.SP + 72;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x6, 0x1D, 72, c.A2, old);
                            // SP+28 = 0x14, SP+32 = 0x30 and SP+34 = 0x1E1 are written only here.
                            // Every later GsSortFlipSprite call in this function sees these same
                            // three values.
                            c.V0 = 0x14;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 28, c.V0);
                            c.V0 = 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 32, c.V0);
                            c.V0 = 0x1E1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 34, c.V0);
                            // The record's words at +88 and +92 are the first two arguments to
                            // func_80028638; together with A2 and A3 all four argument registers
                            // are used.
                            c.A0 = e.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.S0 + 88, c.A0);
                            c.A1 = e.ReadU32(c.S0 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x5, c.S0 + 92, c.A1);
                            old = c.SP;
                            c.A3 = c.SP + 76;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x1D, 76, c.A3, old);
                            // Return link for the first func_80028638 call. S0 is callee-saved, so
                            // the record pointer is still valid after it returns.
                            c.RA = 0x8010B7FC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                            CastlevaniaChronicles_main.func_80028638(c, m);
                            // The record's word k at +116 indexes the stack copy as two-byte
                            // entries. k must be 0..6 to stay inside the copy at SP+56..SP+69. For
                            // k = 3 the pair is read from SP+62 and SP+63.
                            c.V1 = e.ReadU32(c.S0 + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S0 + 116, c.V1);
                            old = c.SP;
                            // V0 = SP+56 + 2k is the address of entry k. The shift by 1 makes the
                            // step two bytes.
                            c.V0 = c.SP + 56;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x1D, 56, c.V0, old);
                            old = c.V1;
                            c.V1 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 1, c.V1, old);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, lhs, rhs);
                            // The two bytes of entry k go unchanged to SP+30 and SP+31 for the
                            // first record's entry.
                            c.V1 = e.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
                            e.WriteU8(c.SP + 30, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                            c.V0 = e.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            // object+6 sets the sign of the x offset: nonzero adds 4 to the SP+72
                            // value and zero subtracts 4. Both arms first set SP+24 and SP+26 to
                            // 16.
                            c.V0 = e.ReadU8(c.S2 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                // ReadU16 zero-extends while PGXP is told Lh. Only the low 16 bits
                                // of each sum are stored back, so the stored value matches a
                                // sign-extended load.
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                // Zero branch: x = SP+72 value − 4, then the jump skips the +4
                                // arm.
                                c.V0 = c.V0 - 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -4, c.V0, old);
                                goto L1;
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                            c.V0 = e.ReadU16(c.SP + 72);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                            c.V1 = e.ReadU16(c.SP + 76);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                            old = c.V0;
                            // Nonzero branch: x = SP+72 value + 4. For SP+72 = 100 the result is
                            // 104, against 96 on the zero branch.
                            c.V0 = c.V0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 4, c.V0, old);
                            // Both arms meet here with x in V0 and the raw SP+76 value in V1.
                            L1:
                            old = c.V1;
                            // y = SP+76 value − 8 for the first record's entry. With SP+76 = 50,
                            // the stored pair is (104, 42) or (96, 42).
                            c.V1 = c.V1 - 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -8, c.V1, old);
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                            e.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                            old = c.SP;
                            // Every GsSortFlipSprite call in this function gets the block at
                            // SP+16, the caller's A0 kept in S3, and 13. Only the block's contents
                            // change between calls.
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                            c.A2 = 13;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                            c.RA = 0x8010B87C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // The extra entries need object+5 == 2. Any other value sets S1 = 1
                            // and goes straight to the loop over the remaining three records.
                            c.V1 = e.ReadU8(c.S2 + 5);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                            if (c.V1 != c.V0)
                            {
                                // S1 counts records already handled and is 1 on every path into
                                // the loop, so the loop's trip count does not depend on which
                                // extra entries were drawn.
                                c.S1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x11, c.S1);
                            }
                            else
                            {
                                c.S1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x11, c.S1);
                                // Second condition: object+8 must equal 1. Any other value skips
                                // the extra entries through L12.
                                c.V1 = e.ReadU8(c.S2 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x3);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                if (c.V1 != c.V0)
                                {
                                    // V0 is loaded with 0x80060000 before the jump so that L12 can
                                    // form the record base for S4 the same way on both paths.
                                    c.V0 = 0x80060000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                    goto L12;
                                }
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                c.V0 = 0x80060000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                // The word w at 0x800592F8 (0x80060000 − 27912) is read as a
                                // signed value. The steps below compute r = (w / 4) % 3 with
                                // C-style truncation toward zero.
                                c.A0 = e.ReadU32(c.V0 - 27912);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.V0 - 27912, c.A0);
                                // For negative w, adding 3 before the arithmetic shift rounds the
                                // divide by 4 toward zero. For example, w = −5 becomes −2, and −2
                                // >> 2 gives −1.
                                if ((int)c.A0 >= 0)
                                {
                                    c.V0 = 0x55550000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x55550000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                    old = c.A0;
                                    c.A0 = c.A0 + 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x4, 3, c.A0, old);
                                }
                                old = c.V0;
                                // 0x55555556 is the multiplier for a signed divide by 3 through
                                // the high word of a 64-bit product.
                                c.V0 = c.V0 | 0x5556;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, 0x5556, c.V0, old);
                                old = c.A0;
                                // n = w >> 2 is the signed quotient w / 4. For w = 22, n = 5.
                                c.V1 = (uint)((int)c.A0 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(0x3, 0x4, 2, c.V1, old);
                                lhs = c.V1;
                                rhs = c.V0;
                                // HI = floor(n × 0x55555556 / 2^32), which is about n / 3. For n =
                                // 5 the product is 7158278830, so HI = 1.
                                product = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(0x3, 0x2, c.HI, c.LO, lhs, rhs, true);
                                // SP+31 is set to 16 for this entry before SP+30 is known. The two
                                // bytes are independent of each other.
                                c.V0 = 0x10;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                old = c.A0;
                                // V0 = sign word of the adjusted w, either 0 or −1. It has the
                                // same sign as n, so subtracting it turns floor into truncation
                                // toward zero for negatives.
                                c.V0 = (uint)((int)c.A0 >> 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(0x2, 0x4, 31, c.V0, old);
                                c.T0 = c.HI;
                                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(0x8, c.T0, c.HI);
                                lhs = c.T0;
                                rhs = c.V0;
                                // q = HI − sign, the truncated quotient n / 3. For n = 5, q = 1 −
                                // 0 = 1.
                                c.S1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(0x11, 0x8, 0x2, c.S1, lhs, rhs);
                                old = c.S1;
                                // 3q is built as (q << 1) + q, and r = n − 3q is the remainder, in
                                // −2..2. For n = 5, r = 5 − 3 = 2.
                                c.V0 = c.S1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x11, 1, c.V0, old);
                                lhs = c.V0;
                                rhs = c.S1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x11, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.S1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(0x11, 0x3, 0x2, c.S1, lhs, rhs);
                                old = c.S1;
                                // SP+30 = low byte of 16r − 80. r = 0, 1 and 2 give 176, 192 and
                                // 208, and r = −1 and −2 give 160 and 144. The byte therefore
                                // steps once every four counts of w.
                                c.V0 = c.S1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x11, 4, c.V0, old);
                                old = c.V0;
                                c.V0 = c.V0 - 80;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -80, c.V0, old);
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                // This entry's x offset is ±14 by object+6, and SP+24 and SP+26
                                // stay 16. The other block fields keep what the first entry left.
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 14;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -14, c.V0, old);
                                    goto L2;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 14, c.V0, old);
                                L2:
                                old = c.V1;
                                // y = SP+76 value − 13 for this entry, 5 higher on the stored
                                // value scale than the first record's −8.
                                c.V1 = c.V1 - 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -13, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                // Return link for the second GsSortFlipSprite call. It returns
                                // into the branch below, which chooses further entries from
                                // object+136.
                                c.RA = 0x8010B944;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // The word c at object+136 chooses the extra entries through
                                // unsigned range tests of the form (c − base) < n. 61..70 and
                                // 10..19 give one entry, 51..60 and 20..29 give three, 30..50 give
                                // four. Any other value, including negative ones, gives none.
                                c.V1 = e.ReadU32(c.S2 + 136);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S2 + 136, c.V1);
                                old = c.V1;
                                c.V0 = c.V1 - 61;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x3, -61, c.V0, old);
                                old = c.V0;
                                // Sltiu compares unsigned, so a c below 61 wraps to a huge value
                                // and fails. The test holds only for 61..70.
                                c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x2, 0x2, 10, c.V0, old);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 224;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 224;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    old = c.V1;
                                    // Second test: c − 10 < 10 holds for 10..19, which shares the
                                    // one-entry case with 61..70. Failing values go on to L3.
                                    c.V0 = c.V1 - 10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x3, -10, c.V0, old);
                                    old = c.V0;
                                    c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x2, 0x2, 10, c.V0, old);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 224;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                        goto L3;
                                    }
                                    c.V0 = 224;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                // One-entry case: SP+30 = 224 and SP+31 = 16. Every later entry
                                // also sets SP+24 to 15 and SP+26 to 16.
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                // object+6 zero gives an x offset of −14 and nonzero gives +14.
                                // Both then go to L10, which applies y − 9 and submits the entry.
                                if (c.V0 == 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 14;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -14, c.V0, old);
                                    goto L10;
                                }
                                c.V0 = 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 14, c.V0, old);
                                goto L10;
                                // Next, 51..60 and 20..29 are tested. Either range leads to the
                                // three-entry case.
                                L3:
                                old = c.V1;
                                c.V0 = c.V1 - 51;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x3, -51, c.V0, old);
                                old = c.V0;
                                c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x2, 0x2, 10, c.V0, old);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 240;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 240;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    old = c.V1;
                                    // c − 20 < 10 holds for 20..29. Failing values go on to L6 for
                                    // the widest range.
                                    c.V0 = c.V1 - 20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x3, -20, c.V0, old);
                                    old = c.V0;
                                    c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x2, 0x2, 10, c.V0, old);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 240;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                        goto L6;
                                    }
                                    c.V0 = 240;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                // Three-entry case, first entry: SP+30 = 240, SP+31 = 16, x offset
                                // ±14 by object+6.
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 14;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -14, c.V0, old);
                                    goto L4;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 14, c.V0, old);
                                // Meeting point for the first entry of the three-entry case: y =
                                // SP+76 value − 9, then it is submitted.
                                L4:
                                old = c.V1;
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BA54;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Second entry keeps SP+30 = 240 and moves x to ±26. SP+24 and
                                // SP+26 are written again with the same 15 and 16.
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 26;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -26, c.V0, old);
                                    goto L5;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 26;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 26, c.V0, old);
                                L5:
                                old = c.V1;
                                // y again comes from the unchanged SP+76 value minus 9. Each entry
                                // is placed from the base position, not from the previous entry.
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BAB4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Last entry of the three-entry case switches SP+30 back to 224
                                // with x offset ±35, and is submitted through L10. For SP+72 = 100
                                // the x values are 114, 126 and 135, or 86, 74 and 65 when
                                // object+6 is zero.
                                c.V0 = 224;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 35;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -35, c.V0, old);
                                    goto L10;
                                }
                                c.V0 = 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 35;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 35, c.V0, old);
                                goto L10;
                                // 30..50 is covered by one range test, c − 30 < 21. A value that
                                // fails every test jumps to L11 with no extra entries, so 0..9, 71
                                // and above, and negative values add nothing.
                                L6:
                                old = c.V1;
                                c.V0 = c.V1 - 30;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x3, -30, c.V0, old);
                                old = c.V0;
                                c.V0 = (uint)(c.V0 < 21 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x2, 0x2, 21, c.V0, old);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 240;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    goto L11;
                                }
                                c.V0 = 240;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                // Four-entry case: three entries with SP+30 = 240 at x offsets
                                // ±14, ±29 and ±44, then one with 224 at ±50, all with y − 9.
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 14;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -14, c.V0, old);
                                    goto L7;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 14;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 14, c.V0, old);
                                // Meeting point for the first four-entry entry: y − 9, then it is
                                // submitted.
                                L7:
                                old = c.V1;
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BB90;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Second entry of the four-entry case: x offset ±29, with SP+30
                                // still 240 from above.
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 29;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -29, c.V0, old);
                                    goto L8;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 29;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 29, c.V0, old);
                                L8:
                                old = c.V1;
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BBF0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Third entry: x offset ±44, still using SP+30 = 240.
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 44;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -44, c.V0, old);
                                    goto L9;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 44;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 44, c.V0, old);
                                L9:
                                old = c.V1;
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BC50;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Final entry of the four-entry case: SP+30 switches to 224, SP+31
                                // is rewritten as 16, and x moves to ±50, submitted through L10.
                                c.V0 = 224;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = e.ReadU8(c.S2 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 15;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                    c.V0 = e.ReadU16(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                    c.V1 = e.ReadU16(c.SP + 76);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                    old = c.V0;
                                    c.V0 = c.V0 - 50;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -50, c.V0, old);
                                    goto L10;
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                c.V0 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.SP + 72, c.V0);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 + 50;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, 50, c.V0, old);
                                // Shared tail for the last entry of each one-, three- and
                                // four-entry case: y = SP+76 value − 9, then the entry is
                                // submitted.
                                L10:
                                old = c.V1;
                                c.V1 = c.V1 - 9;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -9, c.V1, old);
                                e.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 20, c.V0);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                c.RA = 0x8010BCC0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // S1 is set to 1 again because S1 was reused as the remainder r
                                // above. This gives the loop the same starting count on every
                                // path.
                                L11:
                                c.S1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x11, c.S1);
                            }
                            // The fall-through path reloads 0x80060000. The jump from the object+8
                            // test reaches L12 with V0 already holding it.
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                            L12:
                            old = c.V0;
                            // S4 keeps the record array base 0x8005A848 for the loop. It is
                            // callee-saved, so the base survives the calls made on each pass.
                            c.S4 = c.V0 - 22456;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x14, 0x2, -22456, c.S4, old);
                            old = c.S2;
                            // S2 moves forward by 4, so S2+116 now names the second index word at
                            // object+120.
                            c.S2 = c.S2 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x12, 0x12, 4, c.S2, old);
                            // The loop makes exactly three passes. S1 goes from 1 to 2, 3 and 4,
                            // and the loop exits once it is not below 4. Records named by the
                            // words at object+120, +124 and +128 each get one entry.
                            do
                            {
                                // Interrupt polling runs once at the top of every pass of this
                                // backward-branching loop.
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                // Same ×180 index scaling as for the first record: for an index
                                // word of 1, S0 = 0x8005A848 + 180.
                                c.V1 = e.ReadU32(c.S2 + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S2 + 116, c.V1);
                                old = c.SP;
                                c.A2 = c.SP + 72;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x6, 0x1D, 72, c.A2, old);
                                old = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x3, 1, c.V0, old);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, c.V0, lhs, rhs);
                                old = c.V0;
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x2, 4, c.V1, old);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(0x3, 0x3, 0x2, c.V1, lhs, rhs);
                                old = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x3, 0x3, 2, c.V1, old);
                                lhs = c.V1;
                                rhs = c.S4;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(0x10, 0x3, 0x14, c.S0, lhs, rhs);
                                // func_80028638 again fills SP+72 and SP+76 from the record's
                                // words at +88 and +92. This replaces the base position the
                                // earlier entries used.
                                c.A0 = e.ReadU32(c.S0 + 88);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.S0 + 88, c.A0);
                                c.A1 = e.ReadU32(c.S0 + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x5, c.S0 + 92, c.A1);
                                old = c.SP;
                                c.A3 = c.SP + 76;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x7, 0x1D, 76, c.A3, old);
                                c.RA = 0x8010BD00;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                // Bit 4 of the record's word at +144 picks this entry's attribute:
                                // 0x00800040 when set, 0x40 when clear. Inside the loop it takes
                                // the place of object+6.
                                c.V0 = e.ReadU32(c.S0 + 144);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.S0 + 144, c.V0);
                                old = c.V0;
                                c.V0 = c.V0 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(0x2, 0x2, 16, c.V0, old);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x800000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                    c.V0 = 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x800000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
                                    old = c.V0;
                                    c.V0 = c.V0 | 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, 0x40, c.V0, old);
                                }
                                // Only the attribute word at SP+16 is replaced per record. The
                                // values at SP+28, SP+32 and SP+34 and the zero halfwords stay as
                                // first written.
                                e.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.SP + 16, c.V0);
                                old = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1D, 16, c.A0, old);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(0x5, 0x13, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x6, c.A2);
                                // S2 and S1 advance before the call. The test after the call
                                // therefore sees the updated count, and the next pass reads the
                                // next index word.
                                old = c.S2;
                                c.S2 = c.S2 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x12, 0x12, 4, c.S2, old);
                                old = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x11, 0x11, 1, c.S1, old);
                                // k = the record's word at +116 sets SP+30 to the low byte of 16k
                                // − 64. For k = 5 that is 16, for k = 4 it is 0, and for k = 3 it
                                // is −16, stored as 240.
                                c.V1 = e.ReadU32(c.S0 + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S0 + 116, c.V1);
                                // x = SP+72 value with no offset. A3 is free to carry it here
                                // because this call takes only three arguments.
                                c.A3 = e.ReadU16(c.SP + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x7, c.SP + 72, c.A3);
                                c.V0 = 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 24, c.V0);
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
                                // SP+31 is set to 0, replacing the 16 left by earlier entries, and
                                // SP+24 is set to 15 again.
                                e.WriteU8(c.SP + 31, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0);
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x2, c.SP + 26, c.V0);
                                old = c.V1;
                                // k << 4 is computed before V1 is reused for the SP+76 value. The
                                // two lines cannot be swapped without losing k.
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(0x2, 0x3, 4, c.V0, old);
                                c.V1 = e.ReadU16(c.SP + 76);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.SP + 76, c.V1);
                                old = c.V0;
                                c.V0 = c.V0 - 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -64, c.V0, old);
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                e.WriteU16(c.SP + 20, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x7, c.SP + 20, c.A3);
                                old = c.V1;
                                // y = SP+76 value − 8, the same vertical offset the first record's
                                // entry used.
                                c.V1 = c.V1 - 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, -8, c.V1, old);
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0x3, c.SP + 22, c.V1);
                                c.RA = 0x8010BD74;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                old = c.S1;
                                // Signed compare: the loop continues while S1 < 4.
                                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x11, 4, c.V0, old);
                            } while (c.V0 != 0);
                        }
                    }
                }
            }
            // The epilogue is reached on every path, including the early exits. It reloads RA and
            // S0–S4 from the frame, so the caller gets back the registers this function used for
            // its arguments, counter and pointers.
            c.RA = e.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 100, c.RA);
            c.S4 = e.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x14, c.SP + 96, c.S4);
            c.S3 = e.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x13, c.SP + 92, c.S3);
            c.S2 = e.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x12, c.SP + 88, c.S2);
            c.S1 = e.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x11, c.SP + 84, c.S1);
            c.S0 = e.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 80, c.S0);
            old = c.SP;
            // Releasing the 104-byte frame last keeps the saved slots valid until every register
            // has been reloaded.
            c.SP = c.SP + 104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, 104, c.SP, old);
        }
    }
}
