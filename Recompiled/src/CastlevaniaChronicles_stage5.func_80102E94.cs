/*
 * Fills a sprite record in the stack frame at SP+16 and passes it to the main module's sort
 * routines. A loop calls GsSortSprite once per pass, with a rotation word taken from the halfword
 * at S5+112 and a pass count equal to half the word at S5+116. One GsSortFastSprite call follows,
 * for a 48-by-48 record placed from the coordinates that func_80028638 writes into SP+56 and
 * SP+60. S5 is the object whose fields are read, and S6 is passed as A1 to both sort calls. The
 * method assumes SP already points at a 96-byte frame: it restores RA and S0–S6 from SP+64..92 and
 * then pops that frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E94_stage5(CpuContext c, IMemory m) {
        // The cast to PSMemory throws InvalidCastException if m is some other IMemory, before any
        // register or memory is touched.
        var memory = (PSMemory)m;
        memory.WriteU16(c.SP + 22u, (ushort)c.V1);
        // Each tracking block passes MIPS register numbers (2 = V0, 3 = V1, 16–22 = S0–S6, 29 =
        // SP, 31 = RA) along with the value just computed, so the tracker mirrors the plain code;
        // these blocks never change the emulated result.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        }
        c.V0 = 112u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Byte stores are reported as memory invalidations rather than tracked stores, so the
        // bytes at +30 and +31 carry no tracker data.
        memory.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        }
        c.V0 = 80u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        memory.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        }
        c.V0 = 481u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        memory.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        }
        // This value is only consumed by the stores to +46 and +44 further down; the
        // saved-register stores in between leave V0 alone.
        c.V0 = 4096u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // S2, S4 and S1 are copied into the record before the loop reuses S1 and S2 as its own
        // registers; moving these stores below the loop setup would write the loop values instead.
        memory.WriteU32(c.SP + 16u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 16u, c.S2);
        }
        memory.WriteU16(c.SP + 28u, (ushort)c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(20, c.SP + 28u, c.S4);
        }
        memory.WriteU16(c.SP + 32u, (ushort)c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
        }
        memory.WriteU16(c.SP + 46u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 46u, c.V0);
        }
        memory.WriteU16(c.SP + 44u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 44u, c.V0);
        }
        // Rotation is -(h * 3) << 7, i.e. -384 * h, with h sign-extended from 16 bits; for example
        // h = 10 gives -10, then -20, then -30, then -3840 stored at SP+48.
        c.V1 = (uint)(short)memory.ReadU16(c.S5 + 112u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S5 + 112u, c.V1);
        }
        uint zero = 0u;
        uint negated = c.V1;
        c.V1 = zero - negated;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 0, 3, c.V1, zero, negated);
        }
        uint doubledSource = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, doubledSource);
        }
        uint tripleLeft = c.V0;
        uint tripleRight = c.V1;
        c.V0 = tripleLeft + tripleRight;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, tripleLeft, tripleRight);
        }
        uint scaledSource = c.V0;
        c.V0 = c.V0 << 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 7, c.V0, scaledSource);
        }
        memory.WriteU32(c.SP + 48u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 48u, c.V0);
        }
        // Adding the sign bit before the arithmetic shift halves toward zero: 7 becomes 3, while
        // -7 (0xFFFFFFF9) becomes -6 and then -3.
        c.V0 = memory.ReadU32(c.S5 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S5 + 116u, c.V0);
        }
        uint signSource = c.V0;
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(3, 2, 31, c.V1, signSource);
        }
        uint roundLeft = c.V0;
        uint roundRight = c.V1;
        c.V0 = roundLeft + roundRight;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, roundLeft, roundRight);
        }
        uint halfSource = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 1, c.V0, halfSource);
        }
        // A halved count of zero or less skips every GsSortSprite call; S0 is still cleared on
        // this path so both branches leave it at a known value.
        if ((int)c.V0 <= 0) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
        } else {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            // S3 (8) goes to +40 and S2 (16) to both +24 and +26 on every pass; S1 starts at zero
            // and feeds +42.
            c.S3 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(19, c.S3);
            }
            c.S2 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(18, c.S2);
            }
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 16, c.S1);
            }
            uint stackBase = c.SP;
            // A0 must point at the record before each call; it is set here for the first pass and
            // reset at the bottom of the loop because the callee may change A0.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, stackBase);
            }
            // The body runs at least once because the exit test sits after the call;
            // Interrupts.Poll runs at the top of every pass.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                // The coordinates come from SP+56 and SP+60 as they stand on entry, since
                // func_80028638 only fills those slots after the loop; only their low 16 bits
                // reach the record.
                c.V0 = memory.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                }
                c.V1 = memory.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                }
                c.A2 = 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // S1 is stored before it is lowered, so successive passes write 0, -16, -32, … to
                // +42.
                memory.WriteU16(c.SP + 42u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 42u, c.S1);
                }
                uint offsetSource = c.S1;
                c.S1 = c.S1 - 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, unchecked((short)0xFFF0), c.S1, offsetSource);
                }
                memory.WriteU16(c.SP + 40u, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.SP + 40u, c.S3);
                }
                memory.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                }
                memory.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                }
                memory.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                memory.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                // RA is loaded with the return address expected after this call so the callee sees
                // the same link register it would on hardware.
                c.RA = 0x80102F40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                // The limit is recomputed from S5+116 after each call instead of being kept from
                // the first read, so the loop follows whatever that word holds at that moment.
                c.V0 = memory.ReadU32(c.S5 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S5 + 116u, c.V0);
                }
                uint counterSource = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, counterSource);
                }
                uint countSignSource = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 2, 31, c.V1, countSignSource);
                }
                uint countLeft = c.V0;
                uint countRight = c.V1;
                c.V0 = countLeft + countRight;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, countLeft, countRight);
                }
                uint countHalfSource = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 1, c.V0, countHalfSource);
                }
                uint counter = c.S0;
                uint limit = c.V0;
                // Signed comparison: with a count of 7 the limit is 3, and S0 reaches 1, 2 and 3,
                // giving three GsSortSprite calls.
                c.V0 = (uint)((int)counter < (int)limit ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 16, 2, c.V0, counter, limit);
                }
                if (c.V0 == 0u) {
                    break;
                }
                uint loopStackBase = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, loopStackBase);
                }
            }
            uint exitStackBase = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, exitStackBase);
            }
        }
        uint xOutBase = c.SP;
        // func_80028638 receives the words at S5+88 and S5+92 in A0 and A1 and the addresses of
        // SP+56 and SP+60 in A2 and A3; the halfwords it leaves in those slots are read back
        // below.
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 56, c.A2, xOutBase);
        }
        c.A0 = memory.ReadU32(c.S5 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S5 + 88u, c.A0);
        }
        c.A1 = memory.ReadU32(c.S5 + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S5 + 92u, c.A1);
        }
        uint yOutBase = c.SP;
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, 60, c.A3, yOutBase);
        }
        c.RA = 0x80102F74u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint spriteBase = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, spriteBase);
        }
        // The same record is reused for the second call: 48 goes to +32, +24 and +26, and 480 goes
        // to +34, while fields not rewritten keep their values from above.
        c.V1 = 48u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        c.V0 = 480u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        memory.WriteU16(c.SP + 32u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 32u, c.V1);
        }
        memory.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        }
        // The byte at S5+8 is scaled by 48 ((a << 1) + a, then << 4) and truncated to a byte for
        // +30: 2 gives 96, and 6 gives 288, which stores as 32.
        c.A3 = memory.ReadU8(c.S5 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(7);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 22, c.A1);
        }
        memory.WriteU16(c.SP + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 24u, c.V1);
        }
        memory.WriteU16(c.SP + 26u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 26u, c.V1);
        }
        c.V1 = memory.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        }
        c.A2 = 13u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // A zero byte replaces the earlier value at +31 before this call.
        memory.WriteU8(c.SP + 31u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        }
        uint frameSource = c.A3;
        c.V0 = c.A3 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 7, 1, c.V0, frameSource);
        }
        uint frameLeft = c.V0;
        uint frameRight = c.A3;
        c.V0 = frameLeft + frameRight;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 7, c.V0, frameLeft, frameRight);
        }
        uint frameScaledSource = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 4, c.V0, frameScaledSource);
        }
        memory.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        }
        c.V0 = memory.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        }
        // Both coordinates are moved back by 24, half of the 48 written to +24 and +26.
        uint ySource = c.V1;
        c.V1 = c.V1 - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, unchecked((short)0xFFE8), c.V1, ySource);
        }
        memory.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        }
        uint xSource = c.V0;
        c.V0 = c.V0 - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)0xFFE8), c.V0, xSource);
        }
        memory.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        }
        // GsSortFastSprite takes the record in A0, S6 in A1 and 13 in A2.
        c.RA = 0x80102FCCu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // RA and S0–S6 come back from the slots at SP+64..92 before the frame is released, so the
        // caller sees its own registers again.
        c.RA = memory.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        }
        c.S6 = memory.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        }
        c.S5 = memory.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        }
        c.S4 = memory.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        }
        c.S3 = memory.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        }
        c.S2 = memory.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        }
        uint frameBase = c.SP;
        // Popping 96 bytes releases the frame that holds the record and the output slots at SP+56
        // and SP+60, so nothing may read them after this point.
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 96, c.SP, frameBase);
        }
    }
}
