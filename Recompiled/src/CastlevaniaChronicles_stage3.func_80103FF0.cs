/*
 * Runs a per-call update for an object whose address arrives in A0, as an emulated MIPS routine
 * over the CpuContext registers and IMemory. When the object's byte at offset 5 is 1, it bumps a
 * 16-bit counter at offset 84 and calls func_80029720 once that counter reaches 256. Otherwise, if
 * the byte at offset 2 is zero, it calls func_80016348 and sets the offset-5 byte to 1. It then
 * divides the words at offsets 88 and 92 by 2048, makes two more calls and zeroes a 2x2 block of
 * bytes in a table around the results. S0, S1, S2 and RA are saved in a 32-byte stack frame and
 * restored on every path, and each step is mirrored to PgxpCpu with MIPS register numbers when
 * tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103FF0(CpuContext c, IMemory m)
        {
            // The old SP is kept so the PGXP tracker sees both values of register 29 for the frame
            // allocation.
            uint prevSp = c.SP;
            c.SP -= 32;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, prevSp);

            // Callee-saved registers are stored before S0 is repurposed; S0 then holds the object
            // pointer for the whole routine, and S1 and S2 later hold values that must survive the
            // calls below.
            m.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            m.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            m.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // A byte load has no tracked precision, so the tracked value for register 2 is dropped
            // rather than copied.
            c.V0 = m.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S1 = 1 serves as the state compared here, as the counter increment, and later as the
            // byte stored at offset 5.
            c.S1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (c.V0 == c.S1)
            {
                c.V1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = m.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                uint counterIn = c.V0; uint counterStep = c.S1; c.V0 = c.V0 + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, counterIn, counterStep);
                // Only the low 16 bits are stored, so the counter wraps at 65536; the mask below
                // makes the compare match the stored value, so 255 becoming 256 fires the call,
                // and it cannot fire again until the counter wraps.
                m.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                uint counterSum = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, counterSum);
                if (c.V0 == c.V1)
                {
                    // RA is set to the emulated return address before the call, as a jal would;
                    // the caller's RA comes back from the stack at the end.
                    c.RA = 2148548668u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            }
            else
            {
                c.V1 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = m.ReadU8(c.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A nonzero byte at offset 2 skips all setup and goes straight to the epilogue.
                if (c.V0 == 0)
                {
                    c.A0 = 23; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2148548700u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    c.V1 = m.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    if ((int)c.V1 < 0)
                    {
                        // The state byte is written from S1 while it still holds 1; S1 is
                        // overwritten by the shift below, so this store must stay ahead of it.
                        m.WriteU8(c.S0 + 5, (byte)c.S1);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
                        // Adding 2047 to negative values before the arithmetic shift by 11 makes
                        // it divide by 2048 rounding toward zero: -1 gives 2046 >> 11 = 0, where a
                        // bare shift gives -1, and -4096 gives -2049 >> 11 = -2.
                        uint xRaw = c.V1; c.V1 = c.V1 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2047, c.V1, xRaw);
                    }
                    else
                    {
                        m.WriteU8(c.S0 + 5, (byte)c.S1);  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.S1);
                    }
                    c.V0 = m.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        // The quotient from offset 88 goes into S1 in both branches, so it is set
                        // whatever the sign of offset 92.
                        uint xShiftIn = c.V1; c.S1 = (uint)((int)c.V1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 11, c.S1, xShiftIn);
                        uint yRaw = c.V0; c.V0 = c.V0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, yRaw);
                    }
                    else
                    {
                        uint xShiftIn = c.V1; c.S1 = (uint)((int)c.V1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 11, c.S1, xShiftIn);
                    }
                    c.A0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint baseHi = c.A0; c.A0 = c.A0 + 17100; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 17100, c.A0, baseHi);
                    c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 423; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // The quotient from offset 92 goes into S2; S1 and S2 are callee-saved, so
                    // they still hold both quotients after the two calls.
                    uint yShiftIn = c.V0; c.S2 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 11, c.S2, yShiftIn);
                    c.RA = 2148548768u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028890(c, m);
                    c.A0 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // The raw, unshifted words at offsets 88 and 92 are reloaded because V0 and
                    // V1, which held them, may be changed by the call above.
                    c.A1 = m.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                    c.A2 = m.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                    c.A3 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 2148548788u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A3 holds the table base, A2 the high half used to address the 16-bit stride,
                    // and A0 the row counter starting at 0.
                    uint tableHi = c.V0; c.A3 = c.V0 - 7088u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7088, c.A3, tableHi);
                    c.A2 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        // A1 = S2 + row - 1, so the outer loop covers rows S2-1 and S2.
                        uint rowBase = c.S2; uint rowIndex = c.A0; c.V0 = c.S2 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, rowBase, rowIndex);
                        uint rowSum = c.V0; c.A1 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1, c.A1, rowSum);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // The stride is reread on every inner pass and multiplied as a signed
                            // value; only the low 32 bits of the product are used.
                            c.V0 = m.ReadU16(c.A2 - 27884); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 27884, c.V0);
                            uint rowFactor = c.A1; uint stride = c.V0; long product = (long)(int)rowFactor * (long)(int)stride; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, rowFactor, stride, true);
                            c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            uint productLo = c.T0; uint columnBase = c.S1; c.V0 = c.T0 + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 17, c.V0, productLo, columnBase);
                            uint cellBase = c.V0; uint column = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cellBase, column);
                            uint columnBefore = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, columnBefore);
                            uint cellOffset = c.V0; uint tableBase = c.A3; c.V0 = c.V0 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, cellOffset, tableBase);
                            // The byte cleared is table[(S2-1+row)*stride + S1 + column - 1],
                            // covering columns S1-1 and S1; for S1=3, S2=5 and stride=20 it clears
                            // offsets 82, 83, 102 and 103.
                            m.WriteU8(c.V0 - 1, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 1, 0);
                            // Each loop runs exactly twice, for counter values 0 and 1.
                            uint columnAfter = c.V1; c.V0 = (int)c.V1 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, columnAfter);
                        } while (c.V0 != 0);
                        uint rowBefore = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, rowBefore);
                        uint rowAfter = c.A0; c.V0 = (int)c.A0 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, rowAfter);
                    } while (c.V0 != 0);
                }
            }
            // Restores the saved registers and releases the 32-byte frame; every branch ends here,
            // including the early exits.
            c.RA = m.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = m.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = m.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = m.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint spBefore = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spBefore);
        }
    }
}
