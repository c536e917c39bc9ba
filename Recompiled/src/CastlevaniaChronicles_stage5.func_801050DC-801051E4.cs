/*
 * Two per-object update routines, each taking an object address in A0, keeping it in a saved
 * register, and reading and writing fields at fixed offsets from it through PSMemory.
 * func_801050DC first calls func_80027134. When that call does not return -1, it advances a 16-bit
 * counter at +86 and turns it into an angle. It then chains rsin and rcos results, scaled by the
 * word at +116, into the words at +88 and +92. func_801051E4 writes initial halfword fields,
 * derives +88 (and, when a flag bit is set, +114) from rsin, and stores at +152 a value taken from
 * a two-entry stack table. Both build a 32-byte frame, restore saved registers and RA before
 * returning, and mirror each register change to the PGXP tracker while CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Keeps the object address in S1 for the whole call, because A0 is reused as the angle
        /// argument for each rsin and rcos call. Results go only to object memory: V0, V1, A0, A1,
        /// HI and LO are left changed, while S0, S1 and RA come back from the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801050DC(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            unchecked
            {
                uint prevSp = c.SP;
                // Frame layout is S0 at SP+16, S1 at SP+20 and RA at SP+24. The epilogue reads the
                // same slots back and adds the 32 again.
                c.SP = c.SP - 32;
                // Each PgxpCpu call repeats the operation just before it in the PGXP tracker,
                // using MIPS register numbers (29 sp, 31 ra, 16/17 s0/s1, 2/3 v0/v1, 4/5 a0/a1).
                // Each call must stay paired with the register or memory write it follows.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, prevSp);
            }
            e.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA is set to a guest address inside this function just past the call, as a MIPS jal
            // would. Every later call site does the same with its own address.
            c.RA = 2148552948;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80027134 still receives the object address in A0, and its V0 result selects the
            // branch below.
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // A result of -1 (0xFFFFFFFF) skips every field update and writes no object memory. S0
            // is loaded on both paths, and the epilogue restores it anyway.
            if (c.V0 == c.V1)
            {
                c.S0 = 954400768;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
            else
            {
                c.S0 = 954400768;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // The halfword at +86 is incremented and written back as 16 bits, so it wraps from
                // 65535 to 0.
                c.V0 = e.ReadU16(c.S1 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                unchecked
                {
                    uint prev = c.S0;
                    // S0 becomes 0x38E38E39 (954437177), and 9 × 954437177 = 2^33 + 1. So the high
                    // word of a signed product with it, shifted right by 1, gives x / 9. This is
                    // used after the first two rsin calls.
                    c.S0 = c.S0 | 36409;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 36409, c.S0, prev);
                }
                unchecked
                {
                    {
                        uint prev = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                    }
                }
                e.WriteU16(c.S1 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                unchecked
                {
                    uint prev = c.V0;
                    // Masking to 16 bits makes the angle use exactly the value just stored,
                    // including after a wrap.
                    c.V0 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
                }
                // A0 = ((v << 3) - v) << 1 = v * 14, so a counter of 10 gives an angle of 140 for
                // rsin.
                unchecked
                {
                    uint prev = c.V0;
                    c.A0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, prev);
                }
                unchecked
                {
                    uint lhs = c.A0;
                    {
                        uint rhs = c.V0;
                        c.A0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    }
                }
                unchecked
                {
                    {
                        uint prev = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, prev);
                    }
                }
                c.RA = 2148552996;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                unchecked
                {
                    uint lhs = c.V0;
                    uint rhs = c.S0;
                    // Signed 64-bit product as MIPS mult does it; only HI is used from this one.
                    long product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                }
                c.V1 = e.ReadU16(c.S1 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
                unchecked
                {
                    {
                        uint prev = c.V0;
                        // V0 becomes 0 for a non-negative sine and -1 for a negative one.
                        // Subtracting it below rounds the quotient toward zero, as C division
                        // does.
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                    }
                    {
                        uint prev = c.V1;
                        // The same angle, counter * 14, is rebuilt from the stored counter for the
                        // second rsin call.
                        c.A0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 3, c.A0, prev);
                    }
                    {
                        uint lhs = c.A0;
                        uint rhs = c.V1;
                        c.A0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                    }
                    {
                        uint prev = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, prev);
                    }
                }
                c.A1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
                unchecked
                {
                    uint prev = c.A1;
                    // HI >> 1 completes the divide by 9. For a sine of 4096, HI is 910 and this
                    // gives 455, which is 4096 / 9 rounded toward zero.
                    c.V1 = (uint)((int)c.A1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 1, c.V1, prev);
                }
                // The old +112 value is read before +112 is overwritten below. So +114 receives
                // the new quotient minus the previous +112 value.
                c.A1 = e.ReadU16(c.S1 + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 112, c.A1);
                unchecked
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    {
                        uint minuend = c.V1;
                        uint subtrahend = c.A1;
                        c.V1 = minuend - subtrahend;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, minuend, subtrahend);
                    }
                }
                e.WriteU16(c.S1 + 114, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 114, c.V1);
                c.RA = 2148553048;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Same angle again: this quotient becomes the new +112 value.
                CastlevaniaChronicles_main.rsin(c, m);
                unchecked
                {
                    uint lhs = c.V0;
                    uint rhs = c.S0;
                    long product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                }
                unchecked
                {
                    uint prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                }
                // The signed +114 value, just written, is loaded into A0 as the angle for the
                // third rsin call.
                c.A0 = (uint)((short)e.ReadU16(c.S1 + 114));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 114, c.A0);
                unchecked
                {
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint prev = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                }
                unchecked
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                // +112 now holds the current quotient, the sine of counter * 14 divided by 9.
                e.WriteU16(c.S1 + 112, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 112, c.V1);
                c.RA = 2148553080;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                // The word at +116 scales the sine of the +114 angle, and only LO, the low 32 bits
                // of the product, is kept.
                c.V1 = e.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                unchecked
                {
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    long product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                }
                // The signed +112 value is loaded into A0 as the angle for the rcos call further
                // down.
                c.A0 = (uint)((short)e.ReadU16(c.S1 + 112));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 112, c.A0);
                unchecked
                {
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    uint prev = c.V0;
                    // Adding the sign bit (1 for negative) before the arithmetic shift makes this
                    // a signed divide by 2 rounding toward zero: -7 becomes (-7 + 1) >> 1 = -3.
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, prev);
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                unchecked
                {
                    c.V1 = e.ReadU32(c.S1 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                    uint prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    // +88 accumulates: the halved product is added to its existing value on each
                    // call that passes the -1 check.
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                e.WriteU32(c.S1 + 88, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88, c.V1);
                c.RA = 2148553128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                c.V1 = e.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                unchecked
                {
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    long product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                }
                unchecked
                {
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    uint prev = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, prev);
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                unchecked
                {
                    // Unlike +88, +92 is not accumulated. It is set to the word at +108 plus the
                    // halved rcos product, so +108 serves as its base.
                    c.V1 = e.ReadU32(c.S1 + 108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108, c.V1);
                    uint prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                e.WriteU32(c.S1 + 92, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
            }
            // Both paths restore registers from the slots the prologue used.
            c.RA = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            unchecked
            {
                {
                    uint prevSp = c.SP;
                    c.SP = c.SP + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prevSp);
                }
            }
        }

        /// <summary>
        /// Expects the object address in A0 and keeps it in S0. S0 goes to SP+24 and RA to SP+28.
        /// The halfwords at SP+16 and SP+18 form a local two-entry table read near the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801051E4(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            unchecked
            {
                uint prevSp = c.SP;
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, prevSp);
            }
            e.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            e.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // A0 = 0 is the angle for the first rsin call; nothing changes it before that call.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 56;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // SP+16 gets 56 and SP+18 gets 32. These are the table entries selected later by the
            // byte at +9.
            e.WriteU16(c.SP + 16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint valueV1 = c.V1;
                e.WriteU16(c.SP + 18, (ushort)valueV1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 18, c.V1);
                uint valueV0 = c.V0;
                // +20 receives 0xFFF8, the low half of -8, so a sign-extending read returns -8.
                e.WriteU16(c.S0 + 20, (ushort)valueV0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    uint halfV1 = c.V1;
                    // +18 is cleared, +22 gets 32 and +24 gets 16.
                    e.WriteU16(c.S0 + 18, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 18, 0);
                    e.WriteU16(c.S0 + 22, (ushort)halfV1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22, c.V1);
                    uint halfV0 = c.V0;
                    e.WriteU16(c.S0 + 24, (ushort)halfV0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                }
                e.WriteU16(c.S0 + 84, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
            }
            c.RA = 2148553256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // V1 = 0x38E38E39 for the same divide-by-9 multiply as in func_801050DC. The first
            // rsin result divided by 9, rounded toward zero, becomes the angle in A0 for the
            // second rsin call.
            c.V1 = 954400768;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            unchecked
            {
                uint prev = c.V1;
                c.V1 = c.V1 | 36409;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 36409, c.V1, prev);
                uint lhs = c.V0;
                uint rhs = c.V1;
                long product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
            }
            unchecked
            {
                {
                    uint prevV0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prevV0);
                    c.A1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
                    uint prevA1 = c.A1;
                    c.A0 = (uint)((int)c.A1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 1, c.A0, prevA1);
                }
                {
                    uint lhs = c.A0;
                    uint rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
            }
            c.RA = 2148553288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            unchecked
            {
                {
                    uint prev = c.V0;
                    // The second sine times 8 is added to the word at +104. Both branches below
                    // store the sum at +88.
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                    c.V1 = e.ReadU32(c.S0 + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104, c.V1);
                    // The byte at +10 is read before the branch, and only its bit 7 (mask 128) is
                    // tested.
                    c.A0 = e.ReadU8(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                {
                    uint prev = c.A0;
                    c.A0 = c.A0 & 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 128, c.A0, prev);
                }
                if (c.A0 == 0)
                {
                    e.WriteU32(c.S0 + 88, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                }
                else
                {
                    e.WriteU32(c.S0 + 88, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                    // When bit 7 is set, +114 is also set to 240; otherwise +114 keeps its value.
                    c.V0 = 240;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.S0 + 114, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 114, c.V0);
                }
            }
            // V1 is the upper half of a global address. The byte at that base minus 27924, called
            // g here, is scaled by 6 below.
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = e.ReadU8(c.V1 - 27924);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            unchecked
            {
                uint prevV0 = c.V0;
                // A0 = SP + 2 * index, where index is the byte at +9. So A0 + 16 addresses the
                // table halfword: index 0 selects 56 and index 1 selects 32.
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prevV0);
                {
                    uint lhs = c.SP;
                    uint rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 29, 2, c.A0, lhs, rhs);
                }
                {
                    uint prevV1 = c.V1;
                    // V0 = g * 3 here and is doubled to g * 6 after the table read.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prevV1);
                    uint lhs = c.V0;
                    uint rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
            }
            c.V1 = e.ReadU16(c.A0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 16, c.V1);
            unchecked
            {
                uint prev = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                // The result is table[index] - 6 * g. For example, index 1 and g = 2 give 32 - 12
                // = 20, which is stored as a full word at +152.
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            }
            e.WriteU32(c.S0 + 152, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 152, c.V1);
            // Restores RA and S0 from the prologue's slots before the frame is released.
            c.RA = e.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S0 = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            unchecked
            {
                uint prevSp = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prevSp);
            }
        }
    }
}
