/*
 * Updates a record addressed by S1 on an emulated MIPS CPU: registers live in CpuContext and RAM
 * is reached through PSMemory. Two calls to func_80028638 each fill a pair of stack words, and
 * func_80012B8C reduces those four words to a value in V0. The byte at S1+148 is turned toward
 * that value around a 0–255 circle, by a step taken from a global byte. func_8001468C turns the
 * new byte into two halfwords, which are blended into the words at S1+120/124; those words are
 * then added to S1+88/92, along with an optional small offset per axis. Each register or memory
 * change is mirrored to PGXP tracking when it is on, and the code ends by restoring S0, S1 and RA
 * and popping a 64-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {

    /// <summary>
    /// Runs as straight-line code over the shared CpuContext. Inputs arrive in registers (V0, S1,
    /// and SP pointing at a frame already holding saved S0, S1 and RA), and all results are left in
    /// memory, not returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801034D0_stage2(CpuContext c, IMemory m) {
        // The same memory object is passed on unchanged to every callee as m; the cast only gives
        // this body typed reads and writes.
        PSMemory e = (PSMemory) m;
        // Hold an operand's value from before its register is overwritten, so the PGXP call after
        // each step receives the input as well as the result.
        uint lhs, rhs, src;

        // First call: A0 is the word at S1+88, A1 is the incoming V0, and A2/A3 point at stack
        // slots SP+24 and SP+28, which are loaded back as the first two arguments to
        // func_80012B8C.
        c.A1 = c.V0;
        // The integers passed to PgxpCpu are MIPS register numbers, for example 2 = V0, 4–7 =
        // A0–A3, 16/17 = S0/S1, 29 = SP, 31 = RA.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 2, c.A1);
        }
        c.A2 = c.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, (short)24, c.A2, c.SP);
        }
        c.A0 = e.ReadU32(c.S1 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
        }
        c.A3 = c.SP + 28u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, (short)28, c.A3, c.SP);
        }
        // RA is given a fixed return address before each call, so a callee that reads or saves RA
        // sees the value a jump-and-link would leave.
        c.RA = 2148545764u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);

        // Second call has the same shape, with outputs at SP+32 and SP+36; A2/A3 are set first
        // because the following loads do not touch them.
        c.A2 = c.SP + 32u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, (short)32, c.A2, c.SP);
        }
        c.A3 = c.SP + 36u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, (short)36, c.A3, c.SP);
        }
        // V0 is set to 0x80060000, and V1 points at two consecutive global words: V1 and V1+4.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = c.V0 - 22520u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, (short)(-22520), c.V1, c.V0);
        }
        c.T0 = e.ReadU32(c.V0 - 22520u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, c.V0 - 22520u, c.T0);
        }
        c.A0 = e.ReadU32(c.S1 + 140u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 140u, c.A0);
        }
        c.V0 = e.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        }
        c.A1 = e.ReadU32(c.S1 + 144u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 144u, c.A1);
        }
        // The second call gets A0 = first global word + word at S1+140 and A1 = second global word
        // − word at S1+144, with 32-bit wraparound.
        lhs = c.T0;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 8, 4, c.A0, lhs, rhs);
        }
        lhs = c.V0;
        rhs = c.A1;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
        }
        c.RA = 2148545808u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);

        // The four words filled by the two calls become A0–A3 of func_80012B8C in order: SP+24,
        // SP+28, SP+32, SP+36.
        c.A0 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        }
        c.A1 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.SP + 28u, c.A1);
        }
        c.A2 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.SP + 32u, c.A2);
        }
        c.A3 = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(7, c.SP + 36u, c.A3);
        }
        c.RA = 2148545832u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80012B8C(c, m);

        // S0 keeps the call's result as the value the byte at S1+148 is turned toward.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 2, c.S0);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Step size is (byte >> 1) + 1, so it is never zero: a byte of 0 gives 1, 6 gives 4, and
        // 255 gives 128.
        c.V0 = e.ReadU8(c.V0 - 27924u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = e.ReadU32(c.S1 + 148u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 148u, c.V1);
        }
        src = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 2, 1, c.V0, src);
        }
        c.A0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 2, (short)1, c.A0, c.V0);
        }
        // Signed comparison of the value in S0 with the current byte picks which of the two
        // branches below measures the gap.
        c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
        }

        // The value in S0 is at or above the current byte: the gap is S0 − current.
        if (c.V0 == 0u) {
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 4, c.A3);
            }
            c.V0 = c.S0 - c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 16, 3, c.V0, c.S0, c.V1);
            }
            src = c.V0;
            // A gap of up to 128 steps forward, and a larger one steps backward, taking the
            // shorter way around 256. Example: current 10, S0 200, gap 190, so the step is
            // negated.
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, (short)129, c.V0, src);
            }
            if (c.V0 != 0u) {
                c.A1 = c.SP + 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, (short)40, c.A1, c.SP);
                }
            } else {
                // Both arms set A1 = SP+40, the first output slot for func_8001468C; only the sign
                // of A3 differs.
                c.A1 = c.SP + 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, (short)40, c.A1, c.SP);
                }
                c.A3 = 0u - c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(7, 0, 4, c.A3, 0u, c.A0);
                }
            }
        } else {
            // The value in S0 is below the current byte: the gap is current − S0.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 4, c.A3);
            }
            c.V0 = c.V1 - c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 3, 16, c.V0, c.V1, c.S0);
            }
            src = c.V0;
            // A gap under 128 steps backward, and 128 or more steps forward. A gap of exactly 128
            // therefore steps forward in both branches.
            c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, (short)128, c.V0, src);
            }
            if (c.V0 == 0u) {
                c.A1 = c.SP + 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, (short)40, c.A1, c.SP);
                }
            } else {
                c.A1 = c.SP + 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, (short)40, c.A1, c.SP);
                }
                c.A3 = 0u - c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(7, 0, 4, c.A3, 0u, c.A0);
                }
            }
        }

        c.A2 = c.SP + 42u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, (short)42, c.A2, c.SP);
        }
        // The shift pair sign-extends the low 16 bits of the step, so a negated step adds as a
        // negative number. The & 255 wraps the result: 10 − 4 = 6, 254 + 4 = 258 → 2.
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 7, 16, c.V0, c.A3);
        }
        c.A0 = e.ReadU32(c.S1 + 148u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 148u, c.A0);
        }
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, c.V0, src);
        }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        }
        src = c.A0;
        c.A0 = c.A0 & 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 4, (ushort)255, c.A0, src);
        }
        // A0 still holds the new byte when func_8001468C is called, with A1 = SP+40 and A2 = SP+42
        // as its halfword outputs.
        e.WriteU32(c.S1 + 148u, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.S1 + 148u, c.A0);
        }
        c.RA = 2148545960u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8001468C(c, m);

        // The halfwords are zero-extended, then shifted << 16 and arithmetic >> 22, which gives
        // the signed halfword divided by 64 (floored): 0x0400 → 16, 0xFC00 → −16.
        c.V1 = e.ReadU16(c.SP + 40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 40u, c.V1);
        }
        c.A0 = e.ReadU16(c.SP + 42u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.SP + 42u, c.A0);
        }
        src = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 16, c.V1, src);
        }
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 22);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 22, c.V1, src);
        }
        src = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 16, c.A0, src);
        }
        e.WriteU32(c.SP + 32u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.SP + 32u, c.V1);
        }
        c.A1 = e.ReadU32(c.S1 + 120u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 120u, c.A1);
        }
        src = c.A0;
        c.A0 = (uint)((int)c.A0 >> 22);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 4, 22, c.A0, src);
        }
        e.WriteU32(c.SP + 36u, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.SP + 36u, c.A0);
        }
        // The word at S1+120 becomes (new + 3 × old) >> 2, a weighted blend. Example: old 8, new
        // 16 gives (16 + 24) >> 2 = 10. The arithmetic shift floors negatives, so old −1, new 0
        // stays −1.
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
        }
        lhs = c.V0;
        rhs = c.A1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        // The same blend is applied to the second halfword and the word at S1+124.
        c.A1 = e.ReadU32(c.S1 + 124u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 124u, c.A1);
        }
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 2, c.V1, src);
        }
        e.WriteU32(c.S1 + 120u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S1 + 120u, c.V1);
        }
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
        }
        lhs = c.V0;
        rhs = c.A1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
        }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        }
        src = c.A0;
        c.A0 = (uint)((int)c.A0 >> 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 4, 2, c.A0, src);
        }
        e.WriteU32(c.S1 + 124u, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.S1 + 124u, c.A0);
        }
        // The word at S1+128 becomes 6 when the blended S1+124 word is zero or positive, and 3
        // when it is negative. It is used below as the reload value for the counter at S1+136.
        if ((int)c.A0 >= 0) {
            c.V0 = 6u;
        } else {
            c.V0 = 3u;
        }
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU32(c.S1 + 128u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
        }

        // Flips bit 0 of the halfword at S1+82. The block below runs whenever the flipped value is
        // nonzero, so it is skipped only when the halfword held exactly 1.
        c.V0 = e.ReadU16(c.S1 + 82u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1 + 82u, c.V0);
        }
        src = c.V0;
        c.V0 = c.V0 ^ 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, (ushort)1, c.V0, src);
        }
        e.WriteU16(c.S1 + 82u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S1 + 82u, c.V0);
        }
        if (c.V0 != 0u) {
            c.RA = 2148546088u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The low two bits of func_80014754's result map 0→0, 1→−1, 2→0, 3→1, and that offset
            // is added to the word at S1+88. The second call does the same for S1+92.
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.S0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(16, 2, (ushort)3, c.S0, c.V0);
            }
            if (c.S0 != 0u) {
                src = c.S0;
                c.S0 = c.S0 - 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, (short)(-2), c.S0, src);
                }
            }
            c.V0 = e.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            }
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
            }
            e.WriteU32(c.S1 + 88u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
            }
            c.RA = 2148546124u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.S0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(16, 2, (ushort)3, c.S0, c.V0);
            }
            if (c.S0 != 0u) {
                src = c.S0;
                c.S0 = c.S0 - 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, (short)(-2), c.S0, src);
                }
            }
            c.V0 = e.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            }
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
            }
            e.WriteU32(c.S1 + 92u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
            }
        }

        // The counter at S1+136 is decremented. A counter already at 0 wraps to 0xFFFFFFFF and
        // does not trigger the reload.
        c.V0 = e.ReadU32(c.S1 + 136u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
        }
        src = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
        }
        e.WriteU32(c.S1 + 136u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
        }
        if (c.V0 == 0u) {
            c.V0 = e.ReadU32(c.S1 + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 132u, c.V0);
            }
            // This reload reads back the 6 or 3 stored to S1+128 earlier in the same call.
            c.V1 = e.ReadU32(c.S1 + 128u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 128u, c.V1);
            }
            src = c.V0;
            // The index at S1+132 advances modulo 4 (3 → 0), and the counter is reset from S1+128.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, src);
            }
            src = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)3, c.V0, src);
            }
            e.WriteU32(c.S1 + 132u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 132u, c.V0);
            }
            lhs = c.SP;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
            }
            e.WriteU32(c.S1 + 136u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S1 + 136u, c.V1);
            }
            // Index 0–3 selects one of the bytes at SP+16 through SP+19 of this frame, and that
            // byte is stored as a full word at S1+116.
            c.V0 = e.ReadU8(c.V0 + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            e.WriteU32(c.S1 + 116u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
            }
        }

        // This addition happens after the offset above, so S1+88 moves by the blended S1+120 word
        // plus any offset. S1+92 is handled the same way with S1+124.
        c.V0 = e.ReadU32(c.S1 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
        }
        c.V1 = e.ReadU32(c.S1 + 120u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 120u, c.V1);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        e.WriteU32(c.S1 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
        }
        c.V0 = e.ReadU32(c.S1 + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
        }
        c.V1 = e.ReadU32(c.S1 + 124u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 124u, c.V1);
        }
        // A0 reloads the S1+120 word stored earlier in this call, to derive the flag below.
        c.A0 = e.ReadU32(c.S1 + 120u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 120u, c.A0);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        e.WriteU32(c.S1 + 92u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
        }
        // The byte at S1+6 becomes 1 only when the S1+120 word is strictly positive, and 0 when it
        // is zero or negative.
        if ((int)c.A0 <= 0) {
            e.WriteU8(c.S1 + 6u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6u, 0u);
            }
        } else {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.S1 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }
        }

        // Restores RA, S1 and S0 from SP+56, SP+52 and SP+48, then releases the 64-byte frame.
        // After this, S1 no longer addresses the record.
        c.RA = e.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        }
        c.S1 = e.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        }
        c.S0 = e.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        }
        src = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)64, c.SP, src);
        }
    }
}
