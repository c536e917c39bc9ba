/*
 * Advances one object each call, and only while that object's word at offset 88, divided by 256,
 * stays within 384 of a signed halfword held in global memory. While the object's state byte at
 * offset 5 is nonzero, it walks 84 records of 180 bytes and adds a shared global step word to a
 * field in each record of type 14, 16 or 130. It then dispatches on the state byte to one of four
 * stage helpers or an inline countdown. That countdown shrinks the step and moves the object to
 * state 3. Last, while the state is nonzero, it adds the step to a second global word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Emulated routine. A0 carries the object pointer. Callee-saved registers S0 to S5 and RA
        /// are kept in a 48-byte stack frame and restored before return, so callers see them
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A0FC_stage2(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            uint of = c.SP;
            c.SP = c.SP-48;
            // Each PgxpCpu call repeats the register or memory operation just done for the
            // precision-tracking layer, using MIPS register numbers (29 is SP, 31 is RA, 16 to 21
            // are S0 to S5). Removing or reordering these lets the tracked values drift from the
            // real registers.
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-48), c.SP, of);}
            e.WriteU32(c.SP+28, c.S3);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.SP+28, c.S3);}
            // S3 keeps the object pointer for the whole routine, because A0 is overwritten before
            // every call below.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking){PgxpCpu.Move(19, 4, c.S3);}
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            e.WriteU32(c.SP+40, c.RA);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP+40, c.RA);}
            e.WriteU32(c.SP+36, c.S5);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(21, c.SP+36, c.S5);}
            e.WriteU32(c.SP+32, c.S4);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(20, c.SP+32, c.S4);}
            e.WriteU32(c.SP+24, c.S2);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP+24, c.S2);}
            e.WriteU32(c.SP+20, c.S1);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP+20, c.S1);}
            e.WriteU32(c.SP+16, c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP+16, c.S0);}
            // Signed position word of the object. It is divided by 256 below.
            c.V1 = e.ReadU32(c.S3+88);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S3+88, c.V1);}
            // For negative values, 255 is added before the arithmetic shift so the division rounds
            // toward zero. For example, -300 becomes -45, then -45 >> 8 gives -1. Without the
            // adjustment, -300 >> 8 would give -2.
            if ((int)c.V1 < 0)
            {
                uint listBase = c.V0;
                // S1 becomes the address of the first 180-byte record. Both branches set it the
                // same way, because only the rounding step differs.
                c.S1 = c.V0 - 22456u;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 2, (short)-22456, c.S1, listBase);}
                uint rawPosition = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, (short)255, c.V1, rawPosition);}
            }
            else
            {
                uint listBase = c.V0;
                c.S1 = c.V0 - 22456u;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 2, (short)-22456, c.S1, listBase);}
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            uint address1 = c.V0 - 28088u;
            // Signed halfword, sign-extended, which serves as the base of the range check.
            c.V0 = (uint)(short)e.ReadU16(address1);
            if (Pgxp.CpuTracking){PgxpCpu.Lh(2, address1, c.V0);}
            uint unshifted = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking){PgxpCpu.Sra(3, 3, 8, c.V1, unshifted);}
            uint limitBase = c.V0;
            c.V0 = c.V0 + 384u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, (short)384, c.V0, limitBase);}
            uint limit = c.V0;
            uint position = c.V1;
            // Everything up to the epilogue is skipped when base + 384 < position, in signed
            // terms. For example, base 100 gives a limit of 484: position 484 proceeds, position
            // 485 returns at once.
            c.V0 = (int)(limit) < (int)(position) ? 1u : 0u;
            if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 3, c.V0, limit, position);}
            if (c.V0 == 0u)
            {
                // State byte of the object. Zero skips the record walk and the step addition at
                // the end, but the dispatch below still runs and sends state 0 to func_801099F4.
                c.V0 = e.ReadU8(c.S3+5);
                if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                if (c.V0 != 0u)
                {
                    // S2 counts records from 0 to 84, and S4 holds the clamp value 56320 for
                    // type-130 records.
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking){PgxpCpu.Move(18, 0, c.S2);}
                    c.S5 = 2147876864u;
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(21, c.S5);}
                    uint zero = 0u;
                    c.S4 = 56320u;
                    if (Pgxp.CpuTracking){PgxpCpu.Ori(20, 0, (ushort)0xDC00, c.S4, zero);}
                    uint entryBase = c.S1;
                    // S0 points at the word at offset 92 of the current record. The record's type
                    // byte is at S0 - 91, which is record offset 1.
                    c.S0 = c.S1 + 92u;
                    if (Pgxp.CpuTracking){PgxpCpu.Addi(16, 17, (short)92, c.S0, entryBase);}
                    while (true)
                    {
                        // Interrupts are polled once per record, so emulated interrupts still run
                        // during this 84-pass loop.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V1 = e.ReadU8(c.S0-91u);
                        if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                        bool moving;
                        // Types 14 and 16 take the same path. Any other type leaves V0 at 130,
                        // which the type-130 check after this block uses as its compare value.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            moving = true;
                        }
                        else
                        {
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            moving = c.V1 == c.V0;
                            c.V0 = 130u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                        }
                        if (moving)
                        {
                            c.V1 = e.ReadU32(c.S0);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S0, c.V1);}
                            c.V0 = e.ReadU32(c.S5 - 28084u);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.S5 - 28084u, c.V0);}
                            uint entryPosition = c.V1;
                            uint entrySpeed = c.V0;
                            // The shared step word is added to the record word. The sum is stored
                            // whether or not the check below succeeds.
                            c.V1 = entryPosition + entrySpeed;
                            if (Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 2, c.V1, entryPosition, entrySpeed);}
                            c.V0 = 65536;
                            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                            uint bound = c.V0;
                            uint moved = c.V1;
                            // Only a sum strictly above 65536 (signed) calls func_80029498 with A0
                            // set to this record's base. A sum of exactly 65536 does not.
                            c.V0 = (int)(bound) < (int)(moved) ? 1u : 0u;
                            if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 3, c.V0, bound, moved);}
                            e.WriteU32(c.S0, c.V1);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(3, c.S0, c.V1);}
                            if (c.V0 != 0u)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
                                c.RA = 2148573620u;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                                CastlevaniaChronicles_main.func_80029498(c, m);
                            }
                            // The type byte is read again after the possible call, so the 130
                            // check below uses the value as it stands then.
                            c.V1 = e.ReadU8(c.S0-91u);
                            if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                            c.V0 = 130u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                        }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = e.ReadU32(c.S0);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.S0, c.V0);}
                            c.V1 = e.ReadU32(c.S5 - 28084u);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S5 - 28084u, c.V1);}
                            uint current = c.V0;
                            uint step = c.V1;
                            // Type-130 records also add the step, but they are capped at 56320
                            // instead of calling out. For example, 56000 + 500 = 56500, which is
                            // written and then replaced with 56320.
                            c.V0 = current + step;
                            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 3, c.V0, current, step);}
                            e.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.S0, c.V0);}
                            uint cap = c.S4;
                            uint advanced = c.V0;
                            c.V0 = (int)(cap) < (int)(advanced) ? 1u : 0u;
                            if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 20, 2, c.V0, cap, advanced);}
                            if (c.V0 != 0u)
                            {
                                e.WriteU32(c.S0, c.S4);
                                if (Pgxp.CpuTracking){PgxpCpu.Sw(20, c.S0, c.S4);}
                            }
                        }
                        uint oldS0 = c.S0;
                        // S0 and S1 both advance by one 180-byte record. S1 is advanced only when
                        // the loop continues, so the final increment after the break keeps it in
                        // step.
                        c.S0 = c.S0 + 180u;
                        if (Pgxp.CpuTracking){PgxpCpu.Addi(16, 16, (short)180, c.S0, oldS0);}
                        uint oldS2 = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking){PgxpCpu.Addi(18, 18, (short)1, c.S2, oldS2);}
                        uint count = c.S2;
                        // The loop ends once 84 records have been processed.
                        c.V0 = (int)(c.S2) < 84 ? 1u : 0u;
                        if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 18, (short)84, c.V0, count);}
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint oldS1 = c.S1;
                        c.S1 = c.S1 + 180u;
                        if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 17, (short)180, c.S1, oldS1);}
                    }
                    uint lastS1 = c.S1;
                    c.S1 = c.S1 + 180u;
                    if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 17, (short)180, c.S1, lastS1);}
                }
                // The state byte is read again, because the record walk does not guard against it
                // having changed.
                c.V1 = e.ReadU8(c.S3+5);
                if (Pgxp.CpuTracking){PgxpCpu.Invalidate(3);}
                c.V0 = 1u;
                if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                // State 1 calls func_80109D10 with the object. The Slti result in this branch is
                // not used afterwards.
                if (c.V1 == c.V0)
                {
                    uint phase = c.V1;
                    c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, (short)2, c.V0, phase);}
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
                    c.RA = 2148573780u;
                    if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                    func_80109D10(c, m);
                }
                else
                {
                    uint phase = c.V1;
                    c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, (short)2, c.V0, phase);}
                    // States of 2 and above go to the inner checks. State 0 is the only value
                    // below 2, because the byte is read unsigned.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            c.V1 = 2148597760u;
                            if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                            uint tableBase = c.V1;
                            // Base of a table with 6-byte entries, indexed by the object's word at
                            // offset 124.
                            c.V1 = c.V1 - 5756u;
                            if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, (short)(-5756), c.V1, tableBase);}
                            // The counter at offset 132 is incremented and stored back. It is then
                            // compared with the first halfword of the current table entry.
                            c.A1 = e.ReadU32(c.S3+132);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S3+132, c.A1);}
                            c.A0 = e.ReadU32(c.S3+124);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(4, c.S3+124, c.A0);}
                            uint oldA1 = c.A1;
                            c.A1 = c.A1 + 1u;
                            if (Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)1, c.A1, oldA1);}
                            uint index = c.A0;
                            // Offset = index * 6, computed as (index * 2 + index) * 2. Index 4
                            // gives byte offset 24.
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 1, c.V0, index);}
                            uint doubled = c.V0;
                            uint single = c.A0;
                            c.V0 = doubled + single;
                            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 4, c.V0, doubled, single);}
                            uint tripled = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 1, c.V0, tripled);}
                            uint offset = c.V0;
                            uint table = c.V1;
                            c.V0 = offset + table;
                            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 3, c.V0, offset, table);}
                            e.WriteU32(c.S3+132, c.A1);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(5, c.S3+132, c.A1);}
                            uint address2 = c.V0;
                            // This read is zero-extended, so the halfword compares as 0 to 65535
                            // against the new counter.
                            c.V0 = e.ReadU16(address2);
                            if (Pgxp.CpuTracking){PgxpCpu.Lh(2, address2, c.V0);}
                            // When the counter reaches the entry's value, func_80109C18 runs with
                            // the object, and then the table index at offset 124 advances to the
                            // next entry.
                            if (c.A1 == c.V0)
                            {
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
                                c.RA = 2148573852;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                                func_80109C18(c, m);
                                c.V0 = e.ReadU32(c.S3+124);
                                if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.S3+124, c.V0);}
                                uint oldIndex = c.V0;
                                c.V0 = c.V0 + 1u;
                                if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, (short)1, c.V0, oldIndex);}
                                e.WriteU32(c.S3+124, c.V0);
                                if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.S3+124, c.V0);}
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                            }
                            else
                            {
                                c.V1 = 2147876864;
                                if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                            }
                            // The shared step word is reduced by 8 on every state-2 call. It is
                            // the same word the record loop adds and the final block accumulates.
                            c.V0 = e.ReadU32(c.V1 - 28084u);
                            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1 - 28084u, c.V0);}
                            uint speedBefore = c.V0;
                            c.V0 = c.V0 - 8u;
                            if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, (short)(-8), c.V0, speedBefore);}
                            e.WriteU32(c.V1 - 28084u, c.V0);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.V1 - 28084u, c.V0);}
                            uint speedAfter = c.V0;
                            // Once the step falls below 256, it is raised back to 256 and the
                            // state becomes 3. For example, 260 becomes 252, which is clamped to
                            // 256, and the object enters state 3.
                            c.V0 = (int)(c.V0) < 256 ? 1u : 0u;
                            if (Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, (short)256, c.V0, speedAfter);}
                            if (c.V0 == 0u)
                            {
                                c.V0 = 256u;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            }
                            else
                            {
                                c.V0 = 256u;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                                e.WriteU32(c.V1 - 28084u, c.V0);
                                if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.V1 - 28084u, c.V0);}
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                                e.WriteU8(c.S3+5, (byte)c.V0);
                                if (Pgxp.CpuTracking){PgxpCpu.InvalidateMem(c.S3+5, c.V0);}
                            }
                        }
                        else
                        {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            // State 3 calls func_80109E60 with the object. States above 3 do
                            // nothing here.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
                                c.RA = 2148573924u;
                                if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                                func_80109E60(c, m);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                        // Only state 0 reaches func_801099F4, since state 1 was handled above.
                        if (c.V1 == 0u)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
                            c.RA = 2148573764u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                            func_801099F4(c, m);
                        }
                    }
                }
                // The state is read once more, because the helper called above may have changed
                // it. Either way, A0 leaves holding the same constant base.
                c.V0 = e.ReadU8(c.S3+5);
                if (Pgxp.CpuTracking){PgxpCpu.Invalidate(2);}
                if (c.V0 == 0u)
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                }
                else
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                    c.V0 = e.ReadU32(c.A0 - 5568u);
                    if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A0 - 5568u, c.V0);}
                    uint address3 = c.V1 - 28084u;
                    c.V1 = e.ReadU32(address3);
                    if (Pgxp.CpuTracking){PgxpCpu.Lw(3, address3, c.V1);}
                    uint scroll = c.V0;
                    uint delta = c.V1;
                    // The word at base - 5568 grows by the current step, after any state-2
                    // decrement made earlier in this call.
                    c.V0 = scroll + delta;
                    if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 3, c.V0, scroll, delta);}
                    e.WriteU32(c.A0 - 5568u, c.V0);
                    if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A0 - 5568u, c.V0);}
                }
            }
            // The epilogue reloads RA and S0 to S5 from the frame, then releases the 48 bytes.
            // This mirrors the prologue's saves exactly.
            c.RA = e.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 40, c.RA);}
            c.S5 = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(21, c.SP + 36, c.S5);}
            c.S4 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(20, c.SP + 32, c.S4);}
            c.S3 = e.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(19, c.SP + 28, c.S3);}
            c.S2 = e.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 24, c.S2);}
            c.S1 = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 20, c.S1);}
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 16, c.S0);}
            uint frame = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)48, c.SP, frame);}
        }
    }
}
