/*
 * Builds a new table entry from a source structure. func_8010A65C reads the source structure whose
 * address arrives in A0. It computes a position from the source's words at 0x58 and 0x5C, shifting
 * the first by plus or minus 0x300 depending on the byte at offset 6 and the second by -0x1500. It
 * then asks CastlevaniaChronicles_main.func_8002921C for a slot, passing a small stack block. If
 * the slot is not -1, it fills that slot's 180-byte record in the table at 0x8005A848 and calls
 * func_80015C88. When Pgxp.CpuTracking is on, every register and memory change is also reported to
 * PgxpCpu.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A65C(CpuContext c, IMemory m) {
        // The cast throws if the memory passed in is not a PSMemory, so callers must supply that
        // type.
        PSMemory p = (PSMemory)m;
        uint wp;
        uint n = c.SP;
        // The 0x30-byte frame holds a parameter block at SP+0x10..0x18 and saved S0, S1, S2 and RA
        // at 0x20..0x2C. The epilogue restores them from these same offsets.
        c.SP = (uint)(c.SP - 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x30, c.SP, n);
        p.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
        // S1 keeps the source pointer for the whole routine, because A0 is reused as the call
        // argument.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
        p.WriteU32(c.SP + 0x2C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x2C, c.RA);
        p.WriteU32(c.SP + 0x28, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
        c.V1 = p.ReadU8((uint)(c.S1 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte 6 equal to 1 selects an offset of +0x300, and any other value selects -0x300
        // (0xFFFFFD00 in two's complement). For example, 1 gives S0 = 0x300 and 0 gives -0x300.
        if (c.V1 != c.V0) {
            c.S0 = 0xFFFFFD00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        else {
            c.S0 = 0xFFFFFD00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.S0 = 0x300;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        c.V0 = p.ReadU32((uint)(c.S1 + 0x58));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x58, c.V0);
        c.A0 = p.ReadU32((uint)(c.S1 + 0x5C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x5C, c.A0);
        c.V1 = 0x64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The constant 100 becomes the second word of the parameter block passed to func_8002921C.
        p.WriteU32(c.SP + 0x14, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x14, c.V1);
        c.V1 = p.ReadU32((uint)(c.S1 + 0x68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x68, c.V1);
        wp = c.S0;
        uint wp0 = c.V0;
        // S0 now holds the source's word at 0x58 plus the signed offset, which is later written to
        // the new record at 0x58.
        c.S0 = (uint)(c.S0 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, wp, wp0);
        // Adding 0xFF before the arithmetic shift makes the division by 256 round toward zero for
        // negatives. For example, -1 becomes 0 and -256 becomes -1 instead of -1 and -1; 300
        // becomes 1.
        if ((int)c.V1 >= 0) {
            wp = c.A0;
            c.S2 = (uint)(c.A0 - 0x1500);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, -0x1500, c.S2, wp);
        }
        else {
            wp = c.A0;
            c.S2 = (uint)(c.A0 - 0x1500);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, -0x1500, c.S2, wp);
            wp = c.V1;
            c.V1 = (uint)(c.V1 + 0xFF);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xFF, c.V1, wp);
        }
        wp = c.V1;
        c.V0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, wp);
        p.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        // The word at 0x6C is divided by 256 the same way, and only its low byte is stored at
        // SP+0x18.
        c.V0 = p.ReadU32((uint)(c.S1 + 0x6C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x6C, c.V0);
        wp = c.V0;
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(c.V0 + 0xFF);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, wp);
        }
        wp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, wp);
        p.WriteU8(c.SP + 0x18, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.V0);
        wp = c.SP;
        // A0 points at the block: word SP+0x10 (0x68 divided by 256), word SP+0x14 (100) and byte
        // SP+0x18.
        c.A0 = (uint)(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, wp);
        // RA is loaded with the address after the call, matching the value the callee would see in
        // that register.
        c.RA = 0x8010A6D8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A result of -1 skips all record setup and goes straight to the epilogue.
        if (c.V1 == c.V0) {
            c.A0 = 0x7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else {
            c.A0 = 0x7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            wp = c.A2;
            c.A2 = (uint)(c.A2 - 0x57B8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -0x57B8, c.A2, wp);
            wp0 = c.V1;
            // These shifts compute index times 180: index*3, then *15 via (x<<4)-x, then <<2. For
            // example, index 2 gives 360, so the entry is at 0x8005A848+0x168 = 0x8005A9B0.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, wp0);
            wp = c.V0;
            var wp2 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, wp, wp2);
            wp0 = c.V0;
            c.A1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 4, c.A1, wp0);
            wp = c.A1;
            wp2 = c.V0;
            c.A1 = (uint)(c.A1 - c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, wp, wp2);
            wp0 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, wp0);
            wp = c.A1;
            var wp3 = c.A2;
            c.V0 = (uint)(c.A1 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, wp, wp3);
            // The new record copies the source's byte at offset 6, the same byte that chose the
            // offset's sign.
            c.A3 = p.ReadU8((uint)(c.S1 + 6));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V1 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            p.WriteU8((uint)(c.V0 + 3), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3, c.V1);
            c.V1 = 0xA;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            wp = c.A2;
            c.A2 = (uint)(c.A2 + 0x12);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x12, c.A2, wp);
            wp = c.A1;
            wp3 = c.A2;
            // A1 ends up at the new entry plus 0x12, the start of the four halfwords written
            // below.
            c.A1 = (uint)(c.A1 + c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, wp, wp3);
            // The record gets the computed position at 0x58 and 0x5C. The words at 0x60 and 0x64
            // are cleared, the byte at 2 is cleared and the halfword at 0x56 is set to 10.
            p.WriteU32((uint)(c.V0 + 0x58), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 0x58, c.S0);
            p.WriteU32((uint)(c.V0 + 0x5C), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 0x5C, c.S2);
            p.WriteU32((uint)(c.V0 + 0x60), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x60, 0x0);
            p.WriteU32((uint)(c.V0 + 0x64), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x64, 0x0);
            p.WriteU8((uint)(c.V0 + 2), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, (uint)0);
            p.WriteU16((uint)(c.V0 + 0x56), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x56, c.V1);
            p.WriteU8((uint)(c.V0 + 6), (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 6, c.A3);
            c.V0 = 0xFFFFFFF8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The halfwords -8, -4, 16 and 8 are stored truncated to 16 bits, so -8 is written as
            // 0xFFF8.
            p.WriteU16((uint)c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            c.V0 = 0xFFFFFFFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16((uint)(c.A1 + 2), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 2, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16((uint)(c.A1 + 4), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
            c.V0 = 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16((uint)(c.A1 + 6), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 6, c.V0);
            c.RA = 0x8010A760;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // On entry, A0 = 7, A1 = entry+0x12, A2 = table base+0x12 and A3 = the copied byte.
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        // Saved registers are restored from the frame and SP is raised by 0x30, so callers see S0
        // to S2 and RA unchanged.
        c.RA = p.ReadU32((uint)(c.SP + 0x2C));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
        c.S2 = p.ReadU32((uint)(c.SP + 0x28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
        c.S1 = p.ReadU32((uint)(c.SP + 0x24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
        c.S0 = p.ReadU32((uint)(c.SP + 0x20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
        wp = c.SP;
        c.SP = (uint)(c.SP + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, wp);
        return;
    }
}
