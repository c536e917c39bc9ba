/*
 * Computes two byte values, stores them at offsets 3 and 2 from S1, and calls func_801034A0 with
 * A0 from S5 and A1 set to 0x19. Each pass adds 0x10 to a counter byte at S2 + 11184 and
 * increments S0. While S0 is below 10, control passes to func_801036E0; otherwise the saved
 * registers are restored from a 0x30-byte stack frame. func_80103738 does the same with fixed
 * bytes and hands its last steps to address 0x80103764 through Dispatcher.Call.
 * func_80103764_ending and func_80103774 contain only those last steps.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Derives both bytes from V0 and V1. For example, V0 = 2 gives (2 &lt;&lt; 5) + 0x50 = 144,
    /// and V1 = 0x23 keeps the low nibble 3, shifted to 48. Each Pgxp call mirrors a register
    /// change using MIPS register numbers (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010371C_ending(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        var __v0 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll( 2,  2,  5,  c.V0,  __v0);
        }
        __v0 = c.V0;
        c.V0 = c.V0 + 0x50U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 2,  2,  0x50,  c.V0,  __v0);
        }
        var __v1 = c.V1;
        c.V1 = c.V1 & 15U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi( 3,  3,  15,  c.V1,  __v1);
        }
        __v1 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll( 3,  3,  4,  c.V1,  __v1);
        }



        // colors
        mem.WriteU8(c.S1 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
        }
        mem.WriteU8(c.S1 + 2, (byte)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 2, c.V1);
        }



        // A0 and A1 must be set before func_801034A0 runs, because they are its inputs.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move( 4,  21,  c.A0);
        }
        c.A1 = 0x19U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 5,  c.A1);
        }


        // Stores S1 as a 32-bit word at S3 + 15120, so whatever reads that word sees the address
        // whose bytes were just written.
        mem.WriteU32(c.S3 + 15120, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw( 17,  c.S3 + 15120,  c.S1);
        }

        // RA is set to the address that follows the call, matching the register state a called
        // routine expects.
        c.RA = 0x80103758U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 31,  c.RA);
        }


        func_801034A0(c, m);


        // The byte wraps on overflow. For example, 0xF8 + 0x10 = 0x108 is written back as 0x08.
        c.V0 = mem.ReadU8(c.S2 + 11184);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate( 2);
        }
        var __s0 = c.S0;
        c.S0 = c.S0 + 1U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 16,  16,  1,  c.S0,  __s0);
        }
        __v0 = c.V0;
        c.V0 = c.V0 + 0x10U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 2,  2,  16,  c.V0,  __v0);
        }
        mem.WriteU8(c.S2 + 11184, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 11184, c.V0);
        }




        __s0 = c.S0;
        // Signed comparison: S0 values that read as negative as int also count as below 10.
        // Starting from S0 = 0, the loop runs its body 10 times.
        c.V0 = ((int)c.S0 < 10 ? 1U : 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti( 2,  16,  10,  c.V0,  __s0);
        }

        if (c.V0 != 0)
        {
            // The loop continues through func_801036E0, and the method returns as soon as that
            // call finishes, so the epilogue below runs only once S0 reaches 10.
            func_801036E0(c, m);
            return;
        }

        // Restores RA and S5 down to S0 from the slots at SP + 0x28 down to SP + 0x10. SP is
        // raised by 0x30 only after all the loads, because each load uses the old SP.
        c.RA = mem.ReadU32((c.SP + 0x00000028U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x00000028U, c.RA);
        }
        c.S5 = mem.ReadU32((c.SP + 0x00000024U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x00000024U, c.S5);
        }
        c.S4 = mem.ReadU32((c.SP + 0x00000020U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x00000020U, c.S4);
        }
        c.S3 = mem.ReadU32((c.SP + 0x0000001CU));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x0000001CU, c.S3);
        }
        c.S2 = mem.ReadU32((c.SP + 0x00000018U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x00000018U, c.S2);
        }
        c.S1 = mem.ReadU32((c.SP + 0x00000014U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x00000014U, c.S1);
        }
        c.S0 = mem.ReadU32((c.SP + 0x00000010U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0);
        }
        var __sp = c.SP;
        c.SP = c.SP + 0x00000030U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 29,  29,  0x30,  c.SP,  __sp);
        }
    }

    /// <summary>
    /// Variant of the step above that writes fixed bytes (160 at offset 2, 176 at offset 3) instead
    /// of deriving them from V0 and V1. The call arguments, the stored S1 word and the counter
    /// update are the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103738(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // colors
        c.V0 = 160;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 2,  c.V0);
        }
        mem.WriteU8(c.S1 + 2, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
        }

        c.V0 = 176;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 2,  c.V0);
        }
        mem.WriteU8(c.S1 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
        }




        c.A0 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move( 4,  21,  c.A0);
        }

        c.A1 = 0x19U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 5,  c.A1);
        }


        mem.WriteU32(c.S3 + 15120, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw( 17,  c.S3 + 15120,  c.S1);
        }





        c.RA = 0x80103758U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const( 31,  c.RA);
        }

        func_801034A0(c, m);





        // Only the read, the increment and the S0 step happen here. The store of V0 back to S2 +
        // 11184 is left to the code at 0x80103764.
        c.V0 = mem.ReadU8(c.S2 + 11184);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate( 2);
        }
        var __s0 = c.S0;
        c.S0 = c.S0 + 1U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 16,  16,  1,  c.S0,  __s0);
        }
        var __v0 = c.V0;
        c.V0 = c.V0 + 0x10U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 2,  2,  16,  c.V0,  __v0);
        }

        // Control continues at address 0x80103764. V0 must still hold the incremented byte and S0
        // the new count, because func_80103764_ending consumes both.
        Dispatcher.Call(c, m, 0x80103764);
    }


    /// <summary>
    /// Writes the V0 byte prepared by the caller to S2 + 11184, then applies the same S0 &lt; 10
    /// test. It either loops through func_801036E0 or restores the 0x30-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103764_ending(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        mem.WriteU8(c.S2 + 11184, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S2 + 11184, c.V0);
        }
        var __s0 = c.S0;
        // The result is kept in V0 the same way the first method keeps it, so V0 no longer holds
        // the byte after this line.
        c.V0 = ((int)c.S0 < 10 ? 1U : 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti( 2,  16,  10,  c.V0,  __s0);
        }
        
        if (c.V0 != 0)
        {
            func_801036E0(c, m);
            return;
        }

        // The restore order and slots match the epilogue in func_8010371C_ending, and SP is raised
        // last.
        c.RA = mem.ReadU32((c.SP + 0x00000028U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x00000028U, c.RA);
        }
        c.S5 = mem.ReadU32((c.SP + 0x00000024U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x00000024U, c.S5);
        }
        c.S4 = mem.ReadU32((c.SP + 0x00000020U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x00000020U, c.S4);
        }
        c.S3 = mem.ReadU32((c.SP + 0x0000001CU));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x0000001CU, c.S3);
        }
        c.S2 = mem.ReadU32((c.SP + 0x00000018U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x00000018U, c.S2);
        }
        c.S1 = mem.ReadU32((c.SP + 0x00000014U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x00000014U, c.S1);
        }
        c.S0 = mem.ReadU32((c.SP + 0x00000010U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0);
        }
        var __sp = c.SP;
        c.SP = c.SP + 0x00000030U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 29,  29,  0x30,  c.SP,  __sp);
        }
    }


    /// <summary>
    /// Frame teardown only: reloads RA and S5 through S0 from SP + 0x28 down to SP + 0x10, then
    /// releases 0x30 bytes. Nothing is written to memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103774(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = mem.ReadU32((c.SP + 0x00000028U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x00000028U, c.RA);
        }
        c.S5 = mem.ReadU32((c.SP + 0x00000024U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x00000024U, c.S5);
        }
        c.S4 = mem.ReadU32((c.SP + 0x00000020U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x00000020U, c.S4);
        }
        c.S3 = mem.ReadU32((c.SP + 0x0000001CU));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x0000001CU, c.S3);
        }
        c.S2 = mem.ReadU32((c.SP + 0x00000018U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x00000018U, c.S2);
        }
        c.S1 = mem.ReadU32((c.SP + 0x00000014U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x00000014U, c.S1);
        }
        c.S0 = mem.ReadU32((c.SP + 0x00000010U));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0);
        }
        // Raising SP before the loads would read the saved registers from the wrong slots.
        var __sp = c.SP;
        c.SP = c.SP + 0x00000030U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi( 29,  29,  0x30,  c.SP,  __sp);
        }
    }
}
