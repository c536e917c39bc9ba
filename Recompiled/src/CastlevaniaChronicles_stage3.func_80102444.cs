/*
 * Draws a grid of 32-pixel-square textured tiles by filling one quad record in the stack frame at
 * SP+16 and passing it to GsSortPoly once per tile. Each tile reads a halfword entry at S0: bits
 * 0–2 and 3–5 give the texture U and V cell (multiples of 32), bits 6 and up plus 4 give the value
 * stored at SP+38, and the whole entry, with 960, goes to GetClut. Entry is partway through a tile
 * whose screen position and first UV pair are already in the record. That tile is finished, and if
 * S1 is still under 31 control passes to func_801023D8. Otherwise a second pass of 31 tiles runs
 * from a table pointer read at 0x801127D8. The epilogue then restores S0–S3 and RA and pops the
 * 88-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Registers and memory come in through the CpuContext and IMemory arguments. Calls carry
        /// no C# parameters or return values: arguments travel in A0–A2, results come back in V0,
        /// and the PGXP mirror calls take MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1,
        /// 16–19 = S0–S3, 29 = SP, 31 = RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102444_stage3(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object is always a PSMemory, since its byte, halfword
            // and word accessors are used directly.
            PSMemory mem = (PSMemory)m;
            uint rs_v0 = c.V0;
            // V0 must already hold the current tile's entry on entry. Its low three bits pick one
            // of eight 32-pixel columns, so an entry of 77 gives 5 << 5 = 160, and adding 31 below
            // gives 191, the right edge of that cell.
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v0);
            uint rt_v0 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v0);
            uint rs31 = c.V0;
            c.V0 = c.V0 + 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs31);
            // Only the low byte is stored. The largest value is 224 + 31 = 255, so the value never
            // wraps.
            mem.WriteU8(c.SP + 36, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
            // The entry is read again before each field instead of being kept in a register. S0
            // does not move until the whole record is built.
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            uint rt_v02 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v02);
            uint rs_v02 = c.V0;
            // Shifting left by 2 and masking with 224 equals ((entry >> 3) & 7) * 32, the row
            // cell. For 77, 308 & 224 = 32, the same as (9 & 7) * 32.
            c.V0 = c.V0 & 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v02);
            uint rs33 = c.V0;
            // This first partial tile adds 16 to the V at SP+37. The matching store in the loop
            // stores the masked value with no addition.
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, rs33);
            mem.WriteU8(c.SP + 37, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            uint rs_v03 = c.V0;
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v03);
            uint rt_v03 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v03);
            // The V byte at SP+45 for this corner is set further down, so the four UV pairs go
            // left/right × top/bottom across SP+36/37, SP+44/45 and SP+52/53.
            mem.WriteU8(c.SP + 44, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            uint rt_v04 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v04);
            uint rs_v04 = c.V0;
            c.V0 = c.V0 & 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v04);
            uint rs36 = c.V0;
            c.V0 = c.V0 + 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs36);
            mem.WriteU8(c.SP + 45, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            // S1 counts finished tiles in the current pass. Both loops stop once it reaches 31.
            uint rs39 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, rs39);
            uint rs_v05 = c.V0;
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v05);
            uint rt_v05 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v05);
            uint rs311 = c.V0;
            c.V0 = c.V0 + 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs311);
            mem.WriteU8(c.SP + 52, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            // 960 is the first GetClut argument, passed in A0. The entry itself follows in A1.
            c.A0 = 960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint rt_v06 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v06);
            uint rs_v06 = c.V0;
            c.V0 = c.V0 & 224;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v06);
            uint rs314 = c.V0;
            c.V0 = c.V0 + 31;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs314);
            mem.WriteU8(c.SP + 53, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
            // S2 is the horizontal offset added to the base X. Each tile moves it 32 pixels to the
            // right, matching the quad width.
            uint rs317 = c.S2;
            c.S2 = c.S2 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 32, c.S2, rs317);
            uint rt_v07 = c.V0;
            // The shift is a logical shift on a zero-extended halfword, so bits 6–15 become
            // 0–1023. For 77 this gives 1, and after the +4 below the halfword stored at SP+38 is
            // 5.
            c.V0 = c.V0 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, rt_v07);
            uint rs319 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, rs319);
            mem.WriteU16(c.SP + 38, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
            // A1 gets the whole unmasked entry, not just its low bits. S0 then steps 4 bytes, so
            // entries sit 4 bytes apart and only their first halfword is read.
            c.A1 = mem.ReadU16(c.S0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 0, c.A1);
            uint rs321 = c.S0;
            c.S0 = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, rs321);
            // RA is loaded with the return address a jal at this point would record, so the callee
            // sees the same register state it expects.
            c.RA = 0x801024E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GetClut returns its result in V0. It is stored as the halfword at SP+30 after the
            // argument registers for the next call are set up.
            CastlevaniaChronicles_main.GetClut(c, m);
            uint rs324 = c.SP;
            // A0 points at the start of the record (SP+16), not at SP itself, so GsSortPoly
            // receives the whole quad from SP+16 through SP+53.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, rs324);
            // S3 is passed through unchanged in A1 for every tile, and A2 is the constant 9.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            mem.WriteU16(c.SP + 30, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
            c.RA = 0x801024FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortPoly(c, m);
            // The compare is signed, so S1 counts 1..31. At 31 the first pass is done and the
            // second pass starts.
            c.V0 = (int)c.S1 < 31 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 31, c.V0, (uint)c.S1);
            if (c.V0 != 0)
            {
                // V0 holds 0x80110000 on both branches. func_801023D8 therefore receives it set as
                // well as the fall-through path.
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The call runs the rest of the first pass and then returns straight to this
                // function's caller. The epilogue below is skipped on this path, so func_801023D8
                // is responsible for it.
                func_801023D8(c, m);
                return;
            }
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S1 restarts at 0 so the second pass also draws exactly 31 tiles.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // 0x80110000 + 10200 = 0x801127D8. The word stored there is used as a base pointer,
            // and the second pass reads its entries starting 4718 bytes past it.
            uint address = c.V0 + 10200;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            // 4294967216 is -80 as a 32-bit value. The first tile of this pass sits 80 pixels left
            // of the base X, and the 31st sits at -80 + 30 * 32 = 880.
            c.S2 = 4294967216;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            uint rs352 = c.V0;
            c.S0 = c.V0 + 4718;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 4718, c.S0, rs352);
            do
            {
                // Interrupt polling runs once per tile, so a long pass still lets pending
                // interrupts be serviced between draws.
                Interrupts.Poll(c, m);
                // 0x80102530: lh           $v0, 0x38($sp)
                c.V0 = mem.ReadU16(c.SP + 56);
                // SP+56 and SP+60 are the base X and Y for the grid. Every tile reads them again,
                // so GsSortPoly and GetClut must leave those stack slots alone.
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                // 0x80102534: lh           $v1, 0x3c($sp)
                c.V1 = mem.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                // 0x80102538: addu         $v0, $v0, $s2
                uint rs357 = c.V0;
                uint rt_s2 = c.S2;
                c.V0 = c.V0 + c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, rs357, rt_s2);
                // 0x8010253C: addiu        $a0, $v1, 0x28
                uint rs359 = c.V1;
                // The quad spans Y from base+40 to base+72, 32 pixels tall. With S2 = -80 and base
                // X = 0, the corners are (-80,40), (-48,40), (-80,72) and (-48,72).
                c.A0 = c.V1 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 40, c.A0, rs359);
                // 0x80102540: addiu        $a1, $v0, 0x20
                uint rs361 = c.V0;
                c.A1 = c.V0 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 32, c.A1, rs361);
                // 0x80102544: addiu        $v1, $v1, 0x48
                uint rs363 = c.V1;
                c.V1 = c.V1 + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 72, c.V1, rs363);
                // 0x80102548: sh           $v0, 0x18($sp)
                mem.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                // 0x8010254C: sh           $a0, 0x1a($sp)
                mem.WriteU16(c.SP + 26, (ushort)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26, c.A0);
                // 0x80102550: sh           $a1, 0x20($sp)
                mem.WriteU16(c.SP + 32, (ushort)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 32, c.A1);
                // 0x80102554: sh           $a0, 0x22($sp)
                mem.WriteU16(c.SP + 34, (ushort)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 34, c.A0);
                // 0x80102558: sh           $v0, 0x28($sp)
                mem.WriteU16(c.SP + 40, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
                // 0x8010255C: sh           $v1, 0x2a($sp)
                mem.WriteU16(c.SP + 42, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
                // 0x80102560: sh           $a1, 0x30($sp)
                mem.WriteU16(c.SP + 48, (ushort)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 48, c.A1);
                // 0x80102564: sh           $v1, 0x32($sp)
                mem.WriteU16(c.SP + 50, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 50, c.V1);
                // 0x80102568: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x8010256C: andi         $v0, $v0, 7
                uint rs_v010 = c.V0;
                c.V0 = c.V0 & 7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v010);
                // 0x80102570: sll          $v0, $v0, 5
                uint rt_v011 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v011);
                // 0x80102574: sb           $v0, 0x1c($sp)
                mem.WriteU8(c.SP + 28, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.V0);
                // 0x80102578: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x8010257C: sll          $v0, $v0, 2
                uint rt_v012 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v012);
                // 0x80102580: andi         $v0, $v0, 0xe0
                uint rs_v012 = c.V0;
                c.V0 = c.V0 & 224;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v012);
                // 0x80102584: sb           $v0, 0x1d($sp)
                mem.WriteU8(c.SP + 29, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
                // 0x80102588: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x8010258C: andi         $v0, $v0, 7
                uint rs_v013 = c.V0;
                c.V0 = c.V0 & 7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v013);
                // 0x80102590: sll          $v0, $v0, 5
                uint rt_v014 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v014);
                // 0x80102594: addiu        $v0, $v0, 0x1f
                uint rs369 = c.V0;
                c.V0 = c.V0 + 31;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs369);
                // 0x80102598: sb           $v0, 0x24($sp)
                mem.WriteU8(c.SP + 36, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                // 0x8010259C: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x801025A0: sll          $v0, $v0, 2
                uint rt_v015 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v015);
                // 0x801025A4: andi         $v0, $v0, 0xe0
                uint rs_v015 = c.V0;
                c.V0 = c.V0 & 224;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v015);
                // 0x801025A8: sb           $v0, 0x25($sp)
                mem.WriteU8(c.SP + 37, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                // 0x801025AC: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x801025B0: andi         $v0, $v0, 7
                uint rs_v016 = c.V0;
                c.V0 = c.V0 & 7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v016);
                // 0x801025B4: sll          $v0, $v0, 5
                uint rt_v016 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v016);
                // 0x801025B8: sb           $v0, 0x2c($sp)
                mem.WriteU8(c.SP + 44, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.V0);
                // 0x801025BC: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x801025C0: sll          $v0, $v0, 2
                uint rt_v017 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v017);
                // 0x801025C4: andi         $v0, $v0, 0xe0
                uint rs_v017 = c.V0;
                c.V0 = c.V0 & 224;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v017);
                // 0x801025C8: addiu        $v0, $v0, 0x1f
                uint rs377 = c.V0;
                c.V0 = c.V0 + 31;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs377);
                // 0x801025CC: sb           $v0, 0x2d($sp)
                mem.WriteU8(c.SP + 45, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);
                // 0x801025D0: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x801025D4: addiu        $s1, $s1, 0x1
                uint rs380 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, rs380);
                // 0x801025D8: andi         $v0, $v0, 7
                uint rs_v018 = c.V0;
                c.V0 = c.V0 & 7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, rs_v018);
                // 0x801025DC: sll          $v0, $v0, 5
                uint rt_v018 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rt_v018);
                // 0x801025E0: addiu        $v0, $v0, 0x1f
                uint rs383 = c.V0;
                c.V0 = c.V0 + 31;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs383);
                // 0x801025E4: sb           $v0, 0x34($sp)
                mem.WriteU8(c.SP + 52, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.V0);
                // 0x801025E8: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x801025EC: li           $a0, 0x3c0
                c.A0 = 960;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // 0x801025F0: sll          $v0, $v0, 2
                uint rt_v019 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt_v019);
                // 0x801025F4: andi         $v0, $v0, 0xe0
                uint rs_v019 = c.V0;
                c.V0 = c.V0 & 224;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 224, c.V0, rs_v019);
                // 0x801025F8: addiu        $v0, $v0, 0x1f
                uint rs388 = c.V0;
                c.V0 = c.V0 + 31;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, rs388);
                // 0x801025FC: sb           $v0, 0x35($sp)
                mem.WriteU8(c.SP + 53, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);
                // 0x80102600: lhu          $v0, 0x0($s0)
                c.V0 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                // 0x80102604: addiu        $s2, $s2, 0x20
                uint rs391 = c.S2;
                c.S2 = c.S2 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 32, c.S2, rs391);
                uint rt_v020 = c.V0;
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, rt_v020);
                // 0x8010260C: addiu        $v0, $v0, 0x4
                uint rs393 = c.V0;
                c.V0 = c.V0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, rs393);
                // 0x80102610: sh           $v0, 0x26($sp)
                mem.WriteU16(c.SP + 38, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
                // 0x80102614: lhu          $a1, 0x0($s0)
                c.A1 = mem.ReadU16(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 0, c.A1);
                // 0x80102618: addiu        $s0, $s0, 0x4
                uint rs395 = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, rs395);
                c.RA = 0x80102620;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The CLUT value from V0 is written at SP+30 only after A0–A2 are set. This order
                // matters because SP+30 is inside the record that A0 points to.
                CastlevaniaChronicles_main.GetClut(c, m);
                // 0x80102620: move         $a0, $sp
                uint rs398 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, rs398);
                // 0x80102624: move         $a1, $s3
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // 0x8010262C: li           $a2, 0x9
                c.A2 = 9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // 0x80102630: sh           $v0, 0x1e($sp)
                mem.WriteU16(c.SP + 30, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                c.RA = 0x80102634;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The same record at SP+16 is refilled and resubmitted every iteration. The loop
                // leans on GsSortPoly having copied what it needs before the next tile overwrites
                // those fields.
                CastlevaniaChronicles_main.GsSortPoly(c, m);
                // The test is the loop condition. After the 31st tile S1 is 31, V0 becomes 0, and
                // the do-while exits.
                c.V0 = (int)c.S1 < 31 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 31, c.V0, (uint)c.S1);
            }
            while (c.V0 != 0);
            // 0x80102640: lw           $ra, 0x50($sp)
            c.RA = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
            // 0x80102644: lw           $s3, 0x4c($sp)
            c.S3 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            // 0x80102648: lw           $s2, 0x48($sp)
            c.S2 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            // 0x8010264C: lw           $s1, 0x44($sp)
            c.S1 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            // 0x80102650: lw           $s0, 0x40($sp)
            c.S0 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            // 0x80102654: jr           $ra
            // 0x80102658: addiu        $sp, $sp, 0x58
            uint rs400 = c.SP;
            // Adding 88 releases the whole frame. It happens last because the saved-register loads
            // above still read through the old SP.
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, rs400);
            return;
        }
    }
}
