/*
 * Sorts a few sprites for one record, chosen by bytes in that record. It opens a 256-byte stack
 * frame and copies seven constant tables from offsets 3584 to 3725 past the base 2148532224 into
 * that frame. It then passes the record pointer (A1) to func_80027134, and stops without drawing
 * if V0 comes back as -1. Otherwise func_80028638 turns the record's words at offsets 88 and 92
 * into two 32-bit position words at SP+224 and SP+228. The record's bytes 2, 5, 6, 8 and 9 then
 * decide which sprites are built in the shared record at SP+16 and sorted through
 * GsSortFlipSprite, with A0 passed through as the ordering-table argument. Every register and
 * memory step is repeated to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes the guest register file in c and guest memory in m, and reads its two arguments
        /// from A0 and A1. Before returning at L9 it puts back RA, S0 to S3 and SP as they were on
        /// entry. A0 is passed unchanged as the second argument of each GsSortFlipSprite call,
        /// which is the ordering-table parameter in libgs. A1 points at a record, and its bytes 2,
        /// 5, 6, 8 and 9 and its words at 88 and 92 drive every decision below. NoInlining stops
        /// the JIT from inlining this large body into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010FC50(CpuContext c, IMemory m)
        {
            // Every memory access below goes through e. The cast throws InvalidCastException when
            // m is not a PSMemory, so callers must pass that type.
            PSMemory e = (PSMemory)m;
            // p keeps SP from before the frame is opened, so PgxpCpu.Addi gets both the source
            // value and the result. The other short locals below (s, u, v, x, y and the rest) do
            // the same job for later register updates: each one captures a source value before the
            // same register is overwritten, as in V0 = V0 - 8.
            uint p = c.SP;
            // Opens a 256-byte frame. The layout used below is: SP+16..43 is the sprite record
            // passed to GsSortFlipSprite, SP+56..217 hold the seven copied tables, SP+224 and
            // SP+228 hold the x and y position words, and SP+232..251 hold the saved S0, S1, S2,
            // S3 and RA. Offsets from 0 to 15 are not touched here.
            c.SP -= 256;
            // Each Pgxp.CpuTracking block repeats the operation just done for the PGXP tracker,
            // using MIPS register numbers: 2 and 3 for V0 and V1, 4 to 7 for A0 to A3, 8 to 14 for
            // T0 to T6, 16 to 19 for S0 to S3, 29 for SP and 31 for RA. Guest state does not
            // depend on these blocks. If one is removed while tracking is on, the tracker's record
            // of that register or memory word goes stale.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -256, c.SP, p);
            }
            // S3 is callee-saved, so its incoming value is parked at SP+244 before the register is
            // reused. The five saves are mixed in with other setup, but all of them happen before
            // the first call, and L9 reads them back from the same slots.
            e.WriteU32(c.SP + 244, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 244, c.S3);
            }
            // S3 holds the first argument for the whole function, because A0 is rebuilt for every
            // call. S3 is moved into A1 just before each GsSortFlipSprite call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 4, c.S3);
            }
            e.WriteU32(c.SP + 236, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 236, c.S1);
            }
            // S1 holds the record pointer, because A1 is overwritten by the copy loops and by each
            // call's argument setup. Every record field below is read through S1.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            // V0 is set to the base 2148532224, and every table source below is an offset from it.
            // V1 = base+3632 is the source of the 60-byte offset table, and it stays untouched
            // until the alignment test before the copy loops.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint s = c.V0;
            c.V1 = c.V0 + 3632;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, 3632, c.V1, s);
            }
            // V0 gets the same base again. Here it only serves as the base for T6 below, so the
            // reload changes nothing except what PGXP is told.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // RA has to be in the frame before the calls below set it to their own return
            // addresses. L9 restores it from SP+248.
            e.WriteU32(c.SP + 248, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 248, c.RA);
            }
            // S2 and S0 are callee-saved too, and both are reused below. S2 becomes the SP+192
            // table base. S0 becomes the SP+176 table base and later holds table entries or record
            // byte 8. Their caller values are parked at SP+240 and SP+232.
            e.WriteU32(c.SP + 240, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 240, c.S2);
            }
            e.WriteU32(c.SP + 232, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 232, c.S0);
            }
            // First table: T6 = base+3584, and 14 bytes are copied from there to SP+56..69.
            uint u = c.V0;
            c.T6 = c.V0 + 3584;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3584, c.T6, u);
            }
            // Each ReadWordLeft/ReadWordRight pair, with addresses a+3 and a, merges the four
            // little-endian bytes that start at a into one 32-bit register, whatever the alignment
            // of a. Using only one half would leave bytes of the register's old value in the
            // result. PGXP marks the register as unknown after each half instead of modelling the
            // merge.
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = e.ReadWordLeft(c.T5, c.T6 + 11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            c.T5 = e.ReadWordRight(c.T5, c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            // WriteWordLeft at d+3 and WriteWordRight at d together store all four bytes of the
            // register starting at d, with no need for d to be aligned. This puts the table into
            // the frame byte for byte.
            e.WriteWordLeft(c.SP + 59, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 59, c.T3);
            }
            e.WriteWordRight(c.SP + 56, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 56, c.T3);
            }
            e.WriteWordLeft(c.SP + 63, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 63, c.T4);
            }
            e.WriteWordRight(c.SP + 60, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 60, c.T4);
            }
            e.WriteWordLeft(c.SP + 67, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 67, c.T5);
            }
            e.WriteWordRight(c.SP + 64, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 64, c.T5);
            }
            // The last two bytes are loaded with sign extension, but only their low 8 bits are
            // stored back. Their sign therefore has no effect on the copy.
            c.T3 = (uint)(sbyte)e.ReadU8(c.T6 + 12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = (uint)(sbyte)e.ReadU8(c.T6 + 13);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            // SP+56 now holds 14 bytes, read later as seven two-byte pairs. For pair k, byte 2k
            // becomes the sprite's u and byte 2k+1 its width. k comes from the SP+176 table,
            // indexed by record byte 8.
            e.WriteU8(c.SP + 68, (byte)c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 68, c.T3);
            }
            e.WriteU8(c.SP + 69, (byte)c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 69, c.T4);
            }
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint v = c.V0;
            // Second table: 18 bytes from base+3600 to SP+72..89. They are read later as six
            // three-byte triples (u, v, width), located at SP+72 plus 3 times an index taken from
            // the SP+192 table.
            c.T6 = c.V0 + 3600;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3600, c.T6, v);
            }
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = e.ReadWordLeft(c.T5, c.T6 + 11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            c.T5 = e.ReadWordRight(c.T5, c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 75, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 75, c.T3);
            }
            e.WriteWordRight(c.SP + 72, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 72, c.T3);
            }
            e.WriteWordLeft(c.SP + 79, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 79, c.T4);
            }
            e.WriteWordRight(c.SP + 76, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 76, c.T4);
            }
            e.WriteWordLeft(c.SP + 83, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 83, c.T5);
            }
            e.WriteWordRight(c.SP + 80, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 80, c.T5);
            }
            // Bytes 12..15 of this table are copied as one more unaligned word. Bytes 16 and 17
            // are copied one at a time, which completes the 18 bytes.
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 15);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6 + 12);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = (uint)(sbyte)e.ReadU8(c.T6 + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = (uint)(sbyte)e.ReadU8(c.T6 + 17);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 87, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 87, c.T3);
            }
            e.WriteWordRight(c.SP + 84, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 84, c.T3);
            }
            e.WriteU8(c.SP + 88, (byte)c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 88, c.T4);
            }
            e.WriteU8(c.SP + 89, (byte)c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 89, c.T5);
            }
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint x = c.V0;
            // Third table: 12 bytes from base+3620 to SP+96..107. They are read later as three
            // four-byte quads (u, v, width, height). Quad n sits at SP+96+4n, with n taken from
            // the SP+208 table. The last branch uses quad 0 directly.
            c.T6 = c.V0 + 3620;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3620, c.T6, x);
            }
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = e.ReadWordLeft(c.T5, c.T6 + 11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            c.T5 = e.ReadWordRight(c.T5, c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 99, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 99, c.T3);
            }
            e.WriteWordRight(c.SP + 96, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 96, c.T3);
            }
            e.WriteWordLeft(c.SP + 103, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 103, c.T4);
            }
            e.WriteWordRight(c.SP + 100, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 100, c.T4);
            }
            e.WriteWordLeft(c.SP + 107, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 107, c.T5);
            }
            e.WriteWordRight(c.SP + 104, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 104, c.T5);
            }
            // Fourth table: 60 bytes from base+3632 to SP+112..171. The low two bits of the source
            // address pick the loop: 0 selects the plain word loop and any other value the
            // unaligned loop. The base and 3632 are both multiples of 4, so the test gives 0 and
            // the word loop runs. The 60 bytes are later read as ten 6-byte records of three
            // signed halfwords, with record r at SP+112+6r.
            uint y = c.V1;
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, 3, c.V0, y);
            }
            uint dw, dx, dy;
            // Aligned case: only the destination SP+112 is set here, and control falls through to
            // the word loop after this if/else.
            if (c.V0 == 0)
            {
                dw = c.SP;
                c.A1 = c.SP + 112;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 112, c.A1, dw);
                }
            }
            else
            {
                // Unaligned case: A1 is the destination, and V0 = source + 48 marks where the loop
                // stops, after three 16-byte blocks.
                dx = c.SP;
                c.A1 = c.SP + 112;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 112, c.A1, dx);
                }
                dy = c.V1;
                c.V0 = c.V1 + 48;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 48, c.V0, dy);
                }
                do
                {
                    // Interrupts.Poll is called with c and m once per 16-byte block, before the
                    // block is copied. Both copy loops do this.
                    Interrupts.Poll(c, m);
                    // Four unaligned words in T3..T6 cover the 16-byte block. T6 can be reused
                    // because the third table's address is no longer needed.
                    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(11);
                    }
                    c.T3 = e.ReadWordRight(c.T3, c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(11);
                    }
                    c.T4 = e.ReadWordLeft(c.T4, c.V1 + 7);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(12);
                    }
                    c.T4 = e.ReadWordRight(c.T4, c.V1 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(12);
                    }
                    c.T5 = e.ReadWordLeft(c.T5, c.V1 + 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(13);
                    }
                    c.T5 = e.ReadWordRight(c.T5, c.V1 + 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(13);
                    }
                    c.T6 = e.ReadWordLeft(c.T6, c.V1 + 15);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(14);
                    }
                    c.T6 = e.ReadWordRight(c.T6, c.V1 + 12);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(14);
                    }
                    // The block is stored at A1 with unaligned stores, so the destination's
                    // alignment does not matter on this path either.
                    e.WriteWordLeft(c.A1 + 3, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 3, c.T3);
                    }
                    e.WriteWordRight(c.A1, c.T3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1, c.T3);
                    }
                    e.WriteWordLeft(c.A1 + 7, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 7, c.T4);
                    }
                    e.WriteWordRight(c.A1 + 4, c.T4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 4, c.T4);
                    }
                    e.WriteWordLeft(c.A1 + 11, c.T5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 11, c.T5);
                    }
                    e.WriteWordRight(c.A1 + 8, c.T5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 8, c.T5);
                    }
                    e.WriteWordLeft(c.A1 + 15, c.T6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 15, c.T6);
                    }
                    e.WriteWordRight(c.A1 + 12, c.T6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A1 + 12, c.T6);
                    }
                    // The source advances first and is compared with the end marker. A1 advances
                    // only when another pass follows, which is why the exit path adds 16 to A1
                    // after the loop. Trace: V1 runs through base+3648, 3664 and 3680, so the
                    // passes write SP+112, SP+128 and SP+144, and the loop exits with A1 still at
                    // SP+144.
                    uint ec = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, ec);
                    }
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    uint ed = c.A1;
                    c.A1 = c.A1 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 16, c.A1, ed);
                    }
                } while (true);
                // Moves A1 to SP+160, where the last 12 bytes of the table go.
                uint ee = c.A1;
                c.A1 = c.A1 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 16, c.A1, ee);
                }
                // V0 held the end marker, so the base is rebuilt for the table copies that follow
                // L0. Both arms of the tracking test jump to L0; the test only decides whether
                // PGXP hears about the load.
                c.V0 = 2148532224;
                if (!Pgxp.CpuTracking)
                {
                    goto L0;
                }
                PgxpCpu.Lui(2, c.V0);
                goto L0;
            }
            // Word-loop case: the end marker is again source + 48.
            uint ef = c.V1;
            c.V0 = c.V1 + 48;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, 48, c.V0, ef);
            }
            do
            {
                // This loop uses the same 16-byte block scheme as the unaligned loop, but with
                // plain 32-bit reads and writes. It is chosen only when the source's low two bits
                // were 0.
                Interrupts.Poll(c, m);
                c.T3 = e.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.V1, c.T3);
                }
                c.T4 = e.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(12, c.V1 + 4, c.T4);
                }
                c.T5 = e.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(13, c.V1 + 8, c.T5);
                }
                c.T6 = e.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(14, c.V1 + 12, c.T6);
                }
                e.WriteU32(c.A1, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.A1, c.T3);
                }
                e.WriteU32(c.A1 + 4, c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(12, c.A1 + 4, c.T4);
                }
                e.WriteU32(c.A1 + 8, c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(13, c.A1 + 8, c.T5);
                }
                e.WriteU32(c.A1 + 12, c.T6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(14, c.A1 + 12, c.T6);
                }
                // Exit rule as in the unaligned loop: after three passes V1 equals V0 and A1 is
                // left at SP+144.
                uint eg = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 16, c.V1, eg);
                }
                if (c.V1 == c.V0)
                {
                    break;
                }
                uint eh = c.A1;
                c.A1 = c.A1 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 16, c.A1, eh);
                }
            } while (true);
            // Moves A1 to SP+160 and reloads the base into V0, as the unaligned path does before
            // its jump, so L0 sees the same registers on either path.
            uint ei = c.A1;
            c.A1 = c.A1 + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 16, c.A1, ei);
            }
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // L0: both copy paths arrive here with V1 = base+3680, A1 = SP+160 and V0 = base. The
            // last 12 bytes are copied with unaligned access whichever loop ran, which completes
            // SP+112..171.
            L0:
            c.T3 = e.ReadWordLeft(c.T3, c.V1 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.V1 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.V1 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = e.ReadWordLeft(c.T5, c.V1 + 11);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            c.T5 = e.ReadWordRight(c.T5, c.V1 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.A1 + 3, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 3, c.T3);
            }
            e.WriteWordRight(c.A1, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1, c.T3);
            }
            e.WriteWordLeft(c.A1 + 7, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 7, c.T4);
            }
            e.WriteWordRight(c.A1 + 4, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 4, c.T4);
            }
            e.WriteWordLeft(c.A1 + 11, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 11, c.T5);
            }
            e.WriteWordRight(c.A1 + 8, c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 8, c.T5);
            }
            // Fifth table: 9 bytes from base+3692 to SP+176..184. Record byte 8 indexes it to get
            // the pair number k used by the first sprite branch.
            uint ej = c.V0;
            c.T6 = c.V0 + 3692;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3692, c.T6, ej);
            }
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = (uint)(sbyte)e.ReadU8(c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 179, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 179, c.T3);
            }
            e.WriteWordRight(c.SP + 176, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 176, c.T3);
            }
            e.WriteWordLeft(c.SP + 183, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 183, c.T4);
            }
            e.WriteWordRight(c.SP + 180, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 180, c.T4);
            }
            e.WriteU8(c.SP + 184, (byte)c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 184, c.T5);
            }
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Sixth table: 10 bytes from base+3704 to SP+192..201. Record byte 8 indexes it to get
            // the triple number for the SP+72 sprites.
            uint cpu = c.V0;
            c.T6 = c.V0 + 3704;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3704, c.T6, cpu);
            }
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = (uint)(sbyte)e.ReadU8(c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 195, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 195, c.T3);
            }
            e.WriteWordRight(c.SP + 192, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 192, c.T3);
            }
            e.WriteWordLeft(c.SP + 199, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 199, c.T4);
            }
            e.WriteWordRight(c.SP + 196, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 196, c.T4);
            }
            e.WriteU8(c.SP + 200, (byte)c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 200, c.T5);
            }
            // Byte 9 of the source is copied on its own, as the tenth entry at SP+201. The seventh
            // table below ends the same way at SP+217.
            c.T3 = (uint)(sbyte)e.ReadU8(c.T6 + 9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            e.WriteU8(c.SP + 201, (byte)c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 201, c.T3);
            }
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Seventh table: 10 bytes from base+3716 to SP+208..217. Record byte 8 indexes it to
            // get the quad number for the SP+96 sprite.
            uint dzi = c.V0;
            c.T6 = c.V0 + 3716;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(14, 2, 3716, c.T6, dzi);
            }
            c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T3 = e.ReadWordRight(c.T3, c.T6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T4 = e.ReadWordRight(c.T4, c.T6 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(12);
            }
            c.T5 = (uint)(sbyte)e.ReadU8(c.T6 + 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(13);
            }
            e.WriteWordLeft(c.SP + 211, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 211, c.T3);
            }
            e.WriteWordRight(c.SP + 208, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 208, c.T3);
            }
            e.WriteWordLeft(c.SP + 215, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 215, c.T4);
            }
            e.WriteWordRight(c.SP + 212, c.T4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 212, c.T4);
            }
            e.WriteU8(c.SP + 216, (byte)c.T5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 216, c.T5);
            }
            c.T3 = (uint)(sbyte)e.ReadU8(c.T6 + 9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(11);
            }
            e.WriteU8(c.SP + 217, (byte)c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 217, c.T3);
            }
            // All tables are now in place. func_80027134 gets the record pointer in A0. From here
            // on the code relies on S0 to S3 keeping their values across calls, as the MIPS
            // convention for S registers requires.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // RA is set to a fixed guest address just past this call site, the value a MIPS jal
            // would leave, so any callee code that saves or reads RA sees a matching return
            // address. Every later call sets RA to its own address in the same way.
            c.RA = 2148597444;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            uint dzj = c.SP;
            // S0 = SP+176, the fifth table's base, used by the first sprite branch.
            c.S0 = c.SP + 176;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 29, 176, c.S0, dzj);
            }
            // V1 = 0xFFFFFFFF, which is -1 as a signed word, for comparison with V0 as
            // func_80027134 left it.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            uint dzk, dzl, dzm, dzn, dzo, dzp, dzq, dzr, dzs, dzt, dzu, dzv, dzw, dzx, dzy, dzz, eaa, eab, eac, ead, eae, eaf, eag, eah, eai, eaj, eak, eal, eam, ean, eao, eap, eaq, ear, eas, eat, eau, eav, eaw, eax, eay, eaz, eba, ebb, ebc, ebd, ebe, ebf, ebg, ebh, ebi, ebj, ebk, ebl, ebm, ebn, ebo, ebp, ebq, ebr, ebs, ebt, ebu, ebv, ebw, ebx, eby, ebz, eca, ecb, ecc, ecd, ece, ecf, ecg, ech, eci, ecj, eck, ecl, ecm, ecn, eco, ecp, ecq, ecr, ecs, ect, ecu, ecv, ecw, ecx, ecy, ecz, eda, edb, edc, edd, ede, edf, edg, edh, edi, edj, edk, edl, edm, edn, edo, edp, edq, edr, eds, edt, edu, edv, edw, edx, edy;
            // If V0 is -1, only S2 is set and control falls through to L9, so nothing is sorted.
            // Any other value enters the drawing branch. Both arms set S2 to SP+192, so S2 holds
            // that address either way.
            if (c.V0 == c.V1)
            {
                dzk = c.SP;
                c.S2 = c.SP + 192;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 29, 192, c.S2, dzk);
                }
            }
            else
            {
                dzl = c.SP;
                c.S2 = c.SP + 192;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 29, 192, c.S2, dzl);
                }
                dzm = c.SP;
                // func_80028638 gets the record's words at offsets 88 and 92 in A0 and A1, and the
                // addresses of the frame words SP+224 and SP+228 in A2 and A3. Afterwards those
                // two words are read back as the base x and base y positions that feed the x field
                // at SP+20 and the y field at SP+22 of each sprite.
                c.A2 = c.SP + 224;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 224, c.A2, dzm);
                }
                c.A0 = e.ReadU32(c.S1 + 88);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 88, c.A0);
                }
                c.A1 = e.ReadU32(c.S1 + 92);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S1 + 92, c.A1);
                }
                dzn = c.SP;
                c.A3 = c.SP + 228;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 228, c.A3, dzn);
                }
                c.RA = 2148597480;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The y word is lowered by 8 straight after the call, so each sprite here is
                // placed relative to y - 8. Example: a value of 140 read back is stored as 132.
                c.V0 = e.ReadU32(c.SP + 228);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 228, c.V0);
                }
                dzo = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -8, c.V0, dzo);
                }
                e.WriteU32(c.SP + 228, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 228, c.V0);
                }
                // Gate: record byte 2 must be nonzero, otherwise control goes straight to L9.
                c.V0 = e.ReadU8(c.S1 + 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0)
                {
                    // Gate: record byte 9 must be zero. A nonzero value also ends at L9 without
                    // sorting anything.
                    c.V0 = e.ReadU8(c.S1 + 9);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == 0)
                    {
                        // Clears the halfwords at SP+40 and SP+42. These are mx and my in libgs's
                        // GsSPRITE layout, which the offsets of the other fields written here
                        // match. Nothing later writes them, so they stay 0 for every sprite in
                        // this call.
                        e.WriteU16(c.SP + 42, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(0, c.SP + 42, 0);
                        }
                        e.WriteU16(c.SP + 40, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(0, c.SP + 40, 0);
                        }
                        // Record byte 5 selects what is sorted, as long as no call changes that
                        // byte. Values 0 and 1 sort only the sprite below, 3 runs the SP+72/SP+96
                        // branch, 2 and 4 run the final branch, and any other value sorts nothing.
                        // The unsigned less-than-2 test picks out 0 and 1.
                        c.V0 = e.ReadU8(c.S1 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        dzp = c.V0;
                        c.V0 = c.V0 < 2 ? 1U : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 2, 2, c.V0, dzp);
                        }
                        // Byte 5 is 2 or more: the sprite is skipped. A0 is set to SP+16 on both
                        // arms.
                        if (c.V0 == 0)
                        {
                            dzq = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, 16, c.A0, dzq);
                            }
                        }
                        else
                        {
                            dzr = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, 16, c.A0, dzr);
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 19, c.A1);
                            }
                            // The third argument of GsSortFlipSprite, the priority, is 13 in every
                            // call in this function.
                            c.A2 = 13;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            dzs = c.SP;
                            // A3 starts at the base of the SP+56 pair table. Adding 2 times the
                            // pair number below turns it into that pair's address.
                            c.A3 = c.SP + 56;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 29, 56, c.A3, dzs);
                            }
                            // Record byte 8 indexes the SP+176 table, and the byte found there, k,
                            // replaces S0's table base. Record byte 6 is read for the attribute
                            // word.
                            c.V1 = e.ReadU8(c.S1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = e.ReadU8(c.S1 + 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            dzt = c.S0;
                            dzu = c.V1;
                            c.V1 = dzt + dzu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 16, 3, c.V1, dzt, dzu);
                            }
                            dzv = c.V0;
                            // Attribute word at SP+16: record byte 6 shifted left 23, then ORed
                            // with 64. Example: byte 6 = 1 gives 8388608 | 64 = 8388672, and byte
                            // 6 = 0 gives 64.
                            c.V0 = c.V0 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 23, c.V0, dzv);
                            }
                            c.S0 = e.ReadU8(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(16);
                            }
                            // Reads the low halfword of the y word; memory here is little-endian.
                            // It is read zero-extended, but only the low 16 bits of y - 50 are
                            // stored, so the extension makes no difference.
                            c.V1 = e.ReadU16(c.SP + 228);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.SP + 228, c.V1);
                            }
                            dzw = c.V0;
                            c.V0 = c.V0 | 64;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(2, 2, 64, c.V0, dzw);
                            }
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            // Fixed fields for this sprite: 27 at SP+28, 48 at SP+32 and 488 at
                            // SP+34, which are tpage, cx and cy in GsSPRITE order.
                            c.V0 = 27;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            }
                            c.V0 = 488;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            // Pair k sits at SP+56 + 2k. Its first byte becomes u at SP+30 and its
                            // second byte the width at SP+24. Example: k = 3 reads SP+62 and
                            // SP+63.
                            dzx = c.S0;
                            c.V0 = c.S0 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 16, 1, c.V0, dzx);
                            }
                            dzy = c.A3;
                            dzz = c.V0;
                            c.A3 = dzy + dzz;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(7, 7, 2, c.A3, dzy, dzz);
                            }
                            c.T0 = e.ReadU8(c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(8);
                            }
                            // v at SP+31 is fixed at 72 for this sprite.
                            c.V0 = 72;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            }
                            c.V0 = e.ReadU16(c.SP + 224);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 224, c.V0);
                            }
                            // y = base y - 50, which with the earlier -8 puts the sprite 58 above
                            // the value func_80028638 left. Example: 140 read back gives 132 and
                            // then 82.
                            eaa = c.V1;
                            c.V1 = c.V1 - 50;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, -50, c.V1, eaa);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 22, c.V1);
                            }
                            // x = base x - 16. Example: 100 at SP+224 gives 84 at SP+20.
                            eab = c.V0;
                            c.V0 = c.V0 - 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -16, c.V0, eab);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.T0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.T0);
                            }
                            // Width comes from the pair's second byte, and the height at SP+26 is
                            // fixed at 88.
                            c.V1 = e.ReadU8(c.A3 + 1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 88;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 24, c.V1);
                            }
                            c.RA = 2148597688;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // Sorts the record at SP+16 (A0) into the S3 argument (A1) at priority
                            // 13 (A2). The record is reused by the later sprites, and each later
                            // branch rewrites the attribute, x, y, width, height, tpage, u, v, cx
                            // and cy before its own call.
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        }
                        // Byte 5 is read again after the call. A value of 3 enters the branch
                        // below. Any other value goes to the test for 2 and 4, with V1 still
                        // holding it and V0 = 2.
                        c.V1 = e.ReadU8(c.S1 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Record byte 8 decides when the SP+72 sprite is sorted. Values 0, 1
                            // and 9 skip it here and get it later at L5, after the SP+96 sprite.
                            // Every other value sorts it now.
                            c.V1 = e.ReadU8(c.S1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            eac = c.V1;
                            c.V0 = c.V1 < 2 ? 1U : 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 3, 2, c.V0, eac);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 9;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 9;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // Byte 8 equal to 9 skips this sprite. The other arm continues
                                // with V1 = SP+192 + byte 8.
                                if (c.V1 == c.V0)
                                {
                                    ead = c.S2;
                                    eae = c.V1;
                                    c.V1 = ead + eae;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 18, 3, c.V1, ead, eae);
                                    }
                                }
                                else
                                {
                                    eaf = c.S2;
                                    eag = c.V1;
                                    c.V1 = eaf + eag;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(3, 18, 3, c.V1, eaf, eag);
                                    }
                                    c.V0 = e.ReadU8(c.S1 + 6);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // S0 = the SP+192 table entry for byte 8, which is the triple
                                    // number in the SP+72 table.
                                    c.S0 = e.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(16);
                                    }
                                    eah = c.V0;
                                    c.V0 = c.V0 << 23;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 23, c.V0, eah);
                                    }
                                    eai = c.V0;
                                    c.V0 = c.V0 | 64;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 2, 64, c.V0, eai);
                                    }
                                    // Same attribute rule as the first sprite: (byte 6 << 23) |
                                    // 64.
                                    e.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                    }
                                    // Fixed fields for the SP+72 sprite: tpage 25, cx 48, cy 480.
                                    c.V0 = 25;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 28, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 28, c.V0);
                                    }
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 32, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 32, c.V0);
                                    }
                                    c.V0 = 480;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 34, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 34, c.V0);
                                    }
                                    // When byte 6 is zero and the triple number S0 is 3 or more,
                                    // the x word at SP+224 is lowered by another 8 before the
                                    // sprite is placed. The change is written back to the frame,
                                    // so the SP+96 sprite after this one also starts from the
                                    // lowered x.
                                    c.V0 = e.ReadU8(c.S1 + 6);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    if (c.V0 != 0)
                                    {
                                        eaj = c.SP;
                                        c.A0 = c.SP + 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, eaj);
                                        }
                                    }
                                    else
                                    {
                                        eak = c.SP;
                                        c.A0 = c.SP + 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, eak);
                                        }
                                        eal = c.S0;
                                        // This is a signed compare on a zero-extended byte, so it
                                        // acts as S0 < 3 for every value from 0 to 255.
                                        c.V0 = (int)c.S0 < 3 ? 1U : 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 16, 3, c.V0, eal);
                                        }
                                        // Triple number below 3: x is left alone. A1 gets S3 on
                                        // both arms of the tracking test before the jump to L1.
                                        if (c.V0 != 0)
                                        {
                                            c.A1 = c.S3;
                                            if (!Pgxp.CpuTracking)
                                            {
                                                goto L1;
                                            }
                                            PgxpCpu.Move(5, 19, c.A1);
                                            goto L1;
                                        }
                                        c.A1 = c.S3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 19, c.A1);
                                        }
                                        // Example: an x word of 100 becomes 92 here, and this
                                        // sprite's x becomes 76.
                                        c.V0 = e.ReadU32(c.SP + 224);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.SP + 224, c.V0);
                                        }
                                        eam = c.V0;
                                        c.V0 = c.V0 - 8;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, -8, c.V0, eam);
                                        }
                                        e.WriteU32(c.SP + 224, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.SP + 224, c.V0);
                                        }
                                        ean = c.SP;
                                        c.A0 = c.SP + 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, ean);
                                        }
                                    }
                                    // A1 = S3, the ordering-table argument. The path for S0 below
                                    // 3 sets A1 itself and jumps past this line.
                                    c.A1 = c.S3;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 19, c.A1);
                                    }
                                    // L1: triple S0 sits at SP+72 + 3*S0, computed as S0*2 + S0.
                                    // Example: S0 = 4 reads SP+84..86, whose bytes came from
                                    // base+3612..3614.
                                    L1:
                                    eao = c.S0;
                                    c.V0 = c.S0 << 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 16, 1, c.V0, eao);
                                    }
                                    eap = c.V0;
                                    eaq = c.S0;
                                    c.V0 = eap + eaq;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(2, 2, 16, c.V0, eap, eaq);
                                    }
                                    ear = c.SP;
                                    c.A3 = c.SP + 72;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(7, 29, 72, c.A3, ear);
                                    }
                                    eas = c.A3;
                                    eat = c.V0;
                                    c.A3 = eas + eat;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(7, 7, 2, c.A3, eas, eat);
                                    }
                                    // u comes from the triple's first byte.
                                    c.V0 = e.ReadU8(c.A3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    c.V1 = e.ReadU16(c.SP + 228);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.SP + 228, c.V1);
                                    }
                                    c.A2 = 13;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(6, c.A2);
                                    }
                                    e.WriteU8(c.SP + 30, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                    }
                                    // v comes from the triple's second byte and is stored at
                                    // SP+31.
                                    c.T0 = e.ReadU8(c.A3 + 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(8);
                                    }
                                    c.V0 = e.ReadU16(c.SP + 224);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.SP + 224, c.V0);
                                    }
                                    eau = c.V1;
                                    // y = base y - 24, which with the earlier -8 is 32 above the
                                    // value func_80028638 left.
                                    c.V1 = c.V1 - 24;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, -24, c.V1, eau);
                                    }
                                    e.WriteU16(c.SP + 22, (ushort)c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                                    }
                                    eav = c.V0;
                                    // x = base x - 16, as for the first sprite.
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, -16, c.V0, eav);
                                    }
                                    e.WriteU16(c.SP + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                                    }
                                    e.WriteU8(c.SP + 31, (byte)c.T0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
                                    }
                                    // Width comes from the triple's third byte, and the height at
                                    // SP+26 is fixed at 64.
                                    c.V1 = e.ReadU8(c.A3 + 2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    c.V0 = 64;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                                    }
                                    e.WriteU16(c.SP + 24, (ushort)c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(3, c.SP + 24, c.V1);
                                    }
                                    c.RA = 2148597908;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // Sorts the SP+72 sprite ahead of the SP+96 one when byte 8 is
                                    // not 0, 1 or 9.
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                }
                            }
                            // SP+96 sprite, sorted on every path where byte 5 is 3. Record byte 8,
                            // kept in A0, indexes the SP+208 table to get S0, the quad number. It
                            // also selects record A0 of the SP+112 offset table.
                            c.V0 = e.ReadU8(c.S1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            eaw = c.SP;
                            eax = c.V0;
                            c.V1 = eaw + eax;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 29, 2, c.V1, eaw, eax);
                            }
                            c.S0 = e.ReadU8(c.V1 + 208);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(16);
                            }
                            c.V1 = e.ReadU8(c.S1 + 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            // The attribute depends on whether byte 6 is zero and whether byte 8
                            // lies in 4..6. Byte 6 nonzero gives 4194368 inside that range and
                            // 8388672 outside it. Byte 6 zero gives 12582976 inside and 64
                            // outside. Only bits 22 and 23 differ between the cases.
                            if (c.V1 != 0)
                            {
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 2, c.A0);
                                }
                            }
                            else
                            {
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 2, c.A0);
                                }
                                // A0 - 4 < 3 (unsigned) holds only for A0 = 4, 5 or 6. A smaller
                                // A0 wraps to a huge value and fails: for example 2 - 4 =
                                // 4294967294.
                                eay = c.A0;
                                c.V0 = c.A0 - 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 4, -4, c.V0, eay);
                                }
                                eaz = c.V0;
                                c.V0 = c.V0 < 3 ? 1U : 0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 2, 3, c.V0, eaz);
                                }
                                if (c.V0 != 0)
                                {
                                    // Byte 8 in range with byte 6 zero: V0 = 12582912, which gets
                                    // the OR at L2.
                                    c.V0 = 12582912;
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto L2;
                                    }
                                    PgxpCpu.Lui(2, c.V0);
                                    goto L2;
                                }
                                c.V0 = 12582912;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // Byte 8 out of range with byte 6 zero: V0 is overwritten with 64,
                                // and L3 stores it without the OR.
                                c.V0 = 64;
                                if (!Pgxp.CpuTracking)
                                {
                                    goto L3;
                                }
                                PgxpCpu.Const(2, c.V0);
                                goto L3;
                            }
                            eba = c.A0;
                            c.V0 = c.A0 - 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 4, -4, c.V0, eba);
                            }
                            ebb = c.V0;
                            c.V0 = c.V0 < 3 ? 1U : 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 2, 3, c.V0, ebb);
                            }
                            // Byte 6 nonzero: V0 = 4194304 when byte 8 is 4..6, otherwise 8388608
                            // replaces it. Both values then get the OR at L2.
                            if (c.V0 != 0)
                            {
                                c.V0 = 4194304;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            else
                            {
                                c.V0 = 4194304;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.V0 = 8388608;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                            // L2: adds 64 to the high attribute bits picked above.
                            L2:
                            ebc = c.V0;
                            c.V0 = c.V0 | 64;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(2, 2, 64, c.V0, ebc);
                            }
                            // L3: stores whichever attribute the branches above produced.
                            L3:
                            e.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            // Fixed fields for the SP+96 sprite: tpage 28, cx 48, cy 491.
                            c.V0 = 28;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            }
                            c.V0 = 491;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Quad S0 starts at SP+96 + 4*S0, and its first two bytes become u and
                            // v. Example: S0 = 2 reads SP+104 and SP+105.
                            ebd = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 16, 2, c.V1, ebd);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            ebe = c.SP;
                            c.V0 = c.SP + 96;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 29, 96, c.V0, ebe);
                            }
                            ebf = c.V0;
                            ebg = c.V1;
                            c.V0 = ebf + ebg;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, ebf, ebg);
                            }
                            c.V1 = e.ReadU8(c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                            }
                            c.V0 = e.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            }
                            // Record A0 of the offset table sits at SP+112 + 6*A0, computed as
                            // (A0*2 + A0)*2. The x offset is field 0 at +112 when byte 6 is
                            // nonzero, and field 2 at +116 when byte 6 is zero. Example: A0 = 5
                            // reads SP+142 or SP+146.
                            c.V0 = e.ReadU8(c.S1 + 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 != 0)
                            {
                                ebh = c.A0;
                                c.V0 = c.A0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 4, 1, c.V0, ebh);
                                }
                            }
                            else
                            {
                                ebi = c.A0;
                                c.V0 = c.A0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 4, 1, c.V0, ebi);
                                }
                                ebj = c.V0;
                                ebk = c.A0;
                                c.V0 = ebj + ebk;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 4, c.V0, ebj, ebk);
                                }
                                ebl = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 1, c.V0, ebl);
                                }
                                ebm = c.SP;
                                ebn = c.V0;
                                c.V0 = ebm + ebn;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 29, 2, c.V0, ebm, ebn);
                                }
                                // The offset is read sign-extended, so a negative value lowers the
                                // 32-bit x word when it is added.
                                uint address1 = c.V0 + 116;
                                c.V0 = (uint)(short)e.ReadU16(address1);
                                if (!Pgxp.CpuTracking)
                                {
                                    goto L4;
                                }
                                PgxpCpu.Lh(2, address1, c.V0);
                                goto L4;
                            }
                            ebo = c.V0;
                            ebp = c.A0;
                            c.V0 = ebo + ebp;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 4, c.V0, ebo, ebp);
                            }
                            ebq = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 1, c.V0, ebq);
                            }
                            ebr = c.SP;
                            ebs = c.V0;
                            c.V0 = ebr + ebs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 2, c.V0, ebr, ebs);
                            }
                            uint address2 = c.V0 + 112;
                            c.V0 = (uint)(short)e.ReadU16(address2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, address2, c.V0);
                            }
                            // L4: x word += offset - 8, written back to SP+224. Example: x word
                            // 100 with offset 12 gives 104.
                            L4:
                            c.V1 = e.ReadU32(c.SP + 224);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.SP + 224, c.V1);
                            }
                            ebt = c.V0;
                            c.V0 = c.V0 - 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -8, c.V0, ebt);
                            }
                            ebu = c.V1;
                            ebv = c.V0;
                            c.V1 = ebu + ebv;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, ebu, ebv);
                            }
                            e.WriteU32(c.SP + 224, c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.SP + 224, c.V1);
                            }
                            // Field 1 at SP+114 + 6*A0 is the y offset, added the same way: y word
                            // += offset - 8. It is sign-extended for the same reason.
                            ebw = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 4, 1, c.V0, ebw);
                            }
                            ebx = c.V0;
                            eby = c.A0;
                            c.V0 = ebx + eby;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 4, c.V0, ebx, eby);
                            }
                            ebz = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 1, c.V0, ebz);
                            }
                            eca = c.SP;
                            ecb = c.V0;
                            c.V0 = eca + ecb;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 2, c.V0, eca, ecb);
                            }
                            uint address3 = c.V0 + 114;
                            c.V0 = (uint)(short)e.ReadU16(address3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, address3, c.V0);
                            }
                            c.V1 = e.ReadU32(c.SP + 228);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.SP + 228, c.V1);
                            }
                            ecc = c.V0;
                            c.V0 = c.V0 - 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -8, c.V0, ecc);
                            }
                            ecd = c.V1;
                            ece = c.V0;
                            c.V1 = ecd + ece;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, ecd, ece);
                            }
                            // The sprite's x and y are the low halfwords of the updated words,
                            // stored to SP+20 and SP+22.
                            c.V0 = e.ReadU16(c.SP + 224);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 224, c.V0);
                            }
                            e.WriteU32(c.SP + 228, c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.SP + 228, c.V1);
                            }
                            c.V1 = e.ReadU16(c.SP + 228);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.SP + 228, c.V1);
                            }
                            ecf = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, 16, c.A0, ecf);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 22, c.V1);
                            }
                            // The quad's third and fourth bytes become the width at SP+24 and the
                            // height at SP+26.
                            ecg = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 16, 2, c.V1, ecg);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            ech = c.SP;
                            c.V0 = c.SP + 96;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 29, 96, c.V0, ech);
                            }
                            eci = c.V0;
                            ecj = c.V1;
                            c.V0 = eci + ecj;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, eci, ecj);
                            }
                            c.V1 = e.ReadU8(c.V0 + 2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 19, c.A1);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 24, c.V1);
                            }
                            c.V0 = e.ReadU8(c.V0 + 3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            c.A2 = 13;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                            c.RA = 2148598220;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // Sorts the SP+96 sprite into the same ordering table at priority 13.
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // Byte 8 equal to 0, 1 or 9 sorts the SP+72 sprite now, having skipped
                            // it earlier. Any other value goes straight to L6.
                            c.V1 = e.ReadU8(c.S1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            eck = c.V1;
                            c.V0 = c.V1 < 2 ? 1U : 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 3, 2, c.V0, eck);
                            }
                            if (c.V0 != 0)
                            {
                                ecl = c.SP;
                                c.A2 = c.SP + 224;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 29, 224, c.A2, ecl);
                                }
                            }
                            else
                            {
                                ecm = c.SP;
                                c.A2 = c.SP + 224;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(6, 29, 224, c.A2, ecm);
                                }
                                c.V0 = 9;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 != c.V0)
                                {
                                    goto L6;
                                }
                            }
                            // func_80028638 is called again with the same record words and frame
                            // pointers. The position words are read back after it, as after the
                            // first call, and y is again lowered by 8.
                            c.A0 = e.ReadU32(c.S1 + 88);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.S1 + 88, c.A0);
                            }
                            c.V0 = e.ReadU8(c.S1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            c.A1 = e.ReadU32(c.S1 + 92);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.S1 + 92, c.A1);
                            }
                            ecn = c.SP;
                            eco = c.V0;
                            c.V0 = ecn + eco;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 2, c.V0, ecn, eco);
                            }
                            // S0 = the SP+192 table entry for byte 8, as for the earlier SP+72
                            // sprite. It is read before the call and kept in callee-saved S0.
                            c.S0 = e.ReadU8(c.V0 + 192);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(16);
                            }
                            ecp = c.SP;
                            c.A3 = c.SP + 228;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 29, 228, c.A3, ecp);
                            }
                            c.RA = 2148598280;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80028638(c, m);
                            c.V0 = e.ReadU32(c.SP + 228);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.SP + 228, c.V0);
                            }
                            ecq = c.V0;
                            c.V0 = c.V0 - 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -8, c.V0, ecq);
                            }
                            e.WriteU32(c.SP + 228, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.SP + 228, c.V0);
                            }
                            c.V1 = e.ReadU8(c.S1 + 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            // Same fixed fields (25, 48, 480) and the same attribute rule (byte 6
                            // << 23) | 64 as the earlier SP+72 sprite.
                            c.V0 = 25;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 28, c.V0);
                            }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 32, c.V0);
                            }
                            c.V0 = 480;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 34, c.V0);
                            }
                            ecr = c.V1;
                            c.V1 = c.V1 << 23;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 23, c.V1, ecr);
                            }
                            ecs = c.V1;
                            c.V1 = c.V1 | 64;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(3, 3, 64, c.V1, ecs);
                            }
                            e.WriteU32(c.SP + 16, c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.SP + 16, c.V1);
                            }
                            // Same rule as before: byte 6 zero together with a triple number of 3
                            // or more lowers the x word by another 8.
                            c.V0 = e.ReadU8(c.S1 + 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 != 0)
                            {
                                ect = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, ect);
                                }
                            }
                            else
                            {
                                ecu = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, ecu);
                                }
                                ecv = c.S0;
                                c.V0 = (int)c.S0 < 3 ? 1U : 0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 16, 3, c.V0, ecv);
                                }
                                if (c.V0 != 0)
                                {
                                    c.A1 = c.S3;
                                    if (!Pgxp.CpuTracking)
                                    {
                                        goto L5;
                                    }
                                    PgxpCpu.Move(5, 19, c.A1);
                                    goto L5;
                                }
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 19, c.A1);
                                }
                                c.V0 = e.ReadU32(c.SP + 224);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.SP + 224, c.V0);
                                }
                                ecw = c.V0;
                                c.V0 = c.V0 - 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -8, c.V0, ecw);
                                }
                                e.WriteU32(c.SP + 224, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.SP + 224, c.V0);
                                }
                                ecx = c.SP;
                                c.A0 = c.SP + 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, ecx);
                                }
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 19, c.A1);
                            }
                            // L5: same triple lookup, placement (y - 24, x - 16) and height 64 as
                            // at L1.
                            L5:
                            ecy = c.S0;
                            c.V0 = c.S0 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 16, 1, c.V0, ecy);
                            }
                            ecz = c.V0;
                            eda = c.S0;
                            c.V0 = ecz + eda;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 16, c.V0, ecz, eda);
                            }
                            edb = c.SP;
                            c.A3 = c.SP + 72;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 29, 72, c.A3, edb);
                            }
                            edc = c.A3;
                            edd = c.V0;
                            c.A3 = edc + edd;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(7, 7, 2, c.A3, edc, edd);
                            }
                            c.V0 = e.ReadU8(c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            c.V1 = e.ReadU16(c.SP + 228);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.SP + 228, c.V1);
                            }
                            c.A2 = 13;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            }
                            c.T0 = e.ReadU8(c.A3 + 1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(8);
                            }
                            c.V0 = e.ReadU16(c.SP + 224);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 224, c.V0);
                            }
                            ede = c.V1;
                            c.V1 = c.V1 - 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, -24, c.V1, ede);
                            }
                            e.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 22, c.V1);
                            }
                            edf = c.V0;
                            c.V0 = c.V0 - 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -16, c.V0, edf);
                            }
                            e.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 20, c.V0);
                            }
                            e.WriteU8(c.SP + 31, (byte)c.T0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
                            }
                            c.V1 = e.ReadU8(c.A3 + 2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 64;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            }
                            e.WriteU16(c.SP + 24, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.SP + 24, c.V1);
                            }
                            c.RA = 2148598468;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // Sorts the SP+72 sprite after the SP+96 one, for byte 8 equal to 0, 1
                            // or 9.
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // L6: byte 5 is read again. On this path it was 3, so unless a call
                            // changed it, the tests below send control to L9.
                            L6:
                            c.V1 = e.ReadU8(c.S1 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        // Final branch, run for byte 5 equal to 2 or 4. Control arrives with V1 =
                        // byte 5 and V0 = 2, and any other value jumps to L9.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                goto L9;
                            }
                        }
                        // Attribute for this sprite: 8388672 (8388608 | 64) when byte 6 is
                        // nonzero, and plain 64 when it is zero. Both are stored at L7.
                        c.V0 = e.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = 8388608;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 8388608;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = 64;
                            if (!Pgxp.CpuTracking)
                            {
                                goto L7;
                            }
                            PgxpCpu.Const(2, c.V0);
                            goto L7;
                        }
                        edg = c.V0;
                        c.V0 = c.V0 | 64;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 2, 64, c.V0, edg);
                        }
                        L7:
                        e.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        }
                        // Fixed fields: tpage 28, cx 48, cy 491, as for the SP+96 sprite.
                        c.V0 = 28;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 28, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 28, c.V0);
                        }
                        c.V0 = 48;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        }
                        c.V0 = 491;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        }
                        // Byte 8 equal to 2 or 5 adds 1 to field 1 of record 0 at SP+114, which
                        // raises this sprite's y by 1. The change is made in the frame copy, which
                        // is rebuilt from base+3632 on every call, so it does not build up across
                        // calls.
                        c.V1 = e.ReadU8(c.S1 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                goto L8;
                            }
                        }
                        c.V0 = e.ReadU16(c.SP + 114);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 114, c.V0);
                        }
                        edh = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 1, c.V0, edh);
                        }
                        e.WriteU16(c.SP + 114, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 114, c.V0);
                        }
                        // L8: the x offset comes from record 0: field 2 at SP+116 when byte 6 is
                        // zero, field 0 at SP+112 otherwise, sign-extended. Then x word += offset
                        // - 8.
                        L8:
                        c.V0 = e.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(short)e.ReadU16(c.SP + 116);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 116, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = (uint)(short)e.ReadU16(c.SP + 112);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.SP + 112, c.V0);
                            }
                        }
                        c.V1 = e.ReadU32(c.SP + 224);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.SP + 224, c.V1);
                        }
                        edi = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -8, c.V0, edi);
                        }
                        edj = c.V1;
                        edk = c.V0;
                        c.V1 = edj + edk;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, edj, edk);
                        }
                        e.WriteU32(c.SP + 224, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.SP + 224, c.V1);
                        }
                        edl = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, edl);
                        }
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 19, c.A1);
                        }
                        // y word += field 1 at SP+114 (including any increment above) - 8. The
                        // ecc, ecd and ece locals are reused here only to pass old values to PGXP.
                        c.V0 = (uint)(short)e.ReadU16(c.SP + 114);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 114, c.V0);
                        }
                        c.V1 = e.ReadU32(c.SP + 228);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.SP + 228, c.V1);
                        }
                        // u, v, width and height come from quad 0 at SP+96..99, without going
                        // through the SP+208 table.
                        c.A3 = e.ReadU8(c.SP + 96);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(7);
                        }
                        c.T0 = e.ReadU8(c.SP + 97);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(8);
                        }
                        // x is the low half of the x word updated just above.
                        c.T1 = e.ReadU16(c.SP + 224);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(9, c.SP + 224, c.T1);
                        }
                        ecc = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -8, c.V0, ecc);
                        }
                        ecd = c.V1;
                        ece = c.V0;
                        c.V1 = ecd + ece;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, ecd, ece);
                        }
                        e.WriteU32(c.SP + 228, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.SP + 228, c.V1);
                        }
                        // y is the low half of the y word updated just above.
                        c.T2 = e.ReadU16(c.SP + 228);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(10, c.SP + 228, c.T2);
                        }
                        c.V0 = e.ReadU8(c.SP + 98);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        c.V1 = e.ReadU8(c.SP + 99);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.A3);
                        }
                        e.WriteU8(c.SP + 31, (byte)c.T0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 31, c.T0);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(9, c.SP + 20, c.T1);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.SP + 26, c.V1);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.T2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(10, c.SP + 22, c.T2);
                        }
                        c.RA = 2148598720;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Sorts the quad-0 sprite.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        edm = c.SP;
                        c.A2 = c.SP + 224;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 29, 224, c.A2, edm);
                        }
                        // Third call to func_80028638 with the record words and the two frame
                        // words. As before, it is followed by y -= 8. Here S0 holds the raw byte
                        // 8, not a table entry.
                        c.A0 = e.ReadU32(c.S1 + 88);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S1 + 88, c.A0);
                        }
                        c.A1 = e.ReadU32(c.S1 + 92);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.S1 + 92, c.A1);
                        }
                        c.S0 = e.ReadU8(c.S1 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(16);
                        }
                        edn = c.SP;
                        c.A3 = c.SP + 228;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(7, 29, 228, c.A3, edn);
                        }
                        c.RA = 2148598744;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        edo = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, edo);
                        }
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 19, c.A1);
                        }
                        c.A2 = 13;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = e.ReadU32(c.SP + 228);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.SP + 228, c.V0);
                        }
                        c.V1 = e.ReadU16(c.SP + 224);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.SP + 224, c.V1);
                        }
                        edp = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -8, c.V0, edp);
                        }
                        e.WriteU32(c.SP + 228, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 228, c.V0);
                        }
                        // Byte 6 is kept in A3 for the attribute computed below. The fixed fields
                        // are tpage 25, cx 48 and cy 480, as for the SP+72 sprites.
                        c.A3 = e.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(7);
                        }
                        c.V0 = 25;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 28, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 28, c.V0);
                        }
                        c.V0 = 48;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        }
                        c.V0 = 480;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        }
                        // u = byte 8 * 32 + 16, cut to a byte by the store. Examples: byte 8 = 3
                        // gives 112, and byte 8 = 8 gives 272, stored as 16.
                        edt = c.S0;
                        c.V0 = c.S0 << 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 16, 5, c.V0, edt);
                        }
                        edu = c.V0;
                        c.V0 = c.V0 + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 16, c.V0, edu);
                        }
                        e.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        }
                        // Fixed size: width 32 at SP+24 and height 64 at SP+26.
                        c.V0 = 32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        }
                        c.V0 = 64;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        e.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        c.V0 = e.ReadU16(c.SP + 228);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 228, c.V0);
                        }
                        // x = base x - 16, and v at SP+31 is fixed at 0.
                        edv = c.V1;
                        c.V1 = c.V1 - 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -16, c.V1, edv);
                        }
                        e.WriteU8(c.SP + 31, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 31, 0);
                        }
                        e.WriteU16(c.SP + 20, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.SP + 20, c.V1);
                        }
                        // Attribute (byte 6 << 23) | 64, the same rule as the first and SP+72
                        // sprites.
                        edw = c.A3;
                        c.A3 = c.A3 << 23;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(7, 7, 23, c.A3, edw);
                        }
                        edx = c.A3;
                        c.A3 = c.A3 | 64;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(7, 7, 64, c.A3, edx);
                        }
                        // y = base y - 24, which is 32 above the value the third func_80028638
                        // call left.
                        edy = c.V0;
                        c.V0 = c.V0 - 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -24, c.V0, edy);
                        }
                        e.WriteU32(c.SP + 16, c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(7, c.SP + 16, c.A3);
                        }
                        e.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        }
                        c.RA = 2148598868;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Sorts the last sprite, after which control falls into L9.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            }
            // L9: every path leaves through here. RA and S0..S3 are restored from the slots
            // written at entry, then the frame is released.
            L9:
            c.RA = e.ReadU32(c.SP + 248);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 248, c.RA);
            }
            c.S3 = e.ReadU32(c.SP + 244);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 244, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 240);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 240, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 236);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 236, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 232);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 232, c.S0);
            }
            // SP returns to its value at entry. Together with p from the start, edz lets PGXP see
            // the frame open and close.
            uint edz = c.SP;
            c.SP = c.SP + 256;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 256, c.SP, edz);
            }
        }
    }
}
