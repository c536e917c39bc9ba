/*
 * Draws one object as a single 32x32 sprite followed by a 4-by-4 grid of rotated 32x32 tiles. The
 * routine takes a pointer in A0, which it passes on to every sort call, and an object record in
 * A1. It asks func_80028638 to turn the record's words at +104 and +108 into a position in two
 * stack slots, sorts one sprite at priority 9 shifted by (-16,-8) from that point, then sorts 16
 * tiles at priority 13 through GsSortSprite. Each tile takes its texture cell, page and two more
 * halfwords from one entry of a 16-halfword table copied from program data onto the stack, and all
 * tiles share one rotation derived from the record word at +116. S0-S7 and RA are saved in a
 * 136-byte frame on entry and restored before the single return.
 */
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects A0 = the value handed to both sort calls as their second argument and A1 = an
        /// object record read at +104, +108 and +116. Frame layout: SP+16..SP+51 sprite record,
        /// SP+56..SP+87 the copied tile table, SP+88 and SP+92 the position out-slots,
        /// SP+96..SP+131 saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801028F8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            
            uint entrySp = c.SP;
            c.SP = c.SP - 136u;
            // Each Pgxp call mirrors the MIPS operation just done into the PGXP tracker, and only
            // when CpuTracking is on; register arguments are MIPS indices (29 = sp, 31 = ra,
            // 16..23 = s0..s7).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -136, c.SP, entrySp);
            
            // S7 and S0 are callee-saved, so their old values go to the frame before they are
            // overwritten with the two arguments.
            mem.WriteU32(c.SP + 124u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 124u, c.S7);
            // S7 keeps the A0 argument alive across the three calls below, which may clobber the
            // argument registers.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            mem.WriteU32(c.SP + 96u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
            // S0 starts as the record pointer; after the first sprite it is repointed at the stack
            // table and walked two bytes per tile.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            
            uint spForOutX = c.SP;
            // A2 and A3 are the out-parameter addresses for func_80028638; the halfwords at these
            // slots are later used as the sprite x and y.
            c.A2 = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 88, c.A2, spForOutX);
            
            // V0 is a high-half base; the source table starts 72 bytes past it (T3).
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA must be saved because each of the three calls below overwrites it.
            mem.WriteU32(c.SP + 128u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 128u, c.RA);
            mem.WriteU32(c.SP + 120u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 120u, c.S6);
            mem.WriteU32(c.SP + 116u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 116u, c.S5);
            mem.WriteU32(c.SP + 112u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 112u, c.S4);
            mem.WriteU32(c.SP + 108u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108u, c.S3);
            mem.WriteU32(c.SP + 104u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
            mem.WriteU32(c.SP + 100u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
            
            uint tableBase = c.V0;
            c.T3 = c.V0 + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 72, c.T3, tableBase);
            
            // Copies 32 bytes from T3 to SP+56 as eight words. Each left/right partial load pair
            // (left at offset+3, right at offset) assembles one full word, and the matching
            // partial stores write it back, so neither side needs 4-byte alignment. T0-T2 carry
            // three words per batch and are reloaded for the next batch.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            // Partial loads produce values the tracker cannot follow, so the register's tracked
            // value is dropped instead of recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 59u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
            mem.WriteWordRight(c.SP + 56u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
            mem.WriteWordLeft(c.SP + 63u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
            mem.WriteWordRight(c.SP + 60u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
            mem.WriteWordLeft(c.SP + 67u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
            mem.WriteWordRight(c.SP + 64u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
            // Second batch: source bytes 12..23 go to SP+68..SP+79.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 19u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 23u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T3 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 71u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
            mem.WriteWordRight(c.SP + 68u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
            mem.WriteWordLeft(c.SP + 75u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T1);
            mem.WriteWordRight(c.SP + 72u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T1);
            mem.WriteWordLeft(c.SP + 79u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T2);
            mem.WriteWordRight(c.SP + 76u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T2);
            // Last batch moves only two words, source bytes 24..31 to SP+80..SP+87, which
            // completes 16 halfwords, one per tile of the 4x4 loop.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 27u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 31u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            mem.WriteWordLeft(c.SP + 83u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T0);
            mem.WriteWordRight(c.SP + 80u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T0);
            mem.WriteWordLeft(c.SP + 87u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 87u, c.T1);
            mem.WriteWordRight(c.SP + 84u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T1);
            
            // The record words at +104 and +108 become the first two arguments of func_80028638.
            c.A0 = mem.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
            c.A1 = mem.ReadU32(c.S0 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 108u, c.A1);
            
            uint spForOutY = c.SP;
            c.A3 = c.SP + 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 92, c.A3, spForOutY);
            
            // Before each call RA is given the return point inside this routine, as a MIPS jal
            // would set it.
            c.RA = 2148542916u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            
            // Needed values are kept in S registers or the frame because this call may change any
            // caller-saved register.
            CastlevaniaChronicles_main.func_80028638(c, m);
            
            uint spForSprite = c.SP;
            // Builds the sprite record at SP+16. Relative to SP+16 the writes follow the libgs
            // GsSPRITE field order: attribute 0, x 4, y 6, w 8, h 10, tpage 12, u 14, v 15, cx 16,
            // cy 18, mx 24, my 26, scalex 28, scaley 30, rotate 32.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForSprite);
            
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            // Priority argument 9 for this first sprite; the tiles later use 13.
            c.A2 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The attribute word 64 is written once here; the tile loop never rewrites it, so
            // every tile inherits it.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 481u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // The out values are read and stored as 16-bit, so only their low halves matter.
            // Example: out x = 160 and y = 120 give this sprite x = 144 and y = 112.
            c.V0 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 92u, c.V1);
            
            uint outX = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, outX);
            
            uint outY = c.V1;
            c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, outY);
            
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 2148543016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            
            // 4096 goes into both scale halfwords; in the 4.12 fixed point libgs uses for sprite
            // scale this is 1.0. Scale and rotate are written only after the first sort call, so
            // they take effect for the tile loop.
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 46u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46u, c.V0);
            mem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            // The record word at +116 is divided by 256 with rounding toward zero. A negative
            // value first gets 255 added so the arithmetic shift does not round down. Example: -1
            // + 255 = 254, and 254 >> 8 = 0, whereas -1 >> 8 would give -1.
            c.V1 = mem.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            if ((int)c.V1 >= 0)
            {
                
                uint bufferSp = c.SP;
                // Both branches repoint S0 at the stack table copy; only the negative branch
                // adjusts V1.
                c.S0 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, bufferSp);
            }
            else
            {
                
                uint bufferSp = c.SP;
                c.S0 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, bufferSp);
                
                uint negValue = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, negValue);
            }
            
            // A0 = 0xA8000 (688128) is the base rotate value, which the scaled quotient is added
            // to.
            c.A0 = 655360u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            
            uint baseHigh = c.A0;
            c.A0 = c.A0 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 32768, c.A0, baseHigh);
            
            uint rawValue = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, rawValue);
            
            uint rowIndex = c.V1;
            // rotate = (q*2 + q) << 11 + 688128 = q*6144 + 688128. Example: record word 512 gives
            // q = 2, 2*6144 = 12288, rotate = 700416; a word of 0 gives 688128. It is stored once
            // and shared by all 16 tiles.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, rowIndex);
            
            uint rowDouble = c.V0;
            uint rowSingle = c.V1;
            c.V0 = rowDouble + rowSingle;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rowDouble, rowSingle);
            
            uint rowTriple = c.V0;
            c.V0 = c.V0 << 11;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, rowTriple);
            
            uint rowOffset = c.V0;
            uint baseAddress = c.A0;
            c.V0 = rowOffset + baseAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rowOffset, baseAddress);
            mem.WriteU32(c.SP + 48u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            // S6 counts rows 0..3. S4 is the halfword written at SP+42, starting at 0 and falling
            // by 32 per row (0, -32, -64, -96).
            c.S6 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            // S3 and S5 are reciprocal multipliers kept in saved registers so they survive the
            // GsSortSprite calls. The high word of entry*S3 shifted right by 4 is entry/49 for
            // 16-bit entries, as the code shows by subtracting q*49. S5, with the add-and-halve
            // step below, gives a quotient by 7.
            c.S3 = 1402404864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            
            uint magicAHigh = c.S3;
            c.S3 = c.S3 | 33437u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 33437, c.S3, magicAHigh);
            c.S5 = 613548032u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            
            uint magicBHigh = c.S5;
            c.S5 = c.S5 | 18725u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, 18725, c.S5, magicBHigh);
            c.S4 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 22, c.S4);
            do
            {
                // Poll for interrupts at the top of each loop iteration.
                Interrupts.Poll(c, m);
            
            // Each row restarts S2 (column count) at 0 and S1 (the halfword at SP+40) at 64. S1
            // falls by 32 per column: 64, 32, 0, -32.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.S1 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            do
            {
                // Poll for interrupts at the top of each loop iteration.
                Interrupts.Poll(c, m);
            
            // x, y, w and h are rewritten for every tile because the first sprite left x and y at
            // the (-16,-8) offset. Every tile uses the unshifted position from SP+88/SP+92 and
            // differs only in the SP+40/SP+42 pair.
            c.V1 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 88u, c.V1);
            c.A0 = mem.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 92u, c.A0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 40u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 40u, c.S1);
            mem.WriteU16(c.SP + 42u, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 42u, c.S4);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            mem.WriteU16(c.SP + 22u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 22u, c.A0);
            // The tile entry is the halfword at S0 and is read several times before S0 advances.
            // entry mod 49 picks one of 7x7 cells of 32 pixels, and entry/49 selects the page
            // value.
            c.A0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
            
            // q = entry/49 from the multiply high word and the shift. q*49 is rebuilt as ((q*3) <<
            // 4) + q and subtracted to leave r = entry mod 49.
            uint uEntry = c.A0;
            uint uMagic = c.S3;
            ulong uProduct = (ulong)uEntry * (ulong)uMagic;
            c.LO = (uint)uProduct;
            c.HI = (uint)(uProduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, uEntry, uMagic, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            
            uint uHigh = c.V1;
            c.V1 = c.V1 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, uHigh);
            
            uint uQuot = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, uQuot);
            
            uint uQuotDouble = c.V0;
            uint uQuotSingle = c.V1;
            c.V0 = uQuotDouble + uQuotSingle;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, uQuotDouble, uQuotSingle);
            
            uint uQuotTriple = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, uQuotTriple);
            
            uint uQuotScaled = c.V0;
            uint uQuotAddend = c.V1;
            c.V0 = uQuotScaled + uQuotAddend;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, uQuotScaled, uQuotAddend);
            
            uint uDividend = c.A0;
            uint uQuotProduct = c.V0;
            c.A0 = uDividend - uQuotProduct;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, uDividend, uQuotProduct);
            
            uint uRemainderRaw = c.A0;
            c.A0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, uRemainderRaw);
            
            // r/7 uses the usual correction for this multiplier: t = high(r*S5), then t + ((r - t)
            // >> 1), shifted right by 2. The quotient times 7 (q*8 - q) is subtracted to leave r
            // mod 7, the cell column.
            uint uRemainder = c.A0;
            uint uMagicB = c.S5;
            ulong uRemProduct = (ulong)uRemainder * (ulong)uMagicB;
            c.LO = (uint)uRemProduct;
            c.HI = (uint)(uRemProduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, uRemainder, uMagicB, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            
            uint uRemMinuend = c.A0;
            uint uRemHigh = c.V1;
            c.V0 = uRemMinuend - uRemHigh;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, uRemMinuend, uRemHigh);
            
            uint uRemDiff = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, uRemDiff);
            
            uint uRemHighAddend = c.V1;
            uint uRemHalf = c.V0;
            c.V1 = uRemHighAddend + uRemHalf;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, uRemHighAddend, uRemHalf);
            
            uint uRemSum = c.V1;
            c.V1 = c.V1 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, uRemSum);
            
            uint uSevenths = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, uSevenths);
            
            uint uSeventhsTimesEight = c.V0;
            uint uSeventhsSingle = c.V1;
            c.V0 = uSeventhsTimesEight - uSeventhsSingle;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, uSeventhsTimesEight, uSeventhsSingle);
            
            uint uCellDividend = c.A0;
            uint uSeventhsTimesSeven = c.V0;
            c.A0 = uCellDividend - uSeventhsTimesSeven;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, uCellDividend, uSeventhsTimesSeven);
            
            uint uCellRaw = c.A0;
            c.A0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, uCellRaw);
            
            // u = column * 32, stored as a byte. Example: entry 100 gives 100/49 = 2, r = 2,
            // column 2, u = 64.
            uint uCell = c.A0;
            c.A0 = c.A0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, uCell);
            mem.WriteU8(c.SP + 30u, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A0);
            c.V1 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
            
            // Recomputes r = entry mod 49 from a fresh read, then keeps r/7, the cell row, with no
            // remainder step.
            uint vEntry = c.V1;
            uint vMagic = c.S3;
            ulong vProduct = (ulong)vEntry * (ulong)vMagic;
            c.LO = (uint)vProduct;
            c.HI = (uint)(vProduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, vEntry, vMagic, false);
            c.T4 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
            
            uint vHigh = c.T4;
            c.A0 = c.T4 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, vHigh);
            
            uint vQuot = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, vQuot);
            
            uint vQuotDouble = c.V0;
            uint vQuotSingle = c.A0;
            c.V0 = vQuotDouble + vQuotSingle;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, vQuotDouble, vQuotSingle);
            
            uint vQuotTriple = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, vQuotTriple);
            
            uint vQuotScaled = c.V0;
            uint vQuotAddend = c.A0;
            c.V0 = vQuotScaled + vQuotAddend;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, vQuotScaled, vQuotAddend);
            
            uint vDividend = c.V1;
            uint vQuotProduct = c.V0;
            c.V1 = vDividend - vQuotProduct;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, vDividend, vQuotProduct);
            
            uint vRemainderRaw = c.V1;
            c.V1 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, vRemainderRaw);
            
            uint vRemainder = c.V1;
            uint vMagicB = c.S5;
            ulong vRemProduct = (ulong)vRemainder * (ulong)vMagicB;
            c.LO = (uint)vRemProduct;
            c.HI = (uint)(vRemProduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, vRemainder, vMagicB, false);
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
            
            uint vRemMinuend = c.V1;
            uint vRemHigh = c.V0;
            c.V1 = vRemMinuend - vRemHigh;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, vRemMinuend, vRemHigh);
            
            uint vRemDiff = c.V1;
            c.V1 = c.V1 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, vRemDiff);
            
            uint vRemHighAddend = c.V0;
            uint vRemHalf = c.V1;
            c.V0 = vRemHighAddend + vRemHalf;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, vRemHighAddend, vRemHalf);
            
            uint vRemSum = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, vRemSum);
            
            uint vCellRaw = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, vCellRaw);
            
            // v = row * 32. Example: entry 60 gives r = 11, row 1 and column 4, so u = 128 and v =
            // 32.
            uint vCell = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, vCell);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            
            // The page value is entry/49 again, masked to 16 bits. Quotients below 12 (unsigned
            // compare) map to q + 4 and the rest to q + 9, so q = 11 gives 15 and q = 12 gives 21.
            // The result is stored at SP+28 below.
            uint paletteEntry = c.V0;
            uint paletteMagic = c.S3;
            ulong paletteProduct = (ulong)paletteEntry * (ulong)paletteMagic;
            c.LO = (uint)paletteProduct;
            c.HI = (uint)(paletteProduct >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, paletteEntry, paletteMagic, false);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            
            uint paletteHigh = c.V1;
            c.V0 = c.V1 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 4, c.V0, paletteHigh);
            
            uint paletteQuotRaw = c.V0;
            c.V1 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, paletteQuotRaw);
            
            uint paletteQuot = c.V1;
            c.V0 = c.V1 < 12u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 12, c.V0, paletteQuot);
            if (c.V0 != 0)
            {
                
                uint paletteIndex = c.V1;
                c.A3 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 4, c.A3, paletteIndex);
            }
            else
            {
                
                uint paletteIndex = c.V1;
                c.A3 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 4, c.A3, paletteIndex);
                
                uint paletteIndexHigh = c.V1;
                c.A3 = c.V1 + 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 9, c.A3, paletteIndexHigh);
            }
            
            uint spForTile = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForTile);
            
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            // Tiles are sorted at priority 13 with the same A0-derived argument as the first
            // sprite.
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            
            uint tileX = c.S1;
            // S1 is stepped now but was already stored at SP+40 for this tile, so the new value
            // applies to the next column.
            c.S1 = c.S1 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -32, c.S1, tileX);
            mem.WriteU16(c.SP + 28u, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 28u, c.A3);
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            
            uint columnCount = c.S2;
            // S2 is incremented before the call; the test after GsSortSprite compares the new
            // count with 4.
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, columnCount);
            
            uint clutYSource = c.V0;
            // SP+32 gets (entry >> 9) * 16 + 960 and SP+34 gets entry & 511. Example: entry 1000
            // gives 1*16 + 960 = 976 and 1000 & 511 = 488.
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, clutYSource);
            
            uint clutYIndex = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, clutYIndex);
            
            uint clutYOffset = c.V0;
            c.V0 = c.V0 + 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 960, c.V0, clutYOffset);
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            
            uint entryPointer = c.S0;
            // S0 advances after the last read of this entry, so the next tile reads the next
            // halfword. 16 tiles use up exactly the 32-byte copy.
            c.S0 = c.S0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, entryPointer);
            
            uint clutXSource = c.V0;
            c.V0 = c.V0 & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, clutXSource);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.RA = 2148543424u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Fields the loop does not write (attribute, scale, rotate) carry over unchanged to
            // every tile.
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            
            uint columnsDone = c.S2;
            // Signed compare: each row draws four columns.
            c.V0 = (int)c.S2 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, columnsDone);
            } while (c.V0 != 0);
            
            uint rowCount = c.S6;
            c.S6 = c.S6 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, rowCount);
            
            // After four rows the loop exits through the break, so S4 is not stepped for a fifth
            // row.
            uint rowsDone = c.S6;
            c.V0 = (int)c.S6 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 4, c.V0, rowsDone);
            if (c.V0 == 0)
            {
                break;
            }
            
            uint tileY = c.S4;
            c.S4 = c.S4 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -32, c.S4, tileY);
            } while (true);
            
            uint lastTileY = c.S4;
            c.S4 = c.S4 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -32, c.S4, lastTileY);
            // Restores RA and S7..S0 from the same frame slots the prologue used, so the caller
            // sees its saved registers unchanged.
            c.RA = mem.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 128u, c.RA);
            c.S7 = mem.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 124u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 120u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
            
            uint exitSp = c.SP;
            // Releases the 136-byte frame, which balances the prologue's subtraction.
            c.SP = c.SP + 136u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, exitSp);
            return;
        }
    }
}
