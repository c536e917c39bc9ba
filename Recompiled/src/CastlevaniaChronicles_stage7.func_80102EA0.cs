/*
 * Updates a record whose address arrives in A0, working on emulated CPU registers in CpuContext
 * and on memory through PSMemory. The byte at record offset +5 selects the path. When it equals 1,
 * the call only increments the halfword counter at +84 and calls func_80029720 when the counter
 * becomes 256. Otherwise, if the byte at +2 is zero, the call runs a setup and sets +5 to 1, so
 * the next call takes the counter path. The setup calls func_80016348, turns the words at +88 and
 * +92 into grid indices by dividing by 2048, makes func_80028910 and func_80029658 calls chosen by
 * the type byte at +8, and zeroes a block of cells in a byte grid around those indices. RA and S0
 * to S3 are saved in a 72-byte stack frame that the epilogue restores from the same offsets.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102EA0(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is really a PSMemory. Typed reads and
        // writes go through e, while every callee still receives the original m.
        var e = (PSMemory)m;

        // b0 keeps the old SP only so the tracking record can show the source value. The frame is
        // 72 bytes, and every offset used below, from 32 to 64, lies inside it.
        var b0 = c.SP;
        c.SP -= 72;
        // Each Pgxp call runs only when CpuTracking is on and records the same operation from
        // register numbers and values. It receives no CpuContext, so the emulated registers are
        // set by the plain statements alone.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, b0);
        // The callee-saved registers and RA are stored before S1 is overwritten and before any
        // call replaces RA. The epilogue reloads them from these exact offsets, so the two lists
        // must stay in step.
        e.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
        // S1 holds the record pointer for the whole method, because A0 is reused as the first
        // argument of every call below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // Upper half of a fixed address; adding 104 reaches a 16-byte block of four words.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 64, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        e.WriteU32(c.SP + 60, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60, c.S3);
        e.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
        e.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
        var b1 = c.V0;
        c.T3 = c.V0 + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 104, c.T3, b1);
        c.T0 = e.ReadU32(c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);
        c.T1 = e.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4, c.T1);
        c.T2 = e.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8, c.T2);
        // The block is copied into the frame at SP+32 through SP+44. Three words are loaded before
        // any store, and T0 is then reused for the fourth word.
        e.WriteU32(c.SP + 32, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32, c.T0);
        e.WriteU32(c.SP + 36, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 36, c.T1);
        e.WriteU32(c.SP + 40, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
        c.T0 = e.ReadU32(c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 12, c.T0);
        e.WriteU32(c.SP + 44, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 44, c.T0);
        c.V0 = e.ReadU8(c.S1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S0 = 1 serves three purposes: the value compared with the mode byte, the value written
        // to +5, and the counter increment on the other path.
        c.S0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        if (c.V0 != c.S0)
        {
            c.V1 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = e.ReadU8(c.S1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A nonzero byte at +2 skips the whole setup, so the call does nothing further beyond
            // the frame work.
            if (c.V0 == 0)
            {
                // A0 = 23 is the only argument set. RA is loaded with the return address the
                // callee would see, as before every call here.
                c.A0 = 23;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148544316;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                // The word at +88 is read after the call, so anything func_80016348 stored there
                // is used.
                c.V1 = e.ReadU32(c.S1 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                if ((int)c.V1 >= 0)
                {
                    // The mode byte at +5 becomes 1 on both sides of the sign test, so the next
                    // call on this record takes the counter path instead of repeating setup.
                    e.WriteU8(c.S1 + 5, (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.S0);
                }
                else
                {
                    e.WriteU8(c.S1 + 5, (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.S0);
                    var bB2 = c.V1;
                    // Adding 2047 to a negative value before the arithmetic shift by 11 makes the
                    // shift truncate toward zero, like signed division by 2048. For example, -1
                    // gives 2046 >> 11 = 0 rather than -1, and -4097 gives -2050 >> 11 = -2.
                    c.V1 = c.V1 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2047), c.V1, bB2);
                }
                c.V0 = e.ReadU32(c.S1 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                if ((int)c.V0 >= 0)
                {
                    var bB3 = c.V1;
                    // S2 is the column index taken from +88, for example 5000 >> 11 = 2. The two
                    // branches differ only in whether the row word in V0 gets the 2047 bias.
                    c.S2 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 11, c.S2, bB3);
                }
                else
                {
                    var bB4 = c.V1;
                    c.S2 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 11, c.S2, bB4);
                    var bB5 = c.V0;
                    c.V0 = c.V0 + 2047;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2047), c.V0, bB5);
                }
                var bB6 = c.V0;
                // S3 is the row index from +92, rounded the same way. Both indices are used after
                // the calls below by the clearing loops.
                c.S3 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 11, c.S3, bB6);
                // The type byte at +8 picks the call group. V0 is set to 134 on both sides, so the
                // next comparison is ready either way.
                c.V1 = e.ReadU8(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 134;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 134;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // For type 3, A0 is an address built from an upper half and a negative offset.
                    // A1 = 4, A2 = 960 and A3 = 768 are passed as literal constants.
                    c.A0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var bB7 = c.A0;
                    c.A0 = c.A0 - 29036;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-29036)), c.A0, bB7);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 768;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544400;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    c.A0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // func_80029658 receives 14, the raw unshifted words at +88 and +92 read again
                    // from the record, and 16. It does not receive S2 and S3.
                    c.A1 = e.ReadU32(c.S1 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                    c.A2 = e.ReadU32(c.S1 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
                    c.A3 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544420;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    // The type byte is re-read after the calls, so the 134 test sees the current
                    // memory value. If the byte is still 3, the 134 group is skipped.
                    c.V1 = e.ReadU8(c.S1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 134;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Type 134 makes two func_80028910 calls on blocks 1536 bytes apart, with last
                // arguments 769 and 770, then calls func_80029658 with 13.
                if (c.V1 != c.V0)
                {
                    c.S0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                }
                else
                {
                    c.S0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    var bB8 = c.S0;
                    c.S0 = c.S0 - 25644;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-25644)), c.S0, bB8);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 769;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544460;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    var bB9 = c.S0;
                    // The second block address is S0 + 1536, computed from S0 after the first call
                    // returns.
                    c.A0 = c.S0 + 1536;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)1536), c.A0, bB9);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 770;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544480;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    c.A0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = e.ReadU32(c.S1 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                    c.A2 = e.ReadU32(c.S1 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
                    c.A3 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544500;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
                // The same re-read pattern covers types 132 and 133. Because the byte is loaded
                // again after each group, a record holding 132 runs only the 132 group and one
                // holding 133 runs only the 133 group.
                c.V1 = e.ReadU8(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 132;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 133;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 133;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Type 132 group: a base and base + 1536 with 772 then 771, followed by
                    // func_80029658 with 16 as the last argument.
                    c.S0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    var bBa = c.S0;
                    c.S0 = c.S0 - 29604;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-29604)), c.S0, bBa);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 772;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544544;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    var bBb = c.S0;
                    c.A0 = c.S0 + 1536;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)1536), c.A0, bBb);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 771;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    c.A0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = e.ReadU32(c.S1 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                    c.A2 = e.ReadU32(c.S1 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
                    c.A3 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544584;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    c.V1 = e.ReadU8(c.S1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 133;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0)
                {
                    c.S0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                }
                else
                {
                    // Type 133 group: 773 and 772 for the two blocks, and 13 as the last argument
                    // to func_80029658.
                    c.S0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    var bBc = c.S0;
                    c.S0 = c.S0 - 31404;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-31404)), c.S0, bBc);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 773;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544624;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    var bBd = c.S0;
                    c.A0 = c.S0 + 1536;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)1536), c.A0, bBd);
                    c.A1 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 772;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544644;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028910(c, m);
                    c.A0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = e.ReadU32(c.S1 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                    c.A2 = e.ReadU32(c.S1 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
                    c.A3 = 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148544664;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
                // Bit 7 of the type byte sets the size of the cleared area. Clear gives 2 rows by
                // 2 columns; set gives 6 rows by 2 columns. So 132, 133 and 134 all take the
                // larger area, and 3 takes the smaller.
                c.V0 = e.ReadU8(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var bE1 = c.V0;
                c.V0 = c.V0 & 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x80, c.V0, bE1);
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // A3 is the grid base. A2 is the upper half used to read the row stride, a
                    // halfword at A2 - 27884, which is reloaded for every cell.
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var bCf = c.V0;
                    c.A3 = c.V0 - 7088;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-7088)), c.A3, bCf);
                    c.A2 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    // A0 runs 0 and 1, giving rows S3 - 1 and S3. The inner loop runs V1 over 0
                    // and 1, giving columns S2 - 1 and S2.
                    do
                    {
                        Interrupts.Poll(c, m);
                        // V1 restarts at 0 for each row, before the row index A1 is formed.
                        c.V1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        var bD0 = c.S3;
                        var bD1 = c.A0;
                        c.V0 = bD0 + bD1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, bD0, bD1);
                        var bD2 = c.V0;
                        c.A1 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-1)), c.A1, bD2);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // ReadU16 followed by the short cast sign-extends the stride, matching
                            // a signed halfword load.
                            c.V0 = (uint)(short)e.ReadU16(c.A2 - 27884);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
                            var bD3 = c.A1;
                            var bD4 = c.V0;
                            // A signed 32 by 32 multiply into 64 bits. HI and LO are both set, but
                            // only LO, the low 32 bits of row times stride, is used.
                            var bD5 = (long)(int)bD3 * (long)(int)bD4;
                            c.LO = (uint)bD5;
                            c.HI = (uint)(bD5 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bD3, bD4, true);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            var bD6 = c.T0;
                            var bD7 = c.S2;
                            c.V0 = bD6 + bD7;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, bD6, bD7);
                            var bD8 = c.V0;
                            var bD9 = c.V1;
                            c.V0 = bD8 + bD9;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bD8, bD9);
                            var bDa = c.V1;
                            c.V1 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, bDa);
                            var bDb = c.V0;
                            var bDc = c.A3;
                            c.V0 = bDb + bDc;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, bDb, bDc);
                            // The zeroed byte is at A3 + row * stride + S2 + V1 - 1. Example: with
                            // S2 = 5, S3 = 10, stride 40, A0 = 0 and V1 = 0, the row is 9 and the
                            // offset from A3 is 9 * 40 + 5 + 0 - 1 = 364.
                            e.WriteU8(c.V0 - 1, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1, 0);
                            var bDd = c.V1;
                            // V1 was already incremented, so the loop stops once it reaches 2,
                            // after two cells per row.
                            c.V0 = (uint)((int)c.V1 < (int)(2) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, bDd);
                        } while (c.V0 != 0);
                        var bDe = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, bDe);
                        var bDf = c.A0;
                        // The small area ends after two rows, so it clears four bytes in total.
                        c.V0 = (uint)((int)c.A0 < (int)(2) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)2), c.V0, bDf);
                    } while (c.V0 != 0);
                }
                else
                {
                    // In the larger area, V1 is cleared once before the first row and again at the
                    // bottom of each later pass.
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var bBe = c.V0;
                    c.A3 = c.V0 - 7088;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)(-7088)), c.A3, bBe);
                    c.A2 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    for (;;)
                    {
                        Interrupts.Poll(c, m);
                        var bBf = c.S3;
                        var bC0 = c.A0;
                        c.V0 = bBf + bC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, bBf, bC0);
                        var bC1 = c.V0;
                        // Rows run from S3 - 3 to S3 + 2 as A0 goes from 0 to 5. With S3 = 10,
                        // that is rows 7 through 12.
                        c.A1 = c.V0 - 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-3)), c.A1, bC1);
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)e.ReadU16(c.A2 - 27884);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
                            var bC2 = c.A1;
                            var bC3 = c.V0;
                            var bC4 = (long)(int)bC2 * (long)(int)bC3;
                            c.LO = (uint)bC4;
                            c.HI = (uint)(bC4 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, bC2, bC3, true);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            var bC5 = c.T0;
                            var bC6 = c.S2;
                            c.V0 = bC5 + bC6;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 18, c.V0, bC5, bC6);
                            var bC7 = c.V0;
                            var bC8 = c.V1;
                            c.V0 = bC7 + bC8;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bC7, bC8);
                            var bC9 = c.V1;
                            c.V1 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, bC9);
                            var bCa = c.V0;
                            var bCb = c.A3;
                            c.V0 = bCa + bCb;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, bCa, bCb);
                            e.WriteU8(c.V0 - 1, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1, 0);
                            var bCc = c.V1;
                            c.V0 = (uint)((int)c.V1 < (int)(2) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, bCc);
                        } while (c.V0 != 0);
                        var bCd = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, bCd);
                        var bCe = c.A0;
                        // The exit comes after six rows. The inner loop matches the small case, so
                        // 12 bytes are cleared.
                        c.V0 = (uint)((int)c.A0 < (int)(6) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)6), c.V0, bCe);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        // Resetting the column counter after the exit test means the final pass
                        // leaves V1 at 2.
                        c.V1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    }
                }
            }
        }
        else
        {
            // Counter path: V1 = 256 is the value that triggers the call.
            c.V1 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // ReadU16 zero-extends. Adding S0, still 1, increments the halfword at +84, and the
            // 16-bit store wraps 65535 to 0.
            c.V0 = e.ReadU16(c.S1 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            var bAf = c.V0;
            var bB0 = c.S0;
            c.V0 = bAf + bB0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, bAf, bB0);
            e.WriteU16(c.S1 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            var bB1 = c.V0;
            // Masking to 16 bits makes the test match the stored value. func_80029720 is called
            // only on calls where the stored counter becomes 256, such as the step from 255 to
            // 256.
            c.V0 = c.V0 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, bB1);
            if (c.V0 == c.V1)
            {
                c.RA = 2148544284;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
        }
        // The epilogue reloads RA and S0 to S3 from the prologue offsets, then releases the
        // 72-byte frame. All paths, including the empty one, reach this code.
        c.RA = e.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.S3 = e.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
        c.S2 = e.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = e.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = e.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        var bE0 = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, bE0);
    }
}
