using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    /// <summary>
    /// Holds recompiled stage routines. Each one reads and writes the emulated registers in
    /// CpuContext and memory through IMemory, and passes nothing through C# parameters or return
    /// values.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Derives four bytes at SP+0x2C, 0x2D, 0x34 and 0x35 of the record starting at SP+0x10 and
        /// passes that record to GsSortPoly. It then steps the three nested counters S7, FP and S6,
        /// and either tail-calls back into a loop body or restores the saved registers and pops the
        /// 0x98-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010371C_stage8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            // 0x8010371C: andi         $a0, $a0, 0xFFFF
            {
                // The input is saved before the operation and passed to the tracker, because the
                // destination register is also the source and would otherwise already hold the
                // result. Every block below follows this pattern.
                uint input =c.A0;
                c.A0 = c.A0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, input);
            }
            // 0x80103720: mult         $a0, $s5
            {
                // Unsigned divide-by-constant pattern, first step: HI receives the top half of A0
                // times the reciprocal held in S5.
                uint srcA = c.A0;
                uint srcB = c.S5;
                // The product is widened to 64 bits first. A 32-bit multiply would wrap and lose
                // the high word that HI needs.
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x80103724: mfhi         $v1
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // 0x80103728: subu         $v0, $a0, $v1
            {
                // Because S5 is below 2^32, HI never exceeds A0, so this subtraction never wraps.
                // (A0 - HI) / 2 + HI equals (A0 + HI) / 2 without overflowing 32 bits.
                uint srcA = c.A0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, srcA, srcB);
            }
            // 0x8010372C: srl          $v0, $v0, 1
            {
                uint input =c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, input);
            }
            // 0x80103730: addu         $v1, $v1, $v0
            {
                uint srcA = c.V1;
                uint srcB = c.V0;
                c.V1 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, srcA, srcB);
            }
            // 0x80103734: srl          $v1, $v1, 2
            {
                // The final shift finishes the quotient estimate q. The same three steps recur
                // below with S5, so every S5 division shares one divisor.
                uint input =c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, input);
            }
            // 0x80103738: sll          $v0, $v1, 3
            {
                uint input =c.V1;
                // Computes 7q as (q << 3) - q. Subtracting it from A0 yields A0 - 7q, which is A0
                // mod 7 whenever q = A0 / 7. For example, A0 = 20 gives q = 2 and a remainder of
                // 6.
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, input);
            }
            // 0x8010373C: subu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x80103740: subu         $a0, $a0, $v0
            {
                uint srcA = c.A0;
                uint srcB = c.V0;
                c.A0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, srcA, srcB);
            }
            // 0x80103744: andi         $a0, $a0, 0xFFFF
            {
                uint input =c.A0;
                c.A0 = c.A0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, input);
            }
            // 0x80103748: sll          $a0, $a0, 5
            {
                uint input =c.A0;
                // This byte has no +0x1F added, unlike the other three. A remainder of 0..6 gives
                // 0, 32, ..., 192, which fits in the stored byte.
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, input);
            }
            // 0x8010374C: sb           $a0, 0x2C($sp)
            mem.WriteU8((uint)(c.SP + 0x2C), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.SP + 0x2C), c.A0);
            // 0x80103750: lh           $v1, 0x0($s3)
            c.V1 = mem.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
            // 0x80103754: mult         $v1, $s4
            {
                uint srcA = c.V1;
                uint srcB = c.S4;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x80103758: mfhi         $t4
            c.T4 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
            // 0x8010375C: srl          $a0, $t4, 4
            {
                uint input =c.T4;
                // q = HI >> 4 after multiplying by S4. The next lines build 49q as ((q << 1) + q)
                // << 4 plus q, that is 48q + q.
                c.A0 = c.T4 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, input);
            }
            // 0x80103760: sll          $v0, $a0, 1
            {
                uint input =c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, input);
            }
            // 0x80103764: addu         $v0, $v0, $a0
            {
                uint srcA = c.V0;
                uint srcB = c.A0;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, srcA, srcB);
            }
            // 0x80103768: sll          $v0, $v0, 4
            {
                uint input =c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, input);
            }
            // 0x8010376C: addu         $v0, $v0, $a0
            {
                uint srcA = c.V0;
                uint srcB = c.A0;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, srcA, srcB);
            }
            // 0x80103770: subu         $v1, $v1, $v0
            {
                // Leaves x - 49q, which is x mod 49 when q = x / 49. For example, x = 60 gives 11.
                uint srcA = c.V1;
                uint srcB = c.V0;
                c.V1 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, srcA, srcB);
            }
            // 0x80103774: andi         $v1, $v1, 0xFFFF
            {
                uint input =c.V1;
                // Masks to 16 bits so the next unsigned multiply sees a halfword-range value even
                // if the subtraction wrapped.
                c.V1 = c.V1 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, input);
            }
            // 0x80103778: mult         $v1, $s5
            {
                // The same S5 division as above, but here the quotient itself is kept, not a
                // remainder. For example, 11 gives 1.
                uint srcA = c.V1;
                uint srcB = c.S5;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x8010377C: mfhi         $v0
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
            // 0x80103780: subu         $v1, $v1, $v0
            {
                uint srcA = c.V1;
                uint srcB = c.V0;
                c.V1 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, srcA, srcB);
            }
            // 0x80103784: srl          $v1, $v1, 1
            {
                uint input =c.V1;
                c.V1 = c.V1 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, input);
            }
            // 0x80103788: addu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x8010378C: srl          $v0, $v0, 2
            {
                uint input =c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, input);
            }
            // 0x80103790: andi         $v0, $v0, 0xFFFF
            {
                uint input =c.V0;
                c.V0 = c.V0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, input);
            }
            // 0x80103798: sll          $v0, $v0, 5
            {
                // The value becomes quotient * 32 + 31. For example, 1 gives 63, and the range
                // 0..6 maps to 31..223.
                uint input =c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, input);
            }
            // 0x801037A0: addiu        $v0, $v0, 0x1F
            {
                uint srcA = c.V0;
                ushort imm = 0x1F;
                c.V0 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1F, c.V0, srcA);
            }
            // 0x801037A4: sb           $v0, 0x2D($sp)
            mem.WriteU8((uint)(c.SP + 0x2D), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.SP + 0x2D), c.V0);
            // 0x801037A8: lh           $a0, 0x0($s3)
            c.A0 = mem.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
            // 0x801037AC: mult         $a0, $s4
            {
                uint srcA = c.A0;
                uint srcB = c.S4;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x801037B0: mfhi         $v1
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // 0x801037B4: srl          $v1, $v1, 4
            {
                uint input =c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, input);
            }
            // 0x801037B8: sll          $v0, $v1, 1
            {
                uint input =c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, input);
            }
            // 0x801037BC: addu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x801037C0: sll          $v0, $v0, 4
            {
                uint input =c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, input);
            }
            // 0x801037C4: addu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x801037C8: subu         $a0, $a0, $v0
            {
                uint srcA = c.A0;
                uint srcB = c.V0;
                c.A0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, srcA, srcB);
            }
            // 0x801037CC: andi         $a0, $a0, 0xFFFF
            {
                uint input =c.A0;
                c.A0 = c.A0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, input);
            }
            // 0x801037D0: mult         $a0, $s5
            {
                uint srcA = c.A0;
                uint srcB = c.S5;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x801037D4: mfhi         $v1
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // 0x801037D8: subu         $v0, $a0, $v1
            {
                uint srcA = c.A0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, srcA, srcB);
            }
            // 0x801037DC: srl          $v0, $v0, 1
            {
                uint input =c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, input);
            }
            // 0x801037E0: addu         $v1, $v1, $v0
            {
                uint srcA = c.V1;
                uint srcB = c.V0;
                c.V1 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, srcA, srcB);
            }
            // 0x801037E4: srl          $v1, $v1, 2
            {
                uint input =c.V1;
                c.V1 = c.V1 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, input);
            }
            // 0x801037E8: sll          $v0, $v1, 3
            {
                uint input =c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, input);
            }
            // 0x801037EC: subu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x801037F0: subu         $a0, $a0, $v0
            {
                uint srcA = c.A0;
                uint srcB = c.V0;
                c.A0 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, srcA, srcB);
            }
            // 0x801037F4: andi         $a0, $a0, 0xFFFF
            {
                uint input =c.A0;
                c.A0 = c.A0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, input);
            }
            // 0x801037F8: sll          $a0, $a0, 5
            {
                uint input =c.A0;
                c.A0 = c.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, input);
            }
            // 0x801037FC: addiu        $a0, $a0, 0x1F
            {
                uint srcA = c.A0;
                ushort imm = 0x1F;
                c.A0 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1F, c.A0, srcA);
            }
            // 0x80103800: sb           $a0, 0x34($sp)
            mem.WriteU8((uint)(c.SP + 0x34), (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.SP + 0x34), c.A0);
            // 0x80103804: lh           $a3, 0x0($s3)
            c.A3 = mem.ReadU16(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3, c.A3);
            // 0x80103808: mult         $a3, $s4
            {
                uint srcA = c.A3;
                uint srcB = c.S4;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x8010380C: mfhi         $v1
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            // 0x80103810: srl          $v1, $v1, 4
            {
                uint input =c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, input);
            }
            // 0x80103814: sll          $v0, $v1, 1
            {
                uint input =c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, input);
            }
            // 0x80103818: addu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x8010381C: sll          $v0, $v0, 4
            {
                uint input =c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, input);
            }
            // 0x80103820: addu         $v0, $v0, $v1
            {
                uint srcA = c.V0;
                uint srcB = c.V1;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, srcA, srcB);
            }
            // 0x80103824: subu         $a3, $a3, $v0
            {
                uint srcA = c.A3;
                uint srcB = c.V0;
                c.A3 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, srcA, srcB);
            }
            // 0x80103828: andi         $a3, $a3, 0xFFFF
            {
                uint input =c.A3;
                c.A3 = c.A3 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 0xFFFF, c.A3, input);
            }
            // 0x8010382C: mult         $a3, $s5
            {
                // HI is only read back after the argument setup that follows. None of those
                // instructions touch HI or LO, so anything placed between the multiply and the
                // mfhi must also leave HI and LO alone.
                uint srcA = c.A3;
                uint srcB = c.S5;
                ulong result = (ulong)srcA * (ulong)srcB;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, srcA, srcB, false);
            }
            // 0x80103830: li           $a2, 9
            c.A2 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // 0x80103834: addiu        $s7, $s7, 0x1
            {
                uint srcA = c.S7;
                ushort imm = 0x1;
                c.S7 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 0x1, c.S7, srcA);
            }
            // 0x80103838: lw           $a1, 0x98($sp)
            c.A1 = mem.ReadU32(c.SP + 0x98);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x98, c.A1);
            // 0x8010383C: addiu        $a0, $sp, 0x10
            {
                uint srcA = c.SP;
                ushort imm = 0x10;
                c.A0 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, srcA);
            }
            // 0x80103840: addiu        $s3, $s3, 0x4
            {
                // Advances to the next 4-byte entry after the three halfword reads. Moving this
                // earlier would make the later reads use the next entry.
                uint srcA = c.S3;
                ushort imm = 0x4;
                c.S3 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 0x4, c.S3, srcA);
            }
            // 0x80103844: mfhi         $v0
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
            // 0x80103848: subu         $a3, $a3, $v0
            {
                uint srcA = c.A3;
                uint srcB = c.V0;
                c.A3 = (uint)(srcA - srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, srcA, srcB);
            }
            // 0x8010384C: srl          $a3, $a3, 1
            {
                uint input =c.A3;
                c.A3 = c.A3 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, input);
            }
            // 0x80103850: addu         $v0, $v0, $a3
            {
                uint srcA = c.V0;
                uint srcB = c.A3;
                c.V0 = (uint)(srcA + srcB);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, srcA, srcB);
            }
            // 0x80103854: srl          $v0, $v0, 2
            {
                uint input =c.V0;
                c.V0 = c.V0 >> 2;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, input);
            }
            // 0x80103858: andi         $v0, $v0, 0xFFFF
            {
                uint input =c.V0;
                c.V0 = c.V0 & 0xFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, input);
            }
            // 0x8010385C: sll          $v0, $v0, 5
            {
                uint input =c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, input);
            }
            // 0x80103860: addiu        $v0, $v0, 0x1F
            {
                uint srcA = c.V0;
                ushort imm = 0x1F;
                c.V0 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1F, c.V0, srcA);
            }
            // 0x80103864: sb           $v0, 0x35($sp)
            mem.WriteU8((uint)(c.SP + 0x35), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.SP + 0x35), c.V0);
            // 0x80103868: lui          $ra, 0x8010
            c.RA = 0x80103870u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // 0x8010386C: jal          0x801032A4
            // 0x80103870: addiu        $ra, $ra, 0x3870
            CastlevaniaChronicles_main.GsSortPoly(c, m);
            // 0x80103874: slti         $v0, $s7, 0x10
            {
                uint input =c.S7;
                // Signed comparison, as slti does. The inner loop repeats while S7 is below 16.
                c.V0 = ((int)c.S7 < unchecked((int)0x10)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)0x10, c.V0, input);
            }
            // 0x80103878: bnez         $v0, 0x80103488
            if(c.V0 != 0) {
                // bnez
                func_80103488(c, m);
                // func_80103488 continues the loop. The return keeps execution from falling into
                // the outer-counter code below.
                return;
            }
            // 0x8010387C: addiu        $fp, $fp, 0x1
            {
                uint srcA = c.FP;
                ushort imm = 0x1;
                c.FP = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 0x1, c.FP, srcA);
            }
            // 0x80103880: slti         $v0, $fp, 0x3
            {
                uint input =c.FP;
                // The middle counter FP repeats while it is below 3.
                c.V0 = ((int)c.FP < unchecked((int)0x3)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)0x3, c.V0, input);
            }
            // 0x80103884: bnez         $v0, 0x8010343C
            if(c.V0 != 0) {
                // bnez
                // 0x80103888: lui          $t1, 0x8006
                c.T1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                func_8010343C(c, m);
                return;
            }
            // 0x80103888: lui          $t1, 0x8006
            c.T1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // 0x8010388C: addiu        $s6, $s6, 0x1
            {
                uint srcA = c.S6;
                ushort imm = 0x1;
                c.S6 = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 0x1, c.S6, srcA);
            }
            // 0x80103890: slti         $v0, $s6, 0x3
            {
                uint input =c.S6;
                // The outer counter S6 repeats while it is below 3. FP is reset to 0 on that path,
                // so the middle loop starts over.
                c.V0 = ((int)c.S6 < unchecked((int)0x3)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, (short)0x3, c.V0, input);
            }
            // 0x80103894: bnez         $v0, 0x80103440
            if(c.V0 != 0) {
                // bnez
                // 0x80103898: move         $fp, $zero
                c.FP = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
                func_8010343C(c, m);
                return;
            }
            // 0x80103898: move         $fp, $zero
            c.FP = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // 0x8010389C: lw           $ra, 0x94($sp)
            c.RA = mem.ReadU32(c.SP + 0x94);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x94, c.RA);
            // 0x801038A0: lw           $fp, 0x90($sp)
            c.FP = mem.ReadU32(c.SP + 0x90);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x90, c.FP);
            // 0x801038A4: lw           $s7, 0x8C($sp)
            c.S7 = mem.ReadU32(c.SP + 0x8C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x8C, c.S7);
            // 0x801038A8: lw           $s6, 0x88($sp)
            c.S6 = mem.ReadU32(c.SP + 0x88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x88, c.S6);
            // 0x801038AC: lw           $s5, 0x84($sp)
            c.S5 = mem.ReadU32(c.SP + 0x84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x84, c.S5);
            // 0x801038B0: lw           $s4, 0x80($sp)
            c.S4 = mem.ReadU32(c.SP + 0x80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x80, c.S4);
            // 0x801038B4: lw           $s3, 0x7C($sp)
            c.S3 = mem.ReadU32(c.SP + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x7C, c.S3);
            // 0x801038B8: lw           $s2, 0x78($sp)
            c.S2 = mem.ReadU32(c.SP + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x78, c.S2);
            // 0x801038BC: lw           $s1, 0x74($sp)
            c.S1 = mem.ReadU32(c.SP + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x74, c.S1);
            // 0x801038C0: lw           $s0, 0x70($sp)
            c.S0 = mem.ReadU32(c.SP + 0x70);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x70, c.S0);
            // 0x801038C4: addiu        $sp, $sp, 0x98
            {
                // Pops the 0x98-byte frame, matching the offset of the word read at SP+0x98 above.
                uint srcA = c.SP;
                ushort imm = 0x98;
                c.SP = (uint)((uint)srcA + imm);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x98, c.SP, srcA);
            }
            return;
        }
    }
}
