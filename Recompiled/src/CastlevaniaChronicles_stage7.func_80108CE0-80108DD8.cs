/*
 * Three routines work on an object in guest memory whose address arrives in A0, using the emulated
 * registers in c and memory in m; when Pgxp.CpuTracking is set, each register or memory step is
 * also reported to PgxpCpu. func_80108CE0 scales the object's words at 0x58 and 0x5C down by 2048
 * and passes both results to func_80028780. Depending on that result, it either adds 8192 to the
 * word at 0x64, or lowers 0x5C in steps of 128 until a stop test passes and then sets fields 0x05,
 * 0x56 and 0x64. func_80108DC0_stage7 only tears down a frame laid out like func_80108CE0's.
 * func_80108DD8 clears two object fields, sets three globals below one base address and calls one
 * dispatched routine twice.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// The object pointer from A0 stays in S0 for the whole body. S0, S1, S2 and RA are saved in a
    /// 32-byte frame at 0x10, 0x14, 0x18 and 0x1C and restored at the end, so callers see them
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108CE0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old;

        old = c.SP;
        c.SP = c.SP - 32u;
        // PgxpCpu receives MIPS register indices (29 is SP, 16 is S0, 31 is RA), and old carries
        // the source value from before the update.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, old);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 0x1C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x58, c.V0);
        old = c.V0;
        // The first value goes to S1 as (x + 2048) >> 11 when that sum is non-negative, otherwise
        // as (x + 4095) >> 11; for x = 20480 this gives 22528 >> 11 = 11.
        c.A0 = c.V0 + 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)2048, c.A0, old);
        if ((int)c.A0 < 0)
        {
            old = c.V0;
            c.A0 = c.V0 + 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)4095, c.A0, old);
        }
        c.A1 = mem.ReadU32(c.S0 + 0x5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x5C, c.A1);
        // Adding 2047 only for negative values makes the arithmetic >> 11 truncate toward zero
        // like a signed divide by 2048: -4096 becomes -2049 >> 11 = -2, and -100 becomes 1947 >>
        // 11 = 0.
        if ((int)c.A1 >= 0)
        {
            old = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, old);
        }
        else
        {
            old = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 4, 11, c.S1, old);
            old = c.A1;
            c.A1 = c.A1 + 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2047, c.A1, old);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        old = c.A1;
        c.A1 = (uint)((int)c.A1 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, old);
        // RA gets the guest address just after this call site, so the callee sees the return
        // address the original call would have left.
        c.RA = 2148568368u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028780(c, m);
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Any result other than 1 only advances the word at 0x64 by 8192 and returns. A result of
        // 1 enters the stepping loop.
        if (c.V0 != c.V1)
        {
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            c.V0 = mem.ReadU32(c.S0 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x64, c.V0);
            old = c.V0;
            c.V0 = c.V0 + 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8192, c.V0, old);
            mem.WriteU32(c.S0 + 0x64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x64, c.V0);
        }
        else
        {
            // S2 keeps the constant 1 so later results can be compared against it after calls
            // overwrite V1.
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            // Each pass rebuilds the second argument from the current word at 0x5C with the same
            // truncating divide, keeps the first argument from S1, and calls func_80028780 again.
            // The loop exits only through the break.
            while (true)
            {
                // Polling on every pass keeps emulated interrupts serviced while the loop runs.
                Interrupts.Poll(c, m);
                c.A1 = mem.ReadU32(c.S0 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x5C, c.A1);
                if ((int)c.A1 >= 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    old = c.A1;
                    c.A1 = c.A1 + 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2047, c.A1, old);
                }
                old = c.A1;
                c.A1 = (uint)((int)c.A1 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, old);
                c.RA = 2148568408u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                // A result of 1 skips the stop test and goes straight to the decrement.
                if (c.V0 != c.S2)
                {
                    // The stop test checks whether (0x5C >> 8) is a multiple of 8. The value is
                    // truncated toward zero to a multiple of 8 (add 7 when negative, shift right
                    // 3, shift left 3) and compared with itself. For 0x800, 8 stays 8 and the loop
                    // ends; for 0x900, 9 becomes 8 and it continues.
                    c.V0 = mem.ReadU32(c.S0 + 0x5C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
                    old = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, old);
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                    else
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        old = c.V1;
                        c.V0 = c.V1 + 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)7, c.V0, old);
                    }
                    old = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, old);
                    old = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
                    if (c.V1 == c.V0)
                    {
                        // This 2 is the value the byte store at 0x05 writes after the loop.
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Each pass that does not stop lowers the word at 0x5C by 128, half of the 256
                // step the stop test looks at.
                c.V0 = mem.ReadU32(c.S0 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x5C, c.V0);
                old = c.V0;
                c.V0 = c.V0 - 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-128), c.V0, old);
                mem.WriteU32(c.S0 + 0x5C, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x5C, c.V0);
            }
            // After the loop the object gets byte 0x05 = 2, halfword 0x56 = 16 and word 0x64
            // cleared. The 0x5C value that passed the test stays stored.
            mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 0x56, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x56, c.V0);
            mem.WriteU32(c.S0 + 0x64, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        old = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
    }

    /// <summary>
    /// func_80108DC0_stage7 reloads RA, S2, S1 and S0 from SP+0x1C down to SP+0x10 and adds 32 to
    /// SP. It is correct only when SP points at a frame built the way func_80108CE0 builds it, and
    /// it sets no result register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108DC0_stage7(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old;

        c.RA = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        old = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
    }

    /// <summary>
    /// func_80108DD8 uses its own frame layout: S0 at 0x10, S1 at 0x14 and RA at 0x18. The object
    /// pointer from A0 is kept in S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108DD8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old;

        old = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, old);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // V1 and S1 both take the same base constant. The words at base-0x228, base-0x22C and
        // base-0x230 get 2, 3 and 0 before the first call.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.V1 - 0x228, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x228, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        mem.WriteU32(c.SP + 0x18, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        // The object's words at 0x60 and 0x64 are zeroed before either call.
        mem.WriteU32(c.S0 + 0x60, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x60, 0u);
        mem.WriteU32(c.S0 + 0x64, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x64, 0u);
        mem.WriteU32(c.V1 - 0x22C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x22C, c.V0);
        mem.WriteU32(c.S1 - 0x230, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 - 0x230, 0u);
        c.RA = 2148568600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first dispatched call gets A0 exactly as it was on entry, since nothing before it
        // writes A0.
        Dispatcher.Call(c, m, 2148561432u);
        // A0 is reloaded from S0 after the first call. The second call gets the same object, with
        // the word at base-0x230 now 1 instead of 0.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1 - 0x230, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 0x230, c.V0);
        c.RA = 2148568616u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148561432u);
        c.RA = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        old = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
    }

}
