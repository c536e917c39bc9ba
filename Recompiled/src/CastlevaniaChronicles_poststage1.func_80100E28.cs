/*
 * Runs a fixed sequence of calls into CastlevaniaChronicles_main on the emulated CPU state in
 * CpuContext. Arguments go in A0 to A3, with one call also taking a fifth on the stack, and guest
 * memory is read and written through PSMemory. It copies an 8-byte record onto its own 40-byte
 * stack frame and passes that copy to ClearImage, then calls DrawSync and routines whose arguments
 * depend on a flag byte that is read twice. A second byte picks one of three closing paths (5, 6,
 * anything else), and the 5 path looks up a nine-entry table. Each register change is mirrored to
 * PgxpCpu only while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_poststage1 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100E28(CpuContext c, IMemory m) {
        // The cast requires the caller to pass a PSMemory, because the unaligned left/right word
        // accessors used below are only on that type; any other IMemory throws
        // InvalidCastException here.
        var e = (PSMemory)m;
        // at, cpu, halt, s8 and v1 are scratch copies of a register's value taken before it is
        // overwritten, so each PgxpCpu call can be given both the old and the new value.
        uint at;
        uint cpu;
        uint halt;
        uint s8;
        uint v1;
        // Reserves a 40-byte frame. RA is kept at SP+36, S0 at SP+32, the copied record at
        // SP+24..31, and SP+16 serves as a stack argument slot.
        cpu = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, cpu);
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // RA and S0 are saved before any call, because the calls below overwrite RA and the
        // function keeps a base address in S0 across them; both are restored just before the frame
        // is released.
        e.WriteU32((c.SP + 36u), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        e.WriteU32((c.SP + 32u), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        }
        at = c.V0;
        c.T3 = c.V0 + 548u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 548, c.T3, at);
        }
        // Each left/right pair assembles one 32-bit word from T3 whatever its alignment: the left
        // access uses the word's last byte (T3+3) and the right access uses its first (T3). T0
        // gets bytes 0..3 and T1 gets bytes 4..7 of the record at V0+548.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // The same left/right pairing stores T0 at SP+24..27 and T1 at SP+28..31, so the frame
        // holds an exact 8-byte copy even if the source was unaligned.
        e.WriteWordLeft((c.SP + 27u), c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 27u, c.T0);
        }
        e.WriteWordRight((c.SP + 24u), c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 24u, c.T0);
        }
        e.WriteWordLeft((c.SP + 31u), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.T1);
        }
        e.WriteWordRight((c.SP + 28u), c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 28u, c.T1);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Clears a 32-bit guest word at base minus 27912 before the first call.
        e.WriteU32((c.V0 - 27912u), 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.V0 - 27912u, 0u);
        }
        // Before each call RA is loaded with the guest return address that the callee would see
        // after a jump-and-link, so callees that read or save RA get a consistent value.
        c.RA = 2148535916u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80017170(c, m);
        cpu = c.SP;
        // A0 points at the 8-byte copy on the frame, and A1, A2 and A3 are all zero for
        // ClearImage.
        c.A0 = c.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 24, c.A0, cpu);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 5, c.A2);
        }
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(7, 5, c.A3);
        }
        c.RA = 2148535936u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.ClearImage(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148535944u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.DrawSync(c, m);
        c.A0 = 27u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        // Only the upper half of this address is loaded, with no low part added, so func_80014818
        // receives 27 and that round base address.
        c.A1 = 2148728832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        c.RA = 2148535956u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014818(c, m);
        // S0 is callee-saved, so this base survives the calls that follow and the flag byte at S0
        // minus 28093 can be read again at the second check without reloading the base.
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }
        c.V0 = e.ReadU8((c.S0 - 28093u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // When the flag byte is nonzero, the call to func_800131DC is skipped. When it is zero,
        // that routine gets the round base, 4, 960 and 0.
        if ((c.V0 != 0u)) {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
        } else {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            c.A2 = 960u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.RA = 2148535992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_800131DC(c, m);
        }
        c.A0 = 2148728832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        at = c.A0;
        // OR fills in the low 16 bits of the round base; this works because the base's low half is
        // zero.
        c.A0 = c.A0 | 20824u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(4, 4, 20824, c.A0, at);
        }
        c.A1 = 6u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 384u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.A3 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        c.RA = 2148536016u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80012E1C(c, m);
        c.A0 = 2148728832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        at = c.A0;
        c.A0 = c.A0 | 26476u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(4, 4, 26476, c.A0, at);
        }
        c.RA = 2148536028u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014ACC(c, m);
        // The flag is read again because the calls in between may have changed it, and it picks
        // which loader runs next.
        c.V0 = e.ReadU8((c.S0 - 28093u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        if ((c.V0 != 0u)) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Nonzero flag path: the byte at base minus 27964 plus 37 becomes the single argument.
            // For example, a byte of 2 passes 39.
            c.A0 = e.ReadU8((c.V0 - 27964u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
            cpu = c.A0;
            c.A0 = c.A0 + 37u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 37, c.A0, cpu);
            }
            c.RA = 2148536096u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Both branches finish by setting A0 to the same base, so the common code below can
            // read the selector byte at A0 minus 27964.
            CastlevaniaChronicles_main.func_80012BE8(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        } else {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Zero flag path: the word at SP+16 is the fifth argument slot, and it is set to 0
            // before the four-register call to func_80013A44.
            e.WriteU32((c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 16u, 0u);
            }
            c.A0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            cpu = c.A0;
            c.A0 = c.A0 + 4352u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 4352, c.A0, cpu);
            }
            c.A1 = 2148728832u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            s8 = c.A1;
            c.A1 = c.A1 | 25704u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(5, 5, 25704, c.A1, s8);
            }
            c.A2 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 960u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(7, c.A3);
            }
            c.RA = 2148536076u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80013A44(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
        }
        // The selector byte picks the closing path. A value of 5 uses the table lookup, 6 uses the
        // flag byte plus 22, and any other value uses itself plus 13.
        c.V1 = e.ReadU8((c.A0 - 27964u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 5u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if ((c.V1 != c.V0)) {
            c.V0 = 6u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if ((c.V1 != c.V0)) {
                c.A1 = 2148728832u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                // The selector is read again rather than taken from V1, and 13 is added. For
                // example, a selector of 3 passes 16 to func_80014908.
                c.A0 = e.ReadU8((c.A0 - 27964u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(4);
                }
                cpu = c.A0;
                c.A0 = c.A0 + 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 13, c.A0, cpu);
                }
            } else {
                c.A1 = 2148728832u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // For selector 6 the argument comes from the flag byte instead. A flag of 1 gives
                // 23, and a flag of 0 gives 22.
                c.A0 = e.ReadU8((c.V0 - 28093u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(4);
                }
                cpu = c.A0;
                c.A0 = c.A0 + 22u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 22, c.A0, cpu);
                }
            }
            c.RA = 2148536260u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014908(c, m);
            // V1 is set to the base used by the final byte store in the epilogue; the selector-5
            // path sets the same value at its end.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V0 = 6u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = e.ReadU8((c.V0 - 7084u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            at = c.V0;
            // Subtracting 3 and doing one unsigned compare against 9 checks the range 3 to 11 in a
            // single test. Values below 3 wrap to large numbers, so a byte of 2 gives 4294967295
            // and fails, while a byte of 7 gives 4 and passes.
            c.V1 = c.V0 - 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, -3, c.V1, at);
            }
            v1 = c.V1;
            c.V0 = (c.V1 < 9u) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 3, 9, c.V0, v1);
            }
            // Out of range values (0 to 2 and 12 and above) use code 21.
            if ((c.V0 == 0u)) {
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A0 = 21u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
            } else {
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                at = c.V0;
                c.V0 = c.V0 + 556u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 556, c.V0, at);
                }
                halt = c.V1;
                // Each table entry is four bytes. For a byte of 7 the index is 4, so the entry
                // read is at the table base plus 556 plus 16.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, halt);
                }
                s8 = c.V1;
                v1 = c.V0;
                c.V1 = s8 + v1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, s8, v1);
                }
                c.V0 = e.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // The loaded entry is a guest code address. Only three targets are recognised, and
                // they map to codes 18, 19 and 20; several indices may share one target.
                if ((c.V0 == 2148536172u)) {
                    c.A0 = 18u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else if ((c.V0 == 2148536180u)) {
                    c.A0 = 19u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else if ((c.V0 == 2148536188u)) {
                    c.A0 = 20u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else {
                    // Any other target is run through the Dispatcher. The method then returns
                    // straight away, so the epilogue below (restoring RA and S0, the flag store,
                    // releasing the frame) does not run in this method on that path.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            c.A1 = 2148728832u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.RA = 2148536208u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The chosen code from 18 to 21 goes to func_80014818 together with the same round
            // base used for the earlier call with 27.
            CastlevaniaChronicles_main.func_80014818(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        // RA and S0 are restored from the frame before it is released, so the caller sees its own
        // values again.
        c.RA = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Stores 1 into a single byte at the V1 base minus 28096. V1 was set to the same base on
        // both reachable paths, so the store always hits the same address.
        e.WriteU8((c.V1 - 28096u), (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V1 - 28096u, c.V0);
        }
        cpu = c.SP;
        // Releases the 40-byte frame and brings SP back to its value on entry.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, cpu);
        }
        return;
    }
}
