/*
 * Computes a position for the object at S1 from the angle halfword at S1+114, then stamps a 9x9
 * byte block from the stack into a byte grid at that position. The angle plus 768 goes through
 * rsin and rcos, and each result is scaled and added to the words at S1+104 and S1+108 to give X
 * at S1+88 and Y at S1+92. Both are divided by 2048 to pick the grid cell. If the angle is
 * nonzero, it then clears a word in matching records of a fixed table. It ends by restoring RA, S1
 * and S0 from the frame and releasing 120 bytes of stack.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using u32 = System.UInt32;
using i32 = System.Int32;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Each step mirrors one emulated instruction on CpuContext registers and PSMemory. When
    /// Pgxp.CpuTracking is on, a PgxpCpu call follows each step so precision tracking sees the same
    /// register and memory effects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103438_stage5(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint prev;
        // The buffer at SP+16 is a 9x9 block read row by row, with 9 bytes per row. These thirteen
        // stores put the low byte of V0 at offsets 16 through 70 of it. That is column 7 of rows 1
        // to 7 and column 1 of rows 2 to 7. The rest of the block keeps whatever the buffer
        // already holds.
        ram.WriteU8(c.SP + 32u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.V0);
        ram.WriteU8(c.SP + 35u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.V0);
        ram.WriteU8(c.SP + 41u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 41u, c.V0);
        ram.WriteU8(c.SP + 44u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44u, c.V0);
        ram.WriteU8(c.SP + 50u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 50u, c.V0);
        ram.WriteU8(c.SP + 53u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
        ram.WriteU8(c.SP + 59u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.V0);
        ram.WriteU8(c.SP + 62u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62u, c.V0);
        ram.WriteU8(c.SP + 68u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.V0);
        ram.WriteU8(c.SP + 71u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.V0);
        ram.WriteU8(c.SP + 77u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77u, c.V0);
        ram.WriteU8(c.SP + 80u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.V0);
        ram.WriteU8(c.SP + 86u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 86u, c.V0);
        // Lh sign-extends the angle, so negative angles stay negative before 768 is added for the
        // rsin argument.
        c.A0 = (u32)(short)ram.ReadU16(c.S1 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 114u, c.A0);
        prev = c.S0;
        // S0 becomes the multiplier for both trig results. OR sets only its low 16 bits, so its
        // upper half is whatever S0 held on entry.
        c.S0 = c.S0 | 9363u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)9363, c.S0, prev);
        prev = c.A0;
        c.A0 = c.A0 + 768u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, prev);
        // RA is set to a fixed return value before each call so the called routine sees the link
        // register the emulated code expects.
        c.RA = 2148545660u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        // Only HI is used below. The product's high word is added to the sine and shifted right
        // arithmetically by 5, which scales the sine by a constant.
        c.LO = (u32)((long)(i32)c.V0 * (long)(i32)c.S0);
        c.HI = (u32)(((long)(i32)c.V0 * (long)(i32)c.S0) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, c.V0, c.S0, true);
        // The angle is reloaded and offset again because rsin may have changed A0, and rcos needs
        // the same argument.
        c.A0 = (u32)(short)ram.ReadU16(c.S1 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 114u, c.A0);
        prev = c.A0;
        c.A0 = c.A0 + 768u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, prev);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        c.V1 = c.T4 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 2, c.V1, c.T4, c.V0);
        prev = c.V1;
        c.V1 = (u32)((i32)c.V1 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
        prev = c.V0;
        c.V0 = (u32)((i32)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
        prev = c.V1;
        // V0 >> 31 is 0 for a non-negative sine and all ones for a negative one. Subtracting it
        // adds 1 only to negative quotients, so the result rounds toward zero instead of down.
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        prev = c.V1;
        // The X offset is biased by -64 before shifting left 8. For example, a quotient of 100
        // gives (100-64)<<8 = 9216, which is added to the word at S1+104.
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-64), c.V1, prev);
        c.V0 = ram.ReadU32(c.S1 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104u, c.V0);
        prev = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
        prev = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        // X is stored at S1+88 before rcos is called. The inner copy loop rereads it from there.
        ram.WriteU32(c.S1 + 88u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
        c.RA = 2148545720u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rcos(c, m);
        // The cosine gets the same scaling as the sine but with no -64 bias. Its result plus the
        // word at S1+108 becomes Y at S1+92.
        c.LO = (u32)((long)(i32)c.V0 * (long)(i32)c.S0);
        c.HI = (u32)(((long)(i32)c.V0 * (long)(i32)c.S0) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, c.V0, c.S0, true);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // T3 is the grid base. Each write in the copy loop lands at T3 + index - 4.
        c.T3 = c.V1 - 7088u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, (short)(-7088), c.T3, c.V1);
        c.T2 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        // T1 points at the 9x9 source block at SP+16. T0 tracks the start of the current source
        // row and advances by 9 per row.
        c.T1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, (short)16, c.T1, c.SP);
        c.T0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 6, c.T0);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        c.V1 = c.T4 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 2, c.V1, c.T4, c.V0);
        prev = c.V1;
        c.V1 = (u32)((i32)c.V1 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, prev);
        prev = c.V0;
        c.V0 = (u32)((i32)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
        prev = c.V1;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
        prev = c.V1;
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
        prev = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        ram.WriteU32(c.S1 + 92u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
        // The outer loop runs A2 from 0 to 8 over block rows. Interrupts are polled on every pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
            // Adding 2047 to a negative Y before the arithmetic shift by 11 makes the division by
            // 2048 round toward zero. For example, -5000 becomes -2953, and shifting gives -2. A
            // positive 5000 gives 2.
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (u32)((i32)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2);
            prev = c.V0;
            // A row is copied only when its target grid row (Y/2048 + A2) is below 20. Otherwise
            // all nine of its bytes are skipped.
            c.V0 = (u32)((i32)c.V0 < 20 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)20, c.V0, prev);
            if (c.V0 != 0u)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A3 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
                // The inner loop runs A1 from 0 to 8 over columns. It recomputes the target row
                // from memory on each pass.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.S1 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        prev = c.V0;
                        c.V0 = c.V0 + 2047u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, prev);
                    }
                    prev = c.V0;
                    c.V0 = (u32)((i32)c.V0 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
                    // The halfword at T2-27884 is used as the grid row stride. It multiplies the
                    // target row in the next step.
                    c.V1 = ram.ReadU16(c.T2 - 27884u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 - 27884u, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, c.A2);
                    c.LO = (u32)((long)(i32)c.V0 * (long)(i32)c.V1);
                    c.HI = (u32)(((long)(i32)c.V0 * (long)(i32)c.V1) >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                    c.A0 = ram.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // X is divided by 2048 with rounding toward zero. In the negative branch, the
                    // first shift is overwritten, and only the shift after adding 2047 counts.
                    if ((int)c.A0 >= 0)
                    {
                        c.V0 = (u32)((i32)c.A0 >> 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, c.A0);
                    }
                    else
                    {
                        c.V0 = (u32)((i32)c.A0 >> 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, c.A0);
                        prev = c.A0;
                        c.A0 = c.A0 + 2047u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, prev);
                        c.V0 = (u32)((i32)c.A0 >> 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, c.A0);
                    }
                    prev = c.V0;
                    // The grid index is row*stride + X/2048 + A1. With stride 40, row 5, X 10000
                    // and A1 2, this gives 200+4+2 = 206.
                    c.V0 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, c.A1);
                    c.V1 = c.A3 + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 5, c.V1, c.A3, c.A1);
                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                    prev = c.V1;
                    c.V1 = c.T1 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, c.T1, prev);
                    // The source byte is taken from SP+16 + T0 + A1, which is block row A2, column
                    // A1.
                    c.V1 = ram.ReadU8(c.V1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 + c.T3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, prev, c.T3);
                    // The byte is written to T3 + index - 4. There is no check on the column
                    // against the stride.
                    ram.WriteU8(c.V0 - 4u, (byte)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 4u, c.V1);
                    c.V0 = (u32)((int)c.A1 < 9 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)9, c.V0, c.A1);
                } while (c.V0 != 0u);
            }
            // A2 advances after each row, whether or not it was copied, so T0 must also advance by
            // 9 to stay aligned with it.
            prev = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
            c.V0 = (u32)((int)c.A2 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)9, c.V0, c.A2);
            if (c.V0 == 0u) break;
            prev = c.T0;
            c.T0 = c.T0 + 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)9, c.T0, prev);
        }
        prev = c.T0;
        c.T0 = c.T0 + 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)9, c.T0, prev);
        // The angle halfword is read again. The record scan below runs only when it is nonzero.
        c.V0 = (u32)((short)ram.ReadU16(c.S1 + 114u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 114u, c.V0);
        if (c.V0 != 0u)
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // A2 and A0 now hold the two byte values that each record must match: 34 at offset 1
            // and 1 at offset 8.
            c.A2 = 34u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 walks 84 records of 180 bytes each, starting at 0x80060000 - 22456.
            c.V1 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-22456), c.V1, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A2)
                {
                    c.V0 = ram.ReadU8(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A0)
                    {
                        // For a record matching both bytes, the word at offset 128 is set to zero.
                        // Other records are left unchanged.
                        ram.WriteU32(c.V1 + 128u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 128u, 0u);
                    }
                }
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                c.V0 = (u32)((int)c.A1 < 84 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)84, c.V0, c.A1);
                if (c.V0 == 0u) break;
                prev = c.V1;
                c.V1 = c.V1 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, prev);
            }
            prev = c.V1;
            c.V1 = c.V1 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, prev);
        }
        // RA, S1 and S0 are reloaded from SP+112, SP+108 and SP+104 so the caller gets its
        // registers back.
        c.RA = ram.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
        c.S1 = ram.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104u, c.S0);
        prev = c.SP;
        // The stack pointer is raised by 120 to release the frame that holds those saved registers
        // and the 9x9 buffer.
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)120, c.SP, prev);
    }

}
