/*
 * Draws sprites by filling one sprite record on the stack at SP+16 and passing it to
 * GsSortFastSprite along with S5 and the constant 13. The first sprite is offset from the base
 * coordinates held as halfwords at SP+56 and SP+60, with its vertical offset taken from rcos of an
 * angle built from a global word. Then a global index below 5 sends control through a jump table
 * via Dispatcher.Call, and the method returns without running its own epilogue. Any other index
 * runs a loop that places 16x16 sprites at radius S0-3 along the angle stored at S2+112, for S0
 * from S3 up to S4. The loop's exit restores S0–S5 and RA from the frame and releases 96 bytes of
 * stack.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A94C_stage2(CpuContext c, IMemory m)
        {
            // Memory is cast to PSMemory once so every load and store below goes through the
            // concrete type; any other IMemory implementation throws here.
            PSMemory s = (PSMemory)m;
        uint t0 = c.V0;
        c.V0 = c.V0 + 511;
        // Each PgxpCpu call mirrors the step above it into the PGXP tracker, using MIPS register
        // numbers (2 = V0, 16–21 = S0–S5, 29 = SP, 31 = RA); it runs only while CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, t0);
        uint t1 = c.V0;
        // Adding 511 and then shifting right arithmetically by 9 rounds up to a multiple of 512
        // for non-negative V0, so 1000 gives 1511 >> 9 = 2.
        c.S1 = (unchecked((uint)((int)c.V0 >> 9)));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t1);
        // This constant is -56 as a signed word; it is added to the X coordinate below.
        c.S0 = 4294967240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The global word read here, plus 12 and shifted left by 7, becomes the argument for rcos.
        c.A0 = s.ReadU32(c.V0 - 5308);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
        c.V0 = 224;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both bytes at record offsets 14 and 15 get 224 before the first draw, and the loop never
        // rewrites them.
        s.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        s.WriteU8(c.SP + 31, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        c.V0 = s.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
        uint t2 = c.A0;
        c.A0 = c.A0 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t2);
        uint t3 = c.A0;
        c.A0 = c.A0 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t3);
        uint t4 = c.V0;
        uint t5 = c.S1;
        c.V0 = t4 + t5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t4, t5);
        uint t6 = c.V0;
        uint t7 = c.S0;
        // X = halfword at SP+56 + rounded-up quotient − 56, stored at record offset 4 (SP+20).
        c.V0 = t6 + t7;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t6, t7);
        s.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        // RA gets the return address a jal would set, so the callee and the tracker see the same
        // link value.
        c.RA = 2148575776;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rcos(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // For negative products, adding 255 before the arithmetic shift by 8 makes it truncate
        // toward zero like a signed divide by 256: -300 becomes -45 and shifts to -1, where a
        // plain shift would give -2.
        if ((int)c.V1 >= 0)
        {
            uint t8 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t8);
        }
        else
        {
            uint t9 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t9);
            uint t10 = c.V1;
            c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t10);
        }
        // GsSortFastSprite takes A0 = the record at SP+16, A1 = S5 and A2 = 13.
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Width and height at record offsets 8 and 10 are both 16.
        s.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        s.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.V0 = s.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
        uint t11 = c.V1;
        c.V1 = (unchecked((uint)((int)c.V1 >> 8)));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t11);
        uint t12 = c.V0;
        uint t13 = c.V1;
        c.V0 = t12 + t13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t12, t13);
        uint t14 = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, t14);
        // Y = halfword at SP+60 + rcos/256 + 4, stored at record offset 6 (SP+22).
        s.WriteU16(c.SP + 22, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.RA = 2148575836;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The global word read here selects the next path, and the unsigned compare means a
        // negative value counts as large and falls through to the loop.
        c.V1 = s.ReadU32(c.V0 - 5760);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
        uint t15 = c.V1;
        c.V0 = ((uint)((c.V1 < 5) ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, t15);
        if (c.V0 == 0)
        {
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t16 = c.V0;
            // Indexes 0–4 read a code address from a word table at this base plus index*4, so
            // index 3 reads the entry at base+12.
            c.V0 = c.V0 + 2148;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2148, c.V0, t16);
            uint t17 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t17);
            uint t18 = c.V1;
            uint t19 = c.V0;
            c.V1 = t18 + t19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t18, t19);
            c.V0 = s.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // Control passes to the table target, and the return right after skips this method's
            // register restore and stack release.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
        // S0 counts up from the incoming S3 while S3 is reused as the constant size 16; if S3 is
        // not below S4 (signed), no loop sprite is drawn.
        c.S0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
        uint t20 = c.S0;
        uint t21 = c.S4;
        c.V0 = ((uint)(((int)t20 < (int)t21) ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, t20, t21);
        if (c.V0 == 0)
        {
            c.S3 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        }
        else
        {
            c.S3 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // Each pass draws one sprite and moves one step further out along the same direction.
            do
            {
                // Interrupts are polled once per pass so a long loop does not hold off pending
                // interrupts.
                Interrupts.Poll(c, m);
                // The signed halfword at S2+112 is reread on each pass; adding 128 and shifting by
                // 3 forms the angle, so 0 gives 1024.
                c.A0 = (uint)(short)(s.ReadU16(c.S2 + 112));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                uint t22 = c.A0;
                c.A0 = c.A0 + 128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t22);
                uint t23 = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t23);
                c.RA = 2148576092;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                uint t24 = c.S0;
                // Radius is S0-3, so the first pass with S0 = 5 uses radius 2 and the offset is
                // sin*2/256 rounded toward zero.
                c.S1 = c.S0 - 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -3, c.S1, t24);
                uint t25 = c.V0;
                uint t26 = c.S1;
                long t27 = (long)(int) t25 * (long)(int) t26;
                c.LO = (uint)t27;
                c.HI = (uint)(t27 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, t25, t26, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                if ((int)c.V1 < 0)
                {
                    uint t28 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t28);
                }
                c.V0 = s.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                uint t29 = c.V1;
                c.V1 = (unchecked((uint)((int)c.V1 >> 8)));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t29);
                uint t30 = c.V0;
                uint t31 = c.V1;
                c.V0 = t30 + t31;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t30, t31);
                uint t32 = c.V0;
                // X = base X + rsin*radius/256 − 8.
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t32);
                s.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                c.A0 = (uint)(short)(s.ReadU16(c.S2 + 112));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                uint t33 = c.A0;
                c.A0 = c.A0 + 128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t33);
                uint t34 = c.A0;
                c.A0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t34);
                c.RA = 2148576156;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                uint t35 = c.V0;
                uint t36 = c.S1;
                long t37 = (long)(int) t35 * (long)(int) t36;
                c.LO = (uint)t37;
                c.HI = (uint)(t37 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, t35, t36, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                if ((int)c.V1 >= 0)
                {
                    uint t38 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t38);
                }
                else
                {
                    uint t39 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t39);
                    uint t40 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t40);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t41 = c.S0;
                // S0 is incremented here, so the compare at the end of the pass tests the next
                // radius.
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t41);
                c.V0 = s.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                uint t42 = c.V1;
                c.V1 = (unchecked((uint)((int)c.V1 >> 8)));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t42);
                // S3 holds 16, so width and height are rewritten to 16 on every pass.
                s.WriteU16(c.SP + 24, (ushort)(c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                s.WriteU16(c.SP + 26, (ushort)(c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                uint t43 = c.V0;
                uint t44 = c.V1;
                c.V0 = t43 + t44;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t43, t44);
                uint t45 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t45);
                // Y = base Y + rcos*radius/256 − 4.
                s.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                c.RA = 2148576220;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint t46 = c.S0;
                uint t47 = c.S4;
                // The loop continues while the new S0 is signed-less-than S4.
                c.V0 = ((uint)(((int)t46 < (int)t47) ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, t46, t47);
            } while (c.V0 != 0);
        }
        // The fall-through and loop paths both restore S0–S5 and RA from SP+64..SP+88 before the
        // frame is released.
        c.RA = s.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S5 = s.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = s.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = s.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = s.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = s.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = s.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint t48 = c.SP;
        // Releasing 96 bytes returns SP to its value before this frame; the table path never
        // reaches this step.
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, t48);
            return;
        }
    }
}
