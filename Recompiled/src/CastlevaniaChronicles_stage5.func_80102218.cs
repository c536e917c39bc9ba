/*
 * Draws either a 4-by-4 or a 3-by-3 grid of 32-by-32 sprites through GsSortSprite, choosing
 * between them by the byte at offset 8 of the record whose address arrives in A1. If func_80027134
 * returns -1 for that record, nothing is drawn. The method follows the emulated CPU's register
 * conventions: it opens a 0xC8-byte stack frame, saves RA, FP and S0–S7, takes its arguments from
 * A0 and A1, passes callee arguments in A0–A3, and restores everything before it returns. Index
 * bytes for the tiles are copied from fixed tables into the frame, and one sprite record at
 * SP+0x10 is refilled and submitted for each tile, with the shared colour, scale, centre and
 * rotation fields filled in once beforehand. When Pgxp.CpuTracking is on, every step is also
 * reported to PgxpCpu, so its value tracking follows the same registers and memory.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102218(CpuContext cps, IMemory mem) {
        // The cast is needed because the unaligned word helpers (ReadWordLeft/Right,
        // WriteWordLeft/Right) are called on PSMemory. An IMemory of any other concrete type makes
        // this cast throw InvalidCastException.
        var ctx = (PSMemory)mem;

        uint pgxpReg1 = cps.SP;
        // Frame layout: the sprite record is at 0x10–0x33 and the 16 index bytes at 0x38–0x47. The
        // 16-word attribute array is at 0x48–0x87, the 9 index bytes at 0x88–0x90, and the base x
        // and y halfwords at 0x98 and 0x9C. The callee-saved registers go from 0xA0 up to RA at
        // 0xC4.
        cps.SP = cps.SP - 0xC8;
        // Every PgxpCpu call is guarded by Pgxp.CpuTracking and repeats the step just done, using
        // standard register numbers (29 SP, 31 RA, 30 FP, 16–23 S0–S7, 4–7 A0–A3). It passes the
        // new value and the source value so the tracker can follow the data.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0xC8, cps.SP, pgxpReg1); }
        ctx.WriteU32(cps.SP + 0xBC, cps.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, cps.SP + 0xBC, cps.S7); }
        // S7 is stored to the frame first because it is callee-saved. It then holds the incoming
        // A0 for the whole method and is handed, unchanged, as the second argument of every
        // GsSortSprite call.
        cps.S7 = cps.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, cps.S7); }
        ctx.WriteU32(cps.SP + 0xB8, cps.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, cps.SP + 0xB8, cps.S6); }
        // S6 holds the incoming A1, the record base. The code reads it at offsets 8 (grid
        // selector), 0x58 and 0x5C (arguments for func_80028638) and 0x64 (rotation factor).
        cps.S6 = cps.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 5, cps.S6); }
        uint pgxpReg2 = cps.SP;
        cps.A0 = cps.SP + 0x48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x48, cps.A0, pgxpReg2); }
        cps.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, cps.A1); }
        // The upper half 0x8010 is the base for the index table at 0x801000C0, formed in T3 two
        // steps later.
        cps.V0 = 0x80100000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
        ctx.WriteU32(cps.SP + 0xC4, cps.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, cps.SP + 0xC4, cps.RA); }
        ctx.WriteU32(cps.SP + 0xC0, cps.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, cps.SP + 0xC0, cps.FP); }
        ctx.WriteU32(cps.SP + 0xB4, cps.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, cps.SP + 0xB4, cps.S5); }
        ctx.WriteU32(cps.SP + 0xB0, cps.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, cps.SP + 0xB0, cps.S4); }
        ctx.WriteU32(cps.SP + 0xAC, cps.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, cps.SP + 0xAC, cps.S3); }
        ctx.WriteU32(cps.SP + 0xA8, cps.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, cps.SP + 0xA8, cps.S2); }
        ctx.WriteU32(cps.SP + 0xA4, cps.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, cps.SP + 0xA4, cps.S1); }
        ctx.WriteU32(cps.SP + 0xA0, cps.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, cps.SP + 0xA0, cps.S0); }
        uint pgxpReg3 = cps.V0;
        cps.T3 = cps.V0 + 0xC0;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 0xC0, cps.T3, pgxpReg3); }
        // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from an address that need
        // not be 4-aligned: the left part reads at offset +3 and the right part at +0. The
        // WriteWordLeft/Right pairs below store the words the same way.
        cps.T0 = ctx.ReadWordLeft(cps.T0, cps.T3 + 3);
        // Results of partial-word loads are not tracked, so the tracker drops T0 instead of
        // updating it.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        cps.T0 = ctx.ReadWordRight(cps.T0, cps.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        cps.T1 = ctx.ReadWordLeft(cps.T1, cps.T3 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        cps.T1 = ctx.ReadWordRight(cps.T1, cps.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        cps.T2 = ctx.ReadWordLeft(cps.T2, cps.T3 + 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        cps.T2 = ctx.ReadWordRight(cps.T2, cps.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        // The three words just loaded become index bytes 0–11 of the 4-by-4 grid, at SP+0x38 to
        // SP+0x43.
        ctx.WriteWordLeft(cps.SP + 0x3B, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x3B, cps.T0); }
        ctx.WriteWordRight(cps.SP + 0x38, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x38, cps.T0); }
        ctx.WriteWordLeft(cps.SP + 0x3F, cps.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x3F, cps.T1); }
        ctx.WriteWordRight(cps.SP + 0x3C, cps.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x3C, cps.T1); }
        ctx.WriteWordLeft(cps.SP + 0x43, cps.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x43, cps.T2); }
        ctx.WriteWordRight(cps.SP + 0x40, cps.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x40, cps.T2); }
        // The fourth word goes through T0 again after the first three are stored. It completes the
        // 16 bytes, SP+0x44 to SP+0x47, one byte per sprite.
        cps.T0 = ctx.ReadWordLeft(cps.T0, cps.T3 + 15);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        cps.T0 = ctx.ReadWordRight(cps.T0, cps.T3 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        ctx.WriteWordLeft(cps.SP + 0x47, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x47, cps.T0); }
        ctx.WriteWordRight(cps.SP + 0x44, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x44, cps.T0); }
        cps.A2 = 0x40;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, cps.A2); }
        // RA receives the return address a callee would see. The C# call returns to the next line
        // no matter what this value is.
        cps.RA = 0x801022A8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
        CastlevaniaChronicles_main.func_80046350(cps, mem);
        cps.V0 = 0x800000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
        ctx.WriteU32(cps.SP + 0x54, cps.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x54, cps.V0); }
        ctx.WriteU32(cps.SP + 0x74, cps.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x74, cps.V0); }
        ctx.WriteU32(cps.SP + 0x84, cps.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x84, cps.V0); }
        cps.V0 = 0x80100000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
        uint pgxpReg4 = cps.V0;
        // The second table, at 0x801000D0, is copied as two unaligned words plus one byte. That
        // gives the 9 index bytes SP+0x88 to SP+0x90 for the 3-by-3 grid.
        cps.T3 = cps.V0 + 0xD0;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 0xD0, cps.T3, pgxpReg4); }
        cps.T0 = ctx.ReadWordLeft(cps.T0, cps.T3 + 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        cps.T0 = ctx.ReadWordRight(cps.T0, cps.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        cps.T1 = ctx.ReadWordLeft(cps.T1, cps.T3 + 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        cps.T1 = ctx.ReadWordRight(cps.T1, cps.T3 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        cps.T2 = (uint)(int)(sbyte)ctx.ReadU8(cps.T3 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        ctx.WriteWordLeft(cps.SP + 0x8B, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x8B, cps.T0); }
        ctx.WriteWordRight(cps.SP + 0x88, cps.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x88, cps.T0); }
        ctx.WriteWordLeft(cps.SP + 0x8F, cps.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x8F, cps.T1); }
        ctx.WriteWordRight(cps.SP + 0x8C, cps.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x8C, cps.T1); }
        ctx.WriteU8(cps.SP + 0x90, (byte)cps.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x90, cps.T2); }
        // func_80027134 receives the record base in A0.
        cps.A0 = cps.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, cps.A0); }
        cps.RA = 0x801022F0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
        CastlevaniaChronicles_main.func_80027134(cps, mem);
        cps.V1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, cps.V1); }
        if (cps.V0 == cps.V1) {
            cps.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
        } else {
            cps.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
            // 0x80060000 + 0xFFFF931C wraps in 32-bit arithmetic to 0x8005931C. If the halfword
            // there is zero, r, g and b at SP+0x24–0x26 all become 0x80. Any other value gives
            // 0x97, 0x67 and 0x40.
            uint address1 = cps.V0 + 0xFFFF931C;
            cps.V0 = ctx.ReadU16(address1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, cps.V0); }
            if (cps.V0 == 0) {
                cps.V0 = 0x97;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                cps.V0 = 0x80;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                ctx.WriteU8(cps.SP + 0x24, (byte)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x24, cps.V0); }
                ctx.WriteU8(cps.SP + 0x25, (byte)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x25, cps.V0); }
            } else {
                cps.V0 = 0x97;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                ctx.WriteU8(cps.SP + 0x24, (byte)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x24, cps.V0); }
                cps.V0 = 0x67;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                ctx.WriteU8(cps.SP + 0x25, (byte)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x25, cps.V0); }
                cps.V0 = 0x40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            }
            ctx.WriteU8(cps.SP + 0x26, (byte)cps.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x26, cps.V0); }
            // scalex (SP+0x2C) and scaley (SP+0x2E) both become 0x1000, which is 1.0 in the
            // library's fixed-point scale where 4096 means one.
            cps.V0 = 0x1000;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            ctx.WriteU16(cps.SP + 0x2E, (ushort)cps.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x2E, cps.V0); }
            ctx.WriteU16(cps.SP + 0x2C, (ushort)cps.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x2C, cps.V0); }
            cps.V1 = ctx.ReadU8(cps.S6 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            cps.V0 = 0x81;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            if (cps.V1 != cps.V0) {
                cps.V0 = 0x80;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            } else {
                cps.V0 = 0x80;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                // The centre fields cx and cy are set to 0x3C0 (SP+0x20) and 0 (SP+0x22) for every
                // sprite of this grid.
                cps.V0 = 0x3C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                ctx.WriteU16(cps.SP + 0x20, (ushort)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x20, cps.V0); }
                cps.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
                cps.V1 = ctx.ReadU32(cps.V0 + 0xFFFF92F8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, cps.V0 + 0xFFFF92F8, cps.V1); }
                ctx.WriteU16(cps.SP + 0x22, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, cps.SP + 0x22, 0); }
                cps.V0 = ctx.ReadU32(cps.S6 + 0x64);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, cps.S6 + 0x64, cps.V0); }
                // The operands are cast to int before widening, which makes this a signed 64-bit
                // product. Its low and high halves go to LO and HI.
                long temp_prod = (long)(int)cps.V1 * (long)(int)cps.V0;
                cps.LO = (uint)temp_prod;
                cps.HI = (uint)(temp_prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, cps.HI, cps.LO, cps.V1, cps.V0, true); }
                cps.V1 = cps.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, cps.V1, cps.LO); }
                cps.V0 = 0x2AAA0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
                uint pgxpRDV22 = cps.V0;
                cps.V0 |= 0xAAAB;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0xAAAB, cps.V0, pgxpRDV22); }
                long temp_prod_2 = (long)(int)cps.V1 * (long)(int)cps.V0;
                cps.LO = (uint)temp_prod_2;
                cps.HI = (uint)(temp_prod_2 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, cps.HI, cps.LO, cps.V1, cps.V0, true); }
                // func_80028638 gets the words at S6+0x58 and S6+0x5C in A0/A1 and the addresses
                // SP+0x98 and SP+0x9C in A2/A3. The loops below read the halfwords at those two
                // addresses as each sprite's x and y.
                cps.A2 = cps.SP + 0x98;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 0x98, cps.A2, cps.SP); }
                cps.A3 = cps.SP + 0x9C;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 0x9C, cps.A3, cps.SP); }
                // S2 is the running index into both the index bytes and the attribute array. It is
                // not reset for each row, so it counts 0 to 15 across the whole grid. S4 counts
                // rows.
                cps.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, cps.S2); }
                cps.S4 = cps.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, cps.S4); }
                // FP holds 0x40, the starting mx of every row, and S3 holds the current row's my.
                // Both step down by 0x20, giving 0x40, 0x20, 0 and -0x20.
                cps.FP = 0x40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(30, cps.FP); }
                uint temp_lo = cps.V1;
                cps.V1 = (uint)((int)cps.V1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, cps.V1, temp_lo); }
                cps.T4 = cps.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, cps.T4, cps.HI); }
                cps.V0 = (uint)((int)cps.T4 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 12, 3, cps.V0, cps.T4); }
                uint temp_v0_1 = cps.V0;
                cps.V0 = cps.V0 - cps.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, cps.V0, temp_v0_1, cps.V1); }
                uint temp_v0_2 = cps.V0;
                // The quotient shifted left by 14 is stored as the rotate field at SP+0x30. For
                // the quotient 2 in the example above it becomes 0x8000. One value is shared by
                // all 16 sprites.
                cps.V0 = cps.V0 << 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 14, cps.V0, temp_v0_2); }
                ctx.WriteU32(cps.SP + 0x30, cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x30, cps.V0); }
                cps.A0 = ctx.ReadU32(cps.S6 + 0x58);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, cps.S6 + 0x58, cps.A0); }
                cps.A1 = ctx.ReadU32(cps.S6 + 0x5C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, cps.S6 + 0x5C, cps.A1); }
                cps.S3 = cps.FP;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 30, cps.S3); }
                cps.RA = 0x801023B8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
                CastlevaniaChronicles_main.func_80028638(cps, mem);
                // Row loop: it restarts the column count S0, copies the row's my into S5 and
                // reloads the starting mx into S1.
                while (true) {
                    // Interrupts.Poll runs at the top of each pass of every loop in this method.
                    Interrupts.Poll(cps, mem);
                    cps.S0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, cps.S0); }
                    cps.S5 = cps.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 19, cps.S5); }
                    cps.S1 = cps.FP;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 30, cps.S1); }
                    uint pgxpReg30 = cps.SP;
                    cps.A0 = cps.SP + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg30); }
                    // Column loop: it fills the sprite record at SP+0x10 for one tile and submits
                    // it.
                    while (true) {
                        Interrupts.Poll(cps, mem);
                        uint temp_s2 = cps.S2;
                        cps.V0 = cps.S2 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, cps.V0, temp_s2); }
                        uint temp_sp = cps.SP;
                        uint temp_v0_3 = cps.V0;
                        cps.V0 = temp_sp + temp_v0_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, cps.V0, temp_sp, temp_v0_3); }
                        cps.A1 = cps.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, cps.A1); }
                        uint pgxpReg31 = cps.SP;
                        // V1 points at this sprite's index byte, SP+0x38+S2, which is read three
                        // times below. S2 is advanced only after the address is formed.
                        cps.V1 = cps.SP + 0x38;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 0x38, cps.V1, pgxpReg31); }
                        uint temp_v1 = cps.V1;
                        cps.V1 = cps.V1 + cps.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, cps.V1, temp_v1, cps.S2); }
                        uint address2 = cps.V0 + 0x48;
                        cps.V0 = ctx.ReadU32(address2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address2, cps.V0); }
                        cps.A2 = 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, cps.A2); }
                        ctx.WriteU32(cps.SP + 0x10, cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x10, cps.V0); }
                        cps.V0 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint temp_s2_2 = cps.S2;
                        cps.S2 = cps.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 0x1, cps.S2, temp_s2_2); }
                        uint temp_v0_4 = cps.V0;
                        // tpage (SP+0x1C) is the index byte's top two bits plus 4. u (SP+0x1E) is
                        // its low three bits times 32, and v (SP+0x1F) is bits 3–5 times 32. For
                        // example, 0x5B gives tpage 5, u 96 and v 96.
                        cps.V0 = cps.V0 >> 6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, cps.V0, temp_v0_4); }
                        uint temp_v0_5 = cps.V0;
                        cps.V0 = cps.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x4, cps.V0, temp_v0_5); }
                        ctx.WriteU16(cps.SP + 0x1C, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x1C, cps.V0); }
                        cps.V0 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // x is the same halfword from SP+0x98 for every sprite. Tiles differ only
                        // in their mx/my offsets and in tpage/u/v.
                        cps.A3 = ctx.ReadU16(cps.SP + 0x98);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, cps.SP + 0x98, cps.A3); }
                        uint temp_v0_6 = cps.V0;
                        cps.V0 = cps.V0 & 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 7, cps.V0, temp_v0_6); }
                        uint temp_v0_7 = cps.V0;
                        cps.V0 = cps.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, cps.V0, temp_v0_7); }
                        ctx.WriteU8(cps.SP + 0x1E, (byte)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x1E, cps.V0); }
                        cps.V1 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        cps.V0 = ctx.ReadU16(cps.SP + 0x9C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, cps.SP + 0x9C, cps.V0); }
                        uint temp_s0 = cps.S0;
                        cps.S0 = cps.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x1, cps.S0, temp_s0); }
                        // mx is stored before S1 steps down by 0x20, so the four columns get 0x40,
                        // 0x20, 0 and -0x20.
                        ctx.WriteU16(cps.SP + 0x28, (ushort)cps.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, cps.SP + 0x28, cps.S1); }
                        uint temp_s1 = cps.S1;
                        cps.S1 = cps.S1 - 0x20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, -0x20, cps.S1, temp_s1); }
                        ctx.WriteU16(cps.SP + 0x2A, (ushort)cps.S5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, cps.SP + 0x2A, cps.S5); }
                        ctx.WriteU16(cps.SP + 0x14, (ushort)cps.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, cps.SP + 0x14, cps.A3); }
                        uint temp_v0_8 = cps.V0;
                        // y is the halfword from SP+0x9C plus A2 (0x10). A2 also serves as the
                        // third GsSortSprite argument.
                        cps.V0 = cps.V0 + cps.A2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, cps.V0, temp_v0_8, cps.A2); }
                        ctx.WriteU16(cps.SP + 0x16, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x16, cps.V0); }
                        // 0x20 is stored as both w (SP+0x18) and h (SP+0x1A), a 32-by-32 tile.
                        cps.V0 = 0x20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                        uint temp_v1_2 = cps.V1;
                        // Shifting left by 2 and masking with 0xE0 puts the byte's bits 3–5 into
                        // bits 5–7, which is the v value.
                        cps.V1 = cps.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, cps.V1, temp_v1_2); }
                        uint temp_v1_3 = cps.V1;
                        cps.V1 = cps.V1 & 0xE0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0xE0, cps.V1, temp_v1_3); }
                        ctx.WriteU16(cps.SP + 0x18, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x18, cps.V0); }
                        ctx.WriteU16(cps.SP + 0x1A, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x1A, cps.V0); }
                        ctx.WriteU8(cps.SP + 0x1F, (byte)cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x1F, cps.V1); }
                        cps.RA = 0x80102450;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
                        // Arguments: A0 = SP+0x10 (the sprite record), A1 = S7, A2 = 0x10.
                        CastlevaniaChronicles_main.GsSortSprite(cps, mem);
                        uint temp_s0_2 = cps.S0;
                        // S0 was incremented before the call, so the row ends after its fourth
                        // sprite.
                        cps.V0 = (uint)((int)cps.S0 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 4, cps.V0, temp_s0_2); }
                        if (cps.V0 == 0) {
                            break;
                        }
                        // A0 is reloaded because the callee may change argument registers. The
                        // counters live in S registers, which the convention requires callees to
                        // preserve.
                        uint pgxpReg32 = cps.SP;
                        cps.A0 = cps.SP + 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg32); }
                    }
                    uint pgxpReg33 = cps.SP;
                    cps.A0 = cps.SP + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg33); }
                    uint temp_s4 = cps.S4;
                    cps.S4 = cps.S4 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 0x1, cps.S4, temp_s4); }
                    uint temp_s4_2 = cps.S4;
                    cps.V0 = (uint)((int)cps.S4 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, 4, cps.V0, temp_s4_2); }
                    if (cps.V0 == 0) {
                        break;
                    }
                    uint temp_s3 = cps.S3;
                    cps.S3 = cps.S3 - 0x20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -0x20, cps.S3, temp_s3); }
                }
                uint temp_s3_2 = cps.S3;
                cps.S3 = cps.S3 - 0x20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -0x20, cps.S3, temp_s3_2); }
                cps.V1 = ctx.ReadU8(cps.S6 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                cps.V0 = 0x80;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            }
            // The 3-by-3 grid is drawn only when the selector byte equals 0x80. Coming from the
            // 0x81 path, it is drawn only if the byte now reads 0x80.
            if (cps.V1 != cps.V0) {
                cps.V0 = 0x3C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
            } else {
                cps.V0 = 0x3C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                // The centre fields are written again because this grid can be reached without the
                // block above having run.
                ctx.WriteU16(cps.SP + 0x20, (ushort)cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x20, cps.V0); }
                cps.V0 = 0x80060000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
                cps.V1 = ctx.ReadU32(cps.V0 + 0xFFFF92F8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, cps.V0 + 0xFFFF92F8, cps.V1); }
                // Here the attribute word is written once, with 0, before the loops, instead of
                // being copied per sprite as in the 4-by-4 grid.
                ctx.WriteU32(cps.SP + 0x10, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, cps.SP + 0x10, 0); }
                ctx.WriteU16(cps.SP + 0x22, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, cps.SP + 0x22, 0); }
                cps.V0 = ctx.ReadU32(cps.S6 + 0x64);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, cps.S6 + 0x64, cps.V0); }
                long temp_prod_3 = (long)(int)cps.V1 * (long)(int)cps.V0;
                cps.LO = (uint)temp_prod_3;
                cps.HI = (uint)(temp_prod_3 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, cps.HI, cps.LO, cps.V1, cps.V0, true); }
                cps.V1 = cps.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, cps.V1, cps.LO); }
                cps.V0 = 0x2AAA0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, cps.V0); }
                uint pgxpRDV22_2 = cps.V0;
                cps.V0 |= 0xAAAB;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0xAAAB, cps.V0, pgxpRDV22_2); }
                long temp_prod_4 = (long)(int)cps.V1 * (long)(int)cps.V0;
                cps.LO = (uint)temp_prod_4;
                cps.HI = (uint)(temp_prod_4 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, cps.HI, cps.LO, cps.V1, cps.V0, true); }
                cps.A2 = cps.SP + 0x98;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 0x98, cps.A2, cps.SP); }
                cps.A3 = cps.SP + 0x9C;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 0x9C, cps.A3, cps.SP); }
                cps.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, cps.S2); }
                cps.S4 = cps.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, cps.S4); }
                // S5 = 0x2C is the starting mx and my. Steps of -0x20 give 0x2C, 0x0C and -0x14
                // for both columns and rows.
                cps.S5 = 0x2C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, cps.S5); }
                uint temp_lo_2 = cps.V1;
                cps.V1 = (uint)((int)cps.V1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, cps.V1, temp_lo_2); }
                cps.T4 = cps.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(12, cps.T4, cps.HI); }
                cps.V0 = (uint)((int)cps.T4 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 12, 3, cps.V0, cps.T4); }
                uint temp_v0_9 = cps.V0;
                cps.V0 = cps.V0 - cps.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, cps.V0, temp_v0_9, cps.V1); }
                uint temp_v0_10 = cps.V0;
                cps.V0 = cps.V0 << 14;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 14, cps.V0, temp_v0_10); }
                ctx.WriteU32(cps.SP + 0x30, cps.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, cps.SP + 0x30, cps.V0); }
                cps.A0 = ctx.ReadU32(cps.S6 + 0x58);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, cps.S6 + 0x58, cps.A0); }
                cps.A1 = ctx.ReadU32(cps.S6 + 0x5C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, cps.S6 + 0x5C, cps.A1); }
                cps.S3 = cps.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 21, cps.S3); }
                cps.RA = 0x801024E8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
                CastlevaniaChronicles_main.func_80028638(cps, mem);
                while (true) {
                    Interrupts.Poll(cps, mem);
                    cps.S0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, cps.S0); }
                    cps.S1 = cps.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 21, cps.S1); }
                    uint pgxpReg34 = cps.SP;
                    cps.A0 = cps.SP + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg34); }
                    while (true) {
                        Interrupts.Poll(cps, mem);
                        cps.A1 = cps.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, cps.A1); }
                        uint pgxpReg35 = cps.SP;
                        // Index bytes come from SP+0x88+S2. S2 runs from 0 to 8 over the nine
                        // sprites and is not reset between rows.
                        cps.V1 = cps.SP + 0x88;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 0x88, cps.V1, pgxpReg35); }
                        uint temp_v1_4 = cps.V1;
                        cps.V1 = cps.V1 + cps.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, cps.V1, temp_v1_4, cps.S2); }
                        cps.A2 = 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, cps.A2); }
                        cps.V0 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint temp_s2_3 = cps.S2;
                        cps.S2 = cps.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 0x1, cps.S2, temp_s2_3); }
                        uint temp_v0_11 = cps.V0;
                        cps.V0 = cps.V0 >> 6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, cps.V0, temp_v0_11); }
                        uint temp_v0_12 = cps.V0;
                        cps.V0 = cps.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x4, cps.V0, temp_v0_12); }
                        ctx.WriteU16(cps.SP + 0x1C, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x1C, cps.V0); }
                        cps.V0 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        cps.A3 = ctx.ReadU16(cps.SP + 0x98);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, cps.SP + 0x98, cps.A3); }
                        uint temp_v0_13 = cps.V0;
                        cps.V0 = cps.V0 & 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 7, cps.V0, temp_v0_13); }
                        uint temp_v0_14 = cps.V0;
                        cps.V0 = cps.V0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, cps.V0, temp_v0_14); }
                        ctx.WriteU8(cps.SP + 0x1E, (byte)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x1E, cps.V0); }
                        cps.V1 = ctx.ReadU8(cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        cps.V0 = ctx.ReadU16(cps.SP + 0x9C);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, cps.SP + 0x9C, cps.V0); }
                        uint temp_s0_3 = cps.S0;
                        cps.S0 = cps.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x1, cps.S0, temp_s0_3); }
                        ctx.WriteU16(cps.SP + 0x28, (ushort)cps.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, cps.SP + 0x28, cps.S1); }
                        uint temp_s1_2 = cps.S1;
                        cps.S1 = cps.S1 - 0x20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, -0x20, cps.S1, temp_s1_2); }
                        ctx.WriteU16(cps.SP + 0x2A, (ushort)cps.S3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, cps.SP + 0x2A, cps.S3); }
                        ctx.WriteU16(cps.SP + 0x14, (ushort)cps.A3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, cps.SP + 0x14, cps.A3); }
                        uint temp_v0_15 = cps.V0;
                        // y is offset by 0x18 here instead of 0x10. A2 still holds 0x10 as the
                        // third GsSortSprite argument.
                        cps.V0 = cps.V0 + 0x18;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x18, cps.V0, temp_v0_15); }
                        ctx.WriteU16(cps.SP + 0x16, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x16, cps.V0); }
                        cps.V0 = 0x20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, cps.V0); }
                        uint temp_v1_5 = cps.V1;
                        cps.V1 = cps.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, cps.V1, temp_v1_5); }
                        uint temp_v1_6 = cps.V1;
                        cps.V1 = cps.V1 & 0xE0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0xE0, cps.V1, temp_v1_6); }
                        ctx.WriteU16(cps.SP + 0x18, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x18, cps.V0); }
                        ctx.WriteU16(cps.SP + 0x1A, (ushort)cps.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, cps.SP + 0x1A, cps.V0); }
                        ctx.WriteU8(cps.SP + 0x1F, (byte)cps.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(cps.SP + 0x1F, cps.V1); }
                        cps.RA = 0x8010256C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, cps.RA); }
                        CastlevaniaChronicles_main.GsSortSprite(cps, mem);
                        uint temp_s0_4 = cps.S0;
                        cps.V0 = (uint)((int)cps.S0 < 3 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 3, cps.V0, temp_s0_4); }
                        if (cps.V0 == 0) {
                            break;
                        }
                        uint pgxpReg36 = cps.SP;
                        cps.A0 = cps.SP + 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg36); }
                    }
                    uint pgxpReg37 = cps.SP;
                    cps.A0 = cps.SP + 0x10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, cps.A0, pgxpReg37); }
                    uint temp_s4_3 = cps.S4;
                    cps.S4 = cps.S4 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 0x1, cps.S4, temp_s4_3); }
                    uint temp_s4_4 = cps.S4;
                    cps.V0 = (uint)((int)cps.S4 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, 3, cps.V0, temp_s4_4); }
                    if (cps.V0 == 0) {
                        break;
                    }
                    uint temp_s3_3 = cps.S3;
                    cps.S3 = cps.S3 - 0x20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -0x20, cps.S3, temp_s3_3); }
                }
                uint temp_s3_4 = cps.S3;
                cps.S3 = cps.S3 - 0x20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -0x20, cps.S3, temp_s3_4); }
            }
        }
        // The callee-saved registers are restored from the slots written in the prologue. SP is
        // restored last because every load here is addressed relative to it.
        cps.RA = ctx.ReadU32(cps.SP + 0xC4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, cps.SP + 0xC4, cps.RA); }
        cps.FP = ctx.ReadU32(cps.SP + 0xC0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, cps.SP + 0xC0, cps.FP); }
        cps.S7 = ctx.ReadU32(cps.SP + 0xBC);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, cps.SP + 0xBC, cps.S7); }
        cps.S6 = ctx.ReadU32(cps.SP + 0xB8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, cps.SP + 0xB8, cps.S6); }
        cps.S5 = ctx.ReadU32(cps.SP + 0xB4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, cps.SP + 0xB4, cps.S5); }
        cps.S4 = ctx.ReadU32(cps.SP + 0xB0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, cps.SP + 0xB0, cps.S4); }
        cps.S3 = ctx.ReadU32(cps.SP + 0xAC);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, cps.SP + 0xAC, cps.S3); }
        cps.S2 = ctx.ReadU32(cps.SP + 0xA8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, cps.SP + 0xA8, cps.S2); }
        cps.S1 = ctx.ReadU32(cps.SP + 0xA4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, cps.SP + 0xA4, cps.S1); }
        cps.S0 = ctx.ReadU32(cps.SP + 0xA0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, cps.SP + 0xA0, cps.S0); }
        uint pgxpReg38 = cps.SP;
        cps.SP = cps.SP + 0xC8;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0xC8, cps.SP, pgxpReg38); }
        return;
    }
}
