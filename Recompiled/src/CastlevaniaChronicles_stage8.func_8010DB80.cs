/*
 * Builds one sprite parameter block on the stack and hands it to GsSortFlipSprite up to four times
 * for the object record passed in A1. The list argument passed in A0 is forwarded as A1 to every
 * one of those calls. Guard tests on the record (a helper returning -1, bytes at offsets 2, 5 and
 * 8) decide whether anything is submitted. The word at record offset 128 then selects rows in
 * several fixed 18-byte-stride tables, and the same block at SP+16 is rewritten field by field
 * between calls. Each register or memory step is optionally echoed to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// NoInlining stops the JIT from folding this large body into its callers. Each call
        /// therefore keeps its own managed frame, separate from the emulated stack it manipulates
        /// through c.SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DB80(CpuContext c, IMemory m) {
					// The memory interface must really be a PSMemory. Any other IMemory
					// implementation makes this cast throw InvalidCastException before any
					// register or memory is touched.
					PSMemory e = (PSMemory)m;
            // t0 keeps the pre-adjustment SP so the tracker can be told both the source and result
            // of the subtraction. The 88-byte frame holds the sprite block at SP+16..SP+43, two
            // result slots at SP+56 and SP+60, and saved registers at SP+64 (S0), SP+68 (S1),
            // SP+72 (S2), SP+76 (S3) and SP+80 (RA).
            uint t0 = c.SP;
            c.SP = c.SP - 88u;
            // Each Pgxp.CpuTracking block replays the step just performed into PgxpCpu using MIPS
            // register numbers (29 SP, 31 RA, 16 to 19 S0 to S3, 2 and 3 V0 and V1, 4 to 7 A0 to
            // A3, 0 the zero register). It passes the new value and the saved source values as
            // arguments. With tracking off, every such block is skipped.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -88, c.SP, t0);
            }
            // S3 must be saved before it is overwritten on the next step. The same slot is read
            // back in the epilogue, so the caller's S3 is restored on every exit path, including
            // the early ones.
            e.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 76u, c.S3);
            }
            // S3 holds the caller's first argument for the whole function. Because S3 is
            // callee-saved by convention, it survives the helper calls. It is copied into A1
            // before each GsSortFlipSprite call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 4, c.S3);
            }
            // S2 is saved at SP+72 before it is repurposed. The epilogue restores it from the same
            // slot whichever branch was taken.
            e.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            }
            // S2 becomes the base of the object record. All record fields this function reads go
            // through it: bytes at 2, 5, 6, 8 and 9, and words at 88, 92 and 128. It must stay
            // valid across the three helper calls.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 5, c.S2);
            }
            // A2 and A3 become the addresses of the stack slots SP+56 and SP+60, the third and
            // fourth arguments of func_80028638. Those two slots are later read as the base values
            // of every sprite's fifth and seventh block fields (SP+20 and SP+22).
            uint t1 = c.SP;
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 56, c.A2, t1);
            }
            // RA is saved before any call overwrites it with a link value. It is reloaded from
            // SP+80 just before the frame is released.
            e.WriteU32(c.SP + 80u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 80u, c.RA);
            }
            // S1 and S0 are saved even though S0 is only changed on the path that submits the
            // later sprites. The epilogue restores both unconditionally, so both slots must hold
            // the caller's values.
            e.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            }
            e.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            }
            // The first two arguments of func_80028638 are the words at record offsets 88 and 92.
            // Only the A2 and A3 slot addresses are relied on afterwards.
            c.A0 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
            }
            c.A1 = e.ReadU32(c.S2 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
            }
            // S1 is the word at record offset 128, treated as a signed index. It scales table rows
            // (18*S1 or 36*S1 bytes) and gates two sprites through the tests S1 < 7 and S1 == 18.
            // Because the comparisons are signed, a value such as 0xFFFFFFFF counts as -1, which
            // is less than 7.
            c.S1 = e.ReadU32(c.S2 + 128u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.S2 + 128u, c.S1);
            }
            // t2 keeps the SP value used as the source of the A3 computation for the tracker call
            // that follows.
            uint t2 = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, 60, c.A3, t2);
            }
            // RA is loaded with the address that follows the call, as a linked call would, so the
            // callee and the tracker see the same link value. Each later call site sets its own
            // constant in the same way.
            c.RA = 0x8010DBB8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // After this call, the halfwords at SP+56 and SP+60 (and the full word at SP+56 on one
            // path) are read as base coordinates. Every sprite below therefore depends on what
            // this call leaves in those slots.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The record base is passed as the sole argument of func_80027134. Its V0 result is
            // checked against -1 immediately afterwards.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x8010DBC0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // V1 holds the all-ones value that func_80027134's result is compared with. It also
            // sets the comparison constant for the tracker.
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // These locals only capture source register values just before a register is
            // overwritten. That lets each tracker call receive both the inputs and the result of
            // the operation.
            uint t3, t4, t5, t6, t7, t8, t9, ta, tb, tc, td, te, tf, t10, t11, t12, t13, t14, t15, t16, t17, t18, t19, t1a, t1b, t1c, t1d, t1e, t1f, t20, t21, t22, t23, t24, t25, t26, t27, t28, t29, t2a, t2b, t2c, t2d, t2e, t2f, t30, t31, t32, t33, t34, t35, t36, t37, t38, t39, t3a, t3b, t3c, t3d, t3e, t3f, t40, t41, t42, t43, t44, t45, t46, t47, t48, t49, t4a, t4b, t4c, t4d, t4e, t4f, t50, t51, t52, t53, t54, t55, t56, t57, t58, t59, t5a, t5b, t5c, t5d, t5e, t5f, t60, t61, t62, t63, t64, t65, t66, t67, t68, t69, t6a, t6b, t6c, t6d, t6e, t6f, t70, t71, t72, t73, t74, t75, t76, t77, t78, t79, t7a, t7b, t7c, t7d, t7e, t7f, t80, t81, t82, t83, t84, t85, t86, t87, t88, t89, t8a, t8b, t8c, t8d, t8e, t8f, t90, t91, t92, t93, t94, t95, t96, t97, t98, t99, t9a, t9b, t9c, t9d, t9e, ta0, ta1, ta2, ta3, ta4, ta5, ta6, ta7, ta8, ta9, taa, tab, tac, tad, tae, taf, tb0, tb1, tb2, tb3, tb4, tb5, tb6, tb7, tb8, tb9, tba, tbb, tbc, tbd, tbe, tbf;
            // A result of -1 (0xFFFFFFFF) from func_80027134 skips every sprite and goes straight
            // to the epilogue. V0 is set to 10 in both arms, so on this early exit V0 still holds
            // 10 when the function returns.
            if (c.V0 == c.V1) {
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The byte at record offset 5 is checked against 10 and then 16. Either value ends
                // the function with nothing submitted, and any other value continues. Byte loads
                // report to the tracker as Invalidate of the destination register rather than as a
                // load record.
                c.V1 = e.ReadU8(c.S2 + 5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // Equal to 10 means no sprite work. V0 is reloaded with 16 in both arms so the
                // following comparison uses it.
                if (c.V1 == c.V0) {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Only when the byte at offset 5 is neither 10 nor 16 does the code go on to
                    // test the byte at offset 8.
                    if (c.V1 != c.V0) {
                        // The byte at record offset 8 must be signed-less-than 3 and non-negative
                        // to continue. Since ReadU8 yields 0 to 255, the non-negative half always
                        // holds. In effect values 0, 1 and 2 pass, and 3 to 255 end the function.
                        c.V1 = e.ReadU8(c.S2 + 8u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        t3 = c.V1;
                        c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, 3, c.V0, t3);
                        }
                        if (c.V0 != 0u && (int)c.V1 >= 0) {
                            // The byte at record offset 2 acts as an on/off switch. Zero takes the
                            // branch that only computes S1 < 7 into V0 and then returns without
                            // calling GsSortFlipSprite. Any nonzero value enters the path that
                            // submits sprites.
                            c.V0 = e.ReadU8(c.S2 + 2u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 == 0u) {
                                t4 = c.S1;
                                // In this arm the comparison result is left in V0 and never used
                                // to submit anything. Control falls through to the epilogue.
                                c.V0 = ((int)c.S1 < 7) ? 1u : 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 17, 7, c.V0, t4);
                                }
                            } else {
                                t5 = c.S1;
                                // Whether the sprite built from the table at 0x80118E94 is
                                // submitted first, before the others, is decided here. The same
                                // condition, inverted, is tested again after the other sprites.
                                c.V0 = ((int)c.S1 < 7) ? 1u : 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 17, 7, c.V0, t5);
                                }
                                // skipFirstSprite is false when S1 < 7 (signed) or S1 == 18, and
                                // true otherwise. For example, S1 = 3 or S1 = -1 submit the sprite
                                // here, as does S1 = 18. S1 = 9 skips it here, and the matching
                                // block near the end submits it instead. Exactly one of the two
                                // places submits this sprite per call.
                                bool skipFirstSprite = false;
                                if (c.V0 != 0u) {
                                    // V0 is set to 64 on every arm. Both the skip and the non-skip
                                    // paths then start with V0 = 64, which is what the code after
                                    // the block relies on when it stores V0 into SP+16.
                                    c.V0 = 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                } else {
                                    c.V0 = 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    c.V0 = 18u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Among S1 values of 7 or more, only 18 keeps the early
                                    // submission; every other such value sets the skip flag.
                                    if (c.S1 != c.V0) {
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        skipFirstSprite = true;
                                    } else {
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                }
                                if (!skipFirstSprite) {
                                    // This first store of 64 into the block's first word is
                                    // immediately replaced by the attribute value built from
                                    // record byte 6 further down. The later store is what the call
                                    // sees.
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                    // Block offset 12 (SP+28) gets 28 for this sprite. The second
                                    // sprite uses 25, and the third rewrites 28. The fourth sprite
                                    // does not write it and so inherits the third's 28.
                                    c.V0 = 28u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 28u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                                    }
                                    // The byte at record offset 6 is read once for the attribute
                                    // word. It is re-read later to choose between two horizontal
                                    // offsets in each table row.
                                    c.V1 = e.ReadU8(c.S2 + 6u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    // Block offsets 16 and 18 (SP+32 and SP+34) get 48 and 491
                                    // here. The other sprites use 48 with 480 or 494 instead.
                                    c.V0 = 48u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 32u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                                    }
                                    c.V0 = 491u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 34u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                    }
                                    // V0 becomes 18*S1, the byte offset of row S1 in an
                                    // 18-byte-stride table: (S1 << 3) + S1 = 9*S1, then doubled.
                                    // For example, S1 = 5 gives 40 + 5 = 45, then 90.
                                    t6 = c.S1;
                                    c.V0 = c.S1 << 3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 17, 3, c.V0, t6);
                                    }
                                    t7 = c.V0;
                                    t8 = c.S1;
                                    c.V0 = t7 + t8;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 17, c.V0, t7, t8);
                                    }
                                    t9 = c.V0;
                                    c.V0 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 2, 1, c.V0, t9);
                                    }
                                    // Block offsets 24 and 26 (SP+40 and SP+42) are cleared. Only
                                    // this sprite, the second sprite and the late copy of this
                                    // sprite write them. The third and fourth sprites rely on them
                                    // still being zero from the second sprite's stores.
                                    e.WriteU16(c.SP + 42u, 0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(0, c.SP + 42u, 0u);
                                    }
                                    e.WriteU16(c.SP + 40u, 0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(0, c.SP + 40u, 0u);
                                    }
                                    // The attribute word is (record byte 6 << 23) | 64. Byte 6 = 1
                                    // gives 0x00800040 and byte 6 = 0 gives 0x00000040. A larger
                                    // value such as 3 also sets bit 24, giving 0x01800040.
                                    ta = c.V1;
                                    c.V1 = c.V1 << 23;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(3, 3, 23, c.V1, ta);
                                    }
                                    tb = c.V1;
                                    c.V1 = c.V1 | 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Ori(3, 3, 64, c.V1, tb);
                                    }
                                    e.WriteU32(c.SP + 16u, c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                                    }
                                    // The table base is 0x80120000 - 29036 = 0x80118E94. Adding
                                    // 18*S1 gives the row address kept in V0. For S1 = 5 this is
                                    // 0x80118E94 + 90 = 0x80118EEE.
                                    c.V1 = 0x80120000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(3, c.V1);
                                    }
                                    tc = c.V1;
                                    c.V1 = c.V1 - 29036u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(3, 3, -29036, c.V1, tc);
                                    }
                                    td = c.V0;
                                    te = c.V1;
                                    c.V0 = td + te;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 3, c.V0, td, te);
                                    }
                                    // Row bytes 0 and 2 become block bytes 14 and 15 (SP+30 and
                                    // SP+31). The same two row bytes are used for every sprite in
                                    // this function, each from its own table.
                                    c.V1 = e.ReadU8(c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    e.WriteU8(c.SP + 30u, (byte)c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                                    }
                                    c.V0 = e.ReadU8(c.V0 + 2u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // A0 is built up to 0x80060000 - 22456 = 0x8005A848, the base
                                    // of a second table that is indexed by the record byte at
                                    // offset 9.
                                    c.A0 = 0x80060000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                    e.WriteU8(c.SP + 31u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                    }
                                    // The row offset for that table is 180 times the record byte
                                    // at offset 9: 3V, then 48V, then 48V - 3V = 45V, then 180V.
                                    // For example, byte 9 = 2 gives 6, 96, 90, 360, so the row is
                                    // at 0x8005A848 + 360 = 0x8005A9B0.
                                    c.V0 = e.ReadU8(c.S2 + 9u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    tf = c.A0;
                                    c.A0 = c.A0 - 22456u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 4, -22456, c.A0, tf);
                                    }
                                    t10 = c.V0;
                                    c.V1 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(3, 2, 1, c.V1, t10);
                                    }
                                    t11 = c.V1;
                                    t12 = c.V0;
                                    c.V1 = t11 + t12;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t11, t12);
                                    }
                                    t13 = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 3, 4, c.V0, t13);
                                    }
                                    t14 = c.V0;
                                    t15 = c.V1;
                                    c.V0 = t14 - t15;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, t14, t15);
                                    }
                                    t16 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 2, 2, c.V0, t16);
                                    }
                                    t17 = c.V0;
                                    t18 = c.A0;
                                    c.V1 = t17 + t18;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 2, 4, c.V1, t17, t18);
                                    }
                                    // The word at row offset 116 is a down-counter. It decides
                                    // whether this sprite's horizontal position gets a small
                                    // adjustment.
                                    c.V0 = e.ReadU32(c.V1 + 116u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V1 + 116u, c.V0);
                                    }
                                    // A zero counter gives an adjustment of 0. The decremented
                                    // value (0xFFFFFFFF) stays in V0 only and is not written back,
                                    // so the counter never wraps below zero.
                                    if (c.V0 == 0u) {
                                        t19 = c.V0;
                                        c.V0 = c.V0 - 1u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, t19);
                                        }
                                        c.A0 = 0u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 0, c.A0);
                                        }
                                    } else {
                                        // A nonzero counter is decremented and stored back, so
                                        // each submission of this sprite consumes one count until
                                        // it reaches 0. For example, a counter of 3 gives three
                                        // adjusted submissions and then unadjusted ones.
                                        t1a = c.V0;
                                        c.V0 = c.V0 - 1u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, t1a);
                                        }
                                        e.WriteU32(c.V1 + 116u, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.V1 + 116u, c.V0);
                                        }
                                        c.RA = 0x8010DCC0u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        // The adjustment is the low two bits of func_80014754's V0
                                        // minus 2, so it is always one of -2, -1, 0 or 1. For
                                        // example, a return value of 0x1237 keeps 3 and gives +1,
                                        // while 0x1234 keeps 0 and gives -2.
                                        CastlevaniaChronicles_main.func_80014754(c, m);
                                        t1b = c.V0;
                                        c.V0 = c.V0 & 3u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Andi(2, 2, 3, c.V0, t1b);
                                        }
                                        t1c = c.V0;
                                        c.A0 = c.V0 - 2u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(4, 2, -2, c.A0, t1c);
                                        }
                                    }
                                    // The horizontal base is the full word at SP+56, although only
                                    // its low 16 bits reach the block. The final value is that
                                    // word plus the adjustment in A0 plus a signed halfword from
                                    // the row. Byte 6 of the record chooses row offset 16 when
                                    // nonzero and row offset 8 when zero.
                                    c.V0 = e.ReadU32(c.SP + 56u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.SP + 56u, c.V0);
                                    }
                                    c.V1 = e.ReadU8(c.S2 + 6u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    if (c.V1 != 0u) {
                                        // Nonzero record byte 6 path. The base and the adjustment
                                        // are summed into A0 first, because V0 is about to be
                                        // reused for the table address.
                                        t1d = c.V0;
                                        t1e = c.A0;
                                        c.A0 = t1d + t1e;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(4, 2, 4, c.A0, t1d, t1e);
                                        }
                                        // The table base and 18*S1 are recomputed because V0 and
                                        // V1 were overwritten by the counter and the helper call.
                                        // The result is the same row address as before.
                                        c.V0 = 0x80120000u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        t2a = c.V0;
                                        c.V0 = c.V0 - 29036u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, -29036, c.V0, t2a);
                                        }
                                        t2b = c.S1;
                                        c.V1 = c.S1 << 3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 17, 3, c.V1, t2b);
                                        }
                                        t2c = c.V1;
                                        t2d = c.S1;
                                        c.V1 = t2c + t2d;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 17, c.V1, t2c, t2d);
                                        }
                                        t2e = c.V1;
                                        c.V1 = c.V1 << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 3, 1, c.V1, t2e);
                                        }
                                        t2f = c.V1;
                                        t30 = c.V0;
                                        c.V1 = t2f + t30;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 2, c.V1, t2f, t30);
                                        }
                                        // The halfword at row offset 16 is sign-extended before
                                        // being added. For example, base 100, adjustment -1 and a
                                        // row value of 0xFFF4 (-12) give 87.
                                        c.V0 = (uint)(short)e.ReadU16(c.V1 + 16u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                                        }
                                        t31 = c.A0;
                                        t32 = c.V0;
                                        c.V0 = t31 + t32;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 4, 2, c.V0, t31, t32);
                                        }
                                    } else {
                                        // Zero record byte 6 path, identical to the nonzero path
                                        // except that the row's halfword at offset 8 is used
                                        // instead of offset 16.
                                        t1f = c.V0;
                                        t20 = c.A0;
                                        c.A0 = t1f + t20;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(4, 2, 4, c.A0, t1f, t20);
                                        }
                                        c.V0 = 0x80120000u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        t21 = c.V0;
                                        c.V0 = c.V0 - 29036u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(2, 2, -29036, c.V0, t21);
                                        }
                                        t22 = c.S1;
                                        c.V1 = c.S1 << 3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 17, 3, c.V1, t22);
                                        }
                                        t23 = c.V1;
                                        t24 = c.S1;
                                        c.V1 = t23 + t24;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 17, c.V1, t23, t24);
                                        }
                                        t25 = c.V1;
                                        c.V1 = c.V1 << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 3, 1, c.V1, t25);
                                        }
                                        t26 = c.V1;
                                        t27 = c.V0;
                                        c.V1 = t26 + t27;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 2, c.V1, t26, t27);
                                        }
                                        // Worked case: base 100, adjustment -1, row offset 8
                                        // holding 12 gives 111 for block offset 4.
                                        c.V0 = (uint)(short)e.ReadU16(c.V1 + 8u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(2, c.V1 + 8u, c.V0);
                                        }
                                        t28 = c.A0;
                                        t29 = c.V0;
                                        c.V0 = t28 + t29;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 4, 2, c.V0, t28, t29);
                                        }
                                    }
                                    // The row address is rebuilt a third time, into V0, because V0
                                    // now holds the computed horizontal value that is stored
                                    // first.
                                    c.V1 = 0x80120000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(3, c.V1);
                                    }
                                    t33 = c.V1;
                                    c.V1 = c.V1 - 29036u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(3, 3, -29036, c.V1, t33);
                                    }
                                    // Only the low 16 bits of the sum are stored at block offset 4
                                    // (SP+20), so any carry beyond 16 bits from the full-word base
                                    // is dropped.
                                    e.WriteU16(c.SP + 20u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                    }
                                    t34 = c.S1;
                                    c.V0 = c.S1 << 3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 17, 3, c.V0, t34);
                                    }
                                    t35 = c.V0;
                                    t36 = c.S1;
                                    c.V0 = t35 + t36;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 17, c.V0, t35, t36);
                                    }
                                    t37 = c.V0;
                                    c.V0 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 2, 1, c.V0, t37);
                                    }
                                    t38 = c.V0;
                                    t39 = c.V1;
                                    c.V0 = t38 + t39;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 3, c.V0, t38, t39);
                                    }
                                    // The vertical value is the halfword at SP+60 plus the row's
                                    // halfword at offset 10, stored at block offset 6 (SP+22).
                                    // Both loads are unsigned, but only 16 bits are stored, so the
                                    // result matches a signed add. For example, 200 + 0xFFF0 gives
                                    // 0x100B8, stored as 0x00B8 = 184, the same as 200 - 16.
                                    c.V1 = e.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    }
                                    c.A1 = e.ReadU16(c.V0 + 10u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(5, c.V0 + 10u, c.A1);
                                    }
                                    t3a = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, t3a);
                                    }
                                    t3b = c.V1;
                                    t3c = c.A1;
                                    c.V1 = t3b + t3c;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 5, c.V1, t3b, t3c);
                                    }
                                    e.WriteU16(c.SP + 22u, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                    }
                                    // Row halfwords at offsets 4 and 6 are copied unchanged into
                                    // block offsets 8 and 10 (SP+24 and SP+26).
                                    c.V1 = e.ReadU16(c.V0 + 4u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.V0 + 4u, c.V1);
                                    }
                                    // Every GsSortFlipSprite call here gets the same three
                                    // arguments: A0 = SP+16 (the block), A1 = S3 (the caller's
                                    // first argument) and A2 = 13.
                                    c.A2 = 13u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(6, c.A2);
                                    }
                                    e.WriteU16(c.SP + 24u, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                                    }
                                    uint address1 = c.V0 + 6u;
                                    c.V0 = e.ReadU16(address1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, address1, c.V0);
                                    }
                                    c.A1 = c.S3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 19, c.A1);
                                    }
                                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                    }
                                    c.RA = 0x8010DD78u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // After the call, V0 is reset to 64. Both the skipped and the
                                    // non-skipped paths then reach the next block with V0 = 64,
                                    // whatever the call left in V0.
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                    c.V0 = 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                // The second sprite is submitted whenever record byte 2 is
                                // nonzero, regardless of S1. Its row comes from the table at
                                // 0x80118A24.
                                e.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                }
                                // This sprite uses 25 at block offset 12 (SP+28) and 480 at block
                                // offset 18 (SP+34), with 48 at offset 16 as before.
                                c.V0 = 25u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 28u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                                }
                                c.V1 = e.ReadU8(c.S2 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(3);
                                }
                                c.V0 = 48u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 32u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                                }
                                c.V0 = 480u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 34u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                }
                                // V0 becomes 18*S1 again, the offset of row S1 in this sprite's
                                // 18-byte-stride table.
                                t3d = c.S1;
                                c.V0 = c.S1 << 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 17, 3, c.V0, t3d);
                                }
                                t3e = c.V0;
                                t3f = c.S1;
                                c.V0 = t3e + t3f;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 17, c.V0, t3e, t3f);
                                }
                                t40 = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, t40);
                                }
                                // The zeros at block offsets 24 and 26 written here are also what
                                // the third and fourth sprites submit, since neither rewrites
                                // them.
                                e.WriteU16(c.SP + 42u, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(0, c.SP + 42u, 0u);
                                }
                                e.WriteU16(c.SP + 40u, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(0, c.SP + 40u, 0u);
                                }
                                // The attribute is built the same way as for the first sprite:
                                // record byte 6 shifted into bit 23, ORed with 64.
                                t41 = c.V1;
                                c.V1 = c.V1 << 23;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 23, c.V1, t41);
                                }
                                t42 = c.V1;
                                c.V1 = c.V1 | 64u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Ori(3, 3, 64, c.V1, t42);
                                }
                                e.WriteU32(c.SP + 16u, c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                                }
                                // The table base is 0x80120000 - 30172 = 0x80118A24, and A0 holds
                                // the row address. For S1 = 5 this is 0x80118A24 + 90 =
                                // 0x80118A7E.
                                c.V1 = 0x80120000u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                t43 = c.V1;
                                c.V1 = c.V1 - 30172u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, -30172, c.V1, t43);
                                }
                                t44 = c.V0;
                                t45 = c.V1;
                                c.A0 = t44 + t45;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 2, 3, c.A0, t44, t45);
                                }
                                // Row bytes 0 and 2 go to block bytes 14 and 15, as for the first
                                // sprite.
                                c.V0 = e.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                e.WriteU8(c.SP + 30u, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                c.V0 = e.ReadU8(c.A0 + 2u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                e.WriteU8(c.SP + 31u, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                }
                                // Unlike the first sprite, this horizontal value gets no
                                // counter-driven adjustment. It is just the halfword at SP+56 plus
                                // row offset 8 (record byte 6 zero) or row offset 16 (nonzero).
                                c.V0 = e.ReadU8(c.S2 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                if (c.V0 == 0u) {
                                    // Zero byte 6 path. For example, SP+56 holding 100 and row
                                    // offset 8 holding 20 give 120.
                                    c.V1 = e.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = e.ReadU16(c.A0 + 8u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                                    }
                                    t46 = c.V1;
                                    t47 = c.V0;
                                    c.V1 = t46 + t47;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t46, t47);
                                    }
                                } else {
                                    // Nonzero byte 6 path. This reads row offset 16 and adds it to
                                    // the same base halfword.
                                    c.V1 = e.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = e.ReadU16(c.A0 + 16u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.A0 + 16u, c.V0);
                                    }
                                    t48 = c.V1;
                                    t49 = c.V0;
                                    c.V1 = t48 + t49;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t48, t49);
                                    }
                                }
                                // V0 is reloaded with the same table base 0x80118A24. S0 is set to
                                // 9*S1, kept in a callee-saved register so it survives this
                                // sprite's call and can be scaled for the third sprite's table.
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                t4a = c.V0;
                                c.V0 = c.V0 - 30172u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, -30172, c.V0, t4a);
                                }
                                t4b = c.S1;
                                c.S0 = c.S1 << 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(16, 17, 3, c.S0, t4b);
                                }
                                t4c = c.S0;
                                t4d = c.S1;
                                c.S0 = t4c + t4d;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(16, 16, 17, c.S0, t4c, t4d);
                                }
                                // The horizontal value was computed into V1 before the row address
                                // is recomputed, so it is stored to block offset 4 now, before V1
                                // is reused.
                                e.WriteU16(c.SP + 20u, (ushort)c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                                }
                                // V1 = 2 * S0 + base = 18*S1 + 0x80118A24, the same row address
                                // computed earlier for this sprite.
                                t4e = c.S0;
                                c.V1 = c.S0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 16, 1, c.V1, t4e);
                                }
                                t4f = c.V1;
                                t50 = c.V0;
                                c.V1 = t4f + t50;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, t4f, t50);
                                }
                                // The vertical value is the halfword at SP+60 plus row offset 10.
                                // Row offsets 4 and 6 fill block offsets 8 and 10, exactly as for
                                // the first sprite.
                                c.V0 = e.ReadU16(c.SP + 60u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                }
                                c.A1 = e.ReadU16(c.V1 + 10u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(5, c.V1 + 10u, c.A1);
                                }
                                t51 = c.SP;
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, t51);
                                }
                                t52 = c.V0;
                                t53 = c.A1;
                                c.V0 = t52 + t53;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 5, c.V0, t52, t53);
                                }
                                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                                }
                                c.V0 = e.ReadU16(c.V1 + 4u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                                }
                                c.A2 = 13u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                }
                                c.V0 = e.ReadU16(c.V1 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
                                }
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 19, c.A1);
                                }
                                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                }
                                // Second GsSortFlipSprite submission. S0 and S1 are expected to
                                // come back unchanged, since the next steps scale S0.
                                c.RA = 0x8010DE5Cu;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Third sprite: block offset 12 gets 28 and offset 18 gets 494.
                                // Offsets 24 and 26 are not written, so they keep the zeros stored
                                // for the second sprite.
                                c.V1 = e.ReadU8(c.S2 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(3);
                                }
                                c.V0 = 28u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 28u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                                }
                                c.V0 = 48u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 32u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                                }
                                c.V0 = 494u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                e.WriteU16(c.SP + 34u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                }
                                // The table base is 0x80120000 - 29792 = 0x80118BA0. S0 becomes 4
                                // * 9*S1 + base = 36*S1 + base, because rows here are 36 bytes
                                // apart. For S1 = 5 this is 0x80118BA0 + 180 = 0x80118C54.
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                t54 = c.V0;
                                c.V0 = c.V0 - 29792u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, -29792, c.V0, t54);
                                }
                                t55 = c.S0;
                                c.S0 = c.S0 << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(16, 16, 2, c.S0, t55);
                                }
                                t56 = c.S0;
                                t57 = c.V0;
                                c.S0 = t56 + t57;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(16, 16, 2, c.S0, t56, t57);
                                }
                                // The attribute is again record byte 6 << 23 | 64. It may be
                                // flipped by row flags below before the call.
                                t58 = c.V1;
                                c.V1 = c.V1 << 23;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 23, c.V1, t58);
                                }
                                t59 = c.V1;
                                c.V1 = c.V1 | 64u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Ori(3, 3, 64, c.V1, t59);
                                }
                                e.WriteU32(c.SP + 16u, c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                                }
                                // Row bytes 0 and 2 from the 36-byte-stride table go to block
                                // bytes 14 and 15.
                                c.V0 = e.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                e.WriteU8(c.SP + 30u, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                }
                                c.V0 = e.ReadU8(c.S0 + 2u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                e.WriteU8(c.SP + 31u, (byte)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                }
                                // The horizontal value again picks row offset 8 or 16 from record
                                // byte 6 and adds the halfword at SP+56, with no adjustment.
                                c.V0 = e.ReadU8(c.S2 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                if (c.V0 == 0u) {
                                    c.V1 = e.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = e.ReadU16(c.S0 + 8u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                                    }
                                    t5a = c.V1;
                                    t5b = c.V0;
                                    c.V1 = t5a + t5b;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t5a, t5b);
                                    }
                                } else {
                                    c.V1 = e.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    }
                                    c.V0 = e.ReadU16(c.S0 + 16u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.S0 + 16u, c.V0);
                                    }
                                    t5c = c.V1;
                                    t5d = c.V0;
                                    c.V1 = t5c + t5d;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t5c, t5d);
                                    }
                                }
                                // S0 is reset to the bare table base 0x80118BA0, and A0 gets 36*S1
                                // + base, the same row as before. The bare base in S0 is what the
                                // fourth sprite's row address is built from after the next call.
                                c.V0 = 0x80120000u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                t5e = c.V0;
                                c.S0 = c.V0 - 29792u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(16, 2, -29792, c.S0, t5e);
                                }
                                t5f = c.S1;
                                c.V0 = c.S1 << 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 17, 3, c.V0, t5f);
                                }
                                t60 = c.V0;
                                t61 = c.S1;
                                c.V0 = t60 + t61;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 17, c.V0, t60, t61);
                                }
                                t62 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, t62);
                                }
                                t63 = c.V0;
                                t64 = c.S0;
                                c.A0 = t63 + t64;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 2, 16, c.A0, t63, t64);
                                }
                                // The vertical value (SP+60 plus row offset 10) is stored at block
                                // offset 6. Row offsets 4 and 6 go to block offsets 8 and 10.
                                c.V0 = e.ReadU16(c.SP + 60u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                }
                                e.WriteU16(c.SP + 20u, (ushort)c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                                }
                                c.V1 = e.ReadU16(c.A0 + 10u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.A0 + 10u, c.V1);
                                }
                                t65 = c.V0;
                                t66 = c.V1;
                                c.V0 = t65 + t66;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, t65, t66);
                                }
                                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                                }
                                c.V0 = e.ReadU16(c.A0 + 4u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                                }
                                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                }
                                c.V0 = e.ReadU16(c.A0 + 6u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                                }
                                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                }
                                // If the signed halfword at row offset 12 equals exactly 1, bit 22
                                // (0x400000) of the attribute word in the block is flipped. Values
                                // such as 2 or -1 leave it unchanged. A1 temporarily holds the
                                // constant 1 for both flag comparisons.
                                c.V0 = (uint)(short)e.ReadU16(c.A0 + 12u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.A0 + 12u, c.V0);
                                }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                // Starting from byte 6 = 1 (0x00800040), flag 12 set gives
                                // 0x00C00040.
                                if (c.V0 != c.A1) {
                                    c.V1 = 0x400000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(3, c.V1);
                                    }
                                } else {
                                    c.V1 = 0x400000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(3, c.V1);
                                    }
                                    c.V0 = e.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                    }
                                    t67 = c.V0;
                                    t68 = c.V1;
                                    c.V0 = t67 ^ t68;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Bitwise(2, 2, 3, c.V0, t67, t68);
                                    }
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                }
                                // If the halfword at row offset 14 equals 1, bit 23 (0x800000) is
                                // flipped. Because record byte 6 also lands in bit 23, the two
                                // cancel. Byte 6 = 1 with only this flag set gives 0x00000040, and
                                // with both flags set gives 0x00400040.
                                c.V0 = (uint)(short)e.ReadU16(c.A0 + 14u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.A0 + 14u, c.V0);
                                }
                                // A0 is pointed back at the block in both arms, because it held
                                // the row address until now.
                                if (c.V0 != c.A1) {
                                    t69 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, t69);
                                    }
                                } else {
                                    t6a = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, t6a);
                                    }
                                    c.V0 = e.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                    }
                                    c.V1 = 0x800000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(3, c.V1);
                                    }
                                    t6b = c.V0;
                                    t6c = c.V1;
                                    c.V0 = t6b ^ t6c;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Bitwise(2, 2, 3, c.V0, t6b, t6c);
                                    }
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                }
                                // A1 is restored from S3 after being used for the flag constant 1,
                                // and A2 is set to 13 as for every submission.
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 19, c.A1);
                                }
                                c.A2 = 13u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.RA = 0x8010DF70u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // Third GsSortFlipSprite submission. The fourth sprite's row
                                // address is built from S0, which must survive this call.
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // The fourth sprite's row index is (2*S1 + 1) * 18 = 36*S1 + 18.
                                // That is the 18 bytes immediately after the third sprite's row in
                                // the same table. For S1 = 5: 11, then 99, then 198, so the row is
                                // 0x80118BA0 + 198 = 0x80118C66.
                                t6d = c.S1;
                                c.V0 = c.S1 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 17, 1, c.V0, t6d);
                                }
                                t6e = c.V0;
                                c.V0 = c.V0 + 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, 1, c.V0, t6e);
                                }
                                t6f = c.V0;
                                c.V1 = c.V0 << 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 2, 3, c.V1, t6f);
                                }
                                t70 = c.V1;
                                t71 = c.V0;
                                c.V1 = t70 + t71;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, t70, t71);
                                }
                                t72 = c.V1;
                                c.V1 = c.V1 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 3, 1, c.V1, t72);
                                }
                                t73 = c.V1;
                                t74 = c.S0;
                                c.A0 = t73 + t74;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 3, 16, c.A0, t73, t74);
                                }
                                // A zero signed halfword at the start of this row means no fourth
                                // sprite. Any nonzero value submits it, and the low byte of that
                                // same halfword becomes block byte 14.
                                c.V0 = (uint)(short)e.ReadU16(c.A0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.A0, c.V0);
                                }
                                if (c.V0 == 0u) {
                                    c.V0 = 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                } else {
                                    // This block rebuilds only offsets 0, 4, 6, 8, 10, 14 and 15.
                                    // Offset 12 (28), offsets 16 and 18 (48 and 494) and offsets
                                    // 24 and 26 (zero) carry over from the third sprite. The bit
                                    // 22 and bit 23 flips are discarded because the attribute word
                                    // is rebuilt from scratch.
                                    c.V0 = 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                    // The attribute is record byte 6 << 23 | 64, built in V0
                                    // because V1 is still needed for the row address.
                                    c.V0 = e.ReadU8(c.S2 + 6u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    t75 = c.V0;
                                    c.V0 = c.V0 << 23;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 2, 23, c.V0, t75);
                                    }
                                    t76 = c.V0;
                                    c.V0 = c.V0 | 64u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Ori(2, 2, 64, c.V0, t76);
                                    }
                                    e.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    }
                                    // Row bytes 0 and 2 of the second 18-byte half go to block
                                    // bytes 14 and 15.
                                    c.V0 = e.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    e.WriteU8(c.SP + 30u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                                    }
                                    c.V0 = e.ReadU8(c.A0 + 2u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    e.WriteU8(c.SP + 31u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                    }
                                    // The horizontal value again uses row offset 8 or 16 according
                                    // to record byte 6, added to the halfword at SP+56.
                                    c.V0 = e.ReadU8(c.S2 + 6u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    if (c.V0 == 0u) {
                                        c.V1 = e.ReadU16(c.SP + 56u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                        }
                                        c.V0 = e.ReadU16(c.A0 + 8u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                                        }
                                        t77 = c.V1;
                                        t78 = c.V0;
                                        c.V1 = t77 + t78;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 2, c.V1, t77, t78);
                                        }
                                    } else {
                                        c.V1 = e.ReadU16(c.SP + 56u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                        }
                                        c.V0 = e.ReadU16(c.A0 + 16u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(2, c.A0 + 16u, c.V0);
                                        }
                                        t79 = c.V1;
                                        t7a = c.V0;
                                        c.V1 = t79 + t7a;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 2, c.V1, t79, t7a);
                                        }
                                    }
                                    // A0 is reloaded with the base 0x80118BA0 because it was
                                    // reused. The row address 36*S1 + 18 + base is recomputed into
                                    // V1.
                                    c.A0 = 0x80120000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(4, c.A0);
                                    }
                                    t7b = c.A0;
                                    c.A0 = c.A0 - 29792u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 4, -29792, c.A0, t7b);
                                    }
                                    t7c = c.S1;
                                    c.V0 = c.S1 << 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 17, 1, c.V0, t7c);
                                    }
                                    t7d = c.V0;
                                    c.V0 = c.V0 + 1u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(2, 2, 1, c.V0, t7d);
                                    }
                                    e.WriteU16(c.SP + 20u, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                                    }
                                    t7e = c.V0;
                                    c.V1 = c.V0 << 3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(3, 2, 3, c.V1, t7e);
                                    }
                                    t7f = c.V1;
                                    t80 = c.V0;
                                    c.V1 = t7f + t80;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 2, c.V1, t7f, t80);
                                    }
                                    t81 = c.V1;
                                    c.V1 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(3, 3, 1, c.V1, t81);
                                    }
                                    t82 = c.V1;
                                    t83 = c.A0;
                                    c.V1 = t82 + t83;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 3, 4, c.V1, t82, t83);
                                    }
                                    // The vertical value (SP+60 plus row offset 10) goes to block
                                    // offset 6, and row offsets 4 and 6 go to offsets 8 and 10.
                                    c.V0 = e.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                                    }
                                    c.A1 = e.ReadU16(c.V1 + 10u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(5, c.V1 + 10u, c.A1);
                                    }
                                    t84 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, t84);
                                    }
                                    t85 = c.V0;
                                    t86 = c.A1;
                                    c.V0 = t85 + t86;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 2, 5, c.V0, t85, t86);
                                    }
                                    e.WriteU16(c.SP + 22u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                                    }
                                    c.V0 = e.ReadU16(c.V1 + 4u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                                    }
                                    c.A2 = 13u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(6, c.A2);
                                    }
                                    e.WriteU16(c.SP + 24u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                    }
                                    c.V0 = e.ReadU16(c.V1 + 6u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
                                    }
                                    c.A1 = c.S3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 19, c.A1);
                                    }
                                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                    }
                                    // Fourth GsSortFlipSprite submission, reached only when the
                                    // row's first halfword is nonzero.
                                    c.RA = 0x8010E04Cu;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                }
                                // The condition used for the first sprite is tested again. This
                                // block submits the 0x80118E94-table sprite only when S1 >= 7 and
                                // S1 != 18, exactly the cases skipped at the start. That sprite is
                                // therefore submitted last instead of first.
                                t87 = c.S1;
                                c.V0 = ((int)c.S1 < 7) ? 1u : 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 17, 7, c.V0, t87);
                                }
                                if (c.V0 != 0u) {
                                    c.V0 = 18u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                } else {
                                    c.V0 = 18u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // S1 == 18 was already handled by the early submission, so
                                    // nothing more is done.
                                    if (c.S1 == c.V0) {
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    } else {
                                        c.V0 = 64u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // This block rebuilds every field the early copy wrote, so
                                        // nothing left by the third or fourth sprite leaks into
                                        // it. That includes 28 at offset 12, 48 and 491 at offsets
                                        // 16 and 18, and zeros at offsets 24 and 26.
                                        e.WriteU32(c.SP + 16u, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                        }
                                        c.V0 = 28u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        e.WriteU16(c.SP + 28u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                                        }
                                        c.V1 = e.ReadU8(c.S2 + 6u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Invalidate(3);
                                        }
                                        c.V0 = 48u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                                        }
                                        c.V0 = 491u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                                        }
                                        // V0 = 18*S1, the row offset in the 0x80118E94 table, as
                                        // in the early copy.
                                        t88 = c.S1;
                                        c.V0 = c.S1 << 3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 17, 3, c.V0, t88);
                                        }
                                        t89 = c.V0;
                                        t8a = c.S1;
                                        c.V0 = t89 + t8a;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 2, 17, c.V0, t89, t8a);
                                        }
                                        t8b = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 1, c.V0, t8b);
                                        }
                                        e.WriteU16(c.SP + 42u, 0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(0, c.SP + 42u, 0u);
                                        }
                                        e.WriteU16(c.SP + 40u, 0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(0, c.SP + 40u, 0u);
                                        }
                                        // The attribute is record byte 6 << 23 | 64, replacing the
                                        // 64 stored just before.
                                        t8c = c.V1;
                                        c.V1 = c.V1 << 23;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 3, 23, c.V1, t8c);
                                        }
                                        t8d = c.V1;
                                        c.V1 = c.V1 | 64u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Ori(3, 3, 64, c.V1, t8d);
                                        }
                                        e.WriteU32(c.SP + 16u, c.V1);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                                        }
                                        // Row address 0x80118E94 + 18*S1. Its bytes 0 and 2 become
                                        // block bytes 14 and 15.
                                        c.V1 = 0x80120000u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lui(3, c.V1);
                                        }
                                        t8e = c.V1;
                                        c.V1 = c.V1 - 29036u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(3, 3, -29036, c.V1, t8e);
                                        }
                                        t8f = c.V0;
                                        t90 = c.V1;
                                        c.V0 = t8f + t90;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 2, 3, c.V0, t8f, t90);
                                        }
                                        c.V1 = e.ReadU8(c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Invalidate(3);
                                        }
                                        e.WriteU8(c.SP + 30u, (byte)c.V1);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                                        }
                                        c.V0 = e.ReadU8(c.V0 + 2u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        // The table at 0x8005A848 is indexed by 180 times record
                                        // byte 9, through the same 3V, 48V, 45V, 180V sequence as
                                        // in the early copy.
                                        c.A0 = 0x80060000u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lui(4, c.A0);
                                        }
                                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                                        }
                                        c.V0 = e.ReadU8(c.S2 + 9u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        t91 = c.A0;
                                        c.A0 = c.A0 - 22456u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(4, 4, -22456, c.A0, t91);
                                        }
                                        t92 = c.V0;
                                        c.V1 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(3, 2, 1, c.V1, t92);
                                        }
                                        t93 = c.V1;
                                        t94 = c.V0;
                                        c.V1 = t93 + t94;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 2, c.V1, t93, t94);
                                        }
                                        t95 = c.V1;
                                        c.V0 = c.V1 << 4;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 3, 4, c.V0, t95);
                                        }
                                        t96 = c.V0;
                                        t97 = c.V1;
                                        c.V0 = t96 - t97;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(2, 2, 3, c.V0, t96, t97);
                                        }
                                        t98 = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, t98);
                                        }
                                        t99 = c.V0;
                                        t9a = c.A0;
                                        c.V1 = t99 + t9a;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 2, 4, c.V1, t99, t9a);
                                        }
                                        // The counter at row offset 116 works as before. Because
                                        // only one of the two copies runs per call, it is
                                        // decremented at most once per call.
                                        c.V0 = e.ReadU32(c.V1 + 116u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(2, c.V1 + 116u, c.V0);
                                        }
                                        // A zero counter means no adjustment and no write-back.
                                        if (c.V0 == 0u) {
                                            t9b = c.V0;
                                            c.V0 = c.V0 - 1u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, -1, c.V0, t9b);
                                            }
                                            c.A0 = 0u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Move(4, 0, c.A0);
                                            }
                                        } else {
                                            // A nonzero counter is decremented and stored. The
                                            // adjustment becomes (func_80014754 result & 3) - 2,
                                            // one of -2 to 1.
                                            t9c = c.V0;
                                            c.V0 = c.V0 - 1u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, -1, c.V0, t9c);
                                            }
                                            e.WriteU32(c.V1 + 116u, c.V0);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sw(2, c.V1 + 116u, c.V0);
                                            }
                                            c.RA = 0x8010E0FCu;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80014754(c, m);
                                            t9d = c.V0;
                                            c.V0 = c.V0 & 3u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Andi(2, 2, 3, c.V0, t9d);
                                            }
                                            t9e = c.V0;
                                            c.A0 = c.V0 - 2u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(4, 2, -2, c.A0, t9e);
                                            }
                                        }
                                        // The horizontal value is the word at SP+56 plus the
                                        // adjustment plus row offset 16 or 8, chosen by record
                                        // byte 6. It is truncated to 16 bits when stored.
                                        c.V0 = e.ReadU32(c.SP + 56u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(2, c.SP + 56u, c.V0);
                                        }
                                        c.V1 = e.ReadU8(c.S2 + 6u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Invalidate(3);
                                        }
                                        // Nonzero byte 6 selects row offset 16. The table address
                                        // is recomputed because V0 and V1 were reused by the
                                        // counter step.
                                        if (c.V1 != 0u) {
                                            ta0 = c.V0;
                                            ta1 = c.A0;
                                            c.A0 = ta0 + ta1;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(4, 2, 4, c.A0, ta0, ta1);
                                            }
                                            c.V0 = 0x80120000u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            tad = c.V0;
                                            c.V0 = c.V0 - 29036u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, -29036, c.V0, tad);
                                            }
                                            tae = c.S1;
                                            c.V1 = c.S1 << 3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(3, 17, 3, c.V1, tae);
                                            }
                                            taf = c.V1;
                                            tb0 = c.S1;
                                            c.V1 = taf + tb0;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(3, 3, 17, c.V1, taf, tb0);
                                            }
                                            tb1 = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(3, 3, 1, c.V1, tb1);
                                            }
                                            tb2 = c.V1;
                                            tb3 = c.V0;
                                            c.V1 = tb2 + tb3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(3, 3, 2, c.V1, tb2, tb3);
                                            }
                                            c.V0 = (uint)(short)e.ReadU16(c.V1 + 16u);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                                            }
                                            tb4 = c.A0;
                                            tb5 = c.V0;
                                            c.V0 = tb4 + tb5;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(2, 4, 2, c.V0, tb4, tb5);
                                            }
                                        } else {
                                            // Zero byte 6 selects row offset 8, with otherwise
                                            // identical steps.
                                            ta2 = c.V0;
                                            ta3 = c.A0;
                                            c.A0 = ta2 + ta3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(4, 2, 4, c.A0, ta2, ta3);
                                            }
                                            c.V0 = 0x80120000u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            ta4 = c.V0;
                                            c.V0 = c.V0 - 29036u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, -29036, c.V0, ta4);
                                            }
                                            ta5 = c.S1;
                                            c.V1 = c.S1 << 3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(3, 17, 3, c.V1, ta5);
                                            }
                                            ta6 = c.V1;
                                            ta7 = c.S1;
                                            c.V1 = ta6 + ta7;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(3, 3, 17, c.V1, ta6, ta7);
                                            }
                                            ta8 = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(3, 3, 1, c.V1, ta8);
                                            }
                                            ta9 = c.V1;
                                            taa = c.V0;
                                            c.V1 = ta9 + taa;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(3, 3, 2, c.V1, ta9, taa);
                                            }
                                            c.V0 = (uint)(short)e.ReadU16(c.V1 + 8u);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lh(2, c.V1 + 8u, c.V0);
                                            }
                                            tab = c.A0;
                                            tac = c.V0;
                                            c.V0 = tab + tac;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(2, 4, 2, c.V0, tab, tac);
                                            }
                                        }
                                        // The row address is rebuilt into V0 after the horizontal
                                        // value has been stored.
                                        c.V1 = 0x80120000u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lui(3, c.V1);
                                        }
                                        tb6 = c.V1;
                                        c.V1 = c.V1 - 29036u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(3, 3, -29036, c.V1, tb6);
                                        }
                                        e.WriteU16(c.SP + 20u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                        }
                                        tb7 = c.S1;
                                        c.V0 = c.S1 << 3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 17, 3, c.V0, tb7);
                                        }
                                        tb8 = c.V0;
                                        tb9 = c.S1;
                                        c.V0 = tb8 + tb9;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 2, 17, c.V0, tb8, tb9);
                                        }
                                        tba = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 2, 1, c.V0, tba);
                                        }
                                        tbb = c.V0;
                                        tbc = c.V1;
                                        c.V0 = tbb + tbc;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 2, 3, c.V0, tbb, tbc);
                                        }
                                        // The vertical value is the halfword at SP+60 plus row
                                        // offset 10. Row offsets 4 and 6 fill block offsets 8 and
                                        // 10.
                                        c.V1 = e.ReadU16(c.SP + 60u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                        }
                                        c.A1 = e.ReadU16(c.V0 + 10u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(5, c.V0 + 10u, c.A1);
                                        }
                                        tbd = c.SP;
                                        c.A0 = c.SP + 16u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, tbd);
                                        }
                                        tbe = c.V1;
                                        tbf = c.A1;
                                        c.V1 = tbe + tbf;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 5, c.V1, tbe, tbf);
                                        }
                                        e.WriteU16(c.SP + 22u, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                                        }
                                        c.V1 = e.ReadU16(c.V0 + 4u);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(3, c.V0 + 4u, c.V1);
                                        }
                                        c.A2 = 13u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(6, c.A2);
                                        }
                                        e.WriteU16(c.SP + 24u, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                                        }
                                        uint address2 = c.V0 + 6u;
                                        c.V0 = e.ReadU16(address2);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lh(2, address2, c.V0);
                                        }
                                        c.A1 = c.S3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(5, 19, c.A1);
                                        }
                                        e.WriteU16(c.SP + 26u, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                                        }
                                        // Final GsSortFlipSprite submission, with the same A0 =
                                        // SP+16, A1 = S3 and A2 = 13 as the others.
                                        c.RA = 0x8010E1B4u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every path, including the early returns after the guard tests, converges here. The
            // caller's RA and S0 to S3 are reloaded from the slots written in the prologue.
            c.RA = e.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 80u, c.RA);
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
            // The 88 bytes reserved at entry are released, so SP matches its value at entry. tc0
            // keeps the old SP for the tracker.
            uint tc0 = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 88, c.SP, tc0);
            }
        }
    }
}
