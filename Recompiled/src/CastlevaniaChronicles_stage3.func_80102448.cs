/*
 * Fills a primitive block at SP+16 from packed 16-bit table entries and passes it to GsSortPoly.
 * It does this once for the entry already at S0, then for a strip of 31 further entries once S1
 * reaches 31. The first pass completes a block whose other fields were set before entry. It then
 * either branches to func_801023D8 while S1 is below 31, or falls into the strip loop. Each entry
 * yields byte pairs from its low three bits and from bits 3 to 5, plus a halfword from bits 6 and
 * up, and the GetClut result is stored at SP+30. Registers S0 to S3 carry state across calls, and
 * the 88-byte frame is popped only on the fall-through exit.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102448_stage3(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory, so any other IMemory throws InvalidCastException
        // here. prev and other hold a register's value before an operation, because the tracking
        // calls need both the old and the new value.
        PSMemory p = (PSMemory)m;
        uint prev;
        uint other;

        // V0 arrives from the caller and becomes V0*32+31, and only its low byte is kept. For
        // example, 3 gives 127, while 8 gives 287, which wraps to 31.
        prev = c.V0;
        c.V0 <<= 5;
        // When Pgxp.CpuTracking is set, each operation is mirrored to PgxpCpu using MIPS register
        // numbers: 2 is V0, 3 is V1, 4 to 6 are A0 to A2, 16 to 19 are S0 to S3, 29 is SP and 31
        // is RA. Byte stores only invalidate the tracked memory rather than recording a value.
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        prev = c.V0;
        c.V0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
        p.WriteU8(c.SP + 36, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);

        // Shifting left by 2 and masking with 224 moves bits 3 to 5 of the entry into bits 5 to 7.
        // For entry 0x00CD, 0x334 & 0xE0 gives 32, and adding 16 stores 48 at SP+37.
        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        prev = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 &= 224;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
        prev = c.V0;
        c.V0 += 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
        p.WriteU8(c.SP + 37, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);

        // The low three bits times 32 give 0 to 224. For entry 0x00CD this is 5*32 = 160.
        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        prev = c.V0;
        c.V0 &= 7;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
        prev = c.V0;
        c.V0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        p.WriteU8(c.SP + 44, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.V0);

        // This is the bits 3 to 5 field plus 31, so 0x00CD gives 63.
        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        prev = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 &= 224;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
        prev = c.V0;
        c.V0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
        p.WriteU8(c.SP + 45, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);

        // S1 counts finished blocks and is checked against 31 after the GsSortPoly call. The byte
        // is the low field plus 31, so 0x00CD gives 191.
        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        prev = c.S1;
        c.S1 += 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
        prev = c.V0;
        c.V0 &= 7;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
        prev = c.V0;
        c.V0 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        prev = c.V0;
        c.V0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
        p.WriteU8(c.SP + 52, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.V0);

        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        // A0 is set here as GetClut's first argument, because the V0 arithmetic that follows never
        // touches it.
        c.A0 = 0x3C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        prev = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 &= 224;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
        prev = c.V0;
        c.V0 += 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
        p.WriteU8(c.SP + 53, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);

        // S2 advances by 32 for the next block's x offset. Bits 6 and up plus 4 are stored as a
        // halfword, so 0x00CD gives 3+4 = 7. A 16-bit read shifted right by 6 is at most 1023, so
        // the sum fits.
        c.V0 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        prev = c.S2;
        c.S2 += 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)32, c.S2, prev);
        prev = c.V0;
        c.V0 >>= 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, prev);
        prev = c.V0;
        c.V0 += 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prev);
        p.WriteU16(c.SP + 38, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);

        // A1 receives the raw entry as GetClut's second argument. S0 then steps 4 bytes, so only
        // the first halfword of each 4-byte entry is ever read.
        c.A1 = p.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
        prev = c.S0;
        c.S0 += 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
        // RA is loaded with the call site's return address before each call, matching what a jal
        // would leave for the callee.
        c.RA = 0x801024E8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GetClut(c, m);

        // GsSortPoly receives the block address in A0, S3 in A1 and 9 in A2. GetClut's V0 result
        // has to be stored at SP+30 before the call so that it becomes part of the block.
        prev = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        p.WriteU16(c.SP + 30, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
        c.RA = 0x801024FC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortPoly(c, m);

        prev = c.S1;
        // This is a signed compare, so while S1 is below 31 control continues in func_801023D8 and
        // returns without restoring registers or popping the frame.
        c.V0 = (uint)((int)c.S1 < 31 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)31, c.V0, prev);
        if (c.V0 != 0) {
            // V0 is set to 0x80110000 on both branches, so func_801023D8 starts with the same V0
            // as the fall-through path.
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            func_801023D8(c, m);
            return;
        }

        // S1 restarts at 0 as the strip counter. S0 points 0x126E bytes past the word stored at
        // 0x801127D8, and S2 starts at -80 as a signed offset.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        uint address = c.V0 + 0x27D8;
        c.V0 = p.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        c.S2 = 0xFFFFFFB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        prev = c.V0;
        c.S0 = c.V0 + 0x126E;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)4718, c.S0, prev);

        // Starting from S1 = 0, the loop makes 31 passes. Pass i uses S2 = -80+32i, so the x
        // offsets run from -80 up to 880.
        do {
            // Interrupts are polled once per pass, before any of the pass's memory work.
            Interrupts.Poll(c, m);

            // The base x at SP+56 and base y at SP+60 are reread on every pass. Each pass sets x0
            // = base x + S2, x1 = x0+32, y0 = base y+40 and y1 = base y+72. For example, base x
            // 100 with S2 = -80 gives x0 = 20 and x1 = 52.
            c.V0 = p.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = p.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            prev = c.V0;
            other = c.S2;
            c.V0 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, prev, other);
            prev = c.V1;
            c.A0 = c.V1 + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)40, c.A0, prev);
            prev = c.V0;
            c.A1 = c.V0 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)32, c.A1, prev);
            prev = c.V1;
            c.V1 += 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)72, c.V1, prev);

            // The corners go to (x0,y0) at 24/26, (x1,y0) at 32/34, (x0,y1) at 40/42 and (x1,y1)
            // at 48/50. Each halfword write keeps only the low 16 bits.
            p.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            p.WriteU16(c.SP + 26, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26, c.A0);
            p.WriteU16(c.SP + 32, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 32, c.A1);
            p.WriteU16(c.SP + 34, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 34, c.A0);
            p.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            p.WriteU16(c.SP + 42, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
            p.WriteU16(c.SP + 48, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 48, c.A1);
            p.WriteU16(c.SP + 50, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);

            // The four byte pairs follow the same corner order: 28/29 get (low, mid), 36/37 get
            // (low+31, mid), 44/45 get (low, mid+31), and 52/53 get (low+31, mid+31). For entry
            // 0x00CD this gives (160,32), (191,32), (160,63) and (191,63).
            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 &= 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            prev = c.V0;
            c.V0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            p.WriteU8(c.SP + 28, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.V0);

            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 &= 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
            p.WriteU8(c.SP + 29, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);

            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 &= 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            prev = c.V0;
            c.V0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            prev = c.V0;
            c.V0 += 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
            p.WriteU8(c.SP + 36, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);

            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 &= 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
            p.WriteU8(c.SP + 37, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);

            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 &= 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            prev = c.V0;
            c.V0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            p.WriteU8(c.SP + 44, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.V0);

            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 &= 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
            prev = c.V0;
            c.V0 += 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
            p.WriteU8(c.SP + 45, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);

            // S1 is incremented before the loop test at the bottom, so the block built in this
            // pass is always submitted before the count is checked.
            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.S1;
            c.S1 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
            prev = c.V0;
            c.V0 &= 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            prev = c.V0;
            c.V0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            prev = c.V0;
            c.V0 += 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
            p.WriteU8(c.SP + 52, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.V0);

            // A0 = 0x3C0 again, because GetClut and GsSortPoly from the previous pass may have
            // changed it.
            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            c.A0 = 0x3C0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 &= 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)224, c.V0, prev);
            prev = c.V0;
            c.V0 += 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)31, c.V0, prev);
            p.WriteU8(c.SP + 53, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);

            // As in the first pass, S2 advances by 32 and SP+38 gets bits 6 and up plus 4.
            c.V0 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.S2;
            c.S2 += 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)32, c.S2, prev);
            prev = c.V0;
            c.V0 >>= 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, prev);
            prev = c.V0;
            c.V0 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prev);
            p.WriteU16(c.SP + 38, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);

            c.A1 = p.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            prev = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
            // RA again holds this call site's return address.
            c.RA = 0x80102620;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GetClut(c, m);

            prev = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            p.WriteU16(c.SP + 30, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
            c.RA = 0x80102634;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortPoly(c, m);

            // Once S1 reaches 31 the test yields 0 and the loop exits, after 31 blocks in total.
            prev = c.S1;
            c.V0 = (uint)((int)c.S1 < 31 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)31, c.V0, prev);
        } while (c.V0 != 0);

        // Restores RA and S3 through S0 from SP+80 down to SP+64, then releases the 88-byte frame.
        // This happens only on the strip-loop exit.
        c.RA = p.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
        c.S3 = p.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = p.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = p.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = p.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        prev = c.SP;
        c.SP += 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, prev);
    }
}
