/*
 * Advances a per-object state machine whose state word sits at offset 156 of the structure passed
 * in A0, working on an emulated MIPS register context with a 32-byte stack frame that saves S0 and
 * RA. State 0 counts a 16-bit timer at offset 86 down and switches to state 1 when it reaches
 * zero. State 1 waits until the object pointed to by offset 124 holds 2 at its offset 140, then
 * adopts state 2 and sets several fields. State 2 moves the word pair at offsets 96 and 100 by
 * steps from two helper calls, but only while their magnitudes sum to 196607 or less. States 0 and
 * 1 then call func_80029720 with the object unless the linked object's byte at offset 1 equals
 * 138.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801078F4(CpuContext c, IMemory m) {
        // The cast needs a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint t3;
        uint t4;
        uint t2;
        uint t1;
        uint t0;
        uint t5;
        // Set only on the state 0 and state 1 paths, so state 2, negative states and states above
        // 2 skip the closing byte test and helper call.
        bool checkObject = false;
        // Each Pgxp.CpuTracking block mirrors the operation just done into the PGXP tracker using
        // MIPS register numbers (29 is SP, 16 is S0, 31 is RA); the values computed here are the
        // same whether tracking is on or off.
        t0 = c.SP;
        // The 32-byte frame keeps S0 at SP+24 and RA at SP+28, and SP+16 and SP+18 later serve as
        // two halfword result slots for a helper.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t0);
        }
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // S0 holds the object pointer across the helper calls because A0 is reused for arguments;
        // the caller's S0 was saved just above and is restored at exit.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // A1 is 1, the state value tested next.
        c.A1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        }
        // V1 is the state word, and A0 the linked object pointer from offset 124 that state 1
        // inspects and the closing byte test reads.
        c.V1 = mem.ReadU32(c.S0 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 124u, c.A0);
        }
        if (c.V1 == c.A1) {
            t1 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, (short)2, c.V0, t1);
            }
            // The linked object's word at offset 140 must be exactly 2 for the transition; any
            // other value writes nothing here but still leads to the closing check.
            c.V1 = mem.ReadU32(c.A0 + 140u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 140u, c.V1);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != 2u) {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Offset 132 receives 7 before V0 is reused for the base constant below, so these
                // two steps cannot swap.
                mem.WriteU32(c.S0 + 132u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // V1 still holds 2 from the linked object, so this copies it into the state word
                // and the next call takes the state 2 path.
                mem.WriteU32(c.S0 + 156u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0 + 156u, c.V1);
                }
                mem.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                }
                // ReadU8 zero-extends, so offset 144 receives a word in the range 0 to 255 after
                // offset 3 is set to the byte 3.
                c.V1 = mem.ReadU8(c.V0 + 30075u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S0 + 3u, (byte)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                }
                mem.WriteU32(c.S0 + 144u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0 + 144u, c.V1);
                }
            }
            checkObject = true;
        }
        else {
            t1 = c.V1;
            // A signed test: with 1 already excluded, values below 2 are 0 or negative.
            c.V0 = (uint)(((int)c.V1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, (short)2, c.V0, t1);
            }
            if (c.V0 != 0u) {
                // Only state 0 is handled here; negative states write nothing and skip the closing
                // check.
                if (c.V1 == 0u) {
                    // The halfword counter is decremented, stored back as 16 bits and masked so
                    // the zero test matches the stored value. Example: 1 becomes 0 and sets state
                    // 1; 0 becomes 0xFFFF, so no transition occurs and 65535 more calls are
                    // needed.
                    c.V0 = mem.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    }
                    t2 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, t2);
                    }
                    mem.WriteU16(c.S0 + 86u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    }
                    t3 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, t3);
                    }
                    if (c.V0 == 0u) {
                        mem.WriteU32(c.S0 + 156u, 1u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(5, c.S0 + 156u, 1u);
                        }
                    }
                    // State 0 reaches the closing check whether or not the counter expired.
                    checkObject = true;
                }
            }
            else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // States above 2 fall through with no writes and no closing check.
                if (c.V1 == 2u) {
                    // Takes the magnitude of the signed word at offset 96: negative values become
                    // ~x + 1, so -300 gives 300, while non-negative values keep A3 as loaded.
                    c.A3 = mem.ReadU32(c.S0 + 96u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.S0 + 96u, c.A3);
                    }
                    if ((int)c.A3 >= 0) {
                        t0 = 0u;
                        t1 = c.A3;
                        c.V0 = ~(t0 | t1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 7, c.V0, t0, t1);
                        }
                    }
                    else {
                        t1 = 0u;
                        t2 = c.A3;
                        c.V0 = ~(t1 | t2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 7, c.V0, t1, t2);
                        }
                        t3 = c.V0;
                        c.A3 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 2, (short)1, c.A3, t3);
                        }
                    }
                    // The same magnitude step is applied to the word at offset 100.
                    c.A0 = mem.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
                    }
                    if ((int)c.A0 >= 0) {
                        t2 = 0u;
                        t3 = c.A0;
                        c.V0 = ~(t2 | t3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 4, c.V0, t2, t3);
                        }
                    }
                    else {
                        t3 = 0u;
                        t4 = c.A0;
                        c.V0 = ~(t3 | t4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 0, 4, c.V0, t3, t4);
                        }
                        t5 = c.V0;
                        c.A0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 2, (short)1, c.A0, t5);
                        }
                    }
                    t0 = c.A0;
                    t1 = c.A3;
                    // A0 becomes the sum of both magnitudes. Example: 150000 and 50000 give
                    // 200000.
                    c.A0 = t0 + t1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 4, 7, c.A0, t0, t1);
                    }
                    // The limit is 131072 | 65535 = 196607; slt sets V0 when the limit is below
                    // the sum, so 200000 blocks movement while 196607 still allows it.
                    c.V0 = 131072u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    t2 = c.V0;
                    c.V0 = c.V0 | 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t2);
                    }
                    t3 = c.V0;
                    t4 = c.A0;
                    c.V0 = (uint)(((int)t3 < (int)t4) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 4, c.V0, t3, t4);
                    }
                    if (c.V0 != 0u) {
                        // Above the limit only A1 is loaded, and the function returns with the
                        // object unchanged.
                        c.A1 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                    }
                    else {
                        c.A1 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        t0 = c.A1;
                        // V0 becomes a record address 22520 below the A1 constant; its word at +4,
                        // its halfword at +24 and, below, its word at +0 are read from it.
                        c.V0 = c.A1 - 22520u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 5, (short)(-22520), c.V0, t0);
                        }
                        c.A0 = mem.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
                        }
                        c.V1 = mem.ReadU16(c.V0 + 24u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.V0 + 24u, c.V1);
                        }
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // A halfword of 32 at +24 makes A3 the +4 word minus 12288, otherwise
                        // minus 4096; in the else branch the first subtraction is overwritten.
                        // Example: 20480 gives 8192 with 32 and 16384 otherwise.
                        if (c.V1 != 32u) {
                            t1 = c.A0;
                            c.A3 = c.A0 - 4096u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(7, 4, (short)(-4096), c.A3, t1);
                            }
                        }
                        else {
                            t1 = c.A0;
                            c.A3 = c.A0 - 4096u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(7, 4, (short)(-4096), c.A3, t1);
                            }
                            t2 = c.A0;
                            c.A3 = c.A0 - 12288u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(7, 4, (short)(-12288), c.A3, t2);
                            }
                        }
                        // The four arguments for func_80012B8C are the object's words at 88 and 92
                        // in A0 and A1, the record's +0 word minus 4096 in A2, and the adjusted +4
                        // word in A3.
                        c.A0 = mem.ReadU32(c.S0 + 88u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                        }
                        c.A2 = mem.ReadU32(c.A1 - 22520u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(6, c.A1 - 22520u, c.A2);
                        }
                        c.A1 = mem.ReadU32(c.S0 + 92u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                        }
                        t3 = c.A2;
                        c.A2 = c.A2 - 4096u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, (short)(-4096), c.A2, t3);
                        }
                        // RA gets a return address before each call as a MIPS jal would; the
                        // caller's RA saved at SP+28 is restored at exit.
                        c.RA = 2148563496u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80012B8C(c, m);
                        t4 = c.V0;
                        // The low byte of the first helper's result goes in A0, and A1 and A2
                        // point at the two stack halfwords that are read back after func_8001468C
                        // returns.
                        c.A0 = c.V0 & 255u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(4, 2, (ushort)255, c.A0, t4);
                        }
                        t5 = c.SP;
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 29, (short)16, c.A1, t5);
                        }
                        t0 = c.SP;
                        c.A2 = c.SP + 18u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 29, (short)18, c.A2, t0);
                        }
                        c.RA = 2148563512u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        // The halfwords are read unsigned; shifting left 16 then arithmetic right
                        // 18 sign-extends and divides by 4, rounding toward negative infinity.
                        // Example: 0xFFF6 (-10) gives -3, and 100 gives 25.
                        c.V0 = mem.ReadU16(c.SP + 16u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.SP + 16u, c.V0);
                        }
                        c.V1 = mem.ReadU16(c.SP + 18u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.SP + 18u, c.V1);
                        }
                        t1 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 16, c.V0, t1);
                        }
                        t2 = c.V0;
                        c.A3 = (uint)((int)c.V0 >> 18);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(7, 2, 18, c.A3, t2);
                        }
                        t3 = c.V1;
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 3, 16, c.V1, t3);
                        }
                        t4 = c.V1;
                        c.A0 = (uint)((int)c.V1 >> 18);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 3, 18, c.A0, t4);
                        }
                        // Both words are reloaded because A3 and A0 were reused; the first step
                        // goes to offset 96 and the second to offset 100, with 32-bit wraparound.
                        c.V0 = mem.ReadU32(c.S0 + 96u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                        }
                        c.V1 = mem.ReadU32(c.S0 + 100u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
                        }
                        t5 = c.V0;
                        t0 = c.A3;
                        c.V0 = t5 + t0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 7, c.V0, t5, t0);
                        }
                        t1 = c.V1;
                        t2 = c.A0;
                        c.V1 = t1 + t2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 4, c.V1, t1, t2);
                        }
                        mem.WriteU32(c.S0 + 96u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                        }
                        mem.WriteU32(c.S0 + 100u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
                        }
                    }
                }
            }
        }
        if (checkObject) {
            // On both paths that set checkObject, A0 still holds the linked pointer from offset
            // 124, since neither path changes it.
            c.V1 = mem.ReadU8(c.A0 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 138u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A byte of 138 at +1 of the linked object suppresses the call; any other value passes
            // the object itself in A0 to func_80029720.
            if (c.V1 != c.V0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148563376u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
        }
        // The epilogue restores RA and S0 from the same slots the prologue used, and adds back
        // exactly 32 so SP matches its value on entry.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        }
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        t0 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)32, c.SP, t0);
        }
        return;
    }
}
