/*
 * Two drawing routines that work on emulated MIPS registers in CpuContext and memory in PSMemory.
 * When Pgxp.CpuTracking is on, each register operation is also reported to PgxpCpu. func_80100C90
 * works out an offset from V1 and, only when that offset is zero, fills a sprite record on the
 * stack and queues it with GsSortFastSprite. func_80100D18 keeps its A0 argument in S1 and
 * branches on a global byte. It writes coordinates into a record at 2148597760 + 10240 and calls
 * one of two routines on it, then queues a second record with GsSortFastBg. Both routines read
 * globals at fixed offsets below the base 2147876864.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Allocates no frame of its own, yet restores RA, S1 and S0 from SP+64, SP+60 and SP+56 and
    /// then pops 72 bytes, so the caller must have built that frame. It takes its input in V1 and
    /// the ordering table in S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C90_stage3(CpuContext c, IMemory mem)
    {
        var m = (PSMemory)mem;
        c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        // These steps round V1 up to a multiple of 512 and subtract it from V1, so the result lies
        // between -511 and 0. For V1 = 700: 1211 >> 9 = 2, << 9 = 1024, 700 - 1024 = -324. For V1
        // = 1024 the result is 0.
        uint _t1 = c.V1; c.V0 = c.V1 + 511u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)511), c.V0, _t1);
        uint _t2 = c.V0; c.V0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, _t2);
        uint _t3 = c.V0; c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, _t3);
        uint _t4 = c.V1; uint _t5 = c.V0; c.V0 = _t4 - _t5; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _t4, _t5);
        uint _t6 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _t6);
        // The shift left then right by 16 sign-extends the low half into A3, so -324 stays -324.
        uint _t7 = c.V0; c.A3 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, _t7);
        // The test is unsigned, so a negative A3 reads as a huge number and fails. Of the values
        // from the steps above, only zero passes and leads to the draw.
        uint _t8 = c.A3; c.V0 = (c.A3 < 513u ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 7, (ushort)513, c.V0, _t8);
        if (c.V0 == 0)
        {
            uint _t9 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _t9);
        }
        else
        {
            // GsSortFastSprite takes the record at SP+16 in A0, the ordering table from S1 in A1
            // and priority 30 in A2. The halfwords stored next fill the record's x (offset 4), y
            // (6), w (8), h (10) and tpage (12).
            uint _t10 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _t10);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 30u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 26u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 28u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            // x = 256 - A3. The only A3 that reaches this point is 0, which gives 256.
            uint _t16 = 0u; uint _t17 = c.A3; c.V0 = _t16 - _t17; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 7, c.V0, _t16, _t17);
            uint _t18 = c.V0; c.V0 = c.V0 + 256u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)256), c.V0, _t18);
            m.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V0 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            c.V1 = m.ReadU8(0u + c.V0 - 28080); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 166u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // y = byte * 24 - 16, built as (b*2 + b) << 3. For b = 5 that is 15 << 3 = 120, and
            // 120 - 16 = 104.
            uint _t30 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _t30);
            uint _t31 = c.V0; uint _t32 = c.V1; c.V0 = _t31 + _t32; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t31, _t32);
            uint _t33 = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _t33);
            uint _t34 = c.V0; c.V0 = c.V0 - 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, _t34);
            m.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            // RA holds the return address before each call, matching a MIPS jal.
            c.RA = 2148535556u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.RA = m.ReadU32(0u + c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        c.S1 = m.ReadU32(0u + c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = m.ReadU32(0u + c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint _t49 = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, _t49);
    }

    /// <summary>
    /// A0 holds the ordering table and is kept in callee-saved S1 for all later calls. Two global
    /// bytes, at offsets -27952 and -28093, choose which helper routines run before the
    /// GsSortFastBg call at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100D18_stage3(CpuContext c, IMemory mem)
    {
        var m = (PSMemory)mem;
        // A 32-byte frame saves S0, S1 and RA at SP+16, SP+20 and SP+24, and they are restored in
        // that layout at the end.
        uint _t1 = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _t1);
        m.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 keeps the global base across calls, so the flag at S0-27952 can be read again later.
        c.S0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2147876864u);
        c.V0 = m.ReadU8(0u + c.S0 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        m.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // func_80100A4C runs only when the flag byte is zero. RA is saved on both paths before any
        // call can change it.
        if (c.V0 != 0)
        {
            m.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        }
        else
        {
            m.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.RA = 2148535616u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80100A4C(c, m);
        }
        // The flag is loaded from memory again instead of reusing V0, because V0 does not survive
        // the call path. A value of 2 or more takes this first branch.
        c.V0 = m.ReadU8(0u + c.S0 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _t13 = c.V0; c.V0 = (c.V0 < 2u ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _t13);
        if (c.V0 == 0)
        {
            // The record at 2148597760 + 10240 gets halfwords at offsets 12 and 14, then goes in
            // A0 with S1, 16 and 4 to func_8004E8B8.
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
            uint _t45 = c.A0; c.A0 = c.A0 + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)10240), c.A0, _t45);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, 2147876864u);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147876864u);
            c.T0 = m.ReadU8(0u + c.V0 - 28095); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V0 = m.ReadU16(0u + c.T1 - 28088); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 - 28088u, c.V0);
            { uint _address = 0u + c.V1 - 28086; c.V1 = m.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _address, c.V1); }
            // Offset 12 = halfword at -28088 + byte at -28095. Offset 14 takes the halfword at
            // -28086 unchanged.
            uint _t59 = c.V0; uint _t60 = c.T0; c.V0 = _t59 + _t60; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, _t59, _t60);
            m.WriteU16(c.A0 + 12u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
            m.WriteU16(c.A0 + 14u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
            c.RA = 2148535796u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            c.A3 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2148597760u);
        }
        else
        {
            // When the flag is below 2, both halfwords get a byte added: -28095 is added to offset
            // 12 and -28094 to offset 14. The record then goes to func_8004E480.
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
            uint _t14 = c.A0; c.A0 = c.A0 + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)10240), c.A0, _t14);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, 2147876864u);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            c.T2 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, 2147876864u);
            c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2147876864u);
            c.T0 = m.ReadU8(0u + c.V0 - 28095); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V0 = m.ReadU16(0u + c.T1 - 28088); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 - 28088u, c.V0);
            c.T1 = m.ReadU8(0u + c.V1 - 28094); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.V1 = m.ReadU16(0u + c.T2 - 28086); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 - 28086u, c.V1);
            uint _t25 = c.V0; uint _t26 = c.T0; c.V0 = _t25 + _t26; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, _t25, _t26);
            uint _t27 = c.V1; uint _t28 = c.T1; c.V1 = _t27 + _t28; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, _t27, _t28);
            m.WriteU16(c.A0 + 12u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
            m.WriteU16(c.A0 + 14u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
            c.RA = 2148535704u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E480(c, m);
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            // If the byte at -28093 is nonzero, func_80100BB0 also runs, with the ordering table
            // in A0.
            c.V0 = m.ReadU8(0u + c.V0 - 28093); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                // A3's upper value is reloaded on every path before the shared tail, because
                // called routines do not preserve argument registers.
                c.A3 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2148597760u);
            }
            else
            {
                c.A3 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2148597760u);
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148535732u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80100BB0(c, m);
                c.A3 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 2148597760u);
            }
        }
        uint _t61 = c.A3; c.A3 = c.A3 + 10240u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)10240), c.A3, _t61);
        // A0 = 2148597760 + 10240 + 16436 is the record for GsSortFastBg, with the ordering table
        // in A1 and priority 31 in A2.
        uint _t62 = c.A3; c.A0 = c.A3 + 16436u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, unchecked((short)16436), c.A0, _t62);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
        { uint _address = 0u + c.V0 - 28088; c.V0 = m.ReadU16(_address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0); }
        c.A2 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // These steps divide the signed halfword at -28088 by 2, rounding toward zero. Adding the
        // sign bit (V0 >> 31) before the arithmetic shift makes this work. For -5: -5 + 1 = -4, >>
        // 1 gives -2, not -3.
        uint _t70 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _t70);
        uint _t71 = c.V0; c.V1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _t71);
        uint _t73 = c.A2; uint _t74 = c.V0; c.V0 = _t74 >> ((int)(_t73 & 31)); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)_t73 & 31, c.V0, _t74);
        uint _t75 = c.V1; uint _t76 = c.V0; c.V1 = _t75 + _t76; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t75, _t76);
        c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
        c.V0 = m.ReadU8(0u + c.V0 - 28095); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _t77 = c.V1; c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _t77);
        uint _t78 = c.V0; uint _t79 = c.V1; c.V0 = _t78 + _t79; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t78, _t79);
        // Stores byte -28095 + halfword/2 at A0+12 of the record before GsSortFastBg is called.
        m.WriteU16(c.A3 + 16448u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 16448u, c.V0);
        c.RA = 2148535864u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastBg(c, m);
        c.RA = m.ReadU32(0u + c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = m.ReadU32(0u + c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(0u + c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _t88 = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _t88);
    }
}
