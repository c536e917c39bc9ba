/*
 * Builds a sprite record on the stack at SP+16 and, when the halfword at S0+84 (call it n) is
 * below 128, queues that record four times through GsSortFastSprite. Before each call it rewrites
 * the positions at SP+20 and SP+22 from n and the base halfwords at SP+56 and SP+60. The
 * horizontal positions sit n/8 either side of the base, and the vertical ones grow with n squared
 * over 16 (offset by 16 for the first pair), so the four copies spread apart as n rises. Each
 * emulated step updates the CpuContext registers and PSMemory, and is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is set. Whether or not anything is drawn, the routine restores RA, S2, S1 and
 * S0 from its frame and releases 80 bytes of stack, so the caller must have built that frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Expects S0 to point at an object with a halfword at offset 84, S2 to hold the value passed
    /// on as the second GsSortFastSprite argument, and SP to address an 80-byte frame with saved
    /// registers at SP+64 to SP+76.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104150_stage5(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var mem = (PSMemory)m;
        // The incoming V0 becomes the first word of the record at SP+16, whose address is later
        // passed in A0.
        mem.WriteU32(c.SP + 16, c.V0);
        // Register numbers given to PgxpCpu are MIPS register indices: 2 is V0, 3 is V1, 4 to 7
        // are A0 to A3, 8 is T0, 16 to 18 are S0 to S2, 29 is SP and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S1 holds 16 for the whole routine and supplies the halfwords at SP+24, SP+26 and SP+32.
        c.S1 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // Halfword stores keep only the low 16 bits of the register.
        mem.WriteU16(c.SP + 28, unchecked ((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 482;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34, unchecked ((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        // V0 is loaded here but only written after the S1 store, as the byte at SP+31, so this
        // order must be kept if the stores are rearranged.
        c.V0 = 208;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, unchecked ((ushort)c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
        mem.WriteU8(c.SP + 30, 0);
        // Byte stores are reported to PgxpCpu as memory invalidations rather than as tracked
        // values.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
        mem.WriteU8(c.SP + 31, unchecked ((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // ReadU16 zero-extends into the uint register, so n is in 0 to 65535 even though PgxpCpu
        // is told this was a halfword load.
        c.V0 = mem.ReadU16(c.S0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
        uint _tmp = c.V0;
        // Unsigned compare: n of 128 or more leaves V0 at 0, skips all four sprites and goes
        // straight to the register restore.
        c.V0 = (uint)((uint)(c.V0) < (uint)(128) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked ((ushort)128), c.V0, _tmp);
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            // Base X halfword from the frame, zero-extended like n.
            c.V1 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
            uint _v = c.V0;
            // Logical shift, so n/8 rounds down; for n = 40 this is 5.
            c.V0 = (uint)c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v);
            uint _t1 = c.V0;
            c.V0 = unchecked (c.V0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(6)), c.V0, _t1);
            uint _rs1 = c.V1;
            uint _rt1 = c.V0;
            // First X = baseX - (n/8 + 6); for n = 40 that is baseX - 11, wrapping as an unsigned
            // 32-bit value if baseX is small.
            c.V1 = unchecked (_rs1 - _rt1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _rs1, _rt1);
            mem.WriteU16(c.SP + 20, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint _v2 = c.V0;
            // d = n - 16, which lies in -16 to 111 because n is below 128.
            c.V0 = unchecked (c.V0 - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(-16)), c.V0, _v2);
            int _mulrs, _mulrt;
            long _mulres;
            uint _mulrs1, _mulrt1;
            _mulrs = unchecked((int)c.V0);
            _mulrt = unchecked((int)c.V0);
            // The signed 64-bit product is split into LO and HI as the MIPS MULT instruction does;
            // only LO is used, and d squared is at most 12321, so it fits.
            _mulres = unchecked((long)_mulrs * (long)_mulrt);
            c.LO = unchecked((uint)_mulres);
            c.HI = unchecked((uint)((ulong)_mulres >> 32));
            _mulrs1 = (c.V0);
            _mulrt1 = (c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _mulrs1, _mulrt1, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // Adding 15 before the arithmetic shift makes the divide by 16 round toward zero for
            // negative values; A0 gets the record address in both branches.
            if ((int)c.V0 >= 0) {
                uint _t2 = c.SP;
                c.A0 = unchecked (c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t2);
            } else
            {
                uint _t3 = c.SP;
                c.A0 = unchecked (c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t3);
                uint _v4 = c.V0;
                c.V0 = unchecked (c.V0 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(15)), c.V0, _v4);
            }
            // Arguments for GsSortFastSprite: A0 is the record at SP+16, A1 is S2 and A2 is 16.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _v5 = c.V0;
            // For n = 40, d is 24, d squared is 576 and the shift gives 36.
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _v5);
            c.V1 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint _v6 = c.V0;
            // First Y = baseY + d²/16 - 24; for n = 40 that is baseY + 12.
            c.V0 = unchecked (c.V0 - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(-24)), c.V0, _v6);
            // The two halfwords at SP+24 and SP+26 are rewritten with 16 before every call.
            mem.WriteU16(c.SP + 24, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            mem.WriteU16(c.SP + 26, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            uint _rs2 = c.V1;
            uint _rt2 = c.V0;
            c.V1 = unchecked (_rs2 + _rt2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _rs2, _rt2);
            mem.WriteU16(c.SP + 22, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            // RA is set to the return address the call would have used before each call.
            c.RA = 0x801041EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortFastSprite
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // After each call n and the base values are read again from memory; only the S
            // registers and the record itself carry over to the next sprite.
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            c.V1 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
            uint _v10 = c.V0;
            c.V0 = (uint)c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v10);
            uint _v11 = c.V0;
            c.V0 = unchecked (c.V0 - 6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(-6)), c.V0, _v11);
            uint _rs4 = c.V1;
            uint _rt4 = c.V0;
            // Second X = baseX + n/8 - 6; for n = 40 that is baseX - 1.
            c.V1 = unchecked (_rs4 + _rt4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _rs4, _rt4);
            mem.WriteU16(c.SP + 20, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            // n is loaded into V1 and kept there so the n/8 term can be added to the second Y
            // later.
            c.V1 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            uint _v13 = c.V1;
            c.V0 = unchecked (c.V1 - 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked ((short)(-16)), c.V0, _v13);
            int _mulrs3, _mulrt3;
            long _mulres3;
            uint _mulrs4, _mulrt4;
            _mulrs3 = unchecked((int)c.V0);
            _mulrt3 = unchecked((int)c.V0);
            _mulres3 = unchecked((long)_mulrs3 * (long)_mulrt3);
            c.LO = unchecked((uint)_mulres3);
            c.HI = unchecked((uint)((ulong)_mulres3 >> 32));
            _mulrs4 = (c.V0);
            _mulrt4 = (c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _mulrs4, _mulrt4, true);
            // Base Y is loaded while the product still sits in LO, then LO moves to A3.
            c.V0 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            // T0 = baseY - 24 is computed in both branches so the rounding adjustment only touches
            // A3.
            if ((int)c.A3 >= 0) {
                uint _t7 = c.V0;
                c.T0 = unchecked (c.V0 - 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked ((short)(-24)), c.T0, _t7);
            } else
            {
                uint _t8 = c.V0;
                c.T0 = unchecked (c.V0 - 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked ((short)(-24)), c.T0, _t8);
                uint _v15 = c.A3;
                c.A3 = unchecked (c.A3 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked ((short)(15)), c.A3, _v15);
            }
            uint _t9 = c.SP;
            c.A0 = unchecked (c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t9);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _v16 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, _v16);
            uint _rs5 = c.T0;
            uint _rt5 = c.V0;
            c.V0 = unchecked (_rs5 + _rt5);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _rs5, _rt5);
            uint _v17 = c.V1;
            c.V1 = (uint)c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, _v17);
            uint _rs6 = c.V0;
            uint _rt6 = c.V1;
            // Second Y = baseY - 24 + d²/16 + n/8; for n = 40 that is baseY - 24 + 36 + 5 = baseY
            // + 17.
            c.V0 = unchecked (_rs6 + _rt6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rs6, _rt6);
            mem.WriteU16(c.SP + 22, unchecked ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            mem.WriteU16(c.SP + 24, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            mem.WriteU16(c.SP + 26, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            c.RA = 0x80104254;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortFastSprite
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            c.V1 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
            uint _v21 = c.V0;
            // The third sprite reuses the first sprite's X formula, baseX - (n/8 + 6).
            c.V0 = (uint)c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v21);
            uint _v22 = c.V0;
            c.V0 = unchecked (c.V0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(6)), c.V0, _v22);
            uint _rs7 = c.V1;
            uint _rt7 = c.V0;
            c.V1 = unchecked (_rs7 - _rt7);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _rs7, _rt7);
            mem.WriteU16(c.SP + 20, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint _t10 = c.V0;
            uint _t11 = c.V0;
            // The third and fourth sprites square n itself, with no 16 subtracted.
            long _mulres5 = unchecked((long)(int)_t10 * (long)(int)_t11);
            c.LO = unchecked((uint)_mulres5);
            c.HI = unchecked((uint)((ulong)_mulres5 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, _t10, _t11, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            if ((int)c.V0 >= 0) {
                uint _t12 = c.SP;
                c.A0 = unchecked (c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t12);
            } else
            {
                uint _t13 = c.SP;
                c.A0 = unchecked (c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t13);
                uint _v25 = c.V0;
                c.V0 = unchecked (c.V0 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(15)), c.V0, _v25);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _v26 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _v26);
            c.V1 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            uint _v28 = c.V0;
            // Third Y = baseY + n²/16 - 8; for n = 40, 1600 shifted by 4 is 100, giving baseY +
            // 92.
            c.V0 = unchecked (c.V0 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(-8)), c.V0, _v28);
            mem.WriteU16(c.SP + 24, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            mem.WriteU16(c.SP + 26, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            uint _rs8 = c.V1;
            uint _rt8 = c.V0;
            c.V1 = unchecked (_rs8 + _rt8);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _rs8, _rt8);
            mem.WriteU16(c.SP + 22, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 0x801042B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortFastSprite
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            c.V1 = mem.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
            uint _v32 = c.V0;
            c.V0 = (uint)c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _v32);
            uint _v33 = c.V0;
            c.V0 = unchecked (c.V0 - 6);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked ((short)(-6)), c.V0, _v33);
            uint _rs9 = c.V1;
            uint _rt9 = c.V0;
            // The fourth sprite reuses the second sprite's X formula, baseX + n/8 - 6.
            c.V1 = unchecked (_rs9 + _rt9);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _rs9, _rt9);
            mem.WriteU16(c.SP + 20, unchecked ((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            c.V1 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            uint _t14 = c.V1;
            uint _t15 = c.V1;
            // n is at most 127, so n squared is at most 16129 and fits in LO.
            long _mulres7 = unchecked((long)(int)_t14 * (long)(int)_t15);
            c.LO = unchecked((uint)_mulres7);
            c.HI = unchecked((uint)((ulong)_mulres7 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, _t14, _t15, true);
            c.V0 = mem.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            if ((int)c.A3 >= 0) {
                uint _t19 = c.V0;
                c.T0 = unchecked (c.V0 - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked ((short)(-8)), c.T0, _t19);
            } else
            {
                uint _t16 = c.V0;
                c.T0 = unchecked (c.V0 - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked ((short)(-8)), c.T0, _t16);
                uint _v35 = c.A3;
                c.A3 = unchecked (c.A3 + 15);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked ((short)(15)), c.A3, _v35);
            }
            uint _t17 = c.SP;
            c.A0 = unchecked (c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked ((short)(16)), c.A0, _t17);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint _v36 = c.A3;
            c.V0 = (uint)((int)c.A3 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, _v36);
            uint _rs10 = c.T0;
            uint _rt10 = c.V0;
            c.V0 = unchecked (_rs10 + _rt10);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _rs10, _rt10);
            uint _v37 = c.V1;
            c.V1 = (uint)c.V1 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, _v37);
            uint _rs11 = c.V0;
            uint _rt11 = c.V1;
            // Fourth Y = baseY - 8 + n²/16 + n/8; for n = 40 that is baseY - 8 + 100 + 5 = baseY +
            // 97.
            c.V0 = unchecked (_rs11 + _rt11);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rs11, _rt11);
            mem.WriteU16(c.SP + 22, unchecked ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            mem.WriteU16(c.SP + 24, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24, c.S1);
            mem.WriteU16(c.SP + 26, unchecked ((ushort)c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
            c.RA = 0x80104314;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortFastSprite
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Both paths reach this restore, so RA, S2, S1 and S0 return to the values saved in the
        // frame whether or not sprites were queued.
        c.RA = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint _t18 = c.SP;
        // Adding 80 releases the frame; the record at SP+16 is no longer inside the frame after
        // this.
        c.SP = unchecked (c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked ((short)(80)), c.SP, _t18);
    }
}
