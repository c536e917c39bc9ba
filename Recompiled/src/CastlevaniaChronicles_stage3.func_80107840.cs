/*
 * Draws two line segments per loop pass by turning a step counter into angles, taking rsin and
 * rcos of each angle, scaling the results into 16-bit coordinates and passing a record on the
 * stack to GsSortLine. The counter S2, the multiplier S1 and the limit S4 all come in through
 * registers, and S3 holds the next step within a pass. The first segment joins steps S2 and S2+1.
 * The second joins the mirrored steps 20-S2 and 19-S2. Both write their endpoints into SP+20..27
 * before the call, and the loop repeats until S2 reaches twice S4, after which the saved registers
 * are reloaded and the 104-byte frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107840_stage3(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory object is not a PSMemory, so this
        // code only runs against that implementation.
        var pm = (PSMemory)m;
        // r holds S1 before the change so the tracker can be given both old and new values; every
        // r_n local below serves the same purpose for the Pgxp call that follows it.
        uint r = c.S1;
        // Only the low 16 bits are ORed in, so the upper half of S1 comes from the caller; the
        // combined value is the multiplier used for every angle computed in the loop.
        c.S1 |= 0x6667;
        // Each CpuTracking block reports the operation just performed, using MIPS register numbers
        // (2 = V0, 3 = V1, 4 = A0, 16 = S0, 17 = S1, 18 = S2, 19 = S3, 29 = SP, 31 = RA); dropping
        // one leaves the tracker out of step with the registers.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(17, 17, unchecked((ushort)(0x6667)), c.S1, r);
        uint r_0 = c.S2;
        // First angle numerator for the first pass; the end of every pass recomputes it from the
        // advanced S2.
        c.V0 = c.S2 << 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 12, c.V0, r_0);

        // The exit test is at the bottom, so the body runs at least once even if S2 already meets
        // or exceeds twice S4 on entry.
        while (true)
        {
            // Polled once per pass so interrupts are serviced while this loop issues its draw
            // calls.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint r_1 = c.V0;
            uint r_2 = c.S1;
            // Signed 32x32 to 64-bit product split into LO and HI; only HI is read afterwards.
            long r_3 = (long)(int)r_1 * (long)(int)r_2;
            c.LO = (uint)r_3;
            c.HI = (uint)(r_3 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 17, c.HI, c.LO, r_1, r_2, true);
            uint r_4 = c.V0;
            // Sign word of the multiplicand: 0 when it is non-negative, 0xFFFFFFFF when negative.
            c.V0 = (uint)((int)c.V0 >> 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, r_4);
            c.A3 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI);
            uint r_5 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 7, 3, c.V1, r_5);
            uint r_6 = c.V1;
            uint r_7 = c.V0;
            // Subtracting the sign word adds 1 for a negative multiplicand, so the shifted HI
            // rounds toward zero instead of down: a HI of -9 gives -9>>3 = -2, then -2 - (-1) =
            // -1.
            c.S0 = r_6 - r_7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 3, 2, c.S0, r_6, r_7);
            // S0 keeps the angle so rcos can be given the same argument after rsin has used A0.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            // RA is set to the address following the call site so that code reading RA sees the
            // value a real jump-and-link would leave.
            c.RA = 0x80107864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Adding 127 before the shift by 7 makes a negative result divide toward zero: -300
            // becomes -173, and -173>>7 = -2, where -300>>7 alone would give -3.
            if ((int)c.V0 < 0)
            {
                uint r_8 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_8);
            }

            uint r_9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_9);
            uint r_10 = c.V0;
            // Offsets the scaled sine by 128 to form the first x coordinate; a sine of -300 ends
            // up as 126.
            c.V0 = c.V0 + 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, r_10);
            // Only the low 16 bits of V0 are stored; this is the first endpoint's x at SP+20.
            pm.WriteU16(c.SP + 20u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80107884;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            // Both branches set S3 = S2+1; the only difference is the 127 rounding bias applied to
            // a negative cosine.
            if ((int)c.V0 >= 0)
            {
                uint r_11 = c.S2;
                c.S3 = c.S2 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 18, (short)1, c.S3, r_11);
            }
            else
            {
                uint r_12 = c.S2;
                c.S3 = c.S2 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 18, (short)1, c.S3, r_12);
                uint r_13 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_13);
            }

            uint r_14 = c.S3;
            // The next step's angle is built in V1 and HI while the adjusted cosine stays in V0,
            // so V0 must not be overwritten between here and the shift below.
            c.V1 = c.S3 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 19, 12, c.V1, r_14);
            uint r_15 = c.V1;
            uint r_16 = c.S1;
            long r_17 = (long)(int)r_15 * (long)(int)r_16;
            c.LO = (uint)r_17;
            c.HI = (uint)(r_17 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 17, c.HI, c.LO, r_15, r_16, true);
            uint r_18 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_18);
            uint r_19 = c.V0;
            // Offsets the scaled cosine by 112 to form the first endpoint's y, stored at SP+22.
            c.V0 = c.V0 + 112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)112, c.V0, r_19);
            pm.WriteU16(c.SP + 22u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0);
            uint r_20 = c.V1;
            // Same toward-zero correction as in the first angle, applied here to the angle for
            // step S2+1.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, r_20);
            c.A3 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI);
            uint r_21 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 3, c.V0, r_21);
            uint r_22 = c.V0;
            uint r_23 = c.V1;
            // S0 now holds the angle for step S2+1, used for both the sine and cosine of the
            // second endpoint.
            c.S0 = r_22 - r_23;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 2, 3, c.S0, r_22, r_23);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801078bc;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            if ((int)c.V0 < 0)
            {
                uint r_24 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_24);
            }

            uint r_25 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_25);
            uint r_26 = c.V0;
            c.V0 = c.V0 + 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, r_26);
            // Second endpoint's x at SP+24, using the same rounding and +128 offset as the first.
            pm.WriteU16(c.SP + 24u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801078dc;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            if ((int)c.V0 < 0)
            {
                uint r_27 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_27);
            }

            uint r_28 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_28);
            uint r_29 = c.V0;
            // Second endpoint's y, using the same +112 offset as the first endpoint's y.
            c.V0 = c.V0 + 112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)112, c.V0, r_29);
            uint r_30 = c.SP;
            // A0 points at the record base at SP+16; bytes 20..27 now hold the four coordinates
            // written in this half of the pass.
            c.A0 = c.SP + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, r_30);
            // Reads the word just above this 104-byte frame on every call, because argument
            // registers are not preserved across calls under the MIPS convention.
            c.A1 = pm.ReadU32(c.SP + 104);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 104, c.A1);
            c.A2 = 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // The final y is stored before the call so that all four coordinates are in the record
            // when its address is handed over.
            pm.WriteU16(c.SP + 26u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.RA = 0x80107904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortLine(c, m);
            // The second segment mirrors the step index: with S2 = 3 the angles come from 20-3 =
            // 17 and, further down, 19-3 = 16.
            c.V0 = 20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint r_31 = c.V0;
            uint r_32 = c.S2;
            c.V0 = r_31 - r_32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 18, c.V0, r_31, r_32);
            uint r_33 = c.V0;
            c.V0 = c.V0 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 12, c.V0, r_33);
            uint r_34 = c.V0;
            uint r_35 = c.S1;
            long r_36 = (long)(int)r_34 * (long)(int)r_35;
            c.LO = (uint)r_36;
            c.HI = (uint)(r_36 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 17, c.HI, c.LO, r_34, r_35, true);
            uint r_37 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, r_37);
            c.A3 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI);
            uint r_38 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 7, 3, c.V1, r_38);
            uint r_39 = c.V1;
            uint r_40 = c.V0;
            c.S0 = r_39 - r_40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 3, 2, c.S0, r_39, r_40);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010792c;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            if ((int)c.V0 < 0)
            {
                uint r_41 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_41);
            }

            uint r_42 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_42);
            uint r_43 = c.V0;
            c.V0 = c.V0 + 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, r_43);
            pm.WriteU16(c.SP + 20u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010794c;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            // Both branches load 19 into V1; as before, only a negative cosine gets the 127 bias.
            if ((int)c.V0 >= 0)
            {
                c.V1 = 19;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 19;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                uint r_44 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_44);
            }

            uint r_45 = c.V1;
            uint r_46 = c.S2;
            // 19 - S2 is one step below the 20 - S2 used for this segment's first endpoint, so the
            // mirrored segment runs in the opposite direction.
            c.V1 = r_45 - r_46;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 18, c.V1, r_45, r_46);
            uint r_47 = c.V1;
            c.V1 = c.V1 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 12, c.V1, r_47);
            uint r_48 = c.V1;
            uint r_49 = c.S1;
            long r_50 = (long)(int)r_48 * (long)(int)r_49;
            c.LO = (uint)r_50;
            c.HI = (uint)(r_50 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 17, c.HI, c.LO, r_48, r_49, true);
            uint r_51 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_51);
            uint r_52 = c.V0;
            c.V0 = c.V0 + 112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)112, c.V0, r_52);
            // Reuses SP+20..27 for the mirrored segment, overwriting the first segment's
            // coordinates, which were already passed in the earlier call.
            pm.WriteU16(c.SP + 22u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0);
            uint r_53 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, r_53);
            c.A3 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI);
            uint r_54 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 7, 3, c.V0, r_54);
            uint r_55 = c.V0;
            uint r_56 = c.V1;
            c.S0 = r_55 - r_56;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 2, 3, c.S0, r_55, r_56);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80107988;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            if ((int)c.V0 < 0)
            {
                uint r_57 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_57);
            }

            uint r_58 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_58);
            uint r_59 = c.V0;
            c.V0 = c.V0 + 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)128, c.V0, r_59);
            pm.WriteU16(c.SP + 24u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x801079a8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            if ((int)c.V0 < 0)
            {
                uint r_60 = c.V0;
                c.V0 = c.V0 + 127;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)127, c.V0, r_60);
            }

            uint r_61 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, r_61);
            uint r_62 = c.V0;
            c.V0 = c.V0 + 112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)112, c.V0, r_62);
            uint r_63 = c.SP;
            c.A0 = c.SP + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, r_63);
            // Reloaded for the same reason as the first call: A1 is not kept across the preceding
            // rsin and rcos calls.
            c.A1 = pm.ReadU32(c.SP + 104);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 104, c.A1);
            c.A2 = 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            pm.WriteU16(c.SP + 26u, unchecked((ushort)(c.V0)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.RA = 0x801079d0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Draw call for the mirrored segment, made with the same record address, A1 word and
            // A2 value of 15 as the first.
            CastlevaniaChronicles_main.GsSortLine(c, m);
            // Advances the counter to the step already computed as S2+1.
            c.S2 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 19, c.S2);
            uint r_64 = c.S4;
            // The loop limit is twice S4, computed fresh each pass from the current S4.
            c.V0 = c.S4 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 1, c.V0, r_64);
            uint r_65 = c.S2;
            uint r_66 = c.V0;
            // Signed comparison, so a negative S2 or S4 is ordered as a signed value; with S4 = 10
            // and S2 starting at 0, the passes use S2 = 0..19 and the loop exits once S2 becomes
            // 20.
            c.V0 = (uint)((int)r_65 < (int)r_66 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, c.V0, r_65, r_66);
            if (c.V0 == 0)
                break;
            uint r_67 = c.S2;
            // Sets up V0 for the first multiply of the next pass, as the line before the loop did
            // for the first pass.
            c.V0 = c.S2 << 12;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 12, c.V0, r_67);
        }

        uint r_68 = c.S2;
        // The same shifted counter is left in V0 when the loop ends, so V0 holds S2<<12 on return.
        c.V0 = c.S2 << 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 12, c.V0, r_68);
        // Reloads RA, FP and S7..S0 from frame slots 100 down to 64, so the caller gets back its
        // saved values, including the S1..S4 this loop changed.
        c.RA = pm.ReadU32(c.SP + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.FP = pm.ReadU32(c.SP + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + 96, c.FP);
        c.S7 = pm.ReadU32(c.SP + 92);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 92, c.S7);
        c.S6 = pm.ReadU32(c.SP + 88);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 88, c.S6);
        c.S5 = pm.ReadU32(c.SP + 84);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = pm.ReadU32(c.SP + 80);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = pm.ReadU32(c.SP + 76);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = pm.ReadU32(c.SP + 72);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = pm.ReadU32(c.SP + 68);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = pm.ReadU32(c.SP + 64);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint r_69 = c.SP;
        // Releases the 104-byte frame; SP+104, the word passed in A1, is then the word at the new
        // SP.
        c.SP = c.SP + 104;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)104, c.SP, r_69);
    }
}
