/*
 * Builds several byte tables in the stack frame and draws one or two libgs sprites for the object
 * at S0, working on emulated MIPS registers in CpuContext and PlayStation memory in PSMemory. It
 * copies blocks from a fixed global area to SP+104, SP+128, SP+136, SP+144 and SP+168. It then
 * calls func_80028638 with A3 = SP+188 and reads the halfwords at SP+184 and SP+188 as the sprite
 * position. When the word at S0+116 is 2, it draws one small sprite and returns. Otherwise it
 * draws a sprite whose flags come from a stack table at SP+64, and on odd counts of the counter at
 * S0+84 it calls func_80028638 again and draws a second sprite chosen by S0+6, S0+136 and a global
 * flag byte. Each sprite is assembled in the record at SP+16 before GsSortFlipSprite is called,
 * and register writes and stores are mirrored into PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80109CE8_stage8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // the PlayStation memory implementation.
            PSMemory psMem = (PSMemory)m;
            // prev keeps a register's value from before an update so the PGXP call receives both
            // the old operand and the new result.
            uint prev;
            // Each WriteWordLeft/WriteWordRight pair stores one 32-bit register into the four
            // bytes starting at the lower address (here SP+104..107), which need not be word
            // aligned. Whatever T1..T3 hold on entry becomes bytes 0..11 of a 21-byte block at
            // SP+104..124, and T4+12..20 below supplies the rest. InvalidateMem drops any
            // precise-geometry data held for the written bytes.
            psMem.WriteWordLeft(c.SP + 107, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 107, c.T1); }
            psMem.WriteWordRight(c.SP + 104, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 104, c.T1); }
            psMem.WriteWordLeft(c.SP + 111, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 111, c.T2); }
            psMem.WriteWordRight(c.SP + 108, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 108, c.T2); }
            psMem.WriteWordLeft(c.SP + 115, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 115, c.T3); }
            psMem.WriteWordRight(c.SP + 112, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 112, c.T3); }
            // ReadWordLeft at address+3, then ReadWordRight at the address, load bytes T4+12..15
            // into T1. Each call gets the register's current value because each fills only part of
            // it, and the pair together replaces all four bytes. Invalidate(9) marks register 9
            // (T1) as having no PGXP precision.
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 15); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = psMem.ReadWordLeft(c.T2, c.T4 + 19); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = psMem.ReadWordRight(c.T2, c.T4 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            // Byte loads are sign-extended to 32 bits, which changes nothing for a plain copy
            // because WriteU8 keeps only the low byte.
            c.T3 = (uint)(sbyte)psMem.ReadU8(c.T4 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            psMem.WriteWordLeft(c.SP + 119, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 119, c.T1); }
            psMem.WriteWordRight(c.SP + 116, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 116, c.T1); }
            psMem.WriteWordLeft(c.SP + 123, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 123, c.T2); }
            psMem.WriteWordRight(c.SP + 120, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 120, c.T2); }
            psMem.WriteU8(c.SP + 124, (byte)c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 124, c.T3); }
            // V0 is a fixed base address. T4 = base + 2396 is the source of a 7-byte block copied
            // to SP+128..134, later read as signed x offsets indexed by the word at S0+136.
            c.V0 = 2148532224; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.T4 = c.V0 + 2396; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)2396, c.T4, c.V0); }
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = (uint)(sbyte)psMem.ReadU8(c.T4 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = (uint)(sbyte)psMem.ReadU8(c.T4 + 5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            psMem.WriteWordLeft(c.SP + 131, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 131, c.T1); }
            psMem.WriteWordRight(c.SP + 128, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 128, c.T1); }
            psMem.WriteU8(c.SP + 132, (byte)c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 132, c.T2); }
            psMem.WriteU8(c.SP + 133, (byte)c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 133, c.T3); }
            c.T1 = (uint)(sbyte)psMem.ReadU8(c.T4 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            psMem.WriteU8(c.SP + 134, (byte)c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 134, c.T1); }
            // Base + 3024 is the source of 8 bytes copied to SP+136..143, read in the S0+116 == 2
            // case as two-byte (u, v) pairs indexed by the byte at S0+9.
            c.V0 = 2148532224; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.T4 = c.V0 + 3024; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)3024, c.T4, c.V0); }
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = psMem.ReadWordLeft(c.T2, c.T4 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = psMem.ReadWordRight(c.T2, c.T4 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            psMem.WriteWordLeft(c.SP + 139, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 139, c.T1); }
            psMem.WriteWordRight(c.SP + 136, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 136, c.T1); }
            psMem.WriteWordLeft(c.SP + 143, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 143, c.T2); }
            psMem.WriteWordRight(c.SP + 140, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 140, c.T2); }
            // Base + 3032 is the source of 21 bytes copied to SP+144..164, read through S3 as
            // 3-byte entries (u, v, width) when the global flag byte is nonzero.
            c.V0 = 2148532224; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.T4 = c.V0 + 3032; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)3032, c.T4, c.V0); }
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = psMem.ReadWordLeft(c.T2, c.T4 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = psMem.ReadWordRight(c.T2, c.T4 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = psMem.ReadWordLeft(c.T3, c.T4 + 11); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = psMem.ReadWordRight(c.T3, c.T4 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            psMem.WriteWordLeft(c.SP + 147, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 147, c.T1); }
            psMem.WriteWordRight(c.SP + 144, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 144, c.T1); }
            psMem.WriteWordLeft(c.SP + 151, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 151, c.T2); }
            psMem.WriteWordRight(c.SP + 148, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 148, c.T2); }
            psMem.WriteWordLeft(c.SP + 155, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 155, c.T3); }
            psMem.WriteWordRight(c.SP + 152, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 152, c.T3); }
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 15); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = psMem.ReadWordLeft(c.T2, c.T4 + 19); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = psMem.ReadWordRight(c.T2, c.T4 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = (uint)(sbyte)psMem.ReadU8(c.T4 + 20); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            psMem.WriteWordLeft(c.SP + 159, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 159, c.T1); }
            psMem.WriteWordRight(c.SP + 156, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 156, c.T1); }
            psMem.WriteWordLeft(c.SP + 163, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 163, c.T2); }
            psMem.WriteWordRight(c.SP + 160, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 160, c.T2); }
            psMem.WriteU8(c.SP + 164, (byte)c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 164, c.T3); }
            c.V0 = 2148532224; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // S5 = SP+188 is passed as A3 to both func_80028638 calls. The halfword read from
            // SP+188 after each call is the sprite y before its offset is applied.
            c.S5 = c.SP + 188; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 29, (short)188, c.S5, c.SP); }
            // Base + 3056 is the source of 14 bytes copied to SP+168..181, read through FP as rows
            // of 7 signed bytes, one row per value of the byte at S0+6.
            c.T4 = c.V0 + 3056; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)3056, c.T4, c.V0); }
            c.T1 = psMem.ReadWordLeft(c.T1, c.T4 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psMem.ReadWordRight(c.T1, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = psMem.ReadWordLeft(c.T2, c.T4 + 7); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = psMem.ReadWordRight(c.T2, c.T4 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = psMem.ReadWordLeft(c.T3, c.T4 + 11); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = psMem.ReadWordRight(c.T3, c.T4 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            psMem.WriteWordLeft(c.SP + 171, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 171, c.T1); }
            psMem.WriteWordRight(c.SP + 168, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 168, c.T1); }
            psMem.WriteWordLeft(c.SP + 175, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 175, c.T2); }
            psMem.WriteWordRight(c.SP + 172, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 172, c.T2); }
            psMem.WriteWordLeft(c.SP + 179, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 179, c.T3); }
            psMem.WriteWordRight(c.SP + 176, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 176, c.T3); }
            c.T1 = (uint)(sbyte)psMem.ReadU8(c.T4 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = (uint)(sbyte)psMem.ReadU8(c.T4 + 13); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            psMem.WriteU8(c.SP + 180, (byte)c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 180, c.T1); }
            psMem.WriteU8(c.SP + 181, (byte)c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 181, c.T2); }
            // First call: A0 and A1 are the words at S0+88 and S0+92, and A3 = SP+188. The
            // halfwords at SP+184 and SP+188 read afterwards give the first sprite's x and y.
            c.A0 = psMem.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
            c.A1 = psMem.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
            c.A3 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 21, c.A3); }
            // RA is loaded with the fixed return address that goes with this call site, as a MIPS
            // call would do, so code in the callee that reads RA sees that value.
            c.RA = 2148572736; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Table pointers are set after the call: S4 = SP+104, T1 = SP+128, S1 = SP+136, S3 =
            // SP+144. S registers survive calls under the MIPS convention but T registers do not,
            // so SP+128 is spilled to SP+192 and reloaded into T2 where it is needed.
            c.S4 = c.SP + 104; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, (short)104, c.S4, c.SP); }
            c.T1 = c.SP + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 29, (short)128, c.T1, c.SP); }
            c.S1 = c.SP + 136; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)136, c.S1, c.SP); }
            c.S3 = c.SP + 144; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, (short)144, c.S3, c.SP); }
            psMem.WriteU32(c.SP + 192, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 192, c.T1); }
            // Mode test: when the word at S0+116 equals 2, the else block builds one small sprite
            // and jumps to L1, skipping the counter and the second sprite.
            c.V1 = psMem.ReadU32(c.S0 + 116); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 116, c.V1); }
            c.V0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                // FP = SP+168 is set on both sides, so the FP table pointer is ready whichever way
                // the test goes.
                c.FP = c.SP + 168; if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 29, (short)168, c.FP, c.SP); }
            }
            else {
                c.FP = c.SP + 168; if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 29, (short)168, c.FP, c.SP); }
                // The record at SP+16 follows libgs's GsSPRITE layout: attribute word at +16, x/y
                // at +20/+22, w/h at +24/+26, tpage at +28, u/v bytes at +30/+31, cx/cy at
                // +32/+34, mx/my at +40/+42. This case uses attribute 64, tpage 26, cx 992, cy 4
                // and mx = my = 0.
                c.V0 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.V0 = 26; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU16(c.SP + 28, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
                c.V0 = 992; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
                c.V0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU16(c.SP + 42, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }
                psMem.WriteU16(c.SP + 40, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
                psMem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                // u and v come from the pair at SP+136 + 2*b, where b is the byte at S0+9. For
                // example, b = 3 reads u from SP+142 and v from SP+143, and b values 0..3 stay
                // inside the 8-byte copy.
                c.V0 = psMem.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
                prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
                prev = c.V0; c.V0 = c.S1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev); }
                c.V0 = psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                psMem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = psMem.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // x is the halfword at SP+184, and y is the halfword at SP+188 minus 8 (100 gives
                // 92). Only the low 16 bits are stored, so the unsigned subtraction still gives
                // the right short value when y is below 8.
                c.V1 = psMem.ReadU16(c.SP + 184); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 184, c.V1); }
                prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
                prev = c.V0; c.V0 = c.S1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev); }
                c.A3 = psMem.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                c.V0 = psMem.ReadU16(c.SP + 188); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 188, c.V0); }
                c.A2 = 12; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                psMem.WriteU16(c.SP + 20, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                prev = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, prev); }
                psMem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                // w = h = 8. The call at L1 receives A0 = SP+16, A1 = S7 and A2 = 12, which was
                // set above.
                c.V0 = 8; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                psMem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                psMem.WriteU8(c.SP + 31, (byte)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A3); }
                // Jumps to L1 to draw this sprite. The code then falls through to L2 and returns,
                // skipping everything in between.
                goto L1;
            }
            // Default case, first sprite: the attribute starts at 64, and A3 = SP+64 points at a
            // stack table of 2-byte entries, 9 per row. The entry index is b6*9 + b9, where b6 is
            // the byte at S0+6 and b9 the byte at S0+9. For example, b6 = 1 and b9 = 2 give
            // (8+1+2)*2 = 22, so the flag byte read is SP+64+22+1 = SP+87.
            c.V0 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A3 = c.SP + 64; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)64, c.A3, c.SP); }
            psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.V1 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A0 = psMem.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
            prev = c.V0; c.V0 = c.A3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, c.A3, prev); }
            c.V0 = psMem.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Bit 0 of the entry's second byte adds 1<<23 (8388608) to the attribute, turning 64
            // into 8388672. The set branch reloads b6 and b9 into V1 and A0, so both paths hold
            // them for the index computation that follows.
            prev = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev); }
            if (c.V0 == 0) {
                c.V0 = 8388608; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else {
                c.V0 = 8388608; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0; c.V0 = c.V0 | 64; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev); }
                psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.V1 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A0 = psMem.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            }
            c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
            prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
            prev = c.V0; c.V0 = c.A3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, c.A3, prev); }
            c.V0 = psMem.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Bit 1 of the same flag byte ORs 1<<22 (4194304) into the stored attribute. The word
            // is reloaded from SP+16 so that a bit 23 set above is kept.
            prev = c.V0; c.V0 = c.V0 & 2; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2, c.V0, prev); }
            if (c.V0 == 0) {
                c.V1 = 4194304; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            else {
                c.V1 = 4194304; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = psMem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
                prev = c.V0; c.V0 = c.V0 | c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1); }
                psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            }
            // Fields shared by this sprite: tpage 26, cx 992 (kept in S1 for reuse by the second
            // sprite), cy 5, mx = my = 0. A1 = S7 is passed as the second argument.
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
            c.V0 = 26; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.S1 = 992; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            psMem.WriteU16(c.SP + 28, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
            c.V0 = 5; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
            psMem.WriteU16(c.SP + 42, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }
            psMem.WriteU16(c.SP + 40, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
            psMem.WriteU16(c.SP + 32, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32, c.S1); }
            psMem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            // u is found in two steps: the first byte of the same SP+64 entry indexes a byte table
            // at SP+56, so an entry byte of 3 gives u = the byte at SP+59. v is fixed at 208, w =
            // h = 16, x = [SP+184], y = [SP+188] − 8, and A2 = 12.
            c.A2 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.V1 = psMem.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = c.A2 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 3, c.V0, c.A2); }
            prev = c.V0; c.V0 = c.V0 + c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
            prev = c.V0; c.V0 = c.A3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, c.A3, prev); }
            c.A2 = 12; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A3 = psMem.ReadU16(c.SP + 184); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 184, c.A3); }
            c.V1 = psMem.ReadU16(c.SP + 188); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 188, c.V1); }
            prev = c.V0; c.V0 = c.SP + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev); }
            c.T0 = psMem.ReadU8(c.V0 + 56); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.V0 = 208; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            prev = c.V1; c.V1 = c.V1 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-8, c.V1, prev); }
            psMem.WriteU8(c.SP + 31, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            c.V0 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psMem.WriteU16(c.SP + 20, (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 20, c.A3); }
            psMem.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            psMem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            psMem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            psMem.WriteU8(c.SP + 30, (byte)c.T0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.T0); }
            c.RA = 2148573164; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The halfword at S0+84 is a call counter. It is incremented and written back before
            // the test, and the second sprite is drawn only when the new value is odd: 4 becomes 5
            // and the sprite is drawn, while 5 becomes 6 and control jumps to L2. At 65535 the
            // counter wraps to 0, which counts as even.
            c.V0 = psMem.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84, c.V0); }
            prev = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, prev); }
            psMem.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 84, c.V0); }
            prev = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev); }
            if (c.V0 == 0) {
                c.A2 = c.S6; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
                goto L2;
            }
            c.A2 = c.S6; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
            // Second call: A0 and A1 are the words at S0+156 and S0+160, A2 = S6 and A3 = SP+188.
            // SP+184 and SP+188 are therefore read again afterwards for this sprite's position.
            c.A0 = psMem.ReadU32(c.S0 + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 156, c.A0); }
            c.A1 = psMem.ReadU32(c.S0 + 160); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 160, c.A1); }
            c.A3 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 21, c.A3); }
            c.RA = 2148573208; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // V1 reads a global flag byte at a fixed address. The attribute is b6 << 23 | 64, so
            // b6 = 1 gives 8388672 and b6 = 0 gives 64; it is stored on both paths. A nonzero flag
            // skips the else block and uses the FP and S3 tables below, while zero uses the SP+128
            // and S4 tables.
            c.V1 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = psMem.ReadU8(c.V1 - 28093); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            prev = c.V0; c.V0 = c.V0 << 23; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 23, c.V0, prev); }
            prev = c.V0; c.V0 = c.V0 | 64; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev); }
            if (c.V1 != 0) {
                psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            }
            else {
                psMem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.V0 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // S2 is loaded only when b6 equals 1. It is the signed byte at SP+128 + i, where i
                // is the word at S0+136 and SP+128 comes back from the spill at SP+192.
                if (c.V0 == c.V1) {
                    c.V0 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 136, c.V0); }
                    c.T2 = psMem.ReadU32(c.SP + 192); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 192, c.T2); }
                    prev = c.V0; c.V0 = c.T2 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 10, 2, c.V0, c.T2, prev); }
                    c.S2 = (uint)(sbyte)psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                }
                // cx = 992 comes from S1, and cy is V1, which holds 1 here whether or not the
                // comparison matched.
                psMem.WriteU16(c.SP + 32, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32, c.S1); }
                psMem.WriteU16(c.SP + 34, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 34, c.V1); }
                // u, v and w come from the 3-byte entry at SP+104 + 3*i, so i = 2 reads SP+110,
                // SP+111 and SP+112. The word at S0+136 is reloaded before each use, and indices
                // 0..6 stay within the 21-byte copy.
                c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
                c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0; c.V0 = c.S4 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, c.S4, prev); }
                c.V0 = psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
                psMem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
                c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0; c.V0 = c.S4 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, c.S4, prev); }
                c.A2 = psMem.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                c.V0 = psMem.ReadU16(c.SP + 184); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 184, c.V0); }
                c.V1 = psMem.ReadU16(c.SP + 188); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 188, c.V1); }
                // x = [SP+184] + S2. Because S2 is sign-extended, a byte of 0xFE shifts x left by
                // 2; the sum is truncated to 16 bits when stored. y = [SP+188] − 8.
                prev = c.V0; c.V0 = c.V0 + c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, prev, c.S2); }
                prev = c.V1; c.V1 = c.V1 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-8, c.V1, prev); }
                psMem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                psMem.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                psMem.WriteU8(c.SP + 31, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A2); }
                c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
                // This path uses A2 = 13, against 12 for the other sprites. V0 = 88 becomes the
                // height and the entry's third byte becomes the width, both written at L0.
                c.A2 = 13; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                prev = c.V0; c.V0 = c.S4 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, c.S4, prev); }
                c.V1 = psMem.ReadU8(c.V0 + 2); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 88; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L0;
            }
            // Nonzero-flag path: S2 is the signed byte at SP+168 + b6*7 + i, with b6*7 computed as
            // (b6<<3) − b6. For example, b6 = 1 and i = 2 give 7 + 2 = 9, so the byte at SP+177 is
            // read.
            c.A0 = psMem.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V0 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 136, c.V0); }
            c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 3, c.V1, c.A0); }
            prev = c.V1; c.V1 = c.V1 - c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, prev, c.A0); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.FP + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 30, 2, c.V0, c.FP, prev); }
            c.S2 = (uint)(sbyte)psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // cx = 992 from S1 and cy = 1, as on the zero-flag path.
            psMem.WriteU16(c.SP + 32, (ushort)c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 32, c.S1); }
            psMem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            // u, v and w come from the 3-byte entry at SP+144 + 3*i, so i = 2 reads SP+150..152.
            c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.S3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, c.S3, prev); }
            c.V0 = psMem.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
            psMem.WriteU8(c.SP + 30, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.S3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, c.S3, prev); }
            c.A2 = psMem.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            // x = [SP+184] + S2 and y = [SP+188] − 15, placing this sprite 7 lines higher than the
            // zero-flag one.
            c.V0 = psMem.ReadU16(c.SP + 184); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 184, c.V0); }
            c.V1 = psMem.ReadU16(c.SP + 188); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 188, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, prev, c.S2); }
            prev = c.V1; c.V1 = c.V1 - 15; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-15, c.V1, prev); }
            psMem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            psMem.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            psMem.WriteU8(c.SP + 31, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A2); }
            c.V1 = psMem.ReadU32(c.S0 + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136, c.V1); }
            // This path also uses A2 = 13, with a height of 96 and the entry's third byte as the
            // width.
            c.A2 = 13; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
            prev = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
            prev = c.V0; c.V0 = c.S3 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, c.S3, prev); }
            c.V1 = psMem.ReadU8(c.V0 + 2); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 96; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
// Both second-sprite paths arrive here with the height in V0 and the width in V1.
L0:
            psMem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            psMem.WriteU16(c.SP + 24, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 24, c.V1); }
// Reached by fallthrough from L0 and by the jump from the S0+116 == 2 case. Each path has already
// set A0 = SP+16, A1 = S7 and A2.
L1:
            c.RA = 2148573564; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
// Reached by fallthrough and by the even-counter jump. RA, FP and S0..S7 are reloaded from
// SP+200..236 and SP is raised by 240, so the frame must already hold those values in those slots.
// Any change to the frame size has to keep these offsets and the SP-relative tables in step.
L2:
            c.RA = psMem.ReadU32(c.SP + 236); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 236, c.RA); }
            c.FP = psMem.ReadU32(c.SP + 232); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 232, c.FP); }
            c.S7 = psMem.ReadU32(c.SP + 228); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 228, c.S7); }
            c.S6 = psMem.ReadU32(c.SP + 224); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 224, c.S6); }
            c.S5 = psMem.ReadU32(c.SP + 220); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 220, c.S5); }
            c.S4 = psMem.ReadU32(c.SP + 216); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 216, c.S4); }
            c.S3 = psMem.ReadU32(c.SP + 212); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 212, c.S3); }
            c.S2 = psMem.ReadU32(c.SP + 208); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 208, c.S2); }
            c.S1 = psMem.ReadU32(c.SP + 204); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 204, c.S1); }
            c.S0 = psMem.ReadU32(c.SP + 200); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 200, c.S0); }
            prev = c.SP; c.SP = c.SP + 240; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)240, c.SP, prev); }
        }
    }
}
