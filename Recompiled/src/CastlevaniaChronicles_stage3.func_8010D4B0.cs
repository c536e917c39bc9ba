/*
 * Updates one object whose base address arrives in A0. When the word at object+120 is nonzero, a
 * 180-byte partner record from the table at 0x8005A848 is linked to it. If byte object+2 is set,
 * it calls func_80027134 and may unlink the partner after a distance test, writing fixed values
 * into it. While a global halfword is zero, it then steps two countdowns, moves object+88 by 512
 * toward a bound and places the partner at an offset from the object. Otherwise a set byte
 * object+11 triggers a one-shot unlink and a call to func_8002959C.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Its effects are the memory writes to the object at A0, to its partner record and to its own
    /// stack frame. S0, S1, RA and SP are reloaded with their entry values before the method
    /// returns, whatever path is taken.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D4B0(CpuContext c, IMemory m) {
        // All reads and writes go through the PSMemory view, which provides the
        // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight pairs used below. The cast
        // throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var _seg7 = (PSMemory)m;
        // Allocates a 56-byte frame. SP+16..21 holds a copied 6-byte table, SP+24..35 a parameter
        // block for func_8002959C, and SP+40, +44 and +48 keep S0, S1 and RA. The _uorig locals
        // keep the value before each change so the tracker below sees both operands.
        uint _uorig1 = c.SP;
        c.SP = c.SP-56;
        // Each operation is followed by a guarded call that mirrors it into the Pgxp tracker.
        // These calls pass MIPS register numbers (29 SP, 17 S1, 16 S0, 31 RA, 4 A0, 2 V0, 3 V1)
        // and plain values, not the CpuContext, so the register values computed here never depend
        // on them.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -56, c.SP, _uorig1);
        }

        // S1, RA and S0 are saved before anything overwrites them: S1 takes the object base next,
        // S0 may take the partner address, and RA is reloaded before each call. These slots sit
        // above the table at SP+16 and the block at SP+24, so the locals cannot overwrite them.
        _seg7.WriteU32(c.SP + 44, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        }

        // The object base moves into S1, a callee-saved register, so it survives the calls to
        // func_80027134, func_80015C88 and func_8002959C. Every object field below is addressed as
        // an offset from S1.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        }

        // V0 here and T3 below form 0x80100978 (0x80100000 + 0x978), the source of the 6-byte
        // table that is copied onto the stack. The RA and S0 saves in between do not use V0.
        c.V0 = 0x80100000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }

        _seg7.WriteU32(c.SP + 48, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        }

        _seg7.WriteU32(c.SP + 40, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        }

        uint _uorig2 = c.V0;
        // T3 keeps the table address for the four reads that follow, so V0 can be reused.
        c.T3 = c.V0 + 0x978;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, 2424, c.T3, _uorig2);
        }

        // ReadWordLeft at T3+3 and ReadWordRight at T3 together put the four bytes at T3..T3+3
        // into T0, whatever the alignment of T3. The old value of T0 only supplies bytes that the
        // second half overwrites. After each of these loads the tracker is told the register no
        // longer holds a tracked value.
        c.T0 = _seg7.ReadWordLeft(c.T0, c.T3 + 3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        }

        c.T0 = _seg7.ReadWordRight(c.T0, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
        }

        // Table bytes 4 and 5 are loaded sign-extended into T1 and T2. Only their low byte is
        // stored back, so the sign extension does not change the copy.
        c.T1 = (uint)(sbyte)(_seg7.ReadU8(c.T3 + 4));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
        }

        c.T2 = (uint)(sbyte)(_seg7.ReadU8(c.T3 + 5));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
        }

        // WriteWordLeft at SP+19 and WriteWordRight at SP+16 store T0 to SP+16..19, and the two
        // byte stores finish the copy at SP+20 and SP+21. The copy lives only in this frame. The
        // second countdown near the end indexes it as SP+16 plus the byte at object+8.
        _seg7.WriteWordLeft(c.SP + 19, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
        }

        _seg7.WriteWordRight(c.SP + 16, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
        }

        _seg7.WriteU8(c.SP + 20, (byte)c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
        }

        _seg7.WriteU8(c.SP + 21, (byte)c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 21, c.T2);
        }

        // The word at object+120 acts as a link flag. When it is nonzero, the word at object+124
        // selects the partner record and its address is computed into S0. When it is zero, S0
        // keeps the caller's value, and every later write through S0 comes only after object+120
        // has been read as nonzero.
        c.V0 = _seg7.ReadU32(c.S1 + 120);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
        }

        if (c.V0 != 0) {
            c.V1 = _seg7.ReadU32(c.S1 + 124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 124, c.V1);
            }

            uint _uorig3 = c.V1;
            // These shifts, the add and the subtract multiply the index at object+124 by 180
            // without a multiply: i << 1 = 2i, 2i + i = 3i, 3i << 4 = 48i, 48i - 3i = 45i, and 45i
            // << 2 = 180i. For index 2 the result is 360 (0x168).
            c.V0 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, _uorig3);
            }

            uint _uorig4 = c.V0;
            uint _uorig5 = c.V1;
            c.V0 = _uorig4 + _uorig5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _uorig4, _uorig5);
            }

            uint _uorig6 = c.V0;
            c.V1 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, _uorig6);
            }

            uint _uorig7 = c.V1;
            uint _uorig8 = c.V0;
            c.V1 = _uorig7 - _uorig8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, _uorig7, _uorig8);
            }

            uint _uorig9 = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, _uorig9);
            }

            // 0x80060000 - 0x57B8 = 0x8005A848 is the base of the 180-byte records, so S0 =
            // 0x8005A848 + 180 * index. Index 2 gives 0x8005A9B0.
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }

            uint _uorig10 = c.V0;
            c.V0 = c.V0 - 0x57B8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -22456, c.V0, _uorig10);
            }

            uint _uorig11 = c.V1;
            uint _uorig12 = c.V0;
            // S0 holds the partner record address from here on. It is set only on this path and
            // sits in a callee-saved register, so it is still valid after func_80027134 returns.
            c.S0 = _uorig11 + _uorig12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, _uorig11, _uorig12);
            }
        }

        // The byte at object+2 chooses between the two main paths. Nonzero runs func_80027134, the
        // unlink tests, the two countdowns and the movement step. Zero runs the one-shot path
        // gated by object+11.
        c.V0 = _seg7.ReadU8(c.S1 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }

        if (c.V0 != 0) {
            // func_80027134 gets the object base in A0, and RA is set to 0x8010D53C before the
            // call. Its V0 result decides between the forced unlink and the distance test.
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }

            c.RA = 0x8010D53C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }

            CastlevaniaChronicles_main.func_80027134(c, m);
            // 4294967295 is 0xFFFFFFFF, the 32-bit value -1 that the result of func_80027134 is
            // compared with.
            c.V1 = 4294967295;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            }

            // On a result of -1, the link word is read before the clears, so the choice below sees
            // its value as of now. Object bytes 1, 4 and 3 are cleared on both arms. Only a
            // nonzero link also clears the link word, clears partner bytes 1, 4 and 3, and sets
            // partner byte 10 to 255. With a zero link, S0 may still hold the caller's value, so
            // those partner writes have to stay inside the nonzero arm.
            if (c.V0 == c.V1) {
                c.V0 = _seg7.ReadU32(c.S1 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                }

                _seg7.WriteU8(c.S1 + 1, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                }

                _seg7.WriteU8(c.S1 + 4, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                }

                if (c.V0 == 0) {
                    _seg7.WriteU8(c.S1 + 3, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                    }
                } else {
                    _seg7.WriteU8(c.S1 + 3, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                    }

                    c.V0 = 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    // Clearing the link before the partner writes is harmless, because S0 was
                    // computed earlier and is not derived again from object+120.
                    _seg7.WriteU32(c.S1 + 120, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0);
                    }

                    _seg7.WriteU8(c.S0 + 1, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                    }

                    _seg7.WriteU8(c.S0 + 4, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                    }

                    _seg7.WriteU8(c.S0 + 3, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    }

                    _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                    }
                }
            } else {
                // For any other result, a set link is broken only when |object+88 + 8 - word at
                // 0x8005A808| < 18432, in signed 32-bit arithmetic. With a zero link nothing
                // happens here, and S0 is neither read nor written.
                c.V0 = _seg7.ReadU32(c.S1 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                }

                if (c.V0 == 0) {
                    c.V0 = 0x80060000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 0x80060000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = _seg7.ReadU32(c.S1 + 88);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                    }

                    // 0x80060000 - 0x57F8 = 0x8005A808 is the global word that object+88, plus 8,
                    // is compared with.
                    uint _address1 = c.V0 - 0x57F8;
                    c.V0 = _seg7.ReadU32(_address1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, _address1, c.V0);
                    }

                    uint _uorig13 = c.V1;
                    c.V1 = c.V1 + 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 8, c.V1, _uorig13);
                    }

                    uint _uorig14 = c.V1;
                    uint _uorig15 = c.V0;
                    c.V1 = _uorig14 - _uorig15;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, _uorig14, _uorig15);
                    }

                    // A negative difference is negated to get its size. Example: object+88 =
                    // 0x3000 and a global of 0x5000 give 0x3008 - 0x5000 = -8184, negated to 8184,
                    // which is below 18432, so the partner is unlinked. A difference of exactly
                    // -2^31 stays negative after negation and so also passes the test.
                    if ((int)c.V1 < 0) {
                        uint _uorig16 = 0;
                        uint _uorig17 = c.V1;
                        c.V1 = _uorig16 - _uorig17;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, _uorig16, _uorig17);
                        }
                    }

                    uint _uorig18 = c.V1;
                    // slti gives 1 when the size is under 18432 (0x4800). A 1 selects the
                    // unlink-and-launch arm; a 0 leaves the link as it is.
                    c.V1 = (uint)((int)c.V1 < 18432 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, 18432, c.V1, _uorig18);
                    }

                    if (c.V1 == 0) {
                        c.V0 = 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        // Clears both the partner index at +124 and the link at +120, so later
                        // calls stop computing S0. S0 still points at the record for the writes
                        // that follow in this call.
                        _seg7.WriteU32(c.S1 + 124, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 124, 0);
                        }

                        _seg7.WriteU32(c.S1 + 120, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0);
                        }

                        // The partner's byte 6 is read first, and only whether it is zero or not
                        // decides the sign of the word written to partner+96 below.
                        c.V1 = _seg7.ReadU8(c.S0 + 6);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        }

                        // Writes fixed values into the partner: byte 5 = 4, word +116 = 64 and
                        // word +100 = 0. Byte 10 gets 255 in either arm below.
                        _seg7.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        }

                        c.V0 = 64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        _seg7.WriteU32(c.S0 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                        }

                        c.V0 = 255;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        _seg7.WriteU32(c.S0 + 100, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 100, 0);
                        }

                        // Partner+96 becomes +256 when its byte 6 is nonzero and -256 (0xFFFFFF00)
                        // when it is zero, but is 0 whenever the global byte at 0x800592EC is
                        // below 3. Example: byte 6 = 1 and a global byte of 5 give 256, while a
                        // global byte of 2 gives 0 whatever byte 6 holds.
                        if (c.V1 != 0) {
                            _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                            }

                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }

                            // 0x80060000 - 0x6D14 = 0x800592EC. sltiu compares the zero-extended
                            // byte with 3, so only the values 0, 1 and 2 produce the zero result.
                            c.V0 = _seg7.ReadU8(c.V0 - 0x6D14);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            }

                            uint _uorig20 = c.V0;
                            c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 3, c.V0, _uorig20);
                            }

                            // Both arms load 256 into V0, but only this arm stores it; the other
                            // arm stores 0.
                            if (c.V0 == 0) {
                                c.V0 = 256;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S0 + 96, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                }
                            } else {
                                c.V0 = 256;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S0 + 96, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0);
                                }
                            }
                        } else {
                            // Mirror of the nonzero arm with the opposite sign: partner+96 gets
                            // 0xFFFFFF00 (-256) unless the global byte is below 3, in which case
                            // it gets 0.
                            _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                            }

                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }

                            c.V0 = _seg7.ReadU8(c.V0 - 0x6D14);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            }

                            uint _uorig19 = c.V0;
                            c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 3, c.V0, _uorig19);
                            }

                            if (c.V0 != 0) {
                                c.V0 = 4294967040;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S0 + 96, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0);
                                }
                            } else {
                                c.V0 = 4294967040;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S0 + 96, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                }
                            }
                        }
                    }
                }
            }

            // 0x80060000 - 0x6CE4 = 0x8005931C. Both countdowns and the movement step run only
            // while this halfword is zero. Any nonzero value jumps straight to the epilogue and
            // leaves the counters unchanged. The halfword is read unsigned, which makes no
            // difference to a zero test.
            c.V0 = 0x80060000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }

            uint _address2 = c.V0 - 0x6CE4;
            c.V0 = _seg7.ReadU16(_address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _address2, c.V0);
            }

            if (c.V0 == 0) {
                // Byte object+5 is a two-state phase and halfword object+84 is its countdown. When
                // phase 1 expires, it switches to phase 0 with a reload of 48; when phase 0
                // expires, it switches to phase 1 with a reload of 8. A phase value other than 0
                // or 1 is left untouched and skips the movement step.
                c.V1 = _seg7.ReadU8(c.S1 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }

                if (c.V1 != 0) {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    if (c.V1 == c.V0) {
                        c.V0 = _seg7.ReadU16(c.S1 + 84);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                        }

                        uint _uorig36 = c.V0;
                        // The counter is decremented as a 16-bit value and tested after masking
                        // with 0xFFFF. A counter already at 0 wraps to 0xFFFF and does not switch
                        // the phase, so it then needs 65535 more calls. A counter of 1 becomes 0
                        // and switches at once.
                        c.V0 = c.V0 - 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, _uorig36);
                        }

                        _seg7.WriteU16(c.S1 + 84, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                        }

                        uint _uorig37 = c.V0;
                        c.V0 = c.V0 & 65535;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65535, c.V0, _uorig37);
                        }

                        if (c.V0 != 0) {
                            c.V0 = 48;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 48;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }

                            // Phase 1 has expired: the phase goes back to 0 and the counter is
                            // reloaded with 48.
                            _seg7.WriteU8(c.S1 + 5, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5, 0);
                            }

                            _seg7.WriteU16(c.S1 + 84, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                            }
                        }
                    }
                } else {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    c.V0 = _seg7.ReadU16(c.S1 + 84);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                    }

                    uint _uorig21 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, _uorig21);
                    }

                    _seg7.WriteU16(c.S1 + 84, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                    }

                    uint _uorig22 = c.V0;
                    c.V0 = c.V0 & 65535;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65535, c.V0, _uorig22);
                    }

                    if (c.V0 != 0) {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        // Phase 0 has expired: the phase becomes 1 and the counter is reloaded
                        // with 8. The movement step below still runs in this call, because it lies
                        // outside the counter test.
                        _seg7.WriteU8(c.S1 + 5, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
                        }

                        c.V0 = 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        _seg7.WriteU16(c.S1 + 84, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                        }
                    }

                    // Byte object+6 gives the direction of the step on object+88: nonzero adds
                    // 512, zero subtracts 512. The bound comes from the signed halfword at
                    // 0x80059248, shifted left by 8 so it is compared on the same scale as
                    // object+88.
                    c.V0 = _seg7.ReadU8(c.S1 + 6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }

                    // _skipped records that the bound was crossed while the link was already zero,
                    // so the partner-follow step is bypassed. _attach records that the partner
                    // should be placed; V0 then holds the value to store at partner+88 when
                    // control reaches the placement block.
                    bool _skipped = false;
                    bool _attach = false;
                    if (c.V0 != 0) {
                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        // Positive direction: the new value is object+88 + 512 and the bound is (h
                        // + 320) << 8, where h is the sign-extended halfword. Example: h = 100
                        // gives 420 << 8 = 107520, and a stepped value of 107600 is past it, which
                        // triggers the unlink.
                        c.V1 = _seg7.ReadU32(c.S1 + 88);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        }

                        uint _address3 = c.V0 - 0x6DB8;
                        // The halfword is sign-extended here, so a negative h gives a negative
                        // bound in the signed compare below.
                        c.V0 = (uint)(short)_seg7.ReadU16(_address3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _address3, c.V0);
                        }

                        uint _uorig29 = c.V1;
                        c.V1 = c.V1 + 512;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 512, c.V1, _uorig29);
                        }

                        uint _uorig30 = c.V0;
                        c.V0 = c.V0 + 320;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 320, c.V0, _uorig30);
                        }

                        uint _uorig31 = c.V0;
                        c.V0 = c.V0 << 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, _uorig31);
                        }

                        uint _uorig32 = c.V0;
                        uint _uorig33 = c.V1;
                        c.V0 = (uint)((int)_uorig32 < (int)_uorig33 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, _uorig32, _uorig33);
                        }

                        // The stepped value is stored on both arms. Only when it has passed the
                        // bound does the second arm also clear object bytes 1, 4 and 3 and, if
                        // linked, unlink the partner with the same writes as for the -1 result.
                        if (c.V0 == 0) {
                            _seg7.WriteU32(c.S1 + 88, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                            }
                        } else {
                            _seg7.WriteU32(c.S1 + 88, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                            }

                            // The link is read before the clears. A zero link sets _skipped; a
                            // nonzero link is cleared here, so the follow step below reads zero
                            // and does not place the partner.
                            c.V0 = _seg7.ReadU32(c.S1 + 120);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                            }

                            _seg7.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            }

                            _seg7.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            }

                            if (c.V0 == 0) {
                                _seg7.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                }

                                _skipped = true;
                            } else {
                                _seg7.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                }

                                c.V0 = 255;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S1 + 120, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0);
                                }

                                _seg7.WriteU8(c.S0 + 1, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                                }

                                _seg7.WriteU8(c.S0 + 4, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                                }

                                _seg7.WriteU8(c.S0 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                                }

                                _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                                }
                            }
                        }

                        // The follow step reads the link again because it may just have been
                        // cleared. It also needs partner byte 2 to be nonzero before it copies the
                        // direction and places the partner.
                        if (!_skipped) {
                            c.V0 = _seg7.ReadU32(c.S1 + 120);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                            }

                            if (c.V0 != 0) {
                                c.V0 = _seg7.ReadU8(c.S0 + 2);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                }

                                if (c.V0 != 0) {
                                    c.V0 = _seg7.ReadU8(c.S1 + 6);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    }

                                    // The partner takes the object's direction byte, and its +88
                                    // is set 0x1100 (4352, which is 17 << 8) beyond the object's
                                    // updated +88. Example: object+88 = 107000 gives partner+88 =
                                    // 111352.
                                    _seg7.WriteU8(c.S0 + 6, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                                    }

                                    c.V0 = _seg7.ReadU32(c.S1 + 88);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                                    }

                                    uint _uorig34 = c.V0;
                                    c.V0 = c.V0 + 0x1100;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 4352, c.V0, _uorig34);
                                    }

                                    _attach = true;
                                }
                            }
                        }
                    } else {
                        // Negative direction: the new value is object+88 - 512 and the bound is (h
                        // - 64) << 8. Here the new value is stored before the compare, and the
                        // unlink runs when it is below the bound. Example: h = 100 gives 36 << 8 =
                        // 9216, and a stepped value of 9000 is below it.
                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V1 = _seg7.ReadU32(c.S1 + 88);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                        }

                        uint _address4 = c.V0 - 0x6DB8;
                        c.V0 = (uint)(short)_seg7.ReadU16(_address4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _address4, c.V0);
                        }

                        uint _uorig23 = c.V1;
                        c.V1 = c.V1 - 512;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -512, c.V1, _uorig23);
                        }

                        uint _uorig24 = c.V0;
                        c.V0 = c.V0 - 64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -64, c.V0, _uorig24);
                        }

                        uint _uorig25 = c.V0;
                        c.V0 = c.V0 << 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, _uorig25);
                        }

                        _seg7.WriteU32(c.S1 + 88, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                        }

                        uint _uorig26 = c.V1;
                        uint _uorig27 = c.V0;
                        c.V1 = (uint)((int)_uorig26 < (int)_uorig27 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 3, 2, c.V1, _uorig26, _uorig27);
                        }

                        if (c.V1 != 0) {
                            // Same unlink as in the positive direction. Object bytes 1, 4 and 3
                            // are cleared. With a nonzero link, the link word and partner bytes 1,
                            // 4 and 3 are also cleared, and partner byte 10 is set to 255.
                            c.V0 = _seg7.ReadU32(c.S1 + 120);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                            }

                            _seg7.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            }

                            _seg7.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            }

                            if (c.V0 == 0) {
                                _seg7.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                }

                                _skipped = true;
                            } else {
                                _seg7.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                }

                                c.V0 = 255;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }

                                _seg7.WriteU32(c.S1 + 120, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0);
                                }

                                _seg7.WriteU8(c.S0 + 1, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                                }

                                _seg7.WriteU8(c.S0 + 4, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                                }

                                _seg7.WriteU8(c.S0 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                                }

                                _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                                }
                            }
                        }

                        if (!_skipped) {
                            // Same follow test as in the positive direction. Here the partner is
                            // placed 256 (1 << 8) before the object's updated +88, instead of
                            // 0x1100 after it.
                            c.V0 = _seg7.ReadU32(c.S1 + 120);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                            }

                            if (c.V0 != 0) {
                                c.V0 = _seg7.ReadU8(c.S0 + 2);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                }

                                if (c.V0 != 0) {
                                    c.V0 = _seg7.ReadU8(c.S1 + 6);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    }

                                    _seg7.WriteU8(c.S0 + 6, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                                    }

                                    c.V0 = _seg7.ReadU32(c.S1 + 88);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                                    }

                                    uint _uorig28 = c.V0;
                                    c.V0 = c.V0 - 256;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -256, c.V0, _uorig28);
                                    }

                                    _attach = true;
                                }
                            }
                        }
                    }

                    // Places the partner. Its +88 receives the value that the chosen direction
                    // path left in V0, and its +92 is set to object+92 + 0x1800 (6144, which is 24
                    // << 8). Example: object+92 = 20000 gives partner+92 = 26144.
                    if (_attach) {
                        _seg7.WriteU32(c.S0 + 88, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                        }

                        c.V0 = _seg7.ReadU32(c.S1 + 92);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                        }

                        uint _uorig35 = c.V0;
                        c.V0 = c.V0 + 0x1800;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 6144, c.V0, _uorig35);
                        }

                        _seg7.WriteU32(c.S0 + 92, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        }
                    }
                }

                // The word at object+116 is a second countdown, stepped on every call that gets
                // here whatever the phase. When it reaches zero, the zero is stored and at once
                // replaced by 8, and the table index advances. A starting value of 0 wraps to
                // 0xFFFFFFFF and does not trigger the reload.
                c.V0 = _seg7.ReadU32(c.S1 + 116);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                }

                uint _uorig38 = c.V0;
                c.V0 = c.V0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, _uorig38);
                }

                if (c.V0 != 0) {
                    _seg7.WriteU32(c.S1 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    }
                } else {
                    _seg7.WriteU32(c.S1 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                    }

                    c.V1 = 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    }

                    // The byte index at object+8 advances by one and is stored truncated to a
                    // byte. It is then used to read the copied table at SP+16, which A0 now points
                    // to.
                    c.V0 = _seg7.ReadU8(c.S1 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }

                    uint _uorig39 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, _uorig39);
                    }

                    _seg7.WriteU32(c.S1 + 116, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 116, c.V1);
                    }

                    uint _uorig40 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, _uorig40);
                    }

                    _seg7.WriteU8(c.S1 + 8, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 8, c.V0);
                    }

                    uint _uorig41 = c.V0;
                    c.V0 = c.V0 & 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, _uorig41);
                    }

                    uint _uorig42 = c.A0;
                    uint _uorig43 = c.V0;
                    c.V0 = _uorig42 + _uorig43;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, _uorig42, _uorig43);
                    }

                    // An entry of 255 marks the end of the table: if the advanced index lands on a
                    // 255 entry, the index restarts at 0. For example, if entry 4 held 255,
                    // advancing from 3 would reset the index to 0, and entry 0 would be the one
                    // copied.
                    c.V1 = _seg7.ReadU8(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }

                    c.V0 = 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    if (c.V1 == c.V0) {
                        _seg7.WriteU8(c.S1 + 8, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 8, 0);
                        }
                    }

                    c.V0 = _seg7.ReadU8(c.S1 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }

                    uint _uorig44 = c.A0;
                    uint _uorig45 = c.V0;
                    c.V0 = _uorig44 + _uorig45;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, _uorig44, _uorig45);
                    }

                    // The index is read again after the possible reset, so object+9 receives 255
                    // only when entry 0 itself is 255.
                    c.V0 = _seg7.ReadU8(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }

                    _seg7.WriteU8(c.S1 + 9, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                    }
                }
            }
        } else {
            // When object+2 is zero, the byte at object+11 acts as a one-shot trigger. If set,
            // this branch runs and ends by clearing it, so a later call with the same state does
            // nothing here.
            c.V0 = _seg7.ReadU8(c.S1 + 11);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }

            if (c.V0 != 0) {
                // func_80015C88 is called with 4 in A0, and RA is set to 0x8010D840 first. Its
                // result is not used; the link word is read again after it returns.
                c.A0 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }

                c.RA = 0x8010D840;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }

                CastlevaniaChronicles_main.func_80015C88(c, m);
                // Same unlink-and-launch writes as after the distance test. With a nonzero link,
                // the index and link words are cleared. The partner gets byte 5 = 4, word +116 =
                // 64, word +100 = 0 and byte 10 = 255, and +96 becomes +256, -256 or 0 according
                // to its byte 6 and the global byte at 0x800592EC.
                c.V0 = _seg7.ReadU32(c.S1 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                }

                if (c.V0 == 0) {
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    _seg7.WriteU32(c.S1 + 124, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 124, 0);
                    }

                    _seg7.WriteU32(c.S1 + 120, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0);
                    }

                    c.V1 = _seg7.ReadU8(c.S0 + 6);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }

                    _seg7.WriteU8(c.S0 + 5, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    }

                    c.V0 = 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    _seg7.WriteU32(c.S0 + 116, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    }

                    c.V0 = 255;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    _seg7.WriteU32(c.S0 + 100, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 100, 0);
                    }

                    if (c.V1 != 0) {
                        _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                        }

                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = _seg7.ReadU8(c.V0 - 0x6D14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }

                        uint _uorig47 = c.V0;
                        c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 3, c.V0, _uorig47);
                        }

                        if (c.V0 == 0) {
                            c.V0 = 256;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }

                            _seg7.WriteU32(c.S0 + 96, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            }
                        } else {
                            c.V0 = 256;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }

                            _seg7.WriteU32(c.S0 + 96, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0);
                            }
                        }
                    } else {
                        _seg7.WriteU8(c.S0 + 10, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                        }

                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = _seg7.ReadU8(c.V0 - 0x6D14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }

                        uint _uorig46 = c.V0;
                        c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 3, c.V0, _uorig46);
                        }

                        if (c.V0 != 0) {
                            c.V0 = 4294967040;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }

                            _seg7.WriteU32(c.S0 + 96, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0);
                            }
                        } else {
                            c.V0 = 4294967040;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }

                            _seg7.WriteU32(c.S0 + 96, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            }
                        }
                    }
                }

                // Builds a parameter block on the stack at SP+24 for func_8002959C: the word at
                // block+4 is 15, and the bytes at block+10 and block+11 are 15 and 31. The other
                // arguments are object+88 in A1, object+92 in A2 and 2 in A3.
                uint _uorig48 = c.SP;
                c.A0 = c.SP + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, _uorig48);
                }

                c.V0 = 15;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                _seg7.WriteU32(c.SP + 28, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
                }

                _seg7.WriteU8(c.SP + 34, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 34, c.V0);
                }

                c.V0 = 31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                _seg7.WriteU8(c.SP + 35, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 35, c.V0);
                }

                c.A1 = _seg7.ReadU32(c.S1 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                }

                c.A2 = _seg7.ReadU32(c.S1 + 92);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S1 + 92, c.A2);
                }

                c.A3 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }

                c.RA = 0x8010D8E4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }

                // After the call, the trigger byte +11 is cleared together with bytes +1, +4 and
                // +3 and the phase counter at +84. Object+5 and the countdown at +116 keep their
                // values.
                CastlevaniaChronicles_main.func_8002959C(c, m);
                _seg7.WriteU8(c.S1 + 11, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 11, 0);
                }

                _seg7.WriteU8(c.S1 + 1, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                }

                _seg7.WriteU16(c.S1 + 84, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S1 + 84, 0);
                }

                _seg7.WriteU8(c.S1 + 4, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                }

                _seg7.WriteU8(c.S1 + 3, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                }
            }

        }

        // Epilogue reached from every path: RA, S1 and S0 are reloaded from the frame, and SP goes
        // back up by the same 56 bytes taken at entry, which discards the stack table and the
        // parameter block.
        c.RA = _seg7.ReadU32(c.SP + 48);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        }

        c.S1 = _seg7.ReadU32(c.SP + 44);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        }

        c.S0 = _seg7.ReadU32(c.SP + 40);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        }

        uint _uorig49 = c.SP;
        c.SP = c.SP + 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, _uorig49);
        }

    }
}
