/*
 * Emulates one routine on the object whose address arrives in A0. It stores a global halfword
 * pair: the first is 0, or -2048 when the object's word at +96 is negative, and the second is
 * 0x800. It then derives two grid coordinates from the object's words at +88 and +92 and passes
 * them to CastlevaniaChronicles_main.func_80028780. A result of 1 clears the word at +96. When the
 * words at +144 and +140 are 1 and 5, the object is reloaded from a fixed global table. Each
 * emulated step is followed by a matching Mips call that runs only while CpuTracking is on.
 */
using Mips = RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80116E90(CpuContext c, IMemory m)
        {
            // Convert memory interface to a directly usable one
            PSMemory u = (PSMemory)m;

            // Reserve stack space for RA
            uint sp88 = c.SP;
            // Opens a 24-byte frame; S0 and RA are kept at SP+16 and SP+20 and are restored from
            // there at the end.
            c.SP = c.SP - 24u;
            if (CpuTracking) Mips.Addi(29, 29, unchecked((short)-24), c.SP, sp88);
            // _CC_80116E90_start:
            u.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) Mips.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the object address through the callee call, so every later field access
            // uses it rather than A0.
            c.S0 = c.A0;
            if (CpuTracking) Mips.Move(16, 4, c.S0);
            c.A1 = 0x80120000u;
            if (CpuTracking) Mips.Lui(5, c.A1);
            c.V0 = 0x80120000u;
            if (CpuTracking) Mips.Lui(2, c.V0);
            u.WriteU32(c.SP + 20u, c.RA);
            if (CpuTracking) Mips.Sw(31, c.SP + 20u, c.RA);
            c.A0 = u.ReadU32(c.S0 + 96u);
            if (CpuTracking) Mips.Lw(4, c.S0 + 96u, c.A0);
            c.V1 = 0x800u;
            if (CpuTracking) Mips.Const(3, c.V1);
            // 0x80120000 - 26312 is the global halfword at 0x80119938; it is cleared first so the
            // non-negative path leaves it at 0.
            u.WriteU16(c.A1 - 26312u, (ushort)0);
            if (CpuTracking) Mips.Sh(0, c.A1 - 26312u, 0u);
            if ((int)c.A0 >= 0)
            {
                // _CC_80116EE0
                u.WriteU16(c.V0 - 26310u, unchecked((ushort)c.V1));
                if (CpuTracking) Mips.Sh(3, c.V0 - 26310u, c.V1);
            }
            else
            {
                // _CC_80116ED0
                u.WriteU16(c.V0 - 26310u, unchecked((ushort)c.V1));
                if (CpuTracking) Mips.Sh(3, c.V0 - 26310u, c.V1);
                // 4294965248 is -2048, so the halfword becomes 0xF800.
                c.V0 = 4294965248u;
                if (CpuTracking) Mips.Const(2, c.V0);
                u.WriteU16(c.A1 - 26312u, unchecked((ushort)c.V0));
                if (CpuTracking) Mips.Sh(2, c.A1 - 26312u, c.V0);
            }
            // _CC_80116EE0
            c.V1 = unchecked((uint)(short)u.ReadU16(c.A1 - 26312u));
            if (CpuTracking) Mips.Lh(3, c.A1 - 26312u, c.V1);
            c.V0 = u.ReadU32(c.S0 + 88u);
            if (CpuTracking) Mips.Lw(2, c.S0 + 88u, c.V0);
            uint t987 = c.V1;
            uint t988 = c.V0;
            c.A0 = t987 + t988;
            if (CpuTracking) Mips.Add(4, 3, 2, c.A0, t987, t988);
            // Divides by 2048 rounding toward zero: a negative sum gets 2047 added before the
            // arithmetic shift. For example -1 becomes 2046 and shifts to 0, where a plain shift
            // would give -1.
            if ((int)c.A0 >= 0)
            {
                // _CC_80116F24
                c.V0 = c.A0;
                if (CpuTracking) Mips.Move(2, 4, c.V0);
            }
            else
            {
                // _CC_80116F10
                c.V0 = c.A0;
                if (CpuTracking) Mips.Move(2, 4, c.V0);
                uint t989 = c.A0;
                c.V0 = c.A0 + 2047u;
                if (CpuTracking) Mips.Addi(2, 4, unchecked((short)2047), c.V0, t989);
            }
            // _CC_80116F24
            c.V1 = u.ReadU32(c.S0 + 92u);
            if (CpuTracking) Mips.Lw(3, c.S0 + 92u, c.V1);
            uint t993 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 11);
            if (CpuTracking) Mips.Sra(4, 2, 11, c.A0, t993);
            uint t994 = c.V1;
            // A1 = (word92 + 2048) / 2048, truncated toward zero in the same way. For example 4096
            // gives 6144 >> 11 = 3.
            c.V0 = c.V1 + 2048u;
            if (CpuTracking) Mips.Addi(2, 3, unchecked((short)2048), c.V0, t994);
            if ((int)c.V0 >= 0)
            {
                c.A1 = c.V0;
                if (CpuTracking) Mips.Move(5, 2, c.A1);
            }
            else
            {
                c.A1 = c.V0;
                if (CpuTracking) Mips.Move(5, 2, c.A1);
                uint t995 = c.V1;
                // 4095 is the 2048 offset plus the 2047 rounding bias, applied to the unbiased
                // value in V1.
                c.A1 = c.V1 + 4095u;
                if (CpuTracking) Mips.Addi(5, 3, unchecked((short)4095), c.A1, t995);
            }
            uint t996 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (CpuTracking) Mips.Sra(5, 5, 11, c.A1, t996);
            // RA receives the return address the emulated call would use, in case the callee reads
            // it.
            c.RA = 0x80116F00u;
            if (CpuTracking) Mips.Const(31, c.RA);
            // Receives A0 and A1 as computed above; its result comes back in V0.
            CastlevaniaChronicles_main.func_80028780(c, m);
            // V1 = 1 serves both as the callee result test and as the value compared with the word
            // at +144.
            c.V1 = 1u;
            if (CpuTracking) Mips.Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                u.WriteU32(c.S0 + 96u, 0u);
                if (CpuTracking) Mips.Sw(0, c.S0 + 96u, 0u);
            }
            // Every later state change needs both conditions, word144 == 1 and word140 == 5;
            // otherwise the routine only restores registers.
            c.V0 = u.ReadU32(c.S0 + 144u);
            if (CpuTracking) Mips.Lw(2, c.S0 + 144u, c.V0);
            if (c.V0 != c.V1)
            {
                c.V0 = 5u;
                if (CpuTracking) Mips.Const(2, c.V0);
            }
            else
            {
                c.V0 = 5u;
                if (CpuTracking) Mips.Const(2, c.V0);
                c.V1 = u.ReadU32(c.S0 + 140u);
                if (CpuTracking) Mips.Lw(3, c.S0 + 140u, c.V1);
                if (c.V1 != c.V0)
                {
                    c.V0 = 12u;
                    if (CpuTracking) Mips.Const(2, c.V0);
                }
                else
                {
                    // _CC_80116FCC
                    c.V0 = 12u;
                    if (CpuTracking) Mips.Const(2, c.V0);
                    // Writes 12, 21 and 28 into the object's byte at +5, halfword at +86 and word
                    // at +132.
                    u.WriteU8(c.S0 + 5u, unchecked((byte)c.V0));
                    if (CpuTracking) Mips.InvalidateMem(c.S0 + 5u, c.V0);
                    c.V0 = 21u;
                    if (CpuTracking) Mips.Const(2, c.V0);
                    u.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
                    if (CpuTracking) Mips.Sh(2, c.S0 + 86u, c.V0);
                    c.V0 = 28u;
                    if (CpuTracking) Mips.Const(2, c.V0);
                    u.WriteU32(c.S0 + 132u, c.V0);
                    if (CpuTracking) Mips.Sw(2, c.S0 + 132u, c.V0);
                    // 0x80120000 - 26372 is the base 0x801198FC; the bytes at +56 and +57 of that
                    // base are copied, zero-extended, into the words at +136 and +144.
                    c.V0 = 0x80120000u;
                    if (CpuTracking) Mips.Lui(2, c.V0);
                    uint t1008 = c.V0;
                    c.V0 = c.V0 - 26372u;
                    if (CpuTracking) Mips.Addi(2, 2, unchecked((short)-26372), c.V0, t1008);
                    c.V1 = u.ReadU8(c.V0 + 56u);
                    if (CpuTracking) Mips.Invalidate(3);
                    // Clearing the word at +140 means the reload condition fails on the next call
                    // until something sets the word to 5 again.
                    u.WriteU32(c.S0 + 140u, 0u);
                    if (CpuTracking) Mips.Sw(0, c.S0 + 140u, 0u);
                    u.WriteU32(c.S0 + 136u, c.V1);
                    if (CpuTracking) Mips.Sw(3, c.S0 + 136u, c.V1);
                    c.V0 = u.ReadU8(c.V0 + 57u);
                    if (CpuTracking) Mips.Invalidate(2);
                    u.WriteU32(c.S0 + 144u, c.V0);
                    if (CpuTracking) Mips.Sw(2, c.S0 + 144u, c.V0);
                }
            }
            // _CC_80117048
            c.RA = u.ReadU32(c.SP + 20u);
            if (CpuTracking) Mips.Lw(31, c.SP + 20u, c.RA);
            c.S0 = u.ReadU32(c.SP + 16u);
            if (CpuTracking) Mips.Lw(16, c.SP + 16u, c.S0);
            uint sp85a = c.SP;
            c.SP = c.SP + 24u;
            if (CpuTracking) Mips.Addi(29, 29, unchecked((short)24), c.SP, sp85a);
        }
    }
}
