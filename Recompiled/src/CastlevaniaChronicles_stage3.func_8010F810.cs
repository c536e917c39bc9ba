/*
 * Draws one sprite for the record whose address arrives in A1 and writes that record's halfwords
 * at offsets 18, 20, 22 and 24, all through the emulated CPU context and memory. It first copies a
 * 48-byte table of 4-byte sprite entries from a fixed address into its stack frame, then calls
 * func_80027134 on the record; a -1 result passes the record to func_80029498 and returns without
 * drawing. Otherwise func_80028638 fills two stack slots that later become the sprite's x and y,
 * and the bytes at record offsets 2 and 8 choose among three paths. The paths are a priority-13
 * sprite indexed by record offset 9, a func_800273D0 call that can clear record fields, or a
 * priority-12 sprite drawn from table entries 8 to 11. Every path reaches one epilogue at tmp_0,
 * which restores S0, S1, S2 and RA and releases the 128-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage3
	{
        /// <summary>
        /// Arguments arrive in context registers. A0 is kept in S2 and passed on both to
        /// func_800273D0 and, as the ordering-table argument, to GsSortFlipSprite. A1 is kept in S0
        /// as the base of the record that is read and written. S0, S1, S2 and RA are saved in the
        /// frame at SP+112 to SP+124 and restored at tmp_0, so the caller gets them back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010F810(CpuContext context, IMemory OSMemory)
        {
            // The generic memory interface is cast to PSMemory for the left/right partial-word
            // helpers used in the copy loop. Any other IMemory implementation makes this cast
            // throw InvalidCastException before anything else runs.
            PSMemory memory = (PSMemory)(object)OSMemory;

            // addr0 keeps the old SP only for the PGXP record of the subtraction, the same pattern
            // as every addrN local below.
            uint addr0 = context.SP;
            // Reserves a 128-byte frame. Bytes 16 to 51 hold a sprite descriptor, 56 to 103 the
            // copied 48-byte table, 104 and 108 two result slots filled by func_80028638, and 112
            // to 127 the saved S0, S1, S2 and RA.
            context.SP = context.SP - 128;
            {
                // When PGXP tracking is on, each of these blocks repeats the preceding operation
                // for the shadow tracker, using MIPS register numbers: 29 is SP, 16 to 18 are S0
                // to S2, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1, 8 to 11 are T0 to T3, 31 is
                // RA. The emulated register or memory value is already updated before the block
                // runs.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-128,context.SP,addr0);
            }
            // S2 is stored before it is overwritten with the first argument, so tmp_0 can restore
            // the caller's value.
            memory.WriteU32( context.SP + 120, context.S2);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18,context.SP + 120,context.S2);
            }
            // S2 holds the first argument for the whole method, because A0 is reused as a pointer
            // by the copy loops and for call arguments.
            context.S2 = context.A0;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Move(18,4,context.S2);
            }
            // S0 is saved at SP+112 before it takes over the record pointer from A1.
            memory.WriteU32( context.SP + 112, context.S0);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16,context.SP + 112,context.S0);
            }
            // S0 is the record base for every later field access at offsets 1 through 92 and for
            // both calls that take the record.
            context.S0 = context.A1;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Move(16,5,context.S0);
            }
            uint addr1 = context.SP;
            // Copy destination: 48 bytes at SP+56 up to SP+103, ending just below the result slot
            // at SP+104.
            context.A0 = context.SP + 56;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,56,context.A0,addr1);
            }
            // V0 is loaded with the upper half of the table's address, and the next step adds the
            // low part.
            context.V0 = 0x80100000;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,context.V0);
            }
            uint addr2 = context.V0;
            // Source address 0x80100000 + 2516 = 0x801009D4, the start of the 48-byte table.
            context.V1 = context.V0 + 2516;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3,2,2516,context.V1,addr2);
            }
            uint addr3 = context.V1;
            // The low two bits of the source choose the copy method. 2516 = 4 × 629 and 0x80100000
            // is word aligned, so with these constants V0 comes out 0 and control takes the branch
            // that copies whole words.
            context.V0 = context.V1 & 3;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2,3,3,context.V0,addr3);
            }
            // RA is saved before any call overwrites it, because every call below loads RA with
            // its own return value.
            memory.WriteU32( context.SP + 124, context.RA);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31,context.SP + 124,context.RA);
            }
            // Both arms store S1 at SP+116 before their copy, because S1 is overwritten with -1
            // after the first call and must be restored at tmp_0.
            if (context.V0 == 0) {
                memory.WriteU32( context.SP + 116, context.S1);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17,context.SP + 116,context.S1);
                }
            }
            else {
                memory.WriteU32( context.SP + 116, context.S1);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17,context.SP + 116,context.S1);
                }
                {
                    uint addr4 = context.V1;
                    // End pointer for the partial-word copy: source + 48, which is three 16-byte
                    // chunks.
                    context.V0 = context.V1 + 48;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3,48,context.V0,addr4);
                    }
                    // The partial-word copy moves four words per pass. Each left/right read pair
                    // assembles one word from the four bytes at V1..V1+3 regardless of alignment,
                    // and each left/right write pair stores it at A0 the same way.
                    do {
                        // Interrupts.Poll runs at the top of each pass, so pending emulated
                        // interrupts are serviced during the copy.
                        Interrupts.Poll(context, OSMemory);
                        // ReadWordLeft receives the old T0 because a left read merges the high-end
                        // bytes into the register's existing value. The right read at V1+0 then
                        // supplies the low-end bytes, so together they give the little-endian word
                        // starting at V1.
                        context.T0 = memory.ReadWordLeft(context.T0, context.V1 + 3);
                        {
                            // The merged load is not followed value by value, so T0's shadow
                            // (register 8) is invalidated rather than recorded as a load.
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        }
                        context.T0 = memory.ReadWordRight(context.T0, context.V1 + 0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        }
                        context.T1 = memory.ReadWordLeft(context.T1, context.V1 + 7);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        }
                        context.T1 = memory.ReadWordRight(context.T1, context.V1 + 4);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        }
                        context.T2 = memory.ReadWordLeft(context.T2, context.V1 + 11);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        }
                        context.T2 = memory.ReadWordRight(context.T2, context.V1 + 8);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        }
                        context.T3 = memory.ReadWordLeft(context.T3, context.V1 + 15);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        }
                        context.T3 = memory.ReadWordRight(context.T3, context.V1 + 12);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        }
                        // The write pair mirrors the read pair. The left write at A0+3 and the
                        // right write at A0+0 together store all four bytes of T0 starting at A0.
                        memory.WriteWordLeft( context.A0 + 3, context.T0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 3, context.T0);
                        }
                        memory.WriteWordRight( context.A0 + 0, context.T0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 0, context.T0);
                        }
                        memory.WriteWordLeft( context.A0 + 7, context.T1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 7, context.T1);
                        }
                        memory.WriteWordRight( context.A0 + 4, context.T1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 4, context.T1);
                        }
                        memory.WriteWordLeft( context.A0 + 11, context.T2);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 11, context.T2);
                        }
                        memory.WriteWordRight( context.A0 + 8, context.T2);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 8, context.T2);
                        }
                        memory.WriteWordLeft( context.A0 + 15, context.T3);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 15, context.T3);
                        }
                        memory.WriteWordRight( context.A0 + 12, context.T3);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.A0 + 12, context.T3);
                        }
                        uint addr5 = context.V1;
                        // V1 advances by one 16-byte chunk, and the end test follows immediately.
                        context.V1 = context.V1 + 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,16,context.V1,addr5);
                        }
                        // The loop ends when V1 reaches the end address. The test comes before A0
                        // advances, so after the third pass A0 still points at SP+88.
                        if (context.V1 == context.V0) {
                            break;
                        }
                        uint addr6 = context.A0;
                        context.A0 = context.A0 + 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,16,context.A0,addr6);
                        }
                    } while (true);
                    // A0 advances once more after the last chunk and ends at SP+104, one past the
                    // copy; it is overwritten with S0 before any further use.
                    uint addr7 = context.A0;
                    context.A0 = context.A0 + 16;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,16,context.A0,addr7);
                    }
                    // Skips the word-aligned copy and joins the aligned path at tmp_6 with the
                    // table in place.
                    goto tmp_6;
                }
            }
            uint addr8 = context.V1;
            // End pointer for the aligned copy: V0 = 0x801009D4 + 48 = 0x80100A04.
            context.V0 = context.V1 + 48;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2,3,48,context.V0,addr8);
            }
            {
                uint addr9;
                // Word copy of the same 48 bytes, with four ReadU32/WriteU32 pairs per pass.
                // Trace: V1 = 0x801009D4, 0x801009E4 and 0x801009F4 are copied to SP+56, SP+72 and
                // SP+88. After the third pass V1 is 0x80100A04, equal to V0, and the loop stops.
                do {
                    Interrupts.Poll(context, OSMemory);
                    // All four loads are done before any store, so each pass reads 16 source bytes
                    // into T0 to T3 and then writes them out in the same order.
                    context.T0 = memory.ReadU32(context.V1 + 0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8,context.V1 + 0,context.T0);
                    }
                    context.T1 = memory.ReadU32(context.V1 + 4);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9,context.V1 + 4,context.T1);
                    }
                    context.T2 = memory.ReadU32(context.V1 + 8);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10,context.V1 + 8,context.T2);
                    }
                    context.T3 = memory.ReadU32(context.V1 + 12);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11,context.V1 + 12,context.T3);
                    }
                    memory.WriteU32( context.A0 + 0, context.T0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8,context.A0 + 0,context.T0);
                    }
                    memory.WriteU32( context.A0 + 4, context.T1);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9,context.A0 + 4,context.T1);
                    }
                    memory.WriteU32( context.A0 + 8, context.T2);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10,context.A0 + 8,context.T2);
                    }
                    memory.WriteU32( context.A0 + 12, context.T3);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11,context.A0 + 12,context.T3);
                    }
                    addr9 = context.V1;
                    context.V1 = context.V1 + 16;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,16,context.V1,addr9);
                    }
                    // Same end test as the other loop: stop as soon as V1 reaches V0, before A0
                    // moves to the next chunk.
                    if (context.V1 == context.V0) {
                        break;
                    }
                    uint addr10 = context.A0;
                    context.A0 = context.A0 + 16;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,16,context.A0,addr10);
                    }
                } while (true);
                uint addr11 = context.A0;
                // As in the other copy, A0 finishes at SP+104 and is replaced by S0 right after
                // tmp_6.
                context.A0 = context.A0 + 16;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,16,context.A0,addr11);
                }
            }
            // Both copy paths meet here. The 12 entries of 4 bytes now sit at SP+56 to SP+103, and
            // later code indexes them as SP+56 + index*4.
            tmp_6:
            context.A0 = context.S0;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,context.A0);
            }
            // RA is loaded with the return address of the emulated call before each call, so code
            // reached through the callee sees the value it expects there.
            context.RA = 0x8010F8D0;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
            }
            // func_80027134 receives the record in A0. Only its V0 result is used, and it is
            // compared against -1.
            CastlevaniaChronicles_main.func_80027134(context, OSMemory);
            // S1 holds -1 as the marker for comparisons against both func_80027134 and
            // func_800273D0. Only the priority-13 path replaces it, with the table index from
            // record offset 9.
            context.S1 = 0xFFFFFFFF;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Const(17,context.S1);
            }
            // Both arms set A2 to SP+104 first. A -1 result takes the else arm and skips all
            // drawing.
            if (context.V0 != context.S1) {
                uint addr12 = context.SP;
                context.A2 = context.SP + 104;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6,29,104,context.A2,addr12);
                }
            }
            else {
                uint addr13 = context.SP;
                context.A2 = context.SP + 104;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6,29,104,context.A2,addr13);
                }
                // On a -1 result the record is passed to func_80029498 in A0, with A2 still
                // pointing at SP+104. The method then returns through tmp_0 without calling
                // func_80028638 or drawing.
                context.A0 = context.S0;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,context.A0);
                }
                context.RA = 0x8010F8E4;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
                }
                CastlevaniaChronicles_main.func_80029498(context, OSMemory);
                goto tmp_0;
            }
            // func_80028638 gets the record words at offsets 88 and 92 in A0 and A1, and the stack
            // addresses SP+104 and SP+108 in A2 and A3. The code reads both slots back after the
            // call, so they serve as its results and become the sprite's base x and y below.
            context.A0 = memory.ReadU32( context.S0 + 88);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,context.S0 + 88,context.A0);
            }
            context.A1 = memory.ReadU32( context.S0 + 92);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5,context.S0 + 92,context.A1);
            }
            uint addr14 = context.SP;
            context.A3 = context.SP + 108;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7,29,108,context.A3,addr14);
            }
            context.RA = 0x8010F8FC;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
            }
            CastlevaniaChronicles_main.func_80028638(context, OSMemory);
            // A2 receives the full word at SP+108. The slot is then lowered by 8, but A2 keeps the
            // unlowered value for the func_800273D0 path, which passes A2 - 16. Example: a slot
            // value of 100 becomes 92 in memory while A2 stays 100, so that call gets 84.
            context.A2 = memory.ReadU32( context.SP + 108);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6,context.SP + 108,context.A2);
            }
            uint addr15 = context.A2;
            context.V0 = context.A2 - 8;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2,6,-8,context.V0,addr15);
            }
            memory.WriteU32( context.SP + 108, context.V0);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,context.SP + 108,context.V0);
            }
            // The byte at record offset 2 chooses the branch. Nonzero goes to the offset-8 check
            // that can draw at priority 13; zero goes to the offset-8 check ahead of
            // func_800273D0.
            context.V0 = memory.ReadU8( context.S0 + 2);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            }
            if (context.V0 == 0) {
                // 255 is loaded in both arms because the next comparison with the offset-8 byte,
                // on either path, uses V0.
                context.V0 = 255;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                }
            }
            else {
                context.V0 = 255;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                }
                context.V1 = memory.ReadU8( context.S0 + 8);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                }
                // An offset-8 byte of 255 jumps to tmp_1, which rereads offset 2. On this path
                // that byte is nonzero and nothing in between writes memory, so tmp_1 returns
                // without drawing.
                if (context.V1 == context.V0) {
                    context.V0 = 21;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    goto tmp_1;
                }
                else {
                    context.V0 = 21;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    // S1 becomes the table index from record offset 9, and V1 takes the offset-6
                    // byte for the attribute word. Each table entry is 4 bytes, so index 3 reads
                    // from SP+68.
                    context.S1 = memory.ReadU8( context.S0 + 9);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                    }
                    context.V1 = memory.ReadU8( context.S0 + 6);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    }
                    // The stack from SP+16 is filled as a libgs GsSPRITE for GsSortFlipSprite:
                    // attribute word at +16, x and y at +20 and +22, w and h at +24 and +26, tpage
                    // at +28, u and v at +30 and +31, cx and cy at +32 and +34, mx and my at +40
                    // and +42, scalex and scaley at +44 and +46, rotate at +48. Here tpage is 21.
                    memory.WriteU16( context.SP + 28, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 28,context.V0);
                    }
                    // cx and cy are fixed at 48 and 494 for this sprite, the same values the
                    // priority-12 path uses.
                    context.V0 = 48;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.SP + 32, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 32,context.V0);
                    }
                    context.V0 = 494;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.SP + 34, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 34,context.V0);
                    }
                    uint addr16 = context.SP;
                    // V0 becomes the base of the copied table, and the next steps add the index
                    // times 4.
                    context.V0 = context.SP + 56;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,29,56,context.V0,addr16);
                    }
                    uint addr17 = context.V1;
                    // Attribute word: the offset-6 byte shifted left by 23, with bit 6 (value 64)
                    // set. Example: a byte of 1 gives 0x00800040, and a byte of 0 gives
                    // 0x00000040.
                    context.V1 = context.V1 << 23;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,23,context.V1,addr17);
                    }
                    uint addr18 = context.V1;
                    context.V1 = context.V1 | 64;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,64,context.V1,addr18);
                    }
                    memory.WriteU32( context.SP + 16, context.V1);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3,context.SP + 16,context.V1);
                    }
                    uint addr19 = context.S1;
                    // Entry address = SP+56 + index*4. Example: index 5 gives SP+76, whose four
                    // bytes are u, v, w and h.
                    context.V1 = context.S1 << 2;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3,17,2,context.V1,addr19);
                    }
                    uint addr20 = context.V0;
                    uint addr21 = context.V1;
                    context.A0 = addr20 + addr21;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4,2,3,context.A0,addr20,addr21);
                    }
                    // Entry bytes 0 and 1 are copied unchanged into the descriptor's u and v
                    // bytes.
                    context.V0 = memory.ReadU8( context.A0 + 0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    memory.WriteU8( context.SP + 30, (byte)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.SP + 30, context.V0);
                    }
                    context.V0 = memory.ReadU8( context.A0 + 1);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    memory.WriteU8( context.SP + 31, (byte)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.SP + 31, context.V0);
                    }
                    uint addr22 = context.S1;
                    // This unsigned comparison of S1 - 6 against 2 is true only for indexes 6 and
                    // 7. Index 5 wraps to 0xFFFFFFFF and fails; index 7 gives 1 and passes.
                    context.V0 = context.S1 - 6;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2,17,-6,context.V0,addr22);
                    }
                    uint addr23 = context.V0;
                    context.V0 = (context.V0 < 2) ? 1u : 0u;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,2,context.V0,addr23);
                    }
                    if (context.V0 != 0) {
                        // Only the low halfword of each slot is read. SP+104 becomes x unchanged,
                        // and the lowered SP+108 value minus 24 (indexes 6 and 7) or minus 32 (all
                        // others) becomes y. Example: a slot of 100 was lowered to 92, so index 6
                        // gives y 68 and index 0 gives y 60.
                        context.V0 = memory.ReadU16( context.SP + 108);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,context.SP + 108,context.V0);
                        }
                        context.V1 = memory.ReadU16( context.SP + 104);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3,context.SP + 104,context.V1);
                        }
                        uint addr24 = context.V0;
                        context.V0 = context.V0 - 24;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-24,context.V0,addr24);
                        }
                    }
                    else {
                        context.V0 = memory.ReadU16( context.SP + 108);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,context.SP + 108,context.V0);
                        }
                        context.V1 = memory.ReadU16( context.SP + 104);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3,context.SP + 104,context.V1);
                        }
                        uint addr25 = context.V0;
                        context.V0 = context.V0 - 32;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-32,context.V0,addr25);
                        }
                    }
                    // x and y are written after the branch, so both arms share these stores. The
                    // stored halfword keeps the low 16 bits of each result.
                    memory.WriteU16( context.SP + 20, (ushort)context.V1);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3,context.SP + 20,context.V1);
                    }
                    memory.WriteU16( context.SP + 22, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 22,context.V0);
                    }
                    // Entry bytes 2 and 3 are widened to the halfword w and h fields.
                    context.V0 = memory.ReadU8( context.A0 + 2);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    memory.WriteU16( context.SP + 24, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 24,context.V0);
                    }
                    context.V0 = memory.ReadU8( context.A0 + 3);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    memory.WriteU16( context.SP + 26, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 26,context.V0);
                    }
                    uint addr26 = context.SP;
                    // A0 points at the finished descriptor. A1 passes the caller's first argument
                    // through as the ordering table, and A2 = 13 is the priority.
                    context.A0 = context.SP + 16;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr26);
                    }
                    context.A1 = context.S2;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,context.A1);
                    }
                    context.A2 = 13;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6,context.A2);
                    }
                    // 4096 is 1.0 in the 4096-based fixed point libgs uses, so scalex and scaley
                    // keep the entry's size. mx, my and rotate are zero.
                    context.V0 = 4096;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.SP + 42, (ushort)0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.SP + 42,0);
                    }
                    memory.WriteU16( context.SP + 40, (ushort)0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.SP + 40,0);
                    }
                    memory.WriteU16( context.SP + 46, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 46,context.V0);
                    }
                    memory.WriteU16( context.SP + 44, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 44,context.V0);
                    }
                    memory.WriteU32( context.SP + 48, 0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0,context.SP + 48,0);
                    }
                    context.RA = 0x8010F9EC;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
                    }
                    // The record fields at offsets 18 to 24 are written only after this sprite is
                    // queued, the reverse of the priority-12 path.
                    CastlevaniaChronicles_main.GsSortFlipSprite(context, OSMemory);
                    // After drawing, the index in S1 selects constants for record halfwords 18,
                    // 20, 22 and 24 through a chain of equality tests. Each matched case jumps to
                    // tmp_0. Both arms load V0 with the next case number so the following test can
                    // compare against it.
                    if (context.S1 != 0) {
                        context.V0 = 1;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 1;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        context.V0 = 4;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        // Index 0: offsets 18, 20, 22 and 24 get 4, -32, 14 and 18. 4294967264 is
                        // -32 as a 32-bit value, and its low halfword 0xFFE0 reads back as -32
                        // when loaded signed.
                        context.V0 = 4294967264;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 14;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 18;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // Index 1: offsets 18, 20, 22 and 24 get 4, -31, 14 and 16. 4294967265 is 2^32
                    // - 31.
                    if (context.S1 != context.V0) {
                        context.V0 = 2;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 2;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        context.V0 = 4;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        context.V0 = 4294967265;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 14;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // Index 2: offsets 18, 20, 22 and 24 get 7, -40, 18 and 26. 4294967256 is 2^32
                    // - 40.
                    if (context.S1 != context.V0) {
                        context.V0 = 3;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 3;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        context.V0 = 7;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        context.V0 = 4294967256;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 18;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 26;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // Index 3: offsets 18, 20, 22 and 24 get 10, -49, 18 and 30. 4294967247 is
                    // 2^32 - 49.
                    if (context.S1 != context.V0) {
                        context.V0 = 4;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 4;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        context.V0 = 10;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        context.V0 = 4294967247;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 18;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 30;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // Index 4: offset 18 gets 0, 20 gets -31, 22 gets 30 and 24 gets 14. Both arms
                    // load V1 with 5, which is both the next case number and the value later
                    // stored at offset 18 for indexes 6 and 7.
                    if (context.S1 != context.V0) {
                        context.V1 = 5;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3,context.V1);
                        }
                    }
                    else {
                        context.V1 = 5;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3,context.V1);
                        }
                        context.V0 = 4294967265;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 30;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 14;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.S0 + 18,0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // Index 5, compared against V1: offsets 18, 20, 22 and 24 get 6, -28, 24 and
                    // 14. 4294967268 is 2^32 - 28.
                    if (context.S1 != context.V1) {
                        context.V0 = 6;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 6;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        context.V0 = 6;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        context.V0 = 4294967268;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 24;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 14;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        goto tmp_0;
                    }
                    // V0 holds 6 on entry. Index 6 falls straight into the shared block below;
                    // otherwise V0 becomes 7, and any index other than 7 (that is, 8 or more)
                    // returns without touching the record fields.
                    if (context.S1 == context.V0) {
                        context.V0 = 7;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 7;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        if (context.S1 != context.V0) {
                            goto tmp_0;
                        }
                    }
                    // Shared values for indexes 6 and 7: offset 20 gets -32, 22 gets 14, 24 gets
                    // 18, and offset 18 gets V1, which still holds 5 from the index-4 test.
                    context.V0 = 4294967264;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                    }
                    context.V0 = 14;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                    }
                    context.V0 = 18;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                    }
                    memory.WriteU16( context.S0 + 18, (ushort)context.V1);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3,context.S0 + 18,context.V1);
                    }
                    memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                    }
                    goto tmp_0;
                }
            }
            // Reached only when the offset-2 byte is zero, with V0 still 255. An offset-8 byte of
            // 255 falls through to tmp_1 to draw from entries 8 to 11; any other value calls
            // func_800273D0.
            context.V1 = memory.ReadU8( context.S0 + 8);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            }
            if (context.V1 == context.V0) {
                context.A0 = context.S2;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,18,context.A0);
                }
            }
            else {
                context.A0 = context.S2;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4,18,context.A0);
                }
                // func_800273D0 gets S2 in A0, the SP+104 word minus 8 in A1, the unlowered SP+108
                // word minus 16 in A2, and the record's offset-84 halfword divided by 4 in A3.
                // Example: slot values 40 and 100 with a halfword of 10 give arguments 32, 84 and
                // 2.
                uint addr27 = context.A2;
                context.A2 = context.A2 - 16;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6,-16,context.A2,addr27);
                }
                context.A1 = memory.ReadU32( context.SP + 104);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5,context.SP + 104,context.A1);
                }
                context.A3 = memory.ReadU16( context.S0 + 84);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7,context.S0 + 84,context.A3);
                }
                uint addr28 = context.A1;
                context.A1 = context.A1 - 8;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,-8,context.A1,addr28);
                }
                uint addr29 = context.A3;
                // The shift is logical on the zero-extended halfword: 10 gives 2, and 0xFFFF gives
                // 16383.
                context.A3 = context.A3 >> 2;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(7,7,2,context.A3,addr29);
                }
                context.RA = 0x8010FB48;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
                }
                CastlevaniaChronicles_main.func_800273D0(context, OSMemory);
                // Any result other than -1 returns at once. A -1 result clears record byte 1,
                // halfword 84 and byte 4 before returning, so the next use of the record sees
                // those fields as zero.
                if (context.V0 != context.S1) goto tmp_0;
                memory.WriteU8( context.S0 + 1, (byte)0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.S0 + 1, 0);
                }
                memory.WriteU16( context.S0 + 84, (ushort)0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.S0 + 84,0);
                }
                memory.WriteU8( context.S0 + 4, (byte)0);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.S0 + 4, 0);
                }
                goto tmp_0;
            }
            // tmp_1 is reached from both offset-8 tests that saw 255. Offset 2 is reread, and only
            // a zero byte together with offset 8 still being 255 goes on to draw; every other
            // combination returns through tmp_0.
            tmp_1:
            context.V0 = memory.ReadU8( context.S0 + 2);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            }
            if (context.V0 != 0) {
                context.V0 = 255;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                }
            }
            else {
                context.V0 = 255;
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                }
                context.V1 = memory.ReadU8( context.S0 + 8);
                {
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                }
                if (context.V1 == context.V0) {
                    // The offset-9 byte must be below 4 (unsigned), so only indexes 0 to 3 draw
                    // here. An index of 4 or more returns without drawing or writing fields.
                    context.V0 = memory.ReadU8( context.S0 + 9);
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    uint addr30 = context.V0;
                    context.V0 = (context.V0 < 4) ? 1u : 0u;
                    {
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,4,context.V0,addr30);
                    }
                    if (context.V0 == 0) {
                        context.V0 = 21;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                    }
                    else {
                        context.V0 = 21;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        // A0 keeps the raw index 0..3 for the per-index tests below, while S1 gets
                        // the shifted table index.
                        context.A0 = memory.ReadU8( context.S0 + 9);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        }
                        context.V1 = memory.ReadU8( context.S0 + 6);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        }
                        // Same fixed descriptor fields as the priority-13 path: tpage 21, cx 48,
                        // cy 494.
                        memory.WriteU16( context.SP + 28, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 28,context.V0);
                        }
                        context.V0 = 48;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.SP + 32, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 32,context.V0);
                        }
                        context.V0 = 494;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.SP + 34, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 34,context.V0);
                        }
                        uint addr31 = context.SP;
                        context.V0 = context.SP + 56;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,29,56,context.V0,addr31);
                        }
                        uint addr32 = context.A0;
                        // S1 = index + 8, so this path uses the last four table entries (8 to 11)
                        // at SP+88 to SP+103. Example: index 2 reads the entry at SP+56 + 10*4 =
                        // SP+96.
                        context.S1 = context.A0 + 8;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17,4,8,context.S1,addr32);
                        }
                        uint addr33 = context.V1;
                        context.V1 = context.V1 << 23;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,3,23,context.V1,addr33);
                        }
                        uint addr34 = context.V1;
                        context.V1 = context.V1 | 64;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3,3,64,context.V1,addr34);
                        }
                        memory.WriteU32( context.SP + 16, context.V1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3,context.SP + 16,context.V1);
                        }
                        uint addr35 = context.S1;
                        context.V1 = context.S1 << 2;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3,17,2,context.V1,addr35);
                        }
                        uint addr36 = context.V0;
                        uint addr37 = context.V1;
                        // A1 points at the chosen entry. Its bytes 0 and 1 become u and v, and
                        // bytes 2 and 3 become w and h further down.
                        context.A1 = addr36 + addr37;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5,2,3,context.A1,addr36,addr37);
                        }
                        context.V0 = memory.ReadU8( context.A1 + 0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        }
                        memory.WriteU8( context.SP + 30, (byte)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.SP + 30, context.V0);
                        }
                        context.V1 = memory.ReadU8( context.A1 + 1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        }
                        // As on the other path, scalex and scaley are 4096 (1.0), and mx, my and
                        // rotate are zero.
                        context.V0 = 4096;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.SP + 42, (ushort)0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.SP + 42,0);
                        }
                        memory.WriteU16( context.SP + 40, (ushort)0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0,context.SP + 40,0);
                        }
                        memory.WriteU16( context.SP + 46, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 46,context.V0);
                        }
                        memory.WriteU16( context.SP + 44, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 44,context.V0);
                        }
                        memory.WriteU32( context.SP + 48, 0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0,context.SP + 48,0);
                        }
                        memory.WriteU8( context.SP + 31, (byte)context.V1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(context.SP + 31, context.V1);
                        }
                        // The offset-6 byte, already shifted into the attribute word, also chooses
                        // the placement. Zero shifts x left by 8 per index and varies offset 18 by
                        // index; nonzero puts x 16 to the right of the base and writes 16 at
                        // offset 18 for every index.
                        context.V0 = memory.ReadU8( context.S0 + 6);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        }
                        if (context.V0 != 0) {
                            uint addr38 = context.A0;
                            context.V1 = context.A0 << 3;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4,3,context.V1,addr38);
                            }
                        }
                        else {
                            uint addr39 = context.A0;
                            context.V1 = context.A0 << 3;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3,4,3,context.V1,addr39);
                            }
                            // With offset 6 zero, x is the low half of SP+104 minus index*8 minus
                            // 2, and y is the low half of the lowered SP+108 minus 20. Example:
                            // slot 40, lowered slot 92 and index 2 give x 22 and y 72.
                            context.V0 = memory.ReadU16( context.SP + 104);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2,context.SP + 104,context.V0);
                            }
                            uint addr40 = context.V0;
                            uint addr41 = context.V1;
                            context.V0 = addr40 - addr41;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,context.V0,addr40,addr41);
                            }
                            context.V1 = memory.ReadU16( context.SP + 108);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3,context.SP + 108,context.V1);
                            }
                            uint addr42 = context.V0;
                            context.V0 = context.V0 - 2;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,-2,context.V0,addr42);
                            }
                            memory.WriteU16( context.SP + 20, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 20,context.V0);
                            }
                            uint addr43 = context.V1;
                            context.V1 = context.V1 - 20;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,-20,context.V1,addr43);
                            }
                            memory.WriteU16( context.SP + 22, (ushort)context.V1);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3,context.SP + 22,context.V1);
                            }
                            context.V0 = memory.ReadU8( context.A1 + 2);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            }
                            memory.WriteU16( context.SP + 24, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 24,context.V0);
                            }
                            context.V0 = memory.ReadU8( context.A1 + 3);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            }
                            // Index 0: offsets 18, 20 and 22 get 1, -23 and 5, and tmp_4 then
                            // writes 5 to offset 24. 4294967273 is 2^32 - 23.
                            if (context.A0 != 0) {
                                memory.WriteU16( context.SP + 26, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 26,context.V0);
                                }
                            }
                            else {
                                memory.WriteU16( context.SP + 26, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 26,context.V0);
                                }
                                context.V0 = 1;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                                }
                                context.V0 = 4294967273;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                                }
                                context.V0 = 5;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                                }
                                goto tmp_4;
                            }
                            context.V0 = 1;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            // Index 1: offset 18 gets -3 (4294967293) and 20 gets -24
                            // (4294967272). tmp_3 then writes 9 at offset 22 and 5 at 24.
                            if (context.A0 != context.V0) {
                                context.V0 = 4294967293;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                            }
                            else {
                                context.V0 = 4294967293;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                                }
                                context.V0 = 4294967272;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                                }
                                context.V0 = 9;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                goto tmp_3;
                            }
                            context.V0 = 2;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            // Index 2: offset 18 gets -12 (4294967284) and 20 gets -23. tmp_3 then
                            // writes 18 at offset 22 and 5 at 24.
                            if (context.A0 != context.V0) {
                                context.V0 = 4294967284;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                            }
                            else {
                                context.V0 = 4294967284;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                                }
                                context.V0 = 4294967273;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                                }
                                context.V0 = 18;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                                }
                                goto tmp_3;
                            }
                            context.V0 = 3;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            // Index 3 jumps to tmp_2 with V0 = -24, giving -24, -23, 30 and 5 at
                            // offsets 18 to 24. The other arm jumps straight to tmp_5 and draws
                            // without writing any fields.
                            if (context.A0 != context.V0) {
                                uint addr44 = context.SP;
                                context.A0 = context.SP + 16;
                                {
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr44);
                                }
                                goto tmp_5;
                            }
                            uint addr45 = context.SP;
                            context.A0 = context.SP + 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr45);
                            }
                            context.V0 = 4294967272;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            goto tmp_2;
                        }
                        // With offset 6 nonzero, x is the low half of SP+104 plus 16 and y is the
                        // lowered SP+108 value minus 20, with no per-index shift. The V1 set just
                        // before is replaced by the SP+108 read.
                        context.V0 = memory.ReadU16( context.SP + 104);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,context.SP + 104,context.V0);
                        }
                        context.V1 = memory.ReadU16( context.SP + 108);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3,context.SP + 108,context.V1);
                        }
                        uint addr46 = context.V0;
                        context.V0 = context.V0 + 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,16,context.V0,addr46);
                        }
                        uint addr47 = context.V1;
                        context.V1 = context.V1 - 20;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,-20,context.V1,addr47);
                        }
                        memory.WriteU16( context.SP + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 20,context.V0);
                        }
                        memory.WriteU16( context.SP + 22, (ushort)context.V1);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3,context.SP + 22,context.V1);
                        }
                        context.V0 = memory.ReadU8( context.A1 + 2);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        }
                        memory.WriteU16( context.SP + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 24,context.V0);
                        }
                        context.V0 = memory.ReadU8( context.A1 + 3);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        }
                        // Index 0 with offset 6 nonzero: offsets 18, 20 and 22 get 16, -23 and 5,
                        // and tmp_4 writes 5 at 24.
                        if (context.A0 != 0) {
                            memory.WriteU16( context.SP + 26, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 26,context.V0);
                            }
                        }
                        else {
                            memory.WriteU16( context.SP + 26, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.SP + 26,context.V0);
                            }
                            context.V0 = 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                            }
                            context.V0 = 4294967273;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                            }
                            context.V0 = 5;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                            }
                            goto tmp_4;
                        }
                        context.V0 = 1;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        // Index 1: offsets 18 and 20 get 16 and -24. tmp_3 then writes 9 at 22 and
                        // 5 at 24.
                        if (context.A0 != context.V0) {
                            context.V0 = 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                        }
                        else {
                            context.V0 = 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                            }
                            context.V0 = 4294967272;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                            }
                            context.V0 = 9;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            goto tmp_3;
                        }
                        context.V0 = 2;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        // Index 2: offsets 18 and 20 get 16 and -23. tmp_3 then writes 18 at 22
                        // and 5 at 24.
                        if (context.A0 != context.V0) {
                            context.V0 = 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                        }
                        else {
                            context.V0 = 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                            }
                            context.V0 = 4294967273;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                            }
                            context.V0 = 18;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                            }
                            goto tmp_3;
                        }
                        context.V0 = 3;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        // Index 3 enters tmp_2 with V0 = 16, giving 16, -23, 30 and 5. Any other
                        // index skips to tmp_5 without field writes.
                        if (context.A0 != context.V0) {
                            uint addr48 = context.SP;
                            context.A0 = context.SP + 16;
                            {
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr48);
                            }
                            goto tmp_5;
                        }
                        uint addr49 = context.SP;
                        context.A0 = context.SP + 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr49);
                        }
                        context.V0 = 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        // tmp_2, tmp_3 and tmp_4 are entry points into one tail that writes
                        // offsets 18 to 24. tmp_2 writes V0 at 18, -23 at 20 and sets 30 for 22.
                        // tmp_3 writes V0 at 22 and sets 5. tmp_4 writes V0 at 24. So every case
                        // reaching tmp_3 ends with 5 at offset 24.
                        tmp_2:
                        memory.WriteU16( context.S0 + 18, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 18,context.V0);
                        }
                        context.V0 = 4294967273;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        memory.WriteU16( context.S0 + 20, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 20,context.V0);
                        }
                        context.V0 = 30;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        tmp_3:
                        memory.WriteU16( context.S0 + 22, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 22,context.V0);
                        }
                        context.V0 = 5;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2,context.V0);
                        }
                        tmp_4:
                        memory.WriteU16( context.S0 + 24, (ushort)context.V0);
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2,context.S0 + 24,context.V0);
                        }
                        // Cases arriving through tmp_3 or tmp_4 still have the index in A0, so the
                        // descriptor address SP+16 is set here before the draw. Case 3 and the
                        // fallback set it before jumping.
                        uint addr50 = context.SP;
                        context.A0 = context.SP + 16;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,context.A0,addr50);
                        }
                        tmp_5:
                        context.A1 = context.S2;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5,18,context.A1);
                        }
                        // Priority 12 here, against 13 on the other sprite path. A1 again passes
                        // the caller's first argument through as the ordering table.
                        context.A2 = 12;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6,context.A2);
                        }
                        context.RA = 0x8010FD78;
                        {
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31,context.RA);
                        }
                        // On this path the record fields are written before the sprite is queued,
                        // the reverse of the priority-13 path.
                        CastlevaniaChronicles_main.GsSortFlipSprite(context, OSMemory);
                    }
                }
            }
            // Epilogue shared by every path. It reloads RA, S2, S1 and S0 from the frame and adds
            // 128 back to SP, undoing the prologue exactly, and the method then returns to its
            // caller.
            tmp_0:
            context.RA = memory.ReadU32( context.SP + 124);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31,context.SP + 124,context.RA);
            }
            context.S2 = memory.ReadU32( context.SP + 120);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18,context.SP + 120,context.S2);
            }
            context.S1 = memory.ReadU32( context.SP + 116);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17,context.SP + 116,context.S1);
            }
            context.S0 = memory.ReadU32( context.SP + 112);
            {
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16,context.SP + 112,context.S0);
            }
            uint addr51 = context.SP;
            context.SP = context.SP + 128;
            {
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,128,context.SP,addr51);
            }
        }
	}
}
