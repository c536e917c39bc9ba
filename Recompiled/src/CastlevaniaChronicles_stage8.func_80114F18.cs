/*
 * Draws one flipped sprite for an object whose state block is the second argument. It stops early
 * if func_80027134 returns -1 for that block or if the block's byte at +5 is 14. Otherwise it has
 * func_80028638 write two position values into stack slots SP+64 and SP+68. If the byte at +2 is
 * non-zero, it fills a sprite record at SP+24 with default fields, then reads the word at +132 as
 * an index 0 to 29 into a table of code addresses, and the selected case overrides the record's
 * fields, in some cases from further tables, in one case through func_80114D64. The record then
 * goes to GsSortFlipSprite with the first argument and the constant 13, and S0, S1 and RA are
 * restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        // 0x80114F18
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80114F18(CpuContext c, IMemory m) {
            // The direct byte, halfword and word accessors are on the concrete PSMemory type, so
            // the interface is cast once here. Calls into other guest functions still receive the
            // original m.
            PSMemory e = (PSMemory)m;
            // old, lhs and rhs keep the operand values from before each register operation. Only
            // the Pgxp tracker calls read them, so that the tracker can link a result to its
            // inputs after the register itself has been overwritten.
            uint old, lhs, rhs;
            // The frame is 88 bytes. SP+72, SP+76 and SP+80 hold the saved S0, S1 and RA. SP+64
            // and SP+68 receive the two values written by func_80028638. SP+24 through SP+51 is
            // the sprite record, and SP+16 is the outgoing fifth-argument slot used by one case.
            old = c.SP;
            c.SP = c.SP - 88;
            // Each line guarded by Pgxp.CpuTracking repeats the operation just performed for the
            // precision tracker, passing register numbers, address and value. The whole line is
            // skipped when tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, old); // addiu $sp, $sp, -0x58
            // S1 is saved before it is overwritten, because the caller expects S1 to keep its
            // value across this call. The epilogue reads it back from the same slot.
            e.WriteU32(c.SP + 76, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1); // sw $s1, 0x4C($sp)
            // The first argument is kept in S1 so it survives func_80027134 and func_80028638. At
            // the end it becomes the second argument to GsSortFlipSprite, and one case also passes
            // it to func_80114D64.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1); // addu $s1, $a0, $zero
            e.WriteU32(c.SP + 72, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0); // sw $s0, 0x48($sp)
            // The second argument is the object block that every later field read (+2, +5, +6,
            // +88, +92, +116, +132, +140) is taken from. It is kept in S0 so it survives the
            // nested calls.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0); // addu $s0, $a1, $zero
            // RA must be saved because the jal calls below overwrite it. The epilogue restores it
            // so the guest caller's return address is intact.
            e.WriteU32(c.SP + 80, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80, c.RA); // sw $ra, 0x50($sp)
            // func_80027134 gets only the object block. The first argument stays in S1 and is not
            // passed to it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // addu $a0, $s0, $zero
            // The guest return address is set to the instruction after this jal and its delay
            // slot, which is this function's entry plus 0x20. Any callee that reads or saves RA
            // therefore sees the same value as on hardware. Every later RA assignment before a
            // call follows the same pattern.
            c.RA = 2148618040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m); // jal 0x80027134
            // The result of func_80027134 is compared with 0xFFFFFFFF, which is -1 as a signed
            // word. The comparison is on the full 32 bits, so -1 is the only value that takes the
            // early exit.
            c.V1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // addiu $v1, $zero, -0x1
            if (c.V0 == c.V1)
            {
                // The value 14 is loaded on both arms because the guest instruction sat in a
                // branch delay slot and ran whether or not the branch was taken. On this
                // early-exit path, 14 is still in V0 when the method returns.
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xE
            }
            else
            {
                c.V0 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xE
                // The byte at +5 of the object block is read unsigned. If it equals 14, drawing is
                // skipped and V0 still holds 14 on return. Any other value, including 0, continues
                // to the position query.
                c.V1 = e.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // lbu $v1, 0x5($s0)
                if (c.V1 != c.V0)
                {
                    old = c.SP;
                    // A2 and A3 point at the stack slots SP+64 and SP+68, so func_80028638 can
                    // write its two results there. Every path that builds a sprite later reads
                    // those slots back, sometimes as halfwords and sometimes as whole words.
                    c.A2 = c.SP + 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 64, c.A2, old); // addiu $a2, $sp, 0x40
                    // The two inputs to func_80028638 are the words at +88 and +92 of the object
                    // block. S0 still holds that block pointer, because the call to func_80027134
                    // does not clobber a callee-saved register.
                    c.A0 = e.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0); // lw $a0, 0x58($s0)
                    c.A1 = e.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1); // lw $a1, 0x5C($s0)
                    old = c.SP;
                    c.A3 = c.SP + 68;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 68, c.A3, old); // addiu $a3, $sp, 0x44
                    c.RA = 2148618088;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m); // jal 0x80028638
                    // The byte at +2 acts as an on/off switch. If it is zero the sprite is not
                    // built or drawn, and V0 is left at 29 on return. Both arms load 29 for the
                    // same delay-slot reason given for 14 above.
                    c.V0 = e.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu $v0, 0x2($s0)
                    if (c.V0 == 0)
                    {
                        c.V0 = 29;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1D
                    }
                    else
                    {
                        c.V0 = 29;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1D
                        // The byte at +6 is read now but used only after the constant stores that
                        // follow. It becomes the upper bits of the record's attribute word.
                        c.V1 = e.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // lbu $v1, 0x6($s0)
                        // The constant record fields are written next, all relative to the record
                        // base SP+24. SP+36 (record +12) gets 29, SP+40 (+16) gets 48, and SP+42
                        // (+18) gets 496. The switch never rewrites +12. The +16/+18 pair is
                        // changed only by the cases that store 48 with 497 or 498.
                        e.WriteU16(c.SP + 36, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0); // sh $v0, 0x24($sp)
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                        e.WriteU16(c.SP + 40, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0); // sh $v0, 0x28($sp)
                        c.V0 = 496;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1F0
                        e.WriteU16(c.SP + 42, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0); // sh $v0, 0x2A($sp)
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                        // These are the default values for byte +14, byte +15, halfword +8 and
                        // halfword +10 of the record: 16, 0, 16 and 64. A table entry whose case
                        // writes nothing (or an index of 30 or more) draws with these. The first
                        // case in the switch writes the same four values again.
                        e.WriteU8(c.SP + 38, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                        e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                        e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                        // The value at SP+64 is read as its low 16 bits and is not sign-extended
                        // here. Only its low halfword is stored into the record later, so the
                        // upper bits have no effect on what is written.
                        c.V0 = e.ReadU16(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                        // Record halfwords +24 and +26 (SP+48, SP+50) are cleared. No case sets
                        // them, so they stay zero for every sprite this method draws.
                        e.WriteU16(c.SP + 50, (ushort)(0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 50, 0); // sh $zero, 0x32($sp)
                        e.WriteU16(c.SP + 48, (ushort)(0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 48, 0); // sh $zero, 0x30($sp)
                        // Record byte +15 defaults to 0. Several cases later overwrite it with
                        // their own value.
                        e.WriteU8(c.SP + 39, (byte)(0 & 0xFF));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, 0); // sb $zero, 0x27($sp)
                        // The attribute word at record +0 is the byte at +6 shifted left 23, ORed
                        // with 64 (0x40). For example, byte 3 gives 0x01800040. A byte of 0x1FF or
                        // more cannot occur because the source is a single byte, so nothing is
                        // shifted out of the word. Only the case that reads the table through +116
                        // replaces this word.
                        old = c.V1;
                        c.V1 = c.V1 << 23;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, old); // sll $v1, $v1, 23
                        old = c.V1;
                        c.V1 = c.V1 | 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, old); // ori $v1, $v1, 0x40
                        e.WriteU32(c.SP + 24, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1); // sw $v1, 0x18($sp)
                        // The second position value is read from SP+68 as its low halfword, just
                        // as SP+64 was read above.
                        c.V1 = e.ReadU16(c.SP + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                        // The default offsets subtract 8 from the first position and 32 from the
                        // second. With positions 100 and 200, record +4 becomes 92 and record +6
                        // becomes 168. Cases that set storeOffsets overwrite both fields after the
                        // switch.
                        old = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                        e.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0); // sh $v0, 0x1C($sp)
                        old = c.V1;
                        c.V1 = c.V1 - 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, old); // addiu $v1, $v1, -0x20
                        e.WriteU16(c.SP + 30, (ushort)(c.V1 & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 30, c.V1); // sh $v1, 0x1E($sp)
                        // The word at +132 of the object block selects which variant of the sprite
                        // is drawn.
                        c.V1 = e.ReadU32(c.S0 + 132);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132, c.V1); // lw $v1, 0x84($s0)
                        old = c.V1;
                        // The comparison is unsigned, so a negative word such as -1 (0xFFFFFFFF)
                        // counts as too large, just like 30 or more. Any index outside 0 to 29
                        // skips the table and draws the record with the defaults built above.
                        c.V0 = c.V1 < 30 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 30, c.V0, old); // sltiu $v0, $v1, 0x1E
                        // storeOffsets marks cases that leave new offset positions in V0 and V1
                        // for the shared stores after the switch. pointAtSprite is cleared by
                        // cases that already leave the record address in A0, or whose callee needs
                        // A0 set afresh. Either way, A0 must be the record when GsSortFlipSprite
                        // is called.
                        bool storeOffsets = false;
                        bool pointAtSprite = true;
                        if (c.V0 == 0)
                        {
                            // V0 gets the high half of the table base in both arms, again because
                            // the guest lui ran in a delay slot. On the out-of-range path the
                            // value is not used.
                            c.V0 = 2148532224;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8010
                        }
                        else
                        {
                            c.V0 = 2148532224;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8010
                            old = c.V0;
                            // Each entry is a 32-bit code address. The index is multiplied by 4
                            // and added to the table base. For example, index 3 reads the word 12
                            // bytes past the base.
                            c.V0 = c.V0 + 4552;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4552, c.V0, old); // addiu $v0, $v0, 0x11C8
                            old = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old); // sll $v1, $v1, 2
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                            c.V0 = e.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0); // lw $v0, 0x0($v1)
                            // Each case label is one of the guest code addresses the table can
                            // hold, and its body reproduces that guest code. An entry that matches
                            // no label goes to the dispatcher in the default arm.
                            switch (c.V0)
                            {
                                // Writes the same values as the defaults: byte +14 = 16, +8 = 16,
                                // +10 = 64, +15 = 0, and offsets of -8 and -32 from the two
                                // positions.
                                case 2148618248u:
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    e.WriteU8(c.SP + 39, (byte)(0 & 0xFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, 0); // sb $zero, 0x27($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    old = c.V1;
                                    c.V1 = c.V1 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, old); // addiu $v1, $v1, -0x20
                                    storeOffsets = true;
                                    break;
                                // This case matches the defaults except that byte +14 becomes 112.
                                case 2148618296u:
                                    c.V0 = 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x70
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    e.WriteU8(c.SP + 39, (byte)(0 & 0xFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, 0); // sb $zero, 0x27($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    old = c.V1;
                                    c.V1 = c.V1 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, old); // addiu $v1, $v1, -0x20
                                    storeOffsets = true;
                                    break;
                                // Size and texture bytes come from an 8-byte table entry chosen by
                                // the word at +140 of the object block, times 8. Entry bytes +0
                                // and +2 go to record bytes +14 and +15. Entry halfwords +4 and +6
                                // supply the width- and height-like values used below.
                                case 2148618344u:
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8012
                                    old = c.V0;
                                    c.V0 = c.V0 - 26308;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26308, c.V0, old); // addiu $v0, $v0, -0x66C4
                                    c.A0 = e.ReadU32(c.S0 + 140);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 140, c.A0); // lw $a0, 0x8C($s0)
                                    // Both positions are read here as whole words. Only their low
                                    // halfwords reach the record, through the halfword stores at
                                    // the end of this case.
                                    c.A3 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3); // lw $a3, 0x40($sp)
                                    c.T0 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0); // lw $t0, 0x44($sp)
                                    old = c.A0;
                                    c.A0 = c.A0 << 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, old); // sll $a0, $a0, 3
                                    lhs = c.A0;
                                    rhs = c.V0;
                                    c.A0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); // addu $a0, $a0, $v0
                                    c.V0 = e.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu $v0, 0x0($a0)
                                    old = c.SP;
                                    c.A1 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, old); // addiu $a1, $sp, 0x18
                                    e.WriteU8(c.A1 + 14, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 14, c.V0); // sb $v0, 0xE($a1)
                                    c.V0 = e.ReadU8(c.A0 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu $v0, 0x2($a0)
                                    e.WriteU8(c.A1 + 15, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15, c.V0); // sb $v0, 0xF($a1)
                                    c.A2 = e.ReadU16(c.A0 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 4, c.A2); // lh $a2, 0x4($a0)
                                    uint address = c.A0 + 6;
                                    c.A0 = e.ReadU16(address);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, address, c.A0); // lh $a0, 0x6($a0)
                                    old = c.A2;
                                    // This computes the entry's +4 value divided by 2, truncated
                                    // toward zero. The shift pair sign-extends the low 16 bits,
                                    // and the srl 31 adds 1 for negative values before the
                                    // arithmetic shift. For example, 33 gives 16 and -5 gives -2.
                                    // The result is subtracted from the first position, which
                                    // centers it.
                                    c.V0 = c.A2 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, old); // sll $v0, $a2, 16
                                    old = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, old); // sra $v1, $v0, 16
                                    old = c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, old); // srl $v0, $v0, 31
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    old = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, old); // sra $v1, $v1, 1
                                    lhs = c.A3;
                                    rhs = c.V1;
                                    c.A3 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs); // subu $a3, $a3, $v1
                                    old = c.A0;
                                    // The same halving is applied to the entry's +6 value and
                                    // subtracted from the second position. With positions 100 and
                                    // 200 and entry values 32 and 48, the record gets 84 and 176.
                                    c.V0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, old); // sll $v0, $a0, 16
                                    old = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, old); // sra $v1, $v0, 16
                                    old = c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, old); // srl $v0, $v0, 31
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    old = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, old); // sra $v1, $v1, 1
                                    lhs = c.T0;
                                    rhs = c.V1;
                                    c.T0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 3, c.T0, lhs, rhs); // subu $t0, $t0, $v1
                                    // The stored +8 and +10 fields are the entry values minus 1.
                                    // With 32 and 48 the record receives 31 and 47. The A0
                                    // register still holds the entry pointer at this point, so
                                    // pointAtSprite stays true and A0 is reset to the record after
                                    // the switch.
                                    old = c.A2;
                                    c.A2 = c.A2 - 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, old); // addiu $a2, $a2, -0x1
                                    old = c.A0;
                                    c.A0 = c.A0 - 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, old); // addiu $a0, $a0, -0x1
                                    e.WriteU16(c.A1 + 4, (ushort)(c.A3 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1 + 4, c.A3); // sh $a3, 0x4($a1)
                                    e.WriteU16(c.A1 + 6, (ushort)(c.T0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1 + 6, c.T0); // sh $t0, 0x6($a1)
                                    e.WriteU16(c.A1 + 8, (ushort)(c.A2 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 8, c.A2); // sh $a2, 0x8($a1)
                                    e.WriteU16(c.A1 + 10, (ushort)(c.A0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 10, c.A0); // sh $a0, 0xA($a1)
                                    break;
                                // Byte +14 = 208, byte +15 = 32, +8 = 24, +10 = 48, and the
                                // offsets are -12 and -16 from the two positions.
                                case 2148618480u:
                                    c.V0 = 208;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xD0
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x18
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, old); // addiu $v0, $v0, -0xC
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // Only byte +14 comes from a table here. The entry is 2 bytes wide
                                // and selected by the word at +140, and its first byte is used.
                                // The other fields are fixed: byte +15 = 0, +8 = 16, +10 = 64, and
                                // offsets of -8 and -32.
                                case 2148618532u:
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8012
                                    old = c.V0;
                                    c.V0 = c.V0 - 26276;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26276, c.V0, old); // addiu $v0, $v0, -0x66A4
                                    c.V1 = e.ReadU32(c.S0 + 140);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140, c.V1); // lw $v1, 0x8C($s0)
                                    c.A0 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68, c.A0); // lw $a0, 0x44($sp)
                                    old = c.V1;
                                    c.V1 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, old); // sll $v1, $v1, 1
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    c.A1 = e.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5); // lbu $a1, 0x0($v1)
                                    old = c.SP;
                                    // V1 is used as the record base in this case. The stores go
                                    // through it instead of through fixed SP offsets, but they
                                    // land on the same record fields.
                                    c.V1 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 24, c.V1, old); // addiu $v1, $sp, 0x18
                                    c.V0 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0); // lw $v0, 0x40($sp)
                                    old = c.A0;
                                    c.A0 = c.A0 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32, c.A0, old); // addiu $a0, $a0, -0x20
                                    e.WriteU8(c.V1 + 15, (byte)(0 & 0xFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 15, 0); // sb $zero, 0xF($v1)
                                    e.WriteU16(c.V1 + 6, (ushort)(c.A0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 6, c.A0); // sh $a0, 0x6($v1)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    e.WriteU16(c.V1 + 4, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0); // sh $v0, 0x4($v1)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.V1 + 8, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8, c.V0); // sh $v0, 0x8($v1)
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                                    e.WriteU16(c.V1 + 10, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0); // sh $v0, 0xA($v1)
                                    e.WriteU8(c.V1 + 14, (byte)c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 14, c.A1); // sb $a1, 0xE($v1)
                                    break;
                                case 2148618612u:
                                    c.V0 = 96;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x60
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    e.WriteU8(c.SP + 39, (byte)(0 & 0xFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, 0); // sb $zero, 0x27($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    old = c.V1;
                                    c.V1 = c.V1 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, old); // addiu $v1, $v1, -0x20
                                    storeOffsets = true;
                                    break;
                                // This is the only case that replaces the attribute word at record
                                // +0 and the only one that reads the word at +116 of the object
                                // block. It also writes 48 and 497 to record +16 and +18, in place
                                // of the 48 and 496 defaults.
                                case 2148618660u:
                                    old = c.SP;
                                    c.A1 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, old); // addiu $a1, $sp, 0x18
                                    c.A2 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // addiu $a2, $zero, 0x30
                                    c.V0 = 497;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1F1
                                    e.WriteU16(c.A1 + 18, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18, c.V0); // sh $v0, 0x12($a1)
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8012
                                    e.WriteU16(c.A1 + 16, (ushort)(c.A2 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 16, c.A2); // sh $a2, 0x10($a1)
                                    // Entries here are 4 bytes, so the index is multiplied by 4.
                                    // The signed halfword at entry +2 becomes the attribute, and
                                    // the byte at entry +0 becomes record byte +14.
                                    c.V1 = e.ReadU32(c.S0 + 116);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1); // lw $v1, 0x74($s0)
                                    old = c.V0;
                                    c.V0 = c.V0 - 26268;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26268, c.V0, old); // addiu $v0, $v0, -0x669C
                                    old = c.V1;
                                    c.V1 = c.V1 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old); // sll $v1, $v1, 2
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    c.V0 = (uint)(short)e.ReadU16(c.V1 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2, c.V0); // lh $v0, 0x2($v1)
                                    c.A0 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68, c.A0); // lw $a0, 0x44($sp)
                                    old = c.V0;
                                    // The attribute is built exactly like the default: value
                                    // shifted left 23, ORed with 64. A negative halfword has its
                                    // sign bits shifted past bit 31, so only its low 9 bits
                                    // survive. For example, -1 gives 0xFF800040.
                                    c.V0 = c.V0 << 23;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, old); // sll $v0, $v0, 23
                                    old = c.V0;
                                    c.V0 = c.V0 | 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, old); // ori $v0, $v0, 0x40
                                    e.WriteU32(c.SP + 24, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0); // sw $v0, 0x18($sp)
                                    c.V0 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0); // lw $v0, 0x40($sp)
                                    c.V1 = e.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // lbu $v1, 0x0($v1)
                                    old = c.A0;
                                    c.A0 = c.A0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -8, c.A0, old); // addiu $a0, $a0, -0x8
                                    // Byte +15 takes the low byte of A2, which was loaded with 48
                                    // above to serve as both this value and the +16 halfword. Both
                                    // +8 and +10 are set to 16, and both positions are offset by
                                    // -8.
                                    e.WriteU8(c.A1 + 15, (byte)c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15, c.A2); // sb $a2, 0xF($a1)
                                    e.WriteU16(c.A1 + 6, (ushort)(c.A0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 6, c.A0); // sh $a0, 0x6($a1)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    e.WriteU16(c.A1 + 4, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0); // sh $v0, 0x4($a1)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.A1 + 8, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 8, c.V0); // sh $v0, 0x8($a1)
                                    e.WriteU16(c.A1 + 10, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 10, c.V0); // sh $v0, 0xA($a1)
                                    e.WriteU8(c.A1 + 14, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 14, c.V1); // sb $v1, 0xE($a1)
                                    break;
                                // Byte +14 = 24, byte +15 = 72, +8 = 24, +10 = 48, and the offsets
                                // are -12 and -16.
                                case 2148618768u:
                                    c.V0 = 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x18
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 72;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x48
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x18
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, old); // addiu $v0, $v0, -0xC
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // A0 is pointed at the record at the start and keeps that value
                                // through the whole case, so pointAtSprite is cleared at the end.
                                // Byte +15 = 72, +8 = 32, +10 = 40, and the positions are offset
                                // by -16 and -8.
                                case 2148618820u:
                                    old = c.SP;
                                    c.A0 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, old); // addiu $a0, $sp, 0x18
                                    c.A1 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64, c.A1); // lw $a1, 0x40($sp)
                                    c.A2 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 68, c.A2); // lw $a2, 0x44($sp)
                                    c.V1 = e.ReadU32(c.S0 + 140);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140, c.V1); // lw $v1, 0x8C($s0)
                                    c.V0 = 72;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x48
                                    e.WriteU8(c.A0 + 15, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.V0); // sb $v0, 0xF($a0)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.A0 + 8, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 8, c.V0); // sh $v0, 0x8($a0)
                                    c.V0 = 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x28
                                    e.WriteU16(c.A0 + 10, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 10, c.V0); // sh $v0, 0xA($a0)
                                    old = c.V1;
                                    // Byte +14 is the word at +140 of the object block times 32
                                    // plus 48, truncated to a byte. For example, index 2 gives
                                    // 112, while index 7 gives 272, which is stored as 16.
                                    c.V1 = c.V1 << 5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, old); // sll $v1, $v1, 5
                                    old = c.V1;
                                    c.V1 = c.V1 + 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 48, c.V1, old); // addiu $v1, $v1, 0x30
                                    old = c.A1;
                                    c.A1 = c.A1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16, c.A1, old); // addiu $a1, $a1, -0x10
                                    old = c.A2;
                                    c.A2 = c.A2 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -8, c.A2, old); // addiu $a2, $a2, -0x8
                                    e.WriteU8(c.A0 + 14, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, c.V1); // sb $v1, 0xE($a0)
                                    e.WriteU16(c.A0 + 4, (ushort)(c.A1 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 4, c.A1); // sh $a1, 0x4($a0)
                                    e.WriteU16(c.A0 + 6, (ushort)(c.A2 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 6, c.A2); // sh $a2, 0x6($a0)
                                    pointAtSprite = false;
                                    break;
                                // Byte +14 = 112, byte +15 = 80, +8 = 32, +10 = 48, and both
                                // positions are offset by -16.
                                case 2148618892u:
                                    c.V0 = 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x70
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x50
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, old); // addiu $v0, $v0, -0x10
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // Here A2 is the record base, and A0 ends the case holding the
                                // first position minus 16. pointAtSprite therefore stays true, so
                                // A0 is reset to the record before the draw call. Byte +14 comes
                                // from a 2-byte table entry indexed by the word at +140. Byte +15
                                // = 80, +8 = 32, +10 = 48.
                                case 2148618944u:
                                    old = c.SP;
                                    c.A2 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, old); // addiu $a2, $sp, 0x18
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8012
                                    old = c.V0;
                                    c.V0 = c.V0 - 26248;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26248, c.V0, old); // addiu $v0, $v0, -0x6688
                                    c.V1 = e.ReadU32(c.S0 + 140);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140, c.V1); // lw $v1, 0x8C($s0)
                                    c.A0 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64, c.A0); // lw $a0, 0x40($sp)
                                    c.A1 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68, c.A1); // lw $a1, 0x44($sp)
                                    old = c.V1;
                                    c.V1 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, old); // sll $v1, $v1, 1
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    c.V0 = 80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x50
                                    old = c.A0;
                                    c.A0 = c.A0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -16, c.A0, old); // addiu $a0, $a0, -0x10
                                    c.V1 = e.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // lbu $v1, 0x0($v1)
                                    old = c.A1;
                                    c.A1 = c.A1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16, c.A1, old); // addiu $a1, $a1, -0x10
                                    e.WriteU8(c.A2 + 15, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 15, c.V0); // sb $v0, 0xF($a2)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.A2 + 8, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 8, c.V0); // sh $v0, 0x8($a2)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.A2 + 4, (ushort)(c.A0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2 + 4, c.A0); // sh $a0, 0x4($a2)
                                    e.WriteU16(c.A2 + 6, (ushort)(c.A1 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A2 + 6, c.A1); // sh $a1, 0x6($a2)
                                    e.WriteU16(c.A2 + 10, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 10, c.V0); // sh $v0, 0xA($a2)
                                    e.WriteU8(c.A2 + 14, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 14, c.V1); // sb $v1, 0xE($a2)
                                    break;
                                // Byte +14 = 112, byte +15 = 128, +8 = 32, +10 = 48, and both
                                // positions are offset by -16.
                                case 2148619028u:
                                    c.V0 = 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x70
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 128;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x80
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, old); // addiu $v0, $v0, -0x10
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // Byte +14 = 80, byte +15 = 128, +8 = 32, +10 = 64, and the
                                // offsets are -16 and -32.
                                case 2148619080u:
                                    c.V0 = 80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x50
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 128;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x80
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x40
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, old); // addiu $v0, $v0, -0x10
                                    old = c.V1;
                                    c.V1 = c.V1 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -32, c.V1, old); // addiu $v1, $v1, -0x20
                                    storeOffsets = true;
                                    break;
                                // Byte +14 = 192, byte +15 = 128, +8 = 32, +10 = 48, and both
                                // positions are offset by -16.
                                case 2148619132u:
                                    c.V0 = 192;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xC0
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 128;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x80
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, old); // addiu $v0, $v0, -0x10
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // func_80114D64 is called with the first argument, the record
                                // address, the object block and the first position in A0 to A3.
                                // The second position is passed in the stack slot at SP+16, where
                                // a fifth argument goes under the MIPS calling convention. This
                                // case writes no record fields itself, so the defaults reach the
                                // draw call unless func_80114D64 changes them.
                                case 2148619184u:
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); // addu $a0, $s1, $zero
                                    old = c.SP;
                                    c.A1 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, old); // addiu $a1, $sp, 0x18
                                    c.A3 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 64, c.A3); // lw $a3, 0x40($sp)
                                    c.V0 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68, c.V0); // lw $v0, 0x44($sp)
                                    c.A2 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2); // addu $a2, $s0, $zero
                                    e.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // sw $v0, 0x10($sp)
                                    c.RA = 2148619212;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80114D64(c, m); // jal 0x80114D64
                                    // A0 is reloaded with the record address after the call,
                                    // because the callee may have changed A0. pointAtSprite is
                                    // then cleared, since A0 is already correct.
                                    old = c.SP;
                                    c.A0 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, old); // addiu $a0, $sp, 0x18
                                    pointAtSprite = false;
                                    break;
                                // Record +16 and +18 become 48 and 498. Byte +14 = 192, byte +15 =
                                // 176, +8 = 32, +10 = 16, and both positions are offset by -16.
                                case 2148619220u:
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 40, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0); // sh $v0, 0x28($sp)
                                    c.V0 = 498;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1F2
                                    e.WriteU16(c.SP + 42, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0); // sh $v0, 0x2A($sp)
                                    c.V0 = 192;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xC0
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 176;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xB0
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, old); // addiu $v0, $v0, -0x10
                                    old = c.V1;
                                    c.V1 = c.V1 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old); // addiu $v1, $v1, -0x10
                                    storeOffsets = true;
                                    break;
                                // This case also uses 48 and 498 for +16 and +18. Byte +14 = 112,
                                // byte +15 = 176, both +8 and +10 are 16, and both positions are
                                // offset by -8.
                                case 2148619288u:
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x30
                                    e.WriteU16(c.SP + 40, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0); // sh $v0, 0x28($sp)
                                    c.V0 = 498;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x1F2
                                    e.WriteU16(c.SP + 42, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0); // sh $v0, 0x2A($sp)
                                    c.V0 = 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x70
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 176;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0xB0
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    old = c.V1;
                                    c.V1 = c.V1 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, old); // addiu $v1, $v1, -0x8
                                    storeOffsets = true;
                                    break;
                                // Every field besides the attribute and the constants comes from
                                // an 8-byte entry selected by the word at +140. Entry halfwords +0
                                // and +2 go to record bytes +14 and +15, and entry halfwords +4
                                // and +6 go to record +8 and +10 unchanged. Unlike the other table
                                // case with 8-byte entries, no 1 is subtracted from +8 and +10.
                                case 2148619352u:
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8012
                                    old = c.V1;
                                    c.V1 = c.V1 - 26152;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26152, c.V1, old); // addiu $v1, $v1, -0x6628
                                    old = c.SP;
                                    c.A0 = c.SP + 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, old); // addiu $a0, $sp, 0x18
                                    c.V0 = e.ReadU32(c.S0 + 140);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 140, c.V0); // lw $v0, 0x8C($s0)
                                    c.A1 = e.ReadU32(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64, c.A1); // lw $a1, 0x40($sp)
                                    c.A2 = e.ReadU32(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 68, c.A2); // lw $a2, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 << 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old); // sll $v0, $v0, 3
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); // addu $v0, $v0, $v1
                                    c.V1 = e.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1); // lh $v1, 0x0($v0)
                                    c.A3 = e.ReadU16(c.V0 + 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 2, c.A3); // lh $a3, 0x2($v0)
                                    c.T0 = e.ReadU16(c.V0 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0 + 4, c.T0); // lh $t0, 0x4($v0)
                                    c.T1 = e.ReadU16(c.V0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.V0 + 6, c.T1); // lh $t1, 0x6($v0)
                                    old = c.T0;
                                    // The first position has the entry's +4 value subtracted after
                                    // halving, truncated toward zero as in the earlier case. The
                                    // second position has the entry's +6 value minus 32
                                    // subtracted. With positions 100 and 200 and entry values 24
                                    // and 40, the record gets 88 and 192.
                                    c.V0 = c.T0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, old); // sll $v0, $t0, 16
                                    e.WriteU8(c.A0 + 14, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, c.V1); // sb $v1, 0xE($a0)
                                    old = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, old); // sra $v1, $v0, 16
                                    old = c.V0;
                                    c.V0 = c.V0 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, old); // srl $v0, $v0, 31
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); // addu $v1, $v1, $v0
                                    old = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, old); // sra $v1, $v1, 1
                                    lhs = c.A1;
                                    rhs = c.V1;
                                    c.A1 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs); // subu $a1, $a1, $v1
                                    old = c.T1;
                                    c.V0 = c.T1 - 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, -32, c.V0, old); // addiu $v0, $t1, -0x20
                                    lhs = c.A2;
                                    rhs = c.V0;
                                    c.A2 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs); // subu $a2, $a2, $v0
                                    e.WriteU8(c.A0 + 15, (byte)c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.A3); // sb $a3, 0xF($a0)
                                    e.WriteU16(c.A0 + 4, (ushort)(c.A1 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 4, c.A1); // sh $a1, 0x4($a0)
                                    e.WriteU16(c.A0 + 6, (ushort)(c.A2 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 6, c.A2); // sh $a2, 0x6($a0)
                                    e.WriteU16(c.A0 + 8, (ushort)(c.T0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A0 + 8, c.T0); // sh $t0, 0x8($a0)
                                    e.WriteU16(c.A0 + 10, (ushort)(c.T1 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A0 + 10, c.T1); // sh $t1, 0xA($a0)
                                    // A0 has held the record address since the start of this case,
                                    // so the reset after the switch is skipped.
                                    pointAtSprite = false;
                                    break;
                                // Byte +14 = 144, byte +15 = 16, +8 = 16, +10 = 32. Only the first
                                // position is offset (-8). V1 is stored unchanged, so record +6
                                // equals the low halfword of SP+68.
                                case 2148619460u:
                                    c.V0 = 144;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x90
                                    e.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0); // sb $v0, 0x26($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU8(c.SP + 39, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0); // sb $v0, 0x27($sp)
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x10
                                    e.WriteU16(c.SP + 32, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0); // sh $v0, 0x20($sp)
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // addiu $v0, $zero, 0x20
                                    e.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); // sh $v0, 0x22($sp)
                                    c.V0 = e.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0); // lh $v0, 0x40($sp)
                                    c.V1 = e.ReadU16(c.SP + 68);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1); // lh $v1, 0x44($sp)
                                    old = c.V0;
                                    c.V0 = c.V0 - 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old); // addiu $v0, $v0, -0x8
                                    storeOffsets = true;
                                    break;
                                // This entry changes nothing, so the sprite is drawn with the
                                // defaults built before the table lookup.
                                case 2148619512u:
                                    break;
                                // An address that matches no case label is handed to the runtime
                                // dispatcher in V0, and the method returns at once. Nothing after
                                // the switch runs on this path, including the draw call and the
                                // register restores below.
                                default:
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                            // The cases that set storeOffsets finish with their offset positions
                            // in V0 and V1. These two stores write them into record +4 and +6,
                            // replacing the defaults written before the switch.
                            if (storeOffsets)
                            {
                                e.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0); // sh $v0, 0x1C($sp)
                                e.WriteU16(c.SP + 30, (ushort)(c.V1 & 0xFFFF));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 30, c.V1); // sh $v1, 0x1E($sp)
                            }
                        }
                        // GsSortFlipSprite takes the record address in A0. Cases that left another
                        // value in A0, and the out-of-range index path, get it set here.
                        if (pointAtSprite)
                        {
                            old = c.SP;
                            c.A0 = c.SP + 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, old); // addiu $a0, $sp, 0x18
                        }
                        // The first argument of this method is passed through as the second
                        // argument of GsSortFlipSprite, and 13 as the third.
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1); // addu $a1, $s1, $zero
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // addiu $a2, $zero, 0xD
                        c.RA = 2148619528;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // After this call, whatever GsSortFlipSprite leaves in V0 is what the
                        // caller of this method sees in V0.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            }
            // RA, S1 and S0 are reloaded from the slots written in the prologue, and the 88-byte
            // frame is released. Every path except the dispatcher default passes through here,
            // including the three early exits.
            c.RA = e.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA); // lw $ra, 0x50($sp)
            c.S1 = e.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1); // lw $s1, 0x4C($sp)
            c.S0 = e.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0); // lw $s0, 0x48($sp)
            old = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, old); // addiu $sp, $sp, 0x58
        }
    }
}
