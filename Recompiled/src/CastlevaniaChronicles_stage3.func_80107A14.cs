/*
 * Queues twelve 32-by-32 sprites with GsSortSprite that share one screen position, scale and
 * rotation, driven by a signed level passed in A1 and by shared state at 0x80120000-0x5318 (a
 * signed halfword) and 0x80120000-0x55A8 (a word). It first copies a twelve-word table from
 * 0x8010085C into its stack frame. Each table word selects a texture page and a cell in a 7-by-7
 * grid of 32-pixel cells. The level sets the scale, and within bands it resets, copies or steps
 * the halfword that becomes the rotation. Every MIPS instruction is mirrored into PgxpCpu when
 * tracking is on, and S0 to S4 and RA are saved on entry and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Inputs are A0, kept in S4 and passed unchanged as GsSortSprite's second argument, and
        /// A1, the level kept in S2. The 0x88-byte frame holds the sprite record at SP+0x10..0x33,
        /// the copied table at SP+56..103, two output slots for func_80028638 at SP+104 and SP+108,
        /// and the saved registers at SP+0x70..0x87.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107A14(CpuContext c, IMemory m0)
        {
            // The cast requires the caller's memory object to be a PSMemory; any other IMemory
            // makes it throw InvalidCastException.
            PSMemory m = (PSMemory) m0;
            // Each temp holds an operand's value from before the register is overwritten, so the
            // PGXP call after it can receive both the old source value and the new result.
            uint temp_sp;
            uint temp_s1;
            uint temp_s2;
            uint temp_v0;
            uint temp_v1;
            uint temp_v0_2;
            uint temp_v0_3;
            uint temp_v0_5;
            uint temp_v0_9;
            uint temp_v0_12;
            uint temp_v0_13;
            uint temp_v0_13_2;
            uint temp_v0_14;
            uint temp_v0_15;
            uint temp_v0_16;
            uint temp_v0_17;
            uint temp_v0_18;
            uint temp_v0_19;
            uint temp_v0_20;
            uint temp_v0_21;
            uint temp_v0_22;
            uint temp_v0_22_2;
            uint temp_v0_23;
            uint temp_v0_24;
            uint temp_v0_24_2;
            uint temp_v0_25;
            uint temp_v0_26;
            uint temp_v0_27;
            uint temp_v0_28;
            uint temp_v0_29;
            uint temp_v0_30;
            uint temp_v0_31;
            uint temp_v1_2;
            uint temp_v1_3;
            uint temp_v1_4;
            uint temp_v1_5;
            uint temp_v1_6;
            uint temp_v1_6_2;
            uint temp_v1_7;
            uint temp_v1_8;
            uint temp_v1_9_2;
            uint temp_v1_10;
            uint temp_v1_10_2;
            uint temp_v1_13;
            uint temp_v1_14;
            uint temp_v1_15;
            uint temp_v1_16;
            uint temp_v1_17;
            uint temp_v1_18;
            uint temp_v1_19;
            uint temp_v1_20;
            uint temp_v1_21;
            uint temp_a0_5;
            uint temp_a0_6;
            uint temp_a0_6_2;
            uint temp_a0_7;
            uint temp_a0_7_2;
            uint temp_a0_8;
            uint temp_a0_8_2;
            uint temp_a0_9;
            uint temp_a0_9_2;
            uint temp_a1_2;
            uint temp_a2;
            uint temp_lo;
            uint temp_hi;
            uint temp_lo_2;
            uint temp_lo_3;
            uint temp_lo_4;
            uint temp_lo_5;
            uint temp_lo_6;
            uint temp_lo_7;
            uint temp_lo_8;
            uint temp_lo_9;
            uint temp_lo_10;
            uint temp_lo_11;
            uint temp_hi_4;
            // 64-bit signed product of two 32-bit operands, split into LO and HI the way MIPS mult
            // does; only HI is read later.
            long prod;

            // Opens the 0x88-byte frame; every stack offset below is relative to this new SP until
            // the frame is released on exit.
            temp_sp = c.SP;
            c.SP = (uint)(c.SP - 0x88);
            // Each tracking call names MIPS register numbers (29 is sp, 31 is ra, 16 to 20 are s0
            // to s4). It receives the value just computed, so it must stay after the update it
            // mirrors.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-0x88)), c.SP, temp_sp); }
            m.WriteU32(c.SP + 0x80, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x80, c.S4); }
            // A0 and A1 are moved into callee-saved S4 and S2 because A0 is reused at once as the
            // copy loop's end pointer and the argument registers are overwritten by later calls.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            m.WriteU32(c.SP + 0x78, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x78, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            // Destination of the table copy: twelve words at SP+56 to SP+103, read back by the
            // drawing loop at SP+56 + index*4.
            c.V1 = (uint)(c.SP + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)(56)), c.V1, c.SP); }
            // Source starts at 0x8010085C; A0 marks its end 0x30 bytes later, so the loop below
            // copies exactly 48 bytes.
            c.V0 = unchecked((uint)(0x80100000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_v0 = c.V0;
            c.V0 = c.V0 + 0x85C;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x85C)), c.V0, temp_v0); }
            c.A0 = c.V0 + 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)(0x30)), c.A0, c.V0); }
            m.WriteU32(c.SP + 0x84, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x84, c.RA); }
            m.WriteU32(c.SP + 0x7C, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x7C, c.S3); }
            m.WriteU32(c.SP + 0x74, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x74, c.S1); }
            m.WriteU32(c.SP + 0x70, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x70, c.S0); }
            // Copies 16 bytes per pass through T0 to T3. Three passes move the table, and the
            // break comes before the destination advance on the last pass.
            do
            {
                // Gives the runtime a chance to service pending interrupts at the top of every
                // pass.
                Interrupts.Poll(c, m);
                c.T0 = m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
                c.T1 = m.ReadU32(c.V0 + 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 0x4, c.T1); }
                c.T2 = m.ReadU32(c.V0 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 0x8, c.T2); }
                c.T3 = m.ReadU32(c.V0 + 0xC);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 0xC, c.T3); }
                m.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
                m.WriteU32(c.V1 + 0x4, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 0x4, c.T1); }
                m.WriteU32(c.V1 + 0x8, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V1 + 0x8, c.T2); }
                m.WriteU32(c.V1 + 0xC, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 0xC, c.T3); }
                temp_v0 = c.V0;
                c.V0 = (uint)(c.V0 + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x10)), c.V0, temp_v0); }
                // After the third pass V0 is 0x8010088C, equal to A0, which ends the loop.
                if (c.V0 == c.A0)
                {
                    break;
                }
                temp_v1 = c.V1;
                c.V1 = (uint)(c.V1 + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(0x10)), c.V1, temp_v1); }
            } while (true);
            temp_v0_2 = c.V1;
            c.V1 = (uint)(c.V1 + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(0x10)), c.V1, temp_v0_2); }
            // S3 is the scale level: a signed compare caps it at 96 (for example 150 becomes 96),
            // while values of 96 or less, including negative ones, pass through unchanged.
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 18, c.S3); }
            temp_lo_9 = c.S3;
            c.V0 = (uint)(((int) c.S3 < 0x61) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, unchecked((short)(0x61)), c.V0, temp_lo_9); }
            if (c.V0 == 0)
            {
                c.S3 = 0x60;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            }
            // Both branches set S0 = level - 80. Only a level of exactly zero also resets the
            // shared halfword and rotation word.
            if (c.S2 != 0)
            {
                temp_a0_9 = c.S2;
                c.S0 = (uint)(c.S2 - 0x50);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 18, unchecked((short)(0xFFB0)), c.S0, temp_a0_9); }
            }
            else
            {
                temp_lo_11 = c.S2;
                c.S0 = (uint)(c.S2 - 0x50);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 18, unchecked((short)(0xFFB0)), c.S0, temp_lo_11); }
                // Zero-level reset: the shared halfword is set to 16 and then, if bit 0 of
                // func_80014754's result is set, negated to -16.
                c.S1 = unchecked((uint)(0x80120000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                c.V0 = 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                m.WriteU16(c.S1 - 0x5318, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 - 0x5318, c.V0); }
                // RA is loaded with the address a MIPS jal would leave, so the callee sees the
                // same return address as on hardware.
                c.RA = 0x80107AA0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80014754(c, m);
                temp_lo_3 = c.V0;
                c.V0 = (uint)(c.V0 & 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(0x1)), c.V0, temp_lo_3); }
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // Reads the halfword sign-extended and stores 0 minus it, turning 16 into -16.
                    c.V0 = (uint)((short) m.ReadU16(c.S1 - 0x5318));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 - 0x5318, c.V0); }
                    temp_lo_4 = 0;
                    temp_v1_2 = c.V0;
                    c.V0 = (uint)(temp_lo_4 - temp_v1_2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, temp_lo_4, temp_v1_2); }
                    m.WriteU16(c.S1 - 0x5318, unchecked((ushort)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 - 0x5318, c.V0); }
                    c.V0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // Clears the rotation word in both outcomes of the reset, so a zero level always
                // starts unrotated.
                m.WriteU32(c.V0 - 0x55A8, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 0x55A8, 0); }
            }
            // For levels below 80, including the zero path where S0 is -80, S0 is negative and the
            // rotation word is left as it was.
            if ((int) c.S0 < 0)
            {
                c.V0 = unchecked((uint)(0x80120000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = unchecked((uint)(0x80120000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = unchecked((uint)(0x80120000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // Loads the shared halfword sign-extended so the sign tests and the stored word
                // keep negative values.
                c.V1 = (uint)((short) m.ReadU16(c.V0 - 0x5318));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x5318, c.V1); }
                temp_lo_7 = c.S0;
                // Levels of 96 or more (S0 of 16 or more) copy the halfword straight into the
                // rotation word.
                c.V0 = (uint)(((int) c.S0 < 0x10) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)(0x10)), c.V0, temp_lo_7); }
                if (c.V0 == 0)
                {
                    m.WriteU32(c.A0 - 0x55A8, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 - 0x55A8, c.V1); }
                }
                else
                {
                    // For levels 80 to 95 the halfword is stored first, then overwritten by S0
                    // carrying the halfword's sign. Example: level 88 gives S0 = 8, and a halfword
                    // of -16 leaves a rotation word of -8. A zero halfword counts as positive.
                    m.WriteU32(c.A0 - 0x55A8, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 - 0x55A8, c.V1); }
                    if ((int) c.V1 < 0)
                    {
                        temp_lo_8 = 0;
                        temp_a0_6_2 = c.S0;
                        c.S0 = (uint)(temp_lo_8 - temp_a0_6_2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 0, 16, c.S0, temp_lo_8, temp_a0_6_2); }
                    }
                    m.WriteU32(c.A0 - 0x55A8, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.A0 - 0x55A8, c.S0); }
                }
            }
            // Subtracting 0x70 and comparing unsigned is true only for levels 112 to 223. Example:
            // level 112 gives 0 (taken), level 96 wraps to 0xFFFFFFF0 (not taken), and any
            // negative level is also rejected.
            temp_a2 = c.S2;
            c.V0 = (uint)(c.S2 - 0x70);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, unchecked((short)(0xFF90)), c.V0, temp_a2); }
            temp_hi_4 = c.V0;
            c.V0 = (uint)((temp_hi_4 < 0x70) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)(0x70)), c.V0, temp_hi_4); }
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)(0x80060000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = unchecked((uint)(0x2AAA0000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = unchecked((uint)(0x80060000));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The halfword is stepped only when the low two bits of the word at
                // 0x80060000-0x6D08 are both zero. Otherwise the rotation word keeps its value
                // from above.
                uint address1 = c.V0 - 0x6D08;
                c.V0 = m.ReadU32(address1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
                temp_lo_10 = c.V0;
                c.V0 = (uint)(c.V0 & 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)(0x3)), c.V0, temp_lo_10); }
                if (c.V0 != 0)
                {
                    c.V0 = unchecked((uint)(0x2AAA0000));
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                }
                else
                {
                    c.V0 = unchecked((uint)(0x2AAA0000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // A2 and A3 point func_80028638 at SP+104 and SP+108. These two slots are then
                    // loaded into A2 and A3 for func_80012B8C, so the first call's results feed
                    // the second.
                    c.A2 = (uint)(c.SP + 104);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(104)), c.A2, c.SP); }
                    c.V0 = unchecked((uint)(0x80060000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // A0 and A1 come from the pair of words at 0x80060000-0x57F8 and the word 4
                    // bytes after it.
                    c.A0 = m.ReadU32(c.V0 - 0x57F8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 0x57F8, c.A0); }
                    temp_lo_5 = c.V0;
                    c.V0 = (uint)(c.V0 - 0x57F8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0xA808)), c.V0, temp_lo_5); }
                    c.A1 = m.ReadU32(c.V0 + 0x4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 0x4, c.A1); }
                    c.A3 = (uint)(c.SP + 108);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)(108)), c.A3, c.SP); }
                    c.RA = 0x80107B30;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // func_80012B8C is called with 0x80 in both A0 and A1 plus the two values read
                    // back from the frame.
                    c.A0 = 0x80;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A2 = m.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 104, c.A2); }
                    c.A3 = m.ReadU32(c.SP + 108);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 108, c.A3); }
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                    c.RA = 0x80107B44;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                    // Adds 0x80 to the result, then shifts left and right arithmetically by 24 to
                    // keep only its low byte as a signed value. Example: 0x90 plus 0x80 is 0x110,
                    // giving 16; a result of 0 gives 0x80, which becomes -128.
                    temp_v0_24_2 = c.V0;
                    c.V0 = (uint)(c.V0 + 0x80);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x80)), c.V0, temp_v0_24_2); }
                    temp_a1_2 = c.V0;
                    c.V0 = (uint)(c.V0 << 0x18);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, temp_a1_2); }
                    c.A0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    c.V1 = (uint)((short) m.ReadU16(c.A0 - 0x5318));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 0x5318, c.V1); }
                    temp_v0_25 = c.V0;
                    c.V0 = (uint)(((int) c.V0 >> 24));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_25); }
                    temp_v1_9_2 = c.V0;
                    temp_a0_6_2 = c.V1;
                    // Steps the halfword one unit toward that target: it is decremented when the
                    // target is smaller and incremented otherwise, including when they are equal.
                    // Example: target 16 and halfword 20 give 19.
                    c.V0 = (uint)(((int)temp_v1_9_2 < (int)temp_a0_6_2) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, temp_v1_9_2, temp_a0_6_2); }
                    // Reloaded without sign extension; only the low 16 bits of the result are
                    // written back, so this gives the same outcome as a signed load.
                    c.V1 = m.ReadU16(c.A0 - 0x5318);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 0x5318, c.V1); }
                    if (c.V0 != 0)
                    {
                        temp_v0_26 = c.V1;
                        c.V0 = (uint)(c.V1 - 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, temp_v0_26); }
                    }
                    else
                    {
                        // The minus-one result is overwritten at once, so this branch stores
                        // halfword + 1.
                        temp_v0_27 = c.V1;
                        c.V0 = (uint)(c.V1 - 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, temp_v0_27); }
                        temp_v0_28 = c.V1;
                        c.V0 = (uint)(c.V1 + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 0x1, c.V0, temp_v0_28); }
                    }
                    m.WriteU16(c.A0 - 0x5318, unchecked((ushort)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 0x5318, c.V0); }
                    c.V0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The stepped halfword, sign-extended again, becomes the new rotation word.
                    c.V1 = (uint)((short) m.ReadU16(c.V0 - 0x5318));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 0x5318, c.V1); }
                    c.V0 = unchecked((uint)(0x80120000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    m.WriteU32(c.V0 - 0x55A8, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 0x55A8, c.V1); }
                    c.V0 = unchecked((uint)(0x2AAA0000));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
            }
            temp_v0_5 = c.V0;
            // 0x2AAAAAAB is roughly 2^32/6. Taking the high word, shifting it right by 4 and
            // subtracting the sign gives the level times 4096 divided by 96, truncated toward
            // zero. Examples: level 96 gives 4096, 48 gives 2048, 0 gives 0.
            c.V0 = unchecked((uint)(c.V0 | 0xAAAB));
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)(0xAAAB)), c.V0, temp_v0_5); }
            c.A0 = unchecked((uint)(c.S3 << 0xC));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 19, 12, c.A0, c.S3); }
            // S0 becomes the sprite index, running from 0 to 11 in the loop below.
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            temp_lo = c.A0;
            temp_hi = c.V0;
            prod = (long)(int)temp_lo * (long)(int)temp_hi;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, temp_lo, temp_hi, true); }
            // S1 (0x5397829D) and S2 (0x92492493) are constant multipliers for dividing by 49 and
            // by 7. They are callee-saved under the MIPS convention, so they survive each
            // GsSortSprite call.
            c.S1 = unchecked((uint)(0x53970000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            temp_s1 = c.S1;
            c.S1 = unchecked((uint)(c.S1 | 0x829D));
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, unchecked((ushort)(0x829D)), c.S1, temp_s1); }
            c.S2 = unchecked((uint)(0x92490000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            temp_s2 = c.S2;
            c.S2 = unchecked((uint)(c.S2 | 0x2493));
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(18, 18, unchecked((ushort)(0x2493)), c.S2, temp_s2); }
            c.V0 = unchecked((uint)(0x80120000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The sprite record at SP+0x10 follows the GsSPRITE layout that GsSortSprite reads:
            // attribute +0, x/y +4/+6, w/h +8/+10, tpage +12, u/v +14/+15, cx/cy +16/+18, mx/my
            // +24/+26, scalex/scaley +28/+30, rotate +32. The attribute is set once here.
            c.V1 = 0x40;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint address2 = c.V0 - 0x55A8;
            c.V0 = m.ReadU32(address2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address2, c.V0); }
            temp_a0_9 = c.A0;
            // The sign word (0 or -1) subtracted after the shift turns the floor of the high word
            // into truncation toward zero for negative levels.
            c.A0 = (uint)(((int) c.A0 >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 31, c.A0, temp_a0_9); }
            m.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x10, c.V1); }
            temp_v1 = c.V0;
            // rotate is the rotation word times 4096. Example: a word of -8 gives -32768. It is
            // written once and shared by all twelve sprites.
            c.V0 = (uint)(c.V0 << 0xC);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 12, c.V0, temp_v1); }
            m.WriteU32(c.SP + 0x30, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x30, c.V0); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            temp_v0_3 = c.T0;
            c.V0 = (uint)(((int) c.T0 >> 0x4));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 4, c.V0, temp_v0_3); }
            temp_v1_2 = c.V0;
            temp_a0_6 = c.A0;
            c.V0 = (uint)(temp_v1_2 - temp_a0_6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v1_2, temp_a0_6); }
            // scalex and scaley get the same value, so scaling is uniform and is written once
            // before the loop.
            m.WriteU16(c.SP + 0x2E, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2E, c.V0); }
            m.WriteU16(c.SP + 0x2C, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2C, c.V0); }
            // Each pass builds one sprite from table word w = table[S0] and queues it. Fields
            // written before the loop carry over unchanged between passes.
            do
            {
                Interrupts.Poll(c, m);
                temp_v1_8 = c.S0;
                // A1 = SP+56 + S0*4, the address of w. It is reused for every load of w in this
                // pass.
                c.V0 = (uint)(c.S0 << 0x2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, temp_v1_8); }
                c.A1 = (uint)(c.SP + 56);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(56)), c.A1, c.SP); }
                temp_a0_7 = c.A1;
                temp_a0_6_2 = c.V0;
                c.A1 = (uint)(temp_a0_7 + temp_a0_6_2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, temp_a0_7, temp_a0_6_2); }
                c.V1 = m.ReadU32(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
                temp_v0_9 = c.V1;
                temp_v1_10_2 = c.S1;
                prod = (long)(int)temp_v0_9 * (long)(int)temp_v1_10_2;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 17, c.HI, c.LO, temp_v0_9, temp_v1_10_2, true); }
                // cx is fixed at 0x3C0 for every sprite.
                c.V0 = 0x3C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                m.WriteU16(c.SP + 0x20, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x20, c.V0); }
                temp_v1 = c.V1;
                c.V1 = (uint)(((int) c.V1 >> 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, temp_v1); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                temp_v0_12 = c.T0;
                // q = w/49, truncated toward zero (high word >> 4, minus the sign). tpage becomes
                // q + 4; for example, w = 60 gives q = 1 and tpage 5.
                c.V0 = (uint)(((int) c.T0 >> 0x4));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 4, c.V0, temp_v0_12); }
                temp_v1_13 = c.V0;
                temp_v1_14 = c.V1;
                c.V0 = (uint)(temp_v1_13 - temp_v1_14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1_13, temp_v1_14); }
                temp_v0_13 = c.V0;
                c.V0 = (uint)(c.V0 + 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x4)), c.V0, temp_v0_13); }
                m.WriteU16(c.SP + 0x1C, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1C, c.V0); }
                // cy receives the low 16 bits of w.
                c.V0 = m.ReadU16(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1, c.V0); }
                m.WriteU16(c.SP + 0x22, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x22, c.V0); }
                c.A0 = m.ReadU32(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                temp_v1_15 = c.A0;
                temp_a0_8_2 = c.S1;
                prod = (long)(int)temp_v1_15 * (long)(int)temp_a0_8_2;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, temp_v1_15, temp_a0_8_2, true); }
                temp_v0_13_2 = c.A0;
                c.V0 = (uint)(((int) c.A0 >> 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 31, c.V0, temp_v0_13_2); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                temp_a0_7_2 = c.T0;
                c.V1 = (uint)(((int) c.T0 >> 0x4));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 4, c.V1, temp_a0_7_2); }
                temp_v1_16 = c.V1;
                temp_v0_14 = c.V0;
                c.V1 = (uint)(temp_v1_16 - temp_v0_14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_16, temp_v0_14); }
                temp_v1_17 = c.V1;
                // Builds 49q as (q*2 + q)*16 + q and subtracts it from w, leaving r = w mod 49.
                // Example: w = 60 gives r = 11.
                c.V0 = (uint)(c.V1 << 0x1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_17); }
                temp_v0_15 = c.V0;
                temp_v1_18 = c.V1;
                c.V0 = (uint)(temp_v0_15 + temp_v1_18);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_15, temp_v1_18); }
                temp_v0_16 = c.V0;
                c.V0 = (uint)(c.V0 << 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_16); }
                temp_v0_17 = c.V0;
                temp_v1_19 = c.V1;
                c.V0 = (uint)(temp_v0_17 + temp_v1_19);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_17, temp_v1_19); }
                temp_a0_8 = c.A0;
                temp_v0_18 = c.V0;
                c.A0 = (uint)(temp_a0_8 - temp_v0_18);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0_8, temp_v0_18); }
                temp_v1_3 = c.A0;
                temp_a0_5 = c.S2;
                // The multiplier is negative as a signed value, so HI plus r, shifted right by 2
                // and minus the sign, yields d = r/7 truncated.
                prod = (long)(int)temp_v1_3 * (long)(int)temp_a0_5;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, temp_v1_3, temp_a0_5, true); }
                temp_v0_19 = c.A0;
                c.V0 = (uint)(((int) c.A0 >> 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 31, c.V0, temp_v0_19); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                temp_v1_4 = c.T0;
                temp_a0_6 = c.A0;
                c.V1 = (uint)(temp_v1_4 + temp_a0_6);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 4, c.V1, temp_v1_4, temp_a0_6); }
                temp_v1_10 = c.V1;
                c.V1 = (uint)(((int) c.V1 >> 0x2));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 2, c.V1, temp_v1_10); }
                temp_v1_5 = c.V1;
                temp_v0_20 = c.V0;
                c.V1 = (uint)(temp_v1_5 - temp_v0_20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_5, temp_v0_20); }
                temp_v1_6 = c.V1;
                // 7d is formed as d*8 - d. r - 7d is the column r mod 7, and shifted left by 5 it
                // becomes u. Example: r = 11 gives column 4 and u = 128; only the low byte is
                // stored.
                c.V0 = (uint)(c.V1 << 0x3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_6); }
                temp_v0_21 = c.V0;
                temp_v1_16 = c.V1;
                c.V0 = (uint)(temp_v0_21 - temp_v1_16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_21, temp_v1_16); }
                temp_v0_22 = c.V0;
                temp_a0_6_2 = c.A0;
                c.A0 = (uint)(temp_a0_6_2 - temp_v0_22);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0_6_2, temp_v0_22); }
                temp_a0_7_2 = c.A0;
                c.A0 = (uint)(c.A0 << 0x5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, temp_a0_7_2); }
                m.WriteU8(c.SP + 0x1E, unchecked((byte)(c.A0)));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1E, c.A0); }
                // A0 was consumed, so w is reloaded and r = w mod 49 is rebuilt step by step
                // before dividing by 7 again for the row.
                c.A0 = m.ReadU32(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                temp_v1_17 = c.A0;
                temp_a0_8_2 = c.S1;
                prod = (long)(int)temp_v1_17 * (long)(int)temp_a0_8_2;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 17, c.HI, c.LO, temp_v1_17, temp_a0_8_2, true); }
                temp_v1_18 = c.A0;
                c.V0 = (uint)(((int) c.A0 >> 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 31, c.V0, temp_v1_18); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                temp_a0_9 = c.T0;
                c.V1 = (uint)(((int) c.T0 >> 0x4));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 4, c.V1, temp_a0_9); }
                temp_v1_17 = c.V1;
                temp_v1_16 = c.V0;
                c.V1 = (uint)(temp_v1_17 - temp_v1_16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_17, temp_v1_16); }
                temp_v1_19 = c.V1;
                c.V0 = (uint)(c.V1 << 0x1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_19); }
                temp_v0_21 = c.V0;
                temp_v1_5 = c.V1;
                c.V0 = (uint)(temp_v0_21 + temp_v1_5);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_21, temp_v1_5); }
                temp_v0_22_2 = c.V0;
                c.V0 = (uint)(c.V0 << 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_22_2); }
                temp_v0_23 = c.V0;
                temp_v1_6_2 = c.V1;
                c.V0 = (uint)(temp_v0_23 + temp_v1_6_2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_23, temp_v1_6_2); }
                temp_a0_6_2 = c.A0;
                temp_v1_7 = c.V0;
                c.A0 = (uint)(temp_a0_6_2 - temp_v1_7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0_6_2, temp_v1_7); }
                temp_a0_7_2 = c.A0;
                temp_a0_8_2 = c.S2;
                prod = (long)(int)temp_a0_7_2 * (long)(int)temp_a0_8_2;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 18, c.HI, c.LO, temp_a0_7_2, temp_a0_8_2, true); }
                // A3 starts as the index and is divided by 4 later to give the sprite's row for
                // my.
                c.A3 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
                temp_lo_2 = c.S0;
                // mx = 64 - (S0 & 3)*32, so columns 0 to 3 get 64, 32, 0 and -32.
                c.V1 = (uint)(c.S0 & 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 16, unchecked((ushort)(0x3)), c.V1, temp_lo_2); }
                temp_v1_19 = c.V1;
                c.V1 = (uint)(c.V1 << 0x5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, temp_v1_19); }
                c.V0 = 0x40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                temp_a0_6_2 = c.V0;
                temp_v1_6_2 = c.V1;
                c.V0 = (uint)(temp_a0_6_2 - temp_v1_6_2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_a0_6_2, temp_v1_6_2); }
                m.WriteU16(c.SP + 0x28, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x28, c.V0); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                temp_v1_20 = c.T0;
                temp_v0_24 = c.A0;
                // d = r/7 again; shifted left by 5 it becomes v. Example: r = 11 gives row 1 and v
                // = 32.
                c.V0 = (uint)(temp_v1_20 + temp_v0_24);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 4, c.V0, temp_v1_20, temp_v0_24); }
                temp_v0_25 = c.V0;
                c.V0 = (uint)(((int) c.V0 >> 0x2));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, temp_v0_25); }
                temp_a0_6 = c.A0;
                c.A0 = (uint)(((int) c.A0 >> 31));
                if (Pgxp.CpuTracking){PgxpCpu.Sra(4, 4, 31, c.A0, temp_a0_6);}
                temp_v0_26 = c.V0;
                temp_v0_27 = c.A0;
                c.V0 = (uint)(temp_v0_26 - temp_v0_27);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0_26, temp_v0_27); }
                temp_v0_28 = c.V0;
                c.V0 = (uint)(c.V0 << 0x5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_28); }
                // Both branches store v at SP+0x1F. The negative-index branch also adds 3 to A3 so
                // the shift by 2 below divides a negative index toward zero.
                if ((int) c.S0 >= 0)
                {
                    m.WriteU8(c.SP + 0x1F, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0); }
                }
                else
                {
                    m.WriteU8(c.SP + 0x1F, unchecked((byte)(c.V0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0); }
                    temp_lo_6 = c.S0;
                    c.A3 = (uint)(c.S0 + 0x3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 0x3, c.A3, temp_lo_6); }
                }
                // GsSortSprite receives the record at SP+16, the caller's A0 kept in S4, and 0x10
                // as its third argument.
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, c.SP); }
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2 = 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                temp_v1_20 = c.A3;
                // my = 48 - (A3 >> 2)*32, so indices 0-3, 4-7 and 8-11 get 48, 16 and -16. With
                // mx, this spreads the twelve sprites over four columns and three rows, 32 apart.
                c.V1 = (uint)(((int) c.A3 >> 0x2));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 7, 2, c.V1, temp_v1_20); }
                temp_a0_9 = c.V1;
                c.V1 = (uint)(c.V1 << 0x5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, temp_a0_9); }
                c.V0 = 0x30;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                temp_v0_29 = c.V0;
                temp_v1_21 = c.V1;
                c.V0 = (uint)(temp_v0_29 - temp_v1_21);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_29, temp_v1_21); }
                m.WriteU16(c.SP + 0x2A, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x2A, c.V0); }
                // Every sprite uses x = 128, y = 100 and a 32-by-32 size; only tpage, u, v, cy, mx
                // and my change between passes.
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                m.WriteU16(c.SP + 0x14, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
                c.V0 = 0x64;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                m.WriteU16(c.SP + 0x16, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x16, c.V0); }
                c.V0 = 0x20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                m.WriteU16(c.SP + 0x18, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x18, c.V0); }
                m.WriteU16(c.SP + 0x1A, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1A, c.V0); }
                c.RA = 0x80107D24;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                temp_v0_30 = c.S0;
                // The loop ends after index 11, so exactly twelve sprites are queued per call.
                c.S0 = (uint)(c.S0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x1, c.S0, temp_v0_30); }
                temp_a0_9_2 = c.S0;
                c.V0 = (uint)(((int) c.S0 < 0xC) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)(0xC)), c.V0, temp_a0_9_2); }
            } while (c.V0 != 0);
            // Restores RA and S0 to S4 from the same slots they were saved to on entry, so the
            // caller's callee-saved values come back unchanged.
            c.RA = m.ReadU32(c.SP + 0x84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x84, c.RA); }
            c.S4 = m.ReadU32(c.SP + 0x80);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x80, c.S4); }
            c.S3 = m.ReadU32(c.SP + 0x7C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x7C, c.S3); }
            c.S2 = m.ReadU32(c.SP + 0x78);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x78, c.S2); }
            c.S1 = m.ReadU32(c.SP + 0x74);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x74, c.S1); }
            c.S0 = m.ReadU32(c.SP + 0x70);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x70, c.S0); }
            temp_v0_31 = c.SP;
            // Releases the 0x88-byte frame, returning SP to its value on entry.
            c.SP = (uint)(c.SP + 0x88);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x88)), c.SP, temp_v0_31); }
            return;
        }

    }
}
