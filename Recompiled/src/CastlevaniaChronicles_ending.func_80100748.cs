/*
 * Runs a fixed setup sequence over a shared register context and memory: each statement changes a
 * register in c or a location behind m, and when Pgxp.CpuTracking is on, the PgxpCpu call after it
 * reports the same register or memory operation to that tracker. It copies 8 bytes onto its own
 * 40-byte stack frame, then calls ClearImage and DrawSync. A byte at 0x80059243 is then tested
 * twice: a value of exactly 1 adds a GsInitGraph2 and GsDefDispBuff2 pair, and zero versus nonzero
 * chooses between a short and a long chain of calls with fixed addresses and counts. It ends by
 * restoring RA and S0, zeroing five words of global memory and popping the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100748(CpuContext c, IMemory m) {
            // The cast is needed because the unaligned left/right word accessors used below exist
            // only on PSMemory.
            PSMemory mem = (PSMemory)m;
            var old_sp = c.SP;
            // Reserves a 40-byte frame. RA is saved at SP+36 and S0 at SP+32, the copied block
            // sits at SP+24 to SP+31, and SP+16 is the stack slot for a fifth call argument.
            c.SP -= 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, old_sp);
            var old_sp2 = c.SP;
            // A0 points at the stack block that will hold the copied 8 bytes, and A1 to A3 are
            // zeroed. Together they form the argument set for the ClearImage call below.
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, old_sp2);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA and S0 are saved before any call because each callee may overwrite them. They are
            // read back from these slots just before the frame is popped.
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            var old_v0 = c.V0;
            c.T3 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)4), c.T3, old_v0);
            // Each ReadWordLeft/ReadWordRight pair merges into one 32-bit value from an address
            // that need not be 4-aligned. The first pair reads 0x80100004..07 into T0 and the
            // second reads 0x80100008..0B into T1; the merged results no longer match a tracked
            // value, so the registers are invalidated.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The matching store pairs write T0 to SP+24..27 and T1 to SP+28..31. This leaves an
            // 8-byte copy at the address held in A0.
            mem.WriteWordLeft(c.SP + 27u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T0);
            mem.WriteWordRight(c.SP + 24u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T0);
            mem.WriteWordLeft(c.SP + 31u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T1);
            mem.WriteWordRight(c.SP + 28u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.T1);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Clears the halfword at 0x8005931C (0x80060000 - 27876) before the calls start.
            mem.WriteU16(c.V0 - 27876u, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 27876u, 0u);
            // RA is given the address a callee would return to. Control actually comes back
            // through the C# call, so this value matters only to code that reads RA.
            c.RA = 0x80100798u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.ClearImage(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x801007A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.DrawSync(c, m);
            // S0 holds 0x80060000 so the flag byte at S0 - 28093 (0x80059243) can be read both
            // here and after the branch.
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.V1 = mem.ReadU8(c.S0 - 28093u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only a flag of exactly 1 runs the graphics setup calls. Any other value just sets A0
            // to 320 and skips them.
            if (c.V1 != c.V0) {
                c.A0 = 320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The zero stored at SP+16 is the fifth argument to GsInitGraph2. A0 to A3 carry
                // 320, 240, 4 and 1.
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.A1 = 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                c.RA = 0x801007C8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsInitGraph2(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                // GsDefDispBuff2 gets 0, 0, 0, 240 in A0 to A3.
                c.A3 = 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 0x801007DCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsDefDispBuff2(c, m);
            }
            // The flag is read again instead of reusing V1, because the calls in between may have
            // changed both V1 and the byte.
            c.V0 = mem.ReadU8(c.S0 - 28093u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint v, x, y, s, y2;
            // Any nonzero flag, including 1, takes this short path. func_80014818 gets (29,
            // 0x80130000), then func_80012E1C gets (0x80130000, 10, 960, 0).
            if (c.V0 != 0u) {
                c.A0 = 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.RA = 0x80100888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
                c.A0 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x8010089Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
            } else {
                // With a zero flag, func_80016070 receives A0 = 0x80130000 and A1 = 9, since the
                // 29 is replaced before the call.
                c.A0 = 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A0 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x801007F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80016070(c, m);
                c.A0 = 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.RA = 0x80100804u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014818(c, m);
                c.A0 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80100818u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Two calls to func_80012E1C use one base region. The first passes 0x80130000 with
                // counts 5 and 960, and the second passes 0x80138628 with 7 and 976.
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                c.A0 = 0x80130000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                v = c.A0;
                c.A0 |= 0x8628u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x8628u, c.A0, v);
                c.A1 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 976u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 0x80100830u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                c.S0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                x = c.S0;
                // Adding the sign-extended 0xAB38 (-21704) to 0x80110000 gives S0 = 0x8010AB38. S0
                // keeps this value across the next call, so the second func_80013850 can derive
                // its own address from it.
                c.S0 -= 21704u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(ushort)0xAB38), c.S0, x);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                y = c.A1;
                c.A1 |= 0x1D08u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x1D08u, c.A1, y);
                c.A2 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // The fifth argument of 0 is rewritten before each func_80013850 call, because the
                // callee may have changed that stack slot.
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.RA = 0x80100854u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80013850(c, m);
                s = c.S0;
                // 0x8010AB38 + 16436 (0x4034) = 0x8010EB6C, the source for the second
                // func_80013850. Its second argument is 0x80141904 instead of 0x80141D08.
                c.A0 = c.S0 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)0x4034), c.A0, s);
                c.A1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                y2 = c.A1;
                c.A1 |= 0x1904u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x1904u, c.A1, y2);
                c.A2 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                mem.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.RA = 0x80100870u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80013850(c, m);
                c.RA = 0x80100878u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80029734 is called with whatever values the previous call left in A0 to A3.
                CastlevaniaChronicles_main.func_80029734(c, m);
            }
            // Restoring here returns S0 to the caller's value. This includes the else path, which
            // changed S0 to 0x8010AB38.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Zeroes the word at 0x800592F8 (0x80060000 - 27912).
            mem.WriteU32(c.V0 - 27912u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27912u, 0u);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // These four stores zero the words 0x80112BA0 to 0x80112BAF. They are not in address
            // order, but nothing reads them in between, so the result is the same.
            mem.WriteU32(c.V0 + 11168u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 11168u, 0u);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 + 11176u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 11176u, 0u);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 + 11172u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 11172u, 0u);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 + 11180u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 11180u, 0u);
            var old_sp3 = c.SP;
            // Pops the 40-byte frame, leaving SP equal to its value on entry.
            c.SP += 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, old_sp3);
        }
    }
}
