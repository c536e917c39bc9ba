/*
 * Runs two routines of stage-8 game code on an emulated MIPS register file (CpuContext) and a
 * PSMemory view of memory. Each register or memory update is mirrored to PgxpCpu whenever
 * Pgxp.CpuTracking is set. func_801025DC_stage8 works inside a 40-byte stack frame that its caller
 * already built: it calls main-module routines, fills a run of fixed-size records with values
 * chosen by a flag byte, then restores RA, S1 and S0 and releases the frame. func_801026BC builds
 * its own frame and loops, each pass handing func_80102140 the table entry for the active buffer,
 * until func_80019C18 returns nonzero. Before every call, RA is set to a fixed return address
 * because callees read and save registers straight from the shared context.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Pushes nothing, yet pops 40 bytes at the end, so SP must point at a frame whose words at
        /// +24, +28 and +32 hold the S0, S1 and RA to restore. S1 acts as a mode value: 8 adds a
        /// second call and a cleared word, and 4 adds one halfword store at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_stage8(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint origSp = c.A0;

            // The first call gets the incoming A0 minus 26032, A1 from the word at base-26104, A2
            // = 4 and A3 = 960. A zero is stored at SP+16 as its fifth argument slot.
            c.A0 = c.A0 - 26032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 4,  4,  -26032,  c.A0,  origSp);
            c.A2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 6,  c.A2);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
            c.A1 = e.ReadU32(c.V0 - 26104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 5,  c.V0 - 26104u,  c.A1);
            c.A3 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 7,  c.A3);
            e.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 0,  c.SP + 16u,  0u);
            c.RA = 2148541944u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
            // Only when S1 is 8 does the second call run. V1 gets the same base on both paths
            // because the code after the branch reads the count byte through it.
            if (c.S1 != c.V0) {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
            } else {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                c.A1 = 26u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 5,  c.A1);
                c.A2 = 992u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 6,  c.A2);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                // func_80012E1C receives the word at base-26056 with A1 = 26, A2 = 992 and A3 = 0.
                // Afterwards, the word at base-30792 is cleared.
                c.A0 = e.ReadU32(c.V0 - 26056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw( 4,  c.V0 - 26056u,  c.A0);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move( 7,  0,  c.A3);
                c.RA = 2148541980u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                e.WriteU32(c.V0 - 30792u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw( 0,  c.V0 - 30792u,  0u);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
            }
            // The byte at V1-27951 is the record count, and a zero count skips the fill loop
            // entirely.
            c.V0 = e.ReadU8(c.V1 - 27951u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 2);
            if (c.V0 == 0u) {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move( 5,  0,  c.A1);
            } else {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move( 5,  0,  c.A1);
                c.A2 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 6,  c.A2);
                c.T0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 8,  c.T0);
                // A3 keeps the count byte's base and T0 the flag byte's base, because V1 becomes
                // the moving record pointer. That pointer starts at base-26032 and steps by 16436
                // bytes.
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move( 7,  3,  c.A3);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                uint origS = c.V0;
                c.V1 = c.V0 - 26032u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  2,  -26032,  c.V1,  origS);
                // Interrupts.Poll runs at the top of each pass. Each record gets 128 in its bytes
                // at +16, +17 and +18, plus two halfwords chosen by the flag byte at T0-28080.
                while (true) {
                    Interrupts.Poll(c, m);
                    e.WriteU8(c.V1 + 16u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 + 16u,  c.A2);
                    e.WriteU8(c.V1 + 17u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 + 17u,  c.A2);
                    e.WriteU8(c.V1 + 18u, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 + 18u,  c.A2);
                    c.A0 = e.ReadU8(c.T0 - 28080u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 4);
                    // A nonzero flag writes 40 at +6 and 192 at +10, while a zero flag writes 16
                    // and 232. The flag is reread on every pass.
                    if (c.A0 != 0u) {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                    } else {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                    }
                    e.WriteU16(c.V1 + 6u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 + 6u,  c.V0);
                    if (c.A0 != 0u) {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                    } else {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                        c.V0 = 232u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                    }
                    e.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 + 10u,  c.V0);
                    // The count is reread each pass, so a change to it during the loop moves the
                    // stopping point. A1 counts finished records, and the loop ends once A1 is no
                    // longer less than the count. Because the count is a byte from 0 to 255, the
                    // signed compare gives the same result as an unsigned one.
                    c.V0 = e.ReadU8(c.A3 - 27951u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 2);
                    uint orig = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi( 5,  5,  1,  c.A1,  orig);
                    uint orig2 = c.A1;
                    uint orig3 = c.V0;
                    c.V0 = ((int)orig2 < (int)orig3) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt( 2,  5,  2,  c.V0,  orig2,  orig3);
                    // The exit test comes before the stride step, so the pointer only advances
                    // here when another record follows.
                    if (c.V0 == 0u) break;
                    uint orig4 = c.V1;
                    c.V1 = c.V1 + 16436u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  3,  16436,  c.V1,  orig4);
                }
                // V1 advances once more after the exit, ending one stride past the last record.
                // For example, with a count of 2, the records at start and start+16436 are filled
                // and V1 ends at start+32872.
                uint origV1 = c.V1;
                c.V1 = c.V1 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi( 3,  3,  16436,  c.V1,  origV1);
            }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
            // When S1 is 4, the halfword at base-9590 is set to 8 before the frame is unwound.
            if (c.S1 != c.V0) {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
            } else {
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                e.WriteU16(c.V1 - 9590u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 - 9590u,  c.V0);
            }
            // RA, S1 and S0 are reloaded from the caller-built frame and SP rises 40 bytes, so the
            // frame's owner gets back its saved registers.
            c.RA = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 31,  c.SP + 32u,  c.RA);
            c.S1 = e.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 17,  c.SP + 28u,  c.S1);
            c.S0 = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 16,  c.SP + 24u,  c.S0);
            uint orig5 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 29,  29,  40,  c.SP,  orig5);
        }

        /// <summary>
        /// Saves S0, S1 and RA at +16, +20 and +24 of a new 32-byte frame, then calls func_800183E4
        /// with the byte at base-27964 and A1 = 1. It repeats a pass until func_80019C18 with A0 =
        /// 7 returns nonzero, then calls func_80014B3C and func_8001624C once before restoring
        /// registers and frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801026BC(CpuContext c, IMemory m) {
            var e = (PSMemory)m;
            uint origSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 29,  29,  -32,  c.SP,  origSp);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
            e.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 17,  c.SP + 20u,  c.S1);
            // S1 and S0 carry bases across the calls because they are callee-saved registers. That
            // is why their old values are written to the frame before they are overwritten.
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 17,  c.S1);
            c.A0 = e.ReadU8(c.V0 - 27964u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate( 4);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 5,  c.A1);
            e.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 31,  c.SP + 24u,  c.RA);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw( 16,  c.SP + 16u,  c.S0);
            c.RA = 2148542176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
            CastlevaniaChronicles_main.func_800183E4(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
            uint origS = c.V0;
            // S0 points at a table whose entries are 20 bytes apart.
            c.S0 = c.V0 - 7128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 16,  2,  -7128,  c.S0,  origS);
            do {
                Interrupts.Poll(c, m);
                c.RA = 2148542192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
                // Each pass stores the GsGetActiveBuff index in the word at S1-28112 and turns it
                // into an entry address. The shift, add and shift give index×4+index = index×5,
                // then ×4 = index×20, so index 1 yields S0+20.
                CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
                e.WriteU32(c.S1 - 28112u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 - 28112u,  c.V0);
                uint origV = c.V0;
                c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll( 4,  2,  2,  c.A0,  origV);
                uint origA0 = c.A0;
                uint origV2 = c.V0;
                c.A0 = origA0 + origV2;
                if (Pgxp.CpuTracking) PgxpCpu.Add( 4,  4,  2,  c.A0,  origA0,  origV2);
                uint origA02 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll( 4,  4,  2,  c.A0,  origA02);
                uint origA03 = c.A0;
                uint origS0 = c.S0;
                c.A0 = origA03 + origS0;
                if (Pgxp.CpuTracking) PgxpCpu.Add( 4,  4,  16,  c.A0,  origA03,  origS0);
                c.RA = 2148542216u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
                // func_80102140 receives that entry address in A0.
                func_80102140(c, m);
                c.A0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 4,  c.A0);
                c.RA = 2148542224u;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
                CastlevaniaChronicles_main.func_80019C18(c, m);
            } while (c.V0 == 0u);
            c.RA = 2148542240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
            // These two calls run once, only after func_80019C18 has returned nonzero.
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.RA = 2148542248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
            // The saved RA, S1 and S0 are reloaded and the 32-byte frame is released, leaving SP
            // as it was on entry.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 31,  c.SP + 24u,  c.RA);
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 17,  c.SP + 20u,  c.S1);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 16,  c.SP + 16u,  c.S0);
            uint orig = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi( 29,  29,  32,  c.SP,  orig);
        }
    }
}
