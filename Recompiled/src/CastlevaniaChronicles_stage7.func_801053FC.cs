/*
 * Builds a sprite record on the guest stack at SP+0x10 from fields of the structure at S0, then
 * calls GsSortFlipSprite with A0 pointing at that record, A1 = S6 and A2 = 13. The record's first
 * word depends on the signed halfword at A0 + S3. After the call, the signed halfword at S0 picks
 * one of two continuation addresses in the dispatcher, and V0 is set differently for each case.
 * Registers and guest memory are the only state shared with the callee and the continuation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801053FC(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        {
            // The address is A0 + S3, and the signed halfword read from it chooses the word stored
            // at SP+0x10.
            uint __rs = c.A0;
            uint __rt = c.S3;
            c.V0 = __rs + __rt;
            // Each Pgxp call runs only when CpuTracking is on, and it receives the register
            // numbers and values of the operation just performed.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 19, c.V0, __rs, __rt);
        }
        c.V1 = (uint)(short)pm.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
        // packFlags is true only when the halfword is neither 0 nor 0xFF. For example, 5 stores
        // 0x00800040 at SP+0x10, while 0 or 0xFF store S4 there instead.
        bool packFlags = false;
        if (c.V1 == 0)
        {
            c.V0 = 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            packFlags = c.V1 != c.V0;
            c.V0 = 0x00800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        if (packFlags)
        {
            {
                uint __tmp = c.V0;
                c.V0 = c.V0 | 0x00000040u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x0040, c.V0, __tmp);
            }
            pm.WriteU32(c.SP + 0x10, (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        }
        else
        {
            pm.WriteU32(c.SP + 0x10, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
        }
        // The bytes at S0+0 and S0+2 go to SP+0x1E and SP+0x1F, which fills in the tail of the
        // record that starts at SP+0x10.
        c.V0 = pm.ReadU8((uint)(c.S0 + 0x00000000));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        pm.WriteU8(c.SP + 0x1E, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
        c.V0 = pm.ReadU8((uint)(c.S0 + 0x00000002));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        pm.WriteU8(c.SP + 0x1F, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
        c.V0 = pm.ReadU16(c.S0 + 0x0000000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x0000000C, c.V0);
        c.V1 = pm.ReadU16(c.SP + 0x738);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x738, c.V1);
        {
            // SP+0x14 = [SP+0x738] - ([S0+0xC] - 0x25). For example, 200 and 100 give 200 - 63 =
            // 137, and the value is truncated to 16 bits when stored.
            uint __tmp = c.V0;
            c.V0 = c.V0 - 0x25;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -37, c.V0, __tmp);
        }
        {
            uint __a = c.V1; uint __b = c.V0;
            c.V1 = __a - __b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b);
        }
        pm.WriteU16(c.SP + 0x14, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
        c.V0 = pm.ReadU16(c.S0 + 0x0000000A);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x0000000A, c.V0);
        c.V1 = pm.ReadU16(c.SP + 0x73C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x73C, c.V1);
        {
            uint __rs = c.SP;
            // A0 is the address of the record at SP+0x10; A1 and A2 are loaded below, before the
            // call.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __rs);
        }
        {
            // SP+0x16 = [S0+0xA] + [SP+0x73C] - 0x31. For example, 50 and 30 give 31.
            uint __rs = c.V0; uint __rt = c.V1;
            c.V0 = __rs + __rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rs, __rt);
        }
        {
            uint __tmp = c.V0;
            c.V0 = c.V0 - 0x31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -49, c.V0, __tmp);
        }
        pm.WriteU16(c.SP + 0x16, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
        c.V0 = pm.ReadU16(c.S0 + 0x00000004);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000004, c.V0);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        pm.WriteU16(c.SP + 0x18, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
        c.V0 = pm.ReadU16(c.S0 + 0x00000006);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x00000006, c.V0);
        c.A2 = 0x0000000D;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        pm.WriteU16(c.SP + 0x1A, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
        // RA is set to the guest address of the code that follows the call, as the callee expects.
        c.RA = 0x80105488;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

        // This repeats the three-way test from above, but on the signed halfword at S0.
        c.V1 = (uint)(short)pm.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
        // The value 0 resumes at 0x801054A0 with V0 = 0xFF. The value 0xFF also resumes there, but
        // with V0 = 0x00800000. Any other value resumes at 0x801054A8 with V0 = 0x00800000.
        if (c.V1 == 0)
        {
            c.V0 = 0x000000FF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            Dispatcher.Call(c, m, 0x801054A0);
            return;
        }
        c.V0 = 0x000000FF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 0x00800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            Dispatcher.Call(c, m, 0x801054A8);
            return;
        }
        c.V0 = 0x00800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        Dispatcher.Call(c, m, 0x801054A0);
    }
}
