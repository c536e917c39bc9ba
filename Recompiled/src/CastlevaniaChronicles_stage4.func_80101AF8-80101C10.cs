/*
 * Sets up a table of words near 0x8010F070, then runs a fixed series of calls that depends on the
 * caller's argument and on one flag byte, with every guest register operation mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on. func_80101AF8_stage4 opens a 32-byte frame holding S0 at
 * +16, S1 at +20 and RA at +24, keeps its A0 argument in S0, and fills the table. It then calls
 * func_80016070, may call func_80012BE8, always calls func_80014168, and either clears the flag
 * byte or passes the table's first stored word to func_80014818. func_80101C10_stage4 only reloads
 * S0 and S1 from a frame laid out the same way and pops its 32 bytes.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101AF8_stage4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)(object)m;
        // SP2 keeps the old stack pointer so the tracker can record both the old and new values of
        // register 29.
        var SP2 = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, SP2);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The argument must be copied to S0 because A0 is overwritten below with the address
        // passed to func_80016070.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // Each LUI/ORI pair builds a full 32-bit address, for example 0x80140000 | 0x14D0 gives
        // 0x801414D0.
        c.V1 = 0x80140000; /* $3 = 2148794368 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint prev = c.V1;
        c.V1 |= 0x14D0;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x14D0, c.V1, prev);
        c.A2 = 0x80180000; /* $6 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        prev = c.A2;
        c.A2 |= 0x3FA0;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0x3FA0, c.A2, prev);
        c.A3 = 0x80180000; /* $7 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        prev = c.A3;
        c.A3 |= 0xDD9C;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)0xDD9C, c.A3, prev);
        c.T0 = 0x80180000; /* $8 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        prev = c.T0;
        c.T0 |= 0xE1E8;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, (ushort)0xE1E8, c.T0, prev);
        c.T1 = 0x80180000; /* $9 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        prev = c.T1;
        c.T1 |= 0xE4EC;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)0xE4EC, c.T1, prev);
        c.T2 = 0x80180000; /* $10 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        prev = c.T2;
        c.T2 |= 0xE6F0;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, (ushort)0xE6F0, c.T2, prev);
        c.T3 = 0x80180000; /* $11 = 2149056512 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        prev = c.T3;
        c.T3 |= 0xFEF4;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)0xFEF4, c.T3, prev);
        c.T4 = 0x80190000; /* $12 = 2149122048 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        prev = c.T4;
        c.T4 |= 0x16F8;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, (ushort)0x16F8, c.T4, prev);
        c.T5 = 0x80190000; /* $13 = 2149122048 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
        prev = c.T5;
        c.T5 |= 0x17FC;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(13, 13, (ushort)0x17FC, c.T5, prev);
        c.T6 = 0x80190000; /* $14 = 2149122048 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(14, c.T6);
        prev = c.T6;
        c.T6 |= 0x2400;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(14, 14, (ushort)0x2400, c.T6, prev);
        c.A0 = 0x80190000; /* $4 = 2149122048 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        prev = c.A0;
        c.A0 |= 0x8404;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x8404, c.A0, prev);
        // With this line, func_80016070 gets A0 = 0x80198404 and A1 = 3, and A2 and A3 still hold
        // 0x80183FA0 and 0x8018DD9C when the call is made.
        c.A1 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps 0x80110000 across the calls so that the table's first slot can be read again at
        // the end.
        c.S1 = 0x80110000; /* $17 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.V0 = 0x80130000; /* $2 = 2148728832 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The stores fill 0x8010F070 to 0x8010F09C in steps of four, and 0x8010F084 is left
        // unwritten. For example, 0x80110000 - 0xF70 gives 0x8010F090, which receives 0x80130000.
        mem.WriteU32(c.S1 - 0xF70, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 0xF70, c.V0);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF6C, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 0xF6C, c.V1);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF68, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 0xF68, c.A2);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF64, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 - 0xF64, c.A3);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF90, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 - 0xF90, c.T0);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF8C, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 - 0xF8C, c.T1);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF88, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 - 0xF88, c.T2);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF84, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 - 0xF84, c.T3);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF80, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0 - 0xF80, c.T4);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.V0 - 0xF78, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 - 0xF78, c.T5);
        c.V0 = 0x80110000; /* $2 = 2148597760 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // RA is saved before it is overwritten for the first call, so it can be restored in the
        // epilogue.
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        mem.WriteU32(c.V0 - 0xF74, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V0 - 0xF74, c.T6);
        // Setting RA to the address after the original call site gives the callee the same return
        // address that a jal would produce.
        c.RA = 0x80101BC8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80016070(c, m);
        prev = c.S0;
        // Only the low byte of the saved argument decides the branch, so an argument of 0x100
        // counts as zero and skips func_80012BE8.
        c.S0 &= 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)0xFF, c.S0, prev);
        if (c.S0 != 0)
        {
            c.A0 = 0x32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80101BDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012BE8(c, m);
        }
        c.RA = 0x80101BE4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014168(c, m);
        c.V1 = 0x80060000; /* $3 = 2147876864 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The byte at 0x80060000 - 0x6DC0 = 0x80059240 is read zero-extended and acts as a
        // one-shot flag.
        c.V0 = mem.ReadU8((uint)(c.V1 - 0x6DC0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            // A set flag is cleared and func_80014818 is skipped. The next run then takes the else
            // branch unless something sets the flag again.
            mem.WriteU8((uint)(c.V1 - 0x6DC0), (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 - 0x6DC0), 0);
        }
        else
        {
            // The word read back from 0x8010F090 is 0x80130000, unless one of the calls above
            // changed it. It goes to func_80014818 in A1, with A0 = 0xF.
            c.A1 = mem.ReadU32(c.S1 - 0xF70);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 - 0xF70, c.A1);
            c.A0 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80101C0C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
        }
        // RA, S1 and S0 are restored in the opposite order from how they were saved, and then the
        // frame is released. This leaves SP as it was on entry.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        SP2 = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, SP2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101C10_stage4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)(object)m;
        // RA is not reloaded here, and SP must point at a frame with S0 at +16 and S1 at +20, or
        // the wrong words go into these registers.
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var SP2 = c.SP;
        // Popping 32 bytes matches the frame size used by func_80101AF8_stage4.
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, SP2);
    }
}
