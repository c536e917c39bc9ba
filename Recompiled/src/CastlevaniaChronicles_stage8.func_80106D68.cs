/*
 * Finishes a 16-byte block copy, copies a 64-byte table into the stack frame, then draws four
 * sprites. First it stores one 16-byte block with unaligned left/right writes and either continues
 * the copy through func_80106D3C or, once the source reaches the end address in V0, copies 64
 * bytes from 0x801008E4 to SP+0xB8. It then calls func_80028638 with two words from the S1 record,
 * optionally lowers the value at SP+0xFC by 3, and fills a sprite record at SP+0x10 four times for
 * GsSortFastSprite. All state is guest registers in CpuContext and guest memory, and each change
 * is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1,
 * 4 = A0, 29 = SP). It ends by restoring RA and S0–S2 and releasing a 0x110-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Expects A0 as the copy destination, V1 and V0 as the current and end source addresses, T1–T3
    /// holding the block's words, S1 a record pointer and S2 the value passed on to
    /// GsSortFastSprite. SP must point at a 0x110-byte frame that already holds saved S0, S1, S2
    /// and RA at SP+0x100, 0x104, 0x108 and 0x10C, because the epilogue reloads them from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106D68_stage8(CpuContext c, IMemory m) {
        // The cast gives access to the unaligned left/right word accessors used below; an IMemory
        // of any other type makes it throw InvalidCastException.
        var mem = (PSMemory)m;
        // Unaligned store of the current 16-byte block: WriteWordRight at a word's lower address
        // and WriteWordLeft at its last byte together cover all four bytes, here for T1 at A0+4
        // and for T2 and T3 at A0+8 and A0+12.
        mem.WriteWordRight(c.A0 + 4U, c.T1);
        if (Pgxp.CpuTracking) {
            // A partial-word store leaves no whole value to track, so PGXP drops any precision it
            // held for the touched memory instead of recording a value.
            PgxpCpu.InvalidateMem(c.A0 + 4U, c.T1);
        }
        mem.WriteWordLeft(c.A0 + 11U, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 11U, c.T2);
        }
        mem.WriteWordRight(c.A0 + 8U, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 8U, c.T2);
        }
        mem.WriteWordLeft(c.A0 + 15U, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 15U, c.T3);
        }
        mem.WriteWordRight(c.A0 + 12U, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 12U, c.T3);
        }
        // Advance the source by one 16-byte block; the copy is done when it equals the end address
        // in V0.
        var v0Old = c.V1;
        c.V1 += 0x10U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, unchecked((short)0x10U), c.V1, v0Old);
        }
        // Not done yet: the destination moves forward as well and the copy goes on in
        // func_80106D3C. This method returns as soon as that call does, so none of the drawing
        // below runs on this path.
        if (c.V1 != c.V0) {
            var a0Old = c.A0;
            c.A0 += 0x10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0Old);
            }
            func_80106D3C(c, m);
            return;
        }
        var a0Old0 = c.A0;
        c.A0 += 0x10U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0Old0);
        }
        var spOld = c.SP;
        // The second copy writes to the stack table at SP+0xB8, which the sprite loop later reads
        // as 8-byte rows of 2-byte entries.
        c.A0 = c.SP + 0xB8U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, unchecked((short)0xB8U), c.A0, spOld);
        }
        // The source address is built in two steps the way lui/addiu would: 0x80100000 + 0x8E4 =
        // 0x801008E4.
        c.V0 = 0x80100000U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var v0Old0 = c.V0;
        c.V1 = c.V0 + 0x8E4U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, unchecked((short)0x8E4U), c.V1, v0Old0);
        }
        var v0Old1 = c.V1;
        // The low two bits of the source pick the copy method. Zero means word-aligned, so plain
        // 32-bit reads are used; any other value uses left/right partial reads that work at any
        // alignment.
        c.V0 = c.V1 & 0x3U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, unchecked((ushort)0x3U), c.V0, v0Old1);
        }
        if (c.V0 == 0) {
            var v1Old = c.V1;
            // The end address is 64 bytes past the source, so each loop runs four passes of 16
            // bytes.
            c.V0 = c.V1 + 0x40U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)0x40U), c.V0, v1Old);
            }
            do {
                // Poll gives the runtime a point on every pass to service pending interrupts.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V1, c.T0);
                }
                c.T1 = mem.ReadU32(c.V1 + 0x4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V1 + 0x4U, c.T1);
                }
                c.T2 = mem.ReadU32(c.V1 + 0x8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V1 + 0x8U, c.T2);
                }
                c.T3 = mem.ReadU32(c.V1 + 0xCU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V1 + 0xCU, c.T3);
                }
                // Plain word writes to A0; only the source alignment chose this branch.
                mem.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.A0, c.T0);
                }
                mem.WriteU32(c.A0 + 4U, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.A0 + 4U, c.T1);
                }
                mem.WriteU32(c.A0 + 8U, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.A0 + 8U, c.T2);
                }
                mem.WriteU32(c.A0 + 12U, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.A0 + 12U, c.T3);
                }
                var v1OldAligned = c.V1;
                c.V1 += 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)0x10U), c.V1, v1OldAligned);
                }
                // The destination advances only when another pass follows, keeping A0 in step with
                // V1.
                if (c.V1 != c.V0) {
                    var a0OldAligned = c.A0;
                    c.A0 += 0x10U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0OldAligned);
                    }
                }
            } while (c.V1 != c.V0);
            var a0OldAligned0 = c.A0;
            c.A0 += 0x10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0OldAligned0);
            }
            var spOldAligned = c.SP;
            // A2 = SP+0xF8 becomes the third argument of func_80028638; A3 is set to SP+0xFC just
            // before that call.
            c.A2 = c.SP + 0xF8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, unchecked((short)0xF8U), c.A2, spOldAligned);
            }
        } else {
            var v1Old0 = c.V1;
            c.V0 = c.V1 + 0x40U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)0x40U), c.V0, v1Old0);
            }
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each ReadWordLeft/ReadWordRight pair merges bytes into the register's old value,
                // and together the pair yields one full word from an unaligned address. PGXP drops
                // tracking for the register because the value is assembled piecewise.
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 0x3U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T0 = mem.ReadWordRight(c.T0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 0x7U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 0x4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 0xBU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0x8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 0xFU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.V1 + 0xCU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                // Written back with the matching left/right pairs, so an unaligned destination is
                // handled the same way.
                mem.WriteWordLeft(c.A0 + 3U, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 3U, c.T0);
                }
                mem.WriteWordRight(c.A0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0, c.T0);
                }
                mem.WriteWordLeft(c.A0 + 7U, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7U, c.T1);
                }
                mem.WriteWordRight(c.A0 + 4U, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4U, c.T1);
                }
                mem.WriteWordLeft(c.A0 + 11U, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 11U, c.T2);
                }
                mem.WriteWordRight(c.A0 + 8U, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8U, c.T2);
                }
                mem.WriteWordLeft(c.A0 + 15U, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 15U, c.T3);
                }
                mem.WriteWordRight(c.A0 + 12U, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 12U, c.T3);
                }
                var v0Old2 = c.V1;
                c.V1 += 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)0x10U), c.V1, v0Old2);
                }
                if (c.V1 != c.V0) {
                    var a0Old1 = c.A0;
                    c.A0 += 0x10U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0Old1);
                    }
                }
            } while (c.V1 != c.V0);
            var a0Old2 = c.A0;
            c.A0 += 0x10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)0x10U), c.A0, a0Old2);
            }
            var spOld0 = c.SP;
            c.A2 = c.SP + 0xF8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, unchecked((short)0xF8U), c.A2, spOld0);
            }
        }
        // The words at offsets 0x58 and 0x5C of the S1 record become the first two arguments. A2
        // and A3 point at SP+0xF8 and SP+0xFC, whose low halfwords are read afterwards as the base
        // x and y.
        c.A0 = mem.ReadU32(c.S1 + 0x58U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 0x58U, c.A0);
        }
        c.A1 = mem.ReadU32(c.S1 + 0x5CU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1 + 0x5CU, c.A1);
        }
        var spOld1 = c.SP;
        c.A3 = c.SP + 0xFCU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, unchecked((short)0xFCU), c.A3, spOld1);
        }
        // RA receives the guest return address a jal would leave, for any guest code that reads
        // it.
        c.RA = 0x80106E6CU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 0x80060000U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // 0x80060000 - 0x6DBD addresses the byte at 0x80059243. When that byte is nonzero, the
        // value at SP+0xFC is lowered by 3 before any sprite is placed.
        c.V0 = mem.ReadU8(c.V0 - 0x6DBDU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // S0 is the sprite index; it starts at 0 and the loop stops once it reaches 4.
        c.S0 = 0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        if (c.V0 != 0) {
            // For example, a stored 40 becomes 37, which moves every sprite's y up by 3 because
            // this halfword is added into y below.
            c.V0 = mem.ReadU32(c.SP + 0xFCU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 0xFCU, c.V0);
            }
            var v0Old5 = c.V0;
            c.V0 = v0Old5 - 0x3U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-0x3), c.V0, v0Old5);
            }
            mem.WriteU32(c.SP + 0xFCU, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 0xFCU, c.V0);
            }
        }
        // S1 is replaced by the byte at offset 9 of its record and from here selects a row in both
        // stack tables. The pointer is lost until the epilogue reloads S1 from the frame.
        c.S1 = mem.ReadU8(c.S1 + 0x9U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(17);
        }
        // Fields that are the same for all four sprites are written once before the loop: the word
        // 0x40 at SP+0x10 and the halfword 0x1A at SP+0x1C.
        c.V0 = 0x40U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 0x10U, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 0x10U, c.V0);
        }
        c.V0 = 0x1AU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 0x1CU, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 0x1CU, c.V0);
        }
        // Each pass builds one sprite at SP+0x10 in the libgs GsSPRITE layout: attribute +0, x +4,
        // y +6, w +8, h +0xA, tpage +0xC, u +0xE, v +0xF, cx +0x10, cy +0x12.
        do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0x3E0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // cx is rewritten with 0x3E0 on every pass.
            mem.WriteU16(c.SP + 0x20U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x20U, c.V0);
            }
            var s0Old0 = c.S0;
            // Signed halving of S0: adding the sign bit before the arithmetic shift rounds toward
            // zero. With S0 running from 0 to 3, cy takes the values 0, 0, 1 and 1.
            c.V0 = c.S0 >> 0x1F;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 16, 31, c.V0, s0Old0);
            }
            var s0Old1 = c.S0;
            var v0Old8 = c.V0;
            c.V0 = s0Old1 + v0Old8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 16, 2, c.V0, s0Old1, v0Old8);
            }
            var v0Old9 = c.V0;
            c.V0 = (uint)((int)v0Old9 >> 0x1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 1, c.V0, v0Old9);
            }
            var s0Old3 = c.S0;
            // Offset into the table at SP+0x38, with 4 bytes per entry (S0) and 16 bytes per row
            // (S1). For example, S1 = 2 and S0 = 1 give SP+0x38 + 4 + 32 = SP+0x5C.
            c.V1 = c.S0 << 0x2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 16, 2, c.V1, s0Old3);
            }
            mem.WriteU16(c.SP + 0x22U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x22U, c.V0);
            }
            var s1Old = c.S1;
            c.V0 = c.S1 << 0x4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 17, 4, c.V0, s1Old);
            }
            var v1Old2 = c.V1;
            var v0Old11 = c.V0;
            c.V1 = v1Old2 + v0Old11;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v1Old2, v0Old11);
            }
            var spOld2 = c.SP;
            c.A3 = c.SP + 0x38U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, unchecked((short)0x38U), c.A3, spOld2);
            }
            var a3Old = c.A3;
            var v1Old3 = c.V1;
            c.A3 = a3Old + v1Old3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(7, 7, 3, c.A3, a3Old, v1Old3);
            }
            var s0Old4 = c.S0;
            // Offset into the copied table at SP+0xB8, with 2 bytes per entry and 8 bytes per row.
            // For example, S1 = 2 and S0 = 1 give SP+0xB8 + 2 + 16 = SP+0xCA.
            c.V1 = c.S0 << 0x1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 16, 1, c.V1, s0Old4);
            }
            var spOld3 = c.SP;
            c.A1 = c.SP + 0xB8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29, unchecked((short)0xB8U), c.A1, spOld3);
            }
            // The first two bytes of the SP+0x38 entry become u and v at SP+0x1E and SP+0x1F; its
            // last two become w and h.
            c.V0 = mem.ReadU8(c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            var spOld4 = c.SP;
            c.A0 = c.SP + 0x10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)0x10U), c.A0, spOld4);
            }
            mem.WriteU8(c.SP + 0x1EU, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x1EU, c.V0);
            }
            c.V0 = mem.ReadU8(c.A3 + 0x1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A2 = 13 is the third argument of GsSortFastSprite, its priority in the libgs
            // signature.
            c.A2 = 0xDU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            mem.WriteU8(c.SP + 0x1FU, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x1FU, c.V0);
            }
            var s1Old0 = c.S1;
            c.V0 = c.S1 << 0x3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 17, 3, c.V0, s1Old0);
            }
            var v1Old5 = c.V1;
            var v0Old13 = c.V0;
            c.V1 = v1Old5 + v0Old13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v1Old5, v0Old13);
            }
            var a1Old = c.A1;
            var v1Old6 = c.V1;
            c.A1 = a1Old + v1Old6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(5, 5, 3, c.A1, a1Old, v1Old6);
            }
            c.V0 = mem.ReadU8(c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = mem.ReadU16(c.SP + 0xF8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 0xF8U, c.V1);
            }
            var v0Old14 = c.V0;
            // Shifting left by 24 and then arithmetic-right by 24 sign-extends the byte, so 0xFE
            // becomes -2.
            c.V0 = v0Old14 << 0x18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, v0Old14);
            }
            var v0Old15 = c.V0;
            c.V0 = (uint)((int)v0Old15 >> 0x18);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, v0Old15);
            }
            var v0Old16 = c.V0;
            // x = base halfword at SP+0xF8 + signed byte - 12. For example, base 100 and byte 0xFE
            // give 100 - 2 - 12 = 86. Only the low 16 bits are stored.
            c.V0 = v0Old16 - 0xCU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-0xC), c.V0, v0Old16);
            }
            var v1Old7 = c.V1;
            var v0Old17 = c.V0;
            c.V1 = v1Old7 + v0Old17;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v1Old7, v0Old17);
            }
            mem.WriteU16(c.SP + 0x14U, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 0x14U, c.V1);
            }
            c.V0 = mem.ReadU8(c.A1 + 0x1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = mem.ReadU16(c.SP + 0xFCU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 0xFCU, c.V1);
            }
            var v0Old18 = c.V0;
            c.V0 = v0Old18 << 0x18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, v0Old18);
            }
            var v0Old19 = c.V0;
            c.V0 = (uint)((int)v0Old19 >> 0x18);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, v0Old19);
            }
            var v0Old20 = c.V0;
            // y = base halfword at SP+0xFC + signed byte + 0xA8 (168). For example, base 40 and
            // byte 5 give 213.
            c.V0 = v0Old20 + 0xA8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(0xA8U)), c.V0, v0Old20);
            }
            var v1Old8 = c.V1;
            var v0Old21 = c.V0;
            c.V1 = v1Old8 + v0Old21;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v1Old8, v0Old21);
            }
            mem.WriteU16(c.SP + 0x16U, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 0x16U, c.V1);
            }
            c.V0 = mem.ReadU8(c.A3 + 0x2U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            var s0Old5 = c.S0;
            // S0 is incremented before the call, so the loop test after it sees the next index.
            c.S0 = s0Old5 + 0x1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short)0x1U), c.S0, s0Old5);
            }
            mem.WriteU16(c.SP + 0x18U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x18U, c.V0);
            }
            c.V0 = mem.ReadU8(c.A3 + 0x3U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            var s2Old = c.S2;
            // S2 is passed unchanged as the second argument, which is the ordering table in
            // libgs's GsSortFastSprite.
            c.A1 = s2Old;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            mem.WriteU16(c.SP + 0x1AU, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x1AU, c.V0);
            }
            c.RA = 0x80106F50U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The same stack record is used on every pass; only x, y, w, h, u, v, cx and cy are
            // refreshed between calls.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            var s0Old6 = c.S0;
            // The loop repeats while the incremented S0 is below 4 in a signed compare, which
            // gives four sprites for S0 = 0 to 3.
            c.V0 = ((int)s0Old6 < 0x4) ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 16, unchecked((short)0x4U), c.V0, s0Old6);
            }
        } while (c.V0 != 0);
        // Epilogue: RA and S0–S2 are reloaded from the top of the frame and the 0x110-byte frame
        // is popped, so the caller gets its saved registers back.
        c.RA = mem.ReadU32(c.SP + 0x10CU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x10CU, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 0x108U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 0x108U, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x104U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 0x104U, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x100U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x100U, c.S0);
        }
        var spOld5 = c.SP;
        c.SP += 0x110U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)0x110U), c.SP, spOld5);
        }
    }
}
