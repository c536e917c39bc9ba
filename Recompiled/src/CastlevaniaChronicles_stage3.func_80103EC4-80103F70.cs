/*
 * Two routines work on a record whose address arrives in A0 or A1, using the emulated MIPS
 * registers in CpuContext and memory in PSMemory, and each step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on. func_80103EC4 advances two 16-bit counters in the record at offsets 82
 * and 84, passes scaled copies of them to rsin, and combines the results with the word at offset
 * 108 into the word at offset 92. func_80103F70 copies 12 bytes from a fixed table onto its stack
 * and passes the words at offsets 88 and 92 of its record to func_80028638, along with two stack
 * slots. It then gives the copy and adjusted slot values to func_80011E9C. Each routine saves RA
 * (func_80103EC4 also saves S0 and S1) in its frame and restores it before returning, because the
 * routine and its calls overwrite those registers.
 */
using System.Runtime.CompilerServices;
using Unsafe = System.Runtime.CompilerServices.Unsafe;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103EC4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint dzm = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -32, c.SP, dzm);
        }
        // S0 is saved before it is overwritten, because it carries the record pointer across both
        // rsin calls while A0 is reused as the argument.
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        // Offset 82 is read sign-extended here, so the compare below is signed and a negative
        // count also takes the rsin branch.
        c.A0 = (uint)((short)mem.ReadU16(c.S0 + 82));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.S0 + 82, c.A0);
        }
        uint dzn = c.A0;
        c.V0 = ((int)c.A0 < 8) ? 1U : 0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 4, 8, c.V0, dzn);
        }
        // Once the counter at 82 reaches 8, S1 stays 0 and the counter is no longer incremented,
        // so this term freezes at zero on every later call.
        if (c.V0 == 0) {
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
        } else {
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            uint dzo = c.A0;
            // The counter times 256 is the rsin argument, giving steps 0, 256, up to 1792 for
            // counts 0 to 7.
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 8, c.A0, dzo);
            }
            // RA is set to the address a MIPS jal would leave, while the caller's RA remains saved
            // at SP+24.
            c.RA = 2148548340;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.rsin(c, m);
            c.V1 = 715784192;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint dzp = c.V1;
            // V1 becomes 715827883, which is just above 2^32/6, so the high word of the product
            // below is roughly V0 divided by 6.
            c.V1 = c.V1 | 43691;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, 43691, c.V1, dzp);
            }
            uint dzq = c.V0;
            uint nc = c.V1;
            long nd = (long)(int)dzq * (long)(int)nc;
            c.LO = (uint)nd;
            c.HI = (uint)(nd >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(2, 3, c.HI, c.LO, dzq, nc, true);
            }
            c.V1 = mem.ReadU16(c.S0 + 82);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S0 + 82, c.V1);
            }
            uint dzr = c.V0;
            // V0 becomes -1 for a negative rsin result and 0 otherwise, and subtracting it at the
            // end rounds the quotient toward zero.
            c.V0 = (uint)((int)c.V0 >> (int)(31 & 31));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 31, c.V0, dzr);
            }
            uint dzs = c.V1;
            // ReadU16 zero-extends, but only the low 16 bits are stored back, so the increment
            // behaves like a halfword add.
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 1, c.V1, dzs);
            }
            mem.WriteU16(c.S0 + 82, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.S0 + 82, c.V1);
            }
            c.A1 = c.HI;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(5, c.A1, c.HI);
            }
            uint dzt = c.A1;
            uint dzu = c.V0;
            // S1 is the rsin result divided by 6. For example, 4096 gives HI 682 and S1 682, while
            // -4096 gives HI -683, minus -1, so S1 is -682.
            c.S1 = dzt - dzu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(17, 5, 2, c.S1, dzt, dzu);
            }
        }
        // The phase counter at offset 84 is zero-extended here and multiplied by 8 as the second
        // rsin argument.
        c.A0 = mem.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.S0 + 84, c.A0);
        }
        uint dzv = c.A0;
        c.A0 = c.A0 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 3, c.A0, dzv);
        }
        c.RA = 2148548388;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.rsin(c, m);
        uint dzw = c.V0;
        // The second rsin result is doubled before it is added to the base word at offset 108.
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 1, c.V0, dzw);
        }
        c.V1 = mem.ReadU32(c.S0 + 108);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 108, c.V1);
        }
        uint dzx = c.S1;
        // 4096 is subtracted from the divided first term, so a frozen S1 of 0 contributes -4096.
        c.A0 = c.S1 - 4096;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 17, -4096, c.A0, dzx);
        }
        uint dzy = c.V0;
        uint dzz = c.V1;
        c.V0 = dzy + dzz;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, dzy, dzz);
        }
        c.V1 = mem.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S0 + 84, c.V1);
        }
        uint eaa = c.V0;
        uint eab = c.A0;
        c.V0 = eaa + eab;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, eaa, eab);
        }
        // The word at offset 92 becomes 2·rsin(phase·8) + word108 + S1 − 4096.
        mem.WriteU32(c.S0 + 92, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 92, c.V0);
        }
        uint eac = c.V1;
        c.V1 = c.V1 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, 1, c.V1, eac);
        }
        mem.WriteU16(c.S0 + 84, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S0 + 84, c.V1);
        }
        uint ead = c.V1;
        // Masking to 16 bits compares the value exactly as it was stored, so a wrap from 65535
        // reads as 0.
        c.V1 = c.V1 & 65535;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3, 3, 65535, c.V1, ead);
        }
        uint eae = c.V1;
        c.V1 = (c.V1 < 2049) ? 1U : 0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(3, 3, 2049, c.V1, eae);
        }
        // Any stored count above 2048 is reset to 0. For example, 2048 is incremented to 2049,
        // which fails the test, so offset 84 runs 0 to 2048 and then restarts.
        if (c.V1 == 0) {
            mem.WriteU16(c.S0 + 84, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S0 + 84, 0);
            }
        }
        // Restoring RA, S1 and S0 from the frame undoes the prologue in reverse, and the stack
        // pointer is released last.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint eaf = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 32, c.SP, eaf);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103F70(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint dzaa = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -48, c.SP, dzaa);
        }
        uint dzab = c.SP;
        // A2 points at the out-slot SP+32 and stays unchanged until the call at func_80028638,
        // where it is the third argument.
        c.A2 = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 32, c.A2, dzab);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        }
        uint eag = c.V0;
        // T2 is 0x80100000 + 588, the start of a 12-byte table.
        c.T2 = c.V0 + 588;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(10, 2, 588, c.T2, eag);
        }
        // Each ReadWordLeft/ReadWordRight pair merges into the register's previous value, and
        // together they load one full word whatever the alignment. PGXP precision for these
        // registers is invalidated rather than tracked.
        c.V1 = mem.ReadWordLeft(c.V1, c.T2 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V1 = mem.ReadWordRight(c.V1, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T2 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T2 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T2 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T2 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // The three words are stored to SP+16 through SP+27 with matching unaligned store pairs,
        // forming a local copy of the table.
        mem.WriteWordLeft(c.SP + 19, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19, c.V1);
        }
        mem.WriteWordRight(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 16, c.V1);
        }
        mem.WriteWordLeft(c.SP + 23, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 23, c.T0);
        }
        mem.WriteWordRight(c.SP + 20, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 20, c.T0);
        }
        mem.WriteWordLeft(c.SP + 27, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 27, c.T1);
        }
        mem.WriteWordRight(c.SP + 24, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 24, c.T1);
        }
        // The word at offset 88 is read before A1 is overwritten, and the address of offset 92 is
        // taken into a local first, because A1 is both base and destination.
        c.A0 = mem.ReadU32(c.A1 + 88);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.A1 + 88, c.A0);
        }
        uint address = c.A1 + 92;
        c.A1 = mem.ReadU32(address);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, address, c.A1);
        }
        uint eah = c.SP;
        // A3 points at the second out-slot SP+36, and the two slots are read back after
        // func_80028638 returns.
        c.A3 = c.SP + 36;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, 36, c.A3, eah);
        }
        c.RA = 2148548548;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint eai = c.SP;
        // A0 points at the stack copy of the table and A3 is fixed at 15 for func_80011E9C.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, eai);
        }
        c.A3 = 15;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        c.A1 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.SP + 32, c.A1);
        }
        c.A2 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.SP + 36, c.A2);
        }
        uint eaj = c.A1;
        // The value from SP+32 is reduced by 16, and the value from SP+36 is increased by 24,
        // before they are passed as A1 and A2.
        c.A1 = c.A1 - 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, -16, c.A1, eaj);
        }
        uint eak = c.A2;
        c.A2 = c.A2 + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 6, 24, c.A2, eak);
        }
        c.RA = 2148548576;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80011E9C(c, m);
        // Only RA was saved in this frame, so it alone is restored before the 48 bytes are
        // released.
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        uint eal = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 48, c.SP, eal);
        }
    }
}
