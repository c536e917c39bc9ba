/*
 * Reads the words at +88 and +92 of the object passed in A0, shifts each right by 8, and passes
 * them to func_8002921C in a stack block to get an index. When the index is non-negative, it fills
 * the 180-byte record at 0x8005A848 + 180 × index. The values come from fixed constants, the two
 * halfwords at 0x80059248 and 0x8005924A, and two offsets that func_8001468C writes into the stack
 * frame. On every path it then replaces the halfword h at 0x8011FDE4 with -(h+4). Each register
 * and memory operation is also sent to PgxpCpu when tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109BF0(CpuContext c, IMemory m) {
        // Direct cast, so an IMemory that is not a PSMemory throws InvalidCastException here.
        var e = (PSMemory) m;
        uint prev, other;

        prev = c.SP;
        // Frame layout: SP+16..24 is the argument block for func_8002921C, SP+32/34 are output
        // halfwords, and SP+40/44/48 hold saved S0, S1 and RA until the epilogue.
        c.SP -= 56u;
        // The integers in PgxpCpu calls are MIPS register indices (29 is SP, 31 is RA, 16/17 are
        // S0/S1); they must match the register actually changed.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, prev);
        e.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        // The object pointer moves to S1 because A0 is reused for each call's arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 11u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        e.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        // The constant 11 is the word at SP+20, between the shifted +88 value at SP+16 and the
        // byte at SP+24.
        e.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.V0 = e.ReadU32(c.S1 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
        prev = c.V0;
        // The arithmetic shift keeps the sign, so 0x5000 gives 0x50 and 0xFFFFF000 gives
        // 0xFFFFFFF0.
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        e.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = e.ReadU32(c.S1 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
        prev = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        // Only the low 8 bits of the shifted +92 value fit in this byte slot.
        e.WriteU8(c.SP + 24u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
        // RA holds the address the callee sees as its return address; control actually comes back
        // through the ordinary C# call.
        c.RA = 0x80109C30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

        prev = c.V1;
        // Doubling happens before the sign test, but V0 is used only inside the branch.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
        // A negative index skips all record setup, and only the halfword toggle below runs.
        if ((int)c.V1 >= 0) {
            prev = c.V0; other = c.V1;
            // 3v, then 48v, 45v and 180v: the index times the 180-byte record size, with no
            // multiply instruction.
            c.V0 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, other);
            prev = c.V0;
            c.S0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, prev);
            prev = c.S0; other = c.V0;
            c.S0 = prev - other;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, prev, other);
            prev = c.S0;
            c.S0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 -= 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, prev);
            prev = c.S0; other = c.V0;
            c.S0 = prev + other;
            // With index 2, S0 = 0x8005A848 + 360 = 0x8005A9B0.
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, prev, other);

            c.V0 = 142u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 1u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);

            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, prev);
            // A0 gets the low byte of the halfword at 0x8011FDE4, which is the value before this
            // call's toggle at the end.
            c.A0 = e.ReadU8(c.V0 - 540u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.SP;
            c.A2 = c.SP + 34u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)34, c.A2, prev);
            c.RA = 0x80109C84u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8001468C gets two output addresses, SP+32 and SP+34, that are read back as
            // signed halfwords below.
            CastlevaniaChronicles_main.func_8001468C(c, m);

            c.A0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = e.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
            // Signed offsets at 0x80059248 and 0x8005924A are subtracted from the shifted
            // coordinates and later added back, shifted left by 8.
            c.T0 = (uint)(short)e.ReadU16(c.V0 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0 - 28088u, c.T0);
            c.V1 = e.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
            c.T1 = (uint)(short)e.ReadU16(c.A2 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A2 - 28086u, c.T1);
            c.A2 = (uint)(short)e.ReadU16(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 32u, c.A2);
            c.A3 = (uint)(short)e.ReadU16(c.SP + 34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 34u, c.A3);

            c.V0 = 254u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The same word 6 goes to +148, +124 and +120.
            e.WriteU32(c.S0 + 148u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
            e.WriteU32(c.S0 + 120u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.S0 + 140u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
            e.WriteU8(c.S0 + 4u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);
            e.WriteU8(c.S0 + 16u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, c.V0);
            // Only the low 16 bits are stored, so +18 and +20 both get 0xFFF8 (-8).
            c.V0 = 0xFFFFFFF8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            e.WriteU16(c.S0 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
            // The 16 is loaded before the two zero byte stores and lands in +22 and +24.
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.S0 + 9u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9u, 0u);
            e.WriteU8(c.S0 + 10u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, 0u);
            e.WriteU16(c.S0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
            e.WriteU16(c.S0 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);

            // X word at +156 = (((+88 >> 8) - T0) << 16) + A2 × 16; e.g. +88 = 0x5000, T0 = 16, A2
            // = 32 gives (64 << 16) + 512 = 0x400200.
            prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, prev);
            prev = c.A1; other = c.T0;
            c.A1 = prev - other;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 8, c.A1, prev, other);
            prev = c.A2;
            c.V0 = c.A2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, prev);
            prev = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
            prev = c.V0; other = c.A1;
            c.V0 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, other);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V1; other = c.T1;
            c.V1 = prev - other;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, prev, other);
            prev = c.V1;
            // The +6 is added to the Y term only; it reaches +160 and +92.
            c.V1 += 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6, c.V1, prev);
            e.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            prev = c.A3;
            // Y word at +160 = (((+92 >> 8) - T1 + 6) << 16) + A3 × 32; e.g. +92 = 0x3000, T1 = 8,
            // A3 = 10 gives 0x2E0140.
            c.V0 = c.A3 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
            prev = c.V0; other = c.V1;
            c.V0 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, other);
            other = c.A0; prev = c.A2;
            // A0 still holds 3, so this is A2 × 8, which is stored at +96.
            c.A2 = prev << ((int)other & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, (int)other & 31, c.A2, prev);
            prev = c.A3;
            // A3 × 4 is stored at +100.
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, prev);
            prev = c.T0;
            c.T0 = c.T0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, prev);
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            prev = c.V0;
            // Continuing the Y example: 0x2E0140 >> 8 = 0x2E01, plus T1 << 8 = 0x800, gives 0x3601
            // at +92.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
            prev = c.T1;
            c.T1 = c.T1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, prev);
            // The value at +156 is read back from memory rather than taken from a register; it is
            // the word written above.
            c.V1 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
            prev = c.V0; other = c.T1;
            c.V0 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, prev, other);
            e.WriteU32(c.S0 + 96u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 96u, c.A2);
            e.WriteU32(c.S0 + 100u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 100u, c.A3);
            e.WriteU32(c.S0 + 92u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V1; other = c.T0;
            // Continuing the X example: 0x400200 >> 8 = 0x4002, plus T0 << 8 = 0x1000, gives
            // 0x5002 at +88. That is the original 0x5000 plus A2 × 16 / 256.
            c.V1 = prev + other;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, prev, other);
            e.WriteU32(c.S0 + 88u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
            c.RA = 0x80109D5Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80015C88 sees A0 = 3, A2 = A2 × 8, A3 = A3 × 4 and S0 = record address, exactly
            // as the lines above left them.
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // ReadU16 zero-extends; the shift pair below sign-extends the result after adding 4.
        c.V0 = e.ReadU16(c.V1 - 540u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 540u, c.V0);
        // The saved registers are reloaded before the toggle; the toggle uses only V0 and V1.
        c.RA = e.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S1 = e.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = e.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        prev = c.V0;
        c.V0 += 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prev);
        prev = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
        prev = c.V0;
        // h becomes -(h+4), so 2 becomes 0xFFFA (-6) and -6 becomes 2. Two calls in a row restore
        // the starting value.
        c.V0 = 0u - prev;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
        e.WriteU16(c.V1 - 540u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 540u, c.V0);
        prev = c.SP;
        // Releases the 56-byte frame taken at entry; the saved slots are no longer valid after
        // this.
        c.SP += 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, prev);
    }

}
