/*
 * Fills fields of a record in the stack frame at SP+0x10, using the CpuContext registers and
 * signed halfwords read at S1 and S2, then either jumps through a 14-entry address table or passes
 * the record to GsSortFastSprite. func_80102820, func_80102824, func_80102844 and func_8010284C
 * run the same selection sequence and differ only in what they first store into the record.
 * func_801028F0_stage5 finishes a pass: it stores two bytes, submits the record, advances S1 and
 * S2 by 10 and then either continues in func_80102654 or restores saved registers and pops the
 * 0x60-byte frame. All state passes through the registers in c and the memory behind m, and every
 * method that touches memory casts m to PSMemory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Stores S3 at SP+0x1A, V0 at SP+0x14 and V1 at SP+0x16 as halfwords, which are offsets
        /// 0xA, 4 and 6 of the record at SP+0x10 that later becomes A0. It then runs the shared
        /// sequence: it may mirror A1 and A2, sets the halfword at SP+0x22, and branches on the
        /// halfword at S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102820(CpuContext c, IMemory m)
        {
            // This cast throws InvalidCastException if m is some other IMemory, so callers must
            // pass the PSMemory instance.
            var mem = (PSMemory)m;
            mem.WriteU16(c.SP + 0x1A, (ushort)c.S3);
            // Each Pgxp call repeats the step just done, giving register numbers that match the
            // fields used (19 for S3, 2 for V0, 3 for V1, 29 for SP), so tracking follows the same
            // values. The calls run only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 0x1A, c.S3);
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
            // The halfword just before S1 is sign-extended to 32 bits, so 0xFFFF reads as
            // 0xFFFFFFFF and still counts as nonzero in the test below.
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x2, c.V0);
            // Both branches leave V0 = 2. Only a nonzero flag at S1-2 also replaces A1 and A2 with
            // 2 minus their old values.
            if (c.V0 == 0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    // The subtraction wraps as uint arithmetic. For example, A2 = 5 gives 2 - 5 =
                    // 0xFFFFFFFD, which is -3 as a signed word, and A2 = 2 gives 0.
                    var _t = c.V0;
                    var _v = c.A2;
                    c.A2 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, _t, _v);
                }
                {
                    var _t = c.V0;
                    var _v = c.A1;
                    c.A1 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t, _v);
                }
            }
            // A nonzero halfword at S1 selects 0x1E7 and zero selects 0x1E6. The value is stored
            // at SP+0x22, offset 0x12 of the record.
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x1E6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            // The halfword at S2 is the table index. It is sign-extended before the comparison
            // below, which treats it as unsigned.
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            {
                var _t = c.V1;
                // The comparison is unsigned, so any negative index fails it. For example, 0xFFFF
                // loads as 0xFFFFFFFF, which is far above 14. Only indices 0 to 13 reach the
                // table.
                c.V0 = c.V1 < 0xE ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0xE, c.V0, _t);
            }
            // An index that is out of range skips the table and submits the record straight away
            // through func_8010294C. The function returns without doing anything further.
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_8010294C(c, m);
                return;
            }
            c.V0 = 0x80100000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var _t = c.V0;
                // The table starts at 0x80100000 + 0x114 = 0x80100114 and holds one 4-byte target
                // address per index.
                c.V0 = c.V0 + 0x114;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x114, c.V0, _t);
            }
            {
                var _t = c.V1;
                // The index is scaled by 4 to give a byte offset. For example, index 3 becomes 12,
                // so the entry is read from 0x80100120.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t);
            }
            {
                var _t = c.V1;
                var _v = c.V0;
                c.V1 = _t + _v;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _v);
            }
            c.V0 = mem.ReadU32(c.V1 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0, c.V0);
            // Control passes to whatever address the table entry holds, with the registers already
            // set by the steps above, including V0 as that target.
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Runs the same sequence as func_80102820 but does not store S3 at SP+0x1A, so that
        /// halfword keeps whatever a caller left there. V0 and V1 still go to SP+0x14 and SP+0x16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102824(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x2, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    var _t = c.V0;
                    var _v = c.A2;
                    c.A2 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, _t, _v);
                }
                {
                    var _t = c.V0;
                    var _v = c.A1;
                    c.A1 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t, _v);
                }
            }
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x1E6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            {
                var _t = c.V1;
                c.V0 = c.V1 < 0xE ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0xE, c.V0, _t);
            }
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_8010294C(c, m);
                return;
            }
            c.V0 = 0x80100000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var _t = c.V0;
                c.V0 = c.V0 + 0x114;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x114, c.V0, _t);
            }
            {
                var _t = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t);
            }
            {
                var _t = c.V1;
                var _v = c.V0;
                c.V1 = _t + _v;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _v);
            }
            c.V0 = mem.ReadU32(c.V1 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0, c.V0);
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Runs the same sequence as func_80102820 without the S3 store. V1 and V0 are stored the
        /// other way round here: V1 goes to SP+0x14 and V0 to SP+0x16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102844(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // V1 lands at offset 4 of the record and V0 at offset 6, which is the reverse of
            // func_80102820 and func_80102824.
            mem.WriteU16(c.SP + 0x14, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
            mem.WriteU16(c.SP + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x2, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    var _t = c.V0;
                    var _v = c.A2;
                    c.A2 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, _t, _v);
                }
                {
                    var _t = c.V0;
                    var _v = c.A1;
                    c.A1 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t, _v);
                }
            }
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x1E6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            {
                var _t = c.V1;
                c.V0 = c.V1 < 0xE ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0xE, c.V0, _t);
            }
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_8010294C(c, m);
                return;
            }
            c.V0 = 0x80100000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var _t = c.V0;
                c.V0 = c.V0 + 0x114;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x114, c.V0, _t);
            }
            {
                var _t = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t);
            }
            {
                var _t = c.V1;
                var _v = c.V0;
                c.V1 = _t + _v;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _v);
            }
            c.V0 = mem.ReadU32(c.V1 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0, c.V0);
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Runs only the shared part of the sequence and stores nothing at SP+0x14, SP+0x16 or
        /// SP+0x1A first, so those halfwords must already hold the wanted values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010284C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 - 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x2, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                {
                    var _t = c.V0;
                    var _v = c.A2;
                    c.A2 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, _t, _v);
                }
                {
                    var _t = c.V0;
                    var _v = c.A1;
                    c.A1 = _t - _v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t, _v);
                }
            }
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x1E7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x1E6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            {
                var _t = c.V1;
                c.V0 = c.V1 < 0xE ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0xE, c.V0, _t);
            }
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_8010294C(c, m);
                return;
            }
            c.V0 = 0x80100000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var _t = c.V0;
                c.V0 = c.V0 + 0x114;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x114, c.V0, _t);
            }
            {
                var _t = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t);
            }
            {
                var _t = c.V1;
                var _v = c.V0;
                c.V1 = _t + _v;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _v);
            }
            c.V0 = mem.ReadU32(c.V1 + 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0, c.V0);
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Subtracts 0x28 from V0 and stores its low byte at SP+0x1E. It stores the low byte of S0
        /// at SP+0x1F, then submits the record. Afterwards it advances S2 and S1 by one 10-byte
        /// entry each and stops when the next halfword at S2 equals 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801028F0_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                var _t = c.V0;
                // The wrap works on the full word before truncation. For example, V0 = 0x30 gives
                // 0x08, and V0 = 0x10 gives 0xFFFFFFE8, whose stored low byte is 0xE8.
                c.V0 = c.V0 - 0x28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x28, c.V0, _t);
            }
            // Only the low byte is written, so the Pgxp step marks the memory as invalid instead
            // of tracking a value.
            mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
            mem.WriteU8(c.SP + 0x1F, (byte)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.S0);
            {
                var _t = c.SP;
                // A0 points at the record built in the frame, A1 is taken from S6 and A2 is 0x12.
                // These are the three arguments GsSortFastSprite takes: the sprite, the ordering
                // table and the priority.
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _t);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 0x12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // RA is set to 0x8010295C before the call. func_80102948_stage5 and func_8010294C set
            // the same value.
            c.RA = 0x8010295CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            {
                var _t = c.S2;
                // S2 moves to the next 10-byte entry, and the halfword read from it decides
                // whether another pass follows.
                c.S2 = c.S2 + 0xA;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 0xA, c.S2, _t);
            }
            // The halfword is sign-extended, so only 0x00FF matches the 0xFF end marker. 0xFFFF
            // becomes 0xFFFFFFFF and does not match.
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            c.V0 = 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // If the halfword is not the marker, S1 also steps forward by 10 so that S1 and S2
            // stay paired on the same entry, and control goes to func_80102654.
            if (c.V1 != c.V0)
            {
                {
                    var _t = c.S1;
                    c.S1 = c.S1 + 0xA;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0xA, c.S1, _t);
                }
                func_80102654(c, m);
                return;
            }
            {
                // S1 advances even on the final pass, but the restore below overwrites it straight
                // away.
                var _t = c.S1;
                c.S1 = c.S1 + 0xA;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0xA, c.S1, _t);
            }
            // Restores RA and S6 down to S0 from the frame slots at SP+0x5C to SP+0x40, four bytes
            // apart. This must happen before SP is raised, because the loads are relative to the
            // current SP.
            c.RA = mem.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x5C, c.RA);
            c.S6 = mem.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x58, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x54, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x50, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x4C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
            {
                var _t = c.SP;
                // Pops the 0x60-byte frame. After this, the record and the saved slots at SP+0x10
                // to SP+0x5F lie above the caller's SP.
                c.SP = c.SP + 0x60;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x60, c.SP, _t);
            }
        }

        /// <summary>
        /// Stores the low byte of V0 at SP+0x1F, leaving SP+0x1E as it is, then submits the record
        /// with the same arguments as func_801028F0_stage5. It does not advance S1 or S2
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102948_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A byte store, so Pgxp invalidates the memory at SP+0x1F instead of tracking a value.
            mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
            {
                var _t = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _t);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 0x12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8010295CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }

        /// <summary>
        /// Submits the record at SP+0x10 as it stands, with A1 from S6 and A2 = 0x12. It is the
        /// path taken when the halfword at S2 is outside the table range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010294C(CpuContext c, IMemory m)
        {
            {
                var _t = c.SP;
                // This method never casts m. It only reads SP and S6, and it overwrites A0, A1, A2
                // and RA, including any A1 and A2 values mirrored earlier in the sequence.
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, _t);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 0x12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8010295CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
    }
}
