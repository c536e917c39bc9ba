/*
 * Draws one 8x8 sprite with GsSortFastSprite for the object whose pointer arrives in A1, into the
 * ordering table passed in A0. It first builds a 40-byte table of two-byte coordinate pairs on its
 * stack from three static blocks. It then calls func_80028638 with two words from the object and
 * two stack slots, and uses the low halves of those slots as the sprite's x and y. A global byte
 * flag can move y up by 3, and the byte at object offset 9 picks the table entry. Every guest
 * register and memory change is mirrored to PGXP when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010BC54(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint spTrack;
        uint t3Track;

        // spTrack keeps SP from before the subtraction so PGXP records the add with its source
        // value. It is then reset to the new SP and serves as the source value for every
        // SP-relative address recorded afterwards, including the final frame release.
        spTrack = c.SP;
        c.SP = c.SP - 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, spTrack); }
        mem.WriteU32(c.SP + 112, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 112, c.S2); }
        // A0 and A1 are moved into S2 and S0 because callee-saved registers survive the
        // func_80028638 call, while argument registers are overwritten for it. S2 later becomes
        // the ordering-table argument and S0 the object pointer.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 104, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 104, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        spTrack = c.SP;
        // A2 here and A3 before the call point at the stack words SP+96 and SP+100. This routine
        // does not write them before the call, but reads them after it.
        c.A2 = c.SP + 96;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)96), c.A2, spTrack); }
        // V0 holds the high half of a static data base address, and T3 = base + 2928 is the first
        // source block.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 116, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 116, c.RA); }
        mem.WriteU32(c.SP + 108, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 108, c.S1); }
        t3Track = c.V0;
        c.T3 = c.V0 + 2928;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)2928), c.T3, t3Track); }
        // Each ReadWordLeft/ReadWordRight pair at +3 and +0 assembles one full 32-bit word from an
        // address that need not be 4-byte aligned, and the WriteWordLeft/Right pairs store it the
        // same way. This first block copies 16 bytes to SP+56..71.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        // Partial loads carry no tracked coordinate, so PGXP drops its value for the register.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 59, c.T0); }
        mem.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 56, c.T0); }
        mem.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 63, c.T1); }
        mem.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 60, c.T1); }
        mem.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 67, c.T2); }
        mem.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 64, c.T2); }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft(c.SP + 71, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 71, c.T0); }
        mem.WriteWordRight(c.SP + 68, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 68, c.T0); }
        // The second block copies 16 bytes from base + 2340 to SP+72..87, directly after the
        // first.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        t3Track = c.V0;
        c.T3 = c.V0 + 2340;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)2340), c.T3, t3Track); }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteWordLeft(c.SP + 75, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 75, c.T0); }
        mem.WriteWordRight(c.SP + 72, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 72, c.T0); }
        mem.WriteWordLeft(c.SP + 79, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 79, c.T1); }
        mem.WriteWordRight(c.SP + 76, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 76, c.T1); }
        mem.WriteWordLeft(c.SP + 83, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 83, c.T2); }
        mem.WriteWordRight(c.SP + 80, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 80, c.T2); }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft(c.SP + 87, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 87, c.T0); }
        mem.WriteWordRight(c.SP + 84, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 84, c.T0); }
        // The third block copies 8 bytes from base + 2356 to SP+88..95. This completes a 40-byte
        // table of 20 two-byte entries starting at SP+56.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        t3Track = c.V0;
        c.T3 = c.V0 + 2356;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, unchecked((short)2356), c.T3, t3Track); }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        mem.WriteWordLeft(c.SP + 91, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 91, c.T0); }
        mem.WriteWordRight(c.SP + 88, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 88, c.T0); }
        mem.WriteWordLeft(c.SP + 95, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 95, c.T1); }
        mem.WriteWordRight(c.SP + 92, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 92, c.T1); }
        // func_80028638 gets the words at object offsets 88 and 92, plus the pointers to SP+96 and
        // SP+100 set up earlier.
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
        c.A3 = c.SP + 100;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)100), c.A3, spTrack); }
        // RA is set to the guest return address before each call, so the callee sees the same link
        // value a jal would leave.
        c.RA = 2148580676;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // A global byte at a fixed address decides whether the y word is adjusted. The table base
        // goes into S1 on both paths.
        c.V0 = mem.ReadU8(c.V0 - 28093);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0) {
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)56), c.S1, spTrack); }
        } else {
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)56), c.S1, spTrack); }
            // When the flag is nonzero, the word at SP+100 drops by 3. A result of 50 becomes 47,
            // so the sprite y below becomes 43 instead of 46.
            c.V0 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 100, c.V0); }
            uint doTrack = c.V0;
            c.V0 = c.V0 - 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-3), c.V0, doTrack); }
            mem.WriteU32(c.SP + 100, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 100, c.V0); }
        }
        // The sprite record at SP+16 follows the GsSPRITE field order. It gets attribute 64, tpage
        // 26 at +28, cx 992 and cy 1 at +32 and +34, and mx and my set to zero at +40 and +42.
        c.V0 = 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        c.V0 = 26;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.SP + 28, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
        c.V0 = 992;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.SP + 32, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spTrack); }
        mem.WriteU16(c.SP + 42, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0u); }
        mem.WriteU16(c.SP + 40, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0u); }
        mem.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
        // The byte at object offset 9 indexes the table in two-byte steps. For example, index 3
        // reads SP+62 into u at SP+30 and SP+63 into v at SP+31. Indices 0 to 19 stay inside the
        // 40-byte table.
        c.V0 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A1 takes the caller's first argument as the ordering table for GsSortFastSprite.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        uint frameIndexA = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, frameIndexA); }
        uint tableBaseA = c.S1;
        uint tableOffsetA = c.V0;
        c.V0 = tableBaseA + tableOffsetA;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, tableBaseA, tableOffsetA); }
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A2 = 12 is the sort priority argument.
        c.A2 = 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        mem.WriteU8(c.SP + 30, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
        // The index is read from the object again rather than reused, because V0 now holds the u
        // byte.
        c.V0 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // Only the low halfword of each stack word is used. ReadU16 is unsigned, but the
        // subtraction followed by a 16-bit store gives the same bits as a signed read, so a y
        // source of 2 ends up as 0xFFFE, which is -2.
        c.V1 = mem.ReadU16(c.SP + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 100, c.V1); }
        uint frameIndexB = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, frameIndexB); }
        uint tableBaseB = c.S1;
        uint tableOffsetB = c.V0;
        c.V0 = tableBaseB + tableOffsetB;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, tableBaseB, tableOffsetB); }
        c.A3 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.V0 = mem.ReadU16(c.SP + 96);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 96, c.V0); }
        // y is the halfword at SP+100 minus 4, and x is the halfword at SP+96 minus 8. Results of
        // 100 and 50 place the sprite at x 92, y 46.
        uint screenY = c.V1;
        c.V1 = c.V1 - 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-4), c.V1, screenY); }
        mem.WriteU16(c.SP + 22, (ushort)(c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
        uint screenX = c.V0;
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, screenX); }
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
        // Width and height at +24 and +26 are both 8 pixels.
        c.V0 = 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
        mem.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
        mem.WriteU8(c.SP + 31, (byte)c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A3); }
        c.RA = 2148580844;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // GsSortFastSprite receives the sprite record, ordering table and priority in A0, A1 and
        // A2.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The saved registers are restored from the slots they were stored in, then the 120-byte
        // frame is released. S0 to S2 are callee-saved, so they must hold the caller's values
        // again on return.
        c.RA = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 116, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 112, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 108, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 104, c.S0); }
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, spTrack); }
    }
}
