/*
 * Draws one sprite through GsSortSprite for the record passed in A1, sorting it into what A0
 * holds, then passes both arguments to two further routines. It first copies three 16-byte byte
 * tables from fixed addresses into the stack frame. It then gets two words at SP+104 and SP+108
 * back from func_80028638, called with the words at offsets 88 and 92 of the record. An index is
 * taken as the halfword at offset 86 divided by 6. Indices below 16 take three sprite bytes from
 * the stack tables, while larger ones compute them arithmetically. S0 and S1 keep both arguments
 * alive across all three calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// The 128-byte frame holds the sprite record at SP+16..51, the three copied tables at
    /// SP+56..103, the two words func_80028638 fills at SP+104 and SP+108, and the saved S0, S1 and
    /// RA at SP+112, SP+116 and SP+120.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106E44(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint prev, prev2;

        // prev keeps each register's old value so PgxpCpu can link a result to its source; it is
        // only read when Pgxp.CpuTracking is set.
        prev = c.SP;
        c.SP = c.SP - 128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, prev);
        // S1 and S0 are stored before being overwritten with the two arguments, and they are
        // reloaded at the end, so the caller sees them unchanged.
        memory.WriteU32(c.SP + 116u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116u, c.S1);
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(c.SP + 112u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112u, c.S0);
        c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        prev = c.SP;
        // A2 becomes the first out pointer for func_80028638; nothing between here and that call
        // changes A2.
        c.A2 = c.SP + 104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 104, c.A2, prev);
        // V0 is the shared upper half of the three table addresses; the tables sit at offsets
        // 2072, 2088 and 2104, each 16 bytes long and back to back.
        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.SP + 120u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 120u, c.RA);

        prev = c.V0;
        c.T3 = c.V0 + 2072u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2072, c.T3, prev);
        // Each Left/Right pair assembles one word from an address that may be unaligned, and Pgxp
        // tracking is invalidated because partial loads carry no precision data.
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = memory.ReadWordLeft(c.T1, c.T3 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = memory.ReadWordRight(c.T1, c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = memory.ReadWordLeft(c.T2, c.T3 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The first table lands at SP+56..71; each byte is later read at SP+56 plus the index.
        memory.WriteWordLeft(c.SP + 59u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
        memory.WriteWordRight(c.SP + 56u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
        memory.WriteWordLeft(c.SP + 63u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
        memory.WriteWordRight(c.SP + 60u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
        memory.WriteWordLeft(c.SP + 67u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
        memory.WriteWordRight(c.SP + 64u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
        // The fourth word is moved after the first three are stored because only T0 to T2 are used
        // as buffers.
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 15u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        memory.WriteWordLeft(c.SP + 71u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
        memory.WriteWordRight(c.SP + 68u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);

        // The second table is copied to SP+72..87 and later supplies the byte at SP+31.
        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T3 = c.V0 + 2088u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2088, c.T3, prev);
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = memory.ReadWordLeft(c.T1, c.T3 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = memory.ReadWordRight(c.T1, c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = memory.ReadWordLeft(c.T2, c.T3 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        memory.WriteWordLeft(c.SP + 75u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);
        memory.WriteWordRight(c.SP + 72u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);
        memory.WriteWordLeft(c.SP + 79u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T1);
        memory.WriteWordRight(c.SP + 76u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T1);
        memory.WriteWordLeft(c.SP + 83u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
        memory.WriteWordRight(c.SP + 80u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 15u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        memory.WriteWordLeft(c.SP + 87u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 87u, c.T0);
        memory.WriteWordRight(c.SP + 84u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T0);

        // The third table is copied to SP+88..103 and later supplies the halfword at SP+42, plus
        // 8.
        c.V0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.T3 = c.V0 + 2104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2104, c.T3, prev);
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = memory.ReadWordLeft(c.T1, c.T3 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = memory.ReadWordRight(c.T1, c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = memory.ReadWordLeft(c.T2, c.T3 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = memory.ReadWordRight(c.T2, c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        memory.WriteWordLeft(c.SP + 91u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 91u, c.T0);
        memory.WriteWordRight(c.SP + 88u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 88u, c.T0);
        memory.WriteWordLeft(c.SP + 95u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 95u, c.T1);
        memory.WriteWordRight(c.SP + 92u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 92u, c.T1);
        memory.WriteWordLeft(c.SP + 99u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 99u, c.T2);
        memory.WriteWordRight(c.SP + 96u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 96u, c.T2);
        c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 15u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = memory.ReadWordRight(c.T0, c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        memory.WriteWordLeft(c.SP + 103u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 103u, c.T0);
        memory.WriteWordRight(c.SP + 100u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 100u, c.T0);

        // A3 becomes the second out pointer, SP+108, and RA is set to the call's return address
        // before control passes to func_80028638.
        c.A0 = memory.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = memory.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        prev = c.SP;
        c.A3 = c.SP + 108u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 108, c.A3, prev);
        c.RA = 2148560724u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // ReadU16 zero-extends the halfword at offset 86, so V1 is 0 to 65535 here even though the
        // tracking call is Lh.
        c.V1 = memory.ReadU16(c.S0 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        // Multiplying by 0xAAAAAAAB and shifting the high word right by 2 divides by 6. For 40,
        // the product 114532461240 has a high word of 26, and 26 >> 2 gives 6.
        c.V0 = 2863267840u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 | 43691u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, prev);
        prev = c.V1;
        prev2 = c.V0;
        ulong product = (ulong)prev * (ulong)prev2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, prev, prev2, false);
        // Slti compares signed, so a negative first out word counts as below 128.
        c.V0 = memory.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
        prev = c.V0;
        c.V0 = (int)c.V0 < 128 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, prev);
        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        prev = c.T0;
        c.V1 = c.T0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 2, c.V1, prev);

        // When the word is 128 or more, the attribute word at SP+16 is 64 and the halfword at
        // SP+40 is 8. Otherwise the attribute is 0x00800040 and SP+40 gets -8, stored as 0xFFF8.
        if (c.V0 == 0u)
        {
            prev = c.V1;
            // The quotient is at most 10922, so the 16-bit mask in both branches leaves it
            // unchanged.
            c.V1 = c.V1 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, prev);
            c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            prev = c.V1;
            c.V1 = c.V1 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, prev);
            c.V0 = 8388608u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 64u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, prev);
            memory.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 4294967288u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        // The halfword at SP+40 is written after the branch, so it takes whichever of 8 or -8 was
        // chosen.
        memory.WriteU16(c.SP + 40u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
        c.V0 = 23u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 28u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        // The same 4096 goes into both halfwords at SP+44 and SP+46.
        c.V0 = 4096u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 46u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46u, c.V0);
        memory.WriteU16(c.SP + 44u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
        c.V0 = 448u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 32u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 453u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        prev = c.V1;
        // The index test is computed before the zero word is stored at SP+48, and the branch below
        // uses it.
        c.V0 = (int)c.V1 < 16 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, prev);
        memory.WriteU32(c.SP + 48u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);

        // At index 16 or more, SP+42 is 16 and SP+31 is 0. SP+30 gets (index mod 4) * 16 - 112,
        // truncated to a byte. For 17 that is -96, stored as 160, and for 16 it is -112, stored as
        // 144.
        if (c.V0 == 0u)
        {
            c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 42u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            if ((int)c.V1 < 0)
            {
                prev = c.V1;
                c.V0 = c.V1 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 3, c.V0, prev);
            }
            prev = c.V0;
            // Shifting right then left by 2 clears the low two bits, so the subtraction that
            // follows leaves the index mod 4.
            c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V1;
            prev2 = c.V0;
            c.V0 = prev - prev2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, prev, prev2);
            prev = c.V0;
            c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 - 112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -112, c.V0, prev);
            memory.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            memory.WriteU8(c.SP + 31u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
        }
        else
        {
            // Below 16, the index picks one byte from each stack table. For index 5 the code reads
            // SP+93 (plus 8) into SP+42, SP+61 into SP+30 and SP+77 into SP+31.
            prev = c.SP;
            prev2 = c.V1;
            c.V0 = prev + prev2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, prev, prev2);
            c.V0 = memory.ReadU8(c.V0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V0 = c.V0 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, prev);
            memory.WriteU16(c.SP + 42u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            prev = c.SP;
            prev2 = c.V1;
            c.V0 = prev + prev2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, prev, prev2);
            c.V0 = memory.ReadU8(c.V0 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            prev = c.SP;
            prev2 = c.V1;
            c.V0 = prev + prev2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, prev, prev2);
            c.V0 = memory.ReadU8(c.V0 + 72u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        }

        // GsSortSprite gets the record at SP+16, the first argument from S1, and 14 as its
        // priority. The width and height halfwords are set to 16 and 32 just before the call.
        prev = c.SP;
        c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        c.V0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        // ReadU16 takes only the low halfword of each out word. The x halfword becomes the first
        // word minus 8, and y is the second word unchanged; a first word of 100 gives x = 92.
        c.V0 = memory.ReadU16(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 104u, c.V0);
        c.V1 = memory.ReadU16(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 108u, c.V1);
        prev = c.V0;
        c.V0 = c.V0 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prev);
        memory.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        memory.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        c.RA = 2148561004u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        // A0 and A1 were overwritten for earlier calls, so both follow-up routines get the
        // original two arguments back from S1 and S0, in the same order.
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148561016u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106AFC(c, m);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148561028u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106CE8(c, m);
        // The saved registers are reloaded only after the last call, since the callees may change
        // S0, S1 and RA. Adding 128 then frees the frame.
        c.RA = memory.ReadU32(c.SP + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 120u, c.RA);
        c.S1 = memory.ReadU32(c.SP + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, prev);
    }
}
