/*
 * Draws up to four 16-by-16 sprites for an object, using the object record passed in A1 and the
 * ordering table passed in A0. It works directly on CpuContext registers and PSMemory. It first
 * calls func_80028638 with two words from the record and the addresses of two stack slots, then
 * reads those slots back as a base x and base y. Sprites are drawn only when the record's byte at
 * offset 2 is zero and its halfword at offset 84 is below 128. That halfword pushes two sprites
 * left and two right of the base, each dropping along a square curve. All four GsSortFastSprite
 * calls share one sprite record built once on the stack; only position and size are rewritten
 * between calls.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// NoInlining keeps this guest routine a separate CLR frame. The frame it builds on the
        /// guest stack through c.SP has to be torn down by the same method before it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801036DC(CpuContext c, IMemory m)
        {
            PSMemory e;

            // Every load and store below goes through this PSMemory view, so the routine needs m
            // to actually be a PSMemory; any other IMemory throws at this cast.
            e = (PSMemory)(m);
            var oldSP = c.SP;
            // Reserves 80 bytes of guest stack. Offsets 64 to 79 hold saved registers, 56 and 60
            // are the two result slots for func_80028638, and 16 to 35 hold the sprite record.
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, oldSP);
            // S2, S0 and S1 are callee-saved, so their caller values are parked in the frame and
            // restored at the end. This lets the routine keep its own values in them across the
            // calls it makes.
            e.WriteU32((c.SP + 72u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 72u), c.S2);
            // S2 keeps the first argument (the ordering table) alive across all calls, since A0 is
            // reused for each call's own first argument.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            e.WriteU32((c.SP + 64u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 64u), c.S0);
            // S0 keeps the object record pointer for the whole routine; offsets 2, 84, 88 and 92
            // of that record are read through it.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            var oldSP1 = c.SP;
            // A2 and A3 are set to the addresses SP+56 and SP+60 as the third and fourth arguments
            // to func_80028638. Nothing else in this routine writes those slots before they are
            // read back as base x and base y.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, oldSP1);
            // The return address is saved before RA is overwritten by the first call's link value.
            e.WriteU32((c.SP + 76u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 76u), c.RA);
            e.WriteU32((c.SP + 68u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 68u), c.S1);
            // The record's words at offsets 88 and 92 become the first two arguments of
            // func_80028638.
            c.A0 = e.ReadU32((c.S0 + 88u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 88u), c.A0);
            c.A1 = e.ReadU32((c.S0 + 92u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0 + 92u), c.A1);
            var oldSP2 = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, oldSP2);
            // Mirrors a guest jal: RA gets the guest return address so the callee's own epilogue
            // and PGXP tracking see the link the guest code would.
            c.RA = 2148546316u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // A single byte at record offset 2 decides whether anything is drawn; a nonzero byte
            // skips straight to the epilogue.
            c.V0 = e.ReadU8((c.S0 + 2u));
            // A byte load carries no tracked precise value, so PGXP's entry for V0 is dropped
            // rather than updated.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u)
            {
                // On the skip path the routine returns with V0 still equal to 64.
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // Builds the sprite record at SP+16 in the GsSPRITE layout GsSortFastSprite takes.
                // The word at +0 (attribute) is 64, tpage at +12 is 30, u and v at +14 and +15 are
                // 0 and 208, and cx and cy at +16 and +18 are 16 and 482. Only these fields are
                // written once; x, y, w and h are rewritten before each of the four calls.
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32((c.SP + 16u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                c.V0 = 30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // S1 holds 16, the sprite width and height, in a callee-saved register so it
                // survives each GsSortFastSprite call and can be stored again without reloading.
                c.S1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                e.WriteU16((c.SP + 28u), ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28u), c.V0);
                c.V0 = 482u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 34u), ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
                c.V0 = 208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 32u), ((ushort)(c.S1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 32u), c.S1);
                e.WriteU8((c.SP + 30u), 0);
                // Byte stores are not tracked precisely by PGXP, so the memory entries at SP+30
                // and SP+31 are invalidated.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), 0);
                e.WriteU8((c.SP + 31u), ((byte)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                // Reads record offset 84, called h here, zero-extended to 0..65535. The unsigned
                // compare lets only 0..127 through. With h at 128 or above nothing is drawn and V0
                // returns as 0.
                c.V0 = e.ReadU16((c.S0 + 84u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                var oldV0 = c.V0;
                c.V0 = (c.V0 < 128u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, oldV0);
                if (c.V0 != 0u)
                {
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    c.V1 = e.ReadU16((c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 56u), c.V1);
                    var oldV01 = c.V0;
                    // First sprite x = base x minus (h/8 + 6), with h/8 computed by a logical
                    // shift. For example, h = 32 gives 4 + 6 = 10, so x = base x − 10.
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, oldV01);
                    var oldV02 = c.V0;
                    c.V0 = c.V0 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, oldV02);
                    var oldV1 = c.V1;
                    var rhsU16 = c.V0;
                    c.V1 = oldV1 - rhsU16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, oldV1, rhsU16);
                    // The halfword store truncates x to 16 bits, so a result below zero wraps
                    // rather than clamping.
                    e.WriteU16((c.SP + 20u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    var oldV03 = c.V0;
                    // d = h − 16 is squared with a signed 32-bit multiply. With h at most 127, d
                    // ranges from −16 to 111 and d·d is at most 12321, so HI stays zero and LO
                    // holds the whole product.
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, oldV03);
                    var s0 = c.V0 ;
                    var t0 = c.V0 ;
                    var temp_09 = (long)(int)s0 * (long)(int)t0;;c.LO = (uint)(temp_09);
                    c.HI = (uint)(temp_09 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, s0, t0, true);
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    // Adding 15 to a negative product before the arithmetic shift by 4 makes the
                    // shift round toward zero like C division by 16. For example, −17 becomes −2,
                    // and −2 >> 4 gives −1 instead of −2.
                    if ((int)c.V0 >= 0)
                    {
                        var oldSP3 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP3);
                    }
                    else
                    {
                        var oldSP4 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP4);
                        var oldV04 = c.V0;
                        c.V0 = c.V0 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, oldV04);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // The arguments are the sprite record at SP+16, the ordering table kept in S2,
                    // and priority 16.
                    c.A2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var oldV05 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, oldV05);
                    c.V1 = e.ReadU16((c.SP + 60u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 60u), c.V1);
                    var oldV06 = c.V0;
                    // First sprite y = base y + d·d/16 − 24. For h = 32, d·d = 256 and 256/16 =
                    // 16, so y = base y − 8.
                    c.V0 = c.V0 - 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, oldV06);
                    // Width and height are stored again before each call, even though S1 has not
                    // changed.
                    e.WriteU16((c.SP + 24u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 24u), c.S1);
                    e.WriteU16((c.SP + 26u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
                    var oldV1_1 = c.V1;
                    var rhsU16_1 = c.V0;
                    c.V1 = oldV1_1 + rhsU16_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, oldV1_1, rhsU16_1);
                    e.WriteU16((c.SP + 22u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                    c.RA = 2148546488u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // First draw, upper left. Only x, y, w and h change from here to the last
                    // call; every other field keeps the value stored before the first call.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    c.V1 = e.ReadU16((c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 56u), c.V1);
                    var oldV07 = c.V0;
                    // Second sprite x = base x + h/8 − 6, the mirror of the first around base x −
                    // 6. For h = 32 the two sit at base x − 10 and base x − 2.
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, oldV07);
                    var oldV08 = c.V0;
                    c.V0 = c.V0 - 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, oldV08);
                    var oldV1_2 = c.V1;
                    var rhsU16_2 = c.V0;
                    c.V1 = oldV1_2 + rhsU16_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, oldV1_2, rhsU16_2);
                    e.WriteU16((c.SP + 20u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                    c.V1 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S0 + 84u), c.V1);
                    var oldV1_3 = c.V1;
                    // The same d·d is formed, but the y offset differs: T0 takes base y − 24
                    // first, and h/8 is added at the end.
                    c.V0 = c.V1 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -16, c.V0, oldV1_3);
                    var s0_1 = c.V0 ;
                    var t0_1 = c.V0 ;
                    var temp_0 = (long)(int)s0_1 * (long)(int)t0_1;;c.LO = (uint)(temp_0);
                    c.HI = (uint)(temp_0 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, s0_1, t0_1, true);
                    c.V0 = e.ReadU16((c.SP + 60u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 60u), c.V0);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    if ((int)c.A3 >= 0)
                    {
                        var oldV09 = c.V0;
                        // Both branches compute T0 identically; only the rounding adjustment to A3
                        // differs.
                        c.T0 = c.V0 - 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, oldV09);
                    }
                    else
                    {
                        var oldV010 = c.V0;
                        c.T0 = c.V0 - 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -24, c.T0, oldV010);
                        var oldA3 = c.A3;
                        c.A3 = c.A3 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, oldA3);
                    }
                    var oldSP5 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP5);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.A2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var oldA3_1 = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, oldA3_1);
                    var oldT0 = c.T0;
                    var rhs = c.V0;
                    c.V0 = oldT0 + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, oldT0, rhs);
                    var oldV1_4 = c.V1;
                    // Second sprite y = base y − 24 + d·d/16 + h/8. For h = 32 this gives −24 + 16
                    // + 4, so y = base y − 4.
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, oldV1_4);
                    var oldV0_1 = c.V0;
                    var rhsU16_3 = c.V1;
                    c.V0 = oldV0_1 + rhsU16_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0_1, rhsU16_3);
                    e.WriteU16((c.SP + 22u), ((ushort)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 22u), c.V0);
                    e.WriteU16((c.SP + 24u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 24u), c.S1);
                    e.WriteU16((c.SP + 26u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
                    c.RA = 2148546592u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Second draw, upper right.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    c.V1 = e.ReadU16((c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 56u), c.V1);
                    var oldV011 = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, oldV011);
                    var oldV012 = c.V0;
                    // Third sprite x repeats the first sprite's formula, base x − (h/8 + 6).
                    c.V0 = c.V0 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, oldV012);
                    var oldV1_5 = c.V1;
                    var rhsU16_4 = c.V0;
                    c.V1 = oldV1_5 - rhsU16_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, oldV1_5, rhsU16_4);
                    e.WriteU16((c.SP + 20u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    var s0_2 = c.V0 ;
                    var t0_2 = c.V0 ;
                    // This time h itself is squared, not h − 16. At h = 127 the product is 16129,
                    // which still fits in LO.
                    var temp_1 = (long)(int)s0_2 * (long)(int)t0_2;;c.LO = (uint)(temp_1);
                    c.HI = (uint)(temp_1 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, s0_2, t0_2, true);
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    if ((int)c.V0 >= 0)
                    {
                        var oldSP6 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP6);
                    }
                    else
                    {
                        var oldSP7 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP7);
                        var oldV013 = c.V0;
                        c.V0 = c.V0 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, oldV013);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.A2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var oldV014 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, oldV014);
                    c.V1 = e.ReadU16((c.SP + 60u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 60u), c.V1);
                    var oldV015 = c.V0;
                    // Third sprite y = base y + h·h/16 − 8. For h = 32, 1024/16 = 64, so y = base
                    // y + 56; for h = 0 it equals the first sprite's y of base y − 8.
                    c.V0 = c.V0 - 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, oldV015);
                    e.WriteU16((c.SP + 24u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 24u), c.S1);
                    e.WriteU16((c.SP + 26u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
                    var oldV1_6 = c.V1;
                    var rhsU16_5 = c.V0;
                    c.V1 = oldV1_6 + rhsU16_5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, oldV1_6, rhsU16_5);
                    e.WriteU16((c.SP + 22u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                    c.RA = 2148546684u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Third draw, lower left.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V0 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S0 + 84u), c.V0);
                    c.V1 = e.ReadU16((c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 56u), c.V1);
                    var oldV016 = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, oldV016);
                    var oldV017 = c.V0;
                    // Fourth sprite x repeats the second sprite's formula, base x + h/8 − 6.
                    c.V0 = c.V0 - 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, oldV017);
                    var oldV1_7 = c.V1;
                    var rhsU16_6 = c.V0;
                    c.V1 = oldV1_7 + rhsU16_6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, oldV1_7, rhsU16_6);
                    e.WriteU16((c.SP + 20u), ((ushort)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                    c.V1 = e.ReadU16((c.S0 + 84u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S0 + 84u), c.V1);
                    var s0_3 = c.V1 ;
                    var t0_3 = c.V1 ;
                    var temp_2 = (long)(int)s0_3 * (long)(int)t0_3;;c.LO = (uint)(temp_2);
                    c.HI = (uint)(temp_2 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, s0_3, t0_3, true);
                    c.V0 = e.ReadU16((c.SP + 60u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 60u), c.V0);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    if ((int)c.A3 >= 0)
                    {
                        var oldV018 = c.V0;
                        // The fourth sprite's y starts from base y − 8, in the same way the second
                        // started from base y − 24.
                        c.T0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, oldV018);
                    }
                    else
                    {
                        var oldV019 = c.V0;
                        c.T0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, oldV019);
                        var oldA3_2 = c.A3;
                        c.A3 = c.A3 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, oldA3_2);
                    }
                    var oldSP8 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSP8);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.A2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    var oldA3_3 = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, oldA3_3);
                    var oldT010 = c.T0;
                    var rhs_1 = c.V0;
                    c.V0 = oldT010 + rhs_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, oldT010, rhs_1);
                    var oldV1_8 = c.V1;
                    // Fourth sprite y = base y − 8 + h·h/16 + h/8. For h = 32 that is −8 + 64 + 4,
                    // so y = base y + 60.
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, oldV1_8);
                    var oldV0_2 = c.V0;
                    var rhsU16_7 = c.V1;
                    c.V0 = oldV0_2 + rhsU16_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0_2, rhsU16_7);
                    e.WriteU16((c.SP + 22u), ((ushort)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 22u), c.V0);
                    e.WriteU16((c.SP + 24u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 24u), c.S1);
                    e.WriteU16((c.SP + 26u), ((ushort)(c.S1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (c.SP + 26u), c.S1);
                    c.RA = 2148546784u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Fourth draw, lower right. It is the last call, so V0 holds whatever
                    // GsSortFastSprite left there when the routine returns.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }
            // The epilogue restores RA and the three callee-saved registers from the slots written
            // in the prologue. It must run on every path before SP is released.
            c.RA = e.ReadU32((c.SP + 76u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 76u), c.RA);
            c.S2 = e.ReadU32((c.SP + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 72u), c.S2);
            c.S1 = e.ReadU32((c.SP + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 68u), c.S1);
            c.S0 = e.ReadU32((c.SP + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 64u), c.S0);
            var oldSP9 = c.SP;
            // Releases the 80-byte frame, so c.SP returns to its entry value; the guest caller
            // depends on this balance.
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, oldSP9);
            return;
        }
    }
}
