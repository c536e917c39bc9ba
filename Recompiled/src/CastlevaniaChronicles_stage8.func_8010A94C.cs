/*
 * Finishes a stage 8 routine: it masks $v1 to 16 bits, stores a halfword and a halved byte into
 * the structure at $s1, then restores $ra and $s0–$s5 from the stack and frees a 64-byte frame.
 * When Pgxp.CpuTracking is on, each step is mirrored into PGXP using MIPS register numbers (2 =
 * $v0, 3 = $v1, 16–21 = $s0–$s5, 29 = $sp, 31 = $ra). The caller must have set $v0, $v1, $s1 and
 * $sp. $v0 only picks the branch, since both paths overwrite it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        // Function func_8010A94C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A94C_stage8(CpuContext c, IMemory m) {
            // The cast needs the memory to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory Psm = (PSMemory)m;
            uint prevWriteAddr;
            uint prevWriteValue;
            uint prevWriteAddr2;
            // 0x8010A94C: andi      $v0, $v1, 0xFFFF
            if (c.V0 != 0) {
                // When $v0 is nonzero, $v1 is kept as it is and $v0 takes its low 16 bits.
                prevWriteAddr = c.V1;
                c.V0 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, prevWriteAddr);
                }
            } else {
                // When $v0 is zero, $v1 is cleared and $v0 is recomputed from it, so both end at 0
                // and the two stores below write zeros.
                prevWriteAddr2 = c.V1;
                c.V0 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, prevWriteAddr2);
                }
                // 0x8010A950: or        $v1, $zero, $zero
                c.V1 = 0x0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 0, c.V1);
                }
                prevWriteAddr = c.V1;
                c.V0 = c.V1 & 0xFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, prevWriteAddr);
                }
            }
            // 0x8010A954: sh        $v1, 0x56($s1)
            Psm.WriteU16(c.S1 + 86, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.S1 + 86U, c.V1);
            }
            // 0x8010A95C: srl       $v1, $v0, 1
            prevWriteValue = c.V0;
            // Worked case on the nonzero path with $v1 = 0x12345: the halfword at $s1+86 is
            // 0x2345, $v1 becomes 0x11A2, and the byte at $s1+9 is 0xA2.
            c.V1 = c.V0 >> 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(3, 2, 1, c.V1, prevWriteValue);
            }
            // 0x8010A960: sb        $v1, 0x9($s1)
            Psm.WriteU8(c.S1 + 9, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                // The byte store drops PGXP tracking for that address instead of recording a
                // value.
                PgxpCpu.InvalidateMem(c.S1 + 9, (uint)c.V1);
            }
            // 0x8010A964: lw        $ra, 0x38($sp)
            c.RA = Psm.ReadU32(c.SP + 56U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 56U, c.RA);
            }
            // 0x8010A968: lw        $s5, 0x34($sp)
            c.S5 = Psm.ReadU32(c.SP + 52U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 52U, c.S5);
            }
            // 0x8010A96C: lw        $s4, 0x30($sp)
            c.S4 = Psm.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 48U, c.S4);
            }
            // 0x8010A970: lw        $s3, 0x2C($sp)
            c.S3 = Psm.ReadU32(c.SP + 44U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 44U, c.S3);
            }
            // 0x8010A974: lw        $s2, 0x28($sp)
            c.S2 = Psm.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 40U, c.S2);
            }
            // 0x8010A978: lw        $s1, 0x24($sp)
            c.S1 = Psm.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 36U, c.S1);
            }
            // 0x8010A97C: lw        $s0, 0x20($sp)
            c.S0 = Psm.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 32U, c.S0);
            }
            // 0x8010A980: jr        $ra
            // 0x8010A984: addiu     $sp, $sp, 0x40
            prevWriteAddr = c.SP;
            // Frees the 64-byte frame whose saved registers at offsets 32–56 were just read back.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 0x40, c.SP, prevWriteAddr);
            }
        }
        
    }
}
