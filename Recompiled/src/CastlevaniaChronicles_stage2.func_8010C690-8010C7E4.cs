/*
 * Unless the halfword at 0x80060000 - 27876 (0x8005931C) is nonzero, func_8010C690 runs four
 * passes over a structure whose address arrives in A0, and writes one 16-byte record per pass
 * starting at A0+116. Each pass advances a running sum by func_80014754's low two bits plus 4 to 7
 * and passes a byte of that sum to func_8001478C. It turns that result into an argument for
 * func_8001468C, which is given two stack halfword slots that are read back afterwards. It then
 * scales those halfwords by a factor taken from the byte at A0+7 and adds them into two
 * accumulators seeded from A0+96 and A0+100. func_8010C7E4_stage2 repeats only the epilogue, so SP
 * must already point at a 56-byte frame laid out as func_8010C690 lays it out.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// MIPS registers live in CpuContext, and guest memory is reached through PSMemory. Each
    /// CpuTracking block reports the operation just performed to PGXP, using MIPS register numbers
    /// (2 = V0, 4 = A0, 16 to 21 = S0 to S5, 29 = SP, 31 = RA).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static public void func_8010C690(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory at run time; any other IMemory makes the cast throw
        // InvalidCastException before any register is touched.
        PSMemory mem = (PSMemory) m;
        // This is the lui half of the address; the next line adds the low part, which gives
        // 0x8005931C.
        c.V0 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint address1 = c.V0 - 27876;
        c.V0 = mem.ReadU16(address1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address1, c.V0);
        // The frame is 56 bytes. S0 to S5 are saved at SP+24 to SP+44 in steps of 4, and RA at
        // SP+48. SP+16 and SP+18 are two scratch halfwords used inside the loop.
        uint tmp = c.SP;
        c.SP -= 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -56, c.SP, tmp);
        mem.WriteU32(c.SP + 28, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // S1 keeps the structure pointer for the whole call, because A0 is reused as an argument
        // register for every callee.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
        c.S0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        mem.WriteU32(c.SP + 36, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36, c.S3);
        // S3 counts down from 3 and the loop leaves once it drops below zero, so the body runs
        // exactly four times, with S3 at 3, 2, 1 and 0 at the top of each pass.
        c.S3 = 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
        mem.WriteU32(c.SP + 48, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 48, c.RA);
        mem.WriteU32(c.SP + 44, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 44, c.S5);
        mem.WriteU32(c.SP + 40, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40, c.S4);
        // Both arms save S2 so the shared epilogue can restore it. A nonzero halfword skips all
        // the work and only restores the registers.
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 32, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32, c.S2);
        }
        else {
            mem.WriteU32(c.SP + 32, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32, c.S2);
            // S5 and S4 start from the two words at A0+96 and A0+100. Across passes they only ever
            // grow by the products added below, so each record sees the running totals of all
            // passes before it.
            c.S5 = mem.ReadU32(c.S1 + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.S1 + 96, c.S5);
            c.S4 = mem.ReadU32(c.S1 + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.S1 + 100, c.S4);
            // S2 is a cursor that starts at the structure and moves 16 bytes per pass. S0 moves by
            // 4 in step with it, so (S0+k)*4 also steps by 16.
            c.S2 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 17, c.S2);
            // This zero is the starting value of the running sum read on the first pass.
            mem.WriteU32(c.S1 + 116, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 116, 0);
            while (true) {
                // Interrupts are polled once per pass, before the first call of the pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // RA is loaded as a MIPS jal would before each call, so the callee returns with
                // the link value it expects.
                c.RA = 2148583136;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint tmp1 = c.V0;
                // Only the low two bits of func_80014754's result are kept, a value from 0 to 3.
                c.V0 &= 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)3, c.V0, tmp1);
                uint tmp2 = c.S3;
                // S3 - 7 is -4, -5, -6 and -7 over the four passes, so subtracting it adds 4, 5, 6
                // and 7.
                c.V1 = c.S3 - 7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 19, -7, c.V1, tmp2);
                // On the first pass this reads the zero written before the loop. On later passes
                // S2 has advanced, so it reads word 0 of the next record, whose existing content
                // enters the sum.
                c.A0 = mem.ReadU32(c.S2 + 116);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 116, c.A0);
                uint tmp3 = c.V0;
                uint tmp4 = c.V1;
                // For example, on the first pass with a masked value of 2: 2 - (-4) + 0 = 6.
                c.V0 = tmp3 - tmp4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp3, tmp4);
                uint tmp5 = c.V0;
                uint tmp6 = c.A0;
                c.V0 = tmp5 + tmp6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, tmp5, tmp6);
                uint tmp7 = c.V0;
                // The argument for func_8001478C is the sum shifted right arithmetically by 2 and
                // cut to one byte, so a sum of 6 gives 1.
                c.A0 = (uint)((int)c.V0 >> 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 2, c.A0, tmp7);
                uint tmp8 = c.A0;
                c.A0 &= 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)255, c.A0, tmp8);
                // The full sum, not the shifted byte, becomes word 0 of the current record.
                mem.WriteU32(c.S2 + 116, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 116, c.V0);
                c.RA = 2148583172;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001478C(c, m);
                uint tmp9 = c.V0;
                // func_8001478C's result is reduced to (V0 >> 10) + 160. For example, 2048 gives 2
                // + 160 = 162. A0 keeps this value as the first argument of func_8001468C.
                c.A0 = (uint)((int)c.V0 >> 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 10, c.A0, tmp9);
                uint tmp10 = c.A0;
                c.A0 += 160;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 160, c.A0, tmp10);
                uint tmp11 = c.S0;
                // S1 + (S0+1)*4 + 116 is word 1 of the current record, 4 bytes past the S2+116
                // slot.
                c.V1 = c.S0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, 1, c.V1, tmp11);
                uint tmp12 = c.V1;
                c.V1 <<= 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, tmp12);
                uint tmp13 = c.S1;
                uint tmp14 = c.V1;
                c.V1 = tmp13 + tmp14;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 17, 3, c.V1, tmp13, tmp14);
                uint tmp15 = c.A0;
                // Word 1 is 8 - (A0 >> 3). With A0 = 162 that is 8 - 20 = -12.
                c.A1 = (uint)((int)c.A0 >> 3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 4, 3, c.A1, tmp15);
                c.V0 = 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                uint tmp16 = c.V0;
                uint tmp17 = c.A1;
                c.V0 = tmp16 - tmp17;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 5, c.V0, tmp16, tmp17);
                uint tmp18 = c.SP;
                // A1 and A2 pass the addresses of the two scratch halfwords in this frame. Both
                // halfwords are read back after the call as signed values.
                c.A1 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, tmp18);
                uint tmp19 = c.SP;
                c.A2 = c.SP + 18;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 18, c.A2, tmp19);
                // Word 1 is stored before the call. V1 is recomputed later, so the callee may
                // change V1 freely.
                mem.WriteU32(c.V1 + 116, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 116, c.V0);
                c.RA = 2148583220;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // The byte at A0+7 of the structure selects the scale factor, which is recomputed
                // each pass because the callees run in between.
                c.A0 = mem.ReadU8(c.S1 + 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                uint tmp20 = c.A0;
                // The compare is unsigned on a 0 to 255 byte, so the then-arm covers 0 to 15 and
                // the else-arm covers 16 to 255.
                c.V0 = c.A0 < 16 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, (short)16, c.V0, tmp20);
                // After the +24 below, the factor is 24 - b for b below 16 and b - 8 for b of 16
                // or more. For example, b = 4 gives 20, b = 20 gives 12, and both 15 and 17 give
                // 9.
                if (c.V0 != 0) {
                    uint tmp21 = 0;
                    uint tmp22 = c.A0;
                    c.V0 = tmp21 - tmp22;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, tmp21, tmp22);
                }
                else {
                    uint tmp23 = 0;
                    uint tmp24 = c.A0;
                    c.V0 = tmp23 - tmp24;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, tmp23, tmp24);
                    uint tmp25 = c.V0;
                    c.A0 = c.V0 + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, 32, c.A0, tmp25);
                    uint tmp26 = 0;
                    uint tmp27 = c.A0;
                    c.V0 = tmp26 - tmp27;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, tmp26, tmp27);
                }
                uint tmp28 = c.V0;
                c.V0 += 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 24, c.V0, tmp28);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 16, c.V1);
                uint tmp29 = c.V0;
                // The multiplier is twice that factor, so b = 4 gives 40.
                c.A0 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 1, c.A0, tmp29);
                uint tmp30 = c.V1;
                uint tmp31 = c.A0;
                // This is a signed 64-bit product split into HI and LO. Only LO is used, so the
                // product the code keeps is truncated to 32 bits.
                long prod1 = (long)(int)tmp30 * (long)(int)tmp31;
                c.LO = (uint)prod1;
                c.HI = (uint)(prod1 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 4, c.HI, c.LO, tmp30, tmp31, true);
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                // The decrement of S3 sits between the two multiplies. The second product stays in
                // LO until T0 picks it up after the word-2 store.
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 18);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 18, c.V0);
                uint tmp32 = c.S3;
                c.S3 -= 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, -1, c.S3, tmp32);
                uint tmp33 = c.V0;
                uint tmp34 = c.A0;
                long prod2 = (long)(int)tmp33 * (long)(int)tmp34;
                c.LO = (uint)prod2;
                c.HI = (uint)(prod2 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp33, tmp34, true);
                // 0xF0000 | 0x8800 gives the constant 0xF8800 that is added to word 2.
                c.A0 = 983040;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                uint tmp35 = c.A0;
                c.A0 |= 34816;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, (ushort)34816, c.A0, tmp35);
                uint tmp36 = c.S5;
                uint tmp37 = c.V1;
                // The first product joins the running S5 total, so later records include all
                // earlier increments.
                c.S5 = tmp36 + tmp37;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(21, 21, 3, c.S5, tmp36, tmp37);
                uint tmp38 = c.S0;
                // S1 + (S0+2)*4 + 116 is word 2 of the current record.
                c.V1 = c.S0 + 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, 2, c.V1, tmp38);
                uint tmp39 = c.V1;
                c.V1 <<= 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, tmp39);
                uint tmp40 = c.S1;
                uint tmp41 = c.V1;
                c.V1 = tmp40 + tmp41;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 17, 3, c.V1, tmp40, tmp41);
                uint tmp42 = c.S5;
                // The arithmetic shift keeps the accumulator's sign, so a negative total yields a
                // negative offset from 0xF8800.
                c.V0 = (uint)((int)c.S5 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 21, 8, c.V0, tmp42);
                uint tmp43 = c.V0;
                uint tmp44 = c.A0;
                c.V0 = tmp43 + tmp44;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, tmp43, tmp44);
                uint tmp45 = c.S0;
                // (S0+3)*4 is added to S1 further down to address word 3 of the current record.
                c.A0 = c.S0 + 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 3, c.A0, tmp45);
                uint tmp46 = c.A0;
                c.A0 <<= 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, tmp46);
                mem.WriteU32(c.V1 + 116, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 116, c.V0);
                // The word read here is at 0x80130000 + 3796 (0x80130ED4). It is fetched anew on
                // every pass, so a change between passes shows up in later records.
                c.V0 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint address2 = c.V0 + 3796;
                c.V0 = mem.ReadU32(address2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0);
                uint tmp47 = c.S1;
                uint tmp48 = c.A0;
                c.A0 = tmp47 + tmp48;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 17, 4, c.A0, tmp47, tmp48);
                uint tmp49 = c.V0;
                // Word 3's base is (that word + 1136) << 8; for example, a word of 0 gives 1136 *
                // 256 = 290816.
                c.V0 += 1136;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1136, c.V0, tmp49);
                uint tmp50 = c.V0;
                c.V0 <<= 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, tmp50);
                c.T0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                uint tmp51 = c.S4;
                uint tmp52 = c.T0;
                c.S4 = tmp51 + tmp52;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 8, c.S4, tmp51, tmp52);
                uint tmp53 = c.S4;
                // Word 3 is (S4 >> 8) plus that base, with S4 first advanced by the second
                // product.
                c.V1 = (uint)((int)c.S4 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 20, 8, c.V1, tmp53);
                uint tmp54 = c.V1;
                uint tmp55 = c.V0;
                c.V1 = tmp54 + tmp55;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, tmp54, tmp55);
                // S3 goes negative only after the fourth pass. Both arms store word 3 first, and
                // only the loop arm advances the cursors.
                if ((int)c.S3 < 0) {
                    mem.WriteU32(c.A0 + 116, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0 + 116, c.V1);
                    break;
                }
                else {
                    mem.WriteU32(c.A0 + 116, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0 + 116, c.V1);
                    uint tmp56 = c.S2;
                    // S2 and S0 advance together, so the next pass writes the next 16-byte record.
                    c.S2 += 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 16, c.S2, tmp56);
                    uint tmp57 = c.S0;
                    c.S0 += 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 4, c.S0, tmp57);
                }
                continue;
            }
            // The words at A0+172 and A0+176 are copied to A0+88 and A0+92 only when the loop ran,
            // never in the skip path.
            c.V0 = mem.ReadU32(c.S1 + 172);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 172, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 176);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 176, c.V1);
            mem.WriteU32(c.S1 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            mem.WriteU32(c.S1 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92, c.V1);
        }
        // The registers are restored in reverse of the save layout, and SP returns to its value at
        // entry. The saved RA at SP+48 is reloaded because every call in the loop overwrote RA.
        c.RA = mem.ReadU32(c.SP + 48);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S5 = mem.ReadU32(c.SP + 44);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint tmp58 = c.SP;
        c.SP += 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, tmp58);
    }

    /// <summary>
    /// func_8010C7E4_stage2 performs only func_8010C690's epilogue. It reads RA and S5 to S0 from
    /// the same slots and pops 56 bytes, so it is correct only when SP points at a frame built by
    /// that prologue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static public void func_8010C7E4_stage2(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        c.RA = mem.ReadU32(c.SP + 48);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S5 = mem.ReadU32(c.SP + 44);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint tmp = c.SP;
        // Releasing the 56 bytes here restores the caller's SP, matching the subtraction done in
        // func_8010C690's prologue.
        c.SP += 56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, tmp);
    }
}
