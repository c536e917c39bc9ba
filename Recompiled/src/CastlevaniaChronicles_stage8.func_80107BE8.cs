/*
 * Draws a vertical column of fourteen sprites and, when the flag word at offset 120 of the record
 * passed in A1 equals 1, a pair of flipped sprites, all queued into the ordering table passed in
 * A0. func_80028638 turns the record words at offsets 88 and 92 into two base coordinates at SP+64
 * and SP+68, and every sprite is placed relative to them. One GsSPRITE-shaped block at SP+16 is
 * rewritten field by field and handed to GsSortFastSprite or GsSortFlipSprite at priority 13, so
 * each call also sees any fields an earlier step left in place. Bytes at record offsets 2, 6 and
 * 9, plus one global byte, choose widths, texture coordinates and offsets. Each register or memory
 * operation is mirrored to the PGXP tracker when tracking is on, using MIPS register numbers (29
 * is SP, 31 is RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    // Function at 0x80107BE8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107BE8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint _baseSP = c.SP;
        // Reserves a 104-byte frame. The sprite block starts at SP+16 (attribute +16, x +20, y
        // +22, w +24, h +26, tpage +28, u +30, v +31, cx +32, cy +34, mx +40, my +42). Six copied
        // table bytes sit at SP+56..61, the two results of func_80028638 are at SP+64 and SP+68,
        // and the saved S0–S5 and RA occupy SP+72 through SP+96.
        c.SP = c.SP - 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, _baseSP);
        mem.WriteU32(c.SP + 88, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88, c.S4);
        // S4 keeps the incoming A0 across calls because every sort call below receives it again as
        // A1, the ordering table argument.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        mem.WriteU32(c.SP + 72, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
        // S0 holds the record pointer across calls. In the flag path it is later overwritten with
        // the constant 16, and that happens only after the last read from the record.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 76, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
        // S1 counts the column sprites from 0. After the loop it is reused as the x offset of the
        // first flipped sprite.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        uint _baseAV = c.SP;
        c.A2 = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(64)), c.A2, _baseAV);
        mem.WriteU32(c.SP + 92, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 92, c.S5);
        c.S5 = 2863267840;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
        uint _baseAV0 = c.S5;
        // S5 becomes 0xAAAAAAAB. In the loop, the HI word of a byte times this value equals
        // floor(2n/3), which lets the code divide by 3 without a divide instruction.
        c.S5 = (c.S5 | 43691);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, unchecked((ushort)(43691)), c.S5, _baseAV0);
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 96, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96, c.RA);
        mem.WriteU32(c.SP + 84, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84, c.S3);
        mem.WriteU32(c.SP + 80, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
        uint _baseAV1 = c.V0;
        // T3 addresses a six-byte constant table in global memory, which is copied to the stack so
        // it can be indexed by byte.
        c.T3 = c.V0 + 2364;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(2364)), c.T3, _baseAV1);
        // The left/right word-load pair reads four bytes that may not be word aligned. The two
        // byte reads that follow fetch table bytes 4 and 5.
        c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T3 + 3));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        // The sign extension has no effect on the result, because only the low byte is stored back
        // at SP+60 and SP+61.
        c.T1 = (uint)((sbyte)(byte)(mem.ReadU8(c.T3 + 4)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = (uint)((sbyte)(byte)(mem.ReadU8(c.T3 + 5)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The unaligned store pair writes table bytes 0–3 to SP+56..59, leaving a contiguous
        // six-byte copy at SP+56.
        mem.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        mem.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        mem.WriteU8(c.SP + 60, (byte)(c.T1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        mem.WriteU8(c.SP + 61, (byte)(c.T2));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61, c.T2);
        // The record words at offsets 88 and 92 become the first two call arguments. A2 (SP+64,
        // set earlier) and A3 (SP+68) are pointers for the results.
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        uint _baseAV2 = c.SP;
        c.A3 = c.SP + 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(68)), c.A3, _baseAV2);
        c.RA = 2148564056;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Nothing in this method writes SP+64 or SP+68 before they are read, so the base x and y
        // used by every sprite come from this call.
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These fields are shared by all fourteen column sprites: attribute 64, tpage 26, cx 992
        // and cy 3. The loop never rewrites them.
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 992;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        // The byte at record offset 9 indexes the six-byte copy at SP+56. For example, a value of
        // 2 reads SP+58, the third copied byte, and that byte becomes u. The v field is fixed at
        // 192.
        c.V1 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint _baseAV3 = c.SP;
        c.V0 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(56)), c.V0, _baseAV3);
        uint _baseAV4 = c.V0;
        uint _baseAV5 = c.V1;
        c.V0 = _baseAV4 + _baseAV5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _baseAV4, _baseAV5);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 192;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        mem.WriteU8(c.SP + 30, (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
        c.V0 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S3 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        uint _baseAV6 = c.V0;
        // The unsigned compare sets S2 to 8 when the offset-9 byte is below 3 and to 0 otherwise.
        // The whole column therefore shifts 8 pixels right for values 0, 1 and 2.
        c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(3)), c.V0, _baseAV6);
        uint _baseAV7 = c.V0;
        c.S2 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 3, c.S2, _baseAV7);
        // Each pass queues one sprite. S1 takes the values 0 through 13, giving fourteen calls to
        // GsSortFastSprite.
        while (true) {
            // Gives the runtime a chance to service interrupts on every pass of the loop.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
            uint _op7_0 = c.V0;
            uint _op7_1 = c.S2;
            // x = base x + S2. Only the low 16 bits are stored, so the int addition wraps to the
            // halfword field.
            c.V0 = (uint)((int)_op7_0 + (int)_op7_1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _op7_0, _op7_1);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = mem.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 68, c.V0);
            uint _baseAV8 = c.S1;
            c.V1 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, _baseAV8);
            uint _op13_0 = c.V0;
            uint _op13_1 = c.V1;
            // y = base y − 16·S1 + 24. S1 = 0 gives base+24 and S1 = 13 gives base−184, so the
            // sprites stack upward 16 pixels apart. S1 is read here, before the increment on the
            // following lines.
            c.V0 = (uint)((int)_op13_0 - (int)_op13_1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _op13_0, _op13_1);
            uint _baseAV9 = c.V0;
            c.V0 = c.V0 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(24)), c.V0, _baseAV9);
            mem.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.V0 = mem.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _op19_0 = c.V0;
            uint _op19_1 = c.S5;
            {
                // The multiply uses the offset-9 byte, which is re-read on each pass; only HI is
                // used below.
                ulong _dm0 = (ulong)_op19_0 * (ulong)_op19_1;
                c.LO = (uint)_dm0;
                c.HI = (uint)(_dm0 >> 32);
            }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, _op19_0, _op19_1, false);
            uint _baseAV10 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _baseAV10);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _baseAV11 = c.S1;
            // The counter is bumped before the sort call, so the test after the call compares the
            // number of sprites already queued against 14.
            c.S1 = unchecked(c.S1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _baseAV11);
            // h is set to 16 (S3) on every pass.
            mem.WriteU16(c.SP + 26, (ushort)c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint _baseAV12 = c.T0;
            c.V0 = c.T0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, _baseAV12);
            uint _baseAV13 = c.V0;
            // Shifting HI left by 3 and masking with 4080 clears the bit that held HI's lowest
            // bit, which yields floor(n/3)·16. For example, n = 7 gives HI = 4, then 32, masked
            // 32, plus 16 = 48. The maximum, n = 255, gives 1360 + 16 = 1376, so the mask never
            // cuts high bits.
            c.V0 = c.V0 & 4080;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(4080)), c.V0, _baseAV13);
            uint _baseAV14 = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(16)), c.V0, _baseAV14);
            mem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.RA = 2148564224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint _baseAV15 = c.S1;
            // A signed compare. The loop exits once 14 sprites have been queued.
            c.V0 = (uint)((int)c.S1 < 14 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)(14)), c.V0, _baseAV15);
            if (c.V0 == 0u) break;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The flipped pair is drawn only when the word at record offset 120 equals exactly 1.
        // Every other value leads straight to the epilogue.
        c.A0 = mem.ReadU32(c.S0 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 120, c.A0);
        if (c.A0 != c.V0) {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // The offset-6 byte shifted left 23 and ORed with 64 forms the attribute word for both
            // flipped sprites. For example, byte 1 gives 8388672.
            c.V1 = mem.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 26;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A global byte at a fixed address chooses between two layouts for the flipped pair.
            c.V0 = mem.ReadU8(c.V0 - 28093);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // mx and my are zeroed once, and they stay zero for both flipped calls because nothing
            // rewrites them.
            mem.WriteU16(c.SP + 42, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
            mem.WriteU16(c.SP + 40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
            uint _baseAV16 = c.V1;
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, _baseAV16);
            uint _baseAV17 = c.V1;
            c.V1 = (c.V1 | 64);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(64)), c.V1, _baseAV17);
            if (c.V0 != 0) {
                mem.WriteU32(c.SP + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                c.V0 = mem.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The first sprite's x offset S1 is 6 when the offset-6 byte is nonzero and 11
                // when it is zero.
                if (c.V0 != 0) {
                    c.S1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                } else {
                    c.S1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.S1 = 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // The unsigned compare gives u = 128 when the offset-2 byte is below 31 and u = 96
                // otherwise. The v field is set to 208.
                c.V0 = mem.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _baseAV22 = c.V0;
                c.V0 = (uint)(c.V0 < 31 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(31)), c.V0, _baseAV22);
                if (c.V0 != 0) {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                uint _baseAV23 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _baseAV23);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = mem.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                c.V1 = mem.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                // S0 is reused as the constant 16 for w and h, and later for u. No record field is
                // read after this point.
                c.S0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                mem.WriteU16(c.SP + 24, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                mem.WriteU16(c.SP + 26, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                uint _op48_0 = c.V0;
                uint _op48_1 = c.S1;
                // The first flipped sprite is 16×16 at base x + S1 and base y − 57, with cx 992
                // and cy 5.
                c.V0 = (uint)((int)_op48_0 + (int)_op48_1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _op48_0, _op48_1);
                uint _op49_0 = c.V1;
                c.V1 = unchecked(c.V1 - 57);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-57)), c.V1, _op49_0);
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148564628;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint _baseAV24 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _baseAV24);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // A3 and V1 carry the second sprite's base x and y into the shared tail. There, y
                // becomes base − 56 and x stays at base x with no offset.
                c.A3 = mem.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64, c.A3);
                c.V1 = mem.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // The second sprite is 32 wide and 96 high, with u 16, v 0 and cy 1. The
                // attribute, tpage, cx, mx and my fields remain as the first call left them.
                c.V0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 96;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 30, (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                mem.WriteU8(c.SP + 31, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0u);
                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                uint _op57_0 = c.V1;
                c.V1 = unchecked(c.V1 - 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-56)), c.V1, _op57_0);
            } else {
                mem.WriteU32(c.SP + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                c.V0 = mem.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 still holds the offset-120 word, which is 1 on this path, so this test is
                // true exactly when the offset-6 byte is not 1.
                if (c.V0 != c.A0) {
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // When the offset-6 byte is 1, S1 becomes 24 and the word at SP+64 drops by 8,
                    // shifting base x for both sprites. The first sprite lands at base−8+24 =
                    // base+16 and the second at base−8. Otherwise both use base x unchanged.
                    c.V0 = mem.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
                    c.S1 = 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    uint _baseAV18 = c.V0;
                    c.V0 = c.V0 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, _baseAV18);
                    mem.WriteU32(c.SP + 64, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = mem.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _baseAV19 = c.V0;
                c.V0 = (uint)(c.V0 < 31 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(31)), c.V0, _baseAV19);
                if (c.V0 != 0) {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                uint _baseAV20 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _baseAV20);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = mem.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                c.V1 = mem.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.S0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                mem.WriteU16(c.SP + 24, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                mem.WriteU16(c.SP + 26, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                uint _op30_0 = c.V0;
                uint _op30_1 = c.S1;
                c.V0 = (uint)((int)_op30_0 + (int)_op30_1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _op30_0, _op30_1);
                uint _op31_0 = c.V1;
                // In this layout the first sprite's y is base − 56, against base − 57 in the other
                // branch.
                c.V1 = unchecked(c.V1 - 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-56)), c.V1, _op31_0);
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148564432;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint _baseAV21 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, _baseAV21);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = mem.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64, c.A3);
                c.V1 = mem.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // The second sprite here is 40 wide and 88 high, with u 16, v 8 and cy 1. It is
                // placed at base y − 48.
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 88;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 30, (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                mem.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                uint _op40_0 = c.V1;
                c.V1 = unchecked(c.V1 - 48);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-48)), c.V1, _op40_0);
            }
            // The shared tail writes x from A3 and y from V1, whichever branch set them, then
            // queues the second flipped sprite.
            mem.WriteU16(c.SP + 20, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3);
            mem.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148564704;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Restores RA and S0–S5 from the slots filled in the prologue and releases the 104-byte
        // frame, so the caller's callee-saved registers come back unchanged.
        c.RA = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96, c.RA);
        c.S5 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92, c.S5);
        c.S4 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88, c.S4);
        c.S3 = mem.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
        c.S2 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
        c.S1 = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
        c.S0 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
        uint _baseAV25 = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(104)), c.SP, _baseAV25);
        return;
    }
}
