/*
 * Advances and draws one moving object whose record address arrives in a register, working on
 * emulated PlayStation memory through the CpuContext register file. func_8010900C adds the
 * velocity words at offsets 96 and 100 to the position words at 88 and 92. It then adds 8 to the
 * word at 100, adds or subtracts 2 on the word at 96, and counts down the halfword at 86, calling
 * func_80029498 when it reaches zero. func_80109090 turns the position into a point through
 * func_80028638 and builds a 16x16 sprite on its stack whose texture cell follows the low bits of
 * that same counter. It then queues the sprite with GsSortFastSprite, and func_801090DC_stage3
 * repeats only the tail of that drawing step inside the caller's frame. When CPU tracking is on,
 * each register or memory step is also reported to PgxpCpu.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0219
#pragma warning disable CS8625

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using R = RecompOne.Runtime;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// A0 holds the record address and is copied to A2, which frees A0 and A1 to hold loaded
        /// fields. The 24-byte frame only keeps RA at SP+16, because the call to func_80029498
        /// overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010900C(CpuContext c, IMemory m)
        {
            PSMemory e = ((PSMemory)(m));

            uint base_sp = c.SP;
            c.SP = c.SP - 24;
            // Pgxp arguments use MIPS register numbers (29 is SP, 4 is A0). Each call gets the
            // result and the source values so the tracker follows the integer arithmetic.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, base_sp);
            
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            
            e.WriteU32(c.SP + 16, c.RA);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // All four fields are loaded before any store, so the position update uses the
            // velocities as they were before this call changes them.
            c.V0 = e.ReadU32(c.A2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 88, c.V0);
            
            c.A0 = e.ReadU32(c.A2 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 96, c.A0);
            
            c.V1 = e.ReadU32(c.A2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 92, c.V1);
            
            c.A1 = e.ReadU32(c.A2 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 100, c.A1);
            
            
            // Position update with unsigned wraparound, so negative velocities work: 100 +
            // (uint)(-3) stores 97.
            uint t0_temp = c.V0;
            uint t1_temp = c.A0;
            c.V0 = t0_temp + t1_temp;
            
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t0_temp, t1_temp);
            
            uint t0_temp_2 = c.V1;
            uint t1_temp_2 = c.A1;
            c.V1 = t0_temp_2 + t1_temp_2;
            
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t0_temp_2, t1_temp_2);
            
            e.WriteU32(c.A2 + 88, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 88, c.V0);
            // V0 takes the old word from 100 and V1 the old word from 96. The new velocities come
            // from these copies, not from the updated positions.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            
            e.WriteU32(c.A2 + 92, c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 92, c.V1);
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            
            uint t0_temp_3 = c.V0;
            // The word at 100 grows by 8 per call, so a start of -16 moves offset 92 by -16, -8,
            // 0, 8 on successive calls.
            c.V0 = c.V0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, t0_temp_3);
            
            uint t7_temp;
            // Signed test on the old word from 96: a negative value gets +2, while zero or a
            // positive value gets -2. Thus -5 becomes -3, 5 becomes 3 and 0 becomes -2. Both
            // branches first store the new word at 100, so only the value written to 96 differs.
            if ((int)c.V1 < 0)
            {
                e.WriteU32(c.A2 + 100, c.V0);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 100, c.V0);
                t7_temp = c.V1;
                c.V0 = c.V1 + 2;
                
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2, c.V0, t7_temp);
            }
            else
            {
                e.WriteU32(c.A2 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 100, c.V0);
                t7_temp = c.V1;
                c.V0 = c.V1 - 2;
                
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -2, c.V0, t7_temp);
            }
            
            e.WriteU32(c.A2 + 96, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 96, c.V0);
            // The countdown halfword is also read by func_80109090 to pick the texture cell. Only
            // 16 bits are stored and the & 0xFFFF test matches that, so 1 becomes 0 and triggers
            // the call, while 0 wraps to 0xFFFF and does not.
            c.V0 = e.ReadU16(c.A2 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 86, c.V0);
            
            uint t9_temp = c.V0;
            c.V0 = c.V0 - 1;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t9_temp);
            
            e.WriteU16(c.A2 + 86, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 86, c.V0);
            uint t8_temp = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, t8_temp);
            
            if (c.V0 == 0)
            {
                // The record address is passed to func_80029498 in A0.
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                c.RA = 0x80109080;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            c.RA = e.ReadU32(c.SP + 16);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            
            
            uint base_sp_2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, base_sp_2);
        }

        /// <summary>
        /// S1 keeps A0, which becomes GsSortFastSprite's second argument, and S0 keeps A1, the
        /// object record. S0, S1 and RA are saved at SP+64, 68 and 72 because both calls below may
        /// change them, and the epilogue reloads them from those slots before popping all 80 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109090(CpuContext c, IMemory m)
        {
            PSMemory e = ((PSMemory)(m));

            uint base_sp = c.SP;
            c.SP = c.SP - 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, base_sp);
            
            e.WriteU32(c.SP + 68, c.S1);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            
            e.WriteU32(c.SP + 64, c.S0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            
            uint base_sp_2 = c.SP;
            // func_80028638 receives the position words from 88 and 92 in A0 and A1 and the stack
            // addresses SP+56 and SP+60 in A2 and A3. The halfwords at those two addresses are
            // read after it returns as the sprite's point.
            c.A2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, base_sp_2);
            
            e.WriteU32(c.SP + 72, c.RA);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
            c.A0 = e.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            
            c.A1 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            
            uint base_sp_3 = c.SP;
            c.A3 = c.SP + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, base_sp_3);
            
            c.RA = 0x801090BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint base_sp_4 = c.SP;
            // The block from SP+16 to SP+35 is filled in GsSPRITE field order: attribute word at
            // +16, x and y at +20 and +22, width and height at +24 and +26, texture page at +28, u
            // and v bytes at +30 and +31, and CLUT x and y at +32 and +34. A0 points at the block
            // and A2 = 0xE is the third argument.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, base_sp_4);
            
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            
            c.V0 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU32(c.SP + 16, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 0x17;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            c.A2 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            
            e.WriteU16(c.SP + 28, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = e.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            
            c.V1 = e.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            
            // u is ((counter & 1) << 4) - 128 cut to a byte, so an even counter gives 128 and an
            // odd one gives 144. The cell therefore alternates between two 16-pixel columns on
            // each step.
            uint t8_temp = c.V0;
            c.V0 = c.V0 & 0x1;
            
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t8_temp);
            
            uint t6_temp = c.V0;
            c.V0 = c.V0 << 4;
            
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t6_temp);
            
            uint t1_temp = c.V0;
            c.V0 = c.V0 - 128;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, t1_temp);
            
            e.WriteU8(c.SP + 30, (byte)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.A3 = e.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 86, c.A3);
            
            c.V0 = 0x1C0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU16(c.SP + 32, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 0x1C5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU16(c.SP + 34, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = e.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            
            uint t7_temp = c.V1;
            // Taking 8 from both coordinates of a 16x16 sprite centres it on the point from
            // func_80028638, and only the low 16 bits are stored.
            c.V1 = c.V1 - 8;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, t7_temp);
            
            e.WriteU16(c.SP + 22, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            uint t9_temp = c.V0;
            c.V0 = c.V0 - 8;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t9_temp);
            
            e.WriteU16(c.SP + 20, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            // v is ((counter << 3) & 0x10) - 96 as a byte, which picks counter bit 1: counters 2
            // and 3 give 176, while 0 and 1 give 160. Together with u this cycles four cells, so
            // counter 3 gives u 144, v 176 and counter 0 gives u 128, v 160.
            uint t4_temp = c.A3;
            c.A3 = c.A3 << 3;
            
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, t4_temp);
            
            uint t6_temp_2 = c.A3;
            c.A3 = c.A3 & 0x10;
            
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 16, c.A3, t6_temp_2);
            
            uint t8_temp_2 = c.A3;
            c.A3 = c.A3 - 96;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -96, c.A3, t8_temp_2);
            
            e.WriteU16(c.SP + 24, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            e.WriteU16(c.SP + 26, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            e.WriteU8(c.SP + 31, (byte)c.A3);

            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
            c.RA = 0x80109138;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.RA = e.ReadU32(c.SP + 72);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = e.ReadU32(c.SP + 68);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            
            uint base_sp_5 = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, base_sp_5);
        }

        /// <summary>
        /// Runs the same steps as func_80109090 from the u computation onward but allocates no
        /// frame. It needs SP at an 80-byte frame already holding RA, S1 and S0 at +72, +68 and
        /// +64, the point at SP+56 and SP+60, and the fields at SP+16 and SP+28. It also needs the
        /// counter in V0, the record in S0 and A0 to A2 set for GsSortFastSprite. It then restores
        /// those registers and pops the 80 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801090DC_stage3(CpuContext c, IMemory m)
        {
            PSMemory e = ((PSMemory)(m));

            c.V1 = e.ReadU16(c.SP + 60);

            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint t8_temp = c.V0;
            c.V0 = c.V0 & 0x1;
            
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t8_temp);
            
            uint t6_temp = c.V0;
            c.V0 = c.V0 << 4;
            
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t6_temp);
            
            uint t1_temp = c.V0;
            c.V0 = c.V0 - 128;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, t1_temp);
            
            e.WriteU8(c.SP + 30, (byte)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.A3 = e.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 86, c.A3);
            
            c.V0 = 0x1C0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU16(c.SP + 32, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 0x1C5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            e.WriteU16(c.SP + 34, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = e.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            
            uint t7_temp = c.V1;
            c.V1 = c.V1 - 8;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, t7_temp);
            
            e.WriteU16(c.SP + 22, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            uint t9_temp = c.V0;
            c.V0 = c.V0 - 8;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t9_temp);
            
            e.WriteU16(c.SP + 20, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            uint t4_temp = c.A3;
            c.A3 = c.A3 << 3;
            
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, t4_temp);
            
            uint t6_temp_2 = c.A3;
            c.A3 = c.A3 & 0x10;
            
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 16, c.A3, t6_temp_2);
            
            uint t8_temp_2 = c.A3;
            c.A3 = c.A3 - 96;
            
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -96, c.A3, t8_temp_2);
            
            e.WriteU16(c.SP + 24, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            e.WriteU16(c.SP + 26, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            e.WriteU8(c.SP + 31, (byte)c.A3);

            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
            // RA gets the same value func_80109090 sets before its GsSortFastSprite call.
            c.RA = 0x80109138;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.RA = e.ReadU32(c.SP + 72);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = e.ReadU32(c.SP + 68);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            
            uint base_sp_5 = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, base_sp_5);
        }
    }
}
