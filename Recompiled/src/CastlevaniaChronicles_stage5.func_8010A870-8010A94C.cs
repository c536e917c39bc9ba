/*
 * Runs a per-object update on the emulated CPU state. The object pointer arrives in A0, the stack
 * frame and saved RA live in emulated memory, and results leave as memory writes and in V0. A
 * state byte at A0+8 picks the path: zero dispatches on a byte at A0+5 through a five-entry jump
 * table, one advances a counter and a countdown and may copy fields from a linked record, and any
 * other value just returns. When CPU tracking is on, each register or memory step is echoed to the
 * PGXP tracker. The second method makes an indirect call through the dispatcher with V0 as the
 * target.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Expects A0 to point at the object and overwrites A1, V0 and V1; every path except the
    /// dispatcher default leaves through L3, which pops the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A870(CpuContext c, IMemory mem)
    {
        var rm = (PSMemory)mem;
        uint orig_sp = (uint)c.SP;
        // Reserves 24 bytes and keeps RA at SP+16, because the nested calls below overwrite RA.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), (uint)c.SP, orig_sp);
        rm.WriteU32((uint)((uint)((uint)(c.SP + 16))), (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        // Byte loads are not tracked, so the tracker only invalidates V1 instead of recording a
        // load.
        c.V1 = (uint)(rm.ReadU8((uint)((uint)((uint)(c.A0 + 8)))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if ((uint)c.V1 == (uint)(0u)) goto L1;
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // State values other than 0 and 1 go straight to the epilogue with V0 still holding 1.
        if ((uint)c.V1 != (uint)(c.V0)) goto L3;
        c.V0 = (uint)(rm.ReadU16((uint)((uint)((uint)(c.A0 + 84)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 84), c.V0);
        // A1 is the linked record pointer taken from A0+116, and every later A1-relative read uses
        // it.
        c.A1 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A0 + 116)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A0 + 116), c.A1);
        {
            uint s = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, s);
        }
        // The counter is written back as 16 bits, so 65535 wraps to 0.
        rm.WriteU16((uint)((uint)((uint)(c.A0 + 84))), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 84), c.V0);
        c.V0 = (uint)(rm.ReadU8((uint)((uint)((uint)(c.A1 + 2)))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero byte at A1+2 skips the countdown and only calls main.func_80029498.
        if ((uint)c.V0 == (uint)(0u)) goto L8;
        c.V0 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A0 + 120)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 120), c.V0);
        // A nonzero countdown at A0+120 is decremented and stored at L9, for example 3 becomes 2;
        // only a zero countdown takes the copy path at L4.
        if ((uint)c.V0 == (uint)(0u)) goto L4;
        {
            uint u = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, u);
        }
        goto L9;
    L4:
        {
            // This decrement is discarded because V0 is reloaded on the next line.
            uint v = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, v);
        }
        c.V0 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A1 + 88)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 88), c.V0);
        rm.WriteU32((uint)((uint)((uint)(c.A0 + 88))), (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 88), c.V0);
        c.V0 = (uint)(0x8012u << 16); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80120000 - 19532 gives 0x8011B3B4; the halfword read there is sign-extended, so 0xFFFF
        // is stored at A0+132 as 0xFFFFFFFF.
        uint address = (uint)((uint)((uint)(c.V0 - 19532)));
        c.V0 = (uint)((int)unchecked((short)(rm.ReadU16(address))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
        c.V1 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A1 + 92)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + 92), c.V1);
        rm.WriteU32((uint)((uint)((uint)(c.A0 + 132))), (uint)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 132), c.V0);
        rm.WriteU32((uint)((uint)((uint)(c.A0 + 92))), (uint)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 92), c.V1);
        c.V0 = (uint)(rm.ReadU8((uint)((uint)((uint)(c.A1 + 6)))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        rm.WriteU8((uint)((uint)((uint)(c.A0 + 6))), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 6), c.V0);
        c.V0 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A1 + 116)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 116), c.V0);
        {
            // If bit 0x4000 of the record's word at A1+116 is set, the countdown is reloaded from
            // A0+128; otherwise A0+120 stays zero.
            uint x = c.V0; c.V0 = c.V0 & 16384u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(16384), c.V0, x);
        }
        if ((uint)c.V0 == (uint)(0u)) goto L3;
        c.V0 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.A0 + 128)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 128), c.V0);
        rm.WriteU32((uint)((uint)((uint)(c.A0 + 120))), (uint)(c.V0));
        if (!Pgxp.CpuTracking) goto L3;
        PgxpCpu.Sw(2, (uint)(c.A0 + 120), c.V0);
        goto L3;
    L9:
        rm.WriteU32((uint)((uint)((uint)(c.A0 + 120))), (uint)(c.V0));
        if (!Pgxp.CpuTracking) goto L3;
        PgxpCpu.Sw(2, (uint)(c.A0 + 120), c.V0);
        goto L3;
    L2:
        c.V1 = (uint)(rm.ReadU8((uint)((uint)((uint)(c.A0 + 5)))));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        {
            uint y = c.V1; c.V0 = (uint)((c.V1 < 5u) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(5), c.V0, y);
        }
        if ((uint)c.V0 == (uint)(0u)) goto L7;
        c.V0 = 0x8010u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            // Table base is 0x80100000 + 2228 = 0x801008B4; with the index scaled by 4, index 3
            // reads the entry at 0x801008C0.
            uint @as = c.V0; c.V0 = c.V0 + ((uint)(short)unchecked((short)(2228))); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(2228)), c.V0, @as);
        }
        {
            uint by = c.V1; c.V1 = c.V1 << (byte)(2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (byte)(2), c.V1, (uint)by);
        }
        {
            uint @do = c.V1;
            uint id = c.V0;
            c.V1 = @do + id; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, @do, id);
        }
        c.V0 = (uint)(rm.ReadU32((uint)((uint)((uint)(c.V1)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1), c.V0);
        {
            var target = c.V0;
            // Four table values match labels in this method and run inline; any other value goes
            // to Dispatcher.Call, and this method returns right after it.
            switch (target)
            {
            case 2148575572:
                goto L26;
            case 2148575588:
                goto L27;
            case 2148575604:
                goto L28;
            case 2148575620:
                goto L29;
            default:
                Dispatcher.Call(c, mem, (uint)(c.V0));
                return;
            }
        }
    L26:
        c.RA = 2148575580u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106B04(c, mem); goto L3;
    L27:
        c.RA = 2148575596u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106BC4(c, mem); goto L3;
    L28:
        c.RA = 2148575612u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010A6F8(c, mem); goto L3;
    L29:
        c.RA = 2148575628u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029498(c, mem);
        // A0-A3 carry 43, 32768, 20<<10 = 20480 and 28 into main.func_80029658.
        c.A0 = 43u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)(32768), c.A1, 0u);
        c.A2 = (uint)(20u << 10); if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 28u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 2148575648u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029658(c, mem); goto L3;
    L8:
        c.RA = 2148575416u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029498(c, mem); goto L3;
    L1:
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L2;
    L3:
        c.RA = (uint)(rm.ReadU32((uint)((uint)((uint)(c.SP + 16)))));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        {
            uint @is = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), (uint)c.SP, @is);
        }
        return;
    L7:
        c.V0 = 0x8010u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        goto L3;
    }

    /// <summary>
    /// Calls through the dispatcher with V0 as the target address and returns when that call does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A94C_stage5(CpuContext c, IMemory mem)
    {
        Dispatcher.Call(c, mem, (uint)(c.V0));
        return;
    }
}
