/*
 * Copies a fixed 64-byte table from address 0x80200A0C into the buffer pointed to by A0, staging
 * it through a 64-byte area reserved on the stack. The first stage copies the table to the stack
 * 16 bytes per pass, with whole-word loads if the source is 4-byte aligned and left/right
 * partial-word accesses if it is not. The second stage writes the staged bytes to A0 one at a time
 * in 16 rows of 4, so the destination needs no alignment. On return A0 has advanced by 64, V0 is 0
 * and SP is restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80110DB8(CpuContext c, IMemory m) {
            PSMemory em = (PSMemory)m;
            // Snapshots of register values taken before an operation, passed to the PGXP tracker
            // alongside the new result.
            uint pre_sp;
            uint pre_addr;
            uint pre_lhs;
            uint pre_rhs;
            pre_sp = c.SP;
            // Reserves the 64-byte staging buffer; the matching release at the end restores SP, so
            // the buffer exists only for this call.
            c.SP = c.SP - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, pre_sp);
            c.V0 = 0x80200000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            pre_addr = c.V0;
            // 0x80200000 + 2572 gives source address 0x80200A0C.
            c.A1 = c.V0 + 2572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)2572), c.A1, pre_addr);
            pre_addr = c.A1;
            // 0x80200A0C & 3 is 0, so the aligned branch runs for this address; the other branch
            // handles a misaligned source.
            c.V0 = c.A1 & 0x3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, unchecked((ushort)3), c.V0, pre_addr);
            if (c.V0 == 0) {
                // A2 walks the staging buffer while A1 walks the source; V0 holds the source end
                // so the loop stops after exactly 64 bytes.
                c.A2 = c.SP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 29, c.A2);
                pre_addr = c.A1;
                c.V0 = c.A1 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 64, c.V0, pre_addr);
                do {
                    // Each loop pass polls interrupts so pending events are serviced during long
                    // copies.
                    Interrupts.Poll(c, m);
                    // Four words are loaded before any are stored, moving 16 bytes per pass: four
                    // passes for 64 bytes.
                    c.T0 = em.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
                    c.T1 = em.ReadU32(c.A1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 4, c.T1);
                    c.T2 = em.ReadU32(c.A1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 8, c.T2);
                    c.T3 = em.ReadU32(c.A1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 12, c.T3);
                    em.WriteU32(c.A2, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A2, c.T0);
                    em.WriteU32(c.A2 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A2 + 4, c.T1);
                    em.WriteU32(c.A2 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A2 + 8, c.T2);
                    em.WriteU32(c.A2 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A2 + 12, c.T3);
                    pre_addr = c.A1;
                    c.A1 = c.A1 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, pre_addr);
                    // The exit test uses only the source pointer; A2 advances after the test, so
                    // on exit it is one step behind, which the following increment makes up.
                    if (c.A1 == c.V0) break;
                    pre_addr = c.A2;
                    c.A2 = c.A2 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, pre_addr);
                } while (true);
                pre_addr = c.A2;
                // The adjusted A2 is overwritten immediately, so only A2 = 0 matters below, where
                // it becomes the row counter.
                c.A2 = c.A2 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, pre_addr);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            } else {
                c.A2 = c.SP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 29, c.A2);
                pre_addr = c.A1;
                c.V0 = c.A1 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 64, c.V0, pre_addr);
                do {
                    Interrupts.Poll(c, m);
                    // Each word is assembled from a left-partial read at offset +3 and a
                    // right-partial read at offset +0, so a word spanning a 4-byte boundary is
                    // read correctly; the tracker cannot follow such merged values, so it drops
                    // them.
                    c.T0 = em.ReadWordLeft(c.T0, c.A1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = em.ReadWordRight(c.T0, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = em.ReadWordLeft(c.T1, c.A1 + 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = em.ReadWordRight(c.T1, c.A1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = em.ReadWordLeft(c.T2, c.A1 + 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = em.ReadWordRight(c.T2, c.A1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T3 = em.ReadWordLeft(c.T3, c.A1 + 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    c.T3 = em.ReadWordRight(c.T3, c.A1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    // Stores use the same left/right pair into the staging buffer, mirroring the
                    // unaligned reads.
                    em.WriteWordLeft(c.A2 + 3, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3, c.T0);
                    em.WriteWordRight(c.A2, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T0);
                    em.WriteWordLeft(c.A2 + 7, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 7, c.T1);
                    em.WriteWordRight(c.A2 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 4, c.T1);
                    em.WriteWordLeft(c.A2 + 11, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 11, c.T2);
                    em.WriteWordRight(c.A2 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 8, c.T2);
                    em.WriteWordLeft(c.A2 + 15, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 15, c.T3);
                    em.WriteWordRight(c.A2 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 12, c.T3);
                    pre_addr = c.A1;
                    c.A1 = c.A1 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, pre_addr);
                    if (c.A1 == c.V0) break;
                    pre_addr = c.A2;
                    c.A2 = c.A2 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, pre_addr);
                } while (true);
                pre_addr = c.A2;
                c.A2 = c.A2 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, pre_addr);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }
            // Outer loop over rows, A2 = 0..15, each row being 4 bytes of the staged table.
            do {
                Interrupts.Poll(c, m);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                pre_addr = c.A2;
                // A3 = row * 4 is the row's byte offset in the staging buffer; for row 3 it is 12.
                c.A3 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 6, 2, c.A3, pre_addr);
                do {
                    Interrupts.Poll(c, m);
                    pre_lhs = c.A0;
                    pre_rhs = c.A1;
                    // Destination byte is A0 + column; A0 already points at the current row's
                    // 4-byte slot.
                    c.V1 = pre_lhs + pre_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 5, c.V1, pre_lhs, pre_rhs);
                    pre_lhs = c.A1;
                    pre_rhs = c.A3;
                    // Source byte is SP + row*4 + column, e.g. row 3, column 2 reads SP + 14.
                    c.V0 = pre_lhs + pre_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 7, c.V0, pre_lhs, pre_rhs);
                    pre_lhs = c.SP;
                    pre_rhs = c.V0;
                    c.V0 = pre_lhs + pre_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, pre_lhs, pre_rhs);
                    c.V0 = em.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    pre_addr = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, pre_addr);
                    // Byte-sized stores mean A0 needs no particular alignment.
                    em.WriteU8(c.V1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                    pre_addr = c.A1;
                    // Signed compare ends the inner loop after columns 0 to 3.
                    c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, pre_addr);
                } while (c.V0 != 0);
                pre_addr = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, pre_addr);
                pre_addr = c.A2;
                c.V0 = (uint)((int)c.A2 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 16, c.V0, pre_addr);
                // After the 16th row the loop exits before A0 advances, so the separate increment
                // that follows is needed.
                if (c.V0 == 0) break;
                pre_addr = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, pre_addr);
            } while (true);
            pre_addr = c.A0;
            // Completes the last row's step, leaving A0 at its starting value plus 64, just past
            // the written data.
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, pre_addr);
            // V0 returns 0 regardless of the data copied.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            pre_sp = c.SP;
            // Releases the staging buffer; anything still stored in it may be overwritten by later
            // calls.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, pre_sp);
        }
    }
}
