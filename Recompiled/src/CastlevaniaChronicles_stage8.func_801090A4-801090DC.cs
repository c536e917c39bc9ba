using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS8981
namespace Recompiled
{
    /// <summary>
    /// Translated routines for this stage that share all state through the CPU context c and stack
    /// memory. Together they fill a sprite record at sp+16, queue it, and advance to the next
    /// entry.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801090A4(CpuContext c, IMemory m)
        {
            // m must be a PSMemory, or this cast throws InvalidCastException.
            var p = (PSMemory)m;
            /* 0x801090A4 addiu         $v0, $zero, 0x3E0            */ c.V0 = 992;
            // PGXP calls run only while tracking is on. They mirror each step onto shadow
            // precision state, keyed by MIPS register number (2 is v0, 17 is s1). Byte loads and
            // stores invalidate rather than track.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* 0x801090A8 sh            $v0, 0x20($sp)               */ p.WriteU16(c.SP + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            /* 0x801090AC lh            $v0, 0x4($s0)                */ c.V0 = p.ReadU16(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            /* 0x801090B0 move          $a1, $s3                     */ c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            /* 0x801090B4 sh            $v0, 0x22($sp)               */ p.WriteU16(c.SP + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            /* 0x801090B8 lbu           $v0, 0x0($s2)                */ c.V0 = p.ReadU8(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            /* 0x801090BC addiu         $a2, $zero, 0xD              */ c.A2 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            /* 0x801090C0 sb            $v0, 0x1E($sp)               */ p.WriteU8(c.SP + 30, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            /* 0x801090C4 lbu           $v0, -0x10($s0)              */ c.V0 = p.ReadU8(c.S0 - 16); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            /* 0x801090C8 addu          $s1, $s1, 1                  */ { var __old = c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, __old); }
            /* 0x801090CC sb            $v0, 0x1F($sp)               */ p.WriteU8(c.SP + 31, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            /* 0x801090D0 lh            $v0, -0xC($s0)               */ c.V0 = p.ReadU16(c.S0 - 12); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 12, c.V0);
            /* 0x801090D4 lh            $v1, 0x90($sp)               */ c.V1 = p.ReadU16(c.SP + 144); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 144, c.V1);
            /* 0x801090D8 addiu         $v0, $v0, -0x14              */ { var __old = c.V0; c.V0 = c.V0 - 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-20, c.V0, __old); }
            /* 0x801090DC jal           0x80038818                   */ Dispatcher.Call(c, m, 0x801090DC);
            // The rest of the record fill runs inside the dispatched routine, with v0 and v1 still
            // loaded for it to sum, so nothing may follow here.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801090DC_stage8(CpuContext c, IMemory m)
        {
            // The X field at sp+20 is the halfword at sp+144 plus the entry field minus 20. For
            // example, 100 and 50 give 130. The Y field at sp+22 is the halfword at sp+148 plus
            // the entry field plus 160.
            var p = (PSMemory)m;
            /* 0x801090DC addu          $v1, $v1, $v0                */ { var __old = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old, c.V0); }
            /* 0x801090E0 sh            $v1, 0x14($sp)               */ p.WriteU16(c.SP + 20, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            /* 0x801090E4 lh            $v0, -0x8($s0)               */ c.V0 = p.ReadU16(c.S0 - 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 8, c.V0);
            /* 0x801090E8 lh            $v1, 0x94($sp)               */ c.V1 = p.ReadU16(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148, c.V1);
            /* 0x801090EC addiu         $v0, $v0, 0xA0               */ { var __old = c.V0; c.V0 = c.V0 + 160; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)160, c.V0, __old); }
            /* 0x801090F0 addu          $v1, $v1, $v0                */ { var __old = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __old, c.V0); }
            /* 0x801090F4 sh            $v1, 0x16($sp)               */ p.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            /* 0x801090F8 lh            $v0, -0x4($s0)               */ c.V0 = p.ReadU16(c.S0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 - 4, c.V0);
            /* 0x801090FC addiu         $s2, $s2, 0x1C               */ { var __old = c.S2; c.S2 = c.S2 + 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)28, c.S2, __old); }
            /* 0x80109100 sh            $v0, 0x18($sp)               */ p.WriteU16(c.SP + 24, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            /* 0x80109104 lh            $v0, 0x0($s0)                */ c.V0 = p.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            /* 0x80109108 addiu         $s0, $s0, 0x1C               */ { var __old = c.S0; c.S0 = c.S0 + 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)28, c.S0, __old); }
            /* 0x8010910C sh            $v0, 0x1A($sp)               */ p.WriteU16(c.SP + 26, (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            /* 0x80109110 jal           0x80038F50                   */ c.RA = 0x80109114; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // a1 (s3) and a2 (13) were set in func_801090A4. a0 is the record address, set before
            // each re-entry. s0 and s2 have already stepped 28 bytes to the next entry.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            /* 0x80109118 slti          $v0, $s1, 0x3                */ c.V0 = ((int)c.S1 < 3) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)3, c.V0, c.S1);
            /* 0x8010911C beqz          $v0, L_80109138              */
            if (c.V0 != 0)
            {
                /* 0x80109124 addiu         $a0, $sp, 0x10               */ c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                /* 0x80109128 jal           0x801090A4                   */
                func_801090A4(c, m);
                // Each further entry nests one C# call deeper. The epilogue below runs only once,
                // in the innermost call, and the others just unwind.
                return;
            }
            // a0 is set to the record on exit as well, matching the loop path.
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            /* 0x8010913C lw            $ra, 0xA8($sp)               */ c.RA = p.ReadU32(c.SP + 168); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 168, c.RA);
            /* 0x80109140 lw            $s3, 0xA4($sp)               */ c.S3 = p.ReadU32(c.SP + 164); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 164, c.S3);
            /* 0x80109144 lw            $s2, 0xA0($sp)               */ c.S2 = p.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 160, c.S2);
            /* 0x80109148 lw            $s1, 0x9C($sp)               */ c.S1 = p.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 156, c.S1);
            /* 0x8010914C lw            $s0, 0x98($sp)               */ c.S0 = p.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 152, c.S0);
            /* 0x80109150 jr            $ra                          */
            /* 0x80109154 addiu         $sp, $sp, 0xB0               */ { var __old = c.SP; c.SP = c.SP + 176; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)176, c.SP, __old); }
            // The restores read through sp, so the 176-byte frame is popped only after them.
            return;
        }

    }
}
