/*
 * Draws a sprite in a short counted loop. func_801020EC points A0 at a parameter block at SP+16
 * and sets A1 from S4, then continues through the dispatcher at address 0x801020F4.
 * func_801020F4_stage5 fills that block and calls GsSortFlipSprite with A2 = 15; afterwards S0
 * grows by 16, and S1 counts passes. While S1 is below 2 control loops back to func_801020EC;
 * otherwise RA and S0–S4 are reloaded and the 184-byte stack frame is released.
 * func_80102124_stage5 enters at the loop test and uses V0 as the already computed continue flag.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using f32 = float;
using f64 = double;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801020EC(CpuContext c, IMemory m)
        {
            uint temp_sp = c.SP;
            // A0 points at the 12-byte block at SP+16; func_801020F4_stage5 writes its fields at
            // offsets 16 through 27 before GsSortFlipSprite reads it.
            c.A0 = c.SP + 16u;
            // Each Pgxp call mirrors the register operation above it and runs only when
            // Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp); }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
            // Control moves on by address through the dispatcher, not by a direct method call; A0
            // and A1 keep the values set here.
            Dispatcher.Call(c, m, 0x801020F4/*0x801020EC+0x8*/);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801020F4_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A2 = 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // Both halfwords are zero-extended reads from the frame above SP; only the first is
            // shifted by S0 before it is stored.
            c.V0 = mem.ReadU16((c.SP + 152u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP+152, c.V0); }
            c.V1 = mem.ReadU16((c.SP + 156u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP+156, c.V1); }
            uint temp_s1 = c.S1;
            // S1 is raised before the end-of-pass test, so if S1 enters as 0 the sprite is sorted
            // twice.
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1); }
            // The low 16 bits of S2 fill both halfwords at SP+24 and SP+26.
            mem.WriteU16((c.SP + 24u), (ushort)c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP+24, c.S2); }
            mem.WriteU16((c.SP + 26u), (ushort)c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP+26, c.S2); }
            uint temp_v0 = c.V0;
            uint temp_s0 = c.S0;
            // With the halfword at SP+152 equal to 40 and S0 entering as 0, the first pass stores
            // 40 at SP+20 and the second stores 56. Only the low 16 bits survive the store.
            c.V0 = temp_v0 + temp_s0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, temp_v0, temp_s0); }
            mem.WriteU16((c.SP + 20u), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP+20, c.V0); }
            mem.WriteU16((c.SP + 22u), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP+22, c.V1); }
            c.RA = 0x8010211C/*0x801020EC+0x30*/;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            uint temp_s0_1 = c.S0;
            c.S0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 16, c.S0, temp_s0_1); }
            uint temp_s1_1 = c.S1;
            // This is a signed compare, so a negative S1 also keeps the loop going.
            c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 2, c.V0, temp_s1_1); }
            if (c.V0 != 0u)
            {
                // The word at SP+16 is set back to S3 before each further pass.
                mem.WriteU32((c.SP + 16u), c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+16, c.S3); }
                // Looping works by calling func_801020EC and then returning, so each extra pass
                // adds one host stack level.
                func_801020EC(c, m); return;
            }
            mem.WriteU32((c.SP + 16u), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+16, c.S3); }
            // The epilogue restores RA and S0–S4 from SP+160 through SP+180 and then raises SP by
            // 184.
            c.RA = mem.ReadU32((c.SP + 180u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+180, c.RA); }
            c.S4 = mem.ReadU32((c.SP + 176u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP+176, c.S4); }
            c.S3 = mem.ReadU32((c.SP + 172u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP+172, c.S3); }
            c.S2 = mem.ReadU32((c.SP + 168u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP+168, c.S2); }
            c.S1 = mem.ReadU32((c.SP + 164u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+164, c.S1); }
            c.S0 = mem.ReadU32((c.SP + 160u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+160, c.S0); }
            uint temp_sp_1 = c.SP;
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, temp_sp_1); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102124_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // V0 must already hold the S1 < 2 result. A nonzero value loops and zero unwinds, just
            // as at the end of func_801020F4_stage5.
            if (c.V0 != 0u)
            {
                mem.WriteU32((c.SP + 16u), c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+16, c.S3); }
                func_801020EC(c, m); return;
            }
            mem.WriteU32((c.SP + 16u), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+16, c.S3); }
            c.RA = mem.ReadU32((c.SP + 180u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+180, c.RA); }
            c.S4 = mem.ReadU32((c.SP + 176u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP+176, c.S4); }
            c.S3 = mem.ReadU32((c.SP + 172u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP+172, c.S3); }
            c.S2 = mem.ReadU32((c.SP + 168u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP+168, c.S2); }
            c.S1 = mem.ReadU32((c.SP + 164u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+164, c.S1); }
            c.S0 = mem.ReadU32((c.SP + 160u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+160, c.S0); }
            uint temp_sp = c.SP;
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, temp_sp); }
            return;
        }

    }
}
