/*
 * Two guest routines run against the emulated CPU context and memory. Guest registers live in
 * CpuContext, and each register or memory effect is mirrored into PgxpCpu when Pgxp.CpuTracking is
 * on. func_80109990 takes a record pointer in A0, sets its byte at +4, then branches on the byte
 * at +8. When that byte equals 1, it calls func_80014754 ten times and folds masked results into
 * fields +88, +92 and +116; otherwise it resets several halfword fields and moves the word at +88
 * by 2048, depending on a global word. func_80109A78 writes fixed values at offsets from that same
 * global base address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CA1416

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Expects A0 to hold the guest address of a record; every field offset in this method is
    /// relative to that address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109990(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        uint ra, v0, a0, u;
        // The old SP is kept so the tracking call can record the subtraction; the 32-byte frame
        // holds S0 at +16, S1 at +20 and RA at +24.
        uint sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) {
            // Register numbers follow MIPS numbering: 29 is SP, 31 is RA, 16 and 17 are S0 and S1,
            // 2 and 3 are V0 and V1, and 4 is A0.
            PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp);
        }
        p.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // S0 keeps the record pointer across the helper calls below; it was saved first so the
        // caller's S0 can be restored on return.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        p.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        p.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        p.WriteU8(c.S0 + 4u, unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);
        }
        // ReadU8 zero-extends the byte, so the test below matches only a stored value of exactly
        // 1.
        c.V0 = p.ReadU8(c.S0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1) {
            c.V0 = 4294967288u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            p.WriteU8(c.S0 + 5u, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
            }
            p.WriteU8(c.S0 + 3u, unchecked((byte)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
            }
            // Before each call, RA is loaded with a fixed guest return address so it stays
            // consistent for any code that reads or saves RA; the caller's RA is already saved at
            // SP+24.
            c.RA = 0x801099CCu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            c.V1 = p.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
            }
            // Only the low 12 bits of the helper's V0 are added. For example, a result of 0x1234
            // adds 0x234 (564) to the word at +88, and the sum wraps as an unsigned 32-bit value.
            ra = c.V0;
            c.V0 = c.V0 & 4095u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)4095), c.V0, ra);
            }
            ra = c.V1;
            v0 = c.V0;
            c.V1 = ra + v0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, ra, v0);
            }
            p.WriteU32(c.S0 + 88u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
            }
            c.RA = 0x801099E4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            // Field +100 is set to all ones, which is -1 as a signed word.
            c.V1 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            p.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
            }
            c.V1 = p.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
            }
            // The second helper result gets the same 12-bit mask and is added to the word at +92.
            a0 = c.V0;
            c.V0 = c.V0 & 4095u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)4095), c.V0, a0);
            }
            a0 = c.V1;
            u = c.V0;
            c.V1 = a0 + u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, a0, u);
            }
            p.WriteU32(c.S0 + 92u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
            }
            // S1 starts at 0 and the loop repeats while the incremented count is below 8, so the
            // body runs exactly 8 times. Each pass polls interrupts first, then overwrites +116
            // with the helper result masked to 0..31, so only the last value remains.
            do {
                Interrupts.Poll(c, m);
                u = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, u);
                }
                c.RA = 0x80109A04u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80014754(c, m);
                a0 = c.V0;
                c.V0 = c.V0 & 31u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, unchecked((ushort)31), c.V0, a0);
                }
                p.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
                u = c.S1;
                c.V0 = (uint)((int)c.S1 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, unchecked((short)8), c.V0, u);
                }
            } while (c.V0 != 0u);
        } else {
            // 4294967288 truncated to 16 bits is 0xFFF8, so halfwords +18 and +20 receive -8,
            // while +22 and +24 receive 16.
            c.V0 = 4294967288u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            p.WriteU16(c.S0 + 18u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            p.WriteU16(c.S0 + 20u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            p.WriteU16(c.S0 + 22u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
            }
            p.WriteU16(c.S0 + 24u, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // V1 still holds 1 from the comparison setup, so byte +2 receives 1; byte +3 is
            // cleared here as it is on the other path.
            p.WriteU8(c.S0 + 2u, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 2u, c.V1);
            }
            p.WriteU16(c.S0 + 86u, unchecked((ushort)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S0 + 86u, 0u);
            }
            p.WriteU8(c.S0 + 3u, unchecked((byte)0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
            }
            // This fixed guest address is also the base that func_80109A78 writes into, at offsets
            // 24 to 45.
            uint address = c.V0 - 22520u;
            c.V0 = p.ReadU32(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, address, c.V0);
            }
            c.V1 = p.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
            }
            ra = c.V0;
            v0 = c.V1;
            // This is a signed comparison. If the global word is below the record's +88 word, +88
            // drops by 2048; otherwise the second assignment replaces the first and +88 ends up
            // 2048 higher.
            c.V0 = (uint)((int)ra < (int)v0 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, ra, v0);
            }
            if (c.V0 != 0u) {
                a0 = c.V1;
                c.V0 = c.V1 - 2048u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)-2048), c.V0, a0);
                }
            } else {
                a0 = c.V1;
                c.V0 = c.V1 - 2048u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)-2048), c.V0, a0);
                }
                a0 = c.V1;
                c.V0 = c.V1 + 2048u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, unchecked((short)2048), c.V0, a0);
                }
            }
            p.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
            }
        }

        // RA, S1 and S0 are reloaded from the frame and 32 bytes are popped; V0 and V1 keep
        // whatever values the chosen path left in them.
        c.RA = p.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        }
        c.S1 = p.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = p.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint add = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, add);
        }
        return;
    }
    
    /// <summary>
    /// Takes no arguments and builds no stack frame; it returns with V0 holding the global base
    /// address and V1 holding 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109A78(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        uint v0;
        c.V0 = 0x80060000u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        v0 = c.V0;
        c.V0 = c.V0 - 22520u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)-22520), c.V0, v0);
        }
        c.V1 = 4u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // Byte +44 gets 4 and halfword +24 gets 128.
        p.WriteU8(c.V0 + 44u, unchecked((byte)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 + 44u, c.V1);
        }
        c.V1 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        p.WriteU16(c.V0 + 24u, unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.V0 + 24u, c.V1);
        }
        // V1 is loaded with 32 before the two zero stores, which use a literal 0; the 32 is only
        // written afterwards, to byte +28.
        c.V1 = 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        p.WriteU8(c.V0 + 45u, unchecked((byte)0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 + 45u, 0u);
        }
        p.WriteU8(c.V0 + 30u, unchecked((byte)0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 + 30u, 0u);
        }
        p.WriteU8(c.V0 + 28u, unchecked((byte)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 + 28u, c.V1);
        }
        return;
    }
}
