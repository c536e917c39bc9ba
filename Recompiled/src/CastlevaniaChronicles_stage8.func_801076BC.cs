/*
 * Queues two flipped sprites for the record passed in A1 into the ordering table passed in A0,
 * then increments a byte on that record when its word at +116 is 0xFFFFFFFF. The prologue saves
 * S0-S4 and RA in a 160-byte frame and copies four constant byte tables from 0x80080944,
 * 0x8008095C, 0x80080964 and 0x8008097C onto the stack. It then calls func_80028638 to fill the
 * stack slots at SP+128 and SP+132, which are used as position bases. A global byte at 0x80059243
 * picks one of two layouts, each with its own y offsets, height and pair of stack tables. Every
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    // Generated from func_801076BC.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801076BC(CpuContext c, IMemory m)
    {
        // e is the PSMemory view of m; the explicit cast throws InvalidCastException if any other
        // IMemory implementation is passed.
        PSMemory e = (PSMemory) m;
        // Frame layout: SP+16..43 holds the sprite record, SP+56..125 the copied tables, SP+128
        // and SP+132 the callee outputs, and SP+136..159 the saved S0-S4 and RA. savedSp keeps the
        // pre-adjust SP for the PGXP Addi record.
        uint savedSp = c.SP;
        c.SP -= 160;
        // Each guarded PgxpCpu call uses MIPS register numbers (29 = SP, 31 = RA, 16-20 = S0-S4,
        // 8-11 = T0-T3) and the values captured around the step. Keep each guarded call directly
        // after the step it mirrors, before its inputs change, or the shadow state drifts from the
        // real registers and memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -160, c.SP, savedSp);
        // Each callee-saved register is stored before its first overwrite, even though the stores
        // are interleaved with argument setup. The epilogue reloads them from these same slots.
        e.WriteU32(c.SP + 152, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 152, c.S4);
        // S4 keeps the first argument for the whole function and is passed unchanged as A1 to both
        // GsSortFlipSprite calls.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        e.WriteU32(c.SP + 136, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136, c.S0);
        // S0 keeps the second argument, a pointer to a record whose bytes and halfwords at +2
        // through +116 are read and written below. Every record access in this method is relative
        // to S0.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        e.WriteU32(c.SP + 144, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 144, c.S2);
        // S2 and S1 start at zero. S2 is the x adjustment, and S1 feeds the value written to
        // S0+18. Branches below may set them; otherwise they stay zero.
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        e.WriteU32(c.SP + 140, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140, c.S1);
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
        uint savedSp128 = c.SP;
        // A2 = SP+128 is set here for func_80028638 and is not touched again before that call.
        c.A2 = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 128, c.A2, savedSp128);
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // RA must be saved because the method makes three calls on every path, and RA is loaded
        // with a new value before each one.
        e.WriteU32(c.SP + 156, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156, c.RA);
        e.WriteU32(c.SP + 148, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 148, c.S3);
        uint loadBase0 = c.V0;
        // T3 points at the first table. Its 21 bytes go to SP+56..76 as five
        // ReadWordLeft/ReadWordRight pairs plus one byte. Each pair reads address+3 and then
        // address to build one 4-byte word with no alignment requirement. The
        // WriteWordLeft/WriteWordRight pairs store each word the same way.
        c.T3 = c.V0 + 0x944;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x944, c.T3, loadBase0);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        // Partial-word loads carry no tracked value, so PGXP is told that register 8 (T0) now
        // holds untracked data.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        e.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        e.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T1);
        e.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        e.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T2);
        e.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T2);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 19);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The last byte goes through a sign-extending load and a byte store. Only the low 8 bits
        // are written, so the sign extension does not change the copied byte.
        c.T2 = (uint) (sbyte) e.ReadU8(c.T3 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 71, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T0);
        e.WriteWordRight(c.SP + 68, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T0);
        e.WriteWordLeft(c.SP + 75, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75, c.T1);
        e.WriteWordRight(c.SP + 72, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72, c.T1);
        e.WriteU8(c.SP + 76, (byte) c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.T2);
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint loadBase95c = c.V0;
        // Second table: the 7 bytes from 0x8008095C land at SP+80..86. The zero-flag path indexes
        // them by the byte at S0+9 when the byte at S0+6 is 1.
        c.T3 = c.V0 + 0x95C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x95C, c.T3, loadBase95c);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint) (sbyte) e.ReadU8(c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint) (sbyte) e.ReadU8(c.T3 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 83, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83, c.T0);
        e.WriteWordRight(c.SP + 80, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80, c.T0);
        e.WriteU8(c.SP + 84, (byte) c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84, c.T1);
        e.WriteU8(c.SP + 85, (byte) c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85, c.T2);
        c.T0 = (uint) (sbyte) e.ReadU8(c.T3 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        e.WriteU8(c.SP + 86, (byte) c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 86, c.T0);
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint loadBase964 = c.V0;
        // Third table: the 21 bytes from 0x80080964 land at SP+88..108 as seven 3-byte entries.
        // The nonzero-flag path reads them for the second sprite.
        c.T3 = c.V0 + 0x964;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x964, c.T3, loadBase964);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 91, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 91, c.T0);
        e.WriteWordRight(c.SP + 88, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88, c.T0);
        e.WriteWordLeft(c.SP + 95, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 95, c.T1);
        e.WriteWordRight(c.SP + 92, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 92, c.T1);
        e.WriteWordLeft(c.SP + 99, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 99, c.T2);
        e.WriteWordRight(c.SP + 96, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 96, c.T2);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 19);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint) (sbyte) e.ReadU8(c.T3 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 103, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 103, c.T0);
        e.WriteWordRight(c.SP + 100, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 100, c.T0);
        e.WriteWordLeft(c.SP + 107, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 107, c.T1);
        e.WriteWordRight(c.SP + 104, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 104, c.T1);
        e.WriteU8(c.SP + 108, (byte) c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 108, c.T2);
        c.V0 = 0x80080000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint loadBase97c = c.V0;
        // Fourth table: the 14 bytes from 0x8008097C land at SP+112..125 as two rows of seven
        // signed x offsets. The nonzero-flag path indexes it by 7*(byte S0+6) + (byte S0+9).
        c.T3 = c.V0 + 0x97C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x97C, c.T3, loadBase97c);
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.SP + 115, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 115, c.T0);
        e.WriteWordRight(c.SP + 112, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 112, c.T0);
        e.WriteWordLeft(c.SP + 119, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 119, c.T1);
        e.WriteWordRight(c.SP + 116, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 116, c.T1);
        e.WriteWordLeft(c.SP + 123, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 123, c.T2);
        e.WriteWordRight(c.SP + 120, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 120, c.T2);
        c.T0 = (uint) (sbyte) e.ReadU8(c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = (uint) (sbyte) e.ReadU8(c.T3 + 13);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        e.WriteU8(c.SP + 124, (byte) c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 124, c.T0);
        e.WriteU8(c.SP + 125, (byte) c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 125, c.T1);
        // func_80028638 gets the words at S0+88 and S0+92, plus pointers to SP+128 (A2) and SP+132
        // (A3). Nothing here writes those two slots before the call, so every later read of them
        // depends on what the callee stores through these pointers.
        c.A0 = e.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        c.A1 = e.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        uint savedSpa08 = c.SP;
        c.A3 = c.SP + 132;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 132, c.A3, savedSpa08);
        // RA is set to the return address the MIPS call at this site would load. Control still
        // comes back through the normal C# return.
        c.RA = 0x80107838;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80028638(c, m);
        // V1 takes the byte at S0+6 to build the attribute word. The same byte also selects the
        // offsets in both branches.
        c.V1 = e.ReadU8(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The offsets used from SP+16 match a libgs GsSPRITE: attribute at 16, x/y at 20/22, w/h
        // at 24/26, tpage at 28, u/v at 30/31, cx/cy at 32/34 and mx/my at 40/42. tpage is set to
        // 26 here and is never rewritten for either draw.
        c.V0 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The byte at 0x80059243 (0x80060000 - 0x6DBD) picks between the two drawing layouts
        // below.
        c.V0 = e.ReadU8(c.V0 - 0x6DBD);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S3 becomes 0, copied from S2, which is still zero. It is the ±2 x nudge set by the S0+82
        // test.
        c.S3 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 18, c.S3);
        // mx and my are zeroed once, and nothing below writes them again.
        e.WriteU16(c.SP + 42, (ushort) 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
        e.WriteU16(c.SP + 40, (ushort) 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
        uint srcRt_1 = c.V1;
        // The attribute is (byte S0+6) << 23 | 0x40. A byte of 1 gives 0x00800040 and a byte of 0
        // gives 0x40. All 8 bits of the byte fit, since 23 + 8 = 31.
        c.V1 = c.V1 << 23;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, srcRt_1);
        uint src = c.V1;
        c.V1 = c.V1 | 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x40, c.V1, src);
        // Nonzero global byte: the first sprite goes at y - 57. The second sprite takes its x
        // offset from the SP+112 table, its u/v/width from the SP+88 entries, and a height of
        // 0x60, at y - 56.
        if (c.V0 != 0)
        {
            e.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            c.V0 = e.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // With byte S0+6 at zero, S2 = 11 and S1 stays 0. Otherwise the 11 is replaced,
            // leaving S2 = 6 and S1 = 10.
            if (c.V0 == 0)
            {
                c.S2 = 11;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            else
            {
                c.S2 = 11;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S2 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.S1 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            c.V1 = e.ReadU8(c.S0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The block at S0+16..24 is rewritten only when the byte at S0+3 equals 3. Any other
            // value leaves it as it was.
            if (c.V1 != c.V0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = e.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 != 0)
                {
                    // Byte S0+16 becomes 1, and the halfword at S0+18 becomes S2 - S1 + 15. With
                    // S2 = 6 and S1 = 10 that is 11.
                    e.WriteU8(c.S0 + 16, (byte) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
                    uint src23 = c.S2;
                    uint src23_1 = c.S1;
                    c.V0 = src23 - src23_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 17, c.V0, src23, src23_1);
                    uint src24 = c.V0;
                    c.V0 = c.V0 + 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, src24);
                }
                else
                {
                    // Here S2 = 11 and S1 = 0, so S0+18 gets 11 - (0 - 3) = 14.
                    e.WriteU8(c.S0 + 16, (byte) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
                    uint src21 = c.S1;
                    c.V0 = c.S1 - 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -3, c.V0, src21);
                    uint src22 = c.S2;
                    uint src22_1 = c.V0;
                    c.V0 = src22 - src22_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, src22, src22_1);
                }
                e.WriteU16(c.S0 + 18, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                // The remaining halfwords are fixed: S0+20 = 0xFFCD (-51 as signed 16-bit), S0+22
                // = 7 and S0+24 = 12.
                c.V0 = 0xFFFFFFCD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 20, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 22, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 24, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            }
            // Tests whether bits 4-7 of the halfword at S0+82 are all set. For example, 0x00F3
            // masks to 0xF0 and takes the branch, while 0x0070 does not. The zero-extending
            // ReadU16 does not affect the masked bits.
            c.V0 = e.ReadU16(c.S0 + 82);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82, c.V0);
            c.V1 = 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint src25 = c.V0;
            c.V0 = c.V0 & 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xF0, c.V0, src25);
            if (c.V0 != c.V1)
            {
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = e.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S3 becomes -2 when byte S0+6 is nonzero and 2 when it is zero. The halfword at
                // S0+82 is then cleared, so the nudge applies only while those bits are set on
                // entry.
                if (c.V0 != 0)
                {
                    c.S3 = 0xFFFFFFFE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                else
                {
                    c.S3 = 0xFFFFFFFE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S3 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                e.WriteU16(c.S0 + 82, (ushort) 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0);
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // cx and cy get 0x3E0 and 5 for the first sprite. V0 is 0x3E0 on both sides of the
            // test above.
            e.WriteU16(c.SP + 32, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 34, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // u is 0x80 when the byte at S0+2 is below 31 (unsigned compare) and 0x60 otherwise.
            // For example, 30 gives 0x80 and 31 gives 0x60. v is always 208 for the first sprite.
            c.V0 = e.ReadU8(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint src26 = c.V0;
            c.V0 = (uint) (c.V0 < 31 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 31, c.V0, src26);
            if (c.V0 != 0)
            {
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.SP + 30, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 208;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            uint savedSp408 = c.SP;
            // First draw: A0 = the record at SP+16, A1 = S4 and A2 = 13, with width and height
            // both 16.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, savedSp408);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = e.ReadU16(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            e.WriteU16(c.SP + 26, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = e.ReadU16(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            // x = halfword at SP+128 + S2 + S3, truncated to 16 bits. For example, 100 + 11 + 0 =
            // 111. y = halfword at SP+132 - 57. Only the low 16 bits are stored, so the
            // zero-extending ReadU16 gives the same field a signed load would.
            uint src27 = c.V1;
            uint src27_1 = c.S2;
            c.V1 = src27 + src27_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, src27, src27_1);
            uint src28 = c.V1;
            uint src28_1 = c.S3;
            c.V1 = src28 + src28_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, src28, src28_1);
            uint src29 = c.V0;
            c.V0 = c.V0 - 57;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -57, c.V0, src29);
            e.WriteU16(c.SP + 20, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            e.WriteU16(c.SP + 22, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 0x80107AFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFlipSprite(c, m);
            // S2 is replaced by the signed byte at SP+112 + 7*b6 + b9, where b6 and b9 are the
            // bytes at S0+6 and S0+9. The 7*b6 is computed as (b6 << 3) - b6. For example, b6 = 1
            // and b9 = 4 reads SP+123. Indexes 0..13 stay inside the 14 copied bytes.
            c.A0 = e.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint src30 = c.A0;
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, src30);
            uint src31 = c.V0;
            uint src31_1 = c.A0;
            c.V0 = src31 - src31_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, src31, src31_1);
            uint src32 = c.V1;
            uint src32_1 = c.V0;
            c.V1 = src32 + src32_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src32, src32_1);
            uint src33 = c.SP;
            uint src33_1 = c.V1;
            c.V0 = src33 + src33_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, src33, src33_1);
            c.S2 = (uint) (sbyte) e.ReadU8(c.V0 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            // For the second sprite, cx stays 0x3E0 and cy becomes 1. S3 is kept, so the S0+82
            // nudge applies to both sprites.
            c.V0 = 0x3E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 32, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 34, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint savedSp488 = c.SP;
            // Each entry at SP+88 is 3 bytes, found at SP+88 + 3*b9 with 3*b9 computed as (b9 <<
            // 1) + b9. Byte 0 becomes u, byte 1 becomes v and byte 2 becomes the width. For
            // example, b9 = 2 uses SP+94..96.
            c.A3 = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 88, c.A3, savedSp488);
            uint src34 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src34);
            uint src35 = c.V0;
            uint src35_1 = c.V1;
            c.V0 = src35 + src35_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src35, src35_1);
            uint src36 = c.A3;
            uint src36_1 = c.V0;
            c.V0 = src36 + src36_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, src36, src36_1);
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            e.WriteU8(c.SP + 30, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint savedSp4bc = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, savedSp4bc);
            uint src37 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src37);
            uint src38 = c.V0;
            uint src38_1 = c.V1;
            c.V0 = src38 + src38_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src38, src38_1);
            uint src39 = c.A3;
            uint src39_1 = c.V0;
            c.V0 = src39 + src39_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, src39, src39_1);
            c.V1 = e.ReadU16(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.A2 = e.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = e.ReadU16(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            uint src40 = c.V1;
            uint src40_1 = c.S2;
            c.V1 = src40 + src40_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, src40, src40_1);
            uint src41 = c.V1;
            uint src41_1 = c.S3;
            c.V1 = src41 + src41_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, src41, src41_1);
            uint src42 = c.V0;
            // The second sprite's y is the halfword at SP+132 - 56, and its x uses the new S2 from
            // the offset table.
            c.V0 = c.V0 - 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -56, c.V0, src42);
            e.WriteU16(c.SP + 20, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            e.WriteU16(c.SP + 22, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            e.WriteU8(c.SP + 31, (byte) c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint src43 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src43);
            uint src44 = c.V0;
            uint src44_1 = c.V1;
            c.V0 = src44 + src44_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src44, src44_1);
            uint src45 = c.A3;
            uint src45_1 = c.V0;
            c.A3 = src45 + src45_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, src45, src45_1);
            // V1 (width from entry byte 2) and V0 (height 0x60) are left for the shared stores
            // after the branch.
            c.V1 = e.ReadU8(c.A3 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Zero global byte: the same record setup applies, but byte S0+6 equal to 1 shifts the
            // first sprite with S2 = 24 and lowers the SP+128 base. The second sprite uses the
            // SP+80 offsets and the SP+56 entries.
            e.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            c.V0 = e.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Only a value of exactly 1 takes this branch. It sets S2 = 24 and S1 = 10 and
            // subtracts 8 from the word at SP+128, so the halfword later read as the x base
            // becomes (base - 8) mod 65536.
            if (c.V0 == c.A0)
            {
                c.S2 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.V0 = e.ReadU32(c.SP + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 128, c.V0);
                c.S1 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                uint src1 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, src1);
                e.WriteU32(c.SP + 128, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128, c.V0);
            }
            c.V1 = e.ReadU8(c.S0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both sides compute S1 - 5, but only S0+3 == 3 uses it. Then S0+18 = S2 - (S1 - 5):
            // 24 - 5 = 19 when b6 is 1, and 0 - (0 - 5) = 5 otherwise.
            if (c.V1 != c.V0)
            {
                uint src3 = c.S1;
                c.V0 = c.S1 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -5, c.V0, src3);
            }
            else
            {
                uint src2 = c.S1;
                c.V0 = c.S1 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, -5, c.V0, src2);
                uint src2_1 = c.S2;
                uint src2_2 = c.V0;
                c.V0 = src2_1 - src2_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, src2_1, src2_2);
                e.WriteU16(c.S0 + 18, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                c.V0 = 0xFFFFFFCD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 20, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 22, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A0 still holds the 1 used in the b6 comparison, so S0+16 gets 1, as on the other
                // path.
                e.WriteU8(c.S0 + 16, (byte) c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.A0);
                e.WriteU16(c.S0 + 24, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            }
            // This is the same S0+82 test as the other path: S3 becomes -2 or 2 depending on b6,
            // and the halfword is cleared.
            c.V0 = e.ReadU16(c.S0 + 82);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82, c.V0);
            c.V1 = 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint src4 = c.V0;
            c.V0 = c.V0 & 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xF0, c.V0, src4);
            if (c.V0 != c.V1)
            {
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = e.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    c.S3 = 0xFFFFFFFE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                else
                {
                    c.S3 = 0xFFFFFFFE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S3 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                e.WriteU16(c.S0 + 82, (ushort) 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0);
                c.V0 = 0x3E0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 34, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // u and v follow the same rule as the other path: 0x80 or 0x60 from the byte at S0+2,
            // and 208.
            c.V0 = e.ReadU8(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint src5 = c.V0;
            c.V0 = (uint) (c.V0 < 31 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 31, c.V0, src5);
            if (c.V0 != 0)
            {
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            e.WriteU8(c.SP + 30, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 208;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            uint savedSpad = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, savedSpad);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = e.ReadU16(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 24, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            e.WriteU16(c.SP + 26, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = e.ReadU16(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            uint src6 = c.V1;
            uint src6_1 = c.S2;
            c.V1 = src6 + src6_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, src6, src6_1);
            uint src7 = c.V1;
            uint src7_1 = c.S3;
            c.V1 = src7 + src7_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, src7, src7_1);
            // The first sprite uses y - 56 here instead of y - 57. For example, with b6 = 1, a
            // base x of 100 and no nudge, x = (100 - 8) + 24 + 0 = 116.
            uint src8 = c.V0;
            c.V0 = c.V0 - 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -56, c.V0, src8);
            e.WriteU16(c.SP + 20, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            e.WriteU16(c.SP + 22, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 0x80107958;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFlipSprite(c, m);
            c.V0 = e.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // V1 = 1 serves both as the compare value and as the cy stored at SP+34 below.
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                // With b6 = 1, S2 becomes the signed byte at SP+80 + b9 from the 7-byte table, and
                // indexes 0..6 stay inside it. For other b6 values S2 keeps its earlier value,
                // which on this path is 0.
                c.V0 = e.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint savedSpc = c.SP;
                uint src8_1 = c.V0;
                c.V0 = savedSpc + src8_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, savedSpc, src8_1);
                c.S2 = (uint) (sbyte) e.ReadU8(c.V0 + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            }
            c.V0 = 0x3E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 32, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            e.WriteU16(c.SP + 34, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint savedSp38 = c.SP;
            // The second sprite reads a 3-byte entry at SP+56 + 3*b9. Byte 0 becomes u, byte 1
            // becomes v and byte 2 becomes the width. For example, b9 = 2 uses SP+62..64.
            c.A3 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 56, c.A3, savedSp38);
            uint src9 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src9);
            uint src10 = c.V0;
            uint src10_1 = c.V1;
            c.V0 = src10 + src10_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src10, src10_1);
            uint src11 = c.A3;
            uint src11_1 = c.V0;
            c.V0 = src11 + src11_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, src11, src11_1);
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint savedSp44 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, savedSp44);
            e.WriteU8(c.SP + 30, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            uint src12 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src12);
            uint src13 = c.V0;
            uint src13_1 = c.V1;
            c.V0 = src13 + src13_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src13, src13_1);
            uint src14 = c.A3;
            uint src14_1 = c.V0;
            c.V0 = src14 + src14_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, src14, src14_1);
            c.V1 = e.ReadU16(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 128, c.V1);
            c.A2 = e.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = e.ReadU16(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132, c.V0);
            uint src15 = c.V1;
            uint src15_1 = c.S2;
            c.V1 = src15 + src15_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, src15, src15_1);
            uint src16 = c.V1;
            uint src16_1 = c.S3;
            c.V1 = src16 + src16_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, src16, src16_1);
            uint src17 = c.V0;
            // On this path the second sprite's y is the halfword at SP+132 - 48.
            c.V0 = c.V0 - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, src17);
            e.WriteU16(c.SP + 20, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            e.WriteU16(c.SP + 22, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            e.WriteU8(c.SP + 31, (byte) c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            c.V1 = e.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint src18 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src18);
            uint src19 = c.V0;
            uint src19_1 = c.V1;
            c.V0 = src19 + src19_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src19, src19_1);
            uint src20 = c.A3;
            uint src20_1 = c.V0;
            c.A3 = src20 + src20_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, src20, src20_1);
            // V1 (width from entry byte 2) and V0 (height 88) are left for the shared stores after
            // the branch.
            c.V1 = e.ReadU8(c.A3 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 88;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Shared tail: height from V0 and width from V1 complete the record. A0, A1 and A2 were
        // set inside whichever branch ran, so this second GsSortFlipSprite call draws that
        // branch's sprite.
        e.WriteU16(c.SP + 26, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        e.WriteU16(c.SP + 24, (ushort) c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
        c.RA = 0x80107BA8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GsSortFlipSprite(c, m);
        // When the word at S0+116 is 0xFFFFFFFF, the byte at S0+5 is incremented. The byte store
        // wraps 255 to 0.
        c.V1 = e.ReadU32(c.S0 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = e.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint src46 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src46);
            e.WriteU8(c.S0 + 5, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
        }
        // The epilogue reloads RA and S4-S0 from the prologue slots, then releases the 160-byte
        // frame. The caller sees its callee-saved registers and SP unchanged.
        c.RA = e.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156, c.RA);
        c.S4 = e.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 152, c.S4);
        c.S3 = e.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 148, c.S3);
        c.S2 = e.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144, c.S2);
        c.S1 = e.ReadU32(c.SP + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140, c.S1);
        c.S0 = e.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136, c.S0);
        uint savedSpa0 = c.SP;
        c.SP = c.SP + 160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 160, c.SP, savedSpa0);
    }
}
