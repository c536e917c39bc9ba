/*
 * Draws a chain of sprites for one game object through the libgs sort calls. The chain is a base
 * pair, seven stepped pairs reaching toward an end offset, and an end pair; afterwards four
 * halfwords are written into the object. The object arrives in A1 and is held in S6 for the whole
 * body. The caller's A0 is saved at SP+128 and passed again as A1, with priority 13 in A2, to
 * every GsSortFastSprite and GsSortFlipSprite call. The method copies two byte tables from fixed
 * addresses into its frame and asks func_80027134 about the object, returning early on -1. It then
 * passes the addresses SP+80 and SP+84 to func_80028638 and uses the words found there as base x
 * and y. Every sprite reuses one GsSPRITE-shaped block at SP+16, so each sort call must come
 * before that block's fields are rewritten for the next sprite.
 */
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// NoInlining keeps this large body a separate call. It is reached as a direct C# call with
        /// the CPU context and memory passed along.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801152F4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m){
            // The cast assumes the memory object is a PSMemory, because only that type offers the
            // byte, halfword and unaligned word accessors used below. Any other IMemory makes the
            // cast throw InvalidCastException before any guest state is changed.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            // prev holds a register's value from before an update, so the tracker can be told both
            // the old and the new value. lhs and rhs hold the two operands of each arithmetic step
            // for the same purpose.
            uint prev, lhs, rhs;
            // A signed 64-bit product models the CPU multiply. Its low and high 32 bits are split
            // into LO and HI. Several division-by-constant sequences below read only HI.
            long product;
            // The old SP is kept so the tracker can record the adjustment that opens a 128-byte
            // frame.
            prev = c.SP;
            // Adding 0xffffff80 wraps around to subtracting 128. All saved registers and local
            // buffers then live between SP and SP+127, and SP+128 is the caller's argument area.
            c.SP = unchecked(c.SP + 0xffffff80u);
            // Every CpuTracking block mirrors the operation just performed into the PGXP tracker,
            // using MIPS register numbers (29 is SP, 31 is RA, 0 is the zero register). When
            // tracking is off these blocks do nothing, and the emulated result is the same either
            // way.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xffffff80), c.SP, prev);
            }
            // S6 is saved before it is overwritten, because it is callee-saved and is restored
            // from SP+112 in the epilogue.
            e.WriteU32(unchecked(c.SP + 0x00000070u), c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, unchecked(c.SP + 0x00000070u), c.S6);
            }
            // The object pointer moves into S6 so that it survives the calls to func_80027134,
            // func_80028638 and the sprite sort routines. A1 itself is reused for other arguments.
            c.S6 = unchecked(c.A1 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 5, c.S6);
            }
            // A0 is stored into the caller's argument slot at SP+0x80, which is SP+128. Before
            // each sort call it is read back into A1, because A1 is overwritten between calls.
            e.WriteU32(unchecked(c.SP + 0x00000080u), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(c.SP + 0x00000080u), c.A0);
            }
            // V0 gets the upper half of a fixed address. The offsets 6084 and 6096 added below
            // select the two tables that are copied into the frame.
            c.V0 = 2148532224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // RA is saved because this method makes calls that overwrite RA. It is restored from
            // SP+124 just before returning.
            e.WriteU32(unchecked(c.SP + 0x0000007cu), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 0x0000007cu), c.RA);
            }
            // FP and S7 are saved here because they are loaded with division constants in the
            // drawing branch. S0 to S5 are saved because they hold loop counters and sprite
            // values.
            e.WriteU32(unchecked(c.SP + 0x00000078u), c.FP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, unchecked(c.SP + 0x00000078u), c.FP);
            }
            e.WriteU32(unchecked(c.SP + 0x00000074u), c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, unchecked(c.SP + 0x00000074u), c.S7);
            }
            e.WriteU32(unchecked(c.SP + 0x0000006cu), c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, unchecked(c.SP + 0x0000006cu), c.S5);
            }
            e.WriteU32(unchecked(c.SP + 0x00000068u), c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 0x00000068u), c.S4);
            }
            e.WriteU32(unchecked(c.SP + 0x00000064u), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 0x00000064u), c.S3);
            }
            e.WriteU32(unchecked(c.SP + 0x00000060u), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 0x00000060u), c.S2);
            }
            e.WriteU32(unchecked(c.SP + 0x0000005cu), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 0x0000005cu), c.S1);
            }
            e.WriteU32(unchecked(c.SP + 0x00000058u), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 0x00000058u), c.S0);
            }
            // T6 points at the first table, which is ten bytes long.
            prev = c.V0;
            c.T6 = unchecked(c.V0 + 6084u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, unchecked((short)6084), c.T6, prev);
            }
            // A ReadWordLeft on address+3 followed by a ReadWordRight on address+0 fetches one
            // four-byte word from an address that need not be word-aligned. T3 is passed in
            // because each half merges its bytes into the register's existing value.
            c.T3 = e.ReadWordLeft(c.T3, unchecked(c.T6 + 3u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            // The second unaligned word covers table bytes 4 to 7.
            c.T4 = e.ReadWordLeft(c.T4, unchecked(c.T6 + 7u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, unchecked(c.T6 + 4u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            // Bytes 8 and 9 are loaded singly. The sign extension does not matter, because only
            // the low byte is written back.
            c.T5 = unchecked((uint)(sbyte)e.ReadU8(unchecked(c.T6 + 8u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(13);
            }
            // The ten bytes land at SP+56 to SP+65, using the same left/right split for the
            // unaligned stores. Later, S1 = SP+56 + 2*(4-i) reads a byte pair from this copy: the
            // first byte adjusts x and the second adjusts y.
            e.WriteWordLeft(unchecked(c.SP + 0x0000003bu), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x0000003bu), c.T3);
            }
            e.WriteWordRight(unchecked(c.SP + 0x00000038u), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x00000038u), c.T3);
            }
            e.WriteWordLeft(unchecked(c.SP + 0x0000003fu), c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x0000003fu), c.T4);
            }
            e.WriteWordRight(unchecked(c.SP + 0x0000003cu), c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x0000003cu), c.T4);
            }
            // Byte 8 fills SP+64 and byte 9 fills SP+65 below, completing the fifth byte pair.
            e.WriteU8(unchecked(c.SP + 0x00000040u), (byte)c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x00000040u), c.T5);
            }
            c.T3 = unchecked((uint)(sbyte)e.ReadU8(unchecked(c.T6 + 9u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            e.WriteU8(unchecked(c.SP + 0x00000041u), (byte)c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x00000041u), c.T3);
            }
            // The upper half is loaded again and 6096 is added to reach the second table.
            c.V0 = 2148532224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            prev = c.V0;
            c.T6 = unchecked(c.V0 + 6096u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, unchecked((short)6096), c.T6, prev);
            }
            // Four unaligned bytes and one single byte are copied from this table.
            c.T3 = e.ReadWordLeft(c.T3, unchecked(c.T6 + 3u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T4 = unchecked((uint)(sbyte)e.ReadU8(unchecked(c.T6 + 4u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            // The five bytes land at SP+72 to SP+76. S4 later points at this copy as a threshold
            // table, and consecutive entries i and i+1 for i from 0 to 3 bound one range each.
            e.WriteWordLeft(unchecked(c.SP + 0x0000004bu), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x0000004bu), c.T3);
            }
            e.WriteWordRight(unchecked(c.SP + 0x00000048u), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x00000048u), c.T3);
            }
            e.WriteU8(unchecked(c.SP + 0x0000004cu), (byte)c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 0x0000004cu), c.T4);
            }
            // The object pointer is the only argument given to func_80027134.
            c.A0 = unchecked(c.S6 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 22, c.A0);
            }
            // RA is set to the value the callee sees as its return address. Control comes back
            // here through the C# call itself.
            c.RA = 2148619148u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // V1 is set to -1 so the result in V0 can be compared against it.
            c.V1 = 0xffffffffu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            }
            // A result of -1 skips all drawing and the object writes, and falls through to the
            // epilogue with only A2 set.
            if (c.V0 == c.V1) {
                prev = c.SP;
                c.A2 = unchecked(c.SP + 80u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)80), c.A2, prev);
                }
            } else {
                prev = c.SP;
                c.A2 = unchecked(c.SP + 80u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)80), c.A2, prev);
                }
                // The object's words at +0x58 and +0x5C go in A0 and A1. The addresses SP+80 and
                // SP+84 go in A2 and A3, and the words at those addresses are read after the call
                // as the base position.
                c.A0 = e.ReadU32(unchecked(c.S6 + 0x00000058u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.S6 + 0x00000058u), c.A0);
                }
                c.A1 = e.ReadU32(unchecked(c.S6 + 0x0000005cu));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.S6 + 0x0000005cu), c.A1);
                }
                prev = c.SP;
                c.A3 = unchecked(c.SP + 84u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)84), c.A3, prev);
                }
                c.RA = 2148619176u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // After this call, the word at SP+84 is the base y that every sprite below builds
                // on.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The base y is lowered by 8 and stored back, so every later read of SP+84 sees
                // the adjusted value. For example, a stored 120 becomes 112.
                c.V0 = e.ReadU32(unchecked(c.SP + 84u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 84u), c.V0);
                }
                prev = c.V0;
                c.V0 = unchecked(c.V0 + 0xfffffff8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xfffffff8), c.V0, prev);
                }
                e.WriteU32(unchecked(c.SP + 84u), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 84u), c.V0);
                }
                // The byte at object offset 2 acts as a switch. When it is zero nothing is drawn
                // and the object is not written, although the position has already been fetched.
                c.V0 = e.ReadU8(unchecked(c.S6 + 0x00000002u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 0u) {
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                } else {
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                    // Priority 13 is passed with every sprite in this branch.
                    c.A2 = unchecked(0u + 13u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // S5 is the step counter k of the seven-step loop. It counts from 0 to 6.
                    c.S5 = unchecked(0 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 0, c.S5);
                    }
                    prev = c.SP;
                    // S4 points at the five threshold bytes copied to SP+72.
                    c.S4 = unchecked(c.SP + 72u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 29, unchecked((short)72), c.S4, prev);
                    }
                    // FP becomes 0x92492493. In a signed multiply-high followed by adding the
                    // dividend, shifting right by 2 and subtracting the dividend's sign word, this
                    // constant divides by 7 and truncates toward zero. For 70, HI is -30; -30+70
                    // is 40; 40>>2 is 10.
                    c.FP = 2454257664u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(30, c.FP);
                    }
                    prev = c.FP;
                    c.FP = (c.FP | 9363u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(30, 30, unchecked((ushort)9363), c.FP, prev);
                    }
                    // S7 becomes 0x51EB851F. A signed multiply-high by it, a shift right by 5 and
                    // a subtraction of the sign word divide by 100. For 500, HI is 160, and 160>>5
                    // is 5.
                    c.S7 = 1374355456u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(23, c.S7);
                    }
                    prev = c.S7;
                    c.S7 = (c.S7 | 34079u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(23, 23, unchecked((ushort)34079), c.S7, prev);
                    }
                    // The attribute word at SP+16 starts as 64 with no flip bit. Bit 0x800000 is
                    // ORed in later for the mirrored half.
                    c.V0 = unchecked(0u + 64u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // T3, S3 and S2 hold 26, 48 and 481 for the halfwords at +28, +32 and +34,
                    // which are the GsSPRITE tpage, cx and cy fields. S3 and S2 are reused for
                    // other purposes after the base pair is drawn.
                    c.T3 = unchecked(0u + 26u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, c.T3);
                    }
                    c.S3 = unchecked(0u + 48u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                    }
                    c.S2 = unchecked(0u + 481u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                    }
                    e.WriteU32(unchecked(c.SP + 16u), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    c.V0 = unchecked(0u + 96u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                    }
                    // S1 = 16 and S0 = 32 become the width and height of the base pair. Each half
                    // is 16 by 32.
                    c.S1 = unchecked(0u + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                    }
                    // The u byte at +30 is set to 96, and the v byte at +31 is set to 0 below.
                    e.WriteU8(unchecked(c.SP + 30u), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.V0);
                    }
                    // The base x and base y halfwords are read unsigned. Only their low 16 bits
                    // are stored back, so this gives the same halfword result as a signed load.
                    c.V0 = e.ReadU16(unchecked(c.SP + 80u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 80u), c.V0);
                    }
                    c.V1 = e.ReadU16(unchecked(c.SP + 84u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 84u), c.V1);
                    }
                    c.S0 = unchecked(0u + 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                    }
                    e.WriteU16(unchecked(c.SP + 28u), unchecked((ushort)c.T3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(11, unchecked(c.SP + 28u), c.T3);
                    }
                    // The halfwords at +40 and +42 (mx and my in the GsSPRITE layout) are cleared
                    // before sorting.
                    e.WriteU16(unchecked(c.SP + 42u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 42u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 40u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 40u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 32u), unchecked((ushort)c.S3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, unchecked(c.SP + 32u), c.S3);
                    }
                    e.WriteU16(unchecked(c.SP + 34u), unchecked((ushort)c.S2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, unchecked(c.SP + 34u), c.S2);
                    }
                    e.WriteU8(unchecked(c.SP + 31u), (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.S1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, unchecked(c.SP + 24u), c.S1);
                    }
                    e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 26u), c.S0);
                    }
                    prev = c.V0;
                    // The left half is placed 16 pixels left of the base x. With base x 160 it
                    // lands at 144, so the two 16-wide halves meet at 160.
                    c.V0 = unchecked(c.V0 - 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xfffffff0), c.V0, prev);
                    }
                    e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                    }
                    e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22u), c.V1);
                    }
                    c.RA = 2148619332u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // GsSortFastSprite receives the block at SP+16, the ordering-table argument in
                    // A1 and priority 13. It draws the unmirrored left half.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                    c.A2 = unchecked(0u + 13u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                    }
                    // The attribute is read back from SP+16 after the call and the flip bit is
                    // ORed into that value.
                    c.V0 = e.ReadU32(unchecked(c.SP + 16u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    c.A3 = e.ReadU16(unchecked(c.SP + 80u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, unchecked(c.SP + 80u), c.A3);
                    }
                    c.T0 = e.ReadU16(unchecked(c.SP + 84u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, unchecked(c.SP + 84u), c.T0);
                    }
                    c.V1 = 8388608u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    }
                    e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.S1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, unchecked(c.SP + 24u), c.S1);
                    }
                    e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 26u), c.S0);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = (lhs | rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    }
                    e.WriteU32(unchecked(c.SP + 16u), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    // The right half uses the unchanged base x and y. Its width and height were
                    // written again above. Its u, v, tpage, cx and cy are the values still left in
                    // the block.
                    e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, unchecked(c.SP + 20u), c.A3);
                    }
                    e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(8, unchecked(c.SP + 22u), c.T0);
                    }
                    c.RA = 2148619388u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // GsSortFlipSprite draws the mirrored right half, completing a 32-wide base
                    // centred on the base x.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // tpage, mx, my, cx and cy are written again, so every chain sprite starts
                    // from the same values whatever the sort calls left in the block.
                    c.T4 = unchecked(0u + 26u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(12, c.T4);
                    }
                    e.WriteU16(unchecked(c.SP + 28u), unchecked((ushort)c.T4));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(12, unchecked(c.SP + 28u), c.T4);
                    }
                    e.WriteU16(unchecked(c.SP + 42u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 42u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 40u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 40u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 32u), unchecked((ushort)c.S3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, unchecked(c.SP + 32u), c.S3);
                    }
                    e.WriteU16(unchecked(c.SP + 34u), unchecked((ushort)c.S2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, unchecked(c.SP + 34u), c.S2);
                    }
                    // A3 is the table index i that the inner search produces. It starts at 0 for
                    // the first step, and is cleared again at the end of each step.
                    c.A3 = unchecked(0 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                    }
                    // The outer loop runs once per chain step k, from 0 through 6. Each pass draws
                    // a pair of 16x16 sprites and then moves S5 on to k+1.
                    while (true) {
                        // Interrupts are polled on every pass, so pending interrupts are still
                        // serviced during the loop.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Each search starts from entry 0: A1 points at table[i] and A2 equals
                        // i+1. The attribute is reset to 64, which clears a flip bit left by the
                        // previous step.
                        c.A2 = unchecked(0u + 1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                        c.A1 = c.S4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
                        }
                        c.V0 = unchecked(0u + 64u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU32(unchecked(c.SP + 16u), c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                        }
                        // A0 is the object's signed halfword at +112, the x end offset of the
                        // chain. The search matches its magnitude against the threshold table.
                        c.A0 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 112u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, unchecked(c.S6 + 112u), c.A0);
                        }
                        // The inner loop finds the first i from 0 to 3 with table[i] <= |offset|
                        // <= table[i+1]. A zero offset stops immediately with i unchanged, and
                        // four misses leave i = 4.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // A zero offset skips the search, so the current A3 (0 on each step)
                            // is taken as the index.
                            if (c.A0 == 0u) {
                                goto L0;
                            }
                            // Positive offsets are tested directly. Negative ones go to the second
                            // test below, after negation.
                            if ((int)c.A0 > 0) {
                                c.V0 = e.ReadU8(c.A1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                }
                                lhs = c.A0;
                                rhs = c.V0;
                                // If the offset is below table[i], this entry does not match.
                                // Control then moves on through the sign test to the increment.
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                                }
                                if (c.V0 != 0u) {
                                    lhs = c.S4;
                                    rhs = c.A2;
                                    c.V0 = unchecked(lhs + rhs);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 6, c.V0, lhs, rhs);
                                    }
                                } else {
                                    lhs = c.S4;
                                    rhs = c.A2;
                                    c.V0 = unchecked(lhs + rhs);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 6, c.V0, lhs, rhs);
                                    }
                                    // table[i+1] is read at S4+A2, which is always A1+1.
                                    c.V0 = e.ReadU8(c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    }
                                    lhs = c.V0;
                                    rhs = c.A0;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                                    }
                                    // When table[i+1] is not below the offset, the offset lies
                                    // inside [table[i], table[i+1]] and the search ends with A3 =
                                    // i. For example, with thresholds 0, 10, 20, 30, 40 and offset
                                    // 15, it stops at i = 1.
                                    if (c.V0 == 0u) {
                                        goto L0;
                                    }
                                }
                            }
                            // The offset is reloaded for the sign test. For a positive offset that
                            // did not match, this branch only negates it, and the search moves on
                            // to the next entry.
                            c.V1 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 112u)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 112u), c.V1);
                            }
                            if ((int)c.V1 >= 0) {
                                lhs = 0u;
                                rhs = c.V1;
                                c.V1 = unchecked(lhs - rhs);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                                }
                            } else {
                                // A negative offset is negated to its magnitude and put through
                                // the same two comparisons. For example, -15 is tested as 15.
                                lhs = 0u;
                                rhs = c.V1;
                                c.V1 = unchecked(lhs - rhs);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                                }
                                c.V0 = e.ReadU8(c.A1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                }
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                                }
                                if (c.V0 != 0u) {
                                    lhs = c.S4;
                                    rhs = c.A2;
                                    c.V0 = unchecked(lhs + rhs);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 6, c.V0, lhs, rhs);
                                    }
                                } else {
                                    lhs = c.S4;
                                    rhs = c.A2;
                                    c.V0 = unchecked(lhs + rhs);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 6, c.V0, lhs, rhs);
                                    }
                                    c.V0 = e.ReadU8(c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    }
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                    }
                                    // The negative-offset match exits the same way as the positive
                                    // one, with A3 = i.
                                    if (c.V0 == 0u) {
                                        goto L0;
                                    }
                                }
                            }
                            prev = c.A2;
                            // A2 and A3 advance together. When A3 reaches 4 the search gives up,
                            // so at most four ranges are tested.
                            c.A2 = unchecked(c.A2 + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, prev);
                            }
                            prev = c.A3;
                            c.A3 = unchecked(c.A3 + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, prev);
                            }
                            prev = c.A3;
                            c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 7, unchecked((short)4), c.V0, prev);
                            }
                            if (c.V0 == 0u) {
                                break;
                            }
                            // A1 moves on to the next entry only while the loop continues.
                            prev = c.A1;
                            c.A1 = unchecked(c.A1 + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, prev);
                            }
                        }
                        // After four misses, A1 ends at S4+4 and A3 at 4. A1 is reloaded before it
                        // is next used as an argument.
                        prev = c.A1;
                        c.A1 = unchecked(c.A1 + 1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, prev);
                        }
                        // Every exit from the search meets here with A3 holding the index i, from
                        // 0 to 4.
                        L0: ;
                        c.V0 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 112u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S6 + 112u), c.V0);
                        }
                        // S3 becomes the x-direction factor for the table byte. Offsets of zero or
                        // less give +1. Positive offsets give -1 and also set the flip bit in the
                        // attribute, so both sprites of the step are mirrored.
                        if ((int)c.V0 <= 0) {
                            c.S3 = unchecked(0u + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                            }
                        } else {
                            c.S3 = unchecked(0u + 1u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                            }
                            c.S3 = 0xffffffffu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                            }
                            c.V0 = e.ReadU32(unchecked(c.SP + 16u));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 16u), c.V0);
                            }
                            c.V1 = 8388608u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = (lhs | rhs);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                            }
                            e.WriteU32(unchecked(c.SP + 16u), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                            }
                        }
                        // The x offset is multiplied by 100 using shifts and adds: 2v+v = 3v,
                        // 3v<<3 = 24v, 24v+v = 25v, 25v<<2 = 100v. For 35, that gives 3500.
                        c.V1 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 112u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 112u), c.V1);
                        }
                        prev = c.V1;
                        c.V0 = (c.V1 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        }
                        // This multiply-high starts the division of 100*vx by 7. The quotient is
                        // finished from HI and the dividend's sign, so negative offsets truncate
                        // toward zero. For -3500: HI is 1499, 1499-3500 is -2001, -2001>>2 is
                        // -501, and subtracting the sign word -1 gives -500.
                        lhs = c.V0;
                        rhs = c.FP;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, lhs, rhs, true);
                        }
                        prev = c.S5;
                        // S2 = k+1 serves both as the x step multiplier and as the next loop
                        // counter.
                        c.S2 = unchecked(c.S5 + 1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 21, unchecked((short)1), c.S2, prev);
                        }
                        c.V1 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, c.V1, c.HI);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.T0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 3, 2, c.T0, lhs, rhs);
                        }
                        prev = c.T0;
                        c.T0 = (uint)((int)c.T0 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 8, 2, c.T0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                        }
                        lhs = c.T0;
                        rhs = c.V0;
                        c.T0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 8, 2, c.T0, lhs, rhs);
                        }
                        // The x offset divided by 7 is multiplied by k+1. The low word is taken as
                        // the result, so products beyond 32 bits would wrap.
                        lhs = c.T0;
                        rhs = c.S2;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(8, 18, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.T0 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                        }
                        // Dividing this product by 100 gives the x shift of this step,
                        // trunc(trunc(100*vx/7)*(k+1)/100). For vx = 35 this is 5 at k = 0 and 35
                        // at k = 6, so the last step reaches the full offset.
                        lhs = c.T0;
                        rhs = c.S7;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(8, 23, c.HI, c.LO, lhs, rhs, true);
                        }
                        // The signed y end offset at +114 is multiplied by 100 in the same way.
                        // Its division by 7 is interleaved with the x work, and HI from the x
                        // multiply is saved in T2 first.
                        c.V0 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 114u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S6 + 114u), c.V0);
                        }
                        prev = c.V0;
                        c.V1 = (c.V0 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V1 = (c.V1 << 3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 3, c.V1, prev);
                        }
                        c.T2 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V1 = (c.V1 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                        }
                        // This multiply-high starts the division of 100*vy by 7. Its HI is taken
                        // into T1 a few steps later.
                        lhs = c.V1;
                        rhs = c.FP;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 30, c.HI, c.LO, lhs, rhs, true);
                        }
                        // S0 = 4-i reverses the index. S1 = SP+56 + 2*S0 therefore selects the
                        // byte pair at SP+64 for i = 0 and the pair at SP+56 for i = 4.
                        c.S0 = unchecked(0u + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        }
                        lhs = c.S0;
                        rhs = c.A3;
                        c.S0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 7, c.S0, lhs, rhs);
                        }
                        prev = c.SP;
                        c.S1 = unchecked(c.SP + 56u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 29, unchecked((short)56), c.S1, prev);
                        }
                        prev = c.S0;
                        c.V0 = (c.S0 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 1, c.V0, prev);
                        }
                        lhs = c.S1;
                        rhs = c.V0;
                        c.S1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                        }
                        c.T1 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, c.T1, c.HI);
                        }
                        // The pair's first byte is multiplied by S3. It is subtracted from x when
                        // the offset is positive and added otherwise. The product is read from LO
                        // into T8.
                        c.V0 = e.ReadU8(c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }
                        lhs = c.V0;
                        rhs = c.S3;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 19, c.HI, c.LO, lhs, rhs, true);
                        }
                        // A3 becomes trunc(100*vy/7), finished with the shift by 2 and the sign
                        // correction, just as for x.
                        lhs = c.T1;
                        rhs = c.V1;
                        c.A3 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 9, 3, c.A3, lhs, rhs);
                        }
                        prev = c.A3;
                        c.A3 = (uint)((int)c.A3 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 2, c.A3, prev);
                        }
                        c.T8 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO);
                        }
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                        }
                        lhs = c.A3;
                        rhs = c.V1;
                        c.A3 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 7, 3, c.A3, lhs, rhs);
                        }
                        // The y term is multiplied by k, not k+1. For vy = 14 this gives 200*k,
                        // and after the division by 100 a y shift of 0 at k = 0 and 12 at k = 6.
                        lhs = c.A3;
                        rhs = c.S5;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 21, c.HI, c.LO, lhs, rhs, true);
                        }
                        prev = c.SP;
                        // The sort arguments are set again here because the C# call gives no
                        // guarantee about A0 to A2 afterwards. A0 is the sprite block, A1 is the
                        // saved ordering-table argument and A2 is priority 13.
                        c.A0 = unchecked(c.SP + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                        }
                        c.A2 = unchecked(0u + 13u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                        c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                        }
                        prev = c.S0;
                        // The u coordinate is (4-i)*16-96, truncated to a byte. This gives 224,
                        // 208, 192, 176 and 160 for i = 0 to 4. For example, i = 0 gives 64-96 =
                        // -32, which stores as 224.
                        c.S0 = (c.S0 << 4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 4, c.S0, prev);
                        }
                        prev = c.S0;
                        c.S0 = unchecked(c.S0 - 96u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)0xffffffa0), c.S0, prev);
                        }
                        // T0 keeps the sign word of the x product so that the division by 100 can
                        // be completed below.
                        prev = c.T0;
                        c.T0 = (uint)((int)c.T0 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 8, 31, c.T0, prev);
                        }
                        // The pair's second byte is read as a y adjustment. It is subtracted from
                        // y.
                        c.T1 = e.ReadU8(unchecked(c.S1 + 1u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                        }
                        // v is 32 and the width and height are both 16, so each chain sprite is a
                        // 16x16 tile.
                        c.T3 = unchecked(0u + 32u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, c.T3);
                        }
                        c.T4 = unchecked(0u + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(12, c.T4);
                        }
                        c.A3 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                        }
                        c.T5 = c.T4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 12, c.T5);
                        }
                        // T0 becomes the x shift: HI from the multiply by the /100 constant,
                        // shifted right by 5, minus the sign word.
                        prev = c.T2;
                        c.V0 = (uint)((int)c.T2 >> 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 10, 5, c.V0, prev);
                        }
                        lhs = c.A3;
                        rhs = c.S7;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 23, c.HI, c.LO, lhs, rhs, true);
                        }
                        lhs = c.V0;
                        rhs = c.T0;
                        c.T0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 2, 8, c.T0, lhs, rhs);
                        }
                        // The base x is read as a full word, but only the low halfword of the
                        // final sum is stored.
                        c.V0 = e.ReadU32(unchecked(c.SP + 80u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 80u), c.V0);
                        }
                        prev = c.T0;
                        // The first tile of the pair sits 16 pixels left of the stepped position.
                        c.V1 = unchecked(c.T0 - 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 8, unchecked((short)0xfffffff0), c.V1, prev);
                        }
                        e.WriteU8(unchecked(c.SP + 30u), (byte)c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.S0);
                        }
                        e.WriteU8(unchecked(c.SP + 31u), (byte)c.T3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.T3);
                        }
                        e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.T4));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(12, unchecked(c.SP + 24u), c.T4);
                        }
                        e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.T5));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(13, unchecked(c.SP + 26u), c.T5);
                        }
                        // x = base x + x shift - 16 + S3 times the table byte. For base 160, shift
                        // 5, S3 = -1 and byte 2, this gives 147.
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.T8;
                        c.T0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 2, 24, c.T0, lhs, rhs);
                        }
                        e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.T0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(8, unchecked(c.SP + 20u), c.T0);
                        }
                        // The y shift is finished from the second /100 multiply: HI>>5 minus the
                        // sign word of trunc(100*vy/7)*k.
                        prev = c.A3;
                        c.A3 = (uint)((int)c.A3 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 31, c.A3, prev);
                        }
                        c.T7 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(15, c.T7, c.HI);
                        }
                        prev = c.T7;
                        c.V0 = (uint)((int)c.T7 >> 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 15, 5, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V1 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 7, c.V1, lhs, rhs);
                        }
                        // y = base y + y shift + 8 - second byte + k. The +8 cancels the earlier
                        // -8 on SP+84, and k adds one more pixel per step.
                        c.V0 = e.ReadU32(unchecked(c.SP + 84u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 84u), c.V0);
                        }
                        prev = c.V1;
                        c.V1 = unchecked(c.V1 + 8u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 9, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.S5;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 21, c.V1, lhs, rhs);
                        }
                        e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22u), c.V1);
                        }
                        c.RA = 2148619916u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        }
                        // The first tile of the step is sorted. The attribute decides whether it
                        // is drawn mirrored.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The shifts are recomputed from the object halfwords for the second tile
                        // instead of being reused. The registers holding them were overwritten,
                        // and the halfwords are read from memory again.
                        c.V1 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 112u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 112u), c.V1);
                        }
                        prev = c.V1;
                        c.V0 = (c.V1 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.FP;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.V1 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, c.V1, c.HI);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.A3 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 3, 2, c.A3, lhs, rhs);
                        }
                        prev = c.A3;
                        c.A3 = (uint)((int)c.A3 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 2, c.A3, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                        }
                        lhs = c.A3;
                        rhs = c.V0;
                        c.A3 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                        }
                        // As for the first tile, the x term is multiplied by k+1 (S2) and then
                        // divided by 100 through S7.
                        lhs = c.A3;
                        rhs = c.S2;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 18, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.A3 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                        }
                        lhs = c.A3;
                        rhs = c.S7;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 23, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.V1 = unchecked((uint)(short)e.ReadU16(unchecked(c.S6 + 114u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 114u), c.V1);
                        }
                        prev = c.V1;
                        c.V0 = (c.V1 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }
                        c.T0 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(8, c.T0, c.HI);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.FP;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.T1 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, c.T1, c.HI);
                        }
                        // The same table byte is read through S1 and multiplied by S3 again. It
                        // gives the same x adjustment as for the first tile.
                        c.V1 = e.ReadU8(c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        }
                        lhs = c.V1;
                        rhs = c.S3;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 19, c.HI, c.LO, lhs, rhs, true);
                        }
                        lhs = c.T1;
                        rhs = c.V0;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 2, c.V1, prev);
                        }
                        c.T7 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        }
                        // The y term is multiplied by k (S5), so the second tile shares the first
                        // tile's row.
                        lhs = c.V1;
                        rhs = c.S5;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, true);
                        }
                        prev = c.SP;
                        c.A0 = unchecked(c.SP + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                        }
                        c.A2 = unchecked(0u + 13u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        }
                        c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                        }
                        prev = c.A3;
                        c.A3 = (uint)((int)c.A3 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 31, c.A3, prev);
                        }
                        // T0 becomes the x shift of the second tile, equal to that of the first.
                        prev = c.T0;
                        c.T0 = (uint)((int)c.T0 >> 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 8, 5, c.T0, prev);
                        }
                        lhs = c.T0;
                        rhs = c.A3;
                        c.T0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 8, 7, c.T0, lhs, rhs);
                        }
                        c.V1 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                        }
                        c.T1 = e.ReadU8(unchecked(c.S1 + 1u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                        }
                        c.T3 = unchecked(0u + 32u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, c.T3);
                        }
                        lhs = c.V1;
                        rhs = c.S7;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 23, c.HI, c.LO, lhs, rhs, true);
                        }
                        c.T4 = unchecked(0u + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(12, c.T4);
                        }
                        c.V0 = e.ReadU32(unchecked(c.SP + 80u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 80u), c.V0);
                        }
                        c.T5 = c.T4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 12, c.T5);
                        }
                        // u, v, width and height are written again with the same values as for the
                        // first tile.
                        e.WriteU8(unchecked(c.SP + 30u), (byte)c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.S0);
                        }
                        e.WriteU8(unchecked(c.SP + 31u), (byte)c.T3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.T3);
                        }
                        e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.T4));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(12, unchecked(c.SP + 24u), c.T4);
                        }
                        e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.T5));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(13, unchecked(c.SP + 26u), c.T5);
                        }
                        // The second tile has no -16, so it sits directly right of the first.
                        // Together they form a 32-wide pair at each step.
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.T7;
                        c.T0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 2, 15, c.T0, lhs, rhs);
                        }
                        e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.T0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(8, unchecked(c.SP + 20u), c.T0);
                        }
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                        }
                        c.T2 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
                        }
                        prev = c.T2;
                        c.V0 = (uint)((int)c.T2 >> 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 10, 5, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V1 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
                        }
                        // The y value is computed exactly as for the first tile.
                        c.V0 = e.ReadU32(unchecked(c.SP + 84u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 84u), c.V0);
                        }
                        prev = c.V1;
                        c.V1 = unchecked(c.V1 + 8u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 9, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.S5;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 21, c.V1, lhs, rhs);
                        }
                        e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22u), c.V1);
                        }
                        c.RA = 2148620188u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        }
                        // The second tile is sorted with the attribute unchanged, so both tiles of
                        // a step share the same mirroring.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // k advances to k+1. The loop stops once k reaches 7, so k = 0 to 6 are
                        // drawn, which makes 14 tiles.
                        c.S5 = unchecked(c.S2 + 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 18, c.S5);
                        }
                        prev = c.S5;
                        c.V0 = (uint)((int)c.S5 < 7 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 21, unchecked((short)7), c.V0, prev);
                        }
                        if (c.V0 == 0u) {
                            break;
                        }
                        // A3 is cleared so that the next step's search starts at index 0.
                        c.A3 = unchecked(0 + 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                        }
                    }
                    c.A3 = unchecked(0 + 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                    }
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                    // The end pair begins from attribute 64, with any flip bit from the last step
                    // cleared. It uses tpage 26, cx 48, cy 483, u 208 and v 48.
                    c.V0 = unchecked(0u + 64u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU32(unchecked(c.SP + 16u), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    c.V0 = unchecked(0u + 26u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                    }
                    c.V1 = unchecked(0u + 48u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    }
                    e.WriteU16(unchecked(c.SP + 28u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 28u), c.V0);
                    }
                    c.V0 = unchecked(0u + 483u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16(unchecked(c.SP + 34u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 34u), c.V0);
                    }
                    c.V0 = unchecked(0u + 208u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16(unchecked(c.SP + 32u), unchecked((ushort)c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 32u), c.V1);
                    }
                    e.WriteU8(unchecked(c.SP + 30u), (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.V0);
                    }
                    e.WriteU8(unchecked(c.SP + 31u), (byte)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.V1);
                    }
                    // The end tiles are placed at the full offsets. x = base x + vx - 16 for the
                    // left tile.
                    c.V0 = e.ReadU16(unchecked(c.S6 + 112u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S6 + 112u), c.V0);
                    }
                    c.V1 = e.ReadU16(unchecked(c.SP + 80u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 80u), c.V1);
                    }
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 - 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xfffffff0), c.V0, prev);
                    }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    }
                    c.V0 = e.ReadU16(unchecked(c.SP + 84u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 84u), c.V0);
                    }
                    c.A2 = unchecked(0u + 13u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 20u), c.V1);
                    }
                    // y = base y + vy + 16. Here SP+84 holds the adjusted base y, so the end pair
                    // sits 8 pixels below base y + vy + 8.
                    c.V1 = e.ReadU16(unchecked(c.S6 + 114u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 114u), c.V1);
                    }
                    // Both end tiles are 16 by 16. S0 holds 16 for the width and height halfwords.
                    c.S0 = unchecked(0u + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                    }
                    e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 24u), c.S0);
                    }
                    e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 26u), c.S0);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, prev);
                    }
                    e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 22u), c.V0);
                    }
                    c.RA = 2148620316u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The unmirrored left end tile is sorted.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                    // The flip bit is ORed into the attribute for the right end tile, which
                    // mirrors the left one.
                    c.V0 = e.ReadU32(unchecked(c.SP + 16u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    c.V1 = 8388608u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    }
                    e.WriteU16(unchecked(c.SP + 42u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 42u), 0u);
                    }
                    e.WriteU16(unchecked(c.SP + 40u), (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 40u), 0u);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = (lhs | rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    }
                    e.WriteU32(unchecked(c.SP + 16u), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                    }
                    // The right end tile has x = base x + vx, directly right of the left tile, and
                    // the same y.
                    c.V0 = e.ReadU16(unchecked(c.SP + 80u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 80u), c.V0);
                    }
                    c.V1 = e.ReadU16(unchecked(c.S6 + 112u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 112u), c.V1);
                    }
                    c.A1 = e.ReadU32(unchecked(c.SP + 128u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(c.SP + 128u), c.A1);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                    }
                    c.V0 = e.ReadU16(unchecked(c.SP + 84u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 84u), c.V0);
                    }
                    c.V1 = e.ReadU16(unchecked(c.S6 + 114u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 114u), c.V1);
                    }
                    c.A2 = unchecked(0u + 13u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 24u), c.S0);
                    }
                    e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.SP + 26u), c.S0);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, prev);
                    }
                    e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 22u), c.V0);
                    }
                    c.RA = 2148620400u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The mirrored right end tile is sorted, completing a 32-wide end piece
                    // centred on base x + vx.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // Object halfwords +22 and +24 receive 32 and 8, and +18 and +20 receive vx-16
                    // and vy+16. These values are relative to the object, not to the screen base.
                    c.V0 = unchecked(0u + 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16(unchecked(c.S6 + 22u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S6 + 22u), c.V0);
                    }
                    c.V0 = unchecked(0u + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16(unchecked(c.S6 + 24u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S6 + 24u), c.V0);
                    }
                    c.V0 = e.ReadU16(unchecked(c.S6 + 112u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S6 + 112u), c.V0);
                    }
                    c.V1 = e.ReadU16(unchecked(c.S6 + 114u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S6 + 114u), c.V1);
                    }
                    // For vx = 35 and vy = 14, +18 becomes 19 and +20 becomes 30. The values are
                    // read unsigned and stored as 16 bits, so the results wrap the same way as
                    // signed ones.
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 - 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xfffffff0), c.V0, prev);
                    }
                    prev = c.V1;
                    c.V1 = unchecked(c.V1 + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, prev);
                    }
                    e.WriteU16(unchecked(c.S6 + 18u), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S6 + 18u), c.V0);
                    }
                    e.WriteU16(unchecked(c.S6 + 20u), unchecked((ushort)c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.S6 + 20u), c.V1);
                    }
                }
            }
            // Both early exits and the full drawing path reach this epilogue. It restores RA, FP
            // and S0 to S7 from the offsets where the prologue saved them.
            c.RA = e.ReadU32(unchecked(c.SP + 124u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 124u), c.RA);
            }
            c.FP = e.ReadU32(unchecked(c.SP + 120u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, unchecked(c.SP + 120u), c.FP);
            }
            c.S7 = e.ReadU32(unchecked(c.SP + 116u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, unchecked(c.SP + 116u), c.S7);
            }
            c.S6 = e.ReadU32(unchecked(c.SP + 112u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, unchecked(c.SP + 112u), c.S6);
            }
            c.S5 = e.ReadU32(unchecked(c.SP + 108u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, unchecked(c.SP + 108u), c.S5);
            }
            c.S4 = e.ReadU32(unchecked(c.SP + 104u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 104u), c.S4);
            }
            c.S3 = e.ReadU32(unchecked(c.SP + 100u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 100u), c.S3);
            }
            c.S2 = e.ReadU32(unchecked(c.SP + 96u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 96u), c.S2);
            }
            c.S1 = e.ReadU32(unchecked(c.SP + 92u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 92u), c.S1);
            }
            c.S0 = e.ReadU32(unchecked(c.SP + 88u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 88u), c.S0);
            }
            prev = c.SP;
            // Adding 128 releases the frame and brings SP back to the caller's value.
            c.SP = unchecked(c.SP + 128u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, prev);
            }
            // Nothing is returned in V0 on purpose. V0 holds whatever the last step left there.
            return;

        }
    }
}
