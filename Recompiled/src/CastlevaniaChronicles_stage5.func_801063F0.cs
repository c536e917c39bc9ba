/*
 * Copies two constant tables into its own stack frame and uses them to fill up to four 8-byte
 * records for one row, chosen by the row index passed in A1, in a table based at 0x8010F250. The
 * work is done on the emulated MIPS register context c and memory m. The 44-byte table at
 * 0x801005CC goes to SP+16 and the 88-byte table at 0x801005F8 goes to SP+64. func_80046350 is
 * then called for the 88-byte area at SP+152, after which a loop walks up to four columns of the
 * row. Each nonzero byte picks a record, and the matching signed halfword is split by division
 * into fields. Registers S0–S6 and RA are saved on entry and restored before the frame is
 * released, and when Pgxp.CpuTracking is set each emulated step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801063F0(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory. e is used for the
            // direct reads and writes, while m itself is passed on to Interrupts.Poll and to the
            // callees.
            PSMemory e = (PSMemory)m;
            // Sets up a 272-byte frame. SP+16..59 holds the 44-byte byte table and SP+64..151 the
            // 88-byte halfword table. SP+152..239 is the area handed to func_80046350, and
            // SP+240..271 holds the saved S0–S6 and RA. The dz* locals keep a register's old value
            // so the PGXP call can see both the old and the new value.
            uint dzA = c.SP;
            c.SP = c.SP - 272u;
            // The numbers in the PgxpCpu calls are MIPS register numbers, as the pairings in this
            // method show: 2–3 for V0–V1, 4–7 for A0–A3, 8–10 for T0–T2, 16–22 for S0–S6, 29 for
            // SP and 31 for RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-272), c.SP, dzA);
            // S5 has to be stored before it is replaced with the row index on the next step. Its
            // slot at SP+260 is reloaded in the epilogue.
            e.WriteU32(c.SP + 260u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 260u, c.S5);
            // The row index is kept in S5 because callee-saved registers survive the GetClut call
            // inside the loop. A-registers do not.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            uint dzB = c.SP;
            // A0 is the destination cursor for the first copy and starts at the byte table in the
            // frame.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, dzB);
            // 0x80100000 + 1484 gives the source address 0x801005CC, which is held in V1 as the
            // moving source cursor.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint dzC = c.V0;
            c.V1 = c.V0 + 1484u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1484, c.V1, dzC);
            uint dzD = c.V1;
            // The low two bits of the source address decide between plain word loads (when both
            // bits are zero) and the left/right partial-word pairs, which tolerate any alignment.
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, dzD);
            // The remaining saves all happen before any of these registers is changed. S0 is saved
            // separately inside each branch, and both branches store it to the same slot at
            // SP+240.
            e.WriteU32(c.SP + 268u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 268u, c.RA);
            e.WriteU32(c.SP + 264u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 264u, c.S6);
            e.WriteU32(c.SP + 256u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 256u, c.S4);
            e.WriteU32(c.SP + 252u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 252u, c.S3);
            e.WriteU32(c.SP + 248u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 248u, c.S2);
            e.WriteU32(c.SP + 244u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 244u, c.S1);
            if (c.V0 == 0u) {
                e.WriteU32(c.SP + 240u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 240u, c.S0);
                uint dzI = c.V1;
                // The loop ends when V1 reaches source+32. That gives two passes of 16 bytes; the
                // last 12 bytes are moved after the loop.
                c.V0 = c.V1 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, dzI);
                // Each pass reads four words before writing any of them. A3 and T0–T2 carry the 16
                // bytes from source to destination.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A3 = e.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                    c.T0 = e.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4u, c.T0);
                    c.T1 = e.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
                    c.T2 = e.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 12u, c.T2);
                    e.WriteU32(c.A0, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0, c.A3);
                    e.WriteU32(c.A0 + 4u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 4u, c.T0);
                    e.WriteU32(c.A0 + 8u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 8u, c.T1);
                    e.WriteU32(c.A0 + 12u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 12u, c.T2);
                    uint dzJ = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, dzJ);
                    // The exit test comes before the destination step. On the second pass V1 hits
                    // source+32 with A0 still at SP+32, so the step after the loop moves A0 to
                    // SP+48 to line it up with V1.
                    if (c.V1 == c.V0) break;
                    uint dzK = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzK);
                }
                uint dzL = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzL);
            } else {
                // The unaligned path has the same loop bounds and the same 32-byte count as the
                // aligned path.
                e.WriteU32(c.SP + 240u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 240u, c.S0);
                uint dzE = c.V1;
                c.V0 = c.V1 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, dzE);
                while (true) {
                    Interrupts.Poll(c, m);
                    // ReadWordLeft at +3 and ReadWordRight at +0 each merge part of one 32-bit
                    // word into the register's previous value. Together they load all four bytes
                    // whatever the alignment. Since PGXP cannot follow a partial load, the
                    // register is invalidated instead of tracked.
                    c.A3 = e.ReadWordLeft(c.A3, c.V1 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.A3 = e.ReadWordRight(c.A3, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T0 = e.ReadWordLeft(c.T0, c.V1 + 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = e.ReadWordRight(c.T0, c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = e.ReadWordLeft(c.T1, c.V1 + 11u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = e.ReadWordRight(c.T1, c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 15u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = e.ReadWordRight(c.T2, c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    // The WriteWordLeft/WriteWordRight pair stores each word as two partial
                    // writes, which covers any destination alignment. PGXP drops tracking for
                    // those bytes.
                    e.WriteWordLeft(c.A0 + 3u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.A3);
                    e.WriteWordRight(c.A0, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A3);
                    e.WriteWordLeft(c.A0 + 7u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T0);
                    e.WriteWordRight(c.A0 + 4u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T0);
                    e.WriteWordLeft(c.A0 + 11u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T1);
                    e.WriteWordRight(c.A0 + 8u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T1);
                    e.WriteWordLeft(c.A0 + 15u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T2);
                    e.WriteWordRight(c.A0 + 12u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T2);
                    uint dzF = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, dzF);
                    if (c.V1 == c.V0) break;
                    uint dzG = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzG);
                }
                uint dzH = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzH);
            }
            // The tail copies three words (12 bytes) from source+32 to SP+48..59, making 44 bytes
            // in all. It always uses the partial pairs; on an aligned address the pair still moves
            // the full word.
            c.A3 = e.ReadWordLeft(c.A3, c.V1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = e.ReadWordRight(c.A3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = e.ReadWordLeft(c.T0, c.V1 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = e.ReadWordRight(c.T0, c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = e.ReadWordLeft(c.T1, c.V1 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = e.ReadWordRight(c.T1, c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            e.WriteWordLeft(c.A0 + 3u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.A3);
            e.WriteWordRight(c.A0, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A3);
            e.WriteWordLeft(c.A0 + 7u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T0);
            e.WriteWordRight(c.A0 + 4u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T0);
            e.WriteWordLeft(c.A0 + 11u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T1);
            e.WriteWordRight(c.A0 + 8u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T1);
            // 0x80100000 + 1528 = 0x801005F8. That is exactly 44 bytes past the first source, so
            // this table follows the first one in memory.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint dzM = c.V0;
            c.V1 = c.V0 + 1528u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1528, c.V1, dzM);
            uint dzN = c.V1;
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, dzN);
            // The same alignment test picks the copy path for the second table.
            if (c.V0 == 0u) {
                uint dzO = c.SP;
                c.A0 = c.SP + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)64, c.A0, dzO);
                uint dzU = c.V1;
                // The end mark is source+80, so the loop makes five 16-byte passes, with the same
                // off-by-one step on A0 after the loop as in the first copy.
                c.V0 = c.V1 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)80, c.V0, dzU);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A3 = e.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                    c.T0 = e.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4u, c.T0);
                    c.T1 = e.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
                    c.T2 = e.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 12u, c.T2);
                    e.WriteU32(c.A0, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0, c.A3);
                    e.WriteU32(c.A0 + 4u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 4u, c.T0);
                    e.WriteU32(c.A0 + 8u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 8u, c.T1);
                    e.WriteU32(c.A0 + 12u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 12u, c.T2);
                    uint dzV = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, dzV);
                    if (c.V1 == c.V0) break;
                    uint dzW = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzW);
                }
                uint dzX = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzX);
            } else {
                uint dzP = c.SP;
                c.A0 = c.SP + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)64, c.A0, dzP);
                uint dzQ = c.V1;
                c.V0 = c.V1 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)80, c.V0, dzQ);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A3 = e.ReadWordLeft(c.A3, c.V1 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.A3 = e.ReadWordRight(c.A3, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T0 = e.ReadWordLeft(c.T0, c.V1 + 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = e.ReadWordRight(c.T0, c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = e.ReadWordLeft(c.T1, c.V1 + 11u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = e.ReadWordRight(c.T1, c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 15u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = e.ReadWordRight(c.T2, c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    e.WriteWordLeft(c.A0 + 3u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.A3);
                    e.WriteWordRight(c.A0, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A3);
                    e.WriteWordLeft(c.A0 + 7u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T0);
                    e.WriteWordRight(c.A0 + 4u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T0);
                    e.WriteWordLeft(c.A0 + 11u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T1);
                    e.WriteWordRight(c.A0 + 8u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T1);
                    e.WriteWordLeft(c.A0 + 15u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T2);
                    e.WriteWordRight(c.A0 + 12u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T2);
                    uint dzR = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, dzR);
                    if (c.V1 == c.V0) break;
                    uint dzS = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzS);
                }
                uint dzT = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, dzT);
            }
            // The tail moves two more words (8 bytes) to SP+144..151, bringing the halfword table
            // to 88 bytes: 11 rows of four halfwords.
            c.A3 = e.ReadWordLeft(c.A3, c.V1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = e.ReadWordRight(c.A3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = e.ReadWordLeft(c.T0, c.V1 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = e.ReadWordRight(c.T0, c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            e.WriteWordLeft(c.A0 + 3u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.A3);
            e.WriteWordRight(c.A0, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A3);
            e.WriteWordLeft(c.A0 + 7u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T0);
            e.WriteWordRight(c.A0 + 4u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T0);
            // A0 = SP+152, A1 = 0 and A2 = 88 span exactly SP+152..239, ending just below the
            // saved-S0 slot. The loop later reads one halfword per entry from this area.
            uint dzY = c.SP;
            c.A0 = c.SP + 152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)152, c.A0, dzY);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // RA is loaded with a fixed constant before each call, so the callee sees that value
            // in RA. The entry RA is already saved at SP+268 and is reloaded at the end.
            c.RA = 0x801065B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80046350(c, m);
            // S2 is the column counter, running from 0 to 3 within the chosen row.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint dzZ = c.V0;
            // 0x80110000 − 3504 = 0x8010F250 is the record base. It is held in callee-saved S6 so
            // it survives GetClut.
            c.S6 = c.V0 - 3504u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)-3504, c.S6, dzZ);
            // S3 (0x5397829D) and S4 (0x92492493) are multipliers for signed division by
            // multiply-high. They are also kept in callee-saved registers across the call.
            c.S3 = 0x53970000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            uint dzAA = c.S3;
            c.S3 = c.S3 | 0x829Du;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)0x829Du, c.S3, dzAA);
            c.S4 = 0x92490000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            uint dzAB = c.S4;
            c.S4 = c.S4 | 0x2493u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (ushort)0x2493u, c.S4, dzAB);
            uint dzAC = c.S5;
            // V0 = row*4 is the row's offset into the byte table, which is four bytes per row. The
            // loop body reuses V0, so this value is rebuilt before each later pass.
            c.V0 = c.S5 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, dzAC);
            for (;;) {
                Interrupts.Poll(c, m);
                uint dzAE = c.S2;
                uint dzAF = c.V0;
                // The byte address is SP+16 + 4*row + column. For example, row 2, column 1 gives
                // SP+25. Rows 0 to 10 stay within the 44 copied bytes.
                c.V0 = dzAE + dzAF;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, dzAE, dzAF);
                uint dzAG = c.SP;
                uint dzAH = c.V0;
                c.V0 = dzAG + dzAH;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, dzAG, dzAH);
                c.S0 = e.ReadU8(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                // A zero byte ends the row. If the first byte is zero, nothing is written, so at
                // most four records are filled per call.
                if (c.S0 == 0u) {
                    uint dzAI = c.S2;
                    c.A0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 1, c.A0, dzAI);
                    break;
                }
                uint dzAJ = c.S2;
                // A0 = 2*column + 8*row is the byte offset of the entry's halfword, eight bytes
                // per row. For row 2, column 1 it is 18. The same offset is later used in the
                // SP+152 area.
                c.A0 = c.S2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 1, c.A0, dzAJ);
                uint dzAK = c.S5;
                c.V0 = c.S5 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 3, c.V0, dzAK);
                uint dzAL = c.A0;
                uint dzAM = c.V0;
                c.A0 = dzAL + dzAM;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, dzAL, dzAM);
                uint dzAN = c.SP;
                // S1 points at the entry's signed halfword h in the table at SP+64. It lives in a
                // callee-saved register because h is read again after GetClut.
                c.S1 = c.SP + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)64, c.S1, dzAN);
                uint dzAO = c.S1;
                uint dzAP = c.A0;
                c.S1 = dzAO + dzAP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 4, c.S1, dzAO, dzAP);
                // The shift left by 16 followed by an arithmetic shift right by 16 sign-extends
                // the halfword, so h ranges from −32768 to 32767.
                c.V1 = e.ReadU16(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                uint dzAQ = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, dzAQ);
                uint dzAR = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, dzAR);
                uint dzAS = c.V0;
                uint dzAT = c.S3;
                // q = (high word of h*S3) >> 4, minus the sign word. Subtracting −1 for a negative
                // h rounds toward zero. For example, h = 60 gives a high word of 19, and 19 >> 4 =
                // 1.
                long dzAU = (long)(int)dzAS * (long)(int)dzAT;
                c.LO = (uint)dzAU;
                c.HI = (uint)(dzAU >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, dzAS, dzAT, true);
                uint dzAV = c.S0;
                // S0 becomes S6 + 8*b, where b is the byte read above. Each b selects an 8-byte
                // record whose fields lie at offsets 52..59 from that pointer.
                c.S0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, dzAV);
                uint dzAW = c.S0;
                uint dzAX = c.S6;
                c.S0 = dzAW + dzAX;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 22, c.S0, dzAW, dzAX);
                uint dzAY = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, dzAY);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint dzAZ = c.A3;
                c.V0 = (uint)((int)c.A3 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, dzAZ);
                uint dzBA = c.V0;
                uint dzBB = c.V1;
                c.V0 = dzBA - dzBB;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzBA, dzBB);
                uint dzBC = c.V0;
                // The +58 halfword is set to q + 4; for h = 60 that is 5.
                c.V0 = c.V0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, dzBC);
                e.WriteU16(c.S0 + 58u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 58u, c.V0);
                uint dzBE = c.SP;
                uint dzBF = c.A0;
                c.V0 = dzBE + dzBF;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 4, c.V0, dzBE, dzBF);
                // The +56 halfword is copied unchanged from SP+152 + A0, the same row and column
                // in the area prepared by func_80046350.
                uint address = c.V0 + 152u;
                c.V0 = e.ReadU16(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
                e.WriteU16(c.S0 + 56u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 56u, c.V0);
                // h is read again because V0, V1 and the A-registers are not kept across a call in
                // this convention, while S1 is. GetClut is called with A0 = 960 and A1 = h, and
                // its V0 result goes into the +54 halfword.
                c.A1 = (uint)(short)e.ReadU16(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                c.A0 = 960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80106648u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GetClut(c, m);
                e.WriteU16(c.S0 + 54u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 54u, c.V0);
                // q is rebuilt from h with the same multiply-high steps used for the +58 field.
                c.V0 = e.ReadU16(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                uint dzBH = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dzBH);
                uint dzBI = c.V0;
                c.A1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, dzBI);
                uint dzBJ = c.A1;
                uint dzBK = c.S3;
                long dzBL = (long)(int)dzBJ * (long)(int)dzBK;
                c.LO = (uint)dzBL;
                c.HI = (uint)(dzBL >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 19, c.HI, c.LO, dzBJ, dzBK, true);
                uint dzBM = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, dzBM);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint dzBN = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, dzBN);
                uint dzBO = c.V1;
                uint dzBP = c.V0;
                // This forms 49*q as ((2q + q) << 4) + q and subtracts it from h, leaving the
                // remainder r. For h = 60: q = 1 and r = 11.
                c.V1 = dzBO - dzBP;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dzBO, dzBP);
                uint dzBQ = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzBQ);
                uint dzBR = c.V0;
                uint dzBS = c.V1;
                c.V0 = dzBR + dzBS;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzBR, dzBS);
                uint dzBT = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, dzBT);
                uint dzBU = c.V0;
                uint dzBV = c.V1;
                c.V0 = dzBU + dzBV;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzBU, dzBV);
                uint dzBW = c.A1;
                uint dzBX = c.V0;
                c.A1 = dzBW - dzBX;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, dzBW, dzBX);
                uint dzBY = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, dzBY);
                uint dzBZ = c.A1;
                c.A0 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 16, c.A0, dzBZ);
                // This is a signed division of r using S4: the high word of r*S4, plus r, shifted
                // right by 2, minus the sign. For r = 11 the high word is −5; −5 + 11 = 6, and 6
                // >> 2 = 1.
                uint dzCA = c.A0;
                uint dzCB = c.S4;
                long dzCC = (long)(int)dzCA * (long)(int)dzCB;
                c.LO = (uint)dzCC;
                c.HI = (uint)(dzCC >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, dzCA, dzCB, true);
                uint dzCD = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 31, c.A1, dzCD);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint dzCE = c.A3;
                uint dzCF = c.A0;
                c.V1 = dzCE + dzCF;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 4, c.V1, dzCE, dzCF);
                uint dzCG = c.V1;
                c.V1 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, dzCG);
                uint dzCH = c.V1;
                uint dzCI = c.A1;
                c.V1 = dzCH - dzCI;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, dzCH, dzCI);
                uint dzCJ = c.V1;
                // (q2 << 3) − q2 gives 7*q2, and r − 7*q2 is the remainder by 7. For r = 11 that
                // is 4.
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, dzCJ);
                uint dzCK = c.V0;
                uint dzCL = c.V1;
                c.V0 = dzCK - dzCL;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzCK, dzCL);
                uint dzCM = c.A0;
                uint dzCN = c.V0;
                c.A0 = dzCM - dzCN;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, dzCM, dzCN);
                uint dzCO = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, dzCO);
                uint dzCP = c.A0;
                // Shifting left by 16 and then arithmetically right by 11 multiplies the low 16
                // bits by 32, keeping bit 15 as the sign. A remainder of 4 becomes 128, whose low
                // byte goes into +52.
                c.A0 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, dzCP);
                e.WriteU8(c.S0 + 52u, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 52u, c.A0);
                // h is loaded a third time to rebuild r for the +53 field, this time keeping the
                // quotient by 7 instead of the remainder.
                c.V0 = e.ReadU16(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                uint dzCQ = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dzCQ);
                uint dzCR = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, dzCR);
                uint dzCS = c.A0;
                uint dzCT = c.S3;
                long dzCU = (long)(int)dzCS * (long)(int)dzCT;
                c.LO = (uint)dzCU;
                c.HI = (uint)(dzCU >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, dzCS, dzCT, true);
                uint dzCV = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, dzCV);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint dzCW = c.A3;
                c.V1 = (uint)((int)c.A3 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 4, c.V1, dzCW);
                uint dzCX = c.V1;
                uint dzCY = c.V0;
                c.V1 = dzCX - dzCY;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dzCX, dzCY);
                uint dzCZ = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, dzCZ);
                uint dzDA = c.V0;
                uint dzDB = c.V1;
                c.V0 = dzDA + dzDB;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzDA, dzDB);
                uint dzDC = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, dzDC);
                uint dzDD = c.V0;
                uint dzDE = c.V1;
                c.V0 = dzDD + dzDE;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzDD, dzDE);
                uint dzDF = c.A0;
                uint dzDG = c.V0;
                c.A0 = dzDF - dzDG;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, dzDF, dzDG);
                uint dzDH = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, dzDH);
                uint dzDI = c.A0;
                c.V0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 16, c.V0, dzDI);
                uint dzDJ = c.V0;
                uint dzDK = c.S4;
                long dzDL = (long)(int)dzDJ * (long)(int)dzDK;
                c.LO = (uint)dzDL;
                c.HI = (uint)(dzDL >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, dzDJ, dzDK, true);
                uint dzDM = c.S2;
                // The column counter is advanced here, between the multiply and the use of its
                // result. The exit test below therefore sees the new value.
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, dzDM);
                uint dzDN = c.A0;
                c.A0 = (uint)((int)c.A0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, dzDN);
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint dzDO = c.A3;
                uint dzDP = c.V0;
                c.V0 = dzDO + dzDP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, dzDO, dzDP);
                uint dzDQ = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, dzDQ);
                uint dzDR = c.V0;
                uint dzDS = c.A0;
                c.V0 = dzDR - dzDS;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, dzDR, dzDS);
                uint dzDT = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, dzDT);
                uint dzDU = c.V0;
                // The quotient by 7 is multiplied by 32 with the same shift pair. For r = 11 the
                // quotient is 1, so the +53 byte is 32.
                c.V0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, dzDU);
                e.WriteU8(c.S0 + 53u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 53u, c.V0);
                uint dzDV = c.S2;
                // The loop continues only while the new counter is below 4, so a row never yields
                // more than four records.
                c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)4, c.V0, dzDV);
                if (c.V0 == 0u) {
                    // Both exits rebuild V0 = row*4, because the loop head reads the byte table
                    // through V0 and V0 was overwritten by the field arithmetic.
                    uint dzDX = c.S5;
                    c.V0 = c.S5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, dzDX);
                    break;
                }
                uint dzDW = c.S5;
                c.V0 = c.S5 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, dzDW);
            }
            // Registers are reloaded from the same slots they were saved to. SP itself is restored
            // last, since every reload addresses through it.
            c.RA = e.ReadU32(c.SP + 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 268u, c.RA);
            c.S6 = e.ReadU32(c.SP + 264u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 264u, c.S6);
            c.S5 = e.ReadU32(c.SP + 260u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 260u, c.S5);
            c.S4 = e.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 256u, c.S4);
            c.S3 = e.ReadU32(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 252u, c.S3);
            c.S2 = e.ReadU32(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 248u, c.S2);
            c.S1 = e.ReadU32(c.SP + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 244u, c.S1);
            c.S0 = e.ReadU32(c.SP + 240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 240u, c.S0);
            uint dzDY = c.SP;
            // Adding the 272 bytes back releases the frame, including the three tables, which are
            // not used after the function returns.
            c.SP = c.SP + 272u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)272, c.SP, dzDY);
        }
    }
}
