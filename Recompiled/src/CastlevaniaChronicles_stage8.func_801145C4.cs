/*
 * Sets up or refreshes one game object whose base address arrives in A0. It works only on the
 * emulated registers in CpuContext and on emulated memory through PSMemory. A type byte at offset
 * 8 steers control: 255 skips everything; other values clear a block of fields, store fixed
 * defaults and copy two words, and types 0 to 5 then fetch a table word and jump to the labelled
 * block whose constant matches it. Those blocks call a helper on the object, fill further fields
 * behind global checks, run a window test, or build a stack sprite record for GsSortFlipSprite.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;


namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// The object pointer from A0 stays in S0 for the whole body, so each object field below is
        /// addressed as S0 plus an offset. Results are left in memory, not in V0. The byte at
        /// offset 4 is the main outcome: it is written 1 when a setup path completes and 0 when the
        /// window test rejects the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801145C4(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here, before any register is touched.
            PSMemory memory = (PSMemory)m;
            // The incoming SP is kept only so the PGXP echo of the frame allocation can be given
            // both the new and the old stack pointer.
            uint sp = c.SP;
            // Allocates a 24-byte frame. S0 goes to SP+16 and RA to SP+20, and the epilogue label
            // reads them back from the same slots before adding 24 again.
            c.SP = c.SP - 24;
            // Each PgxpCpu echo runs only while Pgxp.CpuTracking is set. Its integer arguments are
            // MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 = SP, 31 = RA),
            // followed by the new value and the source values of the step it mirrors.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(0 - 24)), c.SP, sp);
            // S0 is callee-saved under the MIPS calling convention, so its old value is stored
            // before the register is reused as the object pointer.
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // From here on S0 is the object base, leaving A0 free to carry the argument for helper
            // calls.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            // RA has to be saved because every helper call below overwrites c.RA with its own
            // return constant.
            memory.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // The type byte at offset 8 is zero-extended, so the comparison with 255 matches only
            // the all-ones byte.
            c.V1 = memory.ReadU8(c.S0 + 8);
            // Byte loads and byte stores are echoed with Invalidate or InvalidateMem rather than
            // with a value-carrying call; this holds throughout the method.
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = 255;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // Type 255 performs no initialisation at all and leaves through the epilogue, so
            // offset 4 and every other field keep whatever they held.
            if (c.V1 == c.V0)
            {
                c.V1 = 14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
            }
            else
            {
                // V1 counts down from 14, and the loop exits only once it turns negative, so the
                // body runs 15 times.
                c.V1 = 14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                uint temp_1 = c.S0;
                // V0 starts at S0+56 and each store goes to V0+116, so the first pass clears
                // S0+172. Stepping down by 4 over 15 passes, the last word cleared is S0+116.
                // Offsets 116 through 172 inclusive end up zero.
                c.V0 = c.S0 + 56;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 16, unchecked((short)56), c.V0, temp_1);
                while (true)
                {
                    // Interrupts.Poll is called at the top of every pass, before that pass's
                    // store.
                    Interrupts.Poll(c, memory);
                    // Register 0 stands for the constant zero in the echo, matching the literal 0
                    // written to memory.
                    memory.WriteU32(c.V0 + 116, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.V0 + 116, 0);
                    uint temp_2 = c.V1;
                    c.V1 = c.V1 - 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 1)), c.V1, temp_2);
                    // The exit test comes after the decrement. With V1 at 0 the store still
                    // happens, V1 wraps to 0xFFFFFFFF, and the signed cast reads that as -1 and
                    // ends the loop.
                    if ((int)c.V1 < 0)
                        break;
                    uint temp_3 = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 4)), c.V0, temp_3);
                }
                uint temp_4 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 4)), c.V0, temp_4);
                // The words at offsets 104 and 108 are held in V1 and A0 and later copied to
                // offsets 88 and 92. The window test further down reads those two copies.
                c.V1 = memory.ReadU32(c.S0 + 104);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0 + 104, c.V1);
                c.A0 = memory.ReadU32(c.S0 + 108);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0 + 108, c.A0);
                // The type byte is loaded again into A1 because it serves both as the operand of
                // the range check and as the table index.
                c.A1 = memory.ReadU8(c.S0 + 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(5);
                // 4294967288 is -8 as a 32-bit value. Only its low 16 bits, 0xFFF8, reach the
                // halfword at offset 18. The next constant places -16 (0xFFF0) at offset 20 the
                // same way.
                c.V0 = 4294967288U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                c.V0 = 4294967280U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                // Offsets 22 and 24 get 16 and 48. With offsets 18 and 20, these four halfwords
                // are set identically for every type other than 255.
                c.V0 = 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                c.V0 = 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.S0 + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                // Offset 2 gets 5 here. The setup path further down writes the same 5 to it again.
                c.V0 = 5;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 + 2, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                // V0 is loaded with 3 now but stored at offset 3 only after the zero stores. The
                // zero stores in between use register 0, so V0 survives them.
                c.V0 = 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Offset 4 is cleared first. It stays 0 on any path that reaches the epilogue
                // without passing setActive or storeActive.
                memory.WriteU8(c.S0 + 4, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                // The halfword at 84 and the bytes at 5 and 11 are cleared so that no earlier
                // value survives into the dispatch.
                memory.WriteU16(c.S0 + 84, (ushort)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.S0 + 84, 0);
                memory.WriteU8(c.S0 + 5, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                memory.WriteU8(c.S0 + 11, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                memory.WriteU8(c.S0 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                uint temp_5 = c.A1;
                // The comparison is unsigned: types 6 to 254 give V0 = 0 and never touch the
                // table, while types 0 to 5 give 1.
                c.V0 = (c.A1 < 6) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 5, 6, c.V0, temp_5);
                // Offset 88 receives the word from offset 104 on every path. Offset 92 receives
                // the word from 108 in both arms below.
                memory.WriteU32(c.S0 + 88, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                // Types 6 and above store offset 92 and leave this block for setActive, so their
                // offset 4 ends as 1 without any table lookup.
                if (c.V0 == 0)
                {
                    memory.WriteU32(c.S0 + 92, c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(4, c.S0 + 92, c.A0);
                }
                else
                {
                    memory.WriteU32(c.S0 + 92, c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(4, c.S0 + 92, c.A0);
                    // The table base is this constant plus 4456. The type in A1, multiplied by 4,
                    // selects one word entry; type 3, for example, reads base+12.
                    c.V0 = 2148532224U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    uint temp_6 = c.V0;
                    c.V0 = c.V0 + 4456;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)4456), c.V0, temp_6);
                    uint temp_7 = c.A1;
                    c.V1 = c.A1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 5, 2, c.V1, temp_7);
                    uint temp_8 = c.V1;
                    uint temp_9 = c.V0;
                    c.V1 = temp_8 + temp_9;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_8, temp_9);
                    // The loaded word is treated as a target address. Each constant below equals
                    // the hex number in the name of the label it jumps to, so each table entry
                    // selects one labelled block.
                    c.V0 = memory.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    uint temp_10 = c.V0;
                    // The nested tests form a binary search: each <= test splits the remaining
                    // constants into two halves. A changed or added constant has to stay inside
                    // the bounds of every test that encloses it.
                    if (temp_10 <= 2148617328U)
                    {
                        if (temp_10 <= 2148617152U)
                        {
                            if (temp_10 <= 2148617072U)
                            {
                                if (temp_10 <= 2148616196U)
                                {
                                    if (temp_10 == 2148615796U)
                                        goto case_80114674;
                                    if (temp_10 == 2148616196U)
                                        goto case_80114804;
                                }
                                else
                                {
                                    if (temp_10 == 2148616212U)
                                        goto case_80114814;
                                    if (temp_10 == 2148616344U)
                                        goto case_80114898;
                                    if (temp_10 == 2148617072U)
                                        goto case_80114B70;
                                }
                            }
                            else if (temp_10 <= 2148617104U)
                            {
                                if (temp_10 == 2148617088U)
                                    goto case_80114B80;
                                if (temp_10 == 2148617104U)
                                    goto case_80114B90;
                            }
                            else
                            {
                                if (temp_10 == 2148617120U)
                                    goto case_80114BA0;
                                if (temp_10 == 2148617136U)
                                    goto case_80114BB0;
                                if (temp_10 == 2148617152U)
                                    goto case_80114BC0;
                            }
                        }
                        else if (temp_10 <= 2148617232U)
                        {
                            if (temp_10 <= 2148617184U)
                            {
                                if (temp_10 == 2148617168U)
                                    goto case_80114BD0;
                                if (temp_10 == 2148617184U)
                                    goto case_80114BE0;
                            }
                            else
                            {
                                if (temp_10 == 2148617200U)
                                    goto case_80114BF0;
                                if (temp_10 == 2148617216U)
                                    goto case_80114C00;
                                if (temp_10 == 2148617232U)
                                    goto case_80114C10;
                            }
                        }
                        else if (temp_10 <= 2148617280U)
                        {
                            if (temp_10 == 2148617248U)
                                goto case_80114C20;
                            if (temp_10 == 2148617264U)
                                goto case_80114C30;
                            if (temp_10 == 2148617280U)
                                goto case_80114C40;
                        }
                        else
                        {
                            if (temp_10 == 2148617296U)
                                goto case_80114C50;
                            if (temp_10 == 2148617312U)
                                goto case_80114C60;
                            if (temp_10 == 2148617328U)
                                goto case_80114C70;
                        }
                    }
                    else if (temp_10 <= 2148618820U)
                    {
                        if (temp_10 <= 2148618480U)
                        {
                            if (temp_10 <= 2148618248U)
                            {
                                if (temp_10 == 2148617344U)
                                    goto case_80114C80;
                                if (temp_10 == 2148618248U)
                                    goto case_80115008;
                            }
                            else
                            {
                                if (temp_10 == 2148618296U)
                                    goto case_80115038;
                                if (temp_10 == 2148618344U)
                                    goto case_80115068;
                                if (temp_10 == 2148618480U)
                                    goto case_801150F0;
                            }
                        }
                        else if (temp_10 <= 2148618612U)
                        {
                            if (temp_10 == 2148618532U)
                                goto case_80115124;
                            if (temp_10 == 2148618612U)
                                goto case_80115174;
                        }
                        else
                        {
                            if (temp_10 == 2148618660U)
                                goto case_801151A4;
                            if (temp_10 == 2148618768U)
                                goto case_80115210;
                            if (temp_10 == 2148618820U)
                                goto case_80115244;
                        }
                    }
                    else if (temp_10 <= 2148619132U)
                    {
                        if (temp_10 <= 2148618944U)
                        {
                            if (temp_10 == 2148618892U)
                                goto case_8011528C;
                            if (temp_10 == 2148618944U)
                                goto case_801152C0;
                        }
                        else
                        {
                            if (temp_10 == 2148619028U)
                                goto case_80115314;
                            if (temp_10 == 2148619080U)
                                goto case_80115348;
                            if (temp_10 == 2148619132U)
                                goto case_8011537C;
                        }
                    }
                    else if (temp_10 <= 2148619288U)
                    {
                        if (temp_10 == 2148619184U)
                            goto case_801153B0;
                        if (temp_10 == 2148619220U)
                            goto case_801153D4;
                        if (temp_10 == 2148619288U)
                            goto case_80115418;
                    }
                    else
                    {
                        if (temp_10 == 2148619352U)
                            goto case_80115458;
                        if (temp_10 == 2148619460U)
                            goto case_801154C4;
                        // The last constant jumps straight to loadSpritePtr and draws whatever
                        // sprite record is already on the stack.
                        if (temp_10 == 2148619512U)
                            goto loadSpritePtr;
                    }
                    // A value that matches no constant goes to Dispatcher.Call as a target
                    // address, and the method returns right after it without reaching the epilogue
                    // below.
                    Dispatcher.Call(c, memory, c.V0);
                    return;
                    // Gate in front of the full setup. The global byte read here is compared with
                    // 5: only for 5 are two more globals and the object's byte at offset 9
                    // checked, and any other value goes straight to testStage6.
                    case_80114674:
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // The byte at 2147876864 minus 27952 is read again at testStage6 and in
                    // case_80114814, so all three tests depend on the same global.
                    c.V1 = memory.ReadU8(c.V0 - 27952);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Both arms load the same high address into V0. Only the arm where the byte
                    // equals 5 runs the extra checks.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // This global word is divided by 256 with truncation toward zero, as in
                        // the window test.
                        uint address1 = c.V0 - 22516;
                        c.V0 = memory.ReadU32(address1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address1, c.V0);
                        // Adding 255 before the arithmetic shift rounds negatives toward zero. For
                        // example, -1 becomes 254 and shifts to 0, where a plain shift would give
                        // -1; a positive 300 shifts to 1.
                        if ((int)c.V0 < 0)
                        {
                            uint temp_11 = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, temp_11);
                        }
                        uint temp_12 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 8, c.V0, temp_12);
                        uint temp_13 = c.V0;
                        // A scaled value below 114 leads on to the halfword test. A value of 114
                        // or more skips that test and goes to the offset 9 check.
                        c.V0 = ((int)c.V0 < 114) ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 114, c.V0, temp_13);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint address2 = c.V0 - 28088;
                            // The halfword is sign-extended before the signed compare, so 0xFFFF
                            // reads as -1 and counts as below 2281.
                            c.V0 = (uint)unchecked((short)memory.ReadU16(address2));
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, address2, c.V0);
                            uint temp_14 = c.V0;
                            c.V0 = ((int)c.V0 < 2281) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 2, 2281, c.V0, temp_14);
                            // When both values are under their limits (scaled word < 114 and
                            // halfword < 2281), control moves to testFlagZero, which needs a
                            // nonzero byte at offset 9 to continue.
                            if (c.V0 != 0)
                                goto testFlagZero;
                        }
                        // This point is reached when either limit is met or exceeded. A byte of 1
                        // at offset 9 ends at the epilogue with offset 4 still 0, and any other
                        // value proceeds to testStage6.
                        c.V1 = memory.ReadU8(c.S0 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            goto epilogue;
                        }
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        goto testStage6;
                        // testFlagZero: a zero byte at offset 9 ends at the epilogue, and any
                        // nonzero value continues. Offset 9 thus leads to opposite outcomes
                        // depending on which side of the limits the globals fall.
                        testFlagZero:
                        c.V0 = memory.ReadU8(c.S0 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            goto epilogue;
                        }
                        // V0 must hold the high address on entry to testStage6, because that label
                        // reads relative to V0 without loading it again.
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    // testStage6 rereads the same global byte; only a value of 6 adds a further
                    // check, and any other value passes straight on to the setup.
                    testStage6:
                    c.V1 = memory.ReadU8(c.V0 - 27952);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.V0 = 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // With the global byte at 6, a nonzero object type continues. Type 0
                        // continues only while the signed global halfword is below 1261; at 1261
                        // or more the epilogue is taken with offset 4 still 0.
                        c.V0 = memory.ReadU8(c.S0 + 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (c.V0 != 0)
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint address3 = c.V0 - 28088;
                            c.V0 = (uint)unchecked((short)memory.ReadU16(address3));
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, address3, c.V0);
                            uint temp_15 = c.V0;
                            c.V0 = ((int)c.V0 < 1261) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 2, 1261, c.V0, temp_15);
                            if (c.V0 == 0)
                                goto epilogue;
                        }
                    }
                    // Setup proper begins here. The type byte is kept in V1 for the type 4 test
                    // that follows the shared stores.
                    c.V1 = memory.ReadU8(c.S0 + 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU8(c.S0 + 2, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                    // These are the defaults for types other than 4. The type 4 block overwrites
                    // offsets 116, 124, 128 and 164 with its own numbers.
                    c.V0 = 26704;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 116, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    c.V0 = 192;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 124, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                    // V0 still holds 192, so offsets 124 and 128 both receive 192.
                    memory.WriteU32(c.S0 + 128, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                    c.V0 = 80;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 164, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 164, c.V0);
                    // V0 holds 4 for the comparison after the clears. The stores in between use
                    // register 0, so they leave V0 untouched.
                    c.V0 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 96, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S0 + 96, 0);
                    memory.WriteU32(c.S0 + 100, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S0 + 100, 0);
                    memory.WriteU32(c.S0 + 172, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S0 + 172, 0);
                    // Type 4 falls past this if/else into the block that sets offset 5 to 1 and
                    // reads table bytes +32 and +33. Every other type takes the else arm, which
                    // uses the table's first two bytes. Both arms clear offset 176 first.
                    if (c.V1 == c.V0)
                    {
                        memory.WriteU32(c.S0 + 176, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S0 + 176, 0);
                    }
                    else
                    {
                        memory.WriteU32(c.S0 + 176, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S0 + 176, 0);
                        // 2148663296 minus 26372 is the base of a byte table that both arms read.
                        // Here bytes +0 and +1 go to offsets 136 and 144.
                        c.V0 = 2148663296U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // For types other than 4, offset 5 and offset 132 are zero and offset 140
                        // is cleared below.
                        memory.WriteU8(c.S0 + 5, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                        memory.WriteU32(c.S0 + 132, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S0 + 132, 0);
                        c.V1 = memory.ReadU8(c.V0 - 26372);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        uint temp_16 = c.V0;
                        c.V0 = c.V0 - 26372;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26372)), c.V0, temp_16);
                        memory.WriteU32(c.S0 + 140, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, c.S0 + 140, 0);
                        memory.WriteU32(c.S0 + 136, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S0 + 136, c.V1);
                        c.V1 = memory.ReadU8(c.V0 + 1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        // Offset 148 defaults to 320. Type 2 replaces it with 8512 a few steps
                        // later.
                        c.V0 = 320;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        memory.WriteU32(c.S0 + 144, c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                        c.V1 = memory.ReadU8(c.S0 + 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Both exits store V0 = 1 into offset 4. Type 2 first rewrites offset 148
                        // and enters through setActive, which loads 1 again.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            goto storeActive;
                        }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.V0 = 8512;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S0 + 148, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                        goto setActive;
                    }
                    // Type 4 block: offset 5 becomes 1 and offset 132 becomes 16, in place of the
                    // zeros the other types get.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU8(c.S0 + 5, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 132, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                    c.V0 = 2148663296U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // This uses the same byte-table base as the other arm, but reads the entries
                    // at +32 and +33 into offsets 136 and 144.
                    uint temp_17 = c.V0;
                    c.V0 = c.V0 - 26372;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26372)), c.V0, temp_17);
                    c.V1 = memory.ReadU8(c.V0 + 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    memory.WriteU32(c.S0 + 140, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S0 + 140, 0);
                    memory.WriteU32(c.S0 + 136, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S0 + 136, c.V1);
                    c.V1 = memory.ReadU8(c.V0 + 33);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    // These stores overwrite the shared defaults: 116 = 16496, 124 and 128 = 128,
                    // 148 = 16704, 156 = 2048, 164 = 96.
                    c.V0 = 16496;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 116, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    c.V0 = 128;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 124, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                    memory.WriteU32(c.S0 + 128, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                    c.V0 = 16704;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 148, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                    c.V0 = 2048;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 156, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 164, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S0 + 164, c.V0);
                    memory.WriteU32(c.S0 + 144, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S0 + 144, c.V1);
                    goto setActive;
                    // Passes the object to func_8011787C in A0, then stores 1 at offset 4 whatever
                    // the helper did.
                    case_80114804:
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    // RA is set to a fixed return-address constant before each helper call, so a
                    // callee that saves RA in its frame stores this value.
                    c.RA = 2148616204U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_8011787C(c, memory);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    goto storeActive;
                    // Runs the same global gates as case_80114674 but without testStage6. Passing
                    // them calls func_80117ADC and sets offset 4 to 1; failing them jumps to the
                    // epilogue and leaves offset 4 at 0.
                    case_80114814:
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V1 = memory.ReadU8(c.V0 - 27952);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // A global byte other than 5 skips every check and goes directly to callInitB.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2147876864U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        uint address4 = c.V0 - 22516;
                        c.V0 = memory.ReadU32(address4);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address4, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            uint temp_18 = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, temp_18);
                        }
                        uint temp_19 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 8, c.V0, temp_19);
                        uint temp_20 = c.V0;
                        c.V0 = ((int)c.V0 < 114) ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 114, c.V0, temp_20);
                        if (c.V0 == 0)
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint address5 = c.V0 - 28088;
                            c.V0 = (uint)unchecked((short)memory.ReadU16(address5));
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, address5, c.V0);
                            uint temp_21 = c.V0;
                            c.V0 = ((int)c.V0 < 2281) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 2, 2281, c.V0, temp_21);
                            // With both globals under their limits, control moves to
                            // testFlagZeroB, where offset 9 must be nonzero.
                            if (c.V0 != 0)
                                goto testFlagZeroB;
                        }
                        c.V1 = memory.ReadU8(c.S0 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Otherwise a byte of 1 at offset 9 fails the gate, and any other value
                        // calls the helper.
                        if (c.V1 != c.V0)
                            goto callInitB;
                        goto epilogue;
                        // testFlagZeroB: a zero byte at offset 9 fails the gate, and a nonzero
                        // byte falls through to callInitB.
                        testFlagZeroB:
                        c.V0 = memory.ReadU8(c.S0 + 9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                            goto epilogue;
                    }
                    // callInitB is reached directly when the global byte is not 5, or after the
                    // gates pass.
                    callInitB:
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148616336U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_80117ADC(c, memory);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    goto storeActive;
                    // Clears offset 5 and falls through setActive, so offset 4 becomes 1 with no
                    // other setup.
                    case_80114898:
                    memory.WriteU8(c.S0 + 5, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                }
                // V0 is 1 on every path that reaches storeActive from the blocks above, so offset
                // 4 is always written 1 here.
                setActive:
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                storeActive:
                memory.WriteU8(c.S0 + 4, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
            }
            // Restores RA and S0 from SP+20 and SP+16, the slots written at entry, and releases
            // the 24 bytes allocated there.
            epilogue:
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint temp_22 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, temp_22);
            return;
            // Each block from here through case_80114C80 passes S0 to one helper in A0 and then
            // continues at cullCheck.
            case_80114B70:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617080U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80115634(c, memory);
            goto cullCheck;
            case_80114B80:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617096U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80115734(c, memory);
            goto cullCheck;
            case_80114B90:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617112U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80115964(c, memory);
            goto cullCheck;
            case_80114BA0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617128U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80115C80(c, memory);
            goto cullCheck;
            case_80114BB0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617144U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_801175D4(c, memory);
            goto cullCheck;
            case_80114BC0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617160U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8011604C(c, memory);
            goto cullCheck;
            case_80114BD0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617176U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117664(c, memory);
            goto cullCheck;
            case_80114BE0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617192U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_801176DC(c, memory);
            goto cullCheck;
            case_80114BF0:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617208U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80116214(c, memory);
            goto cullCheck;
            case_80114C00:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617224U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80116340(c, memory);
            goto cullCheck;
            case_80114C10:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617240U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_801178E0(c, memory);
            goto cullCheck;
            case_80114C20:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617256U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80116E90(c, memory);
            goto cullCheck;
            case_80114C30:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617272U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117980(c, memory);
            goto cullCheck;
            case_80114C40:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617288U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117A88(c, memory);
            goto cullCheck;
            case_80114C50:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617304U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117B24(c, memory);
            goto cullCheck;
            case_80114C60:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617320U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80116F74(c, memory);
            goto cullCheck;
            case_80114C70:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617336U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117BCC(c, memory);
            goto cullCheck;
            case_80114C80:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148617352U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80117C20(c, memory);
            // cullCheck tests the words at offsets 88 and 92. Each is divided by 256 toward zero,
            // reduced by a signed global halfword, and checked against a window. A2 ends as 1 if
            // either result falls outside its window.
            cullCheck:
            c.A0 = memory.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A2 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 0, c.A2);
            // A0 is copied into A1 in both arms. Negative values also get +255 so that the later
            // shift truncates toward zero.
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 4, c.A1);
            }
            else
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 4, c.A1);
                uint temp_23 = c.A0;
                c.A1 = c.A0 + 255;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 4, unchecked((short)255), c.A1, temp_23);
            }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The signed halfword at 2147876864 minus 28088 is the same global tested against 2281
            // and 1261 in the gates. Here it is subtracted from the scaled offset-88 value.
            c.V1 = (uint)unchecked((short)memory.ReadU16(c.V0 - 28088));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
            uint temp_24 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 5, 8, c.V0, temp_24);
            uint temp_25 = c.V0;
            uint temp_26 = c.V1;
            c.V1 = temp_25 - temp_26;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 2, 3, c.V1, temp_25, temp_26);
            uint temp_27 = c.V1;
            // A2 is set when the difference is below -96 or at least 353, so the accepted range is
            // -96 to 352. Example: offset 88 = 81920 scales to 320; with the global at 100 the
            // difference is 220, so A2 stays 0.
            c.V0 = ((int)c.V1 < -96) ? 1U : 0U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)unchecked(0 - 96)), c.V0, temp_27);
            if (c.V0 == 0)
            {
                uint temp_28 = c.V1;
                c.V0 = ((int)c.V1 < 353) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 353, c.V0, temp_28);
            }
            else
            {
                uint temp_29 = c.V1;
                c.V0 = ((int)c.V1 < 353) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 353, c.V0, temp_29);
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
            }
            // A value of 353 or more sets A2 here, whether or not the lower test already set it.
            if (c.V0 == 0)
            {
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
            }
            // The same steps repeat for offset 92, this time against the halfword two bytes above
            // the first global (28086 instead of 28088).
            c.A0 = memory.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 92, c.A0);
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 4, c.A1);
            }
            else
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 4, c.A1);
                uint temp_30 = c.A0;
                c.A1 = c.A0 + 255;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 4, unchecked((short)255), c.A1, temp_30);
            }
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)unchecked((short)memory.ReadU16(c.V0 - 28086));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V0 - 28086, c.V1);
            uint temp_31 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 5, 8, c.V0, temp_31);
            uint temp_32 = c.V0;
            uint temp_33 = c.V1;
            c.V1 = temp_32 - temp_33;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 2, 3, c.V1, temp_32, temp_33);
            uint temp_34 = c.V1;
            // The window here runs from -64 to 256. Example: a scaled value of 40 with the global
            // at 120 gives -80, which is below -64, so A2 becomes 1.
            c.V0 = ((int)c.V1 < -64) ? 1U : 0U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)unchecked(0 - 64)), c.V0, temp_34);
            if (c.V0 == 0)
            {
                uint temp_35 = c.V1;
                c.V0 = ((int)c.V1 < 257) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 257, c.V0, temp_35);
            }
            else
            {
                uint temp_36 = c.V1;
                c.V0 = ((int)c.V1 < 257) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 257, c.V0, temp_36);
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
            }
            if (c.V0 == 0)
            {
                c.A2 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
            }
            // Any result outside its window clears offset 4. Results inside both windows leave
            // offset 4 as it was.
            if (c.A2 != 0)
            {
                memory.WriteU8(c.S0 + 4, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            }
            // An unsigned byte at offset 5 below 64 allows the func_80117C28 call. Values of 64 or
            // more skip straight to cullEpilogue.
            c.V0 = memory.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            uint temp_37 = c.V0;
            c.V0 = (c.V0 < 64) ? 1U : 0U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, 64, c.V0, temp_37);
            if (c.V0 == 0)
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                uint address6 = c.V0 - 27876;
                c.V0 = memory.ReadU16(address6);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, address6, c.V0);
                // Only zero versus nonzero matters for this global halfword. Zero calls the helper
                // unconditionally; nonzero calls it only when the word at offset 132 equals 2.
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.V1 = memory.ReadU32(c.S0 + 132);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.S0 + 132, c.V1);
                    if (c.V1 != c.V0)
                        goto cullEpilogue;
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148617552U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80117C28(c, memory);
            }
            // Restores RA from SP+24, S1 from SP+20 and S0 from SP+16, then adds 32 to SP.
            cullEpilogue:
            c.RA = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint temp_38 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, temp_38);
            return;
            // Sprite blocks from here on fill a record at SP+24 laid out as a libgs GsSPRITE:
            // +4/+6 are x/y, +8/+10 are w/h, +14/+15 are u/v, and +16/+18 are cx/cy. X and Y come
            // from SP+64 and SP+68. This block sets u=16, v=0, w=16, h=64.
            case_80115008:
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            memory.WriteU8(c.SP + 39, (byte)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, 0);
            uint temp_39 = c.V0;
            // The anchor is shifted to the top-left by half the width and the full height: x =
            // X-8, y = Y-32.
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_39);
            uint temp_40 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 32)), c.V1, temp_40);
            // storeXY writes V0 and V1 to x and y, keeping only their low 16 bits; X = 4, for
            // example, gives x = 0xFFFC, that is -4.
            goto storeXY;
            // Identical to case_80115008 except that u = 112.
            case_80115038:
            c.V0 = 112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            memory.WriteU8(c.SP + 39, (byte)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, 0);
            uint temp_41 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_41);
            uint temp_42 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 32)), c.V1, temp_42);
            goto storeXY;
            // Reads an 8-byte entry from the table at 2148663296 minus 26308, indexed by the word
            // at offset 140: byte +0 goes to u, byte +2 to v, and halfwords +4 and +6 act as width
            // and height.
            case_80115068:
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint temp_43 = c.V0;
            c.V0 = c.V0 - 26308;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26308)), c.V0, temp_43);
            c.A0 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 140, c.A0);
            c.A3 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.SP + 64, c.A3);
            c.T0 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.SP + 68, c.T0);
            uint temp_44 = c.A0;
            // The index is multiplied by 8 for the entry size, so offset 140 = 3 selects base+24.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 3, c.A0, temp_44);
            uint temp_45 = c.A0;
            uint temp_46 = c.V0;
            c.A0 = temp_45 + temp_46;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 2, c.A0, temp_45, temp_46);
            c.V0 = memory.ReadU8(c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            uint temp_47 = c.SP;
            c.A1 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 29, 24, c.A1, temp_47);
            memory.WriteU8(c.A1 + 14, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 14, c.V0);
            c.V0 = memory.ReadU8(c.A0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            memory.WriteU8(c.A1 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 15, c.V0);
            c.A2 = memory.ReadU16(c.A0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(6, c.A0 + 4, c.A2);
            uint address7 = c.A0 + 6;
            c.A0 = memory.ReadU16(address7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(4, address7, c.A0);
            uint temp_48 = c.A2;
            // Halving rounds toward zero: the value is sign-extended from 16 bits, its sign bit is
            // added, and the sum is shifted right by 1. Width 33 gives 16, so X = 160 yields x =
            // 144; width -3 gives -1, not -2.
            c.V0 = c.A2 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 6, 16, c.V0, temp_48);
            uint temp_49 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 2, 16, c.V1, temp_49);
            uint temp_50 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 31, c.V0, temp_50);
            uint temp_51 = c.V1;
            uint temp_52 = c.V0;
            c.V1 = temp_51 + temp_52;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_51, temp_52);
            uint temp_53 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 1, c.V1, temp_53);
            uint temp_54 = c.A3;
            uint temp_55 = c.V1;
            c.A3 = temp_54 - temp_55;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(7, 7, 3, c.A3, temp_54, temp_55);
            uint temp_56 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 4, 16, c.V0, temp_56);
            uint temp_57 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 2, 16, c.V1, temp_57);
            uint temp_58 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 31, c.V0, temp_58);
            uint temp_59 = c.V1;
            uint temp_60 = c.V0;
            c.V1 = temp_59 + temp_60;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_59, temp_60);
            uint temp_61 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 1, c.V1, temp_61);
            uint temp_62 = c.T0;
            uint temp_63 = c.V1;
            c.T0 = temp_62 - temp_63;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(8, 8, 3, c.T0, temp_62, temp_63);
            // The record receives width-1 and height-1, after the halves were taken from the full
            // values; a width of 33 is stored as 32.
            uint temp_64 = c.A2;
            c.A2 = c.A2 - 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, unchecked((short)unchecked(0 - 1)), c.A2, temp_64);
            uint temp_65 = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)unchecked(0 - 1)), c.A0, temp_65);
            memory.WriteU16(c.A1 + 4, (ushort)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(7, c.A1 + 4, c.A3);
            memory.WriteU16(c.A1 + 6, (ushort)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.A1 + 6, c.T0);
            memory.WriteU16(c.A1 + 8, (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A1 + 8, c.A2);
            memory.WriteU16(c.A1 + 10, (ushort)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.A1 + 10, c.A0);
            // x and y were written directly, so this skips storeXY.
            goto loadSpritePtr;
            // Sets u=208, v=32, w=24, h=48 and offsets the anchor by x = X-12, y = Y-16.
            case_801150F0:
            c.V0 = 208;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_66 = c.V0;
            c.V0 = c.V0 - 12;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 12)), c.V0, temp_66);
            uint temp_67 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_67);
            goto storeXY;
            // Reads a 2-byte entry from the table at 2148663296 minus 26276, indexed by offset
            // 140; only its first byte is used, as u. v=0, w=16 and h=64 are fixed, with x = X-8
            // and y = Y-32.
            case_80115124:
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint temp_68 = c.V0;
            c.V0 = c.V0 - 26276;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26276)), c.V0, temp_68);
            c.V1 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 140, c.V1);
            c.A0 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 68, c.A0);
            uint temp_69 = c.V1;
            // Doubling the index matches the 2-byte entry size: offset 140 = 5 reads base+10.
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 1, c.V1, temp_69);
            uint temp_70 = c.V1;
            uint temp_71 = c.V0;
            c.V1 = temp_70 + temp_71;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_70, temp_71);
            c.A1 = memory.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            uint temp_72 = c.SP;
            c.V1 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 29, 24, c.V1, temp_72);
            // X and Y are read here as full words, unlike the halfword reads in storeXY blocks;
            // only their low 16 bits reach the record.
            c.V0 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 64, c.V0);
            uint temp_73 = c.A0;
            c.A0 = c.A0 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)unchecked(0 - 32)), c.A0, temp_73);
            memory.WriteU8(c.V1 + 15, (byte)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 15, 0);
            memory.WriteU16(c.V1 + 6, (ushort)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.V1 + 6, c.A0);
            uint temp_74 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_74);
            memory.WriteU16(c.V1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 4, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.V1 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 8, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.V1 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 10, c.V0);
            memory.WriteU8(c.V1 + 14, (byte)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 14, c.A1);
            goto loadSpritePtr;
            // Same layout as case_80115008 with u = 96: v=0, w=16, h=64, x = X-8, y = Y-32.
            case_80115174:
            c.V0 = 96;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            memory.WriteU8(c.SP + 39, (byte)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, 0);
            uint temp_75 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_75);
            uint temp_76 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 32)), c.V1, temp_76);
            goto storeXY;
            // Builds a 16x16 sprite with cx=48, cy=497 and v=48, taking u and the attribute word
            // from a 4-byte table entry chosen by the word at offset 116.
            case_801151A4:
            uint temp_77 = c.SP;
            c.A1 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 29, 24, c.A1, temp_77);
            c.A2 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 497;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A1 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A1 + 18, c.V0);
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            memory.WriteU16(c.A1 + 16, (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A1 + 16, c.A2);
            c.V1 = memory.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 116, c.V1);
            uint temp_78 = c.V0;
            c.V0 = c.V0 - 26268;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26268)), c.V0, temp_78);
            uint temp_79 = c.V1;
            // The offset 116 word times 4 indexes the table at 2148663296 minus 26268; for
            // example, 2 selects base+8.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_79);
            uint temp_80 = c.V1;
            uint temp_81 = c.V0;
            c.V1 = temp_80 + temp_81;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_80, temp_81);
            c.V0 = (uint)unchecked((short)memory.ReadU16(c.V1 + 2));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1 + 2, c.V0);
            c.A0 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 68, c.A0);
            uint temp_82 = c.V0;
            // The attribute word at SP+24 is the entry's signed halfword at +2, shifted left 23
            // and combined with 64. A value of 1 gives 0x00800040; a negative halfword also sets
            // the high bits.
            c.V0 = c.V0 << 23;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 23, c.V0, temp_82);
            uint temp_83 = c.V0;
            c.V0 = c.V0 | 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 64, c.V0, temp_83);
            memory.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            uint temp_84 = c.A0;
            c.A0 = c.A0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)unchecked(0 - 8)), c.A0, temp_84);
            // A2 still holds 48, so v is 48, the same value as cx.
            memory.WriteU8(c.A1 + 15, (byte)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 15, c.A2);
            memory.WriteU16(c.A1 + 6, (ushort)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.A1 + 6, c.A0);
            uint temp_85 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_85);
            memory.WriteU16(c.A1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A1 + 4, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A1 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A1 + 8, c.V0);
            memory.WriteU16(c.A1 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A1 + 10, c.V0);
            memory.WriteU8(c.A1 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 14, c.V1);
            goto loadSpritePtr;
            // Sets u=24, v=72, w=24, h=48 and offsets the anchor by x = X-12, y = Y-16.
            case_80115210:
            c.V0 = 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 72;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_86 = c.V0;
            c.V0 = c.V0 - 12;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 12)), c.V0, temp_86);
            uint temp_87 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_87);
            goto storeXY;
            // u is the word at offset 140 times 32 plus 48, truncated to a byte: 2 gives 112,
            // while 7 gives 272, which is stored as 16. v=72, w=32, h=40, x = X-16, y = Y-8.
            case_80115244:
            uint temp_88 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 24, c.A0, temp_88);
            c.A1 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 64, c.A1);
            c.A2 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.SP + 68, c.A2);
            c.V1 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 140, c.V1);
            c.V0 = 72;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.A0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 + 15, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A0 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A0 + 8, c.V0);
            c.V0 = 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A0 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A0 + 10, c.V0);
            uint temp_89 = c.V1;
            c.V1 = c.V1 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 5, c.V1, temp_89);
            uint temp_90 = c.V1;
            c.V1 = c.V1 + 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)48), c.V1, temp_90);
            uint temp_91 = c.A1;
            c.A1 = c.A1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, unchecked((short)unchecked(0 - 16)), c.A1, temp_91);
            uint temp_92 = c.A2;
            c.A2 = c.A2 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, unchecked((short)unchecked(0 - 8)), c.A2, temp_92);
            memory.WriteU8(c.A0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 + 14, c.V1);
            memory.WriteU16(c.A0 + 4, (ushort)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(5, c.A0 + 4, c.A1);
            memory.WriteU16(c.A0 + 6, (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A0 + 6, c.A2);
            // A0 already points at the record, so this jumps to drawSprite and skips
            // loadSpritePtr.
            goto drawSprite;
            // Sets u=112, v=80, w=32, h=48 and offsets the anchor by x = X-16, y = Y-16.
            case_8011528C:
            c.V0 = 112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_93 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 16)), c.V0, temp_93);
            uint temp_94 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_94);
            goto storeXY;
            // Reads a 2-byte entry from the table at 2148663296 minus 26248, indexed by offset
            // 140; its first byte becomes u. v=80, w=32 and h=48 are fixed, with x = X-16 and y =
            // Y-16.
            case_801152C0:
            uint temp_95 = c.SP;
            c.A2 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, 24, c.A2, temp_95);
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint temp_96 = c.V0;
            c.V0 = c.V0 - 26248;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 26248)), c.V0, temp_96);
            c.V1 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 140, c.V1);
            c.A0 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 64, c.A0);
            c.A1 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 68, c.A1);
            uint temp_97 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 1, c.V1, temp_97);
            uint temp_98 = c.V1;
            uint temp_99 = c.V0;
            c.V1 = temp_98 + temp_99;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_98, temp_99);
            c.V0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            uint temp_100 = c.A0;
            c.A0 = c.A0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)unchecked(0 - 16)), c.A0, temp_100);
            c.V1 = memory.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            uint temp_101 = c.A1;
            c.A1 = c.A1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, unchecked((short)unchecked(0 - 16)), c.A1, temp_101);
            memory.WriteU8(c.A2 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A2 + 15, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A2 + 8, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A2 + 8, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.A2 + 4, (ushort)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.A2 + 4, c.A0);
            memory.WriteU16(c.A2 + 6, (ushort)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(5, c.A2 + 6, c.A1);
            memory.WriteU16(c.A2 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A2 + 10, c.V0);
            memory.WriteU8(c.A2 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A2 + 14, c.V1);
            // x and y are stored directly above, so this jumps past storeXY to loadSpritePtr.
            goto loadSpritePtr;
            // Sets u=112, v=128, w=32, h=48 and offsets the anchor by x = X-16, y = Y-16.
            case_80115314:
            c.V0 = 112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 128;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_102 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 16)), c.V0, temp_102);
            uint temp_103 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_103);
            goto storeXY;
            // Sets u=80, v=128, w=32, h=64 and offsets the anchor by x = X-16, y = Y-32.
            case_80115348:
            c.V0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 128;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_104 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 16)), c.V0, temp_104);
            uint temp_105 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 32)), c.V1, temp_105);
            goto storeXY;
            // Sets u=192, v=128, w=32, h=48 and offsets the anchor by x = X-16, y = Y-16.
            case_8011537C:
            c.V0 = 192;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 128;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_106 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 16)), c.V0, temp_106);
            uint temp_107 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_107);
            goto storeXY;
            // Calls func_80114D64 with A0 = S1, A1 = the record at SP+24, A2 = the object, A3 =
            // the X word, and the Y word at SP+16, the fifth-argument slot under the MIPS o32
            // convention. After the call the record is drawn without any further writes here.
            case_801153B0:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            uint temp_108 = c.SP;
            c.A1 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 29, 24, c.A1, temp_108);
            c.A3 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.SP + 64, c.A3);
            c.V0 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 68, c.V0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 16, c.A2);
            memory.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2148619212U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80114D64(c, memory);
            uint temp_109 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 24, c.A0, temp_109);
            goto drawSprite;
            // Also sets cx=48, cy=498, with u=192, v=176, w=32, h=16 and the anchor moved by x =
            // X-16, y = Y-16.
            case_801153D4:
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 40, c.V0);
            c.V0 = 498;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 42, c.V0);
            c.V0 = 192;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 176;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_110 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 16)), c.V0, temp_110);
            uint temp_111 = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 16)), c.V1, temp_111);
            goto storeXY;
            // Sets cx=48 and cy=498 with u=112, v=176 and a 16x16 size; both coordinates move back
            // by 8.
            case_80115418:
            c.V0 = 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 40, c.V0);
            c.V0 = 498;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 42, c.V0);
            c.V0 = 112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 176;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_112 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_112);
            uint temp_113 = c.V1;
            c.V1 = c.V1 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 8)), c.V1, temp_113);
            goto storeXY;
            // Reads an 8-byte entry from the table at 2148663296 minus 26152, indexed by offset
            // 140. Halfwords +0 and +2 become u and v, keeping their low byte, and +4 and +6 are
            // stored unchanged as width and height.
            case_80115458:
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            uint temp_114 = c.V1;
            c.V1 = c.V1 - 26152;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)unchecked(0 - 26152)), c.V1, temp_114);
            uint temp_115 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 24, c.A0, temp_115);
            c.V0 = memory.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 140, c.V0);
            c.A1 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 64, c.A1);
            c.A2 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.SP + 68, c.A2);
            uint temp_116 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 3, c.V0, temp_116);
            uint temp_117 = c.V0;
            uint temp_118 = c.V1;
            c.V0 = temp_117 + temp_118;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, temp_117, temp_118);
            c.V1 = memory.ReadU16(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V0, c.V1);
            c.A3 = memory.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.V0 + 2, c.A3);
            c.T0 = memory.ReadU16(c.V0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(8, c.V0 + 4, c.T0);
            c.T1 = memory.ReadU16(c.V0 + 6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(9, c.V0 + 6, c.T1);
            uint temp_119 = c.T0;
            // The width is halved toward zero, as in case_80115068, before being subtracted from
            // X; width 32 gives x = X-16.
            c.V0 = c.T0 << 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 8, 16, c.V0, temp_119);
            memory.WriteU8(c.A0 + 14, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 + 14, c.V1);
            uint temp_120 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 2, 16, c.V1, temp_120);
            uint temp_121 = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 31, c.V0, temp_121);
            uint temp_122 = c.V1;
            uint temp_123 = c.V0;
            c.V1 = temp_122 + temp_123;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, temp_122, temp_123);
            uint temp_124 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 1, c.V1, temp_124);
            uint temp_125 = c.A1;
            uint temp_126 = c.V1;
            c.A1 = temp_125 - temp_126;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(5, 5, 3, c.A1, temp_125, temp_126);
            uint temp_127 = c.T1;
            // y = Y - (height - 32): a height of 48 gives Y-16, and a height of 16 gives Y+16.
            c.V0 = c.T1 - 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 9, unchecked((short)unchecked(0 - 32)), c.V0, temp_127);
            uint temp_128 = c.A2;
            uint temp_129 = c.V0;
            c.A2 = temp_128 - temp_129;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(6, 6, 2, c.A2, temp_128, temp_129);
            memory.WriteU8(c.A0 + 15, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 + 15, c.A3);
            memory.WriteU16(c.A0 + 4, (ushort)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(5, c.A0 + 4, c.A1);
            memory.WriteU16(c.A0 + 6, (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A0 + 6, c.A2);
            memory.WriteU16(c.A0 + 8, (ushort)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.A0 + 8, c.T0);
            memory.WriteU16(c.A0 + 10, (ushort)c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(9, c.A0 + 10, c.T1);
            goto drawSprite;
            // Sets u=144, v=16, w=16, h=32. Only x is shifted (X-8); y takes the raw Y halfword
            // from SP+68.
            case_801154C4:
            c.V0 = 144;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = memory.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 64, c.V0);
            c.V1 = memory.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 68, c.V1);
            uint temp_130 = c.V0;
            c.V0 = c.V0 - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)unchecked(0 - 8)), c.V0, temp_130);
            // Shared store of x and y for the constant-layout blocks; each arrives with V0 and V1
            // already offset.
            storeXY:
            memory.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28, c.V0);
            memory.WriteU16(c.SP + 30, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 30, c.V1);
            // Points A0 at the record. This label is also the direct target of the last dispatch
            // constant.
            loadSpritePtr:
            uint temp_131 = c.SP;
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, 24, c.A0, temp_131);
            // Calls GsSortFlipSprite with the record in A0, the S1 value as its ordering-table
            // argument and 13 as the priority argument.
            drawSprite:
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.RA = 2148619528U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, memory);
            // Restores RA from SP+80, S1 from SP+76 and S0 from SP+72, then pops 88 bytes. The X
            // and Y words at SP+64/68 and the record at SP+24 all lie inside that 88-byte span.
            c.RA = memory.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 80, c.RA);
            c.S1 = memory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 76, c.S1);
            c.S0 = memory.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 72, c.S0);
            uint temp_132 = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 88, c.SP, temp_132);
        }
    }
}
