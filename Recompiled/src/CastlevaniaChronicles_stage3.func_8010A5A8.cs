/*
 * Advances up to four animation channels by one tick, each channel being a 180-byte record in a
 * table based at 0x80060000 - 22456. Before the loop it fills scratch space at SP: bytes from T4
 * and from the object at T5, a 10-byte block copied from 0x80100000 + 2284, and a four-pointer
 * table at SP+80. Each pass reads a channel index from the word list at T0+116. It then counts
 * that channel's delay down and, when the delay reaches zero, steps its frame index and reloads
 * value and delay from a two-byte frame entry. Afterwards A3 has moved on, and SP ends 112 above
 * its value on entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A5A8_stage3(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory; the left/right word and
            // byte accessors used below exist only on that type.
            PSMemory e = (PSMemory)m;
            // old, lhs and rhs hold operand values from before an update, so the Pgxp calls can be
            // given both the source and the result.
            uint old, lhs, rhs;

            // The WriteWordLeft at SP+59 and WriteWordRight at SP+56 together store all four bytes
            // of T4 at SP+56..59 with no alignment requirement; the same pairing is used for every
            // unaligned load and store below.
            e.WriteWordLeft(c.SP + 59u, c.T4);
            // Each step is mirrored into PgxpCpu only while Pgxp.CpuTracking is on. Byte and
            // unaligned accesses just invalidate the tracked value, because precise values cannot
            // follow them.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T4);
            e.WriteWordRight(c.SP + 56u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T4);
            // The bytes at T5+12 and T5+13 are sign-extended into T2 and T3, but only their low
            // bytes are stored, at SP+60 and SP+61.
            c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = (uint)(sbyte)e.ReadU8(c.T5 + 13u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            e.WriteU8(c.SP + 60u, (byte)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T2);
            e.WriteU8(c.SP + 61u, (byte)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61u, c.T3);

            // Copies the 8 bytes at 0x80100000 + 2284 to SP+64..71, then the bytes at offsets 8
            // and 9 to SP+72 and SP+73, so SP+64..73 holds a 10-byte copy of that block.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T5 = c.V0 + 2284u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 2284, c.T5, c.V0);
            c.T2 = e.ReadWordLeft(c.T2, c.T5 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = e.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = e.ReadWordLeft(c.T3, c.T5 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = e.ReadWordRight(c.T3, c.T5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = (uint)(sbyte)e.ReadU8(c.T5 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            e.WriteWordLeft(c.SP + 67u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
            e.WriteWordRight(c.SP + 64u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
            e.WriteWordLeft(c.SP + 71u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T3);
            e.WriteWordRight(c.SP + 68u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T3);
            e.WriteU8(c.SP + 72u, (byte)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T4);
            c.T2 = (uint)(sbyte)e.ReadU8(c.T5 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            e.WriteU8(c.SP + 73u, (byte)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 73u, c.T2);

            // A2 counts passes from 0 to 3, T1 is the base of the channel record table, and A3
            // walks the index list starting at T0.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T1 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, -22456, c.T1, c.V0);
            c.A3 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);

            // Stores the addresses SP+16, SP+32, SP+48 and SP+64 at SP+96..108 and then copies
            // them to SP+80..92. The first pass selects one of these four entries with the word at
            // channel offset 120.
            c.V0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, c.SP);
            e.WriteU32(c.SP + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
            c.V0 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, c.SP);
            e.WriteU32(c.SP + 100u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
            c.V0 = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 48, c.V0, c.SP);
            e.WriteU32(c.SP + 104u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
            c.V0 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 64, c.V0, c.SP);
            e.WriteU32(c.SP + 108u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 108u, c.V0);

            c.T2 = e.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 96u, c.T2);
            c.T3 = e.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 100u, c.T3);
            c.T4 = e.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 104u, c.T4);
            c.T5 = e.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 108u, c.T5);
            e.WriteU32(c.SP + 80u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 80u, c.T2);
            e.WriteU32(c.SP + 84u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 84u, c.T3);
            e.WriteU32(c.SP + 88u, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 88u, c.T4);
            e.WriteU32(c.SP + 92u, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 92u, c.T5);

            while (true) {
                // Runs pending interrupt handling once per pass, before any channel state is read.
                Interrupts.Poll(c, m);

                // Channel record address: index * 180 + table base.
                c.V1 = e.ReadU32(c.A3 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 116u, c.V1);
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                lhs = c.V0;
                c.V0 = lhs + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                lhs = c.V1;
                c.V1 = lhs - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, c.V0);
                old = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
                c.A1 = c.V1 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 9, c.A1, c.V1, c.T1);

                // Bit 64 of the flags word at offset 144 suspends the channel, and the whole
                // update is skipped for it on this pass.
                c.V0 = e.ReadU32(c.A1 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144u, c.V0);
                old = c.V0;
                c.V0 = c.V0 & 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, old);
                if (c.V0 == 0u) {
                    c.V0 = e.ReadU32(c.A1 + 132u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 132u, c.V0);
                    old = c.V0;
                    // The delay at offset 132 is decremented and stored first, and the frame only
                    // changes when it reaches exactly zero. A stored delay of 0 becomes
                    // 0xFFFFFFFF, so the frame does not change.
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, old);
                    e.WriteU32(c.A1 + 132u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132u, c.V0);
                    if (c.V0 == 0u) {
                        // Offset 140 is the current frame index and offset 136 the frame count.
                        // The index is incremented and written back before it is compared.
                        c.V0 = e.ReadU32(c.A1 + 140u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 140u, c.V0);
                        c.A0 = e.ReadU32(c.A1 + 136u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 136u, c.A0);
                        old = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old);
                        e.WriteU32(c.A1 + 140u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 140u, c.V0);
                        c.V0 = e.ReadU32(c.A1 + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144u, c.V0);
                        c.V1 = e.ReadU32(c.A1 + 140u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
                        old = c.V0;
                        // Masking with 247 clears bit 8, the looped flag, and every bit above bit
                        // 7, so only the low flag byte survives a frame step.
                        c.V0 = c.V0 & 247u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 247, c.V0, old);
                        old = c.V1;
                        // The comparison is signed. With a count of 4 and a new index of 4, V1
                        // becomes 0, and the index wraps to 0 with bit 8 set.
                        c.V1 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, old, c.A0);
                        e.WriteU32(c.A1 + 144u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 144u, c.V0);
                        if (c.V1 == 0u) {
                            // Frame index reached the end: wrap and mark the sequence as looped.
                            old = c.V0;
                            c.V0 = c.V0 | 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 8, c.V0, old);
                            e.WriteU32(c.A1 + 140u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 140u, 0u);
                            e.WriteU32(c.A1 + 144u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 144u, c.V0);
                        }

                        // V1 holds the constant 2 here, which is compared with the byte at T0+5.
                        c.V1 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        // Only the first pass (A2 == 0) finds its frame data through the SP+80
                        // pointer table. Later passes read entries relative to SP itself.
                        if (c.A2 == 0u) {
                            c.V0 = e.ReadU8(c.T0 + 5u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A0 = e.ReadU32(c.A1 + 120u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 120u, c.A0);
                            bool looped = false;
                            // When the byte at T0+5 equals 2 and the looped flag is set, the frame
                            // count at offset 136 replaces the index, so the entry one past the
                            // last frame is read. In every other case the current index at offset
                            // 140 is used.
                            if (c.V0 == c.V1) {
                                c.V0 = e.ReadU32(c.A1 + 144u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 144u, c.V0);
                                old = c.V0;
                                c.V0 = c.V0 & 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, old);
                                looped = c.V0 != 0u;
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
                            }
                            if (looped) {
                                c.V1 = e.ReadU32(c.A1 + 136u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 136u, c.V1);
                            } else {
                                c.V1 = e.ReadU32(c.A1 + 140u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
                            }
                            c.A0 = c.SP + 80u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 80, c.A0, c.SP);

                            lhs = c.A0;
                            // For example, with a selector of 2 at offset 120 and frame 5, the
                            // pointer is read from SP+88, which holds SP+48, and the entry starts
                            // at SP+48 + 10.
                            c.A0 = lhs + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, c.V0);
                            c.V0 = e.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            old = c.V1;
                            c.V1 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, old);
                            rhs = c.V0;
                            c.V0 = c.V1 + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, rhs);
                            // Each frame entry is two bytes. The first byte, zero-extended,
                            // becomes the channel value at offset 116.
                            c.V0 = e.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            e.WriteU32(c.A1 + 116u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116u, c.V0);
                            c.V0 = e.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            lhs = c.V1;
                            // V1 is left pointing at the entry start, which the shared code below
                            // needs to find the second byte.
                            c.V1 = lhs + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                        } else {
                            // On later passes the entry address is SP + index * 2, with no pointer
                            // table involved. Frame 3, for example, reads SP+6 and SP+7.
                            c.V1 = e.ReadU32(c.A1 + 140u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                            c.V1 = c.SP + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, c.SP, c.V0);
                            c.V0 = e.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            e.WriteU32(c.A1 + 116u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116u, c.V0);
                        }

                        // The entry's second byte reloads the delay at offset 132, so that many
                        // further passes elapse before the next frame step.
                        c.V0 = e.ReadU8(c.V1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU32(c.A1 + 132u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132u, c.V0);
                    }
                }

                // The loop ends after the fourth pass. A3 advances by 4 only when another pass
                // follows, so the index list is read at T0+116, 120, 124 and 128.
                old = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, old);
                c.V0 = (int)c.A2 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, c.A2);
                if (c.V0 == 0u) {
                    break;
                }
                old = c.A3;
                c.A3 = c.A3 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, old);
            }

            old = c.A3;
            // This final step leaves A3 at T0+16. SP is then raised by 112, which releases the
            // scratch area used above.
            c.A3 = c.A3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, old);
            old = c.SP;
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, old);
        }
    }
}
