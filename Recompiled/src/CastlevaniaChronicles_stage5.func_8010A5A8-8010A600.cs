/*
 * Both methods run the same state update on a CPU register context and emulated memory, and each
 * `if (Pgxp.CpuTracking)` block reports the step before it to PgxpCpu using MIPS register numbers
 * (2 = V0, 3 = V1, 4 = A0, 5 = A1, 31 = RA). func_8010A5A8_stage5 first writes A1 to two
 * halfwords, one at V0 + A0 + 4 and one at A0 + 180 * (word at S1 + 160) + 6. It then runs the
 * shared checks, reloads saved registers from the stack and releases its 0x48-byte frame.
 * func_8010A600 runs only the shared checks and passes control to func_8010A6D4 on every path. The
 * shared checks read a signed halfword at 0x80080000 - 0x4C0A. At 2 they may call func_80015C88;
 * at 5, with a second halfword equal to 1, they zero that first halfword, save a pointer and copy
 * two bytes from it into shared halfwords.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

// NOTE: this file defines two methods in the same class

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Expects V0, A0 and A1 from the caller, S1 pointing at a structure read at offsets 6, 116 and
    /// 160, and SP pointing at a frame whose saved RA and S0..S5 sit at SP + 0x28..0x40; on return
    /// these registers are restored and SP has grown by 0x48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A5A8_stage5(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The ORIG_ copies keep each operand's value from before the register is overwritten, so
        // the tracking call can still get both the inputs and the result.
        uint ORIG_V0,ORIG_V1,ORIG_A0,ORIG_A1,ORIG_SP;

        ORIG_V0 = c.V0;
        ORIG_A0 = c.A0;
        // V0 + A0 is the base of the first halfword store; V0 is whatever the caller left in it.
        c.V0 = ORIG_V0 + ORIG_A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, ORIG_V0, ORIG_A0);
        }
        mem.WriteU16(c.V0 + 4, (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, c.V0 + 4, c.A1);
        }
        // The shift/add/subtract sequence below multiplies this word by 180 without a multiply: V1
        // = 2x + x = 3x, V0 = 48x - 3x = 45x, then 45x << 2 = 180x.
        c.V0 = mem.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        }
        ORIG_V0 = c.V0;
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 2, 1, c.V1, ORIG_V0);
        }
        ORIG_V1 = c.V1;
        ORIG_V0 = c.V0;
        c.V1 = ORIG_V1 + ORIG_V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, ORIG_V1, ORIG_V0);
        }
        ORIG_V1 = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 4, c.V0, ORIG_V1);
        }
        ORIG_V0 = c.V0;
        ORIG_V1 = c.V1;
        c.V0 = ORIG_V0 - ORIG_V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, ORIG_V0, ORIG_V1);
        }
        ORIG_V0 = c.V0;
        // Worked example: if the word at S1 + 160 is 2, V0 is 360 here, and the store below goes
        // to A0 + 366.
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, ORIG_V0);
        }
        ORIG_V0 = c.V0;
        ORIG_A0 = c.A0;
        c.V0 = ORIG_V0 + ORIG_A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, ORIG_V0, ORIG_A0);
        }
        // Writes the same A1 value as the first store, at offset 6 of the record picked by the
        // index above.
        mem.WriteU16(c.V0 + 6, (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, c.V0 + 6, c.A1);
        }
        c.A2 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        // The mode halfword is sign-extended, so it compares against the small constants 2 and 5
        // as a signed value.
        c.V1 = (uint)(short)mem.ReadU16(c.A2 - 0x4C0A);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.A2 - 0x4C0A, c.V1);
        }
        c.V0 = 0x00000002; // 2
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Mode 2 path: it never changes the mode and only may call out.
        if (c.V1 == c.V0) {
            c.V0 = 0x00000005; // 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 0x80080000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // This read zero-extends the halfword. Only a value of exactly 1 passes the test
            // below.
            c.A0 = mem.ReadU16(c.V0 - 0x4C3E);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0 - 0x4C3E, c.A0);
            }
            c.V0 = 0x00000001; // 1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A0 equal to 1 already means it differs from V1 (2), so in effect the call happens
            // only when the halfword at 0x80080000 - 0x4C3E is 1.
            if (c.A0 != c.V1 && c.A0 == c.V0) {
                c.A0 = 0x00000003; // 3
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                // RA is set before the call so the callee sees the same return-address value it
                // would find in the register.
                c.RA = 0x8010A638;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // A0 = 3 is the argument passed in the register context.
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
        } else {
            c.V0 = 0x00000005; // 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.T0 = 0x80080000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            // Mode 5 path. Any other mode skips straight to the register restore.
            if (c.V1 == c.V0) {
                c.V1 = mem.ReadU16(c.T0 - 0x4C3E);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.T0 - 0x4C3E, c.V1);
                }
                c.V0 = 0x00000001; // 1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // When the companion halfword is not 1, only V0 changes and no memory is written.
                if (c.V1 != c.V0) {
                    c.V0 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // These two adjacent bytes are cleared before anything else on this path.
                    mem.WriteU8(c.V0 - 0x4C1B, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.V0 - 0x4C1B, 0);
                    }
                    c.V0 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.A1 = 0x80110000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    ORIG_A1 = c.A1;
                    // V1 = 0x80110000 - 0x1ABC is the pointer that is stored below and read from
                    // later.
                    c.V1 = c.A1 - 0x1ABC;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 5, (short)(-0x1ABC), c.V1, ORIG_A1);
                    }
                    c.A3 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(7, c.A3);
                    }
                    mem.WriteU8(c.V0 - 0x4C1C, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.V0 - 0x4C1C, 0);
                    }
                    c.V0 = mem.ReadU32(c.S1 + 116);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                    }
                    c.A0 = 0x00000004; // 4
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // The pointer is saved in the word at 0x80080000 - 0x4C44, and the same word
                    // is read back further down.
                    mem.WriteU32(c.A3 - 0x4C44, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.A3 - 0x4C44, c.V1);
                    }
                    ORIG_V0 = c.V0;
                    // `andi` zero-extends its mask, so this keeps only the low 16 bits minus bits
                    // 0x0100 and 0x0010; for example 0x00010117 becomes 0x0007.
                    c.V0 = c.V0 & 0xFEEF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)0xFEEF, c.V0, ORIG_V0);
                    }
                    mem.WriteU32(c.S1 + 116, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    }
                    // Reads the first byte at the saved pointer. Only its bit 0x80 is used for the
                    // toggle below.
                    c.V0 = mem.ReadU8(c.A1 - 0x1ABC);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // Resets the mode to 0 so the next pass no longer matches 5. This also makes
                    // the reread below return 0.
                    mem.WriteU16(c.A2 - 0x4C0A, (ushort)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(0, c.A2 - 0x4C0A, 0);
                    }
                    ORIG_V0 = c.V0;
                    c.V0 = c.V0 & 0x80;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, ORIG_V0);
                    }
                    // A0 was set to 4 earlier; it is written here as a halfword.
                    mem.WriteU16(c.V1 - 0x4C3C, (ushort)c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.V1 - 0x4C3C, c.A0);
                    }
                    // When bit 0x80 of that byte is set, the byte at S1 + 6 is flipped between
                    // zero and nonzero.
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        ORIG_V0 = c.V0;
                        // sltiu with 1 gives 1 only for 0, so 0 becomes 1 and any nonzero value
                        // (for example 3) becomes 0.
                        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, ORIG_V0);
                        }
                        mem.WriteU8(c.S1 + 6, (byte)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                        }
                    }
                    // The mode was just written as 0, so this reread gives 0 and the address below
                    // equals the saved pointer itself.
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 - 0x4C0A);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 - 0x4C0A, c.V0);
                    }
                    c.V1 = mem.ReadU32(c.A3 - 0x4C44);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.A3 - 0x4C44, c.V1);
                    }
                    ORIG_V0 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ORIG_V0);
                    }
                    ORIG_V0 = c.V0;
                    ORIG_V1 = c.V1;
                    // Address = saved pointer + 2 * mode: each mode value selects a two-byte
                    // entry.
                    c.V0 = ORIG_V0 + ORIG_V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, ORIG_V0, ORIG_V1);
                    }
                    c.A0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.V1 = 0x80080000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    // The first byte of the entry is zero-extended and stored as a halfword.
                    mem.WriteU16(c.V1 - 0x4C4C, (ushort)c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.V1 - 0x4C4C, c.A0);
                    }
                    // The second byte of the entry replaces the companion halfword that was tested
                    // against 1 above, so the next pass follows whatever that byte holds.
                    c.V0 = mem.ReadU8(c.V0 + 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    mem.WriteU16(c.T0 - 0x4C3E, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.T0 - 0x4C3E, c.V0);
                    }
                }
            }
        }
        // Reloads RA and S5..S0 from the slots at SP + 0x40 down to SP + 0x28 before the frame is
        // released. S1 changes here, so nothing after this point may use the old S1.
        c.RA = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 0x3C, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
        }
        ORIG_SP = c.SP;
        // Releasing 0x48 bytes gives SP back the value it had before this frame was set up.
        c.SP = c.SP + 0x48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)0x0048, c.SP, ORIG_SP);
        }
    }

    /// <summary>
    /// Expects S1 and the 0x80080000-based halfwords set up as for func_8010A5A8_stage5. It
    /// performs no stack restore itself; every branch ends by calling func_8010A6D4 with the same
    /// context and returns right after.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A600(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint ORIG_V0,ORIG_V1,ORIG_A1;

        c.A2 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        // Same signed mode read as in func_8010A5A8_stage5; the branches below follow the same
        // rules, written as early returns.
        c.V1 = (uint)(short)mem.ReadU16(c.A2 - 0x4C0A);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.A2 - 0x4C0A, c.V1);
        }
        c.V0 = 0x00000002; // 2
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0) {
            c.V0 = 0x00000005; // 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 0x80080000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = mem.ReadU16(c.V0 - 0x4C3E);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0 - 0x4C3E, c.A0);
            }
            c.V0 = 0x00000001; // 1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // As above, this holds only when the halfword at 0x80080000 - 0x4C3E is 1;
            // func_80015C88 receives A0 = 3.
            if (c.A0 != c.V1 && c.A0 == c.V0) {
                c.A0 = 0x00000003; // 3
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 0x8010A638;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
            // Mode 2 always ends here, whether or not func_80015C88 ran.
            func_8010A6D4(c, m);
            return;
        }
        c.V0 = 0x00000005; // 5
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        c.T0 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(8, c.T0);
        }
        // Any mode other than 2 or 5 hands off without touching memory.
        if (c.V1 != c.V0) {
            func_8010A6D4(c, m);
            return;
        }
        c.V1 = mem.ReadU16(c.T0 - 0x4C3E);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.T0 - 0x4C3E, c.V1);
        }
        c.V0 = 0x00000001; // 1
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Mode 5 with the companion halfword not equal to 1 hands off with V0 = 0x80080000 and
        // nothing written.
        if (c.V1 != c.V0) {
            c.V0 = 0x80080000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            func_8010A6D4(c, m);
            return;
        }
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU8(c.V0 - 0x4C1B, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 - 0x4C1B, 0);
        }
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A1 = 0x80110000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        ORIG_A1 = c.A1;
        c.V1 = c.A1 - 0x1ABC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 5, (short)(-0x1ABC), c.V1, ORIG_A1);
        }
        c.A3 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(7, c.A3);
        }
        mem.WriteU8(c.V0 - 0x4C1C, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 - 0x4C1C, 0);
        }
        c.V0 = mem.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        }
        c.A0 = 0x00000004; // 4
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        // From here on the steps match the mode 5 path of func_8010A5A8_stage5: save the pointer,
        // mask the word at S1 + 116, zero the mode, store 4, and maybe toggle S1 + 6.
        mem.WriteU32(c.A3 - 0x4C44, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.A3 - 0x4C44, c.V1);
        }
        ORIG_V0 = c.V0;
        c.V0 = c.V0 & 0xFEEF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)0xFEEF, c.V0, ORIG_V0);
        }
        mem.WriteU32(c.S1 + 116, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        }
        c.V0 = mem.ReadU8(c.A1 - 0x1ABC);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        mem.WriteU16(c.A2 - 0x4C0A, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A2 - 0x4C0A, 0);
        }
        ORIG_V0 = c.V0;
        c.V0 = c.V0 & 0x80;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, ORIG_V0);
        }
        mem.WriteU16(c.V1 - 0x4C3C, (ushort)c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(4, c.V1 - 0x4C3C, c.A0);
        }
        if (c.V0 != 0) {
            c.V0 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            ORIG_V0 = c.V0;
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, ORIG_V0);
            }
            mem.WriteU8(c.S1 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            }
        }
        // The mode is 0 after the write above, so the entry read below is the first two bytes at
        // 0x80110000 - 0x1ABC.
        c.V0 = (uint)(short)mem.ReadU16(c.A2 - 0x4C0A);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A2 - 0x4C0A, c.V0);
        }
        c.V1 = mem.ReadU32(c.A3 - 0x4C44);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A3 - 0x4C44, c.V1);
        }
        ORIG_V0 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 1, c.V0, ORIG_V0);
        }
        ORIG_V0 = c.V0;
        ORIG_V1 = c.V1;
        c.V0 = ORIG_V0 + ORIG_V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, ORIG_V0, ORIG_V1);
        }
        c.A0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(4);
        }
        c.V1 = 0x80080000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        mem.WriteU16(c.V1 - 0x4C4C, (ushort)c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(4, c.V1 - 0x4C4C, c.A0);
        }
        c.V0 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // T0 still holds 0x80080000 from before the branch, so this overwrites the companion
        // halfword read at T0 - 0x4C3E.
        mem.WriteU16(c.T0 - 0x4C3E, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.T0 - 0x4C3E, c.V0);
        }
        // V0 still holds the second byte and V1 holds 0x80080000 when func_8010A6D4 receives the
        // context.
        func_8010A6D4(c, m);
    }
}
