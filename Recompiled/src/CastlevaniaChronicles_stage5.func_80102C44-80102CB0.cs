/*
 * Draws a fixed number of sprites from one stack record whose values come from an object pointed
 * to by S0. The code runs on emulated CPU registers held in CpuContext and on PSMemory. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu under its MIPS
 * register number. func_80102C44_stage5 fills the record at SP+16, calls func_80028638 to fill the
 * halfwords at SP+56 and SP+60, then picks a 7-pass or a 5-pass GsSortSprite loop from the byte at
 * S0+9. func_80102CA8 and func_80102CB0_stage5 re-enter the 5-pass loop one pass at a time through
 * the dispatcher, then restore the caller's saved registers and drop the 88-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Needs an 88-byte frame already on SP, with S0 to S4 saved at SP+64 to SP+80 and RA at
        /// SP+84. S0 must point at the source object, V1 must hold the record's leading word, and
        /// S4 is passed as A1 to every GsSortSprite call. The function restores those registers and
        /// adds 88 to SP, so the frame is released here rather than by the code that built it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102C44_stage5(CpuContext c, IMemory m) {
            // The typed byte and halfword accessors live on PSMemory, so the cast fails if m is
            // any other IMemory.
            PSMemory e = (PSMemory) m;
            // These constant halfwords go at SP+32 and SP+34 of the record. They are written once
            // and stay unchanged for every pass of either loop.
            c.V0 = 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            }
            c.V0 = 484u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 34u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
            // V0 is loaded with 4096 before V1 is stored, so it is still held when the two
            // halfword writes at SP+46 and SP+44 come later.
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The full V1 word goes at SP+16, the start of the record, and its low byte goes
            // separately at SP+31. Both writes happen before the call, so neither depends on what
            // func_80028638 returns.
            e.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            }
            e.WriteU8(c.SP + 31u, (byte)(c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
            }
            e.WriteU16(c.SP + 46u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 46u, c.V0);
            }
            e.WriteU16(c.SP + 44u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            }
            // The halfword at S0+112 is sign-extended and then shifted left by 7. For example, 3
            // becomes 384 and -1 becomes 0xFFFFFF80. The result is stored as a full word at SP+48.
            c.V0 = (uint)(short)(e.ReadU16(c.S0 + 112u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 112u, c.V0);
            }
            uint t0 = c.SP;
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, (short)56, c.A2, t0);
            }
            uint t1 = c.V0;
            c.V0 = c.V0 << 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 7, c.V0, t1);
            }
            e.WriteU32(c.SP + 48u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            }
            // func_80028638 gets the words at S0+88 and S0+92, plus two stack addresses, SP+56 and
            // SP+60. Both loops read halfwords back from those two addresses on every pass.
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            }
            c.A1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            }
            uint t2 = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, (short)60, c.A3, t2);
            }
            // RA is set to the address that follows the call, which keeps the emulated return
            // register consistent for the callee.
            c.RA = 0x80102C88u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // This byte is the last read through the object pointer. S0 is then reused as the loop
            // counter, and its value is only recovered from SP+64 at the end.
            c.V0 = e.ReadU8(c.S0 + 9u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A zero byte selects seven sprites, with the SP+40 halfword starting at 56. Any other
            // value selects five sprites, starting at 40.
            if (c.V0 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
                }
                c.S3 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(19, c.S3);
                }
                c.S2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(18, c.S2);
                }
                c.S1 = 56u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
                // A0 points at the record for the first pass. Later passes get it from the reload
                // at the bottom of the loop.
                uint t9 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t9);
                }
                while (true) {
                    // Interrupts are polled once per pass, so a long draw still lets pending
                    // interrupts run between sprites.
                    Interrupts.Poll(c, m);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 20, c.A1);
                    }
                    c.A2 = 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // The current S1 value is written, and then S1 drops by 16. Over the seven
                    // passes, SP+40 receives 56, 40, 24, 8, 0xFFF8, 0xFFE8 and 0xFFD8, because the
                    // negative values are truncated to 16 bits.
                    e.WriteU16(c.SP + 40u, (ushort)(c.S1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(17, c.SP + 40u, c.S1);
                    }
                    uint t10 = c.S1;
                    c.S1 = c.S1 - 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)-16, c.S1, t10);
                    }
                    // Both halfwords are re-read from SP+56 and SP+60 on every pass and copied
                    // into SP+20 and SP+22. This is because GsSortSprite may change the record
                    // between passes.
                    c.V0 = e.ReadU16(c.SP + 56u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                    }
                    c.V1 = e.ReadU16(c.SP + 60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                    }
                    // The counter is incremented before the call and tested after it. Starting
                    // from 0, the test fails once S0 reaches 7, which gives exactly seven calls.
                    uint t11 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t11);
                    }
                    // These writes are repeated on every pass, even though S3 is 8 and S2 is 16
                    // throughout, so the record fields at SP+42, SP+24 and SP+26 are rewritten
                    // before each call.
                    e.WriteU16(c.SP + 42u, (ushort)(c.S3));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(19, c.SP + 42u, c.S3);
                    }
                    e.WriteU16(c.SP + 24u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                    }
                    e.WriteU16(c.SP + 26u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                    }
                    e.WriteU16(c.SP + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    }
                    e.WriteU16(c.SP + 22u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    }
                    c.RA = 0x80102D34u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The call receives A0 = SP+16 (the record), A1 = S4 and A2 = 15. Only the
                    // record contents change from one call to the next.
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    uint t12 = c.S0;
                    // The comparison is signed, matching slti. The loop exits when the counter is
                    // no longer below 7.
                    c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 16, (short)7, c.V0, t12);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    // Argument registers are not preserved across the call, so A0 is rebuilt
                    // before the next pass uses it.
                    uint t13 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t13);
                    }
                }
                // A0 is set again after the loop ends, so it leaves pointing at the record
                // whichever branch ran.
                uint t14 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t14);
                }
            } else {
                // This is the five-pass variant. S1 starts at 40, so SP+40 receives 40, 24, 8,
                // 0xFFF8 and 0xFFE8 across the passes.
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
                }
                c.S3 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(19, c.S3);
                }
                c.S2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(18, c.S2);
                }
                c.S1 = 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(17, c.S1);
                }
                uint t3 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t3);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 20, c.A1);
                    }
                    c.A2 = 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    e.WriteU16(c.SP + 40u, (ushort)(c.S1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(17, c.SP + 40u, c.S1);
                    }
                    uint t4 = c.S1;
                    c.S1 = c.S1 - 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)-16, c.S1, t4);
                    }
                    c.V0 = e.ReadU16(c.SP + 56u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                    }
                    c.V1 = e.ReadU16(c.SP + 60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                    }
                    uint t5 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, t5);
                    }
                    e.WriteU16(c.SP + 42u, (ushort)(c.S3));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(19, c.SP + 42u, c.S3);
                    }
                    e.WriteU16(c.SP + 24u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                    }
                    e.WriteU16(c.SP + 26u, (ushort)(c.S2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                    }
                    e.WriteU16(c.SP + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    }
                    e.WriteU16(c.SP + 22u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    }
                    // This return address is the same one func_80102CB0_stage5 uses, because that
                    // method runs this same loop body.
                    c.RA = 0x80102CDCu;
                    if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    uint t6 = c.S0;
                    // The loop exits once the counter reaches 5. Starting from 0, this gives five
                    // GsSortSprite calls.
                    c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 16, (short)5, c.V0, t6);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint t7 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t7);
                    }
                }
                uint t8 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t8);
                }
            }
            // The registers come back from the fixed slots the caller used, RA first and S0 last.
            // SP is only moved up by 88 after all six reads, because they are addressed relative
            // to the old SP.
            c.RA = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 84u, c.RA);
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
            uint t15 = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)88, c.SP, t15);
            }
        }
        /// <summary>
        /// Entry point at the top of the five-pass loop, just after the interrupt poll. It reloads
        /// A1 from S4 and sets A2 to 15, then continues at 0x80102CB0 through the dispatcher. S0 to
        /// S4, A0 and the stack record must already hold the loop's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CA8(CpuContext c, IMemory m) {
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 20, c.A1);
            }
            c.A2 = 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            // The jump to the next address goes through the runtime dispatcher rather than a
            // direct call, so whatever is registered for 0x80102CB0 runs next.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80102CB0u);
        }
        /// <summary>
        /// Runs one pass of the five-pass loop, starting at the SP+40 store. While the counter is
        /// still below 5, it hands the next pass to func_80102CA8. Each remaining pass therefore
        /// adds one C# call level instead of looping. When the counter reaches 5, it restores the
        /// caller's registers and releases the 88-byte frame, just as the end of
        /// func_80102C44_stage5 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CB0_stage5(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory) m;
            e.WriteU16(c.SP + 40u, (ushort)(c.S1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(17, c.SP + 40u, c.S1);
            }
            uint t0 = c.S1;
            // S1 keeps stepping down by 16 per pass, so a re-entered loop continues the same SP+40
            // sequence from wherever it left off.
            c.S1 = c.S1 - 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 17, (short)-16, c.S1, t0);
            }
            c.V0 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            }
            c.V1 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            }
            uint t1 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)1, c.S0, t1);
            }
            e.WriteU16(c.SP + 42u, (ushort)(c.S3));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(19, c.SP + 42u, c.S3);
            }
            e.WriteU16(c.SP + 24u, (ushort)(c.S2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(18, c.SP + 24u, c.S2);
            }
            e.WriteU16(c.SP + 26u, (ushort)(c.S2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(18, c.SP + 26u, c.S2);
            }
            e.WriteU16(c.SP + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            e.WriteU16(c.SP + 22u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            }
            c.RA = 0x80102CDCu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint t2 = c.S0;
            // The test is signed and follows the increment, so if S0 is already 5 or more on
            // entry, exactly one sprite is drawn before the exit.
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 16, (short)5, c.V0, t2);
            }
            if (c.V0 != 0u) {
                uint t3 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t3);
                }
                // After the rest of the loop returns through func_80102CA8, control comes back
                // here. The return stops the register restore below from running a second time on
                // the same frame.
                func_80102CA8(c, m);
                return;
            }
            uint t4 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short)16, c.A0, t4);
            }
            // This runs only on the pass that ends the loop. It reads the same slots as the tail
            // of func_80102C44_stage5 before releasing the frame.
            c.RA = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 84u, c.RA);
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
            uint t5 = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)88, c.SP, t5);
            }
        }
    }
}
