/*
 * Draws seven 16-by-16 sprites and then releases a 264-byte stack frame, written as MIPS-style
 * code in which each CpuContext field stands for a register and each Pgxp call repeats the step
 * before it for precision tracking. func_8010AD50_stage8 first calls func_80028638. It then uses
 * the byte at S0+9 to pick a 21-byte layout row, and seven times fills one sprite record at SP+16
 * and passes it to GsSortFastSprite. func_8010AE68_stage8 only pops the same frame size and hands
 * control to func_8010AE6C.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Expects SP to point at an existing 264-byte frame holding the saved registers at
        /// SP+232..SP+260 and the byte tables at SP+56 and SP+96, because the method restores and
        /// pops that frame but never allocates it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AD50_stage8(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            // t0 keeps the old SP so the Pgxp call can record the source value, and the same temp
            // pattern repeats below. A3 carries SP+228 into func_80028638, and the halfword at
            // that address is later read as the sprite base y.
            uint t0 = c.SP;
            c.A3 = c.SP + 228u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)228), c.A3, t0);
            // RA gets the address just past the call, as a MIPS jal would set it.
            c.RA = 0x8010AD58u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The byte at S0+9 picks the layout row and is read only after func_80028638 returns.
            c.A1 = e.ReadU8(c.S0 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            uint t1 = c.A1;
            // The compare is signed, but a zero-extended byte is never negative, so 0..5 keep
            // their row and 6..255 take the else branch, which resets the row to 0.
            c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)6), c.V0, t1);
            if (c.V0 != 0u)
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            // The word at SP+16 is the record's first field. It is written once and stays 64 for
            // all seven sprites.
            e.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            uint t2 = c.SP;
            // S3 is the base of the layout table at SP+96, and S4 counts the sprites drawn.
            c.S3 = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, unchecked((short)96), c.S3, t2);
            uint t3 = c.A1;
            // These shifts and adds give S5 = A1*21 as (A1*4 + A1)*4 + A1. For example, A1 = 2
            // gives 10, then 40, then 42, so row 2 starts at byte 42 and holds seven 3-byte
            // triples.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, t3);
            uint t4 = c.V0;
            uint t5 = c.A1;
            c.V0 = t4 + t5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t4, t5);
            uint t6 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t6);
            uint t7 = c.V0;
            uint t8 = c.A1;
            c.S5 = t7 + t8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 5, c.S5, t7, t8);
            uint t9 = c.S5;
            // S1 walks the first byte of each triple, S2 the third, and S0 is the offset used for
            // the second byte. All three advance by 3 per sprite.
            c.S2 = c.S5 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, unchecked((short)2), c.S2, t9);
            c.S1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            uint t10 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t10);
            // Runs exactly seven passes, because S4 starts at 0 and the check after each
            // GsSortFastSprite call exits once S4 reaches 7.
            while (true)
            {
                Interrupts.Poll(c, m);
                // A1 and A2 are the second and third arguments to GsSortFastSprite, the value held
                // in S6 and the constant 13, and both are reloaded on every pass.
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t11 = c.S3;
                uint t12 = c.S1;
                // V0 addresses the triple's first byte and T0 its third byte. Both are taken
                // before S1 and S2 step by 3.
                c.V0 = t11 + t12;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 17, c.V0, t11, t12);
                uint t13 = c.S3;
                uint t14 = c.S2;
                c.T0 = t13 + t14;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 19, 18, c.T0, t13, t14);
                uint t15 = c.S2;
                c.S2 = c.S2 + 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)3), c.S2, t15);
                // The first byte indexes a table of 3-byte entries at SP+56. V1 becomes SP+56 +
                // index*3, so index 5 gives SP+71.
                c.V1 = e.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t16 = c.S1;
                c.S1 = c.S1 + 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)3), c.S1, t16);
                uint t17 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t17);
                uint t18 = c.V0;
                uint t19 = c.V1;
                c.V0 = t18 + t19;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t18, t19);
                uint t20 = c.SP;
                c.V1 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, t20);
                uint t21 = c.V1;
                uint t22 = c.V0;
                c.V1 = t21 + t22;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t21, t22);
                // In GsSPRITE field order, entry byte 2 goes to tpage at SP+28 and bytes 0 and 1
                // go to u and v at SP+30 and SP+31. cx and cy get 992 and 8.
                c.A3 = e.ReadU8(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.V0 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 32u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                e.WriteU16(c.SP + 28u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 28u, c.A3);
                c.V0 = e.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t23 = c.S4;
                c.S4 = c.S4 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)1), c.S4, t23);
                e.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                uint t24 = c.S5;
                // The triple's second byte sits at S5 + 1 + S0 in the SP+96 table. x is the
                // halfword at SP+224 minus that byte, stored at SP+20.
                c.V0 = c.S5 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)1), c.V0, t24);
                uint t25 = c.S0;
                uint t26 = c.V0;
                c.V0 = t25 + t26;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t25, t26);
                c.V1 = e.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t27 = c.S3;
                uint t28 = c.V0;
                c.V0 = t27 + t28;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t27, t28);
                e.WriteU8(c.SP + 31u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                c.V1 = e.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = e.ReadU16(c.SP + 224u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 224u, c.V0);
                uint t29 = c.S0;
                c.S0 = c.S0 + 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)3), c.S0, t29);
                uint t30 = c.V0;
                uint t31 = c.V1;
                c.V0 = t30 - t31;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t30, t31);
                e.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V1 = e.ReadU8(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Width and height at SP+24 and SP+26 are both 16.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                e.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                // y is the halfword at SP+228 plus (third byte - 64), so a byte of 64 keeps the
                // base y and a byte of 80 adds 16. Only the low 16 bits are stored, at SP+22.
                c.V0 = e.ReadU16(c.SP + 228u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 228u, c.V0);
                uint t32 = c.V1;
                c.V1 = c.V1 - 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-64)), c.V1, t32);
                uint t33 = c.V0;
                uint t34 = c.V1;
                c.V0 = t33 + t34;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t33, t34);
                e.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = 0x8010AE38u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is SP+16 on every call, set before the loop and again at the end of each
                // continuing pass. Each call therefore gets the same record, rewritten field by
                // field.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint t35 = c.S4;
                // After the seventh call S4 is 7, so slti gives 0 and the loop breaks. After
                // passes 1 to 6 it continues.
                c.V0 = (uint)((int)c.S4 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)7), c.V0, t35);
                if (c.V0 == 0u)
                {
                    break;
                }
                uint t36 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t36);
            }
            uint t37 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t37);
            // Reloads RA and S6..S0 from SP+232..SP+260 before adding 264 to SP, since those slots
            // are only addressable while SP still points at the frame.
            c.RA = e.ReadU32(c.SP + 260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 260u, c.RA);
            c.S6 = e.ReadU32(c.SP + 256u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 256u, c.S6);
            c.S5 = e.ReadU32(c.SP + 252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 252u, c.S5);
            c.S4 = e.ReadU32(c.SP + 248u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
            c.S3 = e.ReadU32(c.SP + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 244u, c.S3);
            c.S2 = e.ReadU32(c.SP + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 240u, c.S2);
            c.S1 = e.ReadU32(c.SP + 236u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 236u, c.S1);
            c.S0 = e.ReadU32(c.SP + 232u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 232u, c.S0);
            uint t38 = c.SP;
            c.SP = c.SP + 264u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)264), c.SP, t38);
        }

        /// <summary>
        /// Adds 264 to SP and passes control straight to func_8010AE6C with the raised SP. It
        /// restores no saved registers itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AE68_stage8(CpuContext c, IMemory m)
        {
            uint t0 = c.SP;
            c.SP = c.SP + 264u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)264), c.SP, t0);
            func_8010AE6C(c, m);
        }
    }
}
