/*
 * Draws a series of sprites for one object by filling a parameter block on the stack at SP+16 and
 * passing it, with A0 pointing at it, to GsSortFlipSprite or GsSortFastSprite, changing some
 * fields between calls. The object is reached through a pointer kept at SP+308. Its bytes at +8
 * and +5 decide which groups are drawn, and its words at +88 and +92 go to func_80028638 along
 * with the addresses SP+248 and SP+252, whose halfwords then serve as bases for per-sprite
 * offsets. The method ends by reloading RA, FP and S7–S0 from the frame and raising SP by 304.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Works only through registers in c and memory through m. Preconditions: SP points at a
    /// 304-byte frame whose slots SP+264..SP+300 hold the saved S0–S7, FP and RA; the word at
    /// SP+304 is passed as A1 to most sprite calls; the word at SP+308 is the object pointer. The
    /// entry values of V0, A0, A1 and S0 are consumed, so callers must set them. Only those saved
    /// registers and SP are restored on exit; V0, V1, A0–A3 and T0–T5 hold whatever the last steps
    /// left.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102DFC_stage8(CpuContext c, IMemory m) {
        // All loads and stores below go through the PSMemory API: ReadU8/U16/U32, WriteU8/U16/U32
        // and the word-left/right pairs. The explicit cast throws InvalidCastException if m is
        // some other IMemory implementation. The original m, not em, is the one passed on to the
        // called methods.
        PSMemory em = (PSMemory)m;
        // Third argument for the first sprite call. Every later sprite call site sets A2 to 14
        // again just before the call instead of relying on the value surviving earlier calls.
        c.A2 = 14;
        // With Pgxp.CpuTracking on, each register or memory step is echoed to a PgxpCpu method
        // named after the operation. The register indexes use the numbering seen throughout: 2 V0,
        // 3 V1, 4–7 A0–A3, 8–13 T0–T5, 16–23 S0–S7, 29 SP, 30 FP, 31 RA. Byte loads are echoed
        // with Invalidate and byte stores with InvalidateMem rather than a value-carrying call.
        // Any edit to a step needs the matching edit to its echo.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        }
        // The first word of the block at SP+16 is the incoming V0, which this method does not
        // compute. The drawing branch below later overwrites this word with 64 before any of its
        // own sprite calls.
        em.WriteU32(c.SP + 16, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        // The bytes at SP+30 and SP+31 get 144 and 176 for the first call. Only the low 8 bits of
        // V0 are written, so the (byte) casts lose nothing for these constants.
        c.V0 = 144;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        em.WriteU8(c.SP + 30, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        }
        c.V0 = 176;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        em.WriteU8(c.SP + 31, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        // One value of 16 is stored into both halfwords SP+24 and SP+26. Both stores must happen
        // before V0 is reloaded on the next step.
        c.V0 = 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        em.WriteU16(c.SP + 24, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        em.WriteU16(c.SP + 26, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        // ReadU16 zero-extends the halfword, while the echo is labelled Lh. The differences
        // computed from it are only ever stored back as 16-bit halfwords, so the stored bits match
        // a sign-extended read. For example, 4 gives 4 - 8 = 0xFFFFFFFC, and 0xFFFC is stored.
        c.V0 = em.ReadU16((uint)(c.SP + 248));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 248, c.V0);
        }
        c.V1 = em.ReadU16((uint)(c.SP + 252));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 252, c.V1);
        }
        // The temporaries such as t0 keep the source value so the echo call receives both the old
        // and the new register contents.
        uint t0 = c.V0;
        c.V0 = c.V0 - 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-8, c.V0, t0);
        }
        uint t1 = c.V1;
        c.V1 = c.V1 - 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-56, c.V1, t1);
        }
        // SP+20 gets (halfword at SP+248) - 8 and SP+22 gets (halfword at SP+252) - 56. These are
        // the only per-call values of the first sprite; the rest of the block was set just above.
        em.WriteU16(c.SP + 20, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        em.WriteU16(c.SP + 22, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
        }
        // RA is loaded with a fixed value before each call, as the call instruction itself would
        // do. None of these values outlive the method, because the epilogue reloads RA from
        // SP+300.
        c.RA = 2148544060;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // First sprite, drawn unconditionally. A0 and A1 are not set in this method before this
        // call, so their entry values are used here, unlike every later call.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // The object pointer is read from SP+308 again rather than kept in a register. This
        // happens at each later use as well, so values left in temporaries by calls never matter.
        c.T4 = em.ReadU32((uint)(c.SP + 308));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.SP + 308, c.T4);
        }
        // The drawing branch runs only when the object's byte at +8 is 0 or 1, using an unsigned
        // compare. For example, 1 gives 1 and continues; 2 or 200 give 0 and jump straight to the
        // common tail that reloads the pointer.
        c.V0 = em.ReadU8((uint)(c.T4 + 8));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        uint t2 = c.V0;
        c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, t2);
        }
        if (c.V0 != 0) {
            // A second gate on the byte at +5. For values 0, 1 or 2 the full block below is drawn.
            // For 3 or more, only A2 is set and control falls through to the common tail.
            c.V0 = em.ReadU8((uint)(c.T4 + 5));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            uint t3 = c.V0;
            c.V0 = (uint)((c.V0 < 3) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, t3);
            }
            if (c.V0 == 0) {
                uint t4 = c.SP;
                c.A2 = c.SP + 248;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)248, c.A2, t4);
                }
            } else {
                // A2 and A3 carry the addresses SP+248 and SP+252. A0 and A1 carry the object's
                // words at +88 and +92. After func_80028638 returns, the halfwords at these two
                // addresses are read as the bases added to every sprite offset below.
                uint t5 = c.SP;
                c.A2 = c.SP + 248;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)248, c.A2, t5);
                }
                c.A0 = em.ReadU32((uint)(c.T4 + 88));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T4 + 88, c.A0);
                }
                c.A1 = em.ReadU32((uint)(c.T4 + 92));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T4 + 92, c.A1);
                }
                uint t6 = c.SP;
                c.A3 = c.SP + 252;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)252, c.A3, t6);
                }
                c.RA = 2148544124;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // V1 receives the global word at 2147876864 - 27912, the same word read again near
                // the end of the method. Here it only selects the byte stored at SP+31 for the
                // first loop.
                c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = em.ReadU32(c.V0 - 27912);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
                }
                c.V0 = 64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // Set once for the first loop and shared by its four sprites: the word at SP+16
                // becomes 64, and the halfword at SP+34 becomes 485.
                em.WriteU32(c.SP + 16, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
                c.V0 = 485;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU16(c.SP + 34, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                // V0 = 224 is loaded here but written to SP+30 inside both arms of the sign test
                // below. Meanwhile SP+32 takes the low half of the incoming S0. That store must
                // precede the reuse of S0 as the list pointer, or the pointer value would be
                // stored instead.
                c.V0 = 224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU16(c.SP + 32, (ushort)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 32, c.S0);
                }
                // Both arms write the same byte, 224, to SP+30. Only a negative global word gets 3
                // added before the bit pick below. For example, -1 becomes 2.
                if ((int)c.V1 >= 0) {
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                } else {
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    uint t7 = c.V1;
                    c.V1 = c.V1 + 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)3, c.V1, t7);
                    }
                }
                // Byte SP+31 = ((V1 << 2) & 48) + 64, which can only be 64, 80, 96 or 112. It
                // depends on bits 2 and 3 of V1 alone. Worked cases: V1 = 5 gives 20 & 48 = 16,
                // plus 64 is 80; V1 = -1 becomes 2 above, then 8 & 48 = 0, plus 64 is 64.
                uint t8 = c.V1;
                c.V0 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, t8);
                }
                uint t9 = c.V0;
                c.V0 = c.V0 & 48;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)48, c.V0, t9);
                }
                uint t10 = c.V0;
                c.V0 = c.V0 + 64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)64, c.V0, t10);
                }
                em.WriteU8(c.SP + 31, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                }
                // Setup for the first loop: S3 counts calls from 0, S1 holds 16 for both halfwords
                // SP+24 and SP+26, S0 walks a list of halfwords starting at SP+56 with a 4-byte
                // stride, and A0 points at the block.
                c.S3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                }
                c.S1 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                }
                uint t11 = c.SP;
                c.S0 = c.SP + 56;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short)56, c.S0, t11);
                }
                uint t12 = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t12);
                }
                // Four GsSortFastSprite calls, reading offsets at SP+56, SP+60, SP+64 and SP+68.
                // Every loop in this method begins with Interrupts.Poll(c, m) on each pass.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A2 = 14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // The offset is read before S0 advances by 4, so the first pass uses SP+56
                    // itself.
                    c.V0 = em.ReadU16((uint)(c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0, c.V0);
                    }
                    uint t13 = c.S0;
                    c.S0 = c.S0 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)4, c.S0, t13);
                    }
                    // A1 is reloaded from SP+304 on every pass, so each call gets the same second
                    // argument regardless of what the previous call left in A1.
                    c.A1 = em.ReadU32((uint)(c.SP + 304));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
                    }
                    c.V1 = em.ReadU16((uint)(c.SP + 248));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 248, c.V1);
                    }
                    uint t14 = c.S3;
                    c.S3 = c.S3 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, t14);
                    }
                    // The halfwords SP+24 and SP+26 are rewritten with 16 on every pass instead of
                    // once before the loop.
                    em.WriteU16(c.SP + 24, (ushort)c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
                    }
                    em.WriteU16(c.SP + 26, (ushort)c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26, c.S1);
                    }
                    // SP+20 = base at SP+248 + list offset + 1. For example, a base of 100 and an
                    // offset of 20 store 121. Only the low 16 bits are kept by the halfword store.
                    uint t15 = c.V1;
                    uint t16 = c.V0;
                    c.V1 = t15 + t16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t15, t16);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 252));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 252, c.V0);
                    }
                    uint t17 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, t17);
                    }
                    em.WriteU16(c.SP + 20, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    uint t18 = c.V0;
                    // SP+22 = base at SP+252 - 36. This value is the same for all four calls of
                    // this loop; only SP+20 varies between them.
                    c.V0 = c.V0 - 36;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-36, c.V0, t18);
                    }
                    em.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.RA = 2148544260;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint t19 = c.S3;
                    // S3 was incremented before the call, so the test after the fourth call sees 4
                    // and leaves. That gives exactly four calls for indexes 0–3.
                    c.V0 = (uint)(((int)c.S3 < 4) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, (short)4, c.V0, t19);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    uint t20 = c.SP;
                    // A0 is pointed back at the block before every further call, and again after
                    // the loop exits, so no call relies on A0 surviving the previous one.
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t20);
                    }
                }
                uint t21 = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t21);
                }
                // Setup for the second loop: the counter and size restart, and S0 goes back to
                // SP+56, so the same four list offsets are used a second time.
                c.S3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                }
                c.S1 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                }
                uint t22 = c.SP;
                c.S0 = c.SP + 56;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short)56, c.S0, t22);
                }
                // The second loop uses fixed fields: SP+32 = 48, SP+34 = 483, SP+30 = 176 and
                // SP+31 = 208. The word at SP+16 still holds 64 from the first loop.
                c.V0 = 48;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU16(c.SP + 32, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 483;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU16(c.SP + 34, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                c.V0 = 176;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU8(c.SP + 30, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                }
                c.V0 = 208;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                em.WriteU8(c.SP + 31, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                }
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A2 = 14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // The offset is read into A3 this time. In this loop SP+20 = base at SP+248 +
                    // offset, with no +1, and SP+22 = base at SP+252 - 24. For example, a base of
                    // 100 and an offset of 20 store 120 here, against 121 in the first loop.
                    c.A3 = em.ReadU16((uint)(c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S0, c.A3);
                    }
                    uint t23 = c.S0;
                    c.S0 = c.S0 + 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)4, c.S0, t23);
                    }
                    c.A1 = em.ReadU32((uint)(c.SP + 304));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 248));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 248, c.V0);
                    }
                    c.V1 = em.ReadU16((uint)(c.SP + 252));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 252, c.V1);
                    }
                    uint t24 = c.S3;
                    c.S3 = c.S3 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, t24);
                    }
                    em.WriteU16(c.SP + 24, (ushort)c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
                    }
                    em.WriteU16(c.SP + 26, (ushort)c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26, c.S1);
                    }
                    uint t25 = c.V0;
                    uint t26 = c.A3;
                    c.V0 = t25 + t26;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, t25, t26);
                    }
                    uint t27 = c.V1;
                    c.V1 = c.V1 - 24;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-24, c.V1, t27);
                    }
                    em.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    em.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148544372;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint t28 = c.S3;
                    // Same four-call limit as the first loop.
                    c.V0 = (uint)(((int)c.S3 < 4) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, (short)4, c.V0, t28);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    uint t29 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t29);
                    }
                }
                uint t30 = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t30);
                }
                c.S3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                }
                // Setup for the third loop, which walks a global table of 28-byte records. FP, S7,
                // S6, S5, S4 and S2 hold the field offsets 16, 12, 24, 20, 8 and 4, and S1 points
                // at field 0. Each pass adds 28 to every one of them, so record i, field f sits at
                // base + 28*i + f.
                c.FP = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(30, c.FP);
                }
                c.S7 = 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7);
                }
                c.S6 = 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(22, c.S6);
                }
                c.S5 = 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
                }
                c.S4 = 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
                }
                c.S2 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                }
                c.V0 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                uint t31 = c.V0;
                // S0 = 2148663296 - 30776 is the table base and stays fixed during the loop. S1
                // starts equal to it and tracks the current record.
                c.S0 = c.V0 - 30776;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, (short)-30776, c.S0, t31);
                }
                c.S1 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 16, c.S1);
                }
                // Seven GsSortFlipSprite calls, one per record, for records 0 through 6.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A2 = 14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // The field addresses are formed from each offset register before that
                    // register advances by 28. T1 points at field +16, T0 at +12 and A3 at +24 of
                    // the current record.
                    uint t32 = c.FP;
                    uint t33 = c.S0;
                    c.T1 = t32 + t33;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 30, 16, c.T1, t32, t33);
                    }
                    uint t34 = c.FP;
                    c.FP = c.FP + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(30, 30, (short)28, c.FP, t34);
                    }
                    uint t35 = c.S7;
                    uint t36 = c.S0;
                    c.T0 = t35 + t36;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 23, 16, c.T0, t35, t36);
                    }
                    uint t37 = c.S7;
                    c.S7 = c.S7 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 23, (short)28, c.S7, t37);
                    }
                    uint t38 = c.S6;
                    uint t39 = c.S0;
                    c.A3 = t38 + t39;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 22, 16, c.A3, t38, t39);
                    }
                    uint t40 = c.S6;
                    c.S6 = c.S6 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, (short)28, c.S6, t40);
                    }
                    // The record's first word, with the bit of value 64 set, becomes the block's
                    // first word. For example, 3 becomes 67, and a word already including 64 is
                    // unchanged.
                    c.V0 = em.ReadU32((uint)(c.S1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint t41 = c.S5;
                    uint t42 = c.S0;
                    c.V1 = t41 + t42;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 21, 16, c.V1, t41, t42);
                    }
                    uint t43 = c.V0;
                    c.V0 = c.V0 | 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)64, c.V0, t43);
                    }
                    em.WriteU32(c.SP + 16, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    // The byte at field +4 goes to SP+30, and the byte at field +8 goes to SP+31.
                    uint t44 = c.S2;
                    uint t45 = c.S0;
                    c.V0 = t44 + t45;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 16, c.V0, t44, t45);
                    }
                    c.V0 = em.ReadU8((uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    uint t46 = c.S5;
                    c.S5 = c.S5 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, (short)28, c.S5, t46);
                    }
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    uint t47 = c.S4;
                    uint t48 = c.S0;
                    c.V0 = t47 + t48;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 16, c.V0, t47, t48);
                    }
                    c.V0 = em.ReadU8((uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    uint t49 = c.S1;
                    c.S1 = c.S1 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)28, c.S1, t49);
                    }
                    em.WriteU8(c.SP + 31, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 248));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 248, c.V0);
                    }
                    // V1 was formed from S5 before S5 advanced, so this reads field +20 of the
                    // current record. SP+20 = base at SP+248 + that halfword.
                    uint address1 = (uint)(c.V1);
                    c.V1 = em.ReadU16(address1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address1, c.V1);
                    }
                    uint t50 = c.S3;
                    c.S3 = c.S3 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, t50);
                    }
                    uint t51 = c.V0;
                    uint t52 = c.V1;
                    c.V0 = t51 + t52;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t51, t52);
                    }
                    em.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 252));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 252, c.V0);
                    }
                    // A3 still points at field +24 of the current record. SP+22 = base at SP+252 +
                    // that halfword.
                    c.V1 = em.ReadU16((uint)(c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A3, c.V1);
                    }
                    c.A1 = em.ReadU32((uint)(c.SP + 304));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
                    }
                    uint t53 = c.V0;
                    uint t54 = c.V1;
                    c.V0 = t53 + t54;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t53, t54);
                    }
                    em.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    // Unlike the first two loops, the halfwords SP+24 and SP+26 come from the
                    // record, at fields +12 and +16, so they can differ per sprite.
                    c.V0 = em.ReadU16((uint)(c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T0, c.V0);
                    }
                    uint t55 = c.S2;
                    c.S2 = c.S2 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)28, c.S2, t55);
                    }
                    em.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.T1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T1, c.V0);
                    }
                    uint t56 = c.S4;
                    c.S4 = c.S4 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, (short)28, c.S4, t56);
                    }
                    em.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 2148544568;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    uint t57 = c.S3;
                    // S3 counts records. The loop stops after the call for record 6, when S3
                    // reaches 7.
                    c.V0 = (uint)(((int)c.S3 < 7) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, (short)7, c.V0, t57);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    uint t58 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t58);
                    }
                }
                uint t59 = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t59);
                }
            }
        }
        // The common tail. It is reached after the drawing branch and also directly when either
        // byte gate failed. The object pointer is reloaded into T5, and T5 is read again after the
        // next block when that block is skipped.
        c.T5 = em.ReadU32((uint)(c.SP + 308));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(13, c.SP + 308, c.T5);
        }
        c.V0 = em.ReadU8((uint)(c.T5 + 8));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        // (byte + 128) & 255 < 6 holds only for bytes 128 to 133. For example, 130 gives 258 & 255
        // = 2, which passes; 5 gives 133 and 200 gives 72, which fail. The range test and the
        // low-nibble index below rely on each other.
        uint t60 = c.V0;
        c.V0 = c.V0 + 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, t60);
        }
        uint t61 = c.V0;
        c.V0 = c.V0 & 255;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)255, c.V0, t61);
        }
        uint t62 = c.V0;
        c.V0 = (uint)((c.V0 < 6) ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, t62);
        }
        // For bytes outside 128–133, only V0 is loaded. T5 still holds the object pointer, so the
        // later read of its byte at +8 works on both paths.
        if (c.V0 == 0) {
            c.V0 = 2148532224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 2148532224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // Copies six bytes from the global at 2148532224 + 356 to SP+72..SP+77. The left/right
            // pair reads the first four bytes as one word with no alignment needed, and the next
            // two bytes follow one at a time.
            uint t63 = c.V0;
            c.T5 = c.V0 + 356;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 2, (short)356, c.T5, t63);
            }
            c.T2 = em.ReadWordLeft(c.T2, c.T5 + 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
            }
            c.T2 = em.ReadWordRight(c.T2, c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
            }
            // The sign extension from (sbyte) has no effect on the result, because the value is
            // written back as a single byte.
            c.T3 = (uint)(sbyte)(em.ReadU8((uint)(c.T5 + 4)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T4 = (uint)(sbyte)(em.ReadU8((uint)(c.T5 + 5)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            em.WriteWordLeft(c.SP + 75, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 75, c.T2);
            }
            em.WriteWordRight(c.SP + 72, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 72, c.T2);
            }
            em.WriteU8(c.SP + 76, (byte)c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 76, c.T3);
            }
            em.WriteU8(c.SP + 77, (byte)c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 77, c.T4);
            }
            c.V0 = 2148532224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint t64 = c.V0;
            // A second six-byte table, from the global at 2148532224 + 364, is copied the same way
            // to SP+80..SP+85. Each index into the two copies gives a start value and a limit
            // value.
            c.T5 = c.V0 + 364;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 2, (short)364, c.T5, t64);
            }
            c.T2 = em.ReadWordLeft(c.T2, c.T5 + 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
            }
            c.T2 = em.ReadWordRight(c.T2, c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
            }
            c.T3 = (uint)(sbyte)(em.ReadU8((uint)(c.T5 + 4)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T4 = (uint)(sbyte)(em.ReadU8((uint)(c.T5 + 5)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            em.WriteWordLeft(c.SP + 83, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 83, c.T2);
            }
            em.WriteWordRight(c.SP + 80, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 80, c.T2);
            }
            em.WriteU8(c.SP + 84, (byte)c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 84, c.T3);
            }
            em.WriteU8(c.SP + 85, (byte)c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 85, c.T4);
            }
            c.T2 = em.ReadU32((uint)(c.SP + 308));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.SP + 308, c.T2);
            }
            uint t65 = c.SP;
            c.A2 = c.SP + 248;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)248, c.A2, t65);
            }
            c.A0 = em.ReadU32((uint)(c.T2 + 88));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T2 + 88, c.A0);
            }
            c.V0 = em.ReadU8((uint)(c.T2 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            c.A1 = em.ReadU32((uint)(c.T2 + 92));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T2 + 92, c.A1);
            }
            // The index is the byte at +8 masked to its low nibble. Since the range test allowed
            // only 128–133, the index is 0 to 5 and stays inside the six copied bytes. For
            // example, 130 gives index 2.
            uint t66 = c.V0;
            c.V0 = c.V0 & 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)15, c.V0, t66);
            }
            // V1 = SP + index. S0 becomes the start byte at SP+72+index, and V0 becomes the limit
            // byte at SP+80+index.
            uint t67 = c.SP;
            uint t68 = c.V0;
            c.V1 = t67 + t68;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 29, 2, c.V1, t67, t68);
            }
            c.V0 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
            }
            c.S0 = em.ReadU8((uint)(c.V1 + 72));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
            }
            c.V0 = em.ReadU8((uint)(c.V0 + 80));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            uint t69 = c.SP;
            c.A3 = c.SP + 252;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)252, c.A3, t69);
            }
            // The limit is saved to SP+256 before the call. It is read back both for the entry
            // test and after every sprite call in the loop.
            em.WriteU32(c.SP + 256, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 256, c.V0);
            }
            c.RA = 2148544744;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // Same argument sources as the earlier func_80028638 call. The bases at SP+248 and
            // SP+252 are read only afterwards.
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.T3 = em.ReadU32((uint)(c.SP + 256));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.SP + 256, c.T3);
            }
            // Signed compare of start against limit. If start >= limit, no sprite is drawn. For
            // example, start 2 and limit 5 draw records 2, 3 and 4, which is three calls.
            c.S3 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 16, c.S3);
            }
            uint t70 = c.S3;
            uint t71 = c.T3;
            c.V0 = (uint)(((int)t70 < (int)t71) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 11, c.V0, t70, t71);
            }
            if (c.V0 == 0) {
                uint t72 = c.S3;
                c.V0 = c.S3 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 3, c.V0, t72);
                }
            } else {
                uint t73 = c.S3;
                c.V0 = c.S3 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 3, c.V0, t73);
                }
                // The record offset is 28 * start, computed as ((start << 3) - start) << 2. For
                // start 3: 24 - 3 = 21, times 4 is 84, so FP = 100 and S1 = base + 84.
                uint t74 = c.V0;
                uint t75 = c.S3;
                c.V0 = t74 - t75;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 19, c.V0, t74, t75);
                }
                uint t76 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t76);
                }
                uint t77 = c.V0;
                c.FP = c.V0 + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(30, 2, (short)16, c.FP, t77);
                }
                uint t78 = c.V0;
                c.S7 = c.V0 + 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 2, (short)12, c.S7, t78);
                }
                uint t79 = c.V0;
                c.S6 = c.V0 + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 2, (short)24, c.S6, t79);
                }
                uint t80 = c.V0;
                c.S5 = c.V0 + 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 2, (short)20, c.S5, t80);
                }
                uint t81 = c.V0;
                c.S4 = c.V0 + 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 2, (short)8, c.S4, t81);
                }
                uint t82 = c.V0;
                c.S2 = c.V0 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 2, (short)4, c.S2, t82);
                }
                // Same table base as the third loop. S1 is moved to the starting record, and the
                // field registers already include 28 * start.
                c.V1 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                uint t83 = c.V1;
                c.S0 = c.V1 - 30776;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 3, (short)-30776, c.S0, t83);
                }
                uint t84 = c.V0;
                uint t85 = c.S0;
                c.S1 = t84 + t85;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 2, 16, c.S1, t84, t85);
                }
                // The same per-record steps as the third loop, with three differences: A0 is set
                // at the top of each pass, S3 runs from start up to limit - 1, and the limit is
                // reloaded from SP+256 after each call.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint t86 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t86);
                    }
                    c.A2 = 14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    uint t87 = c.FP;
                    uint t88 = c.S0;
                    c.T1 = t87 + t88;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 30, 16, c.T1, t87, t88);
                    }
                    uint t89 = c.FP;
                    c.FP = c.FP + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(30, 30, (short)28, c.FP, t89);
                    }
                    uint t90 = c.S7;
                    uint t91 = c.S0;
                    c.T0 = t90 + t91;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 23, 16, c.T0, t90, t91);
                    }
                    uint t92 = c.S7;
                    c.S7 = c.S7 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 23, (short)28, c.S7, t92);
                    }
                    uint t93 = c.S6;
                    uint t94 = c.S0;
                    c.A3 = t93 + t94;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 22, 16, c.A3, t93, t94);
                    }
                    c.V0 = em.ReadU32((uint)(c.S1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint t95 = c.S6;
                    c.S6 = c.S6 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 22, (short)28, c.S6, t95);
                    }
                    uint t96 = c.V0;
                    c.V0 = c.V0 | 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)64, c.V0, t96);
                    }
                    em.WriteU32(c.SP + 16, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    uint t97 = c.S2;
                    uint t98 = c.S0;
                    c.V0 = t97 + t98;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 16, c.V0, t97, t98);
                    }
                    c.V0 = em.ReadU8((uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    uint t99 = c.S5;
                    uint t100 = c.S0;
                    c.V1 = t99 + t100;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 21, 16, c.V1, t99, t100);
                    }
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    uint t101 = c.S4;
                    uint t102 = c.S0;
                    c.V0 = t101 + t102;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 16, c.V0, t101, t102);
                    }
                    c.V0 = em.ReadU8((uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    uint t103 = c.S5;
                    c.S5 = c.S5 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, (short)28, c.S5, t103);
                    }
                    em.WriteU8(c.SP + 31, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 248));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 248, c.V0);
                    }
                    uint address2 = (uint)(c.V1);
                    c.V1 = em.ReadU16(address2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address2, c.V1);
                    }
                    uint t104 = c.S1;
                    c.S1 = c.S1 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)28, c.S1, t104);
                    }
                    uint t105 = c.V0;
                    uint t106 = c.V1;
                    c.V0 = t105 + t106;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t105, t106);
                    }
                    em.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.SP + 252));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 252, c.V0);
                    }
                    c.V1 = em.ReadU16((uint)(c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A3, c.V1);
                    }
                    c.A1 = em.ReadU32((uint)(c.SP + 304));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
                    }
                    uint t107 = c.V0;
                    uint t108 = c.V1;
                    c.V0 = t107 + t108;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t107, t108);
                    }
                    em.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T0, c.V0);
                    }
                    // S3 is incremented before the call, so the test after the call already
                    // compares the next index with the limit.
                    uint t109 = c.S3;
                    c.S3 = c.S3 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, t109);
                    }
                    em.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = em.ReadU16((uint)(c.T1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T1, c.V0);
                    }
                    uint t110 = c.S2;
                    c.S2 = c.S2 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)28, c.S2, t110);
                    }
                    em.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 2148544952;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    c.T4 = em.ReadU32((uint)(c.SP + 256));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.SP + 256, c.T4);
                    }
                    uint t111 = c.S3;
                    uint t112 = c.T4;
                    c.V0 = (uint)(((int)t111 < (int)t112) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 12, c.V0, t111, t112);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    // S4 advances only when another pass follows. The step after the loop adds the
                    // last 28 so that every field register ends one record past the last one
                    // drawn.
                    uint t113 = c.S4;
                    c.S4 = c.S4 + 28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, (short)28, c.S4, t113);
                    }
                }
                uint t114 = c.S4;
                c.S4 = c.S4 + 28;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, (short)28, c.S4, t114);
                }
            }
            // The object pointer is reloaded, because the loop used T5's register neighbours and
            // the calls freely.
            c.T5 = em.ReadU32((uint)(c.SP + 308));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(13, c.SP + 308, c.T5);
            }
        }
        // Bytes 134 and above go on to the final pair of sprites; anything below 134 skips to the
        // epilogue. For example, 133 passes the 128–133 test above but skips here, while 134 fails
        // that test and draws here.
        c.V0 = em.ReadU8((uint)(c.T5 + 8));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        uint t115 = c.V0;
        c.V0 = (uint)((c.V0 < 134) ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)134, c.V0, t115);
        }
        // Both arms set V1 = SP+88. It is the copy destination, and on the skip path it is the
        // only step taken.
        if (c.V0 != 0) {
            uint t116 = c.SP;
            c.V1 = c.SP + 88;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)88, c.V1, t116);
            }
        } else {
            uint t117 = c.SP;
            c.V1 = c.SP + 88;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)88, c.V1, t117);
            }
            // Source is 2148532224 + 372 and the end mark A0 is 160 bytes further on. The loop
            // copies 16 bytes per pass, for ten passes, filling SP+88..SP+247. The copy stops just
            // below the halfwords at SP+248 and SP+252.
            c.V0 = 2148532224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint t118 = c.V0;
            c.V0 = c.V0 + 372;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)372, c.V0, t118);
            }
            uint t119 = c.V0;
            c.A0 = c.V0 + 160;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)160, c.A0, t119);
            }
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T2 = em.ReadU32((uint)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.V0, c.T2);
                }
                c.T3 = em.ReadU32((uint)(c.V0 + 4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.V0 + 4, c.T3);
                }
                c.T4 = em.ReadU32((uint)(c.V0 + 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.V0 + 8, c.T4);
                }
                c.T5 = em.ReadU32((uint)(c.V0 + 12));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(13, c.V0 + 12, c.T5);
                }
                em.WriteU32(c.V1, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.V1, c.T2);
                }
                em.WriteU32(c.V1 + 4, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.V1 + 4, c.T3);
                }
                em.WriteU32(c.V1 + 8, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, c.V1 + 8, c.T4);
                }
                em.WriteU32(c.V1 + 12, c.T5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(13, c.V1 + 12, c.T5);
                }
                uint t120 = c.V0;
                c.V0 = c.V0 + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16, c.V0, t120);
                }
                // The exit test compares the source pointer to the end mark. The destination is
                // not advanced on the final pass, and the step after the loop adds that last 16.
                if (c.V0 == c.A0) {
                    break;
                }
                uint t121 = c.V1;
                c.V1 = c.V1 + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, t121);
                }
            }
            uint t122 = c.V1;
            c.V1 = c.V1 + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, t122);
            }
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // The same global word as before is divided by 4 with truncation toward zero: 3 is
            // added first when the word is negative, then it is shifted right arithmetically.
            // After that it is masked to 0–7. For example, 37 gives 9, then 1; -5 gives -2, then
            // -1, then 7.
            uint address3 = c.V0 - 27912;
            c.V0 = em.ReadU32(address3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address3, c.V0);
            }
            if ((int)c.V0 < 0) {
                uint t123 = c.V0;
                c.V0 = c.V0 + 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)3, c.V0, t123);
                }
            }
            uint t124 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, t124);
            }
            uint t125 = c.V0;
            c.V0 = c.V0 & 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)7, c.V0, t125);
            }
            uint t126 = c.V0;
            // S3 = 5 * k with k from 0 to 7, used as a word index into the SP+88 copy. Eight
            // groups of five 4-byte words make exactly the 160 bytes copied.
            c.V1 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 2, c.V1, t126);
            }
            uint t127 = c.V1;
            uint t128 = c.V0;
            c.S3 = t127 + t128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 3, 2, c.S3, t127, t128);
            }
            // func_80028638 is called a third time with the same argument sources. It refreshes
            // the bases at SP+248 and SP+252 right before they are used.
            c.T2 = em.ReadU32((uint)(c.SP + 308));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.SP + 308, c.T2);
            }
            uint t129 = c.SP;
            c.A2 = c.SP + 248;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)248, c.A2, t129);
            }
            c.A0 = em.ReadU32((uint)(c.T2 + 88));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T2 + 88, c.A0);
            }
            c.A1 = em.ReadU32((uint)(c.T2 + 92));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T2 + 92, c.A1);
            }
            uint t130 = c.SP;
            c.A3 = c.SP + 252;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)252, c.A3, t130);
            }
            c.RA = 2148545120;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint t131 = c.SP;
            c.A0 = c.SP + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t131);
            }
            // First sprite of the pair: the word at SP+16 becomes 64, SP+34 becomes 485, SP+30
            // becomes 224, and S2 = 48 is stored to SP+32 for both sprites of the pair.
            c.V0 = 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            c.S2 = 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            }
            em.WriteU32(c.SP + 16, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            c.V0 = 485;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            em.WriteU16(c.SP + 34, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            c.V0 = 224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            em.WriteU8(c.SP + 30, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            // The byte at the start of word 2 of the chosen group goes to SP+31. For example, k =
            // 1 gives S3 = 5 and reads SP+88 + 28 = SP+116.
            uint t132 = c.S3;
            c.V0 = c.S3 + 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)2, c.V0, t132);
            }
            uint t133 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t133);
            }
            uint t134 = c.SP;
            c.S0 = c.SP + 88;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short)88, c.S0, t134);
            }
            uint t135 = c.S0;
            uint t136 = c.V0;
            c.V0 = t135 + t136;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, t135, t136);
            }
            em.WriteU16(c.SP + 32, (ushort)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 32, c.S2);
            }
            c.V0 = em.ReadU8((uint)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            c.V1 = em.ReadU16((uint)(c.SP + 248));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 248, c.V1);
            }
            c.A2 = 14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
            em.WriteU8(c.SP + 31, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            // SP+20 = base at SP+248 + the halfword at the start of word 3 of the group.
            uint t137 = c.S3;
            c.V0 = c.S3 + 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)3, c.V0, t137);
            }
            uint t138 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t138);
            }
            uint t139 = c.S0;
            uint t140 = c.V0;
            c.V0 = t139 + t140;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, t139, t140);
            }
            uint address4 = (uint)(c.V0);
            c.V0 = em.ReadU16(address4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address4, c.V0);
            }
            c.A1 = em.ReadU32((uint)(c.SP + 304));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
            }
            uint t141 = c.V1;
            uint t142 = c.V0;
            c.V1 = t141 + t142;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t141, t142);
            }
            // SP+22 = base at SP+252 + the halfword at the start of word 4 of the group.
            uint t143 = c.S3;
            c.V0 = c.S3 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)4, c.V0, t143);
            }
            uint t144 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t144);
            }
            uint t145 = c.S0;
            uint t146 = c.V0;
            c.V0 = t145 + t146;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, t145, t146);
            }
            em.WriteU16(c.SP + 20, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20, c.V1);
            }
            c.V1 = em.ReadU16((uint)(c.SP + 252));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 252, c.V1);
            }
            uint address5 = (uint)(c.V0);
            c.V0 = em.ReadU16(address5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address5, c.V0);
            }
            c.S1 = 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            }
            em.WriteU16(c.SP + 24, (ushort)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
            }
            em.WriteU16(c.SP + 26, (ushort)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26, c.S1);
            }
            uint t147 = c.V1;
            uint t148 = c.V0;
            c.V1 = t147 + t148;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t147, t148);
            }
            em.WriteU16(c.SP + 22, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            c.RA = 2148545260;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // GsSortFastSprite for the first sprite of the pair; both size halfwords are 16.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint t149 = c.SP;
            c.A0 = c.SP + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t149);
            }
            uint t150 = c.S3;
            // Word 0 of the group, with the bit of value 64 set, becomes the first word of the
            // block for the second sprite.
            c.V0 = c.S3 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 2, c.V0, t150);
            }
            uint t151 = c.S0;
            uint t152 = c.V0;
            c.V0 = t151 + t152;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, t151, t152);
            }
            c.A2 = 14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
            c.V1 = em.ReadU32((uint)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1);
            }
            c.V0 = 483;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            em.WriteU16(c.SP + 34, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            // S0 is moved to word 1 of the group. Its first byte is stored to SP+30 just before
            // the call.
            uint t153 = c.S3;
            c.V0 = c.S3 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 19, (short)1, c.V0, t153);
            }
            uint t154 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t154);
            }
            c.A1 = em.ReadU32((uint)(c.SP + 304));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 304, c.A1);
            }
            c.A3 = em.ReadU16((uint)(c.SP + 252));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.SP + 252, c.A3);
            }
            uint t155 = c.S0;
            uint t156 = c.V0;
            c.S0 = t155 + t156;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, t155, t156);
            }
            em.WriteU16(c.SP + 32, (ushort)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 32, c.S2);
            }
            uint t157 = c.V1;
            c.V1 = c.V1 | 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)64, c.V1, t157);
            }
            em.WriteU32(c.SP + 16, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16, c.V1);
            }
            c.T0 = em.ReadU8((uint)(c.S0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
            }
            // The second sprite uses the bases at SP+248 and SP+252 with no offset. It has SP+31 =
            // 208, SP+34 = 483 and SP+32 = 48, and sizes of 16.
            c.V1 = em.ReadU16((uint)(c.SP + 248));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 248, c.V1);
            }
            c.V0 = 208;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            em.WriteU8(c.SP + 31, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            em.WriteU16(c.SP + 22, (ushort)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.SP + 22, c.A3);
            }
            em.WriteU16(c.SP + 24, (ushort)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
            }
            em.WriteU16(c.SP + 26, (ushort)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 26, c.S1);
            }
            em.WriteU16(c.SP + 20, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20, c.V1);
            }
            em.WriteU8(c.SP + 30, (byte)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.T0);
            }
            c.RA = 2148545360;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // GsSortFlipSprite for the second sprite of the pair, the last call in the method.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // The epilogue reloads RA, FP and S7–S0 from SP+300 down to SP+264, then adds 304 to SP.
        // The words at the old SP+304 and SP+308 therefore become SP+0 and SP+4 for the caller.
        c.RA = em.ReadU32((uint)(c.SP + 300));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 300, c.RA);
        }
        c.FP = em.ReadU32((uint)(c.SP + 296));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 296, c.FP);
        }
        c.S7 = em.ReadU32((uint)(c.SP + 292));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 292, c.S7);
        }
        c.S6 = em.ReadU32((uint)(c.SP + 288));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 288, c.S6);
        }
        c.S5 = em.ReadU32((uint)(c.SP + 284));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 284, c.S5);
        }
        c.S4 = em.ReadU32((uint)(c.SP + 280));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 280, c.S4);
        }
        c.S3 = em.ReadU32((uint)(c.SP + 276));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 276, c.S3);
        }
        c.S2 = em.ReadU32((uint)(c.SP + 272));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 272, c.S2);
        }
        c.S1 = em.ReadU32((uint)(c.SP + 268));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 268, c.S1);
        }
        c.S0 = em.ReadU32((uint)(c.SP + 264));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 264, c.S0);
        }
        uint t158 = c.SP;
        c.SP = c.SP + 304;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)304, c.SP, t158);
        }
    }
}
