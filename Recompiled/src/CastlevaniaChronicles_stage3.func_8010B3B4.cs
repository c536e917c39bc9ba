/*
 * Runs four passes over four slot indices stored as words at offsets 116 to 128 of the structure
 * in S2. Each index selects a 180-byte record in a table whose base is 0x80060000 minus 22456. The
 * first pass adds a step to each record's word at 152, the second turns that word into a signed
 * halfword stored at 148, and the third scales that into the word at 96. Helper calls on S2 run
 * between the passes, the last pass writes 255 into byte 2 of each record, and execution then
 * continues through the dispatcher. Register and memory operations are mirrored into PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// All inputs arrive in registers: S2 must point at the slot structure, and SP+32 to SP+35
        /// are used as scratch halfwords. S0, S1, S3, S4, the A, T and V registers and RA are
        /// overwritten and not restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B3B4(CpuContext c, IMemory m)
        {
            // The shifts and adds compute index*180. For index 2: 2<<1 plus 2 gives 6, 6<<4 gives
            // 96, 96-6 gives 90, and 90<<2 gives 360. A3 is read once from offset 160 of the
            // record named by the third slot (S2+124), and every iteration of the first loop
            // reuses it.
            PSMemory e = (PSMemory)(object)m; c.A2 = 0; if (Pgxp.CpuTracking) {PgxpCpu.Move(6,0,c.A2);} c.V0 = 2147876864u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(2,c.V0);} uint vr1_0 = c.V0; c.V0 = c.V0 - 22456; if (Pgxp.CpuTracking) {PgxpCpu.Addi(2,2,-22456,c.V0,vr1_0);} c.T0 = c.V0; if (Pgxp.CpuTracking) {PgxpCpu.Move(8,2,c.T0);} c.A0 = e.ReadU32(c.S2 + 124); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4,c.S2+124,c.A0);} c.A1 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(5,18,c.A1);} uint vr2_0 = c.A0; c.V1 = c.A0 << (int)1U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,4,1,c.V1,vr2_0);} uint vr3_0 = c.V1; uint vr3_1 = c.A0; c.V1 = vr3_0 + vr3_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,3,4,c.V1,vr3_0,vr3_1);} uint vr4_0 = c.V1; c.V0 = c.V1 << (int)4U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,3,4,c.V0,vr4_0);} uint vr5_0 = c.V0; uint vr5_1 = c.V1; c.V0 = vr5_0 - vr5_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,2,3,c.V0,vr5_0,vr5_1);} uint vr6_0 = c.V0; c.V0 = c.V0 << (int)2U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,2,2,c.V0,vr6_0);} uint vr7_0 = c.V0; uint vr7_1 = c.T0; c.V1 = vr7_0 + vr7_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,2,8,c.V1,vr7_0,vr7_1);} c.A3 = e.ReadU32(c.V1 + 160); if (Pgxp.CpuTracking) {PgxpCpu.Lw(7,c.V1+160,c.A3);} while(true)
            {
                // Each iteration of all four loops polls interrupts first, so pending interrupts
                // are serviced between records.
                Interrupts.Poll(c, m);
                // A1 advances through S2 in 4-byte steps, so offset 116 from it reads slots 0 to 3
                // in turn. A record whose flag word at 144 has bit 0x20 set is skipped.
                c.A0 = e.ReadU32(c.A1 + 116); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4,c.A1+116,c.A0);} uint vr8_0 = c.A0; c.V0 = c.A0 << (int)1U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,4,1,c.V0,vr8_0);} uint vr9_0 = c.V0; uint vr9_1 = c.A0; c.V0 = vr9_0 + vr9_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(2,2,4,c.V0,vr9_0,vr9_1);} uint vr10_0 = c.V0; c.V1 = c.V0 << (int)4U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,2,4,c.V1,vr10_0);} uint vr11_0 = c.V1; uint vr11_1 = c.V0; c.V1 = vr11_0 - vr11_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(3,3,2,c.V1,vr11_0,vr11_1);} uint vr12_0 = c.V1; c.V1 = c.V1 << (int)2U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,3,2,c.V1,vr12_0);} uint vr13_0 = c.V1; uint vr13_1 = c.T0; c.V1 = vr13_0 + vr13_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,3,8,c.V1,vr13_0,vr13_1);} c.V0 = e.ReadU32(c.V1 + 144); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.V1+144,c.V0);} uint vr14_0 = c.V0; c.V0 = c.V0 & 32u; if (Pgxp.CpuTracking) {PgxpCpu.Andi(2,2,32,c.V0,vr14_0);} if (c.V0 == 0) {
            // The add wraps at 32 bits. For example, 0x100 plus a step of 0x80 stores 0x180.
            c.V0 = e.ReadU32(c.V1 + 152); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.V1+152,c.V0);} uint vr15_0 = c.V0; uint vr15_1 = c.A3; c.V0 = vr15_0 + vr15_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(2,2,7,c.V0,vr15_0,vr15_1);} e.WriteU32(c.V1 + 152, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2,c.V1+152,c.V0);} }
            // The signed compare against 4 ends the loop after exactly four records, before A1 is
            // advanced for a fifth time.
            uint vr16_0 = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(6,6,1,c.A2,vr16_0);} uint vr17_0 = c.A2; c.V0 = (((int)c.A2 < 4) ? 1u : 0u); if (Pgxp.CpuTracking) {PgxpCpu.Slti(2,6,4,c.V0,vr17_0);} if (c.V0 == 0) break;
            uint vr18_0 = c.A1; c.A1 = c.A1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,5,4,c.A1,vr18_0);} }
            // The counter, pointer and table base move to S3, S1 and S4 because this loop calls
            // func_8001468C. Under the MIPS calling convention a callee preserves S registers but
            // not A or T registers.
            uint vr19_0 = c.A1; c.A1 = c.A1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,5,4,c.A1,vr19_0);} c.S3 = 0u; if (Pgxp.CpuTracking) {PgxpCpu.Move(19,0,c.S3);} c.V0 = 2147876864u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(2,c.V0);} uint vr20_0 = c.V0; c.S4 = c.V0 - 22456; if (Pgxp.CpuTracking) {PgxpCpu.Addi(20,2,-22456,c.S4,vr20_0);} c.S1 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(17,18,c.S1);} while(true)
            {
                Interrupts.Poll(c, m);
                // S0 keeps the current record address for the rest of the iteration, including
                // across the call.
                c.V0 = e.ReadU32(c.S1 + 116); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.S1+116,c.V0);} uint vr21_0 = c.V0; c.V1 = c.V0 << (int)1U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,2,1,c.V1,vr21_0);} uint vr22_0 = c.V1; uint vr22_1 = c.V0; c.V1 = vr22_0 + vr22_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,3,2,c.V1,vr22_0,vr22_1);} uint vr23_0 = c.V1; c.V0 = c.V1 << (int)4U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,3,4,c.V0,vr23_0);} uint vr24_0 = c.V0; uint vr24_1 = c.V1; c.V0 = vr24_0 - vr24_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,2,3,c.V0,vr24_0,vr24_1);} uint vr25_0 = c.V0; c.V0 = c.V0 << (int)2U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,2,2,c.V0,vr25_0);} uint vr26_0 = c.V0; uint vr26_1 = c.S4; c.S0 = vr26_0 + vr26_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(16,2,20,c.S0,vr26_0,vr26_1);} c.V0 = e.ReadU32(c.S0 + 144); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.S0+144,c.V0);} uint vr27_0 = c.V0; c.V0 = c.V0 & 32u; if (Pgxp.CpuTracking) {PgxpCpu.Andi(2,2,32,c.V0,vr27_0);} if (c.V0 != 0) {
            // For a record with bit 0x20 set, only A1 is assigned, and the word at 148 keeps its
            // previous value.
            c.A1 = unchecked(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,29,32,c.A1,c.SP);} } else {
            // A0 is the word at 152 shifted right arithmetically by 8: 0x1280 gives 0x12, and
            // -0x100 gives -1. A1 and A2 carry the output addresses SP+32 and SP+34, and only the
            // halfword at SP+32 is read afterwards. The flag word is reloaded after the call, and
            // its bit 0x10 chooses the sign of the result.
            c.A1 = unchecked(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,29,32,c.A1,c.SP);} c.A0 = e.ReadU32(c.S0 + 152); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4,c.S0+152,c.A0);} c.A2 = unchecked(c.SP + 34); if (Pgxp.CpuTracking) {PgxpCpu.Addi(6,29,34,c.A2,c.SP);} uint vr28_0 = c.A0; c.A0 = (uint)(((int)c.A0) >> 8); if (Pgxp.CpuTracking) {PgxpCpu.Sra(4,4,8,c.A0,vr28_0);} c.RA = 0x8010B490; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);} CastlevaniaChronicles_main.func_8001468C(c, m); c.V0 = e.ReadU32(c.S0 + 144); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.S0+144,c.V0);} uint vr29_0 = c.V0; c.V0 = c.V0 & 16u; if (Pgxp.CpuTracking) {PgxpCpu.Andi(2,2,16,c.V0,vr29_0);} if (c.V0 == 0) {
            // With bit 0x10 clear, the halfword is replaced by its absolute value, so -300 becomes
            // 300.
            c.V0 = (uint)(short)e.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lh(2,c.SP+32,c.V0);} if ((int)c.V0 < 0) {
            uint vr30_0 = 0u; uint vr30_1 = c.V0; c.V0 = vr30_0 - vr30_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,0,2,c.V0,vr30_0,vr30_1);} }
            // The store keeps only 16 bits. That means -32768 negates to 32768 and reads back as
            // -32768.
            e.WriteU16(unchecked(c.SP + 32), (ushort)c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sh(2,c.SP+32,c.V0);} } else {
            // With bit 0x10 set, the halfword is made non-positive: 300 is stored as -300, while
            // zero or a negative value is left in memory as it was.
            c.V0 = (uint)(short)e.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lh(2,c.SP+32,c.V0);} if ((int)c.V0 <= 0) {
            uint vr31_0 = 0u; uint vr31_1 = c.V0; c.V0 = vr31_0 - vr31_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,0,2,c.V0,vr31_0,vr31_1);} } else {
            uint vr32_0 = 0u; uint vr32_1 = c.V0; c.V0 = vr32_0 - vr32_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,0,2,c.V0,vr32_0,vr32_1);} e.WriteU16(unchecked(c.SP + 32), (ushort)c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sh(2,c.SP+32,c.V0);} } }
            // The halfword is sign-extended, so -300 lands at 148 as 0xFFFFFED4.
            c.V0 = (uint)(short)e.ReadU16(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lh(2,c.SP+32,c.V0);} e.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2,c.S0+148,c.V0);} }
            // S3 counts the four records, with the same exit rule as the first loop.
            uint vr33_0 = c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(19,19,1,c.S3,vr33_0);} uint vr34_0 = c.S3; c.V0 = (((int)c.S3 < 4) ? 1u : 0u); if (Pgxp.CpuTracking) {PgxpCpu.Slti(2,19,4,c.V0,vr34_0);} if (c.V0 == 0) break;
            uint vr35_0 = c.S1; c.S1 = c.S1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(17,17,4,c.S1,vr35_0);} }
            // func_8010A1B8 gets S2 in A0 only after all four records have been through the second
            // pass. A3 = 1 is the value the next loop compares the byte at S2+5 against.
            uint vr36_0 = c.S1; c.S1 = c.S1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(17,17,4,c.S1,vr36_0);} c.A0 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(4,18,c.A0);} c.RA = 0x8010B4F8; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);} func_8010A1B8(c, m); c.A2 = 0; if (Pgxp.CpuTracking) {PgxpCpu.Move(6,0,c.A2);} c.V0 = 2147876864u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(2,c.V0);} uint vr37_0 = c.V0; c.T0 = c.V0 - 22456; if (Pgxp.CpuTracking) {PgxpCpu.Addi(8,2,-22456,c.T0,vr37_0);} c.A3 = 1u; if (Pgxp.CpuTracking) {PgxpCpu.Const(7,c.A3);} c.A1 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(5,18,c.A1);} while(true)
            {
                Interrupts.Poll(c, m);
                // The byte at S2+5 is reread in every iteration. When it equals 1, the word at 96
                // is just the word at 148 shifted right arithmetically by 4, so 300 gives 18.
                c.A0 = e.ReadU32(c.A1 + 116); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4,c.A1+116,c.A0);} uint vr38_0 = c.A0; c.V0 = c.A0 << (int)1U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,4,1,c.V0,vr38_0);} uint vr39_0 = c.V0; uint vr39_1 = c.A0; c.V0 = vr39_0 + vr39_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(2,2,4,c.V0,vr39_0,vr39_1);} uint vr40_0 = c.V0; c.V1 = c.V0 << (int)4U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,2,4,c.V1,vr40_0);} uint vr41_0 = c.V1; uint vr41_1 = c.V0; c.V1 = vr41_0 - vr41_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(3,3,2,c.V1,vr41_0,vr41_1);} uint vr42_0 = c.V1; c.V1 = c.V1 << (int)2U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,3,2,c.V1,vr42_0);} uint vr43_0 = c.V1; uint vr43_1 = c.T0; c.V1 = vr43_0 + vr43_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,3,8,c.V1,vr43_0,vr43_1);} c.V0 = e.ReadU8(c.S2 + 5); if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);} c.A0 = e.ReadU32(c.V1 + 148); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4,c.V1+148,c.A0);} if (c.V0 == c.A3) {
            uint vr44_0 = c.A0; c.V0 = (uint)(((int)c.A0) >> 4); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2,4,4,c.V0,vr44_0);} } else {
            // Otherwise the value is pushed away from zero by 16383 before the shift. The
            // direction matches the sign chosen in the second pass: added when bit 0x10 is clear,
            // subtracted when it is set.
            uint vr45_0 = c.A0; c.V0 = (uint)(((int)c.A0) >> 4); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2,4,4,c.V0,vr45_0);} c.V0 = e.ReadU32(c.V1 + 144); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.V1+144,c.V0);} uint vr46_0 = c.V0; c.V0 = c.V0 & 16u; if (Pgxp.CpuTracking) {PgxpCpu.Andi(2,2,16,c.V0,vr46_0);} if (c.V0 == 0) {
            // For example, 300 gives (300+16383)>>4, which is 16683>>4, or 1042.
            uint vr47_0 = c.A0; c.A0 = c.A0 + 16383; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4,4,16383,c.A0,vr47_0);} } else {
            // For example, -300 gives (-300-16383)>>4, which is -16683>>4. Because the arithmetic
            // shift rounds toward negative infinity, the result is -1043.
            uint vr48_0 = c.A0; c.A0 = c.A0 - 16383; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4,4,-16383,c.A0,vr48_0);} }
            uint vr49_0 = c.A0; c.V0 = (uint)(((int)c.A0) >> 4); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2,4,4,c.V0,vr49_0);} }
            // The word at 96 receives the scaled value, and the loop again stops after four
            // records.
            e.WriteU32(c.V1 + 96, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2,c.V1+96,c.V0);} uint vr50_0 = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(6,6,1,c.A2,vr50_0);} uint vr51_0 = c.A2; c.V0 = (((int)c.A2 < 4) ? 1u : 0u); if (Pgxp.CpuTracking) {PgxpCpu.Slti(2,6,4,c.V0,vr51_0);} if (c.V0 == 0) break;
            uint vr52_0 = c.A1; c.A1 = c.A1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,5,4,c.A1,vr52_0);} }
            // func_8010A300, func_8010A4BC and func_8010A774 run in that order, each with A0 = S2,
            // after all four words at 96 are written. Before each call, RA is loaded with the
            // address just past it.
            uint vr53_0 = c.A1; c.A1 = c.A1 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,5,4,c.A1,vr53_0);} c.A0 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(4,18,c.A0);} c.RA = 0x8010B57C; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);} func_8010A300(c, m); c.A0 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(4,18,c.A0);} c.RA = 0x8010B584; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);} func_8010A4BC(c, m); c.A0 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(4,18,c.A0);} c.RA = 0x8010B58C; if (Pgxp.CpuTracking) {PgxpCpu.Const(31,c.RA);} func_8010A774(c, m); c.A1 = 0; if (Pgxp.CpuTracking) {PgxpCpu.Move(5,0,c.A1);} c.V0 = 2147876864u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(2,c.V0);} uint vr54_0 = c.V0; c.A3 = c.V0 - 22456; if (Pgxp.CpuTracking) {PgxpCpu.Addi(7,2,-22456,c.A3,vr54_0);} c.A2 = 255u; if (Pgxp.CpuTracking) {PgxpCpu.Const(6,c.A2);} c.A0 = c.S2; if (Pgxp.CpuTracking) {PgxpCpu.Move(4,18,c.A0);} while(true)
            {
                Interrupts.Poll(c, m);
                // Here the counter is incremented before the record is addressed, so A1 runs from
                // 1 to 4 and the loop still visits all four slots. The byte store is reported to
                // PGXP as a memory invalidation rather than a tracked value.
                c.V0 = e.ReadU32(c.A0 + 116); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2,c.A0+116,c.V0);} uint vr55_0 = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) {PgxpCpu.Addi(5,5,1,c.A1,vr55_0);} uint vr56_0 = c.V0; c.V1 = c.V0 << (int)1U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3,2,1,c.V1,vr56_0);} uint vr57_0 = c.V1; uint vr57_1 = c.V0; c.V1 = vr57_0 + vr57_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(3,3,2,c.V1,vr57_0,vr57_1);} uint vr58_0 = c.V1; c.V0 = c.V1 << (int)4U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,3,4,c.V0,vr58_0);} uint vr59_0 = c.V0; uint vr59_1 = c.V1; c.V0 = vr59_0 - vr59_1; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2,2,3,c.V0,vr59_0,vr59_1);} uint vr60_0 = c.V0; c.V0 = c.V0 << (int)2U; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2,2,2,c.V0,vr60_0);} uint vr61_0 = c.V0; uint vr61_1 = c.A3; c.V0 = vr61_0 + vr61_1; if (Pgxp.CpuTracking) {PgxpCpu.Add(2,2,7,c.V0,vr61_0,vr61_1);} e.WriteU8(c.V0 + 2, (byte)c.A2); if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V0+2,c.A2);} uint vr62_0 = c.A1; c.V0 = (((int)c.A1 < 4) ? 1u : 0u); if (Pgxp.CpuTracking) {PgxpCpu.Slti(2,5,4,c.V0,vr62_0);} if (c.V0 == 0) break;
            uint vr63_0 = c.A0; c.A0 = c.A0 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4,4,4,c.A0,vr63_0);} }
            // Execution continues at 0x8010B5D0 through Dispatcher.Call, and the method returns
            // right after that call.
            uint vr64_0 = c.A0; c.A0 = c.A0 + 4; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4,4,4,c.A0,vr64_0);} Dispatcher.Call(c, m, 0x8010B5D0u); return;
        }
    }
}
