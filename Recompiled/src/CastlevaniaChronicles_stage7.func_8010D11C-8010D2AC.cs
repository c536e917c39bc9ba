/*
 * Emulates a group of routines that work on an object passed by pointer in A0 and on shared values
 * at fixed offsets from the base address 2148663296, using the CpuContext registers and PSMemory.
 * func_8010D11C adds a signed 16-bit offset to each of two words in the object, then passes each
 * sum through func_8010D0F0 together with a shared word from base+3328 or base+3332. func_8010D188
 * halves those two shared words when the object lies within 32 units of a given point, which
 * changes what later func_8010D11C calls pass. func_8010D1F4 steps a shared 16-bit value and
 * subtracts a value derived from it from a word in the object, and func_8010D2AC counts four
 * shared 16-bit counters down toward zero. Every PgxpCpu call runs only when Pgxp.CpuTracking is
 * set and repeats the operation beside it with register numbers (29 is SP, 31 is RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Takes the object pointer in A0 and signed 16-bit offsets in A1 and A2. It replaces the word
    /// at +96 with func_8010D0F0(word+offset, word at base+3328) and the word at +100 with
    /// func_8010D0F0(word+offset, word at base+3332).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D11C(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        // Opens a 32-byte frame and saves S1, S0 and RA in it. They are restored in reverse before
        // SP is moved back, because S0 and S1 must hold their values across both calls.
        var __prev = c.SP;
        c.SP = c.SP - 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        var __v = c.A1;
        c.V1 = c.A1 << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, __v);
        c.V0 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __v1 = c.V1;
        // Shifting left 16 and then arithmetic right 16 keeps only the low half of A1 and
        // sign-extends it. For example, A1 = 0x0001FFFF becomes -1, so the call gets the word at
        // +96 minus 1.
        c.V1 = (uint)((int)c.V1 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, __v1);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        e.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.A0 = e.ReadU32(c.S1 + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 96, c.A0);
        c.A1 = e.ReadU32(c.V0 + 3328);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 3328, c.A1);
        var __x = c.A0;
        var __y = c.V1;
        c.A0 = __x + __y;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, __x, __y);
        // RA is set to a constant only so that the callee sees a return address; control still
        // comes back here when the C# call returns.
        c.RA = 2148585808;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D0F0(c, m);
        // V0 still holds the first result here. It is stored to +96 only after A0 has been loaded
        // from +100, so the two fields are computed independently.
        c.V1 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var __v2 = c.S0;
        // S0 kept A2 across the call because S0 is one of the registers this method saved. It gets
        // the same 16-bit sign extension that A1 got earlier.
        c.S0 = (uint)c.S0 << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, __v2);
        c.A1 = e.ReadU32(c.V1 + 3332);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 3332, c.A1);
        c.A0 = e.ReadU32(c.S1 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 100, c.A0);
        var __v3 = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, __v3);
        e.WriteU32(c.S1 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        var __x1 = c.A0;
        var __y1 = c.S0;
        c.A0 = __x1 + __y1;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, __x1, __y1);
        c.RA = 2148585840;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D0F0(c, m);
        e.WriteU32(c.S1 + 100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
        c.RA = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var __sp = c.SP;
        c.SP = c.SP + 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp);
    }
    /// <summary>
    /// Takes the object pointer in A0, an X value in A1 and a Y value in A2. It halves both shared
    /// words only when the halfword at +158 is within 32 of A1 and the halfword at +162 is within
    /// 32 of A2-32. A1, A2, V0 and sometimes A0 are left changed for the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D188(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.V0 = (uint)(short)e.ReadU16(c.A0 + 158);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 158, c.V0);
        var __v = c.V0;
        var __v1 = c.A1;
        c.A1 = __v - __v1;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, __v, __v1);
        // Negating a negative difference gives its absolute value.
        if ((int)c.A1 < 0) {
            uint __n = 0;
            var __n1 = c.A1;
            c.A1 = __n - __n1;
		    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, __n, __n1);
        }
        var __tmp = c.A1;
        // An absolute difference below 33 passes. For example, halfword 100 and A1 = 120 give 20,
        // which passes; a difference of 33 fails and skips the rest.
        c.A1 = (uint)(((int)c.A1 < 33) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(5, 5, (short)33, c.A1, __tmp);
        if (c.A1 == 0) {
            var __v2 = c.A2;
            // A2 is lowered by 32 on both paths, so the caller sees the same A2 whether or not the
            // X test passed.
            c.A2 = c.A2 - 32;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-32), c.A2, __v2);
        }
        else {
            var __v3 = c.A2;
            c.A2 = c.A2 - 32;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-32), c.A2, __v3);
            // Example: A2 = 200 becomes 168. A halfword of 150 at +162 gives |150-168| = 18, which
            // passes.
            c.V0 = (uint)(short)e.ReadU16(c.A0 + 162);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 162, c.V0);
            var __v4 = c.V0;
            var __v5 = c.A2;
            c.V0 = __v4 - __v5;
		    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, __v4, __v5);
            if ((int)c.V0 < 0) {
                uint __n2 = 0;
                var __n3 = c.V0;
                c.V0 = __n2 - __n3;
		        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __n2, __n3);
            }
            var __tmp1 = c.V0;
            c.V0 = (uint)(((int)c.V0 < 33) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)33, c.V0, __tmp1);
            if (c.V0 == 0) {
                c.A0 = 2148663296;
		        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else {
                c.A0 = 2148663296;
		        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A1 = 2148663296;
		        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = e.ReadU32(c.A0 + 3328);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 3328, c.V0);
                c.V1 = e.ReadU32(c.A1 + 3332);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 3332, c.V1);
                var __v6 = c.V0;
                // The arithmetic shift rounds toward negative infinity. For example, 10 becomes 5
                // and -5 becomes -3. Repeated calls keep shrinking the values that func_8010D11C
                // passes to func_8010D0F0.
                c.V0 = (uint)((int)c.V0 >> 1);
		        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __v6);
                var __v7 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
		        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, __v7);
                e.WriteU32(c.A0 + 3328, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 3328, c.V0);
                e.WriteU32(c.A1 + 3332, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 3332, c.V1);
            }
        }
    }
    /// <summary>
    /// Takes the object pointer in A0. It moves the 16-bit value at base+3338 by 1024 with the wrap
    /// rules below and writes it back. It then passes its sign-extended high byte to func_8001478C
    /// and subtracts four times that result from the word at +160.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D1F4(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        var __prev = c.SP;
        c.SP = c.SP - 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V1 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        e.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = e.ReadU32(c.S1 + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 144, c.V0);
        // ReadU16 zero-extends, so S0 holds the raw 16 bits. Its sign is taken later from the
        // shift pair.
        c.S0 = e.ReadU16(c.V1 + 3338);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.V1 + 3338, c.S0);
        var __v = c.V0;
        // Bit 0x2000 of the word at +144 decides whether func_80014754 is called first, with the
        // value in A0.
        c.V0 = (uint)(ushort)c.V0 & 8192;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8192, c.V0, __v);
        if (c.V0 == 0) {
            c.A0 = c.S0;
		    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        }
        else {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148586024;
		    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // A0 is reloaded from S0 because the call may have changed A0. The value read before
            // the call is the one that continues.
            c.A0 = c.S0;
		    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        }
        var __v1 = c.A0;
        c.V0 = (uint)(ushort)c.A0 << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __v1);
        var __v2 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, __v2);
        // A value of zero is written back unchanged and is never stepped.
        if (c.V1 == 0) {
            c.V0 = 2148663296;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else {
            c.V0 = 2148663296;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __x = c.A0;
            c.A0 = c.A0 + 1024;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1024, c.A0, __x);
            bool __clear;
            // Negative case: 1024 is added, and the result becomes 0 if it would turn positive.
            // For example, -4096 (0xF000) becomes -3072, while -512 (0xFE00) gives 0x10200, whose
            // low half is positive, so it becomes 0. Exactly -1024 reaches 0 naturally.
            if ((int)c.V1 <= 0) {
                c.S0 = c.A0;
		        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                var __y = c.A0;
                c.V0 = c.A0 << 16;
		        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __y);
                __clear = (int)c.V0 > 0;
            }
            else {
                // Positive case: 1024 is added, and the result becomes 0 if it would pass 32767.
                // For example, 256 becomes 1280, while 32256 gives 0x8200, which is negative as 16
                // bits, so it becomes 0.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                var __y1 = c.A0;
                c.V0 = c.A0 << 16;
		        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __y1);
                __clear = (int)c.V0 < 0;
                if (!__clear) {
                    var __y2 = c.A0;
                    c.V0 = c.A0 << 16;
		            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, __y2);
                }
            }
            if (__clear) {
                c.A0 = 0;
		        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else {
                c.A0 = c.S0;
		        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            c.V0 = 2148663296;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU16(c.V0 + 3338, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 3338, c.A0);
        var __v3 = c.A0;
        c.A0 = (uint)(ushort)c.A0 << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __v3);
        var __v4 = c.A0;
        // (x << 16) >> 24 sign-extends bits 8 to 15. For example, a stored 0xF400 gives -12.
        c.A0 = (uint)((int)c.A0 >> 24);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, __v4);
        c.RA = 2148586116;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001478C(c, m);
        var __v5 = c.V0;
        c.V0 = (uint)(ushort)c.V0 << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __v5);
        c.V1 = e.ReadU32(c.S1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
        var __v6 = c.V0;
        // Shifting left 16 and arithmetic right 14 sign-extends the low 16 bits of the result and
        // multiplies by 4. For example, a result of 3 subtracts 12 from the word at +160.
        c.V0 = (uint)((int)c.V0 >> 14);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, __v6);
        var __v7 = c.V1;
        var __v8 = c.V0;
        c.V1 = __v7 - __v8;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __v7, __v8);
        e.WriteU32(c.S1 + 160, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 160, c.V1);
        c.RA = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var __sp = c.SP;
        c.SP = c.SP + 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp);
    }
    /// <summary>
    /// Each of the four 16-bit counters, at base-544, base+3336, base+3340 and base-542, is lowered
    /// by one unless it is zero. Zero stays zero, and a negative value such as -1 still falls to
    /// -2. V0 is left holding the last counter minus one, computed from its zero-extended 16 bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D2AC(CpuContext c, IMemory m) {
        var e = (PSMemory)m;
        c.A0 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = (uint)(short)e.ReadU16(c.A0 - 544);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 544, c.V0);
        c.V1 = e.ReadU16(c.A0 - 544);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 544, c.V1);
        // V0 is the sign-extended counter and is used only for the zero test. The decrement always
        // uses the zero-extended V1, so a zero counter leaves V0 at 0xFFFFFFFF without writing
        // memory.
        if (c.V0 == 0) {
            var __v = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v);
        }
        else {
            var __v1 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v1);
            e.WriteU16(c.A0 - 544, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 544, c.V0);
        }
        c.A0 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = (uint)(short)e.ReadU16(c.A0 + 3336);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 3336, c.V0);
        c.V1 = e.ReadU16(c.A0 + 3336);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 3336, c.V1);
        if (c.V0 == 0) {
            var __v2 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v2);
        }
        else {
            var __v3 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v3);
            e.WriteU16(c.A0 + 3336, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 3336, c.V0);
        }
        c.A0 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = (uint)(short)e.ReadU16(c.A0 + 3340);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 3340, c.V0);
        c.V1 = e.ReadU16(c.A0 + 3340);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 3340, c.V1);
        if (c.V0 == 0) {
            var __v4 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v4);
        }
        else {
            var __v5 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v5);
            e.WriteU16(c.A0 + 3340, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 3340, c.V0);
        }
        c.A0 = 2148663296;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = (uint)(short)e.ReadU16(c.A0 - 542);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 542, c.V0);
        c.V1 = e.ReadU16(c.A0 - 542);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 542, c.V1);
        if (c.V0 == 0) {
            var __v6 = c.V1;
            c.V0 = c.V1 - 1;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v6);
            // The last counter returns here when it is zero, so nothing is stored for it.
            return;
        }
        var __v7 = c.V1;
        c.V0 = c.V1 - 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __v7);
        e.WriteU16(c.A0 - 542, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 542, c.V0);
    }
}
