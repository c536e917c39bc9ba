/*
 * Runs one per-call update of an object whose base address arrives in A0, using a CPU-register
 * context and memory interface. func_8010EC2C saves RA and S0–S5 in a 104-byte stack frame and
 * keeps the object base in S1. It copies four small byte tables from 0x801009B8 onward into that
 * frame, calls Update_8010EC2C, and then restores the saved registers. Update_8010EC2C branches on
 * object bytes +2, +8 and +5: it may reset the object, search an 84-entry global array, or run
 * Mode1, Mode2 or Mode3 and the mode-4 countdown. The helpers share state only through CpuContext
 * registers (S1 object, S5 = 0xD800, S0/S2 table pointers or probe cells, S3 mode) and object
 * memory. Each register or memory change is repeated to PgxpCpu with matching register numbers
 * when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010EC2C(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is not a PSMemory; the unaligned load
            // and store helpers used below are called on ps, while the external calls still
            // receive m.
            var ps = (PSMemory)m;
            uint prev = c.SP;
            // Reserves 104 bytes: SP+16..47 hold the copied tables, SP+48..59 a record that
            // Mode1Expire_8010EC2C builds, SP+64 and SP+68 receive the func_80028638 outputs, and
            // SP+72..99 hold the saved registers. The same 104 is added back at the end, so every
            // path through Update_8010EC2C must return here.
            c.SP = c.SP - 104u;
            // The register numbers passed to PgxpCpu match the assignments beside them: 29 is SP,
            // 31 RA, 16 to 21 are S0 to S5, 2 to 7 are V0 to A3 and 8 to 11 are T0 to T3. prev
            // keeps the value before the change for these calls.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, prev);
            // S1 is saved before it is overwritten with A0, the object base that every helper
            // reads through for the rest of the call.
            ps.WriteU32(c.SP + 76u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA must be saved because Update_8010EC2C loads fixed return-address constants into
            // it before each external call.
            ps.WriteU32(c.SP + 96u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96u, c.RA);
            ps.WriteU32(c.SP + 92u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 92u, c.S5);
            ps.WriteU32(c.SP + 88u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88u, c.S4);
            ps.WriteU32(c.SP + 84u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84u, c.S3);
            ps.WriteU32(c.SP + 80u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80u, c.S2);
            ps.WriteU32(c.SP + 72u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72u, c.S0);
            // T3 = 0x801009B8. The left load at T3+3 and the right load at T3+0 together assemble
            // the four bytes T3..T3+3 into T0 whatever the alignment, and T3+7 with T3+4 do the
            // same for the next four bytes into T1.
            c.T3 = c.V0 + 0x0000_09B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)0x09B8, c.T3, c.V0);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ps.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The matching left and right store pairs write those eight bytes to SP+16..23.
            // NextBounce_8010EC2C produces an index 0..7 that Mode3_8010EC2C reads through
            // SP+16+index.
            ps.WriteWordLeft(c.SP + 19u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
            ps.WriteWordRight(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
            ps.WriteWordLeft(c.SP + 23u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
            ps.WriteWordRight(c.SP + 20u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The source 0x801009C0 directly follows the previous eight bytes. Only four bytes are
            // copied, to SP+24..27, so SP+28..31 keep whatever the stack already held.
            c.T3 = c.V0 + 0x0000_09C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)0x09C0, c.T3, c.V0);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            // Mode2_8010EC2C reads this 4-byte table through S0 with an index masked by 3, so
            // indexes 0..3 stay inside SP+24..27.
            ps.WriteWordLeft(c.SP + 27u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T0);
            ps.WriteWordRight(c.SP + 24u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T0);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x801009C4 continues the source run. Its eight bytes go to SP+32..39, which
            // Mode2_8010EC2C reads through S2 with an index masked by 7.
            c.T3 = c.V0 + 0x0000_09C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)0x09C4, c.T3, c.V0);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ps.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            ps.WriteWordLeft(c.SP + 35u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.T0);
            ps.WriteWordRight(c.SP + 32u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.T0);
            ps.WriteWordLeft(c.SP + 39u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39u, c.T1);
            ps.WriteWordRight(c.SP + 36u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.T1);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S0 and S2 point at the SP+24 and SP+32 tables for Mode2_8010EC2C. Mode3_8010EC2C and
            // Mode1Expire_8010EC2C overwrite both registers with cell numbers; each call reaches
            // only one of the three modes.
            c.S0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)24), c.S0, c.SP);
            c.S2 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, unchecked((short)32), c.S2, c.SP);
            // 0x801009CC supplies the last eight bytes, SP+40..47. The first mode-machine call
            // takes the countdown at word +140 from SP+40, and Mode2_8010EC2C reloads it from
            // SP+40+index with the index masked by 7.
            c.T3 = c.V0 + 0x0000_09CCu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)0x09CC, c.T3, c.V0);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ps.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            ps.WriteWordLeft(c.SP + 43u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43u, c.T0);
            ps.WriteWordRight(c.SP + 40u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40u, c.T0);
            ps.WriteWordLeft(c.SP + 47u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47u, c.T1);
            ps.WriteWordRight(c.SP + 44u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44u, c.T1);

            // Update_8010EC2C and its helpers read the registers set above. Whichever branch they
            // take, they return here so that the restore below runs.
            Update_8010EC2C(c, m, ps);

            // RA and S0–S5 come back from the same slots they were saved to, so the caller gets
            // its callee-saved registers back even though the helpers reuse S0–S5 freely.
            c.RA = ps.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            c.S5 = ps.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
            prev = c.SP;
            // Adding back the same 104 leaves SP exactly as it was on entry.
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, prev);
        }

        /// <summary>
        /// Chooses this call's path. If byte +2 is 0 and byte +8 is not 0xFF, the global array is
        /// searched. Otherwise a nonzero halfword at 0x8005931C only applies the +92 step and the
        /// timer. Failing that, byte +8 == 0xFF leads to the animation path, and in any other case
        /// byte +5 selects the mode.
        /// </summary>
        private static void Update_8010EC2C(CpuContext c, IMemory m, PSMemory ps)
        {
            uint prev;
            // Byte +2 is read before any other field because it separates the search path from the
            // mode machine.
            c.V0 = ps.ReadU8(c.S1 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S5 holds 0xD800 for the whole update. ScrollDown_8010EC2C, Mode1_8010EC2C,
            // Mode1Expire_8010EC2C and Mode3_8010EC2C compare word +92 against it as a signed
            // value.
            c.S5 = 0x0000_D800u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 0, (ushort)0xD800, c.S5, 0x0000_0000u);
            // Byte +2 == 0 takes this block, which always returns. A nonzero byte +2 continues at
            // the halfword test further down.
            if (c.V0 == 0u)
            {
                c.V1 = ps.ReadU8(c.S1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x000000FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // S4 counts array entries for the search loop below and starts at zero.
                c.S4 = 0x0000_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                // When byte +8 is 0xFF the search is skipped. A nonzero halfword at 0x8005931C
                // (0x80060000 plus the sign-extended 0x931C) gives the step-and-tick pair, and
                // zero gives the animation step.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address1 = c.V0 + unchecked((uint)(short)0x931C);
                    c.V0 = ps.ReadU16(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                    if (c.V0 != 0u)
                    {
                        ScrollDown_8010EC2C(c, ps);
                        AdvanceTimer_8010EC2C(c, ps);
                    }
                    else
                    {
                        CheckAnimation_8010EC2C(c, ps);
                    }
                    return;
                }
                // func_80027CFC receives word +88 plus 0x800 in A1 and word +92 minus 0x800 in A2.
                // A0 still holds the object base from the entry, because nothing earlier in this
                // method changes it.
                c.A1 = ps.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
                c.A2 = ps.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
                prev = c.A1;
                c.A1 = c.A1 + 0x0000_0800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0800), c.A1, prev);
                prev = c.A2;
                c.A2 = c.A2 - 0x0000_0800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-(int)0x0800)), c.A2, prev);
                // RA is loaded with the fixed address that follows each external call, so the
                // callee sees the return address it expects.
                c.RA = 0x8010ED20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027CFC(c, m);
                c.A0 = 0x00000005u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8010ED28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // Search key: an entry matches when its byte +1 equals A2 (0x34) and its byte +8
                // equals A1 (0xFF). A0 starts at 0x8005A848, which is the sign-extended 0xA848
                // added to 0x80060000.
                c.A2 = 0x00000034u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0x000000FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.V0 + unchecked((uint)(short)0xA848);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)0xA848), c.A0, c.V0);
                // Byte +4 of the object is cleared before the search, whatever the search finds.
                ps.WriteU8(c.S1 + 4u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0x0000_0000u);
                // found shows whether the loop stopped on a match, in which case A0 still
                // addresses the matched entry. Without a match the loop stops once S4 reaches 84,
                // so at most 84 entries of 180 bytes are examined.
                bool found = false;
                while (true)
                {
                    // Interrupts.Poll runs once for each entry examined, so a full scan with no
                    // match polls 84 times.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                    c.V0 = ps.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A2)
                    {
                        c.V0 = ps.ReadU8(c.V1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.A1)
                        {
                            // The third key is object word +108 divided by 256 with rounding
                            // toward zero. Negative values get 0xFF added before the arithmetic
                            // shift: -300 becomes (-300 + 255) >> 8 = -1, where a plain shift
                            // would give -2.
                            c.V0 = ps.ReadU32(c.S1 + 108u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
                            c.V1 = ps.ReadU8(c.V1 + 10u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            if ((int)c.V0 < 0)
                            {
                                prev = c.V0;
                                c.V0 = c.V0 + 0x000000FFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, prev);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                            // Entry byte +10 (0..255) is compared with the full 32-bit quotient,
                            // so a negative quotient never matches.
                            if (c.V1 == c.V0)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    prev = c.S4;
                    c.S4 = c.S4 + 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)0x0001), c.S4, prev);
                    // The comparison is signed. A0 advances by 180 only when the loop continues,
                    // so after the last entry without a match A0 still addresses the 84th entry.
                    c.V0 = (uint)((int)c.S4 < 84 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)84), c.V0, c.S4);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 180u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)180), c.A0, prev);
                }
                if (found)
                {
                    // A match clears bytes +1 and +4 of that entry. With byte +1 no longer 0x34,
                    // the same entry cannot match a later scan.
                    ps.WriteU8(c.A0 + 1u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 1u, 0x0000_0000u);
                    ps.WriteU8(c.A0 + 4u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, 0x0000_0000u);
                }
                else
                {
                    prev = c.A0;
                    c.A0 = c.A0 + 180u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)180), c.A0, prev);
                }
                // FinishFrame_8010EC2C reads the halfword at V0 plus the sign-extended 0x931C, so
                // V0 must hold 0x80060000 on entry. Every caller loads it just before the call.
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                FinishFrame_8010EC2C(c, ps);
                return;
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address2 = c.V0 + unchecked((uint)(short)0x931C);
            c.V0 = ps.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
            // A nonzero halfword at 0x8005931C suspends the state machine: only the +92 step and
            // the +84 timer run.
            if (c.V0 != 0u)
            {
                c.V0 = 0x000000FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ScrollDown_8010EC2C(c, ps);
                AdvanceTimer_8010EC2C(c, ps);
                return;
            }
            c.V0 = 0x000000FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = ps.ReadU8(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // Byte +8 == 0xFF resets the object for the animation sequence. Words +116..+140
            // become the seven frame lengths 8, 3, 3, 20, 3, 3, 8. Words +148..+168 become the
            // values 1, 2, 3, 2, 1, 0, which CheckAnimation_8010EC2C copies into byte +9 as each
            // length elapses.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 16u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16u, c.V0);
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 0x00000008u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Bytes +9 and +10 are read before they are overwritten: the old +10 moves to +6
                // and the old +9 moves to +10.
                c.A2 = ps.ReadU8(c.S1 + 9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A1 = ps.ReadU8(c.S1 + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.V1 = 0x00000003u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU8(c.S1 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
                c.V0 = 0x00000014u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S1 + 116u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 116u, c.A0);
                ps.WriteU32(c.S1 + 140u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 140u, c.A0);
                c.A0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                ps.WriteU32(c.S1 + 128u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                c.V0 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 7u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7u, 0x0000_0000u);
                // Clearing byte +2 sends later calls into the byte +2 == 0 block. Byte +8 stays
                // 0xFF, so those calls go to CheckAnimation_8010EC2C without repeating this reset.
                ps.WriteU8(c.S1 + 2u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, 0x0000_0000u);
                // Resetting the +84 timer and, below, the word +176 index starts the sequence at
                // its first length.
                ps.WriteU16(c.S1 + 84u, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0x0000_0000u);
                ps.WriteU8(c.S1 + 9u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 120u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 120u, c.V1);
                ps.WriteU32(c.S1 + 124u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124u, c.V1);
                ps.WriteU32(c.S1 + 132u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 132u, c.V1);
                ps.WriteU32(c.S1 + 136u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 136u, c.V1);
                ps.WriteU32(c.S1 + 144u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 144u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 148u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 148u, c.A0);
                ps.WriteU32(c.S1 + 152u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                ps.WriteU32(c.S1 + 156u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 156u, c.V1);
                ps.WriteU32(c.S1 + 160u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160u, c.V0);
                ps.WriteU32(c.S1 + 164u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 164u, c.A0);
                ps.WriteU32(c.S1 + 168u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 168u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 176u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 176u, 0x0000_0000u);
                ps.WriteU8(c.S1 + 6u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.A1);
                ps.WriteU8(c.S1 + 10u, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, c.A2);
                CheckAnimation_8010EC2C(c, ps);
                return;
            }
            // Byte +5 is the mode. Zero means the mode machine has not started, so the setup below
            // runs first.
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = ps.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // First entry into the mode machine. It copies words +104/+108 into +88/+92, sets
                // word +116 to 0x40 and word +120 to 3, and clears the other counters and steps.
                // The word +140 countdown comes from the first byte of the SP+40 table.
                c.V0 = 0x00000040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S1 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                c.V0 = 0x00000003u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = ps.ReadU32(c.S1 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
                // func_80028638 gets the coordinates in A0/A1 and the stack addresses SP+64 and
                // SP+68 in A2/A3. Only the word at SP+64 is read after the call.
                c.A2 = c.SP + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)64), c.A2, c.SP);
                ps.WriteU32(c.S1 + 88u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                c.V1 = ps.ReadU32(c.S1 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108u, c.V1);
                c.A3 = c.SP + 68u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)68), c.A3, c.SP);
                ps.WriteU8(c.S1 + 9u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, 0x0000_0000u);
                ps.WriteU8(c.S1 + 10u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 120u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120u, c.V0);
                ps.WriteU32(c.S1 + 124u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 128u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 128u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 132u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 132u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 136u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 92u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                c.V0 = ps.ReadU8(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                ps.WriteU32(c.S1 + 144u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 144u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 148u, 0x0000_0000u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 148u, 0x0000_0000u);
                ps.WriteU32(c.S1 + 140u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
                c.RA = 0x8010EEA4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // This is an unsigned range test. (value + 32) < 0x141 holds only for values from
                // -32 to 288, because anything below -32 wraps to a huge unsigned number. For
                // example, 288 gives 320 and passes, 289 gives 321 and fails, and -33 gives
                // 0xFFFFFFFF and fails.
                c.V0 = ps.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x00000020u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0020), c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 < 0x00000141u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x0141), c.V0, prev);
                // An out-of-range value leaves byte +5 at 0, so the same setup and test repeat on
                // the next call.
                if (c.V0 == 0u)
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
            }
            // S3 holds the mode for the dispatch. Each mode also writes S3 into byte +9 as the
            // value it shows.
            c.S3 = ps.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
            // A0 = 1 and V1 = 2 are read inside the modes. Mode2_8010EC2C stores A0 into byte +10
            // and word +120, and Mode3_8010EC2C compares word +132 with V1.
            c.A0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.S3 == c.A0)
            {
                Mode1_8010EC2C(c, m, ps);
                return;
            }
            c.V0 = 0x00000003u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S3 == c.V1)
            {
                Mode2_8010EC2C(c, m, ps);
                return;
            }
            // Mode 3 returns true only when its first box probe hit and it switched to mode 1.
            // Otherwise control falls to the common tail below, as it does for any mode value
            // outside 1..3.
            if (c.S3 == c.V0 && Mode3_8010EC2C(c, m, ps))
            {
                return;
            }
            // Common tail: apply the +92 step, then treat mode 4 specially.
            ScrollDown_8010EC2C(c, ps);
            c.V1 = ps.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x00000004u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any mode other than 4 just finishes the call. Mode 4 is a countdown on the +84
            // timer, which Mode1Expire_8010EC2C reset to 0 on entry to mode 4.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                FinishFrame_8010EC2C(c, ps);
                return;
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU16(c.S1 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            c.V1 = 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            prev = c.V0;
            // The test is unsigned on the zero-extended halfword. Timer 47 keeps mode 4 with byte
            // +9 = 7, while timer 48 or more shows 6 and returns to mode 1.
            c.V0 = (uint)(c.V0 < 0x00000030u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x30), c.V0, prev);
            ps.WriteU8(c.S1 + 9u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V1);
            if (c.V0 == 0u)
            {
                c.V0 = 0x00000006u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 9u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
            }
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // FinishFrame_8010EC2C increments the timer after this test, so the next call tests a
            // value one higher.
            FinishFrame_8010EC2C(c, ps);
        }

        /// <summary>
        /// Mode 1 applies the +92 step and waits out the word +148 countdown. When the countdown
        /// runs out, word +120 counts the remaining waits: while waits remain it hands over to mode
        /// 2, and when +120 drops from 1 to 0 it calls Mode1Expire_8010EC2C.
        /// </summary>
        private static void Mode1_8010EC2C(CpuContext c, IMemory m, PSMemory ps)
        {
            uint prev;
            c.V1 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
            c.V0 = 0x0000D800u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xD800, c.V0, 0x0000_0000u);
            prev = c.V0;
            // The signed test matches ScrollDown_8010EC2C: word +92 grows by 0x80 only while it is
            // at least 0xD800. For example, 0xD800 becomes 0xD880, but 0xD7FF stays the same.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, prev);
            // Byte +9 shows 0 while the countdown runs.
            ps.WriteU8(c.S1 + 9u, (byte)0u);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, 0x0000_0000u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 0x00000080u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0080), c.V0, c.V1);
                ps.WriteU32(c.S1 + 92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
            }
            c.V0 = ps.ReadU32(c.S1 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 148u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-(int)0x0001)), c.V0, prev);
            ps.WriteU32(c.S1 + 148u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 148u, c.V0);
            // The method returns while the decremented value is still 0 or more. A countdown of n
            // therefore lets n calls return here, and the rest runs on call n+1.
            if ((int)c.V0 >= 0)
            {
                return;
            }
            c.V0 = ps.ReadU32(c.S1 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
            // A word +120 already at zero is not stored back and falls through to mode 2. Only a
            // decrement that lands on zero reaches Mode1Expire_8010EC2C.
            if (c.V0 == 0u)
            {
                prev = c.V0;
                c.V0 = c.V0 - 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-(int)0x0001)), c.V0, prev);
            }
            else
            {
                prev = c.V0;
                c.V0 = c.V0 - 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-(int)0x0001)), c.V0, prev);
                ps.WriteU32(c.S1 + 120u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120u, c.V0);
                if (c.V0 == 0u)
                {
                    Mode1Expire_8010EC2C(c, m, ps);
                    return;
                }
            }
            c.V0 = 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S3 is 1 here, so byte +9 shows 1 and mode 2 runs on the next call.
            ps.WriteU8(c.S1 + 9u, (byte)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.S3);
            ps.WriteU8(c.S1 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
        }

        /// <summary>
        /// Two cells on the row (+92)/2048 are checked: columns (+88 + 0x400)/2048 and (+88 +
        /// 0x1300)/2048. The probes run only while word +92 is below 0xD800. If func_80028780
        /// returns 1 for either cell, the object enters mode 4, a 12-byte record built at SP+48
        /// goes to func_8002921C, and func_80015C88 is then called with 12.
        /// </summary>
        private static void Mode1Expire_8010EC2C(CpuContext c, IMemory m, PSMemory ps)
        {
            uint prev;
            c.V1 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            c.A0 = c.V1 + 0x00000400u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x0400), c.A0, c.V1);
            // This is division by 2048 rounding toward zero: a negative sum uses a 0x7FF bias
            // before the shift by 11. For example, word +88 = -5000 gives -3976; biasing it gives
            // -1929, which shifts to -1, the truncated quotient, where a plain shift gives -2.
            if ((int)c.A0 < 0)
            {
                c.A0 = c.V1 + 0x00000BFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x0BFF), c.A0, c.V1);
            }
            c.V0 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            c.A2 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 11, c.A2, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            if ((int)c.V0 < 0)
            {
                c.A1 = c.V0 + 0x000007FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)0x07FF), c.A1, c.V0);
            }
            c.A0 = c.V1 + 0x00001300u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x1300), c.A0, c.V1);
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, prev);
            if ((int)c.A0 < 0)
            {
                c.A0 = c.V1 + 0x00001AFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x1AFF), c.A0, c.V1);
            }
            c.S0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 11, c.S0, c.A0);
            prev = c.V0;
            // With word +92 at or above 0xD800 (signed) the method returns with no change to the
            // object.
            c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, prev, c.S5);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            if (c.V0 == 0u)
            {
                return;
            }
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            c.RA = 0x8010EF7Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 and A1 carry the first column and the row into func_80028780, and its result
            // comes back in V0.
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // S3 is still 1, the mode, so a result of 1 from either cell triggers the switch. The
            // second probe runs only if the first gave another value.
            if (c.V0 != c.S3)
            {
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x8010EF8Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                if (c.V0 != c.S3)
                {
                    return;
                }
            }
            // Entering mode 4 sets byte +9 to 6, word +120 to 4 and byte +10 to 0. The +84 timer
            // is reset so that Update_8010EC2C's mode-4 countdown starts from zero.
            c.V0 = 0x00000006u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S1 + 9u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
            c.V0 = 0x00000004u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S1 + 120u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 120u, c.V0);
            ps.WriteU8(c.S1 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
            c.V0 = 0x00000034u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S1 + 10u, (byte)0u);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, 0x0000_0000u);
            ps.WriteU16(c.S1 + 84u, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0x0000_0000u);
            // The record at SP+48 holds: word +0 = word +88 / 256, word +4 = 0x34, byte +8 = word
            // +92 / 512, byte +9 = 0xFF, byte +10 = word +108 / 256, and byte +11 = byte +6. Each
            // division truncates toward zero through the bias-then-shift pattern (0xFF, 0x1FF).
            // The 0x34, 0xFF and word +108 / 256 values equal what Update_8010EC2C's search
            // matches at entry bytes +1, +8 and +10.
            ps.WriteU32(c.SP + 52u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 0x000000FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            ps.WriteU32(c.SP + 48u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 0x000001FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x01FF), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, prev);
            // Storing through WriteU8 keeps only the low 8 bits of the quotient.
            ps.WriteU8(c.SP + 56u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.V0);
            c.V0 = 0x000000FFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.SP + 57u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 57u, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 0x000000FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            ps.WriteU8(c.SP + 58u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 58u, c.V0);
            c.V0 = ps.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // func_8002921C gets the record's address in A0.
            c.A0 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)48), c.A0, c.SP);
            ps.WriteU8(c.SP + 59u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.V0);
            c.RA = 0x8010F024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002921C(c, m);
            c.A0 = 0x0000000Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8010F02Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }

        /// <summary>
        /// Mode 2 runs for a single call and sets mode 3. It takes the next +128 step from the
        /// SP+24 table, signed by byte +6, and the next +136 step as the negated SP+32 entry. It
        /// then counts down word +140. When that countdown expires, byte +6 and the sign of +128
        /// are set by comparing word +88 with the word at 0x8005A808.
        /// </summary>
        private static void Mode2_8010EC2C(CpuContext c, IMemory m, PSMemory ps)
        {
            uint prev;
            c.V0 = ps.ReadU32(c.S1 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
            c.V1 = 0x00000003u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // S3 is 2 here, so byte +9 shows 2.
            ps.WriteU8(c.S1 + 9u, (byte)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.S3);
            ps.WriteU8(c.S1 + 5u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.V1);
            // The index advances modulo 4, so 3 becomes 0, and S0 + index stays inside SP+24..27.
            prev = c.V0;
            c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 0x00000003u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0003), c.V0, prev);
            ps.WriteU32(c.S1 + 124u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
            prev = c.V0;
            c.V0 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            c.V1 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = ps.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU32(c.S1 + 128u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 128u, c.V1);
            // Byte +6 == 0 makes the step negative; a nonzero byte +6 keeps the table byte as a
            // positive step.
            if (c.V0 == 0u)
            {
                c.V0 = 0u - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0x0000_0000u, c.V1);
                ps.WriteU32(c.S1 + 128u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
            }
            c.V0 = ps.ReadU32(c.S1 + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 132u, c.V0);
            // The modulo-8 index walks SP+32..39. The byte is stored negated, so word +136 starts
            // each mode-3 run at zero or below.
            prev = c.V0;
            c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0007), c.V0, prev);
            ps.WriteU32(c.S1 + 132u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132u, c.V0);
            prev = c.V0;
            c.V0 = c.S2 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, c.S2, prev);
            c.V0 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = ps.ReadU32(c.S1 + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 132u, c.V1);
            prev = c.V0;
            c.V0 = 0u - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0x0000_0000u, prev);
            ps.WriteU32(c.S1 + 136u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
            // When the new +132 index equals 2 (S3) and word +120 is zero or negative, A0 (1, set
            // by Update_8010EC2C) goes into byte +10 and word +120. Mode1_8010EC2C's next expiry
            // then decrements +120 to 0 and calls Mode1Expire_8010EC2C.
            if (c.V1 == c.S3)
            {
                c.V0 = ps.ReadU32(c.S1 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
                if ((int)c.V0 <= 0)
                {
                    ps.WriteU8(c.S1 + 10u, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10u, c.A0);
                    ps.WriteU32(c.S1 + 120u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 120u, c.A0);
                }
            }
            // The method returns unless the decrement lands exactly on zero. A value of 0 wraps to
            // 0xFFFFFFFF first.
            c.V0 = ps.ReadU32(c.S1 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 140u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 - 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-(int)0x0001)), c.V0, prev);
            ps.WriteU32(c.S1 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
            if (c.V0 != 0u)
            {
                return;
            }
            // On expiry the next countdown comes from the SP+40 table, at an index that advances
            // modulo 8.
            c.V0 = ps.ReadU32(c.S1 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0007), c.V0, prev);
            ps.WriteU32(c.S1 + 144u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
            prev = c.V0;
            c.V0 = c.SP + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
            c.V0 = ps.ReadU8(c.V0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU32(c.S1 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This compares word +88, signed, with the word at 0x8005A808 (0x80060000 plus the
            // sign-extended 0xA808). At or above that word, byte +6 becomes 0 and a positive +128
            // is negated. Below it, byte +6 becomes 1 and a negative +128 is negated. For example,
            // +88 = 5000, a word of 6000 and +128 = -3 give byte +6 = 1 and +128 = 3.
            c.V1 = ps.ReadU32(c.V0 + unchecked((uint)(short)0xA808));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + unchecked((uint)(short)0xA808), c.V1);
            c.V0 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1);
            if (c.V0 == 0u)
            {
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                ps.WriteU8(c.S1 + 6u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0x0000_0000u);
                if ((int)c.V0 <= 0)
                {
                    return;
                }
                prev = c.V0;
                c.V0 = 0u - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0x0000_0000u, prev);
                ps.WriteU32(c.S1 + 128u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                return;
            }
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 128u, c.V1);
            ps.WriteU8(c.S1 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            if ((int)c.V1 >= 0)
            {
                return;
            }
            c.V0 = 0u - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0x0000_0000u, c.V1);
            ps.WriteU32(c.S1 + 128u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
        }

        /// <summary>
        /// Mode 3 probes cells with func_80028780 and then moves the object. A hit by the box probe
        /// at +92 + 0x400 while +136 is not negative ends the motion and returns to mode 1; only
        /// that case returns true. A hit by a side probe reverses +128 and toggles byte +6. A hit
        /// by the box probe at the negative row offsets zeroes +136. Each call then adds 4 to +136,
        /// and +88/+92 move by 25 times +128/+136.
        /// </summary>
        private static bool Mode3_8010EC2C(CpuContext c, IMemory m, PSMemory ps)
        {
            uint prev;
            bool stopVertical = false;
            bool reloadVertical = false;
            c.V0 = ps.ReadU32(c.S1 + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
            // This picks byte +9 for the call. With +136 negative, byte +9 becomes 3 unless word
            // +132 equals V1 (2). With +136 zero or more, it becomes 4 unless +128 is zero. In the
            // excepted cases byte +9 keeps its previous value.
            if ((int)c.V0 < 0)
            {
                c.V0 = ps.ReadU32(c.S1 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 132u, c.V0);
                if (c.V0 != c.V1)
                {
                    ps.WriteU8(c.S1 + 9u, (byte)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.S3);
                }
            }
            else
            {
                c.V0 = ps.ReadU32(c.S1 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x00000004u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x00000004u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.S1 + 9u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
                }
            }
            c.V0 = ps.ReadU32(c.S1 + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
            // S4 marks that a probe already handled this call, so the side probes below are
            // skipped.
            c.S4 = 0x0000_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // With +136 zero or more, this checks columns (+88 + 0x800)/2048 and (+88 +
            // 0x1700)/2048 on row (+92 + 0x400)/2048. ProbeBox_8010EC2C leaves these cells in A2,
            // S0 and A1.
            if ((int)c.V0 >= 0)
            {
                ProbeBox_8010EC2C(c, ps, (short)0x0800, (short)0x0400, (short)0x1700);
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                c.RA = 0x8010F1ECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                // S3 is set to 1 so that it serves as the hit value here and as the mode later
                // written to byte +5.
                c.S3 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                if (c.V0 != c.S3)
                {
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x8010F200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                }
                // A hit ends the motion. NextBounce_8010EC2C clears both steps and returns the
                // next SP+16 index in V0. Word +92 is snapped to the start of the row after the
                // hit row, and mode 1 starts with word +148 taken from the SP+16 table. For
                // example, row 26 gives (26 + 1) << 11 = 0xD800.
                if (c.V0 == c.S3)
                {
                    NextBounce_8010EC2C(c, ps);
                    // V1 = SP + index is formed before V0 is reused, and the SP+16 offset is
                    // applied in the read below.
                    c.V1 = c.SP + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, c.SP, c.V0);
                    ps.WriteU32(c.S1 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                    c.V0 = c.S2 + 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)0x0001), c.V0, c.S2);
                    c.V1 = ps.ReadU8(c.V1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 << 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, prev);
                    ps.WriteU32(c.S1 + 92u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                    ps.WriteU8(c.S1 + 5u, (byte)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.S3);
                    ps.WriteU32(c.S1 + 148u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 148u, c.V1);
                    return true;
                }
                // With no hit, word +92 at or above 0xD800 also ends the motion, but without the
                // snap and without returning true. The position update at the end of this method
                // still runs, with +128 cleared and +136 restarting at 0 + 4.
                c.V0 = ps.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, prev, c.S5);
                if (c.V0 == 0u)
                {
                    NextBounce_8010EC2C(c, ps);
                    ps.WriteU32(c.S1 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                    prev = c.V0;
                    c.V0 = c.SP + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
                    c.V0 = ps.ReadU8(c.V0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.S4 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    ps.WriteU8(c.S1 + 5u, (byte)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5u, c.S3);
                    ps.WriteU32(c.S1 + 148u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 148u, c.V0);
                }
            }
            // The side probes run only when neither ending above applied.
            if (c.S4 == 0u)
            {
                c.V0 = ps.ReadU32(c.S1 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
                // With +136 zero or more, the column is (+88 + 0x800)/2048 when byte +6 is 0, else
                // (+88 + 0x1700)/2048, moved one cell outward by StepSide_8010EC2C. The rows are
                // (+92 + 0x400)/2048 and (+92 - 0xB00)/2048.
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 0x00000002u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = ps.ReadU8(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    bool facingLeft = c.V0 == 0u;
                    ProbeWall_8010EC2C(c, ps, facingLeft ? (short)0x0800 : (short)0x1700, (short)0x0400, (short)(-0x0B00));
                    StepSide_8010EC2C(c, facingLeft);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    c.RA = 0x8010F600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.S3 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != c.S3)
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.RA = 0x8010F614u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                    }
                    // A side hit toggles byte +6, sets byte +9 to 4 and changes the sign of +128,
                    // so 3 becomes -3.
                    if (c.V0 == c.S3)
                    {
                        FlipFacing_8010EC2C(c, ps);
                        c.V0 = 0x00000004u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.S1 + 9u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
                        c.V0 = ps.ReadU32(c.S1 + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                        c.V1 = ps.ReadU32(c.S1 + 136u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 136u, c.V1);
                        prev = c.V0;
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0x0000_0000u, prev);
                        ps.WriteU32(c.S1 + 128u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                        if ((int)c.V1 >= 0)
                        {
                            reloadVertical = true;
                        }
                        else
                        {
                            stopVertical = true;
                        }
                    }
                }
                else
                {
                    // With +136 negative, byte +9 == 2 selects the offsets 0x600/0x1500 with rows
                    // +92 and +92 - 0xF00. Any other byte +9 selects 0x500/0x1400 with rows +92 -
                    // 0x800 and +92 - 0x1700. Each probed row is reduced by one before the call.
                    c.V0 = 0x00000002u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = ps.ReadU8(c.S1 + 9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    bool high = c.V1 == c.V0;
                    c.V0 = ps.ReadU8(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    bool facingLeft = c.V0 == 0u;
                    if (high)
                    {
                        ProbeWall_8010EC2C(c, ps, facingLeft ? (short)0x0600 : (short)0x1500, 0, (short)(-0x0F00));
                    }
                    else
                    {
                        ProbeWall_8010EC2C(c, ps, facingLeft ? (short)0x0500 : (short)0x1400, (short)(-0x0800), (short)(-0x1700));
                    }
                    StepSide_8010EC2C(c, facingLeft);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    prev = c.A1;
                    c.A1 = c.A1 - 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, prev);
                    c.RA = 0x8010F42Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.S3 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != c.S3)
                    {
                        c.A1 = c.S2 - 0x00000001u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)(-1), c.A1, c.S2);
                        c.RA = 0x8010F440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                    }
                    // A side hit also sets S4, so the box hit below leaves the reversed +128 in
                    // place.
                    if (c.V0 == c.S3)
                    {
                        FlipFacing_8010EC2C(c, ps);
                        c.V0 = ps.ReadU32(c.S1 + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                        c.S4 = 0x00000001u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                        prev = c.V0;
                        c.V0 = 0u - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0x0000_0000u, prev);
                        ps.WriteU32(c.S1 + 128u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                    }
                    c.V1 = ps.ReadU8(c.S1 + 9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x00000002u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // This box probe uses columns (+88 + 0x600 or 0x500)/2048 and (+88 + 0x1500 or
                    // 0x1400)/2048 at row (+92 - 0xF00 or - 0x1700)/2048, again one row less.
                    if (c.V1 == c.V0)
                    {
                        ProbeBox_8010EC2C(c, ps, (short)0x0600, (short)(-0x0F00), (short)0x1500);
                    }
                    else
                    {
                        ProbeBox_8010EC2C(c, ps, (short)0x0500, (short)(-0x1700), (short)0x1400);
                    }
                    c.S2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    prev = c.A1;
                    c.A1 = c.A1 - 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, prev);
                    c.RA = 0x8010F51Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.S3 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != c.S3)
                    {
                        c.A1 = c.S2 - 0x00000001u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)(-1), c.A1, c.S2);
                        c.RA = 0x8010F530u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                    }
                    // A hit here sets stopVertical, so +136 restarts from zero. +128 is also
                    // zeroed unless this call already reversed it.
                    if (c.V0 == c.S3)
                    {
                        if (c.S4 == 0u)
                        {
                            ps.WriteU32(c.S1 + 128u, 0x0000_0000u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 128u, 0x0000_0000u);
                        }
                        stopVertical = true;
                    }
                }
            }
            // Together these two blocks always give word +136 = (stopVertical ? 0 : +136) + 4. For
            // example, -12 becomes -8, and a stop gives 4.
            if (!reloadVertical)
            {
                if (stopVertical)
                {
                    ps.WriteU32(c.S1 + 136u, 0x0000_0000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136u, 0x0000_0000u);
                }
                c.V0 = ps.ReadU32(c.S1 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
                reloadVertical = (int)c.V0 >= 0;
                prev = c.V0;
                c.V0 = c.V0 + 0x00000004u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x0004, c.V0, prev);
            }
            if (reloadVertical)
            {
                c.V0 = ps.ReadU32(c.S1 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x00000004u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x0004, c.V0, prev);
            }
            ps.WriteU32(c.S1 + 136u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
            // This multiplies by 25 with shifts: ((v << 1) + v) << 3 gives 24v, and adding v gives
            // 25v. For example, +128 = 2 and +136 = 4 move +88 by 50 and +92 by 100.
            c.V1 = ps.ReadU32(c.S1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 128u, c.V1);
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            c.V1 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            c.A0 = ps.ReadU32(c.S1 + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 136u, c.A0);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            ps.WriteU32(c.S1 + 88u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
            c.V1 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            ps.WriteU32(c.S1 + 92u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
            // false lets Update_8010EC2C run its common tail: the +92 step, the mode-4 check and
            // FinishFrame_8010EC2C.
            return false;
        }

        /// <summary>
        /// Stops both steps and computes the next SP+16 table index. Byte +9 becomes 5 only when
        /// +128 was nonzero, and +128 and +136 are zeroed. V0 returns (word +116 + 1) &amp; 7
        /// without storing it, and the callers write it to +116. For example, the starting 0x40
        /// gives 1, and 7 gives 0.
        /// </summary>
        private static void NextBounce_8010EC2C(CpuContext c, PSMemory ps)
        {
            uint prev;
            c.V0 = ps.ReadU32(c.S1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x00000005u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x00000005u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.S1 + 9u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
            }
            c.V0 = ps.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            ps.WriteU32(c.S1 + 128u, 0x0000_0000u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 128u, 0x0000_0000u);
            ps.WriteU32(c.S1 + 136u, 0x0000_0000u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136u, 0x0000_0000u);
            prev = c.V0;
            c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0007), c.V0, prev);
        }

        /// <summary>
        /// Converts offsets from the +88/+92 coordinates into 2048-unit cells, each rounded toward
        /// zero: A2 = (+88 + left)/2048, A1 = (+92 + top)/2048, S0 = (+88 + right)/2048. Casting a
        /// negative short offset to uint sign-extends it, so adding it subtracts. V1 and A3 keep
        /// the raw coordinates. Callers copy A1 to S2 and probe (A2, A1) and (S0, S2).
        /// </summary>
        private static void ProbeBox_8010EC2C(CpuContext c, PSMemory ps, short left, short top, short right)
        {
            uint prev;
            c.V1 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            c.A0 = c.V1 + (uint)left;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, left, c.A0, c.V1);
            if ((int)c.A0 < 0)
            {
                // The bias 0x7FF is folded into the constant added to the raw coordinate, so the
                // shift truncates toward zero instead of rounding down.
                c.A0 = c.V1 + (uint)(left + 0x07FF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)(left + 0x07FF), c.A0, c.V1);
            }
            c.A3 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 92u, c.A3);
            c.A2 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 11, c.A2, c.A0);
            c.V0 = c.A3 + (uint)top;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, top, c.V0, c.A3);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            if ((int)c.V0 < 0)
            {
                // For example, +92 = 100 and top = -0x1700 give -5788. Biasing gives -3741, which
                // shifts to -2, the truncated quotient, where a plain shift would give -3.
                c.A1 = c.A3 + (uint)(top + 0x07FF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, (short)(top + 0x07FF), c.A1, c.A3);
            }
            c.A0 = c.V1 + (uint)right;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, right, c.A0, c.V1);
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, prev);
            if ((int)c.A0 < 0)
            {
                c.A0 = c.V1 + (uint)(right + 0x07FF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)(right + 0x07FF), c.A0, c.V1);
            }
            c.S0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 4, 11, c.S0, c.A0);
        }

        /// <summary>
        /// Computes a side column and two rows, each truncated toward zero: A2 and S0 = (+88 +
        /// side)/2048, A1 = (+92 + top)/2048 and S2 = (+92 + bottom)/2048. Callers then move S0 one
        /// cell with StepSide_8010EC2C before probing. V1 is left holding word +92.
        /// </summary>
        private static void ProbeWall_8010EC2C(CpuContext c, PSMemory ps, short side, short top, short bottom)
        {
            uint prev;
            c.V1 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
            c.V0 = c.V1 + (uint)side;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, side, c.V0, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            if ((int)c.V0 < 0)
            {
                c.A0 = c.V1 + (uint)(side + 0x07FF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)(side + 0x07FF), c.A0, c.V1);
            }
            c.V1 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
            // A top of 0 uses the coordinate directly; the result equals the general branch with a
            // zero offset.
            if (top == 0)
            {
                c.A2 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 11, c.A2, c.A0);
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                if ((int)c.V1 < 0)
                {
                    c.A1 = c.V1 + 0x000007FFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)0x07FF, c.A1, c.V1);
                }
            }
            else
            {
                c.A1 = c.V1 + (uint)top;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, top, c.A1, c.V1);
                c.A2 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 11, c.A2, c.A0);
                if ((int)c.A1 < 0)
                {
                    c.A1 = c.V1 + (uint)(top + 0x07FF);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)(top + 0x07FF), c.A1, c.V1);
                }
            }
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, prev);
            c.V0 = c.V1 + (uint)bottom;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, bottom, c.V0, c.V1);
            // S0 gets the same column as A2 so that StepSide_8010EC2C can shift it without
            // changing A2.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V1 + (uint)(bottom + 0x07FF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(bottom + 0x07FF), c.V0, c.V1);
            }
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 11, c.S2, c.V0);
        }

        /// <summary>
        /// Moves the probe column one cell outward: one to the left when byte +6 is 0, one to the
        /// right otherwise. For example, column 5 becomes 4 or 6.
        /// </summary>
        private static void StepSide_8010EC2C(CpuContext c, bool facingLeft)
        {
            uint prev = c.S0;
            if (facingLeft)
            {
                c.S0 = c.S0 - 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, prev);
            }
            else
            {
                c.S0 = c.S0 + 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
            }
        }

        /// <summary>
        /// Toggles byte +6 between 0 and S3. Every caller sets S3 to 1 first, so the byte stays 0
        /// or 1.
        /// </summary>
        private static void FlipFacing_8010EC2C(CpuContext c, PSMemory ps)
        {
            c.V0 = ps.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                ps.WriteU8(c.S1 + 6u, (byte)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.S3);
            }
            else
            {
                ps.WriteU8(c.S1 + 6u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, 0x0000_0000u);
            }
        }

        /// <summary>
        /// Steps the frame sequence set by the reset path. When the +84 timer equals the length
        /// word at +116 + 4 × index (index in word +176), the timer restarts and the index
        /// advances. byte +9 then takes the first byte of the word 32 bytes further on, at +148 + 4
        /// × the old index. Once the index reaches 7, bytes +1, +4, +16 and halfwords +18..+24 are
        /// cleared. FinishFrame_8010EC2C runs in every case.
        /// </summary>
        private static void CheckAnimation_8010EC2C(CpuContext c, PSMemory ps)
        {
            uint prev;
            c.V0 = ps.ReadU32(c.S1 + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
            // The zero-extended halfword is compared with the full length word. For example, index
            // 0 with length 8 fires when the timer reads 8.
            c.V1 = ps.ReadU16(c.S1 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 84u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
            uint address3 = c.V0 + 0x0000_0074u;
            c.V0 = ps.ReadU32(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps.ReadU32(c.S1 + 176u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 176u, c.V1);
                ps.WriteU16(c.S1 + 84u, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0x0000_0000u);
                c.V0 = c.V1 + 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0001), c.V0, c.V1);
                ps.WriteU32(c.S1 + 176u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176u, c.V0);
                prev = c.V0;
                // The test is on the new index, signed. Values 1..6 copy a value into byte +9, and
                // 7 or more clears the fields. For example, old index 0 gives byte +9 = 1 from
                // word +148.
                c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x0007), c.V0, prev);
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 0x00000008u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0008), c.V0, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 0x00000002;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.S1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                    c.V0 = ps.ReadU8(c.V0 + 0x0000_0074u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ps.WriteU8(c.S1 + 9u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0);
                }
                else
                {
                    c.V0 = c.V1 + 0x00000008u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0008), c.V0, c.V1);
                    ps.WriteU8(c.S1 + 1u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1u, 0x0000_0000u);
                    ps.WriteU8(c.S1 + 4u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, 0x0000_0000u);
                    ps.WriteU8(c.S1 + 16u, (byte)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16u, 0x0000_0000u);
                    ps.WriteU16(c.S1 + 18u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 18u, 0x0000_0000u);
                    ps.WriteU16(c.S1 + 20u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 20u, 0x0000_0000u);
                    ps.WriteU16(c.S1 + 22u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 22u, 0x0000_0000u);
                    ps.WriteU16(c.S1 + 24u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 24u, 0x0000_0000u);
                }
            }
            // V0 is loaded with 0x80060000 because FinishFrame_8010EC2C forms its halfword address
            // from V0.
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            FinishFrame_8010EC2C(c, ps);
        }

        /// <summary>
        /// Expects V0 = 0x80060000, so the halfword read is at 0x8005931C. A nonzero value applies
        /// the +92 step, and the +84 timer then always advances.
        /// </summary>
        private static void FinishFrame_8010EC2C(CpuContext c, PSMemory ps)
        {
            uint address4 = c.V0 + unchecked((uint)(short)0x931C);
            c.V0 = ps.ReadU16(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
            if (c.V0 != 0u)
            {
                ScrollDown_8010EC2C(c, ps);
            }
            AdvanceTimer_8010EC2C(c, ps);
        }

        /// <summary>
        /// Adds 0x80 to word +92 only when it is at least S5 (0xD800) as a signed value. Below
        /// that, the sum is computed into V0 but not stored. For example, 0xD900 becomes 0xD980,
        /// but 0x1000 is unchanged. S5 must already have been set by Update_8010EC2C.
        /// </summary>
        private static void ScrollDown_8010EC2C(CpuContext c, PSMemory ps)
        {
            c.V1 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
            c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 21, c.V0, c.V1, c.S5);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 + 0x00000080u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0080), c.V0, c.V1);
            }
            else
            {
                c.V0 = c.V1 + 0x00000080u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0x0080), c.V0, c.V1);
                ps.WriteU32(c.S1 + 92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
            }
        }

        /// <summary>
        /// Increments the halfword at +84 and resets it once it exceeds 256, so it counts 0..256.
        /// For example, 256 becomes 257, which fails the unsigned &lt; 0x101 test and is stored as
        /// 0.
        /// </summary>
        private static void AdvanceTimer_8010EC2C(CpuContext c, PSMemory ps)
        {
            uint prev;
            c.V0 = ps.ReadU16(c.S1 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0001), c.V0, prev);
            ps.WriteU16(c.S1 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
            prev = c.V0;
            // The mask keeps the test on the same 16 bits that were stored, so 0xFFFF + 1 is
            // tested as 0.
            c.V0 = c.V0 & 0x0000FFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)(c.V0 < 0x00000101u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x0101, c.V0, prev);
            if (c.V0 == 0u)
            {
                ps.WriteU16(c.S1 + 84u, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84u, 0x0000_0000u);
            }
        }
    }
}
