/*
 * Two routines work on the emulated PlayStation registers and memory. func_80103D68 advances two
 * halfword counters at offsets 82 and 84 of the object in A0. It turns rsin results taken at those
 * counters into values written to the words at +88, +92 and +116. func_80103E48 reads the words at
 * +88 and +92 of the object passed in A1, hands them to func_80028638, and then calls
 * func_80011E9C. Each routine saves RA and any callee-saved registers it overwrites in its own
 * stack frame, loads RA with the return address before each call, and restores everything before
 * returning. Each "if (CpuTracking)" line repeats the operation just before it for the Pgxp
 * tracker, so it has to stay paired with that operation.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103D68(CpuContext c, IMemory m) {
        // The object pointer is moved from A0 into S1 and kept there for the whole routine,
        // because A0 is reused as the rsin argument. S0 to S2 are saved first because this routine
        // overwrites them.
        var e = (PSMemory)m;
        var p = c.SP;
        c.SP = c.SP - 32;
        if (CpuTracking) Addi(29, 29, -32, c.SP, p);
        e.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) Sw( 17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (CpuTracking) Move( 17, 4, c.S1);
        e.WriteU32(c.SP + 28, c.RA);
        if (CpuTracking) Sw( 31, c.SP + 28, c.RA);
        e.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) Sw( 18, c.SP + 24, c.S2);
        e.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw( 16, c.SP + 16, c.S0);
        c.A0 = (uint)(short)e.ReadU16(c.S1 + 82);
        if (CpuTracking) Lh( 4, c.S1 + 82, c.A0);
        var s = c.A0;
        // The signed halfword at +82 is a counter that only advances while it is below 8. Once it
        // reaches 8, S2 stays 0.
        c.V0 = (uint)((int)(c.A0) < (short)(8) ? 1 : 0);
        if (CpuTracking) Slti( 2, 4, 8, c.V0, s);
        uint u, v, x, y;
        long @as;
        uint by, @do, id, @if;
        if (c.V0 == 0) {
            c.S2 = 0;
            if (CpuTracking) Move( 18, 0, c.S2);
        } else {
            c.S2 = 0;
            if (CpuTracking) Move( 18, 0, c.S2);
            // For example, a counter of 3 gives an rsin argument of 768.
            u = c.A0;
            c.A0 = c.A0 << 8;
            if (CpuTracking) Sll( 4, 4, 8, c.A0, u);
            c.RA = 0x80103D9C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Multiplying by 0x2AAAAAAB, taking the high word and subtracting the sign bit gives
            // the rsin result divided by 6, truncated toward zero. For 4096 the high word is 682,
            // so S2 is 682. For -4096 it is -683 - (-1), so S2 is -682.
            c.V1 = (uint)(715784192);
            if (CpuTracking) Lui( 3, c.V1);
            v = c.V1;
            c.V1 = c.V1 | 43691;
            if (CpuTracking) Ori( 3, 3, 43691, c.V1, v);
            x = c.V0;
            y = c.V1;
            @as = (long)(int)x * (long)(int)y;
            c.LO = (uint)@as;
            c.HI = (uint)(@as >> 32);
            if (CpuTracking) Mult( 2, 3, c.HI, c.LO, x, y, true);
            // The counter is loaded without sign extension, but only its low 16 bits are written
            // back after the increment, so the result is the same.
            c.V1 = e.ReadU16(c.S1 + 82);
            if (CpuTracking) Lh( 3, c.S1 + 82, c.V1);
            by = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (CpuTracking) Sra( 2, 2, 31, c.V0, by);
            @do = c.V1;
            c.V1 = c.V1 + 1;
            if (CpuTracking) Addi( 3, 3, 1, c.V1, @do);
            e.WriteU16(c.S1 + 82, (ushort)(c.V1));
            if (CpuTracking) Sh( 3, c.S1 + 82, c.V1);
            c.A1 = c.HI;
            if (CpuTracking) Mfhi( 5, c.A1, c.HI);
            id = c.A1;
            @if = c.V0;
            c.S2 = id - @if;
            if (CpuTracking) Sub( 18, 5, 2, c.S2, id, @if);
        }
        // The high nibble of the byte at +8, shifted left 3, offsets the phase counter at +84. For
        // example, a byte of 0x25 adds 256.
        c.V0 = e.ReadU8(c.S1 + 8);
        if (CpuTracking) Invalidate( 2);
        c.S0 = e.ReadU16(c.S1 + 84);
        if (CpuTracking) Lh( 16, c.S1 + 84, c.S0);
        var @in = c.V0;
        c.V0 = c.V0 & 240;
        if (CpuTracking) Andi( 2, 2, 240, c.V0, @in);
        var @is = c.V0;
        c.V0 = c.V0 << 3;
        if (CpuTracking) Sll( 2, 2, 3, c.V0, @is);
        var on = c.S0;
        var @or = c.V0;
        c.S0 = on + @or;
        if (CpuTracking) Add( 16, 16, 2, c.S0, on, @or);
        // rsin is sampled at S0 << 3 and at (S0 - 1) << 3. With a phase of 100 these arguments are
        // 800 and 792. The first result is kept in S0 because S0 is callee-saved and survives the
        // second call.
        var @add = c.S0;
        c.A0 = c.S0 << 3;
        if (CpuTracking) Sll( 4, 16, 3, c.A0, @add);
        c.RA = 0x80103DDC;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        var @and = c.S0;
        c.S0 = c.S0 - 1;
        if (CpuTracking) Addi( 16, 16, -1, c.S0, @and);
        var cpu = c.S0;
        c.A0 = c.S0 << 3;
        if (CpuTracking) Sll( 4, 16, 3, c.A0, cpu);
        c.S0 = c.V0;
        if (CpuTracking) Move( 16, 2, c.S0);
        c.RA = 0x80103DEC;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        var dzi = c.S0;
        var dzj = c.V0;
        // S0 becomes the difference between the two samples. Doubled, it is stored at +116 and
        // added to the running word at +88.
        c.S0 = dzi - dzj;
        if (CpuTracking) Sub(16, 16, 2, c.S0, dzi, dzj);
        c.V0 = e.ReadU32(c.S1 + 88);
        if (CpuTracking) Lw( 2, c.S1 + 88, c.V0);
        c.V1 = e.ReadU32(c.S1 + 108);
        if (CpuTracking) Lw( 3, c.S1 + 108, c.V1);
        var dzk = c.S0;
        c.S0 = c.S0 << 1;
        if (CpuTracking) Sll( 16, 16, 1, c.S0, dzk);
        e.WriteU32(c.S1 + 116, c.S0);
        if (CpuTracking) Sw( 16, c.S1 + 116, c.S0);
        var dzl = c.V0;
        var dzm = c.S0;
        c.V0 = dzl + dzm;
        if (CpuTracking) Add( 2, 2, 16, c.V0, dzl, dzm);
        e.WriteU32(c.S1 + 88, c.V0);
        if (CpuTracking) Sw( 2, c.S1 + 88, c.V0);
        // The phase at +84 is re-read and incremented. The unsigned compare against 2049 resets it
        // to 0 once it would pass 2048, so the stored value stays within 0..2048. For example,
        // 2048 becomes 2049 and is then overwritten with 0.
        c.V0 = e.ReadU16(c.S1 + 84);
        if (CpuTracking) Lh( 2, c.S1 + 84, c.V0);
        // The word at +92 is the word at +108 plus S2. Once the +82 counter has reached 8, S2 is 0
        // and +92 simply equals +108.
        var dzn = c.V1;
        var dzo = c.S2;
        c.V1 = dzn + dzo;
        if (CpuTracking) Add( 3, 3, 18, c.V1, dzn, dzo);
        e.WriteU32(c.S1 + 92, c.V1);
        if (CpuTracking) Sw( 3, c.S1 + 92, c.V1);
        var dzp = c.V0;
        c.V0 = c.V0 + 1;
        if (CpuTracking) Addi( 2, 2, 1, c.V0, dzp);
        e.WriteU16(c.S1 + 84, (ushort)(c.V0));
        if (CpuTracking) Sh( 2, c.S1 + 84, c.V0);
        var dzq = c.V0;
        c.V0 = c.V0 & 65535;
        if (CpuTracking) Andi( 2, 2, 65535, c.V0, dzq);
        var dzr = c.V0;
        c.V0 = (uint)(c.V0 < (uint)(2049) ? 1 : 0);
        if (CpuTracking) Sltiu( 2, 2, 2049, c.V0, dzr);
        if (c.V0 == 0) {
            e.WriteU16(c.S1 + 84, (ushort)(0));
            if (CpuTracking) Sh( 0, c.S1 + 84, 0);
        }
        // Saved registers are restored in place, then the 32-byte frame is released.
        c.RA = e.ReadU32(c.SP + 28);
        if (CpuTracking) Lw( 31, c.SP + 28, c.RA);
        c.S2 = e.ReadU32(c.SP + 24);
        if (CpuTracking) Lw( 18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20);
        if (CpuTracking) Lw( 17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (CpuTracking) Lw( 16, c.SP + 16, c.S0);
        var dzs = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) Addi(29, 29, 32, c.SP, dzs);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103E48(CpuContext c, IMemory m) {
        // A1 is the object pointer here, and A0 is not read before it is overwritten.
        var e = (PSMemory)m;
        var p = c.SP;
        c.SP = c.SP - 48;
        if (CpuTracking) Addi(29, 29, -48, c.SP, p);
        var s = c.SP;
        c.A2 = c.SP + 32;
        if (CpuTracking) Addi( 6, 29, 32, c.A2, s);
        // T2 points to 0x80100240. Three lwl/lwr-style pairs copy 12 bytes from there into
        // SP+16..27. Each pair, left at address+3 and right at address, assembles a full word
        // whatever the alignment.
        c.V0 = 0x80100000;
        if (CpuTracking) Lui( 2, c.V0);
        e.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking) Sw( 31, c.SP + 40, c.RA);
        var u = c.V0;
        c.T2 = c.V0 + 576;
        if (CpuTracking) Addi(10, 2, 576, c.T2, u);
        c.V1 = e.ReadWordLeft(c.V1, c.T2 + 3);
        if (CpuTracking) Invalidate(3);
        c.V1 = e.ReadWordRight(c.V1, c.T2);
        if (CpuTracking) Invalidate(3);
        c.T0 = e.ReadWordLeft(c.T0, c.T2 + 7);
        if (CpuTracking) Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T2 + 4);
        if (CpuTracking) Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T2 + 11);
        if (CpuTracking) Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T2 + 8);
        if (CpuTracking) Invalidate(9);
        e.WriteWordLeft(c.SP + 19, c.V1);
        if (CpuTracking) InvalidateMem(c.SP + 19, c.V1);
        e.WriteWordRight(c.SP + 16, c.V1);
        if (CpuTracking) InvalidateMem(c.SP + 16, c.V1);
        e.WriteWordLeft(c.SP + 23, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 23, c.T0);
        e.WriteWordRight(c.SP + 20, c.T0);
        if (CpuTracking) InvalidateMem(c.SP + 20, c.T0);
        e.WriteWordLeft(c.SP + 27, c.T1);
        if (CpuTracking) InvalidateMem(c.SP + 27, c.T1);
        e.WriteWordRight(c.SP + 24, c.T1);
        if (CpuTracking) InvalidateMem(c.SP + 24, c.T1);
        // The word at +88 is read first because the next load replaces A1, which still holds the
        // object pointer. That is why the +92 address is computed before A1 changes.
        c.A0 = e.ReadU32(c.A1 + 88);
        if (CpuTracking) Lw( 4, c.A1 + 88, c.A0);
        var address = c.A1 + 92;
        c.A1 = e.ReadU32(address);
        if (CpuTracking) Lw( 5, address, c.A1);
        var v = c.SP;
        // A2 and A3 point to the stack words at SP+32 and SP+36. The routine reads these back
        // after the call without writing them itself.
        c.A3 = c.SP + 36;
        if (CpuTracking) Addi( 7, 29, 36, c.A3, v);
        c.RA = 0x80103E9C;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        var x = c.SP;
        // func_80011E9C receives a pointer to the 12 copied bytes, the SP+32 word minus 16, the
        // SP+36 word, and the constant 15.
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi( 4, 29, 16, c.A0, x);
        c.A3 = 15;
        if (CpuTracking) Const(7, c.A3);
        c.A1 = e.ReadU32(c.SP + 32);
        if (CpuTracking) Lw( 5, c.SP + 32, c.A1);
        c.A2 = e.ReadU32(c.SP + 36);
        if (CpuTracking) Lw( 6, c.SP + 36, c.A2);
        var y = c.A1;
        c.A1 = c.A1 - 16;
        if (CpuTracking) Addi( 5, 5, -16, c.A1, y);
        c.RA = 0x80103EB4;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.func_80011E9C(c, m);
        // Only RA was saved in this 48-byte frame, so it is the only register restored.
        c.RA = e.ReadU32(c.SP + 40);
        if (CpuTracking) Lw( 31, c.SP + 40, c.RA);
        var @as = c.SP;
        c.SP = c.SP + 48;
        if (CpuTracking) Addi(29, 29, 48, c.SP, @as);
    }
}
