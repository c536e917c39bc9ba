/*
 * Updates one object addressed by S0, runs two follow-up routines on it, then writes to a 180-byte
 * entry in a table at 0x80060000 - 22456, chosen by the object's byte at offset 9. The object's
 * word at 164 is counted down, and the object is re-armed only when that count reaches zero,
 * unless a halfword state equals 2 or the object's word at 88 lies close enough to a reference
 * word. Re-arming writes 5 to byte 5, a signed 1024 to the word at 96 whose sign comes from the
 * same two words, and fixed values to the words at 128 to 156. After the calls, the word at 128
 * decides whether the table entry gets 17 and 1 or is zeroed. The routine ends by restoring RA and
 * S0 to S2 from a 40-byte stack frame, so S0 and that frame must already be set up on entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>Recompiled functions for CastlevaniaChronicles, region stage8.</summary>
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Inputs arrive through the CPU context: A0 is the base for the first halfword and
        /// reference-word reads, S0 points at the object, and SP points at the saved-register
        /// frame. Results are memory writes plus the registers left changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D4DC_stage8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
            var ps = (PSMemory)m;
            var t0 = c.A0;
            c.V0 = c.A0 - 22520u;
            // Each Pgxp call mirrors the operation just done for the precision tracker. It uses
            // MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16 = S0, 29 = SP, 31 = RA) and the
            // pre-operation values kept in the t temporaries, and runs only while CpuTracking is
            // on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -22520, c.V0, t0);
            // Halfword 24 bytes past A0 - 22520. A value of 2 skips both the distance test and the
            // countdown and goes straight to re-arming.
            c.V1 = ps.ReadU16(c.V0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 24u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // This becomes true only when the countdown at S0 + 164 is still nonzero after being
            // decremented.
            var skipSetup = false;
            // Every path into the setup block sets V0 to 5 first, because that block stores V0 as
            // the byte at S0 + 5.
            if (c.V1 == c.V0)
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = ps.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                c.V0 = ps.ReadU32(c.A0 - 22520u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 22520u, c.V0);
                var t1 = c.V1;
                var t2 = c.V0;
                // Signed difference of the object's word at 88 minus the reference word, wrapping
                // modulo 2^32.
                c.V1 = t1 - t2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t1, t2);
                // Adding 255 before the arithmetic shift makes the division by 256 round toward
                // zero. Example: -300 becomes -45, and -45 >> 8 gives -1, while -300 >> 8 alone
                // would give -2.
                if (unchecked((int)c.V1) < 0)
                {
                    var t3 = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t3);
                }
                var t4 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t4);
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                // Takes the absolute value of the quotient. The sign test reads V1, which still
                // equals V0 after the move.
                if (unchecked((int)c.V1) < 0)
                {
                    uint zero = 0u;
                    var t5 = c.V0;
                    c.V0 = zero - t5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero, t5);
                }
                var t6 = c.V0;
                // A quotient below 64 re-arms at once, which holds for any difference from -16383
                // to 16383. For a difference of 16384 the quotient is 64, so the countdown runs
                // instead.
                c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, t6);
                if (c.V0 != 0u)
                {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Countdown: the word at 164 is decremented and stored back, and setup is
                    // skipped while the stored result is nonzero. A counter already at 0 wraps to
                    // 0xFFFFFFFF and is skipped as well.
                    c.V0 = ps.ReadU32(c.S0 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 164u, c.V0);
                    var t7 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t7);
                    ps.WriteU32(c.S0 + 164u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
                    if (c.V0 != 0u)
                    {
                        skipSetup = true;
                    }
                    else
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // Even when setup is skipped, the two follow-up calls and the table update below still
            // run.
            if (!skipSetup)
            {
                // The sign test reads its reference word at the fixed address 0x80060000 - 22520,
                // not relative to A0.
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                ps.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                c.V0 = ps.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                var address = c.V1 - 22520u;
                c.V1 = ps.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1);
                var t8 = c.V0;
                var t9 = c.V1;
                c.V0 = t8 - t9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t8, t9);
                // A positive difference stores +1024 in the word at 96. Zero or a negative
                // difference stores -1024 (0xFFFFFC00).
                if (unchecked((int)c.V0) > 0)
                {
                    c.V0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0xFFFFFC00u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                ps.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                // Fixed values: 16 at 132, 6 at 136, 4 at 144, 0 at 140 and 128, and 24 at 156. If
                // the calls leave 128 at the 0 written here, it falls in the 0 to 6 range and the
                // table entry gets marked.
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S0 + 132u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S0 + 136u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136u, c.V0);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                // V0 holds 24 across the two zero stores, since those store the constant 0 rather
                // than V0.
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                ps.WriteU32(c.S0 + 128u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 128u, 0u);
                ps.WriteU32(c.S0 + 156u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            }
            // Both follow-ups receive the object in A0, and RA is set to the address after each
            // call site. The first call is made by address through Dispatcher.Call, the second
            // directly inside this class.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010D834u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x8010E4DCu);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010D83Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010E1D0(c, m);
            // The word at 128 picks the outcome. Values 0 to 6 or exactly 18 mark the table entry
            // with 17 and 1. A negative value, or 7 and above other than 18, clears the entry and
            // writes 3 to the object's byte 3. Example: 5 and 18 mark, while -1, 7 and 19 clear.
            c.V1 = ps.ReadU32(c.S0 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128u, c.V1);
            bool clearSlot;
            if (unchecked((int)c.V1) < 0)
            {
                var t10 = c.V1;
                // The slti result is discarded and V0 is overwritten with 3, the byte the clear
                // path stores at S0 + 3.
                c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 7, c.V0, t10);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                clearSlot = true;
            }
            else
            {
                clearSlot = false;
                var t11 = c.V1;
                c.V0 = ((int)c.V1 < 7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 7, c.V0, t11);
                if (c.V0 != 0u)
                {
                    // 0x80060000 in V0 is the base for the halfword read at -22496 below.
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        clearSlot = true;
                    }
                    else
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                if (!clearSlot)
                {
                    // 0x80060000 - 22496 is 24 bytes past 0x80060000 - 22520, the same offset as
                    // the first halfword check, and the same address when A0 equals 0x80060000. A
                    // value of 2 writes 3 to the object's byte 3, and anything else writes 0.
                    c.V1 = ps.ReadU16(c.V0 - 22496u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 22496u, c.V1);
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.S0 + 3u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                    }
                    else
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.S0 + 3u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                    }
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The entry address is (0x80060000 - 22456) + 180 * index, where the index is
                    // the object's byte 9. It is built with shifts: 2i + i = 3i, 48i - 3i = 45i,
                    // then times 4. For index 2 the entry starts 360 bytes past the base.
                    c.V0 = ps.ReadU8(c.S0 + 9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var t12 = c.A0;
                    c.A0 = c.A0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t12);
                    var t13 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t13);
                    var t14 = c.V1;
                    var t15 = c.V0;
                    c.V1 = t14 + t15;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t14, t15);
                    var t16 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t16);
                    var t17 = c.V0;
                    var t18 = c.V1;
                    c.V0 = t17 - t18;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t17, t18);
                    var t19 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t19);
                    var t20 = c.V0;
                    var t21 = c.A0;
                    c.V0 = t20 + t21;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t20, t21);
                    c.V1 = 17u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // Marks byte 3 of the entry with 17.
                    ps.WriteU8(c.V0 + 3u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3u, c.V1);
                    // Byte 9 is read again and the same address rebuilt for the second store,
                    // which sets byte 16 of the entry to 1.
                    c.V0 = ps.ReadU8(c.S0 + 9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    var t22 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t22);
                    var t23 = c.V1;
                    var t24 = c.V0;
                    c.V1 = t23 + t24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t23, t24);
                    var t25 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t25);
                    var t26 = c.V0;
                    var t27 = c.V1;
                    c.V0 = t26 - t27;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t26, t27);
                    var t28 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t28);
                    var t29 = c.V0;
                    var t30 = c.A0;
                    c.V0 = t29 + t30;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t29, t30);
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ps.WriteU8(c.V0 + 16u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16u, c.V1);
                }
            }
            if (clearSlot)
            {
                // Clear path: the object's byte 3 gets V0, which is 3 on both routes into this
                // block. Then bytes 3 and 16 of the selected 180-byte entry are zeroed, with the
                // entry address built as in the mark path.
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                ps.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                c.V0 = ps.ReadU8(c.S0 + 9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var t31 = c.A0;
                c.A0 = c.A0 - 22456u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t31);
                var t32 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t32);
                var t33 = c.V1;
                var t34 = c.V0;
                c.V1 = t33 + t34;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t33, t34);
                var t35 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t35);
                var t36 = c.V0;
                var t37 = c.V1;
                c.V0 = t36 - t37;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t36, t37);
                var t38 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t38);
                var t39 = c.V0;
                var t40 = c.A0;
                c.V0 = t39 + t40;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t39, t40);
                ps.WriteU8(c.V0 + 3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3u, 0u);
                c.V0 = ps.ReadU8(c.S0 + 9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var t41 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t41);
                var t42 = c.V1;
                var t43 = c.V0;
                c.V1 = t42 + t43;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t42, t43);
                var t44 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t44);
                var t45 = c.V0;
                var t46 = c.V1;
                c.V0 = t45 - t46;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t45, t46);
                var t47 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t47);
                var t48 = c.V0;
                var t49 = c.A0;
                c.V0 = t48 + t49;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t48, t49);
                ps.WriteU8(c.V0 + 16u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16u, 0u);
            }
            // Reloads RA and S0 to S2 from the frame and releases its 40 bytes. S0 changes here,
            // so every access through the object pointer has to come before this point.
            c.RA = ps.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            var t50 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t50);
        }
    }
}
