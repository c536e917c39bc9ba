/*
 * Advances a 16-bit counter at offset 86 of the structure whose address arrives in A0, and writes
 * a new state byte at offset 5 when the counter reaches certain values. When the counter reaches
 * 32, the byte at offset 2 and the word at offset 148 decide between a fixed state 8 and a value
 * from func_80014754 reduced to 0..3 or 1..3, which maps to state 8, 7, 5 or 6. A counter reading
 * of 128 at the join point selects state 4. Every path that writes offset 5 also zeroes the
 * counter. S0 and RA are kept in a 24-byte stack frame around all of this.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801062C0(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is a PSMemory, so any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory e = (PSMemory)m;
        // The old SP is kept only so the PGXP hook can see the value before the 24-byte frame is
        // reserved.
        uint dzn = c.SP;
        c.SP = c.SP - 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, dzn);
        // S0 and RA are stored because S0 is reused for the structure pointer and RA is
        // overwritten before each call to func_80014754; both are restored from SP+16 and SP+20 at
        // L_80106424.
        e.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 holds the structure pointer for the rest of the method, so it stays valid across the
        // call to func_80014754.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,  4, c.S0);
        e.WriteU32(c.SP + 20, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // A nonzero byte at offset 7 forces the counter to 128 before the increment. It then
        // becomes 129, which matches neither 32 nor 128 on this call.
        c.V0 = e.ReadU8(c.S0 + 7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // V0 is set to 128 on both branches so the value is ready for the store in the else
        // branch. Only the else branch writes it.
        if (c.V0 == 0)
        {
            c.V0 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.S0 + 86, (ushort)(c.V0 & 0xFFFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
        }
        // This read and write are a read-modify-write of the counter. For example, a stored 31
        // becomes 32 and takes the branch below.
        c.V0 = e.ReadU16(c.S0 + 86);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        c.V1 = 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        uint dzo = c.V0;
        c.V0 = unchecked(c.V0 + 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, dzo);
        e.WriteU16(c.S0 + 86, (ushort)(c.V0 & 0xFFFF));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
        uint dzp = c.V0;
        // The mask keeps the comparison to the low 16 bits. It matches how the store truncates, so
        // 0xFFFF wraps to 0 rather than 0x10000.
        c.V0 = c.V0 & 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65535, c.V0, dzp);
        // The branch runs only on the call that brings the counter to exactly 32. Other values
        // skip straight to the 128 check at L_80106420.
        if (c.V0 == c.V1)
        {
            c.V0 = e.ReadU32(c.S0 + 148);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 148, c.V0);
            // Only a zero word at 148 together with a byte at offset 2 below 8 takes the early
            // state-8 path. Otherwise control falls through to the random selection.
            if (c.V0 == 0)
            {
                c.V0 = e.ReadU8(c.S0 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                uint dzq = c.V0;
                c.V0 = (c.V0 < 8u) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 8, c.V0, dzq);
                if (c.V0 == 0)
                {
                    c.V0 = 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // This writes state 8, clears the counter and offset 3, and sets the word at
                    // 148 to 1. A later visit at count 32 therefore skips this early path.
                    e.WriteU8(c.S0 + 5, (byte)(c.V0 & 0xFF));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.S0 + 86, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
                    e.WriteU8(c.S0 + 3, (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    e.WriteU32(c.S0 + 148, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                    // Jumps straight to the epilogue and bypasses the 128 check, which could not
                    // match anyway because the counter was just zeroed.
                    goto L_80106424;
                }
            }
            c.V0 = e.ReadU8(c.S0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            uint dzr = c.V0;
            // The byte at offset 2 is read again, whether or not the earlier check ran, to choose
            // how the call result is reduced.
            c.V0 = (c.V0 < 16u) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 16, c.V0, dzr);
            if (c.V0 != 0)
            {
                c.RA = 2148557656;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // For offset-2 values below 16, the result of func_80014754 is masked to its low
                // two bits, giving V1 in 0..3. This is the only branch that can yield 0.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint dzs = c.V0;
                c.V1 = c.V0 & 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 2, 3, c.V1, dzs);
            }
            else
            {
                c.RA = 2148557672;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // The constant is built in two halves into 0x55555556. Multiplying by it keeps the
                // high word of the product, which approximates the result divided by 3.
                c.V1 = 1431633920;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                uint dzt = c.V1;
                c.V1 = c.V1 | 21846;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 21846, c.V1, dzt);
                uint dzu = c.V0;
                uint dzk = dzu;
                uint dzl = c.V1;
                long dzm = (long)(int)dzk * (long)(int)dzl;
                {
                    c.LO = (uint)(dzm);
                    c.HI = (uint)(dzm >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, dzk, dzl, true);
                };
                uint dzv = c.V0;
                // Subtracting the sign bit (x >> 31) from HI turns the approximation into a
                // quotient truncated toward zero. For x = 10, HI is 3 and the sign term is 0, so
                // the quotient is 3.
                c.A0 = (uint)((int)dzv >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4,  2, 31, c.A0, dzv);
                c.A1 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(5, c.A1, c.HI);
                uint dzw = c.A1;
                uint dzx = c.A0;
                c.A0 = unchecked(dzw - dzx);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 5, 4, c.A0, dzw, dzx);
                uint dzy = c.A0;
                // q*3 is formed as (q << 1) + q. The difference from the result is the remainder,
                // so 10 - 9 = 1.
                c.V1 = (uint)(c.A0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, dzy);
                uint dzz = c.V1;
                uint dyz = c.A0;
                c.V1 = unchecked(dzz + dyz);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, dzz, dyz);
                uint dza = c.V0;
                uint dzb = c.V1;
                c.V0 = unchecked(dza - dzb);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, dza, dzb);
                uint dzc = c.V0;
                // Adding 1 to the remainder gives V1 in 1..3 for a non-negative call result. For x
                // = 10 that is 2.
                c.V1 = unchecked(c.V0 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 1, c.V1, dzc);
            }
            // A0 = 1 serves both as the comparison value here and as the value stored to offset
            // 148 at L_801063E0.
            c.A0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            // V1 selects the state: 1 gives 7, 2 gives 5 and 3 gives 6, while 0 goes to the
            // state-8 check at L_801063E0. Any other value writes nothing.
            if (c.V1 == c.A0)
            {
                uint dzd = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, dzd);
            }
            else
            {
                uint dze = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, dze);
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Values below 2 other than 0 (negative values) skip to the 128 check without
                    // writing a state.
                    if (c.V1 != 0)
                    {
                        goto L_80106420;
                    }
                    goto L_801063E0;
                }
                // V1 = 2 loads 3 here, but L_80106404 overwrites it with 5 before the store.
                if (c.V1 == c.V0)
                {
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto L_80106404;
                }
                c.V0 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto L_80106414;
                }
                c.V0 = 6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // V1 greater than 3 writes no state.
                goto L_80106420;
            // Reached only with V1 = 0. State 8 is written only when offset 2 is still below 16;
            // otherwise nothing is written.
            L_801063E0:
                c.V0 = e.ReadU8(c.S0 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                uint dzf = c.V0;
                c.V0 = (c.V0 < 16u) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 16, c.V0, dzf);
                if (c.V0 == 0)
                {
                    c.V0 = 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    goto L_80106420;
                }
                c.V0 = 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S0 + 5, (byte)(c.V0 & 0xFF));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                e.WriteU16(c.S0 + 86, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
                e.WriteU8(c.S0 + 3, (byte)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                // A0 still holds 1 from before the comparison, so this also marks the word at 148
                // as 1.
                e.WriteU32(c.S0 + 148, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 148, c.A0);
                goto L_80106420;
            }
            // Reached only when V1 equals 1.
            c.V0 = 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80106414;
        L_80106404:
            c.V0 = 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // This is the shared store for states 7, 5 and 6. Unlike the state-8 and state-4 paths, it
        // leaves offset 3 unchanged.
        L_80106414:
            e.WriteU8(c.S0 + 5, (byte)(c.V0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            e.WriteU16(c.S0 + 86, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
        }
    // The join point for every path except the early state-8 return. Paths that zeroed the counter
    // never match 128 here.
    L_80106420:
        c.V1 = e.ReadU16(c.S0 + 86);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 86, c.V1);
        c.V0 = 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // State 4 is written only when the counter read here is exactly 128, for example after a
        // stored 127 was incremented at the top.
        if (c.V1 != c.V0)
        {
            c.V0 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 5, (byte)(c.V0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            e.WriteU16(c.S0 + 86, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
            e.WriteU8(c.S0 + 3, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
        }
    // The epilogue restores RA and S0 from the slots saved at entry and releases the 24-byte
    // frame. Every path must pass through here so the caller's S0 is preserved.
    L_80106424:
        c.RA = e.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint dzg = c.SP;
        c.SP = c.SP +24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, dzg);
    }
}
