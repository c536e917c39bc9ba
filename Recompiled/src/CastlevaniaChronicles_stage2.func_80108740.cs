/*
 * Draws one sprite for the object whose address arrives in A1, using an emulated CPU register file
 * (CpuContext) and memory (IMemory). It builds two small lookup tables on a 120-byte stack frame,
 * then returns early if byte 5 of the object is 255. Otherwise it calls func_80028638 with two
 * words from the object and two stack slots. If byte 2 of the object is nonzero, it fills a
 * parameter block at SP+16 from the object and the tables, then hands it to GsSortFlipSprite. When
 * Pgxp.CpuTracking is set, each register or memory change is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108740(CpuContext c, IMemory m)
    {
        // The unaligned left/right word accessors used below are only reached through PSMemory, so
        // any other IMemory here fails the cast with InvalidCastException.
        PSMemory _ps = (PSMemory)(object)m;
        {
            // Prologue: reserve 120 bytes of stack. Offsets 56..91 hold the two tables, 96 and 100
            // are out-slots for the first call, 16..43 is the sprite block, and 104..112 hold
            // saved registers.
            uint oldSP = c.SP;
            c.SP = c.SP - 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, oldSP);
        }
        // S1, S0 and RA are saved because this method overwrites them and makes nested calls. The
        // epilogue reloads them from the same offsets.
        _ps.WriteU32(c.SP + 108u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108u, c.S1);
        _ps.WriteU32(c.SP + 104u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
        // S0 keeps the object address for the rest of the method, since A1 is reused as a call
        // argument.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _ps.WriteU32(c.SP + 112u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112u, c.RA);
        {
            uint oldV0 = c.V0;
            // T3 = 0x80100000 + 2008 = 0x801007D8, the source of the first table.
            c.T3 = c.V0 + 2008u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2008, c.T3, oldV0);
        }
        // Each left/right load pair reads one 32-bit word from a source that need not be 4-byte
        // aligned. Three words (12 bytes) are read per batch.
        c.T0 = _ps.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = _ps.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = _ps.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = _ps.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = _ps.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = _ps.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The 12 bytes are stored with the matching unaligned stores to SP+56..67. The next batch
        // fills SP+68..79, so the first table is 24 bytes, read below as six 4-byte entries.
        _ps.WriteWordLeft(c.SP + 59u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
        _ps.WriteWordRight(c.SP + 56u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
        _ps.WriteWordLeft(c.SP + 63u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
        _ps.WriteWordRight(c.SP + 60u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
        _ps.WriteWordLeft(c.SP + 67u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
        _ps.WriteWordRight(c.SP + 64u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
        c.T0 = _ps.ReadWordLeft(c.T0, c.T3 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = _ps.ReadWordRight(c.T0, c.T3 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = _ps.ReadWordLeft(c.T1, c.T3 + 19u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = _ps.ReadWordRight(c.T1, c.T3 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = _ps.ReadWordLeft(c.T2, c.T3 + 23u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = _ps.ReadWordRight(c.T2, c.T3 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        _ps.WriteWordLeft(c.SP + 71u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
        _ps.WriteWordRight(c.SP + 68u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
        _ps.WriteWordLeft(c.SP + 75u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T1);
        _ps.WriteWordRight(c.SP + 72u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T1);
        _ps.WriteWordLeft(c.SP + 79u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T2);
        _ps.WriteWordRight(c.SP + 76u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T2);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint oldV0 = c.V0;
            // T3 = 0x80100000 + 2032 = 0x801007F0, the source of the second table. Its 12 bytes go
            // to SP+80..91 and are read as six 2-byte entries.
            c.T3 = c.V0 + 2032u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2032, c.T3, oldV0);
        }
        c.T0 = _ps.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = _ps.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = _ps.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = _ps.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = _ps.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = _ps.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        _ps.WriteWordLeft(c.SP + 83u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T0);
        _ps.WriteWordRight(c.SP + 80u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T0);
        _ps.WriteWordLeft(c.SP + 87u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 87u, c.T1);
        _ps.WriteWordRight(c.SP + 84u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T1);
        _ps.WriteWordLeft(c.SP + 91u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 91u, c.T2);
        _ps.WriteWordRight(c.SP + 88u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88u, c.T2);
        c.V1 = _ps.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A value of 255 in byte 5 of the object skips all drawing. Both branches still copy the
        // caller's A0 into S1 so the epilogue path is the same.
        if (c.V1 == c.V0)
        {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        }
        else
        {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            {
                uint oldV0 = c.SP;
                // A2 and A3 point at the stack slots SP+96 and SP+100. These are passed as
                // out-parameters along with the words at object+88 and object+92.
                c.A2 = c.SP + 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, oldV0);
            }
            c.A0 = _ps.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = _ps.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            {
                uint oldV0 = c.SP;
                c.A3 = c.SP + 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, oldV0);
            }
            // RA is set to the address just after the call, as the callee's return linkage
            // expects.
            c.RA = 0x80108818u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The slot at SP+100 is then replaced with the word at object+92, shifted right
            // arithmetically by 8. For example, 0x1234 becomes 0x12, and a negative value stays
            // negative.
            c.V0 = _ps.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
            {
                uint oldV0 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0);
            }
            _ps.WriteU32(c.SP + 100u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
            c.V0 = _ps.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A zero in byte 2 of the object means the sprite block is not built and no draw call
            // is made.
            if (c.V0 == 0)
            {
                c.V1 = 29;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 29;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // A0 is the entry index from object+116. It selects entries in both stack tables
                // below.
                c.A0 = _ps.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
                c.V0 = _ps.ReadU8(c.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _ps.WriteU16(c.SP + 28u, 29);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28u, 29);
                {
                    uint oldV0 = c.V0;
                    // The byte at object+6 is placed at bit 23 and up, and bit 6 is set. For
                    // example, byte 1 gives 0x00800040, stored as the block's first word at SP+16.
                    c.V0 = c.V0 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, oldV0);
                }
                {
                    uint oldV0 = c.V0;
                    c.V0 = c.V0 | 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, oldV0);
                }
                _ps.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                {
                    uint oldV0 = c.A0;
                    // (index - 4) < 2 as an unsigned compare is true only for index 4 or 5. For
                    // index 3, the subtraction wraps to 0xFFFFFFFF and the test fails.
                    c.V0 = c.A0 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -4, c.V0, oldV0);
                }
                {
                    uint a = c.V0; c.V0 = unchecked(a < 2u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, a);
                }
                if (c.V0 == 0)
                {
                    // Both branches store 48 at SP+32. They differ only in the value later stored
                    // at SP+34: 486 for indexes other than 4 or 5, and 487 for 4 or 5.
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    _ps.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 486u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    _ps.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 487u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                _ps.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                {
                    uint oldV0 = c.A0;
                    // index * 2 selects a 2-byte entry in the SP+80 table. Index 2 reads SP+84 and
                    // SP+85 into the halfwords at SP+40 and SP+42.
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, oldV0);
                }
                {
                    uint oldSP = c.SP;
                    c.V0 = c.SP + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 80, c.V0, oldSP);
                }
                {
                    uint oldV0 = c.V0, oldV1 = c.V1;
                    c.V0 = oldV0 + oldV1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
                }
                c.V1 = _ps.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The halfword that func_80028638 left at SP+96 becomes the block's field at
                // SP+20.
                c.A1 = _ps.ReadU16(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 96u, c.A1);
                _ps.WriteU16(c.SP + 40u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 40u, c.V1);
                c.V0 = _ps.ReadU8(c.V0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint oldSP = c.SP;
                    c.V1 = c.SP + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 56, c.V1, oldSP);
                }
                _ps.WriteU16(c.SP + 42u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                {
                    uint oldV0 = c.A0;
                    // index * 4 selects a 4-byte entry in the SP+56 table. Index 2 reads
                    // SP+64..67: bytes 0 and 1 go to SP+30 and SP+31, bytes 2 and 3 to the
                    // halfwords at SP+24 and SP+26.
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, oldV0);
                }
                {
                    uint oldV3 = c.V1, oldV2 = c.V0;
                    c.V1 = oldV3 + oldV2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, oldV3, oldV2);
                }
                c.V0 = _ps.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _ps.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.A2 = _ps.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                // The shifted value at SP+100 minus 16 becomes the field at SP+22. For example,
                // 0x12 gives 0x02.
                c.V0 = _ps.ReadU16(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 100u, c.V0);
                {
                    uint oldV0 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldV0);
                }
                _ps.WriteU16(c.SP + 20u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 20u, c.A1);
                {
                    uint oldV0 = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, oldV0);
                }
                _ps.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                _ps.WriteU8(c.SP + 31u, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.A2);
                c.V0 = _ps.ReadU8(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The draw call receives A0 = SP+16 (the block), A1 = the caller's original A0
                // held in S1, and A2 = 13.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                _ps.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = _ps.ReadU8(c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                _ps.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.RA = 0x801088E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
        }
        // Epilogue: restore RA, S1 and S0 from the offsets used in the prologue, then release the
        // 120 bytes. This runs on every path, including the two early skips.
        c.RA = _ps.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
        c.S1 = _ps.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108u, c.S1);
        c.S0 = _ps.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104u, c.S0);
        {
            uint oldSP = c.SP;
            c.SP = c.SP + 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, oldSP);
        }
    }
}
}
