/*
 * Advances a 16-bit tick counter at offset 86 of the record whose address arrives in A0, and
 * drives a timed sequence from it. Counters 1–23 set the byte at +9 to counter/4 and the word at
 * +120 to 1. A counter of exactly 24 fills a stack parameter block and calls func_8002921C
 * fourteen times. From 64 to 87 the byte at +9 counts down from 5 and +120 is cleared. At 88 or
 * more the counter resets to 0 and the byte at +5 is incremented.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Runs as a MIPS-style routine on the CpuContext registers. The caller's S0–S5 and RA are
    /// saved in the 64-byte frame and restored at the end, so they come back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801059F0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint sp0 = c.SP;
        // Frame layout: bytes 32–59 hold the saved registers and bytes 16–27 hold the parameter
        // block passed to func_8002921C.
        c.SP -= 0x40;
        // Each Pgxp call records the operation just performed, with its register numbers (29 is
        // SP, 18 is S2) and values, and only when CpuTracking is on. Skipping these calls leaves
        // the emulated state the same.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, sp0);
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // The record address moves into S2 because A0 is reused later as the callee's argument
        // pointer.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        mem.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        mem.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // ReadU16 zero-extends, so after the increment V1 may hold 0x10000. A0 takes the masked
        // value, so 0xFFFF wraps to 0, while V1 keeps the unmasked sum for the later phase tests.
        c.V0 = mem.ReadU16(c.S2 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86, c.V0);
        uint u_addu = c.V0;
        c.V0 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, u_addu);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint u_andi = c.V1;
        c.A0 = c.V1 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 0xFFFF, c.A0, u_andi);
        mem.WriteU16(c.S2 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 86, c.V0);
        c.V0 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool continueUpdate = true;
        // When the counter is not 24, values of 25 or more fall through to the later phase with
        // continueUpdate still true.
        if (c.A0 != c.V0)
        {
            uint u_sltu = c.A0;
            uint u_sltu2 = c.V0;
            c.V0 = u_sltu < u_sltu2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, u_sltu, u_sltu2);
            if (c.V0 == 0)
            {
                uint u_srl = c.A0;
                c.V0 = c.A0 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 2, c.V0, u_srl);
            }
            else
            {
                // Counter below 24: the byte at +9 gets counter/4. For example, 13 gives 3.
                // Because the counter is under 24, the quotient is at most 5.
                uint u_srl2 = c.A0;
                c.V0 = c.A0 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 2, c.V0, u_srl2);
                mem.WriteU8(c.S2 + 9, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9, c.V0);
                uint u_andi2 = c.V0;
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFF, c.V0, u_andi2);
                uint u_sltiu = c.V0;
                c.V0 = c.V0 < 6u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, u_sltiu);
                // Quotients under 6 are kept; a larger one would be replaced by 5 at +9.
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S2 + 9, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9, c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Setting +120 to 1 and clearing continueUpdate ends this call without entering
                // the later phase.
                mem.WriteU32(c.S2 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 120, c.V0);
                continueUpdate = false;
            }
        }
        else
        {
            uint u_sltu3 = c.A0;
            uint u_sltu4 = c.V0;
            c.V0 = u_sltu3 < u_sltu4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, u_sltu3, u_sltu4);
            // Counter exactly 24: S5, S4 and S3 hold the constant fields of the parameter block,
            // and S1 counts the outer passes.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S5 = 168;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S4 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S3 = 100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // There are two outer passes of seven calls each. S1 never enters the block, so both
            // passes send the same seven blocks, with index byte 0–6.
            do
            {
                // Interrupts are polled on every iteration of both loops.
                Interrupts.Poll(c, m);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                do
                {
                    Interrupts.Poll(c, m);
                    // Block at SP+16: word +0 is the scaled value, word +4 is 168, and bytes +8 to
                    // +11 are 100, 2, 255 and the inner index.
                    mem.WriteU32(c.SP + 20, c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20, c.S5);
                    mem.WriteU8(c.SP + 25, (byte)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.S4);
                    mem.WriteU8(c.SP + 27, (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.S0);
                    c.V0 = mem.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                    // Adding 255 to a negative value before the arithmetic shift makes this a
                    // division by 256 that truncates toward zero. For -300, -45>>8 gives -1,
                    // whereas -300>>8 alone would give -2.
                    if ((int)c.V0 < 0)
                    {
                        uint u_addi = c.V0;
                        c.V0 += 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, u_addi);
                    }
                    uint u_sra = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, u_sra);
                    uint u_addiu = c.V0;
                    c.V0 += 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, u_addiu);
                    // The quotient plus 16 becomes the block's first word.
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint u_addiu2 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, u_addiu2);
                    mem.WriteU8(c.SP + 24, (byte)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.S3);
                    mem.WriteU8(c.SP + 26, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
                    // RA holds the target's address while the call is made directly.
                    c.RA = 0x8002921C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8002921C(c, m);
                    uint u_addiu3 = c.S0;
                    c.S0 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, u_addiu3);
                    uint u_slti = c.S0;
                    // The inner loop runs while S0 is below 7, which gives seven calls per pass.
                    c.V0 = (int)c.S0 < 7 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 7, c.V0, u_slti);
                } while (c.V0 != 0);
                uint u_addiu4 = c.S1;
                c.S1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, u_addiu4);
                uint u_slti2 = c.S1;
                c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, u_slti2);
            } while (c.V0 != 0);
            // The counter is read back from memory instead of reusing V1, so any change made
            // during the calls is picked up.
            c.V1 = mem.ReadU16(c.S2 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 86, c.V1);
        }
        if (continueUpdate)
        {
            // Later phase: counters below 64 only compute V1-64, which is then discarded, and the
            // fields are left as they are.
            uint u_andi3 = c.V1;
            c.V0 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, u_andi3);
            uint u_sltiu2 = c.V0;
            c.V0 = c.V0 < 64u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, u_sltiu2);
            if (c.V0 != 0)
            {
                uint u_addiu = c.V1;
                c.V1 += uint.MaxValue - 63;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -64, c.V1, u_addiu);
            }
            else
            {
                // From 64 up, the offset past 64 decides the outcome. For example, 70 gives 6,
                // which is below 24, so 6>>2 is 1 and the byte at +9 becomes 5-1 = 4.
                uint u_addiu = c.V1;
                c.V1 += uint.MaxValue - 63;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -64, c.V1, u_addiu);
                uint u_andi4 = c.V1;
                c.V1 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, u_andi4);
                uint u_sltiu = c.V1;
                c.V0 = c.V1 < 24u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 24, c.V0, u_sltiu);
                // An offset of 24 or more (counter 88 or above) resets the counter at +86 to 0 and
                // increments the byte at +5. The shifted V1 is not used on this path.
                if (c.V0 == 0)
                {
                    uint u_srl = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, u_srl);
                    c.V0 = mem.ReadU8(c.S2 + 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU16(c.S2 + 86, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 86, 0);
                    uint u_addu2 = c.V0;
                    c.V0 += 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, u_addu2);
                    mem.WriteU8(c.S2 + 5, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
                }
                else
                {
                    uint u_srl = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, u_srl);
                    // The result 5 minus the quarter-offset runs from 5 down to 0 as the counter
                    // moves from 64 to 87.
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint u_subu = c.V0;
                    uint u_subu2 = c.V1;
                    c.V0 = u_subu - u_subu2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, u_subu, u_subu2);
                    mem.WriteU8(c.S2 + 9, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9, c.V0);
                    uint u_sll = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, u_sll);
                    // Shifting left by 24 moves bit 7 of the stored byte into the sign bit. A byte
                    // with that bit set is replaced by 0.
                    if ((int)c.V0 < 0)
                    {
                        mem.WriteU8(c.S2 + 9, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 9, 0);
                    }
                    // Clearing +120 here is the opposite of the 1 written during the first phase.
                    mem.WriteU32(c.S2 + 120, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 120, 0);
                }
            }
        }
        // The epilogue reloads RA and S5–S0 from the same offsets where they were saved, then
        // releases the 64 bytes.
        c.RA = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        c.S5 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint u_addiu_epi = c.SP;
        c.SP += 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, u_addiu_epi);
    }
}
