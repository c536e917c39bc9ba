/*
 * Picks one of several actions from two bytes of the record whose address arrives in A1, working
 * on a shared CpuContext and emulated memory under the MIPS calling convention. It saves RA and
 * S0–S3 in a 176-byte stack frame and returns at once when the byte at A1+4 is zero. Otherwise it
 * subtracts 4 from the byte at A1+5, uses the result as an index into a 13-word table in memory,
 * and matches the loaded word against fixed values. One value runs an inline path that copies 84
 * bytes of data and sends three sprites to GsSortFastSprite, seven values call sibling functions
 * with the caller's A0, one does nothing, and any other goes to Dispatcher.Call. Each register and
 * memory step is also reported to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// NoInlining keeps this routine as its own frame, so it can be called by name or reached
        /// through Dispatcher.Call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108FAC(CpuContext c, IMemory m) {
            // Reads and writes go through PSMemory directly. The cast throws if the IMemory passed
            // in is any other implementation.
            PSMemory e = (PSMemory)m;
            // The incoming SP is kept so that the tracking call can be given both the old and the
            // new stack pointer.
            uint SP = c.SP;
            // Reserves 176 bytes. Offsets 152–168 hold the saved registers, 16–35 a sprite block,
            // 56–139 a copied table, and 144 and 148 two slots whose addresses are passed to
            // func_80028638.
            c.SP = c.SP - 176;
            if (Pgxp.CpuTracking) {
                // The tracking calls take MIPS register indices: 29 is SP, 31 is RA, 16–19 are
                // S0–S3, 2 and 3 are V0 and V1, and 4–11 are A0–A3 and T0–T3.
                PgxpCpu.Addi(29, 29, -176, c.SP, SP);
            }
            // RA and S0–S3 are saved because this routine overwrites all of them. The epilogue
            // reloads them from these same slots.
            e.WriteU32(c.SP + 168, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 168, c.RA);
            }
            e.WriteU32(c.SP + 164, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 164, c.S3);
            }
            e.WriteU32(c.SP + 160, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 160, c.S2);
            }
            e.WriteU32(c.SP + 156, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 156, c.S1);
            }
            e.WriteU32(c.SP + 152, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 152, c.S0);
            }
            // A zero byte at offset 4 of the record sends control straight to the epilogue.
            c.V0 = e.ReadU8(c.A1 + 4U);
            if (Pgxp.CpuTracking) {
                // A byte load does not pass its value to the tracker. It only marks V0 as having
                // no tracked value, and the other byte loads below do the same.
                PgxpCpu.Invalidate(2);
            }
            uint temp_a0;
            uint temp_a0_2;
            uint temp_a0_3;
            uint temp_a2;
            uint temp_a2_2;
            uint temp_a2_3;
            uint temp_v0_2;
            uint temp_v0_5;
            uint temp_v0_6;
            uint temp_v0_7;
            uint temp_v0_8;
            uint temp_v0_9;
            uint temp_v0_10;
            uint temp_v0_11;
            uint temp_v0_12;
            uint temp_v0_13;
            uint temp_v0_14;
            uint temp_v0_15;
            uint temp_v0_16;
            uint temp_v0_17;
            uint temp_v0_18;
            uint temp_v0_19;
            uint temp_v0_20;
            uint temp_v0_21;
            uint temp_v0_22;
            uint temp_v1;
            uint temp_v1_2;
            uint temp_v1_4;
            uint temp_v1_5;
            uint temp_v1_6;
            uint temp_v1_7;
            uint var_a1;
            uint var_a1_2;
            uint var_a1_3;
            if (c.V0 == 0) {
                // S3 receives A0 on both branches. S3 survives the calls below, so the caller's A0
                // remains available as the second argument to GsSortFastSprite and as the first
                // argument to the handlers.
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 4, c.S3);
                }
            } else {
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 4, c.S3);
                }
                // The byte at offset 5 selects the action.
                c.V0 = e.ReadU8(c.A1 + 5U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_a0 = c.V0;
                // Subtracting 4 maps selector bytes 4..16 to indices 0..12. A selector below 4
                // wraps around to a very large unsigned value.
                temp_v1 = c.V0 - 4;
                c.V1 = temp_v1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, -4, temp_v1, temp_a0);
                }
                temp_a2 = c.V1;
                // This is an unsigned compare against 13, so one test rejects both wrapped values
                // and indices of 13 or more. For example, a selector of 3 gives 0xFFFFFFFF and
                // fails, while a selector of 16 gives 12 and passes.
                c.V0 = (c.V1 < 13U) ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 3, (ushort)(13), c.V0, temp_a2);
                }
                // An index out of range only shifts V1 and then falls through to the epilogue, so
                // nothing is called.
                if (c.V0 == 0) {
                    var_a1 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, var_a1);
                    }
                } else {
                    var_a1_2 = c.V1;
                    // Multiplying the index by 4 turns it into a byte offset into a table of
                    // 32-bit words.
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, var_a1_2);
                    }
                    // The table base is formed from a high constant plus 2804.
                    c.V0 = 2148532224U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    var_a1_3 = c.V0;
                    c.V0 = c.V0 + 2804;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(2804), c.V0, var_a1_3);
                    }
                    temp_v1_2 = c.V1;
                    temp_v0_2 = c.V0;
                    // Adding the shifted index selects one entry. For example, a selector of 6
                    // gives index 2, offset 8, and the word at base+2804+8.
                    c.V1 = temp_v1_2 + temp_v0_2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_2, temp_v0_2);
                    }
                    c.V0 = e.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    temp_v0_5 = c.V0;
                    // The table word is compared against fixed values rather than jumped to, so
                    // only the listed values reach code in this routine.
                    switch (temp_v0_5) {
                        case 2148569096U:
                            // V1 is the destination: a stack buffer starting at SP+56.
                            temp_v0_6 = c.SP;
                            c.V1 = c.SP + 56;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 29, (short)(56), c.V1, temp_v0_6);
                            }
                            c.V0 = 2148532224U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            temp_v0_7 = c.V0;
                            // The source starts at a second constant base plus 2064.
                            c.V0 = c.V0 + 2064;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, (short)(2064), c.V0, temp_v0_7);
                            }
                            temp_v0_8 = c.V0;
                            // A0 marks the end of the source, 80 bytes later, and stops the loop
                            // below.
                            c.A0 = c.V0 + 80;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 2, (short)(80), c.A0, temp_v0_8);
                            }
                            // Each pass copies 16 bytes as four words. Five passes move 80 bytes.
                            while (true) {
                                // Gives pending interrupts a chance to be handled once per pass of
                                // this loop.
                                Interrupts.Poll(c, m);
                                c.T0 = e.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(8, c.V0, c.T0);
                                }
                                c.T1 = e.ReadU32(c.V0 + 4U);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                                }
                                c.T2 = e.ReadU32(c.V0 + 8U);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                                }
                                c.T3 = e.ReadU32(c.V0 + 12U);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(11, c.V0 + 12, c.T3);
                                }
                                e.WriteU32(c.V1, c.T0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(8, c.V1, c.T0);
                                }
                                e.WriteU32(c.V1 + 4, c.T1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                                }
                                e.WriteU32(c.V1 + 8, c.T2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                                }
                                e.WriteU32(c.V1 + 12, c.T3);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(11, c.V1 + 12, c.T3);
                                }
                                temp_v0_9 = c.V0;
                                c.V0 = c.V0 + 16;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, (short)(16), c.V0, temp_v0_9);
                                }
                                // The exit test comes before V1 is advanced, so on the last pass
                                // the destination pointer is left one block behind.
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                temp_v1_4 = c.V1;
                                c.V1 = c.V1 + 16;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, (short)(16), c.V1, temp_v1_4);
                                }
                            }
                            temp_v1_5 = c.V1;
                            // This step catches the destination up to the end of the 80 copied
                            // bytes.
                            c.V1 = c.V1 + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, (short)(16), c.V1, temp_v1_5);
                            }
                            temp_v0_10 = c.SP;
                            // The addresses of the stack slots at SP+144 and SP+148 are passed to
                            // func_80028638 in A2 and A3. These slots are read back after the
                            // call.
                            c.A2 = c.SP + 144;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, (short)(144), c.A2, temp_v0_10);
                            }
                            // One more word is copied, for a total of 84 bytes at SP+56..SP+139.
                            // That is three 28-byte entries, which the sprite loop reads below.
                            c.T0 = e.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.V0, c.T0);
                            }
                            e.WriteU32(c.V1, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.V1, c.T0);
                            }
                            // A0 and A1 are taken from offsets 88 and 92 of the record.
                            c.A0 = e.ReadU32(c.A1 + 88U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.A1 + 88U, c.A0);
                            }
                            // The address is worked out before A1 is overwritten. The second load
                            // still needs the record's base address, which the load itself
                            // replaces.
                            uint address = c.A1 + 92U;
                            c.A1 = e.ReadU32(address);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, address, c.A1);
                            }
                            temp_v0_11 = c.SP;
                            c.A3 = c.SP + 148;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(7, 29, (short)(148), c.A3, temp_v0_11);
                            }
                            // RA is given the address of the call site's return point before each
                            // call, so the register state matches what a MIPS call instruction
                            // would leave.
                            c.RA = 2148569188U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80028638(c, m);
                            c.V0 = 2147876864U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // A global byte flag, read from a fixed address, decides whether the
                            // value at SP+148 is adjusted.
                            c.V0 = e.ReadU8(c.V0 - 28093U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 == 0) {
                                temp_v0_12 = c.SP;
                                c.S2 = c.SP + 56;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(18, 29, (short)(56), c.S2, temp_v0_12);
                                }
                            } else {
                                temp_v0_13 = c.SP;
                                // S2 is set to the start of the copied entries on both paths.
                                c.S2 = c.SP + 56;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(18, 29, (short)(56), c.S2, temp_v0_13);
                                }
                                c.V0 = e.ReadU32(c.SP + 148);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.SP + 148, c.V0);
                                }
                                temp_v0_14 = c.V0;
                                // When the flag is set, the word at SP+148 is lowered by 3. For
                                // example, 100 becomes 97, and that value then feeds every
                                // sprite's coordinate at SP+22 below.
                                c.V0 = c.V0 - 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, (short)(-3), c.V0, temp_v0_14);
                                }
                                e.WriteU32(c.SP + 148, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.SP + 148, c.V0);
                                }
                            }
                            // S1 counts sprites from 0. The loop stops once the count reaches 3.
                            c.S1 = 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            temp_v0_15 = c.SP;
                            // S0 points 20 bytes into the current 28-byte entry. The reads at
                            // S0-16 through S0+4 and at S2 therefore cover entry offsets 0, 4, 8,
                            // 12, 16, 20 and 24.
                            c.S0 = c.SP + 76;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(16, 29, (short)(76), c.S0, temp_v0_15);
                            }
                            c.V0 = 64U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The word 64 at SP+16 and the halfword 26 at SP+28 are written once.
                            // Every sprite in the loop shares them.
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            c.V0 = 26U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            temp_v0_16 = c.SP;
                            // A0 points at the sprite block at SP+16, which is the first argument
                            // to GsSortFastSprite.
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, (short)(16), c.A0, temp_v0_16);
                            }
                            // Each pass fills the sprite block from one entry and submits it. Only
                            // the fields written inside the loop change between passes.
                            while (true) {
                                Interrupts.Poll(c, m);
                                // The halfword at SP+32 is set to 992 on every pass.
                                c.V0 = 992U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 32, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                                }
                                // The halfword at entry offset 24 goes to SP+34.
                                c.V0 = e.ReadU16(c.S0 + 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                                }
                                // The second argument is the caller's A0, kept in S3.
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 19, c.A1);
                                }
                                e.WriteU16(c.SP + 34, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                                }
                                // The bytes at entry offsets 0 and 4 go to SP+30 and SP+31.
                                c.V0 = e.ReadU8(c.S2);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                // The third argument is the constant 13.
                                c.A2 = 13U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                e.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                }
                                c.V0 = e.ReadU8(c.S0 - 16);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                temp_v0_17 = c.S1;
                                // The counter is incremented here, in the middle of the pass, but
                                // it is only tested after the call.
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(17, 17, (short)(1), c.S1, temp_v0_17);
                                }
                                e.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                }
                                c.V0 = e.ReadU16(c.S0 - 12);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 - 12, c.V0);
                                }
                                // This reads the low halfword of the slot filled by func_80028638.
                                // Little-endian byte order puts the low half at SP+144.
                                c.V1 = e.ReadU16(c.SP + 144);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.SP + 144, c.V1);
                                }
                                temp_a0_2 = c.V0;
                                c.V0 = c.V0 - 20;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, (short)(-20), c.V0, temp_a0_2);
                                }
                                temp_v1_6 = c.V1;
                                temp_a2_2 = c.V0;
                                // The value at SP+20 is the entry halfword at offset 8, minus 20,
                                // plus the SP+144 value, truncated to 16 bits. For example, 50 -
                                // 20 + 30 = 60.
                                c.V1 = temp_v1_6 + temp_a2_2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_a2_2);
                                }
                                e.WriteU16(c.SP + 20, (ushort)c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(3, c.SP + 20, c.V1);
                                }
                                c.V0 = e.ReadU16(c.S0 - 8);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 - 8, c.V0);
                                }
                                c.V1 = e.ReadU16(c.SP + 148);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.SP + 148, c.V1);
                                }
                                temp_a0_3 = c.V0;
                                c.V0 = c.V0 + 160;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, (short)(160), c.V0, temp_a0_3);
                                }
                                temp_v1_7 = c.V1;
                                temp_a2_3 = c.V0;
                                // The value at SP+22 is the entry halfword at offset 12, plus 160,
                                // plus the SP+148 value. For example, 10 + 160 + 97 = 267.
                                c.V1 = temp_v1_7 + temp_a2_3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_7, temp_a2_3);
                                }
                                e.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(3, c.SP + 22, c.V1);
                                }
                                // The halfwords at entry offsets 16 and 20 are copied unchanged to
                                // SP+24 and SP+26.
                                c.V0 = e.ReadU16(c.S0 - 4);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0 - 4, c.V0);
                                }
                                temp_v0_18 = c.S2;
                                // S2 moves forward one entry in the middle of the pass. Every read
                                // that uses the old S2 has already been done.
                                c.S2 = c.S2 + 28;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(18, 18, (short)(28), c.S2, temp_v0_18);
                                }
                                e.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 24, c.V0);
                                }
                                c.V0 = e.ReadU16(c.S0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.S0, c.V0);
                                }
                                temp_v0_19 = c.S0;
                                // S0 moves forward one entry after its last read, so the next pass
                                // reads the following 28-byte entry.
                                c.S0 = c.S0 + 28;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(16, 16, (short)(28), c.S0, temp_v0_19);
                                }
                                e.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 26, c.V0);
                                }
                                c.RA = 2148569364U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // The sprite block is submitted. S0–S3 are callee-saved, so the
                                // counter and the entry pointers survive the call.
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                temp_v0_20 = c.S1;
                                // This is a signed compare, so the loop runs exactly three times
                                // as S1 goes 1, 2, 3.
                                c.V0 = ((int)c.S1 < 3) ? 1U : 0U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 17, (short)3, c.V0, temp_v0_20);
                                }
                                if (c.V0 == 0) {
                                    break;
                                }
                                temp_v0_21 = c.SP;
                                // A0 is reloaded after the call, because the callee may have
                                // changed it.
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, (short)(16), c.A0, temp_v0_21);
                                }
                            }
                            temp_v0_22 = c.SP;
                            // A0 is set to SP+16 once more on leaving the loop. The break then
                            // goes to the epilogue, and no further call is made.
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, (short)(16), c.A0, temp_v0_22);
                            }
                            break;
                        case 2148569384U:
                            // Each handler case passes the caller's A0 as the only argument, calls
                            // its sibling function, and then goes to the shared epilogue.
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569392U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80106D08(c, m);
                            break;
                        case 2148569400U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569408U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80106F74(c, m);
                            break;
                        case 2148569416U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569424U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80107100(c, m);
                            break;
                        case 2148569432U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569440U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_801073B0(c, m);
                            break;
                        case 2148569448U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569456U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_801076BC(c, m);
                            break;
                        case 2148569464U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569472U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80107BE8(c, m);
                            break;
                        case 2148569480U:
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 19, c.A0);
                            }
                            c.RA = 2148569488U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80107F04(c, m);
                            break;
                        // This table value matches no action, so control goes directly to the
                        // epilogue.
                        case 2148569488U:
                            break;
                        default:
                            // Any word not listed is handed to Dispatcher.Call as a target. The
                            // routine then returns without the register restore and frame release
                            // below.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            // These reloads restore RA and S0–S3 to their values on entry, so the caller's
            // callee-saved registers are kept intact.
            c.RA = e.ReadU32(c.SP + 168);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 168, c.RA);
            }
            c.S3 = e.ReadU32(c.SP + 164);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 164, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 160, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 156, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 152, c.S0);
            }
            uint temp_v0 = c.SP;
            // Releasing the 176 bytes returns SP to the value it had on entry.
            c.SP = c.SP + 176;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(176), c.SP, temp_v0);
            }
        }
    }
}
