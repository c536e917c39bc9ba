/*
 * Fills and submits a row of four-corner polygon records, one per 4-byte tile record at S0.
 * func_80102518 writes the corners and most of the texture coordinates into a stack record, then
 * dispatches to func_801025DC_stage3. That second half finishes the coordinates, sets the texture
 * page and CLUT fields, submits the record with GsSortPoly, and loops back while the counter in S1
 * is below 31. The two halves share state only through guest registers and the stack frame: S0 is
 * the record pointer, S1 the counter, S2 the x offset and S3 the list handed to GsSortPoly. When
 * CpuTracking is on, each operation is mirrored to PgxpCpu using MIPS register numbers (2 = V0, 16
 * = S0, 18 = S2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102518(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // Base x and y come from the caller's frame at SP+56 and SP+60. x is shifted right by
            // S2, which grows by 32 per tile.
            c.V0 = ps.ReadU16(c.SP + 56u); if (CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = ps.ReadU16(c.SP + 60u); if (CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            uint tmp1 = c.V0; uint tmp2 = c.S2; c.V0 = tmp1 + tmp2; if (CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, tmp1, tmp2);
            uint tmp3 = c.V1; c.A0 = c.V1 + 40u; if (CpuTracking) PgxpCpu.Addi(4, 3, 40, c.A0, tmp3);
            uint tmp4 = c.V0; c.A1 = c.V0 + 32u; if (CpuTracking) PgxpCpu.Addi(5, 2, 32, c.A1, tmp4);
            uint tmp5 = c.V1; c.V1 = c.V1 + 72u; if (CpuTracking) PgxpCpu.Addi(3, 3, 72, c.V1, tmp5);
            // Corners are (x, y+40), (x+32, y+40), (x, y+72) and (x+32, y+72), a 32x32 square. For
            // example, base x=10, S2=64 and y=0 give x from 74 to 106 and y from 40 to 72.
            ps.WriteU16(c.SP + 24u, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            ps.WriteU16(c.SP + 26u, (ushort)c.A0); if (CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
            ps.WriteU16(c.SP + 32u, (ushort)c.A1); if (CpuTracking) PgxpCpu.Sh(5, c.SP + 32u, c.A1);
            ps.WriteU16(c.SP + 34u, (ushort)c.A0); if (CpuTracking) PgxpCpu.Sh(4, c.SP + 34u, c.A0);
            ps.WriteU16(c.SP + 40u, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            ps.WriteU16(c.SP + 42u, (ushort)c.V1); if (CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
            ps.WriteU16(c.SP + 48u, (ushort)c.A1); if (CpuTracking) PgxpCpu.Sh(5, c.SP + 48u, c.A1);
            ps.WriteU16(c.SP + 50u, (ushort)c.V1); if (CpuTracking) PgxpCpu.Sh(3, c.SP + 50u, c.V1);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            // u is the tile halfword's low three bits times 32, and v is bits 3-5 moved up to bits
            // 5-7, selecting one cell of an 8x8 grid of 32-pixel cells. Entry 0x0B gives u=96 and
            // v=32, and the far edges add 31, giving 127 and 63. The halfword is reread from S0
            // before each field.
            uint tmp6 = c.V0; c.V0 = c.V0 & 7; if (CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp6);
            uint tmp7 = c.V0; c.V0 = c.V0 << 5; if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmp7);
            // Byte stores have no precise PGXP tracking, so the address is only invalidated.
            ps.WriteU8(c.SP + 28u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp8 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp8);
            uint tmp9 = c.V0; c.V0 = c.V0 & 0xE0; if (CpuTracking) PgxpCpu.Andi(2, 2, 0xE0, c.V0, tmp9);
            ps.WriteU8(c.SP + 29u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp10 = c.V0; c.V0 = c.V0 & 7; if (CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp10);
            uint tmp11 = c.V0; c.V0 = c.V0 << 5; if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmp11);
            uint tmp12 = c.V0; c.V0 = c.V0 + 31; if (CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, tmp12);
            ps.WriteU8(c.SP + 36u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp13 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp13);
            uint tmp14 = c.V0; c.V0 = c.V0 & 0xE0; if (CpuTracking) PgxpCpu.Andi(2, 2, 0xE0, c.V0, tmp14);
            ps.WriteU8(c.SP + 37u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp15 = c.V0; c.V0 = c.V0 & 7; if (CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp15);
            uint tmp16 = c.V0; c.V0 = c.V0 << 5; if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmp16);
            ps.WriteU8(c.SP + 44u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp17 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp17);
            uint tmp18 = c.V0; c.V0 = c.V0 & 0xE0; if (CpuTracking) PgxpCpu.Andi(2, 2, 0xE0, c.V0, tmp18);
            uint tmp19 = c.V0; c.V0 = c.V0 + 31; if (CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, tmp19);
            ps.WriteU8(c.SP + 45u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            // The counter is bumped here, ahead of the loop test at the end of the second half.
            uint tmp20 = c.S1; c.S1 = c.S1 + 1; if (CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, tmp20);
            // V0 = entry & 7 stays live across the dispatch, and func_801025DC_stage3 shifts it
            // into u3. This step must therefore come before the call.
            uint tmp21 = c.V0; c.V0 = c.V0 & 7; if (CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmp21);
            Dispatcher.Call(c, m, 0x801025DC);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_stage3(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint tmp1 = c.V0; c.V0 = c.V0 << 5; if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tmp1);
            uint tmp2 = c.V0; c.V0 = c.V0 + 31; if (CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, tmp2);
            ps.WriteU8(c.SP + 52u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            // A0 = 0x3C0 and A1 = the whole tile halfword are GetClut's arguments. Its V0 result
            // is stored at SP+30.
            c.A0 = 0x3C0; if (CpuTracking) PgxpCpu.Const(4, c.A0);
            uint tmp3 = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp3);
            uint tmp4 = c.V0; c.V0 = c.V0 & 0xE0; if (CpuTracking) PgxpCpu.Andi(2, 2, 0xE0, c.V0, tmp4);
            uint tmp5 = c.V0; c.V0 = c.V0 + 31; if (CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, tmp5);
            ps.WriteU8(c.SP + 53u, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
            c.V0 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            uint tmp6 = c.S2; c.S2 = c.S2 + 32; if (CpuTracking) PgxpCpu.Addi(18, 18, 32, c.S2, tmp6);
            // The texture page at SP+38 is (entry >> 6) + 4, so entries 0 to 63 use 4 and entries
            // 64 to 127 use 5.
            uint tmp7 = c.V0; c.V0 = c.V0 >> 6; if (CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, tmp7);
            uint tmp8 = c.V0; c.V0 = c.V0 + 4; if (CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, tmp8);
            ps.WriteU16(c.SP + 38u, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
            c.A1 = ps.ReadU16(c.S0); if (CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
            // Records are 4 bytes apart, though only their first halfword is read.
            uint tmp9 = c.S0; c.S0 = c.S0 + 4; if (CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, tmp9);
            // RA gets the guest address that follows the call, as a jal would set it.
            c.RA = 0x80102620; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            GetClut(c, m);
            // GsSortPoly receives the record starting at SP+16, S3 (unchanged by the loop) and 9.
            c.A0 = c.SP + 16; if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            c.A1 = c.S3; if (CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 9; if (CpuTracking) PgxpCpu.Const(6, c.A2);
            ps.WriteU16(c.SP + 30u, (ushort)c.V0); if (CpuTracking) PgxpCpu.Sh(2, c.SP + 30u, c.V0);
            c.RA = 0x80102634; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortPoly(c, m);
            // The compare is signed. S1 reaching 31 ends the loop; otherwise the next tile is
            // built by calling back into func_80102518, so each tile adds one nested C# call.
            c.V0 = ((int)c.S1 < 0x1F) ? 1u : 0u; if (CpuTracking) PgxpCpu.Slti(2, 17, 0x1F, c.V0, c.S1);
            if (c.V0 != 0) { func_80102518(c, m); return; }
            // Restores RA and S0-S3 from SP+0x40 to SP+0x50, then releases the 0x58-byte frame.
            c.RA = ps.ReadU32(c.SP + 0x50); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 0x50, c.RA);
            c.S3 = ps.ReadU32(c.SP + 0x4C); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 0x4C, c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x48); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x44); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x40); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
            uint sp_before = c.SP; c.SP = c.SP + 0x58; if (CpuTracking) PgxpCpu.Addi(29, 29, 0x58, c.SP, sp_before);
        }
    }
}
