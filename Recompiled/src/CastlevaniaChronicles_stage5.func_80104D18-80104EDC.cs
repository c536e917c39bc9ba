/*
 * Routines that work on a MIPS-style register file (CpuContext) and PlayStation memory (PSMemory).
 * They pass arguments and results in registers such as A0, A1 and V0, and keep state at fixed
 * offsets from an object pointer. func_80104D18_stage5 scales A0, calls rsin, adds three times its
 * result to a base word and stores the sum while stepping a wrapping counter. func_80104DEC_stage5
 * and func_80104E74 choose what to call from a byte value. func_80104D18_stage5,
 * func_80104E1C_stage5 and func_80104EDC_stage5 open no frame but pop one, so SP and the saved
 * slots must already be laid out as they expect. With Pgxp.CpuTracking on, each step is also
 * reported to PgxpCpu by MIPS register number (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 16 S0, 17 S1, 29 SP,
 * 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Needs S0 to point at the object and V0 to hold a multiplier on entry. SP must address a
        /// 0x18-byte frame with S0 saved at SP+0x10 and RA at SP+0x14, which are restored and
        /// popped at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104D18_stage5(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            uint t_0 = c.A0;
            // A0 is shifted left 12 and multiplied as signed 32-bit by V0. The HI word of the
            // product plus the shifted A0 is then shifted right 8. Example: A0 = 1 gives 0x1000;
            // with V0 = 0 the HI word is 0, so the result is 0x1000 >> 8 = 0x10.
            c.A0 = c.A0 << 12;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, t_0);
            uint t_1 = c.A0, t_2 = c.V0;
            // The product is formed in 64 bits so HI gets the upper 32 bits; only HI feeds the
            // result, and LO is just left in c.LO.
            long cpu_0 = (long)(int)c.A0 * (int)c.V0;
            c.LO = (uint)cpu_0;
            c.HI = (uint)(cpu_0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t_1, t_2, true);
            c.A1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
            uint t_3 = c.A1, t_4 = c.A0;
            c.V0 = c.A1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, t_3, t_4);
            uint t_5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t_5);
            uint t_6 = c.A0;
            // Shifting the shifted A0 right by 31 gives 0 or 0xFFFFFFFF, so the subtraction below
            // adds 1 exactly when that value is negative.
            c.A0 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, t_6);
            uint t_7 = c.V0, t_8 = c.A0;
            c.A0 = c.V0 - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, t_7, t_8);
            // RA is loaded with the return address, as a jump-and-link would leave it, before rsin
            // runs with the scaled value in A0; its result is read back from V0.
            c.RA = 0x80104D38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            uint t_9 = c.V0;
            // V1 = V0*2 + V0, three times the rsin result; for example 0x100 becomes 0x300.
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t_9);
            uint t_10 = c.V1, t_11 = c.V0;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_10, t_11);
            // The word at S0+0x6C is the base the tripled value is added to; the sum in V1 is
            // stored at S0+0x5C on both branches below.
            c.A0 = P.ReadU32(0x6C + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, 0x6C + c.S0, c.A0);
            // The halfword at S0+0x54 is a counter. It is read, incremented and written back
            // before the limit test, so the test sees the new value.
            c.V0 = P.ReadU16(0x54 + c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, 0x54 + c.S0, c.V0);
            uint t_12 = c.V1, t_13 = c.A0;
            c.V1 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t_12, t_13);
            uint t_14 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1, c.V0, t_14);
            P.WriteU16(0x54 + c.S0, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0x54 + c.S0, c.V0);
            uint t_15 = c.V0;
            // Masking to 16 bits matches the halfword just stored, and the unsigned compare with
            // 0xE61 accepts counts 0 to 0xE60.
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t_15);
            uint t_16 = c.V0;
            c.V0 = c.V0 < 0xE61 ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0xE61, c.V0, t_16);
            // Below the limit only the new word is stored. At 0xE61 the counter is also cleared,
            // so stored counts run 1 to 0xE60 and then 0; a stored 0xE60 becomes 0xE61 on the next
            // call and is reset.
            if (c.V0 != 0)
            {
                P.WriteU32(0x5C + c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, 0x5C + c.S0, c.V1);
            }
            else
            {
                P.WriteU32(0x5C + c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, 0x5C + c.S0, c.V1);
                P.WriteU16(0x54 + c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, 0x54 + c.S0, 0);
            }
            // Restores RA and S0 from the frame named in the entry contract and releases its 0x18
            // bytes, so the caller's S0 is back on return.
            c.RA = P.ReadU32(0x14 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0x14 + c.SP, c.RA);
            c.S0 = P.ReadU32(0x10 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 0x10 + c.SP, c.S0);
            uint t_17 = c.SP;
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t_17);
        }

        /// <summary>
        /// Opens a 0x18-byte frame with RA at SP+0x10 and picks a callee from the byte at A1+8: 0
        /// calls func_801019D8, 2 calls func_80101F74, and other values return without a call. A0
        /// and A1 reach the callee as they came in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104DEC_stage5(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            uint t_0 = c.SP;
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x18, c.SP, t_0);
            P.WriteU32(0x10 + c.SP, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 0x10 + c.SP, c.RA);
            c.V1 = P.ReadU8(0x8 + c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == 0)
            {
                // V0 is set to 2 on this path as well, so either callee starts with V0 = 2.
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.RA = 0x80104E1C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801019D8(c, m);
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.RA = 0x80104E2C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80101F74(c, m);
                }
            }
            // Every path, whether it made a call or not, ends here to reload RA and pop the frame
            // opened at entry.
            c.RA = P.ReadU32(0x10 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0x10 + c.SP, c.RA);
            uint cpu_1 = c.SP;
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, cpu_1);
        }

        /// <summary>
        /// Pops a 0x18-byte frame laid out like the one func_80104DEC_stage5 opens, reloading RA
        /// from SP+0x10 and touching no other register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104E1C_stage5(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            c.RA = P.ReadU32(0x10 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0x10 + c.SP, c.RA);
            uint t_0 = c.SP;
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t_0);
        }

        /// <summary>
        /// Leaf routine that resets fields of the object at A0 and does not touch the stack. Bytes
        /// 0, 2 and 3 become 2, 0 and 0, and the signed byte at offset 9 is widened into the word
        /// at offset 0x64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104E3C(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            // Byte 8 is read before any write, so bit 0 of its old value picks the branch; no
            // write touches offset 8.
            c.V1 = P.ReadU8(0x8 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            P.WriteU8(0 + c.A0, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0 + c.A0, (uint)c.V0);
            P.WriteU8((uint)(0x3 + c.A0), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(0x3 + c.A0), (uint)0);
            uint t_0 = c.V1;
            c.V1 = c.V1 & 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0x1, c.V1, t_0);
            // With bit 0 clear, the word at offset 0x5C is also lowered by 0x800, so 0x1000
            // becomes 0x800. With bit 0 set that word is left alone. Both paths clear byte 2.
            if (c.V1 != 0)
            {
                P.WriteU8((uint)(0x2 + c.A0), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(0x2 + c.A0), (uint)0);
            }
            else
            {
                P.WriteU8((uint)(0x2 + c.A0), (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(0x2 + c.A0), (uint)0);
                c.V0 = P.ReadU32(0x5C + c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, 0x5C + c.A0, c.V0);
                uint t_1 = c.V0;
                // The subtraction wraps as unsigned 32-bit, so 0x700 becomes 0xFFFFFF00.
                c.V0 = c.V0 - 0x800;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x800, c.V0, t_1);
                P.WriteU32(0x5C + c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, 0x5C + c.A0, c.V0);
            }
            // The cast through sbyte sign-extends, so a byte of 0xFE is stored as 0xFFFFFFFE (-2)
            // while 0x05 stays 5.
            c.V0 = (uint)(sbyte)P.ReadU8((uint)(0x9 + c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            P.WriteU32(0x64 + c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, 0x64 + c.A0, c.V0);
        }

        /// <summary>
        /// Opens a 0x20-byte frame and saves S0, S1 and RA at SP+0x10, 0x14 and 0x18. The incoming
        /// A0 and A1 are kept in S0 and S1 so they survive the calls. For a global byte of 0, 1 or
        /// 2 it calls the routine at 0x801025B8 through Dispatcher with one A2 pointer, then
        /// func_80102998 with a second one; larger values make neither call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104E74(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            uint t_0 = c.SP;
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x20, c.SP, t_0);
            P.WriteU32(0x10 + c.SP, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, 0x10 + c.SP, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            P.WriteU32(0x14 + c.SP, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, 0x14 + c.SP, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The address wraps in 32 bits: 0x80060000 + 0xFFFF92D0 gives 0x800592D0. The byte is
            // read unsigned, so it lies in 0 to 255.
            c.V1 = P.ReadU8(c.V0 + 0xFFFF92D0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // callDraw stays true on the paths that set up A2 for func_80102998 and is cleared
            // where no call is made, so one call site below serves values 0, 1 and 2.
            bool callDraw = true;
            if (c.V1 == c.V0)
            {
                // RA is saved in each branch before any call, because the calls overwrite it and
                // the epilogue reloads it from SP+0x18.
                P.WriteU32(0x18 + c.SP, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 0x18 + c.SP, c.RA);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // For value 1, A2 is 0x80110000 - 0x3038 = 0x8010CFC8 for the dispatched call and
                // 0x80110000 - 0x20FC = 0x8010DF04 for func_80102998.
                c.A2 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint cpu_1 = c.A2;
                c.A2 = c.A2 - 0x3038;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x3038, c.A2, cpu_1);
                c.RA = 0x80104F04;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Dispatcher.Call runs the routine at 0x801025B8 by address. A0 and A1 are
                // reloaded from S0 and S1 afterwards because the callee may change the argument
                // registers.
                Dispatcher.Call(c, m, 0x801025B8);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint cpu_2 = c.A2;
                c.A2 = c.A2 - 0x20FC;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x20FC, c.A2, cpu_2);
            }
            else
            {
                P.WriteU32(0x18 + c.SP, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 0x18 + c.SP, c.RA);
                uint cpu_0 = (uint)c.V1;
                // V1 is known not to be 1 here, so V1 < 2 holds for 0, and values 2 and up take
                // the other branch.
                c.V0 = (int)c.V1 < 0x2 ? 1U : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x2, c.V0, cpu_0);
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V1 == 0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // Value 0 uses 0x8010CBC4 (0x80110000 - 0x343C) for the dispatched call
                        // and 0x8010DD7C (0x80110000 - 0x2284) for func_80102998.
                        // func_80104EDC_stage5 repeats that second step.
                        c.A2 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        uint cpu_3 = c.A2;
                        c.A2 = c.A2 - 0x343C;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x343C, c.A2, cpu_3);
                        c.RA = 0x80104EDC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x801025B8);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        uint cpu_4 = c.A2;
                        c.A2 = c.A2 - 0x2284;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x2284, c.A2, cpu_4);
                    }
                    else
                    {
                        callDraw = false;
                    }
                }
                else
                {
                    c.V0 = 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A0 is set from S0 before the test, so for values above 2 the routine returns
                    // with A0 equal to the incoming A0.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V1 == c.V0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // Value 2 uses 0x8010D324 (0x80110000 - 0x2CDC) and then 0x8010E008
                        // (0x80110000 - 0x1FF8).
                        c.A2 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        uint cpu_5 = c.A2;
                        c.A2 = c.A2 - 0x2CDC;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x2CDC, c.A2, cpu_5);
                        c.RA = 0x80104F28;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x801025B8);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        uint cpu_6 = c.A2;
                        c.A2 = c.A2 - 0x1FF8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x1FF8, c.A2, cpu_6);
                    }
                    else
                    {
                        callDraw = false;
                    }
                }
            }
            if (callDraw)
            {
                c.RA = 0x80104F40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80102998(c, m);
            }
            // Restores RA, S1 and S0 in the reverse order of their saves and pops 0x20 bytes, so
            // the caller's S0 and S1 are intact whichever path ran.
            c.RA = P.ReadU32(0x18 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0x18 + c.SP, c.RA);
            c.S1 = P.ReadU32(0x14 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, 0x14 + c.SP, c.S1);
            c.S0 = P.ReadU32(0x10 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 0x10 + c.SP, c.S0);
            uint cpu_7 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, cpu_7);
        }

        /// <summary>
        /// Calls func_80102998 with A0 = S0, A1 = S1 and A2 = 0x8010DD7C, then unwinds a 0x20-byte
        /// frame. It opens no frame, so SP must address one holding S0, S1 and RA at SP+0x10, 0x14
        /// and 0x18, and S0 and S1 must already hold the arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104EDC_stage5(CpuContext c, IMemory m)
        {
            var P = (PSMemory)m;
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint cpu_0 = c.A2;
            c.A2 = c.A2 - 0x2284;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0x2284, c.A2, cpu_0);
            // RA gets the same return address that func_80104E74 uses at its own call to
            // func_80102998.
            c.RA = 0x80104F40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80102998(c, m);
            c.RA = P.ReadU32(0x18 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0x18 + c.SP, c.RA);
            c.S1 = P.ReadU32(0x14 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, 0x14 + c.SP, c.S1);
            c.S0 = P.ReadU32(0x10 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 0x10 + c.SP, c.S0);
            uint t_1 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, t_1);
        }
    }
}
