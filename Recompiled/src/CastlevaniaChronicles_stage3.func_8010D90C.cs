/*
 * Builds a sprite block on the emulated stack and hands it to GsSortFlipSprite for the record
 * whose address arrives in A1, passing the caller's A0 on as that call's second argument. It first
 * copies 24 bytes of constant tables at 0x80100980 into a 104-byte frame. It then asks
 * func_80027134 about the record and gives up if that returns -1. Otherwise func_80028638 is
 * handed the record's words at +88 and +92 and two frame slots, and, when the record's byte at +2
 * is nonzero, the record's bytes at +6 and +9 choose which table entries fill the block. S0, S1,
 * S2 and RA are saved on entry and restored on both exit paths.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D90C(CpuContext c, IMemory m)
        {
            // The memory interface must be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory e = (PSMemory)m;
            // Reserves a 104-byte frame: the saved registers sit at SP+88..103, the copied tables
            // at SP+56..79, two result slots at SP+80 and SP+84, and the sprite block from SP+16.
            uint t = c.SP;
            c.SP = c.SP - 104u;
            // The CpuTracking calls run only when tracking is on and pass along the update just
            // made; none of the emulated values computed here depend on them.
            if (CpuTracking) Addi(29, 29, (short)(-104), c.SP, t);
            e.WriteU32(c.SP + 96u, c.S2);
            if (CpuTracking) Sw(18, c.SP + 96u, c.S2);
            // S2 keeps the caller's A0 across both calls so it can be passed on to
            // GsSortFlipSprite, and S0 keeps the record pointer from A1.
            c.S2 = c.A0;
            if (CpuTracking) Move(18, 4, c.S2);
            e.WriteU32(c.SP + 88u, c.S0);
            if (CpuTracking) Sw(16, c.SP + 88u, c.S0);
            c.S0 = c.A1;
            if (CpuTracking) Move(16, 5, c.S0);
            c.V0 = 2148532224u;
            if (CpuTracking) Lui(2, c.V0);
            e.WriteU32(c.SP + 100u, c.RA);
            if (CpuTracking) Sw(31, c.SP + 100u, c.RA);
            e.WriteU32(c.SP + 92u, c.S1);
            if (CpuTracking) Sw(17, c.SP + 92u, c.S1);
            uint v = c.V0;
            // 0x80100000 + 2432 = 0x80100980; each left/right pair assembles one 32-bit word, and
            // four such words copy 16 bytes to SP+56..71 as four 4-byte entries.
            c.T3 = c.V0 + 2432u;
            if (CpuTracking) Addi(11, 2, (short)2432, c.T3, v);
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
            if (CpuTracking) Invalidate(8);
            c.T0 = e.ReadWordRight(c.T0, c.T3);
            if (CpuTracking) Invalidate(8);
            c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
            if (CpuTracking) Invalidate(9);
            c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
            if (CpuTracking) Invalidate(9);
            c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
            if (CpuTracking) Invalidate(10);
            c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
            if (CpuTracking) Invalidate(10);
            e.WriteWordLeft(c.SP + 59u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 59u, c.T0);
            e.WriteWordRight(c.SP + 56u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 56u, c.T0);
            e.WriteWordLeft(c.SP + 63u, c.T1);
            if (CpuTracking) InvalidateMem(c.SP + 63u, c.T1);
            e.WriteWordRight(c.SP + 60u, c.T1);
            if (CpuTracking) InvalidateMem(c.SP + 60u, c.T1);
            e.WriteWordLeft(c.SP + 67u, c.T2);
            if (CpuTracking) InvalidateMem(c.SP + 67u, c.T2);
            e.WriteWordRight(c.SP + 64u, c.T2);
            if (CpuTracking) InvalidateMem(c.SP + 64u, c.T2);
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15u);
            if (CpuTracking) Invalidate(8);
            c.T0 = e.ReadWordRight(c.T0, c.T3 + 12u);
            if (CpuTracking) Invalidate(8);
            e.WriteWordLeft(c.SP + 71u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 71u, c.T0);
            e.WriteWordRight(c.SP + 68u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 68u, c.T0);
            c.V0 = 2148532224u;
            if (CpuTracking) Lui(2, c.V0);
            uint w = c.V0;
            // The second table at 0x80100990 directly follows the first, and its 8 bytes land at
            // SP+72..79, so SP+56..79 ends up holding one contiguous 24-byte copy.
            c.T3 = c.V0 + 2448u;
            if (CpuTracking) Addi(11, 2, (short)2448, c.T3, w);
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
            if (CpuTracking) Invalidate(8);
            c.T0 = e.ReadWordRight(c.T0, c.T3);
            if (CpuTracking) Invalidate(8);
            c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
            if (CpuTracking) Invalidate(9);
            c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
            if (CpuTracking) Invalidate(9);
            e.WriteWordLeft(c.SP + 75u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 75u, c.T0);
            e.WriteWordRight(c.SP + 72u, c.T0);
            if (CpuTracking) InvalidateMem(c.SP + 72u, c.T0);
            e.WriteWordLeft(c.SP + 79u, c.T1);
            if (CpuTracking) InvalidateMem(c.SP + 79u, c.T1);
            e.WriteWordRight(c.SP + 76u, c.T1);
            if (CpuTracking) InvalidateMem(c.SP + 76u, c.T1);
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0);
            // RA is set to this call's return address before the call, as a jump-and-link would.
            c.RA = 2148587940u;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of 0xFFFFFFFF (-1) from func_80027134 skips all drawing; S1 is set in both
            // branches but only the drawing path reads it.
            c.V1 = uint.MaxValue;
            if (CpuTracking) Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                uint x = c.SP;
                c.S1 = c.SP + 72u;
                if (CpuTracking) Addi(17, 29, (short)72, c.S1, x);
            }
            else
            {
                uint y = c.SP;
                c.S1 = c.SP + 72u;
                if (CpuTracking) Addi(17, 29, (short)72, c.S1, y);
                uint z = c.SP;
                // A2 and A3 carry the addresses of the frame slots SP+80 and SP+84, whose
                // halfwords are read back below for the block's fields at SP+20 and SP+22, while
                // A0 and A1 carry the record's words at +88 and +92.
                c.A2 = c.SP + 80u;
                if (CpuTracking) Addi(6, 29, (short)80, c.A2, z);
                c.A0 = e.ReadU32(c.S0 + 88u);
                if (CpuTracking) Lw(4, c.S0 + 88u, c.A0);
                c.A1 = e.ReadU32(c.S0 + 92u);
                if (CpuTracking) Lw(5, c.S0 + 92u, c.A1);
                uint aa = c.SP;
                c.A3 = c.SP + 84u;
                if (CpuTracking) Addi(7, 29, (short)84, c.A3, aa);
                c.RA = 2148587972u;
                if (CpuTracking) Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // A zero byte at record+2 leaves the block unfilled and returns without drawing.
                c.V0 = e.ReadU8(c.S0 + 2u);
                if (CpuTracking) Invalidate(2);
                if (c.V0 != 0u)
                {
                    c.V0 = e.ReadU8(c.S0 + 6u);
                    if (CpuTracking) Invalidate(2);
                    // The byte at record+9 indexes both copied tables; values 0..3 stay inside the
                    // 16-byte table at SP+56 and, with the +4 offset, inside the 8 bytes at SP+72.
                    c.A1 = e.ReadU8(c.S0 + 9u);
                    if (CpuTracking) Invalidate(5);
                    // The byte at record+6 picks the leading word and which half of the 8-byte
                    // table supplies the halfword at SP+40: nonzero gives 0x00800040 and
                    // SP+72+index, zero gives 64 and SP+76+index.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 8388608u;
                        if (CpuTracking) Lui(2, c.V0);
                        uint ad = c.V0;
                        c.V0 = c.V0 | 64u;
                        if (CpuTracking) Ori(2, 2, (ushort)64, c.V0, ad);
                        e.WriteU32(c.SP + 16u, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
                        uint ae = c.S1;
                        uint af = c.A1;
                        c.V0 = ae + af;
                        if (CpuTracking) Add(2, 17, 5, c.V0, ae, af);
                        c.V0 = e.ReadU8(c.V0);
                        if (CpuTracking) Invalidate(2);
                        e.WriteU16(c.SP + 40u, (ushort)c.V0);
                        if (CpuTracking) Sh(2, c.SP + 40u, c.V0);
                    }
                    else
                    {
                        // The upper half loaded here is overwritten by the next assignment, so
                        // this branch stores plain 64.
                        c.V0 = 8388608u;
                        if (CpuTracking) Lui(2, c.V0);
                        c.V0 = 64u;
                        if (CpuTracking) Const(2, c.V0);
                        e.WriteU32(c.SP + 16u, c.V0);
                        if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
                        uint ab = c.S1;
                        uint ac = c.A1;
                        c.V0 = ab + ac;
                        if (CpuTracking) Add(2, 17, 5, c.V0, ab, ac);
                        c.V0 = e.ReadU8(c.V0 + 4u);
                        if (CpuTracking) Invalidate(2);
                        e.WriteU16(c.SP + 40u, (ushort)c.V0);
                        if (CpuTracking) Sh(2, c.SP + 40u, c.V0);
                    }
                    uint ag = c.SP;
                    c.A0 = c.SP + 16u;
                    if (CpuTracking) Addi(4, 29, (short)16, c.A0, ag);
                    uint ah = c.A1;
                    // The index times four selects a 4-byte entry; for index 2, A2 = SP+56+8 =
                    // SP+64, reading the copied bytes SP+64..67.
                    c.V0 = c.A1 << 2;
                    if (CpuTracking) Sll(2, 5, 2, c.V0, ah);
                    uint ai = c.SP;
                    c.A2 = c.SP + 56u;
                    if (CpuTracking) Addi(6, 29, (short)56, c.A2, ai);
                    uint aj = c.A2;
                    uint ak = c.V0;
                    c.A2 = aj + ak;
                    if (CpuTracking) Add(6, 6, 2, c.A2, aj, ak);
                    // Entry byte 3 becomes the halfword at SP+42, byte 0 the byte at SP+30, byte 1
                    // the halfword at SP+24 and byte 2 the halfword at SP+26, each read unsigned.
                    c.V1 = e.ReadU8(c.A2 + 3u);
                    if (CpuTracking) Invalidate(3);
                    // Only the low 16 bits of this slot are stored back at SP+20, so how the load
                    // extends it does not affect the block.
                    c.A1 = e.ReadU16(c.SP + 80u);
                    if (CpuTracking) Lh(5, c.SP + 80u, c.A1);
                    // The halfwords 20, 48 and 485 and the byte 192 are fixed values written into
                    // the block whatever the record holds.
                    c.V0 = 20u;
                    if (CpuTracking) Const(2, c.V0);
                    e.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 28u, c.V0);
                    c.V0 = 48u;
                    if (CpuTracking) Const(2, c.V0);
                    e.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 485u;
                    if (CpuTracking) Const(2, c.V0);
                    e.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 34u, c.V0);
                    e.WriteU16(c.SP + 42u, (ushort)c.V1);
                    if (CpuTracking) Sh(3, c.SP + 42u, c.V1);
                    c.A3 = e.ReadU8(c.A2);
                    if (CpuTracking) Invalidate(7);
                    c.V1 = e.ReadU16(c.SP + 84u);
                    if (CpuTracking) Lh(3, c.SP + 84u, c.V1);
                    c.V0 = 192u;
                    if (CpuTracking) Const(2, c.V0);
                    e.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
                    e.WriteU16(c.SP + 20u, (ushort)c.A1);
                    if (CpuTracking) Sh(5, c.SP + 20u, c.A1);
                    uint al = c.V1;
                    // The second slot's value is stored 8 lower; a slot value of 100 gives 92, and
                    // a value below 8 wraps in the 16-bit store, so 5 becomes 0xFFFD.
                    c.V1 = c.V1 - 8u;
                    if (CpuTracking) Addi(3, 3, (short)(-8), c.V1, al);
                    e.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (CpuTracking) Sh(3, c.SP + 22u, c.V1);
                    e.WriteU8(c.SP + 30u, (byte)c.A3);
                    if (CpuTracking) InvalidateMem(c.SP + 30u, c.A3);
                    c.V0 = e.ReadU8(c.A2 + 1u);
                    if (CpuTracking) Invalidate(2);
                    c.A1 = c.S2;
                    if (CpuTracking) Move(5, 18, c.A1);
                    e.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 24u, c.V0);
                    c.V0 = e.ReadU8(c.A2 + 2u);
                    if (CpuTracking) Invalidate(2);
                    // GsSortFlipSprite receives the block at SP+16 in A0, the caller's original A0
                    // from S2 in A1 and the constant 13 in A2.
                    c.A2 = 13u;
                    if (CpuTracking) Const(6, c.A2);
                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.SP + 26u, c.V0);
                    c.RA = 2148588164u;
                    if (CpuTracking) Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
            // Both the -1 path and the drawing path reach this epilogue, which reloads the saved
            // registers from the top of the frame before releasing its 104 bytes.
            c.RA = e.ReadU32(c.SP + 100u);
            if (CpuTracking) Lw(31, c.SP + 100u, c.RA);
            c.S2 = e.ReadU32(c.SP + 96u);
            if (CpuTracking) Lw(18, c.SP + 96u, c.S2);
            c.S1 = e.ReadU32(c.SP + 92u);
            if (CpuTracking) Lw(17, c.SP + 92u, c.S1);
            c.S0 = e.ReadU32(c.SP + 88u);
            if (CpuTracking) Lw(16, c.SP + 88u, c.S0);
            uint am = c.SP;
            c.SP = c.SP + 104u;
            if (CpuTracking) Addi(29, 29, (short)104, c.SP, am);
        }
    }
}
