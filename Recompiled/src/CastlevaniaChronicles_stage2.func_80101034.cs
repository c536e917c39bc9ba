/*
 * Runs a fixed sequence of routine calls on the emulated MIPS register state c and memory m,
 * passing the value in S1 to several of them. Between the calls it computes a signed 16-bit value
 * from a global halfword and the word at 0x8010EA40. It stores that value into the block it hands
 * to GsSortFastBg. It then advances two globals: a word at 0x80060000-27912 goes up by 1, and the
 * word at 0x8010EA40 goes up by a global step, wrapped to 20 bits. When Pgxp.CpuTracking is set,
 * each register or memory change is echoed to PgxpCpu using MIPS register numbers. It ends by
 * reloading RA, S1 and S0 from the stack and popping 32 bytes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101034_stage2(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; the typed reference is used
        // for all the direct loads and stores below.
        PSMemory _d2 = (PSMemory)m;

        // V0 must already hold a base address on entry. The word at V0-28048 becomes A1, and A0 is
        // moved down by 22520 before func_8001CC04 runs.
        c.A1 = _d2.ReadU32(c.V0 - 28048);
        // Mirrors the load into PGXP tracking as register 5 (A1), only while tracking is on; every
        // Pgxp line below follows this pattern.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
        {
            uint __t = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, __t);
        }
        // RA is set to the address after each call site so any callee that saves or reads RA sees
        // the expected return point.
        c.RA = 0x80101040;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            global::Recompiled.CastlevaniaChronicles_main.func_8001CC04(c, m);
        }

        // S0 is set before calls and read again after them, so this sequence depends on the
        // callees leaving S0 unchanged.
        c.S0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.RA = 0x80101048;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            global::Recompiled.CastlevaniaChronicles_main.func_80017CE0(c, m);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80101054;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            global::Recompiled.CastlevaniaChronicles_main.func_8001E0F0(c, m);
        }

        {
            uint __t = c.S0;
            // 0x80060000 - 22456 gives 0x8005A848. It is passed alone to the routine at 0x8010D4DC
            // and then, with S1, to 0x8010D6A0; both are reached through Dispatcher by address.
            c.S0 = c.S0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-22456)), c.S0, __t);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80101060;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            Dispatcher.Call(c, m, 0x8010D4DC);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x8010106C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            Dispatcher.Call(c, m, 0x8010D6A0);
        }

        c.V1 = 0x66660000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The halfword is sign-extended by shifting left 16 and then arithmetic right 16. It is
        // multiplied by 0x66666667; HI shifted right 1, minus the sign word (A2 >> 31), gives the
        // value divided by 5 and truncated toward zero.
        c.A2 = _d2.ReadU16(c.V0 - 28086);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 28086, c.A2);
        {
            uint __t = c.V1;
            c.V1 = c.V1 | 26215;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, __t);
        }
        {
            uint __t = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, __t);
        }
        {
            uint __t = c.A2;
            c.V0 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 16, c.V0, __t);
        }
        {
            long __mt = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)__mt; c.HI = (uint)(__mt >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
        }
        c.A3 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        {
            uint __t = c.A3;
            // A3 becomes 0x8010EA48 and A0 becomes 0x80112A7C, the block given to GsSortFastBg;
            // the store at A3+16450 lands 14 bytes into it.
            c.A3 = c.A3 - 5560;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-5560)), c.A3, __t);
        }
        {
            uint __t = c.A3;
            c.A0 = c.A3 + 16436;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, (short)16436, c.A0, __t);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.S0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // The word at 0x8010EA40 is divided by 256 with an arithmetic shift and offset by 54; for
        // example, 0x1200 gives 18 + 54 = 72.
        c.V0 = _d2.ReadU32(c.S0 - 5568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 5568, c.V0);
        {
            uint __t = c.A2;
            c.A2 = (uint)((int)c.A2 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 31, c.A2, __t);
        }
        {
            uint __t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __t);
        }
        {
            uint __t = c.V0;
            c.V0 = c.V0 + 54;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)54, c.V0, __t);
        }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        {
            uint __t = c.T0;
            c.V1 = (uint)((int)c.T0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 1, c.V1, __t);
        }
        {
            // For 100, HI is 40, 40>>1 is 20, and minus 0 gives 20. For -7, HI is -3, >>1 is -2,
            // and minus -1 gives -1, matching truncation.
            uint __s = c.V1; uint __t = c.A2; c.V1 = __s - __t;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, __s, __t);
        }
        {
            // With a quotient of 20 and an offset value of 72, the result is -52; only the low 16
            // bits, 0xFFCC, are stored.
            uint __s = c.V1; uint __t = c.V0; c.V1 = __s - __t;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __s, __t);
        }
        // GsSortFastBg receives the block in A0, S1 in A1 and 18 in A2.
        c.A2 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        _d2.WriteU16(c.A3 + 16450, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3 + 16450, c.V1);
        c.RA = 0x801010C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            global::Recompiled.CastlevaniaChronicles_main.GsSortFastBg(c, m);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801010D0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            func_8010DF3C(c, m);
        }

        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at 0x80060000-28032 goes with S1 to func_8001771C.
        c.A1 = _d2.ReadU32(c.V0 - 28032);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032, c.A1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801010E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        {
            global::Recompiled.CastlevaniaChronicles_main.func_8001771C(c, m);
        }

        // A2 = 0x000FFFFF wraps the updated 0x8010EA40 value to 20 bits; for example, 0xFFFFF plus
        // a step of 2 becomes 1.
        c.A2 = 0x000F0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        {
            uint __t = c.A2;
            c.A2 = c.A2 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, __t);
        }
        c.A1 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = _d2.ReadU32(c.A1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 27912, c.V0);
        // This reads through S0, so it again relies on S0 still holding 0x80110000 after the three
        // calls made since it was set.
        c.V1 = _d2.ReadU32(c.S0 - 5568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 5568, c.V1);
        {
            uint __a = c.A0 - 28084;
            c.A0 = _d2.ReadU32(__a);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, __a, c.A0);
        }
        {
            uint __t = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __t);
        }
        {
            uint __s = c.V1; uint __t = c.A0; c.V1 = __s + __t;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __s, __t);
        }
        {
            uint __s = c.V1; uint __t = c.A2; c.V1 = __s & __t;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, __s, __t);
        }
        // The counter at 0x80060000-27912 is incremented with plain 32-bit wraparound.
        _d2.WriteU32(c.A1 - 27912, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 - 27912, c.V0);
        _d2.WriteU32(c.S0 - 5568, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 - 5568, c.V1);
        // Reloads RA, S1 and S0 from SP+24, +20 and +16 and releases 32 bytes, so the caller must
        // have set up that frame with these values saved.
        c.RA = _d2.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = _d2.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = _d2.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
            uint __t = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __t);
        }
    }
}
