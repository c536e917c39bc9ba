using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {
// Address: 0x8010DA9C
// Stack: 0
//   uses: a0, a1, a2, a3, t0, v0, v1
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010DA9C(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.A2 = 0;
    // 0x8010DA9C: move $a2, $zero
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Move(6, 0, c.A2);
    }
    c.V0 = 0x80130000;
    // 0x8010DAA0: lui $v0, 0x8013
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Lui(2, c.V0);
    }
    uint t0_0 = c.V0;
    // The table base is 0x80130000 - 0x5308 = 0x8012ACF8. a3 holds it unchanged for all sub-entry
    // addressing.
    c.A3 = c.V0 + 0xFFFFACF8;
    // 0x8010DAA4: addiu $a3, $v0, -0x5308
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Addi(7, 2, -21256, c.A3, t0_0);
    }
    c.V1 = c.A3;
    // 0x8010DAA8: move $v1, $a3
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Move(3, 7, c.V1);
    }
    uint t0_1 = c.V1;
    // The end bound is 0x8012DB2C. 0xE34 = 3636 = 18 * 202, so 18 records of 0xCA bytes are
    // cleared.
    c.T0 = c.V1 + 0x00000E34;
    // 0x8010DAAC: addiu $t0, $v1, 0xE34
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Addi(8, 3, 3636, c.T0, t0_1);
    }
    // Each pass clears one record at v1: the u16 fields at 0, 2, 4 and 6 and the byte at 8, then
    // its 32 sub-entries.
    while (true) {
        Interrupts.Poll(c, m);
        // 0x8010DAB0: move $a1, $zero
        c.A1 = 0;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Move(5, 0, c.A1);
        }
        // 0x8010DAB4: move $a0, $a2
        c.A0 = c.A2;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Move(4, 6, c.A0);
        }
        // 0x8010DAB8: sh $zero, 0x0($v1)
        mem.WriteU16(c.V1 + 0x00000000u, 0x0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sh(0, c.V1, 0);
        }
        // 0x8010DABC: sh $zero, 0x2($v1)
        mem.WriteU16(c.V1 + 0x00000002u, 0x0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sh(0, c.V1 + 2u, 0);
        }
        // 0x8010DAC0: sh $zero, 0x4($v1)
        mem.WriteU16(c.V1 + 0x00000004u, 0x0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sh(0, c.V1 + 4u, 0);
        }
        // 0x8010DAC4: sh $zero, 0x6($v1)
        mem.WriteU16(c.V1 + 0x00000006u, 0x0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sh(0, c.V1 + 6u, 0);
        }
        // 0x8010DAC8: sb $zero, 0x8($v1)
        mem.WriteU8(c.V1 + 0x00000008u, 0x0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.InvalidateMem(c.V1 + 8u, 0);
        }
        while (true) {
            Interrupts.Poll(c, m);
            // 0x8010DACC: addu $v0, $a0, $a3
            uint a0_0 = c.A0;
            uint a3_0 = c.A3;
            // a0 = a2 + 6k, so sub-entry k starts at record + 0xA + 6k. 10 + 32 * 6 = 202, which
            // is exactly one record.
            c.V0 = a0_0 + a3_0;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Add(2, 4, 7, c.V0, a0_0, a3_0);
            }
            // 0x8010DAD0: addiu $a1, $a1, 0x1
            uint a1_0 = c.A1;
            c.A1 = a1_0 + 1;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, a1_0);
            }
            // 0x8010DAD4: sh $zero, 0xA($v0)
            mem.WriteU16(c.V0 + 0x0000000Au, 0x0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sh(0, c.V0 + 10u, 0);
            }
            // 0x8010DAD8: sh $zero, 0xC($v0)
            mem.WriteU16(c.V0 + 0x0000000Cu, 0x0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sh(0, c.V0 + 12u, 0);
            }
            // 0x8010DADC: sb $zero, 0xE($v0)
            mem.WriteU8(c.V0 + 0x0000000Eu, 0x0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.InvalidateMem(c.V0 + 14u, 0);
            }
            // 0x8010DAE0: slti $v0, $a1, 0x20
            uint a1_1 = c.A1;
            // a1 has already been incremented here, so the loop runs exactly 32 times.
            c.V0 = (uint)(((int)a1_1 < 32) ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Slti(2, 5, 32, c.V0, a1_1);
            }
            // 0x8010DAE4: bnez $v0, 0x8010DACC
            if (c.V0 == 0) {
                break;
            }
            // 0x8010DAE8: addiu $a0, $a0, 0x6
            uint a0_1 = c.A0;
            c.A0 = a0_1 + 6;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(4, 4, 6, c.A0, a0_1);
            }
        }
        // 0x8010DAE8: addiu $a0, $a0, 0x6
        uint a0_2 = c.A0;
        // This is the branch delay slot, which runs whether or not the branch is taken. The extra
        // a0 step does no harm because a0 is reloaded from a2 for the next record.
        c.A0 = a0_2 + 6;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(4, 4, 6, c.A0, a0_2);
        }
        // 0x8010DAEC: addiu $v1, $v1, 0xCA
        uint v1_0 = c.V1;
        c.V1 = v1_0 + 0x000000CA;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(3, 3, 202, c.V1, v1_0);
        }
        // 0x8010DAF0: slt $v0, $v1, $t0
        uint v1_1 = c.V1;
        uint t0_2 = c.T0;
        // Both addresses are negative as int, since they lie in 0x8012xxxx, so the signed compare
        // still orders them.
        c.V0 = (uint)(((int)v1_1 < (int)t0_2) ? 1 : 0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Slt(2, 3, 8, c.V0, v1_1, t0_2);
        }
        // 0x8010DAF4: bnez $v0, 0x8010DAB0
        if (c.V0 == 0) {
            break;
        }
        // 0x8010DAF8: addiu $a2, $a2, 0xCA
        uint a2_0 = c.A2;
        c.A2 = a2_0 + 0x000000CA;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(6, 6, 202, c.A2, a2_0);
        }
    }
    // 0x8010DAF8: addiu $a2, $a2, 0xCA
    uint a2_1 = c.A2;
    // This is the delay slot again. a2 ends at 18 * 202 = 3636.
    c.A2 = a2_1 + 0x000000CA;
    if (Pgxp.Pgxp.CpuTracking) {
        Pgxp.PgxpCpu.Addi(6, 6, 202, c.A2, a2_1);
    }
}
}}
