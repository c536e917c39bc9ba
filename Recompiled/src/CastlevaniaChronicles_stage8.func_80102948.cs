/*
 * Updates fields of the record whose address arrives in A0, steered by the byte at offset 8 of
 * that record. Values 129 through 137 can shift the two words at offsets 88 and 92 by steps of
 * 4096 or 8192. They can also store a scaled result of CastlevaniaChronicles_main.func_80014754 at
 * offset 96. Values 0 and 1 fill a fixed set of halfword and byte fields instead. Every value with
 * bit 7 set then lowers the word at 92 once more and writes a negative value, built from another
 * call result, at offset 100. Registers follow the MIPS convention, and every PgxpCpu call only
 * mirrors the preceding step into the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes the record pointer in A0 and writes its results only into that record; S0, RA and
        /// SP hold their entry values again on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102948_stage8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Keeps the old SP so the tracker can see the source and result of the 24-byte frame
            // allocation.
            uint pgxp_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, pgxp_sp);
            // S0 and RA go into the frame at SP+16 and SP+20 because S0 is reused for the record
            // pointer and the nested calls overwrite RA; both are reloaded at the end.
            mem.WriteU32(c.SP + 16, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Reads the selector as an unsigned byte, so V1 is 0..255 and every signed comparison
            // below acts as an unsigned one.
            c.V1 = mem.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Sets the byte at offset 4 to 1 on every path, before any branch is taken.
            mem.WriteU8(c.S0 + 4, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
            // Each pgxp_ local holds an operand's value from before the operation, so the tracker
            // gets both input and result.
            uint pgxp_V1c = c.V1;
            // Splits the selector into 134..255, handled first, and 0..133, handled in the else
            // branch at the bottom.
            c.V0 = (uint)((int)c.V1 < 134 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 134, c.V0, pgxp_V1c);
            bool adjustPosition = false;
            bool drawValue = false;
            bool storeValue = false;
            if (c.V0 == 0) {
                // Clears the word at offset 100; only the bit-7 block at the end can write it
                // again.
                mem.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                c.V0 = 135;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Selector 135 lowers both words at 88 and 92 by 4096 and stores them at once, so
                // it skips adjustPosition.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    uint pgxp_V0bn = c.V0;
                    c.V0 = (uint)((int)c.V0 - (int)4096);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4096, c.V0, pgxp_V0bn);
                    uint pgxp_V1bo = c.V1;
                    c.V1 = (uint)((int)c.V1 - (int)4096);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4096, c.V1, pgxp_V1bo);
                    mem.WriteU32(c.S0 + 88, (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    mem.WriteU32(c.S0 + 92, (uint)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                    // RA is loaded with a return address before each call, as the MIPS call
                    // convention expects; the callee's result comes back in V0.
                    c.RA = 2148543052u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, ((PSMemory)m));
                    uint pgxp_V0bp = c.V0;
                    // Keeps 14 bits, 0..16383, instead of the 10 bits used by the shared draw
                    // step. The store step then gives (r-511)*4, from -2044 up to 63488.
                    c.V0 = c.V0 & 16383;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16383, c.V0, pgxp_V0bp);
                    storeValue = true;
                } else {
                    uint pgxp_V1h = c.V1;
                    uint pgxp_V0h = c.V0;
                    // With 134 already ruled out below and 135 handled, a true result here means
                    // the selector is exactly 134.
                    c.V0 = (uint)((int)pgxp_V1h < (int)pgxp_V0h ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, pgxp_V1h, pgxp_V0h);
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.S0 + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                        uint pgxp_V0bm = c.V0;
                        // Selector 134 takes 8192 from the word at 88; adjustPosition then takes
                        // 4096 from the word at 92 and writes both back.
                        c.V0 = (uint)((int)c.V0 - (int)8192);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8192, c.V0, pgxp_V0bm);
                        adjustPosition = drawValue = storeValue = true;
                    } else {
                        c.V0 = 136;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            c.V1 = mem.ReadU32(c.S0 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                            uint pgxp_V0bq = c.V0;
                            // Selector 136 adds 4096 to the word at 88; 137 below adds 8192. Both
                            // still get the shared 4096 subtraction from offset 92.
                            c.V0 = (uint)((int)c.V0 + (int)4096);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, pgxp_V0bq);
                            adjustPosition = drawValue = storeValue = true;
                        } else {
                            c.V0 = 137;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Selectors 138..255 match no case here; they keep offset 100 at 0 and
                            // go on to the bit-7 block.
                            if (c.V1 == c.V0) {
                                c.V0 = mem.ReadU32(c.S0 + 88);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                c.V1 = mem.ReadU32(c.S0 + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                                uint pgxp_V0br = c.V0;
                                c.V0 = (uint)((int)c.V0 + (int)8192);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8192, c.V0, pgxp_V0br);
                                adjustPosition = drawValue = storeValue = true;
                            }
                        }
                    }
                }
            } else {
                // The 0..133 range clears offset 100 as well, so a record never keeps an old value
                // there before the final block.
                mem.WriteU32(c.S0 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                uint pgxp_V1d = c.V1;
                c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, pgxp_V1d);
                // Selectors 129..133 skip the position change and only draw and store a new value
                // at offset 96.
                if (c.V0 == 0) {
                    drawValue = storeValue = true;
                } else if ((int)c.V1 < 0) {
                    uint pgxp_V1f = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, pgxp_V1f);
                } else {
                    uint pgxp_V1g = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, pgxp_V1g);
                    // Selectors 0 and 1 reach the fixed initialisation below; 2..128 only check
                    // for 128.
                    if (c.V0 != 0) {
                        c.V0 = 4294967281;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The selector byte is read again so it can be copied into offset 5 at the
                        // end of this block.
                        c.V1 = mem.ReadU8(c.S0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // The halfwords at 18, 20, 22 and 24 get -15, -20, 30 and 46; the upper
                        // bits of the 32-bit constants drop off in the ushort cast.
                        mem.WriteU16(c.S0 + 18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                        c.V0 = 4294967276;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S0 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                        c.V0 = 30;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S0 + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                        c.V0 = 46;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S0 + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The bytes at 3 and 2 get 2 and 255, and the word at 116 and halfword at
                        // 86 are cleared.
                        mem.WriteU8(c.S0 + 3, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                        c.V0 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 2, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                        mem.WriteU32(c.S0 + 116, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
                        mem.WriteU16(c.S0 + 86, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
                        // Offset 5 gets the selector itself, so it holds 0 or 1 after this path.
                        mem.WriteU8(c.S0 + 5, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);
                    } else {
                        c.V0 = 4294967281;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Selector 128 clears offset 96 here, and bit 7 is set, so the final block
                        // still runs for it.
                        if (c.V1 == c.V0) {
                            mem.WriteU32(c.S0 + 96, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                        }
                    }
                }
            }
            // Runs only for 134, 136 and 137, with the new value for offset 88 already in V0 and
            // the old word from offset 92 in V1. Example: 134 with words 20000 and 10000 gives
            // 11808 and 5904, and the bit-7 block then lowers 5904 to 1808.
            if (adjustPosition) {
                uint pgxp_V1bs = c.V1;
                c.V1 = (uint)((int)c.V1 - (int)4096);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4096, c.V1, pgxp_V1bs);
                mem.WriteU32(c.S0 + 88, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                mem.WriteU32(c.S0 + 92, (uint)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            }
            // Shared by 129..134, 136 and 137: the call result is cut to 0..1023.
            if (drawValue) {
                c.RA = 2148543108u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, ((PSMemory)m));
                uint pgxp_V0bt = c.V0;
                c.V0 = c.V0 & 1023;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1023, c.V0, pgxp_V0bt);
            }
            // Centres the value on zero and multiplies by 4. Example: r = 600 gives (600-511)<<2 =
            // 356; r = 0 gives -2044 and r = 1023 gives 2048.
            if (storeValue) {
                uint pgxp_V0bu = c.V0;
                c.V0 = (uint)((int)c.V0 - (int)511);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -511, c.V0, pgxp_V0bu);
                uint pgxp_V0bv = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)2, c.V0, pgxp_V0bv);
                mem.WriteU32(c.S0 + 96, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
            }
            // Bit 7 of the selector is set exactly for 128..255, so records with selectors 0..127
            // skip this block and keep offset 100 at 0.
            c.V0 = mem.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint pgxp_V0bw = c.V0;
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, pgxp_V0bw);
            if (c.V0 == 0) {
                c.V1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            } else {
                // The bytes at 3 and 2 are cleared and offset 5 gets 4, overwriting what the 0/1
                // path or earlier steps may have left.
                c.V1 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = mem.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                mem.WriteU8(c.S0 + 3, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                mem.WriteU8(c.S0 + 2, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                mem.WriteU8(c.S0 + 5, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);
                uint pgxp_V0bx = c.V0;
                // Lowers the word at 92 by a further 4096, on top of any change from
                // adjustPosition or the 135 case.
                c.V0 = (uint)((int)c.V0 - (int)4096);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4096, c.V0, pgxp_V0bx);
                mem.WriteU32(c.S0 + 92, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                c.RA = 2148543172u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, ((PSMemory)m));
                uint pgxp_V0by = c.V0;
                // Cuts the new call result to 0..255, then times 8 plus 256 gives 256..2296.
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, pgxp_V0by);
                uint pgxp_V0bz = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)3, c.V0, pgxp_V0bz);
                uint pgxp_V0ca = c.V0;
                c.V0 = (uint)((int)c.V0 + (int)256);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, pgxp_V0ca);
                uint pgxp_iadjca = 0;
                uint pgxp_adjtmpca = c.V0;
                // Subtracting from zero negates the value. Example: r & 255 = 10 gives 80+256 =
                // 336, stored at offset 100 as -336.
                c.V0 = (uint)((int)pgxp_iadjca - (int)pgxp_adjtmpca);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, pgxp_iadjca, pgxp_adjtmpca);
                mem.WriteU32(c.S0 + 100, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            }
            // Restores RA and S0 from the frame and frees the 24 bytes, undoing the prologue in
            // reverse order.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint pgxp_spcb = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, pgxp_spcb);
        }
    }
}
