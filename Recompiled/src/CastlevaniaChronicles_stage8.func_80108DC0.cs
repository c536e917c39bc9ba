using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable CS0109

#nullable disable

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

        /// <summary>
        /// Stores the word at S0+0x5C divided by 512, rounded toward zero, as one byte. Negatives
        /// get 511 added before the shift, so -1 gives 0, not -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108DC0_stage8(CpuContext c, IMemory m) {
            // m must be a PSMemory, or this cast throws.
            var ppsm = (PSMemory)m;

		// 0x80108DC0: lw		$v0, 0x5C($s0)
		c.V0 = ppsm.ReadU32(c.S0 + 0x0000005C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x0000005C, c.V0);

		// 0x80108DC4: d_if ((int)v0 < 0)
		if (((int)c.V0 < 0)) {

			// 0x80108DC4: addiu	$v0, $v0, 0x1FF
			{ var s = c.V0; c.V0 = c.V0 + 0x000001FF; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, s); }
		}
		// 0x80108DC4: d_end

		// 0x80108DCC: sra		$v0, $v0, 9
		{ var s = c.V0; c.V0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, s); }

		// 0x80108DD0: sb		$v0, 0x20($sp)
		ppsm.WriteU8(c.SP + 0x00000020, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x00000020, c.V0);

		// 0x80108DD4: addiu	$a0, $sp, 0x18
		{ var s = c.SP; c.A0 = c.SP + 0x00000018; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, s); }

		// 0x80108DD4: jal		func_8002921C
		c.RA = 0x80108DE4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// A0 points at SP+0x18, so the stored byte sits at offset 8 of the callee's buffer.
		CastlevaniaChronicles_main.func_8002921C(c, m);

		// 0x80108DD8: lw		$ra, 0x2C($sp)
		c.RA = ppsm.ReadU32(c.SP + 0x0000002C); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000002C, c.RA);

		// 0x80108DDC: lw		$s0, 0x28($sp)
		c.S0 = ppsm.ReadU32(c.SP + 0x00000028); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000028, c.S0);
		// 0x80108DE0: jr		$ra
		// 0x80108DE4: addiu	$sp, $sp, 0x30
		{ var s = c.SP; c.SP = c.SP + 0x00000030; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, s); }
			// The stack adjustment sits in the jump's delay slot, so it runs before returning and
			// after RA and S0 are reloaded.
			return;
        }
    }
}
