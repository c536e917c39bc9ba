/*
 * Runs two MIPS routines against an emulated CPU context and memory. Each register or memory
 * effect is applied to CpuContext and PSMemory and, when Pgxp.CpuTracking is on, is also reported
 * to PgxpCpu with the MIPS register numbers involved. func_80109814_stage3 advances a 16-bit
 * counter in the object its first argument points to, and calls routines in
 * CastlevaniaChronicles_main when that counter reaches set values. func_801098A8 picks handlers
 * from a table of code addresses indexed by a byte read through its second argument. Both build a
 * stack frame in emulated memory and save the registers they reuse, restoring them on their normal
 * exit paths.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Takes the object address in A0 and keeps it in S0, because the calls below may overwrite
        /// argument registers. The counter at offset 86 wraps to 0 after 0xFFFF because only 16
        /// bits are stored. Example: 255 becomes 256, so the first block runs and the second is
        /// skipped because 256 &lt; 385. 384 becomes 385, so only the second block runs, and it
        /// runs again on each later call while the stored value stays at or above 385. The cast of
        /// m throws InvalidCastException unless m is a PSMemory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109814_stage3(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Puts the resume address in RA before each call, so a callee that reads or saves RA
            // sees the point this method continues from.
            void SetReturn(uint ra)
            {
                c.RA = ra;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
            }

            // The 24-byte frame holds S0 at SP+16 and RA at SP+20. These slots are read back at
            // the end, so SP must not change between these two points.
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }

            // ReadU16 zero-extends the halfword, so the counter is compared below as an unsigned
            // value from 0 to 65535.
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            c.V1 = 256u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            uint old = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
            }
            // The increment is written back before the test, so the stored counter already holds
            // the new value when any call below runs.
            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            }
            // Masking matches the 16-bit store. For example, 0xFFFF + 1 = 0x10000 is masked to 0,
            // the same value just written.
            old = c.V0;
            c.V0 = c.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, old);
            }

            // The test is for equality, so this block runs only on the call that moves the counter
            // from 255 to 256.
            if (c.V0 == c.V1)
            {
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                SetReturn(0x80109848u);
                CastlevaniaChronicles_main.func_80015C88(c, m);

                // A1 and A2 are the words at offsets 88 and 92 of the same object, loaded through
                // S0 because A0 was replaced by the constant before the first call.
                c.A0 = 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                }
                c.A2 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                }
                c.A3 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                SetReturn(0x8010985Cu);
                CastlevaniaChronicles_main.func_80029658(c, m);
            }

            // The counter is read again from memory rather than kept from V0, so any write that
            // the calls above made to offset 86 is taken into account.
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            }
            old = c.V0;
            // The unsigned test sets V0 to 0 for any counter of 385 or more, and that value
            // selects the block below.
            c.V0 = (uint)(c.V0 < 385u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)385, c.V0, old);
            }

            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                SetReturn(0x80109878u);
                CastlevaniaChronicles_main.func_80029498(c, m);

                c.A0 = 43u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // The two steps build A1 = 0xA0000 | 0x7800 = 0xA7800.
                c.A1 = 0xA0000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                old = c.A1;
                c.A1 = c.A1 | 0x7800u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(5, 5, (ushort)0x7800, c.A1, old);
                }
                c.A2 = 20480u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 27u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                SetReturn(0x80109890u);
                CastlevaniaChronicles_main.func_80029658(c, m);

                c.A0 = 20000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                SetReturn(0x80109898u);
                CastlevaniaChronicles_main.func_800193B8(c, m);
            }

            // The saved values are reloaded from the frame before SP is raised back by 24,
            // returning RA and S0 to the caller's values.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            oldSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp);
            }
            return;
        }

        /// <summary>
        /// Expects an object address in A0, kept in S0, and a pointer in A1, kept in S1. The frame
        /// is 32 bytes, with S0 at +16, S1 at +20 and RA at +24. A table entry is chosen by the
        /// byte at S1+5. The default path makes three calls, each with the same two arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801098A8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Reloads A0 and A1 from S0 and S1 before each call, because under the MIPS calling
            // convention argument registers are not preserved across calls.
            void PassArgs()
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
            }

            void SetReturn(uint ra)
            {
                c.RA = ra;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
            }

            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // The byte load is not given a tracked value, so PGXP tracking for V0 is invalidated
            // instead.
            c.V0 = mem.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint old = c.V0;
            // Subtracting 5 and testing unsigned < 7 accepts only bytes 5 through 11. For example,
            // a byte of 3 gives 0xFFFFFFFE, which fails the test and takes the default path.
            c.V1 = c.V0 - 5u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, (short)(-5), c.V1, old);
            }
            old = c.V1;
            c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 3, (ushort)7, c.V0, old);
            }

            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            // Stays true when the byte is out of range or the table entry is 0x80109958, and both
            // cases run the three default calls.
            bool runDefault = true;
            if (c.V0 != 0u)
            {
                // The table base is 0x80100000 + 2204 = 0x8010089C. For example, a byte of 7 gives
                // index 2, offset 8, and a load from 0x801008A4.
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                c.V0 = c.V0 + 2204u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)2204, c.V0, old);
                }
                old = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, old);
                }
                uint index = c.V1;
                uint table = c.V0;
                c.V1 = index + table;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, index, table);
                }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }

                // The loaded word is a code address. Each of the five known addresses calls one
                // handler with (S0, S1) and then goes to the restore below.
                switch (c.V0)
                {
                    case 0x801098F4u:
                        PassArgs();
                        SetReturn(0x80109900u);
                        func_80106E44(c, m);
                        runDefault = false;
                        break;
                    case 0x80109908u:
                        PassArgs();
                        SetReturn(0x80109914u);
                        func_80107098(c, m);
                        runDefault = false;
                        break;
                    case 0x8010991Cu:
                        PassArgs();
                        SetReturn(0x80109928u);
                        func_8010735C(c, m);
                        runDefault = false;
                        break;
                    case 0x80109930u:
                        PassArgs();
                        SetReturn(0x8010993Cu);
                        func_801080D0(c, m);
                        runDefault = false;
                        break;
                    case 0x80109944u:
                        PassArgs();
                        SetReturn(0x80109950u);
                        func_80108378(c, m);
                        runDefault = false;
                        break;
                    // This entry leaves runDefault true, so it joins the out-of-range path.
                    case 0x80109958u:
                        break;
                    // An unlisted address is run through Dispatcher.Call, and the method then
                    // returns at once, without the register and SP restore below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            // Calls the three routines in a fixed order, each receiving the same two arguments
            // from S0 and S1.
            if (runDefault)
            {
                PassArgs();
                SetReturn(0x80109964u);
                func_801069A0(c, m);
                PassArgs();
                SetReturn(0x80109970u);
                func_80106AFC(c, m);
                PassArgs();
                SetReturn(0x8010997Cu);
                func_80106CE8(c, m);
            }

            // Reloads RA, S1 and S0 from their slots and then raises SP by 32. This undoes the
            // prologue for every path except the Dispatcher.Call path.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            oldSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, oldSp);
            }
            return;
        }
    }
}
