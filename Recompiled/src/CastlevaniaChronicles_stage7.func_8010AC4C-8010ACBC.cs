/*
 * Moves an object held at S2 by adding a value from a global word to its X field at +156, clamps
 * that field and the Y field at +160 to integer parts 16..240, and stores them at +88 and +92
 * relative to two signed halfwords read near 0x80060000-28088. All three methods end with the same
 * recompute of +88 and +92 and then call func_8010BE48. The second method enters at the Y clamp
 * with a value already in A0. The third enters at the Y upper-bound store. Every register step is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 4
 * = A0).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Full path: adds the step to X, clamps X and then Y, writes both offset positions, and calls
    /// func_8010BE48. It reads S2 from the context, and the object's fields must be at fixed
    /// offsets from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AC4C_stage7(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory e = (PSMemory)(object)m;
        // V1 is the upper half of a global address (0x80120000); the word added to X is read at
        // that base plus 3320.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = ((IMemory)e).ReadU32(c.S2 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 156u, c.V0);
        }
        uint address1 = c.V1 + 3320u;
        c.V1 = ((IMemory)e).ReadU32(address1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, address1, c.V1);
        }
        uint s = c.V0;
        uint r = c.V1;
        // Plain uint addition, so a sum past 32 bits wraps instead of trapping.
        c.V0 = s + r;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, s, r);
        }
        // V1 is loaded here because the halfword read below is addressed from it. The sum is
        // written back to +156 before 158 is read, so the clamp tests the updated X.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        ((IMemory)e).WriteU32(c.S2 + 156u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S2 + 156u, c.V0);
        }
        uint a = c.V0;
        // Arithmetic shift keeps the sign, so the 16.16 position becomes a signed 24.8 value.
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 8, c.V0, a);
        }
        uint address2 = c.V1 - 28088u;
        // The halfword is sign-extended through short before the left shift, so negative offsets
        // stay negative.
        c.V1 = (uint)(short)((IMemory)e).ReadU16(address2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, address2, c.V1);
        }
        // In little-endian memory, halfword +158 is the upper half of the word at +156. That makes
        // A0 the integer part of the new X.
        c.A0 = (uint)(short)((IMemory)e).ReadU16(c.S2 + 158u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.S2 + 158u, c.A0);
        }
        uint b = c.V1;
        // Offset in 24.8 form plus X in 24.8 form. For example, X 0x00F00000 and offset 10 give
        // 61440 + 2560 = 64000.
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 8, c.V1, b);
        }
        uint s2 = c.V0;
        uint s3 = c.V1;
        c.V0 = s2 + s3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, s2, s3);
        }
        ((IMemory)e).WriteU32(c.S2 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
        }
        uint a2 = c.A0;
        // Signed compare. An integer part below 16, including any negative value, takes the
        // lower-bound branch, which stores 16 << 16.
        c.V0 = (uint)(((int)c.A0 < 16) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 4, 16, c.V0, a2);
        }
        // Only the in-range case clears this flag. Both clamped cases write V0 back to +156.
        bool storeX = true;
        if (c.V0 != 0) {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint a3;
            c.V0 = (uint)(((int)(a3 = c.A0) < 241) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 241, c.V0, a3);
            }
            if (c.V0 != 0) {
                // In range (16..240), X is left unchanged even though V0 is loaded with 240 << 16.
                c.V0 = 15728640u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                storeX = false;
            } else {
                // At 241 or more, X becomes exactly 240.0 (0x00F00000). For example, an integer
                // part of 248 is stored back as 240.
                c.V0 = 15728640u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        if (storeX) {
            ((IMemory)e).WriteU32(c.S2 + 156u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 156u, c.V0);
            }
        }
        // Same clamp on Y, using the upper halfword of the word at +160.
        c.A0 = (uint)(short)((IMemory)e).ReadU16(c.S2 + 162u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.S2 + 162u, c.A0);
        }
        uint a4 = c.A0;
        c.V0 = (uint)(((int)c.A0 < 16) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 4, 16, c.V0, a4);
        }
        bool storeY = true;
        if (c.V0 != 0) {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint a5;
            c.V0 = (uint)(((int)(a5 = c.A0) < 241) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 241, c.V0, a5);
            }
            if (c.V0 != 0) {
                // After any Y branch, V0 holds 0x80060000, which the recompute below uses as its
                // base.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                storeY = false;
            } else {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Upper bound for Y, stored below as 240 << 16.
                c.V0 = 15728640u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // The store uses the value from the branch, and then V0 is reset to the base for the
        // offset reads.
        if (storeY) {
            ((IMemory)e).WriteU32(c.S2 + 160u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 160u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // Recomputes +88 from the clamped X. This replaces the value written above, which came
        // from the unclamped X.
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 156u, c.V1);
        }
        uint address3 = c.V0 - 28088u;
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address3, c.V0);
        }
        uint a6 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a6);
        }
        uint a7 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a7);
        }
        uint s4 = c.V1;
        uint s5 = c.V0;
        c.V1 = s4 + s5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s4, s5);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        ((IMemory)e).WriteU32(c.S2 + 88u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 88u, c.V1);
        }
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 160u, c.V1);
        }
        // The Y offset is the halfword 2 bytes past the X offset (base - 28086 versus base -
        // 28088).
        uint address4 = c.V0 - 28086u;
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address4, c.V0);
        }
        uint a8 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a8);
        }
        uint a9 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a9);
        }
        uint s6 = c.V1;
        uint s7 = c.V0;
        c.V1 = s6 + s7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s6, s7);
        }
        ((IMemory)e).WriteU32(c.S2 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 92u, c.V1);
        }
        // Called only after both +88 and +92 are written, so it sees the clamped pair.
        func_8010BE48(c, m);
    }

    /// <summary>
    /// Starts at the Y clamp. The caller must have put the Y integer part, the upper halfword of
    /// +160, in A0. X at +156 is read as it is, without clamping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ACA4_stage7(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)(object)m;
        uint a = c.A0;
        // Same thresholds as the full path. Below 16, Y becomes 16 << 16; from 241 up, it becomes
        // 240 << 16; in between, it is not written.
        c.V0 = (uint)(((int)c.A0 < 16) ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 4, 16, c.V0, a);
        }
        bool storeY = true;
        if (c.V0 != 0) {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint a2;
            c.V0 = (uint)(((int)(a2 = c.A0) < 241) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 241, c.V0, a2);
            }
            if (c.V0 != 0) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                storeY = false;
            } else {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = 15728640u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        if (storeY) {
            ((IMemory)e).WriteU32(c.S2 + 160u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 160u, c.V0);
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // From here on, the code is the same recompute of +88 and +92 as in the first method.
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 156u, c.V1);
        }
        uint address5 = c.V0 - 28088u;
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address5, c.V0);
        }
        uint a3 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a3);
        }
        uint a4 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a4);
        }
        uint s = c.V1;
        uint s2 = c.V0;
        c.V1 = s + s2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s, s2);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        ((IMemory)e).WriteU32(c.S2 + 88u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 88u, c.V1);
        }
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 160u, c.V1);
        }
        uint address6 = c.V0 - 28086u;
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address6, c.V0);
        }
        uint a5 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a5);
        }
        uint a6 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a6);
        }
        uint s3 = c.V1;
        uint s4 = c.V0;
        c.V1 = s3 + s4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s3, s4);
        }
        ((IMemory)e).WriteU32(c.S2 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 92u, c.V1);
        }
        // Hands off with the positions from this method and V0, V1 and A0 as left by the steps
        // above.
        func_8010BE48(c, m);
    }

    /// <summary>
    /// Starts at the Y upper-bound store. Y at +160 is forced to 240.0 with no test, and X is used
    /// without clamping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ACBC_stage7(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)(object)m;
        // 240 << 16, the same upper bound the other two methods store.
        c.V0 = 15728640u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        ((IMemory)e).WriteU32(c.S2 + 160u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S2 + 160u, c.V0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 156u, c.V1);
        }
        uint address7 = c.V0 - 28088u;
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address7, c.V0);
        }
        uint a = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a);
        }
        uint a2 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a2);
        }
        uint s = c.V1;
        uint s2 = c.V0;
        c.V1 = s + s2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s, s2);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        ((IMemory)e).WriteU32(c.S2 + 88u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 88u, c.V1);
        }
        c.V1 = ((IMemory)e).ReadU32(c.S2 + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 160u, c.V1);
        }
        uint address8 = c.V0 - 28086u;
        // Reads the Y offset halfword, 2 bytes past the X offset.
        c.V0 = (uint)(short)((IMemory)e).ReadU16(address8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address8, c.V0);
        }
        uint a3 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 8, c.V1, a3);
        }
        uint a4 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, a4);
        }
        uint s3 = c.V1;
        uint s4 = c.V0;
        c.V1 = s3 + s4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, s3, s4);
        }
        ((IMemory)e).WriteU32(c.S2 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 92u, c.V1);
        }
        // Same handoff as the other two entries, after +88 and +92 are recomputed from the forced
        // Y.
        func_8010BE48(c, m);
    }
}
