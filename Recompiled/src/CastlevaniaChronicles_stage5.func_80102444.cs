/*
 * Draws sprites by filling a sprite record on the stack at SP+16 and passing it to GsSortSprite,
 * as one segment of a MIPS routine run on a CpuContext and PSMemory. After one draw, the counters
 * in S0 and S4 decide whether control passes to func_801023C8 or func_801023B8, or whether the
 * routine finishes. On finishing, a byte of 128 at S6+8 selects a longer path. That path computes
 * a scaled quotient, calls func_80028638 and draws a 3-by-3 grid whose fields come from nine bytes
 * at SP+136. Only the finishing path restores the saved registers and releases the 200-byte frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {

        /// <summary>
        /// All state comes in and goes out through c and m. The cast on entry requires m to be a
        /// PSMemory and throws InvalidCastException otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102444_stage5(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            // These set offsets 10 and 15 of the record at SP+16 before it is drawn; the grid loop
            // rewrites both offsets for each sprite.
            ram.WriteU16(c.SP + 26u, (ushort)c.V0);
            // Each Pgxp call, made only while CpuTracking is on, reports the register numbers and
            // values of the operation just done. Byte loads and stores invalidate the register or
            // memory instead of tracking it.
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); };
            ram.WriteU8(c.SP + 31u, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); };
            // RA is loaded with the address after the call, so a callee that saves or reads RA
            // sees the return address it expects.
            c.RA = 0x80102450u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint prev = c.S0;
            // Signed compare. For S0 = 3 this gives 1, so A0 is pointed back at the record and
            // control passes to func_801023C8.
            c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)4, c.V0, prev); };
            if (c.V0 != 0u)
            {
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); };
                // This method then returns without running the epilogue, so the frame and saved
                // registers stay in place.
                func_801023C8(c, m);
                return;
            }
            prev = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); };
            // When S4 after the increment is still below 4 (for example 2 becoming 3), S3 drops by
            // 32 and control passes to func_801023B8, again skipping the epilogue.
            prev = c.S4;
            c.S4 = c.S4 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)1, c.S4, prev); };
            prev = c.S4;
            c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, (short)4, c.V0, prev); };
            if (c.V0 != 0u)
            {
                prev = c.S3;
                c.S3 = c.S3 - 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-32), c.S3, prev); };
                func_801023B8(c, m);
                return;
            }
            // Both counters have reached 4. S3 still takes its 32 step on this path.
            prev = c.S3;
            c.S3 = c.S3 - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-32), c.S3, prev); };
            // Only a byte of exactly 128 at S6+8 enables the grid. Any other value loads 960 into
            // V0 and goes straight to the epilogue.
            c.V1 = ram.ReadU8(c.S6 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
            c.V0 = 128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            if (c.V1 != c.V0)
            {
                c.V0 = 960u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            }
            else
            {
                c.V0 = 960u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                // The writes of 960 at SP+32 and 0 at SP+16 and SP+34 set record fields that the
                // grid loop never writes per sprite.
                ram.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); };
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                // The word at 0x80060000-27912 and the word at S6+100 are multiplied as signed
                // 32-bit values, and only LO is kept.
                c.V1 = ram.ReadU32(c.V0 - 27912u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 27912u, c.V1); };
                ram.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); };
                ram.WriteU16(c.SP + 34u, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 34u, 0u); };
                c.V0 = ram.ReadU32(c.S6 + 100u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 100u, c.V0); };
                uint left = c.V1;
                uint right = c.V0;
                long product = (long)(int)left * (long)(int)right;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, left, right, true); };
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); };
                // Multiplying by 0x2AAAAAAB, shifting HI right by 3 and subtracting the product's
                // sign bit divides by 48, rounding toward zero. For 96: HI is 16, 16>>3 is 2 and
                // the sign term is 0, giving 2. For -96: HI is -17, >>3 is -3, minus -1 gives -2.
                c.V0 = 0x2AAA0000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                prev = c.V0;
                c.V0 = c.V0 | 0xAAABu;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0xAAAB, c.V0, prev); };
                left = c.V1;
                right = c.V0;
                product = (long)(int)left * (long)(int)right;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, left, right, true); };
                prev = c.SP;
                c.A2 = c.SP + 152u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)152, c.A2, prev); };
                prev = c.SP;
                c.A3 = c.SP + 156u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)156, c.A3, prev); };
                // S2 indexes the nine bytes at SP+136 and S4 counts rows. S5 and S3 both start at
                // 44, the first column value and the first row value.
                c.S2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); };
                c.S4 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, c.S4); };
                c.S5 = 44u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); };
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, prev); };
                c.T4 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, c.T4, c.HI); };
                prev = c.T4;
                c.V0 = (uint)((int)c.T4 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 12, 3, c.V0, prev); };
                left = c.V0;
                right = c.V1;
                c.V0 = left - right;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, left, right); };
                prev = c.V0;
                // The quotient is multiplied by 16384 through the shift and stored at SP+48.
                c.V0 = c.V0 << 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 14, c.V0, prev); };
                ram.WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48u, c.V0); };
                // func_80028638 receives the words at S6+88 and S6+92 and the stack addresses
                // SP+152 and SP+156. The grid loop later reads halfwords from those two slots into
                // SP+20 and, plus 24, into SP+22.
                c.A0 = ram.ReadU32(c.S6 + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 88u, c.A0); };
                c.A1 = ram.ReadU32(c.S6 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S6 + 92u, c.A1); };
                c.S3 = c.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 21, c.S3); };
                c.RA = 0x801024E8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.func_80028638(c, m);
                // This is the outer loop over three rows; interrupts are polled once per pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); };
                    // Each row restarts the column counter S0 at 0 and the column value S1 at 44.
                    c.S1 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 21, c.S1); };
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); };
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); };
                        prev = c.SP;
                        // The byte at SP+136+S2 supplies three bit fields. Bits 6-7 plus 4 go to
                        // SP+28, bits 0-2 times 32 to the byte at SP+30, and bits 3-5 times 32 to
                        // the byte at SP+31. For 0xEB that gives 7, 96 and 160.
                        c.V1 = c.SP + 136u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)136, c.V1, prev); };
                        left = c.V1;
                        right = c.S2;
                        c.V1 = left + right;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, c.V1, left, right); };
                        // A1 = S7 and A2 = 16 are the other GsSortSprite arguments, and they are
                        // the same for every sprite.
                        c.A2 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                        // The same byte is read again each time it is needed, through V1, which
                        // still holds its address until the third read replaces it.
                        c.V0 = ram.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, prev); };
                        prev = c.V0;
                        c.V0 = c.V0 >> 6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, prev); };
                        prev = c.V0;
                        c.V0 = c.V0 + 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, prev); };
                        ram.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); };
                        c.V0 = ram.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); };
                        c.A3 = ram.ReadU16(c.SP + 152u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 152u, c.A3); };
                        prev = c.V0;
                        c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev); };
                        prev = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); };
                        ram.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); };
                        c.V1 = ram.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); };
                        c.V0 = ram.ReadU16(c.SP + 156u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 156u, c.V0); };
                        prev = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, prev); };
                        // SP+40 takes the column value before it drops by 32, so the columns get
                        // 44, 12 and -20 (stored as the 16-bit 0xFFEC). SP+42 takes the row value
                        // in S3, which runs through the same three values across rows.
                        ram.WriteU16(c.SP + 40u, (ushort)c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 40u, c.S1); };
                        prev = c.S1;
                        c.S1 = c.S1 - 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-32), c.S1, prev); };
                        ram.WriteU16(c.SP + 42u, (ushort)c.S3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 42u, c.S3); };
                        ram.WriteU16(c.SP + 20u, (ushort)c.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 20u, c.A3); };
                        prev = c.V0;
                        c.V0 = c.V0 + 24u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)24, c.V0, prev); };
                        ram.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); };
                        // Both SP+24 and SP+26 are set to 32, replacing the halfword stored at
                        // SP+26 on entry.
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); };
                        prev = c.V1;
                        c.V1 = c.V1 & 224u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)224, c.V1, prev); };
                        ram.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); };
                        ram.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); };
                        ram.WriteU8(c.SP + 31u, (byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); };
                        c.RA = 0x8010256Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                        CastlevaniaChronicles_main.GsSortSprite(c, m);
                        prev = c.S0;
                        // S0 is incremented before the call, so the inner loop breaks after the
                        // call that made it 3, giving three sprites per row.
                        c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)3, c.V0, prev); };
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        prev = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); };
                    }
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); };
                    prev = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)1, c.S4, prev); };
                    prev = c.S4;
                    // After the third row, nine sprites have been sorted and S2 has consumed bytes
                    // SP+136 through SP+144.
                    c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, (short)3, c.V0, prev); };
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.S3;
                    c.S3 = c.S3 - 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-32), c.S3, prev); };
                }
                prev = c.S3;
                c.S3 = c.S3 - 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-32), c.S3, prev); };
            }
            // Both the grid path and the path where S6+8 is not 128 reach this epilogue. It
            // restores RA, FP and S0-S7 from SP+160 to SP+196, then releases the 200-byte frame.
            c.RA = ram.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 196u, c.RA); };
            c.FP = ram.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 192u, c.FP); };
            c.S7 = ram.ReadU32(c.SP + 188u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 188u, c.S7); };
            c.S6 = ram.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 184u, c.S6); };
            c.S5 = ram.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 180u, c.S5); };
            c.S4 = ram.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 176u, c.S4); };
            c.S3 = ram.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 172u, c.S3); };
            c.S2 = ram.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 168u, c.S2); };
            c.S1 = ram.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 164u, c.S1); };
            c.S0 = ram.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 160u, c.S0); };
            prev = c.SP;
            c.SP = c.SP + 200u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)200, c.SP, prev); };
        }

    }
}
