/*
 * Builds a sprite record on the guest stack. When the halfword at S0+84 is below 128, it sends
 * that record four times to GsSortFastSprite, each time at a position worked out from that
 * halfword and from two halfwords already in the frame at SP+56 and SP+60. After that it restores
 * RA, S0, S1 and S2 and releases an 80-byte frame. Guest registers live in CpuContext and guest
 * RAM in the PSMemory behind m. When Pgxp.CpuTracking is on, each emulated step is followed by a
 * matching PgxpCpu call that carries the MIPS register numbers (2 = V0, 3 = V1, 17 = S1, 29 = SP,
 * 31 = RA), so the tracker sees the same data flow. Between calls only the position and the
 * 16-by-16 size are rewritten, so the caller must already have set up the frame, S0 and S2.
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
        public static void func_8010371C_stage3(CpuContext c, IMemory m)
        {
            // Every guest access goes through PSMemory; the explicit cast throws
            // InvalidCastException if m is any other IMemory implementation.
            var ps = (PSMemory)m;
            // The incoming V0 becomes the 32-bit first field of the sprite record at SP+16. It has
            // to be stored now because V0 is reused as scratch from the next step on.
            ps.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // Fixed fields of the record, as offsets from SP+16: +12 gets 30, +18 gets 482, +16
            // gets S1, +14 gets 0 and +15 gets 208. In the libgs GsSPRITE layout these are tpage,
            // cy, cx, u and v.
            c.V0 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S1 = 16 fills the +16 field here and is also the width and height of every sprite
            // below; it is a saved register, so its caller value comes back from SP+68 at the end.
            c.S1 = 16;   //16
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // Halfword stores keep only the low 16 bits of the register, matching the guest sh
            // instruction.
            ps.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 482;  //1e2
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = 208;  //d0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 32, unchecked((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
            // u and v are single bytes, and the (byte) cast keeps only the low 8 bits of V0.
            ps.WriteU8(c.SP + 30, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
            ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            // Call this halfword n. It drives every position below and is read again before each
            // sprite instead of being kept in a register across the calls.
            c.V0 = ps.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            {
                uint prev_v0_sltiu = c.V0;
                // The comparison is unsigned, so an n of 128 or more (for example 200) sets V0 to
                // 0, skips all four draws and goes straight to the register restore.
                c.V0 = ((uint)c.V0 < (0 + 128)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, prev_v0_sltiu);
            }
            if (c.V0 != 0)
            {
                // First sprite: x = [SP+56] - ((n >> 3) + 6). With n = 40: 40 >> 3 = 5, plus 6 is
                // 11, so x is 11 less than the base at SP+56.
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                c.V1 = ps.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
                {
                    uint a0_srl = c.V0;
                    // srl is a logical shift, so this is n divided by 8 rounded down; n = 127
                    // gives 15.
                    c.V0 = (c.V0 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, a0_srl);
                }
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    // The add goes through long and is cast back to 32 bits, so it wraps like
                    // addiu and never raises an overflow check.
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, prev_v0_addiu);
                }
                {
                    uint v1_subu = c.V1;
                    uint sub_a1 = c.V0;
                    // uint subtraction wraps silently, giving the same 32-bit result as the guest
                    // subu.
                    c.V1 = v1_subu - sub_a1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_subu, sub_a1);
                }
                // Only the low 16 bits of x are stored, so a negative result is kept as its
                // two's-complement halfword.
                ps.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                // y of the first sprite is [SP+60] + (n - 16) squared / 16 - 24. With n = 40: 24 *
                // 24 = 576, 576 >> 4 = 36, and 36 - 24 = 12.
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev_v0_addiu);
                }
                {
                    uint mult_a1 = c.V0;
                    uint mult_a2 = c.V0;
                    // Both operands are the same value, so the product is a square. The full
                    // 64-bit product is split into LO and HI as the MIPS mult does, and only LO is
                    // used afterwards.
                    long mult_prod = (long)(int)mult_a1 * (long)(int)mult_a2;
                    c.LO = (uint)mult_prod;
                    c.HI = (uint)(mult_prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, mult_a1, mult_a2, true);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // Adding 15 before the arithmetic shift by 4 makes a negative LO divide by 16
                // rounding toward zero rather than toward minus infinity: -20 gives -5 >> 4 = -1
                // instead of -20 >> 4 = -2. A0 gets the record address in both branches.
                if ((int)c.V0 >= 0)
                {
                    {
                        uint sp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                    }
                }
                else
                {
                    {
                        uint sp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                    }
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)15)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, prev_v0_addiu);
                    }
                }
                // The second and third arguments are the same for all four calls: A1 takes S2
                // unchanged and A2 is 16.
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16;   //16
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint a0_sra = c.V0;
                    // This is an arithmetic shift, so the sign of the rounded square is kept.
                    c.V0 = (uint)(((int)c.V0) >> (4 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, a0_sra);
                }
                // The y base is read from SP+60, a frame local that the caller must have set.
                c.V1 = ps.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-24)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, prev_v0_addiu);
                }
                // Width and height are written as 16 again before every call, so the record passed
                // is complete whatever those halfwords held.
                ps.WriteU16(c.SP + 24, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
                ps.WriteU16(c.SP + 26, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                {
                    uint v1_addu = c.V1;
                    uint add_rt = c.V0;
                    c.V1 = v1_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_addu, add_rt);
                }
                ps.WriteU16(c.SP + 22, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                // Before each GsSortFastSprite call, RA is set to the guest address after the call
                // site, the value a real jal would leave.
                c.RA = 0x801037B8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call receives the same context and memory. Afterwards V0, V1, A3 and T0 are
                // recomputed from memory, while S0, S1, S2 and SP are relied on to be unchanged,
                // as the MIPS calling convention requires of callee-saved registers.
                CastlevaniaChronicles_main.GsSortFastSprite(c, ps);
                // Second sprite: x = [SP+56] + (n >> 3) - 6. With n = 40: 5 - 6 = -1, so x is one
                // less than the base.
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                c.V1 = ps.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
                {
                    uint t7_srl = c.V0;
                    c.V0 = (c.V0 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t7_srl);
                }
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, prev_v0_addiu);
                }
                {
                    uint v1_addu = c.V1;
                    uint add_rt = c.V0;
                    c.V1 = v1_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_addu, add_rt);
                }
                ps.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                // y of the second sprite is [SP+60] - 24 + (n - 16) squared / 16 + (n >> 3). With
                // n = 40: -24 + 36 + 5 = 17, five more than the first sprite. n stays in V1 for
                // the n >> 3 term later.
                c.V1 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                {
                    uint prev_v1_addiu = c.V1;
                    uint add_a0 = prev_v1_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -16, c.V0, prev_v1_addiu);
                }
                {
                    uint mult_a1 = c.V0;
                    uint mult_a2 = c.V0;
                    long mult_prod = (long)(int)mult_a1 * (long)(int)mult_a2;
                    c.LO = (uint)mult_prod;
                    c.HI = (uint)(mult_prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, mult_a1, mult_a2, true);
                }
                c.V0 = ps.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                // Both branches set T0 = [SP+60] - 24. Only the negative branch adds 15 to A3 so
                // the shift rounds toward zero.
                if ((int)c.A3 >= 0)
                {
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.T0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-24)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, prev_v0_addiu);
                    }
                }
                else
                {
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.T0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-24)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, prev_v0_addiu);
                    }
                    {
                        uint prev_a3_addiu = c.A3;
                        uint add_a0 = prev_a3_addiu;
                        c.A3 = ((uint)(int)((int)(((long)(int)add_a0) + (short)15)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, prev_a3_addiu);
                    }
                }
                {
                    // A0 is set again because the previous call is not relied on to leave it
                    // pointing at the record.
                    uint sp = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16;   //10
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint a3_sra = c.A3;
                    c.V0 = (uint)(((int)c.A3) >> (4 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, a3_sra);
                }
                {
                    uint t0_addu = c.T0;
                    uint add_rt = c.V0;
                    c.V0 = t0_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, t0_addu, add_rt);
                }
                {
                    // V1 still holds n from the load before the multiply, and shifting it here
                    // supplies the n >> 3 term.
                    uint v1_srl = c.V1;
                    c.V1 = (c.V1 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, v1_srl);
                }
                {
                    uint v0_addu = c.V0;
                    uint add_rt = c.V1;
                    c.V0 = v0_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_addu, add_rt);
                }
                // The combined y is stored before width and height so that the whole record is
                // ready at the call.
                ps.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                ps.WriteU16(c.SP + 24, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
                ps.WriteU16(c.SP + 26, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                c.RA = 0x80103820;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, ps);
                // Third sprite: x is worked out the same way as for the first, [SP+56] - ((n >> 3)
                // + 6).
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                c.V1 = ps.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
                {
                    uint t2_srl = c.V0;
                    c.V0 = (c.V0 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t2_srl);
                }
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, prev_v0_addiu);
                }
                {
                    uint v1_subu = c.V1;
                    uint sub_a1 = c.V0;
                    c.V1 = v1_subu - sub_a1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_subu, sub_a1);
                }
                ps.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                // The third sprite squares n itself rather than n - 16, and subtracts 8 instead of
                // 24. With n = 40: 1600 >> 4 = 100, so y = [SP+60] + 92.
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                {
                    uint mult_a1 = c.V0;
                    uint mult_a2 = c.V0;
                    long mult_prod = (long)(int)mult_a1 * (long)(int)mult_a2;
                    c.LO = (uint)mult_prod;
                    c.HI = (uint)(mult_prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, mult_a1, mult_a2, true);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // The same +15 rounding rule as before; A0 is set to SP+16 on either path.
                if ((int)c.V0 >= 0)
                {
                    {
                        uint sp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                    }
                }
                else
                {
                    {
                        uint sp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                    }
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)15)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, prev_v0_addiu);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16;   //10
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint a0_sra = c.V0;
                    c.V0 = (uint)(((int)c.V0) >> (4 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, a0_sra);
                }
                c.V1 = ps.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    // The -8 here replaces the -24 used by the first sprite.
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-8)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prev_v0_addiu);
                }
                ps.WriteU16(c.SP + 24, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
                ps.WriteU16(c.SP + 26, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                {
                    uint v1_addu = c.V1;
                    uint add_rt = c.V0;
                    c.V1 = v1_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_addu, add_rt);
                }
                ps.WriteU16(c.SP + 22, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 0x8010387C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, ps);
                // Fourth sprite: x is worked out the same way as for the second, [SP+56] + (n >>
                // 3) - 6.
                c.V0 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                c.V1 = ps.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
                {
                    uint t6_srl = c.V0;
                    c.V0 = (c.V0 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t6_srl);
                }
                {
                    uint prev_v0_addiu = c.V0;
                    uint add_a0 = prev_v0_addiu;
                    c.V0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, prev_v0_addiu);
                }
                {
                    uint v1_addu = c.V1;
                    uint add_rt = c.V0;
                    c.V1 = v1_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_addu, add_rt);
                }
                ps.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                // y = [SP+60] - 8 + n squared / 16 + (n >> 3). With n = 40: -8 + 100 + 5 = 97,
                // which is the same n >> 3 step that separates the second sprite from the first.
                c.V1 = ps.ReadU16(c.S0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                {
                    uint mult_a1 = c.V1;
                    uint mult_a2 = c.V1;
                    long mult_prod = (long)(int)mult_a1 * (long)(int)mult_a2;
                    c.LO = (uint)mult_prod;
                    c.HI = (uint)(mult_prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, mult_a1, mult_a2, true);
                }
                c.V0 = ps.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                // T0 = [SP+60] - 8 on both paths; only a negative square gets the +15 rounding fix
                // before its shift.
                if ((int)c.A3 >= 0)
                {
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.T0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-8)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, prev_v0_addiu);
                    }
                }
                else
                {
                    {
                        uint prev_v0_addiu = c.V0;
                        uint add_a0 = prev_v0_addiu;
                        c.T0 = ((uint)(int)((int)(((long)(int)add_a0) + (short)-8)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, prev_v0_addiu);
                    }
                    {
                        uint prev_a3_addiu = c.A3;
                        uint add_a0 = prev_a3_addiu;
                        c.A3 = ((uint)(int)((int)(((long)(int)add_a0) + (short)15)));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, prev_a3_addiu);
                    }
                }
                {
                    uint sp = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16;   //10
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint a3_sra = c.A3;
                    c.V0 = (uint)(((int)c.A3) >> (4 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, a3_sra);
                }
                {
                    uint t0_addu = c.T0;
                    uint add_rt = c.V0;
                    c.V0 = t0_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, t0_addu, add_rt);
                }
                {
                    uint v1_srl = c.V1;
                    c.V1 = (c.V1 >> (3 & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, v1_srl);
                }
                {
                    uint v0_addu = c.V0;
                    uint add_rt = c.V1;
                    c.V0 = v0_addu + add_rt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_addu, add_rt);
                }
                ps.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                ps.WriteU16(c.SP + 24, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
                ps.WriteU16(c.SP + 26, unchecked((ushort)c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                c.RA = 0x801038E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, ps);
            }
            // The epilogue runs whether or not any sprite was drawn. RA, S2, S1 and S0 come back
            // from SP+76, +72, +68 and +64, so those slots must hold the caller's values on entry.
            c.RA = ps.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
            c.S2 = ps.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = ps.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = ps.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            {
                uint sp = c.SP;
                // Releasing 80 bytes returns SP to its value before the frame. The record at SP+16
                // and the locals at SP+56 and SP+60 lie inside that area and are no longer valid
                // after this.
                c.SP = c.SP + 80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, sp);
            }
        }
    }
}
