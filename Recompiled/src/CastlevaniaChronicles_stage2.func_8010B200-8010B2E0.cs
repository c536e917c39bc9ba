/*
 * Two routines that act on a record whose address arrives in an argument register, with CPU
 * registers held in a CpuContext and memory reached through PSMemory. The first copies a 12-byte
 * block from a fixed global address onto its stack. It then calls func_80028638 with two record
 * words and two stack slots. After that it calls func_80011E9C four times, with values taken from
 * pairs of words in the record starting at offset 116. The second stores fixed halfword values
 * into the record, sets its first byte to 2, and uses the byte at offset 8 to pick which pair of
 * global words to reset. When Pgxp.CpuTracking is on, each step is also reported to PgxpCpu so its
 * value tracking follows the registers and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Takes the record address in A1 and keeps it in S3 for the whole call. S0–S3 and RA are saved
    /// in a 64-byte frame and restored before return, so callers see those registers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B200(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        uint tmp, tmp2;
        tmp = c.SP;
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, tmp);
        e.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        tmp = c.SP;
        c.A2 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, tmp);
        tmp = c.SP;
        c.A3 = c.SP + 36u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 36, c.A3, tmp);
        e.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        e.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        e.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        tmp = c.V0;
        c.T3 = c.V0 + 2084u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2084, c.T3, tmp);
        // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from T3 without needing
        // 4-byte alignment, so the three pairs fetch 12 consecutive bytes. The register's prior
        // value is passed in so the merge keeps any bytes a half-read does not cover.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The same left/right split writes the 12 bytes to SP+16 through SP+27. This local copy's
        // address is later passed in A0 to each call in the loop.
        e.WriteWordLeft(c.SP + 19u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        e.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        e.WriteWordLeft(c.SP + 23u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
        e.WriteWordRight(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
        e.WriteWordLeft(c.SP + 27u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);
        e.WriteWordRight(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);
        // A0 and A1 come from record offsets 88 and 92. A2 and A3 point at the stack words SP+32
        // and SP+36, which the loop reads back after this call as base values.
        c.A0 = e.ReadU32(c.S3 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S3 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
        // S1 starts at 4 so that S3+S1 addresses the second word of each 8-byte pair, while S0
        // walks the first word.
        c.S1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.RA = 2148577904u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.S0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
        tmp = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp);
        while (true)
        {
            // Interrupts are polled once per pass, before any work.
            Interrupts.Poll(c, m);
            c.A3 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            tmp = c.S3;
            tmp2 = c.S1;
            c.V1 = c.S3 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 17, c.V1, tmp, tmp2);
            tmp = c.S1;
            c.S1 = c.S1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, tmp);
            // S0 and S1 advance by 8 only after their current values have formed this pass's
            // addresses.
            c.A1 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 116u, c.A1);
            tmp = c.S0;
            c.S0 = c.S0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, tmp);
            tmp = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, tmp);
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.A2 = e.ReadU32(c.V1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 116u, c.A2);
            // The shift is arithmetic, so negative words stay negative. For example, 20480 >> 11
            // is 10, minus 8 gives 2, and with 100 at SP+32, A1 becomes 102; a word of -4096
            // shifts to -2.
            tmp = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, tmp);
            tmp = c.A1;
            c.A1 = c.A1 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, tmp);
            tmp = c.V0;
            tmp2 = c.A1;
            c.A1 = c.V0 + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, tmp, tmp2);
            // The second word of the pair is scaled the same way, but offset by 16 and based on
            // the word at SP+36.
            tmp = c.A2;
            c.A2 = (uint)((int)c.A2 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 11, c.A2, tmp);
            c.V0 = e.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
            tmp = c.A2;
            c.A2 = c.A2 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -16, c.A2, tmp);
            tmp = c.V0;
            tmp2 = c.A2;
            c.A2 = c.V0 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, tmp, tmp2);
            c.RA = 2148577976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80011E9C receives the local 12-byte block in A0, the two computed values in A1
            // and A2, and 12 in A3.
            CastlevaniaChronicles_main.func_80011E9C(c, m);
            tmp = c.S2;
            // S2 was incremented before the call, so after passes 0 through 3 it reaches 4 and the
            // loop exits. That makes four calls in all, covering record offsets 116 to 147.
            c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, tmp);
            if (c.V0 == 0u) break;
            // A0 is reloaded for the next pass, since the loop relies on this rather than on the
            // call leaving A0 intact.
            tmp = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp);
        }
        tmp = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp);
        // Registers are restored from the same slots they were saved to, and then the frame is
        // released.
        c.RA = e.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        c.S3 = e.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        c.S2 = e.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = e.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = e.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, tmp);
    }

    /// <summary>
    /// Sets fixed values in the record at A0. It reads the byte at offset 8 before making any
    /// writes and uses it only to choose which global pair to update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B2E0(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        c.V1 = e.ReadU8(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 4294967248 is -48 as a 32-bit value, so the halfword at offset 18 becomes -48. The next
        // store likewise writes -4 at offset 20.
        c.V0 = 4294967248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 18u, c.V0);
        c.V0 = 4294967292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
        // V0 holds 2 across the zeroing stores so that both branches can write it as the record's
        // first byte.
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 112u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 112u, 0u);
        e.WriteU8(c.A0 + 3u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, 0u);
        // When the byte at offset 8 is zero, this branch clears the word at V0-5760 and stores 16
        // at V1-5308.
        if (c.V1 == 0u)
        {
            e.WriteU8(c.A0, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            e.WriteU32(c.V0 - 5760u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 5760u, 0u);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.V1 - 5308u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 5308u, c.V0);
            return;
        }
        // For a nonzero byte, the record's first byte is again set to 2. Then 0 and 16 go to the
        // words at V0-5312 and V1-5352, both built from the same base value.
        e.WriteU8(c.A0, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        e.WriteU32(c.V0 - 5312u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 5312u, 0u);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.V1 - 5352u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 5352u, c.V0);
    }
}
