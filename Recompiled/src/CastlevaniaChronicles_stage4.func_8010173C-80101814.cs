/*
 * Runs three routines of this stage over the shared CpuContext registers and PSMemory, plus a
 * fourth that stores a table of addresses. func_8010173C and func_80101770_stage4 form a loop
 * through mutual calls. The first fills bytes and halfwords of a record at V1, then dispatches to
 * 0x80101770. That one bumps counter A1, advances V1 by 16436 bytes and calls back until A1
 * reaches a byte-sized limit, then pops its caller's 32-byte frame. func_80101794 calls
 * func_800183E4 once and then polls a buffer-driven step until func_80019C18 returns nonzero.
 * func_80101814_stage4 writes eleven fixed addresses into words just below 0x80110000.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Writes one record at V1 and then continues the loop through the dispatcher. Registers
        /// used on entry: V1 points at the record, A2 holds the fill byte, and T0 is the base for a
        /// flag byte. A1, and either V0 or A3, are consumed by the code at 0x80101770. V0 and A0
        /// are overwritten here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010173C(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            uint tmp;
            // The low byte of A2 is stored three times, into offsets 16, 17 and 18 of the record.
            // When Pgxp.CpuTracking is set, each change is reported to PgxpCpu, using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 31 = RA).
            tmp = c.A2;
            tmp &= 255U;
            pm.WriteU8(c.V1 + 16U, (byte)tmp);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 16U, c.A2);
            tmp = c.A2;
            tmp &= 255U;
            pm.WriteU8(c.V1 + 17U, (byte)tmp);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 17U, c.A2);
            tmp = c.A2;
            tmp &= 255U;
            pm.WriteU8(c.V1 + 18U, (byte)tmp);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 18U, c.A2);
            // This flag byte at T0 - 28080 picks both halfword values below, and it stays in A0
            // for the second test at 46.
            tmp = pm.ReadU8(c.T0 - 28080U);
            c.A0 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            // Both branches first load 40, and only the zero-flag branch overwrites it. So a
            // nonzero flag stores 40 and a zero flag stores 16 into the halfword at V1 + 6.
            if (c.A0 != 0)
            {
                c.V0 = 40;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 40;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                c.V0 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            tmp = c.V0;
            tmp &= 65535U;
            pm.WriteU16(c.V1 + 6U, (ushort)tmp);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 6U, c.V0);
            // The same pattern applies for the halfword at V1 + 10: a nonzero flag gives 192 and a
            // zero flag gives 232.
            if (c.A0 != 0)
            {
                c.V0 = 192;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 192;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                c.V0 = 232;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            tmp = c.V0;
            tmp &= 65535U;
            pm.WriteU16(c.V1 + 10U, (ushort)tmp);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 10U, c.V0);
            // Control goes through the dispatcher by address rather than by a direct method call.
            // Each further record therefore nests one more pair of calls on the C# stack until the
            // count test fails.
            Call(c, m, 0x80101770u);
        }

        /// <summary>
        /// This is the loop test for the record fill. It reloads the limit as a byte from A3 -
        /// 27951, pre-increments A1 and compares the two as signed ints. While A1 is still below
        /// the limit, it calls func_8010173C for the next record. Otherwise it restores RA and S0
        /// and releases a 32-byte stack frame that it did not allocate itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101770_stage4(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            uint tmp;
            tmp = pm.ReadU8(c.A3 - 27951U);
            c.V0 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            tmp = c.A1;
            c.A1 = c.A1 + 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, tmp);
            // For example, with A1 = 0 on entry and a limit of 3, the first test is 1 < 3 and the
            // second is 2 < 3, so both loop; the third test, 3 < 3, exits. Because the limit is a
            // byte (0–255) and the compare is signed, an A1 that is already at or above the limit
            // exits at once.
            tmp = c.A1; uint r = c.V0;
            c.V0 = ((int)tmp < (int)r) ? 1U : 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, tmp, r);
            // V1 moves on by 16436 on both paths, so after the exit it points one stride past the
            // last record written.
            if (c.V0 != 0)
            {
                tmp = c.V1;
                c.V1 = c.V1 + 16436U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, tmp);
                func_8010173C(c, m);
                return;
            }
            tmp = c.V1;
            c.V1 = c.V1 + 16436U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, tmp);
            // RA and S0 come back from SP + 28 and SP + 24 before SP rises by 32. That frame must
            // have been set up by whoever entered the loop, and it must still be intact at this
            // point.
            tmp = pm.ReadU32(c.SP + 28U);
            c.RA = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28U, c.RA);
            tmp = pm.ReadU32(c.SP + 24U);
            c.S0 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24U, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 32U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp);
        }

        /// <summary>
        /// This entry point is the same as func_80101770_stage4 except that it skips reloading the
        /// limit byte. V0 must therefore already hold the limit on entry. Whatever V0 holds is
        /// compared against the incremented A1, and the same 16436-byte advance of V1, recursion
        /// and frame release follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101774_stage4(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            uint tmp;
            // retry path: addiu a1,a1,1; slt; ...
            tmp = c.A1;
            c.A1 = c.A1 + 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, tmp);
            tmp = c.A1; uint r = c.V0;
            c.V0 = ((int)tmp < (int)r) ? 1U : 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, tmp, r);
            if (c.V0 != 0)
            {
                tmp = c.V1;
                c.V1 = c.V1 + 16436U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, tmp);
                func_8010173C(c, m);
                return;
            }
            tmp = c.V1;
            c.V1 = c.V1 + 16436U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, tmp);
            tmp = pm.ReadU32(c.SP + 28U);
            c.RA = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28U, c.RA);
            tmp = pm.ReadU32(c.SP + 24U);
            c.S0 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24U, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 32U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp);
        }

        /// <summary>
        /// The frame is 32 bytes: S0 at SP + 16, S1 at SP + 20 and RA at SP + 24. These are
        /// restored in that layout after the last call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101794(CpuContext c, IMemory m)
        {
            // func_80101794: sets up the stack, calls func_800183E4, polls until func_80019C18
            // returns nonzero, then calls func_80014B3C and func_8001624C.
            var pm = (PSMemory)m;
            uint tmp;
            tmp = c.SP;
            c.SP = c.SP - 32U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp);
            // V0 and S1 both get 0x80060000. S1 keeps that base across the calls below because S
            // registers are callee-saved, which the loop's stores depend on.
            c.V0 = 2147876864U; // lui 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.SP + 20U, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            c.S1 = 2147876864U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
            // The first argument is the byte at 0x80060000 - 27964 = 0x800592C4, and the second
            // argument is the constant 1.
            c.A0 = pm.ReadU8(c.V0 - 27964U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            c.A1 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            pm.WriteU32(c.SP + 24U, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            pm.WriteU32(c.SP + 16U, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            // Before each call, RA is loaded with the address that follows the call site. Code
            // that reads RA or PGXP therefore sees the same return addresses as the MIPS code it
            // mirrors.
            c.RA = 0x801017B8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800183E4(c, m); // jal
            c.V0 = 2147876864U; // lui 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            var _gameDataBase = c.V0;
            // S0 becomes 0x80060000 - 7128 = 0x8005E428, the base of a table indexed inside the
            // loop. As a saved register it survives the calls in the loop.
            c.S0 = c.V0 - 7128U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, (short)-7128, c.S0, _gameDataBase);
            // The do-while runs the body at least once. Interrupts.Poll at the top of each pass
            // keeps interrupt handling going while this loop waits.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x801017C8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                // The value from GsGetActiveBuff is stored to S1 - 28112 = 0x80059230 on every
                // pass, so that word always holds the latest result.
                pm.WriteU32(c.S1 - 28112U, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 - 28112U, c.V0);
                var _r = c.V0;
                // These three steps compute V0 * 20 without a multiply: (V0 << 2) + V0 is 5 * V0,
                // and shifting that by 2 gives 20 * V0. With V0 = 1, A0 = 4 + 1 = 5, then 20, then
                // 0x8005E428 + 20 = 0x8005E43C. So func_80101434 receives the address of the V0-th
                // 20-byte entry.
                c.A0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 2, c.A0, _r);
                var _r2 = c.A0; var _r3 = c.V0; c.A0 = c.A0 + c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _r2, _r3);
                var _r4 = c.A0; c.A0 = c.A0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, _r4);
                var _r5 = c.A0; var _r6 = c.S0; c.A0 = c.A0 + c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, _r5, _r6);
                c.RA = 0x801017E0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80101434(c, m);
                // func_80019C18 is called with 3 in A0, and its V0 result is the loop's only exit
                // condition: zero repeats the whole body.
                c.A0 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 0x801017E8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80019C18(c, m);
            } while (c.V0 == 0U);
            // These two calls run once, only after the wait loop has ended, and in this order.
            c.RA = 0x801017F8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.RA = 0x80101800u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
            // S1 and S0 are restored from the same slots they were saved to on entry before the
            // frame is released. The caller therefore gets its S registers back unchanged.
            tmp = pm.ReadU32(c.SP + 24U);
            c.RA = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            tmp = pm.ReadU32(c.SP + 20U);
            c.S1 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            tmp = pm.ReadU32(c.SP + 16U);
            c.S0 = tmp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 32U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp);
        }

        /// <summary>
        /// Loads eleven addresses into A0–A3 and T0–T5, builds two base values in V1 and V0, and
        /// stores the addresses as words at offsets between 0x80110000 - 3984 and 0x80110000 -
        /// 3940. It uses no stack frame and returns nothing. All of V0, V1, A0–A3 and T0–T5 are
        /// left holding these constants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101814_stage4(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            uint tmp;
            c.A0 = 2148794368U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            // Each address is an upper half from LUI OR'd with a 16-bit low half. ORI zero-extends
            // its immediate, so a low half above 0x7FFF adds no borrow: 0x80180000 | 56732
            // (0xDD9C) = 0x8018DD9C. Adding the same bits sign-extended would give 0x8017DD9C
            // instead.
            tmp = c.A0; c.A0 = c.A0 | 5328U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, (ushort)5328, c.A0, tmp);
            c.A1 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            tmp = c.A1; c.A1 = c.A1 | 16288U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)16288, c.A1, tmp);
            c.A2 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            tmp = c.A2; c.A2 = c.A2 | 56732U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, (ushort)56732, c.A2, tmp);
            c.A3 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
            tmp = c.A3; c.A3 = c.A3 | 57832U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, (ushort)57832, c.A3, tmp);
            c.T0 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            tmp = c.T0; c.T0 = c.T0 | 58604U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(8, 8, (ushort)58604, c.T0, tmp);
            c.T1 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
            tmp = c.T1; c.T1 = c.T1 | 59120U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)59120, c.T1, tmp);
            c.T2 = 2149056512U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            tmp = c.T2; c.T2 = c.T2 | 65268U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(10, 10, (ushort)65268, c.T2, tmp);
            c.T3 = 2149122048U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(11, c.T3);
            tmp = c.T3; c.T3 = c.T3 | 5880U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(11, 11, (ushort)5880, c.T3, tmp);
            c.T4 = 2149122048U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(12, c.T4);
            tmp = c.T4; c.T4 = c.T4 | 6140U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(12, 12, (ushort)6140, c.T4, tmp);
            c.T5 = 2149122048U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(13, c.T5);
            tmp = c.T5; c.T5 = c.T5 | 9216U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(13, 13, (ushort)9216, c.T5, tmp);
            // V1 and V0 become 0x80110000 and 0x80130000. The first store puts 0x80130000 at
            // 0x80110000 - 3952 = 0x8010F090.
            c.V1 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148728832U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V1 - 3952U, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 3952U, c.V0);
            // V0 is reloaded with 0x80110000 before each store, so every target is that base minus
            // a fixed offset. A0 goes to -3948, A1 to -3944 and A2 to -3940. A3 and T0–T3 go to
            // -3984 down through -3968, and T4 and T5 go to -3960 and -3956.
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3948U, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 - 3948U, c.A0);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3944U, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.V0 - 3944U, c.A1);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3940U, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.V0 - 3940U, c.A2);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3984U, c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.V0 - 3984U, c.A3);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3980U, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.V0 - 3980U, c.T0);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3976U, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.V0 - 3976U, c.T1);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3972U, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.V0 - 3972U, c.T2);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3968U, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.V0 - 3968U, c.T3);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3960U, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, c.V0 - 3960U, c.T4);
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.V0 - 3956U, c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(13, c.V0 - 3956U, c.T5);
        }
    }
}
