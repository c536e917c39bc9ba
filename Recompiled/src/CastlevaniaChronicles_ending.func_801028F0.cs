/*
 * Queues a run of fast sprites by filling one sprite record on the stack at SP+16 and calling
 * CastlevaniaChronicles_main.GsSortFastSprite after each set of field changes, then reloads the
 * saved registers and pops a 96-byte frame. What arrives in the registers matters. V0, S0 and the
 * argument registers feed the first call; S1, S2, S3, S6, S7 and FP supply sizes, positions and
 * texture bytes; S4 points at a record whose word at +140 and byte at +2 decide which later
 * sprites are queued; S5 goes in A1 on every later call. Any field not rewritten before a call
 * keeps its previous value, so the order of stores and branches decides what each sprite inherits.
 * When Pgxp.CpuTracking is on, each register or memory step is also reported to PgxpCpu.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Expects SP to point at a 96-byte frame whose slots at SP+56 through SP+92 hold saved S0–S7,
    /// FP and RA. The method ends by reloading those slots and adding 96 to SP, and it never stores
    /// them itself. Its only effects are the sort calls, the writes into the stack record and the
    /// register changes it leaves behind.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801028F0_ending(CpuContext c, IMemory m)
    {
        // The cast goes through object, so any IMemory compiles here. At run time m must really be
        // a PSMemory, or the cast throws InvalidCastException. The typed view does every load and
        // store in this method, while m itself is what each GsSortFastSprite call receives.
        PSMemory memory = (PSMemory)(object)m;
        // Keeps a register's value from before an arithmetic step, so the tracker calls can be
        // given both the old operand and the new result.
        uint before;
        // First sprite: u (stack SP+30) takes the low byte of S0, and v (SP+31) takes the low byte
        // of (V0 << 4) + 16. A0, A1 and A2 for this first call are not set in this method, so they
        // are used exactly as they arrive.
        memory.WriteU8(c.SP + 30u, (byte)c.S0);
        if (Pgxp.CpuTracking)
        {
            // Byte stores go to the tracker through InvalidateMem, and halfword stores through Sh.
            // Byte loads go through Invalidate on the destination register. The small integers in
            // tracker calls are MIPS register indices: 2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 =
            // A3, 8 = T0, 16–23 = S0–S7, 29 = SP, 30 = FP, 31 = RA.
            PgxpCpu.InvalidateMem(c.SP + 30u, c.S0);
        }
        // The shift is done in 32 bits, but only the low byte reaches SP+31, so only V0's low four
        // bits affect v. V0 = 3 gives 48 + 16 = 64. V0 = 15 gives 240 + 16 = 256, which is stored
        // as 0.
        before = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking)
        {
            // The tracker's Sll call gets the destination index, the source index, the shift
            // amount, the new value and the pre-shift value kept in before.
            PgxpCpu.Sll(2, 2, 4, c.V0, before);
        }
        before = c.V0;
        c.V0 = c.V0 + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 16, c.V0, before);
        }
        memory.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        }
        // RA is set to the address a MIPS call at this point would leave as its return address,
        // and the tracker sees it as a constant. The C# call returns normally either way, so this
        // value matters only to code that reads c.RA.
        c.RA = 2148542724u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The callee gets the same CpuContext and memory, so it sees the record bytes written
        // above and whatever registers this method has set.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // From the second sprite on, every call passes A0 = SP+16 (the record), A1 = S5 and a
        // priority in A2. The offsets used match the libgs GsSPRITE layout: x at +4 (SP+20), y at
        // +6 (SP+22), w at +8 (SP+24), h at +10 (SP+26), u at +14 (SP+30), v at +15 (SP+31), cx at
        // +16 (SP+32) and cy at +18 (SP+34).
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        }
        // The tracker records a move from S5 (index 21) into A1 (index 5).
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        // Priority 11 serves this sprite and the third one; later sprites use 10 through 14.
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.T0 = 128u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        // The second sprite rewrites u with the same S0 byte as the first and changes v to 128.
        // Its position, size and other fields stay as the record at SP+16 already holds them.
        memory.WriteU8(c.SP + 30u, (byte)c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 30u, c.S0);
        }
        memory.WriteU8(c.SP + 31u, (byte)c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
        }
        c.RA = 2148542752u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // T0 briefly holds a base address for the next load, then is reused for the constant 976,
        // so the base is not kept.
        c.T0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(8, c.T0);
        }
        // This signed word drives the third sprite's x.
        c.V1 = memory.ReadU32(c.T0 + 11168u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.T0 + 11168u, c.V1);
        }
        // The value 976 is stored as cx, and V0 = 2 is about to be stored as cy.
        c.T0 = 976u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // cx = 976 stays in the record for all later sprites, because no later step writes SP+32.
        // cy = 2 stays until it is rewritten to 1 after the byte-1 check.
        memory.WriteU16(c.SP + 32u, (ushort)c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(8, c.SP + 32u, c.T0);
        }
        // Both arms store cy = 2. The test only decides whether 15 is added before the arithmetic
        // shift, which makes the shift a signed division by 16 that truncates toward zero. For V1
        // = -20, adding 15 gives -5, and -5 >> 4 = -1, the same as -20 / 16 in C#. Without the
        // +15, -20 >> 4 would be -2. For V1 = 40, the shift alone gives 2.
        if ((int)c.V1 >= 0)
        {
            memory.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
        }
        else
        {
            memory.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
            // Only a negative word gets the +15. Zero and positive words shift unchanged.
            before = c.V1;
            c.V1 = c.V1 + 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 15, c.V1, before);
            }
        }
        // V0 becomes the quotient computed above.
        c.V0 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 3, 4, c.V0, c.V1);
        }
        // T0 = 152 is the horizontal base: x = 152 - V1 / 16. With V1 = 40, x = 150.
        c.T0 = 152u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        // Reads the word at FP + 11172, using FP as it arrived. This read has to come before FP is
        // set to 32 further down, or it would address the wrong word.
        c.A3 = memory.ReadU32(c.FP + 11172u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.FP + 11172u, c.A3);
        }
        before = c.V0;
        // The subtraction wraps in 32 bits, but the store keeps only the low 16 bits as x.
        c.V0 = c.T0 - c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 8, 2, c.V0, c.T0, before);
        }
        // This is the same rounding pattern as for V1. Both arms store the x just computed at
        // SP+20, and only a negative A3 gets +15 before its own shift.
        if ((int)c.A3 >= 0)
        {
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
        }
        else
        {
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            before = c.A3;
            c.A3 = c.A3 + 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, 15, c.A3, before);
            }
        }
        // A0, A1 and A2 are set again before each call because, under the MIPS calling convention,
        // argument registers belong to the caller and the callee may change them.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.A2 = 11u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // The tracker sees an arithmetic shift of A3 (index 7) into V0.
        c.V0 = (uint)((int)c.A3 >> 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 7, 4, c.V0, c.A3);
        }
        // y = 112 - A3 / 16. For A3 = -48: -48 + 15 = -33, and -33 >> 4 = -3, so y = 115.
        c.T0 = 112u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        before = c.V0;
        // The tracker's Sub call gets the destination index, the two source indices, the result
        // and both operand values in order.
        c.V0 = c.T0 - c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 8, 2, c.V0, c.T0, before);
        }
        // From here to the end FP holds 32 and serves as a size or texture byte: h here, and later
        // w, h or v. The entry FP comes back only through the reload from SP+88 at the end.
        c.FP = 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(30, c.FP);
        }
        memory.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        }
        // Third sprite: w comes from S6 (still its entry value), h is 32, and x and y are the
        // derived values above. It keeps priority 11 from A2.
        memory.WriteU16(c.SP + 24u, (ushort)c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(22, c.SP + 24u, c.S6);
        }
        // The tracker is told the halfword comes from FP (index 30).
        memory.WriteU16(c.SP + 26u, (ushort)c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(30, c.SP + 26u, c.FP);
        }
        // u and v take the low bytes of S1 and S7.
        memory.WriteU8(c.SP + 30u, (byte)c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 30u, c.S1);
        }
        // S7's low byte reappears as v in the byte-1 sprite, which does not rewrite it from
        // another source.
        memory.WriteU8(c.SP + 31u, (byte)c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.S7);
        }
        c.RA = 2148542864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Reads the word at S4 + 140. One extra sprite is queued only when this word equals 11.
        c.V1 = memory.ReadU32(c.S4 + 140u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S4 + 140u, c.V1);
        }
        // The word is compared with V0 rather than with an immediate, so V0 is loaded with 11 just
        // before the test.
        c.V0 = 11u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // A0 is set to SP+16 in both arms, so it holds the record address whichever way the test
        // goes.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            // This sprite uses priority 12.
            c.A2 = 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // The halfword at S4 + 84 is shifted left by 4 and only its low byte is stored as u,
            // so only the halfword's low four bits matter. A value of 5 gives 80. A value of 17
            // gives 272, stored as 16.
            c.V0 = memory.ReadU16(c.S4 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
            }
            // x and y are S2 - 8 and S3 - 8. The subtraction wraps in 32 bits and only the low 16
            // bits reach the record, so S2 = 4 stores 0xFFFC, which reads as -4 in a signed short
            // field.
            c.V1 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 18, -8, c.V1, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            }
            c.V1 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 19, -8, c.V1, c.S3);
            }
            // v takes the low byte of S6 while S6 still holds its entry value. S6 is overwritten
            // only at the byte-8 check further down.
            memory.WriteU8(c.SP + 31u, (byte)c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.S6);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            }
            // w and h both come from S1, a square size that several later sprites share until byte
            // 13 replaces S1.
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            before = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, before);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.RA = 2148542932u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // From here the byte at S4 + 2 selects more sprites. Each check is a separate if that
        // rereads the byte, not an else chain.
        c.V0 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // S0 = 1 is both the value compared and, after this check, the cy stored for all later
        // sprites.
        c.S0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(16, c.S0);
        }
        // T0 = 976 is set in both arms, so the cx store after this if sees 976 whichever arm runs.
        if (c.V0 != c.S0)
        {
            c.T0 = 976u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
        }
        else
        {
            c.T0 = 976u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            // Byte 1 queues a sprite at priority 10, the lowest number used here. It still sees cy
            // = 2, because cy changes only after this if.
            c.A2 = 10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.T0 = 112u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            // y is S3 - 16 here, eight units higher than the S3 - 8 most other branches use.
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -16, c.V0, c.S3);
            }
            // T0 first carries u = 112 into the record and is then reset to 976 below.
            memory.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.S7);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            // h comes from FP, so this sprite is S1 wide and 32 high, with v from S7's low byte.
            memory.WriteU16(c.SP + 26u, (ushort)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(30, c.SP + 26u, c.FP);
            }
            c.RA = 2148543000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // T0 is set to 976 again after the call because T0 is caller-saved under the MIPS
            // calling convention, and the cx store below needs 976.
            c.T0 = 976u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
        }
        // No later step rewrites SP+32 or SP+34, so every sprite queued after this point uses cx =
        // 976 and cy = 1.
        memory.WriteU16(c.SP + 32u, (ushort)c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(8, c.SP + 32u, c.T0);
        }
        // The tracker is told the halfword comes from S0 (index 16).
        memory.WriteU16(c.SP + 34u, (ushort)c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(16, c.SP + 34u, c.S0);
        }
        // The byte is loaded into V1 this time, so V0 is free to hold each value it is compared
        // with.
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // From here on a pattern repeats. In the no-match arm, V0 is preloaded with the next value
        // to test (3 here) while V1 keeps the byte. In the match arm, the byte is reread and V0
        // reset after the call, because V0 and V1 are caller-saved. Either way, the following if
        // compares the current byte with that next value.
        c.V0 = 19u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 19, a priority-12 sprite is queued at S2 - 8, S3 - 8 with w = h = S1.
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // A0 is set before the sizes are computed, and A2 is set later, just before the
            // halfword shift. Only the values the registers hold at the call matter.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            // The halfword at S4 + 84 again feeds u through << 4, as in the S4 + 140 branch.
            c.V0 = memory.ReadU16(c.S4 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
            }
            c.A2 = 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // v takes the low byte of S1.
            memory.WriteU8(c.SP + 31u, (byte)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.S1);
            }
            before = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, before);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.RA = 2148543084u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Rereading the byte after the call makes the next test compare fresh memory, not a V1
            // the call may have changed.
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 3, a priority-12 sprite is queued at x = S2 - 4, y = S3 - 8.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // u = 72 is a fixed value, unlike the halfword-derived u of the byte-19 sprite.
            c.V0 = 72u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = c.S2 - 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -4, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            // w = 8 and h = FP = 32 give an 8-by-32 sprite.
            c.V0 = 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // v is the low byte of FP, which is 32 at this point.
            memory.WriteU8(c.SP + 31u, (byte)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.FP);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(30, c.SP + 26u, c.FP);
            }
            c.RA = 2148543152u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 4 is the value the next if compares with.
        c.V0 = 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 4, a priority-13 sprite is queued at S2 - 8, S3 - 8 with w = h = S1 and v
        // = 48.
        if (c.V1 != c.V0)
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // T0 carries u = 152 into SP+30.
            c.T0 = 152u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            c.RA = 2148543224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The reread and the reset V0 = 5 let the byte-5 test run the same way whether or not
            // this sprite was queued.
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 5u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 5, a priority-13 sprite is queued at x = S2 - 16, y = S3 - 8, w = 32 from
        // FP and h = S1.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // u = 128 through T0.
            c.T0 = 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            }
            c.V0 = memory.ReadU16(c.S4 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
            }
            // Byte 5's sprite is the only one offset by 16 in x.
            c.V1 = c.S2 - 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 18, -16, c.V1, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            }
            c.V1 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 19, -8, c.V1, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            }
            // w is FP = 32 and h is S1.
            memory.WriteU16(c.SP + 24u, (ushort)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(30, c.SP + 24u, c.FP);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            // v = ((halfword at S4 + 84) << 4) + 80, kept as a byte. A halfword of 2 gives 32 + 80
            // = 112. A halfword of 11 gives 176 + 80 = 256, stored as 0.
            before = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, before);
            }
            before = c.V0;
            c.V0 = c.V0 + 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 80, c.V0, before);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.RA = 2148543300u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 6 is the value the next if compares with.
        c.V0 = 6u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 6, a priority-13 sprite is queued with u = 112, v = 48, position S2 - 8,
        // S3 - 8 and w = h = S1.
        if (c.V1 != c.V0)
        {
            c.V0 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.T0 = 112u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            c.RA = 2148543372u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 7, a priority-14 sprite is queued with u = 112, v = 32 from FP, the same
        // position and S1 size as byte 6.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 14u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.T0 = 112u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.FP);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            c.RA = 2148543436u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // The byte goes into V0 so it can be compared directly with S6.
        c.V0 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // S6 is set to 8 as the value compared with, and it keeps 8 to the end. The byte-15 sprite
        // later uses S6 as its width, so that width is 8 whether or not this branch runs. The
        // entry S6 comes back only through the reload from SP+80.
        c.S6 = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(22, c.S6);
        }
        // If the byte is 8, a priority-13, 16-by-16 sprite is queued at S2 - 8, S3 - 8.
        if (c.V0 != c.S6)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // u = 128 goes through V0, and v = 16 through T0.
            c.V0 = 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.T0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            // V0 = 16 fills both w and h.
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148543508u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 9 is the value the next if compares with.
        c.V0 = 9u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 9, a priority-13, 16-by-16 sprite is queued with u = 96, v = 16, at the
        // same position as byte 8.
        if (c.V1 != c.V0)
        {
            c.V0 = 10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 96u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.T0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(8, c.T0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148543584u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Rereading the byte and resetting V0 = 10 makes the byte-10 test independent of what
            // the call left in V0 and V1.
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 10, a priority-14, 16-by-16 sprite is queued with u = 128, v = 48.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 14u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148543656u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 12 is the value the next if compares with.
        c.V0 = 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 12, a priority-13, 16-by-16 sprite is queued with v = 64 at S2 - 8, S3 -
        // 8.
        if (c.V1 != c.V0)
        {
            c.V0 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // The halfword is loaded into V1 here, because V0 is needed first for v = 64.
            c.V1 = memory.ReadU16(c.S4 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S4 + 84u, c.V1);
            }
            c.V0 = 64u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            // V0 is -96 as an unsigned value. u = (-96 - (halfword << 4)) as a byte, which is 160
            // - 16·n modulo 256 for the halfword's low nibble n. So n = 0 gives 160, n = 1 gives
            // 144, n = 10 gives 0 and n = 11 gives 240.
            c.V0 = 4294967200u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            before = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 4, c.V1, before);
            }
            before = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, before, c.V1);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.RA = 2148543744u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 13, two priority-14, 16-by-16 sprites are queued, one after the other.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 14u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // The first of the pair uses u = 112, v = 16.
            c.V0 = 112u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // S1 is overwritten with S2 - 8 so the x survives the first call (S registers are
            // callee-saved) and can be reused for the second sprite. After this branch S1 no
            // longer holds its entry size, but no later sprite reads S1.
            c.S1 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 18, -8, c.S1, c.S2);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S3 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -8, c.V0, c.S3);
            }
            // S0 becomes 16 for both sizes of both sprites. Later code sets S0 to 16 anyway, so
            // the lost 1 is not needed again.
            c.S0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 20u, c.S1);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            }
            c.RA = 2148543816u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The argument registers are reloaded for the second call of the pair for the same
            // caller-saved reason.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 14u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, c.SP + 20u, c.S1);
            }
            // The second sprite uses u = 128, v = 32, x = S2 - 8 from S1, and y = S3 with no
            // offset, so its y is 8 larger than the first sprite's.
            memory.WriteU16(c.SP + 22u, (ushort)c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(19, c.SP + 22u, c.S3);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            }
            c.RA = 2148543864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 14 is the value the next if compares with.
        c.V0 = 14u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 14, a priority-12 sprite is queued with u = 96, v = 32.
        if (c.V1 != c.V0)
        {
            c.V0 = 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 96u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            // y = S3 - 12 is the vertical offset shared by bytes 14 through 18.
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -12, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            }
            // w = 16 and h = 24 give a 16-by-24 sprite.
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148543944u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 15, a priority-14 sprite is queued with u = 16, v = 40.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 14u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            // x = S2 - 4, matching byte 3's sprite rather than the usual S2 - 8.
            c.V0 = c.S2 - 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -4, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -12, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // w is S6, which is 8 since the byte-8 check, so the sprite is 8 by 24.
            memory.WriteU16(c.SP + 24u, (ushort)c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(22, c.SP + 24u, c.S6);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148544016u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V0 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // S0 = 16 is used three ways: as the value compared, as the offset that makes SP + S0 the
        // record address, and as the width of the remaining sprites.
        c.S0 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(16, c.S0);
        }
        // If the byte is 16, a priority-13, 16-by-24 sprite is queued with u = 80, v = 32 at S2 -
        // 8, S3 - 12.
        if (c.V0 != c.S0)
        {
            // In the tracker's Add call, 16 is S0's register index, not an offset. It matches the
            // offset only because S0 holds 16.
            c.A0 = c.SP + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 29, 16, c.A0, c.SP, c.S0);
            }
        }
        else
        {
            // A0 = SP + S0 is SP + 16, the same record address the other calls use.
            c.A0 = c.SP + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 29, 16, c.A0, c.SP, c.S0);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -12, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148544088u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.V1 = memory.ReadU8(c.S4 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // V0 = 17 is the value the next if compares with.
        c.V0 = 17u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // If the byte is 17, a priority-13, 16-by-24 sprite is queued at the same place as byte
        // 16.
        if (c.V1 != c.V0)
        {
            c.V0 = 18u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 18u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            }
            // u and v both take V0's low byte, 32.
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -12, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148544160u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V1 = memory.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 18u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // If the byte is 18, a priority-13, 16-by-24 sprite is queued with v = 40 at the same
        // place.
        if (c.V1 != c.V0)
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
        }
        else
        {
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.V0 = c.S2 - 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, -8, c.V0, c.S2);
            }
            memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            }
            c.V0 = c.S3 - 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 19, -12, c.V0, c.S3);
            }
            memory.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            c.V0 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // u is written as the constant 0, and the tracker is told the stored value is 0.
            memory.WriteU8(c.SP + 30u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            }
            memory.WriteU16(c.SP + 24u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            }
            memory.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            }
            c.RA = 2148544228u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // RA, FP and S7 down to S0 are reloaded from SP+92 down to SP+56. This undoes the changes
        // made above to S0, S1, S6 and FP.
        c.RA = memory.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        }
        // The reload brings back the entry FP, which this method replaced with 32.
        c.FP = memory.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        }
        c.S7 = memory.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        }
        c.S6 = memory.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        }
        c.S5 = memory.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        }
        c.S4 = memory.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        }
        c.S3 = memory.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        }
        c.S2 = memory.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        // SP is raised last because every reload above addresses slots relative to the frame's SP.
        // Adding 96 releases the frame, including the sprite record at SP+16.
        before = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 96, c.SP, before);
        }
    }
}
