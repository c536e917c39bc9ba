/*
 * Three routines that work on the register context and emulated memory, mostly writing fields of
 * the structure addressed by S1. The first divides V0 by A0, then divides six times A0 by V1. It
 * stores the second quotient and a count derived from the first quotient. It then converts two
 * signed halfwords from the stack into fixed-point fields, sets a flag bit, restores saved
 * registers and pops a 72-byte frame. The second repeats only that conversion and flag step, takes
 * the subtracted offset from V1 as its caller left it, and continues into func_8010A6D4 without
 * touching the frame. The third sets globals at fixed addresses near 0x80120000, stores ±0x120
 * depending on a byte of the S1 structure, and branches on bit 0x80 of a global byte, with every
 * step mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Expects S1 to point at the target structure, V1 to hold the second divisor, and SP to
    /// address a frame with two halfwords at 32 and 34 and saved registers at 40 through 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801090DC_stage5(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint v0 = c.V0;
        uint a0 = c.A0;
        // A zero divisor leaves LO and HI unchanged. 0x80000000 / -1 is special-cased because C#
        // integer division throws OverflowException there, so the wrapped quotient 0x80000000 and
        // remainder 0 are set directly.
        if (a0 != 0u) {
            if (v0 == 0x80000000u && a0 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u; c.HI = 0u;
            }
            else {
                c.LO = (uint)((int)v0 / (int)a0);
                c.HI = (uint)((int)v0 % (int)a0);
            }
        }
        // PGXP calls pass MIPS register numbers, here 2 for V0 and 4 for A0, so the tracker
        // follows the same data as the registers.
        if (Pgxp.CpuTracking) PgxpCpu.Div( 2,  4,  c.HI,  c.LO,  v0,  a0,  true);
        // Reads c.A0 again after the division, so a zero divisor reaches Bios.Break with LO and HI
        // still holding their earlier values.
        if (c.A0 == 0u) { Recompiled.Bios.Break(c, mem); }
        /* Delay slot: li at, -1 */
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 1,  c.At);
        if (c.A0 != c.At) {
            /* Delay slot: lui at, 0x8000 */
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 1,  c.At);
        } else {
            /* Delay slot: lui at, 0x8000 */
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 1,  c.At);
            // c.V0 still holds the first dividend here, so Break fires only for the 0x80000000 /
            // -1 pair.
            if (c.V0 == c.At) { Recompiled.Bios.Break(c, mem); }
        }
        // A1 keeps the first quotient for the count computed after the second division.
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo( 5,  c.A1,  c.LO);
        uint t0 = c.A0;
        // Builds 6*A0 as ((A0<<1)+A0)<<1; with A0=5 the steps give 10, 15, then 30.
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  4,  1,  c.V0,  t0);
        uint t1 = c.V0;
        uint t2 = c.A0;
        c.V0 = t1 + t2;
        if (Pgxp.CpuTracking) PgxpCpu.Add( 2,  2,  4,  c.V0,  t1,  t2);
        uint t3 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  1,  c.V0,  t3);
        uint t4 = c.V0;
        uint t5 = c.V1;
        // Uses the same guarded signed division as above, now dividing 6*A0 by V1.
        if (t5 != 0u) {
            if (t4 == 0x80000000u && t5 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u; c.HI = 0u;
            }
            else {
                c.LO = (uint)((int)t4 / (int)t5);
                c.HI = (uint)((int)t4 % (int)t5);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div( 2,  3,  c.HI,  c.LO,  t4,  t5,  true);
        if (c.V1 == 0u) { Recompiled.Bios.Break(c, mem); }
        /* Delay slot: li at, -1 */
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 1,  c.At);
        if (c.V1 != c.At) {
            /* Delay slot: lui at, 0x8000 */
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 1,  c.At);
        } else {
            /* Delay slot: lui at, 0x8000 */
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 1,  c.At);
            // At this point c.V0 is the dividend 6*A0, not the original V0.
            if (c.V0 == c.At) { Recompiled.Bios.Break(c, mem); }
        }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo( 2,  c.V0,  c.LO);
        // The field at S1+140 always receives 0x1800, whatever the inputs.
        c.V1 = 0x1800u;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 3,  c.V1);
        mem.WriteU32( c.S1 + 140u,  c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 3,  c.S1 + 140u,  c.V1);
        uint t6 = c.A1;
        // The count is the first quotient floor-divided by 32, raised to 1 if that gives zero,
        // plus 1 when the low five bits are below 15. A quotient of 70 gives 2, then 3 because
        // 6<15. A quotient of 80 gives 2 and stays 2 because 16 is not below 15.
        c.V1 = (uint)((int)c.A1 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra( 3,  5,  5,  c.V1,  t6);
        // The delay-slot store of the second quotient is copied into both arms so it runs
        // whichever way the branch goes.
        if (c.V1 != 0u) {
            /* Delay slot: sw v0, 156(s1) */
            mem.WriteU32( c.S1 + 156u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 156u,  c.V0);
        } else {
            /* Delay slot: sw v0, 156(s1) */
            mem.WriteU32( c.S1 + 156u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 156u,  c.V0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 3,  c.V1);
        }
        uint t7 = c.A1;
        c.V0 = c.A1 & 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  5,  31,  c.V0,  t7);
        uint t8 = c.V0;
        c.V0 = c.V0 - 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  2,  -15,  c.V0,  t8);
        if ((int)c.V0 < 0) {
            uint t9 = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  3,  1,  c.V1,  t9);
        }
        // Only the low 16 bits of the count are kept at S1+86.
        mem.WriteU16( c.S1 + 86u,  (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.S1 + 86u,  c.V1);
        // 0x60000 is subtracted from the shifted second halfword before scaling.
        c.V1 = 0x60000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
        // Both halfwords are sign-extended, so negative stack values stay negative through the
        // shifts.
        c.A1 = (uint)(short)mem.ReadU16( c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh( 5,  c.SP + 32u,  c.A1);
        c.V0 = (uint)(short)mem.ReadU16( c.SP + 34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.SP + 34u,  c.V0);
        uint ta = c.A1;
        c.A1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 5,  5,  5,  c.A1,  ta);
        uint tb = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  5,  c.V0,  tb);
        uint tc = c.V0;
        uint td = c.V1;
        c.V1 = tc - td;
        if (Pgxp.CpuTracking) PgxpCpu.Sub( 3,  2,  3,  c.V1,  tc,  td);
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift round
        // toward zero, like a signed division by 256. With a halfword of 8, the shifted value 256
        // is stored at S1+124, and (256-0x60000)/256 = -1535 goes to S1+100.
        if ((int)c.V1 >= 0) {
            mem.WriteU32( c.S1 + 124u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 124u,  c.V0);
        } else {
            mem.WriteU32( c.S1 + 124u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 124u,  c.V0);
            uint tf = c.V1;
            c.V1 = c.V1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  3,  255,  c.V1,  tf);
        }
        uint tg = c.V1;
        c.V0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra( 2,  3,  8,  c.V0,  tg);
        mem.WriteU32( c.S1 + 100u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 100u,  c.V0);
        // Uses the same rounding for the first halfword: -3 shifts to -96, becomes 159 after the
        // adjustment, and stores 0 at S1+96, where a plain shift would give -1.
        if ((int)c.A1 >= 0) {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        } else {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            uint th = c.A1;
            c.V0 = c.A1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  5,  255,  c.V0,  th);
        }
        // Read-modify-write of the word at S1+116 sets bit 0x4000 and keeps its other bits; the
        // byte at S1+3 is cleared in between.
        c.V1 = mem.ReadU32( c.S1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.S1 + 116u,  c.V1);
        uint ti = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra( 2,  2,  8,  c.V0,  ti);
        mem.WriteU32( c.S1 + 96u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 96u,  c.V0);
        mem.WriteU8( c.S1 + 3u,  (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.S1 + 3u,  0);
        uint tj = c.V1;
        c.V1 = c.V1 | 16384u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori( 3,  3,  16384,  c.V1,  tj);
        mem.WriteU32( c.S1 + 116u,  c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 3,  c.S1 + 116u,  c.V1);
        // Registers are restored only after every S1-relative store, because S1 itself is reloaded
        // below and later stores would land in the caller's structure.
        c.RA = mem.ReadU32( c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 31,  c.SP + 64u,  c.RA);
        c.S5 = mem.ReadU32( c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 21,  c.SP + 60u,  c.S5);
        c.S4 = mem.ReadU32( c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 20,  c.SP + 56u,  c.S4);
        c.S3 = mem.ReadU32( c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 19,  c.SP + 52u,  c.S3);
        c.S2 = mem.ReadU32( c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 18,  c.SP + 48u,  c.S2);
        c.S1 = mem.ReadU32( c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 17,  c.SP + 44u,  c.S1);
        c.S0 = mem.ReadU32( c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 16,  c.SP + 40u,  c.S0);
        uint tk = c.SP;
        // Releases the 72-byte frame whose slots at 32 through 64 were read above.
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29,  29,  72,  c.SP,  tk);
    }

    /// <summary>
    /// Does the same halfword conversion, S1+3 clear and 0x4000 flag as the end of
    /// func_801090DC_stage5, but the offset subtracted from the second halfword is whatever V1
    /// holds on entry. It leaves SP and saved registers alone and hands the same context to
    /// func_8010A6D4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109174(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A1 = (uint)(short)mem.ReadU16( c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh( 5,  c.SP + 32u,  c.A1);
        c.V0 = (uint)(short)mem.ReadU16( c.SP + 34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.SP + 34u,  c.V0);
        uint t0 = c.A1;
        c.A1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 5,  5,  5,  c.A1,  t0);
        uint t1 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  5,  c.V0,  t1);
        uint t2 = c.V0;
        uint t3 = c.V1;
        c.V1 = t2 - t3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub( 3,  2,  3,  c.V1,  t2,  t3);
        if ((int)c.V1 >= 0) {
            mem.WriteU32( c.S1 + 124u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 124u,  c.V0);
        } else {
            mem.WriteU32( c.S1 + 124u,  c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 124u,  c.V0);
            uint t4 = c.V1;
            c.V1 = c.V1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  3,  255,  c.V1,  t4);
        }
        uint t5 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra( 2,  3,  8,  c.V0,  t5);
        mem.WriteU32( c.S1 + 100u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 100u,  c.V0);
        if ((int)c.A1 >= 0) {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        } else {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            uint t6 = c.A1;
            c.V0 = c.A1 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  5,  255,  c.V0,  t6);
        }
        c.V1 = mem.ReadU32( c.S1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.S1 + 116u,  c.V1);
        uint t7 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra( 2,  2,  8,  c.V0,  t7);
        mem.WriteU32( c.S1 + 96u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 96u,  c.V0);
        mem.WriteU8( c.S1 + 3u,  (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.S1 + 3u,  0);
        uint t8 = c.V1;
        c.V1 = c.V1 | 16384u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori( 3,  3,  16384,  c.V1,  t8);
        mem.WriteU32( c.S1 + 116u,  c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 3,  c.S1 + 116u,  c.V1);
        func_8010A6D4(c, m);
    }

    /// <summary>
    /// Needs S1 to point at the same kind of structure, and ends by transferring control to one of
    /// two continuations chosen by a global flag bit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801091C4(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
        // Two adjacent global bytes receive 1 and 4.
        mem.WriteU8( c.V1 - 19484u,  (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 - 19484u,  c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
        mem.WriteU8( c.V1 - 19483u,  (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 - 19483u,  c.V0);
        c.V0 = mem.ReadU8( c.S1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 2);
        // The delay slot loads 0x120 on both paths; when the byte at S1+6 is zero it is replaced
        // by 0xFFFFFEE0 (-288), so S1+96 gets +288 or -288.
        if (c.V0 != 0u) {
            c.V0 = 0x120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
        } else {
            c.V0 = 0x120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
            c.V0 = 0xFFFFFEE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
        }
        mem.WriteU32( c.S1 + 96u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 96u,  c.V0);
        // S1+100 always receives 0xFFFFFC00, which is -1024.
        c.V0 = 0xFFFFFC00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
        mem.WriteU32( c.S1 + 100u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 100u,  c.V0);
        uint t0 = c.V1;
        // The address 0x80110000-6824 is stored as a word at 0x80120000-19524, and the byte at
        // that same address is then read for the bit test.
        c.V0 = c.V1 - 6824u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6824,  c.V0,  t0);
        c.A2 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 6,  c.A2);
        c.A1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 5,  c.A1);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const( 4,  c.A0);
        mem.WriteU32( c.A2 - 19524u,  c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524u,  c.V0);
        c.V0 = mem.ReadU8( c.V1 - 6824u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 2);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
        mem.WriteU16( c.A1 - 19466u,  (ushort)0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.A1 - 19466u,  0);
        uint t1 = c.V0;
        c.V0 = c.V0 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  128,  c.V0,  t1);
        // With bit 0x80 clear, the halfword global gets 1 and control goes through Dispatcher to
        // 0x80109D8C.
        if (c.V0 == 0u) {
            mem.WriteU16( c.V1 - 19516u,  (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516u,  c.A0);
            Dispatcher.Call( c,  m,  0x80109D8Cu);
            return;
        }
        // With the bit set, the same halfword store happens. V0 becomes 1 when the byte at S1+6 is
        // zero (unsigned less than 1) and 0 otherwise, and func_80109D88 receives that value.
        mem.WriteU16( c.V1 - 19516u,  (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516u,  c.A0);
        c.V0 = mem.ReadU8( c.S1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 2);
        uint t2 = c.V0;
        uint t3 = c.A0;
        c.V0 = (uint)(t2 < t3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu( 2,  2,  4,  c.V0,  t2,  t3);
        func_80109D88(c, m);
        return;
    }
}
