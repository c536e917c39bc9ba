/*
 * Follows a chain of one-byte links that starts at the object at S1, where each link indexes a
 * 180-byte record in a table. It then walks back along the chain, adding each record's two words
 * at +120 and +124, scaled by a factor, into two running sums seeded from S1+104 and S1+108. Each
 * record gets those sums at +88 and +92, and the object itself gets them last. It then calls
 * func_80106F40 and func_80107068 with A0 = S1, restores saved registers and pops the frame. When
 * CpuTracking is on, each register step is mirrored into the PGXP shadow tracker using MIPS
 * register numbers (2 = V0, 4 = A0, 17 = S1, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010759C_stage2(CpuContext c, IMemory m) {
        // The IMemory passed in must really be a PSMemory, or this cast throws
        // InvalidCastException.
        var _Memory = (PSMemory)m;
        // The incoming V0 is kept at S1+140 as the scale factor; it is read back into T1 below and
        // multiplies every offset word.
        _Memory.WriteU32(c.S1 + 140, c.V0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(2, c.S1 + 140, c.V0);
        }
        // A1 points at a six-word scratch array on the stack, SP+32 through SP+52, which holds the
        // chain of record indices.
        c.A1 = c.SP + 32;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, c.SP);
        }
        c.A0 = 0;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Move(4, 0, c.A0);
        }
        // Together with the -22456 below, this forms the base address of the record table, held in
        // A2 for the first loop and in T2 for the second.
        c.V1 = 2147876864;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        // A3 and T0 are the two running sums; they start from the object's words at +104 and +108
        // and grow with every record visited.
        c.A3 = _Memory.ReadU32(c.S1 + 104);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(7, c.S1 + 104, c.A3);
        }
        c.T0 = _Memory.ReadU32(c.S1 + 108);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(8, c.S1 + 108, c.T0);
        }
        c.T1 = _Memory.ReadU32(c.S1 + 140);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(9, c.S1 + 140, c.T1);
        }
        // Slot 0 of the chain is the object's own link byte at +8. PGXP has no tracked value for a
        // byte load, so it invalidates the destination register instead of mirroring it.
        c.V0 = _Memory.ReadU8(c.S1 + 8);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Invalidate(2);
        }
        c.A2 = c.V1 - 22456;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(6, 3, -22456, c.A2, c.V1);
        }
        _Memory.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
        }
        c.V0 = c.A0 << 2;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
        }
        // Each pass reads index k from slot A0, finds record k at base + k*180, and stores that
        // record's link byte at +8 into slot A0+1. Interrupts are polled once per iteration.
        while (true) {
            Interrupts.Poll(c, m);
            uint offset = c.V0;
            c.V0 = c.A1 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, c.A1, offset);
            }
            c.V1 = c.A0 + 1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(3, 4, 1, c.V1, c.A0);
            }
            uint address = c.V0;
            c.V0 = _Memory.ReadU32(address);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, address, c.V0);
            }
            c.A0 = c.V1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Move(4, 3, c.A0);
            }
            // This shift-and-add sequence multiplies the index by 180 without MULT: 2v+v = 3v,
            // 3v<<4 = 48v, 48v-3v = 45v, 45v<<2 = 180v. For example, index 2 lands 360 bytes past
            // the table base.
            c.V1 = c.V0 << 1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            }
            uint doubled = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, doubled, c.V0);
            }
            c.V0 = c.V1 << 4;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
            }
            uint shifted = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, shifted, c.V1);
            }
            uint diff = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, diff);
            }
            c.V1 = c.V0 + c.A2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(3, 2, 6, c.V1, c.V0, c.A2);
            }
            c.V0 = c.A0 << 2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            }
            c.V1 = _Memory.ReadU8(c.V1 + 8);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Invalidate(3);
            }
            offset = c.V0;
            c.V0 = c.A1 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, c.A1, offset);
            }
            _Memory.WriteU32(c.V0, c.V1);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
            }
            // A0 has already been advanced, so the test is on the slot just written. After slot 5
            // is stored A0 is 5, the test fails, and the loop ends with slots 1 to 5 filled.
            c.V0 = (uint)((int) c.A0 < 5 ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Slti(2, 4, 5, c.V0, c.A0);
            }
            if (c.V0 == 0) {
                break;
            }
            c.V0 = c.A0 << 2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
            }
        }
        c.V0 = c.A0 << 2;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
        }
        // The second loop visits slots 4 down to 0: A0 counts 4 to 0 while A2 starts at A1+16
        // (slot 4) and steps back 4 bytes per pass. Slot 5 is filled but not read here.
        c.A0 = 4;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Const(4, c.A0);
        }
        c.V0 = 2147876864;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        c.T2 = c.V0 - 22456;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(10, 2, -22456, c.T2, c.V0);
        }
        c.A2 = c.A1 + 16;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(6, 5, 16, c.A2, c.A1);
        }
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = _Memory.ReadU32(c.A2);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            }
            c.V1 = c.V0 << 1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
            }
            uint doubled = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, doubled, c.V0);
            }
            c.V0 = c.V1 << 4;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
            }
            uint shifted = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, shifted, c.V1);
            }
            uint diff = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, diff);
            }
            c.V1 = c.V0 + c.T2;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(3, 2, 10, c.V1, c.V0, c.T2);
            }
            c.V0 = _Memory.ReadU32(c.V1 + 120);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, c.V1 + 120, c.V0);
            }
            // This is a signed 32x32 multiply into HI:LO, as MULT does. Only LO is used
            // afterwards, so the high bits of each product are dropped.
            long rowProduct = (long)(int) c.V0 * (int) c.T1;
            c.LO = (uint) rowProduct;
            c.HI = (uint)(rowProduct >> 32);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
            }
            c.T4 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Mflo(12, c.T4, c.LO);
            }
            c.V0 = _Memory.ReadU32(c.V1 + 124);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, c.V1 + 124, c.V0);
            }
            // The second multiply overwrites LO before the first result is consumed, which is why
            // the first product was copied into T4.
            rowProduct = (long)(int) c.V0 * (int) c.T1;
            c.LO = (uint) rowProduct;
            c.HI = (uint)(rowProduct >> 32);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
            }
            uint oldA2 = c.A2;
            c.A2 = c.A2 - 4;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(6, 6, -4, c.A2, oldA2);
            }
            uint oldA0 = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(4, 4, -1, c.A0, oldA0);
            }
            // The arithmetic shift divides by 16, rounding toward negative infinity. For example,
            // a word of 10 with factor 8 gives 80>>4 = 5, and a word of -3 with factor 8 gives
            // -24>>4 = -2.
            c.V0 = (uint)((int) c.T4 >> 4);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sra(2, 12, 4, c.V0, c.T4);
            }
            uint oldA3 = c.A3;
            c.A3 = c.A3 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, oldA3, c.V0);
            }
            // The record receives the running sum including its own contribution. Records farther
            // along the chain are written first, and each nearer record adds its offset on top of
            // theirs.
            _Memory.WriteU32(c.V1 + 88, c.A3);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(7, c.V1 + 88, c.A3);
            }
            c.A1 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Mflo(5, c.A1, c.LO);
            }
            c.V0 = (uint)((int) c.A1 >> 4);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sra(2, 5, 4, c.V0, c.A1);
            }
            uint oldT0 = c.T0;
            c.T0 = c.T0 + c.V0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(8, 8, 2, c.T0, oldT0, c.V0);
            }
            // The exit test comes before the +92 store, so the last record visited (slot 0) gets
            // its +92 value from the store after the loop.
            if ((int) c.A0 < 0) {
                break;
            }
            _Memory.WriteU32(c.V1 + 92, c.T0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(8, c.V1 + 92, c.T0);
            }
        }
        _Memory.WriteU32(c.V1 + 92, c.T0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(8, c.V1 + 92, c.T0);
        }
        // The object itself is handled last in the same way, so its +88 and +92 receive the totals
        // over the whole visited chain plus its own +120 and +124 words.
        c.V0 = _Memory.ReadU32(c.S1 + 120);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(2, c.S1 + 120, c.V0);
        }
        long product = (long)(int) c.V0 * (int) c.T1;
        c.LO = (uint) product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
        }
        c.T2 = c.LO;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
        }
        c.V0 = _Memory.ReadU32(c.S1 + 124);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        }
        product = (long)(int) c.V0 * (int) c.T1;
        c.LO = (uint) product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
        }
        // A0 is the argument to func_80106F40. It is set again before func_80107068 because A0 is
        // not preserved across calls under the MIPS convention.
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Move(4, 17, c.A0);
        }
        c.V0 = (uint)((int) c.T2 >> 4);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sra(2, 10, 4, c.V0, c.T2);
        }
        uint prevA3 = c.A3;
        c.A3 = c.A3 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, prevA3, c.V0);
        }
        _Memory.WriteU32(c.S1 + 88, c.A3);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(7, c.S1 + 88, c.A3);
        }
        c.V1 = c.LO;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        c.V0 = (uint)((int) c.V1 >> 4);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sra(2, 3, 4, c.V0, c.V1);
        }
        uint prevT0 = c.T0;
        c.T0 = c.T0 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Add(8, 8, 2, c.T0, prevT0, c.V0);
        }
        _Memory.WriteU32(c.S1 + 92, c.T0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(8, c.S1 + 92, c.T0);
        }
        // RA is set before each call to the address a MIPS jal would leave there, so any callee
        // that reads or saves RA sees the expected return point.
        c.RA = 0x8010774C;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Const(31, c.RA);
        }
        func_80106F40(c, m);
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 0x80107754;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Const(31, c.RA);
        }
        func_80107068(c, m);
        // Reloads RA and S0 to S3 from SP+56 through SP+72 and releases an 80-byte frame. Those
        // slots must already hold the saved values, and SP must be the value they were saved
        // against.
        c.RA = _Memory.ReadU32(c.SP + 72);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(31, c.SP + 72, c.RA);
        }
        c.S3 = _Memory.ReadU32(c.SP + 68);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(19, c.SP + 68, c.S3);
        }
        c.S2 = _Memory.ReadU32(c.SP + 64);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(18, c.SP + 64, c.S2);
        }
        c.S1 = _Memory.ReadU32(c.SP + 60);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(17, c.SP + 60, c.S1);
        }
        c.S0 = _Memory.ReadU32(c.SP + 56);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(16, c.SP + 56, c.S0);
        }
        uint oldSp = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(29, 29, 80, c.SP, oldSp);
        }
    }
}
