/*
 * Advances a record addressed by S2 by one step. It adds the words at 0x60 and 0x64 into the words
 * at 0x9C and 0xA0, adjusts 0xA0 by a value returned from func_8001478C, and clamps both words by
 * their signed upper halfwords to 16..240. It then derives 0x58 and 0x5C from them, steps a global
 * halfword by 0x400 and counts four other globals down toward zero. It leaves through
 * func_8010BDE8 or through an address table indexed by the byte at S2+5, with register and memory
 * steps echoed to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Expects S2 to hold the record base and A0 a base for the halfword read at +0xD0A, and
        /// overwrites V0, V1, A0 to A2, S0 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AD04_stage7(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var r = (PSMemory)m;
            c.V0 = r.ReadU32(c.S2 + 0x9C);
            // Each Pgxp call repeats the preceding operation for tracking and names registers by
            // their MIPS numbers (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 16 S0, 31 RA), and it is given no
            // c or m.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x9C, c.V0);
            c.V1 = r.ReadU32(c.S2 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x60, c.V1);
            c.S0 = r.ReadU16(c.A0 + 0xD0A);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.A0 + 0xD0A, c.S0);
            c.A0 = r.ReadU32(c.S2 + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x64, c.A0);
            // All four loads come before the store, so 0x9C becomes its old value plus the word at
            // 0x60.
            var cpu = c.V0; var dzx = c.V1; c.V0 = cpu + dzx;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpu, dzx);
            r.WriteU32(c.S2 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x9C, c.V0);
            c.V0 = r.ReadU32(c.S2 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xA0, c.V0);
            c.V1 = r.ReadU32(c.S2 + 0x90);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x90, c.V1);
            // The new 0xA0 value is computed before the flag test so both branches store the same
            // sum.
            var cpu2 = c.V0; var dzy = c.A0; c.V0 = cpu2 + dzy;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cpu2, dzy);
            // Bit 0x2000 of the word at 0x90 only decides whether func_80014754 runs, and the
            // store to 0xA0 happens first in both branches with A0 still holding the word from
            // 0x64.
            var cpu3 = c.V1; c.V1 = c.V1 & 0x2000;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x2000, c.V1, cpu3);
            if (c.V1 == 0) { r.WriteU32(c.S2 + 0xA0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xA0, c.V0); }
            else { r.WriteU32(c.S2 + 0xA0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xA0, c.V0);
                c.RA = 0x8010AD3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.func_80014754(c, m); }
            // A1 is the counter as a signed 16-bit value: zero stores 0, otherwise 0x400 is added
            // and kept unless the low halfword flips to the opposite sign, which stores 0 instead;
            // e.g. 0x0100 becomes 0x0500.
            c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            var adja = c.V1; c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, adja);
            var adjb = c.V0; c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, adjb);
            // For zero the sum in A0 is discarded, because L0 rebuilds A0 from V1, which is 0.
            if (c.A1 == 0) { var adjc = c.V1; c.A0 = c.V1 + 0x400;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x400), c.A0, adjc); }
            else { var adjd = c.V1; c.A0 = c.V1 + 0x400;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, unchecked((short)0x400), c.A0, adjd);
                if ((int)c.A1 <= 0) { c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0); }
                else { c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                    var adje = c.A0; c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, adje);
                    // The shift puts the new low halfword's sign in bit 31, so negative means a
                    // positive counter passed 0x7FFF, e.g. 0x7C00+0x400 = 0x8000, and the counter
                    // resets to 0.
                    if ((int)c.V0 < 0) { c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); goto L0; }
                    // This clear is overwritten by the S0 copy just below, since A1 is positive
                    // here.
                    c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); }
                if ((int)c.A1 >= 0) { c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1); }
                else { c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                    var adjf = c.A0; c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, adjf);
                    // A negative counter keeps its sum while the low halfword is still negative or
                    // exactly zero, e.g. 0xF800 (-2048) becomes 0xFC00, and A0 is already shifted,
                    // so L0 is skipped.
                    if ((int)c.V0 <= 0) { var adjg = c.V1; c.A0 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 16, c.A0, adjg); goto L1; }
                    var adjh = c.V1; c.A0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 16, c.A0, adjh);
                    // The low halfword turned positive, so the counter resets to 0 and L0 makes A0
                    // zero.
                    c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); }
            }
        L0: var adji = c.V1; c.A0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 16, c.A0, adji);
        // The arithmetic shift leaves the new counter's signed high byte as func_8001478C's
        // argument; e.g. 0xFC00 gives 0xFC000000 >> 24 = -4, and 0x0500 gives 5.
        L1: var adjj = c.A0; c.A0 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, adjj);
            c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The counter is written to the fixed address 0x80120D0A, though it was read relative
            // to A0's entry value.
            r.WriteU16(c.V0 + 0xD0A, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 0xD0A, c.V1);
            c.RA = 0x8010AD90; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.func_8001478C(c, m);
            // (x<<16)>>14 sign-extends the result's low halfword and multiplies it by 4; e.g.
            // 0xFFFF (-1) gives -4, so 0xA0 grows by 4.
            var adjk = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, adjk);
            var adjl = c.V0; c.V0 = (uint)((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, adjl);
            c.V1 = r.ReadU32(c.S2 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xA0, c.V1);
            // On this little-endian memory the halfword at 0x9E is the upper half of the word at
            // 0x9C updated above.
            c.A0 = (uint)((short)r.ReadU16(c.S2 + 0x9E));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 0x9E, c.A0);
            var adjm = c.V1; var adjn = c.V0; c.V1 = adjm - adjn;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, adjm, adjn);
            // Below 16 sets 0x9C to 0x100000 (16<<16) and above 240 sets 0xF00000 (240<<16), both
            // clearing the low half, while 16..240 leaves it alone.
            var adjo = c.A0; c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 16, c.V0, adjo);
            // The adjusted 0xA0 word is stored in both branches before the halfword at 0xA2 is
            // read for its own clamp.
            if (c.V0 == 0) { r.WriteU32(c.S2 + 0xA0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0xA0, c.V1); }
            else { r.WriteU32(c.S2 + 0xA0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0xA0, c.V1);
                c.V0 = 0x100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); goto L2; }
            var adjp = c.A0; c.V0 = (uint)((int)c.A0 < 241 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 241, c.V0, adjp);
            // An in-range value jumps to L3, skipping the store at L2.
            if (c.V0 != 0) { c.V0 = 0xF00000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); goto L3; }
            else { c.V0 = 0xF00000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        L2: r.WriteU32(c.S2 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x9C, c.V0);
        // 0xA0 gets the same clamp through its upper half at 0xA2, and in-range values jump to L4,
        // with every path loading V1 with 0x80060000 first.
        L3: c.A0 = (uint)((short)r.ReadU16(c.S2 + 0xA2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 0xA2, c.A0);
            var adjq = c.A0; c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 16, c.V0, adjq);
            if (c.V0 != 0) { c.V0 = 0x100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
            else { c.V0 = 0x100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var adjr = c.A0; c.V0 = (uint)((int)c.A0 < 241 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 241, c.V0, adjr);
                if (c.V0 != 0) { c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); goto L4; }
                c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0xF00000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
            r.WriteU32(c.S2 + 0xA0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xA0, c.V0);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x58 becomes (0x9C >> 8) plus the halfword at 0x80059248 shifted left 8, with the shift
        // keeping the sign; e.g. 0x00500000 with offset 2 gives 0x5000 + 0x200 = 0x5200.
        L4: c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = r.ReadU32(c.S2 + 0x9C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x9C, c.V0);
            var adjs = c.V1; c.V1 = (uint)((short)r.ReadU16(c.V1 - 0x6DB8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, adjs - 0x6DB8, c.V1);
            var adjt = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, adjt);
            // A2 and A1 keep the shifted offsets for the second computation of 0x58 and 0x5C
            // further down.
            var adju = c.V1; c.A2 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 8, c.A2, adju);
            var adjv = c.V0; var adjw = c.A2; c.V0 = adjv + adjw;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, adjv, adjw);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            r.WriteU32(c.S2 + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x58, c.V0);
            c.V0 = r.ReadU32(c.S2 + 0xA0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xA0, c.V0);
            // 0x5C is built from 0xA0 and the halfword at 0x8005924A.
            var adjAu = c.V1; c.V1 = (uint)((short)r.ReadU16(c.V1 - 0x6DB6));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, adjAu - 0x6DB6, c.V1);
            var adjx = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, adjx);
            var adjy = c.V1; c.A1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 8, c.A1, adjy);
            var adjz = c.V0; var adjAa = c.A1; c.V0 = adjz + adjAa;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, adjz, adjAa);
            r.WriteU32(c.S2 + 0x5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x5C, c.V0);
            // Globals 0x8011FDE0, 0x80120D08, 0x80120D0C and 0x8011FDE2 each drop by 1 only when
            // nonzero, so 2 goes to 1, then 0, and stays, while a negative value keeps falling,
            // and the zero branch's decrement is never stored.
            c.V0 = (uint)((short)r.ReadU16(c.A0 - 0x220));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 0x220, c.V0);
            c.V1 = r.ReadU16(c.A0 - 0x220); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 0x220, c.V1);
            if (c.V0 == 0) { var adjAb = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAb); }
            else { var adjAc = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAc);
                r.WriteU16(c.A0 - 0x220, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 0x220, c.V0); }
            c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = (uint)((short)r.ReadU16(c.A0 + 0xD08));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0xD08, c.V0);
            c.V1 = r.ReadU16(c.A0 + 0xD08); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0xD08, c.V1);
            if (c.V0 == 0) { var adjAd = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAd); }
            else { var adjAe = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAe);
                r.WriteU16(c.A0 + 0xD08, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0xD08, c.V0); }
            c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = (uint)((short)r.ReadU16(c.A0 + 0xD0C));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0xD0C, c.V0);
            c.V1 = r.ReadU16(c.A0 + 0xD0C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0xD0C, c.V1);
            if (c.V0 == 0) { var adjAf = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAf); }
            else { var adjAg = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAg);
                r.WriteU16(c.A0 + 0xD0C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0xD0C, c.V0); }
            c.A0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = (uint)((short)r.ReadU16(c.A0 - 0x21E));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 0x21E, c.V0);
            c.V1 = r.ReadU16(c.A0 - 0x21E); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 0x21E, c.V1);
            if (c.V0 == 0) { var adjAh = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAh); }
            else { var adjAi = c.V1; c.V0 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, adjAi);
                r.WriteU16(c.A0 - 0x21E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 0x21E, c.V0); }
            // 0x58 and 0x5C are rebuilt from fresh reads of 0x9C and 0xA0, reusing the offsets in
            // A2 and A1 instead of reloading the globals.
            c.V0 = r.ReadU32(c.S2 + 0x9C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x9C, c.V0);
            c.V1 = r.ReadU32(c.S2 + 0xA0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xA0, c.V1);
            // The byte at S2+5 picks the exit, and Pgxp marks A0 invalid instead of tracking the
            // byte load.
            c.A0 = r.ReadU8(c.S2 + 0x5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            var adjAj = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, adjAj);
            var adjAk = c.V0; var adjAl = c.A2; c.V0 = adjAk + adjAl;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, adjAk, adjAl);
            var adjAm = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, adjAm);
            var adjAn = c.V1; var adjAo = c.A1; c.V1 = adjAn + adjAo;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, adjAn, adjAo);
            r.WriteU32(c.S2 + 0x58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x58, c.V0);
            // The unsigned compare sends 5..255 to func_8010BDE8 followed by a return, and 0..4 to
            // the table, after 0x5C is stored on both paths.
            var adjAp = c.A0; c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, (ushort)5, c.V0, adjAp);
            if (c.V0 == 0) { r.WriteU32(c.S2 + 0x5C, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x5C, c.V1);
                func_8010BDE8(c, m); return; }
            r.WriteU32(c.S2 + 0x5C, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x5C, c.V1);
            c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var adjAq = c.V0; c.V0 = c.V0 + 0xCE8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xCE8), c.V0, adjAq);
            // The entry sits at 0x80100CE8 + 4*index, e.g. index 3 reads the word at 0x80100CF4,
            // whose value is passed to Dispatcher.Call with the same c and m.
            var adjAr = c.A0; c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, adjAr);
            var adjAs = c.V1; var adjAt = c.V0; c.V1 = adjAs + adjAt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, adjAs, adjAt);
            c.V0 = r.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            Dispatcher.Call(c, m, c.V0);
        }
    }
}
