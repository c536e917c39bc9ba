/*
 * Builds sixteen four-corner polygons per pass and hands each one to GsSortPoly, working only on
 * the CPU registers held in CpuContext and on memory reached through PSMemory. Passes run in a
 * nested loop on FP (0 to 2) and S6, and the loop ends once S6 reaches 3; S6 is advanced each time
 * FP wraps. Each pass takes a 4-byte-record table from a global pointer and a start index from a
 * stack table chosen by 3*((G/8)&3)+S6, where G is a global word read again before each rsin call.
 * Each record's halfword gives a GetClut argument pair, a page value and texture corner bytes. Two
 * rsin results shift the top and bottom edges of a 32-by-32 quad sideways, and the corners are
 * written into a buffer at SP+16 that is passed to GsSortPoly. The method relies on S4, S5, S6,
 * FP, SP and a 152-byte frame with saved registers being set up beforehand, and it restores them
 * on exit.
 */
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103438_stage8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation. The
            // calls to GetClut, rsin and GsSortPoly still receive the untyped m.
            PSMemory e = (PSMemory)m;
            // T1 is the base for the global word G, which is read at T1 - 27912. After calls, T1
            // is set again before G is reread, because under the MIPS calling convention the
            // callees are free to change T1.
            c.T1 = unchecked(2147876864);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // prev keeps a register's value from before an operation, and lhs and rhs keep the
            // operands. The PgxpCpu calls need both the inputs and the result, and the register
            // has already been overwritten by the time they run.
            uint prev, lhs, rhs;
            // product holds the full 64-bit unsigned product. LO gets the low word and HI the high
            // word, and the method only ever reads HI back, which makes each multiply a high-word
            // (divide-by-shift) step.
            ulong product;
            // There is no loop condition: the only exit is the break taken once FP has passed 2
            // and the incremented S6 is no longer below 3.
            while (true) {
                // The runtime gets a chance to deliver pending interrupts at the start of every
                // pass, and the inner loop does the same for every polygon.
                Interrupts.Poll(c, m);
                // G is read fresh here. It is not cached across passes, so a change made to G
                // between passes (for example by an interrupt handler run from Poll) takes effect
                // on the next pass.
                c.V1 = e.ReadU32(c.T1 + unchecked((uint)unchecked((short)-27912)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + unchecked((uint)unchecked((short)-27912)), c.V1);
                // Adding 7 to a negative value before the arithmetic shift by 3 turns the shift
                // into C-style division by 8 that truncates toward zero. For G = -9: -9 + 7 = -2,
                // and -2 >> 3 = -1, whereas -9 >> 3 alone would give -2.
                if ((int)c.V1 < 0) {
                    prev = c.V1;
                    c.V1 = c.V1 + unchecked((uint)unchecked((short)7));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)7), c.V1, prev);
                }
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, prev);
                prev = c.V1;
                // Masking with 3 keeps k in 0 to 3 whatever G is. For example G = 40 gives 40 / 8
                // = 5, and 5 & 3 = 1; G = -9 gives -1 & 3 = 3.
                c.V1 = c.V1 & unchecked((uint)unchecked((short)3));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)3, c.V1, prev);
                prev = c.V1;
                // The shift and the following add form k*3 without a multiply, so the table index
                // below is 3*k + S6.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.S6;
                c.V0 = lhs + rhs;
                // Adding S6 and scaling by 4 makes a byte offset into a table of 32-bit words on
                // the stack at SP+56. With k = 1 and S6 = 2 the index is 5, and the word is read
                // from SP + 56 + 20.
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.SP;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                // S7 counts the polygons of this pass from 0. It also feeds the horizontal
                // position (S7*32) below and must reach 16 to end the inner loop.
                c.S7 = unchecked((uint)0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                // T2 is the base for a second global word at T2 - 26092, which is used as the
                // start address of the 4-byte record table.
                c.T2 = unchecked(2148663296);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                uint address = c.V0 + unchecked((uint)unchecked((short)56));
                // This reads the word at SP + 56 + (3*k + S6)*4. For k in 0 to 3 and S6 in 0 to 2,
                // indices 0 to 11 are reachable, which covers the bytes SP+56 to SP+103.
                c.V0 = e.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                // The table base is reread from the global on every pass, so the records the pass
                // walks follow whatever address that global holds at that moment.
                c.V1 = e.ReadU32(c.T2 + unchecked((uint)unchecked((short)-26092)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + unchecked((uint)unchecked((short)-26092)), c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                // The stack entry is taken as a record index: scaling by 4 gives a byte offset,
                // and the +2 selects the halfword at offset 2 of each 4-byte record.
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + unchecked((uint)unchecked((short)2));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2), c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                // S3 now points at the halfword h of the first record for this pass. With entry 5
                // and base B, S3 = B + 22; it advances by 4 after each polygon.
                c.S3 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, lhs, rhs);
                // The inner loop handles one record and one polygon per iteration and runs while
                // the incremented S7 is below 16, so sixteen times when S7 starts at 0.
                do {
                    Interrupts.Poll(c, m);
                    // h is read as 16 bits from the current record; the whole polygon below is
                    // derived from this one value.
                    c.V0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
                    lhs = c.V0;
                    rhs = c.S4;
                    // The unsigned 64-bit product of h and S4 is taken, and only its high word is
                    // kept. After the shift by 4 this gives q = floor(h * S4 / 2^36). As a trace,
                    // if S4 were 0x80000000, h = 100 would give HI = 50 and q = 3.
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, lhs, rhs, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    prev = c.T0;
                    c.V0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 4, c.V0, prev);
                    prev = c.V0;
                    // q + 4 is written as the halfword at SP+38 (buffer offset 22); it is the only
                    // use of q other than the repeated remainder steps below.
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)4));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, prev);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)38)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)38)), c.V0);
                    // h is reread rather than reused because V0 now holds q. The two GetClut
                    // arguments come from the same halfword as every other field of the polygon.
                    c.A1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3, c.A1);
                    prev = c.A1;
                    // A0 becomes 960 + 16*(h >> 9), using the top seven bits of h. For h = 1234:
                    // 1234 >> 9 = 2, so A0 = 992.
                    c.A0 = c.A1 >> 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 + unchecked((uint)unchecked((short)960));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)960), c.A0, prev);
                    prev = c.A1;
                    // A1 keeps the low nine bits of h, 0 to 511. For h = 1234 that is 210. A0 and
                    // A1 are the first two argument registers seen by GetClut.
                    c.A1 = c.A1 & unchecked((uint)unchecked((short)511));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)511, c.A1, prev);
                    // RA is loaded with a fixed value for each call site before the call, so the
                    // callee sees a return-address register in the state the calling convention
                    // expects.
                    c.RA = unchecked(2148545728);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // GetClut's result comes back in V0 and is stored two steps later. Nothing
                    // between the call and that store may change V0.
                    CastlevaniaChronicles_main.GetClut(c, m);
                    c.T1 = unchecked(2147876864);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    // G is read again because the call may have changed A0 and because the angle
                    // for the first rsin call is built from G.
                    c.A0 = e.ReadU32(c.T1 + unchecked((uint)unchecked((short)-27912)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 + unchecked((uint)unchecked((short)-27912)), c.A0);
                    // The word at SP+104 is the horizontal base, and the pointer at SP+156 lies
                    // just beyond this method's 152-byte frame, in the area that stays with the
                    // caller after SP is raised.
                    c.A1 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)104)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + unchecked((uint)unchecked((short)104)), c.A1);
                    c.T2 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)156)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + unchecked((uint)unchecked((short)156)), c.T2);
                    // The GetClut result goes to SP+30, which is offset 14 in the buffer at SP+16.
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)30)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)30)), c.V0);
                    prev = c.A0;
                    // Taking the sign bit and adding it before an arithmetic shift by 1 divides by
                    // 2 with truncation toward zero. For G = -5: -5 + 1 = -4, and -4 >> 1 = -2.
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, prev);
                    lhs = c.S6;
                    rhs = c.A0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs);
                    prev = c.A0;
                    // The first rsin argument is (S6 + G/2) * 256. For G = 10 and S6 = 1 it is 6 *
                    // 256 = 1536. Each step of S6 moves the angle by 256.
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, prev);
                    prev = c.FP;
                    // Each FP step moves the whole row 512 units to the right. With FP in 0 to 2,
                    // the base at SP+104 is offset by 0, 512 or 1024.
                    c.V0 = c.FP << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 9, c.V0, prev);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                    // The halfword at offset 86 of the structure pointed to by the word at SP+156
                    // is read here. Only that value divided by 8 is used, as a horizontal shift
                    // shared by all sixteen polygons.
                    c.V1 = e.ReadU16(c.T2 + unchecked((uint)unchecked((short)86)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + unchecked((uint)unchecked((short)86)), c.V1);
                    prev = c.S7;
                    // S7*32 places polygons 32 units apart, so sixteen of them span 512 units.
                    c.V0 = c.S7 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    // Masking with 511 wraps the sum into 0 to 511, and subtracting 256 centres it
                    // on -256 to 255. For S7 = 3 and an offset-86 halfword of 80: 96 + 10 = 106,
                    // and 106 - 256 = -150.
                    c.V0 = c.V0 & unchecked((uint)unchecked((short)511));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)511, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 - unchecked((uint)unchecked((short)256));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-256), c.V0, prev);
                    lhs = c.A1;
                    rhs = c.V0;
                    // S2 is the row's horizontal position for this polygon before the rsin offset:
                    // the SP+104 base + FP*512 + the wrapped offset.
                    c.S2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
                    prev = c.S6;
                    // S1 is the top edge: the word at SP+108 + S6*32 + 40. For S6 = 2 that is the
                    // base + 104, so rows of the same FP are 32 units apart.
                    c.V0 = c.S6 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 5, c.V0, prev);
                    c.V1 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)108)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + unchecked((uint)unchecked((short)108)), c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)40));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)40), c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.S1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs, rhs);
                    c.RA = unchecked(2148545824);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The first rsin result in V0 decides the sideways offset of the top edge. S0,
                    // S1, S2 and S3 are used across these calls and are expected to survive them.
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // Both branches set T3 for the next read of G. Only the negative branch adds
                    // 2047, which makes the arithmetic shift by 11 truncate toward zero.
                    if ((int)c.V1 >= 0) {
                        c.T3 = unchecked(2147876864);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                    } else {
                        c.T3 = unchecked(2147876864);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                        prev = c.V1;
                        c.V1 = c.V1 + unchecked((uint)unchecked((short)2047));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2047), c.V1, prev);
                    }
                    c.A0 = e.ReadU32(c.T3 + unchecked((uint)unchecked((short)-27912)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3 + unchecked((uint)unchecked((short)-27912)), c.A0);
                    prev = c.V1;
                    // S0 = rsin result / 2048, truncated. -4096 becomes (-4096 + 2047) >> 11 = -2,
                    // -1 becomes 2046 >> 11 = 0, and 4096 becomes 2.
                    c.S0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 11, c.S0, prev);
                    prev = c.A0;
                    // The second angle is built the same way as the first but one step further on:
                    // (S6 + G/2 + 1) * 256, so the bottom edge uses the angle 256 past the top
                    // edge's.
                    c.V0 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 + unchecked((uint)unchecked((short)1));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, prev);
                    lhs = c.S6;
                    rhs = c.A0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, prev);
                    c.RA = unchecked(2148545876);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The second rsin result in V0 sets the bottom edge offset. G is reread before
                    // this call, not reused from the first one.
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // Both branches compute the top-left x as S2 + S0. As before, only a negative
                    // result gets the +2047 rounding before its division by 2048.
                    if ((int)c.V1 >= 0) {
                        lhs = c.S2;
                        rhs = c.S0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs);
                    } else {
                        lhs = c.S2;
                        rhs = c.S0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 + unchecked((uint)unchecked((short)2047));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2047), c.V1, prev);
                    }
                    // The top-left x goes to SP+24 (buffer offset 8) and the top-right x = x + 32
                    // goes to SP+32 (offset 16), so the top edge is always 32 units wide.
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)24)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)24)), c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)32));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)32), c.V0, prev);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)32)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)32)), c.V0);
                    prev = c.V1;
                    // The bottom-left x = S2 + second rsin result / 2048. For results of 4096 and
                    // -4096 the top edge is shifted by +2 and the bottom edge by -2.
                    c.V0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, prev);
                    lhs = c.S2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                    prev = c.S1;
                    // The bottom edge y is the top edge y + 32, making the quad 32 units tall.
                    c.V1 = c.S1 + unchecked((uint)unchecked((short)32));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, unchecked((short)32), c.V1, prev);
                    // The bottom-left x is stored at SP+40 (offset 24), and the bottom-right x =
                    // that + 32 at SP+48 (offset 32).
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)40)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)40)), c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)32));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)32), c.V0, prev);
                    // The y halfwords are stored after the x halfwords. The pairs are: top y at
                    // SP+26 and SP+34, bottom y at SP+42 and SP+50. Each (ushort) store keeps the
                    // low 16 bits, so negative coordinates go out in two's complement.
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)26)), (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + unchecked((uint)unchecked((short)26)), c.S1);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)34)), (ushort)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + unchecked((uint)unchecked((short)34)), c.S1);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)42)), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + unchecked((uint)unchecked((short)42)), c.V1);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)48)), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)unchecked((short)48)), c.V0);
                    e.WriteU16(c.SP + unchecked((uint)unchecked((short)50)), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + unchecked((uint)unchecked((short)50)), c.V1);
                    // The corner bytes are worked out from h from scratch for each of the six byte
                    // fields. Any change to the formula has to be repeated in every copy, or the
                    // corners will no longer agree.
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    lhs = c.A0;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // The shift-and-add steps make 49*q from q (2q, 3q, 48q, then 49q), so A0
                    // becomes m = h - 49*q.
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    // Masking to 16 bits keeps only the low half of the difference. If the
                    // subtraction went below zero, for example -1, it becomes 65535 rather than a
                    // large 32-bit value.
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    lhs = c.A0;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    // With t the high word of m * S5, the code forms d = (((m - t) >> 1) + t) >>
                    // 2. This is the usual shape of an unsigned divide by multiplication, and the
                    // result is used as a quotient.
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    // d*8 - d gives 7*d, and r = m - 7*d is kept to 16 bits. If d comes out as 1
                    // for m = 11, then r = 4.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    prev = c.A0;
                    // u = r * 32 is stored as a byte at SP+28 (offset 12). Only 8 bits are kept,
                    // so r must stay below 8 to survive; r = 4 stores 128, but r = 8 would store
                    // 0.
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)28)), (byte)c.A0);
                    // Byte stores are not tracked as values: the PgxpCpu side is only told that
                    // these bytes of memory changed.
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)28)), c.A0);
                    // This copy of the computation ends on d instead of r. The v byte is d * 32,
                    // stored at SP+29, so d = 1 gives 32.
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    lhs = c.V1;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    prev = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, prev);
                    prev = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)29)), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)29)), c.V0);
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    lhs = c.A0;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    lhs = c.A0;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
                    prev = c.A0;
                    // Adding 31 gives the right-hand u. u and u + 31 bound 32 texels, which
                    // matches the 32-unit width of the quad.
                    c.A0 = c.A0 + unchecked((uint)unchecked((short)31));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)31), c.A0, prev);
                    // SP+36 (offset 20) takes u + 31 for the top-right corner, paired with v at
                    // SP+37.
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)36)), (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)36)), c.A0);
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    lhs = c.V1;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    prev = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, prev);
                    prev = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)37)), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)37)), c.V0);
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    lhs = c.A0;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    lhs = c.A0;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
                    // The bottom-left corner reuses u, at SP+44 (offset 28), with v + 31 at SP+45.
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)44)), (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)44)), c.A0);
                    c.V1 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                    lhs = c.V1;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, lhs, rhs, false);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    prev = c.T4;
                    c.A0 = c.T4 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, prev);
                    prev = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    prev = c.V0;
                    // v + 31 marks the bottom row of the 32-texel tile. For v = 32 it is 63.
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)31));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)31), c.V0, prev);
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)45)), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)45)), c.V0);
                    c.A0 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
                    lhs = c.A0;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    lhs = c.A0;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, prev);
                    prev = c.A0;
                    c.A0 = c.A0 + unchecked((uint)unchecked((short)31));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)31), c.A0, prev);
                    // The bottom-right corner takes u + 31 at SP+52 (offset 36), and its v + 31
                    // goes to SP+53 after the call arguments are set up.
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)52)), (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)52)), c.A0);
                    // The last copy of the computation is spread around the call setup. The
                    // multiply issued here must be the last write to HI before the high word is
                    // read after the pointer advance.
                    c.A3 = e.ReadU16(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3, c.A3);
                    lhs = c.A3;
                    rhs = c.S4;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, lhs, rhs, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    prev = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.A3;
                    rhs = c.V0;
                    c.A3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                    prev = c.A3;
                    c.A3 = c.A3 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, prev);
                    lhs = c.A3;
                    rhs = c.S5;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, lhs, rhs, false);
                    // The third argument register is set to 9 for GsSortPoly.
                    c.A2 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    prev = c.S7;
                    // S7 is incremented before the call, so after the sixteenth polygon the test
                    // sees 16 and ends the inner loop.
                    c.S7 = c.S7 + unchecked((uint)unchecked((short)1));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)1), c.S7, prev);
                    // The word at SP+152, just beyond this frame, is the second GsSortPoly
                    // argument. It is read again for each polygon, not cached.
                    c.A1 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)152)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + unchecked((uint)unchecked((short)152)), c.A1);
                    prev = c.SP;
                    // A0 points at the buffer start, SP+16. Every field written above sits 8 to 37
                    // bytes into it.
                    c.A0 = c.SP + unchecked((uint)unchecked((short)16));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    prev = c.S3;
                    // S3 moves to the next 4-byte record here. The remaining steps use A3 and HI,
                    // not S3, so the advance does not disturb the value still being computed.
                    c.S3 = c.S3 + unchecked((uint)unchecked((short)4));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)4), c.S3, prev);
                    // HI still holds the product of A3 and S5 from before the argument setup,
                    // because none of the steps in between write HI or LO.
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    lhs = c.A3;
                    rhs = c.V0;
                    c.A3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                    prev = c.A3;
                    c.A3 = c.A3 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, prev);
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & unchecked((uint)65535);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + unchecked((uint)unchecked((short)31));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)31), c.V0, prev);
                    e.WriteU8(c.SP + unchecked((uint)unchecked((short)53)), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + unchecked((uint)unchecked((short)53)), c.V0);
                    c.RA = unchecked(2148546672);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The buffer at SP+16 is refilled on the next iteration, so any use of its
                    // contents has to happen inside this call.
                    CastlevaniaChronicles_main.GsSortPoly(c, m);
                    prev = c.S7;
                    // The signed compare against 16 sets V0 to 1 or 0, and the do-while repeats
                    // while V0 is 1.
                    c.V0 = (uint)((int)c.S7 < 16 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)16), c.V0, prev);
                } while (c.V0 != 0);
                prev = c.FP;
                // FP counts the passes within a value of S6. A value below 3 means another pass
                // with the same S6 and a fresh S7.
                c.FP = c.FP + unchecked((uint)unchecked((short)1));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)1), c.FP, prev);
                prev = c.FP;
                c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)3), c.V0, prev);
                // Both branches set T1 again for the next read of G. Only the else branch moves to
                // the next S6.
                if (c.V0 != 0) {
                    c.T1 = unchecked(2147876864);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                } else {
                    c.T1 = unchecked(2147876864);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    prev = c.S6;
                    // When FP has reached 3, S6 advances. Starting from S6 = 0 and FP = 0, the
                    // passes go (0,0), (0,1), (0,2), (1,0) and so on to (2,2): nine passes and 144
                    // GsSortPoly calls.
                    c.S6 = c.S6 + unchecked((uint)unchecked((short)1));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)1), c.S6, prev);
                    prev = c.S6;
                    c.V0 = (uint)((int)c.S6 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, unchecked((short)3), c.V0, prev);
                    // Once S6 reaches 3 the loop is left with FP still at 3. If S6 began at 3 or
                    // more, the first FP wrap already ends it.
                    if (c.V0 == 0) {
                        break;
                    }
                    // FP goes back to 0 so that the next S6 starts its three passes from the left.
                    c.FP = unchecked((uint)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                }
            }
            c.FP = unchecked((uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // The saved registers are reloaded from the frame: RA from SP+148, FP from SP+144,
            // then S7 down to S0 from SP+140 to SP+112, 4 bytes apart. The method expects these
            // slots to hold the values to restore.
            c.RA = e.ReadU32(c.SP + unchecked((uint)unchecked((short)148)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)unchecked((short)148)), c.RA);
            c.FP = e.ReadU32(c.SP + unchecked((uint)unchecked((short)144)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + unchecked((uint)unchecked((short)144)), c.FP);
            c.S7 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)140)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + unchecked((uint)unchecked((short)140)), c.S7);
            c.S6 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)136)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + unchecked((uint)unchecked((short)136)), c.S6);
            c.S5 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)132)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + unchecked((uint)unchecked((short)132)), c.S5);
            c.S4 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)128)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + unchecked((uint)unchecked((short)128)), c.S4);
            c.S3 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)124)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + unchecked((uint)unchecked((short)124)), c.S3);
            c.S2 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)120)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + unchecked((uint)unchecked((short)120)), c.S2);
            c.S1 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)116)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + unchecked((uint)unchecked((short)116)), c.S1);
            c.S0 = e.ReadU32(c.SP + unchecked((uint)unchecked((short)112)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + unchecked((uint)unchecked((short)112)), c.S0);
            prev = c.SP;
            // Raising SP by 152 releases the frame. The slots at SP+152 and SP+156 that were read
            // earlier then lie at the caller's SP+0 and SP+4.
            c.SP = c.SP + unchecked((uint)unchecked((short)152));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)152), c.SP, prev);
        }
    }
}
