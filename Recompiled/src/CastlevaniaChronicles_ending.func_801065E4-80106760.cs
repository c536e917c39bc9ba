/*
 * Five routines work on guest CPU registers held in a CpuContext and on guest memory reached
 * through PSMemory, following MIPS calling conventions: arguments arrive in A0 and A1, and results
 * leave in V0. Routines that call others first build a 24-byte stack frame that keeps RA, and S0
 * when they use it. One routine seeds a fixed block of halfwords and a flag word, and bumps two
 * fields of the record in A0. Two routines ask func_80029768 for a slot index, turn it into the
 * address of a 180-byte table entry, and initialize that entry's bytes at +1 and +4 and its
 * halfword at +86. The other two step that +86 halfword down or up around a call to func_80014240,
 * which receives the counter multiplied by four. Whenever Pgxp.CpuTracking is set, each register
 * and memory operation is mirrored to PgxpCpu using MIPS register numbers, so its tracked state
 * follows the same data flow.
 */
using ImGuiNET;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801065E4(CpuContext c, IMemory m)
        {
            // The routines need PSMemory's sized reads and writes, so the IMemory argument must be
            // a PSMemory; any other type makes this cast throw.
            PSMemory mem = (PSMemory)m;
            // A3 keeps this block base until the end, because the +15100 halfword is written a
            // second time there, after V0 and V1 have been reused.
            c.A3 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // This first value of 2 does not last: the same halfword is overwritten with A2 (1)
            // near the end, so the routine leaves 1 there.
            mem.WriteU16(c.A3 + 15100u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A3 + 15100u, c.V0);
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU16(c.V0 + 15104u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 + 15104u, c.V1);
            }
            uint oldValue = c.V0;
            // V0 is moved to base+15104 so that the following store at V0+2 reaches base+15106.
            c.V0 = c.V0 + 15104u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)15104, c.V0, oldValue);
            }
            c.A2 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            mem.WriteU16(c.V0 + 2u, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.V0 + 2u, c.A2);
            }
            // Only the low 16 bits of this constant are stored, giving 0xF800, which reads back as
            // -2048 as a signed halfword.
            c.V0 = 4294965248u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 15108u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 + 15108u, c.V0);
            }
            // The field at A0+5 is incremented as a single byte, so 255 wraps to 0.
            c.V0 = mem.ReadU8(c.A0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            oldValue = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, oldValue);
            }
            mem.WriteU8(c.A0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0);
            }
            // The flag word is read here and rewritten at the end as old | A1, so bits already set
            // are kept. For example, an old value of 0x1 with A1 = 0x4 gives 0x5, which also stays
            // in V0 as the result.
            c.V0 = mem.ReadU32(c.V1 + 15112u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 15112u, c.V0);
            }
            // Clears the +86 halfword of the record in A0, the same counter field that the later
            // routines set, decrement and increment.
            mem.WriteU16(c.A0 + 86u, (ushort)0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 + 86u, 0u);
            }
            mem.WriteU16(c.A3 + 15100u, (ushort)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(6, c.A3 + 15100u, c.A2);
            }
            uint rt0 = c.V0;
            uint rt1 = c.A1;
            c.V0 = rt0 | rt1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 5, c.V0, rt0, rt1);
            }
            mem.WriteU32(c.V1 + 15112u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 15112u, c.V0);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010663C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint rt0 = c.SP;
            // RA is saved in the new frame because the nested call overwrites RA; it is restored
            // from SP+16 before the frame is popped.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, rt0);
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            // RA is loaded with the call site's return address before the call, as a MIPS jal
            // would do, so callees that save and restore RA see the expected value.
            c.RA = 2148558412u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            // A negative result from func_80029768 means no slot, so no entry is touched and V0 is
            // set to -1 instead.
            if ((int)c.V1 >= 0)
            {
                uint rt = c.V1;
                // The index i is scaled by shifts and add/subtract: 2i, then 3i, then 48i - 3i =
                // 45i, then shifted left by 2 to give 180i. For example, i = 2 gives an offset of
                // 360.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, rt);
                }
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                rt = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 4, c.V1, rt);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                rt = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, rt);
                }
                // The table base is formed as a high half minus 22456, the signed low-half offset.
                // The entry address is this base plus 180i.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                rt = c.V0;
                c.V0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)-22456, c.V0, rt);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The new entry gets byte +4 = 1, byte +1 = 4 and counter +86 = 63. On this path
                // V0 ends holding 63, which is what the caller sees.
                mem.WriteU8(c.V1 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 4u, c.V0);
                }
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
                }
                c.V0 = 63u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.V1 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.V1 + 86u, c.V0);
                }
            }
            else
            {
                uint rt = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, rt);
                }
                // On failure V0 is 0xFFFFFFFF, that is -1 as a signed value.
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // RA must be reloaded before SP is raised by 24; after that, SP+16 would no longer
            // address this frame's slot.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            rt0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, rt0);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801066A4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint rt0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, rt0);
            }
            // The first argument is parked in V1 because A0 is about to be reused for the scaled
            // counter. The record pointer moves into S0, a callee-saved register, so it survives
            // the call; the caller's S0 is saved at SP+16 first.
            c.V1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 4, c.V1);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            // The +86 counter is decremented and written back before the call, so func_80014240
            // receives the new value. For example, 5 becomes 4, and the call gets A0 = 16 and A1 =
            // the original first argument.
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            c.A1 = c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 3, c.A1);
            }
            rt0 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)-1, c.V0, rt0);
            }
            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            }
            uint originalRT = c.V0;
            // Masking to 16 bits makes a counter of 0 pass 0xFFFF × 4 = 262140, not the full
            // 32-bit wrap. It then reads back as 65535, so func_80029498 is not called in that
            // case.
            c.A0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 2, (ushort)65535, c.A0, originalRT);
            }
            originalRT = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, originalRT);
            }
            c.RA = 2148558548u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014240(c, m);
            // The counter is read again because V0 does not survive the call; the fresh read also
            // sees any change the callee made.
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            // Only when the decrement reaches exactly 0 does func_80029498 run, with the record
            // pointer as its argument.
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148558572u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // Both RA and S0 come back from the frame before it is released, so the caller gets
            // its own S0 back.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            rt0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, rt0);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801066FC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint rt0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, rt0);
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2148558604u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            // This uses the same slot lookup and 180i entry addressing as func_8010663C, including
            // V0 = -1 when no slot is found.
            if ((int)c.V1 >= 0)
            {
                uint rt = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, rt);
                }
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                rt = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 4, c.V1, rt);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                rt = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, rt);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                rt = c.V0;
                c.V0 = c.V0 - 22456u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)-22456, c.V0, rt);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.V1 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 4u, c.V0);
                }
                // Unlike func_8010663C, this routine sets byte +1 to 2 instead of 4 and starts
                // counter +86 at 0 instead of 63. Here V0 ends as 2 on success.
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.V1 + 1u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
                }
                mem.WriteU16(c.V1 + 86u, (ushort)0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V1 + 86u, 0u);
                }
            }
            else
            {
                uint rt = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, rt);
                }
                // On failure V0 is 0xFFFFFFFF, that is -1 as a signed value.
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // RA is restored before the 24-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            rt0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, rt0);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106760(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint rt0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, rt0);
            }
            // The first argument goes through V0 into A1, so it reaches func_80014240 as that
            // call's second argument. The record pointer is kept in S0 across the call, with the
            // caller's S0 saved at SP+16.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 4, c.V0);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            // Unlike func_801066A4, the counter is passed before it changes, multiplied by four.
            // For example, 10 gives A0 = 40.
            c.A0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.S0 + 86u, c.A0);
            }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, c.A1);
            }
            uint originalRT = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, originalRT);
            }
            c.RA = 2148558724u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014240(c, m);
            // The counter is reread because the call may have changed it and V1 is not preserved
            // across the call.
            c.V1 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
            }
            originalRT = c.V1;
            // The unsigned compare against 63 caps the counter: 62 becomes 63, while 63 and any
            // larger value are left unchanged.
            c.V0 = (uint)(c.V1 < 63u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 3, (ushort)63, c.V0, originalRT);
            }
            if (c.V0 != 0u)
            {
                originalRT = c.V1;
                c.V0 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, (short)1, c.V0, originalRT);
                }
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
            }
            // RA and S0 are restored from the frame before SP is raised back by 24.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            rt0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, rt0);
            }
            return;
        }
    }
}
