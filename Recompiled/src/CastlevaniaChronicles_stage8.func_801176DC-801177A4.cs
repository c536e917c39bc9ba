/*
 * Two routines work on an object whose address arrives in A0 and read and write its fields at byte
 * offsets. func_801176DC advances a state held in the words at +144 and +140. When +140 is 9 it
 * calls two helpers and sets the word at +96. When +140 is 10 it loads the next pair of states
 * from a byte table. func_801177A4 adds the words at +96 and +100, shifted right by 8, onto the
 * words at +88 and +92, checks the results against two global halfwords, and calls a main-module
 * routine when a bound is crossed. Each register or memory change is mirrored to PgxpCpu while
 * Pgxp.Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {

/// <summary>
/// NoInlining keeps this entry point as its own call target. It only casts the memory to PSMemory,
/// so a different IMemory implementation fails the cast here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801176DC(CpuContext c, IMemory m) {

func_801176DC_Impl(c, (PSMemory)m);
}

    /// <summary>
    /// Uses a 32-byte frame. S0 is saved at SP+16, S1 at SP+20 and RA at SP+24, and all three are
    /// reloaded in the epilogue on every path.
    /// </summary>
    private static void func_801176DC_Impl(CpuContext c, PSMemory m) {
        uint
            sp = c.SP;

        // Pgxp register numbers follow the MIPS numbering used throughout: 29 is SP, 31 is RA, 16
        // and 17 are S0 and S1, and 2 to 7 are V0 to A3.
        c.SP = c.SP - 32U;

        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        }

        m.WriteU32((c.SP + 16U), c.S0);
        if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (c.SP + 16U), (c.S0));
        }

        // S0 keeps the object pointer across the calls below, which may change A0.
        c.S0 = c.A0;

        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, (c.S0));
        }

        m.WriteU32((c.SP + 24U), c.RA);
        if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, (c.SP + 24U), (c.RA));
        }

        m.WriteU32((c.SP + 20U), c.S1);
        if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, (c.SP + 20U), (c.S1));
        }

        // Any value other than 1 in the word at +144 skips everything and goes straight to the
        // epilogue.
        c.V1 = m.ReadU32((c.S0 + 144U));
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, (c.S0 + 144U), (c.V1));
        }

        c.V0 = 1U;
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Const(2, (c.V0));
        }

        if(c.V1 != c.V0) {
            c.S1 = c.V0;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, (c.S1));
            }
        } else {
            // S1 starts at 1. Later it tells the shared check at the end whether the state-9
            // helpers ran to completion; they set it to 0.
            c.S1 = c.V0;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, (c.S1));
            }

            c.V1 = m.ReadU32((c.S0 + 140U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (c.S0 + 140U), (c.V1));
            }

            c.V0 = 9U;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Const(2, (c.V0));
            }

            // If the word at +140 is not 9, control falls through to the state-10 check with S1
            // still 1.
            if(c.V1 != c.V0) {
                c.V0 = 1U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, (c.V0));
                }
            } else {
                c.V0 = 1U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, (c.V0));
                }

                // RA is loaded with the return address before each call so that the callee and
                // Pgxp see the same link value.
                c.RA = 0x80117718U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, (c.RA));
                }

                // The result comes back in V0. An all-ones result (-1) skips the second helper and
                // the write to +96, and leaves S1 at 1.
                CastlevaniaChronicles_main.func_80027134(c, m);

                c.V1 = 0xFFFFFFFFU;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, (c.V1));
                }

                if(c.V0 == c.V1) {
                    c.V0 = 1U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }
                } else {
                    c.V0 = 1U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }

                    // The object pointer is passed again in A0 to the stage-local helper.
                    c.A0 = c.S0;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, (c.A0));
                    }

                    c.RA = 0x8011772CU;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, (c.RA));
                    }

                    func_80116730(c, m);

                    // The byte at +6 is read after func_80116730 returns, so any change that
                    // helper makes to it is seen here.
                    c.V1 = m.ReadU8((c.S0 + 6U));
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }

                    // 0xFFFF8000 is -32768 as a signed word. It is stored first and then replaced
                    // by 0x8000 (+32768) only when the byte at +6 equals S1, which was set to 1
                    // before the calls.
                    c.V0 = 0xFFFF8000U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }

                    if(c.V1 != c.S1) {
                        m.WriteU32((c.S0 + 96U), c.V0);
                        if(Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, (c.S0 + 96U), (c.V0));
                        }
                    } else {
                        m.WriteU32((c.S0 + 96U), c.V0);
                        if(Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, (c.S0 + 96U), (c.V0));
                        }

                        uint 
                            before = 0U;
                        // Loaded with an OR against zero, so the tracked previous value is 0.
                        c.V0 = 0x8000U;

                        if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 0, 0x8000, c.V0, before);
                        }

                        m.WriteU32((c.S0 + 96U), c.V0);
                        if(Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, (c.S0 + 96U), (c.V0));
                        }
                    }

                    // Clearing S1 makes the check below fail, so a full state-9 pass never runs
                    // the state-10 block in the same call.
                    c.S1 = 0U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 0, (c.S1));
                    }

                    c.V0 = 1U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }
                }
            }

            // This is reached on three paths: +140 was not 9; func_80027134 returned -1; or S1 was
            // cleared. Only the first two can go on to test for 10.
            if(c.S1 != c.V0) {
                c.V0 = 0xAU;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, (c.V0));
                }
            } else {
                c.V0 = 0xAU;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, (c.V0));
                }

                // The word at +140 is read again because func_80027134 may have run since the
                // first read.
                c.V1 = m.ReadU32((c.S0 + 140U));
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, (c.S0 + 140U), (c.V1));
                }

                if(c.V1 != c.V0) {
                    c.V0 = 8U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }
                } else {
                    c.V0 = 8U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }

                    // Only the low byte of V0 (8) is stored at +5.
                    m.WriteU8((c.S0 + 5U), (byte)(c.V0));
                    if(Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S0 + 5U), c.V0); }

                    c.V0 = 0x14U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }

                    m.WriteU32((c.S0 + 132U), c.V0);
                    if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, (c.S0 + 132U), (c.V0));
                    }

                    // The table address is 0x80120000 minus 26372. Its bytes at +40 and +41 supply
                    // the next values for the words at +136 and +144.
                    c.V0 = 0x80120000U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, (c.V0));
                    }

                    uint 
                        before_1 = c.V0;
                    c.V0 = c.V0 - 26372U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -26372, c.V0, before_1);
                    }

                    c.V1 = m.ReadU8((c.V0 + 40U));
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }

                    // The word at +140 is zeroed, so the state-10 block runs once until something
                    // sets +140 to 10 again.
                    m.WriteU32((c.S0 + 140U), 0x00000000U);
                    if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, (c.S0 + 140U), 0x00000000U);
                    }

                    m.WriteU32((c.S0 + 136U), c.V1);
                    if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, (c.S0 + 136U), (c.V1));
                    }

                    // V0 held the table base until this load replaces it, which is why the base is
                    // not kept in another register.
                    c.V0 = m.ReadU8((c.V0 + 41U));
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }

                    m.WriteU32((c.S0 + 144U), c.V0);
                    if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, (c.S0 + 144U), (c.V0));
                    }
                }
            }
        }

        // The registers are restored in reverse of the prologue's dependence, and SP is released
        // last so the loads still address the frame.
        c.RA = m.ReadU32((c.SP + 24U));
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, (c.SP + 24U), (c.RA));
        }

        c.S1 = m.ReadU32((c.SP + 20U));
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, (c.SP + 20U), (c.S1));
        }

        c.S0 = m.ReadU32((c.SP + 16U));
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, (c.SP + 16U), (c.S0));
        }

        uint 
            before_2 = c.SP;
        c.SP = c.SP + 32U;
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, before_2);
        }

        return;
    }

/// <summary>
/// This entry point does the same PSMemory cast as the first one before running the body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801177A4(CpuContext c, IMemory m) {

func_801177A4_Main(c, (PSMemory)m);
}

    /// <summary>
    /// Uses a 24-byte frame with RA saved at SP+16. No callee-saved registers are touched, so only
    /// RA is restored.
    /// </summary>
    private static void func_801177A4_Main(CpuContext c, PSMemory m) {
        c.V0 = 0x80060000U;
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, (c.V0));
        }

        // If this global halfword is nonzero, the routine only stores RA and returns without
        // changing the object.
        uint address = c.V0 - 27876U;
        c.V0 = m.ReadU16(address);
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address, (c.V0));
        }

        uint 
            sp = c.SP;
        c.SP = c.SP - 24U;

        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        }

        // The frame is set up before this branch, so both paths share the same epilogue.
        if(c.V0 != 0x00000000U) {
            m.WriteU32((c.SP + 16U), c.RA);
            if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, (c.SP + 16U), (c.RA));
            }
        } else {
            m.WriteU32((c.SP + 16U), c.RA);
            if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, (c.SP + 16U), (c.RA));
            }

            c.V0 = m.ReadU32((c.A0 + 96U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.A0 + 96U), (c.V0));
            }

            // The shifts are arithmetic, so negative words stay negative: 0xFFFFFE00 (-512)
            // becomes -2.
            c.V1 = m.ReadU32((c.A0 + 100U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (c.A0 + 100U), (c.V1));
            }

            uint 
                before = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 8, c.V1, before);
            }

            // The value 4 is written to +116 only when the shifted +100 word is zero and the
            // shifted +96 word is negative. In every other case V0 is overwritten at the next
            // load.
            if(c.V1 != 0x00000000U) {
                uint 
                    before_1 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 8);

                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 2, 8, c.A1, before_1);
                }
            } else {
                uint 
                    before_2 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 8);

                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 2, 8, c.A1, before_2);
                }

                if((int)(c.A1) >= 0) {
                    c.V0 = 4U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }
                } else {
                    c.V0 = 4U;
                    if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, (c.V0));
                    }

                    m.WriteU32((c.A0 + 116U), c.V0);
                    if(Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, (c.A0 + 116U), (c.V0));
                    }
                }
            }

            c.V0 = m.ReadU32((c.A0 + 88U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.A0 + 88U), (c.V0));
            }

            // A3 becomes the out-of-range flag. It starts at 0, and any failed bound test below
            // sets it to 1.
            c.A3 = 0U;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 0, (c.A3));
            }

            uint 
                before_3 = c.V0;
            uint 
                rhs_before_3 = c.A1;
            // Unsigned addition wraps, so this matches signed two's-complement addition with no
            // overflow check.
            c.V0 = before_3 + rhs_before_3;

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, before_3, rhs_before_3);
            }

            m.WriteU32((c.A0 + 88U), c.V0);
            if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, (c.A0 + 88U), (c.V0));
            }

            c.V0 = m.ReadU32((c.A0 + 92U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.A0 + 92U), (c.V0));
            }

            // The +88 word is read back after the store and used as the updated coordinate for the
            // range test.
            c.A1 = m.ReadU32((c.A0 + 88U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (c.A0 + 88U), (c.A1));
            }

            uint 
                before_4 = c.V0;
            uint 
                rhs_before_4 = c.V1;
            // T0 is the new +92 value. It is stored in both branches and later tested as A1.
            c.T0 = before_4 + rhs_before_4;

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Add(8, 2, 3, c.T0, before_4, rhs_before_4);
            }

            c.A2 = c.A1;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 5, (c.A2));
            }

            if((int)(c.A1) >= 0) {
                m.WriteU32((c.A0 + 92U), c.T0);
                if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sw(8, (c.A0 + 92U), (c.T0));
                }
            } else {
                m.WriteU32((c.A0 + 92U), c.T0);
                if(Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sw(8, (c.A0 + 92U), (c.T0));
                }

                uint 
                    before_6 = c.A1;
                // Adding 255 before an arithmetic shift by 8 makes negative values round toward
                // zero. For -1, -1>>8 gives -1, but (-1+255)>>8 gives 0.
                c.A2 = c.A1 + 255U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 5, 255, c.A2, before_6);
                }
            }

            c.V0 = 0x80060000U;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, (c.V0));
            }

            // Signed halfword read at 0x80060000-28088. It is subtracted from the shifted +88
            // value.
            c.V1 = (uint)(short)m.ReadU16((c.V0 - 28088U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, (c.V0 - 28088U), (c.V1));
            }

            uint 
                before_7 = c.A2;
            c.V0 = (uint)((int)c.A2 >> 8);

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 6, 8, c.V0, before_7);
            }

            uint 
                before_8 = c.V0;
            uint 
                before_9 = c.V1;
            c.V1 = before_8 - before_9;

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 2, 3, c.V1, before_8, before_9);
            }

            uint 
                before_10 = c.V1;
            // The difference is tested against two bounds. Below -32 sets A3, and the result of
            // the "< 289" test is computed in either branch for the next check.
            c.V0 = ((int)c.V1 < -32) ? 1U : 0U;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, -32, c.V0, before_10);
            }

            if(c.V0 == 0x00000000U) {
                uint 
                    before_11 = c.V1;
                c.V0 = ((int)c.V1 < 289) ? 1U : 0U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 289, c.V0, before_11);
                }
            } else {
                uint 
                    before_12 = c.V1;
                c.V0 = ((int)c.V1 < 289) ? 1U : 0U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 289, c.V0, before_12);
                }

                c.A3 = 1U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, (c.A3));
                }
            }

            // A difference of 289 or more, found when the "< 289" test is false, also sets A3. So
            // only -32 through 288 passes.
            if(c.V0 != 0x00000000U) {
                c.A1 = c.T0;

                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 8, (c.A1));
                }
            } else {
                c.A1 = c.T0;

                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 8, (c.A1));
                }

                c.A3 = 1U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, (c.A3));
                }
            }

            // T0, the new +92 value, gets the same round-toward-zero adjustment before its shift.
            if((int)(c.A1) >= 0) {
                c.V0 = 0x80060000U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, (c.V0));
                }
            } else {
                c.V0 = 0x80060000U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, (c.V0));
                }

                uint 
                    before_15 = c.A1;
                c.A1 = c.A1 + 255U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 255, c.A1, before_15);
                }
            }

            // This signed halfword sits two bytes after the previous one and is subtracted from
            // the shifted +92 value.
            c.V1 = (uint)(short)m.ReadU16((c.V0 - 28086U));
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, (c.V0 - 28086U), (c.V1));
            }

            uint 
                before_16 = c.A1;
            c.V0 = (uint)((int)c.A1 >> 8);

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 5, 8, c.V0, before_16);
            }

            uint 
                before_17 = c.V0;
            uint 
                before_18 = c.V1;
            c.V0 = before_17 - before_18;

            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, before_17, before_18);
            }

            uint 
                before_19 = c.V0;
            // Only an upper bound is checked on this axis. A difference of 257 or more sets A3,
            // and any value below 257 passes, including very negative ones.
            c.V0 = ((int)c.V0 < 257) ? 1U : 0U;
            if(Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 257, c.V0, before_19);
            }

            if(c.V0 == 0x00000000U) {
                c.A3 = 1U;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, (c.A3));
                }
            }

            // The call happens only if at least one check failed. A0 still holds the object, A1
            // the adjusted +92 value and A2 the adjusted +88 value.
            if(c.A3 != 0x00000000U) {
                c.RA = 0x8011786CU;
                if(Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, (c.RA));
                }

                CastlevaniaChronicles_main.func_80029720(c, m);
            }
        }

        c.RA = m.ReadU32((c.SP + 16U));
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, (c.SP + 16U), (c.RA));
        }

        uint 
            before_20 = c.SP;
        // SP is restored last, after RA is reloaded from the frame.
        c.SP = c.SP + 24U;
        if(Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, before_20);
        }

        return;
    }
}
