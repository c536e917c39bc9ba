/*
 * Advances a ramp counter in RAM and turns it into a level capped at 255. That level goes, with
 * the pointer held in S1, to func_80014240, followed by a fixed call to func_8001CC04. The counter
 * is stored at S0-13380. In the first pass it steps by 16 and wraps once it reaches 17. Only when
 * the halfword at 0x80060000-28034 equals 15 does a second pass run on the same counter, stepping
 * by 8 and wrapping at 33. Each wrap bumps a byte, calls func_80018720, writes 18 and clears the
 * counter, and the routine ends by passing S1 to three more routines.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /* 80100c78 */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100C78_stage5(CpuContext c, IMemory m) {
            // MM is the same memory object cast to PSMemory for typed reads and writes; callees
            // still receive m.
            PSMemory MM = (PSMemory)m;
            // S0 = 0x80110000. S0-13380 is the counter address used on every path, so S0 must keep
            // this base across the calls below.
            c.S0 = 2148597760;
            // Each register write is mirrored to PgxpCpu when Pgxp.CpuTracking is set. The first
            // argument is the MIPS register number (2 = V0, 4 = A0, 16 = S0, 17 = S1, 31 = RA).
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.V0 = MM.ReadU32(c.S0- 13380);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380, c.V0);
            // A zero counter marks a fresh start. Only then is func_80028744 called, and the
            // counter is read again afterwards, so whatever value that call leaves there is what
            // gets incremented.
            if (c.V0 != 0) {
                uint temp_v0 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0);
            }else {
                // This sum is discarded by the reload below; it only mirrors the addition sitting
                // in the branch delay slot.
                uint temp_v0_2 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_2);
                // RA gets the address after the call, as jal would set it, before control passes
                // to the callee.
                c.RA = /* 80100c94 */ 2148535444;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028744(c, m);
                c.V0 = MM.ReadU32(c.S0- 13380);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380, c.V0);
                uint temp_v0_3 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_3);
            }
            uint temp_v0_4 = c.V0;
            // The level is the incremented counter times 16, taken from V0 before the store. For
            // example, counter 3 becomes 4 and level 64, while counter 15 becomes 16 and level
            // 256.
            c.A0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, temp_v0_4);
            MM.WriteU32(c.S0 - 13380, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380, c.V0);
            uint temp_a0 = c.A0;
            // The compare is signed, and any level of 256 or more is replaced by 255. Counter 15
            // therefore yields 255 rather than 256.
            c.V0 = ((int)c.A0 < 256) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, temp_a0);
            if (c.V0 == 0) {
                c.A0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            // func_80014240 receives the level in A0 and the S1 pointer in A1.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);
            c.RA = /* 80100cc0 */ 2148535488;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            // A0 = 0x80060000 - 22520, a fixed address, passed together with 4096 in A1.
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint temp_a0_2 = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, (short)-22520, c.A0, temp_a0_2);
            c.A1 = 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = /* 80100cd0 */ 2148535504;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            // The counter is reread after the calls. Once it is 17 or more the wrap branch runs;
            // otherwise V0 is just set to the base for the load after the branch.
            c.V0 = MM.ReadU32(c.S0- 13380);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380, c.V0);
            uint temp_v0_5 = c.V0;
            c.V0 = ((int)c.V0 < 17) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 17, c.V0, temp_v0_5);
            if (c.V0 != 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // A0 is taken from the byte at base-27964. The byte at base-27952 is incremented
                // and stored back, and its new low 8 bits go to func_80018720 as A1.
                c.V0 = MM.ReadU8(c.V1- 27952);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = MM.ReadU8(c.A0- 27964);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint temp_v0_6 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_6);
                MM.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                uint temp_v0_7 = c.V0;
                c.A1 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0_7);
                c.RA = /* 80100d04 */ 2148535556;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                // V1 is rebuilt after the call because callees may change it.
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 18 is written to the byte at base-28026, and the counter is cleared so that the
                // next entry takes the func_80028744 start path.
                MM.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                MM.WriteU32(c.S0 - 13380, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380, 0);
                // Both branches leave V0 = 0x80060000 so the halfword load below has the same
                // base.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // This reads a sign-extended halfword at base-28034. Only the value 15 enables the
            // second ramp; any other value just puts S1 in A0 for func_8001E0F0.
            c.V1 = (uint)(short)MM.ReadU16(c.V0- 28034);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
            c.V0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            }else {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
                // The second ramp uses the same counter without the zero check and steps by 8. For
                // example, counter 9 becomes 10 and level 80, while counter 31 becomes 32 and
                // level 256, which is clamped to 255.
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = MM.ReadU32(c.S0- 13380);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380, c.V0);
                uint temp_v0_8 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_8);
                uint temp_v0_9 = c.V0;
                c.A0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, temp_v0_9);
                MM.WriteU32(c.S0 - 13380, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 13380, c.V0);
                uint temp_a0_3 = c.A0;
                c.V0 = ((int)c.A0 < 256) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, temp_a0_3);
                if (c.V0 == 0) {
                    c.A0 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,17, c.A1);
                c.RA = /* 80100d58 */ 2148535640;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014240(c, m);
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint temp_a0_4 = c.A0;
                c.A0 = c.A0 - 22520;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4, (short)-22520, c.A0, temp_a0_4);
                c.A1 = 4096;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = /* 80100d68 */ 2148535656;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = MM.ReadU32(c.S0- 13380);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 13380, c.V0);
                uint temp_v0_10 = c.V0;
                // The wrap threshold here is 33, to match the smaller step. The wrap body repeats
                // the byte increment, the func_80018720 call, the write of 18 and the counter
                // reset from the first ramp.
                c.V0 = ((int)c.V0 < 33) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 33, c.V0, temp_v0_10);
                if (c.V0 != 0) {
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }else {
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = MM.ReadU8(c.V1- 27952);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = MM.ReadU8(c.A0- 27964);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint temp_v0_11 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_11);
                    MM.WriteU8(c.V1 - 27952, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                    uint temp_v0_12 = c.V0;
                    c.A1 = c.V0 & 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0_12);
                    c.RA = /* 80100d98 */ 2148535704;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80018720(c, m);
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    MM.WriteU8(c.V1 - 28026, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                    MM.WriteU32(c.S0 - 13380, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 13380, 0);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            }
            // A1 = 0xFFFFFFFF, which is -1 as a signed word. func_8001E0F0, func_80019854 and
            // func_8001771C each then get S1 in A0, the last one with 16 in A1.
            c.A1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = /* 80100db4 */ 2148535732;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            c.RA = /* 80100dbc */ 2148535740;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17, c.A0);
            c.A1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = /* 80100dc8 */ 2148535752;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            // The word at 0x80060000-27912 is incremented once on every path through the routine.
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = MM.ReadU32(c.V1- 27912);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
            // RA, S1 and S0 are reloaded from SP+24, +20 and +16, and 32 bytes are popped. The
            // routine therefore relies on those slots already holding the values to restore when
            // it is entered.
            c.RA = MM.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = MM.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = MM.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint temp_v0_13 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_13);
            MM.WriteU32(c.V1 - 27912, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
            uint temp_SP = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_SP);
            return;
        }
    }
}
