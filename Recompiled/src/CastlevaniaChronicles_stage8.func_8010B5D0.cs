/*
 * Walks a table of 84 records, each 180 bytes, starting at the address passed in A0. For each
 * record whose byte at offset 4 equals 1, it counts down the byte at offset 7 without going below
 * zero, then calls a handler chosen by the record's byte at offset 1. Seven type values (14, 15,
 * 16, 43, 141, 167, 168) each map to one handler, which gets the record's start address in A0; any
 * other value gets no call. S0 holds the record start, S1 holds start+1, and S2 counts records;
 * these and RA are saved in a 32-byte stack frame and reloaded before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B5D0_stage8(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object passed in is a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory psMem = (PSMemory)m;
            uint prevSp;
            uint prevS0;
            uint prevS1;
            uint prevS2;
            uint prevV0;
            uint prevV1;

            // Opens a 32-byte frame below the caller's SP. Offsets 16, 20, 24 and 28 hold S0, S1,
            // S2 and RA, and the epilogue reads them back from the same offsets.
            prevSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
                // Every Pgxp call repeats the register or memory change just made, using MIPS
                // register numbers (29 = SP, 16–18 = S0–S2, 31 = RA, 2–4 = V0, V1, A0), so the
                // tracker follows the same data flow.
                PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(ushort)((uint)-32u)), c.SP, prevSp);
            }

            psMem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // S0 keeps the start of the current record for the whole loop body, because each
            // handler call is given it in A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }

            psMem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }

            // S2 is the record index; it starts at 0 and ends the loop when it reaches 84.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 0, c.S2);
            }

            psMem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }

            prevS0 = c.S0;
            // S1 points one byte into the record, so the reads at S1+3, S1+6 and S1 hit record
            // offsets 4, 7 and 1. For example, record 2 starts at A0+360, so its flag byte is at
            // A0+364.
            c.S1 = c.S0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 16, (short)1, c.S1, prevS0);
            }

            psMem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }

            while (true) {
                // Pending interrupts are serviced once per record, before that record's fields are
                // read.
                Interrupts.Poll(c, m);
                c.V1 = psMem.ReadU8(c.S1 + 3u);
                if (Pgxp.CpuTracking) {
                    // Bytes loaded from memory carry no tracked precision, so the tracker
                    // invalidates the destination register.
                    PgxpCpu.Invalidate(3);
                }

                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                // Only records whose offset-4 byte is exactly 1 are processed; any other value
                // skips straight to advancing to the next record.
                if (c.V1 == c.V0) {
                    c.V0 = psMem.ReadU8(c.S1 + 6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }

                    // A counter already at 0 is decremented only in the register (giving
                    // 0xFFFFFFFF) and is not written back, so the stored byte stays 0. A counter
                    // of 3 becomes 2 and is stored.
                    if (c.V0 == 0u) {
                        prevV0 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(ushort)((uint)-1u)), c.V0, prevV0);
                        }
                    } else {
                        prevV0 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(ushort)((uint)-1u)), c.V0, prevV0);
                        }

                        // Only the low byte of the decremented value is stored, which is the new
                        // counter from 1–255 down to 0–254.
                        psMem.WriteU8(c.S1 + 6u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                        }
                    }

                    // The type byte at offset 1 is read after the countdown, so a handler sees the
                    // counter already lowered for this pass.
                    c.V1 = psMem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }

                    c.V0 = 43u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // The dispatch is a binary search on the type byte. It tests 43 first, then
                    // splits on type < 44. The low side checks 15, then 16 or 14. The high side
                    // checks 167, then 168 or 141.
                    if (c.V1 == c.V0) {
                        prevV1 = c.V1;
                        c.V0 = (uint)((int)(c.V1) < 44 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, (short)44, c.V0, prevV1);
                        }

                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }

                        // RA is loaded with the return address a MIPS jal would leave at this
                        // point before the handler runs. The same pattern precedes every handler
                        // call below.
                        c.RA = unchecked((uint)0x8010B6E0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }

                        CastlevaniaChronicles_main.func_80028038(c, m);
                    } else {
                        prevV1 = c.V1;
                        c.V0 = (uint)((int)(c.V1) < 44 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, (short)44, c.V0, prevV1);
                        }

                        // This branch covers types below 44, apart from 43, which was handled
                        // above.
                        if (c.V0 != 0u) {
                            c.V0 = 15u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }

                            // Type 15 goes to func_80026468. Types from 16 to 43 go on to the
                            // equality test against 16, and types below 15 go on to the test
                            // against 14.
                            if (c.V1 == c.V0) {
                                prevV1 = c.V1;
                                c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 3, (short)16, c.V0, prevV1);
                                }

                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }

                                c.RA = unchecked((uint)0x8010B6A0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }

                                CastlevaniaChronicles_main.func_80026468(c, m);
                            } else {
                                prevV1 = c.V1;
                                c.V0 = (uint)((int)(c.V1) < 16 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 3, (short)16, c.V0, prevV1);
                                }

                                // Types from 16 to 43 reach here. Only 16 calls a handler
                                // (func_80027A7C); the others fall through with no call.
                                if (c.V0 == 0u) {
                                    c.V0 = 14u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    c.V0 = 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }

                                        c.RA = unchecked((uint)0x8010B6F0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }

                                        CastlevaniaChronicles_main.func_80027A7C(c, m);
                                    }
                                } else {
                                    c.V0 = 14u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    // Types below 15 reach here. Only 14 calls func_80024CA8.
                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }

                                        c.RA = unchecked((uint)0x8010B6B0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }

                                        CastlevaniaChronicles_main.func_80024CA8(c, m);
                                    }
                                }
                            }
                        } else {
                            // Types 44 and above reach here. Type 167 goes to func_801046A4. Types
                            // from 168 up are compared with 168, and types from 44 to 166 are
                            // compared with 141.
                            c.V0 = 15u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }

                            c.V0 = 167u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }

                            if (c.V1 == c.V0) {
                                prevV1 = c.V1;
                                c.V0 = (uint)((int)(c.V1) < 168 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 3, (short)168, c.V0, prevV1);
                                }

                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }

                                c.RA = unchecked((uint)0x8010B6D0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }

                                func_801046A4(c, m);
                            } else {
                                prevV1 = c.V1;
                                c.V0 = (uint)((int)(c.V1) < 168 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 3, (short)168, c.V0, prevV1);
                                }

                                // Types of 168 and above: only 168 calls func_8010B8A8.
                                if (c.V0 == 0u) {
                                    c.V0 = 141u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    c.V0 = 168u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }

                                        c.RA = unchecked((uint)0x8010B700);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }

                                        func_8010B8A8(c, m);
                                    }
                                } else {
                                    c.V0 = 141u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }

                                    // Types from 44 to 166: only 141 calls func_80108B4C.
                                    if (c.V1 == c.V0) {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 16, c.A0);
                                        }

                                        c.RA = unchecked((uint)0x8010B6C0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }

                                        func_80108B4C(c, m);
                                    }
                                }
                            }
                        }
                    }
                }

                prevS1 = c.S1;
                // S1 advances one record stride whether or not the record was processed, so field
                // reads stay aligned to record boundaries.
                c.S1 = c.S1 + 180u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, unchecked((short)(ushort)(((uint)180u) & 0xFFFF)), c.S1, prevS1);
                }

                prevS2 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, (short)1, c.S2, prevS2);
                }

                prevS2 = c.S2;
                // Because S2 is incremented before the test, the body runs for indices 0 through
                // 83, 84 records in all, and the loop breaks when S2 becomes 84.
                c.V0 = (uint)((int)(c.S2) < 84 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 18, (short)84, c.V0, prevS2);
                }

                if (c.V0 == 0u) {
                    break;
                }

                prevS0 = c.S0;
                // S0 moves to the next record's start only when the loop continues, so it stays in
                // step with S1, which is always one byte ahead.
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, unchecked((short)(ushort)(((uint)180u) & 0xFFFF)), c.S0, prevS0);
                }
            }

            // After the break, S0 takes one more stride and ends at A0 + 84 × 180 = A0 + 15120,
            // one record past the table. It is then reloaded from the frame below.
            prevS0 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short)(ushort)(((uint)180u) & 0xFFFF)), c.S0, prevS0);
            }

            // RA, S2, S1 and S0 are restored from the same frame offsets they were saved to,
            // undoing every change the loop made to them.
            c.RA = psMem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }

            c.S2 = psMem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            c.S1 = psMem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            c.S0 = psMem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            prevSp = c.SP;
            // Releasing the 32 bytes returns SP to the value it had on entry.
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(((uint)32u) & 0xFFFF)), c.SP, prevSp);
            }
        }
    }
}
