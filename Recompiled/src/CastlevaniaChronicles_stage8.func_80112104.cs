/*
 * Fills up to four 180-byte records in an array based at S3. Each pass asks func_8002921C for a
 * record index and stops as soon as that index is negative. It then sets fixed byte, halfword and
 * word fields and copies the words at offsets 88 and 92 from the record passed in A0. A value from
 * func_80014754 is reduced modulo 16, offset by one of four signed bytes copied from a static
 * table, and masked to 8 bits. func_8001468C turns that into two halfwords, which are
 * sign-extended, shifted right by 5 and stored at offsets 96 and 100. Saved registers S0 to S3 and
 * RA are spilled to a 72-byte frame on entry and reloaded on both exit paths.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80112104(CpuContext c, IMemory m)
        {
            // Each `if (Pgxp.CpuTracking)` line repeats the previous operation into the
            // precision-tracking state, using MIPS register numbers (29 = SP, 16 to 19 = S0 to S3,
            // 31 = RA). Operations it does not model, such as byte writes and unaligned loads,
            // only invalidate their target.
            var mem = (PSMemory)m;
            uint sp = c.SP;
            // Frame layout: the four table bytes at 16 to 19, the block passed to func_8002921C at
            // 24 to 31, the outputs of func_8001468C at 40 and 42, and the saved registers at 48
            // to 64.
            c.SP = c.SP - 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, sp);
            mem.WriteU32(c.SP + 56u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
            // The argument is kept in S2 because A0 is reused as a call argument inside the loop,
            // while S registers are saved across calls.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // Upper half of the table address; T2 adds 4020 to it.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            mem.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            mem.WriteU32(c.SP + 60u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
            mem.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            uint v0_shl2 = c.V0;
            c.T2 = c.V0 + 4020u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)4020), c.T2, v0_shl2);
            // The left/right load and store pairs move four bytes without needing word alignment
            // at either end, so the loop can index them one byte at a time from SP+16.
            c.A3 = mem.ReadWordLeft(c.A3, c.T2 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = mem.ReadWordRight(c.A3, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            mem.WriteWordLeft(c.SP + 19u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.A3);
            mem.WriteWordRight(c.SP + 16u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.A3);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint lui_tmp = c.V0;
            // S3 is the base of the record array, built as an upper half plus a signed negative
            // offset, and it stays fixed for the whole loop.
            c.S3 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)(-22456)), c.S3, lui_tmp);
            while (true)
            {
                // Interrupts are serviced once per pass, before any record is touched.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 151u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);

                uint sp_pre = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, sp_pre);
                // RA gets the return address the original call would have left, in case the callee
                // reads or saves it.
                c.RA = 2148606296u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002921C(c, m);
                // A negative index ends the function at once. Records filled on earlier passes are
                // kept, and the counter is not checked.
                if ((int)c.V0 < 0) break;
                uint v0_mul3 = c.V0;
                // These steps multiply the index by 180 without a multiply: 3n, then 48n, then 48n
                // − 3n = 45n, then ×4. Index 2 lands 360 bytes past S3.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v0_mul3);
                uint v1_acc = c.V1;
                uint v0_add3 = c.V0;
                c.V1 = v1_acc + v0_add3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_acc, v0_add3);
                uint v1_mul16 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1_mul16);
                uint v0_diff = c.V0;
                uint v1_sub = c.V1;
                c.V0 = v0_diff - v1_sub;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_diff, v1_sub);
                uint v0_mul4 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_mul4);
                uint v0_soff = c.V0;
                uint s3_base = c.S3;
                c.S0 = v0_soff + s3_base;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 19, c.S0, v0_soff, s3_base);
                c.V0 = 254u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                c.V0 = 31u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);
                mem.WriteU8(c.S0 + 3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                // The two words at offsets 88 and 92 are copied unchanged from the argument record
                // into each new record.
                c.V0 = mem.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                mem.WriteU32(c.S0 + 88u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
                mem.WriteU32(c.S0 + 92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                c.RA = 2148606380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // Both branches set V1 = SP + S1 using the counter before its increment. The
                // negative branch also adds 15 to the value, so the arithmetic shift below rounds
                // toward zero.
                if ((int)c.A0 >= 0)
                {
                    uint sp_body = c.SP;
                    uint s1_bodyidx = c.S1;
                    c.V1 = sp_body + s1_bodyidx;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 17, c.V1, sp_body, s1_bodyidx);
                }
                else
                {
                    uint sp_neg = c.SP;
                    uint s1_neg = c.S1;
                    c.V1 = sp_neg + s1_neg;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 17, c.V1, sp_neg, s1_neg);
                    uint a0_neg_abs = c.A0;
                    c.V0 = c.A0 + 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)15), c.V0, a0_neg_abs);
                }
                uint s1_pre = c.S1;
                // The counter goes up here, but V1 already holds the old-counter address, so pass
                // k still reads table byte k.
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, s1_pre);
                uint v0_abs = c.V0;
                // Taken together, these steps give a remainder that keeps the dividend's sign. For
                // 37: 37>>4 = 2, 2<<4 = 32, remainder 5. For −21: −21+15 = −6, >>4 = −1, <<4 =
                // −16, remainder −5.
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, v0_abs);
                uint v0_shr = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_shr);
                uint a0_neg_off = c.A0;
                uint v0_shl = c.V0;
                c.V0 = a0_neg_off - v0_shl;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, a0_neg_off, v0_shl);
                uint sp_btn = c.SP;
                c.A1 = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)40), c.A1, sp_btn);
                // The table byte is sign-extended before it is added.
                c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint sp_xpos = c.SP;
                c.A2 = c.SP + 42u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)42), c.A2, sp_xpos);
                uint v0_base = c.V0;
                uint v1_off = c.V1;
                c.V0 = v0_base + v1_off;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_base, v1_off);
                uint v0_idx = c.V0;
                // Only the low 8 bits are passed on. For example, remainder −5 plus byte 3 gives
                // −2, which becomes 254.
                c.A0 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)255, c.A0, v0_idx);
                c.RA = 2148606436u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A1 and A2 point at SP+40 and SP+42; the halfwords stored there are read back
                // right after this call.
                CastlevaniaChronicles_main.func_8001468C(c, m);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                mem.WriteU32(c.S0 + 116u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116u, 0u);
                mem.WriteU32(c.S0 + 120u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 120u, 0u);
                // ReadU16 leaves the upper bits zero. The later shift left by 16 and arithmetic
                // shift right by 21 treats the value as a signed 16-bit number and floors it
                // divided by 32: 320 becomes 10, and 0xFFC0 (−64) becomes −2.
                c.V1 = mem.ReadU16(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 40u, c.V1);
                c.V0 = 212u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 124u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
                mem.WriteU32(c.S0 + 128u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 128u, 0u);
                c.V0 = mem.ReadU16(c.SP + 42u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 42u, c.V0);
                uint v1_shl16 = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, v1_shl16);
                uint v1_shr21 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 21);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 21, c.V1, v1_shr21);
                uint v0_shl16 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0_shl16);
                uint v0_shr21 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 21);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 21, c.V0, v0_shr21);
                // The value from SP+42 goes to offset 100 and the value from SP+40 to offset 96.
                mem.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                uint s1_check = c.S1;
                // The test uses the already-incremented counter, so the loop runs at most four
                // passes.
                c.V0 = (uint)((int)c.S1 < (int)4u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)4), c.V0, s1_check);
                mem.WriteU32(c.S0 + 96u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 96u, c.V1);
                // The store to offset 96 happens before this exit, so the last record is complete
                // when the loop ends.
                if (c.V0 == 0u) break;
            }
            // Registers are reloaded from the same offsets the prologue used, before the frame is
            // released.
            c.RA = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            uint sp_pop = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, sp_pop);
            return;
        }
    }
}
