/*
 * Two routines that run on a CPU register context and memory. func_8010319C computes an object's
 * word at +92 from two per-object counters, and func_80103278 fills one fixed sprite record and
 * submits it to GsSortFastSprite twice. Each routine saves the callee-saved registers it uses, and
 * RA, in its own stack frame and restores them before returning. Every register step, load and
 * store is repeated to PgxpCpu whenever Pgxp.CpuTracking is set, so the tracking line after each
 * step must stay paired with it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Takes an object pointer in A0 and stores to its word at +92: the base word at +108, plus a
    /// sine of the counter at +84, plus an extra sine term taken from the counter at +82 while that
    /// counter is below 8. Each call advances the +84 counter, and advances the +82 counter while
    /// it is below 8.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010319C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint t0;
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        t0 = c.SP;
        // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24, and these are reloaded from
        // the same slots at the end.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t0);
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // The object pointer is kept in callee-saved S0 so it is still valid after the rsin calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The signed halfword at +82 is compared as signed, so negative values also count as below
        // 8. Once it reaches 8 it no longer increments, and S1 stays 0 on every later call.
        c.A0 = (uint)(short)ps.ReadU16(c.S0 + 82u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 82u, c.A0);
        t0 = c.A0;
        c.V0 = ((int)c.A0 < 8) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)8, c.V0, t0);
        if (c.V0 == 0u)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            t1 = c.A0;
            // The counter is scaled by 256 to form the rsin argument, so 3 becomes 768.
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, t1);
            c.RA = 2148544972u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // Adding 7 before the arithmetic shift by 3 divides negative results by 8 rounding
            // toward zero. For example, -13 becomes -6 and then -1, where shifting -13 directly
            // would give -2.
            if ((int)c.V1 < 0)
            {
                t2 = c.V1;
                c.V1 = c.V1 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)7, c.V1, t2);
            }
            // The counter is read again because A0 now holds the scaled argument rather than the
            // counter.
            c.V0 = ps.ReadU16(c.S0 + 82u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82u, c.V0);
            t3 = c.V1;
            c.S1 = (uint)((int)c.V1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 3, c.S1, t3);
            t4 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t4);
            ps.WriteU16(c.S0 + 82u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82u, c.V0);
        }
        // The byte at +9 picks the formula: 192 takes the first branch, and any other value takes
        // the second.
        c.V1 = ps.ReadU8(c.S0 + 9u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.A0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 84u, c.A0);
            t0 = c.A0;
            // This branch uses the +84 counter times 8 as the angle, doubles the sine, then adds
            // the base and S1. For example, a sine of 100 with base 5000 and S1 = 2 gives 5202.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t0);
            c.RA = 2148545032u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            c.V1 = ps.ReadU32(c.S0 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108u, c.V1);
            t0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t0);
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t1, t2);
            t3 = c.V0;
            t4 = c.S1;
            c.V0 = t3 + t4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t3, t4);
        }
        else
        {
            c.A0 = ps.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 84u, c.A0);
            t0 = c.A0;
            // This branch uses the counter times 16 with an undoubled sine and subtracts 6144 from
            // the sum. A sine of 100 with base 5000 and S1 = 0 gives -1044 as a signed word.
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, t0);
            c.RA = 2148545064u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            c.V1 = ps.ReadU32(c.S0 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108u, c.V1);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
            t2 = c.V0;
            t3 = c.S1;
            c.V0 = t2 + t3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t2, t3);
            t4 = c.V0;
            c.V0 = c.V0 - 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-6144), c.V0, t4);
        }
        // Both branches leave their result in V0, which is stored to the word at +92.
        ps.WriteU32(c.S0 + 92u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
        c.V0 = ps.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
        t0 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t0);
        ps.WriteU16(c.S0 + 84u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
        t0 = c.V0;
        // The counter is masked to 16 bits and then compared unsigned, so a stored 2304 becomes
        // 2305 and is written back as 0. The counter therefore cycles through 0..2304, and any
        // larger value also resets to 0.
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, t0);
        t0 = c.V0;
        c.V0 = (c.V0 < 2305u) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2305, c.V0, t0);
        if (c.V0 == 0u)
        {
            ps.WriteU16(c.S0 + 84u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
        }
        // The saved registers are restored in the reverse of the prologue, then the frame is
        // released.
        c.RA = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t0 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t0);
        return;
    }

    /// <summary>
    /// A0 is kept in S4 and passed as the second argument to GsSortFastSprite on each pass. A1 is
    /// an object whose words at +88 and +92 become the first two arguments of func_80028638. The
    /// sprite positions come from two stack halfwords whose addresses are also passed to
    /// func_80028638.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103278(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint t0;
        uint t1;
        uint t2;
        t0 = c.SP;
        // The 48-byte frame saves S0..S4 at +24..+40 and RA at +44. The slots at +16 and +20 are
        // locals.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, t0);
        ps.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        t0 = c.SP;
        // A2 and A3 point at the locals at SP+16 and SP+20. The loop reads them back as halfwords
        // after func_80028638 returns.
        c.A2 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, t0);
        ps.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // The record address is V1 minus 20128. It is held in S0 and reused for both submissions,
        // so only the fields rewritten in the loop differ between the two passes.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t1 = c.V1;
        c.V0 = c.V1 - 20128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-20128), c.V0, t1);
        ps.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        ps.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        // S3 holds 16, which is stored to +8 and +10 on each pass. S1 starts at -16 as a signed
        // value and is the offset added to the +4 field.
        c.S3 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        ps.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = 4294967280u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The record's first word and the fields at +12, +14, +15, +16 and +18 are set once here,
        // before the loop.
        ps.WriteU32(c.V1 - 20128u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 20128u, c.V0);
        c.V0 = 27u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        ps.WriteU16(c.S0 + 12u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 12u, c.V0);
        c.V0 = 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.S0 + 14u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 14u, c.V0);
        ps.WriteU8(c.S0 + 15u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15u, c.V0);
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.S0 + 16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16u, c.V0);
        c.V0 = 483u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.S0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
        // Both words are read through A1, so A1 itself is overwritten last, after its +92 address
        // has been computed.
        c.A0 = ps.ReadU32(c.A1 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 88u, c.A0);
        uint address = c.A1 + 92u;
        c.A1 = ps.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
        t0 = c.SP;
        c.A3 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)20, c.A3, t0);
        c.RA = 2148545264u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The loop runs exactly twice: S2 is incremented before the test, and the loop exits once
        // S2 reaches 2.
        while (true)
        {
            // Pending interrupts are polled at the top of each pass.
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            // The arguments are the record in A0, the S4 value in A1 and the constant 15 in A2.
            c.A2 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            t0 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, t0);
            ps.WriteU16(c.S0 + 8u, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + 8u, c.S3);
            ps.WriteU16(c.S0 + 10u, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.S0 + 10u, c.S3);
            // The +4 field becomes local 16 plus S1, and the +6 field becomes local 20 plus 24.
            // With 100 and 50 in the locals, the first pass writes (84, 74) and the second writes
            // (100, 74).
            c.V0 = ps.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16u, c.V0);
            c.V1 = ps.ReadU16(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 20u, c.V1);
            t0 = c.V0;
            t1 = c.S1;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t0, t1);
            t2 = c.V1;
            c.V1 = c.V1 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, t2);
            ps.WriteU16(c.S0 + 4u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            ps.WriteU16(c.S0 + 6u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 6u, c.V1);
            c.RA = 2148545316u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            t0 = c.S2;
            c.V0 = ((int)c.S2 < 2) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)2, c.V0, t0);
            // The exit test comes before S1 grows by 16, so the offset changes only between the
            // two passes.
            if (c.V0 == 0u) break;
            t1 = c.S1;
            c.S1 = c.S1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, t1);
        }
        t0 = c.S1;
        c.S1 = c.S1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, t0);
        // The saved registers are restored from the frame slots, then SP moves back up by 48.
        c.RA = ps.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S4 = ps.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        t0 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, t0);
        return;
    }
}
