/*
 * Draws a fixed arrangement of sprites around a base point by filling one sprite record in the
 * stack frame at SP+16 and passing it, with the ordering-table argument in S6, to GsSortFastSprite
 * or GsSortFlipSprite. A first loop runs S3 up to 50 and emits a column of 16x16 tiles, skipping
 * each tile whose position, taken from the word at S7+92 plus S3*4096 plus S4, exceeds a limit.
 * func_80028638 is then called with the addresses SP+72 and SP+76, and the two halfwords stored
 * there become the base x and y for all later sprites. Several of those sprites pick their texture
 * column u from the S7+92 word: divided by 512, 20 or 20 again, then reduced modulo 8, 3 or 2.
 * Every register or memory write is mirrored into the PGXP tracker when tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static Recompiled.CastlevaniaChronicles_main;
using static Recompiled.CastlevaniaChronicles_stage5;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// On entry SP must point at a 120-byte frame whose slots SP+80 to SP+112 already hold the
        /// saved S0-S7 and RA, because this method reloads them but never writes them. It also
        /// needs S3 to hold the first loop's starting count, S4 a value merged into that loop's
        /// position test, S6 the ordering-table argument and S7 the base of the record read at +92,
        /// +104 and +108. The sprite record uses these offsets from SP: attribute word +16, x/y
        /// +20/+22, w/h +24/+26, u/v bytes +30/+31, cx/cy +32/+34.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101AF8_stage5(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            // Each tracking call receives the register's value from before the write, saved in a
            // temporary such as dzd, because the destination may also be a source. Here the low 16
            // bits of S4 become 0xDFFF apart from bit 13, which keeps its incoming value.
            var dzd = c.S4; c.S4 = c.S4 | 57343; if (Pgxp.CpuTracking) { Ori(20, 20, 57343, c.S4, dzd); }
            // S2 = 0x20000 | 0xCFFE = 184318 is the upper bound for the unsigned test at the loop
            // head.
            c.S2 = 131072; if (Pgxp.CpuTracking) { Lui(18, c.S2); }
            var dze = c.S2; c.S2 = c.S2 | 53246; if (Pgxp.CpuTracking) { Ori(18, 18, 53246, c.S2, dze); }
            c.S1 = 16; if (Pgxp.CpuTracking) { Const(17, c.S1); }
            // 4294966496 is -800 as a signed 32-bit value, so adding it to base y wraps modulo
            // 2^32 to base_y - 800. It grows by 16 every pass.
            c.S0 = 4294966496; if (Pgxp.CpuTracking) { Const(16, c.S0); }
            // The attribute word 64, v = 80, cx = 48, u = 0 and cy = 480 stay fixed for every tile
            // the first loop emits.
            c.V0 = 64; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { Sw(2, c.SP + 16, c.V0); }
            c.V0 = 80; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)(c.V0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.V0); }
            c.V0 = 48; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU16(c.SP + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 32, c.V0); }
            // 480 is loaded before u is stored, but it is only used for cy at the next write, so
            // the order of these two stores has no effect.
            c.V0 = 480; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.SP + 30, (byte)(0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, 0); }
            mem.WriteU16(c.SP + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 34, c.V0); }
            while (true) {
                // Runs the runtime's interrupt Poll once per pass, before any work in the pass.
                Poll(c, mem);

                // The sum is word(S7+92) + S3*4096 + S4, computed with 32-bit wraparound.
                c.V0 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) { Lw(2, c.S7 + 92, c.V0); }
                var dzf = c.S3; c.V1 = c.S3 << 12; if (Pgxp.CpuTracking) { Sll(3, 19, 12, c.V1, dzf); }
                var dzg = c.V0; var dzh = c.V1; c.V0 = dzg + dzh; if (Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, dzg, dzh); }
                var dzi = c.V0; var dzj = c.S4; c.V0 = dzi + dzj; if (Pgxp.CpuTracking) { Add(2, 2, 20, c.V0, dzi, dzj); }
                // This test is unsigned. Any sum above 184318, including one that is negative as a
                // signed value, sets V0 to 1 and skips the tile.
                var dzk = c.S2; var dzl = c.V0; c.V0 = (dzk < dzl) ? 1u : 0u; if (Pgxp.CpuTracking) { Sltu(2, 18, 2, c.V0, dzk, dzl); }
                if (c.V0 != 0) {
                    // On the skip path only A0 is set. No sprite is sorted, but S3 and S0 still
                    // advance below.
                    var dzm = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, dzm); }
                } else {
                    var dzn = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, dzn); }
                    c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
                    // Base x and y are read from SP+72 and SP+76 each pass. In this loop they
                    // still hold whatever was there on entry, because func_80028638 only runs
                    // after the loop.
                    c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
                    c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
                    c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
                    mem.WriteU16(c.SP + 24, (ushort)(c.S1)); if (Pgxp.CpuTracking) { Sh(17, c.SP + 24, c.S1); }
                    mem.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { Sh(17, c.SP + 26, c.S1); }
                    // Tile x is base_x - 8 and y is base_y + S0. The record keeps only the low 16
                    // bits of each.
                    var dzo = c.V0; c.V0 = (uint)((int)c.V0 - 8); if (Pgxp.CpuTracking) { Addi(2, 2, -8, c.V0, dzo); }
                    var dzp = c.V1; var dzq = c.S0; c.V1 = dzp + dzq; if (Pgxp.CpuTracking) { Add(3, 3, 16, c.V1, dzp, dzq); }
                    mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
                    mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
                    // RA is given a fixed return address before each call, as a jump-and-link
                    // would.
                    c.RA = 2148539256; if (Pgxp.CpuTracking) { Const(31, c.RA); }
                    GsSortFastSprite(c, mem); 
                }
                // The test is signed and runs after the increment, so if S3 enters at 50 or more
                // the loop still makes one pass. If S3 enters as 0, it makes 50 passes with y
                // offsets -800, -784, ... -16.
                var dzr = c.S3; c.S3 = (uint)((int)c.S3 + 1); if (Pgxp.CpuTracking) { Addi(19, 19, 1, c.S3, dzr); }
                var dzs = c.S3; c.V0 = ((int)c.S3 < 50) ? 1u : 0u; if (Pgxp.CpuTracking) { Slti(2, 19, 50, c.V0, dzs); }
                if (c.V0 == 0) break;
                // Steps the tile's y offset 16 pixels down for the next pass, matching the
                // 16-pixel tile height.
                var dzt = c.S0; c.S0 = c.S0 + 16; if (Pgxp.CpuTracking) { Addi(16, 16, 16, c.S0, dzt); }
            }
            var dzu = c.S0; c.S0 = c.S0 + 16; if (Pgxp.CpuTracking) { Addi(16, 16, 16, c.S0, dzu); }
            // Passes the words at S7+104 and S7+108 plus the addresses SP+72 and SP+76. Everything
            // after this call reads base x and y from those two slots.
            var dzv = c.SP; c.A2 = c.SP + 72; if (Pgxp.CpuTracking) { Addi(6, 29, 72, c.A2, dzv); }
            c.A0 = mem.ReadU32(c.S7 + 104); if (Pgxp.CpuTracking) { Lw(4, c.S7 + 104, c.A0); }
            c.A1 = mem.ReadU32(c.S7 + 108); if (Pgxp.CpuTracking) { Lw(5, c.S7 + 108, c.A1); }
            var dzw = c.SP; c.A3 = c.SP + 76; if (Pgxp.CpuTracking) { Addi(7, 29, 76, c.A3, dzw); }
            c.RA = 2148539292; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            func_80028638(c, mem);
            c.V0 = 4194304; if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            var dzx = c.V0; c.V0 = c.V0 | 64; if (Pgxp.CpuTracking) { Ori(2, 2, 64, c.V0, dzx); }
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { Sw(2, c.SP + 16, c.V0); }
            c.V0 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) { Lw(2, c.S7 + 92, c.V0); }
            // Both branches divide the S7+92 word by 512, rounding toward zero. Negative values
            // get 511 added before the arithmetic shift. For example, -1000 gives (-1000+511)>>9 =
            // -1, where a plain shift would give -2. On this path the first shift result is
            // overwritten.
            if ((int)c.V0 >= 0) {
                var ea3 = c.V0; c.A0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(4, 2, 9, c.A0, ea3); }
            } else {
                var ea4 = c.V0; c.A0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(4, 2, 9, c.A0, ea4); }
                var ea5 = c.V0; c.V0 = c.V0 + 511; if (Pgxp.CpuTracking) { Addi(2, 2, 511, c.V0, ea5); }
                var ea6 = c.V0; c.A0 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(4, 2, 9, c.A0, ea6); }
            }
            // V0 = q + 6. If that is negative, V1 is biased by 7 (A0 + 13) so the shift by 3 also
            // truncates toward zero.
            var ea7 = c.A0; c.V0 = (uint)((int)c.A0 + 6); if (Pgxp.CpuTracking) { Addi(2, 4, 6, c.V0, ea7); }
            if ((int)c.V0 >= 0) {
                c.V1 = c.V0; if (Pgxp.CpuTracking) { Move(3, 2, c.V1); }
            } else {
                c.V1 = c.V0; if (Pgxp.CpuTracking) { Move(3, 2, c.V1); }
                var ea8 = c.A0; c.V1 = (uint)((int)c.A0 + 13); if (Pgxp.CpuTracking) { Addi(3, 4, 13, c.V1, ea8); }
            }
            var ea9 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ea9); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.A2 = 15; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            // Shifting right then left by 3 gives 8*(V0/8), and subtracting it leaves V0 % 8 with
            // the sign of V0.
            var eaa = c.V1; c.V1 = (uint)((int)c.V1 >> 3); if (Pgxp.CpuTracking) { Sra(3, 3, 3, c.V1, eaa); }
            var eab = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) { Sll(3, 3, 3, c.V1, eab); }
            var eac = c.V0; var ead = c.V1; c.V1 = eac - ead; if (Pgxp.CpuTracking) { Sub(3, 2, 3, c.V1, eac, ead); }
            // u = (7 - ((q + 6) % 8)) * 16. For example, word 0 gives q 0, remainder 6 and u 16.
            // Word 1024 gives q 2, remainder 0 and u 112.
            c.V0 = 7; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            var eae = c.V0; var eaf = c.V1; c.V0 = eae - eaf; if (Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, eae, eaf); }
            var eag = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) { Sll(2, 2, 4, c.V0, eag); }
            mem.WriteU8(c.SP + 30, (byte)(c.V0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 96; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)(c.V0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.V0); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            // S0 is reset to 16 here, ending its role as the first loop's y offset. It now serves
            // as the 16-pixel width.
            c.S0 = 16; if (Pgxp.CpuTracking) { Const(16, c.S0); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 24, c.S0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 26, c.S0); }
            var eah = c.V0; c.V0 = (uint)((int)c.V0 - 8); if (Pgxp.CpuTracking) { Addi(2, 2, -8, c.V0, eah); }
            var eai = c.V1; c.V1 = (uint)((int)c.V1 - 768); if (Pgxp.CpuTracking) { Addi(3, 3, -768, c.V1, eai); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539432; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFlipSprite(c, mem);
            c.V1 = 1717960704; if (Pgxp.CpuTracking) { Lui(3, c.V1); }
            // S1 = 64 is used both as the attribute word and as v for the next four sprites.
            c.S1 = 64; if (Pgxp.CpuTracking) { Const(17, c.S1); }
            c.V0 = 48; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU16(c.SP + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 32, c.V0); }
            c.V0 = 481; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) { Sw(17, c.SP + 16, c.S1); }
            mem.WriteU16(c.SP + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 34, c.V0); }
            c.V0 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) { Lw(2, c.S7 + 92, c.V0); }
            var eaj = c.V1; c.V1 = c.V1 | 26215; if (Pgxp.CpuTracking) { Ori(3, 3, 26215, c.V1, eaj); }
            var eak = c.V0; var eal = c.V1; var eam = (long)(int)eak * (long)(int)eal; c.LO = (uint)eam; c.HI = (uint)(eam >> 32); if (Pgxp.CpuTracking) { Mult(2, 3, c.HI, c.LO, eak, eal, true); }
            c.S3 = 0; if (Pgxp.CpuTracking) { Move(19, 0, c.S3); }
            c.S5 = c.S0; if (Pgxp.CpuTracking) { Move(21, 16, c.S5); }
            c.S4 = 8; if (Pgxp.CpuTracking) { Const(20, c.S4); }
            var ean = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ean); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.A2 = 15; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.V1 = 1431633920; if (Pgxp.CpuTracking) { Lui(3, c.V1); }
            var eao = c.V1; c.V1 = c.V1 | 21846; if (Pgxp.CpuTracking) { Ori(3, 3, 21846, c.V1, eao); }
            // A3 = (HI >> 3) - (word >> 31), which is the word divided by 20, truncated toward
            // zero. For example, 100 gives 5 and -100 gives -6 - (-1) = -5.
            var eap = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) { Sra(2, 2, 31, c.V0, eap); }
            c.T0 = c.HI; if (Pgxp.CpuTracking) { Mfhi(8, c.T0, c.HI); }
            var eaq = c.T0; c.A3 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) { Sra(7, 8, 3, c.A3, eaq); }
            var ear = c.A3; var eas = c.V0; c.A3 = ear - eas; if (Pgxp.CpuTracking) { Sub(7, 7, 2, c.A3, ear, eas); }
            var eat = c.A3; var eau = c.V1; var eav = (long)(int)eat * (long)(int)eau; c.LO = (uint)eav; c.HI = (uint)(eav >> 32); if (Pgxp.CpuTracking) { Mult(7, 3, c.HI, c.LO, eat, eau, true); }
            c.S2 = 32; if (Pgxp.CpuTracking) { Const(18, c.S2); }
            mem.WriteU8(c.SP + 31, (byte)(c.S1)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.S1); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 24, c.S0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 26, c.S2); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            // x is base_x - 32 and y is base_y - 772, for a 16x32 sprite.
            var eaw = c.V0; c.V0 = (uint)((int)c.V0 - 32); if (Pgxp.CpuTracking) { Addi(2, 2, -32, c.V0, eaw); }
            var eax = c.V1; c.V1 = (uint)((int)c.V1 - 772); if (Pgxp.CpuTracking) { Addi(3, 3, -772, c.V1, eax); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            // V1 = HI - sign = A3 / 3 truncated. Adding twice that to itself gives 3*(A3/3), so A3
            // becomes A3 % 3, in the range -2 to 2.
            var eay = c.A3; c.V1 = (uint)((int)c.A3 >> 31); if (Pgxp.CpuTracking) { Sra(3, 7, 31, c.V1, eay); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            c.T0 = c.HI; if (Pgxp.CpuTracking) { Mfhi(8, c.T0, c.HI); }
            var eaz = c.T0; var eba = c.V1; c.V1 = eaz - eba; if (Pgxp.CpuTracking) { Sub(3, 8, 3, c.V1, eaz, eba); }
            var ebb = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { Sll(2, 3, 1, c.V0, ebb); }
            var ebc = c.V0; var ebd = c.V1; c.V0 = ebc + ebd; if (Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, ebc, ebd); }
            var ebe = c.A3; var ebf = c.V0; c.A3 = ebe - ebf; if (Pgxp.CpuTracking) { Sub(7, 7, 2, c.A3, ebe, ebf); }
            // u = (A3 % 3) * 16 + 48, giving 48, 64 or 80 for non-negative values. For example,
            // word 100 gives 5, remainder 2 and u 80. A negative remainder gives 32 or 16.
            var ebg = c.A3; c.A3 = c.A3 << 4; if (Pgxp.CpuTracking) { Sll(7, 7, 4, c.A3, ebg); }
            var ebh = c.A3; c.A3 = c.A3 + 48; if (Pgxp.CpuTracking) { Addi(7, 7, 48, c.A3, ebh); }
            mem.WriteU8(c.SP + 30, (byte)(c.A3)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, c.A3); }
            c.RA = 2148539604; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFlipSprite(c, mem);
            // A second 16x32 flip sprite at base_x - 32, base_y - 68. It reuses the attribute, u,
            // v, cx and cy left from the previous one, since only x, y, w and h are rewritten.
            var ebi = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ebi); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.A2 = 15; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 24, c.S0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 26, c.S2); }
            var ebj = c.V0; c.V0 = (uint)((int)c.V0 - 32); if (Pgxp.CpuTracking) { Addi(2, 2, -32, c.V0, ebj); }
            var ebk = c.V1; c.V1 = (uint)((int)c.V1 - 68); if (Pgxp.CpuTracking) { Addi(3, 3, -68, c.V1, ebk); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539652; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFlipSprite(c, mem);
            var ebl = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ebl); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            // u is reset to 0 and v stays 64. Two 16x16 fast sprites at priority 16 follow, at
            // base_x - 48 and base_x - 24, both at base_y - 756.
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) { Sw(17, c.SP + 16, c.S1); }
            mem.WriteU8(c.SP + 30, (byte)(0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, 0); }
            mem.WriteU8(c.SP + 31, (byte)(c.S1)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.S1); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 24, c.S0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 26, c.S0); }
            var ebm = c.V0; c.V0 = (uint)((int)c.V0 - 48); if (Pgxp.CpuTracking) { Addi(2, 2, -48, c.V0, ebm); }
            var ebn = c.V1; c.V1 = (uint)((int)c.V1 - 756); if (Pgxp.CpuTracking) { Addi(3, 3, -756, c.V1, ebn); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539712; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            var ebo = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ebo); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 24, c.S0); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S0)); if (Pgxp.CpuTracking) { Sh(16, c.SP + 26, c.S0); }
            var ebp = c.V0; c.V0 = (uint)((int)c.V0 - 24); if (Pgxp.CpuTracking) { Addi(2, 2, -24, c.V0, ebp); }
            var ebq = c.V1; c.V1 = (uint)((int)c.V1 - 756); if (Pgxp.CpuTracking) { Addi(3, 3, -756, c.V1, ebq); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539760; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            // Emits three more 16x16 tiles in the same row at base_y - 756, with x offsets 8, 24
            // and 40 from S4.
            while (true) {
                Poll(c, mem);

                var ebr = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ebr); }
                c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
                c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
                c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
                c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
                var ebs = c.S3; c.S3 = (uint)((int)c.S3 + 1); if (Pgxp.CpuTracking) { Addi(19, 19, 1, c.S3, ebs); }
                mem.WriteU16(c.SP + 24, (ushort)(c.S5)); if (Pgxp.CpuTracking) { Sh(21, c.SP + 24, c.S5); }
                mem.WriteU16(c.SP + 26, (ushort)(c.S5)); if (Pgxp.CpuTracking) { Sh(21, c.SP + 26, c.S5); }
                var ebt = c.V0; var ebu = c.S4; c.V0 = ebt + ebu; if (Pgxp.CpuTracking) { Add(2, 2, 20, c.V0, ebt, ebu); }
                var ebv = c.V1; c.V1 = (uint)((int)c.V1 - 756); if (Pgxp.CpuTracking) { Addi(3, 3, -756, c.V1, ebv); }
                mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
                mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
                c.RA = 2148539812; if (Pgxp.CpuTracking) { Const(31, c.RA); }
                GsSortFastSprite(c, mem);
                var ebw = c.S3; c.V0 = ((int)c.S3 < 3) ? 1u : 0u; if (Pgxp.CpuTracking) { Slti(2, 19, 3, c.V0, ebw); }
                if (c.V0 == 0) break;
                var ebx = c.S4; c.S4 = c.S4 + 16; if (Pgxp.CpuTracking) { Addi(20, 20, 16, c.S4, ebx); }
            }
            var eby = c.S4; c.S4 = c.S4 + 16; if (Pgxp.CpuTracking) { Addi(20, 20, 16, c.S4, eby); }
            var ebz = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ebz); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.S2 = c.A2; if (Pgxp.CpuTracking) { Move(18, 6, c.S2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 24, c.S2); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 26, c.S2); }
            // These two sprites sit at base_x - 48 and base_x - 24, at base_y - 52, still with u 0
            // and v 64.
            var eca = c.V0; c.V0 = (uint)((int)c.V0 - 48); if (Pgxp.CpuTracking) { Addi(2, 2, -48, c.V0, eca); }
            var ecb = c.V1; c.V1 = (uint)((int)c.V1 - 52); if (Pgxp.CpuTracking) { Addi(3, 3, -52, c.V1, ecb); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539876; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            var ecc = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ecc); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 24, c.S2); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 26, c.S2); }
            var ecd = c.V0; c.V0 = (uint)((int)c.V0 - 24); if (Pgxp.CpuTracking) { Addi(2, 2, -24, c.V0, ecd); }
            var ece = c.V1; c.V1 = (uint)((int)c.V1 - 52); if (Pgxp.CpuTracking) { Addi(3, 3, -52, c.V1, ece); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148539924; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            // The same 0x66666667 multiplier again, this time applied to a fresh read of the S7+92
            // word in A3.
            c.V0 = 1717960704; if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            var ecf = c.V0; c.V0 = c.V0 | 26215; if (Pgxp.CpuTracking) { Ori(2, 2, 26215, c.V0, ecf); }
            var ecg = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, ecg); }
            // S0 = 64 now serves as the attribute word and v, and S1 = 32 as the height, for the
            // next two sprites.
            c.S0 = 64; if (Pgxp.CpuTracking) { Const(16, c.S0); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            c.A3 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) { Lw(7, c.S7 + 92, c.A3); }
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            var ech = c.A3; var eci = c.V0; var ecj = (long)(int)ech * (long)(int)eci; c.LO = (uint)ecj; c.HI = (uint)(ecj >> 32); if (Pgxp.CpuTracking) { Mult(7, 2, c.HI, c.LO, ech, eci, true); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.S1 = 32; if (Pgxp.CpuTracking) { Const(17, c.S1); }
            mem.WriteU8(c.SP + 31, (byte)(c.S0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.S0); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 24, c.S2); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { Sh(17, c.SP + 26, c.S1); }
            var eck = c.V1; c.V1 = (uint)((int)c.V1 - 768); if (Pgxp.CpuTracking) { Addi(3, 3, -768, c.V1, eck); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            var ecl = c.A3; c.A3 = (uint)((int)c.A3 >> 31); if (Pgxp.CpuTracking) { Sra(7, 7, 31, c.A3, ecl); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            var ecm = c.V0; c.V0 = (uint)((int)c.V0 - 8); if (Pgxp.CpuTracking) { Addi(2, 2, -8, c.V0, ecm); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            c.T0 = c.HI; if (Pgxp.CpuTracking) { Mfhi(8, c.T0, c.HI); }
            var ecn = c.T0; c.V1 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) { Sra(3, 8, 3, c.V1, ecn); }
            var eco = c.V1; var ecp = c.A3; c.V1 = eco - ecp; if (Pgxp.CpuTracking) { Sub(3, 3, 7, c.V1, eco, ecp); }
            // Adding the logical sign bit before the shift by 1 rounds toward zero, so V1 -
            // 2*(V1/2) is V1 % 2, one of -1, 0 or 1.
            var ecq = c.V1; c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) { Srl(2, 3, 31, c.V0, ecq); }
            var ecr = c.V1; var ecs = c.V0; c.V0 = ecr + ecs; if (Pgxp.CpuTracking) { Add(2, 3, 2, c.V0, ecr, ecs); }
            var ect = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) { Sra(2, 2, 1, c.V0, ect); }
            var ecu = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) { Sll(2, 2, 1, c.V0, ecu); }
            var ecv = c.V1; var ecw = c.V0; c.V1 = ecv - ecw; if (Pgxp.CpuTracking) { Sub(3, 3, 2, c.V1, ecv, ecw); }
            // u = (V1 % 2) * 16 + 16, giving 0, 16 or 32. For example, word 100 gives 5, remainder
            // 1 and u 32.
            var ecx = c.V1; c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) { Sll(3, 3, 4, c.V1, ecx); }
            var ecy = c.V1; var ecz = c.A2; c.V1 = ecy + ecz; if (Pgxp.CpuTracking) { Add(3, 3, 6, c.V1, ecy, ecz); }
            mem.WriteU8(c.SP + 30, (byte)(c.V1)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, c.V1); }
            c.RA = 2148540052; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            // A second 16x32 sprite at base_x - 8, base_y - 64, reusing u, v and the attribute.
            var eda = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, eda); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.A2 = 16; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 24, c.S2); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S1)); if (Pgxp.CpuTracking) { Sh(17, c.SP + 26, c.S1); }
            var edb = c.V0; c.V0 = (uint)((int)c.V0 - 8); if (Pgxp.CpuTracking) { Addi(2, 2, -8, c.V0, edb); }
            var edc = c.V1; c.V1 = (uint)((int)c.V1 - 64); if (Pgxp.CpuTracking) { Addi(3, 3, -64, c.V1, edc); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148540100; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            // Restores cx 48 and cy 480 with attribute 64 for the final sprite.
            c.V0 = 48; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU16(c.SP + 32, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 32, c.V0); }
            c.V0 = 480; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            mem.WriteU16(c.SP + 34, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 34, c.V0); }
            c.V0 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) { Lw(2, c.S7 + 92, c.V0); }
            if ((int)c.V0 >= 0) {
                var edh = c.V0; c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(3, 2, 9, c.V1, edh); }
            } else {
                var edi = c.V0; c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(3, 2, 9, c.V1, edi); }
                var edj = c.V0; c.V0 = c.V0 + 511; if (Pgxp.CpuTracking) { Addi(2, 2, 511, c.V0, edj); }
                var edk = c.V0; c.V1 = (uint)((int)c.V0 >> 9); if (Pgxp.CpuTracking) { Sra(3, 2, 9, c.V1, edk); }
            }
            if ((int)c.V1 >= 0) {
                c.V0 = c.V1; if (Pgxp.CpuTracking) { Move(2, 3, c.V0); }
            } else {
                c.V0 = c.V1; if (Pgxp.CpuTracking) { Move(2, 3, c.V0); }
                var edl = c.V1; c.V0 = (uint)((int)c.V1 + 7); if (Pgxp.CpuTracking) { Addi(2, 3, 7, c.V0, edl); }
            }
            var edm = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, edm); }
            c.A1 = c.S6; if (Pgxp.CpuTracking) { Move(5, 22, c.A1); }
            var edn = c.V0; c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) { Sra(2, 2, 3, c.V0, edn); }
            var edo = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { Sll(2, 2, 3, c.V0, edo); }
            var edp = c.V1; var edq = c.V0; c.V0 = edp - edq; if (Pgxp.CpuTracking) { Sub(2, 3, 2, c.V0, edp, edq); }
            // u = (q % 8) * 16. For example, word 1024 gives q 2 and u 32. A negative remainder
            // such as -2 gives -32, which the byte store keeps as 224.
            var edr = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) { Sll(2, 2, 4, c.V0, edr); }
            mem.WriteU8(c.SP + 30, (byte)(c.V0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = 96; if (Pgxp.CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.SP + 31, (byte)(c.V0)); if (Pgxp.CpuTracking) { InvalidateMem(c.SP + 31, c.V0); }
            c.V0 = mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) { Lh(2, c.SP + 72, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 76); if (Pgxp.CpuTracking) { Lh(3, c.SP + 76, c.V1); }
            c.A2 = 15; if (Pgxp.CpuTracking) { Const(6, c.A2); }
            mem.WriteU16(c.SP + 24, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 24, c.S2); }
            mem.WriteU16(c.SP + 26, (ushort)(c.S2)); if (Pgxp.CpuTracking) { Sh(18, c.SP + 26, c.S2); }
            var eds = c.V0; c.V0 = (uint)((int)c.V0 - 8); if (Pgxp.CpuTracking) { Addi(2, 2, -8, c.V0, eds); }
            var edt = c.V1; c.V1 = (uint)((int)c.V1 - 48); if (Pgxp.CpuTracking) { Addi(3, 3, -48, c.V1, edt); }
            mem.WriteU16(c.SP + 20, (ushort)(c.V0)); if (Pgxp.CpuTracking) { Sh(2, c.SP + 20, c.V0); }
            mem.WriteU16(c.SP + 22, (ushort)(c.V1)); if (Pgxp.CpuTracking) { Sh(3, c.SP + 22, c.V1); }
            c.RA = 2148540232; if (Pgxp.CpuTracking) { Const(31, c.RA); }
            GsSortFastSprite(c, mem);
            // Reloads RA and S0-S7 from the frame slots filled before entry, then releases the
            // 120-byte frame. Callers therefore see these registers restored.
            c.RA = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) { Lw(31, c.SP + 112, c.RA); }
            c.S7 = mem.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) { Lw(23, c.SP + 108, c.S7); }
            c.S6 = mem.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) { Lw(22, c.SP + 104, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) { Lw(21, c.SP + 100, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) { Lw(20, c.SP + 96, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) { Lw(19, c.SP + 92, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) { Lw(18, c.SP + 88, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) { Lw(17, c.SP + 84, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) { Lw(16, c.SP + 80, c.S0); }
            var edu = c.SP; c.SP = c.SP + 120; if (Pgxp.CpuTracking) { Addi(29, 29, 120, c.SP, edu); }
            return;
        }
    }
}
