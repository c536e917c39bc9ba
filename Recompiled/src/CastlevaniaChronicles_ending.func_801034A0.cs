/*
 * Draws one row of text as sprites, using the row number passed in A1. A flag byte for that row
 * picks one of two text buffers. A jump table picks the value 9 or 10 for one field, or hands
 * control elsewhere. A signed length byte sets how many characters are drawn. Each character fills
 * a sprite block on the stack at SP+16 from a glyph record and the character code, then goes to
 * GsSortFastSprite, sometimes twice. The block, the text base at SP+56 and the caller's A0 at
 * SP+104 are shared across loop passes and reread each time. Every register change is mirrored to
 * PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801034A0(CpuContext c, IMemory m)
        {
            // All memory access goes through PSMemory's typed helpers, so the cast throws
            // InvalidCastException if m is any other IMemory.
            PSMemory e = (PSMemory)(object)m;
            uint oldSp;

            // Opens a 104-byte (0x68) frame. Every saved register and the sprite block sit at
            // fixed offsets from this new SP, and the epilogue adds the same 104 back.
            oldSp = c.SP;
            c.SP = c.SP - 0x68u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-((int)0x68u))), c.SP, oldSp);
            }
            // V0 becomes 0x80203AC0, and adding A1 gives the address of this row's flag byte. That
            // byte is read only after the register saves below.
            c.V0 = 0x80200000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = c.V0 + 0x3ac0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)0x3ac0), c.V0, c.V0 - 0x3ac0u);
            }
            uint rowIndex = c.A1;
            uint rowFlagBase = c.V0;
            c.V0 = rowIndex + rowFlagBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 5, 2, c.V0, rowIndex, rowFlagBase);
            }
            // The callee-saved registers RA, FP and S7 to S0 go to SP+100 down to SP+64, so the
            // loop can use them freely. They are reloaded from the same slots at the end.
            e.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 100u, c.RA);
            }
            e.WriteU32(c.SP + 96u, c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(30, c.SP + 96u, c.FP);
            }
            e.WriteU32(c.SP + 92u, c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 92u, c.S7);
            }
            e.WriteU32(c.SP + 88u, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 88u, c.S6);
            }
            e.WriteU32(c.SP + 84u, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 84u, c.S5);
            }
            e.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 80u, c.S4);
            }
            e.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 76u, c.S3);
            }
            e.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            }
            e.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            }
            e.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            }
            // The caller's A0 is stored at SP+104, just past this frame. Each pass reloads it as
            // the second argument to GsSortFastSprite, because A1 is reused for other values.
            e.WriteU32(c.SP + 104u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.SP + 104u, c.A0);
            }
            // The byte is zero-extended. Any nonzero value selects the text base 0x801073E0, and
            // zero selects 0x801073D0. The chosen base is kept at SP+56 and reread as T0 on every
            // pass.
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0u) {
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = c.V0 + 0x73e0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)0x73e0), c.V0, c.V0 - 0x73e0u);
                }
            } else {
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = c.V0 + 0x73d0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)0x73d0), c.V0, c.V0 - 0x73d0u);
                }
            }
            e.WriteU32(c.SP + 56u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 56u, c.V0);
            }
            // These fields of the block at SP+16 stay fixed for the whole row: word 64 at offset
            // 0, halfword 976 at offset 16 and halfword 11 at offset 18. Only the per-character
            // fields are rewritten inside the loop.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 976u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            }
            c.V0 = 11u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // V1 = A1 - 10 is unsigned, so the test below passes only for A1 from 10 to 26. A
            // smaller A1 wraps to a huge value and fails the test.
            uint prevA1 = c.A1;
            c.V1 = c.A1 - 10u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 5, unchecked((short)0xfff6), c.V1, prevA1);
            }
            e.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
            uint caseIndex = c.V1;
            c.V0 = (uint)(c.V1 < 17u ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0011), c.V0, caseIndex);
            }
            bool isTenCase = false;
            // If the index is out of range, isTenCase stays false and the block gets the value 9.
            if (c.V0 == 0u) {
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // The table starts at 0x8010005C with four bytes per entry. For example, A1=12
                // gives index 2, offset 8, and the word is read from 0x80100064.
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tableHigh = c.V0;
                c.V0 = c.V0 + 0x5cu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)0x5c), c.V0, tableHigh);
                }
                uint unshiftedIndex = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, unshiftedIndex);
                }
                uint tableOffset = c.V1;
                uint tableBase = c.V0;
                c.V1 = tableOffset + tableBase;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, tableOffset, tableBase);
                }
                c.V0 = e.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                uint caseTarget = c.V0;
                // Only two targets are handled here: 0x80103544 yields 10, and 0x8010354C falls
                // through to the 9 below.
                if (caseTarget == 0x80103544u) {
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    isTenCase = true;
                } else if (caseTarget != 0x8010354Cu) {
                    // Any other table word is run as a code address through Dispatcher.Call. This
                    // method then returns at once, skipping the drawing and the register restores
                    // below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            if (!isTenCase) {
                c.V0 = 9u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // The 9 or 10 is stored as the halfword at SP+28, which is offset 12 of the block.
            e.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            }
            // The length table at 0x80203AE0 is indexed by the same row number. After this add, A1
            // holds the address of the length byte, not the row number.
            c.V0 = 0x80200000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = c.V0 + 0x3ae0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)0x3ae0), c.V0, c.V0 - 0x3ae0u);
            }
            uint lengthIndex = c.A1;
            uint lengthBase = c.V0;
            c.A1 = lengthIndex + lengthBase;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(5, 5, 2, c.A1, lengthIndex, lengthBase);
            }
            // The byte is sign-extended, so 0x80 to 0xFF read as negative. Those values, and zero,
            // skip the loop and nothing is drawn.
            c.V0 = (uint)(sbyte)e.ReadU8(c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if ((int)c.V0 <= 0) {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(18, 0, c.S2);
                }
            } else {
                // Loop state is set up here. S2 is the character index starting at 0.
                // FP=0x80200000 makes FP+15120 the glyph-record pointer at 0x80203B10. S7=1 is
                // written each pass as the halfword at block offset 10.
                c.S2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(18, 0, c.S2);
                }
                c.FP = 0x80200000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(30, c.FP);
                }
                c.S7 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(23, c.S7);
                }
                // The length-byte address is kept at SP+60 because A1 is overwritten with the draw
                // argument. The length is reread after every character, so a change to that byte
                // during drawing takes effect on the next test.
                e.WriteU32(c.SP + 60u, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.SP + 60u, c.A1);
                }
                uint startSp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, startSp);
                }
                while (true) {
                    // Polled once per character, before any reads, so interrupts are serviced
                    // during long rows.
                    Interrupts.Poll(c, m);
                    // The record pointer is reread every pass. Its bytes are used as follows: +0
                    // becomes x (S3). +1 plus the character code becomes y (S1). +2 goes to block
                    // offset 14. +3 plus the character code goes to offset 15. +4 goes to the
                    // halfword at offset 8. +5 is tested after the draw.
                    c.V0 = e.ReadU32(c.FP + 15120u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.FP + 15120u, c.V0);
                    }
                    c.T0 = e.ReadU32(c.SP + 56u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.SP + 56u, c.T0);
                    }
                    c.A1 = e.ReadU32(c.SP + 104u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                    }
                    uint textBase = c.T0;
                    uint charIndex = c.S2;
                    c.S0 = textBase + charIndex;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(16, 8, 18, c.S0, textBase, charIndex);
                    }
                    c.A2 = e.ReadU8(c.V0 + 3u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(6);
                    }
                    // The character byte at text base + S2 is read twice, here and for the y sum,
                    // because V1 is reused in between. Both sums come from the same byte.
                    c.V1 = e.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.S6 = e.ReadU8(c.V0 + 2u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(22);
                    }
                    // The sums are 32-bit, but the byte store at offset 15 truncates them. For
                    // example, 0xF0 + 0x20 = 0x110 is stored as 0x10. S1 is stored as a halfword.
                    uint glyphV = c.A2;
                    uint charCodeV = c.V1;
                    c.S5 = glyphV + charCodeV;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(21, 6, 3, c.S5, glyphV, charCodeV);
                    }
                    e.WriteU8(c.SP + 30u, (byte)c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.S6);
                    }
                    e.WriteU8(c.SP + 31u, (byte)c.S5);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.S5);
                    }
                    c.S3 = e.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(19);
                    }
                    c.A3 = e.ReadU8(c.V0 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(7);
                    }
                    c.V1 = e.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.S4 = e.ReadU8(c.V0 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(20);
                    }
                    // A2=11 is the third draw argument. A0 still points at SP+16, set before the
                    // loop or at the end of the previous pass.
                    c.A2 = 11u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(c.SP + 26u, (ushort)c.S7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(23, c.SP + 26u, c.S7);
                    }
                    uint glyphY = c.A3;
                    uint charCodeY = c.V1;
                    c.S1 = glyphY + charCodeY;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(17, 7, 3, c.S1, glyphY, charCodeY);
                    }
                    e.WriteU16(c.SP + 20u, (ushort)c.S3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(19, c.SP + 20u, c.S3);
                    }
                    e.WriteU16(c.SP + 22u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(17, c.SP + 22u, c.S1);
                    }
                    e.WriteU16(c.SP + 24u, (ushort)c.S4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                    }
                    // RA is loaded with the address this call returns to, so register state
                    // matches what the callee expects.
                    c.RA = 0x801035D4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The record pointer and byte +5 are fetched again after the call. Byte +5
                    // alone decides whether the character code is checked for a second sprite.
                    c.V0 = e.ReadU32(c.FP + 15120u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.FP + 15120u, c.V0);
                    }
                    c.V0 = e.ReadU8(c.V0 + 5u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint heightValue = c.V0;
                    c.V0 = (uint)(c.V0 < 17u ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x0011), c.V0, heightValue);
                    }
                    // A second sprite is drawn only when byte +5 is 17 or more and the character
                    // byte is below 8. For example, byte5=32 with character 3 draws again 16 rows
                    // lower. With byte5=16, nothing further is drawn.
                    if (c.V0 == 0u) {
                        c.V0 = e.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        uint charCode = c.V0;
                        c.V0 = (uint)(c.V0 < 8u ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x0008), c.V0, charCode);
                        }
                        // For a character of 8 or above, only A0 is reset here, and no second draw
                        // happens.
                        if (c.V0 == 0u) {
                            uint plainSp = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, plainSp);
                            }
                        } else {
                            // The second draw reuses the same block with y and the offset-15 byte
                            // each raised by 16. Both are truncated on store, so a v of 250
                            // becomes 10. The x, offset-8, offset-10 and offset-14 fields are
                            // written again from S3, S4, S7 and S6.
                            uint secondSp = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, secondSp);
                            }
                            c.A2 = 11u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.A1 = e.ReadU32(c.SP + 104u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                            }
                            uint firstY = c.S1;
                            c.V0 = c.S1 + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 17, unchecked((short)16), c.V0, firstY);
                            }
                            e.WriteU16(c.SP + 22u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                            }
                            uint firstV = c.S5;
                            c.V0 = c.S5 + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 21, unchecked((short)16), c.V0, firstV);
                            }
                            e.WriteU16(c.SP + 20u, (ushort)c.S3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(19, c.SP + 20u, c.S3);
                            }
                            e.WriteU16(c.SP + 24u, (ushort)c.S4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                            }
                            e.WriteU16(c.SP + 26u, (ushort)c.S7);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(23, c.SP + 26u, c.S7);
                            }
                            e.WriteU8(c.SP + 30u, (byte)c.S6);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 30u, c.S6);
                            }
                            e.WriteU8(c.SP + 31u, (byte)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                            }
                            c.RA = 0x80103630u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        }
                    }
                    // The loop reloads the length from its saved address, increments S2, and
                    // continues while S2 < length as a signed compare. For example, a length of 3
                    // draws indexes 0, 1 and 2, then exits when S2 reaches 3.
                    c.T0 = e.ReadU32(c.SP + 60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.SP + 60u, c.T0);
                    }
                    c.V0 = (uint)(sbyte)e.ReadU8(c.T0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint prevCount = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, (short)1, c.S2, prevCount);
                    }
                    uint nextCount = c.S2;
                    uint rowLength = c.V0;
                    c.V0 = (uint)((int)nextCount < (int)rowLength ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 18, 2, c.V0, nextCount, rowLength);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // A0 is pointed back at the block so the next pass's first draw receives it.
                    uint loopSp = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, loopSp);
                    }
                }
                // This leaves A0 pointing at the block when the loop exits.
                uint endSp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, endSp);
                }
            }
            // The restores run both when the loop is skipped and after it ends, reloading each
            // register from the slot the prologue used. The final add returns SP by the same 104
            // bytes.
            c.RA = e.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 100u, c.RA);
            }
            c.FP = e.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(30, c.SP + 96u, c.FP);
            }
            c.S7 = e.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 92u, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 88u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 84u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)0x68), c.SP, frameSp);
            }
        }
    }
}
