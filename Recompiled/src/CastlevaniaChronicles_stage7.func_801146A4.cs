/*
 * Draws a group of 16x16 sprites for the object whose record pointer arrives in A1, into the
 * ordering table whose pointer arrives in A0, then may store four halfwords back into that record.
 * It first copies two fixed tables into its own stack frame: 162 bytes from 0x801216C0, used as
 * nine rows of nine signed x/y byte pairs, and 18 bytes from 0x80121764, used as nine unsigned
 * byte pairs. It then asks func_80027134 whether to go on and func_80028638 for a base position,
 * which lands in the stack words at SP+0xF8 and SP+0xFC. If byte +2 of the record is nonzero, it
 * draws a fixed row of four sprites, then nine table-driven sprites through GsSortFlipSprite or
 * GsSortFastSprite, chosen by byte +8, with the row picked by the word at +0x74. One sprite record
 * at SP+0x10 is patched between calls, and S3 and S7 keep the record and ordering table pointers
 * across every call.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Arguments and results pass only through the register file in c and the memory in m; V0
        /// is left holding whatever the last step put there. The 0x128-byte frame holds the sprite
        /// record at SP+0x10, the row table at SP+0x38..SP+0xD9, the pair table at
        /// SP+0xE0..SP+0xF1, the base position words at SP+0xF8 and SP+0xFC, and the saved S0..S7
        /// and RA at SP+0x100..SP+0x120.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801146A4(CpuContext c, IMemory m)
        {
            // The explicit cast means a memory object that is not a PSMemory fails with
            // InvalidCastException before any register changes; the original m is still what gets
            // passed to every called function.
            PSMemory ms = (PSMemory)m;
            uint uParm1;
            // Each uParm local keeps an operand's value from before the operation so the tracker
            // call after it can report the source value, even when the destination register is the
            // same as the source.
            uParm1 = c.SP;
            // Reserves the 0x128-byte frame; every stack offset below is relative to this new SP,
            // and the same amount is added back at the shared exit.
            c.SP = c.SP - 0x128;
            // Each if (CpuTracking) line reports the operation just performed, with its register
            // numbers and values, to the Pgxp tracker; it must stay directly after its operation
            // and use the same values, or the tracked state drifts from the real registers. Byte
            // and partial-word accesses are reported through Invalidate or InvalidateMem instead
            // of a matching operation.
            if (CpuTracking) { Addi(29, 29, unchecked((short)0xFED8), c.SP, uParm1); }
            // S7 is saved before it is overwritten; the S registers and RA are reloaded from these
            // slots at the end, which is what lets the caller keep relying on them.
            ms.WriteU32((c.SP + 0x11C), c.S7);
            if (CpuTracking) { Sw(23, (c.SP + 0x11C), c.S7); }
            // S7 keeps the first argument for the whole method because the A registers may be
            // changed by any call; it is copied into A1 before every sprite call.
            c.S7 = c.A0;
            if (CpuTracking) { Move(23, 4, c.S7); }
            ms.WriteU32((c.SP + 0x10C), c.S3);
            if (CpuTracking) { Sw(19, (c.SP + 0x10C), c.S3); }
            // S3 keeps the record pointer; the method reads bytes +2 and +8 and words +0x58, +0x5C
            // and +0x74 from it, and in the final switches writes halfwords +0x12 to +0x18.
            c.S3 = c.A1;
            if (CpuTracking) { Move(19, 5, c.S3); }
            uint uParm2;
            uParm2 = c.SP;
            // A1 is reused as the copy destination, the start of the row table at SP+0x38; the
            // argument it held is already kept in S3.
            c.A1 = c.SP + 0x38;
            if (CpuTracking) { Addi(5, 29, 0x38, c.A1, uParm2); }
            // V0 and V1 build the source address 0x80120000 + 0x16C0 = 0x801216C0 of the 162-byte
            // block.
            c.V0 = 0x80120000;
            if (CpuTracking) { Lui(2, c.V0); }
            uint uParm3;
            uParm3 = c.V0;
            c.V1 = c.V0 + 0x16C0;
            if (CpuTracking) { Addi(3, 2, 0x16C0, c.V1, uParm3); }
            uint uParm4;
            uParm4 = c.V1;
            // The low two bits of the source address pick the copy loop: zero means whole-word
            // reads are aligned, anything else uses the partial-word reads of the second loop.
            c.V0 = c.V1 & 3;
            if (CpuTracking) { Andi(2, 3, 3, c.V0, uParm4); }
            // The remaining saves are interleaved with the copy setup; the only rule is that each
            // S register and RA reach their slot before they are first changed, which also holds
            // for S0, saved inside both branches below well before it is first set for the first
            // sprite row.
            ms.WriteU32((c.SP + 0x120), c.RA);
            if (CpuTracking) { Sw(31, (c.SP + 0x120), c.RA); }
            ms.WriteU32((c.SP + 0x118), c.S6);
            if (CpuTracking) { Sw(22, (c.SP + 0x118), c.S6); }
            ms.WriteU32((c.SP + 0x114), c.S5);
            if (CpuTracking) { Sw(21, (c.SP + 0x114), c.S5); }
            ms.WriteU32((c.SP + 0x110), c.S4);
            if (CpuTracking) { Sw(20, (c.SP + 0x110), c.S4); }
            ms.WriteU32((c.SP + 0x108), c.S2);
            if (CpuTracking) { Sw(18, (c.SP + 0x108), c.S2); }
            ms.WriteU32((c.SP + 0x104), c.S1);
            if (CpuTracking) { Sw(17, (c.SP + 0x104), c.S1); }
            // Both branches copy the same 0xA0 bytes and leave V1, A1 and V0 in the same state, so
            // everything after the branch is shared.
            if (c.V0 == 0)
            {
                // S0 is saved on this side and again on the other, since only one of the two
                // branches runs.
                ms.WriteU32((c.SP + 0x100), c.S0);
                if (CpuTracking) { Sw(16, (c.SP + 0x100), c.S0); }
                uint uParm5;
                uParm5 = c.V1;
                // V0 marks the end of the 0xA0-byte block, so with V1 stepping by 16 the loop
                // copies exactly ten 16-byte chunks, from 0x801216C0 up to 0x80121750.
                c.V0 = c.V1 + 0xA0;
                if (CpuTracking) { Addi(2, 3, 0xA0, c.V0, uParm5); }
                while (true)
                {
                    // Poll runs at the start of every loop pass in this method, so even a loop
                    // that makes no call still gives Interrupts a chance to run.
                    Interrupts.Poll(c, m);
                    // Four words are read into T1..T4 before any is written, 16 bytes per pass;
                    // T1..T4 hold nothing else the method needs.
                    c.T1 = ms.ReadU32((c.V1 + 0));
                    if (CpuTracking) { Lw(9, (c.V1 + 0), c.T1); }
                    c.T2 = ms.ReadU32((c.V1 + 4));
                    if (CpuTracking) { Lw(10, (c.V1 + 4), c.T2); }
                    c.T3 = ms.ReadU32((c.V1 + 8));
                    if (CpuTracking) { Lw(11, (c.V1 + 8), c.T3); }
                    c.T4 = ms.ReadU32((c.V1 + 12));
                    if (CpuTracking) { Lw(12, (c.V1 + 12), c.T4); }
                    ms.WriteU32((c.A1 + 0), c.T1);
                    if (CpuTracking) { Sw(9, (c.A1 + 0), c.T1); }
                    ms.WriteU32((c.A1 + 4), c.T2);
                    if (CpuTracking) { Sw(10, (c.A1 + 4), c.T2); }
                    ms.WriteU32((c.A1 + 8), c.T3);
                    if (CpuTracking) { Sw(11, (c.A1 + 8), c.T3); }
                    ms.WriteU32((c.A1 + 12), c.T4);
                    if (CpuTracking) { Sw(12, (c.A1 + 12), c.T4); }
                    uint uParm6;
                    uParm6 = c.V1;
                    // The source pointer advances and is compared before the destination does, so
                    // on exit A1 still points at the last chunk written, and the step after the
                    // loop moves it past that chunk.
                    c.V1 = c.V1 + 0x10;
                    if (CpuTracking) { Addi(3, 3, 0x10, c.V1, uParm6); }
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    uint uParm7;
                    uParm7 = c.A1;
                    c.A1 = c.A1 + 0x10;
                    if (CpuTracking) { Addi(5, 5, 0x10, c.A1, uParm7); }
                }
                uint uParm8;
                uParm8 = c.A1;
                // After ten chunks A1 = SP+0x38 + 0xA0 = SP+0xD8, where the two trailing bytes go.
                c.A1 = c.A1 + 0x10;
                if (CpuTracking) { Addi(5, 5, 0x10, c.A1, uParm8); }
                // V0 held the loop end, so it is set back to the 0x80120000 base from which the
                // second table address is formed after the branch.
                c.V0 = 0x80120000;
                if (CpuTracking) { Lui(2, c.V0); }
            }
            else
            {
                // Partial-word path, taken when the source is not on a 4-byte boundary; S0 is
                // saved here because the first branch did not run.
                ms.WriteU32((c.SP + 0x100), c.S0);
                if (CpuTracking) { Sw(16, (c.SP + 0x100), c.S0); }
                uint uParm9;
                uParm9 = c.V1;
                // Same ten-pass bounds as the aligned loop; only the access width differs.
                c.V0 = c.V1 + 0xA0;
                if (CpuTracking) { Addi(2, 3, 0xA0, c.V0, uParm9); }
                while (true)
                {
                    // Same per-pass poll as the aligned loop.
                    Interrupts.Poll(c, m);
                    // Each ReadWordLeft and ReadWordRight pair fills the two parts of one 32-bit
                    // value from bytes V1+0..V1+3 that need not sit on a word boundary; the
                    // register's old value is passed in because each half only replaces part of
                    // it.
                    c.T1 = ms.ReadWordLeft(c.T1, c.V1 + 3);
                    if (CpuTracking) { Invalidate(9); }
                    c.T1 = ms.ReadWordRight(c.T1, c.V1);
                    if (CpuTracking) { Invalidate(9); }
                    c.T2 = ms.ReadWordLeft(c.T2, c.V1 + 7);
                    if (CpuTracking) { Invalidate(10); }
                    c.T2 = ms.ReadWordRight(c.T2, c.V1 + 4);
                    if (CpuTracking) { Invalidate(10); }
                    c.T3 = ms.ReadWordLeft(c.T3, c.V1 + 11);
                    if (CpuTracking) { Invalidate(11); }
                    c.T3 = ms.ReadWordRight(c.T3, c.V1 + 8);
                    if (CpuTracking) { Invalidate(11); }
                    c.T4 = ms.ReadWordLeft(c.T4, c.V1 + 15);
                    if (CpuTracking) { Invalidate(12); }
                    c.T4 = ms.ReadWordRight(c.T4, c.V1 + 12);
                    if (CpuTracking) { Invalidate(12); }
                    // The destination is written the same way, so neither pointer needs 4-byte
                    // alignment on this path.
                    ms.WriteWordLeft((c.A1 + 3), c.T1);
                    if (CpuTracking) { InvalidateMem((c.A1 + 3), c.T1); }
                    ms.WriteWordRight((c.A1 + 0), c.T1);
                    if (CpuTracking) { InvalidateMem((c.A1 + 0), c.T1); }
                    ms.WriteWordLeft((c.A1 + 7), c.T2);
                    if (CpuTracking) { InvalidateMem((c.A1 + 7), c.T2); }
                    ms.WriteWordRight((c.A1 + 4), c.T2);
                    if (CpuTracking) { InvalidateMem((c.A1 + 4), c.T2); }
                    ms.WriteWordLeft((c.A1 + 11), c.T3);
                    if (CpuTracking) { InvalidateMem((c.A1 + 11), c.T3); }
                    ms.WriteWordRight((c.A1 + 8), c.T3);
                    if (CpuTracking) { InvalidateMem((c.A1 + 8), c.T3); }
                    ms.WriteWordLeft((c.A1 + 15), c.T4);
                    if (CpuTracking) { InvalidateMem((c.A1 + 15), c.T4); }
                    ms.WriteWordRight((c.A1 + 12), c.T4);
                    if (CpuTracking) { InvalidateMem((c.A1 + 12), c.T4); }
                    uint uParm10;
                    uParm10 = c.V1;
                    // As in the aligned loop, V1 is compared after stepping and A1 is left one
                    // chunk behind on exit.
                    c.V1 = c.V1 + 0x10;
                    if (CpuTracking) { Addi(3, 3, 0x10, c.V1, uParm10); }
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    uint uParm11;
                    uParm11 = c.A1;
                    c.A1 = c.A1 + 0x10;
                    if (CpuTracking) { Addi(5, 5, 0x10, c.A1, uParm11); }
                }
                uint uParm12;
                uParm12 = c.A1;
                // A1 ends at SP+0xD8 here too, so both paths hand the same state to the tail copy.
                c.A1 = c.A1 + 0x10;
                if (CpuTracking) { Addi(5, 5, 0x10, c.A1, uParm12); }
                c.V0 = 0x80120000;
                if (CpuTracking) { Lui(2, c.V0); }
            }
            // V1 now equals the old loop end 0x80121760, so these are block bytes 160 and 161,
            // written to SP+0xD8 and SP+0xD9; 162 bytes make nine rows of 18. The sign extension
            // changes nothing stored, since only the low byte is written back.
            c.T1 = (uint)(sbyte)(ms.ReadU8((c.V1 + 0)));
            if (CpuTracking) { Invalidate(9); }
            c.T2 = (uint)(sbyte)(ms.ReadU8((c.V1 + 1)));
            if (CpuTracking) { Invalidate(10); }
            ms.WriteU8((c.A1 + 0), (byte)c.T1);
            if (CpuTracking) { InvalidateMem((c.A1 + 0), c.T1); }
            ms.WriteU8((c.A1 + 1), (byte)c.T2);
            if (CpuTracking) { InvalidateMem((c.A1 + 1), c.T2); }
            uint uParm13;
            uParm13 = c.V0;
            // T4 = 0x80121764, the second source; 18 bytes go to SP+0xE0..SP+0xF1 as four
            // partial-word pairs plus two bytes, and this copy does not test alignment.
            c.T4 = c.V0 + 0x1764;
            if (CpuTracking) { Addi(12, 2, 0x1764, c.T4, uParm13); }
            // Three words are read before the first is stored, reusing T1..T3 after the tail bytes
            // above.
            c.T1 = ms.ReadWordLeft(c.T1, c.T4 + 3);
            if (CpuTracking) { Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.T4);
            if (CpuTracking) { Invalidate(9); }
            c.T2 = ms.ReadWordLeft(c.T2, c.T4 + 7);
            if (CpuTracking) { Invalidate(10); }
            c.T2 = ms.ReadWordRight(c.T2, c.T4 + 4);
            if (CpuTracking) { Invalidate(10); }
            c.T3 = ms.ReadWordLeft(c.T3, c.T4 + 11);
            if (CpuTracking) { Invalidate(11); }
            c.T3 = ms.ReadWordRight(c.T3, c.T4 + 8);
            if (CpuTracking) { Invalidate(11); }
            // Destination offsets are written in decimal here: 224 is SP+0xE0, so the three words
            // land at SP+0xE0, SP+0xE4 and SP+0xE8.
            ms.WriteWordLeft((c.SP + 227), c.T1);
            if (CpuTracking) { InvalidateMem((c.SP + 227), c.T1); }
            ms.WriteWordRight((c.SP + 224), c.T1);
            if (CpuTracking) { InvalidateMem((c.SP + 224), c.T1); }
            ms.WriteWordLeft((c.SP + 231), c.T2);
            if (CpuTracking) { InvalidateMem((c.SP + 231), c.T2); }
            ms.WriteWordRight((c.SP + 228), c.T2);
            if (CpuTracking) { InvalidateMem((c.SP + 228), c.T2); }
            ms.WriteWordLeft((c.SP + 235), c.T3);
            if (CpuTracking) { InvalidateMem((c.SP + 235), c.T3); }
            ms.WriteWordRight((c.SP + 232), c.T3);
            if (CpuTracking) { InvalidateMem((c.SP + 232), c.T3); }
            // The fourth word goes to SP+0xEC and the two bytes to SP+0xF0 and SP+0xF1, completing
            // the nine two-byte pairs indexed later by 2*S4.
            c.T1 = ms.ReadWordLeft(c.T1, c.T4 + 15);
            if (CpuTracking) { Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.T4 + 12);
            if (CpuTracking) { Invalidate(9); }
            // Bytes 16 and 17 of the second block, read with the same sign extension as the first
            // block's tail bytes, which again has no effect on the stored bytes.
            c.T2 = (uint)(sbyte)(ms.ReadU8((c.T4 + 16)));
            if (CpuTracking) { Invalidate(10); }
            c.T3 = (uint)(sbyte)(ms.ReadU8((c.T4 + 17)));
            if (CpuTracking) { Invalidate(11); }
            ms.WriteWordLeft((c.SP + 239), c.T1);
            if (CpuTracking) { InvalidateMem((c.SP + 239), c.T1); }
            ms.WriteWordRight((c.SP + 236), c.T1);
            if (CpuTracking) { InvalidateMem((c.SP + 236), c.T1); }
            ms.WriteU8((c.SP + 240), (byte)c.T2);
            if (CpuTracking) { InvalidateMem((c.SP + 240), c.T2); }
            ms.WriteU8((c.SP + 241), (byte)c.T3);
            if (CpuTracking) { InvalidateMem((c.SP + 241), c.T3); }
            // func_80027134 gets the record pointer as its only argument; its V0 decides whether
            // anything is drawn.
            c.A0 = c.S3;
            if (CpuTracking) { Move(4, 19, c.A0); }
            // RA is set to the address the call returns to before each call, so a callee that
            // reads or saves RA sees the value a real call would have left.
            c.RA = 0x801147E0;
            if (CpuTracking) { Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of exactly 0xFFFFFFFF (-1) sends the method straight to the register
            // restore with nothing drawn; any other value, including 0, goes on.
            c.V1 = 0xFFFFFFFF;
            if (CpuTracking) { Const(3, c.V1); }
            if (c.V0 == c.V1)
            {
                uint uParm14;
                uParm14 = c.SP;
                // A2 gets SP+0xF8 on both sides; on this side it is not read again before the
                // method returns.
                c.A2 = c.SP + 0xF8;
                if (CpuTracking) { Addi(6, 29, 0xF8, c.A2, uParm14); }
            }
            else
            {
                uint uParm15;
                uParm15 = c.SP;
                c.A2 = c.SP + 0xF8;
                if (CpuTracking) { Addi(6, 29, 0xF8, c.A2, uParm15); }
                // The words at +0x58 and +0x5C of the record become the first two arguments, and
                // the addresses of the stack words at SP+0xF8 and SP+0xFC the last two.
                c.A0 = ms.ReadU32((c.S3 + 0x58));
                if (CpuTracking) { Lw(4, (c.S3 + 0x58), c.A0); }
                c.A1 = ms.ReadU32((c.S3 + 0x5C));
                if (CpuTracking) { Lw(5, (c.S3 + 0x5C), c.A1); }
                uint uParm16;
                uParm16 = c.SP;
                c.A3 = c.SP + 0xFC;
                if (CpuTracking) { Addi(7, 29, 0xFC, c.A3, uParm16); }
                // Return address for the position call.
                c.RA = 0x801147FC;
                if (CpuTracking) { Const(31, c.RA); }
                // After this call the words at SP+0xF8 and SP+0xFC are used as the base x and y of
                // every sprite below; nothing in this method writes them first, so their contents
                // come from this call.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The base y word is raised by 8 in place before any sprite uses it, e.g. 100
                // becomes 108, and both later adjustments start from this value.
                c.V0 = ms.ReadU32((c.SP + 0xFC));
                if (CpuTracking) { Lw(2, (c.SP + 0xFC), c.V0); }
                uint uParm17;
                uParm17 = c.V0;
                c.V0 = c.V0 + 8;
                if (CpuTracking) { Addi(2, 2, 8, c.V0, uParm17); }
                ms.WriteU32((c.SP + 0xFC), c.V0);
                if (CpuTracking) { Sw(2, (c.SP + 0xFC), c.V0); }
                // Byte +2 of the record gates all drawing: zero skips to the restore with V0 left
                // at 0x80060000.
                c.V0 = ms.ReadU8((c.S3 + 2));
                if (CpuTracking) { Invalidate(2); }
                if (c.V0 == 0)
                {
                    c.V0 = 0x80060000;
                    if (CpuTracking) { Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 0x80060000;
                    if (CpuTracking) { Lui(2, c.V0); }
                    // The halfword at 0x80060000 - 0x6CE4 selects how the attribute and colour of
                    // the sprite record are filled; only whether it is zero matters.
                    c.V1 = ms.ReadU16((c.V0 - 0x6CE4));
                    if (CpuTracking) { Lh(3, (c.V0 - 0x6CE4), c.V1); }
                    // The attribute word at SP+0x10 starts as 0x40 on both sides of the test.
                    c.V0 = 0x40;
                    if (CpuTracking) { Const(2, c.V0); }
                    // When the flag is zero only the attribute is written; the colour bytes at
                    // SP+0x24..SP+0x26 keep whatever the stack already held.
                    if (c.V1 == 0)
                    {
                        ms.WriteU32((c.SP + 0x10), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0x10), c.V0); }
                    }
                    else
                    {
                        // When the flag is nonzero the colour bytes become 0x70, 0x50 and 0x30 and
                        // the attribute is then overwritten with 0, so the 0x40 stored first does
                        // not survive on this side.
                        ms.WriteU32((c.SP + 0x10), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0x10), c.V0); }
                        c.V0 = 0x70;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU8((c.SP + 0x24), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x24), c.V0); }
                        c.V0 = 0x50;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU8((c.SP + 0x25), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x25), c.V0); }
                        c.V0 = 0x30;
                        if (CpuTracking) { Const(2, c.V0); }
                        // Storing the zero register clears the whole attribute word.
                        ms.WriteU32((c.SP + 0x10), 0);
                        if (CpuTracking) { Sw(0, (c.SP + 0x10), 0); }
                        ms.WriteU8((c.SP + 0x26), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x26), c.V0); }
                    }
                    uint uParm18;
                    uParm18 = c.SP;
                    // Offsets from SP+0x10 follow the libgs GsSPRITE layout: +0 attribute, +4/+6
                    // x/y, +8/+0xA w/h, +0xC tpage, +0xE/+0xF u/v, +0x10/+0x12 cx/cy, +0x14..+0x16
                    // r/g/b, +0x18/+0x1A mx/my. A0 points at it, A1 carries the ordering table
                    // from S7.
                    c.A0 = c.SP + 0x10;
                    if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm18); }
                    c.A1 = c.S7;
                    if (CpuTracking) { Move(5, 23, c.A1); }
                    // Every sprite call in this method passes 13 as its third argument.
                    c.A2 = 0xD;
                    if (CpuTracking) { Const(6, c.A2); }
                    // S2 counts the sprites of this row, S4 holds the 16 used for width and
                    // height, and S1 the x offset of the second sprite; S registers are used
                    // because they survive the sort calls.
                    c.S2 = 1;
                    if (CpuTracking) { Const(18, c.S2); }
                    c.S4 = 0x10;
                    if (CpuTracking) { Const(20, c.S4); }
                    c.S1 = 0xFFFFFFF0;
                    if (CpuTracking) { Const(17, c.S1); }
                    // tpage 0x1A and cy 0x1E2 apply to the whole first row.
                    c.V0 = 0x1A;
                    if (CpuTracking) { Const(2, c.V0); }
                    ms.WriteU16((c.SP + 0x1C), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x1C), c.V0); }
                    c.V0 = 0x1E2;
                    if (CpuTracking) { Const(2, c.V0); }
                    ms.WriteU16((c.SP + 0x22), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x22), c.V0); }
                    // The first sprite of the row uses u = 0xB0; the other three use 0xC0.
                    c.V0 = 0xB0;
                    if (CpuTracking) { Const(2, c.V0); }
                    ms.WriteU8((c.SP + 0x1E), (byte)c.V0);
                    if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.V0); }
                    // Width and height both come from S4, 16 each.
                    c.V0 = c.S4;
                    if (CpuTracking) { Move(2, 20, c.V0); }
                    ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                    ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                    // Only the low halfwords of the base words are read, and only the low 16 bits
                    // of x and y are stored, so upper bits never reach the record.
                    c.V0 = ms.ReadU16((c.SP + 0xF8));
                    if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                    c.V1 = ms.ReadU16((c.SP + 0xFC));
                    if (CpuTracking) { Lh(3, (c.SP + 0xFC), c.V1); }
                    // S0 = 0x30 serves as both cx and v for this row.
                    c.S0 = 0x30;
                    if (CpuTracking) { Const(16, c.S0); }
                    ms.WriteU16((c.SP + 0x20), (ushort)c.S0);
                    if (CpuTracking) { Sh(16, (c.SP + 0x20), c.S0); }
                    ms.WriteU8((c.SP + 0x1F), (byte)c.S0);
                    if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.S0); }
                    uint uParm19;
                    uParm19 = c.V0;
                    // First sprite: x = X - 32 and y = Y + S1 = Y - 16; e.g. base (100, 108) gives
                    // (68, 92).
                    c.V0 = c.V0 - 0x20;
                    if (CpuTracking) { Addi(2, 2, -32, c.V0, uParm19); }
                    uint uParm20;
                    uParm20 = c.V1;
                    uint uParm21;
                    uParm21 = c.S1;
                    c.V1 = uParm20 + uParm21;
                    if (CpuTracking) { Add(3, 3, 17, c.V1, uParm20, uParm21); }
                    ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                    ms.WriteU16((c.SP + 0x16), (ushort)c.V1);
                    if (CpuTracking) { Sh(3, (c.SP + 0x16), c.V1); }
                    c.RA = 0x801148AC;
                    if (CpuTracking) { Const(31, c.RA); }
                    // Queues the first sprite of the row.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // u switches to 0xC0 and v is stored again as 0x30 for the remaining three
                    // sprites.
                    c.V0 = 0xC0;
                    if (CpuTracking) { Const(2, c.V0); }
                    ms.WriteU8((c.SP + 0x1E), (byte)c.V0);
                    if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.V0); }
                    ms.WriteU8((c.SP + 0x1F), (byte)c.S0);
                    if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.S0); }
                    // Draws three more sprites at x = X + S1 with S1 = -16, 0, 16: S2 goes 2, 3, 4
                    // and the loop exits when S2 < 4 fails, so with base x 100 they land at 84,
                    // 100 and 116, after the first at 68.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint uParm22;
                        uParm22 = c.SP;
                        // A0, A1 and A2 are set again each pass because the called function may
                        // change the argument registers.
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm22); }
                        c.A1 = c.S7;
                        if (CpuTracking) { Move(5, 23, c.A1); }
                        c.A2 = 0xD;
                        if (CpuTracking) { Const(6, c.A2); }
                        // The base halfwords are reloaded from the stack each pass since V0 and V1
                        // are not preserved across a call.
                        c.V0 = ms.ReadU16((c.SP + 0xF8));
                        if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                        c.V1 = ms.ReadU16((c.SP + 0xFC));
                        if (CpuTracking) { Lh(3, (c.SP + 0xFC), c.V1); }
                        uint uParm23;
                        uParm23 = c.S2;
                        c.S2 = c.S2 + 1;
                        if (CpuTracking) { Addi(18, 18, 1, c.S2, uParm23); }
                        // Width and height are stored again from S4, still 16 here.
                        ms.WriteU16((c.SP + 0x18), (ushort)c.S4);
                        if (CpuTracking) { Sh(20, (c.SP + 0x18), c.S4); }
                        ms.WriteU16((c.SP + 0x1A), (ushort)c.S4);
                        if (CpuTracking) { Sh(20, (c.SP + 0x1A), c.S4); }
                        uint uParm24;
                        uParm24 = c.V0;
                        uint uParm25;
                        uParm25 = c.S1;
                        c.V0 = uParm24 + uParm25;
                        if (CpuTracking) { Add(2, 2, 17, c.V0, uParm24, uParm25); }
                        uint uParm26;
                        uParm26 = c.V1;
                        // y stays Y - 16 for every sprite of the row.
                        c.V1 = c.V1 - 0x10;
                        if (CpuTracking) { Addi(3, 3, -16, c.V1, uParm26); }
                        ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                        ms.WriteU16((c.SP + 0x16), (ushort)c.V1);
                        if (CpuTracking) { Sh(3, (c.SP + 0x16), c.V1); }
                        c.RA = 0x801148EC;
                        if (CpuTracking) { Const(31, c.RA); }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        uint uParm27;
                        uParm27 = c.S2;
                        // Slti compares signed, but S2 only holds 2, 3 or 4 at this point.
                        c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
                        if (CpuTracking) { Slti(2, 18, 4, c.V0, uParm27); }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint uParm28;
                        uParm28 = c.S1;
                        // S1 steps by 16 only when another pass follows.
                        c.S1 = c.S1 + 0x10;
                        if (CpuTracking) { Addi(17, 17, 0x10, c.S1, uParm28); }
                    }
                    uint uParm29;
                    uParm29 = c.S1;
                    // This extra step leaves S1 at 32; S1 gets a new value before it is read
                    // again.
                    c.S1 = c.S1 + 0x10;
                    if (CpuTracking) { Addi(17, 17, 0x10, c.S1, uParm29); }
                    c.V0 = 0x80060000;
                    if (CpuTracking) { Lui(2, c.V0); }
                    // S4 is now replaced by the record's word at +0x74, which selects the u
                    // column, the pair in the second table, the row of the first table and the
                    // switch entry for everything that follows.
                    c.S4 = ms.ReadU32((c.S3 + 0x74));
                    if (CpuTracking) { Lw(20, (c.S3 + 0x74), c.S4); }
                    // The flag is read again and the attribute and colour are set by the same rule
                    // as for the first row.
                    c.V1 = ms.ReadU16((c.V0 - 0x6CE4));
                    if (CpuTracking) { Lh(3, (c.V0 - 0x6CE4), c.V1); }
                    c.V0 = 0x40;
                    if (CpuTracking) { Const(2, c.V0); }
                    if (c.V1 == 0)
                    {
                        ms.WriteU32((c.SP + 0x10), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0x10), c.V0); }
                    }
                    else
                    {
                        ms.WriteU32((c.SP + 0x10), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0x10), c.V0); }
                        c.V0 = 0x70;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU8((c.SP + 0x24), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x24), c.V0); }
                        c.V0 = 0x50;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU8((c.SP + 0x25), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x25), c.V0); }
                        c.V0 = 0x30;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU32((c.SP + 0x10), 0);
                        if (CpuTracking) { Sw(0, (c.SP + 0x10), 0); }
                        ms.WriteU8((c.SP + 0x26), (byte)c.V0);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x26), c.V0); }
                    }
                    // tpage 0x19 is shared by all nine sprites that follow, on either path.
                    c.V0 = 0x19;
                    if (CpuTracking) { Const(2, c.V0); }
                    ms.WriteU16((c.SP + 0x1C), (ushort)c.V0);
                    if (CpuTracking) { Sh(2, (c.SP + 0x1C), c.V0); }
                    // Byte +8 of the record picks the path: nonzero draws with GsSortFlipSprite
                    // and adds the table y values, zero draws with GsSortFastSprite and subtracts
                    // them.
                    c.V0 = ms.ReadU8((c.S3 + 8));
                    if (CpuTracking) { Invalidate(2); }
                    if (c.V0 != 0)
                    {
                        uint uParm30;
                        uParm30 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm30); }
                        c.A1 = c.S7;
                        if (CpuTracking) { Move(5, 23, c.A1); }
                        c.A2 = 0xD;
                        if (CpuTracking) { Const(6, c.A2); }
                        // S2 counts pairs for the loop below, starting at 0 because pair 0 is
                        // drawn before it.
                        c.S2 = 0;
                        if (CpuTracking) { Move(18, 0, c.S2); }
                        uint uParm31;
                        uParm31 = c.S4;
                        // S5 = S4*16 + 16 becomes the u byte for pairs 0..3; e.g. S4 = 4 gives 80
                        // (0x50), and S4 = 15 gives 256, which wraps to 0 when stored as a byte.
                        c.V0 = c.S4 << 4;
                        if (CpuTracking) { Sll(2, 20, 4, c.V0, uParm31); }
                        uint uParm32;
                        uParm32 = c.V0;
                        c.V0 = c.V0 + 0x10;
                        if (CpuTracking) { Addi(2, 2, 0x10, c.V0, uParm32); }
                        c.S5 = c.V0;
                        if (CpuTracking) { Move(21, 2, c.S5); }
                        uint uParm33;
                        uParm33 = c.S4;
                        // V1 = SP+0xE0 + 2*S4 addresses this row's pair in the 18-byte table; e.g.
                        // S4 = 4 reads SP+0xE8 and SP+0xE9.
                        c.V0 = c.S4 << 1;
                        if (CpuTracking) { Sll(2, 20, 1, c.V0, uParm33); }
                        uint uParm34;
                        uParm34 = c.SP;
                        c.V1 = c.SP + 0xE0;
                        if (CpuTracking) { Addi(3, 29, 0xE0, c.V1, uParm34); }
                        uint uParm35;
                        uParm35 = c.V1;
                        uint uParm36;
                        uParm36 = c.V0;
                        c.V1 = uParm35 + uParm36;
                        if (CpuTracking) { Add(3, 3, 2, c.V1, uParm35, uParm36); }
                        // cx 0x30 and cy 0x1E3 are used for pairs 0..3.
                        c.S1 = 0x30;
                        if (CpuTracking) { Const(17, c.S1); }
                        c.S0 = 0x1E3;
                        if (CpuTracking) { Const(16, c.S0); }
                        // The base x word is adjusted in place to X - 16 - a, where a is the
                        // unsigned first byte of the pair; e.g. X = 100, a = 5 gives 79, and all
                        // nine sprites read this adjusted value.
                        c.V0 = ms.ReadU32((c.SP + 0xF8));
                        if (CpuTracking) { Lw(2, (c.SP + 0xF8), c.V0); }
                        c.A3 = ms.ReadU8((c.V1 + 0));
                        if (CpuTracking) { Invalidate(7); }
                        uint uParm37;
                        uParm37 = c.V0;
                        c.V0 = c.V0 - 0x10;
                        if (CpuTracking) { Addi(2, 2, -16, c.V0, uParm37); }
                        uint uParm38;
                        uParm38 = c.V0;
                        uint uParm39;
                        uParm39 = c.A3;
                        c.V0 = uParm38 - uParm39;
                        if (CpuTracking) { Sub(2, 2, 7, c.V0, uParm38, uParm39); }
                        // A3 briefly holds 0x400000, which is ORed into the attribute read back
                        // from SP+0x10, so the flip path draws with that bit added to whichever of
                        // 0x40 or 0 was set above.
                        c.A3 = 0x400000;
                        if (CpuTracking) { Lui(7, c.A3); }
                        ms.WriteU32((c.SP + 0xF8), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0xF8), c.V0); }
                        c.V0 = ms.ReadU32((c.SP + 0x10));
                        if (CpuTracking) { Lw(2, (c.SP + 0x10), c.V0); }
                        // T0 is the unsigned second byte of the pair, applied to the base y below.
                        c.T0 = ms.ReadU8((c.V1 + 1));
                        if (CpuTracking) { Invalidate(8); }
                        c.V1 = 0x70;
                        if (CpuTracking) { Const(3, c.V1); }
                        // mx and my are cleared only on the flip path.
                        ms.WriteU16((c.SP + 0x2A), (ushort)0);
                        if (CpuTracking) { Sh(0, (c.SP + 0x2A), 0); }
                        ms.WriteU16((c.SP + 0x28), (ushort)0);
                        if (CpuTracking) { Sh(0, (c.SP + 0x28), 0); }
                        ms.WriteU16((c.SP + 0x20), (ushort)c.S1);
                        if (CpuTracking) { Sh(17, (c.SP + 0x20), c.S1); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.S0);
                        if (CpuTracking) { Sh(16, (c.SP + 0x22), c.S0); }
                        // Pair 0 uses u = low byte of S5 and v = 0x70; pairs 1..3 switch v to
                        // 0x60.
                        ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                        ms.WriteU8((c.SP + 0x1F), (byte)c.V1);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.V1); }
                        uint uParm40;
                        uParm40 = c.V0;
                        uint uParm41;
                        uParm41 = c.A3;
                        c.V0 = uParm40 | uParm41;
                        if (CpuTracking) { Bitwise(2, 2, 7, c.V0, uParm40, uParm41); }
                        ms.WriteU32((c.SP + 0x10), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0x10), c.V0); }
                        // The base y word is adjusted in place to Y - 16 + b with b from T0; e.g.
                        // Y = 108, b = 4 gives 96. The fast path subtracts b instead.
                        c.V0 = ms.ReadU32((c.SP + 0xFC));
                        if (CpuTracking) { Lw(2, (c.SP + 0xFC), c.V0); }
                        uint uParm42;
                        uParm42 = c.SP;
                        c.A3 = c.SP + 0x38;
                        if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm42); }
                        uint uParm43;
                        uParm43 = c.V0;
                        c.V0 = c.V0 - 0x10;
                        if (CpuTracking) { Addi(2, 2, -16, c.V0, uParm43); }
                        uint uParm44;
                        uParm44 = c.V0;
                        uint uParm45;
                        uParm45 = c.T0;
                        c.V0 = uParm44 + uParm45;
                        if (CpuTracking) { Add(2, 2, 8, c.V0, uParm44, uParm45); }
                        ms.WriteU32((c.SP + 0xFC), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0xFC), c.V0); }
                        uint uParm46;
                        uParm46 = c.S4;
                        // S6 = (S4*8 + S4)*2 = 18*S4, the byte offset of row S4 in the table at
                        // SP+0x38, and A3 = SP+0x38 + S6 is pair 0 of that row; for S4 = 4, S6 =
                        // 72 and the row starts at SP+0x80.
                        c.V0 = c.S4 << 3;
                        if (CpuTracking) { Sll(2, 20, 3, c.V0, uParm46); }
                        uint uParm47;
                        uParm47 = c.V0;
                        uint uParm48;
                        uParm48 = c.S4;
                        c.V0 = uParm47 + uParm48;
                        if (CpuTracking) { Add(2, 2, 20, c.V0, uParm47, uParm48); }
                        uint uParm49;
                        uParm49 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (CpuTracking) { Sll(2, 2, 1, c.V0, uParm49); }
                        uint uParm50;
                        uParm50 = c.A3;
                        uint uParm51;
                        uParm51 = c.V0;
                        c.A3 = uParm50 + uParm51;
                        if (CpuTracking) { Add(7, 7, 2, c.A3, uParm50, uParm51); }
                        c.S6 = c.V0;
                        if (CpuTracking) { Move(22, 2, c.S6); }
                        // The left shift then arithmetic right shift by 24 sign-extends the byte,
                        // so row bytes are signed: 0xFE reads as -2. x = X' - dx, so dx = -2 with
                        // X' = 79 gives 81.
                        c.V1 = ms.ReadU8((c.A3 + 0));
                        if (CpuTracking) { Invalidate(3); }
                        c.V0 = ms.ReadU16((c.SP + 0xF8));
                        if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                        uint uParm52;
                        uParm52 = c.V1;
                        c.V1 = c.V1 << 24;
                        if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm52); }
                        uint uParm53;
                        uParm53 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm53); }
                        uint uParm54;
                        uParm54 = c.V0;
                        uint uParm55;
                        uParm55 = c.V1;
                        c.V0 = uParm54 - uParm55;
                        if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm54, uParm55); }
                        ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                        // dy is sign-extended the same way and added: y = Y' + dy on this path,
                        // e.g. Y' = 96 and dy = 3 give 99.
                        c.V1 = ms.ReadU8((c.A3 + 1));
                        if (CpuTracking) { Invalidate(3); }
                        c.V0 = 0x10;
                        if (CpuTracking) { Const(2, c.V0); }
                        // Width and height are 16 for every table-driven sprite.
                        ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                        ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                        c.V0 = ms.ReadU16((c.SP + 0xFC));
                        if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                        uint uParm56;
                        uParm56 = c.V1;
                        c.V1 = c.V1 << 24;
                        if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm56); }
                        uint uParm57;
                        uParm57 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm57); }
                        uint uParm58;
                        uParm58 = c.V0;
                        uint uParm59;
                        uParm59 = c.V1;
                        c.V0 = uParm58 + uParm59;
                        if (CpuTracking) { Add(2, 2, 3, c.V0, uParm58, uParm59); }
                        ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                        c.RA = 0x80114D4C;
                        if (CpuTracking) { Const(31, c.RA); }
                        // Queues pair 0 with the flip call, using the A0, A1 and A2 set up before
                        // the position adjustments.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // cx and cy are stored again before the loop; the loop itself does not
                        // rewrite them.
                        ms.WriteU16((c.SP + 0x20), (ushort)c.S1);
                        if (CpuTracking) { Sh(17, (c.SP + 0x20), c.S1); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.S0);
                        if (CpuTracking) { Sh(16, (c.SP + 0x22), c.S0); }
                        uint uParm60;
                        uParm60 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm60); }
                        // Draws pairs 1, 2 and 3: T0 runs 1, 2, 3, the pair address is SP+0x38 +
                        // S6 + 2*T0, and the loop exits when S2 reaches 3.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S7;
                            if (CpuTracking) { Move(5, 23, c.A1); }
                            c.A2 = 0xD;
                            if (CpuTracking) { Const(6, c.A2); }
                            c.V0 = 0x60;
                            if (CpuTracking) { Const(2, c.V0); }
                            uint uParm61;
                            uParm61 = c.S2;
                            // S2 takes T0 before the draw so the exit test after the call sees the
                            // pair just drawn.
                            c.T0 = c.S2 + 1;
                            if (CpuTracking) { Addi(8, 18, 1, c.T0, uParm61); }
                            ms.WriteU8((c.SP + 0x1F), (byte)c.V0);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.V0); }
                            uint uParm62;
                            uParm62 = c.T0;
                            c.V0 = c.T0 << 1;
                            if (CpuTracking) { Sll(2, 8, 1, c.V0, uParm62); }
                            uint uParm63;
                            uParm63 = c.V0;
                            uint uParm64;
                            uParm64 = c.S6;
                            c.V0 = uParm63 + uParm64;
                            if (CpuTracking) { Add(2, 2, 22, c.V0, uParm63, uParm64); }
                            uint uParm65;
                            uParm65 = c.SP;
                            c.A3 = c.SP + 0x38;
                            if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm65); }
                            uint uParm66;
                            uParm66 = c.A3;
                            uint uParm67;
                            uParm67 = c.V0;
                            c.A3 = uParm66 + uParm67;
                            if (CpuTracking) { Add(7, 7, 2, c.A3, uParm66, uParm67); }
                            c.S2 = c.T0;
                            if (CpuTracking) { Move(18, 8, c.S2); }
                            // u is rewritten from S5 each pass; v 0x60 was stored at the top of
                            // the pass.
                            ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                            // Same signed x and y rule as pair 0, using the same adjusted base
                            // words.
                            c.V1 = ms.ReadU8((c.A3 + 0));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = ms.ReadU16((c.SP + 0xF8));
                            if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                            uint uParm68;
                            uParm68 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm68); }
                            uint uParm69;
                            uParm69 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm69); }
                            uint uParm70;
                            uParm70 = c.V0;
                            uint uParm71;
                            uParm71 = c.V1;
                            c.V0 = uParm70 - uParm71;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm70, uParm71); }
                            ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                            c.V1 = ms.ReadU8((c.A3 + 1));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = 0x10;
                            if (CpuTracking) { Const(2, c.V0); }
                            ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                            ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                            c.V0 = ms.ReadU16((c.SP + 0xFC));
                            if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                            uint uParm72;
                            uParm72 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm72); }
                            uint uParm73;
                            uParm73 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm73); }
                            uint uParm74;
                            uParm74 = c.V0;
                            uint uParm75;
                            uParm75 = c.V1;
                            c.V0 = uParm74 + uParm75;
                            if (CpuTracking) { Add(2, 2, 3, c.V0, uParm74, uParm75); }
                            ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                            c.RA = 0x80114DC4;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            uint uParm76;
                            uParm76 = c.S2;
                            c.V0 = ((int)c.S2 < 3) ? 1u : 0u;
                            if (CpuTracking) { Slti(2, 18, 3, c.V0, uParm76); }
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            uint uParm77;
                            uParm77 = c.SP;
                            // A0 is reset for the next pass after the call.
                            c.A0 = c.SP + 0x10;
                            if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm77); }
                        }
                        uint uParm78;
                        uParm78 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm78); }
                        // Multiplying by 0x55555556, taking HI and subtracting the sign of S4
                        // gives S4 / 3 truncated toward zero, and the remainder follows as S4 -
                        // 3*quotient. For S4 = 7, 7*0x55555556 = 10021590362, HI = 2, so quotient
                        // 2 and remainder 1; for S4 = -1, HI = -1 and the sign term is -1, so
                        // quotient 0 and remainder -1.
                        c.V0 = 0x55550000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        uint uParm79;
                        uParm79 = c.V0;
                        c.V0 = c.V0 | 0x5556;
                        if (CpuTracking) { Ori(2, 2, 21846, c.V0, uParm79); }
                        uint uParm80;
                        uParm80 = c.S4;
                        uint uParm81;
                        uParm81 = c.V0;
                        // The 64-bit signed product is split as the mult operation does: LO gets
                        // the low 32 bits and HI the high 32 bits; only HI is used below.
                        long uParm_Int64 = (long)((int)uParm80) * (long)((int)uParm81);
                        c.LO = (uint)uParm_Int64;
                        c.HI = (uint)(uParm_Int64 >> 32);
                        if (CpuTracking) { Mult(20, 2, c.HI, c.LO, uParm80, uParm81, true); }
                        // S2 counts the five remaining pairs and S0 is the byte offset of pair 4
                        // within the row (8), stepping by 2.
                        c.S2 = 0;
                        if (CpuTracking) { Move(18, 0, c.S2); }
                        c.S0 = 8;
                        if (CpuTracking) { Const(16, c.S0); }
                        c.V0 = 0x30;
                        if (CpuTracking) { Const(2, c.V0); }
                        // cx 0x30 and cy 0x1E4 for pairs 4..8.
                        ms.WriteU16((c.SP + 0x20), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x20), c.V0); }
                        c.V0 = 0x1E4;
                        if (CpuTracking) { Const(2, c.V0); }
                        uint uParm82;
                        uParm82 = c.S4;
                        // V1 = 0 for non-negative S4 and -1 for negative S4, the correction term
                        // for the quotient.
                        c.V1 = (uint)((int)c.S4 >> 31);
                        if (CpuTracking) { Sra(3, 20, 31, c.V1, uParm82); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x22), c.V0); }
                        c.T1 = c.HI;
                        if (CpuTracking) { Mfhi(9, c.T1, c.HI); }
                        uint uParm83;
                        uParm83 = c.T1;
                        uint uParm84;
                        uParm84 = c.V1;
                        c.V1 = uParm83 - uParm84;
                        if (CpuTracking) { Sub(3, 9, 3, c.V1, uParm83, uParm84); }
                        uint uParm85;
                        uParm85 = c.V1;
                        // V0 = 3*quotient, and S4 minus it is the remainder.
                        c.V0 = c.V1 << 1;
                        if (CpuTracking) { Sll(2, 3, 1, c.V0, uParm85); }
                        uint uParm86;
                        uParm86 = c.V0;
                        uint uParm87;
                        uParm87 = c.V1;
                        c.V0 = uParm86 + uParm87;
                        if (CpuTracking) { Add(2, 2, 3, c.V0, uParm86, uParm87); }
                        uint uParm88;
                        uParm88 = c.S4;
                        uint uParm89;
                        uParm89 = c.V0;
                        c.V0 = uParm88 - uParm89;
                        if (CpuTracking) { Sub(2, 20, 2, c.V0, uParm88, uParm89); }
                        uint uParm90;
                        uParm90 = c.V0;
                        // S5 = remainder*16 + 16 becomes u for pairs 4..8: 16, 32 or 48 for
                        // non-negative S4, and S4 = 7 gives 32.
                        c.V0 = c.V0 << 4;
                        if (CpuTracking) { Sll(2, 2, 4, c.V0, uParm90); }
                        uint uParm91;
                        uParm91 = c.V0;
                        c.S5 = c.V0 + 0x10;
                        if (CpuTracking) { Addi(21, 2, 0x10, c.S5, uParm91); }
                        uint uParm92;
                        uParm92 = c.V1;
                        // S1 = quotient*16 - 48 becomes v as a byte: S4 = 0..2 give -48 (0xD0),
                        // 3..5 give -32 (0xE0), 6..8 give -16 (0xF0).
                        c.V1 = c.V1 << 4;
                        if (CpuTracking) { Sll(3, 3, 4, c.V1, uParm92); }
                        uint uParm93;
                        uParm93 = c.V1;
                        c.S1 = c.V1 - 0x30;
                        if (CpuTracking) { Addi(17, 3, -48, c.S1, uParm93); }
                        // Draws pairs 4 to 8: the pair address is SP+0x38 + 18*S4 + S0 with S0 =
                        // 8, 10, 12, 14, 16, and the loop stops after the fifth pass when S2
                        // reaches 5.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S7;
                            if (CpuTracking) { Move(5, 23, c.A1); }
                            c.A2 = 0xD;
                            if (CpuTracking) { Const(6, c.A2); }
                            uint uParm94;
                            uParm94 = c.S4;
                            // 18*S4 is rebuilt from S4 each pass because V0 does not survive the
                            // previous call.
                            c.V0 = c.S4 << 3;
                            if (CpuTracking) { Sll(2, 20, 3, c.V0, uParm94); }
                            uint uParm95;
                            uParm95 = c.V0;
                            uint uParm96;
                            uParm96 = c.S4;
                            c.V0 = uParm95 + uParm96;
                            if (CpuTracking) { Add(2, 2, 20, c.V0, uParm95, uParm96); }
                            uint uParm97;
                            uParm97 = c.V0;
                            c.V0 = c.V0 << 1;
                            if (CpuTracking) { Sll(2, 2, 1, c.V0, uParm97); }
                            uint uParm98;
                            uParm98 = c.S0;
                            uint uParm99;
                            uParm99 = c.V0;
                            c.V0 = uParm98 + uParm99;
                            if (CpuTracking) { Add(2, 16, 2, c.V0, uParm98, uParm99); }
                            uint uParm100;
                            uParm100 = c.S0;
                            c.S0 = c.S0 + 2;
                            if (CpuTracking) { Addi(16, 16, 2, c.S0, uParm100); }
                            uint uParm101;
                            uParm101 = c.SP;
                            c.A3 = c.SP + 0x38;
                            if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm101); }
                            uint uParm102;
                            uParm102 = c.A3;
                            uint uParm103;
                            uParm103 = c.V0;
                            c.A3 = uParm102 + uParm103;
                            if (CpuTracking) { Add(7, 7, 2, c.A3, uParm102, uParm103); }
                            uint uParm104;
                            uParm104 = c.S2;
                            c.S2 = c.S2 + 1;
                            if (CpuTracking) { Addi(18, 18, 1, c.S2, uParm104); }
                            // u and v come from S5 and S1 for all five sprites.
                            ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                            ms.WriteU8((c.SP + 0x1F), (byte)c.S1);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.S1); }
                            // x and y follow the same signed rule as pairs 0..3 on this path: x =
                            // X' - dx, y = Y' + dy.
                            c.V1 = ms.ReadU8((c.A3 + 0));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = ms.ReadU16((c.SP + 0xF8));
                            if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                            uint uParm105;
                            uParm105 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm105); }
                            uint uParm106;
                            uParm106 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm106); }
                            uint uParm107;
                            uParm107 = c.V0;
                            uint uParm108;
                            uParm108 = c.V1;
                            c.V0 = uParm107 - uParm108;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm107, uParm108); }
                            ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                            c.V1 = ms.ReadU8((c.A3 + 1));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = 0x10;
                            if (CpuTracking) { Const(2, c.V0); }
                            ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                            ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                            c.V0 = ms.ReadU16((c.SP + 0xFC));
                            if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                            uint uParm109;
                            uParm109 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm109); }
                            uint uParm110;
                            uParm110 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm110); }
                            uint uParm111;
                            uParm111 = c.V0;
                            uint uParm112;
                            uParm112 = c.V1;
                            c.V0 = uParm111 + uParm112;
                            if (CpuTracking) { Add(2, 2, 3, c.V0, uParm111, uParm112); }
                            ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                            c.RA = 0x80114E8C;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            uint uParm113;
                            uParm113 = c.S2;
                            // Exit after S2 reaches 5, five sprites in all, nine on this path with
                            // pairs 0..3.
                            c.V0 = ((int)c.S2 < 5) ? 1u : 0u;
                            if (CpuTracking) { Slti(2, 18, 5, c.V0, uParm113); }
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            uint uParm114;
                            uParm114 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm114); }
                        }
                        uint uParm115;
                        uParm115 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm115); }
                        uint uParm116;
                        uParm116 = c.S4;
                        // The unsigned compare admits S4 = 0..8 only; a negative S4 compares as a
                        // large unsigned value and skips the switch along with 9 and above, going
                        // straight to the restore.
                        c.V0 = (c.S4 < 9) ? 1u : 0u;
                        if (CpuTracking) { Sltiu(2, 20, 9, c.V0, uParm116); }
                        if (c.V0 == 0)
                        {
                            // V0 is left at 0x80120000 on this exit.
                            c.V0 = 0x80120000;
                            if (CpuTracking) { Lui(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0x80120000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            uint uParm117;
                            uParm117 = c.V0;
                            // The flip path's jump table starts at 0x80120000 + 0x17A0; entry S4
                            // is the word at 0x801217A0 + 4*S4, e.g. S4 = 2 reads 0x801217A8.
                            c.V0 = c.V0 + 0x17A0;
                            if (CpuTracking) { Addi(2, 2, 0x17A0, c.V0, uParm117); }
                            uint uParm118;
                            uParm118 = c.S4;
                            c.V1 = c.S4 << 2;
                            if (CpuTracking) { Sll(3, 20, 2, c.V1, uParm118); }
                            uint uParm119;
                            uParm119 = c.V1;
                            uint uParm120;
                            uParm120 = c.V0;
                            c.V1 = uParm119 + uParm120;
                            if (CpuTracking) { Add(3, 3, 2, c.V1, uParm119, uParm120); }
                            c.V0 = ms.ReadU32((c.V1 + 0));
                            if (CpuTracking) { Lw(2, (c.V1 + 0), c.V0); }
                            // The loaded word is matched against nine known targets; each case
                            // stores four halfwords into the record at +0x12, +0x14, +0x16 and
                            // +0x18, and which case an S4 reaches depends on the table words in
                            // memory.
                            switch (c.V0)
                            {
                                // Stores 4, 8, 20, 8. In listed order, the flip-path sets and the
                                // fast-path sets agree at +0x12, +0x16 and +0x18 and differ at
                                // +0x14, which is positive here and negative on the fast path.
                                case 0x80114EC0:
                                {
                                    c.V0 = 4;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    c.V1 = 8;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    // Halfword stores keep the low 16 bits, and one V1 = 8 fills
                                    // both +0x14 and +0x18.
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V1);
                                    if (CpuTracking) { Sh(3, (c.S3 + 0x14), c.V1); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V1);
                                    if (CpuTracking) { Sh(3, (c.S3 + 0x18), c.V1); }
                                    break;
                                }
                                // Stores 0, 16, 20, 8 at +0x12, +0x14, +0x16, +0x18.
                                case 0x80114EE0:
                                {
                                    c.V0 = 0x10;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    // +0x12 is cleared by storing the zero register.
                                    ms.WriteU16((c.S3 + 0x12), (ushort)0);
                                    if (CpuTracking) { Sh(0, (c.S3 + 0x12), 0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -4, 20, 20, 12.
                                case 0x80114EFC:
                                {
                                    // Negative constants are stored as 16-bit two's complement:
                                    // 0xFFFFFFFC is written as 0xFFFC, i.e. -4.
                                    c.V0 = 0xFFFFFFFC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    // One 0x14 value fills both +0x14 and +0x16 in this case.
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -10, 22, 20, 14.
                                case 0x80114F18:
                                {
                                    c.V0 = 0xFFFFFFF6;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x16;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -14, 26, 20, 14.
                                case 0x80114F38:
                                {
                                    c.V0 = 0xFFFFFFF2;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x1A;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -18, 26, 12, 16.
                                case 0x80114F58:
                                {
                                    c.V0 = 0xFFFFFFEE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x1A;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x10;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -22, 30, 12, 20.
                                case 0x80114F78:
                                {
                                    c.V0 = 0xFFFFFFEA;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x1E;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -26, 32, 12, 20.
                                case 0x80114F90:
                                {
                                    c.V0 = 0xFFFFFFE6;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x20;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -38, 28, 8, 20.
                                case 0x80114FA8:
                                {
                                    c.V0 = 0xFFFFFFDA;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0x1C;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                default:
                                {
                                    // A table word that matches none of the cases is passed to
                                    // Dispatcher.Call as the address to run, and the method
                                    // returns as soon as that call does, without the register
                                    // reloads or SP adjustment at the end of this method.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Fast path, taken when byte +8 is zero; it repeats the flip path's layout
                        // except that there is no 0x400000 attribute bit and no mx/my write, the
                        // base y becomes Y - 16 - b, each y is Y' - dy, and sprites go through
                        // GsSortFastSprite.
                        uint uParm121;
                        uParm121 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm121); }
                        c.A1 = c.S7;
                        if (CpuTracking) { Move(5, 23, c.A1); }
                        c.A2 = 0xD;
                        if (CpuTracking) { Const(6, c.A2); }
                        c.S2 = 0;
                        if (CpuTracking) { Move(18, 0, c.S2); }
                        uint uParm122;
                        uParm122 = c.S4;
                        // u for pairs 0..3 is S4*16 + 16, as on the flip path.
                        c.V0 = c.S4 << 4;
                        if (CpuTracking) { Sll(2, 20, 4, c.V0, uParm122); }
                        uint uParm123;
                        uParm123 = c.V0;
                        c.V0 = c.V0 + 0x10;
                        if (CpuTracking) { Addi(2, 2, 0x10, c.V0, uParm123); }
                        c.S5 = c.V0;
                        if (CpuTracking) { Move(21, 2, c.S5); }
                        uint uParm124;
                        uParm124 = c.S4;
                        c.V0 = c.S4 << 1;
                        if (CpuTracking) { Sll(2, 20, 1, c.V0, uParm124); }
                        uint uParm125;
                        uParm125 = c.SP;
                        // Same pair lookup at SP+0xE0 + 2*S4.
                        c.V1 = c.SP + 0xE0;
                        if (CpuTracking) { Addi(3, 29, 0xE0, c.V1, uParm125); }
                        uint uParm126;
                        uParm126 = c.V1;
                        uint uParm127;
                        uParm127 = c.V0;
                        c.V1 = uParm126 + uParm127;
                        if (CpuTracking) { Add(3, 3, 2, c.V1, uParm126, uParm127); }
                        // cx 0x30 and cy 0x1E3 for pairs 0..3, as on the flip path.
                        c.S1 = 0x30;
                        if (CpuTracking) { Const(17, c.S1); }
                        c.S0 = 0x1E3;
                        if (CpuTracking) { Const(16, c.S0); }
                        // Base x becomes X - 16 - a, the same as on the flip path.
                        c.V0 = ms.ReadU32((c.SP + 0xF8));
                        if (CpuTracking) { Lw(2, (c.SP + 0xF8), c.V0); }
                        c.A3 = ms.ReadU8((c.V1 + 0));
                        if (CpuTracking) { Invalidate(7); }
                        uint uParm128;
                        uParm128 = c.V0;
                        c.V0 = c.V0 - 0x10;
                        if (CpuTracking) { Addi(2, 2, -16, c.V0, uParm128); }
                        uint uParm129;
                        uParm129 = c.V0;
                        uint uParm130;
                        uParm130 = c.A3;
                        c.V0 = uParm129 - uParm130;
                        if (CpuTracking) { Sub(2, 2, 7, c.V0, uParm129, uParm130); }
                        ms.WriteU32((c.SP + 0xF8), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0xF8), c.V0); }
                        // Base y becomes Y - 16 - b here, e.g. Y = 108, b = 4 gives 88, where the
                        // flip path gives 96.
                        c.A3 = ms.ReadU8((c.V1 + 1));
                        if (CpuTracking) { Invalidate(7); }
                        c.V0 = ms.ReadU32((c.SP + 0xFC));
                        if (CpuTracking) { Lw(2, (c.SP + 0xFC), c.V0); }
                        c.V1 = 0x70;
                        if (CpuTracking) { Const(3, c.V1); }
                        // The attribute word is left as set by the flag rule; only cx, cy, u and v
                        // are written before pair 0.
                        ms.WriteU16((c.SP + 0x20), (ushort)c.S1);
                        if (CpuTracking) { Sh(17, (c.SP + 0x20), c.S1); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.S0);
                        if (CpuTracking) { Sh(16, (c.SP + 0x22), c.S0); }
                        ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                        ms.WriteU8((c.SP + 0x1F), (byte)c.V1);
                        if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.V1); }
                        uint uParm131;
                        uParm131 = c.V0;
                        c.V0 = c.V0 - 0x10;
                        if (CpuTracking) { Addi(2, 2, -16, c.V0, uParm131); }
                        uint uParm132;
                        uParm132 = c.V0;
                        uint uParm133;
                        uParm133 = c.A3;
                        c.V0 = uParm132 - uParm133;
                        if (CpuTracking) { Sub(2, 2, 7, c.V0, uParm132, uParm133); }
                        ms.WriteU32((c.SP + 0xFC), c.V0);
                        if (CpuTracking) { Sw(2, (c.SP + 0xFC), c.V0); }
                        uint uParm134;
                        uParm134 = c.S4;
                        // Row start SP+0x38 + 18*S4, kept in S6 for the loop.
                        c.V0 = c.S4 << 3;
                        if (CpuTracking) { Sll(2, 20, 3, c.V0, uParm134); }
                        uint uParm135;
                        uParm135 = c.V0;
                        uint uParm136;
                        uParm136 = c.S4;
                        c.V0 = uParm135 + uParm136;
                        if (CpuTracking) { Add(2, 2, 20, c.V0, uParm135, uParm136); }
                        uint uParm137;
                        uParm137 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (CpuTracking) { Sll(2, 2, 1, c.V0, uParm137); }
                        uint uParm138;
                        uParm138 = c.SP;
                        c.A3 = c.SP + 0x38;
                        if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm138); }
                        uint uParm139;
                        uParm139 = c.A3;
                        uint uParm140;
                        uParm140 = c.V0;
                        c.A3 = uParm139 + uParm140;
                        if (CpuTracking) { Add(7, 7, 2, c.A3, uParm139, uParm140); }
                        c.S6 = c.V0;
                        if (CpuTracking) { Move(22, 2, c.S6); }
                        // x = X' - dx with dx sign-extended, the same as on the flip path.
                        c.V1 = ms.ReadU8((c.A3 + 0));
                        if (CpuTracking) { Invalidate(3); }
                        c.V0 = ms.ReadU16((c.SP + 0xF8));
                        if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                        uint uParm141;
                        uParm141 = c.V1;
                        c.V1 = c.V1 << 24;
                        if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm141); }
                        uint uParm142;
                        uParm142 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm142); }
                        uint uParm143;
                        uParm143 = c.V0;
                        uint uParm144;
                        uParm144 = c.V1;
                        c.V0 = uParm143 - uParm144;
                        if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm143, uParm144); }
                        ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                        c.V1 = ms.ReadU8((c.A3 + 1));
                        if (CpuTracking) { Invalidate(3); }
                        c.V0 = 0x10;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                        ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                        // y = Y' - dy on this path, so dy = -2 with Y' = 88 gives 90.
                        c.V0 = ms.ReadU16((c.SP + 0xFC));
                        if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                        uint uParm145;
                        uParm145 = c.V1;
                        c.V1 = c.V1 << 24;
                        if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm145); }
                        uint uParm146;
                        uParm146 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm146); }
                        uint uParm147;
                        uParm147 = c.V0;
                        uint uParm148;
                        uParm148 = c.V1;
                        c.V0 = uParm147 - uParm148;
                        if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm147, uParm148); }
                        ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                        c.RA = 0x80114A04;
                        if (CpuTracking) { Const(31, c.RA); }
                        // Queues pair 0 with GsSortFastSprite.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // cx and cy are stored again before the loop, as on the flip path.
                        ms.WriteU16((c.SP + 0x20), (ushort)c.S1);
                        if (CpuTracking) { Sh(17, (c.SP + 0x20), c.S1); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.S0);
                        if (CpuTracking) { Sh(16, (c.SP + 0x22), c.S0); }
                        uint uParm149;
                        uParm149 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm149); }
                        // Pairs 1..3 with v = 0x60, with the same indexing and exit count as the
                        // flip loop.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S7;
                            if (CpuTracking) { Move(5, 23, c.A1); }
                            c.A2 = 0xD;
                            if (CpuTracking) { Const(6, c.A2); }
                            c.V0 = 0x60;
                            if (CpuTracking) { Const(2, c.V0); }
                            uint uParm150;
                            uParm150 = c.S2;
                            // T0 is the pair index 1, 2 or 3; S2 takes it before the draw.
                            c.T0 = c.S2 + 1;
                            if (CpuTracking) { Addi(8, 18, 1, c.T0, uParm150); }
                            ms.WriteU8((c.SP + 0x1F), (byte)c.V0);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.V0); }
                            uint uParm151;
                            uParm151 = c.T0;
                            c.V0 = c.T0 << 1;
                            if (CpuTracking) { Sll(2, 8, 1, c.V0, uParm151); }
                            uint uParm152;
                            uParm152 = c.V0;
                            uint uParm153;
                            uParm153 = c.S6;
                            c.V0 = uParm152 + uParm153;
                            if (CpuTracking) { Add(2, 2, 22, c.V0, uParm152, uParm153); }
                            uint uParm154;
                            uParm154 = c.SP;
                            c.A3 = c.SP + 0x38;
                            if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm154); }
                            uint uParm155;
                            uParm155 = c.A3;
                            uint uParm156;
                            uParm156 = c.V0;
                            c.A3 = uParm155 + uParm156;
                            if (CpuTracking) { Add(7, 7, 2, c.A3, uParm155, uParm156); }
                            c.S2 = c.T0;
                            if (CpuTracking) { Move(18, 8, c.S2); }
                            ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                            c.V1 = ms.ReadU8((c.A3 + 0));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = ms.ReadU16((c.SP + 0xF8));
                            if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                            uint uParm157;
                            uParm157 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm157); }
                            uint uParm158;
                            uParm158 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm158); }
                            uint uParm159;
                            uParm159 = c.V0;
                            uint uParm160;
                            uParm160 = c.V1;
                            c.V0 = uParm159 - uParm160;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm159, uParm160); }
                            ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                            // y subtracts dy here too.
                            c.V1 = ms.ReadU8((c.A3 + 1));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = 0x10;
                            if (CpuTracking) { Const(2, c.V0); }
                            ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                            ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                            c.V0 = ms.ReadU16((c.SP + 0xFC));
                            if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                            uint uParm161;
                            uParm161 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm161); }
                            uint uParm162;
                            uParm162 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm162); }
                            uint uParm163;
                            uParm163 = c.V0;
                            uint uParm164;
                            uParm164 = c.V1;
                            c.V0 = uParm163 - uParm164;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm163, uParm164); }
                            ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                            c.RA = 0x80114A7C;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            uint uParm165;
                            uParm165 = c.S2;
                            // Three passes, ending when S2 reaches 3.
                            c.V0 = ((int)c.S2 < 3) ? 1u : 0u;
                            if (CpuTracking) { Slti(2, 18, 3, c.V0, uParm165); }
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            uint uParm166;
                            uParm166 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm166); }
                        }
                        uint uParm167;
                        uParm167 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm167); }
                        // Same division of S4 by 3 as on the flip path, giving u = remainder*16 +
                        // 16 and v = quotient*16 - 48 for pairs 4..8.
                        c.V0 = 0x55550000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        uint uParm168;
                        uParm168 = c.V0;
                        c.V0 = c.V0 | 0x5556;
                        if (CpuTracking) { Ori(2, 2, 21846, c.V0, uParm168); }
                        uint uParm169;
                        uParm169 = c.S4;
                        uint uParm170;
                        uParm170 = c.V0;
                        long uParm_Int64_2 = (long)((int)uParm169) * (long)((int)uParm170);
                        c.LO = (uint)uParm_Int64_2;
                        c.HI = (uint)(uParm_Int64_2 >> 32);
                        if (CpuTracking) { Mult(20, 2, c.HI, c.LO, uParm169, uParm170, true); }
                        // S2 counts passes and S0 starts at byte offset 8 for pair 4.
                        c.S2 = 0;
                        if (CpuTracking) { Move(18, 0, c.S2); }
                        c.S0 = 8;
                        if (CpuTracking) { Const(16, c.S0); }
                        c.V0 = 0x30;
                        if (CpuTracking) { Const(2, c.V0); }
                        ms.WriteU16((c.SP + 0x20), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x20), c.V0); }
                        c.V0 = 0x1E4;
                        if (CpuTracking) { Const(2, c.V0); }
                        uint uParm171;
                        uParm171 = c.S4;
                        c.V1 = (uint)((int)c.S4 >> 31);
                        if (CpuTracking) { Sra(3, 20, 31, c.V1, uParm171); }
                        ms.WriteU16((c.SP + 0x22), (ushort)c.V0);
                        if (CpuTracking) { Sh(2, (c.SP + 0x22), c.V0); }
                        c.T1 = c.HI;
                        if (CpuTracking) { Mfhi(9, c.T1, c.HI); }
                        uint uParm172;
                        uParm172 = c.T1;
                        uint uParm173;
                        uParm173 = c.V1;
                        c.V1 = uParm172 - uParm173;
                        if (CpuTracking) { Sub(3, 9, 3, c.V1, uParm172, uParm173); }
                        uint uParm174;
                        uParm174 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (CpuTracking) { Sll(2, 3, 1, c.V0, uParm174); }
                        uint uParm175;
                        uParm175 = c.V0;
                        uint uParm176;
                        uParm176 = c.V1;
                        c.V0 = uParm175 + uParm176;
                        if (CpuTracking) { Add(2, 2, 3, c.V0, uParm175, uParm176); }
                        uint uParm177;
                        uParm177 = c.S4;
                        uint uParm178;
                        uParm178 = c.V0;
                        c.V0 = uParm177 - uParm178;
                        if (CpuTracking) { Sub(2, 20, 2, c.V0, uParm177, uParm178); }
                        uint uParm179;
                        uParm179 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (CpuTracking) { Sll(2, 2, 4, c.V0, uParm179); }
                        uint uParm180;
                        uParm180 = c.V0;
                        c.S5 = c.V0 + 0x10;
                        if (CpuTracking) { Addi(21, 2, 0x10, c.S5, uParm180); }
                        uint uParm181;
                        uParm181 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (CpuTracking) { Sll(3, 3, 4, c.V1, uParm181); }
                        uint uParm182;
                        uParm182 = c.V1;
                        c.S1 = c.V1 - 0x30;
                        if (CpuTracking) { Addi(17, 3, -48, c.S1, uParm182); }
                        // Pairs 4..8 at byte offsets 8..16 within the row, five passes.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.S7;
                            if (CpuTracking) { Move(5, 23, c.A1); }
                            c.A2 = 0xD;
                            if (CpuTracking) { Const(6, c.A2); }
                            uint uParm183;
                            uParm183 = c.S4;
                            // Row offset 18*S4 rebuilt each pass, as V0 does not survive the call.
                            c.V0 = c.S4 << 3;
                            if (CpuTracking) { Sll(2, 20, 3, c.V0, uParm183); }
                            uint uParm184;
                            uParm184 = c.V0;
                            uint uParm185;
                            uParm185 = c.S4;
                            c.V0 = uParm184 + uParm185;
                            if (CpuTracking) { Add(2, 2, 20, c.V0, uParm184, uParm185); }
                            uint uParm186;
                            uParm186 = c.V0;
                            c.V0 = c.V0 << 1;
                            if (CpuTracking) { Sll(2, 2, 1, c.V0, uParm186); }
                            uint uParm187;
                            uParm187 = c.S0;
                            uint uParm188;
                            uParm188 = c.V0;
                            c.V0 = uParm187 + uParm188;
                            if (CpuTracking) { Add(2, 16, 2, c.V0, uParm187, uParm188); }
                            uint uParm189;
                            uParm189 = c.S0;
                            c.S0 = c.S0 + 2;
                            if (CpuTracking) { Addi(16, 16, 2, c.S0, uParm189); }
                            uint uParm190;
                            uParm190 = c.SP;
                            c.A3 = c.SP + 0x38;
                            if (CpuTracking) { Addi(7, 29, 0x38, c.A3, uParm190); }
                            uint uParm191;
                            uParm191 = c.A3;
                            uint uParm192;
                            uParm192 = c.V0;
                            c.A3 = uParm191 + uParm192;
                            if (CpuTracking) { Add(7, 7, 2, c.A3, uParm191, uParm192); }
                            uint uParm193;
                            uParm193 = c.S2;
                            c.S2 = c.S2 + 1;
                            if (CpuTracking) { Addi(18, 18, 1, c.S2, uParm193); }
                            ms.WriteU8((c.SP + 0x1E), (byte)c.S5);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1E), c.S5); }
                            ms.WriteU8((c.SP + 0x1F), (byte)c.S1);
                            if (CpuTracking) { InvalidateMem((c.SP + 0x1F), c.S1); }
                            // x = X' - dx as before.
                            c.V1 = ms.ReadU8((c.A3 + 0));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = ms.ReadU16((c.SP + 0xF8));
                            if (CpuTracking) { Lh(2, (c.SP + 0xF8), c.V0); }
                            uint uParm194;
                            uParm194 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm194); }
                            uint uParm195;
                            uParm195 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm195); }
                            uint uParm196;
                            uParm196 = c.V0;
                            uint uParm197;
                            uParm197 = c.V1;
                            c.V0 = uParm196 - uParm197;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm196, uParm197); }
                            ms.WriteU16((c.SP + 0x14), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x14), c.V0); }
                            c.V1 = ms.ReadU8((c.A3 + 1));
                            if (CpuTracking) { Invalidate(3); }
                            c.V0 = 0x10;
                            if (CpuTracking) { Const(2, c.V0); }
                            ms.WriteU16((c.SP + 0x18), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x18), c.V0); }
                            ms.WriteU16((c.SP + 0x1A), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x1A), c.V0); }
                            // y = Y' - dy again.
                            c.V0 = ms.ReadU16((c.SP + 0xFC));
                            if (CpuTracking) { Lh(2, (c.SP + 0xFC), c.V0); }
                            uint uParm198;
                            uParm198 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (CpuTracking) { Sll(3, 3, 24, c.V1, uParm198); }
                            uint uParm199;
                            uParm199 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (CpuTracking) { Sra(3, 3, 24, c.V1, uParm199); }
                            uint uParm200;
                            uParm200 = c.V0;
                            uint uParm201;
                            uParm201 = c.V1;
                            c.V0 = uParm200 - uParm201;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, uParm200, uParm201); }
                            ms.WriteU16((c.SP + 0x16), (ushort)c.V0);
                            if (CpuTracking) { Sh(2, (c.SP + 0x16), c.V0); }
                            c.RA = 0x80114B44;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            uint uParm202;
                            uParm202 = c.S2;
                            // Stops after the fifth pass.
                            c.V0 = ((int)c.S2 < 5) ? 1u : 0u;
                            if (CpuTracking) { Slti(2, 18, 5, c.V0, uParm202); }
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            uint uParm203;
                            uParm203 = c.SP;
                            c.A0 = c.SP + 0x10;
                            if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm203); }
                        }
                        uint uParm204;
                        uParm204 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (CpuTracking) { Addi(4, 29, 0x10, c.A0, uParm204); }
                        uint uParm205;
                        uParm205 = c.S4;
                        // Same 0..8 gate as on the flip path.
                        c.V0 = (c.S4 < 9) ? 1u : 0u;
                        if (CpuTracking) { Sltiu(2, 20, 9, c.V0, uParm205); }
                        if (c.V0 == 0)
                        {
                            // V0 is left at 0x80120000 on this exit.
                            c.V0 = 0x80120000;
                            if (CpuTracking) { Lui(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 0x80120000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            uint uParm206;
                            uParm206 = c.V0;
                            // This path's jump table starts at 0x80121778, 0x28 bytes below the
                            // flip path's table; entry S4 is at 0x80121778 + 4*S4.
                            c.V0 = c.V0 + 0x1778;
                            if (CpuTracking) { Addi(2, 2, 0x1778, c.V0, uParm206); }
                            uint uParm207;
                            uParm207 = c.S4;
                            c.V1 = c.S4 << 2;
                            if (CpuTracking) { Sll(3, 20, 2, c.V1, uParm207); }
                            uint uParm208;
                            uParm208 = c.V1;
                            uint uParm209;
                            uParm209 = c.V0;
                            c.V1 = uParm208 + uParm209;
                            if (CpuTracking) { Add(3, 3, 2, c.V1, uParm208, uParm209); }
                            // The table word is read from memory, not computed, so it alone
                            // selects the case.
                            c.V0 = ms.ReadU32((c.V1 + 0));
                            if (CpuTracking) { Lw(2, (c.V1 + 0), c.V0); }
                            switch (c.V0)
                            {
                                // Stores 4, -16, 20, 8; 0xFFFFFFF0 is written as -16.
                                case 0x80114B78:
                                {
                                    c.V0 = 4;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFF0;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores 0, -24, 20, 8, clearing +0x12 with the zero register.
                                case 0x80114B98:
                                {
                                    c.V0 = 0xFFFFFFE8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)0);
                                    if (CpuTracking) { Sh(0, (c.S3 + 0x12), 0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -4, -32, 20, 12.
                                case 0x80114BB4:
                                {
                                    c.V0 = 0xFFFFFFFC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFE0;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -10, -34, 20, 14.
                                case 0x80114BD4:
                                {
                                    c.V0 = 0xFFFFFFF6;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFDE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -14, -38, 20, 14.
                                case 0x80114BF4:
                                {
                                    c.V0 = 0xFFFFFFF2;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFDA;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0xE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -18, -42, 12, 16.
                                case 0x80114C14:
                                {
                                    c.V0 = 0xFFFFFFEE;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFD6;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x10;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -22, -46, 12, 20.
                                case 0x80114C34:
                                {
                                    c.V0 = 0xFFFFFFEA;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFD2;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -26, -48, 12, 20.
                                case 0x80114C4C:
                                {
                                    c.V0 = 0xFFFFFFE6;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFD0;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 0xC;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                // Stores -38, -48, 8, 20.
                                case 0x80114C64:
                                {
                                    c.V0 = 0xFFFFFFDA;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x12), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x12), c.V0); }
                                    c.V0 = 0xFFFFFFD0;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x14), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x14), c.V0); }
                                    c.V0 = 8;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x16), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x16), c.V0); }
                                    c.V0 = 0x14;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    ms.WriteU16((c.S3 + 0x18), (ushort)c.V0);
                                    if (CpuTracking) { Sh(2, (c.S3 + 0x18), c.V0); }
                                    break;
                                }
                                default:
                                {
                                    // An unmatched table word gets the same Dispatcher.Call
                                    // hand-off and early return as on the flip path.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Shared exit for the -1 result, a zero byte +2, S4 outside 0..8 and every matched
            // case: RA and S0..S7 are reloaded from the slots filled at entry.
            c.RA = ms.ReadU32((c.SP + 0x120));
            if (CpuTracking) { Lw(31, (c.SP + 0x120), c.RA); }
            c.S7 = ms.ReadU32((c.SP + 0x11C));
            if (CpuTracking) { Lw(23, (c.SP + 0x11C), c.S7); }
            c.S6 = ms.ReadU32((c.SP + 0x118));
            if (CpuTracking) { Lw(22, (c.SP + 0x118), c.S6); }
            c.S5 = ms.ReadU32((c.SP + 0x114));
            if (CpuTracking) { Lw(21, (c.SP + 0x114), c.S5); }
            c.S4 = ms.ReadU32((c.SP + 0x110));
            if (CpuTracking) { Lw(20, (c.SP + 0x110), c.S4); }
            c.S3 = ms.ReadU32((c.SP + 0x10C));
            if (CpuTracking) { Lw(19, (c.SP + 0x10C), c.S3); }
            c.S2 = ms.ReadU32((c.SP + 0x108));
            if (CpuTracking) { Lw(18, (c.SP + 0x108), c.S2); }
            c.S1 = ms.ReadU32((c.SP + 0x104));
            if (CpuTracking) { Lw(17, (c.SP + 0x104), c.S1); }
            c.S0 = ms.ReadU32((c.SP + 0x100));
            if (CpuTracking) { Lw(16, (c.SP + 0x100), c.S0); }
            uint uParm210;
            uParm210 = c.SP;
            // Releases the 0x128-byte frame, returning SP to its value on entry.
            c.SP = c.SP + 0x128;
            if (CpuTracking) { Addi(29, 29, 0x128, c.SP, uParm210); }
        }
    }
}
