/*
 * Draws four 16x16 sprites around a screen position taken from an object, through the PsyQ library
 * call GsSortFastSprite. The object pointer (second argument) is kept in S0 and the first argument
 * in S2, which is later passed to each GsSortFastSprite call as its ordering-table argument.
 * func_80028638 is asked to fill two stack slots with a base x and y. One sprite descriptor is
 * then built on the stack and submitted four times with only its position changed. Nothing is
 * drawn when the object's byte at offset 2 is nonzero or its 16-bit value at offset 84 is 128 or
 * more; below that, the sprites spread apart as the value grows.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102B80(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // makes this line throw InvalidCastException before any register or memory is touched.
        PSMemory mem = (PSMemory)m;
        uint t6;
        uint t7;
        uint t8;
        uint t9;
        // Holds the full signed 64-bit product of each emulated MULT, split into LO and HI; only
        // LO is read afterwards.
        long DIV;
        
        {
            // Opens an 80-byte frame: SP+16 to SP+35 hold the sprite descriptor, SP+56 and SP+60
            // receive func_80028638's outputs, and SP+64 to SP+76 hold the saved S0, S1, S2 and
            // RA. Every Pgxp call in this method mirrors the operation just done to the PGXP
            // tracker, using MIPS register numbers (29 is SP, 31 is RA, 16 to 18 are S0 to S2),
            // and is skipped entirely when tracking is off.
            uint _t = c.SP;
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, _t);
        }
        // S0, S1, S2 and RA are saved because this method overwrites them all and restores them
        // from these same slots just before returning.
        mem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        // The arguments are copied into S registers because the A registers are reloaded for every
        // call below; S2 is reused as the second argument of all four GsSortFastSprite calls and
        // S0 as the base for every object field read.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // A2 and A3 carry the addresses of SP+56 and SP+60; both slots are read back later as the
        // base x and y without being written here, so func_80028638 must fill them.
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, c.SP);
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        // The two words at object offsets 88 and 92 become func_80028638's first two arguments.
        c.A0 = mem.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = mem.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, c.SP);
        // RA is loaded with the address following the call site, as the MIPS jal instruction
        // would, before the callee runs.
        c.RA = 0x80102BB0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // A nonzero byte at object offset 2 skips all drawing and goes straight to the epilogue.
        c.V0 = mem.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
            // In the skipping branch V0 is left as 64 and nothing else happens.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The descriptor starts at SP+16 in the GsSPRITE layout GsSortFastSprite reads; this
            // word is its attribute field.
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S1 holds 16 for the rest of the method; it fills the descriptor field at SP+32 here
            // and the width and height fields before every submit.
            c.S1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // In the GsSPRITE layout, SP+28 is tpage, SP+30 and SP+31 are the u and v texture
            // bytes, and SP+32 and SP+34 are cx and cy. These fields are written only once and
            // shared by all four sprites.
            mem.WriteU16(c.SP + 28u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 482u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32u, c.S1);
            mem.WriteU8(c.SP + 30u, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            // The value at object offset 84 (called k below) is read zero-extended, so the
            // unsigned comparison with 128 skips drawing for every k from 128 to 65535. With k =
            // 0, all four sprites land on the same spot, (X-6, Y-8), where X and Y are the values
            // at SP+56 and SP+60.
            c.V0 = mem.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            {
                uint _t = c.V0;
                c.V0 = (uint)((c.V0 < unchecked(128u)) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, _t);
            }
            if (c.V0 != 0) {
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                // First sprite x = X - (k/8 + 6), using a logical shift for k/8. Example k = 32:
                // 32>>3 = 4, so x = X - 10.
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = (c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _t);
                }
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(6));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, _t);
                }
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 - _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 20u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // First sprite y = Y - 24 + (k-16)^2/16. Example k = 32: 16*16 = 256, 256/16 = 16,
                // so y = Y - 8.
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(-16));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, _t);
                }
                // The value is squared with a signed 32x32 multiply. Because k < 128, (k-16)^2 is
                // at most 111*111 = 12321, so LO holds the whole product.
                t6 = c.V0;
                t7 = c.V0;
                DIV = (long)(int)t6 * (long)(int)t7;
                c.LO = (uint)DIV;
                c.HI = (uint)(DIV >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, t6, t7, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // Adding 15 to a negative product before the arithmetic shift by 4 makes the
                // division by 16 round toward zero, matching C integer division; non-negative
                // products are shifted directly.
                if (((int)(c.V0)) >= 0) {
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                } else {
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                    {
                        uint _t = c.V0;
                        c.V0 = c.V0 + unchecked((uint)(15));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _t);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint _t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t);
                }
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(-24));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, _t);
                }
                // Width and height are both set to 16 before each submit; only x, y, width and
                // height are rewritten between the four calls.
                mem.WriteU16(c.SP + 24u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                mem.WriteU16(c.SP + 26u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 22u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                // Arguments follow GsSortFastSprite(sprite, ordering table, priority): A0 points
                // to the descriptor at SP+16, A1 is the saved first argument, and A2 is a fixed
                // priority of 16.
                c.RA = 0x80102C5Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Second sprite x = X + k/8 - 6, the mirror of the first sprite about X - 6.
                // Example k = 32: x = X - 2.
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = (c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _t);
                }
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(-6));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, _t);
                }
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 20u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // V1 keeps k so that k>>3 can be added later. Second sprite y = Y - 24 +
                // (k-16)^2/16 + k/8. Example k = 32: Y - 24 + 16 + 4 = Y - 4.
                c.V1 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                {
                    uint _t = c.V1;
                    c.V0 = c.V1 + unchecked((uint)(-16));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -16, c.V0, _t);
                }
                t8 = c.V0;
                t9 = c.V0;
                DIV = (long)(int)t8 * (long)(int)t9;
                c.LO = (uint)DIV;
                c.HI = (uint)(DIV >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, t8, t9, true);
                c.V0 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                // The product goes into A3 and the Y - 24 term into T0, so V0 can be reused for
                // the shifted quotient.
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                if (((int)(c.A3)) >= 0) {
                    {
                        uint _t = c.V0;
                        c.T0 = c.V0 + unchecked((uint)(-24));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, _t);
                    }
                } else {
                    {
                        uint _t = c.V0;
                        c.T0 = c.V0 + unchecked((uint)(-24));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, _t);
                    }
                    {
                        uint _t = c.A3;
                        c.A3 = c.A3 + unchecked((uint)(15));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, _t);
                    }
                }
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint _t = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, _t);
                }
                {
                    uint _t1 = c.T0;
                    uint _t2 = c.V0;
                    c.V0 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _t1, _t2);
                }
                {
                    uint _t = c.V1;
                    c.V1 = (c.V1 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, _t);
                }
                {
                    uint _t1 = c.V0;
                    uint _t2 = c.V1;
                    c.V0 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t2);
                }
                // Only the low 16 bits of each coordinate sum are stored, so a sum that does not
                // fit wraps inside the descriptor field.
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                mem.WriteU16(c.SP + 24u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                mem.WriteU16(c.SP + 26u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                c.RA = 0x80102CC4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Third sprite x is computed exactly like the first: X - (k/8 + 6).
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = (c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _t);
                }
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(6));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, _t);
                }
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 - _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 20u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // Third sprite y squares k itself rather than k - 16 and uses an offset of -8: y =
                // Y - 8 + k^2/16. Example k = 32: 1024/16 = 64, so y = Y + 56.
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                t6 = c.V0;
                t7 = c.V0;
                DIV = (long)(int)t6 * (long)(int)t7;
                c.LO = (uint)DIV;
                c.HI = (uint)(DIV >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, t6, t7, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if (((int)(c.V0)) >= 0) {
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                } else {
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                    {
                        uint _t = c.V0;
                        c.V0 = c.V0 + unchecked((uint)(15));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, _t);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint _t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t);
                }
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(-8));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, _t);
                }
                mem.WriteU16(c.SP + 24u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                mem.WriteU16(c.SP + 26u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 22u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 0x80102D20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Fourth sprite x is computed like the second: X + k/8 - 6.
                c.V0 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                {
                    uint _t = c.V0;
                    c.V0 = (c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _t);
                }
                {
                    uint _t = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(-6));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, _t);
                }
                {
                    uint _t1 = c.V1;
                    uint _t2 = c.V0;
                    c.V1 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t1, _t2);
                }
                mem.WriteU16(c.SP + 20u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                // Fourth sprite y = Y - 8 + k^2/16 + k/8, again taking k from V1 for the final
                // shift. Example k = 32: Y - 8 + 64 + 4 = Y + 60.
                c.V1 = mem.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                t8 = c.V1;
                t9 = c.V1;
                DIV = (long)(int)t8 * (long)(int)t9;
                c.LO = (uint)DIV;
                c.HI = (uint)(DIV >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, t8, t9, true);
                c.V0 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                // Uses the same rounding toward zero before the shift by 4 as the earlier y
                // computations; T0 receives Y - 8 on both paths.
                if (((int)(c.A3)) >= 0) {
                    {
                        uint _t = c.V0;
                        c.T0 = c.V0 + unchecked((uint)(-8));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, _t);
                    }
                } else {
                    {
                        uint _t = c.V0;
                        c.T0 = c.V0 + unchecked((uint)(-8));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, _t);
                    }
                    {
                        uint _t = c.A3;
                        c.A3 = c.A3 + unchecked((uint)(15));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, _t);
                    }
                }
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint _t = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, _t);
                }
                {
                    uint _t1 = c.T0;
                    uint _t2 = c.V0;
                    c.V0 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, _t1, _t2);
                }
                {
                    uint _t = c.V1;
                    c.V1 = (c.V1 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, _t);
                }
                {
                    uint _t1 = c.V0;
                    uint _t2 = c.V1;
                    c.V0 = _t1 + _t2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t1, _t2);
                }
                mem.WriteU16(c.SP + 22u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                mem.WriteU16(c.SP + 24u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                mem.WriteU16(c.SP + 26u, (ushort)(c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                c.RA = 0x80102D84u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // Restores RA and the S registers from the slots written in the prologue, so the caller
        // sees them unchanged on both the drawing and the skipping paths.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            uint _t = c.SP;
            // Releases the 80-byte frame; the descriptor and the func_80028638 output slots are
            // invalid after this point.
            c.SP = c.SP + unchecked((uint)(80));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, _t);
        }
        return;
    }
}
