/*
 * Moves one object and mirrors part of its state into a table. The object address arrives in A0
 * and is kept in S3 across calls. Its fixed-point words at +88 and +92 are turned into whole cells
 * by dividing by 2048. func_80028780 is then probed at a first coordinate offset by 2 toward the
 * sign of the word at +96, over seven second coordinates from S0+3 down to S0-3. If no probe
 * returns 1, +96 is added to +88; otherwise +96 is cleared unless byte +5 is 10. Last, byte +6 and
 * words +128 and +88 are copied into the two 180-byte records indexed by bytes +9 and +10.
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
        /// Takes the object address in A0. S0 to S3 and RA are saved in a 40-byte stack frame and
        /// restored before returning, and SP is put back to its entry value, so callers see these
        /// registers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E1D0(CpuContext c, IMemory memory) {
            // All memory access goes through PSMemory; the explicit cast throws if a different
            // IMemory implementation is passed in.
            var m = (PSMemory)memory;
            // Each temporary snapshots a source register just before it is overwritten, so the
            // Pgxp tracker receives the operand value that was actually used; none carries meaning
            // from one step to the next.
            uint p, s, u, v, x, y, @as, by, @do, id, @if, @in, @is, on, @or, @add, @and;
            uint cpu, dzi, dzj, dzk, dzl, dzm, dzn, dzo, dzp, dzq, dzr, dzs, dzt, dzu, dzv, dzw, dzx, dzy, dzz, eaa, eab, eac, ead, eae, eaf, eag, eah, eai, eaj, eak, eal, eam, ean, eao, eap, eaq, ear, eas, eat, eau, eav, eaw, eax, eay, eaz, eba, ebb, ebc, ebd, ebe, ebf, ebg, ebh, ebi, ebj, ebk;
            // Becomes true only when all seven probes return something other than 1; it chooses
            // between moving the object and stopping it.
            bool noneMatched = false;
            // Prologue: reserves 40 bytes and stores S0 to S3 and RA at offsets 16 to 32, so the
            // nested calls below cannot lose them.
            p = c.SP;
            c.SP = (uint)(c.SP - 40);
            // When Pgxp tracking is on, each register or memory step is mirrored to PgxpCpu with
            // MIPS register numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3). The values before
            // and after are passed too, keeping the tracker in step with the plain integer
            // results.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, p);
            m.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // S3 keeps the object address for the whole function, because A0 is reused as an
            // argument for every call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            m.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            m.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Direction offset: V1 ends as 2 when the word at +96 is zero or positive, and as -2
            // (stored as 4294967294) when it is negative.
            c.V0 = m.ReadU32(c.S3 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 96, c.V0);
            if ((int)c.V0 >= 0) {
                c.V1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            } else {
                c.V1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V1 = 4294967294;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            // Adding 2047 to a negative value before the arithmetic shift by 11 makes the division
            // by 2048 round toward zero. For example, -3000 becomes -953 and shifts to -1, where a
            // plain shift would give -2.
            c.V0 = m.ReadU32(c.S3 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 88, c.V0);
            if ((int)c.V0 < 0) {
                s = c.V0;
                c.V0 = (uint)(c.V0 + 2047);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, s);
            }
            // The word at +92 gets the same rounding. The shift of V0 appears in both branches
            // because it does not depend on the sign of +92.
            c.A1 = m.ReadU32(c.S3 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92, c.A1);
            if ((int)c.A1 >= 0) {
                u = c.V0;
                c.A0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, u);
            } else {
                v = c.V0;
                c.A0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 11, c.A0, v);
                x = c.A1;
                c.A1 = (uint)(c.A1 + 2047);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2047, c.A1, x);
            }
            y = c.A0;
            @as = c.V1;
            // S1 is the probed first coordinate and stays fixed for every probe. For example, +88
            // = 10240 with a negative +96 gives 5 - 2 = 3.
            c.S1 = (uint)(y + @as);
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 4, 3, c.S1, y, @as);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            by = c.A1;
            // S0 is the whole-cell second coordinate. The probes use S0+3, +2, +1, S0, -1, -2, -3
            // in that order and stop at the first call that returns 1.
            c.S0 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 11, c.S0, by);
            @do = c.S0;
            c.A1 = (uint)(c.S0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 3, c.A1, @do);
            // RA is loaded with a fixed return address before each call, as a jump-and-link
            // instruction would do.
            c.RA = 2148590140;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80028780 takes the first coordinate in A0 and the second in A1 and answers in
            // V0; only the value 1 counts as a hit here.
            CastlevaniaChronicles_main.func_80028780(c, m);
            // S2 holds the constant 1 in a callee-saved register, so the comparison value survives
            // every call; the S0+1 probe also reuses it as its offset.
            c.S2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // On a hit the chain ends. The A0 reload with S1 has no later effect, because A0 is
            // replaced by the table base before it is next read.
            if (c.V0 == c.S2) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                id = c.S0;
                c.A1 = (uint)(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 2, c.A1, id);
                c.RA = 2148590160;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028780(c, m);
                if (c.V0 == c.S2) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    @if = c.S0;
                    @in = c.S2;
                    c.A1 = (uint)(@if + @in);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 18, c.A1, @if, @in);
                    c.RA = 2148590176;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    if (c.V0 == c.S2) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    } else {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 2148590192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.V0 == c.S2) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        } else {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            @is = c.S0;
                            c.A1 = (uint)(c.S0 - 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -1, c.A1, @is);
                            c.RA = 2148590208;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            if (c.V0 == c.S2) {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            } else {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                on = c.S0;
                                c.A1 = (uint)(c.S0 - 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -2, c.A1, on);
                                c.RA = 2148590224;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028780(c, m);
                                if (c.V0 == c.S2) {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                } else {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    @or = c.S0;
                                    c.A1 = (uint)(c.S0 - 3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -3, c.A1, @or);
                                    c.RA = 2148590240;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80028780(c, m);
                                    // A0 gets the table base constant before the last comparison.
                                    // The hit path sets it again, so both paths reach the copying
                                    // code with the same base.
                                    c.A0 = 2147876864;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    // noneMatched is set only here, when the seventh probe at S0-3
                                    // also fails; a hit at any earlier probe leaves it false.
                                    noneMatched = c.V0 != c.S2;
                                }
                            }
                        }
                    }
                }
            }
            // No probe hit: the word at +96 is added to +88 and stored back. For example, 10240 +
            // (-512) = 9728, a move of a quarter cell.
            if (noneMatched) {
                c.V0 = m.ReadU32(c.S3 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 88, c.V0);
                c.V1 = m.ReadU32(c.S3 + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 96, c.V1);
                @add = c.V0;
                @and = c.V1;
                c.V0 = (uint)(@add + @and);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, @add, @and);
                m.WriteU32(c.S3 + 88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 88, c.V0);
            } else {
                // A probe hit: +88 is left unchanged. +96 is cleared unless byte +5 equals 10, in
                // which case +96 keeps its value.
                c.V1 = m.ReadU8(c.S3 + 5);
                // Byte loads are reported to the tracker with Invalidate instead of a load event.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (c.V1 != c.V0) {
                    m.WriteU32(c.S3 + 96, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 96, 0u);
                }
            }
            // The table base is 2147876864 - 22456, computed once into A0. Each record is 180
            // bytes, and its index comes from byte +9 or byte +10 of the object.
            c.V0 = m.ReadU8(c.S3 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            cpu = c.A0;
            c.A0 = (uint)(c.A0 - 22456);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, cpu);
            dzi = c.V0;
            // The shifts and adds form 180 * index without a multiply: 3i, then 48i - 3i = 45i,
            // then 45i << 2 = 180i. Index 2 gives an offset of 360.
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, dzi);
            dzj = c.V1;
            dzk = c.V0;
            c.V1 = (uint)(dzj + dzk);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dzj, dzk);
            dzl = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzl);
            dzm = c.V0;
            dzn = c.V1;
            c.V0 = (uint)(dzm - dzn);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzm, dzn);
            dzo = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzo);
            // Byte +6 of the object goes to byte +6 of the record chosen by byte +9, then to the
            // record chosen by byte +10. Equal indexes write the same record twice.
            c.V1 = m.ReadU8(c.S3 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            dzp = c.V0;
            dzq = c.A0;
            c.V0 = (uint)(dzp + dzq);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dzp, dzq);
            m.WriteU8(c.V0 + 6, (byte)c.V1);
            // Byte stores are reported with InvalidateMem for the written address rather than a
            // store event.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 6, c.V1);
            // The same 180-byte offset computation, now driven by byte +10.
            c.V0 = m.ReadU8(c.S3 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            dzr = c.V0;
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, dzr);
            dzs = c.V1;
            dzt = c.V0;
            c.V1 = (uint)(dzs + dzt);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dzs, dzt);
            dzu = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzu);
            dzv = c.V0;
            dzw = c.V1;
            c.V0 = (uint)(dzv - dzw);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzv, dzw);
            dzx = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzx);
            c.V1 = m.ReadU8(c.S3 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            dzy = c.V0;
            dzz = c.A0;
            c.V0 = (uint)(dzy + dzz);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, dzy, dzz);
            m.WriteU8(c.V0 + 6, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 6, c.V1);
            // The word at +128 is copied to offset +128 of both records, recomputing each record
            // address from its index byte.
            c.V0 = m.ReadU8(c.S3 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            eaa = c.V0;
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, eaa);
            eab = c.V1;
            eac = c.V0;
            c.V1 = (uint)(eab + eac);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eab, eac);
            ead = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ead);
            eae = c.V0;
            eaf = c.V1;
            c.V0 = (uint)(eae - eaf);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, eae, eaf);
            eag = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, eag);
            c.V1 = m.ReadU32(c.S3 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 128, c.V1);
            eah = c.V0;
            eai = c.A0;
            c.V0 = (uint)(eah + eai);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, eah, eai);
            m.WriteU32(c.V0 + 128, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 128, c.V1);
            c.V0 = m.ReadU8(c.S3 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            eaj = c.V0;
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, eaj);
            eak = c.V1;
            eal = c.V0;
            c.V1 = (uint)(eak + eal);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eak, eal);
            eam = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, eam);
            ean = c.V0;
            eao = c.V1;
            c.V0 = (uint)(ean - eao);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ean, eao);
            eap = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, eap);
            c.V1 = m.ReadU32(c.S3 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 128, c.V1);
            eaq = c.V0;
            ear = c.A0;
            c.V0 = (uint)(eaq + ear);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, eaq, ear);
            m.WriteU32(c.V0 + 128, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 128, c.V1);
            // Last, the word at +88 is copied into offset +88 of both records. This comes after
            // the update above, so the records receive the position as changed by this call.
            c.V0 = m.ReadU8(c.S3 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            eas = c.V0;
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, eas);
            eat = c.V1;
            eau = c.V0;
            c.V1 = (uint)(eat + eau);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eat, eau);
            eav = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, eav);
            eaw = c.V0;
            eax = c.V1;
            c.V0 = (uint)(eaw - eax);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, eaw, eax);
            eay = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, eay);
            c.V1 = m.ReadU32(c.S3 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 88, c.V1);
            eaz = c.V0;
            eba = c.A0;
            c.V0 = (uint)(eaz + eba);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, eaz, eba);
            m.WriteU32(c.V0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 88, c.V1);
            c.V0 = m.ReadU8(c.S3 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ebb = c.V0;
            c.V1 = (uint)((int)c.V0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, ebb);
            ebc = c.V1;
            ebd = c.V0;
            c.V1 = (uint)(ebc + ebd);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ebc, ebd);
            ebe = c.V1;
            c.V0 = (uint)((int)c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ebe);
            ebf = c.V0;
            ebg = c.V1;
            c.V0 = (uint)(ebf - ebg);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ebf, ebg);
            ebh = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ebh);
            c.V1 = m.ReadU32(c.S3 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 88, c.V1);
            ebi = c.V0;
            ebj = c.A0;
            c.V0 = (uint)(ebi + ebj);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ebi, ebj);
            m.WriteU32(c.V0 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 88, c.V1);
            // Epilogue: reloads RA and S0 to S3 from the frame and releases the 40 bytes,
            // returning SP to its entry value.
            c.RA = m.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = m.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            ebk = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, ebk);
        }
    }
}
