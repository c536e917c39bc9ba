/*
 * Steps one countdown-driven entity per call and fills a fixed-layout output record for it. The
 * call returns V0 = 1 while the entity is still running and 0 once its countdown runs out. The
 * entity pointer comes in A0 and the record pointer in A1; they are kept in S0 and S1 because the
 * three callees overwrite the argument registers. On a live step, the words at +12 and +16 are
 * fixed-point deltas added to the words at +4 and +8. func_80012B8C and func_8001468C then adjust
 * the deltas, and func_80028638 turns the new +4/+8 pair into two halfwords that place the record.
 * When Pgxp.CpuTracking is set, each register and memory step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Takes A0 as the entity address and A1 as the output record address. The result is left in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107A78(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint tmp;
        uint tmp2;
        // Opens a 48-byte stack frame. Offsets 32 to 44 hold the saved S0, S1, S2 and RA. Offsets
        // 16, 18, 20 and 24 receive callee results.
        tmp = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, tmp);
        // S0 must be stored before it is overwritten from A0, so that the caller's value can be
        // restored at exit.
        memory.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        memory.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        memory.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        // Decrements the countdown byte at entity+2 in place. The AND keeps only 8 bits. A byte of
        // 1 becomes 0 and ends the entity on this call. A byte of 0 wraps to 255 and keeps it
        // running.
        c.V0 = memory.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        tmp = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp);
        memory.WriteU8(c.S0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
        tmp = c.V0;
        c.V0 = c.V0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, tmp);
        if (c.V0 != 0u)
        {
            // S2 holds the return value; 1 means the entity is still active.
            c.S2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.V0 = memory.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            c.V1 = memory.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
            tmp = c.V0;
            // The arithmetic shift keeps the sign, so each delta word is treated as having 8
            // fractional bits. For example, a delta of 768 adds 3 to its word, and a delta of -768
            // subtracts 3.
            c.A2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, tmp);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
            c.A1 = memory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
            tmp = c.V0;
            tmp2 = c.A2;
            c.V0 = tmp + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, tmp, tmp2);
            tmp = c.V1;
            c.A2 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 8, c.A2, tmp);
            memory.WriteU32(c.S0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            // Passes the updated +4 and +8 words in A0 and A1. A2 and A3 are two words read at
            // offsets 88 and 92 of the structure whose address is stored at entity+20.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = memory.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
            tmp = c.A1;
            tmp2 = c.A2;
            c.A1 = tmp + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, tmp, tmp2);
            memory.WriteU32(c.S0 + 8u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 8u, c.A1);
            c.A2 = memory.ReadU32(c.V0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 88u, c.A2);
            c.A3 = memory.ReadU32(c.V0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 92u, c.A3);
            c.RA = 2148563708u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012B8C(c, m);
            tmp = c.V0;
            // Only the low byte of func_80012B8C's result is passed on.
            c.A0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 255, c.A0, tmp);
            // Gives func_8001468C two stack slots at SP+16 and SP+18, which are read back
            // afterwards as signed halfwords.
            tmp = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, tmp);
            tmp = c.SP;
            c.A2 = c.SP + 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, tmp);
            c.RA = 2148563724u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001468C(c, m);
            // Adds the signed halfword from SP+16 to the +12 delta. The sum is then clamped to the
            // range -65536..65536.
            c.A2 = (uint)(short)memory.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 16u, c.A2);
            c.V0 = memory.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            tmp = c.A2;
            tmp2 = c.V0;
            c.A2 = tmp + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, tmp, tmp2);
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            // For a negative sum, only values below -65536 are replaced. For a non-negative sum,
            // only values above 65536 are replaced. Example: 65000 + 1000 = 66000 is stored as
            // 65536, while 60000 is kept unchanged.
            if ((int)c.A2 < 0)
            {
                c.V0 = 4294901760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.A2;
                tmp2 = c.V0;
                c.V0 = (int)tmp < (int)tmp2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, tmp, tmp2);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                c.V0 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V0;
                tmp2 = c.A2;
                c.V0 = (int)tmp < (int)tmp2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, tmp, tmp2);
                if (c.V0 != 0u)
                {
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            // Repeats the same add-and-clamp for the +16 delta, using the halfword at SP+18.
            c.A2 = (uint)(short)memory.ReadU16(c.SP + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 18u, c.A2);
            c.V0 = memory.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
            memory.WriteU32(c.S0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12u, c.V1);
            tmp = c.A2;
            tmp2 = c.V0;
            c.V1 = tmp + tmp2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, c.V1, tmp, tmp2);
            // V0 is preloaded with the upper bound for the non-negative branch, which compares it
            // against the sum.
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if ((int)c.V1 < 0)
            {
                c.V0 = 4294901760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V1;
                tmp2 = c.V0;
                c.V0 = (int)tmp < (int)tmp2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tmp, tmp2);
                tmp = c.SP;
                // A2 is set to SP+20 on both paths so that func_80028638 gets its first output
                // slot either way.
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, tmp);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            else
            {
                tmp = c.V0;
                tmp2 = c.V1;
                c.V0 = (int)tmp < (int)tmp2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp, tmp2);
                tmp = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, tmp);
                if (c.V0 != 0u)
                {
                    c.V1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
            }
            // Reloads the updated +4 and +8 words as arguments. A2 and A3 point at SP+20 and
            // SP+24, where func_80028638 leaves its results.
            c.A0 = memory.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            c.A1 = memory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
            tmp = c.SP;
            c.A3 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 24, c.A3, tmp);
            memory.WriteU32(c.S0 + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
            c.RA = 2148563876u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80028638(c, m);
            // Fills constant fields of the output record: word 64 at +0, halfword 48 at +16 and
            // halfword 491 at +18.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.S1 + 16u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16u, c.V0);
            c.V0 = 491u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.S1 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 18u, c.V0);
            // The flag byte at entity+1 chooses which byte pair of the table based at 2148597760 +
            // 30948 goes into record bytes 14 and 15. A non-zero flag uses table offsets 4 and 6.
            // A zero flag uses offsets 0 and 2.
            c.V0 = memory.ReadU8(c.S0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V0;
                c.V0 = c.V0 + 30948u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30948, c.V0, tmp);
                c.V1 = memory.ReadU8(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                memory.WriteU8(c.S1 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 14u, c.V1);
                c.V0 = memory.ReadU8(c.V0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                memory.WriteU8(c.S1 + 15u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, c.V0);
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = memory.ReadU8(c.V0 + 30948u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                tmp = c.V0;
                c.V0 = c.V0 + 30948u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 30948, c.V0, tmp);
                memory.WriteU8(c.S1 + 14u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 14u, c.V1);
                c.V0 = memory.ReadU8(c.V0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                memory.WriteU8(c.S1 + 15u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15u, c.V0);
            }
            // Record halfwords at +8 and +10 both receive 15.
            c.V0 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.S1 + 8u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 8u, c.V0);
            memory.WriteU16(c.S1 + 10u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 10u, c.V0);
            // Record halfwords at +4 and +6 are the two func_80028638 results minus 8 and minus 7.
            // The loads zero-extend, but only the low 16 bits are stored, so the stored halfwords
            // match a signed subtraction. Example: 100 and 50 are stored as 92 and 43.
            c.V0 = memory.ReadU16(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 20u, c.V0);
            c.V1 = memory.ReadU16(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 24u, c.V1);
            tmp = c.V0;
            c.V0 = tmp - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, tmp);
            tmp = c.V1;
            c.V1 = tmp - 7;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -7, c.V1, tmp);
            memory.WriteU16(c.S1 + 4u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
            memory.WriteU16(c.S1 + 6u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 6u, c.V1);
        }
        else
        {
            // Countdown reached zero. The word at entity+20 is cleared and S2 ends as 0, so the
            // caller receives 0. The first assignment of 1 is immediately replaced.
            c.S2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            memory.WriteU32(c.S0 + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        }
        // Copies the active flag into V0 before the saved registers, including S2, are reloaded.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        // Restores RA, S2, S1 and S0 from the frame and releases the 48 bytes, so the caller sees
        // its callee-saved registers unchanged.
        c.RA = memory.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S2 = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, tmp);
    }
}
