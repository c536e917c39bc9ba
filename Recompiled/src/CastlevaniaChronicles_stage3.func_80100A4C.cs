/*
 * Copies two 8-byte blocks of fixed data into its stack frame. While a flag byte is zero, it
 * passes each block to func_800429F8 along with a table address, then sets the flag. A byte
 * counter's low two bits act as a four-step phase. At phase 0 it rotates seven halfwords in the
 * first table and passes the first block and that table to LoadImage. At phase 2 it does the same
 * with four halfwords of the second table. Incrementing the counter at the end makes each table
 * advance once every four calls, two calls apart.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Takes no inputs from argument registers and returns nothing in V0. It uses A0/A1 only to
    /// pass a local block address and a table address to the routines it calls. RA and S0–S2 are
    /// saved on entry and restored before return, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100A4C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint spBeforeFrame = c.SP;
        c.SP = c.SP - 48u;
        // Each PgxpCpu call repeats the preceding register or memory operation for precision
        // tracking, using MIPS register numbers (29 is SP, 31 is RA). Skipping one would leave the
        // tracker out of step with the real register values.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, spBeforeFrame); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The 48-byte frame holds the four saved registers at offsets 32–44 and two 8-byte local
        // blocks at 16–23 and 24–31; offsets 0–15 stay free as the callee argument area.
        mem.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44, c.RA); }
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
        uint v0BeforeAdd = c.V0;
        c.T6 = c.V0 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(14, 2, (short)4, c.T6, v0BeforeAdd); }
        // Each ReadWordLeft/ReadWordRight pair merges bytes into the register's old value to build
        // one possibly unaligned little-endian word. The left half uses the address plus 3 and the
        // right half uses the base address, so the pair must stay together. Their results cannot
        // be tracked, hence the Invalidate calls.
        c.T3 = mem.ReadWordLeft(c.T3, c.T6 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = mem.ReadWordRight(c.T3, c.T6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T4 = mem.ReadWordLeft(c.T4, c.T6 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(12);
        }
        c.T4 = mem.ReadWordRight(c.T4, c.T6 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(12);
        }
        // Writes the two words back unaligned, so bytes 4–11 past the fixed base land in SP+16..23
        // no matter how either address is aligned.
        mem.WriteWordLeft(c.SP + 19, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19, c.T3);
        }
        mem.WriteWordRight(c.SP + 16, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 16, c.T3);
        }
        mem.WriteWordLeft(c.SP + 23, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 23, c.T4);
        }
        mem.WriteWordRight(c.SP + 20, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 20, c.T4);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint spBeforeS0 = c.SP;
        // S0 and S2 hold the two local block addresses in callee-saved registers so they survive
        // the calls below.
        c.S0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)16, c.S0, spBeforeS0); }
        c.S1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
        uint v0BeforeAdd2 = c.V0;
        c.T6 = c.V0 + 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(14, 2, (short)12, c.T6, v0BeforeAdd2); }
        c.T3 = mem.ReadWordLeft(c.T3, c.T6 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = mem.ReadWordRight(c.T3, c.T6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(11);
        }
        c.T4 = mem.ReadWordLeft(c.T4, c.T6 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(12);
        }
        c.T4 = mem.ReadWordRight(c.T4, c.T6 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(12);
        }
        // Second copy: bytes 12–19 past the same base go to SP+24..31.
        mem.WriteWordLeft(c.SP + 27, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 27, c.T3);
        }
        mem.WriteWordRight(c.SP + 24, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 24, c.T3);
        }
        mem.WriteWordLeft(c.SP + 31, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.T4);
        }
        mem.WriteWordRight(c.SP + 28, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 28, c.T4);
        }
        // The byte at S1+9769 is a one-time flag. While it is zero, both blocks are handed to
        // func_800429F8; once it holds 1, this whole branch is skipped on later calls.
        c.V0 = mem.ReadU8(c.S1 + 9769u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0u) {
            uint spBeforeS2 = c.SP;
            // Both paths set S2 to SP+24, because the phase-2 upload below reads it even when the
            // flag branch is not taken.
            c.S2 = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, (short)24, c.S2, spBeforeS2); }
        } else {
            uint spBeforeS2Setup = c.SP;
            c.S2 = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, (short)24, c.S2, spBeforeS2Setup); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a1BeforeFirst = c.A1;
            c.A1 = c.A1 + 10136u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)10136, c.A1, a1BeforeFirst); }
            // RA is set before each call to the address the called routine would return to,
            // matching what the callee would see on hardware.
            c.RA = 2148535000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_800429F8(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a1BeforeSecond = c.A1;
            c.A1 = c.A1 + 10168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)10168, c.A1, a1BeforeSecond); }
            c.RA = 2148535016u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_800429F8(c, m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Stored only after both calls return, so the flag is set only once both blocks have
            // been handed off.
            mem.WriteU8(c.S1 + 9769u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 9769u, c.V0);
            }
        }
        c.S1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
        // The counter is read before this call's increment, so both phase checks below see the
        // same value. For example, counter 6 gives phase 2: the first rotation is skipped and the
        // second runs.
        c.V0 = mem.ReadU8(c.S1 + 9768u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint v0BeforeMask = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)3, c.V0, v0BeforeMask); }
        if (c.V0 != 0u) {
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        } else {
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a1BeforeFirstRotate = c.A1;
            c.A1 = c.A1 + 10136u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)10136, c.A1, a1BeforeFirstRotate); }
            // Rotates the seven halfwords at table offsets 18..30 left by one. For example,
            // [a,b,c,d,e,f,g] becomes [b,c,d,e,f,g,a]. All seven are loaded before any store, so
            // no value is overwritten early. Only the low 16 bits are written back, so the
            // unsigned read does not change the result.
            c.T2 = mem.ReadU16(c.A1 + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A1 + 18u, c.T2); }
            c.V0 = mem.ReadU16(c.A1 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 20u, c.V0); }
            c.V1 = mem.ReadU16(c.A1 + 22u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 22u, c.V1); }
            c.A2 = mem.ReadU16(c.A1 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A1 + 24u, c.A2); }
            c.A3 = mem.ReadU16(c.A1 + 26u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.A1 + 26u, c.A3); }
            c.T0 = mem.ReadU16(c.A1 + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 28u, c.T0); }
            c.T1 = mem.ReadU16(c.A1 + 30u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.A1 + 30u, c.T1); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            mem.WriteU16(c.A1 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 18u, c.V0);
            }
            mem.WriteU16(c.A1 + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.A1 + 20u, c.V1);
            }
            mem.WriteU16(c.A1 + 22u, (ushort)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(6, c.A1 + 22u, c.A2);
            }
            mem.WriteU16(c.A1 + 24u, (ushort)c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(7, c.A1 + 24u, c.A3);
            }
            mem.WriteU16(c.A1 + 26u, (ushort)c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(8, c.A1 + 26u, c.T0);
            }
            mem.WriteU16(c.A1 + 28u, (ushort)c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(9, c.A1 + 28u, c.T1);
            }
            mem.WriteU16(c.A1 + 30u, (ushort)c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(10, c.A1 + 30u, c.T2);
            }
            c.RA = 2148535116u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 is the first local block and A1 is still the first table base, so those two
            // addresses are what LoadImage receives.
            CastlevaniaChronicles_main.LoadImage(c, m);
        }
        // The counter is read again and V1 is reloaded because the LoadImage call may have changed
        // V0/V1. S1 is callee-saved, so it still holds the base.
        c.V0 = mem.ReadU8(c.S1 + 9768u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        uint v0BeforeMask2 = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)3, c.V0, v0BeforeMask2); }
        if (c.V0 != c.V1) {
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        } else {
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a1BeforeSecondRotate = c.A1;
            c.A1 = c.A1 + 10168u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)10168, c.A1, a1BeforeSecondRotate); }
            // Same left rotation on the four halfwords at offsets 24..30 of the second table:
            // [p,q,r,s] becomes [q,r,s,p].
            c.T2 = mem.ReadU16(c.A1 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A1 + 24u, c.T2); }
            c.V0 = mem.ReadU16(c.A1 + 26u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 26u, c.V0); }
            c.V1 = mem.ReadU16(c.A1 + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 28u, c.V1); }
            c.A2 = mem.ReadU16(c.A1 + 30u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A1 + 30u, c.A2); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            mem.WriteU16(c.A1 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 24u, c.V0);
            }
            mem.WriteU16(c.A1 + 26u, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.A1 + 26u, c.V1);
            }
            mem.WriteU16(c.A1 + 28u, (ushort)c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(6, c.A1 + 28u, c.A2);
            }
            mem.WriteU16(c.A1 + 30u, (ushort)c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(10, c.A1 + 30u, c.T2);
            }
            c.RA = 2148535180u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.LoadImage(c, m);
        }
        // The counter is incremented as a byte, so 255 wraps to 0. Because 256 is a multiple of 4,
        // the phase sequence 0,1,2,3 continues unbroken across the wrap.
        c.V0 = mem.ReadU8(c.S1 + 9768u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.RA = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
        uint v0BeforeIncrement = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, v0BeforeIncrement); }
        mem.WriteU8(c.S1 + 9768u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 9768u, c.V0);
        }
        // S1 is restored only after the counter store, because that store still addresses memory
        // through S1.
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, spBeforeRestore); }
    }
}
