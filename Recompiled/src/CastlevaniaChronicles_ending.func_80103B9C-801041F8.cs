/*
 * Three entry points that share one tail. The first chooses a case from A0. At 0x60 it fills a
 * block of halfwords at 0x80143B3C..0x80143B44 and sets a bit in the word at 0x80143B4C. At 0x70
 * it advances the byte at S0+5 and resets the counter at S0+0x56. Otherwise it only loads V1. The
 * other two run variants of those setups directly, using registers left by their caller. Every
 * path then bumps the S0+0x56 counter, dispatches on the signed halfword at 0x80143B3C, calls
 * func_80103798 with S1 and pops a 0x20-byte frame; each step is mirrored into PgxpCpu under
 * Pgxp.CpuTracking by MIPS register number (2 = V0, 3 = V1, 4 = A0, 16 = S0, 17 = S1, 29 = SP, 31
 * = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    /// <summary>
    /// Takes the selector in A0 and a record pointer in S0, with a byte at +5 and a halfword
    /// counter at +0x56. S1 is passed on to func_80103798. SP must already point at a frame holding
    /// saved S0, S1 and RA at +0x10, +0x14 and +0x18, since this method pops a frame it never
    /// pushes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103B9C_ending(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint oldSp = c.A0;
        // A0 is rebased by 0x60 so the sign and zero tests below pick the case. A0 below 0x60 goes
        // negative, exactly 0x60 becomes zero, and 0x70 becomes zero only after the second
        // subtraction of 0x10.
        c.A0 = c.A0 - 0x60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x60, c.A0, oldSp);

        uint s;
        uint t;
        uint v;
        uint x;
        uint y;

        // Negative after rebasing: no memory is changed, and V1 is only loaded for the shared
        // tail.
        if ((int)c.A0 < 0) {
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            if (c.A0 != 0u) {
                s = c.A0;
                c.A0 = c.A0 - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x10, c.A0, s);
                // Any other value falls through with no writes; for example 0x68 leaves 8 here.
                if (c.A0 != 0u) {
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // A0 was 0x70. The byte at S0+5 rises by one and wraps at 0xFF through the
                    // byte write. The counter at S0+0x56 is cleared, so the tail leaves it at 1.
                    c.V0 = (uint)ps.ReadU8(c.S0 + 0x0005);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ps.WriteU16(c.S0 + 0x0056, 0x0000);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x0056, 0x0000u);
                    y = c.V0;
                    c.V0 = c.V0 + 0x0001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0001, c.V0, y);
                    ps.WriteU8(c.S0 + 0x0005, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x0005, c.V0);
                }
            } else {
                // A0 was 0x60, and A0 ends as 0xFFFFFFF0. The ushort casts below keep only the low
                // halves, so 0xFFFF8002 stores 0x8002 and 0xFFFFF800 stores 0xF800.
                t = c.A0;
                c.A0 = c.A0 - 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x10, c.A0, t);
                c.A1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = 0xFFFF8002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.A1 + 0x3B3Cu, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0x3B3Cu, c.V0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x0010u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU16(c.V0 + 0x3B40u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x3B40u, c.V1);
                v = c.V0;
                c.V0 = c.V0 + 0x3B40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x3B40, c.V0, v);
                c.V1 = 0x0001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU16(c.V0 + 0x0002u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x0002u, c.V1);
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0xFFFFF800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                ps.WriteU16(c.V1 + 0x3B44u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x3B44u, c.V0);
                c.V0 = ps.ReadU32(c.A0 + 0x3B4Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x3B4Cu, c.V0);
                // The 0x8002 stored above is replaced by 0x8001 before anything reads it. The tail
                // therefore sees a nonzero value with bit 15 set and calls func_801033E4.
                c.V1 = 0xFFFF8001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU16(c.A1 + 0x3B3Cu, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 0x3B3Cu, c.V1);
                x = c.V0;
                // Read, OR, write sets bit 8 of the word at 0x80143B4C and keeps its other bits.
                c.V0 = c.V0 | 0x0100u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x100, c.V0, x);
                ps.WriteU32(c.A0 + 0x3B4Cu, (c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x3B4Cu, c.V0);
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
        }

        // Shared tail. ReadU16 zero-extends the counter, so 0xFFFF becomes 0x10000 after the add
        // and the ushort write stores 0. The flag halfword at 0x80143B3C is sign-extended so that
        // its bit 15 can be tested.
        c.V0 = (uint)ps.ReadU16(c.S0 + 0x0056);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x0056, c.V0);
        var address1 = c.V1 + 0x3B3C;
        c.V1 = (uint)(short)ps.ReadU16(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
        var v_t = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v_t);
        // Both branches store the incremented counter before any call, so a called routine sees
        // the new value. A zero flag skips both routines.
        if (c.V1 == 0u) {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
        } else {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
            uint w;
            w = c.V1;
            // Bit 15 chooses the routine: 0x0001 leads to func_80103328, and 0x8001 leads to
            // func_801033E4.
            c.V0 = c.V1 & 0x8000u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x8000, c.V0, w);
            // RA is set to a return point as a MIPS call would do it, but it is reloaded from the
            // stack below, so these values do not survive.
            if (c.V0 == 0u) { c.RA = 0x80104AC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80103328(c, m); }
            else            { c.RA = 0x80104AD0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_801033E4(c, m); }
        }
        // func_80103798 runs on every path, with S1 as its argument in A0.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80104AD8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103798(c, m);

        // Restores RA, S1 and S0 from the frame, then drops SP by 0x20 bytes.
        c.RA = ps.ReadU32(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0018u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 0x0014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0014u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x0010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010u, c.S0);
        var tFinal2 = c.SP;
        c.SP = c.SP + 0x0020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, tFinal2);
    }

    /// <summary>
    /// Fills the same block at 0x80143B3C as the 0x60 case, but keeps 0x8002 in the flag halfword
    /// and ORs 0x00201000 into the word at 0x80143B4C. The first store goes through V1 as the
    /// caller left it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104150_ending(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // A2 is built as 0x00200000 | 0x1000 = 0x00201000, the mask later ORed into the 0x3B4C
        // word.
        c.A2 = 0x0020_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        var p = c.A2;
        c.A2 = c.A2 | 0x1000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0x1000, c.A2, p);


        // li $v0,0xFFFF_8002
        c.V0 = 0xFFFF_8002;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Writes through the incoming V1. The write lands on the halfword the tail reads back only
        // if V1 was 0x80140000.
        ps.WriteU16(c.V1 + 0x3B3C, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0x3B3C, c.V0);

        // lui $v0,0x8014; li $v1,0x0010
        c.V0 = 0x8014_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x0010;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.V0 + 0x3B40, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x3B40, c.V1);

        // addiu $v0,$v0,0x3B40
        var t8 = c.V0;
        c.V0 = c.V0 + 0x3B40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x3B40, c.V0, t8);

        // li $v1,0x0001
        c.V1 = 0x0001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A1 = 0x8014_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = 0x8014_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        ps.WriteU16(c.V0 + 0x0002, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0x0002, c.V1);

        // lw $v0,0x3B4C($a0)
        c.V0 = ps.ReadU32(c.A0 + 0x3B4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x3B4C, c.V0);

        // li $v1,0xFFFF_F800
        c.V1 = 0xFFFF_F800;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The ushort cast truncates 0xFFFFF800 to 0xF800.
        ps.WriteU16(c.A1 + 0x3B44, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 0x3B44, c.V1);

        // or $v0,$v0,$a2
        var o1 = c.V0;
        var o2 = c.A2;
        c.V0 = o1 | o2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, o1, o2);
        ps.WriteU32(c.A0 + 0x3B4C, (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x3B4C, c.V0);

        c.V1 = 0x8014_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // If V1 entered as 0x80140000, the flag read here is 0x8002, sign-extended to 0xFFFF8002.
        // That is nonzero with bit 15 set, so func_801033E4 is called.
        c.V0 = (uint)ps.ReadU16(c.S0 + 0x0056);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x0056, c.V0);
        var address2 = c.V1 + 0x3B3C;
        c.V1 = (uint)(short)ps.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
        var v_t = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v_t);
        if (c.V1 == 0u) {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
        } else {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
            uint w;
            w = c.V1;
            c.V0 = c.V1 & 0x8000u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x8000, c.V0, w);
            if (c.V0 == 0u) { c.RA = 0x80104AC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80103328(c, m); }
            else            { c.RA = 0x80104AD0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_801033E4(c, m); }
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80104AD8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103798(c, m);

        // Same frame pop as in the first method; SP must point at the saved registers.
        c.RA = ps.ReadU32(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0018u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 0x0014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0014u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x0010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010u, c.S0);
        var tFinal = c.SP;
        c.SP = c.SP + 0x0020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, tFinal);
    }

    /// <summary>
    /// Depends on caller registers. V0 holds the old value for the byte at S0+5, and V1 is the base
    /// of the 0x3B48 word. A1 is the base and A0 the value for the flag halfword at +0x3B3C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801041F8_ending(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Increment the byte at +5, clear the halfword at +0x56, set bit 0 of the 0x3B48 word.
        var t8e = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t8e);
        ps.WriteU8(c.S0 + 0x0005, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x0005, c.V0);
        c.V0 = ps.ReadU32(c.V1 + 0x3B48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x3B48, c.V0);
        ps.WriteU16(c.S0 + 0x0056, 0x0000);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x0056, 0x00000000u);
        // Only the low 16 bits of A0 are stored. When A1 is 0x80140000, this value decides which
        // routine the tail calls, or whether it calls none.
        ps.WriteU16(c.A1 + 0x3B3C, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 0x3B3C, c.A0);
        var tor1 = c.V0;
        c.V0 = c.V0 | 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, tor1);
        ps.WriteU32(c.V1 + 0x3B48, (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x3B48, c.V0);
        // V1 is reloaded with the fixed base, so the tail reads 0x80143B3C even if the incoming V1
        // differed.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The counter was cleared just above, so it is written back as 1.
        c.V0 = (uint)ps.ReadU16(c.S0 + 0x0056);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x0056, c.V0);
        var address3 = c.V1 + 0x3B3C;
        c.V1 = (uint)(short)ps.ReadU16(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address3, c.V1);
        var v_t = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v_t);
        if (c.V1 == 0u) {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
        } else {
            ps.WriteU16(c.S0 + 0x0056, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x0056, c.V0);
            uint w;
            w = c.V1;
            c.V0 = c.V1 & 0x8000u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x8000, c.V0, w);
            if (c.V0 == 0u) { c.RA = 0x80104AC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_80103328(c, m); }
            else            { c.RA = 0x80104AD0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_801033E4(c, m); }
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x80104AD8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103798(c, m);

        // Pops the same 0x20-byte frame as the other two methods.
        c.RA = ps.ReadU32(c.SP + 0x0018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0018u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 0x0014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0014u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 0x0010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010u, c.S0);
        var t2 = c.SP;
        c.SP = c.SP + 0x0020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, t2);
    }
}
