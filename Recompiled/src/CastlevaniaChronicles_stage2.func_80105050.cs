/*
 * Draws up to four sprites through GsSortFlipSprite, using a record passed in A1 and stack copies
 * of six small byte tables. The method works on the register file c and memory m under the MIPS
 * calling convention: it opens a 168-byte stack frame, saves RA and S0–S5, and restores them and
 * SP before it returns. First it copies the tables from fixed addresses into the frame. It then
 * calls func_80028638 with out-pointers to SP+128 and SP+132, and every sprite position is later
 * offset from those two halfwords. If record byte 2 is zero, nothing is drawn. Otherwise record
 * byte 5 chooses between one sprite whose v coordinate cycles with a record counter, and a group
 * of three sprites selected by the record's word at 116 and byte 6. A single sprite record at
 * SP+88 is reused for every draw, so each draw rewrites only the fields that differ from the
 * previous one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Expects A0 to hold the value passed as the second argument of every GsSortFlipSprite call.
    /// Expects A1 to point at a record that is read at offsets 2, 5, 6, 86, 88, 92 and 116. Both
    /// are moved into callee-saved S5 and S0 so they outlast the calls. No result register is
    /// written; the effects are the stack writes and the draw calls. Register numbers given to
    /// PgxpCpu follow the standard MIPS numbering: 29 is SP, 31 is RA, 16–21 are S0–S5, and 8–11
    /// are T0–T3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105050(CpuContext c, IMemory m) {
        // All memory access below goes through pm. The explicit cast throws InvalidCastException
        // if m is an IMemory other than PSMemory.
        var pm = (PSMemory)m;
        // The entry SP is kept only so the frame allocation can be reported to PgxpCpu.
        var sp = c.SP;
        // Frame layout: SP+16..83 hold the table copies, SP+88..115 the sprite record, SP+128 and
        // SP+132 the two out values, and SP+136..163 the saved registers. The same 168 is added
        // back in the epilogue, which every path reaches.
        c.SP = c.SP - 168;
        // Each Pgxp block reports the step just performed to PgxpCpu and is skipped entirely when
        // CpuTracking is off. The register and memory effects happen either way.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -168, c.SP, sp);
        }
        // S5 is saved before it takes A0, because each draw call needs that value after the
        // argument registers have been overwritten.
        pm.WriteU32(c.SP + 156, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 156, c.S5);
        }
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 4, c.S5);
        }
        // S0 is saved before it takes the record pointer from A1. The three-sprite path later
        // reuses S0 as a table index, but only after the last record field has been read.
        pm.WriteU32(c.SP + 136, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 136, c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 5, c.S0);
        }
        var tmp_0 = c.SP;
        // A2 becomes the first out-pointer for func_80028638. Nothing touches it between here and
        // that call.
        c.A2 = c.SP + 128;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 128, c.A2, tmp_0);
        }
        // Fixed base of the block the tables are copied from; each copy adds its own offset to it.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // RA must be saved because every call below overwrites it with its own return address. It
        // is reloaded from SP+160 in the epilogue.
        pm.WriteU32(c.SP + 160, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 160, c.RA);
        }
        // S1–S4 are saved because the draw path keeps working values in them across
        // GsSortFlipSprite calls.
        pm.WriteU32(c.SP + 152, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 152, c.S4);
        }
        pm.WriteU32(c.SP + 148, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 148, c.S3);
        }
        pm.WriteU32(c.SP + 144, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 144, c.S2);
        }
        pm.WriteU32(c.SP + 140, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 140, c.S1);
        }
        var tmp_1 = c.V0;
        // First table: six bytes from base+1852 are copied to SP+16..21. The three-sprite path
        // reads its u coordinate here at SP+16+S4.
        c.T3 = c.V0 + 1852;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1852, c.T3, tmp_1);
        }
        // ReadWordLeft at address+3 and ReadWordRight at the address together assemble the four
        // bytes T3..T3+3 whatever the alignment. Each call is given the current T0 because it
        // fills only part of the register, so the two calls must stay paired.
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            // Partial-word and byte loads are reported to PgxpCpu as Invalidate of the destination
            // register. Full word and halfword loads are reported with Lw and Lh instead.
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // Bytes 4 and 5 are read one at a time. The sbyte cast sign-extends them into T1 and T2,
        // but only the low byte is written back, so the copy is byte-exact.
        c.T1 = (uint)(sbyte)pm.ReadU8(c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = (uint)(sbyte)pm.ReadU8(c.T3 + 5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        // WriteWordLeft at SP+19 and WriteWordRight at SP+16 place T0's four bytes at SP+16..19
        // without assuming alignment, mirroring the load pair.
        pm.WriteWordLeft(c.SP + 19, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19, c.T0);
        }
        pm.WriteWordRight(c.SP + 16, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 16, c.T0);
        }
        // The two single bytes complete the six-byte copy at SP+20 and SP+21.
        pm.WriteU8(c.SP + 20, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 20, c.T1);
        }
        pm.WriteU8(c.SP + 21, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 21, c.T2);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_4 = c.V0;
        // Second table: base+1860 is copied to SP+24..29. The middle sprite of the three-sprite
        // group reads its u here at SP+24+S4.
        c.T3 = c.V0 + 1860;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1860, c.T3, tmp_4);
        }
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = (uint)(sbyte)pm.ReadU8(c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = (uint)(sbyte)pm.ReadU8(c.T3 + 5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        pm.WriteWordLeft(c.SP + 27, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 27, c.T0);
        }
        pm.WriteWordRight(c.SP + 24, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 24, c.T0);
        }
        pm.WriteU8(c.SP + 28, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 28, c.T1);
        }
        pm.WriteU8(c.SP + 29, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 29, c.T2);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_7 = c.V0;
        // Third table: base+1868 is copied to SP+32..37. The middle sprite reads its width here,
        // zero-extended, at SP+32+S4.
        c.T3 = c.V0 + 1868;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1868, c.T3, tmp_7);
        }
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = (uint)(sbyte)pm.ReadU8(c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = (uint)(sbyte)pm.ReadU8(c.T3 + 5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        pm.WriteWordLeft(c.SP + 35, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 35, c.T0);
        }
        pm.WriteWordRight(c.SP + 32, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 32, c.T0);
        }
        pm.WriteU8(c.SP + 36, (byte)c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 36, c.T1);
        }
        pm.WriteU8(c.SP + 37, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 37, c.T2);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_10 = c.V0;
        // Fourth table: twelve bytes from base+1876 are copied to SP+40..51 as three unaligned
        // words. The first grouped sprite reads its signed x offset here at index S4 + 6*S3, so
        // the table acts as two rows of six.
        c.T3 = c.V0 + 1876;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1876, c.T3, tmp_10);
        }
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // T1 and T2 now carry full words rather than single bytes, so each gets its own Left/Right
        // pair.
        c.T1 = pm.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = pm.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = pm.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = pm.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        pm.WriteWordLeft(c.SP + 43, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 43, c.T0);
        }
        pm.WriteWordRight(c.SP + 40, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 40, c.T0);
        }
        pm.WriteWordLeft(c.SP + 47, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
        }
        pm.WriteWordRight(c.SP + 44, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
        }
        pm.WriteWordLeft(c.SP + 51, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 51, c.T2);
        }
        pm.WriteWordRight(c.SP + 48, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 48, c.T2);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_14 = c.V0;
        // Fifth table: base+1888 is copied to SP+56..67. It holds signed x offsets for the middle
        // grouped sprite, indexed S4 + 6*S3.
        c.T3 = c.V0 + 1888;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1888, c.T3, tmp_14);
        }
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = pm.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = pm.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = pm.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = pm.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        pm.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        }
        pm.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        }
        pm.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 63, c.T1);
        }
        pm.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        }
        pm.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 67, c.T2);
        }
        pm.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 64, c.T2);
        }
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        var tmp_18 = c.V0;
        // Sixth table: base+1824 is copied to SP+72..83. It holds signed x offsets for the last
        // grouped sprite, with the same S4 + 6*S3 indexing.
        c.T3 = c.V0 + 1824;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1824, c.T3, tmp_18);
        }
        c.T0 = pm.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = pm.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = pm.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = pm.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = pm.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = pm.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        pm.WriteWordLeft(c.SP + 75, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 75, c.T0);
        }
        pm.WriteWordRight(c.SP + 72, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 72, c.T0);
        }
        pm.WriteWordLeft(c.SP + 79, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 79, c.T1);
        }
        pm.WriteWordRight(c.SP + 76, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 76, c.T1);
        }
        pm.WriteWordLeft(c.SP + 83, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 83, c.T2);
        }
        pm.WriteWordRight(c.SP + 80, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 80, c.T2);
        }
        // Arguments for func_80028638: the record's words at 88 and 92 go in A0 and A1, with the
        // out-pointers SP+128 in A2 and SP+132 in A3.
        c.A0 = pm.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        }
        c.A1 = pm.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        }
        var tmp_22 = c.SP;
        c.A3 = c.SP + 132;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, 132, c.A3, tmp_22);
        }
        // RA is set to this call site's fixed return address before the call, so the callee sees
        // the link register it expects. The value saved at SP+160 is what gets restored at the
        // end.
        c.RA = 2148553132;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // After this call, the halfwords at SP+128 and SP+132 are read as the base x and base y
        // for every sprite below.
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Zeroes mx and my at SP+112 and SP+114, using the GsSPRITE layout that the record at
        // SP+88 follows for GsSortFlipSprite. This write happens even on the path that draws
        // nothing.
        pm.WriteU16(c.SP + 114, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 114, 0);
        }
        pm.WriteU16(c.SP + 112, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 112, 0);
        }
        // Record byte 2 gates all drawing. If it is zero, control goes straight to the epilogue,
        // after the table copies and the func_80028638 call have already run.
        c.V0 = pm.ReadU8(c.S0 + 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 == 0) {
            var tmp_25 = c.SP;
            c.S1 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 29, 16, c.S1, tmp_25);
            }
        } else {
            var tmp_26 = c.SP;
            // S1 = SP+16 is the base of the first table copy, used by the u lookup at SP+16+S4 in
            // the three-sprite path.
            c.S1 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 29, 16, c.S1, tmp_26);
            }
            // Sets fields shared by every sprite drawn below: tpage 29 at SP+100, cx 48 at SP+104
            // and cy 484 at SP+106. Later draws rely on these staying unchanged, since only other
            // fields are rewritten between calls.
            c.V0 = 29;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU16(c.SP + 100, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 100, c.V0);
            }
            c.V0 = 48;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU16(c.SP + 104, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 104, c.V0);
            }
            c.V0 = 484;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU16(c.SP + 106, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 106, c.V0);
            }
            // Record byte 5 chooses the path. Zero draws one 16x16 sprite at priority 20; non-zero
            // draws three sprites at priority 13.
            c.V0 = pm.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0) {
                c.V0 = pm.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // Both arms leave 64 in the attribute. When record byte 6 is zero, bit 23 is also
                // set, giving 8388608 | 64 = 8388672.
                if (c.V0 != 0) {
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 8388608;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    var tmp_31 = c.V0;
                    c.V0 = c.V0 | 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 64, c.V0, tmp_31);
                    }
                }
                // Attribute word at SP+88, the first field of the sprite record.
                pm.WriteU32(c.SP + 88, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 88, c.V0);
                }
                var tmp_33 = c.SP;
                // A0 is set here and stays SP+88 until the shared draw call at the end, because
                // this arm does not pass the record through S1.
                c.A0 = c.SP + 88;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 88, c.A0, tmp_33);
                }
                // u is fixed at 112 for this sprite; only v changes with the record.
                c.V0 = 112;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU8(c.SP + 102, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 102, c.V0);
                }
                // V1 takes the record's halfword at 86, zero-extended by ReadU16. It is the
                // multiplicand whose HI half picks v below.
                c.V1 = pm.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                }
                // The two halves combine to 2863267840 | 43691 = 2863311531.
                c.V0 = 2863267840;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                var tmp_36 = c.V0;
                c.V0 = c.V0 | 43691;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 43691, c.V0, tmp_36);
                }
                // Forms the unsigned 64-bit product; HI keeps the top 32 bits. For these inputs HI
                // equals floor(2x/3). For example, x=3 gives 3*2863311531 = 8589934593, so HI is
                // 2; x=6 gives HI 4.
                var multResult_37 = (ulong)c.V1 * c.V0;
                c.LO = (uint)multResult_37;
                c.HI = (uint)(multResult_37 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Sets priority 20 for the single sprite, consumed by the shared call at the end
                // along with A1 taken from S5.
                c.A2 = 20;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Writes 16 to both w at SP+96 and h at SP+98.
                pm.WriteU16(c.SP + 96, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 96, c.V0);
                }
                pm.WriteU16(c.SP + 98, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 98, c.V0);
                }
                // Reads base x and base y from the func_80028638 out values. Each is reduced by 8,
                // half the 16-pixel size, before being stored as x and y.
                c.V0 = pm.ReadU16(c.SP + 128);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 128, c.V0);
                }
                c.V1 = pm.ReadU16(c.SP + 132);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 132, c.V1);
                }
                var tmp_47 = c.V0;
                // The uint subtraction can wrap, but only the low 16 bits are stored. For example,
                // a base of 4 becomes 0xFFFC, which is -4 as a signed short.
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -8, c.V0, tmp_47);
                }
                var tmp_49 = c.V1;
                c.V1 = c.V1 - 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, -8, c.V1, tmp_49);
                }
                pm.WriteU16(c.SP + 92, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 92, c.V0);
                }
                pm.WriteU16(c.SP + 94, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 94, c.V1);
                }
                // HI is read only now, several stores after the multiply that produced it.
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
                var tmp_53 = c.T0;
                // Bit 2 of HI becomes 16 or 0, and subtracting 112 gives a byte of 144 or 160 for
                // v. Traced: counter 0..5 gives HI 0..3 and v 144; 6..11 gives HI 4..7 and v 160;
                // 12 gives HI 8 and v 144 again. So v flips every six counts.
                c.V0 = c.T0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 8, 2, c.V0, tmp_53);
                }
                var tmp_54 = c.V0;
                c.V0 = c.V0 & 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 16, c.V0, tmp_54);
                }
                var tmp_57 = c.V0;
                c.V0 = c.V0 - 112;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -112, c.V0, tmp_57);
                }
                pm.WriteU8(c.SP + 103, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 103, c.V0);
                }
            } else {
                // Three-sprite path. S3, record byte 6, selects a row of six in the 12-byte tables
                // and also feeds the attribute. S4, the record word at 116, is the column and the
                // index into the six-byte tables. Both sit in callee-saved registers so they
                // outlast the draw calls.
                c.S3 = pm.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(19);
                }
                c.S4 = pm.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(20, c.S0 + 116, c.S4);
                }
                var tmp_60 = c.S3;
                // Builds the attribute as S3 << 23 | 64. For example, S3 = 0 gives 64 and S3 = 1
                // gives 8388672.
                c.V0 = c.S3 << 23;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 19, 23, c.V0, tmp_60);
                }
                var tmp_64 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 64, c.V0, tmp_64);
                }
                pm.WriteU32(c.SP + 88, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 88, c.V0);
                }
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // v depends only on whether S4 equals 2: 160 if it does, otherwise 128. u is the
                // first table's byte at SP+16+S4 on both arms, since SP+18 is exactly that address
                // when S4 is 2.
                if (c.S4 != c.V0) {
                    var tmp_68 = c.S1;
                    var tmp_69 = c.S4;
                    c.V0 = tmp_68 + tmp_69;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 17, 20, c.V0, tmp_68, tmp_69);
                    }
                    c.V1 = pm.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    var tmp_70 = c.S1;
                    var tmp_71 = c.S4;
                    c.V0 = tmp_70 + tmp_71;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 17, 20, c.V0, tmp_70, tmp_71);
                    }
                    c.V1 = pm.ReadU8(c.SP + 18);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 160;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                // Stores v for the first grouped sprite, whichever arm above chose it.
                pm.WriteU8(c.SP + 103, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 103, c.V0);
                }
                c.V0 = 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The S4 == 5 arm differs only in y, using base y minus 18 instead of minus 20.
                // Its x lookup at SP+45+6*S3 is the same byte that SP+40+S4+6*S3 reaches when S4
                // is 5.
                if (c.S4 != c.V0) {
                    // Stores u for the first grouped sprite.
                    pm.WriteU8(c.SP + 102, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 102, c.V1);
                    }
                    var tmp_85 = c.S3;
                    // Computes S3*2 + S3 and then shifts left by 1, giving 6*S3. For example, S3 =
                    // 1 and S4 = 3 index byte 9 of the table at SP+40.
                    c.V0 = c.S3 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 19, 1, c.V0, tmp_85);
                    }
                    var tmp_87 = c.V0;
                    var tmp_88 = c.S3;
                    c.V0 = tmp_87 + tmp_88;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 19, c.V0, tmp_87, tmp_88);
                    }
                    var tmp_89 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, tmp_89);
                    }
                    var tmp_91 = c.S4;
                    var tmp_92 = c.V0;
                    c.V0 = tmp_91 + tmp_92;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 20, 2, c.V0, tmp_91, tmp_92);
                    }
                    var tmp_94 = c.SP;
                    var tmp_95 = c.V0;
                    c.V0 = tmp_94 + tmp_95;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 29, 2, c.V0, tmp_94, tmp_95);
                    }
                    // Reads the x offset from the fourth table as an unsigned byte; the shift pair
                    // below sign-extends it.
                    c.A0 = pm.ReadU8(c.V0 + 40);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.V0 = 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The first grouped sprite is 31 wide and 16 high.
                    pm.WriteU16(c.SP + 96, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 96, c.V0);
                    }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    pm.WriteU16(c.SP + 98, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 98, c.V0);
                    }
                    c.V0 = pm.ReadU16(c.SP + 128);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 128, c.V0);
                    }
                    c.V1 = pm.ReadU16(c.SP + 132);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 132, c.V1);
                    }
                    var tmp_114 = c.A0;
                    // Shifting left by 24 and then arithmetic-shifting right by 24 sign-extends
                    // the byte. For example, 0xF8 becomes -8, so a base x of 100 gives x = 92.
                    c.A0 = c.A0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 24, c.A0, tmp_114);
                    }
                    var tmp_115 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 4, 24, c.A0, tmp_115);
                    }
                    var tmp_116 = c.V0;
                    var tmp_117 = c.A0;
                    c.V0 = tmp_116 + tmp_117;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, tmp_116, tmp_117);
                    }
                    var tmp_119 = c.V1;
                    // y = base y - 20. As with x, the 16-bit store below discards any wrap.
                    c.V1 = c.V1 - 20;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -20, c.V1, tmp_119);
                    }
                } else {
                    pm.WriteU8(c.SP + 102, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 102, c.V1);
                    }
                    var tmp_76 = c.S3;
                    c.V0 = c.S3 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 19, 1, c.V0, tmp_76);
                    }
                    var tmp_78 = c.V0;
                    var tmp_79 = c.S3;
                    c.V0 = tmp_78 + tmp_79;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 19, c.V0, tmp_78, tmp_79);
                    }
                    var tmp_80 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, tmp_80);
                    }
                    var tmp_82 = c.V0;
                    var tmp_83 = c.SP;
                    c.V0 = tmp_82 + tmp_83;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 29, c.V0, tmp_82, tmp_83);
                    }
                    // Only the row term 6*S3 is added here, because the constant 45 already covers
                    // S4 = 5.
                    c.A0 = pm.ReadU8(c.V0 + 45);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.V0 = 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    pm.WriteU16(c.SP + 96, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 96, c.V0);
                    }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    pm.WriteU16(c.SP + 98, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 98, c.V0);
                    }
                    c.V0 = pm.ReadU16(c.SP + 128);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 128, c.V0);
                    }
                    c.V1 = pm.ReadU16(c.SP + 132);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 132, c.V1);
                    }
                    var tmp_98 = c.A0;
                    c.A0 = c.A0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 24, c.A0, tmp_98);
                    }
                    var tmp_99 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 4, 24, c.A0, tmp_99);
                    }
                    var tmp_100 = c.V0;
                    var tmp_101 = c.A0;
                    c.V0 = tmp_100 + tmp_101;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, tmp_100, tmp_101);
                    }
                    var tmp_103 = c.V1;
                    c.V1 = c.V1 - 18;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -18, c.V1, tmp_103);
                    }
                }
                // Stores x and y for the first grouped sprite, from whichever arm ran.
                pm.WriteU16(c.SP + 92, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 92, c.V0);
                }
                pm.WriteU16(c.SP + 94, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 94, c.V1);
                }
                var tmp_121 = c.SP;
                // S1 now points at the sprite record instead of the first table. Being
                // callee-saved, it is used to reload A0 after each draw call.
                c.S1 = c.SP + 88;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 29, 88, c.S1, tmp_121);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Priority 13 is used for all three grouped sprites.
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2148553544;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Draws the first grouped sprite. A0–A2 are not relied on after the call, which is
                // why they are set again before the next draw.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // V0 = SP+S4 addresses the six-byte tables: u at SP+24+S4 and width at SP+32+S4.
                // S0 = S4 + 6*S3 addresses the 12-byte tables at SP+56 and SP+72. The record
                // pointer that S0 held is no longer read after this point.
                var tmp_126 = c.SP;
                var tmp_127 = c.S4;
                c.V0 = tmp_126 + tmp_127;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 20, c.V0, tmp_126, tmp_127);
                }
                // v for the middle and last sprites is 144. It is kept in S2 so it survives the
                // next call.
                c.S2 = 144;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(18, c.S2);
                }
                var tmp_136 = c.S3;
                c.S0 = c.S3 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(16, 19, 1, c.S0, tmp_136);
                }
                var tmp_138 = c.S0;
                var tmp_139 = c.S3;
                c.S0 = tmp_138 + tmp_139;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 16, 19, c.S0, tmp_138, tmp_139);
                }
                var tmp_140 = c.S0;
                c.S0 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(16, 16, 1, c.S0, tmp_140);
                }
                var tmp_142 = c.S4;
                var tmp_143 = c.S0;
                c.S0 = tmp_142 + tmp_143;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 20, 16, c.S0, tmp_142, tmp_143);
                }
                c.V0 = pm.ReadU8(c.V0 + 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                var tmp_145 = c.SP;
                var tmp_146 = c.S0;
                c.V1 = tmp_145 + tmp_146;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 29, 16, c.V1, tmp_145, tmp_146);
                }
                // The middle sprite keeps the attribute, tpage, cx and cy from before, and
                // overwrites u, v, x, y, w and h.
                pm.WriteU8(c.SP + 103, (byte)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 103, c.S2);
                }
                pm.WriteU8(c.SP + 102, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 102, c.V0);
                }
                // y = base y - 4, and x = base x + the signed byte at SP+56+S0.
                c.V0 = pm.ReadU16(c.SP + 132);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 132, c.V0);
                }
                c.V1 = pm.ReadU8(c.V1 + 56);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                var tmp_155 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -4, c.V0, tmp_155);
                }
                var tmp_157 = c.V1;
                c.V1 = c.V1 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 24, c.V1, tmp_157);
                }
                pm.WriteU16(c.SP + 94, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 94, c.V0);
                }
                c.V0 = pm.ReadU16(c.SP + 128);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 128, c.V0);
                }
                var tmp_160 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 24, c.V1, tmp_160);
                }
                var tmp_161 = c.V0;
                var tmp_162 = c.V1;
                c.V0 = tmp_161 + tmp_162;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_161, tmp_162);
                }
                pm.WriteU16(c.SP + 92, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 92, c.V0);
                }
                var tmp_165 = c.SP;
                var tmp_166 = c.S4;
                c.V0 = tmp_165 + tmp_166;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 20, c.V0, tmp_165, tmp_166);
                }
                // Width comes from the third table at SP+32+S4, zero-extended; height is fixed at
                // 32.
                c.V1 = pm.ReadU8(c.V0 + 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 32;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU16(c.SP + 98, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 98, c.V0);
                }
                pm.WriteU16(c.SP + 96, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 96, c.V1);
                }
                c.RA = 2148553656;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Draws the middle sprite. The last sprite's arguments are rebuilt from S1, S5 and
                // 13 because the call may leave A0–A2 changed.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // Last sprite: u 64, v 144, 16x16, x = base x + the signed byte at SP+72+S0, and y
                // = base y - 4. The shared call after this block draws it using the A0–A2 set
                // here.
                c.V0 = 64;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU8(c.SP + 102, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 102, c.V0);
                }
                var tmp_168 = c.SP;
                var tmp_169 = c.S0;
                c.V0 = tmp_168 + tmp_169;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 16, c.V0, tmp_168, tmp_169);
                }
                pm.WriteU8(c.SP + 103, (byte)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 103, c.S2);
                }
                c.A3 = pm.ReadU8(c.V0 + 72);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(7);
                }
                c.V0 = 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU16(c.SP + 96, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 96, c.V0);
                }
                pm.WriteU16(c.SP + 98, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 98, c.V0);
                }
                c.V0 = pm.ReadU16(c.SP + 128);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 128, c.V0);
                }
                c.V1 = pm.ReadU16(c.SP + 132);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 132, c.V1);
                }
                var tmp_181 = c.A3;
                c.A3 = c.A3 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(7, 7, 24, c.A3, tmp_181);
                }
                var tmp_182 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(7, 7, 24, c.A3, tmp_182);
                }
                var tmp_183 = c.V0;
                var tmp_184 = c.A3;
                c.V0 = tmp_183 + tmp_184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 7, c.V0, tmp_183, tmp_184);
                }
                var tmp_186 = c.V1;
                c.V1 = c.V1 - 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, -4, c.V1, tmp_186);
                }
                pm.WriteU16(c.SP + 92, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 92, c.V0);
                }
                pm.WriteU16(c.SP + 94, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 94, c.V1);
                }
            }
            c.RA = 2148553740;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Shared draw call. On the single-sprite path it draws the only sprite at priority 20;
            // on the three-sprite path it draws the last one at priority 13.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // The epilogue runs on every path, including the one that draws nothing. It reloads RA and
        // S0–S5 from the frame so the caller sees its callee-saved registers unchanged.
        c.RA = pm.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 160, c.RA);
        }
        c.S5 = pm.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 156, c.S5);
        }
        c.S4 = pm.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 152, c.S4);
        }
        c.S3 = pm.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 148, c.S3);
        }
        c.S2 = pm.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 144, c.S2);
        }
        c.S1 = pm.ReadU32(c.SP + 140);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 140, c.S1);
        }
        c.S0 = pm.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 136, c.S0);
        }
        var tmp_188 = c.SP;
        // Releases the frame, returning SP to its entry value; nothing reads the frame after this.
        c.SP = c.SP + 168;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 168, c.SP, tmp_188);
        }
    }
}
