/*
 * Initializes an object whose address arrives in A0. It first calls func_80029768 and treats the
 * result as a signed slot index. When the index is non-negative, it fills the object's state
 * bytes, signed halfwords and word fields, then sets up the matching 180-byte entry of a table
 * based at 0x8005A848 and copies the object's words at offsets 88 and 92 into that entry. A
 * negative index instead clears only the bytes at offsets 2, 3 and 4. S0 and RA are kept in a
 * 24-byte stack frame, and each register or memory step is repeated to the PgxpCpu tracker
 * whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80110F18(CpuContext c, IMemory m) {
        // The concrete PSMemory is used for this method's own reads and writes, while the original
        // IMemory m is passed unchanged to the callee.
        var mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 24-byte frame with saved S0 at SP+16 and saved RA at SP+20; both branches
        // fall through to the restore at the end, which pops exactly these 24 bytes.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked(-24), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The object pointer moves into callee-saved S0 because the call below may overwrite A0,
        // and every later field access is relative to S0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the address a MIPS jal would leave, so the callee sees a normal return
        // address.
        c.RA = 0x80110F2Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        // The comparison is signed, so any result with the top bit set counts as negative and
        // takes the short clearing branch.
        if ((int)c.A2 >= (int)(0u)) {
            c.V0 = unchecked((uint)(20));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A3 = unchecked((uint)(1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU8(c.S0 + 2, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
            c.V0 = unchecked((uint)(3));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 3, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            // These shifts, adds and subtracts compute index*180 without a multiply: 3*index, then
            // 48*index, then 45*index, then 180*index. For index 2 the steps give 6, 96, 90 and
            // finally 360.
            uint slotShiftSrc = c.A2; c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, slotShiftSrc);
            uint addLhs = c.V0; uint addRhs = c.A2; c.V0 = addLhs + addRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, addLhs, addRhs);
            uint tripleShiftSrc = c.V0; c.A0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, tripleShiftSrc);
            uint subLhs = c.A0; uint subRhs = c.V0; c.A0 = subLhs - subRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, subLhs, subRhs);
            uint offsetShiftSrc = c.A0; c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, offsetShiftSrc);
            // V1 is built as 0x80060000 - 22456 = 0x8005A848, the base of the table whose entry is
            // chosen by the 180*index offset.
            c.V1 = unchecked((uint)(0x8006 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tableBase = c.V1; c.V1 = c.V1 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked(-22456), c.V1, tableBase);
            // The object's word at offset 88 is read here because the signed comparison below
            // tests it against a global word.
            c.A1 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
            c.V0 = unchecked((uint)(0x8006 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.S0 + 84, unchecked((ushort)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
            mem.WriteU8(c.S0 + 5, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            mem.WriteU8(c.S0 + 4, unchecked((byte)(c.A3)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.A3);
            mem.WriteU8(c.S0 + 11, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11, 0);
            // The global word read here sits at 0x80060000 - 22520 = 0x8005A808.
            uint address = c.V0 - 22520;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            // Signed less-than: V0 becomes 1 only when the global word is smaller than the
            // object's word at offset 88.
            uint sltLhs = c.V0; uint sltRhs = c.A1; c.V0 = (int)sltLhs < (int)sltRhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, sltLhs, sltRhs);
            // If the global word is greater than or equal to the object's word, byte 6 becomes 1;
            // otherwise it becomes 0. Both branches compute the same entry address base +
            // 180*index into A0.
            if (c.V0 == 0) {
                uint entryOffset = c.A0; uint entryBase = c.V1; c.A0 = entryOffset + entryBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, entryOffset, entryBase);
                mem.WriteU8(c.S0 + 6, unchecked((byte)(c.A3)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.A3);
            } else {
                uint entryOffset = c.A0; uint entryBase = c.V1; c.A0 = entryOffset + entryBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, entryOffset, entryBase);
                mem.WriteU8(c.S0 + 6, unchecked((byte)(0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
            }
            // The value 4 is stored into two separate words, at offsets 120 and 128.
            c.V0 = unchecked((uint)(4));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            mem.WriteU32(c.S0 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
            c.V0 = unchecked((uint)(2));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 16, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
            // Negative constants are stored as 16-bit two's complement, so -9 becomes 0xFFF7 and
            // -25 becomes 0xFFE7.
            c.V0 = unchecked((uint)(-9));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 18, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            c.V0 = unchecked((uint)(-25));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 20, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
            c.V0 = unchecked((uint)(19));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 22, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
            c.V0 = unchecked((uint)(50));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 24, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
            c.V0 = unchecked((uint)(-11));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 26, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26, c.V0);
            c.V0 = unchecked((uint)(-8));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 28, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 28, c.V0);
            c.V0 = unchecked((uint)(22));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 30, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 30, c.V0);
            c.V0 = unchecked((uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 32, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32, c.V0);
            // The value 255 stays in V0 while the zero words are written, and it is stored into
            // byte 1 of the table entry further down.
            c.V0 = unchecked((uint)(255));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 116, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
            mem.WriteU32(c.S0 + 124, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0);
            mem.WriteU32(c.S0 + 132, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
            mem.WriteU32(c.S0 + 136, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136, 0);
            // Only the low byte of the index is kept at offset 10, so any index above 255 would be
            // truncated here.
            mem.WriteU8(c.S0 + 10, unchecked((byte)(c.A2)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.A2);
            // Writes to the table entry go through A0, the base + 180*index address computed in
            // the branch above, and not through S0.
            mem.WriteU8(c.A0 + 1, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 1, c.V0);
            c.V0 = unchecked((uint)(1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 16, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16, 0);
            mem.WriteU8(c.A0 + 4, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
            mem.WriteU8(c.A0 + 3, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, 0);
            // The words at offsets 88 and 92 are copied from the object into the same offsets of
            // the table entry.
            c.V0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            mem.WriteU32(c.A0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            mem.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92, c.V0);
        } else {
            // On a negative index only bytes 2, 4 and 3 are cleared. The table is not touched, and
            // V0 is left holding 20.
            c.V0 = unchecked((uint)(20));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 2, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
            mem.WriteU8(c.S0 + 4, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            mem.WriteU8(c.S0 + 3, unchecked((byte)(0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
        }
        // RA and S0 are restored from the frame and SP is raised by 24, returning the caller's
        // registers on both paths.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint frameSp = c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked(24), c.SP, frameSp);
}
}
