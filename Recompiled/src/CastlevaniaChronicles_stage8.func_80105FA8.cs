/*
 * Updates an object whose address arrives in A0: after a check call it may set a once-only flag at
 * offset 168, then advances a 16-bit counter at offset 86. When the counter goes past 128 it
 * resets the counter and runs an extra step. That step derives a value from the byte at offset 2,
 * lowers the word at offset 88 by 2048, and bumps the byte at offset 5. It then calls
 * func_8002921C with a record built on the stack and uses the result to pick a 180-byte table
 * entry, two of whose bytes it sets. S0 and RA are kept in a 40-byte stack frame and restored at
 * the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105FA8(CpuContext c, IMemory m)
        {
            // The cast needs an actual PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory ps = (PSMemory)m;
            uint spBefore = c.SP;
            // Opens a 40-byte frame: S0 goes at SP+32, RA at SP+36, and SP+16 onward serves as the
            // record passed to func_8002921C.
            c.SP -= 40;
            // Each Pgxp call runs only when CpuTracking is set and mirrors the step before it,
            // using register numbers that match the code (29 SP, 16 S0, 31 RA, 2 V0, 3 V1, 4 A0, 5
            // A1).
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-40), c.SP, spBefore); }
            ps.WriteU32(c.SP + 32, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32, c.S0); }
            ps.WriteU32(c.SP + 36, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            // The object pointer moves to S0 because A0 is reused for call arguments; S0's old
            // value was saved above and is reloaded at exit.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
            // RA gets a fixed value before each call as the return address the callee sees.
            c.RA = 2148556732u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001497C(c, m);
            // The flag logic runs only when func_8001497C leaves zero in V0.
            if (c.V0 == 0)
            {
                c.V0 = ps.ReadU32(c.S0 + 168);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 168, c.V0); }
                // The word at offset 168 acts as a once-only latch: func_80014C2C runs only while
                // it is zero, and the latch is then set to 1.
                if (c.V0 == 0)
                {
                    c.RA = 2148556764u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80014C2C(c, m);
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    ps.WriteU32(c.S0 + 168, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 168, c.V0); }
                }
            }
            // The counter is read as an unsigned 16-bit value, even though the tracker is told it
            // is a halfword load.
            c.V0 = ps.ReadU16(c.S0 + 86);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86, c.V0); }
            uint vLoaded = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, vLoaded); }
            ps.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0); }
            uint vBeforeMask = c.V0;
            // Masking keeps the test on the stored 16-bit value: 0xFFFF plus 1 is stored as 0 and
            // compares as 0, not 0x10000.
            c.V0 &= 0xFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, vBeforeMask); }
            uint cmpLhs = c.V0;
            // Unsigned test: a new count of 128 leaves the object alone, and 129 or more takes the
            // else branch.
            c.V0 = (c.V0 < 129) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)129, c.V0, cmpLhs); }
            if (c.V0 != 0)
            {
                // Both branches load the same high half into V1, so V1 holds it on either exit
                // path.
                c.V1 = 0x80060000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
            }
            else
            {
                c.V1 = 0x80060000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
                // For example, a byte of 20 shifts right by 3 to 2, plus 1 gives 3, which is
                // stored at V1 minus 28032.
                c.V0 = ps.ReadU8(c.S0 + 2);
                // Byte loads are not tracked; the tracker instead drops what it knew about the
                // register.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                uint spOld = c.SP;
                // A0 points at the stack record whose fields at offsets 4 (SP+20, the value 168)
                // and 9 (SP+25, the byte 255) are filled before the call.
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, spOld); }
                // Resetting to 0 means the extra step runs again only after another 129
                // increments.
                ps.WriteU16(c.S0 + 86, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0); }
                uint vBeforeSrl = c.V0;
                c.V0 >>= 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, vBeforeSrl); }
                uint vLoaded2 = c.V0;
                c.V0 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, vLoaded2); }
                ps.WriteU32(c.V1 - 28032, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 28032, c.V0); }
                c.V0 = ps.ReadU32(c.S0 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
                c.V1 = ps.ReadU8(c.S0 + 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                uint vLoaded3 = c.V0;
                // The subtraction is unsigned and wraps: 1000 minus 2048 gives 0xFFFFFB18, which
                // is -1048 read as signed.
                c.V0 = c.V0 - 2048;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-2048), c.V0, vLoaded3); }
                uint vLoaded4 = c.V1;
                c.V1 = c.V1 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, vLoaded4); }
                ps.WriteU32(c.S0 + 88, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0); }
                c.V0 = 168;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                // Only the low 8 bits are stored, so a byte of 255 becomes 0.
                ps.WriteU8(c.S0 + 5, (byte)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V1); }
                // From here on S0 holds 255, not the object pointer, so no access relative to the
                // object can follow without reloading it.
                c.S0 = 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
                ps.WriteU32(c.SP + 20, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0); }
                ps.WriteU8(c.SP + 25, (byte)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 25, c.S0); }
                c.RA = 2148556872u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8002921C(c, m);
                // V0 now holds func_8002921C's result, which serves as the table index below.
                c.A1 = 0x80120000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
                c.A0 = 0x80060000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                uint a0Before = c.A0;
                c.A0 = c.A0 - 22456;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, a0Before); }
                uint vOld = c.V0;
                // The shifts and adds compute index*3, then *15, then *4, which equals index*180;
                // for example, index 2 gives base plus 360.
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, vOld); }
                uint v1After = c.V1;
                uint vFinal = c.V0;
                c.V1 = v1After + vFinal;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v1After, vFinal); }
                // The index is stored at A1+6840 and read back at the second address computation.
                ps.WriteU32(c.A1 + 6840, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 6840, c.V0); }
                uint v1LoadedOld = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, v1LoadedOld); }
                uint v0AfterSll = c.V0;
                uint v1AfterLoad = c.V1;
                c.V0 = v0AfterSll - v1AfterLoad;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, v0AfterSll, v1AfterLoad); }
                uint vSub = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, vSub); }
                uint v0AfterSll2 = c.V0;
                uint a0Old = c.A0;
                c.V0 = v0AfterSll2 + a0Old;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, v0AfterSll2, a0Old); }
                // The entry's byte at offset 5 gets 255, the value now held in S0.
                ps.WriteU8(c.V0 + 5, (byte)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 5, c.S0); }
                // The same index*180 address is rebuilt from the stored word, and that entry's
                // byte at offset 3 is cleared.
                c.V0 = ps.ReadU32(c.A1 + 6840);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 6840, c.V0); }
                uint vOldB = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, vOldB); }
                uint v1AfterB = c.V1;
                uint vLoadedB = c.V0;
                c.V1 = v1AfterB + vLoadedB;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v1AfterB, vLoadedB); }
                uint v1Result = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, v1Result); }
                uint v0AfterB = c.V0;
                uint v1LoadedC = c.V1;
                c.V0 = v0AfterB - v1LoadedC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, v0AfterB, v1LoadedC); }
                uint vSubB = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, vSubB); }
                uint v0AfterB2 = c.V0;
                uint a0LoadedB = c.A0;
                c.V0 = v0AfterB2 + a0LoadedB;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, v0AfterB2, a0LoadedB); }
                ps.WriteU8(c.V0 + 3, (byte)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 3, 0); }
            }
            // RA and S0 are reloaded before SP is raised, because their slots are addressed from
            // the current SP.
            c.RA = ps.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S0 = ps.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            uint spBeforeRestore = c.SP;
            c.SP += 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, spBeforeRestore); }
        }
    }
}
